/*
 * Runs a shop window that fills up to 25 goods slots from the shared GlobalCtrl state, shows
 * details for the chosen slot and moves a bought item into the player's matching list. Start sets
 * the price multiplier from the player's relationship with the store's race, picks the store name
 * for the current language, and then calls UpdateAllText, UpdateAllGoods and UpdateSelectInfo in
 * that order. Clicking a slot stores its 1-based number in curSel and redraws the detail panel.
 * The buy button reads curSel, checks money and free space, changes GlobalCtrl.player, and then
 * refreshes both the grid and the panel. Escape or the quit button destroys the window's game
 * object.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Per-window state lives only in curSel, buySuccess and discount. Store contents, player money and
/// the item dictionaries are all read from or written to the static GlobalCtrl, so a new instance
/// rebuilds the whole view from that shared state.
/// </summary>
public class StoreBuy : MonoBehaviour {
    public Text ThingNameTxt;
    public Text ThingDescriptTxt;
    public Text ButtonBuyTxt;
    public Text MoneyTxt;
    public Text curPriceTxt;
    public Text storeNameTxt;
    /// <summary>
    /// GoodsButton and PriceTxt are parallel arrays: slot i of both shows GlobalCtrl.goodsName[i].
    /// Every loop in this class walks exactly 25 entries, so both arrays need at least 25 assigned
    /// elements.
    /// </summary>
    public Button[] GoodsButton = new Button[25];
    public Text[] PriceTxt = new Text[25];
    /// <summary>
    /// 0 means nothing is selected. Values 1 to 25 point at goodsName[curSel - 1], so slot 1 is
    /// index 0.
    /// </summary>
    private int curSel;
    /// <summary>
    /// ButtonBuyPress sets this just before it calls UpdateSelectInfo. That method shows the
    /// success message once and clears the flag, so the next click on a slot shows item details
    /// again.
    /// </summary>
    private bool buySuccess = false;
    /// <summary>
    /// Multiplier applied to every price that is shown or charged; the result is always truncated
    /// with an int cast afterwards.
    /// </summary>
    private float discount = 1.0f;
    public Image descriptImage;
    /// <summary>
    /// Each sprite array is indexed by an item's m_textureIndex for that category, so an index must
    /// stay below the array length. For example, the seven EquipSword entries allow indexes 0 to 6.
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
    /// Potion sprites are chosen first by m_drugType and then indexed by m_textureIndex, in the
    /// same way as the equipment arrays.
    /// </summary>
    public Sprite[] DrugRed = new Sprite[15];
    public Sprite[] DrugBlue = new Sprite[20];
    public Sprite[] DrugGreen = new Sprite[17];
    public Sprite[] DrugPurple = new Sprite[15];
    public Sprite[] DrugYellow = new Sprite[15];
    public Sprite[] DrugSuper = new Sprite[12];
    /// <summary>
    /// Used for every skill regardless of kind, so a skill's m_textureIndex must be below 46.
    /// </summary>
    public Sprite[] SkillAll = new Sprite[46];
    public RawImage storeKeeper;
    /// <summary>
    /// One texture per store type; the chosen one becomes the keeper portrait.
    /// </summary>
    public RenderTexture[] storeCamera = new RenderTexture[6];
    // Use this for initialization
    void Start () {
        // storeType must be 1 to 6 here, because the index is storeType - 1 and the array has six
        // entries, so types 1 to 6 use elements 0 to 5.
        storeKeeper.texture = storeCamera[GlobalCtrl.storeType-1];
        // Any positive relationship value for this race gives 0.7, exactly -1 gives 10, and every
        // other value, including 0 and -2, gives 1. With a base price of 100 the charge is 70,
        // 1000 or 100.
        if(GlobalCtrl.player.relationship[(int)GlobalCtrl.storeRace] > 0) {
            discount = 0.7f;
        }
        else if(GlobalCtrl.player.relationship[(int)GlobalCtrl.storeRace] == -1) {
            discount = 10f;
        }
        else {
            discount = 1f;
        }
        // Only languageVer 1, 2 and 3 set the name; any other value leaves the label as it was in
        // the scene.
        if(GlobalCtrl.languageVer == 1) {
            storeNameTxt.text = GlobalCtrl.storeName;
        }
        else if(GlobalCtrl.languageVer == 2) {
            storeNameTxt.text = GlobalCtrl.storeNameEn;
        }
        else if(GlobalCtrl.languageVer == 3) {
            storeNameTxt.text = GlobalCtrl.storeNameFan;
        }
        // Starts with no selection, so the first UpdateSelectInfo shows the welcome text instead
        // of an item.
        curSel = 0;
        UpdateAllText();
        // Must run before UpdateSelectInfo, because the detail panel later copies its picture from
        // the sprites this call puts on the buttons.
        UpdateAllGoods();
        UpdateSelectInfo();
    }

    // Update is called once per frame
    void Update () {
        // Polls once per frame. A press plays the menu sound only when playYX is 1, clears both
        // setting flags and removes the whole window.
        if (Input.GetKeyDown(KeyCode.Escape)) {
            if(GlobalCtrl.playYX == 1)
                AudioCenter.PlaySound(GlobalCtrl.menuSound,GlobalCtrl.audioVolume, 0);
            Debug.Log("关");
            GlobalCtrl.isSetting = false;
            GlobalCtrl.isStartSetting = false;
            // Unlike ButtonQuitPress, this path does not set GlobalCtrl.isOutOfUIOrWalk.
            Destroy(this.gameObject);
        }
    }

    /// <summary>
    /// Closes the window from the quit button. Besides clearing the two setting flags, it sets
    /// isOutOfUIOrWalk to true before destroying the game object.
    /// </summary>
    public void ButtonQuitPress() {
        if(GlobalCtrl.playYX == 1)
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        Debug.Log("关");
        GlobalCtrl.isSetting = false;
        GlobalCtrl.isStartSetting = false;
        GlobalCtrl.isOutOfUIOrWalk = true;
        Destroy(this.gameObject);
    }

    /// <summary>
    /// Labels the buy button for the current language. Store type 6 sells skills, so it uses the
    /// learn wording instead of the buy wording.
    /// </summary>
    void UpdateAllText() {
        if(GlobalCtrl.languageVer == 1) {
            ButtonBuyTxt.text = "买";
            if(GlobalCtrl.storeType == 6) {
                ButtonBuyTxt.text = "学习";
            }
            
        }
        else if(GlobalCtrl.languageVer == 2) {
            ButtonBuyTxt.text = "Buy";
            if(GlobalCtrl.storeType == 6) {
                ButtonBuyTxt.text = "Learn";
            }
        }
        else if(GlobalCtrl.languageVer == 3) {
            ButtonBuyTxt.text = "買";
            if(GlobalCtrl.storeType == 6) {
                ButtonBuyTxt.text = "學習";
            }
        }
    }

    /// <summary>
    /// Redraws all 25 slots from goodsName. A slot is shown only when its name is a key in the
    /// dictionary for this store type and, for equipment and potions, its type is one this store
    /// sells; otherwise both the button and its price label are hidden. Store types 1 to 4 read
    /// dicEquipments, 5 reads dicDrugs and 6 reads dicSkills. Any other store type leaves every
    /// slot as it was.
    /// </summary>
    void UpdateAllGoods() {
        if(GlobalCtrl.storeType == 1) {
            // Weapon store: only SWORD, AXE, HAMMER, KNIFE, STICK and SUPER items get a sprite.
            for(int i = 0; i < 25; i++) {
                if(GlobalCtrl.dicEquipments.ContainsKey(GlobalCtrl.goodsName[i])){
                    GoodsButton[i].gameObject.SetActive(true);
                    PriceTxt[i].gameObject.SetActive(true);
                    GlobalCtrl.EquipType nt = GlobalCtrl.dicEquipments[GlobalCtrl.goodsName[i]].m_textureType;
                    // The price is base price times discount, cut to an int by truncation. For
                    // example, 15 * 0.7 = 10.5 is shown as $10. The buy and detail code use the
                    // same formula, so the shown and charged amounts match.
                    PriceTxt[i].text = Convert.ToString("$" + (int)(GlobalCtrl.dicEquipments[GlobalCtrl.goodsName[i]].m_price * discount));
                    if(nt == GlobalCtrl.EquipType.SWORD) {
                        // An item with m_textureIndex 3 would show EquipSword[3].
                        GoodsButton[i].GetComponent<Image>().sprite = EquipSword[GlobalCtrl.dicEquipments[GlobalCtrl.goodsName[i]].m_textureIndex];
                    }
                    else if(nt == GlobalCtrl.EquipType.AXE) {
                        GoodsButton[i].GetComponent<Image>().sprite = EquipAxe[GlobalCtrl.dicEquipments[GlobalCtrl.goodsName[i]].m_textureIndex];
                    }
                    else if(nt == GlobalCtrl.EquipType.HAMMER) {
                        GoodsButton[i].GetComponent<Image>().sprite = EquipHammer[GlobalCtrl.dicEquipments[GlobalCtrl.goodsName[i]].m_textureIndex];
                    }
                    else if(nt == GlobalCtrl.EquipType.KNIFE) {
                        GoodsButton[i].GetComponent<Image>().sprite = EquipKnife[GlobalCtrl.dicEquipments[GlobalCtrl.goodsName[i]].m_textureIndex];
                    }
                    else if(nt == GlobalCtrl.EquipType.STICK) {
                        GoodsButton[i].GetComponent<Image>().sprite = EquipStick[GlobalCtrl.dicEquipments[GlobalCtrl.goodsName[i]].m_textureIndex];
                    }
                    else if(nt == GlobalCtrl.EquipType.SUPER) {
                        GoodsButton[i].GetComponent<Image>().sprite = EquipSuper[GlobalCtrl.dicEquipments[GlobalCtrl.goodsName[i]].m_textureIndex];
                    }
                    else {
                        GoodsButton[i].gameObject.SetActive(false);
                        PriceTxt[i].gameObject.SetActive(false);
                    }
                }
                else {
                    // A name that is not a key in dicEquipments hides the slot.
                    GoodsButton[i].gameObject.SetActive(false);
                    PriceTxt[i].gameObject.SetActive(false);
                }
            }
        }
        else if(GlobalCtrl.storeType == 2) {
            for(int i = 0; i < 25; i++) {
                if(GlobalCtrl.dicEquipments.ContainsKey(GlobalCtrl.goodsName[i])){
                    GoodsButton[i].gameObject.SetActive(true);
                    PriceTxt[i].gameObject.SetActive(true);
                    GlobalCtrl.EquipType nt = GlobalCtrl.dicEquipments[GlobalCtrl.goodsName[i]].m_textureType;
                    PriceTxt[i].text = Convert.ToString("$" + (int)(GlobalCtrl.dicEquipments[GlobalCtrl.goodsName[i]].m_price * discount));
                    if(nt == GlobalCtrl.EquipType.ARMOR) {
                        GoodsButton[i].GetComponent<Image>().sprite = EquipArmor[GlobalCtrl.dicEquipments[GlobalCtrl.goodsName[i]].m_textureIndex];
                    }
                    else if(nt == GlobalCtrl.EquipType.CLOAK) {
                        GoodsButton[i].GetComponent<Image>().sprite = EquipCloak[GlobalCtrl.dicEquipments[GlobalCtrl.goodsName[i]].m_textureIndex];
                    }
                    else if(nt == GlobalCtrl.EquipType.SUPER) {
                        GoodsButton[i].GetComponent<Image>().sprite = EquipSuper[GlobalCtrl.dicEquipments[GlobalCtrl.goodsName[i]].m_textureIndex];
                    }
                    else {
                        GoodsButton[i].gameObject.SetActive(false);
                        PriceTxt[i].gameObject.SetActive(false);
                    }
                }
                else {
                    GoodsButton[i].gameObject.SetActive(false);
                    PriceTxt[i].gameObject.SetActive(false);
                }
            }
        }
        else if(GlobalCtrl.storeType == 3) {
            for(int i = 0; i < 25; i++) {
                if(GlobalCtrl.dicEquipments.ContainsKey(GlobalCtrl.goodsName[i])) {
                    GoodsButton[i].gameObject.SetActive(true);
                    PriceTxt[i].gameObject.SetActive(true);
                    GlobalCtrl.EquipType nt = GlobalCtrl.dicEquipments[GlobalCtrl.goodsName[i]].m_textureType;
                    PriceTxt[i].text = Convert.ToString("$" + (int)(GlobalCtrl.dicEquipments[GlobalCtrl.goodsName[i]].m_price * discount));
                    if(nt == GlobalCtrl.EquipType.SHOES) {
                        GoodsButton[i].GetComponent<Image>().sprite = EquipShoes[GlobalCtrl.dicEquipments[GlobalCtrl.goodsName[i]].m_textureIndex];
                    }
                    else if(nt == GlobalCtrl.EquipType.SUPER) {
                        GoodsButton[i].GetComponent<Image>().sprite = EquipSuper[GlobalCtrl.dicEquipments[GlobalCtrl.goodsName[i]].m_textureIndex];
                    }
                    else {
                        GoodsButton[i].gameObject.SetActive(false);
                        PriceTxt[i].gameObject.SetActive(false);
                    }
                }
                else {
                    GoodsButton[i].gameObject.SetActive(false);
                    PriceTxt[i].gameObject.SetActive(false);
                }
            }
        }
        else if(GlobalCtrl.storeType == 4) {
            for(int i = 0; i < 25; i++) {
                if(GlobalCtrl.dicEquipments.ContainsKey(GlobalCtrl.goodsName[i])) {
                    GoodsButton[i].gameObject.SetActive(true);
                    PriceTxt[i].gameObject.SetActive(true);
                    PriceTxt[i].text = Convert.ToString("$" + (int)(GlobalCtrl.dicEquipments[GlobalCtrl.goodsName[i]].m_price * discount));
                    GlobalCtrl.EquipType nt = GlobalCtrl.dicEquipments[GlobalCtrl.goodsName[i]].m_textureType;
                    if(nt == GlobalCtrl.EquipType.BELT) {
                        GoodsButton[i].GetComponent<Image>().sprite = EquipBelt[GlobalCtrl.dicEquipments[GlobalCtrl.goodsName[i]].m_textureIndex];
                    }
                    else if(nt == GlobalCtrl.EquipType.BOOK) {
                        GoodsButton[i].GetComponent<Image>().sprite = EquipBook[GlobalCtrl.dicEquipments[GlobalCtrl.goodsName[i]].m_textureIndex];
                    }
                    else if(nt == GlobalCtrl.EquipType.BRACER) {
                        GoodsButton[i].GetComponent<Image>().sprite = EquipBracer[GlobalCtrl.dicEquipments[GlobalCtrl.goodsName[i]].m_textureIndex];
                    }
                    else if(nt == GlobalCtrl.EquipType.GLOVE) {
                        GoodsButton[i].GetComponent<Image>().sprite = EquipGlove[GlobalCtrl.dicEquipments[GlobalCtrl.goodsName[i]].m_textureIndex];
                    }
                    else if(nt == GlobalCtrl.EquipType.HALMET) {
                        GoodsButton[i].GetComponent<Image>().sprite = EquipHalmet[GlobalCtrl.dicEquipments[GlobalCtrl.goodsName[i]].m_textureIndex];
                    }
                    else if(nt == GlobalCtrl.EquipType.NECKLACE) {
                        GoodsButton[i].GetComponent<Image>().sprite = EquipNecklace[GlobalCtrl.dicEquipments[GlobalCtrl.goodsName[i]].m_textureIndex];
                    }
                    else if(nt == GlobalCtrl.EquipType.RING) {
                        GoodsButton[i].GetComponent<Image>().sprite = EquipRing[GlobalCtrl.dicEquipments[GlobalCtrl.goodsName[i]].m_textureIndex];
                    }
                    else if(nt == GlobalCtrl.EquipType.SHIELD) {
                        GoodsButton[i].GetComponent<Image>().sprite = EquipShield[GlobalCtrl.dicEquipments[GlobalCtrl.goodsName[i]].m_textureIndex];
                    }
                    else if(nt == GlobalCtrl.EquipType.SHOULDER) {
                        GoodsButton[i].GetComponent<Image>().sprite = EquipShoulder[GlobalCtrl.dicEquipments[GlobalCtrl.goodsName[i]].m_textureIndex];
                    }
                    else if(nt == GlobalCtrl.EquipType.REINFORCE) {
                        GoodsButton[i].GetComponent<Image>().sprite = EquipReinforce[GlobalCtrl.dicEquipments[GlobalCtrl.goodsName[i]].m_textureIndex];
                    }
                    else if(nt == GlobalCtrl.EquipType.SUPER) {
                        GoodsButton[i].GetComponent<Image>().sprite = EquipSuper[GlobalCtrl.dicEquipments[GlobalCtrl.goodsName[i]].m_textureIndex];
                    }
                    else if(nt == GlobalCtrl.EquipType.MISSION) {
                        GoodsButton[i].GetComponent<Image>().sprite = EquipMission[GlobalCtrl.dicEquipments[GlobalCtrl.goodsName[i]].m_textureIndex];
                    }
                    else {
                        GoodsButton[i].gameObject.SetActive(false);
                        PriceTxt[i].gameObject.SetActive(false);
                    }
                }
                else {
                    GoodsButton[i].gameObject.SetActive(false);
                    PriceTxt[i].gameObject.SetActive(false);
                }
            }
        }
        else if(GlobalCtrl.storeType == 5) {
            for(int i = 0; i < 25; i++) {
                // Names are looked up in dicDrugs here, so a name that is only in dicEquipments
                // stays hidden in this store.
                if(GlobalCtrl.dicDrugs.ContainsKey(GlobalCtrl.goodsName[i])) {
                    GoodsButton[i].gameObject.SetActive(true);
                    PriceTxt[i].gameObject.SetActive(true);
                    PriceTxt[i].text = Convert.ToString("$" + (int)(GlobalCtrl.dicDrugs[GlobalCtrl.goodsName[i]].m_price * discount));
                    GlobalCtrl.DrugType nt = GlobalCtrl.dicDrugs[GlobalCtrl.goodsName[i]].m_drugType;
                    if(nt == GlobalCtrl.DrugType.RED) {
                        GoodsButton[i].GetComponent<Image>().sprite = DrugRed[GlobalCtrl.dicDrugs[GlobalCtrl.goodsName[i]].m_textureIndex];
                    }
                    else if(nt == GlobalCtrl.DrugType.BLUE) {
                        GoodsButton[i].GetComponent<Image>().sprite = DrugBlue[GlobalCtrl.dicDrugs[GlobalCtrl.goodsName[i]].m_textureIndex];
                    }
                    else if(nt == GlobalCtrl.DrugType.GREEN) {
                        GoodsButton[i].GetComponent<Image>().sprite = DrugGreen[GlobalCtrl.dicDrugs[GlobalCtrl.goodsName[i]].m_textureIndex];
                    }
                    else if(nt == GlobalCtrl.DrugType.PURPLE) {
                        GoodsButton[i].GetComponent<Image>().sprite = DrugPurple[GlobalCtrl.dicDrugs[GlobalCtrl.goodsName[i]].m_textureIndex];
                    }
                    else if(nt == GlobalCtrl.DrugType.YELLOW) {
                        GoodsButton[i].GetComponent<Image>().sprite = DrugYellow[GlobalCtrl.dicDrugs[GlobalCtrl.goodsName[i]].m_textureIndex];
                    }
                    else if(nt == GlobalCtrl.DrugType.SUPER) {
                        GoodsButton[i].GetComponent<Image>().sprite = DrugSuper[GlobalCtrl.dicDrugs[GlobalCtrl.goodsName[i]].m_textureIndex];
                    }
                    else {
                        GoodsButton[i].gameObject.SetActive(false);
                        PriceTxt[i].gameObject.SetActive(false);
                    }
                }
                else {
                    GoodsButton[i].gameObject.SetActive(false);
                    PriceTxt[i].gameObject.SetActive(false);
                }
            }
        }
        else if(GlobalCtrl.storeType == 6) {
            for(int i = 0; i < 25; i++) {
                if(GlobalCtrl.dicSkills.ContainsKey(GlobalCtrl.goodsName[i])) {
                    GoodsButton[i].gameObject.SetActive(true);
                    PriceTxt[i].gameObject.SetActive(true);
                    PriceTxt[i].text = Convert.ToString("$" + (int)(GlobalCtrl.dicSkills[GlobalCtrl.goodsName[i]].m_price * discount));
                    // A skill with m_textureIndex 5 shows SkillAll[5].
                    GoodsButton[i].GetComponent<Image>().sprite = SkillAll[GlobalCtrl.dicSkills[GlobalCtrl.goodsName[i]].m_textureIndex];
                }
                else {
                    GoodsButton[i].gameObject.SetActive(false);
                    PriceTxt[i].gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Refreshes the money line and the detail panel. With curSel 0 it shows the welcome text and
    /// store name and hides the picture and price. Right after a purchase it shows the success
    /// message once. Otherwise it looks up the selected item in the dictionary for this store type
    /// and shows its name, description, picture and discounted price.
    /// </summary>
    void UpdateSelectInfo() {
        if(GlobalCtrl.languageVer == 1) {
            // Money is redrawn on every call, so the refresh after a purchase shows the reduced
            // balance.
            MoneyTxt.text = Convert.ToString("财富:$" + GlobalCtrl.player.money);
        }
        else if(GlobalCtrl.languageVer == 2) {
            MoneyTxt.text = Convert.ToString("Wealth:$" + GlobalCtrl.player.money);
        }
        else if(GlobalCtrl.languageVer == 3) {
            MoneyTxt.text = Convert.ToString("財富:$" + GlobalCtrl.player.money);
        }
            
        // curSel is 0 after Start, and that is the only state in which the welcome text appears.
        if(curSel == 0) {
            if(GlobalCtrl.languageVer == 1) {
                ThingNameTxt.text = "欢迎光临";
                ThingDescriptTxt.text = GlobalCtrl.storeName;
            }
            else if(GlobalCtrl.languageVer == 2) {
                ThingNameTxt.text = "Welcome to";
                ThingDescriptTxt.text = GlobalCtrl.storeNameEn;
            }
            else if(GlobalCtrl.languageVer == 3) {
                ThingNameTxt.text = "歡迎光臨";
                ThingDescriptTxt.text = GlobalCtrl.storeNameFan;
            }
            
            // Hides the picture and price so no earlier item stays visible while nothing is
            // selected.
            descriptImage.gameObject.SetActive(false);
            curPriceTxt.gameObject.SetActive(false);
        }
        else {
            // buySuccess takes precedence over the item details, and clearing it here means only
            // the first refresh after a purchase shows the message. The picture, price text and
            // price colour are not touched in this branch, so they keep their values from before
            // the purchase.
            if(buySuccess) {
                buySuccess = false;
                if(GlobalCtrl.languageVer == 1) {
                    ThingNameTxt.text = string.Empty;
                    ThingDescriptTxt.text = "购买成功";
                    if(GlobalCtrl.storeType == 6) {
                        ThingDescriptTxt.text = "学习成功";
                    }
                }
                else if(GlobalCtrl.languageVer == 2) {
                    ThingNameTxt.text = string.Empty;
                    ThingDescriptTxt.text = "Buy successfully.";
                    if(GlobalCtrl.storeType == 6) {
                        ThingDescriptTxt.text = "Learn successfully.";
                    }
                }
                else if(GlobalCtrl.languageVer == 3) {
                    ThingNameTxt.text = string.Empty;
                    ThingDescriptTxt.text = "購買成功";
                    if(GlobalCtrl.storeType == 6) {
                        ThingDescriptTxt.text = "學習成功";
                    }
                }
            }
            else {
                // Store types 1 to 4 all read dicEquipments, so this one branch serves weapons,
                // armour, shoes and the type 4 goods.
                if(GlobalCtrl.storeType >= 1 && GlobalCtrl.storeType <= 4) {
                    // The lookup is by name, so the selected slot's name has to be a key in
                    // dicEquipments; UpdateAllGoods hides the slots whose name is not.
                    Equipment nt = GlobalCtrl.dicEquipments[GlobalCtrl.goodsName[curSel - 1]];
                    curPriceTxt.gameObject.SetActive(true);
                    // Green when the player can afford the discounted price, red otherwise. With
                    // money 69 and a price of 70, the label turns red.
                    if(GlobalCtrl.player.money >= (int)(nt.m_price * discount)) {
                        curPriceTxt.color = new Color(0, 1, 0, 1);
                    }
                    else {
                        curPriceTxt.color = new Color(1, 0, 0, 1);
                    }
                    // languageVer 1 reads m_name and m_description, 2 reads the En fields and 3
                    // reads the Fan fields; the price label prefix changes the same way.
                    if(GlobalCtrl.languageVer == 1) {
                        ThingNameTxt.text = nt.m_name;
                        ThingDescriptTxt.text = nt.m_description;
                        curPriceTxt.text = Convert.ToString("价格:$" + (int)(nt.m_price * discount));
                    }
                    else if(GlobalCtrl.languageVer == 2) {
                        ThingNameTxt.text = nt.m_nameEn;
                        ThingDescriptTxt.text = nt.m_descriptionEn;
                        curPriceTxt.text = Convert.ToString("Price:$" + (int)(nt.m_price * discount));
                    }
                    else if(GlobalCtrl.languageVer == 3) {
                        ThingNameTxt.text = nt.m_nameFan;
                        ThingDescriptTxt.text = nt.m_descriptionFan;
                        curPriceTxt.text = Convert.ToString("價格:$" + (int)(nt.m_price * discount));
                    }
                    descriptImage.gameObject.SetActive(true);
                    // Copies the sprite already shown on the selected slot's button instead of
                    // looking it up again, which is why UpdateAllGoods has to have run at least
                    // once before.
                    descriptImage.sprite = GoodsButton[curSel-1].image.sprite;
                }
                else if(GlobalCtrl.storeType == 5) {
                    // Potions are read from dicDrugs, with the same colour rule and language
                    // fields as equipment.
                    Drug nt = GlobalCtrl.dicDrugs[GlobalCtrl.goodsName[curSel - 1]];
                    curPriceTxt.gameObject.SetActive(true);
                    if(GlobalCtrl.player.money >= (int)(nt.m_price * discount)) {
                        curPriceTxt.color = new Color(0, 1, 0, 1);
                    }
                    else {
                        curPriceTxt.color = new Color(1, 0, 0, 1);
                    }
                    if(GlobalCtrl.languageVer == 1) {
                        ThingNameTxt.text = nt.m_name;
                        ThingDescriptTxt.text = nt.m_description;
                        curPriceTxt.text = Convert.ToString("价格:$" + (int)(nt.m_price * discount));
                    }
                    else if(GlobalCtrl.languageVer == 2) {
                        ThingNameTxt.text = nt.m_nameEn;
                        ThingDescriptTxt.text = nt.m_descriptionEn;
                        curPriceTxt.text = Convert.ToString("Price:$" + (int)(nt.m_price * discount));
                    }
                    else if(GlobalCtrl.languageVer == 3) {
                        ThingNameTxt.text = nt.m_nameFan;
                        ThingDescriptTxt.text = nt.m_descriptionFan;
                        curPriceTxt.text = Convert.ToString("價格:$" + (int)(nt.m_price * discount));
                    }
                    descriptImage.gameObject.SetActive(true);
                    descriptImage.sprite = GoodsButton[curSel - 1].image.sprite;
                }
                else if(GlobalCtrl.storeType == 6) {
                    // Skills are read from dicSkills.
                    Skill nt = GlobalCtrl.dicSkills[GlobalCtrl.goodsName[curSel - 1]];
                    curPriceTxt.gameObject.SetActive(true);
                    if(GlobalCtrl.player.money >= (int)(nt.m_price * discount)) {
                        curPriceTxt.color = new Color(0, 1, 0, 1);
                    }
                    else {
                        curPriceTxt.color = new Color(1, 0, 0, 1);
                    }
                    if(GlobalCtrl.languageVer == 1) {
                        ThingNameTxt.text = nt.m_name;
                        // Skills add three stat lines, one each for magic cost, cool time and
                        // duration, above the description text.
                        ThingDescriptTxt.text = "魔法消耗：" + Convert.ToString(nt.m_magicConsume) + "\n"
                            + "冷却时间：" + Convert.ToString(nt.m_coolTime) + "\n"
                            + "持续时间：" + Convert.ToString(nt.m_durTime) + "\n"
                            + nt.m_description;
                        curPriceTxt.text = Convert.ToString("价格:$" + (int)(nt.m_price * discount));
                    }
                    else if(GlobalCtrl.languageVer == 2) {
                        ThingNameTxt.text = nt.m_nameEn;
                        ThingDescriptTxt.text = "Manacost:" + Convert.ToString(nt.m_magicConsume) + "\n"
                             + "Cooldown:" + Convert.ToString(nt.m_coolTime) + "\n"
                             + "Lasts:" + Convert.ToString(nt.m_durTime) + "\n"
                             + nt.m_descriptionEn;
                        curPriceTxt.text = Convert.ToString("Price:$" + (int)(nt.m_price * discount));
                    }
                    else if(GlobalCtrl.languageVer == 3) {
                        ThingNameTxt.text = nt.m_nameFan;
                        ThingDescriptTxt.text = "魔法消耗：" + Convert.ToString(nt.m_magicConsume) + "\n"
                            + "冷卻時間：" + Convert.ToString(nt.m_coolTime) + "\n"
                            + "持續時間：" + Convert.ToString(nt.m_durTime) + "\n"
                            + nt.m_descriptionFan;
                        curPriceTxt.text = Convert.ToString("價格:$" + (int)(nt.m_price * discount));
                    }
                    descriptImage.gameObject.SetActive(true);
                    descriptImage.sprite = GoodsButton[curSel - 1].image.sprite;
                }
            }
        }
    }

    /// <summary>
    /// Handles the buy or learn button, and three flags record the outcome. bSuccess turns false
    /// only when money is short, isRepeat only when a skill is already known, and isIn25 only when
    /// the item was placed in a free or matching slot. Money is taken only in the same step that
    /// places the item, so a failed attempt never charges. The result message is chosen in this
    /// order: not enough money, already known, bag full, then success.
    /// </summary>
    public void ButtonBuyPress() {
        if(GlobalCtrl.playYX == 1)
            AudioCenter.PlaySound(GlobalCtrl.menuSound,GlobalCtrl.audioVolume, 0);
        bool bSuccess = true;
        // Stays false when every one of the 25 relevant slots is taken.
        bool isIn25 = false;
        bool isRepeat = false;
        // With no selection, nothing is bought and neither money nor any player list changes.
        if(curSel == 0) {
            if(GlobalCtrl.languageVer == 1) {
                ThingNameTxt.text = string.Empty;
                ThingDescriptTxt.text = "请选择";
            }
            else if(GlobalCtrl.languageVer == 2) {
                ThingNameTxt.text = string.Empty;
                ThingDescriptTxt.text = "Please select one.";
            }
            else if(GlobalCtrl.languageVer == 3) {
                ThingNameTxt.text = string.Empty;
                ThingDescriptTxt.text = "請選擇";
            }
            return;
        }
        else {
            // curSel is private and only ever set to values from 0 to 25 in this class, so this
            // check passes for every non-zero selection.
            if(curSel >= 1 && curSel <= 25) {
                if(GlobalCtrl.storeType == 1) {
                    // Weapons go into player.listWeapon.
                    Equipment nt = GlobalCtrl.dicEquipments[GlobalCtrl.goodsName[curSel - 1]];
                    // Uses the same truncated price shown in the grid, so a player with exactly
                    // $70 can buy an item listed at $70.
                    if(GlobalCtrl.player.money < (int)(nt.m_price * discount)) {
                        bSuccess = false;
                    }
                    else {
                        for(int i = 0; i < 25; i++) {
                            // A bag slot counts as free when its name is not a key in
                            // dicEquipments. The first free slot from index 0 is filled, and the
                            // loop stops so only one copy is added.
                            if(!GlobalCtrl.dicEquipments.ContainsKey(GlobalCtrl.player.listWeapon[i])) {
                                isIn25 = true;
                                // Money is deducted inside the loop, and only once a free slot has
                                // been found.
                                GlobalCtrl.player.money -= (int)(nt.m_price * discount);
                                GlobalCtrl.player.listWeapon[i] = GlobalCtrl.goodsName[curSel - 1];
                                break;
                            }
                        }
                    }
                }
                else if(GlobalCtrl.storeType == 2) {
                    // Armour goes into player.listArmor using the same first-free-slot rule.
                    Equipment nt = GlobalCtrl.dicEquipments[GlobalCtrl.goodsName[curSel - 1]];
                    if(GlobalCtrl.player.money < (int)(nt.m_price  * discount)) {
                        bSuccess = false;
                    }
                    else {
                        for(int i = 0; i < 25; i++) {
                            if(!GlobalCtrl.dicEquipments.ContainsKey(GlobalCtrl.player.listArmor[i])) {
                                isIn25 = true;
                                GlobalCtrl.player.money -= (int)(nt.m_price * discount);
                                GlobalCtrl.player.listArmor[i] = GlobalCtrl.goodsName[curSel - 1];
                                break;
                            }
                        }
                    }
                }
                else if(GlobalCtrl.storeType == 3) {
                    // Shoes go into player.listShoes using the same first-free-slot rule.
                    Equipment nt = GlobalCtrl.dicEquipments[GlobalCtrl.goodsName[curSel - 1]];
                    if(GlobalCtrl.player.money < (int)(nt.m_price * discount)) {
                        bSuccess = false;
                    }
                    else {
                        for(int i = 0; i < 25; i++) {
                            if(!GlobalCtrl.dicEquipments.ContainsKey(GlobalCtrl.player.listShoes[i])) {
                                isIn25 = true;
                                GlobalCtrl.player.money -= (int)(nt.m_price * discount);
                                GlobalCtrl.player.listShoes[i] = GlobalCtrl.goodsName[curSel - 1];
                                break;
                            }
                        }
                    }
                }
                else if(GlobalCtrl.storeType == 4) {
                    // Every item type sold by store type 4 goes into player.listRing.
                    Equipment nt = GlobalCtrl.dicEquipments[GlobalCtrl.goodsName[curSel - 1]];
                    if(GlobalCtrl.player.money < (int)(nt.m_price * discount)) {
                        bSuccess = false;
                    }
                    else {
                        for(int i = 0; i < 25; i++) {
                            if(!GlobalCtrl.dicEquipments.ContainsKey(GlobalCtrl.player.listRing[i])) {
                                isIn25 = true;
                                GlobalCtrl.player.money -= (int)(nt.m_price * discount);
                                GlobalCtrl.player.listRing[i] = GlobalCtrl.goodsName[curSel - 1];
                                break;
                            }
                        }
                    }
                }
                else if(GlobalCtrl.storeType == 5) {
                    // Potions stack: an existing entry with the same name gains one in
                    // listDrugNum, and a new slot is used only when no such entry exists.
                    Drug nt = GlobalCtrl.dicDrugs[GlobalCtrl.goodsName[curSel - 1]];
                    if(GlobalCtrl.player.money < (int)(nt.m_price * discount)) {
                        bSuccess = false;
                    }
                    else {
                        bool repeat1 = false;
                        for(int i = 0; i < 25; i++) {
                            // Matches by exact name. If the potion is already at index 3 with a
                            // count of 2, buying makes listDrugNum[3] equal 3 and no new slot is
                            // used.
                            if(GlobalCtrl.player.listDrug[i] == GlobalCtrl.goodsName[curSel - 1]) {
                                repeat1 = true;
                                isIn25 = true;
                                GlobalCtrl.player.money -= (int)(nt.m_price * discount);
                                // No upper bound on the stack count is checked here.
                                GlobalCtrl.player.listDrugNum[i]++;
                                break;
                            }
                        }
                        // Reached only when no stack of this potion exists yet.
                        if(!repeat1) {
                            for(int i = 0; i < 25; i++) {
                                // A slot whose name is not a key in dicDrugs counts as empty, and
                                // the new stack starts with a count of 1.
                                if(!GlobalCtrl.dicDrugs.ContainsKey(GlobalCtrl.player.listDrug[i])) {
                                    isIn25 = true;
                                    GlobalCtrl.player.money -= (int)(nt.m_price * discount);
                                    GlobalCtrl.player.listDrug[i] = GlobalCtrl.goodsName[curSel - 1];
                                    GlobalCtrl.player.listDrugNum[i] = 1;
                                    break;
                                }
                            }
                        }
                        
                    }
                }
                else if(GlobalCtrl.storeType == 6) {
                    // Skills are learned once. The 25-entry listSkill and the 4-entry showSkill
                    // are both searched for the name before anything is charged.
                    Skill nt = GlobalCtrl.dicSkills[GlobalCtrl.goodsName[curSel - 1]];
                    if(GlobalCtrl.player.money < (int)(nt.m_price * discount)) {
                        bSuccess = false;
                    }
                    else {
                        for(int i = 0; i < 25; i++) {
                            if(GlobalCtrl.player.listSkill[i] == GlobalCtrl.goodsName[curSel - 1]) {
                                isRepeat = true;
                                break;
                            }
                        }
                        // showSkill is searched separately, so a skill that sits only there still
                        // counts as known.
                        for(int i = 0; i < 4; i++) {
                            if(GlobalCtrl.player.showSkill[i] == GlobalCtrl.goodsName[curSel - 1]) {
                                isRepeat = true;
                                break;
                            }
                        }
                        // A known skill sets isRepeat and leaves money and both lists unchanged.
                        if(!isRepeat) {
                            for(int i = 0; i < 25; i++) {
                                // The first slot whose name is not a key in dicSkills is filled.
                                // If none is free, isIn25 stays false and the bag full message
                                // appears.
                                if(!GlobalCtrl.dicSkills.ContainsKey(GlobalCtrl.player.listSkill[i])) {
                                    isIn25 = true;
                                    GlobalCtrl.player.money -= (int)(nt.m_price * discount);
                                    GlobalCtrl.player.listSkill[i] = GlobalCtrl.goodsName[curSel - 1];
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
        // Not enough money wins over every other outcome, because the lists are never searched
        // once the money check fails.
        if(!bSuccess) {
            if(GlobalCtrl.languageVer == 1) {
                ThingNameTxt.text = "提示";
                ThingDescriptTxt.text = "钱不够！";
            }
            else if(GlobalCtrl.languageVer == 2) {
                ThingNameTxt.text = "Tips";
                ThingDescriptTxt.text = "You don't have enough money!";
            }
            else if(GlobalCtrl.languageVer == 3) {
                ThingNameTxt.text = "提示";
                ThingDescriptTxt.text = "錢不夠！";
            }
            
        }
        else {
            // Only the skill branch can set isRepeat, so this message appears only in store type
            // 6.
            if(isRepeat) {
                if(GlobalCtrl.languageVer == 1) {
                    ThingNameTxt.text = "提示";
                    ThingDescriptTxt.text = "已经掌握该技能！";
                }
                else if(GlobalCtrl.languageVer == 2) {
                    ThingNameTxt.text = "Tips";
                    ThingDescriptTxt.text = "You have mastered this skill!";
                }
                else if(GlobalCtrl.languageVer == 3) {
                    ThingNameTxt.text = "提示";
                    ThingDescriptTxt.text = "已經掌握該技能！";
                }
                
            }
            else {
                // Reached when no free or matching slot was found, so money is unchanged.
                if(!isIn25) {
                    if(GlobalCtrl.languageVer == 1) {
                        ThingNameTxt.text = "提示";
                        ThingDescriptTxt.text = "背包已满！";
                    }
                    else if(GlobalCtrl.languageVer == 2) {
                        ThingNameTxt.text = "Tips";
                        ThingDescriptTxt.text = "Bag is full!";
                    }
                    else if(GlobalCtrl.languageVer == 3) {
                        ThingNameTxt.text = "提示";
                        ThingDescriptTxt.text = "背包已滿！";
                    }
                    
                }
                else {
                    // Set before UpdateSelectInfo so that call shows the success text.
                    // UpdateAllGoods redraws every slot and price from goodsName first.
                    buySuccess = true;
                    UpdateAllGoods();
                    UpdateSelectInfo();
                    // The store sound plays after the menu sound this method started with, and
                    // also only when playYX is 1.
                    if(GlobalCtrl.playYX == 1)
                        AudioCenter.PlaySound(GlobalCtrl.storeSound, GlobalCtrl.audioVolume,0);
                }
            }
        }
    }


    #region 点击物品
    /// <summary>
    /// Each of the 25 slot handlers stores its 1-based slot number in curSel and redraws the
    /// details, so slot 1 shows goodsName[0]. Each plays the menu sound only when playYX is 1.
    /// </summary>
    public void ButtonGoods1Press() {
        if(GlobalCtrl.playYX == 1)
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        curSel = 1;
        UpdateSelectInfo();
    }

    public void ButtonGoods2Press() {
        if(GlobalCtrl.playYX == 1)
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        curSel = 2;
        UpdateSelectInfo();
    }

    public void ButtonGoods3Press() {
        if(GlobalCtrl.playYX == 1)
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        curSel = 3;
        UpdateSelectInfo();
    }

    public void ButtonGoods4Press() {
        if(GlobalCtrl.playYX == 1)
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        curSel = 4;
        UpdateSelectInfo();
    }

    public void ButtonGoods5Press() {
        if(GlobalCtrl.playYX == 1)
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        curSel = 5;
        UpdateSelectInfo();
    }

    public void ButtonGoods6Press() {
        if(GlobalCtrl.playYX == 1)
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        curSel = 6;
        UpdateSelectInfo();
    }

    public void ButtonGoods7Press() {
        if(GlobalCtrl.playYX == 1)
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        curSel = 7;
        UpdateSelectInfo();
    }

    public void ButtonGoods8Press() {
        if(GlobalCtrl.playYX == 1)
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        curSel = 8;
        UpdateSelectInfo();
    }

    public void ButtonGoods9Press() {
        if(GlobalCtrl.playYX == 1)
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        curSel = 9;
        UpdateSelectInfo();
    }

    public void ButtonGoods10Press() {
        if(GlobalCtrl.playYX == 1)
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        curSel = 10;
        UpdateSelectInfo();
    }

    public void ButtonGoods11Press() {
        if(GlobalCtrl.playYX == 1)
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        curSel = 11;
        UpdateSelectInfo();
    }

    public void ButtonGoods12Press() {
        if(GlobalCtrl.playYX == 1)
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        curSel = 12;
        UpdateSelectInfo();
    }

    /// <summary>
    /// Slot 13 maps to goodsName[12].
    /// </summary>
    public void ButtonGoods13Press() {
        if(GlobalCtrl.playYX == 1)
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        curSel = 13;
        UpdateSelectInfo();
    }

    public void ButtonGoods14Press() {
        if(GlobalCtrl.playYX == 1)
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        curSel = 14;
        UpdateSelectInfo();
    }

    public void ButtonGoods15Press() {
        if(GlobalCtrl.playYX == 1)
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        curSel = 15;
        UpdateSelectInfo();
    }

    public void ButtonGoods16Press() {
        if(GlobalCtrl.playYX == 1)
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        curSel = 16;
        UpdateSelectInfo();
    }

    public void ButtonGoods17Press() {
        if(GlobalCtrl.playYX == 1)
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        curSel = 17;
        UpdateSelectInfo();
    }

    public void ButtonGoods18Press() {
        if(GlobalCtrl.playYX == 1)
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        curSel = 18;
        UpdateSelectInfo();
    }

    public void ButtonGoods19Press() {
        if(GlobalCtrl.playYX == 1)
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        curSel = 19;
        UpdateSelectInfo();
    }

    public void ButtonGoods20Press() {
        if(GlobalCtrl.playYX == 1)
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        curSel = 20;
        UpdateSelectInfo();
    }

    public void ButtonGoods21Press() {
        if(GlobalCtrl.playYX == 1)
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        curSel = 21;
        UpdateSelectInfo();
    }

    public void ButtonGoods22Press() {
        if(GlobalCtrl.playYX == 1)
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        curSel = 22;
        UpdateSelectInfo();
    }

    public void ButtonGoods23Press() {
        if(GlobalCtrl.playYX == 1)
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        curSel = 23;
        UpdateSelectInfo();
    }

    public void ButtonGoods24Press() {
        if(GlobalCtrl.playYX == 1)
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        curSel = 24;
        UpdateSelectInfo();
    }

    /// <summary>
    /// Last slot handler: curSel 25 maps to goodsName[24], the highest index the 25-element arrays
    /// allow.
    /// </summary>
    public void ButtonGoods25Press() {
        if(GlobalCtrl.playYX == 1)
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0);
        curSel = 25;
        UpdateSelectInfo();
    }
    #endregion
}
