/*
 * Runs an upgrade shop that spends experience points on weapon tiers, reload steps and extra
 * units. Start looks up the TheGameNeeds and Canvas components, loads stored progress through
 * ResetToSaved, then builds the UI. UI buttons call a select method to store a key in TheSelected,
 * and PayIt routes that key to the matching buy method. Each buy method checks ExPoints against a
 * cost field, subtracts it and raises a level or count, and most of them also spawn two spark
 * effects. ToGame copies the resulting values into TheGameNeeds and loads the next scene.
 */
using UnityEngine;

public class upgrade : MonoBehaviour 
{
	public int ExPoints;
	public int Level;
	/// <summary>
	/// The buy methods raise Gun from 1 to at most 3, Rocket from 0 to at most 3 and Luncher from 0
	/// to at most 2, where 0 means the weapon is not owned yet.
	/// </summary>
	public int GunLevel,RocketLevel,LuncherLevel;
	/// <summary>
	/// Reload step for the current tier, from 0 to 3. Raising a tier sets its step back to 0, and
	/// PayIt only buys the next tier once the step has reached 3.
	/// </summary>
	public int GunReloadLevel,RocketReloadLevel,LuncherReloadLevel;
	float GunReloadTime,RocketReloadTime,LuncherReloadTime;
	public int AbabelNum,HownNum,LineNum;						//Number Of Bullet Units
	/// <summary>
	/// Tier costs: toAk is gun 1 to 2 and toGhool is 2 to 3; toRock buys rocket 0 to 1, toM75 1 to
	/// 2 and toR200 2 to 3; toRpg buys luncher 0 to 1 and toCornet 1 to 2.
	/// </summary>
	public int toAk,toGhool,toRock,toM75,toR200,toRpg,toCornet;	//Coast For Level
	public int LinePls,AbabelPls,HownPls ;						//Coast For New Unit
	/// <summary>
	/// Picked by gun tier (Gun for tier 1, Ak for 2, Ghol for 3) and by the step being bought (1St
	/// for step 0 to 1, 2ed for 1 to 2, 3rd for 2 to 3).
	/// </summary>
	public int Gun1St,Gun2ed,Gun3rd,Ak1St,Ak2ed,Ak3rd,Ghol1St,Ghol2ed,Ghol3rd;	//Coasts For Gun Reloading Upgrade
	/// <summary>
	/// Rock, M75 and R200 sets serve rocket tiers 1, 2 and 3.
	/// </summary>
	public int Rock1St,Rock2ed,Rock3rd,M751St,M752ed,M753rd,R2001St,R2002ed,R2003rd;//Coasts For Rockets Reloading Upgrade
	/// <summary>
	/// Rpg serves luncher tier 1 and Cornet tier 2.
	/// </summary>
	public int Rpg1St,Rpg2ed,Rpg3rd,Cornet1St,Cornet2ed,Cornet3rd;//Coasts For Lunchers Reloading Upgrade
	/// <summary>
	/// Set by the select methods and read by PayIt. A value PayIt does not match makes a purchase
	/// do nothing except post the Buy event.
	/// </summary>
	public string TheSelected;
	/// <summary>
	/// When true, ResetToSaved reads nothing from PlayerPrefs, so the values set in the Inspector
	/// are kept.
	/// </summary>
	public bool forTest;
	TheGameNeeds  TheGameNeeds;
	UiSetUp UiSetUp;
	public GameObject Spark;
	/// <summary>
	/// Spark spawn points: pos1 gun, pos2 rocket, pos3 luncher, pos4 Line, pos5 Ababel, pos6 Hown.
	/// pos7 gets the second spark of every purchase that shows one.
	/// </summary>
	public Transform pos1, pos2,pos3,pos4,pos5,pos6,pos7;
	Quaternion TheRotation;
	/// <summary>
	/// Holds only the most recently spawned spark; each spawn overwrites it.
	/// </summary>
	GameObject Sparks;
	void Start () 
	{
		// Both objects are looked up by name. If either is absent, Find returns null and the
		// GetComponent call throws.
		GameObject Tgn = GameObject.Find ("TheGameNeeds");
		TheGameNeeds =Tgn.GetComponent<TheGameNeeds> ();

		GameObject Canvas = GameObject.Find ("Canvas");
		UiSetUp = Canvas.GetComponent<UiSetUp> ();

		// Loads progress before UIsetUp so that the UI is built from the stored values.
		ResetToSaved ();
		Debug.Log ("xp = "+PlayerPrefs.GetInt("ExPoints"));
		UiSetUp.UIsetUp();
		// Identity rotation used for every spark spawn.
		TheRotation = Quaternion.Euler (0, 0, 0);
	}	//Get The Values Set The UI 
	public void ResetToSaved()
	{
		// Purchases here only change fields in memory, so calling this again discards them by
		// reloading the stored values. The Undo sound is posted even in test mode.
		Fabric.EventManager.Instance.PostEvent("Undo"); 
		if (forTest==false) 
		{
			// PlayerPrefs returns 0 for missing keys, so a first run gives zero points, no rockets
			// or lunchers and no units.
			ExPoints = PlayerPrefs.GetInt ("ExPoints");
			Level = PlayerPrefs.GetInt ("Level");
			Debug.Log ("Level = " + Level);

			GunLevel = PlayerPrefs.GetInt ("GunLevel");
			RocketLevel = PlayerPrefs.GetInt ("RocketLevel");
			LuncherLevel = PlayerPrefs.GetInt ("LuncherLevel");

			GunReloadLevel = PlayerPrefs.GetInt ("GunReloadLevel");
			RocketReloadLevel = PlayerPrefs.GetInt ("RocketReloadLevel");
			LuncherReloadLevel = PlayerPrefs.GetInt ("LuncherReloadLevel");

			AbabelNum = PlayerPrefs.GetInt ("AbabelNum");
			Debug.Log ("AbabelNum = " + AbabelNum);

			HownNum = PlayerPrefs.GetInt ("HownNum");
			Debug.Log ("HownNum = " + HownNum);

			LineNum = PlayerPrefs.GetInt ("LineNum");
			Debug.Log ("LineNum = " + LineNum);
			// Clamping makes a fresh save start at level 1 with the tier 1 gun. The other levels
			// may stay 0, meaning not yet bought.
			if (Level < 1)
				Level = 1;
			if (GunLevel < 1)
				GunLevel = 1;
		}
	} //Get All Upgrades And Difents When Get To Nxet Level
	/// <summary>
	/// Clears every PlayerPrefs key. The next ResetToSaved then yields a fresh save: Level and
	/// GunLevel 1, everything else 0.
	/// </summary>
	public void DeletAllSavedData()
	{PlayerPrefs.DeleteAll ();} 		//For Testing
	public void ToGame()
	{
		// LineNum goes into the LineDef field.
		TheGameNeeds.Level = Level;
		TheGameNeeds.ExPoints = ExPoints;

		TheGameNeeds.GunLevel = GunLevel;
		TheGameNeeds.RocketLevel = RocketLevel;
		TheGameNeeds.LuncherLevel = LuncherLevel;

		TheGameNeeds.GunReloadLevel = GunReloadLevel;
		TheGameNeeds.RocketReloadLevel = RocketReloadLevel;
		TheGameNeeds.LuncherReloadLevel = LuncherReloadLevel;

		TheGameNeeds.AbabelNum = AbabelNum;
		TheGameNeeds.HownNum = HownNum;
		TheGameNeeds.LineDef = LineNum;

		// Removes the object named 1St before the scene changes.
		GameObject ExChek = GameObject.Find ("1St");
		Destroy (ExChek);

		// At this point PlayerPrefs still holds the previously stored RocketLevel. RocketLevel 1
		// against a stored 0 means the first rocket was bought during this visit, and that case
		// loads NewWepon instead of TheNewGameplay.
		int OldRocketLevel = PlayerPrefs.GetInt ("RocketLevel");
		if (RocketLevel == 1 && OldRocketLevel == 0) {
			Application.LoadLevel ("NewWepon");
		} else {
			Application.LoadLevel ("TheNewGameplay");
		}
		
	}							//Load To Games
	public void PayIt ()
	{
		// Buy is posted even when nothing is selected or affordable.
		Fabric.EventManager.Instance.PostEvent("Buy");
			// Gun and GunRe share one path. While the reload step is 0 to 2 a purchase buys the
			// next step, and at 3 it buys the next gun tier, which resets the step. Example:
			// GunLevel 1, GunReloadLevel 3 and ExPoints at least toAk give GunLevel 2 with step 0.
			if (TheSelected =="Gun" ||TheSelected =="GunRe") 
			{
				if (GunReloadLevel <= 2) {
					GunReloadTimeUp();
				}
				else if (GunReloadLevel > 2) {
					GunLevelUp();
				}
			}
		else if (TheSelected =="Rocket" ||TheSelected =="RocketRe") 
			{
			// Rockets start unowned, so at level 0 the first purchase buys the weapon itself
			// before any reload step.
			if (RocketLevel == 0) {
				RocketLevelUp();
			}
			else if (RocketLevel > 0) {
				if (RocketReloadLevel <= 2)
				{ RocketReloadTimeUp ();}

				else if (RocketReloadLevel > 2)
				{ RocketLevelUp();}
			}
			}
		else if (TheSelected =="Luncher"||TheSelected =="LuncherRe") 
			{
			// Same order as rockets: the luncher is bought first, then its reload steps.
			if (LuncherLevel == 0) {
				LuncherLevelUp();
			}
			else if (LuncherLevel > 0) {
				if (LuncherReloadLevel <= 2) 
				{LuncherReloadTimeUp();}

				else if (LuncherReloadLevel > 2) {
					LuncherLevelUp();}
			}
			}
		else if (TheSelected =="Ababel")
		{AbabelNumUp ();}
		else if (TheSelected =="Hown")
		{HownNumUp ();}
		else if (TheSelected =="Line")
		{LineNumUp();}
	}		//Buy The Selected Upgrade
	/// <summary>
	/// Only logs. A purchase that cannot be afforded changes no state.
	/// </summary>
	void NoXp()
	{Debug.Log ( "NoXp");}
	void Update () 
	{
	
	}
	/// <summary>
	/// At tier 3 no branch matches and nothing happens. Unlike the other buy methods, this one
	/// spawns no sparks.
	/// </summary>
	public void GunLevelUp()
	{
		if (GunLevel == 1 && ExPoints >= toAk) {
			ExPoints = ExPoints - toAk;
			GunLevel++;
			GunReloadLevel=0;
		} else if (GunLevel == 2 && ExPoints >= toGhool) {
			ExPoints = ExPoints - toGhool;
			GunLevel++;
			GunReloadLevel=0;
		}else if(GunLevel < 3 && ExPoints < toAk)
		{NoXp();}
		else if(GunLevel == 2 && ExPoints < toGhool)
		{NoXp();}
	}
	public void RocketLevelUp()
	{
		// Each branch buys one tier and resets the reload step. At level 3 no branch matches, so
		// nothing is bought or logged.
		if (RocketLevel == 0 && ExPoints >= toRock) {
			Sparks = Instantiate(Spark,pos2.position,TheRotation) as GameObject;
			Sparks = Instantiate(Spark,pos7.position,TheRotation) as GameObject;
			ExPoints = ExPoints - toRock;
			RocketLevel++;
			RocketReloadLevel=0;
		} else if (RocketLevel == 1 && ExPoints >= toM75) {
			Sparks = Instantiate(Spark,pos2.position,TheRotation) as GameObject;
			Sparks = Instantiate(Spark,pos7.position,TheRotation) as GameObject;
			ExPoints = ExPoints - toM75;
			RocketLevel++;
			RocketReloadLevel=0;
		}
		else if (RocketLevel == 2 && ExPoints >= toR200) {
			Sparks = Instantiate(Spark,pos2.position,TheRotation) as GameObject;
			Sparks = Instantiate(Spark,pos7.position,TheRotation) as GameObject;
			ExPoints = ExPoints - toR200;
			RocketLevel++;
			RocketReloadLevel=0;
		}
		else if(RocketLevel == 0 && ExPoints < toRock)
		{NoXp();}
		else if(RocketLevel == 1 && ExPoints < toM75)
		{NoXp();}
		else if(RocketLevel == 2 && ExPoints < toR200)
		{NoXp();}
	}
	public void LuncherLevelUp()
	{
		// At level 2 no branch matches, so further purchases do nothing.
		if (LuncherLevel == 0 && ExPoints >= toRpg) {
			Sparks = Instantiate(Spark,pos3.position,TheRotation) as GameObject;
			Sparks = Instantiate(Spark,pos7.position,TheRotation) as GameObject;
			ExPoints = ExPoints - toRpg;
			LuncherLevel++;
			LuncherReloadLevel=0;
		} else if (LuncherLevel == 1 && ExPoints >= toCornet) {
			Sparks = Instantiate(Spark,pos3.position,TheRotation) as GameObject;
			Sparks = Instantiate(Spark,pos7.position,TheRotation) as GameObject;
			ExPoints = ExPoints - toCornet;
			LuncherLevel++;
			LuncherReloadLevel=0;
		}
		else if(LuncherLevel == 1 && ExPoints < toCornet)
		{NoXp();}
		else if(LuncherLevel == 0 && ExPoints < toRpg)
		{NoXp();}
	}
	/// <summary>
	/// Adds AbabelPls points, the same amount one Ababel unit costs.
	/// </summary>
	public void AdsUp()
	{ExPoints=ExPoints+AbabelPls ;}
	public void AbabelNumUp()
	{
		// No cap: every affordable purchase adds one unit.
		if (ExPoints >= AbabelPls) 
		{
			Sparks = Instantiate(Spark,pos5.position,TheRotation) as GameObject;
			Sparks = Instantiate(Spark,pos7.position,TheRotation) as GameObject;
			ExPoints=ExPoints-AbabelPls;
			AbabelNum++;
		}
		else if(ExPoints < AbabelPls)
		{NoXp();}
	}
	/// <summary>
	/// No cap here either; each purchase costs HownPls.
	/// </summary>
	public void HownNumUp()
	{
		if (ExPoints >= HownPls) 
		{
			Sparks = Instantiate(Spark,pos6.position,TheRotation) as GameObject;
			Sparks = Instantiate(Spark,pos7.position,TheRotation) as GameObject;
			ExPoints=ExPoints-HownPls;
			HownNum++;
		}
		else if(ExPoints < HownPls)
		{NoXp();}
	}
	public void LineNumUp()
	{
		// The LineNum<=2 check caps LineNum at 3. At the cap, an affordable purchase does nothing
		// and nothing is logged.
		if (ExPoints >= LinePls && LineNum<=2 ) 
		{
			Sparks = Instantiate(Spark,pos4.position,TheRotation) as GameObject;
			Sparks = Instantiate(Spark,pos7.position,TheRotation) as GameObject;
			ExPoints=ExPoints-LinePls;
			LineNum++;
		}
		else if(ExPoints < LinePls)
		{NoXp();}
	}
	/// <summary>
	/// The cost table is chosen by gun tier, then by the current step, and each success raises the
	/// step by one up to 3. At step 3 no branch matches, but PayIt sends that case to GunLevelUp.
	/// Example: GunLevel 2, step 1, ExPoints 500 and Ak2ed 300 leave ExPoints 200 and step 2.
	/// </summary>
	public void GunReloadTimeUp()
	{ 	if (GunLevel==1)
		{
			if (GunReloadLevel == 0 && ExPoints >= Gun1St)
			{
				ExPoints=ExPoints-Gun1St;
				GunReloadLevel++;
				Sparks = Instantiate(Spark,pos1.position,TheRotation) as GameObject;
				Sparks = Instantiate(Spark,pos7.position,TheRotation) as GameObject;
			}
			else if(GunReloadLevel == 1 && ExPoints >= Gun2ed)
			{
				ExPoints=ExPoints-Gun2ed;
				GunReloadLevel++;
				Sparks = Instantiate(Spark,pos1.position,TheRotation) as GameObject;
				Sparks = Instantiate(Spark,pos7.position,TheRotation) as GameObject;
			}
			else if(GunReloadLevel == 2 && ExPoints >= Gun3rd)
			{
				ExPoints=ExPoints-Gun3rd;
				GunReloadLevel++;
				Sparks = Instantiate(Spark,pos1.position,TheRotation) as GameObject;
				Sparks = Instantiate(Spark,pos7.position,TheRotation) as GameObject;
			}
			else if(GunReloadLevel == 0 && ExPoints < Gun1St)
			{NoXp();}
			else if(GunReloadLevel == 1 && ExPoints < Gun2ed)
			{NoXp();}
			else if(GunReloadLevel == 2 && ExPoints < Gun3rd)
			{NoXp();}
		}
		else if( GunLevel==2)
		{
			if (GunReloadLevel == 0 && ExPoints >= Ak1St)
			{
				ExPoints=ExPoints-Ak1St;
				GunReloadLevel++;
				Sparks = Instantiate(Spark,pos1.position,TheRotation) as GameObject;
				Sparks = Instantiate(Spark,pos7.position,TheRotation) as GameObject;
			}
			else if(GunReloadLevel == 1 && ExPoints >= Ak2ed)
			{
				ExPoints=ExPoints-Ak2ed;
				GunReloadLevel++;
				Sparks = Instantiate(Spark,pos1.position,TheRotation) as GameObject;
				Sparks = Instantiate(Spark,pos7.position,TheRotation) as GameObject;
			}
			else if(GunReloadLevel == 2 && ExPoints >= Ak3rd)
			{
				ExPoints=ExPoints-Ak3rd;
				GunReloadLevel++;
				Sparks = Instantiate(Spark,pos1.position,TheRotation) as GameObject;
				Sparks = Instantiate(Spark,pos7.position,TheRotation) as GameObject;
			}
			else if(GunReloadLevel == 0 && ExPoints < Ak1St)
			{NoXp();}
			else if(GunReloadLevel == 1 && ExPoints < Ak2ed)
			{NoXp();}
			else if(GunReloadLevel == 2 && ExPoints < Ak3rd)
			{NoXp();}
		}
		else if(GunLevel==3)
		{
			if (GunReloadLevel == 0 && ExPoints >= Ghol1St)
			{
				ExPoints=ExPoints-Ghol1St;
				GunReloadLevel++;
				Sparks = Instantiate(Spark,pos1.position,TheRotation) as GameObject;
				Sparks = Instantiate(Spark,pos7.position,TheRotation) as GameObject;
			}
			else if(GunReloadLevel == 1 && ExPoints >= Ghol2ed)
			{
				ExPoints=ExPoints-Ghol2ed;
				GunReloadLevel++;
				Sparks = Instantiate(Spark,pos1.position,TheRotation) as GameObject;
				Sparks = Instantiate(Spark,pos7.position,TheRotation) as GameObject;
			}
			else if(GunReloadLevel == 2 && ExPoints >= Ghol3rd)
			{
				ExPoints=ExPoints-Ghol3rd;
				GunReloadLevel++;
				Sparks = Instantiate(Spark,pos1.position,TheRotation) as GameObject;
				Sparks = Instantiate(Spark,pos7.position,TheRotation) as GameObject;
			}
			else if(GunReloadLevel == 0 && ExPoints < Ghol1St)
			{NoXp();}
			else if(GunReloadLevel == 1 && ExPoints < Ghol2ed)
			{NoXp();}
			else if(GunReloadLevel == 2 && ExPoints < Ghol3rd)
			{NoXp();}
		}
	}
	/// <summary>
	/// Same step logic as the gun, using the rocket tier's cost set. At RocketLevel 0 no branch
	/// runs; PayIt avoids this by buying the rocket first.
	/// </summary>
	public void RocketReloadTimeUp()
	{ 	if (RocketLevel==1)
		{
			if (RocketReloadLevel == 0 && ExPoints >= Rock1St)
			{
				Sparks = Instantiate(Spark,pos2.position,TheRotation) as GameObject;
				Sparks = Instantiate(Spark,pos7.position,TheRotation) as GameObject;
				ExPoints=ExPoints-Rock1St;
				RocketReloadLevel++;
			}
			else if(RocketReloadLevel == 1 && ExPoints >= Rock2ed)
			{
				Sparks = Instantiate(Spark,pos2.position,TheRotation) as GameObject;
				Sparks = Instantiate(Spark,pos7.position,TheRotation) as GameObject;
				ExPoints=ExPoints-Rock2ed;
				RocketReloadLevel++;
			}
			else if(RocketReloadLevel == 2 && ExPoints >= Rock3rd)
			{
				Sparks = Instantiate(Spark,pos2.position,TheRotation) as GameObject;
				Sparks = Instantiate(Spark,pos7.position,TheRotation) as GameObject;
				ExPoints=ExPoints-Rock3rd;
				RocketReloadLevel++;
			}
			else if(RocketReloadLevel == 0 && ExPoints < Rock1St)
			{NoXp();}
			else if(RocketReloadLevel == 1 && ExPoints < Rock2ed)
			{NoXp();}
			else if(RocketReloadLevel == 2 && ExPoints < Rock3rd)
			{NoXp();}
		}
		else if( RocketLevel==2)
		{
			if (RocketReloadLevel == 0 && ExPoints >= M751St)
			{
				Sparks = Instantiate(Spark,pos2.position,TheRotation) as GameObject;
				Sparks = Instantiate(Spark,pos7.position,TheRotation) as GameObject;
				ExPoints=ExPoints-M751St;
				RocketReloadLevel++;
			}
			else if(RocketReloadLevel == 1 && ExPoints >= M752ed)
			{
				Sparks = Instantiate(Spark,pos2.position,TheRotation) as GameObject;
				Sparks = Instantiate(Spark,pos7.position,TheRotation) as GameObject;
				ExPoints=ExPoints-M752ed;
				RocketReloadLevel++;
			}
			else if(RocketReloadLevel == 2 && ExPoints >= M753rd)
			{
				Sparks = Instantiate(Spark,pos2.position,TheRotation) as GameObject;
				Sparks = Instantiate(Spark,pos7.position,TheRotation) as GameObject;
				ExPoints=ExPoints-M753rd;
				RocketReloadLevel++;
			}
			else if(RocketReloadLevel == 0 && ExPoints < M751St)
			{NoXp();}
			else if(RocketReloadLevel == 1 && ExPoints < M752ed)
			{NoXp();}
			else if(RocketReloadLevel == 2 && ExPoints < M753rd)
			{NoXp();}
		}
		else if(RocketLevel==3)
		{
			if (RocketReloadLevel == 0 && ExPoints >= R2001St)
			{
				Sparks = Instantiate(Spark,pos2.position,TheRotation) as GameObject;
				Sparks = Instantiate(Spark,pos7.position,TheRotation) as GameObject;
				ExPoints=ExPoints-R2001St;
				RocketReloadLevel++;
			}
			else if(RocketReloadLevel == 1 && ExPoints >= R2002ed)
			{
				Sparks = Instantiate(Spark,pos2.position,TheRotation) as GameObject;
				Sparks = Instantiate(Spark,pos7.position,TheRotation) as GameObject;
				ExPoints=ExPoints-R2002ed;
				RocketReloadLevel++;
			}
			else if(RocketReloadLevel == 2 && ExPoints >= R2003rd)
			{
				Sparks = Instantiate(Spark,pos2.position,TheRotation) as GameObject;
				Sparks = Instantiate(Spark,pos7.position,TheRotation) as GameObject;
				ExPoints=ExPoints-R2003rd;
				RocketReloadLevel++;
			}
			else if(RocketReloadLevel == 0 && ExPoints < R2001St)
			{NoXp();}
			else if(RocketReloadLevel == 1 && ExPoints < R2002ed)
			{NoXp();}
			else if(RocketReloadLevel == 2 && ExPoints < R2003rd)
			{NoXp();}
		}
	}
	/// <summary>
	/// Only tiers 1 and 2 exist here, so the Rpg and Cornet sets cover every owned luncher.
	/// </summary>
	public void LuncherReloadTimeUp()
	{ 	if (LuncherLevel==1)
		{
			if (LuncherReloadLevel == 0 && ExPoints >= Rpg1St)
			{
				Sparks = Instantiate(Spark,pos3.position,TheRotation) as GameObject;
				Sparks = Instantiate(Spark,pos7.position,TheRotation) as GameObject;
				ExPoints=ExPoints-Rpg1St;
				LuncherReloadLevel++;
			}
			else if(LuncherReloadLevel == 1 && ExPoints >= Rpg2ed)
			{
				Sparks = Instantiate(Spark,pos3.position,TheRotation) as GameObject;
				Sparks = Instantiate(Spark,pos7.position,TheRotation) as GameObject;
				ExPoints=ExPoints-Rpg2ed;
				LuncherReloadLevel++;
			}
			else if(LuncherReloadLevel == 2 && ExPoints >= Rpg3rd)
			{
				Sparks = Instantiate(Spark,pos3.position,TheRotation) as GameObject;
				Sparks = Instantiate(Spark,pos7.position,TheRotation) as GameObject;
				ExPoints=ExPoints-Rpg3rd;
				LuncherReloadLevel++;
			}
			else if(LuncherReloadLevel == 0 && ExPoints < Rpg1St)
			{NoXp();}
			else if(LuncherReloadLevel == 1 && ExPoints < Rpg2ed)
			{NoXp();}
			else if(LuncherReloadLevel == 2 && ExPoints < Rpg3rd)
			{NoXp();}
		}
		else if( LuncherLevel==2)
		{
			if (LuncherReloadLevel == 0 && ExPoints >= Cornet1St)
			{
				Sparks = Instantiate(Spark,pos3.position,TheRotation) as GameObject;
				Sparks = Instantiate(Spark,pos7.position,TheRotation) as GameObject;
				ExPoints=ExPoints-Cornet1St;
				LuncherReloadLevel++;
			}
			else if(LuncherReloadLevel == 1 && ExPoints >= Cornet2ed)
			{
				Sparks = Instantiate(Spark,pos3.position,TheRotation) as GameObject;
				Sparks = Instantiate(Spark,pos7.position,TheRotation) as GameObject;
				ExPoints=ExPoints-Cornet2ed;
				LuncherReloadLevel++;
			}
			else if(LuncherReloadLevel == 2 && ExPoints >= Cornet3rd)
			{
				Sparks = Instantiate(Spark,pos3.position,TheRotation) as GameObject;
				Sparks = Instantiate(Spark,pos7.position,TheRotation) as GameObject;
				ExPoints=ExPoints-Cornet3rd;
				LuncherReloadLevel++;
			}
			else if(LuncherReloadLevel == 0 && ExPoints < Cornet1St)
			{NoXp();}
			else if(LuncherReloadLevel == 1 && ExPoints < Cornet2ed)
			{NoXp();}
			else if(LuncherReloadLevel == 2 && ExPoints < Cornet3rd)
			{NoXp();}
		}
	}
	/// <summary>
	/// Each select method stores a key that PayIt matches and posts the Select sound. The Re
	/// variants reach the same PayIt path as the plain ones.
	/// </summary>
	public void GunsSelect()
	{
		TheSelected ="Gun";
		Fabric.EventManager.Instance.PostEvent("Select");
	}
	public void RocketsSelect()
	{
		TheSelected ="Rocket";
		Fabric.EventManager.Instance.PostEvent("Select");
	}
	public void LunchersSelect()
	{
		TheSelected ="Luncher";
		Fabric.EventManager.Instance.PostEvent("Select");
	}
	public void GunsReSelect()
	{
		TheSelected ="GunRe";
		Fabric.EventManager.Instance.PostEvent("Select");
	}
	public void RocketsReSelect()
	{
		TheSelected ="RocketRe";
		Fabric.EventManager.Instance.PostEvent("Select");
	}
	public void LunchersReSelect()
	{
		TheSelected ="LuncherRe";
		Fabric.EventManager.Instance.PostEvent("Select");
	}
	public void AbabelSelect()
	{
		TheSelected ="Ababel";
		Fabric.EventManager.Instance.PostEvent("Select");
	}
	public void HownSelect()
	{
		TheSelected ="Hown";
		Fabric.EventManager.Instance.PostEvent("Select");
	}
	public void LineSelect()
	{
		TheSelected ="Line";
		Fabric.EventManager.Instance.PostEvent("Select");
	}
	/// <summary>
	/// Logs the current selection key.
	/// </summary>
	public void Debager()
	{Debug.Log ( "TheSelected = "+TheSelected);}
}
