/*
 * Runs the sell screen of a shop. The player picks one of five item tabs, the tab's 25 bag slots
 * are drawn from the player's item lists, and picking a slot shows that item's name, description,
 * picture and sell price. Start takes the shop label, keeper view and starting tab from
 * GlobalCtrl. After that, every tab, slot or sell press changes curPage or curSel and then redraws
 * through UpdateAllBag, UpdateBagNum and UpdateSelectInfo, in that order. A sale adds the price to
 * both player.money and moneyScores and empties the slot in the player's lists, and the redraw
 * then hides it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class StoreSell : MonoBehaviour
{
    public Text MoneyTxt, curPriceTxt;
    public Text storeNameTxt;
    public Text ThingNameTxt, ThingDescriptTxt;
    /// <summary>
    /// Count labels for the 25 slots. Index i matches BagButton[i] and entry i of the player's list
    /// for the current tab; only the drug tab writes numbers into them.
    /// </summary>
    public Text[] BagTxt = new Text[25];
    /// <summary>
    /// The 25 slot buttons. UpdateAllBag shows or hides each one and sets its sprite, and
    /// UpdateSelectInfo later copies the chosen button's sprite into descriptImage.
    /// </summary>
    public Button[] BagButton = new Button[25];
    public Text ButtonWeaponTxt, ButtonArmorTxt, ButtonShoesTxt, ButtonAmuletTxt, ButtonAuxiliaryTxt;
    public Text ButtonSellTxt, ButtonSellAllTxt;
    /// <summary>
    /// Sell-all button, active only while the drug tab is shown.
    /// </summary>
    public Button SelAllButton;
    /// <summary>
    /// Sprite arrays chosen by an item's texture type and indexed by its m_textureIndex, so every
    /// index stored in the item tables must fall inside the array assigned here. EquipSuper is
    /// shared by all four equipment tabs.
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
    /// Drug sprites, chosen by DrugType and indexed by m_textureIndex in the same way as the
    /// equipment arrays.
    /// </summary>
    public Sprite[] DrugRed = new Sprite[15];
    public Sprite[] DrugBlue = new Sprite[20];
    public Sprite[] DrugGreen = new Sprite[17];
    public Sprite[] DrugPurple = new Sprite[15];
    public Sprite[] DrugYellow = new Sprite[15];
    public Sprite[] DrugSuper = new Sprite[12];
    /// <summary>
    /// Shown tab: 1 weapons, 2 armor, 3 shoes, 4 enhancements, 5 drugs. It uses the same numbering
    /// as GlobalCtrl.storeType, which is how the shop's own category is recognised.
    /// </summary>
    private int curPage;
    /// <summary>
    /// curSel - 1 is the index into the player's list for curPage; every tab change and every
    /// emptied slot sets it back to 0.
    /// </summary>
    private int curSel;//0没选,1~25是选中的格子
    /// <summary>
    /// Share of an item's m_price paid on a sale: 0.6 when curPage equals storeType, else 0.3. The
    /// initial value is always overwritten before it is used.
    /// </summary>
    private float priceFactor = 0.6f;
    /// <summary>
    /// Picture of the selected item, hidden while nothing is selected.
    /// </summary>
    public Image descriptImage;
    public RawImage storeKeeper;
    /// <summary>
    /// Keeper views, indexed by storeType - 1.
    /// </summary>
    public RenderTexture[] storeCamera = new RenderTexture[6];

    // Start is called before the first frame update
    void Start()
    {
        // storeType is 1-based, so storeType 1 shows storeCamera[0].
        storeKeeper.texture = storeCamera[GlobalCtrl.storeType - 1];
        //变语言
        if (GlobalCtrl.languageVer == 1)
        {
            storeNameTxt.text = GlobalCtrl.storeName;
        }
        else if (GlobalCtrl.languageVer == 2)
        {
            storeNameTxt.text = GlobalCtrl.storeNameEn;
        }
        else if (GlobalCtrl.languageVer == 3)
        {
            storeNameTxt.text = GlobalCtrl.storeNameFan;
        }

        // The window opens on the shop's own category tab, where the higher 0.6 factor applies; a
        // store whose type has no tab (the skill store, 6) opens on tab 1.
        curPage = GlobalCtrl.storeType > 5 ? 1 : GlobalCtrl.storeType;
        if (curPage == 5)//新增全部出售的按钮
        {
            SelAllButton.gameObject.SetActive(true);
        }
        else
        {
            SelAllButton.gameObject.SetActive(false);
        }
        curSel = 0;//0没选,1~25是选中的格子

        // UpdateAllBag must run before UpdateSelectInfo, because the selection panel copies its
        // picture from the slot buttons; with curSel 0 here, the panel shows the welcome text
        // instead.
        UpdateAllText();
        UpdateAllBag();
        UpdateBagNum();
        UpdateSelectInfo();

        // Builds white for every tab label and then makes the current tab green. For storeType 3,
        // index 2 becomes (0,1,0), so the shoes label turns green and the other four stay white.
        // curPage must be 1 to 5 to index these five-entry arrays.
        float[] r, g, b;
        r = new float[5] { 1f, 1f, 1f, 1f, 1f };
        g = new float[5] { 1f, 1f, 1f, 1f, 1f };
        b = new float[5] { 1f, 1f, 1f, 1f, 1f };
        r[curPage - 1] = 0f; g[curPage - 1] = 1f; b[curPage - 1] = 0f;
        ButtonWeaponTxt.color = new Color(r[0], g[0], b[0], 1f);
        ButtonArmorTxt.color = new Color(r[1], g[1], b[1], 1f);
        ButtonShoesTxt.color = new Color(r[2], g[2], b[2], 1f);
        ButtonAmuletTxt.color = new Color(r[3], g[3], b[3], 1f);
        ButtonAuxiliaryTxt.color = new Color(r[4], g[4], b[4], 1f);
    }

    // Update is called once per frame
    void Update()
    {
        // Escape is ignored while isConfirming is set, so a pending confirmation keeps the window
        // open.
        if (Input.GetKeyDown(KeyCode.Escape) && GlobalCtrl.isConfirming == false)//关闭UI
        {
            if (GlobalCtrl.playYX == 1)
            {
                AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
            }
            Debug.Log("关");
            GlobalCtrl.isSetting = false;
            GlobalCtrl.isStartSetting = false;//设置打开中
            // Money and bag changes were already written straight into GlobalCtrl by each sale, so
            // closing only has to drop the window.
            Destroy(this.gameObject);
        }
    }

    /// <summary>
    /// Close handler for the quit button: it plays the same sound and clears the same flags as
    /// Escape, and it also sets isOutOfUIOrWalk before destroying the window.
    /// </summary>
    public void ButtonQuitPress()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        }
        Debug.Log("关");
        GlobalCtrl.isSetting = false;
        GlobalCtrl.isStartSetting = false;//设置打开中
        GlobalCtrl.isOutOfUIOrWalk = true;
        Destroy(this.gameObject);
    }

    /// <summary>
    /// Writes the five tab labels and the two sell button labels in the current language. It is
    /// called only from Start, so a language change made while the window is open does not reach
    /// these labels.
    /// </summary>
    void UpdateAllText()
    {
        if (GlobalCtrl.languageVer == 1)
        {
            ButtonWeaponTxt.text = "武器";
            ButtonArmorTxt.text = "护甲";
            ButtonShoesTxt.text = "鞋";
            ButtonAmuletTxt.text = "加强";
            ButtonAuxiliaryTxt.text = "药品";
            ButtonSellTxt.text = "卖";
            ButtonSellAllTxt.text = "全卖";
        }
        else if (GlobalCtrl.languageVer == 2)
        {
            ButtonWeaponTxt.text = "Weapon";
            ButtonArmorTxt.text = "Armor";
            ButtonShoesTxt.text = "Shoes";
            ButtonAmuletTxt.text = "Enhance";
            ButtonAuxiliaryTxt.text = "Drug";
            ButtonSellTxt.text = "Sell";
            ButtonSellAllTxt.text = "Sell All";
        }
        else if (GlobalCtrl.languageVer == 3)
        {
            ButtonWeaponTxt.text = "武器";
            ButtonArmorTxt.text = "護甲";
            ButtonShoesTxt.text = "鞋";
            ButtonAmuletTxt.text = "加強";
            ButtonAuxiliaryTxt.text = "藥品";
            ButtonSellTxt.text = "賣";
            ButtonSellAllTxt.text = "全賣";
        }
    }

    /// <summary>
    /// Redraws all 25 slots for curPage. Each tab reads its own 25-entry player list (listRing for
    /// enhancements, listDrug for drugs) and looks up the stored key in dicEquipments or dicDrugs.
    /// A slot is shown only when the key exists and its type belongs to the tab, and its sprite is
    /// then taken from that type's array at m_textureIndex. A missing key, such as a sold slot set
    /// to "0", or a type from another category hides the button.
    /// </summary>
    void UpdateAllBag()
    {
        if (curPage == 1)//武器
        {
            for (int i = 0; i < 25; i++)
            {
                // Example: a key whose entry has type AXE and m_textureIndex 3 gets EquipAxe[3]. A
                // key whose type is ARMOR is in the wrong list for this tab, so its slot stays
                // hidden.
                if (GlobalCtrl.dicEquipments.ContainsKey(GlobalCtrl.player.listWeapon[i]))//00不属于的key
                {
                    BagButton[i].gameObject.SetActive(true);
                    GlobalCtrl.EquipType equipType = GlobalCtrl.dicEquipments[GlobalCtrl.player.listWeapon[i]].m_textureType;
                    if (equipType == GlobalCtrl.EquipType.SWORD)
                    {
                        BagButton[i].GetComponent<Image>().sprite = EquipSword[GlobalCtrl.dicEquipments[GlobalCtrl.player.listWeapon[i]].m_textureIndex];
                    }
                    else if (equipType == GlobalCtrl.EquipType.AXE)
                    {
                        BagButton[i].GetComponent<Image>().sprite = EquipAxe[GlobalCtrl.dicEquipments[GlobalCtrl.player.listWeapon[i]].m_textureIndex];
                    }
                    else if (equipType == GlobalCtrl.EquipType.HAMMER)
                    {
                        BagButton[i].GetComponent<Image>().sprite = EquipHammer[GlobalCtrl.dicEquipments[GlobalCtrl.player.listWeapon[i]].m_textureIndex];
                    }
                    else if (equipType == GlobalCtrl.EquipType.KNIFE)
                    {
                        BagButton[i].GetComponent<Image>().sprite = EquipKnife[GlobalCtrl.dicEquipments[GlobalCtrl.player.listWeapon[i]].m_textureIndex];
                    }
                    else if (equipType == GlobalCtrl.EquipType.STICK)
                    {
                        BagButton[i].GetComponent<Image>().sprite = EquipStick[GlobalCtrl.dicEquipments[GlobalCtrl.player.listWeapon[i]].m_textureIndex];
                    }
                    else if (equipType == GlobalCtrl.EquipType.SUPER)
                    {
                        BagButton[i].GetComponent<Image>().sprite = EquipSuper[GlobalCtrl.dicEquipments[GlobalCtrl.player.listWeapon[i]].m_textureIndex];
                    }
                    else
                    {
                        BagButton[i].gameObject.SetActive(false);//类型不属于武器
                    }
                }
                else
                {
                    BagButton[i].gameObject.SetActive(false);
                }
            }
        }
        else if (curPage == 2)//护甲
        {
            for (int i = 0; i < 25; i++)
            {
                if (GlobalCtrl.dicEquipments.ContainsKey(GlobalCtrl.player.listArmor[i]))//00不属于的key
                {
                    // The button is turned on before the type check and turned off again in the
                    // final else, so a slot is left active only when a sprite was assigned to it.
                    BagButton[i].gameObject.SetActive(true);
                    GlobalCtrl.EquipType equipType = GlobalCtrl.dicEquipments[GlobalCtrl.player.listArmor[i]].m_textureType;
                    if (equipType == GlobalCtrl.EquipType.ARMOR)
                    {
                        BagButton[i].GetComponent<Image>().sprite = EquipArmor[GlobalCtrl.dicEquipments[GlobalCtrl.player.listArmor[i]].m_textureIndex];
                    }
                    else if (equipType == GlobalCtrl.EquipType.CLOAK)
                    {
                        BagButton[i].GetComponent<Image>().sprite = EquipCloak[GlobalCtrl.dicEquipments[GlobalCtrl.player.listArmor[i]].m_textureIndex];
                    }
                    else if (equipType == GlobalCtrl.EquipType.SUPER)
                    {
                        BagButton[i].GetComponent<Image>().sprite = EquipSuper[GlobalCtrl.dicEquipments[GlobalCtrl.player.listArmor[i]].m_textureIndex];
                    }
                    else
                    {
                        BagButton[i].gameObject.SetActive(false);//类型不属于护甲
                    }
                }
                else
                {
                    BagButton[i].gameObject.SetActive(false);
                }
            }
        }
        else if (curPage == 3)//鞋
        {
            for (int i = 0; i < 25; i++)
            {
                if (GlobalCtrl.dicEquipments.ContainsKey(GlobalCtrl.player.listShoes[i]))//00不属于的key
                {
                    BagButton[i].gameObject.SetActive(true);
                    GlobalCtrl.EquipType equipType = GlobalCtrl.dicEquipments[GlobalCtrl.player.listShoes[i]].m_textureType;
                    if (equipType == GlobalCtrl.EquipType.SHOES)
                    {
                        BagButton[i].GetComponent<Image>().sprite = EquipShoes[GlobalCtrl.dicEquipments[GlobalCtrl.player.listShoes[i]].m_textureIndex];
                    }
                    else if (equipType == GlobalCtrl.EquipType.SUPER)
                    {
                        BagButton[i].GetComponent<Image>().sprite = EquipSuper[GlobalCtrl.dicEquipments[GlobalCtrl.player.listShoes[i]].m_textureIndex];
                    }
                    else
                    {
                        BagButton[i].gameObject.SetActive(false);//类型不属于鞋
                    }
                }
                else
                {
                    BagButton[i].gameObject.SetActive(false);
                }
            }
        }
        else if (curPage == 4)//加强
        {
            // The enhancement tab reads listRing but accepts every accessory type below, plus
            // SUPER and MISSION items.
            for (int i = 0; i < 25; i++)
            {
                if (GlobalCtrl.dicEquipments.ContainsKey(GlobalCtrl.player.listRing[i]))//00不属于的key
                {
                    BagButton[i].gameObject.SetActive(true);
                    GlobalCtrl.EquipType equipType = GlobalCtrl.dicEquipments[GlobalCtrl.player.listRing[i]].m_textureType;
                    if (equipType == GlobalCtrl.EquipType.BELT)
                    {
                        BagButton[i].GetComponent<Image>().sprite = EquipBelt[GlobalCtrl.dicEquipments[GlobalCtrl.player.listRing[i]].m_textureIndex];
                    }
                    else if (equipType == GlobalCtrl.EquipType.BOOK)
                    {
                        BagButton[i].GetComponent<Image>().sprite = EquipBook[GlobalCtrl.dicEquipments[GlobalCtrl.player.listRing[i]].m_textureIndex];
                    }
                    else if (equipType == GlobalCtrl.EquipType.BRACER)
                    {
                        BagButton[i].GetComponent<Image>().sprite = EquipBracer[GlobalCtrl.dicEquipments[GlobalCtrl.player.listRing[i]].m_textureIndex];
                    }
                    else if (equipType == GlobalCtrl.EquipType.GLOVE)
                    {
                        BagButton[i].GetComponent<Image>().sprite = EquipGlove[GlobalCtrl.dicEquipments[GlobalCtrl.player.listRing[i]].m_textureIndex];
                    }
                    else if (equipType == GlobalCtrl.EquipType.HALMET)
                    {
                        BagButton[i].GetComponent<Image>().sprite = EquipHalmet[GlobalCtrl.dicEquipments[GlobalCtrl.player.listRing[i]].m_textureIndex];
                    }
                    else if (equipType == GlobalCtrl.EquipType.NECKLACE)
                    {
                        BagButton[i].GetComponent<Image>().sprite = EquipNecklace[GlobalCtrl.dicEquipments[GlobalCtrl.player.listRing[i]].m_textureIndex];
                    }
                    else if (equipType == GlobalCtrl.EquipType.RING)
                    {
                        BagButton[i].GetComponent<Image>().sprite = EquipRing[GlobalCtrl.dicEquipments[GlobalCtrl.player.listRing[i]].m_textureIndex];
                    }
                    else if (equipType == GlobalCtrl.EquipType.SHIELD)
                    {
                        BagButton[i].GetComponent<Image>().sprite = EquipShield[GlobalCtrl.dicEquipments[GlobalCtrl.player.listRing[i]].m_textureIndex];
                    }
                    else if (equipType == GlobalCtrl.EquipType.SHOULDER)
                    {
                        BagButton[i].GetComponent<Image>().sprite = EquipShoulder[GlobalCtrl.dicEquipments[GlobalCtrl.player.listRing[i]].m_textureIndex];
                    }
                    else if (equipType == GlobalCtrl.EquipType.REINFORCE)
                    {
                        BagButton[i].GetComponent<Image>().sprite = EquipReinforce[GlobalCtrl.dicEquipments[GlobalCtrl.player.listRing[i]].m_textureIndex];
                    }
                    else if (equipType == GlobalCtrl.EquipType.SUPER)
                    {
                        BagButton[i].GetComponent<Image>().sprite = EquipSuper[GlobalCtrl.dicEquipments[GlobalCtrl.player.listRing[i]].m_textureIndex];
                    }
                    else if (equipType == GlobalCtrl.EquipType.MISSION)
                    {
                        BagButton[i].GetComponent<Image>().sprite = EquipMission[GlobalCtrl.dicEquipments[GlobalCtrl.player.listRing[i]].m_textureIndex];
                    }
                    else
                    {
                        BagButton[i].gameObject.SetActive(false);//类型不属于加强
                    }
                }
                else
                {
                    BagButton[i].gameObject.SetActive(false);
                }
            }
        }
        else if (curPage == 5)//药品
        {
            for (int i = 0; i < 25; i++)
            {
                // Drugs use their own table and DrugType instead of EquipType; the count on each
                // slot is drawn separately by UpdateBagNum.
                if (GlobalCtrl.dicDrugs.ContainsKey(GlobalCtrl.player.listDrug[i]))//00不属于的key
                {
                    BagButton[i].gameObject.SetActive(true);
                    GlobalCtrl.DrugType drugType = GlobalCtrl.dicDrugs[GlobalCtrl.player.listDrug[i]].m_drugType;
                    if (drugType == GlobalCtrl.DrugType.RED)
                    {
                        BagButton[i].GetComponent<Image>().sprite = DrugRed[GlobalCtrl.dicDrugs[GlobalCtrl.player.listDrug[i]].m_textureIndex];
                    }
                    else if (drugType == GlobalCtrl.DrugType.BLUE)
                    {
                        BagButton[i].GetComponent<Image>().sprite = DrugBlue[GlobalCtrl.dicDrugs[GlobalCtrl.player.listDrug[i]].m_textureIndex];
                    }
                    else if (drugType == GlobalCtrl.DrugType.GREEN)
                    {
                        BagButton[i].GetComponent<Image>().sprite = DrugGreen[GlobalCtrl.dicDrugs[GlobalCtrl.player.listDrug[i]].m_textureIndex];
                    }
                    else if (drugType == GlobalCtrl.DrugType.PURPLE)
                    {
                        BagButton[i].GetComponent<Image>().sprite = DrugPurple[GlobalCtrl.dicDrugs[GlobalCtrl.player.listDrug[i]].m_textureIndex];
                    }
                    else if (drugType == GlobalCtrl.DrugType.YELLOW)
                    {
                        BagButton[i].GetComponent<Image>().sprite = DrugYellow[GlobalCtrl.dicDrugs[GlobalCtrl.player.listDrug[i]].m_textureIndex];
                    }
                    else if (drugType == GlobalCtrl.DrugType.SUPER)
                    {
                        BagButton[i].GetComponent<Image>().sprite = DrugSuper[GlobalCtrl.dicDrugs[GlobalCtrl.player.listDrug[i]].m_textureIndex];
                    }
                    else
                    {
                        BagButton[i].gameObject.SetActive(false);//类型不属于药品
                    }
                }
                else
                {
                    BagButton[i].gameObject.SetActive(false);
                }
            }
        }
    }//更新全部背包的显示


    /// <summary>
    /// Writes the stack size under each drug slot. Counts of 0 or below get an empty label, and so
    /// does every slot on the equipment tabs.
    /// </summary>
    void UpdateBagNum()
    {
        if (curPage == 5)
        {
            for (int i = 0; i < 25; i++)
            {
                if (GlobalCtrl.player.listDrugNum[i] >  0)
                {
                    BagTxt[i].text = System.Convert.ToString(GlobalCtrl.player.listDrugNum[i]);
                }
                else
                {
                    BagTxt[i].text = "";
                }
            }
        }
        else
        {
            for (int i = 0; i < 25; i++)
            {
                BagTxt[i].text = "";
            }
        }
    }//更新背包格子右下角数字


    /// <summary>
    /// Refreshes the money line and the selection panel. The price factor is recomputed first from
    /// curPage against storeType, so the shown price also changes when the player switches tabs.
    /// With nothing selected, the panel shows a welcome line and the store name and hides the
    /// picture and price. Otherwise it reads the item at curSel - 1 in curPage's list and shows its
    /// name, description and truncated sell price in the current language.
    /// </summary>
    void UpdateSelectInfo()
    {
        //价格折扣
        if (curPage == GlobalCtrl.storeType)
        {
            priceFactor = 0.6f;
        }
        else
        {
            priceFactor = 0.3f;
        }
        // The money label follows languageVer; any other value leaves the previous text in place.
        if (GlobalCtrl.languageVer == 1)
        {
            MoneyTxt.text = System.Convert.ToString("财富:$" + GlobalCtrl.player.money);
        }
        else if (GlobalCtrl.languageVer == 2)
        {
            MoneyTxt.text = System.Convert.ToString("Wealth:$" + GlobalCtrl.player.money);
        }
        else if (GlobalCtrl.languageVer == 3)
        {
            MoneyTxt.text = System.Convert.ToString("財富:$" + GlobalCtrl.player.money);
        }
        //更新选中物品信息,级别都要变语言
        if (curSel == 0)//没有选择,没选和0都是0
        {
            if (GlobalCtrl.languageVer == 1)
            {
                ThingNameTxt.text = "欢迎光临";
                ThingDescriptTxt.text = GlobalCtrl.storeName;
            }
            else if (GlobalCtrl.languageVer == 2)
            {
                ThingNameTxt.text = "Welcome to";
                ThingDescriptTxt.text = GlobalCtrl.storeNameEn;
            }
            else if (GlobalCtrl.languageVer == 3)
            {
                ThingNameTxt.text = "歡迎光臨";
                ThingDescriptTxt.text = GlobalCtrl.storeNameFan;
            }
            descriptImage.gameObject.SetActive(false);
            curPriceTxt.gameObject.SetActive(false);
        }
        else if (curPage >= 1 && curPage <= 4)//武器,护甲,鞋,加强
        {
            // The dictionary indexer throws on a missing key, so curSel must point to a slot that
            // UpdateAllBag left visible. Selections only come from those buttons, and every path
            // that empties a slot resets curSel to 0.
            curPriceTxt.gameObject.SetActive(true);
            // Placeholder object; one of the four branches below always replaces it, because this
            // block only runs for curPage 1 to 4.
            Equipment thisEquip = new Equipment();
            if (curPage == 1)
            {
                thisEquip = GlobalCtrl.dicEquipments[GlobalCtrl.player.listWeapon[curSel - 1]];//字符串和id对应得起来,curSel1~25把0~24的下标偏移至1~25
            }
            else if (curPage == 2)
            {
                thisEquip = GlobalCtrl.dicEquipments[GlobalCtrl.player.listArmor[curSel - 1]];
            }
            else if (curPage == 3)
            {
                thisEquip = GlobalCtrl.dicEquipments[GlobalCtrl.player.listShoes[curSel - 1]];
            }
            else if (curPage == 4)
            {
                thisEquip = GlobalCtrl.dicEquipments[GlobalCtrl.player.listRing[curSel - 1]];
            }
            //这里都是equip
            if (GlobalCtrl.languageVer == 1)
            {
                ThingNameTxt.text = thisEquip.m_name;
                ThingDescriptTxt.text = thisEquip.m_description;
                // The cast truncates: m_price 55 at factor 0.3 gives 16.5, shown as 16.
                curPriceTxt.text = System.Convert.ToString("价格:$" + (int)(thisEquip.m_price * priceFactor));
            }
            else if (GlobalCtrl.languageVer == 2)
            {
                ThingNameTxt.text = thisEquip.m_nameEn;
                ThingDescriptTxt.text = thisEquip.m_descriptionEn;
                curPriceTxt.text = System.Convert.ToString("Price:$" + (int)(thisEquip.m_price * priceFactor));
            }
            else if (GlobalCtrl.languageVer == 3)
            {
                ThingNameTxt.text = thisEquip.m_nameFan;
                ThingDescriptTxt.text = thisEquip.m_descriptionFan;
                curPriceTxt.text = System.Convert.ToString("價格:$" + (int)(thisEquip.m_price * priceFactor));
            }
            descriptImage.gameObject.SetActive(true);
            // Copies the sprite that UpdateAllBag gave this slot, which is why the bag must be
            // redrawn before this method runs.
            descriptImage.sprite = BagButton[curSel - 1].image.sprite;
        }
        else if (curPage == 5)//药品
        {
            curPriceTxt.gameObject.SetActive(true);
            // For drugs the price shown is per unit; the stack size is shown on the slot label.
            Drug thisDrug = GlobalCtrl.dicDrugs[GlobalCtrl.player.listDrug[curSel - 1]];
            if (GlobalCtrl.languageVer == 1)
            {
                ThingNameTxt.text = thisDrug.m_name;
                ThingDescriptTxt.text = thisDrug.m_description;
                curPriceTxt.text = System.Convert.ToString("单价:$" + (int)(thisDrug.m_price * priceFactor));
            }
            else if (GlobalCtrl.languageVer == 2)
            {
                ThingNameTxt.text = thisDrug.m_nameEn;
                ThingDescriptTxt.text = thisDrug.m_descriptionEn;
                curPriceTxt.text = System.Convert.ToString("Unit Price:$" + (int)(thisDrug.m_price * priceFactor));
            }
            else if (GlobalCtrl.languageVer == 3)
            {
                ThingNameTxt.text = thisDrug.m_nameFan;
                ThingDescriptTxt.text = thisDrug.m_descriptionFan;
                curPriceTxt.text = System.Convert.ToString("單價:$" + (int)(thisDrug.m_price * priceFactor));
            }
            descriptImage.gameObject.SetActive(true);
            descriptImage.sprite = BagButton[curSel - 1].image.sprite;
        }
    }


    /// <summary>
    /// Tab handler. It sets curPage, clears the selection so an index from the previous tab is not
    /// read against the new tab's list, recolors the labels with the chosen one green, and redraws
    /// in the usual order.
    /// </summary>
    public void ButtonWeaponPress()//固定按钮
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        }
        SelAllButton.gameObject.SetActive(false);//这个处理同下
        curPage = 1;
        curSel = 0;
        ButtonWeaponTxt.color = new Color(0f, 1f, 0f, 1f);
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
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        }
        SelAllButton.gameObject.SetActive(false);
        curPage = 2;
        curSel = 0;
        ButtonWeaponTxt.color = new Color(1f, 1f, 1f, 1f);
        ButtonArmorTxt.color = new Color(0f, 1f, 0f, 1f);
        ButtonShoesTxt.color = new Color(1f, 1f, 1f, 1f);
        ButtonAmuletTxt.color = new Color(1f, 1f, 1f, 1f);
        ButtonAuxiliaryTxt.color = new Color(1f, 1f, 1f, 1f);
        UpdateAllBag();
        UpdateBagNum();
        UpdateSelectInfo();
    }
    public void ButtonShoesPress()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        }
        SelAllButton.gameObject.SetActive(false);
        curPage = 3;
        curSel = 0;
        ButtonWeaponTxt.color = new Color(1f, 1f, 1f, 1f);
        ButtonArmorTxt.color = new Color(1f, 1f, 1f, 1f);
        ButtonShoesTxt.color = new Color(0f, 1f, 0f, 1f);
        ButtonAmuletTxt.color = new Color(1f, 1f, 1f, 1f);
        ButtonAuxiliaryTxt.color = new Color(1f, 1f, 1f, 1f);
        UpdateAllBag();
        UpdateBagNum();
        UpdateSelectInfo();
    }
    public void ButtonAmuletPress()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        }
        SelAllButton.gameObject.SetActive(false);
        curPage = 4;
        curSel = 0;
        ButtonWeaponTxt.color = new Color(1f, 1f, 1f, 1f);
        ButtonArmorTxt.color = new Color(1f, 1f, 1f, 1f);
        ButtonShoesTxt.color = new Color(1f, 1f, 1f, 1f);
        ButtonAmuletTxt.color = new Color(0f, 1f, 0f, 1f);
        ButtonAuxiliaryTxt.color = new Color(1f, 1f, 1f, 1f);
        UpdateAllBag();
        UpdateBagNum();
        UpdateSelectInfo();
    }
    public void ButtonAuxiliaryPress()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        }
        // Only the drug tab shows the sell-all button, which matches the page check inside
        // ButtonSellAllPress.
        SelAllButton.gameObject.SetActive(true);
        curPage = 5;
        curSel = 0;
        ButtonWeaponTxt.color = new Color(1f, 1f, 1f, 1f);
        ButtonArmorTxt.color = new Color(1f, 1f, 1f, 1f);
        ButtonShoesTxt.color = new Color(1f, 1f, 1f, 1f);
        ButtonAmuletTxt.color = new Color(1f, 1f, 1f, 1f);
        ButtonAuxiliaryTxt.color = new Color(0f, 1f, 0f, 1f);
        UpdateAllBag();
        UpdateBagNum();
        UpdateSelectInfo();
    }//固定按钮

    /// <summary>
    /// Sells one unit of the selected item. The click sound plays first in every case, and with no
    /// selection nothing else happens. The factor is recomputed the same way as in
    /// UpdateSelectInfo, so the amount paid matches the price shown. After the sale the three
    /// redraws run in the usual order.
    /// </summary>
    public void ButtonSellPress()//出售
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        }
        if (curSel >= 1 && curSel <= 25)
        {
            if (curPage == GlobalCtrl.storeType)
            {
                priceFactor = 0.6f;
            }
            else
            {
                priceFactor = 0.3f;
            }
            if (curPage == 1)
            {
                Equipment thisEquip = GlobalCtrl.dicEquipments[GlobalCtrl.player.listWeapon[curSel - 1]];
                // The same truncated amount goes to the player's money and to moneyScores; for
                // example, m_price 100 on another category's tab adds 30 to each.
                GlobalCtrl.player.money += (int)(thisEquip.m_price * priceFactor);
                GlobalCtrl.moneyScores += (int)(thisEquip.m_price * priceFactor);//统计$用到了
                // Writing "0", the key the bag treats as empty, makes the next UpdateAllBag hide
                // this slot. Resetting curSel returns the panel to the welcome text instead of
                // looking up the emptied slot.
                GlobalCtrl.player.listWeapon[curSel - 1] = "0";
                curSel = 0;
            }//卖武器
            else if (curPage == 2)
            {
                Equipment thisEquip = GlobalCtrl.dicEquipments[GlobalCtrl.player.listArmor[curSel - 1]];
                GlobalCtrl.player.money += (int)(thisEquip.m_price * priceFactor);
                GlobalCtrl.moneyScores += (int)(thisEquip.m_price * priceFactor);//统计$用到了
                GlobalCtrl.player.listArmor[curSel - 1] = "0";
                curSel = 0;
            }//卖护甲
            else if (curPage == 3)
            {
                Equipment thisEquip = GlobalCtrl.dicEquipments[GlobalCtrl.player.listShoes[curSel - 1]];
                GlobalCtrl.player.money += (int)(thisEquip.m_price * priceFactor);
                GlobalCtrl.moneyScores += (int)(thisEquip.m_price * priceFactor);//统计$用到了
                GlobalCtrl.player.listShoes[curSel - 1] = "0";
                curSel = 0;
            }//卖鞋
            else if (curPage == 4)
            {
                Equipment thisEquip = GlobalCtrl.dicEquipments[GlobalCtrl.player.listRing[curSel - 1]];
                GlobalCtrl.player.money += (int)(thisEquip.m_price * priceFactor);
                GlobalCtrl.moneyScores += (int)(thisEquip.m_price * priceFactor);//统计$用到了
                GlobalCtrl.player.listRing[curSel - 1] = "0";
                curSel = 0;
            }//卖加强
            else if (curPage == 5)
            {
                // Drugs sell one unit at a time from the stack counted in listDrugNum.
                Drug thisDrug = GlobalCtrl.dicDrugs[GlobalCtrl.player.listDrug[curSel - 1]];
                GlobalCtrl.player.money += (int)(thisDrug.m_price * priceFactor);
                GlobalCtrl.moneyScores += (int)(thisDrug.m_price * priceFactor);//统计$用到了
                // Example: a stack of 3 becomes 2, and the slot stays selected while the panel and
                // count label refresh. Only when the count reaches 0 are the key cleared and the
                // selection dropped.
                GlobalCtrl.player.listDrugNum[curSel - 1]--;
                if (GlobalCtrl.player.listDrugNum[curSel - 1] == 0)
                {
                    GlobalCtrl.player.listDrug[curSel - 1] = "0";
                    curSel = 0;
                }
            }//卖药品

            UpdateAllBag();
            UpdateBagNum();
            UpdateSelectInfo();
            // The shop sound plays only after a sale, in addition to the click sound at the start.
            if (GlobalCtrl.playYX == 1)
            {
                AudioCenter.PlaySound(GlobalCtrl.storeSound, GlobalCtrl.audioVolume, 0);
            }
        }
    }


    /// <summary>
    /// Sells the whole stack of the selected drug in one step. On the other tabs, or with no
    /// selection, it only plays the click.
    /// </summary>
    public void ButtonSellAllPress()//出售全部
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        }
        if (curPage != 5)//只允许药品出售全部
        {
            return;
        }

        if (curSel >= 1 && curSel <= 25)
        {
            //全部都是选药品
            if (curPage == GlobalCtrl.storeType)
            {
                priceFactor = 0.6f;
            }
            else
            {
                priceFactor = 0.3f;
            }
            Drug thisDrug = GlobalCtrl.dicDrugs[GlobalCtrl.player.listDrug[curSel - 1]];
            // The product is truncated once for the whole stack, so the total can be more than
            // selling one unit at a time. For m_price 55 at 0.3 with 3 units, the stack pays 49.5,
            // truncated to 49, while three single sales pay 16 each, 48 in all.
            GlobalCtrl.player.money += (int)(thisDrug.m_price * priceFactor * GlobalCtrl.player.listDrugNum[curSel - 1]);
            GlobalCtrl.moneyScores += (int)(thisDrug.m_price * priceFactor * GlobalCtrl.player.listDrugNum[curSel - 1]);//统计$用到了
            // The count is zeroed and the key set to "0" together, so the redraws below hide the
            // slot and blank its label.
            GlobalCtrl.player.listDrugNum[curSel - 1] = 0;
            GlobalCtrl.player.listDrug[curSel - 1] = "0";
            curSel = 0;

            UpdateAllBag();
            UpdateBagNum();
            UpdateSelectInfo();
            if (GlobalCtrl.playYX == 1)
            {
                AudioCenter.PlaySound(GlobalCtrl.storeSound, GlobalCtrl.audioVolume, 0);
            }
        }
    }//出售全部


    /// <summary>
    /// Slot handler: ButtonBagNPress selects slot N (1-based) and refreshes only the selection
    /// panel. The bag itself is unchanged, so no slot redraw is needed.
    /// </summary>
    public void ButtonBag1Press()//按格子
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        }
        curSel = 1;
        UpdateSelectInfo();
    }

    public void ButtonBag2Press()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        }
        curSel = 2;
        UpdateSelectInfo();
    }

    public void ButtonBag3Press()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        }
        curSel = 3;
        UpdateSelectInfo();
    }

    public void ButtonBag4Press()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        }
        curSel = 4;
        UpdateSelectInfo();
    }

    public void ButtonBag5Press()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        }
        curSel = 5;
        UpdateSelectInfo();
    }

    public void ButtonBag6Press()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        }
        curSel = 6;
        UpdateSelectInfo();
    }

    public void ButtonBag7Press()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        }
        curSel = 7;
        UpdateSelectInfo();
    }

    public void ButtonBag8Press()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        }
        curSel = 8;
        UpdateSelectInfo();
    }

    public void ButtonBag9Press()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        }
        curSel = 9;
        UpdateSelectInfo();
    }

    /// <summary>
    /// Slot 10 reads index 9 of the current tab's list, like every handler here, which subtracts
    /// one.
    /// </summary>
    public void ButtonBag10Press()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        }
        curSel = 10;
        UpdateSelectInfo();
    }

    public void ButtonBag11Press()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        }
        curSel = 11;
        UpdateSelectInfo();
    }

    public void ButtonBag12Press()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        }
        curSel = 12;
        UpdateSelectInfo();
    }

    public void ButtonBag13Press()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        }
        curSel = 13;
        UpdateSelectInfo();
    }

    public void ButtonBag14Press()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        }
        curSel = 14;
        UpdateSelectInfo();
    }

    public void ButtonBag15Press()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        }
        curSel = 15;
        UpdateSelectInfo();
    }

    public void ButtonBag16Press()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        }
        curSel = 16;
        UpdateSelectInfo();
    }

    public void ButtonBag17Press()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        }
        curSel = 17;
        UpdateSelectInfo();
    }

    public void ButtonBag18Press()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        }
        curSel = 18;
        UpdateSelectInfo();
    }

    public void ButtonBag19Press()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        }
        curSel = 19;
        UpdateSelectInfo();
    }

    public void ButtonBag20Press()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        }
        curSel = 20;
        UpdateSelectInfo();
    }

    public void ButtonBag21Press()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        }
        curSel = 21;
        UpdateSelectInfo();
    }

    public void ButtonBag22Press()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        }
        curSel = 22;
        UpdateSelectInfo();
    }

    public void ButtonBag23Press()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        }
        curSel = 23;
        UpdateSelectInfo();
    }

    public void ButtonBag24Press()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        }
        curSel = 24;
        UpdateSelectInfo();
    }

    /// <summary>
    /// The last slot: curSel 25 reads index 24, the end of the 25-entry lists.
    /// </summary>
    public void ButtonBag25Press()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        }
        curSel = 25;
        UpdateSelectInfo();
    }
}
