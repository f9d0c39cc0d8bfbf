/*
 * Gives the Escape key a meaning that depends on the current scene, and offers ToMenu for
 * returning to the main scene. Start looks up the UIControl on UIPanel, which is used only for
 * pausing in the gameplay scene.
 */
using UnityEngine;

public class Backer : MonoBehaviour {

    private UIControl UIControl;

	void Start () {
        GameObject UIPanel = GameObject.Find("UIPanel");
        if (UIPanel)
        {
            UIControl = UIPanel.GetComponent<UIControl>();
        }

    }

    public void ToMenu() {
        Application.LoadLevel("main");
    }
	
	void Update () {

        if (Input.GetKeyDown("escape"))
        {
            
            if (Application.loadedLevelName == "main")
            {
                GameObject SettingPanle = GameObject.Find("Setting");
                // GameObject.Find returns only active objects, so an open Setting panel is closed
                // first, and the app quits only when no panel is open.
                if (SettingPanle) {
                    SettingPanle.SetActive(false);
                }
                else
                Application.Quit();
            }
            else if (Application.loadedLevelName == "TheNewGameplay")
            {
                if (UIControl)
                {
                    UIControl.Pause();
                }
            }
            else if (Application.loadedLevelName == "story")
            {
                int i = PlayerPrefs.GetInt("Level");
                // Level 0 or 1, or no saved Level at all (which reads as 0), makes Escape do
                // nothing here.
                if (i > 2)
                {
                    Application.LoadLevel("Upgrades");
                }
                else if (i == 2) {
                    
                    Application.LoadLevel("UpgradeHelp");
                }

            }
            else if (Application.loadedLevelName == "Winner")
            {
                Application.LoadLevel("About");
            }
            else
                Application.LoadLevel("main");
        }
		
	}
}
