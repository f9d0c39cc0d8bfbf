/*
 * Drives the player's weapon rig and the scene buttons, and the same component sits on several
 * objects. It branches on gameObject.name: "ContBtn" charges the shot power bar, and other names
 * act as menu or level buttons in OnMouseDown. Start finds the rig parts through the shared
 * TheGameNeeds object and sets the defense lines and ground for the level. It then calls
 * ZeroOutTheBarts to reset the sprites before AllGunE spawns the gun chosen by GunLevel. Each
 * weapon method toggles part renderers, moves Body and the three leg sprites together, and
 * instantiates a prefab at a launch point. Update tracks the current "weapon"-tagged object, whose
 * Shooting component TheShootStart and TheShootEnd use to time the hold and set the launch force.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameCont : MonoBehaviour
{
    /// <summary>
    /// The rig parts below are filled by name lookups in Start, and only when a TheGameNeeds object
    /// exists in the scene.
    /// </summary>
    private GameObject Body;
    Vector3 TheBodyPos ;
    private GameObject Qhool;
     private GameObject BackHand;
     private GameObject FrontHand;
     private GameObject Head;
      private GameObject RpgLuncher;
      private GameObject Aimer;
       private GameObject CornetLuncherBas;
       private GameObject CornetLuncher;
       private GameObject ArmWithGun;
       private GameObject ArmWithAk;
       private GameObject ArmWithGraned;
       private GameObject M75Luncher;
       private GameObject HownLuncher;
       private GameObject Calling;
       private GameObject HandRight;
       private GameObject ArmRight;
       private GameObject Legs;
    private GameObject Legs2;
    private GameObject Legs3;
    
       /// <summary>
       /// These hold live projectiles. Each weapon method stores its new instance here, and Update
       /// refills an empty field by searching for its clone name.
       /// </summary>
       private GameObject Rocket;
       private GameObject Rocket200;
    private GameObject Graned;
    private GameObject Rpg;
    private GameObject Ghool;
    private GameObject GunPolt;
    private GameObject AKPolt;
    private GameObject Hown;
    private GameObject Cornet;
    private GameObject Ababel;
    
   /// <summary>
   /// This is true while the mouse is held on this object's collider: OnMouseDown sets it and
   /// OnMouseUp clears it.
   /// </summary>
   public bool tuch ;
    
   public GameObject Rocket_M75_Pref;
   public GameObject Rocket_R200_Pref;
    public GameObject Graned_Pref;
    public GameObject Qhool_Pref;
    public GameObject Rpg_Pref;
    public GameObject GunPolt_Pref;
    public GameObject AKPolt_Pref;
    public GameObject Hown_Pref;
    public GameObject Cornet_Pref;
    public GameObject Ababel_Pref;
    
    
    GameObject  WinPord;
    GameObject  MainCamera;
    GameObject  win;
    GameObject  Fall;
    TheGameNeeds TheGameNeeds;
    UIControl UIControl;
    Aming AmingOfTheHead;
    public GameObject weapon;
    public Shooting Shooting2;
    /// <summary>
    /// Hold start and end times, in seconds since the level loaded; their difference sets the
    /// launch force in TheShootEnd.
    /// </summary>
    float TimeSt=0;
    float TimeOt = 0;
    float ShootPowering=0;
    bool theShootSt = false;
    bool isPaused = false;

    /// <summary>
    /// The current x scale of the PowerLine bar, reset to 0 on each new hold.
    /// </summary>
    float ThePowerLineX = 0;

	public Transform GazaMan;
	public Transform ground1;
	public Transform ground2;
	public Transform ground3;
	public Image sound;
	
	public Sprite mute;
	public Sprite Unmute;

    void Awake()
    {
        // Audio preference 2 means sound on and 1 means muted, matching what Mute writes. Any
        // other value, including the 0 that PlayerPrefs returns for a missing key, leaves the
        // volume and icon unchanged.
        if (PlayerPrefs.GetInt("Audio") == 2)
        {
            AudioListener.volume = 1.0f;

            sound.overrideSprite = Unmute;
        }

        else if (PlayerPrefs.GetInt("Audio") == 1)
        {
            AudioListener.volume = 0.0f;
            sound.overrideSprite = mute;
            
        }
    }
    // Use this for initialization
	void Start()
	{
        if (gameObject.name == "ContBtn")
		{
			theShootSt = false;
		}
        
		// Without the TheGameNeeds object the whole rig lookup is skipped and the part fields stay
		// null, so ZeroOutTheBarts skips its renderer block because its guard fails.
		GameObject TheGameNeedsObj = GameObject.Find ("TheGameNeeds");
		if (TheGameNeedsObj) {
			TheGameNeeds = TheGameNeedsObj.GetComponent<TheGameNeeds> ();
			TheGameNeeds.GameOver = false;
			TheGameNeeds.setUpRealoadSpeed ();
			
			Body = GameObject.Find ("Body");
			TheBodyPos = Body.transform.position;
			Head = GameObject.Find ("Head");
			Qhool = GameObject.Find ("Qhool");
			BackHand = GameObject.Find ("BackHand");
			RpgLuncher = GameObject.Find ("Rpg_Luncher");
			Aimer = GameObject.Find ("Aimer");
			CornetLuncher = GameObject.Find ("CornetLuncher");
			CornetLuncherBas = GameObject.Find ("CornetLuncherBas");
			ArmWithGun = GameObject.Find ("ArmWithGun");
			ArmWithAk = GameObject.Find ("ArmWithAk");
			ArmWithGraned = GameObject.Find ("ArmWithGraned");
			M75Luncher = GameObject.Find ("M75Luncher");
			HownLuncher = GameObject.Find ("HownLuncher");
			Calling = GameObject.Find ("Calling");
			FrontHand = GameObject.Find ("FrontHand");
			HandRight = GameObject.Find ("HandRight");
			ArmRight = GameObject.Find ("ArmRight");
			Legs = GameObject.Find("Legs");
			Legs2 = GameObject.Find("Legs2");
			Legs3 = GameObject.Find("Legs3");
			GameObject LineDef1 = GameObject.Find ("LineDef1");
			GameObject LineDef2 = GameObject.Find ("LineDef2");
			GameObject LineDef3 = GameObject.Find ("LineDef3");
			
			// LineDef is how many defense lines stay visible: 0 hides all three, 1 keeps LineDef1,
			// 2 keeps the first two, and any other value leaves all three on.
			if (TheGameNeeds.LineDef == 0) {
				LineDef1.SetActive (false);
				LineDef2.SetActive (false);
				LineDef3.SetActive (false);
			} else if (TheGameNeeds.LineDef == 1) {
				LineDef2.SetActive (false);
				LineDef3.SetActive (false);
			} else if (TheGameNeeds.LineDef == 2) {
				LineDef3.SetActive (false);
			}
		}
		// Every weapon method except GunE sets StopTheHead on this component.
		if (Head) {
			AmingOfTheHead = Head.GetComponent<Aming> ();
		}
		tuch = false;
		
		WinPord = GameObject.Find ("WinPord");
		MainCamera = GameObject.Find ("Main Camera");
		win = GameObject.Find ("UWin");
		Fall = GameObject.Find ("ULose");
        
		GameObject UIPanel =  GameObject.Find ("UIPanel");

		if(UIPanel){

			UIControl = UIPanel.GetComponent<UIControl>();

		}
		
		// Time scale persists across scene loads, so without this a level entered while paused
		// would stay frozen.
		Time.timeScale = 1;

		if (GazaMan) {
			
			Debug.Log("BacksChanger");

			Vector3 tempv;
			Quaternion tempq = Quaternion.Euler (0, 0, 0);
			// Level picks the ground piece and the GazaMan spot: 5 or below uses ground1, 6 to 10
			// ground2, and 11 and above ground3.
			if (TheGameNeeds.Level <= 5) {
				tempv = new Vector3 (-5.68f, -4.43f, 0);
				Instantiate (ground1, tempv, tempq);
                GazaMan.transform.position = new Vector3(-20.18f, -5.06f, 0);
                }
			else if (TheGameNeeds.Level > 5 && TheGameNeeds.Level <= 10) {
				tempv = new Vector3 (-5.05f, -4.49f, 0);
				Instantiate (ground2, tempv, tempq);
                GazaMan.transform.position = new Vector3(-20.45f, -8.26f, 0);

            }
			else if (TheGameNeeds.Level >= 11) {
				tempv = new Vector3 (-5.36f, -3.53f, 0);
				Instantiate (ground3, tempv, tempq);
                GazaMan.transform.position = new Vector3(-20.22f, -7.76f, 0);
            }

        }
        // The rig is reset first so that only the gun's sprites show and any leftover unlaunched
        // weapon is destroyed before AllGunE spawns a new one.
        ZeroOutTheBarts ();
		
		AllGunE ();
	}

// Update is called once per frame
void Update ()
	{
        // The power bar grows by 0.48 per second (0.008 a frame at 60 fps), so it reaches full scale
        // after about 2 seconds at any frame rate; at full scale the shot fires without the button
        // being released.
        if(gameObject.name == "ContBtn" && theShootSt)
		{
			// This is looked up by name every frame while charging, so the scene must contain an
			// object named PowerLine.
			GameObject TheUIElements =  GameObject.Find("PowerLine") ;
			ThePowerLineX = ThePowerLineX + 0.48f * Time.deltaTime;
			TheUIElements.transform.localScale = new Vector3(ThePowerLineX, 1 , 1);
			if(ThePowerLineX >= 1)
			{
				// TheShootEnd clears theShootSt, so the forced shot happens only once per charge.
				TheShootEnd();
			}
		}
		
		// Once a weapon is found, Shooting2 is re-read from it every frame. After the weapon is
		// destroyed, Unity's null check fails and the next frame searches by tag again.
		if (!weapon) {
			
			weapon =  GameObject.FindWithTag("weapon");
			
		}else if(weapon)
		{
			Shooting2 = weapon.GetComponent<Shooting>();
		}
		
		// Instantiated copies carry the prefab name plus "(Clone)", so these searches find
		// projectiles made from those prefabs. A field set by a weapon method is left alone until
		// its object is destroyed.
		if (!Graned) {
			Graned =  GameObject.Find("Graned(Clone)");
		}
		if (!Rpg) {
			Rpg =  GameObject.Find("Rpg(Clone)");
		}
		if (!Rocket) {
			Rocket =  GameObject.Find("Rocket_M75(Clone)");
		}
		
		if (!Ghool) {
			Ghool =  GameObject.Find("Qhool_Bullet(Clone)");
		}
		if (!GunPolt) {
			GunPolt =  GameObject.Find("GunPolt(Clone)");
		}
		
		if (!AKPolt) {
			AKPolt =  GameObject.Find("AKPolt(Clone)");
		}
		
		if (!Hown) {
			Hown =  GameObject.Find("Hown(Clone)");
		}
		
		if (!Cornet) {
			Cornet =  GameObject.Find("Cornet(Clone)");
		}
		if (!Ababel) {
			Ababel =  GameObject.Find("Ababel(Clone)");
		}
		if (!Rocket200) {
			Rocket200 = GameObject.Find("Rocket_R200(Clone)");
		}


    }
    public void Mute()
    {

        // Only volumes of exactly 0 or 1 toggle. The preference written here is what Awake reads
        // in the next scene.
        if (AudioListener.volume == 0)
        {
            PlayerPrefs.SetInt("Audio", 2);
            sound.overrideSprite = Unmute;
            AudioListener.volume = 1.0f;
        }
        else if (AudioListener.volume == 1)
        {
            PlayerPrefs.SetInt("Audio", 1);
            sound.overrideSprite = mute;
            AudioListener.volume =0.0f;
        }
    }

	public void TheShootStart()
	{
		// This is ignored once the current weapon is launched, so a launched shot cannot be
		// recharged.
		if(!Shooting2.lunched){
			ThePowerLineX = 0;
			theShootSt = true;
			TimeSt = Time.timeSinceLevelLoad;
		}
	}
	
	public void TheShootEnd()
	{
		// This uses the same launched guard as TheShootStart. Clearing theShootSt stops Update
		// from growing the bar.
		if(!Shooting2.lunched){
			theShootSt = false;
			TimeOt = Time.timeSinceLevelLoad;
			// Force comes from elapsed time, not from the bar. A 1.5 second hold gives 5 + 1.5 ×
			// 30 = 50, and the automatic release at a full bar, after about 2.08 seconds, gives
			// about 67.5.
			ShootPowering = TimeOt - TimeSt;
			if(Shooting2){
				Shooting2.Force = 5 + (ShootPowering * 30);
				Shooting2.MouseUp();
			}
		}
	}
	
	void OnMouseDown(){
		
		// Each branch matches this object's own name, so one script serves every button.
		tuch = true;
        if (gameObject.name == "Restart_btn")
        {
            Reload();

        }
        else
		if (gameObject.name == "Exit")
		{
			
			Application.Quit();
			
		}
		//level select
		else
		if (gameObject.name == "Level1")
		{
			
			// Level1 opens the Help scene, not a gameplay scene.
			Application.LoadLevel("Help"); 
			
		}
		else
		if (gameObject.name == "Level2")
		{
			
			Application.LoadLevel("GamePlay 2"); 
			
		}
		else
		if (gameObject.name == "Level3")
		{
			
			Application.LoadLevel("GamePlay 3"); 
			
		}
		else
		if (gameObject.name == "Level4")
		{
			
			Application.LoadLevel("GamePlay 4"); 
			
		}
		else
		if (gameObject.name == "Level5")
		{
			
			Application.LoadLevel("GamePlay 5"); 
			
		}
		else
		if (gameObject.name == "Level6")
		{
			
			Application.LoadLevel("GamePlay 6"); 
			
		}
		else
		if (gameObject.name == "Level7")
		{
			
			Application.LoadLevel("GamePlay 7"); 
			
		}
		else
		if (gameObject.name == "Level8")
		{
			
			Application.LoadLevel("GamePlay 8"); 
			
		}
		
		
		// This is a separate if rather than part of the chain, and it is checked after the level
		// branches.
		if (gameObject.name == "Levels" || gameObject.name == "PLay")
		{
			
			Application.LoadLevel("Levels"); 
			
		}
		
	}
	
	
	public void TheDebuger(){
		
		Debug.Log(Time.time +" is brsd");
		
	}
	void OnMouseUp(){
		
		tuch = false;
		
		
	}
	
	
	public void Pause(){
		
		
	

		
	}
	
	
	
	/// <summary>
	/// Level 15 goes to Winner, level 2 or below goes to UpgradeHelp, and anything else goes to
	/// Upgrades. Each branch sets time back to 1 so the next scene does not start frozen.
	/// </summary>
	public void toUpgrade(){
		
		
		Fabric.EventManager.Instance.PostEvent("Music/4th", (Fabric.EventAction)21, gameObject);
		Fabric.EventManager.Instance.PostEvent("click/ptn");
		

        if (TheGameNeeds.Level == 15)
        {
            Time.timeScale = 1;
            Application.LoadLevel("Winner");

        }

        else if (TheGameNeeds.Level <= 2)
        {
            Time.timeScale = 1;
            Application.LoadLevel("UpgradeHelp");
        }

        else
        {
            Time.timeScale = 1;
            Application.LoadLevel("Upgrades");
        }
		
		
	}
	
	
	
	
	
	/// <summary>
	/// Puts the rig back to bare hands. Every weapon sprite is hidden and the hands and arm are
	/// shown. Body returns to its local origin, only the first legs sprite stays visible, and all
	/// three legs line up with it.
	/// </summary>
	public void ZeroOutTheBarts(){
		
		
		
		// Only three parts are null-checked, and the block assumes the rest were found along with
		// them.
		if(Qhool != null && BackHand != null && RpgLuncher != null)
		{
			Qhool.GetComponent<Renderer>().enabled = false;
			BackHand.GetComponent<Renderer>().enabled = false;
			RpgLuncher.GetComponent<Renderer>().enabled = false;
			ArmWithAk.GetComponent<Renderer>().enabled = false;
			ArmWithGraned.GetComponent<Renderer>().enabled = false;
			ArmWithGun.GetComponent<Renderer>().enabled = false;
			M75Luncher.GetComponent<Renderer>().enabled = false;
			HownLuncher.GetComponent<Renderer>().enabled = false;
			CornetLuncher.GetComponent<Renderer>().enabled = false;
			Calling.GetComponent<Renderer>().enabled = false;
			CornetLuncherBas.GetComponent<Renderer>().enabled = false;
			
			
			
			FrontHand.GetComponent<Renderer>().enabled = true;
			HandRight.GetComponent<Renderer>().enabled = true;
			ArmRight.GetComponent<Renderer>().enabled = true;
			Body.transform.localPosition = new Vector3(0.0f,0.0f,0);

			
			Legs.GetComponent<Renderer>().enabled = true;
			Legs2.GetComponent<Renderer>().enabled = false;
			Legs3.GetComponent<Renderer>().enabled = false;

			Legs3.transform.localPosition = Body.transform.localPosition;
			Legs2.transform.localPosition = Body.transform.localPosition;
			Legs.transform.localPosition = Body.transform.localPosition;
			
			
			
			
		}
		
		
		// Weapons whose Shooting reports launched stay in flight, and tagged objects without a
		// Shooting component are also kept. Shooting2 ends up pointing at the last tagged object
		// checked.
		GameObject[] weapons = GameObject.FindGameObjectsWithTag("weapon");
		
		foreach (GameObject weapon in weapons)
		{
			
			Shooting2 = weapon.GetComponent<Shooting>();
			
			if (Shooting2 && !Shooting2.lunched) {
				
				Destroy(weapon);

			}
			
		}
	}
	
	/// <summary>
	/// GunLevel 1, 2 and 3 select GunE, AkE and GhoolE; any other value spawns no gun.
	/// </summary>
	public void AllGunE(){
		if(TheGameNeeds.GunLevel==1){
			GunE();
		}
		else if(TheGameNeeds.GunLevel==2){
			AkE();
		}
		else if(TheGameNeeds.GunLevel==3){
			GhoolE();
		}
	}
	
	
	/// <summary>
	/// RocketLevel 1, 2 and 3 select GranedE, RocketE and Rocket200E; other values do nothing.
	/// </summary>
	public void AllRocketE(){
		if(TheGameNeeds.RocketLevel==1){
			GranedE();
		}
		else if(TheGameNeeds.RocketLevel==2){
			RocketE();
		}
		
		else if(TheGameNeeds.RocketLevel==3){
			Rocket200E();
		}
		
		
	}
	
	
	/// <summary>
	/// LuncherLevel 2 and 3 both spawn the Cornet, 1 spawns the Rpg, and other values spawn
	/// nothing.
	/// </summary>
	public void AllLuncherE(){
		if(TheGameNeeds.LuncherLevel==1){
			RpgE();
		}
		else if(TheGameNeeds.LuncherLevel==2){
			CornetE();
		}
		else if(TheGameNeeds.LuncherLevel==3){
			CornetE();
		}
	}
	
	
	/// <summary>
	/// Leaves head aiming on, then moves the rig to (0.24, -0.28) and shows the second legs sprite.
	/// </summary>
	public void RpgE(){
		AmingOfTheHead.StopTheHead = false;
		if(BackHand != null && RpgLuncher != null)
		{
			BackHand.GetComponent<Renderer>().enabled = true;
         
            RpgLuncher.GetComponent<Renderer>().enabled = true;
            
            
			FrontHand.GetComponent<Renderer>().enabled = true;
			HandRight.GetComponent<Renderer>().enabled = true;
			ArmRight.GetComponent<Renderer>().enabled = true;
		}

        Body.transform.localPosition = new Vector3 (0.24f, -0.28f, 0);

		Legs3.transform.localPosition = Body.transform.localPosition;
		Legs2.transform.localPosition = Body.transform.localPosition;
		Legs.transform.localPosition = Body.transform.localPosition;
		Legs2.GetComponent<Renderer>().enabled = true;
		Legs.GetComponent<Renderer>().enabled = false;

        // The projectile angle is the launcher's z angle minus 90, so a launcher at 90 degrees
        // spawns the Rpg at 0 degrees.
        Quaternion rot = Quaternion.Euler(0,0, RpgLuncher.transform.eulerAngles.z -90);
       

        Rpg = Instantiate (Rpg_Pref, RpgLuncher.transform.position, rot) as GameObject;
      
	}
	
	
	
	
	
	/// <summary>
	/// Freezes head aiming and poses the rig on the third legs sprite with Body at (0.3, -0.35).
	/// Rocket200E repeats this with an x of 0.4 and its own prefab.
	/// </summary>
	public void RocketE(){
		
		
		AmingOfTheHead.StopTheHead = true;
		if(M75Luncher){
			
			M75Luncher.GetComponent<Renderer>().enabled = true;
		}
		
		Body.transform.localPosition = new Vector3 (0.3f, -0.35f, 0);
		Legs3.transform.localPosition = Body.transform.localPosition;
		Legs2.transform.localPosition = Body.transform.localPosition;
		Legs.transform.localPosition = Body.transform.localPosition;
		
		Legs3.GetComponent<Renderer>().enabled = true;
		Legs.GetComponent<Renderer>().enabled = false;
		
	
		
		
		HandRight.GetComponent<Renderer>().enabled = true;
		ArmRight.GetComponent<Renderer>().enabled = true;
		BackHand.GetComponent<Renderer>().enabled = false;
		
		// This uses the Aimer's angle rather than the launcher's, unlike RpgE.
		Quaternion rot = Quaternion.Euler(0,0, Aimer.transform.eulerAngles.z -90);
		
		
		Rocket = Instantiate (Rocket_M75_Pref, M75Luncher.transform.position, rot) as GameObject;
		
	}

	public void Rocket200E()
	{
		AmingOfTheHead.StopTheHead = true;
		if (M75Luncher)
		{
			M75Luncher.GetComponent<Renderer>().enabled = true;
		}

		Body.transform.localPosition = new Vector3(0.4f, -0.35f, 0);
		Legs3.transform.localPosition = Body.transform.localPosition;
		Legs2.transform.localPosition = Body.transform.localPosition;
		Legs.transform.localPosition = Body.transform.localPosition;

		Legs3.GetComponent<Renderer>().enabled = true;
		Legs.GetComponent<Renderer>().enabled = false;




		HandRight.GetComponent<Renderer>().enabled = true;
		ArmRight.GetComponent<Renderer>().enabled = true;
		BackHand.GetComponent<Renderer>().enabled = false;

		Quaternion rot = Quaternion.Euler(0, 0, Aimer.transform.eulerAngles.z - 90);


		Rocket200 = Instantiate(Rocket_R200_Pref, M75Luncher.transform.position, rot) as GameObject;

	}

	/// <summary>
	/// Spawns at TheQhoolPos, turned to the Head's z angle minus 90; an object with that name must
	/// exist in the scene.
	/// </summary>
	public void GhoolE(){
		
		AmingOfTheHead.StopTheHead = false;
		if(Qhool != null && BackHand != null )
		{
			Qhool.GetComponent<Renderer>().enabled = true;
			BackHand.GetComponent<Renderer>().enabled = true;
			

			FrontHand.GetComponent<Renderer>().enabled = true;
			HandRight.GetComponent<Renderer>().enabled = true;
			ArmRight.GetComponent<Renderer>().enabled = true;
			
		}
		
	
       
		GameObject QhoolPOs = GameObject.Find("TheQhoolPos");
		
		
        Quaternion rot = Quaternion.Euler(0, 0,  Head.transform.eulerAngles.z -90);

		Ghool = Instantiate (Qhool_Pref, QhoolPOs.transform.position, rot) as GameObject;
		

	}
	
	/// <summary>
	/// Swaps the free hands for ArmWithGun and spawns at TheGunPos. Unlike the other weapon
	/// methods, it leaves StopTheHead unchanged.
	/// </summary>
	public void GunE(){
		if(ArmWithGun!=null){
			
			ArmWithGun.GetComponent<Renderer>().enabled = true;
			FrontHand.GetComponent<Renderer>().enabled = false;
			HandRight.GetComponent<Renderer>().enabled = false;
			ArmRight.GetComponent<Renderer>().enabled = false; 
			
		}
		
		

        Quaternion rot = Quaternion.Euler(0,0,  Head.transform.eulerAngles.z -90);
		GameObject GunPoss = GameObject.Find("TheGunPos");
		Vector3 GunPos = GunPoss.transform.position;
        GunPolt = Instantiate (GunPolt_Pref, GunPos, rot) as GameObject;
		

		
		
	}
	/// <summary>
	/// Shows the AK arm together with both hands and spawns at TheAkPos, angled from the Head.
	/// </summary>
	public void AkE(){
		AmingOfTheHead.StopTheHead = false;
		if(ArmWithAk!=null){
			
			ArmWithAk.GetComponent<Renderer>().enabled = true;
			FrontHand.GetComponent<Renderer>().enabled = true;
			HandRight.GetComponent<Renderer>().enabled = true;
			ArmRight.GetComponent<Renderer>().enabled = true;
			BackHand.GetComponent<Renderer>().enabled = true;
            
        }
		
		GameObject AkPoss = GameObject.Find("TheAkPos");
        Quaternion rot = Quaternion.Euler(0, 0,  Head.transform.eulerAngles.z -90);
  
        AKPolt = Instantiate (AKPolt_Pref, AkPoss.transform.position, rot) as GameObject;
		
  
		
		
	
	}
	
	
	
	
	
	
	/// <summary>
	/// Drops the prefab from height 12 straight above the pointer. The mouse's screen position is
	/// converted to world space and only its x is kept.
	/// </summary>
	public void HownE(){
		
		AmingOfTheHead.StopTheHead = true;
		if(HownLuncher){
			Calling.GetComponent<Renderer>().enabled = true;
			FrontHand.GetComponent<Renderer>().enabled = true;
			HandRight.GetComponent<Renderer>().enabled = true;
			ArmRight.GetComponent<Renderer>().enabled = true; 

        }

        Vector3 mousePos = Input.mousePosition;
        mousePos.z = 0;

        Vector3 objPos = Camera.main.ScreenToWorldPoint(mousePos);
        

		
		Vector3 newPos = new Vector3 (objPos.x, 12, 0);

        Quaternion rot = Quaternion.Euler(0, 0,  0);

		Hown = Instantiate (Hown_Pref, newPos, rot) as GameObject;
		
        
		// Every call spends one HownNum, with no count check in this method.
		TheGameNeeds.HownNum--;
		
	}
	
	
	/// <summary>
	/// Shows HownLuncher and CornetLuncherBas when HownLuncher exists, then spawns at RockPos using
	/// the Aimer angle.
	/// </summary>
	public void GranedE(){
		AmingOfTheHead.StopTheHead = true;
		if(HownLuncher){
			HownLuncher.GetComponent<Renderer>().enabled = true;
			CornetLuncherBas.GetComponent<Renderer>().enabled = true;
		}

        Body.transform.localPosition = new Vector3(0.3f, -0.35f, 0);
        Legs3.GetComponent<Renderer>().enabled = true;
		Legs.GetComponent<Renderer>().enabled = false;
		
		HandRight.GetComponent<Renderer>().enabled = true;
		ArmRight.GetComponent<Renderer>().enabled = true;
		BackHand.GetComponent<Renderer>().enabled = false;
		
		
		Legs3.transform.localPosition = Body.transform.localPosition;
		Legs2.transform.localPosition = Body.transform.localPosition;
		Legs.transform.localPosition = Body.transform.localPosition;
		

        Quaternion rot = Quaternion.Euler(0,0, Aimer.transform.eulerAngles.z -90);
		GameObject RockPos = GameObject.Find("RockPos");
		Vector3 G_Pos = RockPos.transform.position;
		
       

        Graned = Instantiate (Graned_Pref, G_Pos, rot) as GameObject;
		
		
		
	}
	
	
	/// <summary>
	/// Uses the same pose as GranedE and spawns at CornetPos with the Aimer angle.
	/// </summary>
	public void CornetE(){
		AmingOfTheHead.StopTheHead = true;
		if(CornetLuncher){
			CornetLuncher.GetComponent<Renderer>().enabled = true;
			CornetLuncherBas.GetComponent<Renderer>().enabled = true;
		}
			
		Body.transform.localPosition = new Vector3(0.3f, -0.35f, 0);
		Legs3.GetComponent<Renderer>().enabled = true;
		Legs.GetComponent<Renderer>().enabled = false;
		
		HandRight.GetComponent<Renderer>().enabled = true;
		ArmRight.GetComponent<Renderer>().enabled = true;
		BackHand.GetComponent<Renderer>().enabled = false;
		
		
		Legs3.transform.localPosition = Body.transform.localPosition;
		Legs2.transform.localPosition = Body.transform.localPosition;
		Legs.transform.localPosition = Body.transform.localPosition;



        Quaternion rot = Quaternion.Euler(0,0,Aimer.transform.eulerAngles.z -90);
		GameObject CornetPos = GameObject.Find("CornetPos");
		
		Cornet = Instantiate (Cornet_Pref, CornetPos.transform.position, rot) as GameObject;
		
		
	}
	
	
	
	
	
	/// <summary>
	/// The sprites are shown even when no uses remain; only the spawn is gated on AbabelNum being
	/// above zero, and it happens at the Head's position.
	/// </summary>
	public void AbabelE(){
		AmingOfTheHead.StopTheHead = true;
		if(Calling){
			Calling.GetComponent<Renderer>().enabled = true;
			FrontHand.GetComponent<Renderer>().enabled = true;
			HandRight.GetComponent<Renderer>().enabled = true;
			ArmRight.GetComponent<Renderer>().enabled = true; 
            
        }


        if (TheGameNeeds.AbabelNum > 0)
        {
            TheGameNeeds.AbabelNum--;
            Quaternion rot = Quaternion.Euler(0, 0,  Head.transform.eulerAngles.z -90);

			Ababel = Instantiate (Ababel_Pref, Head.transform.position, rot) as GameObject;

        }
	
        
		
	}
	
	/// <summary>
	/// Stops both music events and plays the click, then reloads the active scene by name, which
	/// runs Start and its setup again.
	/// </summary>
	public void Reload(){
		Fabric.EventManager.Instance.PostEvent("Music/4th", Fabric.EventAction.StopSound,gameObject);
		Fabric.EventManager.Instance.PostEvent("Music/5th", Fabric.EventAction.StopSound,gameObject);
		Fabric.EventManager.Instance.PostEvent("click/ptn");
		
		string VtheName = Application.loadedLevelName;
		
		Application.LoadLevel (VtheName);
		
		
	}
	
	
	public void ToHome(){
        // The home button is on the pause menu, so the time scale is restored first, as in toUpgrade.
        Time.timeScale = 1;
        Application.LoadLevel("main");
	}
	
	
	
}
