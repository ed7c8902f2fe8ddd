/*
 * Shows a buy or sell dialog for the house in GlobalCtrl.selHouse and applies the trade to
 * GlobalCtrl.player. Start reads that house's HouseControl to fill in the name, the accept label
 * (buy when houseState is 0, sell otherwise) and a price with a daily-return text chosen by
 * houseType. ButtonAcceptPress reads the same house again, moves housePrize between player.money
 * and one of three houseMoney totals, flips houseState and swaps the red and blue scroll objects.
 * Every exit clears GlobalCtrl.isSetting and destroys the dialog, except a failed purchase, which
 * keeps it open.
 */
using UnityEngine;
using UnityEngine.UI;

public class HouseExchangeDlg : MonoBehaviour
{
    public Text HouseDescriptTxt;
    public Text HouseNameTxt;
    public Text ButtonAcceptTxt;
    public Text ButtonCancelTxt;

    // Use this for initialization
    void Start()
    {
        // GlobalCtrl.selHouse must be set and must carry a HouseControl before this dialog starts;
        // nothing here checks for null.
        HouseControl house = GlobalCtrl.selHouse.GetComponent<HouseControl>();

        if (GlobalCtrl.languageVer == 1)
        {
            HouseNameTxt.text = house.houseName;
            if (house.houseState == 0)
                ButtonAcceptTxt.text = "买入";
            else
                ButtonAcceptTxt.text = "卖出";

            ButtonCancelTxt.text = "取消";
            // A houseType outside 1 to 3 leaves the description as placed in the scene. The return
            // rates are display text only.
            if (house.houseType == 1)
                HouseDescriptTxt.text = "价值:\n$" + house.housePrize + "\n\n日收益率:\n10%";
            else if (house.houseType == 2)
                HouseDescriptTxt.text = "价值:\n$" + house.housePrize + "\n\n日收益率:\n0%至20%";
            else if (house.houseType == 3)
                HouseDescriptTxt.text = "价值:\n$" + house.housePrize + "\n\n日收益率:\n-10%至40%";
        }
        else if (GlobalCtrl.languageVer == 2)
        {
            HouseNameTxt.text = house.houseNameEn;
            if (house.houseState == 0)
                ButtonAcceptTxt.text = "Buy";
            else
                ButtonAcceptTxt.text = "Sell";

            ButtonCancelTxt.text = "Cancel";
            if (house.houseType == 1)
                HouseDescriptTxt.text = "Prize:\n$" + house.housePrize + "\n\nReturn per day:\n10%";
            else if (house.houseType == 2)
                HouseDescriptTxt.text = "Prize:\n$" + house.housePrize + "\n\nReturn per day:\n0% to 20%";
            else if (house.houseType == 3)
                HouseDescriptTxt.text = "Prize:\n$" + house.housePrize + "\n\nReturn per day:\n-10% to 40%";
        }
        else if (GlobalCtrl.languageVer == 3)
        {
            HouseNameTxt.text = house.houseNameFan;
            if (house.houseState == 0)
                ButtonAcceptTxt.text = "買入";
            else
                ButtonAcceptTxt.text = "賣出";

            ButtonCancelTxt.text = "取消";
            if (house.houseType == 1)
                HouseDescriptTxt.text = "價值:\n$" + house.housePrize + "\n\n日收益率:\n10%";
            else if (house.houseType == 2)
                HouseDescriptTxt.text = "價值:\n$" + house.housePrize + "\n\n日收益率:\n0%至20%";
            else if (house.houseType == 3)
                HouseDescriptTxt.text = "價值:\n$" + house.housePrize + "\n\n日收益率:\n-10%至40%";
        }

    }

    // Update is called once per frame
    void Update()
    {
        // Escape clears only isSetting, whereas both buttons also set isOutOfUIOrWalk.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (GlobalCtrl.playYX == 1)
                AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1.0f);//播放菜单音效

            Debug.Log("关");
            GlobalCtrl.isSetting = false;
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// 按了买入按钮
    /// </summary>
    public void ButtonAcceptPress()
    {
        if (GlobalCtrl.playYX == 1)
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1.0f);//播放菜单音效

        HouseControl house = GlobalCtrl.selHouse.GetComponent<HouseControl>();
        if (house.houseState == 0)
        {
            // Buying needs money at least equal to the price. With a 5000 price, 5000 passes and
            // leaves 0, while 4999 replaces the description with the message and keeps the dialog
            // open for another try or a cancel.
            if (GlobalCtrl.player.money < house.housePrize)
            {
                if (GlobalCtrl.languageVer == 1)
                {
                    HouseDescriptTxt.text = "你钱不够！";
                }
                else if (GlobalCtrl.languageVer == 2)
                {
                    HouseDescriptTxt.text = "You don't have enough money.";
                }
                else if (GlobalCtrl.languageVer == 3)
                {
                    HouseDescriptTxt.text = "你錢不夠！";
                }
                return;
            }
            // For example, money of 6000 and a type 1 house priced 5000 leave money at 1000 and
            // raise houseMoney1 by 5000.
            GlobalCtrl.player.money -= house.housePrize;
            if (house.houseType == 1)
                GlobalCtrl.player.houseMoney1 += house.housePrize;
            else if (house.houseType == 2)
                GlobalCtrl.player.houseMoney2 += house.housePrize;
            else if (house.houseType == 3)
                GlobalCtrl.player.houseMoney3 += house.housePrize;
            // The state and both scroll objects change together, so the house in the scene matches
            // the rule HouseControl.Start uses for its initial state.
            house.houseState = 1;
            house.scrollRed.SetActive(false);
            house.scrollBlue.SetActive(true);
        }
        else
        {
            // Selling refunds the full housePrize and removes it from the matching houseMoney
            // total, which exactly reverses a purchase.
            GlobalCtrl.player.money += house.housePrize;
            if (house.houseType == 1)
                GlobalCtrl.player.houseMoney1 -= house.housePrize;
            else if (house.houseType == 2)
                GlobalCtrl.player.houseMoney2 -= house.housePrize;
            else if (house.houseType == 3)
                GlobalCtrl.player.houseMoney3 -= house.housePrize;
            house.houseState = 0;
            house.scrollRed.SetActive(true);
            house.scrollBlue.SetActive(false);
        }
        GlobalCtrl.isSetting = false;
        GlobalCtrl.isOutOfUIOrWalk = true;
        Destroy(gameObject);
    }

    /// <summary>
    /// 按了取消按钮
    /// </summary>
    public void ButtonCancelPress()
    {
        if (GlobalCtrl.playYX == 1)
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1.0f);//播放菜单音效

        GlobalCtrl.isSetting = false;
        GlobalCtrl.isOutOfUIOrWalk = true;
        Destroy(gameObject);
    }
}
