/*
 * Runs a weapon reinforcement screen. Twenty-five slot buttons mirror the player's weapon list,
 * and picking one shows its reinforcement price and the material it needs. The reinforce button
 * then spends money and one material to roll against the player's luck. All persistent state lives
 * in GlobalCtrl: the player's weapon and ring lists, money, the equipment dictionary keyed by
 * weapon name, and the language and sound settings. The selected slot in curSel ties the methods
 * together, and UpdateSelectInfo both redraws the panel and stores the price and material name
 * that ButtonBuyPress later charges.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds per-screen state only; once the object is destroyed, the only lasting effects are the
/// changes written into GlobalCtrl.
/// </summary>
public class ReinforceStore : MonoBehaviour
{
    public Text ThingNameTxt, ThingDescriptTxt, NotifyTxt;
    public Text ButtonBuyTxt, MoneyTxt, curPriceTxt, storeNameTxt;
    /// <summary>
    /// Selected slot: 0 means nothing is chosen, and 1 to 25 means listWeapon[curSel - 1] and
    /// GoodsButton[curSel - 1]; only Start and the slot handlers assign it.
    /// </summary>
    private int curSel = 0;
    /// <summary>
    /// All 25 entries must be wired, since UpdateAllGoods indexes every slot and slot i always
    /// shows listWeapon[i].
    /// </summary>
    public Button[] GoodsButton = new Button[25];
    /// <summary>
    /// Set by a successful roll so that the next UpdateSelectInfo call shows the success message
    /// once and then clears the flag.
    /// </summary>
    private bool buySuccess = false;

    public Image descriptImage;
    public RawImage storeKeeper;

    /// <summary>
    /// Sprite tables per weapon kind, indexed by the equipment's m_textureIndex; these sizes are
    /// only initial lengths that the inspector can change, and an index past the end throws in
    /// UpdateAllGoods.
    /// </summary>
    public Sprite[] EquipSword = new Sprite[7];
    public Sprite[] EquipAxe = new Sprite[11];
    public Sprite[] EquipHammer = new Sprite[9];
    public Sprite[] EquipKnife = new Sprite[4];
    public Sprite[] EquipStick = new Sprite[6];
    public Sprite[] EquipSuper = new Sprite[10];

    /// <summary>
    /// Price of the current selection, recomputed only on a full UpdateSelectInfo pass;
    /// ButtonBuyPress checks and deducts whatever value is stored here.
    /// </summary>
    private int PriceVal = 1000;
    /// <summary>
    /// Required material in each language; matName is both shown for language 1 and matched against
    /// the ring list, while the other two are display only.
    /// </summary>
    private string matName = string.Empty;
    private string matNameEn = string.Empty;
    private string matNameFan = string.Empty;
   
    // Use this for initialization
    void Start ()
    {
        // Buttons are filled before the selection panel because UpdateSelectInfo copies its
        // preview sprite from the selected button.
        curSel = 0;
        UpdateAllText();
        UpdateAllGoods();
        UpdateSelectInfo();
    }

    // Update is called once per frame
    void Update ()
    {
        // Escape closes the store the same way as the quit button, except that it leaves
        // GlobalCtrl.isOutOfUIOrWalk untouched.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            //声音
            if (GlobalCtrl.playYX == 1)
            {
                // Every click sound in this class is gated on playYX being 1.
                AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1);
            }
            Debug.Log("关");
            GlobalCtrl.isSetting = false;
            GlobalCtrl.isStartSetting = false;
            Destroy(this.gameObject);
        }

    }

    /// <summary>
    /// Bound to the quit button; besides clearing both setting flags, it sets isOutOfUIOrWalk
    /// before destroying the panel.
    /// </summary>
    public void ButtonQuitPress()
    {
        //声音
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1);
        }
        Debug.Log("关");
        GlobalCtrl.isSetting = false;
        GlobalCtrl.isStartSetting = false;
        GlobalCtrl.isOutOfUIOrWalk = true;
        Destroy(this.gameObject);
    }

    /// <summary>
    /// Sets the store title and reinforce caption; a languageVer other than 1, 2 or 3 leaves
    /// whatever text the labels already hold.
    /// </summary>
    void UpdateAllText()
    {
        if (GlobalCtrl.languageVer == 1)
        {
            storeNameTxt.text = GlobalCtrl.storeName;
            ButtonBuyTxt.text = "强化";
        }
        else if (GlobalCtrl.languageVer == 2)
        {
            storeNameTxt.text = GlobalCtrl.storeNameEn;
            ButtonBuyTxt.text = "Reinforce";
        }
        else if (GlobalCtrl.languageVer == 3)
        {
            storeNameTxt.text = GlobalCtrl.storeNameFan;
            ButtonBuyTxt.text = "強化";
        }
    }

    /// <summary>
    /// Rebuilds all 25 slot buttons from the weapon list, so after an upgrade renames a weapon its
    /// slot picks up the new sprite.
    /// </summary>
    void UpdateAllGoods()
    {
        //更新按钮
        int i;
        for (i = 0; i < 25; i++)
        {
            // A weapon name that is not a key in dicEquipments hides the slot, so a name produced
            // by an upgrade also needs a dictionary entry to stay visible.
            if (GlobalCtrl.dicEquipments.ContainsKey(GlobalCtrl.player.listWeapon[i]))
            {
                GoodsButton[i].gameObject.SetActive(true);
                // The texture type picks the sprite table and m_textureIndex picks the entry, e.g.
                // an AXE with index 3 shows EquipAxe[3]; any other type hides the slot.
                switch(GlobalCtrl.dicEquipments[GlobalCtrl.player.listWeapon[i]].m_textureType)
                {
                    case GlobalCtrl.EquipType.SWORD:
                        GoodsButton[i].GetComponent<Image>().sprite = EquipSword[GlobalCtrl.dicEquipments[GlobalCtrl.player.listWeapon[i]].m_textureIndex];
                        break;
                    case GlobalCtrl.EquipType.AXE:
                        GoodsButton[i].GetComponent<Image>().sprite = EquipAxe[GlobalCtrl.dicEquipments[GlobalCtrl.player.listWeapon[i]].m_textureIndex];
                        break;
                    case GlobalCtrl.EquipType.HAMMER:
                        GoodsButton[i].GetComponent<Image>().sprite = EquipHammer[GlobalCtrl.dicEquipments[GlobalCtrl.player.listWeapon[i]].m_textureIndex];
                        break;
                    case GlobalCtrl.EquipType.KNIFE:
                        GoodsButton[i].GetComponent<Image>().sprite = EquipKnife[GlobalCtrl.dicEquipments[GlobalCtrl.player.listWeapon[i]].m_textureIndex];
                        break;
                    case GlobalCtrl.EquipType.STICK:
                        GoodsButton[i].GetComponent<Image>().sprite = EquipStick[GlobalCtrl.dicEquipments[GlobalCtrl.player.listWeapon[i]].m_textureIndex];
                        break;
                    case GlobalCtrl.EquipType.SUPER:
                        GoodsButton[i].GetComponent<Image>().sprite = EquipSuper[GlobalCtrl.dicEquipments[GlobalCtrl.player.listWeapon[i]].m_textureIndex];
                        break;
                    default:
                        GoodsButton[i].gameObject.SetActive(false);
                        break;
                }
            }
            else
            {
                GoodsButton[i].gameObject.SetActive(false);
            }
        }
    }

    //！！更新显示！！
    void UpdateSelectInfo()
    {
        // Redraws the money line and the info panel for curSel, and as a side effect sets PriceVal
        // and the material names that ButtonBuyPress relies on; the welcome and success branches
        // return early and leave those fields as they were.
        if (GlobalCtrl.languageVer == 1)
        {
            //当前拥有金钱
            MoneyTxt.text = Convert.ToString("财富:$" + GlobalCtrl.player.money);
        }
        else if (GlobalCtrl.languageVer == 2)
        {
            //当前拥有金钱
            MoneyTxt.text = Convert.ToString("Wealth:$" + GlobalCtrl.player.money);
        }
        else if (GlobalCtrl.languageVer == 3)
        {
            //当前拥有金钱
            MoneyTxt.text = Convert.ToString("財富:$" + GlobalCtrl.player.money);
        }

        // With no selection the panel shows the welcome text and hides both the price and the
        // preview image.
        if (curSel == 0)
        {
            NotifyTxt.color = new Color(1, 1, 1, 1);
            //右下角信息
            if (GlobalCtrl.languageVer == 1)
            {
                ThingNameTxt.text = "欢迎光临";
                ThingDescriptTxt.text = GlobalCtrl.storeName;
                NotifyTxt.text = "武器的强化成功率取决于你的运气";
            }
            else if (GlobalCtrl.languageVer == 2)
            {
                ThingNameTxt.text = "Welcome to";
                ThingDescriptTxt.text = GlobalCtrl.storeNameEn;
                NotifyTxt.text = "The success rate of reinforcement depends on your luck.";
            }
            else if (GlobalCtrl.languageVer == 3)
            {
                ThingNameTxt.text = "歡迎光臨";
                ThingDescriptTxt.text = GlobalCtrl.storeNameFan;
                NotifyTxt.text = "武器的強化成功率取決於你的運氣";
            }

            //不显示图片
            descriptImage.gameObject.SetActive(false);
            //当前选择物品价格
            curPriceTxt.gameObject.SetActive(false);
            return;
        }

        //购入成功更新
        if (buySuccess)
        {
            // This branch runs only right after ButtonBuyPress has renamed the slot, so eq here is
            // the upgraded weapon; the flag is cleared first so the next refresh shows normal item
            // info.
            NotifyTxt.color = new Color(0, 1, 0, 1);
            //重置状态
            buySuccess = false;

            //更新 NotifyTxt
            Equipment eq = GlobalCtrl.dicEquipments[GlobalCtrl.player.listWeapon[curSel - 1]];
            if (GlobalCtrl.languageVer == 1)
            {
                ThingNameTxt.text = eq.m_name;
                ThingDescriptTxt.text = eq.m_description;
                NotifyTxt.text = "强化成功";
            }
            else if (GlobalCtrl.languageVer == 2)
            {
                ThingNameTxt.text = eq.m_nameEn;
                ThingDescriptTxt.text = eq.m_descriptionEn;
                NotifyTxt.text = "Reinforce successfully.";
            }
            else if (GlobalCtrl.languageVer == 3)
            {
                ThingNameTxt.text = eq.m_nameFan;
                ThingDescriptTxt.text = eq.m_descriptionFan;
                NotifyTxt.text = "強化成功";
            }

            return;
        }

        // Price is 5 percent of the equipment's price, truncated by the int cast: m_price 1000
        // gives 50, and m_price 1999 gives 99.95, which becomes 99.
        Equipment eqip = GlobalCtrl.dicEquipments[GlobalCtrl.player.listWeapon[curSel - 1]];
        //价格
        PriceVal = (int)(eqip.m_price * 0.05f);

        //当前选择物品价格
        curPriceTxt.gameObject.SetActive(true);
        // Green when the player can afford the price and red otherwise; this is only a hint,
        // because ButtonBuyPress compares money with PriceVal again.
        if (GlobalCtrl.player.money >= PriceVal)
        {
            curPriceTxt.GetComponent<Text>().color = new Color(0, 1, 0, 1);
        }
        else
        {
            curPriceTxt.GetComponent<Text>().color = new Color(1, 0, 0, 1);
        }

        //找材料
        if (eqip.m_battleType == GlobalCtrl.BattleType.METAL)
        {
            // The material follows the weapon's battle type; a type not listed here keeps the
            // names set by the previous selection.
            matName = "精炼石";
            matNameEn = "Titanium Ore";
            matNameFan = "精煉石";
        }
        else if (eqip.m_battleType == GlobalCtrl.BattleType.WOOD)
        {
            matName = "精灵石";
            matNameEn = "Fairy Gem";
            matNameFan = "精靈石";
        }
        else if (eqip.m_battleType == GlobalCtrl.BattleType.WATER)
        {
            matName = "水灵石";
            matNameEn = "Water Gem";
            matNameFan = "水靈石";
        }
        else if (eqip.m_battleType == GlobalCtrl.BattleType.FIRE)
        {
            matName = "火灵石";
            matNameEn = "Fire Gem";
            matNameFan = "火靈石";
        }
        else if (eqip.m_battleType == GlobalCtrl.BattleType.EARTH)
        {
            matName = "土灵石";
            matNameEn = "Earth Gem";
            matNameFan = "土靈石";
        }
        else if (eqip.m_battleType == GlobalCtrl.BattleType.THUNDER)
        {
            matName = "雷霆";
            matNameEn = "Thunder";
            matNameFan = "雷霆";
        }
        else if (eqip.m_battleType == GlobalCtrl.BattleType.DARK)
        {
            matName = "黑金";
            matNameEn = "Niello";
            matNameFan = "黑金";
        }

        bool found = false;
        // Scans exactly 25 ring slots for an exact match with matName, so the ring list needs at
        // least that many entries; nothing is removed here, only the notice colour changes.
        for (int i = 0; i < 25; i++)
        {
            if (GlobalCtrl.player.listRing[i] == matName)
            {
                found = true;
                break;
            }
        }

        if (found)
        {
            NotifyTxt.color = new Color(0, 1, 0, 1);
        }
        else
        {
            NotifyTxt.color = new Color(1, 0, 0, 1);
        }

        //右下角信息
        if (GlobalCtrl.languageVer == 1)
        {
            ThingNameTxt.text = eqip.m_name;
            ThingDescriptTxt.text = eqip.m_description;
            NotifyTxt.text = "强化材料:\n" + matName;
            curPriceTxt.text = Convert.ToString("价格:$" + PriceVal);
        }
        else if (GlobalCtrl.languageVer == 2)
        {
            ThingNameTxt.text = eqip.m_nameEn;
            ThingDescriptTxt.text = eqip.m_descriptionEn;
            NotifyTxt.text = "Requirement:\n" + matNameEn;
            curPriceTxt.text = Convert.ToString("Price:$" + PriceVal);
        }
        else if (GlobalCtrl.languageVer == 3)
        {
            ThingNameTxt.text = eqip.m_nameFan;
            ThingDescriptTxt.text = eqip.m_descriptionFan;
            NotifyTxt.text = "強化材料:\n" + matNameFan;
            curPriceTxt.text = Convert.ToString("价格:$" + PriceVal);
        }

        //显示图片
        descriptImage.gameObject.SetActive(true);
        // The preview reuses the selected button's sprite, which UpdateAllGoods must have set
        // beforehand.
        descriptImage.sprite = GoodsButton[curSel - 1].image.sprite;
    }

    /// <summary>
    /// Reinforce button: checks selection, grade, money and material in that order, then deducts
    /// the stored PriceVal and rolls for success; money and material are both spent whether the
    /// roll succeeds or fails.
    /// </summary>
    public void ButtonBuyPress()
    {
        //声音
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1);
        }

        // buyAble starts true and foundMat false, so a curSel outside 1 to 25 skips every check
        // and ends at the missing-material message.
        bool buyAble = true, foundMat = false;
        //无物品
        if (curSel == 0)
        {
            ThingNameTxt.text = string.Empty;
            ThingDescriptTxt.text = string.Empty;
            if (GlobalCtrl.languageVer == 1)
            {
                NotifyTxt.text = "请选择";
            }
            else if (GlobalCtrl.languageVer == 2)
            {
                NotifyTxt.text = "Please select one.";
            }
            else if (GlobalCtrl.languageVer == 3)
            {
                NotifyTxt.text = "請選擇";
            }
            return;
        }
        //判断
        else if (curSel >= 1 && curSel <= 25)
        {
            //R级不能强化
            string itemName = GlobalCtrl.player.listWeapon[curSel - 1];
            // Any capital R in the weapon name blocks reinforcement; a successful upgrade of a
            // name containing S turns its S into R, so R marks the last grade.
            if (itemName.Contains("R"))
            {
                NotifyTxt.color = new Color(1, 0, 0, 1);
                if (GlobalCtrl.languageVer == 1)
                {
                    NotifyTxt.text = "无法强化R级武器！";
                }
                else if (GlobalCtrl.languageVer == 2)
                {
                    NotifyTxt.text = "Can not reinforce R weapon.";
                }
                else if (GlobalCtrl.languageVer == 3)
                {
                    NotifyTxt.text = "無法強化R級武器！";
                }
                return;
            }

            //钱够不够
            if (GlobalCtrl.player.money < PriceVal)
            {
                // Money is compared with the PriceVal from the last full UpdateSelectInfo pass;
                // when it falls short the material scan is skipped, so nothing is consumed.
                buyAble = false;
            }//钱够
            else
            {
                //物品够不够
                for (int i = 0; i < 25; i++)
                {
                    if (GlobalCtrl.player.listRing[i] == matName)
                    {
                        // The first matching ring slot is emptied right away, before the roll, so
                        // the material is gone even when the upgrade fails.
                        GlobalCtrl.player.listRing[i] = string.Empty;
                        foundMat = true;
                        break;
                    }
                }
            }
        }//else if

        if (!buyAble)
        {
            NotifyTxt.color = new Color(1, 0, 0, 1);
            if (GlobalCtrl.languageVer == 1)
            {
                NotifyTxt.text = "钱不够！";
            }
            else if (GlobalCtrl.languageVer == 2)
            {
                NotifyTxt.text = "You don't have enough money!";
            }
            else if (GlobalCtrl.languageVer == 3)
            {
                NotifyTxt.text = "錢不夠！";
            }
            return;
        }

        // Reaching the deduction below requires both checks to pass, so money is only taken after
        // a material slot has been cleared.
        if (!foundMat)
        {
            NotifyTxt.color = new Color(1, 0, 0, 1);
            if (GlobalCtrl.languageVer == 1)
            {
                NotifyTxt.text = "没有强化材料！";
            }
            else if (GlobalCtrl.languageVer == 2)
            {
                NotifyTxt.text = "You don't have reinforcement material!";
            }
            else if (GlobalCtrl.languageVer == 3)
            {
                NotifyTxt.text = "沒有強化材料！";
            }
            return;
        }

        //买/减钱,减少物品
        GlobalCtrl.player.money -= PriceVal;

        //随机生成数字 与 幸运值比较
        int randInt = UnityEngine.Random.Range(1, 100);
        // The int overload of Range excludes its upper bound, so randInt is 1 to 99. With a luck
        // value of 30, rolls 1 to 29 succeed, which is 29 chances in 99. A luck value of 100 or
        // more always succeeds, and 1 or less never does.
        if (randInt < GlobalCtrl.player.GetLuckyVal())
        {
            //成功，增加道具并改变状态,更新Notify
            string itemName = GlobalCtrl.player.listWeapon[curSel - 1];
            // An upgrade works by renaming: a name without S gets S appended, and a name with S
            // has every S character replaced by R. For example, X becomes XS on the first success
            // and XR on the second, provided X itself holds neither letter.
            if (itemName.Contains("S"))
            {
                GlobalCtrl.player.listWeapon[curSel - 1] = itemName.Replace('S', 'R');
            }
            else
            {
                GlobalCtrl.player.listWeapon[curSel - 1] += "S";
            }
            // The success message is drawn by the UpdateSelectInfo call below, which reads and
            // clears this flag.
            buySuccess = true;
        }
        else
        {
            // On failure UpdateSelectInfo is not called, so the money line is refreshed directly
            // here to show the deducted amount.
            NotifyTxt.color = new Color(1, 0, 0, 1);
            Equipment eq = GlobalCtrl.dicEquipments[GlobalCtrl.player.listWeapon[curSel - 1]];
            if (GlobalCtrl.languageVer == 1)
            {
                NotifyTxt.text = "强化失败";
                MoneyTxt.text = Convert.ToString("财富:$" + GlobalCtrl.player.money);
            }
            else if (GlobalCtrl.languageVer == 2)
            {
                NotifyTxt.text = "Reinforce failed.";
                MoneyTxt.text = Convert.ToString("Wealth:$" + GlobalCtrl.player.money);
            }
            else if (GlobalCtrl.languageVer == 3)
            {
                NotifyTxt.text = "強化失敗";
                MoneyTxt.text = Convert.ToString("財富:$" + GlobalCtrl.player.money);
            }
            return;
        }

        //声音
        UpdateAllGoods();
        // UpdateAllGoods runs first so the renamed slot gets its new sprite, or is hidden if the
        // new name has no dictionary entry; UpdateSelectInfo then takes the success branch and
        // leaves PriceVal and the material names unchanged.
        UpdateSelectInfo();
        if (GlobalCtrl.playYX == 1)
        {
            // The store sound plays only on success; refusals and failures get just the click from
            // the start of the method.
            AudioCenter.PlaySound(GlobalCtrl.storeSound, GlobalCtrl.audioVolume, 0, 1, 1);
        }
    }

    /// <summary>
    /// Each slot handler plays the click, stores its own 1-based slot number in curSel and
    /// refreshes the panel; that number must match the button's index in GoodsButton plus one.
    /// </summary>
    public void ButtonGoods1Press()
    {
        //声音
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1);
        }
        curSel = 1;
        UpdateSelectInfo();
    }

    public void ButtonGoods2Press()
    {
        //声音
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1);
        }
        curSel = 2;
        UpdateSelectInfo();
    }

    public void ButtonGoods3Press()
    {
        //声音
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1);
        }
        curSel = 3;
        UpdateSelectInfo();
    }

    public void ButtonGoods4Press()
    {
        //声音
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1);
        }
        curSel = 4;
        UpdateSelectInfo();
    }

    public void ButtonGoods5Press()
    {
        //声音
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1);
        }
        curSel = 5;
        UpdateSelectInfo();
    }

    public void ButtonGoods6Press()
    {
        //声音
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1);
        }
        curSel = 6;
        UpdateSelectInfo();
    }

    public void ButtonGoods7Press()
    {
        //声音
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1);
        }
        curSel = 7;
        UpdateSelectInfo();
    }

    public void ButtonGoods8Press()
    {
        //声音
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1);
        }
        curSel = 8;
        UpdateSelectInfo();
    }

    public void ButtonGoods9Press()
    {
        //声音
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1);
        }
        curSel = 9;
        UpdateSelectInfo();
    }

    public void ButtonGoods10Press()
    {
        //声音
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1);
        }
        curSel = 10;
        UpdateSelectInfo();
    }

    public void ButtonGoods11Press()
    {
        //声音
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1);
        }
        curSel = 11;
        UpdateSelectInfo();
    }

    public void ButtonGoods12Press()
    {
        //声音
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1);
        }
        curSel = 12;
        UpdateSelectInfo();
    }

    public void ButtonGoods13Press()
    {
        //声音
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1);
        }
        curSel = 13;
        UpdateSelectInfo();
    }

    public void ButtonGoods14Press()
    {
        //声音
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1);
        }
        curSel = 14;
        UpdateSelectInfo();
    }

    public void ButtonGoods15Press()
    {
        //声音
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1);
        }
        curSel = 15;
        UpdateSelectInfo();
    }

    public void ButtonGoods16Press()
    {
        //声音
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1);
        }
        curSel = 16;
        UpdateSelectInfo();
    }

    public void ButtonGoods17Press()
    {
        //声音
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1);
        }
        curSel = 17;
        UpdateSelectInfo();
    }

    public void ButtonGoods18Press()
    {
        //声音
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1);
        }
        curSel = 18;
        UpdateSelectInfo();
    }

    public void ButtonGoods19Press()
    {
        //声音
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1);
        }
        curSel = 19;
        UpdateSelectInfo();
    }

    public void ButtonGoods20Press()
    {
        //声音
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1);
        }
        curSel = 20;
        UpdateSelectInfo();
    }

    public void ButtonGoods21Press()
    {
        //声音
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1);
        }
        curSel = 21;
        UpdateSelectInfo();
    }

    public void ButtonGoods22Press()
    {
        //声音
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1);
        }
        curSel = 22;
        UpdateSelectInfo();
    }

    public void ButtonGoods23Press()
    {
        //声音
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1);
        }
        curSel = 23;
        UpdateSelectInfo();
    }

    public void ButtonGoods24Press()
    {
        //声音
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1);
        }
        curSel = 24;
        UpdateSelectInfo();
    }

    /// <summary>
    /// Last slot handler; 25 is the highest value curSel can take, matching the 25 buttons and the
    /// 25 list slots scanned elsewhere.
    /// </summary>
    public void ButtonGoods25Press()
    {
        //声音
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1);
        }
        curSel = 25;
        UpdateSelectInfo();
    }
}
