/*
 * Runs a gift dialog over the player's bag. Five tabs (weapons, armor, shoes, the enhance list and
 * drugs) each map the 25 bag slots to one GlobalCtrl.player list. The Update* methods redraw slot
 * icons, stack counts and the name, description and price panel from the shared curPage and curSel
 * state. Tab buttons reset the selection and redraw everything, while slot buttons change only
 * curSel and the info panel. Sending adds the item's price to the NPC's friendMoney, empties the
 * slot, and closes the dialog when the NPC's limit is reached or its giftName was given; a
 * matching quest item short-circuits this through ConfirmMissionItem.
 */
using UnityEngine;

using UnityEngine.UI;

/// <summary>
/// Reads GlobalCtrl.selected for the target NPC's NPCControl on every info refresh and every send,
/// so that object must stay set while the dialog is open.
/// </summary>
public class SendGiftDlg : MonoBehaviour
{
	/// <summary>
	/// Price line, hidden whenever curSel is 0 or -1 and shown with the selected item's price
	/// otherwise.
	/// </summary>
	public Text curPriceTxt;

	/// <summary>
	/// With no item selected, the name is blanked and the description box carries the NPC's spoken
	/// line instead.
	/// </summary>
	public Text ThingNameTxt;
	public Text ThingDescriptTxt;

	/// <summary>
	/// Count labels for the 25 slots, filled only on the drug tab. Both slot arrays are indexed 0
	/// to 24, one less than the curSel value of the same slot.
	/// </summary>
	public Text[] BagTxt = new Text[25];
	public Button[] BagButton = new Button[25];

	/// <summary>
	/// Active tab, 1 to 5: weapons, armor, shoes, the enhance list (listRing) and drugs. Starting
	/// at 1 means Start hides the send-all button and highlights the weapon tab.
	/// </summary>
	private int curPage = 1;

	public Text ButtonWeaponTxt;
	public Text ButtonArmorTxt;
	public Text ButtonShoesTxt;
	public Text ButtonAmuletTxt;
	public Text ButtonAuxiliaryTxt;
	public Text ButtonSendTxt;
	public Text ButtonSendAllTxt;
	public Text ButtonCloseTxt;
	
	/// <summary>
	/// Active only on tab 5, since only drugs are kept in stacks.
	/// </summary>
	public Button SendAllButton; // 全部赠送按钮

	/// <summary>
	/// Selection state: 0 means nothing chosen and a greeting is shown, -1 means a gift was just
	/// given and a thank-you is shown, and 1 to 25 is the chosen slot, stored one-based so its list
	/// index is curSel-1.
	/// </summary>
	private int curSel;
	
	/// <summary>
	/// Icon tables picked by an item's m_textureType and indexed by its m_textureIndex, which must
	/// be below the table's length. Being public, Unity serializes them, so the sizes in these
	/// initializers hold only until the Inspector supplies its own arrays.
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

	/// <summary>
	/// Drug icons, picked by m_drugType and indexed by m_textureIndex in the same way.
	/// </summary>
	public Sprite[] DrugRed= new Sprite[15];
	public Sprite[] DrugBlue= new Sprite[20];
	public Sprite[] DrugGreen= new Sprite[17];
	public Sprite[] DrugPurple= new Sprite[15];
	public Sprite[] DrugYellow= new Sprite[15];
	public Sprite[] DrugSuper= new Sprite[12];

    /// <summary>
    /// Builds the first view. curSel is zeroed before the four Update calls so the info panel shows
    /// the greeting rather than reading a slot.
    /// </summary>
    void Start()
    {
		if(curPage == 5)
			SendAllButton.gameObject.SetActive(true);
		else
			SendAllButton.gameObject.SetActive(false);

		curSel = 0;
		UpdateAllText();
		UpdateAllBag();
		UpdateBagNum();
		UpdateSelectInfo();
		
		// Tab highlight: the active tab's entries are set to 0 and colG feeds the blue channel, so
		// the active label becomes (0,1,0) green and the others stay white. With curPage 1,
		// colR[0] and colG[0] become 0, and only ButtonWeaponTxt turns green.
		float[] colR = {1f, 1f, 1f, 1f, 1f};
		float[] colG = {1f, 1f, 1f, 1f, 1f};
		colR[curPage-1] = colG[curPage-1] = 0;
		ButtonWeaponTxt.color = new Color(colR[0], 1f, colG[0]);
		ButtonArmorTxt.color = new Color(colR[1], 1f, colG[1]);
		ButtonShoesTxt.color = new Color(colR[2], 1f, colG[2]);
		ButtonAmuletTxt.color = new Color(colR[3], 1f, colG[3]);
		ButtonAuxiliaryTxt.color = new Color(colR[4], 1f, colG[4]);
    }

    /// <summary>
    /// Escape is polled once per frame and closes the dialog with the same steps as the close
    /// button.
    /// </summary>
    void Update()
    {
	    if (Input.GetKeyDown(KeyCode.Escape))
	    {
			// The click sound plays only when playYX is 1; every handler repeats this gate.
			if(GlobalCtrl.playYX == 1)
				AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
			Debug.Log("关");
			// Every path that closes this dialog clears isConfirming before destroying it.
			GlobalCtrl.isConfirming = false;
			Destroy(gameObject);
	    }
    }

	/// <summary>
	/// Sets tab and button captions for languageVer 1, 2 or 3. Any other value leaves the labels as
	/// they were authored in the scene.
	/// </summary>
	void UpdateAllText()
	{
		if(GlobalCtrl.languageVer == 1)
		{
			ButtonWeaponTxt.text = "武器";
			ButtonArmorTxt.text = "护甲";
			ButtonShoesTxt.text = "鞋";
			ButtonAmuletTxt.text = "加强";
			ButtonAuxiliaryTxt.text = "药品";
			ButtonSendTxt.text = "赠送";
			ButtonSendAllTxt.text = "全部赠送";
			ButtonCloseTxt.text = "关闭";
		}
		else if(GlobalCtrl.languageVer == 2)
		{
			ButtonWeaponTxt.text = "Weapon";
			ButtonArmorTxt.text = "Armor";
			ButtonShoesTxt.text = "Shoes";
			ButtonAmuletTxt.text = "Enhance";
			ButtonAuxiliaryTxt.text = "Drug";
			ButtonSendTxt.text = "Send";
			ButtonSendAllTxt.text = "Send All";
			ButtonCloseTxt.text = "Close";
		}
		else if(GlobalCtrl.languageVer == 3)
		{
			ButtonWeaponTxt.text = "武器";
			ButtonArmorTxt.text = "護甲";
			ButtonShoesTxt.text = "鞋";
			ButtonAmuletTxt.text = "加強";
			ButtonAuxiliaryTxt.text = "藥品";
			ButtonSendTxt.text = "贈送";
			ButtonSendAllTxt.text = "全部贈送";
			ButtonCloseTxt.text = "關閉";
		}
	}
	
	/// <summary>
	/// Redraws the 25 slots for curPage. Each slot id is looked up in the matching dictionary. A
	/// hit shows the button and picks an icon table by the item's type, while a miss or a type not
	/// listed for this tab hides it. Because hidden buttons cannot be clicked, UpdateSelectInfo
	/// only ever sees ids this pass accepted. Each player list needs at least 25 entries and no
	/// null ids, since ContainsKey throws on null.
	/// </summary>
	void UpdateAllBag()
	{
		if(curPage == 1)
		{
			for(int i=0; i<25; ++i)
			{
				if(GlobalCtrl.dicEquipments.ContainsKey(GlobalCtrl.player.listWeapon[i]))
				{
					BagButton[i].gameObject.SetActive(true);
					// The weapon tab accepts sword, axe, hammer, knife, stick and super types; a
					// SWORD with m_textureIndex 3, for example, shows EquipSword[3].
					GlobalCtrl.EquipType type = GlobalCtrl.dicEquipments[GlobalCtrl.player.listWeapon[i]].m_textureType;
					if(type == GlobalCtrl.EquipType.SWORD)
						BagButton[i].GetComponent<Image>().sprite = EquipSword[GlobalCtrl.dicEquipments[GlobalCtrl.player.listWeapon[i]].m_textureIndex];
					else if(type == GlobalCtrl.EquipType.AXE)
						BagButton[i].GetComponent<Image>().sprite = EquipAxe[GlobalCtrl.dicEquipments[GlobalCtrl.player.listWeapon[i]].m_textureIndex];
					else if(type == GlobalCtrl.EquipType.HAMMER)
						BagButton[i].GetComponent<Image>().sprite = EquipHammer[GlobalCtrl.dicEquipments[GlobalCtrl.player.listWeapon[i]].m_textureIndex];
					else if(type == GlobalCtrl.EquipType.KNIFE)
						BagButton[i].GetComponent<Image>().sprite = EquipKnife[GlobalCtrl.dicEquipments[GlobalCtrl.player.listWeapon[i]].m_textureIndex];
					else if(type == GlobalCtrl.EquipType.STICK)
						BagButton[i].GetComponent<Image>().sprite = EquipStick[GlobalCtrl.dicEquipments[GlobalCtrl.player.listWeapon[i]].m_textureIndex];
					else if(type == GlobalCtrl.EquipType.SUPER)
						BagButton[i].GetComponent<Image>().sprite = EquipSuper[GlobalCtrl.dicEquipments[GlobalCtrl.player.listWeapon[i]].m_textureIndex];
					else
						BagButton[i].gameObject.SetActive(false);
				}
				else
				{
					BagButton[i].gameObject.SetActive(false);
				}
			}
		}
		else if(curPage == 2)
		{
			for(int i=0; i<25; ++i)
			{
				if(GlobalCtrl.dicEquipments.ContainsKey(GlobalCtrl.player.listArmor[i]))
				{
					BagButton[i].gameObject.SetActive(true);
					GlobalCtrl.EquipType type = GlobalCtrl.dicEquipments[GlobalCtrl.player.listArmor[i]].m_textureType;
					// The armor tab accepts only ARMOR, CLOAK and SUPER, so any other type found
					// in listArmor stays hidden even though it is in the dictionary.
					if(type == GlobalCtrl.EquipType.ARMOR)
						BagButton[i].GetComponent<Image>().sprite = EquipArmor[GlobalCtrl.dicEquipments[GlobalCtrl.player.listArmor[i]].m_textureIndex];
					else if(type == GlobalCtrl.EquipType.CLOAK)
						BagButton[i].GetComponent<Image>().sprite = EquipCloak[GlobalCtrl.dicEquipments[GlobalCtrl.player.listArmor[i]].m_textureIndex];
					else if(type == GlobalCtrl.EquipType.SUPER)
						BagButton[i].GetComponent<Image>().sprite = EquipSuper[GlobalCtrl.dicEquipments[GlobalCtrl.player.listArmor[i]].m_textureIndex];
					else
						BagButton[i].gameObject.SetActive(false);
				}
				else
				{
					BagButton[i].gameObject.SetActive(false);
				}
			}
		}
		else if(curPage == 3)
		{
			for(int i=0; i<25; ++i)
			{
				if(GlobalCtrl.dicEquipments.ContainsKey(GlobalCtrl.player.listShoes[i]))
				{
					BagButton[i].gameObject.SetActive(true);
					GlobalCtrl.EquipType type = GlobalCtrl.dicEquipments[GlobalCtrl.player.listShoes[i]].m_textureType;
					// The shoes tab accepts only SHOES and SUPER.
					if(type == GlobalCtrl.EquipType.SHOES)
						BagButton[i].GetComponent<Image>().sprite = EquipShoes[GlobalCtrl.dicEquipments[GlobalCtrl.player.listShoes[i]].m_textureIndex];
					else if(type == GlobalCtrl.EquipType.SUPER)
						BagButton[i].GetComponent<Image>().sprite = EquipSuper[GlobalCtrl.dicEquipments[GlobalCtrl.player.listShoes[i]].m_textureIndex];
					else
						BagButton[i].gameObject.SetActive(false);
				}
				else
				{
					BagButton[i].gameObject.SetActive(false);
				}
			}
		}
		else if(curPage == 4)
		{
			for(int i=0; i<25; ++i)
			{
				if(GlobalCtrl.dicEquipments.ContainsKey(GlobalCtrl.player.listRing[i]))
				{
					BagButton[i].gameObject.SetActive(true);
					GlobalCtrl.EquipType type = GlobalCtrl.dicEquipments[GlobalCtrl.player.listRing[i]].m_textureType;
					// The enhance tab draws the widest set of types from listRing, including
					// MISSION items, so quest items kept there can be selected and sent.
					if(type == GlobalCtrl.EquipType.BELT)
						BagButton[i].GetComponent<Image>().sprite = EquipBelt[GlobalCtrl.dicEquipments[GlobalCtrl.player.listRing[i]].m_textureIndex];
					else if(type == GlobalCtrl.EquipType.BOOK)
						BagButton[i].GetComponent<Image>().sprite = EquipBook[GlobalCtrl.dicEquipments[GlobalCtrl.player.listRing[i]].m_textureIndex];
					else if(type == GlobalCtrl.EquipType.BRACER)
						BagButton[i].GetComponent<Image>().sprite = EquipBracer[GlobalCtrl.dicEquipments[GlobalCtrl.player.listRing[i]].m_textureIndex];
					else if(type == GlobalCtrl.EquipType.GLOVE)
						BagButton[i].GetComponent<Image>().sprite = EquipGlove[GlobalCtrl.dicEquipments[GlobalCtrl.player.listRing[i]].m_textureIndex];
					else if(type == GlobalCtrl.EquipType.HALMET)
						BagButton[i].GetComponent<Image>().sprite = EquipHalmet[GlobalCtrl.dicEquipments[GlobalCtrl.player.listRing[i]].m_textureIndex];
					else if(type == GlobalCtrl.EquipType.NECKLACE)
						BagButton[i].GetComponent<Image>().sprite = EquipNecklace[GlobalCtrl.dicEquipments[GlobalCtrl.player.listRing[i]].m_textureIndex];
					else if(type == GlobalCtrl.EquipType.RING)
						BagButton[i].GetComponent<Image>().sprite = EquipRing[GlobalCtrl.dicEquipments[GlobalCtrl.player.listRing[i]].m_textureIndex];
					else if(type == GlobalCtrl.EquipType.SHIELD)
						BagButton[i].GetComponent<Image>().sprite = EquipShield[GlobalCtrl.dicEquipments[GlobalCtrl.player.listRing[i]].m_textureIndex];
					else if(type == GlobalCtrl.EquipType.SHOULDER)
						BagButton[i].GetComponent<Image>().sprite = EquipShoulder[GlobalCtrl.dicEquipments[GlobalCtrl.player.listRing[i]].m_textureIndex];
					else if(type == GlobalCtrl.EquipType.REINFORCE)
						BagButton[i].GetComponent<Image>().sprite = EquipReinforce[GlobalCtrl.dicEquipments[GlobalCtrl.player.listRing[i]].m_textureIndex];
					else if(type == GlobalCtrl.EquipType.SUPER)
						BagButton[i].GetComponent<Image>().sprite = EquipSuper[GlobalCtrl.dicEquipments[GlobalCtrl.player.listRing[i]].m_textureIndex];
					else if(type == GlobalCtrl.EquipType.MISSION)
						BagButton[i].GetComponent<Image>().sprite = EquipMission[GlobalCtrl.dicEquipments[GlobalCtrl.player.listRing[i]].m_textureIndex];
					else
						BagButton[i].gameObject.SetActive(false);
				}
				else
				{
					BagButton[i].gameObject.SetActive(false);
				}
			}
		}
		else if(curPage == 5)
		{
			for(int i=0; i<25; ++i)
			{
				// Drugs come from dicDrugs and choose their table by m_drugType instead of an
				// equipment type.
				if(GlobalCtrl.dicDrugs.ContainsKey(GlobalCtrl.player.listDrug[i]))
				{
					BagButton[i].gameObject.SetActive(true);
					GlobalCtrl.DrugType dtype = GlobalCtrl.dicDrugs[GlobalCtrl.player.listDrug[i]].m_drugType;
					if(dtype == GlobalCtrl.DrugType.RED)
						BagButton[i].GetComponent<Image>().sprite = DrugRed[GlobalCtrl.dicDrugs[GlobalCtrl.player.listDrug[i]].m_textureIndex];
					else if(dtype == GlobalCtrl.DrugType.BLUE)
						BagButton[i].GetComponent<Image>().sprite = DrugBlue[GlobalCtrl.dicDrugs[GlobalCtrl.player.listDrug[i]].m_textureIndex];
					else if(dtype == GlobalCtrl.DrugType.GREEN)
						BagButton[i].GetComponent<Image>().sprite = DrugGreen[GlobalCtrl.dicDrugs[GlobalCtrl.player.listDrug[i]].m_textureIndex];
					else if(dtype == GlobalCtrl.DrugType.PURPLE)
						BagButton[i].GetComponent<Image>().sprite = DrugPurple[GlobalCtrl.dicDrugs[GlobalCtrl.player.listDrug[i]].m_textureIndex];
					else if(dtype == GlobalCtrl.DrugType.YELLOW)
						BagButton[i].GetComponent<Image>().sprite = DrugYellow[GlobalCtrl.dicDrugs[GlobalCtrl.player.listDrug[i]].m_textureIndex];
					else if(dtype == GlobalCtrl.DrugType.SUPER)
						BagButton[i].GetComponent<Image>().sprite = DrugSuper[GlobalCtrl.dicDrugs[GlobalCtrl.player.listDrug[i]].m_textureIndex];
					else
						BagButton[i].gameObject.SetActive(false);
				}
				else
				{
					BagButton[i].gameObject.SetActive(false);
				}
			}
		}
	}

	/// <summary>
	/// Only tab 5 shows stack sizes. For example, a listDrugNum[2] of 4 writes "4" under slot 3,
	/// and a count of 0 or less leaves the label blank. Other tabs blank all 25 labels so counts
	/// from the drug tab do not linger.
	/// </summary>
	void UpdateBagNum()
	{
		if(curPage == 5) // 只有药水显示数量
		{
			for(int i=0; i<25; ++i)
			{
				if(GlobalCtrl.player.listDrugNum[i]>0)
					BagTxt[i].text = System.Convert.ToString(GlobalCtrl.player.listDrugNum[i]);
				else
					BagTxt[i].text = string.Empty;
			}
		}
		else
		{
			for(int i=0; i<25; ++i)
				BagTxt[i].text = string.Empty;
		}
	}
	
	/// <summary>
	/// Fills the info panel from curSel. A value of 0 shows a greeting and -1 shows a thank-you,
	/// each chosen by whether the NPC's race is DEMON. Values 1 to 25 show the item in slot
	/// curSel-1 of the current tab in the active language. The dictionary indexer throws if that
	/// slot's id is not a key, so curSel must point at a slot that UpdateAllBag left visible.
	/// </summary>
	void UpdateSelectInfo()
	{
		NPCControl npcControl = GlobalCtrl.selected.GetComponent<NPCControl>();
		if(curSel == 0)
		{
			ThingNameTxt.text = string.Empty;
			if(npcControl.race == GlobalCtrl.Race.DEMON)
			{
				if(GlobalCtrl.languageVer == 1)
					ThingDescriptTxt.text = "尽情收买我吧！";
				else if(GlobalCtrl.languageVer == 2)
					ThingDescriptTxt.text = "Enjoy buying me!";
				else if(GlobalCtrl.languageVer == 3)
					ThingDescriptTxt.text = "盡情收買我吧！";
			}
			else
			{
				if(GlobalCtrl.languageVer == 1)
					ThingDescriptTxt.text = "你要送我礼物吗？";
				else if(GlobalCtrl.languageVer == 2)
					ThingDescriptTxt.text = "Do you want to send me gifts?";
				else if(GlobalCtrl.languageVer == 3)
					ThingDescriptTxt.text = "你要送我禮物嗎？";
			}
			curPriceTxt.gameObject.SetActive(false);
		}
		else if(curSel == -1)
		{
			ThingNameTxt.text = string.Empty;
			if(npcControl.race == GlobalCtrl.Race.DEMON)
			{
				if(GlobalCtrl.languageVer == 1)
					ThingDescriptTxt.text = "不够不够，我还要更多！";
				else if(GlobalCtrl.languageVer == 2)
					ThingDescriptTxt.text = "That's not enough!";
				else if(GlobalCtrl.languageVer == 3)
					ThingDescriptTxt.text = "不夠不夠，我還要更多！";
			}
			else
			{
				if(GlobalCtrl.languageVer == 1)
					ThingDescriptTxt.text = "谢谢！你真大方。";
				else if(GlobalCtrl.languageVer == 2)
					ThingDescriptTxt.text = "It's very kind of you.";
				else if(GlobalCtrl.languageVer == 3)
					ThingDescriptTxt.text = "謝謝！你真大方。";
			}
			curPriceTxt.gameObject.SetActive(false);
		}
		else
		{
			if(curPage >= 1 && curPage <= 4)
			{
				curPriceTxt.gameObject.SetActive(true);
				// The new Equipment is only a default. Because curPage is 1 to 4 here, one of the
				// four branches always replaces it.
				Equipment curEquip = new Equipment();
				if(curPage == 1)
					curEquip = GlobalCtrl.dicEquipments[GlobalCtrl.player.listWeapon[curSel-1]];
				else if(curPage == 2)
					curEquip = GlobalCtrl.dicEquipments[GlobalCtrl.player.listArmor[curSel-1]];
				else if(curPage == 3)
					curEquip = GlobalCtrl.dicEquipments[GlobalCtrl.player.listShoes[curSel-1]];
				else if(curPage == 4)
					curEquip = GlobalCtrl.dicEquipments[GlobalCtrl.player.listRing[curSel-1]];
				
				if(GlobalCtrl.languageVer == 1)
				{
					ThingNameTxt.text = curEquip.m_name;
					ThingDescriptTxt.text = curEquip.m_description;
					curPriceTxt.text = System.Convert.ToString("价格:$" + curEquip.m_price);
				}
				else if(GlobalCtrl.languageVer == 2)
				{
					ThingNameTxt.text = curEquip.m_nameEn;
					ThingDescriptTxt.text = curEquip.m_descriptionEn;
					curPriceTxt.text = System.Convert.ToString("Price:$" + curEquip.m_price);
				}
				else if(GlobalCtrl.languageVer == 3)
				{
					ThingNameTxt.text = curEquip.m_nameFan;
					ThingDescriptTxt.text = curEquip.m_descriptionFan;
					curPriceTxt.text = System.Convert.ToString("價格:$" + curEquip.m_price);
				}
			}
			else if(curPage == 5)
			{
				curPriceTxt.gameObject.SetActive(true);
				// Drugs label m_price as a unit price because each send takes one from the stack;
				// ButtonSendAllPress multiplies it by the count.
				Drug curDrug = GlobalCtrl.dicDrugs[GlobalCtrl.player.listDrug[curSel-1]];
				if(GlobalCtrl.languageVer == 1)
				{
					ThingNameTxt.text = curDrug.m_name;
					ThingDescriptTxt.text = curDrug.m_description;
					curPriceTxt.text = System.Convert.ToString("单价:$" + curDrug.m_price);
				}
				else if(GlobalCtrl.languageVer == 2)
				{
					ThingNameTxt.text = curDrug.m_nameEn;
					ThingDescriptTxt.text = curDrug.m_descriptionEn;
					curPriceTxt.text = System.Convert.ToString("Unit Price:$" + curDrug.m_price);
				}
				else if(GlobalCtrl.languageVer == 3)
				{
					ThingNameTxt.text = curDrug.m_nameFan;
					ThingDescriptTxt.text = curDrug.m_descriptionFan;
					curPriceTxt.text = System.Convert.ToString("單價:$" + curDrug.m_price);
				}
			}
		}
	}
	
	/// <summary>
	/// Close button: the same steps as Escape in Update.
	/// </summary>
	public void ButtonQuitPress()
	{
		if(GlobalCtrl.playYX == 1)
				AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
		Debug.Log("关");
		GlobalCtrl.isConfirming = false;
		Destroy(gameObject);
	}

	/// <summary>
	/// Every tab handler follows one order: set curPage and reset curSel to 0 before redrawing.
	/// Otherwise UpdateSelectInfo would index the new tab's list with a slot chosen on the old one.
	/// </summary>
	public void ButtonWeaponPress()
	{
		if(GlobalCtrl.playYX == 1)
				AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
		SendAllButton.gameObject.SetActive(false);
		curPage = 1;
		curSel = 0;
		ButtonWeaponTxt.color = new Color(0, 1f, 0);
		ButtonArmorTxt.color = new Color(1f, 1f, 1f, 1f);
		ButtonShoesTxt.color = new Color(1f, 1f, 1f, 1f);
		ButtonAmuletTxt.color = new Color(1f, 1f, 1f, 1f);
		ButtonAuxiliaryTxt.color = new Color(1f, 1f, 1f, 1f);
		UpdateAllBag();
		UpdateBagNum();
		UpdateSelectInfo();
	}
	
	public void ButtonArmorPress()
	{
		if(GlobalCtrl.playYX == 1)
				AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
		SendAllButton.gameObject.SetActive(false);
		curPage = 2;
		curSel = 0;
		ButtonWeaponTxt.color = new Color(1f, 1f, 1f, 1f);
		ButtonArmorTxt.color = new Color(0, 1f, 0);
		ButtonShoesTxt.color = new Color(1f, 1f, 1f, 1f);
		ButtonAmuletTxt.color = new Color(1f, 1f, 1f, 1f);
		ButtonAuxiliaryTxt.color = new Color(1f, 1f, 1f, 1f);
		UpdateAllBag();
		UpdateBagNum();
		UpdateSelectInfo();
	}
	
	public void ButtonShoesPress()
	{
		if(GlobalCtrl.playYX == 1)
				AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
		SendAllButton.gameObject.SetActive(false);
		curPage = 3;
		curSel = 0;
		ButtonWeaponTxt.color = new Color(1f, 1f, 1f, 1f);
		ButtonArmorTxt.color = new Color(1f, 1f, 1f, 1f);
		ButtonShoesTxt.color = new Color(0, 1f, 0);
		ButtonAmuletTxt.color = new Color(1f, 1f, 1f, 1f);
		ButtonAuxiliaryTxt.color = new Color(1f, 1f, 1f, 1f);
		UpdateAllBag();
		UpdateBagNum();
		UpdateSelectInfo();
	}
	
	public void ButtonAmuletPress()
	{
		if(GlobalCtrl.playYX == 1)
				AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
		SendAllButton.gameObject.SetActive(false);
		curPage = 4;
		curSel = 0;
		ButtonWeaponTxt.color = new Color(1f, 1f, 1f, 1f);
		ButtonArmorTxt.color = new Color(1f, 1f, 1f, 1f);
		ButtonShoesTxt.color = new Color(1f, 1f, 1f, 1f);
		ButtonAmuletTxt.color = new Color(0, 1f, 0);
		ButtonAuxiliaryTxt.color = new Color(1f, 1f, 1f, 1f);
		UpdateAllBag();
		UpdateBagNum();
		UpdateSelectInfo();
	}
	
	public void ButtonAuxiliaryPress()
	{
		if(GlobalCtrl.playYX == 1)
				AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
		// Only the drug tab turns on the send-all button; every other tab turns it off.
		SendAllButton.gameObject.SetActive(true);
		curPage = 5;
		curSel = 0;
		ButtonWeaponTxt.color = new Color(1f, 1f, 1f, 1f);
		ButtonArmorTxt.color = new Color(1f, 1f, 1f, 1f);
		ButtonShoesTxt.color = new Color(1f, 1f, 1f, 1f);
		ButtonAmuletTxt.color = new Color(1f, 1f, 1f, 1f);
		ButtonAuxiliaryTxt.color = new Color(0, 1f, 0);
		UpdateAllBag();
		UpdateBagNum();
		UpdateSelectInfo();
	}

	/// <summary>
	/// Gives one item from the selected slot; with curSel at 0 or -1, only the click sound plays.
	/// Each tab branch checks for a quest item first, then adds the price to friendMoney, raises
	/// isUpdateFriendship, clears the slot and notes whether the item is the NPC's giftName.
	/// Afterwards the bag is redrawn, and the friendship checks may close the dialog.
	/// </summary>
	public void ButtonSendPress() // 送出物品
	{
		if(GlobalCtrl.playYX == 1)
				AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
		NPCControl npcControl = GlobalCtrl.selected.GetComponent<NPCControl>();
		bool isGetGiftName = false; // 是否送出了最佳礼物
		bool isUpdate = true; // 是否更新关于买卖信息

		
		if(curSel >= 1 && curSel <= 25)
		{
			if(curPage == 1)
			{
				Equipment curEquip = GlobalCtrl.dicEquipments[GlobalCtrl.player.listWeapon[curSel-1]];
				// On a match, ConfirmMissionItem has already destroyed the dialog, and the method
				// returns before the price is added or the slot is cleared. The hand-in is
				// signalled only through GlobalCtrl.sendMissionItem.
				if(ConfirmMissionItem(npcControl.missionNameClient, curEquip.m_name)) // 如果是任务物品，可能获得好感度
					return;
				npcControl.friendMoney += curEquip.m_price;
				GlobalCtrl.isUpdateFriendship = true; // 可能会提升好感度，可能获得交友物品
				// Emptying the slot and moving curSel to -1 lets the later refresh show the
				// thank-you instead of reading the emptied slot.
				GlobalCtrl.player.listWeapon[curSel-1] = string.Empty;
				curSel = -1;
				// The comparison uses curEquip, which was read before the slot was cleared.
				if(curEquip.m_name == npcControl.giftName) // 送出的是礼物
					isGetGiftName = true;
			}
			else if(curPage == 2)
			{
				Equipment curEquip = GlobalCtrl.dicEquipments[GlobalCtrl.player.listArmor[curSel-1]];
				if(ConfirmMissionItem(npcControl.missionNameClient, curEquip.m_name)) // 如果是任务物品，可能获得好感度
					return;
				npcControl.friendMoney += curEquip.m_price;
				GlobalCtrl.isUpdateFriendship = true; // 可能会提升好感度，可能获得交友物品
				GlobalCtrl.player.listArmor[curSel-1] = string.Empty;
				curSel = -1;
				if(curEquip.m_name == npcControl.giftName) // 送出的是礼物
					isGetGiftName = true;
			}
			else if(curPage == 3)
			{
				Equipment curEquip = GlobalCtrl.dicEquipments[GlobalCtrl.player.listShoes[curSel-1]];
				if(ConfirmMissionItem(npcControl.missionNameClient, curEquip.m_name)) // 如果是任务物品，可能获得好感度
					return;
				npcControl.friendMoney += curEquip.m_price;
				GlobalCtrl.isUpdateFriendship = true; // 可能会提升好感度，可能获得交友物品
				GlobalCtrl.player.listShoes[curSel-1] = string.Empty;
				curSel = -1;
				if(curEquip.m_name == npcControl.giftName) // 送出的是礼物
					isGetGiftName = true;
			}
			else if(curPage == 4)
			{
				Equipment curEquip = GlobalCtrl.dicEquipments[GlobalCtrl.player.listRing[curSel-1]];
				if(ConfirmMissionItem(npcControl.missionNameClient, curEquip.m_name)) // 如果是任务物品，可能获得好感度
					return;
				npcControl.friendMoney += curEquip.m_price;
				GlobalCtrl.isUpdateFriendship = true; // 可能会提升好感度，可能获得交友物品
				GlobalCtrl.player.listRing[curSel-1] = string.Empty;
				curSel = -1;
				if(curEquip.m_name == npcControl.giftName) // 送出的是礼物
					isGetGiftName = true;
			}
			else if(curPage == 5)
			{
				// Drugs are given one unit at a time: the price of one unit is added and the count
				// drops by one.
				Drug curDrug = GlobalCtrl.dicDrugs[GlobalCtrl.player.listDrug[curSel-1]];
				if(ConfirmMissionItem(npcControl.missionNameClient, curDrug.m_name)) // 如果是任务物品，可能获得好感度
					return;
				npcControl.friendMoney += curDrug.m_price;
				GlobalCtrl.isUpdateFriendship = true; // 可能会提升好感度，可能获得交友物品
				GlobalCtrl.player.listDrugNum[curSel-1]--;
				// Last unit: the slot is emptied like an equipment slot. A count of 1 becomes 0
				// and lands here, while a count of 3 becomes 2 and takes the else branch.
				if(GlobalCtrl.player.listDrugNum[curSel-1] == 0)
				{
					GlobalCtrl.player.listDrug[curSel-1] = string.Empty;
					curSel = -1;
				}
				else
				{
					// Units remain, so curSel keeps pointing at the slot and the player can send
					// again. The thank-you is written directly, and isUpdate is cleared so the
					// later UpdateSelectInfo call does not overwrite it with the drug's
					// description.
					ThingNameTxt.text = string.Empty;
					if(npcControl.race == GlobalCtrl.Race.DEMON)
					{
						if(GlobalCtrl.languageVer == 1)
							ThingDescriptTxt.text = "不够不够，我还要更多！";
						else if(GlobalCtrl.languageVer == 2)
							ThingDescriptTxt.text = "That's not enough!";
						else if(GlobalCtrl.languageVer == 3)
							ThingDescriptTxt.text = "不夠不夠，我還要更多！";
					}
					else
					{
						if(GlobalCtrl.languageVer == 1)
							ThingDescriptTxt.text = "谢谢！你真大方。";
						else if(GlobalCtrl.languageVer == 2)
							ThingDescriptTxt.text = "It's very kind of you.";
						else if(GlobalCtrl.languageVer == 3)
							ThingDescriptTxt.text = "謝謝！你真大方。";
					}
					curPriceTxt.gameObject.SetActive(false);
					isUpdate = false;
				}
				if(curDrug.m_name == npcControl.giftName) // 送出的是礼物
					isGetGiftName = true;
			}
			
			// The redraw runs before the friendship checks. If those checks close the dialog,
			// Destroy takes effect at the end of the frame, so these updates still run on live
			// objects.
			UpdateAllBag();
			UpdateBagNum();
			if(isUpdate)
				UpdateSelectInfo();

			// The threshold is checked first. With friendMoney at 800, a gift priced 300 and a
			// limit of 1000, the sum of 1100 reaches the limit and the NPC is befriended here.
			if(npcControl.friendMoney >= npcControl.GetLimitMoney()) // 现在户交友
			{
				GlobalCtrl.getNewFriend = true;
				GlobalCtrl.isConfirming = false;
				Destroy(gameObject);
			}
			else if(isGetGiftName)
			{
				// The preferred gift befriends the NPC regardless of the amount given: friendMoney
				// is raised straight to the limit, for example from 200 to 1000, just as if enough
				// had been given.
				npcControl.friendMoney = npcControl.GetLimitMoney();
				GlobalCtrl.getNewFriend = true;
				GlobalCtrl.isConfirming = false;
				Destroy(gameObject);
			}
		}
	}

	/// <summary>
	/// Gives the whole drug stack in the selected slot at once. It does nothing off the drug tab or
	/// without a real slot selected. The amount added is unit price times count, so 5 units at 20
	/// add 100. ConfirmMissionItem is not called here, so a stack that matches the quest item
	/// counts as an ordinary gift.
	/// </summary>
	public void ButtonSendAllPress()
	{
		if(GlobalCtrl.playYX == 1)
				AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
		if(curPage != 5) // 药品
			return;

		NPCControl npcControl = GlobalCtrl.selected.GetComponent<NPCControl>();
		if(curSel >= 1 && curSel <= 25)
		{
			Drug curDrug = GlobalCtrl.dicDrugs[GlobalCtrl.player.listDrug[curSel-1]];
			npcControl.friendMoney += curDrug.m_price * GlobalCtrl.player.listDrugNum[curSel-1];
			GlobalCtrl.isUpdateFriendship = true;
			// The count is zeroed so UpdateBagNum blanks the label, and the id is cleared with it.
			GlobalCtrl.player.listDrugNum[curSel-1] = 0;
			GlobalCtrl.player.listDrug[curSel-1] = string.Empty;
			
			curSel = -1;
			UpdateAllBag();
			UpdateBagNum();
			UpdateSelectInfo();

			if(npcControl.friendMoney >= npcControl.GetLimitMoney()) // 现在户交友
			{
				GlobalCtrl.getNewFriend = true;
				GlobalCtrl.isConfirming = false;
				Destroy(gameObject);
			}
			else if(curDrug.m_name == npcControl.giftName) // 送出的是礼物
			{
				// Same gift rule as a single send, judged by curDrug, which was read before the
				// slot was cleared.
				npcControl.friendMoney = npcControl.GetLimitMoney();
				GlobalCtrl.getNewFriend = true;
				GlobalCtrl.isConfirming = false;
				Destroy(gameObject);
			}
		}
	}

	/// <summary>
	/// Slot handlers 1 to 25 each store their one-based slot number in curSel and refresh only the
	/// info panel; icons and counts do not change on selection.
	/// </summary>
	public void ButtonBag1Press()
	{
		if(GlobalCtrl.playYX == 1)
				AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
		curSel = 1;
		UpdateSelectInfo();
	}
	
	public void ButtonBag2Press()
	{
		if(GlobalCtrl.playYX == 1)
				AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
		curSel = 2;
		UpdateSelectInfo();
	}
	
	public void ButtonBag3Press()
	{
		if(GlobalCtrl.playYX == 1)
				AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
		curSel = 3;
		UpdateSelectInfo();
	}
	
	public void ButtonBag4Press()
	{
		if(GlobalCtrl.playYX == 1)
				AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
		curSel = 4;
		UpdateSelectInfo();
	}
	
	public void ButtonBag5Press()
	{
		if(GlobalCtrl.playYX == 1)
				AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
		curSel = 5;
		UpdateSelectInfo();
	}
	
	public void ButtonBag6Press()
	{
		if(GlobalCtrl.playYX == 1)
				AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
		curSel = 6;
		UpdateSelectInfo();
	}
	
	public void ButtonBag7Press()
	{
		if(GlobalCtrl.playYX == 1)
				AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
		curSel = 7;
		UpdateSelectInfo();
	}
	
	public void ButtonBag8Press()
	{
		if(GlobalCtrl.playYX == 1)
				AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
		curSel = 8;
		UpdateSelectInfo();
	}
	
	public void ButtonBag9Press()
	{
		if(GlobalCtrl.playYX == 1)
				AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
		curSel = 9;
		UpdateSelectInfo();
	}
	
	public void ButtonBag10Press()
	{
		if(GlobalCtrl.playYX == 1)
				AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
		curSel = 10;
		UpdateSelectInfo();
	}
	
	public void ButtonBag11Press()
	{
		if(GlobalCtrl.playYX == 1)
				AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
		curSel = 11;
		UpdateSelectInfo();
	}
	
	public void ButtonBag12Press()
	{
		if(GlobalCtrl.playYX == 1)
				AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
		curSel = 12;
		UpdateSelectInfo();
	}
	
	public void ButtonBag13Press()
	{
		if(GlobalCtrl.playYX == 1)
				AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
		curSel = 13;
		UpdateSelectInfo();
	}
	
	public void ButtonBag14Press()
	{
		if(GlobalCtrl.playYX == 1)
				AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
		curSel = 14;
		UpdateSelectInfo();
	}
	
	public void ButtonBag15Press()
	{
		if(GlobalCtrl.playYX == 1)
				AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
		curSel = 15;
		UpdateSelectInfo();
	}
	
	public void ButtonBag16Press()
	{
		if(GlobalCtrl.playYX == 1)
				AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
		curSel = 16;
		UpdateSelectInfo();
	}
	
	public void ButtonBag17Press()
	{
		if(GlobalCtrl.playYX == 1)
				AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
		curSel = 17;
		UpdateSelectInfo();
	}
	
	public void ButtonBag18Press()
	{
		if(GlobalCtrl.playYX == 1)
				AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
		curSel = 18;
		UpdateSelectInfo();
	}
	
	public void ButtonBag19Press()
	{
		if(GlobalCtrl.playYX == 1)
				AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
		curSel = 19;
		UpdateSelectInfo();
	}
	
	public void ButtonBag20Press()
	{
		if(GlobalCtrl.playYX == 1)
				AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
		curSel = 20;
		UpdateSelectInfo();
	}
	
	public void ButtonBag21Press()
	{
		if(GlobalCtrl.playYX == 1)
				AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
		curSel = 21;
		UpdateSelectInfo();
	}
	
	public void ButtonBag22Press()
	{
		if(GlobalCtrl.playYX == 1)
				AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
		curSel = 22;
		UpdateSelectInfo();
	}
	
	public void ButtonBag23Press()
	{
		if(GlobalCtrl.playYX == 1)
				AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
		curSel = 23;
		UpdateSelectInfo();
	}
	
	public void ButtonBag24Press()
	{
		if(GlobalCtrl.playYX == 1)
				AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
		curSel = 24;
		UpdateSelectInfo();
	}
	
	public void ButtonBag25Press()
	{
		if(GlobalCtrl.playYX == 1)
				AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
		curSel = 25;
		UpdateSelectInfo();
	}

	/// <summary>
	/// Reports whether itemName is the item the NPC's current mission asks for. The empty-name test
	/// and ContainsKey run first, so the dictionary indexer is reached only for a known mission. On
	/// a match the method closes the dialog itself and returns true, so callers must stop at once
	/// without touching the bag.
	/// </summary>
	public bool ConfirmMissionItem(string missionName, string itemName)
	{
		if((missionName != string.Empty) 
		   && GlobalCtrl.dicMission.ContainsKey(missionName)
		   && (GlobalCtrl.dicMission[missionName].m_itemName == itemName)
		   )
		{
			// sendMissionItem is the only record of the hand-in; the item is not taken from the
			// bag here.
			GlobalCtrl.sendMissionItem = true;
			GlobalCtrl.isConfirming = false;
			Destroy(gameObject);
			return true;
		}
		return false;
	}
}
