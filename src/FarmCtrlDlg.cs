/*
 * Runs the farm dialog for the plot held in GlobalCtrl.selFarm. Start copies that plot's FarmIndex
 * and then fills the labels, the three crop slots and the info panel. The crop buttons set curSel
 * (1 to 3, with 0 meaning nothing chosen) and refresh the panel. The plant button checks the
 * chosen crop's price against GlobalCtrl.player.money, deducts it, and raises buySuccess so the
 * next panel refresh can show a success message. Every visible string depends on
 * GlobalCtrl.languageVer, and both Escape and the close button destroy the dialog and reset the
 * GlobalCtrl setting flags.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

// 该脚本用来控制农场界面的实现
public class FarmCtrlDlg : MonoBehaviour
{
    public Text ThingNameTxt;
    public Text ThingDescriptTxt;

    public int FarmIndex;
    /// <summary>
    /// Slot i shows the crop named GlobalCtrl.cropsName[i]; the array needs three entries, since
    /// UpdateAllGoods indexes 0 to 2.
    /// </summary>
    public Button[] CropsButton = new Button[3];
    public Text ButtonPlantTxt;
    public Text ButtonWaterTxt;
    public Text ButtonDisinsectTxt;
    public Text ButtonHarvestTxt;
    public Text ButtonCloseTxt;
    public Text[] PriceTxt = new Text[3];
    public Button ButtonWater;
    public Button ButtonDisinsect;
    public Button ButtonHarvest;

    /// <summary>
    /// Price of the plot; the purchase tip in UpdateSelectInfo writes the same 500 as literal text,
    /// so changing this value alone leaves the tip as it is.
    /// </summary>
    private int FarmPrice = 500;

    public Text MoneyTxt;
    public Text ValueTxt;

    public Text storeNameTxt;

    /// <summary>
    /// Indexed by a crop's m_textureIndex, which runs 0 to 4 in the catalogue, so five sprites are
    /// needed, in catalogue order.
    /// </summary>
    public Sprite[] CropsAll = new Sprite[5];

    /// <summary>
    /// 0 means no crop chosen; 1 to 3 name a slot, which is read as cropsName[curSel - 1].
    /// </summary>
    private int curSel;

    /// <summary>
    /// Set by a completed purchase and cleared by UpdateSelectInfo only on the path that prints the
    /// success message.
    /// </summary>
    private bool buySuccess;

    // Start is called before the first frame update
    void Start()
    {
        // GlobalCtrl.selFarm must point at an object carrying FarmCtrl before this dialog starts;
        // its FarmIndex selects the GlobalCtrl.player.listFarm entry used everywhere below.
        FarmCtrl farmObj = GlobalCtrl.selFarm.GetComponent<FarmCtrl>();
        FarmIndex = farmObj.FarmIndex;

        curSel = 0;

        // Fixed labels come first, then the crop slots, then the panel that depends on ownership,
        // planting and selection.
        UpdateAllText();
        UpdateAllGoods();
        UpdateSelectInfo();
    }

    // Update is called once per frame
    void Update()
    {
        // Escape closes the dialog like ButtonQuitPress but leaves GlobalCtrl.isOutOfUIOrWalk
        // untouched.
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            // 播放退出按钮音乐
            if(GlobalCtrl.playYX == 1)
            {
                AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1);
            }
            Debug.Log("关");
            GlobalCtrl.isSetting = false;
            GlobalCtrl.isStartSetting = false;
            // Destroys the whole dialog object; Unity completes the destruction after the current
            // frame's update.
            Destroy(gameObject);
        }
    }
    // 退出按键响应
    public void ButtonQuitPress()
    {
        // 播放退出按钮音乐
        if(GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1);
        }
        Debug.Log("关");
        GlobalCtrl.isSetting = false;
        GlobalCtrl.isStartSetting = false;
        GlobalCtrl.isOutOfUIOrWalk = true;
        Destroy(gameObject);
    }

    // 更新所有文本
    void UpdateAllText()
    {
        // The water, disinsect and harvest buttons are hidden unless the plot is owned (m_owner 1)
        // and planted (m_farming 1); nothing in this class shows them again.
        if(GlobalCtrl.player.listFarm[FarmIndex].m_owner == 0 || GlobalCtrl.player.listFarm[FarmIndex].m_farming == 0)
        {
            ButtonWater.gameObject.SetActive(false);
            ButtonDisinsect.gameObject.SetActive(false);
            ButtonHarvest.gameObject.SetActive(false);
        }
        // languageVer 1 is simplified Chinese, 2 English and 3 traditional Chinese; any other
        // value leaves every label as it was. On an unowned plot the plant button is relabelled as
        // a buy button.
        if(GlobalCtrl.languageVer == 1 )
        {
            storeNameTxt.text = "农场";
            ButtonPlantTxt.text = "种植";
            if(GlobalCtrl.player.listFarm[FarmIndex].m_owner == 0)
            {
                ButtonPlantTxt.text = "买";
            }
            ButtonWaterTxt.text = "浇水";
            ButtonDisinsectTxt.text = "除虫";
            ButtonHarvestTxt.text = "收割";
            ButtonCloseTxt.text = "关闭";
        }
        else if(GlobalCtrl.languageVer == 2)
        {
            storeNameTxt.text = "Farming";
            ButtonPlantTxt.text = "Plant";
            if(GlobalCtrl.player.listFarm[FarmIndex].m_owner == 0)
            {
                ButtonPlantTxt.text = "Buy";
            }
            ButtonWaterTxt.text = "Water";
            ButtonDisinsectTxt.text = "Disinsect";
            ButtonHarvestTxt.text = "Harvest";
            ButtonCloseTxt.text = "Close";
        }
        else if(GlobalCtrl.languageVer == 3)
        {
            storeNameTxt.text = "農場";
            ButtonPlantTxt.text = "種植";
            if(GlobalCtrl.player.listFarm[FarmIndex].m_owner == 0)
            {
                ButtonPlantTxt.text = "買";
            }
            ButtonWaterTxt.text = "澆水";
            ButtonDisinsectTxt.text = "除蟲";
            ButtonHarvestTxt.text = "收割";
            ButtonCloseTxt.text = "關閉";
        }
    }
    // 更新所有物品
    void UpdateAllGoods()
    {
        // Example: if cropsName[0] is the carrot key, slot 0 shows "$100" and sprite CropsAll[0].
        // A name missing from dicCrops hides both the button and its price, so that slot cannot be
        // picked.
        for(int i=0; i<3; i++)
        {
            if(GlobalCtrl.dicCrops.ContainsKey(GlobalCtrl.cropsName[i]))
            {
                CropsButton[i].gameObject.SetActive(true);
                PriceTxt[i].gameObject.SetActive(true);
                PriceTxt[i].text = Convert.ToString("$" + GlobalCtrl.dicCrops[GlobalCtrl.cropsName[i]].m_price);
                CropsButton[i].GetComponent<Image>().sprite = CropsAll[GlobalCtrl.dicCrops[GlobalCtrl.cropsName[i]].m_textureIndex];
            }
            else
            {
                CropsButton[i].gameObject.SetActive(false);
                PriceTxt[i].gameObject.SetActive(false);
            }
        }
    }
    // 更新选项信息
    void UpdateSelectInfo()
    {
        if(GlobalCtrl.languageVer == 1)
        {
            // The wealth line is refreshed on every call, before any of the early returns below.
            MoneyTxt.text = Convert.ToString("财富:$" + GlobalCtrl.player.money);
        }
        else if(GlobalCtrl.languageVer == 2)
        {
            MoneyTxt.text = Convert.ToString("Wealth:$" + GlobalCtrl.player.money);
        }
        else if(GlobalCtrl.languageVer == 3)
        {
            MoneyTxt.text = Convert.ToString("財富:$" + GlobalCtrl.player.money);
        }
        // On an unowned plot this shows the purchase tip and returns, so no later branch runs,
        // including the success message.
        if(GlobalCtrl.player.listFarm[FarmIndex].m_owner == 0)
        {
            ValueTxt.text = string.Empty;
            if(GlobalCtrl.languageVer == 1)
            {
                ThingNameTxt.text = "提示";
                ThingDescriptTxt.text = "你可以花费$500购买该农场";
            }
            else if(GlobalCtrl.languageVer == 2)
            {
                ThingNameTxt.text = "Tips";
                ThingDescriptTxt.text = "You can spend $500 to buy this farm.";
            }
            else if(GlobalCtrl.languageVer == 3)
            {
                ThingNameTxt.text = "提示";
                ThingDescriptTxt.text = "你可以花費$500購買該農場";
            }
            return;
        }
        // On an owned but unplanted plot this shows the planting hint and returns.
        if(GlobalCtrl.player.listFarm[FarmIndex].m_farming == 0)
        {
            ValueTxt.text = string.Empty;
            if(GlobalCtrl.languageVer == 1)
            {
                ThingNameTxt.text = "提示";
                ThingDescriptTxt.text = "选择一种作物进行种植";
            }
            else if(GlobalCtrl.languageVer == 2)
            {
                ThingNameTxt.text = "Tips";
                ThingDescriptTxt.text = "Choose one crop to plant.";
            }
            else if(GlobalCtrl.languageVer == 3)
            {
                ThingNameTxt.text = "提示";
                ThingDescriptTxt.text = "選擇一種作物進行種植";
            }
            return;
        }
        // With no crop selected, the panel keeps whatever description it showed before.
        if(curSel == 0)
        {
            return;
        }
        if(buySuccess)
        {
            // Clearing the flag here makes the message appear once; a later crop selection does
            // not repeat it.
            buySuccess = false;

            if(GlobalCtrl.languageVer == 1)
            {
                ThingNameTxt.text = string.Empty;
                ThingDescriptTxt.text = "购买成功";
                // storeType 6 swaps the wording for a learning message.
                if(GlobalCtrl.storeType == 6)
                {
                    ThingDescriptTxt.text = "学习成功";
                }
            }
            else if(GlobalCtrl.languageVer == 2)
            {
                ThingNameTxt.text = string.Empty;
                ThingDescriptTxt.text = "Buy successfully.";
                if(GlobalCtrl.storeType == 6)
                {
                    ThingDescriptTxt.text = "Learn successfully.";
                }
            }
            else if(GlobalCtrl.languageVer == 3)
            {
                ThingNameTxt.text = string.Empty;
                ThingDescriptTxt.text = "購買成功";
                if(GlobalCtrl.storeType == 6)
                {
                    ThingDescriptTxt.text = "學習成功";
                }
            }
        }
    }

    // 功能响应

    // 按下种植按键响应
    public void ButtonPlantPress()
    {
        // 播放种植按钮音乐
        if(GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1);
        }
        // On an unowned plot the button buys the plot for FarmPrice. On an owned one it plants the
        // chosen crop; without a selection, only a prompt is shown and no money changes.
        FarmInfo farm = GlobalCtrl.player.listFarm[FarmIndex];
        if(curSel == 0 && farm.m_owner == 1)
        {
            if(GlobalCtrl.languageVer == 1)
            {
                ThingNameTxt.text = string.Empty;
                ThingDescriptTxt.text = "请选择";
            }
            else if(GlobalCtrl.languageVer == 2)
            {
                ThingNameTxt.text = string.Empty;
                ThingDescriptTxt.text = "Please select one.";
            }
            else if(GlobalCtrl.languageVer == 3)
            {
                ThingNameTxt.text = string.Empty;
                ThingDescriptTxt.text = "請選擇";
            }
            return;
        }
        else
        {
            int price = FarmPrice;
            if(farm.m_owner == 1)
            {
                // The dictionary indexer throws if the name is absent; UpdateAllGoods hides such
                // slots, so their buttons cannot be pressed to set curSel.
                price = GlobalCtrl.dicCrops[GlobalCtrl.cropsName[curSel-1]].m_price;
            }
            // Example: with money 150 and a price of 200, the not-enough message shows and nothing
            // is deducted; with money 250, money drops to 50.
            if(GlobalCtrl.player.money < price)
            {
                if(GlobalCtrl.languageVer == 1)
                {
                    ThingNameTxt.text = "提示";
                    ThingDescriptTxt.text = "钱不够！";
                }
                else if(GlobalCtrl.languageVer == 2)
                {
                    ThingNameTxt.text = "Tips";
                    ThingDescriptTxt.text = "You don't have enough money!";
                }
                else if(GlobalCtrl.languageVer == 3)
                {
                    ThingNameTxt.text = "提示";
                    ThingDescriptTxt.text = "錢不夠！";
                }
                return;
            }
            GlobalCtrl.player.money -= price;
            if(farm.m_owner == 0)
            {
                farm.m_owner = 1;
            }
            else
            {
                farm.m_farming = 1;
                farm.m_plantTime = GlobalCtrl.gameTime;
            }
        }
        // Reached only after a deduction. UpdateSelectInfo then shows the reduced wealth and, on an
        // owned and planted plot with a crop chosen, the success message.
        buySuccess = true;
        UpdateAllGoods();
        UpdateSelectInfo();
        // 播放购买按钮音乐
        if(GlobalCtrl.playYX == 1)
        {
            // The store sound plays after the panel refresh, on top of the menu sound played on
            // entry.
            AudioCenter.PlaySound(GlobalCtrl.storeSound, GlobalCtrl.audioVolume, 0, 1);
        }
    }
    // 按下种子1按键响应
    public void ButtonCrop1Press()
    {
        // 播放选择按钮音乐
        if(GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1);
        }
        // Slot 1 maps to cropsName[0]; choosing a slot only records it and refreshes the panel,
        // and it costs nothing.
        curSel = 1;
        UpdateSelectInfo();
    }
    // 按下种子2按键响应
    public void ButtonCrop2Press()
    {
        // 播放选择按钮音乐
        if(GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1);
        }
        curSel = 2;
        UpdateSelectInfo();
    }
    // 按下种子3按键响应
    public void ButtonCrop3Press()
    {
        // 播放选择按钮音乐
        if(GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1);
        }
        curSel = 3;
        UpdateSelectInfo();
    }
}
