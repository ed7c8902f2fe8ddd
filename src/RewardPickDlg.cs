/*
 * Shows the reward held in GlobalCtrl.selReward and lets the player take it or close the dialog.
 * Start sets the button labels for languageVer 1, 2 or 3, then fills in the name, description and
 * icon. It finds these by looking the reward name up in dicEquipments first and dicDrugs second.
 * Picking up writes the name into the first free slot of one of the player's 25-slot lists, or
 * adds one to a matching potion stack, then sets rewardState to 1 and destroys the dialog. A full
 * bag instead turns the two texts into a warning and keeps the dialog open, while Escape and
 * Cancel close it and clear the GlobalCtrl setting flags.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Public fields are serialized by Unity, so values set on the component replace the initializers
/// written here.
/// </summary>
public class RewardPickDlg : MonoBehaviour {
    public Text ThingNameTxt;
    public Text ThingDescriptTxt;

    public Text PickUpTxt;
    public Text CancelTxt;

    /// <summary>
    /// Made active only once the reward name is found in dicEquipments or dicDrugs, so an unknown
    /// name leaves it as it was.
    /// </summary>
    public Image descriptImage;

    /// <summary>
    /// 贴图
    /// </summary>
    public Sprite[] EquipSword = new Sprite[7];
    /// <summary>
    /// Each icon array is indexed by the item's m_textureIndex in UpdateSelectInfo, so an index at
    /// or past the array length throws IndexOutOfRangeException; the sizes here are only defaults
    /// until serialized arrays replace them.
    /// </summary>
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
    /// Potion icons use the same scheme: the array is picked by Drug.m_drugType and indexed by
    /// m_textureIndex.
    /// </summary>
    public Sprite[] DrugRed = new Sprite[15];
    public Sprite[] DrugBlue = new Sprite[20];
    public Sprite[] DrugGreen = new Sprite[17];
    public Sprite[] DrugPurple = new Sprite[15];
    public Sprite[] DrugYellow = new Sprite[15];
    public Sprite[] DrugSuper = new Sprite[12];

    // Use this for initialization
    void Start () {
        // For a languageVer other than 1, 2 or 3 the labels keep whatever text their Text
        // components already had.
        if (GlobalCtrl.languageVer == 1)
        {
            PickUpTxt.text = "捡起";
            CancelTxt.text = "取消";
        }
        else if (GlobalCtrl.languageVer == 2)
        {
            PickUpTxt.text = "Pick Up";
            CancelTxt.text = "Cancel";
        }
        else if (GlobalCtrl.languageVer == 3)
        {
            PickUpTxt.text = "撿起";
            CancelTxt.text = "取消";
        }

        // Called after the labels are set so the dialog opens already showing the reward;
        // GlobalCtrl.selReward must hold an object with a RewardControl before this runs.
        UpdateSelectInfo();
    }
	// Update is called once per frame
	void Update () {
        // Escape closes the dialog without taking the reward: it clears isSetting and
        // isStartSetting and destroys this object.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (GlobalCtrl.playYX == 1)
                AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);

            Debug.Log("关");
            GlobalCtrl.isSetting = false;
            GlobalCtrl.isStartSetting = false;
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// 按钮 确定
    /// </summary>
    public void ButtonPickUpPress()
    {
        if (GlobalCtrl.playYX == 1)
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);

        // Stays false when no slot was found, and that decides between closing the dialog and
        // showing the full-bag warning.
        bool succed = false;    // 标识是否成功添加
        RewardControl rewardCon = GlobalCtrl.selReward.GetComponent<RewardControl>();

        //装备
        if (GlobalCtrl.dicEquipments.ContainsKey(rewardCon.rewardName))
        {
            Equipment equ = GlobalCtrl.dicEquipments[rewardCon.rewardName];
            // The bag is chosen by Equipment.m_type, not by the icon category m_textureType, so
            // the two can differ; only these four types have a bag, and any other type leaves
            // succed false.
            if (equ.m_type == Equipment.EquipType.WEAPON)
            {
                // A slot counts as free when its stored name is not a key of dicEquipments, so an
                // empty or unknown name gets overwritten. Example: with listWeapon[0] to [2]
                // holding known names and [3] empty, the reward goes to index 3; with all 25 taken
                // the loop ends and succed stays false.
                for (int i = 0; i < 25; i++)
                {
                    if (!GlobalCtrl.dicEquipments.ContainsKey(GlobalCtrl.player.listWeapon[i]))
                    {
                        GlobalCtrl.player.listWeapon[i] = rewardCon.rewardName;
                        succed = true;
                        break;
                    }
                }
            }
            else if (equ.m_type == Equipment.EquipType.ARMOR)
            {
                // Same first-free-slot search as for weapons, over listArmor; shoes and rings
                // below work the same way on their own lists.
                for (int i = 0; i < 25; i++)
                {
                    if (!GlobalCtrl.dicEquipments.ContainsKey(GlobalCtrl.player.listArmor[i]))
                    {
                        GlobalCtrl.player.listArmor[i] = rewardCon.rewardName;
                        succed = true;
                        break;
                    }
                }
            }
            else if (equ.m_type == Equipment.EquipType.SHOES)
            {
                for (int i = 0; i < 25; i++)
                {
                    if (!GlobalCtrl.dicEquipments.ContainsKey(GlobalCtrl.player.listShoes[i]))
                    {
                        GlobalCtrl.player.listShoes[i] = rewardCon.rewardName;
                        succed = true;
                        break;
                    }
                }
            }
            else if (equ.m_type == Equipment.EquipType.RINGS)
            {
                for (int i = 0; i < 25; i++)
                {
                    if (!GlobalCtrl.dicEquipments.ContainsKey(GlobalCtrl.player.listRing[i]))
                    {
                        GlobalCtrl.player.listRing[i] = rewardCon.rewardName;
                        succed = true;
                        break;
                    }
                }
            }

            // Destroy takes effect at the end of the frame, so rewardCon is still used by the
            // mission check below. That check tests the rewardState of 1 set here.
            if (succed == true)
            {
                rewardCon.rewardState = 1;
                GlobalCtrl.isSetting = false;
                GlobalCtrl.isStartSetting = false;
                GlobalCtrl.isOutOfUIOrWalk = true;
                Destroy(gameObject);
            }
            else
            {
                // The dialog stays open and its title and description become a warning for the bag
                // that was full. An equipment type outside the four cases changes only the title,
                // because no switch case matches.
                if (GlobalCtrl.languageVer == 1)
                {
                    ThingNameTxt.text = "提示";
                    switch (equ.m_type)
                    {
                        case Equipment.EquipType.WEAPON:
                            ThingDescriptTxt.text = "武器背包已满";
                            break;
                        case Equipment.EquipType.ARMOR:
                            ThingDescriptTxt.text = "护甲背包已满";
                            break;
                        case Equipment.EquipType.SHOES:
                            ThingDescriptTxt.text = "鞋背包已满";
                            break;
                        case Equipment.EquipType.RINGS:
                            ThingDescriptTxt.text = "加强背包已满";
                            break;
                    }
                }
                else if (GlobalCtrl.languageVer == 2)
                {
                    ThingNameTxt.text = "Tips";
                    switch (equ.m_type)
                    {
                        case Equipment.EquipType.WEAPON:
                            ThingDescriptTxt.text = "Weapon bag is full.";
                            break;
                        case Equipment.EquipType.ARMOR:
                            ThingDescriptTxt.text = "Armor bag is full.";
                            break;
                        case Equipment.EquipType.SHOES:
                            ThingDescriptTxt.text = "Shoes bag is full.";
                            break;
                        case Equipment.EquipType.RINGS:
                            ThingDescriptTxt.text = "Enhance bag is full.";
                            break;
                    }
                }
                else if (GlobalCtrl.languageVer == 3)
                {
                    ThingNameTxt.text = "提示";
                    switch (equ.m_type)
                    {
                        case Equipment.EquipType.WEAPON:
                            ThingDescriptTxt.text = "武器背包已滿";
                            break;
                        case Equipment.EquipType.ARMOR:
                            ThingDescriptTxt.text = "護甲背包已滿";
                            break;
                        case Equipment.EquipType.SHOES:
                            ThingDescriptTxt.text = "鞋背包已滿";
                            break;
                        case Equipment.EquipType.RINGS:
                            ThingDescriptTxt.text = "加強背包已滿";
                            break;
                    }
                }
            }
        }

        //药品
        else if (GlobalCtrl.dicDrugs.ContainsKey(rewardCon.rewardName))
        {
            Drug dr = GlobalCtrl.dicDrugs[rewardCon.rewardName];
            // Stacking comes first: if any slot already holds this name its count rises by one and
            // no new slot is used. For example, listDrug[5] holding it with listDrugNum[5] at 3
            // becomes 4.
            for (int i = 0; i < 25; i++)
            {
                if (GlobalCtrl.player.listDrug[i] == rewardCon.rewardName)
                {
                    GlobalCtrl.player.listDrugNum[i] += 1;
                    succed = true;
                    break;
                }
            }
            // Only when no stack exists is a new slot taken: the first slot whose name is not a
            // key of dicDrugs, with its count started at 1.
            if (!succed)
            {
                //添加药品
                for (int i = 0; i < 25; i++)
                {
                    if (!GlobalCtrl.dicDrugs.ContainsKey(GlobalCtrl.player.listDrug[i]))
                    {
                        GlobalCtrl.player.listDrug[i] = rewardCon.rewardName;
                        GlobalCtrl.player.listDrugNum[i] = 1;
                        succed = true;
                        break;
                    }
                }
            }

            if (succed == true)
            {
                rewardCon.rewardState = 1;
                GlobalCtrl.isSetting = false;
                GlobalCtrl.isStartSetting = false;
                GlobalCtrl.isOutOfUIOrWalk = true;
                Destroy(gameObject);
            }
            else
            {
                // Reached only when no slot holds this potion and all 25 slots hold known drug
                // names.
                if(GlobalCtrl.languageVer == 1)
                {
                    ThingNameTxt.text = "提示";
                    ThingDescriptTxt.text = "药品背包已满";
                }
                else if (GlobalCtrl.languageVer == 2)
                {
                    ThingNameTxt.text = "Tips";
                    ThingDescriptTxt.text = "Drug bag is full.";
                }
                else if (GlobalCtrl.languageVer == 3)
                {
                    ThingNameTxt.text = "提示";
                    ThingDescriptTxt.text = "藥品背包已滿";
                }
            }
        }

        //任务道具拾取后更新任务状态
        if (rewardCon.rewardState == 1 && GlobalCtrl.dicMission.ContainsKey(rewardCon.missionName))
        {
            // Runs after either branch, and also when the name was in neither dictionary.
            // missionName must be a key of dicMissionState as well as dicMission, since it is
            // indexed directly. Only state 1 moves to 2; any other state is left unchanged.
            if(GlobalCtrl.dicMissionState[rewardCon.missionName] == 1)
            {
                GlobalCtrl.dicMissionState[rewardCon.missionName] = 2;
            }
        }
    }

    /// <summary>
    /// 取消
    /// </summary>
    public void ButtonCancelPress()
    {
        if (GlobalCtrl.playYX == 1)
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);

        // Clears the same flags as Escape and also sets isOutOfUIOrWalk to true, as a successful
        // pick-up does.
        Debug.Log("关");
        GlobalCtrl.isSetting = false;
        GlobalCtrl.isStartSetting = false;
        GlobalCtrl.isOutOfUIOrWalk = true;
        Destroy(gameObject);
    }

    /// <summary>
    /// 更新物品选择信息
    /// </summary>
    private void UpdateSelectInfo()
    {
        // Equipment is looked up before drugs, in the same order as ButtonPickUpPress, so a name
        // found in both dictionaries is shown and stored as equipment. A name in neither leaves
        // the texts and image untouched.
        RewardControl rewardCon = GlobalCtrl.selReward.GetComponent<RewardControl>();
        //如果是装备
        if (GlobalCtrl.dicEquipments.ContainsKey(rewardCon.rewardName))
        {
            Equipment equip = GlobalCtrl.dicEquipments[rewardCon.rewardName];
            //描述文字
            if (GlobalCtrl.languageVer == 1)
            {
                ThingNameTxt.text = equip.m_name;
                ThingDescriptTxt.text = equip.m_description;
            }
            else if (GlobalCtrl.languageVer == 2)
            {
                ThingNameTxt.text = equip.m_nameEn;
                ThingDescriptTxt.text = equip.m_descriptionEn;
            }
            else if (GlobalCtrl.languageVer == 3)
            {
                ThingNameTxt.text = equip.m_nameFan;
                ThingDescriptTxt.text = equip.m_descriptionFan;
            }
            //描述贴图
            descriptImage.gameObject.SetActive(true);
            // The image is made active before its sprite is chosen, so an m_textureType matching
            // none of these cases shows the image with whatever sprite it already had.
            if (equip.m_textureType == GlobalCtrl.EquipType.SWORD)
            {
                descriptImage.sprite = EquipSword[equip.m_textureIndex];
            }
            else if (equip.m_textureType == GlobalCtrl.EquipType.AXE)
            {
                descriptImage.sprite = EquipAxe[equip.m_textureIndex];
            }
            else if (equip.m_textureType == GlobalCtrl.EquipType.HAMMER)
            {
                descriptImage.sprite = EquipHammer[equip.m_textureIndex];
            }
            else if (equip.m_textureType == GlobalCtrl.EquipType.KNIFE)
            {
                descriptImage.sprite = EquipKnife[equip.m_textureIndex];
            }
            else if (equip.m_textureType == GlobalCtrl.EquipType.STICK)
            {
                descriptImage.sprite = EquipStick[equip.m_textureIndex];
            }
            else if (equip.m_textureType == GlobalCtrl.EquipType.ARMOR)
            {
                descriptImage.sprite = EquipArmor[equip.m_textureIndex];
            }
            else if (equip.m_textureType == GlobalCtrl.EquipType.CLOAK)
            {
                descriptImage.sprite = EquipCloak[equip.m_textureIndex];
            }
            else if (equip.m_textureType == GlobalCtrl.EquipType.SHOES)
            {
                descriptImage.sprite = EquipShoes[equip.m_textureIndex];
            }
            else if (equip.m_textureType == GlobalCtrl.EquipType.BELT)
            {
                descriptImage.sprite = EquipBelt[equip.m_textureIndex];
            }
            else if (equip.m_textureType == GlobalCtrl.EquipType.BOOK)
            {
                descriptImage.sprite = EquipBook[equip.m_textureIndex];
            }
            else if (equip.m_textureType == GlobalCtrl.EquipType.BRACER)
            {
                descriptImage.sprite = EquipBracer[equip.m_textureIndex];
            }
            else if (equip.m_textureType == GlobalCtrl.EquipType.GLOVE)
            {
                descriptImage.sprite = EquipGlove[equip.m_textureIndex];
            }
            else if (equip.m_textureType == GlobalCtrl.EquipType.HALMET)
            {
                descriptImage.sprite = EquipHalmet[equip.m_textureIndex];
            }
            else if (equip.m_textureType == GlobalCtrl.EquipType.NECKLACE)
            {
                descriptImage.sprite = EquipNecklace[equip.m_textureIndex];
            }
            else if (equip.m_textureType == GlobalCtrl.EquipType.RING)
            {
                descriptImage.sprite = EquipRing[equip.m_textureIndex];
            }
            else if (equip.m_textureType == GlobalCtrl.EquipType.SHIELD)
            {
                descriptImage.sprite = EquipShield[equip.m_textureIndex];
            }
            else if (equip.m_textureType == GlobalCtrl.EquipType.SHOULDER)
            {
                descriptImage.sprite = EquipShoulder[equip.m_textureIndex];
            }
            else if (equip.m_textureType == GlobalCtrl.EquipType.REINFORCE)
            {
                descriptImage.sprite = EquipReinforce[equip.m_textureIndex];
            }
            else if (equip.m_textureType == GlobalCtrl.EquipType.SUPER)
            {
                descriptImage.sprite = EquipSuper[equip.m_textureIndex];
            }
            else if (equip.m_textureType == GlobalCtrl.EquipType.MISSION)
            {
                descriptImage.sprite = EquipMission[equip.m_textureIndex];
            }
        }

        //如果是药品
        else if (GlobalCtrl.dicDrugs.ContainsKey(rewardCon.rewardName))
        {
            Drug drug = GlobalCtrl.dicDrugs[rewardCon.rewardName];
            //名称描述
            if (GlobalCtrl.languageVer == 1)
            {
                ThingNameTxt.text = drug.m_name;
                ThingDescriptTxt.text = drug.m_description;
            }
            else if (GlobalCtrl.languageVer == 2)
            {
                ThingNameTxt.text = drug.m_nameEn;
                ThingDescriptTxt.text = drug.m_descriptionEn;
            }
            else if (GlobalCtrl.languageVer == 3)
            {
                ThingNameTxt.text = drug.m_nameFan;
                ThingDescriptTxt.text = drug.m_descriptionFan;
            }
            //小图像
            descriptImage.gameObject.SetActive(true);
            // An m_drugType matching none of these cases likewise leaves the previous sprite in
            // place.
            if (drug.m_drugType == GlobalCtrl.DrugType.RED)
            {
                descriptImage.sprite = DrugRed[drug.m_textureIndex];
            }
            else if (drug.m_drugType == GlobalCtrl.DrugType.GREEN)
            {
                descriptImage.sprite = DrugGreen[drug.m_textureIndex];
            }
            else if (drug.m_drugType == GlobalCtrl.DrugType.BLUE)
            {
                descriptImage.sprite = DrugBlue[drug.m_textureIndex];
            }
            else if (drug.m_drugType == GlobalCtrl.DrugType.PURPLE)
            {
                descriptImage.sprite = DrugPurple[drug.m_textureIndex];
            }
            else if (drug.m_drugType == GlobalCtrl.DrugType.YELLOW)
            {
                descriptImage.sprite = DrugYellow[drug.m_textureIndex];
            }
            else if (drug.m_drugType == GlobalCtrl.DrugType.SUPER)
            {
                descriptImage.sprite = DrugSuper[drug.m_textureIndex];
            }
        }
    }
}
