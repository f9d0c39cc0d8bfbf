/*
 * Makes the object a click target that loads the scene named ToThis. Its 2D collider stays off for
 * After seconds first, so early clicks are ignored.
 */
using UnityEngine;
using System.Collections;

public class FromeHelpTo : MonoBehaviour {

    public string ToThis;
    public float After;

    private TheGameNeeds TheGameNeeds;

	void Start () {
        GameObject go = GameObject.Find("TheGameNeeds");
        if (go)
        {
            TheGameNeeds = go.GetComponent<TheGameNeeds>();
        }


        {
            // In NewWepon the delay depends on RocketLevel: 5.3 seconds below 1, 9.5 at 1,
            // otherwise the inspector value. TheGameNeeds must exist in that scene.
            if (Application.loadedLevelName == "NewWepon")
            {

                int i = TheGameNeeds.RocketLevel;
                if (i < 1)
                {
                    After = 5.3f;
                }
                else if (i == 1)
                {

                    After = 9.5f;
                }

            }

        }

        collider2D.enabled = false;
        StartCoroutine(FromHelpTo());
    }

    IEnumerator FromHelpTo() {
        yield return new WaitForSeconds(After);
        collider2D.enabled = true;
    }

	void Update () {
	   
	}

    public void OnMouseDown()
    {
        int i = PlayerPrefs.GetInt("Level");
        if (Application.loadedLevelName == "story")
        {
           
            // In the story scene the click only loads the next scene once the saved Level is above
            // 1.
            if (i > 1)
            {
                Application.LoadLevel(ToThis);
            }
        }


        else
        {
            Application.LoadLevel(ToThis);
        }
    }
}
