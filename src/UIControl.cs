/*
 * Drives the in-game weapon bar, the pause control and the reload overlays from the values held by
 * the persistent TheGameNeeds object. Start copies the three reload times, shows the level number
 * and calls ThePtnImgeSetup. That method picks each weapon button's sprite and overlay sprite from
 * the weapon level, disables buttons for level 0, shows the special-item counts and hides the
 * overlays. AnyClick refreshes the counts and enlarges the selected weapon's button. Each reload
 * coroutine shows an overlay for the weapon's reload time, then hides it and, if that weapon is
 * still selected, calls GameCont's ZeroOutTheBarts and the matching weapon method.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class UIControl : MonoBehaviour {
	
	private Text GunTxt; // Container for the title on the button
	private Text AkText;
	private Text GhoolText;
	
	private Text GranedText;
	private Text M75Text;
	private Text RpgText;
	private Text CornetText;
	
		private string TheChosGun;
	private Text ChosText;

	private Button TheWeponBtn; // the btn of the Weapon
	private Image TheChosImg; // the image of the current gun
	private Button TheGunLod;
	private Button TheRocketLod;
	private Button TheLucherLod;

	public GameObject TheGunLodOpj;
	public GameObject TheRocketLodOpj;
	public GameObject TheLucherLodOpj;
	public GameObject AbabelLodOpj;
	public GameObject HownLodOpj;

	
	private Image TheGunImg;
	private Image TheRocketImg;
	private Image TheLucherImg;
	private Image AbabelImg;
	private Image HownImg;

	private Image TheGunLodImg;
	private Image TheRocketLodImg;
	private Image TheLucherLodImg;
	private Image AbabelLodImg;
	private Image HownLodImg;

	
	
	public Sprite NoImge; // The gun image
	public Sprite GunPtn; // The gun image
	public Sprite AkPtn; // The gun image
	public Sprite GhoolPtn; // The gun image
	
	public Sprite GranedPtn; // The gun image
	public Sprite M75Ptn; // The gun image
	public Sprite R200Ptn; // The gun image
	public Sprite RpgPtn; // The gun image
	public Sprite CorrnetPtn; // The gun image

	public Sprite GunLodPtn; // The gun image
	public Sprite AkLodPtn; // The gun image
	public Sprite GhoolLodPtn; // The gun image
	
	public Sprite GranedLodPtn; // The gun image
	public Sprite M75LodPtn; // The gun image
	public Sprite R200LodPtn; // The gun image
	public Sprite RpgLodPtn; // The gun image
	public Sprite CorrnetLodPtn; // The gun image

	public GameObject PuasePtn;
	public Sprite PlayPtn;
	public Sprite PuasePtn2;

	public GameObject ThePuaseMenu;
	public GameObject AimUnderThePtns;
	float screenWidth;

	private TheGameNeeds TheGameNeeds2;
	private GameCont GameCont;



	/// <summary>
	/// Delay used by reload, which waits this plus 0.1 seconds before hiding all three overlays.
	/// </summary>
	public float reloadTime4ptn;

	/// <summary>
	/// Copied once in Start, so changes made to TheGameNeeds afterwards do not reach the reload
	/// coroutines until this component starts again.
	/// </summary>
	float GunReloadTime;
	float RocktReloadTime;
	float LucherReloadTime;

	private GameObject TheGunBtnOpj;
	private GameObject TheRocketBtnOpj;
	private GameObject TheLucherBtnOpj;
	private GameObject AbabelBtnOpj;
	private GameObject HownBtnOpj;
	private Text AbabelNumTxt;
	private Text HownNumTxt;

	public GameObject Nums;
	void Start () {
		// Starts the level music; Pause later pauses and resumes this same event together with
		// Music/4th.
		Fabric.EventManager.Instance.PostEvent("Music/5th");

		GameObject TheGameNeedsObj = GameObject.Find("TheGameNeeds");
		TheGameNeeds2 = TheGameNeedsObj.GetComponent<TheGameNeeds>();

		GunReloadTime = TheGameNeeds2.GunReloadTime;
		RocktReloadTime = TheGameNeeds2.RocketReloadTime;
		LucherReloadTime = TheGameNeeds2.LuncherReloadTime;

		GameObject Cont2 = GameObject.Find("ContBtn");
		GameCont = Cont2.GetComponent<GameCont>();

		Text TheNums = Nums.GetComponent<Text>();
		TheNums.text = TheGameNeeds2.Level.ToString();

		// Must run after TheGameNeeds2 is assigned, since every sprite choice reads weapon levels
		// from it.
		ThePtnImgeSetup ();



	}//End Start

	void ThePtnImgeSetup()
	{
		TheGunBtnOpj = GameObject.Find("TheGunBtn");
		TheGunImg = TheGunBtnOpj.GetComponent<Image>();
		TheGunLodImg = TheGunLodOpj.GetComponent<Image>();

		// Level 0 means the weapon is not owned: the blank sprite is shown and the Button
		// component is disabled so clicks do nothing, while the overlay image is left as is.
		if(TheGameNeeds2.GunLevel == 0)
				{
					TheGunImg.overrideSprite = NoImge;
					Button thisGunBtn = TheGunBtnOpj.GetComponent<Button>();
					thisGunBtn.enabled=false; //To Dissable the componnet
				}//End if
		else if(TheGameNeeds2.GunLevel == 1)
		{
			TheGunImg.overrideSprite = GunPtn;
			TheGunLodImg.overrideSprite = GunLodPtn;
		}//End if
		else if(TheGameNeeds2.GunLevel == 2)
		{
			TheGunImg.overrideSprite = AkPtn;
			TheGunLodImg.overrideSprite = AkLodPtn;
		}//End else if
		else if(TheGameNeeds2.GunLevel == 3)
		{
			TheGunImg.overrideSprite = GhoolPtn;
			TheGunLodImg.overrideSprite = GhoolLodPtn;
		}//End else If



		
		TheRocketBtnOpj = GameObject.Find("TheRocketBtn");
		TheRocketImg = TheRocketBtnOpj.GetComponent<Image>();
		TheRocketLodImg = TheRocketLodOpj.GetComponent<Image>();
		
		// Same scheme as the gun: levels 1–3 pick a button sprite and a matching overlay sprite,
		// and other values leave both unchanged.
		if(TheGameNeeds2.RocketLevel == 0)
		{
			TheRocketImg.overrideSprite = NoImge;
			Button thisRocketBtn = TheRocketBtnOpj.GetComponent<Button>();
			thisRocketBtn.enabled=false; //To Dissable the componnet
		}//End if
		
		else if(TheGameNeeds2.RocketLevel == 1)
		{
			TheRocketImg.overrideSprite = GranedPtn;
			TheRocketLodImg.overrideSprite = GranedLodPtn;
		}//End if
		
		else if(TheGameNeeds2.RocketLevel == 2)
		{
			TheRocketImg.overrideSprite = M75Ptn;
			TheRocketLodImg.overrideSprite = M75LodPtn;
		}//End else if
		
		else if(TheGameNeeds2.RocketLevel == 3)
		{
			TheRocketImg.overrideSprite = R200Ptn;
			TheRocketLodImg.overrideSprite = R200LodPtn;
		}//End else If



		TheLucherBtnOpj = GameObject.Find("TheLucherBtn");
		TheLucherImg = TheLucherBtnOpj.GetComponent<Image>();
		TheLucherLodImg = TheLucherLodOpj.GetComponent<Image>();
		
		// Levels 2 and 3 both use the Corrnet sprites.
		if(TheGameNeeds2.LuncherLevel == 0)
		{
			TheLucherImg.overrideSprite = NoImge;
			Button thisLucherBtn = TheLucherBtnOpj.GetComponent<Button>();
			thisLucherBtn.enabled=false; //To Dissable the componnet
			
		}//End if
		else if(TheGameNeeds2.LuncherLevel == 1)
		{
			TheLucherImg.overrideSprite = RpgPtn;
			TheLucherLodImg.overrideSprite = RpgLodPtn;
		}//End if
		
		else if(TheGameNeeds2.LuncherLevel == 2)
		{
			TheLucherImg.overrideSprite = CorrnetPtn;
			TheLucherLodImg.overrideSprite = CorrnetLodPtn;
		}//End else if

		else if(TheGameNeeds2.LuncherLevel == 3)
		{
			TheLucherImg.overrideSprite = CorrnetPtn;
			TheLucherLodImg.overrideSprite = CorrnetLodPtn;
		}//End else If

		AbabelBtnOpj = GameObject.Find("AbabelBtn");
		AbabelImg = AbabelBtnOpj.GetComponent<Image>();
		AbabelLodImg = AbabelLodOpj.GetComponent<Image>();
		// The count label is the first Text found on the button or its children.
		AbabelNumTxt = AbabelBtnOpj.GetComponentInChildren<Text>();
		AbabelNumTxt.text = TheGameNeeds2.AbabelNum.ToString();


		HownBtnOpj = GameObject.Find("HownBtn");
		HownImg = HownBtnOpj.GetComponent<Image>();
		HownLodImg = HownLodOpj.GetComponent<Image>();
		HownNumTxt = HownBtnOpj.GetComponentInChildren<Text>();
		HownNumTxt.text = TheGameNeeds2.HownNum.ToString();





		// Overlays start hidden; the reload coroutines here show them.
		TheGunLod = TheGunLodOpj.GetComponent<Button>();
		
		TheGunLodOpj.SetActive(false);
		
		
		TheRocketLod = TheRocketLodOpj.GetComponent<Button>();
		
		TheRocketLodOpj.SetActive(false);

		TheLucherLod = TheLucherLodOpj.GetComponent<Button>();
		
		TheLucherLodOpj.SetActive(false);
	}//End ThePtnImgeSetup
	
	void Update () {
		


	}//End update.
	

	



	/// <summary>
	/// Does nothing until Start has found TheGameNeeds2.
	/// </summary>
	public void AnyClick()
	{



		if(TheGameNeeds2)//If the Object has been Found.
			{
			HownNumTxt.text = TheGameNeeds2.HownNum.ToString();
			AbabelNumTxt.text = TheGameNeeds2.AbabelNum.ToString();
			// A count of zero disables that item's Button component; this method does not
			// re-enable it.
			if(TheGameNeeds2.AbabelNum == 0)
			{
				Button thisAbabelBtn = AbabelBtnOpj.GetComponent<Button>();
				thisAbabelBtn.enabled=false; //To Dissable the componnet
			}
			if(TheGameNeeds2.HownNum == 0)
			{
				Button thisHownBtn = HownBtnOpj.GetComponent<Button>();
				thisHownBtn.enabled=false; //To Dissable the componnet
			}

			// The selected weapon's button is scaled to 1.2 and the other two are reset to 1; any
			// other value of theSelected leaves all scales as they were.
			if(TheGameNeeds2.theSelected == "Gun")
			{
				TheGunBtnOpj.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
				TheRocketBtnOpj.transform.localScale = new Vector3(1f, 1f, 1f);
				TheLucherBtnOpj.transform.localScale = new Vector3(1f, 1f, 1f);
			}//END IF 1
			else if(TheGameNeeds2.theSelected == "Rocket")
			{
				TheGunBtnOpj.transform.localScale = new Vector3(1f, 1f, 1f);
				TheRocketBtnOpj.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
				TheLucherBtnOpj.transform.localScale = new Vector3(1f, 1f, 1f);
			}//End if 2
			else if(TheGameNeeds2.theSelected == "Lucher")
			{
				TheGunBtnOpj.transform.localScale = new Vector3(1f, 1f, 1f);
				TheRocketBtnOpj.transform.localScale = new Vector3(1f, 1f, 1f);
				TheLucherBtnOpj.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
			}//End else if
			
		}//End If
	}//End anyclick
	
	
	
	public void Pause()
	{
		
		Image PtnImage = PuasePtn.GetComponent<Image>();

// After game over, the button no longer pauses and instead calls GameCont.toUpgrade.
if(TheGameNeeds2.GameOver == false)
{						
		// Only exact timeScale values of 0 and 1 are handled; any other value makes the button do
		// nothing.
		if(Time.timeScale == 0)
        {
			PtnImage.overrideSprite = PuasePtn2;

            // Resuming restores normal time and the aim area, and resumes both music events that
            // pausing suspended.
            Time.timeScale = 1;
			ThePuaseMenu.SetActive(false);
            
            AimUnderThePtns.SetActive(true);
			
			Fabric.EventManager.Instance.PostEvent("Music/4th", Fabric.EventAction.UnpauseSound, gameObject);
			Fabric.EventManager.Instance.PostEvent("Music/5th", Fabric.EventAction.UnpauseSound, gameObject);


        }//End if
        else if(Time.timeScale == 1)
        {
			PtnImage.overrideSprite = PlayPtn;
            // A zero timeScale halts scaled time, so WaitForSeconds in the reload coroutines also
            // stops counting while paused.
            Time.timeScale = 0;
			ThePuaseMenu.SetActive(true); // Turn Pause Menu on.
            
            AimUnderThePtns.SetActive(false);
			Fabric.EventManager.Instance.PostEvent("click/ptn");
			Fabric.EventManager.Instance.PostEvent("Music/4th", Fabric.EventAction.PauseSound, gameObject);
			Fabric.EventManager.Instance.PostEvent("Music/5th", Fabric.EventAction.PauseSound, gameObject);
        }//End else

	}//End if
	else
	{this.GameCont.toUpgrade();}
    
	}//End PauseButton
	

	/// <summary>
	/// The null checks use Unity's object test, so an overlay destroyed during the wait is skipped
	/// rather than touched.
	/// </summary>
	public IEnumerator reload()
	{
		
		yield return new WaitForSeconds(reloadTime4ptn + 0.1f);
		if(TheGunLodOpj)
		{
		TheGunLodOpj.SetActive(false);
		}

		if(TheRocketLodOpj)
		{
		TheRocketLodOpj.SetActive(false);
		}
		if(TheLucherLodOpj)
		{
			TheLucherLodOpj.SetActive(false);
		}

		
		
	}//End reload

	/// <summary>
	/// Shows the gun overlay for GunReloadTime seconds; with GunLevel 3 and reload level 3 that is
	/// 0.15 seconds of scaled time.
	/// </summary>
	public IEnumerator GunReload()
	{

		TheGunLodOpj.SetActive(true);
		

		yield return new WaitForSeconds(GunReloadTime);

		if(TheGunLodOpj)
		{
			TheGunLodOpj.SetActive(false);
			// The weapon is re-enabled only if it is still the selection when the wait ends;
			// switching away during the reload skips the GameCont calls.
			if(TheGameNeeds2.theSelected == "Gun")
			{
			GameCont.ZeroOutTheBarts();
			GameCont.AllGunE();
			}
            
		}
	}//End GunReload

	public IEnumerator RocketReload()
	{


		TheRocketLodOpj.SetActive(true);

		
		yield return new WaitForSeconds(RocktReloadTime);
		if(TheRocketLodOpj)
		{
			TheRocketLodOpj.SetActive(false);
			
			// Same check as GunReload, for the rocket selection named "Rocket".
			if(TheGameNeeds2.theSelected == "Rocket")
			{
			GameCont.ZeroOutTheBarts();
			GameCont.AllRocketE();
			}
			
		}//End if
	}//End RocketReload

	public IEnumerator LucherReload()
	{

		TheLucherLodOpj.SetActive(true);
		
		yield return new WaitForSeconds(LucherReloadTime);

		

			if(TheLucherLodOpj)
			{
				TheLucherLodOpj.SetActive(false);
				
				// The launcher is matched by the string "Lucher", the same spelling AnyClick uses.
				if(TheGameNeeds2.theSelected == "Lucher")
				{
				GameCont.ZeroOutTheBarts();
				GameCont.AllLuncherE();
				}//End if
			}//End if
	}//End LucherReload



}//End Class
