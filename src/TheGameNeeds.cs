/*
 * Keeps the player's progress alive across scene loads and turns it into saved values.
 * setUpRealoadSpeed maps each weapon level and reload-upgrade level to a reload time in seconds.
 * setNewLosePoint and setNewupgrades both mark the game over, count games in PlayerPrefs to
 * trigger ads, find the OldXp, NewXp and TotalXp labels in the scene, fill them and save the new
 * experience total. setNewupgrades also advances and saves the level and upgrades. Both get the
 * per-level reward from ExPointsPls, which also sets the expected level duration used by the loss
 * formula.
 */
using UnityEngine;
using UnityEngine.UI;

public class TheGameNeeds : MonoBehaviour {

	public int Level;
	public int ExPoints;

	public int LineDef;

	public int GunLevel;
	public int RocketLevel;
	public int LuncherLevel;

	public int GunReloadLevel;
	public int RocketReloadLevel;
	public int LuncherReloadLevel;

	public float GunReloadTime;
	public float RocketReloadTime;
	public float LuncherReloadTime;

	public string theSelected;

	public int AbabelNum;
	public int HownNum;

	public int Deads;
	public bool GameOver;
	/// <summary>
	/// Expected level length in seconds; it is set only by ExPointsPls and is the divisor of the
	/// time ratio on a loss.
	/// </summary>
	int TotalTime;

	private Text OldXp;
	private Text NewXp;
		private Text TotalXp;
	      TheAds TheAds;
	void Awake()
	{
		// Survives scene loads, so other scripts can find this object by name in every scene and
		// read the same values.
		DontDestroyOnLoad (transform.gameObject);

	}
	void Start () {

		Debug.Log ("DontSHowUp");


	}
	

	void Update () {
	}

	/// <summary>
	/// A reload level outside 0–3, or a weapon level with no table, leaves the previous reload time
	/// in place. Example: GunLevel 3 with GunReloadLevel 2 gives 0.35 seconds.
	/// </summary>
	public void setUpRealoadSpeed()
	{
		// Level and GunLevel are raised to at least 1; rocket and launcher levels are not
		// adjusted.
		if(Level < 1)
		{
			Level = 1;
		}//End If
		if(GunLevel < 1)
		{
			GunLevel = 1;
		}//End if

		if(GunLevel == 1)
		{
			if(GunReloadLevel == 0)
			{
				GunReloadTime = 1;
			}
			else if(GunReloadLevel == 1)
			{
				GunReloadTime = 0.8f;
			}
			else if(GunReloadLevel == 2)
			{
				GunReloadTime = 0.4f;
			}
			else if(GunReloadLevel == 3)
			{
				GunReloadTime = 0.2f;
			}
		}
		else if(GunLevel == 2)
		{
			if(GunReloadLevel == 0)
			{
				GunReloadTime = 1f;
			}
			else if(GunReloadLevel == 1)
			{
				GunReloadTime = 0.8f;
			}
			else if(GunReloadLevel == 2)
			{
				GunReloadTime = 0.4f;
			}
			else if(GunReloadLevel == 3)
			{
				GunReloadTime = 0.2f;
			}
		}
		else if(GunLevel == 3)
		{
			if(GunReloadLevel == 0)
			{
				GunReloadTime = 0.8f;
			}
			else if(GunReloadLevel == 1)
			{
				GunReloadTime = 0.65f;
			}
			else if(GunReloadLevel == 2)
			{
				GunReloadTime = 0.35f;
			}
			else if(GunReloadLevel == 3)
			{
				GunReloadTime = 0.15f;
			}
		}


		if(RocketLevel == 1)
		{
			if(RocketReloadLevel == 0)
			{
				RocketReloadTime = 5;
			}
			else if(RocketReloadLevel == 1)
			{
				RocketReloadTime = 4;
			}
			else if(RocketReloadLevel == 2)
			{
				RocketReloadTime = 3;
			}
			else if(RocketReloadLevel == 3)
			{
				RocketReloadTime = 2f;
			}
		}
		if(RocketLevel == 2)
		{
			if(RocketReloadLevel == 0)
			{
				RocketReloadTime = 3.7f;
			}
			else if(RocketReloadLevel == 1)
			{
				RocketReloadTime = 3;
			}
			else if(RocketReloadLevel == 2)
			{
				RocketReloadTime = 2.3f;
			}
			else if(RocketReloadLevel == 3)
			{
				RocketReloadTime = 1.7f;
			}
		}
		if(RocketLevel == 3)
		{
			if(RocketReloadLevel == 0)
			{
				RocketReloadTime = 4;
			}
			else if(RocketReloadLevel == 1)
			{
				RocketReloadTime = 3.5f;
			}
			else if(RocketReloadLevel == 2)
			{
				RocketReloadTime = 3;
			}
			else if(RocketReloadLevel == 3)
			{
				RocketReloadTime = 2.5f;
			}
		}

if(LuncherLevel == 1)
		{
			if(LuncherReloadLevel == 0)
			{
				LuncherReloadTime = 10;
			}
			else if(LuncherReloadLevel == 1)
			{
				LuncherReloadTime = 8;
			}
			else if(LuncherReloadLevel == 2)
			{
				LuncherReloadTime = 6;
			}
			else if(LuncherReloadLevel == 3)
			{
				LuncherReloadTime = 5;
			}
		}
		if(LuncherLevel == 2)
		{
			if(LuncherReloadLevel == 0)
			{
				LuncherReloadTime = 8;
			}
			else if(LuncherReloadLevel == 1)
			{
				LuncherReloadTime = 6;
			}
			else if(LuncherReloadLevel == 2)
			{
				LuncherReloadTime = 5;
			}
			else if(LuncherReloadLevel == 3)
			{
				LuncherReloadTime = 4;
			}
		}
	}//End setUpRealoadSpeed

	public void setNewLosePoint()
	{ 
		GameOver = true;
	
		// GetInt returns 0 when the key is missing. The value is read before the increment, so ads
		// appear from the fourth recorded game on.
		int GameCounter = PlayerPrefs.GetInt("GameCounter");
		PlayerPrefs.SetInt("GameCounter" , GameCounter + 1);
			Debug.Log ("GameCounter =" + GameCounter);

		if(GameCounter >= 3)
		{
			GameObject TheBack = GameObject.Find("TheBack");
			if(TheBack)
			{
				Debug.Log("SHowUp");
				TheAds = TheBack.GetComponent<TheAds>();
				
			}
			TheAds.ShowTheAds();
		}

		float timeCalculator;
		float ratio;
		// Experience is reloaded from PlayerPrefs, so the in-memory value is replaced by the last
		// saved total before the reward is added.
		ExPoints = PlayerPrefs.GetInt ("ExPoints"); 


		GameObject OldWorldXp = GameObject.Find("OldXp");
		OldXp = OldWorldXp.GetComponent<Text>();
		GameObject NewWorldXp = GameObject.Find("NewXp");
		NewXp = NewWorldXp.GetComponent<Text>();
		GameObject TotalWorldXp = GameObject.Find("TotalXp");
		TotalXp = TotalWorldXp.GetComponent<Text>();
		
		int OldExPoints = ExPoints;
		OldXp.text = OldExPoints.ToString();
		
		// Adds the level reward to ExPoints and sets TotalTime, which the ratio below divides by,
		// so this call must come first.
		ExPointsPls ();
		
		
		timeCalculator = Time.timeSinceLevelLoad;		
		// Ten seconds are subtracted from the time since this level started, clamped at 0.
		timeCalculator = timeCalculator - 10;
		if(timeCalculator < 0)
		{timeCalculator = 0;}
		// The ratio is capped at 1, so surviving longer than TotalTime plus ten seconds earns the
		// full share.
		ratio = timeCalculator/TotalTime;
		Debug.Log ("Ratio = "+ratio);
		if(ratio > 1)
		{ratio = 1;}
		// The reward difference is an integer divided by 25 before scaling, so it truncates.
		// Example: Level 3 adds 1200, giving 48; dying 58.5 seconds in gives (58.5 - 10) / 97 =
		// 0.5, so 24 new points.
		float expnt = ((ExPoints - OldExPoints)/25) * ratio;
		Debug.Log ("expnt = "+expnt);
		ExPoints = (int)(expnt);
		Debug.Log ("ExPoints = "+ExPoints);
		
		int NewExPoints = ExPoints;
		NewXp.text = NewExPoints.ToString();
		
		int TotalExPoints = OldExPoints + NewExPoints;
		TotalXp.text = TotalExPoints.ToString ();
		ExPoints = TotalExPoints;
		
		PlayerPrefs.SetInt("ExPoints", TotalExPoints);
	}//End SetNewPointsLosed


	public void setNewupgrades()
	{
		GameOver = true;
		
		int GameCounter = PlayerPrefs.GetInt("GameCounter");
		PlayerPrefs.SetInt("GameCounter" , GameCounter + 1);

		if(GameCounter >= 3)
		{
			GameObject TheBack = GameObject.Find("TheBack");
			if(TheBack)
			{
				Debug.Log("SHowUp");
				TheAds = TheBack.GetComponent<TheAds>();
				
			}
			TheAds.ShowTheAds();
		}

		GameObject OldWorldXp = GameObject.Find("OldXp");
		OldXp = OldWorldXp.GetComponent<Text>();
		GameObject NewWorldXp = GameObject.Find("NewXp");
		NewXp = NewWorldXp.GetComponent<Text>();
		GameObject TotalWorldXp = GameObject.Find("TotalXp");
		TotalXp = TotalWorldXp.GetComponent<Text>();


		// Unlike the loss path, the starting experience is the in-memory value, not the one read
		// from PlayerPrefs.
		int OldExPoints = ExPoints;
		OldXp.text = OldExPoints.ToString();
	
		// Levels 1–14 earn the full reward and advance. Level 15 shows the win result with no new
		// points. Higher levels only update the game counter, GameOver and the old-points label.
		if(Level < 15)
		{

			ExPointsPls ();
		
			// Leaves only this level's reward, which is shown as new points and then added back to
			// form the total.
			ExPoints = ExPoints -  OldExPoints;
		
			int NewExPoints = ExPoints;
			NewXp.text = NewExPoints.ToString();
		
			int TotalExPoints = OldExPoints + NewExPoints;
			TotalXp.text = TotalExPoints.ToString ();
			ExPoints = TotalExPoints;
			
		PlayerPrefs.SetInt("ExPoints", TotalExPoints);

			Level = Level +1;
			Debug.Log ("Level On Need = " + Level);
			PlayerPrefs.SetInt("Level" , Level);

			PlayerPrefs.SetInt("GunLevel" , GunLevel);
			PlayerPrefs.SetInt("RocketLevel" , RocketLevel);
			PlayerPrefs.SetInt("LuncherLevel" , LuncherLevel);

			PlayerPrefs.SetInt("GunReloadLevel" , GunReloadLevel);
			PlayerPrefs.SetInt("RocketReloadLevel" , RocketReloadLevel);
			PlayerPrefs.SetInt("LuncherReloadLevel" , LuncherReloadLevel);

			PlayerPrefs.SetInt("AbabelNum" , AbabelNum);
			PlayerPrefs.SetInt("HownNum" , HownNum);


			PlayerPrefs.SetInt("LineNum", LineDef);
		}//End If
		else if(Level == 15)
		{//You Won!
		NewXp.text = "00";
		TotalXp.text = OldExPoints.ToString ();
			// Records the win in PlayerPrefs under "Winner" with the value 2.
			PlayerPrefs.SetInt("Winner", 2);
		}//End Else

	}//End SetNewUpgrades

	/// <summary>
	/// Levels outside 1–14 add nothing and keep the previous TotalTime.
	/// </summary>
	void ExPointsPls()
	{	
		
		if(Level == 1)
		{
			ExPoints = ExPoints + 400 ;
			TotalTime = 80;
		}//End if
		
		else if(Level == 2)
		{
			ExPoints = ExPoints + 800;
			TotalTime = 85;
		}//End if
		
		else if(Level == 3)
		{
			ExPoints = ExPoints + 1200;
			TotalTime = 97;
		}//End if
		
		else if(Level == 4)
		{
			ExPoints = ExPoints + 1500;
			TotalTime = 110;
		}//End if
		
		else if(Level == 5)
		{
			ExPoints = ExPoints + 1800;
			TotalTime = 120;
		}//End if
		
		else if(Level == 6)
		{
			ExPoints = ExPoints + 2100;
			TotalTime = 130;
		}//End if
		
		else if(Level == 7)
		{
			ExPoints = ExPoints + 2400;
			TotalTime = 145;
		}//End if
		
		else if(Level == 8)
		{
			ExPoints = ExPoints + 3000;
			TotalTime = 160;
		}//End if
		
		else if(Level == 9)
		{
			ExPoints = ExPoints + 3500;
			TotalTime = 170;
		}//End if
		
		else if(Level == 10)
		{
			ExPoints = ExPoints + 4000;
			TotalTime = 180;
		}//End if
		
		else if(Level == 11)
		{
			ExPoints = ExPoints + 4500;
			TotalTime = 200;
		}//End if
		
		else if(Level == 12)
		{
			ExPoints = ExPoints + 5000;
			TotalTime = 240;
		}//End if
		
		else if(Level == 13)
		{
			ExPoints = ExPoints + 5500;
			TotalTime = 300;
		}//End if
		
		else if(Level == 14)
		{
			ExPoints = ExPoints + 6000;
			TotalTime = 400;
		}//End if
	}//End ExPointsPluss
}//End Class
