/*
 * Runs a betting screen where the player picks one of ten stakes, pays it from
 * GlobalCtrl.player.money and receives an item, double the stake in cash, or nothing. The stake
 * buttons set curBetValue and curSel. ButtonBetOnPress resolves the bet into prizeType, prizeName
 * and prizeValue and writes any item won into the player's ring or drug slots. UpdateDescriptInfo
 * then renders the result in the language chosen by GlobalCtrl.languageVer. Closing the screen
 * destroys its GameObject and clears GlobalCtrl's setting flags.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class Casino : MonoBehaviour {
	public Text BetResultTxt;
	public Text ThingNameTxt;
	public Text ThingDescriptTxt;
	public Text ButtonBetTxt;
	public Text MoneyTxt;
	public Text curBetTxt;
	public Text storeNameTxt;

	/// <summary>
	/// Selected stake button, 1 to 10; 0 means none is chosen yet, and ButtonBetOnPress then only
	/// shows a prompt.
	/// </summary>
	private int curSel;
	private bool betSuccess;
	public Image descriptImage;
	public RawImage casinoKeeper;
	private int curBetValue;
	/// <summary>
	/// Outcome shown by UpdateDescriptInfo: 0 idle, 1 lost, 2 cash won, 6 equipment won, 7 drug
	/// won; the display treats any value from 3 to 6 as equipment.
	/// </summary>
	private int prizeType;
	/// <summary>
	/// Cash paid for the last win; it is only displayed when prizeType is 2.
	/// </summary>
	private int prizeValue;
	/// <summary>
	/// Key into GlobalCtrl.dicEquipments or GlobalCtrl.dicDrugs for an item prize.
	/// </summary>
	private string prizeName = "";

	/// <summary>
	/// Icon tables indexed by an item's m_textureIndex and chosen by its type; every index an item
	/// uses must fall within the length of the array the scene assigns, or the lookup throws.
	/// </summary>
	public Sprite[] EquipSword = new Sprite[7];
	public Sprite[] EquipAxe = new Sprite[11];
	public Sprite[] EquipHammer = new Sprite[9];
	public Sprite[] EquipKnife = new Sprite[4];
	public Sprite[] EquipStick = new Sprite[6];
	public Sprite[] EquipArmor = new Sprite[15];
	public Sprite[] EquipCloak = new Sprite[24];
	public Sprite[] EquipShoes = new Sprite[19];
	public Sprite[] EquipBelt = new Sprite[14];
	public Sprite[] EquipBook = new Sprite[4];
	public Sprite[] EquipBracer = new Sprite[18];
	public Sprite[] EquipGlove = new Sprite[16];
	public Sprite[] EquipHalmet = new Sprite[16];
	public Sprite[] EquipNecklace = new Sprite[10];
	public Sprite[] EquipRing = new Sprite[18];
	public Sprite[] EquipShield = new Sprite[23];
	public Sprite[] EquipShoulder = new Sprite[18];
	public Sprite[] EquipReinforce = new Sprite[7];
	public Sprite[] EquipMission = new Sprite[18];
	public Sprite[] EquipSuper = new Sprite[10];
	public Sprite[] DrugRed = new Sprite[15];
	public Sprite[] DrugBlue = new Sprite[20];
	public Sprite[] DrugGreen = new Sprite[17];
	public Sprite[] DrugPurple = new Sprite[15];
	public Sprite[] DrugYellow = new Sprite[15];
	public Sprite[] DrugSuper = new Sprite[12];
	public Sprite[] SkillAll = new Sprite[46];

	void Start () {
		// Starts idle with no stake selected, so the first redraw shows the welcome text and a
		// stake of 0.
		prizeType = 0;
		prizeName = "";
		curSel = 0;
		curBetValue = 0;
		prizeValue = 0;
		UpdateAllText ();
		UpdateDescriptInfo ();
	}

	void Update () {
		// Escape mirrors ButtonQuitPress but leaves GlobalCtrl.isOutOfUIOrWalk unchanged; both
		// clear isSetting and isStartSetting, then destroy the screen.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			if (GlobalCtrl.playYX == 1) {
				AudioCenter.PlaySound (GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
			}

			Debug.Log ("关");
			GlobalCtrl.isSetting = false;
			GlobalCtrl.isStartSetting = false;
			// Destroying the GameObject ends the screen; nothing here stores the selection or the
			// last result, so they are lost.
			Destroy(this.gameObject);
		}
	}

	public void ButtonQuitPress() {
		if (GlobalCtrl.playYX == 1) {
			AudioCenter.PlaySound (GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
		}

		Debug.Log ("关");
		GlobalCtrl.isSetting = false;
		GlobalCtrl.isStartSetting = false;
		GlobalCtrl.isOutOfUIOrWalk = true;
		Destroy(this.gameObject);
	}

	/// <summary>
	/// Only languageVer 1, 2 and 3 are handled; any other value leaves the labels as the scene set
	/// them.
	/// </summary>
	private void UpdateAllText() {
		if (GlobalCtrl.languageVer == 1) {
			storeNameTxt.text = GlobalCtrl.storeName;
			ButtonBetTxt.text = "下注";
		} else if (GlobalCtrl.languageVer == 2) {
			storeNameTxt.text = GlobalCtrl.storeNameEn;
			ButtonBetTxt.text = "Bet";
		} else if (GlobalCtrl.languageVer == 3) {
			storeNameTxt.text = GlobalCtrl.storeNameFan;
			ButtonBetTxt.text = "下註";
		}
	}

	/// <summary>
	/// Redraws everything from the current fields. It also plays the lose or win sound, so calling
	/// it while a result is still in prizeType replays that sound; this is why every stake button
	/// resets prizeType to 0 first.
	/// </summary>
	private void UpdateDescriptInfo() {
		if (GlobalCtrl.languageVer == 1) {
			MoneyTxt.text = Convert.ToString ("财富:$" + GlobalCtrl.player.money);
		} else if (GlobalCtrl.languageVer == 2) {
			MoneyTxt.text = Convert.ToString ("Wealth:$" + GlobalCtrl.player.money);
		} else if (GlobalCtrl.languageVer == 3) {
			MoneyTxt.text = Convert.ToString ("財富:$" + GlobalCtrl.player.money);
		}
		// The icon is hidden by default and only reshown for an equipment or drug prize whose type
		// has a matching sprite table.
		descriptImage.gameObject.SetActive (false);
		if (prizeType == 0) {
			if (GlobalCtrl.languageVer == 1) {
				BetResultTxt.text = "欢迎光临";
				ThingNameTxt.text = GlobalCtrl.storeName;
				ThingDescriptTxt.text = "";
			} else if (GlobalCtrl.languageVer == 2) {
				BetResultTxt.text = "Welcome to";
				ThingNameTxt.text = GlobalCtrl.storeNameEn;
				ThingDescriptTxt.text = "";
			} else if (GlobalCtrl.languageVer == 3) {
				BetResultTxt.text = "歡迎光臨";
				ThingNameTxt.text = GlobalCtrl.storeNameFan;
				ThingDescriptTxt.text = "";
			}
		} else if (prizeType == 1) {
			if (GlobalCtrl.playYX == 1) {
				AudioCenter.PlaySound (GlobalCtrl.casinoLoseSound, GlobalCtrl.audioVolume);
			}

			if (GlobalCtrl.languageVer == 1) {
				BetResultTxt.text = "抱歉";
				ThingNameTxt.text = "请再接再励";
				ThingDescriptTxt.text = "";
			} else if (GlobalCtrl.languageVer == 2) {
				BetResultTxt.text = "Sorry";
				ThingNameTxt.text = "Please try again.";
				ThingDescriptTxt.text = "";
			} else if (GlobalCtrl.languageVer == 3) {
				BetResultTxt.text = "抱歉";
				ThingNameTxt.text = "請再接再勵";
				ThingDescriptTxt.text = "";
			}
		} else if (prizeType == 2) {
			if (GlobalCtrl.playYX == 1) {
				AudioCenter.PlaySound (GlobalCtrl.casinoWinSound, GlobalCtrl.audioVolume);
			}

			if (GlobalCtrl.languageVer == 1) {
				BetResultTxt.text = "恭喜中奖";
				ThingNameTxt.text = "现金";
				// The cash amount comes from prizeValue, which ButtonBetOnPress set during the
				// same press.
				ThingDescriptTxt.text = Convert.ToString (("$" + prizeValue));
			} else if (GlobalCtrl.languageVer == 2) {
				BetResultTxt.text = "Congratulations";
				ThingNameTxt.text = "Money";
				ThingDescriptTxt.text = Convert.ToString (("$" + prizeValue));
			} else if (GlobalCtrl.languageVer == 3) {
				BetResultTxt.text = "恭喜中獎";
				ThingNameTxt.text = "現金";
				ThingDescriptTxt.text = Convert.ToString (("$" + prizeValue));
			}
		} else if (prizeType >= 3) {
			if (GlobalCtrl.playYX == 1) {
				AudioCenter.PlaySound (GlobalCtrl.casinoWinSound, GlobalCtrl.audioVolume);
			}

			if (GlobalCtrl.languageVer == 1) {
				BetResultTxt.text = "恭喜中奖";
				if (prizeType <= 6) {
					// prizeName must be a key of the dictionary that matches prizeType, otherwise
					// the indexer throws before the text is set.
					ThingNameTxt.text = GlobalCtrl.dicEquipments [prizeName].m_name;
					ThingDescriptTxt.text = GlobalCtrl.dicEquipments [prizeName].m_description;
				} else if (prizeType == 7) {
					ThingNameTxt.text = GlobalCtrl.dicDrugs [prizeName].m_name;
					ThingDescriptTxt.text = GlobalCtrl.dicDrugs [prizeName].m_description;
				}
			} else if (GlobalCtrl.languageVer == 2) {
				BetResultTxt.text = "Congratulations";
				if (prizeType <= 6) {
					ThingNameTxt.text = GlobalCtrl.dicEquipments [prizeName].m_nameEn;
					ThingDescriptTxt.text = GlobalCtrl.dicEquipments [prizeName].m_descriptionEn;
				} else if (prizeType == 7) {
					ThingNameTxt.text = GlobalCtrl.dicDrugs [prizeName].m_nameEn;
					ThingDescriptTxt.text = GlobalCtrl.dicDrugs [prizeName].m_descriptionEn;
				}
			} else if (GlobalCtrl.languageVer == 3) {
				BetResultTxt.text = "恭喜中獎";
				if (prizeType <= 6) {
					ThingNameTxt.text = GlobalCtrl.dicEquipments [prizeName].m_nameFan;
					ThingDescriptTxt.text = GlobalCtrl.dicEquipments [prizeName].m_descriptionFan;
				} else if (prizeType == 7) {
					ThingNameTxt.text = GlobalCtrl.dicDrugs [prizeName].m_nameFan;
					ThingDescriptTxt.text = GlobalCtrl.dicDrugs [prizeName].m_descriptionFan;
				}
			}

			if (prizeType <= 6) {
				descriptImage.gameObject.SetActive (true);
				// An equipment type with no matching table leaves the icon hidden.
				GlobalCtrl.EquipType type = GlobalCtrl.dicEquipments [prizeName].m_textureType;
				if (type == GlobalCtrl.EquipType.SWORD) {
					descriptImage.sprite = EquipSword [GlobalCtrl.dicEquipments [prizeName].m_textureIndex];
				} else if (type == GlobalCtrl.EquipType.AXE) {
					descriptImage.sprite = EquipAxe [GlobalCtrl.dicEquipments [prizeName].m_textureIndex];
				} else if (type == GlobalCtrl.EquipType.HAMMER) {
					descriptImage.sprite = EquipHammer [GlobalCtrl.dicEquipments [prizeName].m_textureIndex];
				} else if (type == GlobalCtrl.EquipType.KNIFE) {
					descriptImage.sprite = EquipKnife [GlobalCtrl.dicEquipments [prizeName].m_textureIndex];
				} else if (type == GlobalCtrl.EquipType.STICK) {
					descriptImage.sprite = EquipStick [GlobalCtrl.dicEquipments [prizeName].m_textureIndex];
				} else if (type == GlobalCtrl.EquipType.SUPER) {
					descriptImage.sprite = EquipSuper [GlobalCtrl.dicEquipments [prizeName].m_textureIndex];
				} else if (type == GlobalCtrl.EquipType.ARMOR) {
					descriptImage.sprite = EquipArmor [GlobalCtrl.dicEquipments [prizeName].m_textureIndex];
				} else if (type == GlobalCtrl.EquipType.CLOAK) {
					descriptImage.sprite = EquipCloak [GlobalCtrl.dicEquipments [prizeName].m_textureIndex];
				} else if (type == GlobalCtrl.EquipType.SHOES) {
					descriptImage.sprite = EquipShoes [GlobalCtrl.dicEquipments [prizeName].m_textureIndex];
				} else if (type == GlobalCtrl.EquipType.BELT) {
					descriptImage.sprite = EquipBelt [GlobalCtrl.dicEquipments [prizeName].m_textureIndex];
				} else if (type == GlobalCtrl.EquipType.BOOK) {
					descriptImage.sprite = EquipBook [GlobalCtrl.dicEquipments [prizeName].m_textureIndex];
				} else if (type == GlobalCtrl.EquipType.BRACER) {
					descriptImage.sprite = EquipBracer [GlobalCtrl.dicEquipments [prizeName].m_textureIndex];
				} else if (type == GlobalCtrl.EquipType.GLOVE) {
					descriptImage.sprite = EquipGlove [GlobalCtrl.dicEquipments [prizeName].m_textureIndex];
				} else if (type == GlobalCtrl.EquipType.HALMET) {
					descriptImage.sprite = EquipHalmet [GlobalCtrl.dicEquipments [prizeName].m_textureIndex];
				} else if (type == GlobalCtrl.EquipType.NECKLACE) {
					descriptImage.sprite = EquipNecklace [GlobalCtrl.dicEquipments [prizeName].m_textureIndex];
				} else if (type == GlobalCtrl.EquipType.RING) {
					descriptImage.sprite = EquipRing [GlobalCtrl.dicEquipments [prizeName].m_textureIndex];
				} else if (type == GlobalCtrl.EquipType.SHIELD) {
					descriptImage.sprite = EquipShield [GlobalCtrl.dicEquipments [prizeName].m_textureIndex];
				} else if (type == GlobalCtrl.EquipType.SHOULDER) {
					descriptImage.sprite = EquipShoulder [GlobalCtrl.dicEquipments [prizeName].m_textureIndex];
				} else if (type == GlobalCtrl.EquipType.REINFORCE) {
					descriptImage.sprite = EquipReinforce [GlobalCtrl.dicEquipments [prizeName].m_textureIndex];
				} else if (type == GlobalCtrl.EquipType.SUPER) {
					descriptImage.sprite = EquipSuper [GlobalCtrl.dicEquipments [prizeName].m_textureIndex];
				} else if (type == GlobalCtrl.EquipType.MISSION) {
					descriptImage.sprite = EquipMission [GlobalCtrl.dicEquipments [prizeName].m_textureIndex];
				} else { 
					descriptImage.gameObject.SetActive (false);
				}
			} else if (prizeType == 7) {
				descriptImage.gameObject.SetActive (true);
				// Drug icons use m_drugType to pick the table and m_textureIndex within it, in the
				// same way as the equipment branch.
				GlobalCtrl.DrugType drugType = GlobalCtrl.dicDrugs [prizeName].m_drugType;
				if (drugType == GlobalCtrl.DrugType.RED) {
					descriptImage.sprite = DrugRed [GlobalCtrl.dicDrugs [prizeName].m_textureIndex];
				} else if (drugType == GlobalCtrl.DrugType.BLUE) {
					descriptImage.sprite = DrugBlue [GlobalCtrl.dicDrugs [prizeName].m_textureIndex];
				} else if (drugType == GlobalCtrl.DrugType.GREEN) {
					descriptImage.sprite = DrugGreen [GlobalCtrl.dicDrugs [prizeName].m_textureIndex];
				} else if (drugType == GlobalCtrl.DrugType.PURPLE) {
					descriptImage.sprite = DrugPurple [GlobalCtrl.dicDrugs [prizeName].m_textureIndex];
				} else if (drugType == GlobalCtrl.DrugType.YELLOW) {
					descriptImage.sprite = DrugYellow [GlobalCtrl.dicDrugs [prizeName].m_textureIndex];
				} else if (drugType == GlobalCtrl.DrugType.SUPER) {
					descriptImage.sprite = DrugSuper [GlobalCtrl.dicDrugs [prizeName].m_textureIndex];
				} else { 
					descriptImage.gameObject.SetActive (false);
				}
			}
		}
		// The stake label is green when the player can currently afford curBetValue and red
		// otherwise; with no stake chosen curBetValue is 0, so the label always shows green.
		curBetTxt.gameObject.SetActive (true);
		if (GlobalCtrl.player.money >= curBetValue) {
			curBetTxt.color = new Color (0, 1, 0, 1);
		} else {
			curBetTxt.color = new Color (1, 0, 0, 1);
		}
		if (GlobalCtrl.languageVer == 1) {
			curBetTxt.text = Convert.ToString (("赌注:$" + curBetValue));
		} else if (GlobalCtrl.languageVer == 2) {
			curBetTxt.text = Convert.ToString (("Bet:$" + curBetValue));
		} else if (GlobalCtrl.languageVer == 3) {
			curBetTxt.text = Convert.ToString (("賭註:$" + curBetValue));
		}
	}

	/// <summary>
	/// Each stake button stores its amount and index and clears the previous result before
	/// redrawing; the ten amounts are 10, 50, 100, 500, 1000, 2000, 5000, 10000, 20000 and 50000.
	/// </summary>
	public void ButtonBet1Press() {
		if (GlobalCtrl.playYX == 1) {
			AudioCenter.PlaySound (GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
		}

		curBetValue = 10;
		curSel = 1;
		prizeType = 0;
		UpdateDescriptInfo ();
	}

	public void ButtonBet2Press() {
		if (GlobalCtrl.playYX == 1) {
			AudioCenter.PlaySound (GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
		}

		curBetValue = 50;
		curSel = 2;
		prizeType = 0;
		UpdateDescriptInfo ();
	}

	public void ButtonBet3Press() {
		if (GlobalCtrl.playYX == 1) {
			AudioCenter.PlaySound (GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
		}

		curBetValue = 100;
		curSel = 3;
		prizeType = 0;
		UpdateDescriptInfo ();
	}

	public void ButtonBet4Press() {
		if (GlobalCtrl.playYX == 1) {
			AudioCenter.PlaySound (GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
		}

		curBetValue = 500;
		curSel = 4;
		prizeType = 0;
		UpdateDescriptInfo ();
	}

	public void ButtonBet5Press() {
		if (GlobalCtrl.playYX == 1) {
			AudioCenter.PlaySound (GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
		}

		curBetValue = 1000;
		curSel = 5;
		prizeType = 0;
		UpdateDescriptInfo ();
	}

	public void ButtonBet6Press() {
		if (GlobalCtrl.playYX == 1) {
			AudioCenter.PlaySound (GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
		}

		curBetValue = 2000;
		curSel = 6;
		prizeType = 0;
		UpdateDescriptInfo ();
	}

	public void ButtonBet7Press() {
		if (GlobalCtrl.playYX == 1) {
			AudioCenter.PlaySound (GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
		}

		curBetValue = 5000;
		curSel = 7;
		prizeType = 0;
		UpdateDescriptInfo ();
	}

	public void ButtonBet8Press() {
		if (GlobalCtrl.playYX == 1) {
			AudioCenter.PlaySound (GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
		}

		curBetValue = 10000;
		curSel = 8;
		prizeType = 0;
		UpdateDescriptInfo ();
	}

	public void ButtonBet9Press() {
		if (GlobalCtrl.playYX == 1) {
			AudioCenter.PlaySound (GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
		}

		curBetValue = 20000;
		curSel = 9;
		prizeType = 0;
		UpdateDescriptInfo ();
	}

	public void ButtonBet10Press() {
		if (GlobalCtrl.playYX == 1) {
			AudioCenter.PlaySound (GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
		}

		curBetValue = 50000;
		curSel = 10;
		prizeType = 0;
		UpdateDescriptInfo ();
	}		

	//1为赌输了 2为赌赢了


	public void ButtonBetOnPress() {
		if (GlobalCtrl.playYX == 1) {
			AudioCenter.PlaySound (GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
		}

		// Nothing is charged until a stake has been chosen.
		if (curSel == 0) {
			if (GlobalCtrl.languageVer == 1) {
				BetResultTxt.text = "欢迎光临";
				ThingNameTxt.text = GlobalCtrl.storeName;
				ThingDescriptTxt.text = "请选择赌注";
			} else if (GlobalCtrl.languageVer == 2) {
				BetResultTxt.text = "Welcome to";
				ThingNameTxt.text = GlobalCtrl.storeNameEn;
				ThingDescriptTxt.text = "Please select one bet";
			} else if (GlobalCtrl.languageVer == 3) {
				BetResultTxt.text = "歡迎光臨";
				ThingNameTxt.text = GlobalCtrl.storeNameFan;
				ThingDescriptTxt.text = "請選擇賭註";
			}
			return;
		}

		// A stake the player cannot cover is refused with a message, and money is left unchanged.
		if (GlobalCtrl.player.money < curBetValue) {
			if (GlobalCtrl.languageVer == 1) {
				BetResultTxt.text = "欢迎光临";
				ThingNameTxt.text = GlobalCtrl.storeName;
				ThingDescriptTxt.text = "你钱不够！";
			} else if (GlobalCtrl.languageVer == 2) {
				BetResultTxt.text = "Welcome to";
				ThingNameTxt.text = GlobalCtrl.storeNameEn;
				ThingDescriptTxt.text = "Your don't have enough money.";
			} else if (GlobalCtrl.languageVer == 3) {
				BetResultTxt.text = "歡迎光臨";
				ThingNameTxt.text = GlobalCtrl.storeNameFan;
				ThingDescriptTxt.text = "你錢不夠！";
			}
			return;
		}

		// The stake is paid before the draw, so a loss, or a won item that finds no free slot,
		// costs the full amount.
		GlobalCtrl.player.money -= curBetValue;
		// The integer overload excludes the upper bound, so randVal runs from 1 to 99.
		int randVal = UnityEngine.Random.Range (1, 100);

		// Values 1 to 8, which is 8 of 99 draws, win the fixed item for this stake instead of
		// cash; the luck check below only sees 9 and up.
		if (randVal <= 8) {
			if (curSel == 1) {
				prizeType = 7;
				prizeName = "小生命药水";
			} else if (curSel == 2) {
				prizeType = 7;
				prizeName = "小恢复药水";
			} else if (curSel == 3) {
				prizeType = 7;
				prizeName = "速效恢复药水";
			} else if (curSel == 4) {
				// For the fourth stake the item depends on a mission state: while it equals 1 the
				// prize is equipment. Once that equipment lands in a slot the state becomes 2, so
				// later item wins at this stake give the drug.
				if (GlobalCtrl.dicMissionState ["赌徒"] == 1) {
					prizeType = 6;
					prizeName = "墨菲斯的盾";
				} else {
					prizeType = 7;
					prizeName = "彩虹水";
				}
			} else if (curSel == 5) {
				prizeType = 6;
				prizeName = "火灵石";
			} else if (curSel == 6) {
				prizeType = 7;
				prizeName = "东方秘酿";
			} else if (curSel == 7) {
				prizeType = 6;
				prizeName = "紫晶吊坠";
			} else if (curSel == 8) {
				prizeType = 6;
				prizeName = "兰花盾";
			} else if (curSel == 9) {
				prizeType = 6;
				prizeName = "龙王戒";
			} else if (curSel == 10) {
				prizeType = 6;
				prizeName = "潘多拉魔戒";
			}
		} else if (randVal < GlobalCtrl.player.GetLuckyVal()) {
			if (curSel == 1) {
				prizeValue = 20;
			} else if (curSel == 2) {
				prizeValue = 100;
			} else if (curSel == 3) {
				prizeValue = 200;
			} else if (curSel == 4) {
				prizeValue = 1000;
			} else if (curSel == 5) {
				prizeValue = 2000;
			} else if (curSel == 6) {
				prizeValue = 4000;
			} else if (curSel == 7) {
				prizeValue = 10000;
			} else if (curSel == 8) {
				prizeValue = 20000;
			} else if (curSel == 9) {
				prizeValue = 40000;
			} else if (curSel == 10) {
				prizeValue = 100000;
			}
			// Every cash prize is exactly twice the stake, so a stake of 500 returns 1000, a net
			// gain of 500; the amount is also added to GlobalCtrl.moneyScores.
			prizeType = 2;
			GlobalCtrl.player.money += prizeValue;
			GlobalCtrl.moneyScores += prizeValue;
		} else {
			prizeType = 1;
		}

		// Item prizes must fit into the player's 25 slots; if none is free the result turns into a
		// loss and the stake is not returned.
		if (prizeType == 6) {
			//查此时背包是否有空位
			bool isSuccess = false;
			for (int i = 0; i < 25; ++i) {
				// A slot counts as free when its name is not a key of dicEquipments, so empty and
				// unknown names are both overwritten.
				if (!GlobalCtrl.dicEquipments.ContainsKey (GlobalCtrl.player.listRing[i])) {
					// Equipment prizes always go into listRing here, whatever the item's type.
					GlobalCtrl.player.listRing [i] = prizeName;
					isSuccess = true;
					break;
				}
			}
			if (!isSuccess) {
				prizeType = 1;
			} else {
				// The mission state only advances after the equipment has actually been stored.
				if (prizeName == "墨菲斯的盾") {
					GlobalCtrl.dicMissionState ["赌徒"] = 2;
				}
			}
		} else if (prizeType == 7) {
			bool isSuccess = false;
			// Drugs stack: a slot that already holds this drug is used first, and only when none
			// does is the first free slot given a new stack of 1.
			for (int i = 0; i < 25; ++i) {
				if (GlobalCtrl.player.listDrug [i] == prizeName) {
					GlobalCtrl.player.listDrugNum [i]++;
					isSuccess = true;
					break;
				}
			}
			for (int i = 0; i < 25 && !isSuccess; ++i) {
				if (!GlobalCtrl.dicDrugs.ContainsKey (GlobalCtrl.player.listDrug [i])) {
					GlobalCtrl.player.listDrug [i] = prizeName;
					// The count lives in the parallel listDrugNum array at the same index.
					GlobalCtrl.player.listDrugNum [i] = 1;
					isSuccess = true;
					break;
				}
			}
			if (!isSuccess) {
				prizeType = 1;
			}
		}

		// Redrawing last makes the money, result text, icon and sound reflect the final prizeType
		// after any slot failure.
		UpdateDescriptInfo ();
	}
}
