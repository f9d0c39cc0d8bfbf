/*
 * Fills an upgrade screen from the shared upgrade component: level and XP labels, heavy-weapon
 * counts, reload pips, the three weapon buttons and a shop panel for whichever item
 * upgrade.TheSelected names. Start finds that component by the object name "Upgrade", caches the
 * Image on each button object and then calls UIsetUp once. UIsetUp is public and rebuilds the
 * screen from the current upgrade values on each call. A button or preview sprite keeps its
 * earlier overrideSprite when no case matches its level or selection.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UiSetUp : MonoBehaviour {
 /// <summary>
 /// Set only in Start, and only if an object named "Upgrade" exists. UIsetUp reads it without a
 /// check, so it must be set before UIsetUp runs.
 /// </summary>
 private upgrade upgrade;

	public Text Points;
	public Text Level;
	public Text HownNum;
	public Text AbabelNum;
	public Text LineNum;

	/// <summary>
	/// Three pips per weapon family. UIsetUp shows as many pips as the matching reload level, from
	/// 0 to 3.
	/// </summary>
	public Image GunReload1;
	public Image GunReload2;
	public Image GunReload3;

	public Image RocketReload1;
	public Image RocketReload2;
	public Image RocketReload3;

	public Image LuncherReload1;
	public Image LuncherReload2;
	public Image LuncherReload3;

	public Sprite NoImge;

	/// <summary>
	/// Shown on the rocket and launcher buttons at level 0, in place of the tier sprites used from
	/// level 1 on.
	/// </summary>
	public Sprite RockPt;
	public Sprite RpgPt;

	public Sprite GunPtn;
	public Sprite AkPtn;
	public Sprite GhoolPtn;
	public Sprite RockPtn;
	public Sprite M75Ptn;
	public Sprite R200Ptn;
	public Sprite RpgPtn;
	public Sprite CornetPtn;
	public Sprite AbabelPtn;
	public Sprite HownPtn;
	public Sprite LinePtn;

	public GameObject GunsPtn;
	public GameObject RocketsPtn;
	public GameObject LunchersPtn;
/// <summary>
/// Image components of the three button objects, cached in Start so UIsetUp can swap their
/// overrideSprite.
/// </summary>
private Image GunsPtnImg;
private Image RocketsPtnImg;
private Image LuncherPtnImg;

	public Image TheSelected;
	public Text TheSelectedText;
	public Text PriceText;
	/// <summary>
	/// Built up during UIsetUp and copied into PriceText at its end.
	/// </summary>
	private string Price;

	// Use this for initialization
	void Start () {

		var obj = GameObject.Find("Upgrade");
        if(obj)
        {
            upgrade = obj.GetComponent<upgrade>();
        }

		GunsPtnImg = GunsPtn.GetComponent<Image>();
		RocketsPtnImg = RocketsPtn.GetComponent<Image>();
		LuncherPtnImg = LunchersPtn.GetComponent<Image>();

		UIsetUp();

	}
	
	// Update is called once per frame
	void Update () {
	}

	public void UIsetUp () {
	
		Level.text = "LEVEL " + upgrade.Level;
		Points.text = "XP : " + upgrade.ExPoints;

		HownNum.text = upgrade.HownNum.ToString();
		AbabelNum.text = upgrade.AbabelNum.ToString();
		LineNum.text = upgrade.LineNum.ToString();

		  // Cleared on each call so a price from an earlier selection never carries over. It stays
		  // empty when no branch below assigns one, as for a fully upgraded top weapon or an
		  // unmatched selection.
		  Price = String.Empty;

		//Update UpGrade Situtaions
		if (GunReload1) {
			GunReload1.gameObject.SetActive(false);
			GunReload2.gameObject.SetActive(false);
			GunReload3.gameObject.SetActive(false);

			if (upgrade.GunReloadLevel == 1){
			GunReload1.gameObject.SetActive(true);
			}else if (upgrade.GunReloadLevel == 2){
			GunReload1.gameObject.SetActive(true);
			GunReload2.gameObject.SetActive(true);
			}else if (upgrade.GunReloadLevel == 3){
			GunReload1.gameObject.SetActive(true);
			GunReload2.gameObject.SetActive(true);
			GunReload3.gameObject.SetActive(true);
			}

			RocketReload1.gameObject.SetActive(false);
			RocketReload2.gameObject.SetActive(false);
			RocketReload3.gameObject.SetActive(false);

			if (upgrade.RocketReloadLevel == 1){
			RocketReload1.gameObject.SetActive(true);
			}else if (upgrade.RocketReloadLevel == 2){
			RocketReload1.gameObject.SetActive(true);
			RocketReload2.gameObject.SetActive(true);
			}else if (upgrade.RocketReloadLevel == 3){
			RocketReload1.gameObject.SetActive(true);
			RocketReload2.gameObject.SetActive(true);
			RocketReload3.gameObject.SetActive(true);
			}

			LuncherReload1.gameObject.SetActive(false);
			LuncherReload2.gameObject.SetActive(false);
			LuncherReload3.gameObject.SetActive(false);

			if (upgrade.LuncherReloadLevel == 1){
			LuncherReload1.gameObject.SetActive(true);
			}else if (upgrade.LuncherReloadLevel == 2){
			LuncherReload1.gameObject.SetActive(true);
			LuncherReload2.gameObject.SetActive(true);
			}else if (upgrade.LuncherReloadLevel == 3){
			LuncherReload1.gameObject.SetActive(true);
			LuncherReload2.gameObject.SetActive(true);
			LuncherReload3.gameObject.SetActive(true);
			}

		}

		//upGrade PTN
		if (GunsPtn){


			// Levels 1 to 3 map to the three gun tiers; any other value leaves the sprite from an
			// earlier call.
			if (upgrade.GunLevel == 1){
                GunsPtnImg.overrideSprite = GunPtn;
            }
			else if (upgrade.GunLevel == 2){
                GunsPtnImg.overrideSprite = AkPtn;
            }
			else if (upgrade.GunLevel == 3){
                GunsPtnImg.overrideSprite = GhoolPtn;
            }
		}

		if (RocketsPtn){
			
			// Rocket level 0 gets the RockPt sprite, and levels 1 to 3 pick the tier sprite.
			if (upgrade.RocketLevel == 0){
                RocketsPtnImg.overrideSprite = RockPt;
            }
			if (upgrade.RocketLevel == 1){
                RocketsPtnImg.overrideSprite = RockPtn;
            }
			else if (upgrade.RocketLevel == 2){
                RocketsPtnImg.overrideSprite = M75Ptn;
            }
			else if (upgrade.RocketLevel == 3){
                RocketsPtnImg.overrideSprite = R200Ptn;
            }
		}

		if (LunchersPtn){
			
			// Launcher has level 0 plus two tiers; a level of 3 or more changes nothing here.
			if (upgrade.LuncherLevel == 0){
                LuncherPtnImg.overrideSprite = RpgPt;
            }
			if (upgrade.LuncherLevel == 1){
                LuncherPtnImg.overrideSprite = RpgPtn;
            }
			else if (upgrade.LuncherLevel == 2){
                LuncherPtnImg.overrideSprite = CornetPtn;
            }

			}

		//Updating Shop
		if (TheSelected){

		// "Gun" and "GunRe" share one branch. While the reload level is below 3, the preview shows
		// the current tier with a reload upgrade. At 3 it previews the next tier as an unlock, and
		// the top tier at 3 reports no more upgrades. For example, GunLevel 1 with GunReloadLevel
		// 3 shows AkPtn, "Unlock this weapon" and the toAk price.
		if (upgrade.TheSelected == "Gun" || upgrade.TheSelected == "GunRe"){
			if (upgrade.GunLevel == 1){
				TheSelected.overrideSprite = GunPtn;
				if (upgrade.GunReloadLevel < 3){
			TheSelectedText.text = ("Improve reloading speed");
			}else if (upgrade.GunReloadLevel == 3){
			TheSelected.overrideSprite = AkPtn;
			TheSelectedText.text = ("Unlock this weapon");
			}
			}else if (upgrade.GunLevel == 2){
				TheSelected.overrideSprite = AkPtn;
				if (upgrade.GunReloadLevel < 3){
			TheSelectedText.text = ("Improve reloading speed");
			}else if (upgrade.GunReloadLevel == 3){
			TheSelected.overrideSprite = GhoolPtn;
			TheSelectedText.text = ("Unlock this weapon");
			}
			}else if (upgrade.GunLevel == 3){
				TheSelected.overrideSprite = GhoolPtn;
				if (upgrade.GunReloadLevel < 3){
			TheSelectedText.text = ("Improve reloading speed");
			}else if (upgrade.GunReloadLevel == 3){
			TheSelectedText.text = ("No more upgrades for this weapon");
			}
			}

			// Reload levels 0 to 2 give the tier's 1St, 2ed or 3rd cost, and 3 gives the cost of
			// the next tier. For example, GunLevel 2 with GunReloadLevel 1 yields Ak2ed. The top
			// tier at reload 3 assigns nothing, so Price stays empty.
			if (upgrade.GunLevel == 1){
				if (upgrade.GunReloadLevel == 0){
					Price = upgrade.Gun1St.ToString();
				}else if (upgrade.GunReloadLevel == 1){
					Price = upgrade.Gun2ed.ToString();
				}else if (upgrade.GunReloadLevel == 2){
					Price = upgrade.Gun3rd.ToString();
				}else if (upgrade.GunReloadLevel == 3){
					Price = upgrade.toAk.ToString();
				}
			}else if (upgrade.GunLevel == 2){
				if (upgrade.GunReloadLevel == 0){
					Price = upgrade.Ak1St.ToString();
				}else if (upgrade.GunReloadLevel == 1){
					Price = upgrade.Ak2ed.ToString();
				}else if (upgrade.GunReloadLevel == 2){
					Price = upgrade.Ak3rd.ToString();
				}else if (upgrade.GunReloadLevel == 3){
					Price = upgrade.toGhool.ToString();
				}
			}else if (upgrade.GunLevel == 3){
				if (upgrade.GunReloadLevel == 0){
					Price = upgrade.Ghol1St.ToString();
				}else if (upgrade.GunReloadLevel == 1){
					Price = upgrade.Ghol2ed.ToString();
				}else if (upgrade.GunReloadLevel == 2){
					Price = upgrade.Ghol3rd.ToString();
				}
			}

		}else if (upgrade.TheSelected == "Rocket" || upgrade.TheSelected == "RocketRe"){
			// Rocket level 0 previews the first tier sprite, RockPtn, rather than the RockPt
			// button sprite, and is priced at toRock below.
			if (upgrade.RocketLevel == 0){
			TheSelected.overrideSprite = RockPtn;
			TheSelectedText.text = ("Unlock this weapon");
			}else if (upgrade.RocketLevel == 1){
				TheSelected.overrideSprite = RockPtn;
				if (upgrade.RocketReloadLevel < 3){
			TheSelectedText.text = ("Improve reloading speed");
			}else if (upgrade.RocketReloadLevel == 3){
			TheSelected.overrideSprite = M75Ptn;
			TheSelectedText.text = ("Unlock this weapon");
			}
			}else if (upgrade.RocketLevel == 2){
				TheSelected.overrideSprite = M75Ptn;
				if (upgrade.RocketReloadLevel < 3){
			TheSelectedText.text = ("Improve reloading speed");
			}else if (upgrade.RocketReloadLevel == 3){
			TheSelected.overrideSprite = R200Ptn;
			TheSelectedText.text = ("Unlock this weapon");
			}
			}else if (upgrade.RocketLevel == 3){
				TheSelected.overrideSprite = R200Ptn;
				if (upgrade.RocketReloadLevel < 3){
			TheSelectedText.text = ("Improve reloading speed");
			}else if (upgrade.RocketReloadLevel == 3){
			TheSelectedText.text = ("No more upgrades for this weapon");
			}
			}


			// Same layout as the gun prices, with level 0 adding the unlock cost toRock and R200
			// as the top tier.
			if (upgrade.RocketLevel == 0){
				Price = upgrade.toRock.ToString();
			}else if (upgrade.RocketLevel == 1){
				if (upgrade.RocketReloadLevel == 0){
					Price = upgrade.Rock1St.ToString();
				}else if (upgrade.RocketReloadLevel == 1){
					Price = upgrade.Rock2ed.ToString();
				}else if (upgrade.RocketReloadLevel == 2){
					Price = upgrade.Rock3rd.ToString();
				}else if (upgrade.RocketReloadLevel == 3){
					Price = upgrade.toM75.ToString();
				}
			}else if (upgrade.RocketLevel == 2){
				if (upgrade.RocketReloadLevel == 0){
					Price = upgrade.M751St.ToString();
				}else if (upgrade.RocketReloadLevel == 1){
					Price = upgrade.M752ed.ToString();
				}else if (upgrade.RocketReloadLevel == 2){
					Price = upgrade.M753rd.ToString();
				}else if (upgrade.RocketReloadLevel == 3){
					Price = upgrade.toR200.ToString();
				}
			}else if (upgrade.RocketLevel == 3){
				if (upgrade.RocketReloadLevel == 0){
					Price = upgrade.R2001St.ToString();
				}else if (upgrade.RocketReloadLevel == 1){
					Price = upgrade.R2002ed.ToString();
				}else if (upgrade.RocketReloadLevel == 2){
					Price = upgrade.R2003rd.ToString();
				}
			}


		}else if (upgrade.TheSelected == "Luncher" || upgrade.TheSelected == "LuncherRe"){

			//Luncher Img

			if (upgrade.LuncherLevel == 0){
			// Launcher level 0 previews RpgPtn with an unlock caption. Cornet is the second and
			// last tier, so reload 3 at level 2 ends the upgrades.
			TheSelected.overrideSprite = RpgPtn;
			TheSelectedText.text = ("Unlock this weapon");
			}else if (upgrade.LuncherLevel == 1){
				TheSelected.overrideSprite = RpgPtn;
				if (upgrade.LuncherReloadLevel < 3){
			TheSelectedText.text = ("Improve reloading speed");
			}else if (upgrade.LuncherReloadLevel == 3){
			TheSelected.overrideSprite = CornetPtn;
			TheSelectedText.text = ("Unlock this weapon");
			}
			}else if (upgrade.LuncherLevel == 2){
				TheSelected.overrideSprite = CornetPtn;
				if (upgrade.LuncherReloadLevel < 3){
			TheSelectedText.text = ("Improve reloading speed");
			}else if (upgrade.LuncherReloadLevel == 3){
			TheSelectedText.text = ("No more upgrades for this weapon");
			}
			}
			
			//Luncher Price 
			if (upgrade.LuncherLevel == 0){
				// Level 0 costs toRpg to unlock, and reload 3 at level 1 costs toCornet. Level 2
				// at reload 3 assigns no price.
				Price = upgrade.toRpg.ToString();
			}
			if (upgrade.LuncherLevel == 1){
				if (upgrade.LuncherReloadLevel == 0){
					Price = upgrade.Rpg1St.ToString();
				}else if (upgrade.LuncherReloadLevel == 1){
					Price = upgrade.Rpg2ed.ToString();
				}else if (upgrade.LuncherReloadLevel == 2){
					Price = upgrade.Rpg3rd.ToString();
				}else if (upgrade.LuncherReloadLevel == 3){
					Price = upgrade.toCornet.ToString();
				}
				
			}else if (upgrade.LuncherLevel == 2){
				if (upgrade.LuncherReloadLevel == 0){
					Price = upgrade.Cornet1St.ToString();
				}else if (upgrade.LuncherReloadLevel == 1){
					Price = upgrade.Cornet2ed.ToString();
				}else if (upgrade.LuncherReloadLevel == 2){
					Price = upgrade.Cornet3rd.ToString();
				}
			}


		}else if (upgrade.TheSelected == "Ababel"){
			
			// Ababel, Hown and Line are single items with a fixed caption and one price each, with
			// no tiers.
			TheSelected.overrideSprite = AbabelPtn;
			TheSelectedText.text = ("Heavy weapon");
			Price = upgrade.AbabelPls.ToString();
		}else if (upgrade.TheSelected == "Hown"){
			TheSelected.overrideSprite = HownPtn;
			TheSelectedText.text = ("Heavy weapon");
			Price = upgrade.HownPls.ToString();
		}else if (upgrade.TheSelected == "Line"){
			TheSelected.overrideSprite = LinePtn;
			TheSelectedText.text = ("Land Mine / Antitank");
			Price = upgrade.LinePls.ToString();
			// At a LineNum of 3 the caption and the empty price replace the values just set, so
			// the shop offers no further purchase.
			if (upgrade.LineNum == 3){
				TheSelectedText.text = ("No more upgrades for this weapon");
				Price = string.Empty;
			}
		}

		// Written once at the end, so a branch that sets no price still leaves the text empty.
		PriceText.text = Price;
		}
	

	}
}
