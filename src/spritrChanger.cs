/*
 * Shows a sprite matching the death count read from TheGameNeeds at start.
 */
using UnityEngine;

public class spritrChanger : MonoBehaviour {
	public int deads;

	private SpriteRenderer DeadImg;
	public Sprite X2;
	public Sprite X3;
	public Sprite X4;
	public Sprite X5;
	public Sprite X6;

	private TheGameNeeds TheGameNeeds;
	// Use this for initialization
	void Start () {
		DeadImg = GetComponent <SpriteRenderer>();


		GameObject go = GameObject.Find ("TheGameNeeds");
		if (go)
			TheGameNeeds = go.GetComponent <TheGameNeeds> ();

		deads = TheGameNeeds.Deads;

		spriteChanger ();

	}

	void Update () {

	}
	
public void spriteChanger () {

		// Counts 2 to 6 pick X2 to X6; any other count leaves the current sprite unchanged, so 1
		// or 7 keeps whatever sprite was already set.
		if(deads == 2)
			DeadImg.sprite = X2;
		else if(deads == 3)
			DeadImg.sprite = X3;
		else if(deads == 4)
			DeadImg.sprite = X4;
		else if(deads == 5)
			DeadImg.sprite = X5;
		else if(deads == 6)
			DeadImg.sprite = X6;

	}
}
