/*
 * Runs a travel-desk panel that charges a fare and sends the player to a chosen city scene. Start
 * fixes the fare from the party size, then fills every label in the active language. The six
 * destination buttons set curSel and refresh the description and highlight. ButtonGoPress checks
 * the fare, deducts it and writes the target scene and spawn position into SceneCtrl. It then
 * saves and loads the new scene, while Escape or the quit button just close the panel. All game
 * state is read from and written to static fields on GlobalCtrl and SceneCtrl.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Airport : MonoBehaviour
{
    public GameObject loadingUI;

    public Text[] DestinationTxt = new Text[6];
    public Text ThingNameTxt;
    public Text ThingDescriptTxt;
    public Text ButtonGoTxt;
    public Text MoneyTxt;
    public Text curPriceTxt;
    public Text storeNameTxt;
    public Text titleTxt;

    private float discount = 1.0f;
    /// <summary>
    /// Base fare of 30, raised once in Start, so it stays fixed for as long as this panel exists.
    /// </summary>
    private int price = 30;
    /// <summary>
    /// 0 means no destination picked yet, and 1 to 6 select DestinationTxt[curSel - 1].
    /// </summary>
    private int curSel = 0;

    private void Start()
    {
        // Only the first two companion slots are checked, each adding 30, so the fare is 30, 60 or
        // 90 (for example, one companion gives 30 + 30 = 60).
        for (int i = 0; i < 2; i++)
        {
            if (GlobalCtrl.player.listFriend[i] != null)
            {
                price = price + 30;
            }
        }

        // UpdateAllText must run before UpdateDescriptInfo, because the description copies the
        // destination label text that this call writes.
        UpdateAllText();
        UpdateDescriptInfo();
    }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Every click sound in this class is gated by the same GlobalCtrl.playYX == 1 check.
            if (GlobalCtrl.playYX == 1)
            {
                AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1.0f);
            }

            Debug.Log("关");
            // Clears the same flags as ButtonQuitPress but leaves GlobalCtrl.isOutOfUIOrWalk
            // untouched.
            GlobalCtrl.isSetting = false;
            GlobalCtrl.isStartSetting = false;

            Destroy(gameObject);
        }
    }

    #region 更新函数
    //更新各种text
    void UpdateAllText()
    {
        // The price turns green when the player can afford it and red otherwise. It is set only
        // here, so it is not recolored after money changes.
        if (GlobalCtrl.player.money >= price)
        {
            curPriceTxt.color = new Color(0f, 1f, 0f, 1f);
        }
        else
        {
            curPriceTxt.color = new Color(1f, 0f, 0f, 1f);
        }

        // Each languageVer value 1, 2 or 3 picks its own label set, and any other value leaves the
        // labels as they were in the editor.
        if (GlobalCtrl.languageVer == 1)
        {
            MoneyTxt.text = System.Convert.ToString("财富:$" + GlobalCtrl.player.money);
            curPriceTxt.text = System.Convert.ToString("价格:$" + price);
            storeNameTxt.text = GlobalCtrl.storeName;
            ButtonGoTxt.text = "出发";
            titleTxt.text = "目的地";
            for (int i = 0; i < 6; i++)
            {
                DestinationTxt[i].text = GlobalCtrl.destinationName[i];
            }
        }
        else if (GlobalCtrl.languageVer == 2)
        {
            MoneyTxt.text = System.Convert.ToString("Wealth:$" + GlobalCtrl.player.money);
            curPriceTxt.text = System.Convert.ToString("Price:$" + price);
            storeNameTxt.text = GlobalCtrl.storeNameEn;
            ButtonGoTxt.text = "Go";
            titleTxt.text = "Destination";
            for (int i = 0; i < 6; i++)
            {
                DestinationTxt[i].text = GlobalCtrl.destinationNameEn[i];
            }
        }
        else if (GlobalCtrl.languageVer == 3)
        {
            MoneyTxt.text = System.Convert.ToString("財富:$" + GlobalCtrl.player.money);
            curPriceTxt.text = System.Convert.ToString("價格:$" + price);
            storeNameTxt.text = GlobalCtrl.storeNameFan;
            ButtonGoTxt.text = "出發";
            titleTxt.text = "目的地";
            for (int i = 0; i < 6; i++)
            {
                DestinationTxt[i].text = GlobalCtrl.destinationNameFan[i];
            }
        }
    }

    void UpdateDescriptInfo()
    {
        // With nothing selected, a welcome prompt is shown instead of a destination.
        if (curSel == 0)
        {
            if (GlobalCtrl.languageVer == 1)
            {
                ThingNameTxt.text = "欢迎光临";
                ThingDescriptTxt.text = "请选择您的目的地";
            }
            else if (GlobalCtrl.languageVer == 2)
            {
                ThingNameTxt.text = "Welcome";
                ThingDescriptTxt.text = "Please choose your destination.";
            }
            else if (GlobalCtrl.languageVer == 3)
            {
                ThingNameTxt.text = "歡迎光臨";
                ThingDescriptTxt.text = "請選擇您的目的地";
            }
        }
        else
        {
            if (GlobalCtrl.languageVer == 1)
            {
                ThingNameTxt.text = "目的地";
            }
            else if (GlobalCtrl.languageVer == 2)
            {
                ThingNameTxt.text = "Destination";
            }
            else if (GlobalCtrl.languageVer == 3)
            {
                ThingNameTxt.text = "目的地";
            }
            // Shows the label already on the selected button, so the description is always in the
            // same language as the list.
            ThingDescriptTxt.text = DestinationTxt[curSel - 1].text;
        }

        for (int i = 0; i < 6; i++)
        {
            // When curSel is 0 the target index is -1, so every entry is painted white and none is
            // highlighted.
            if (i == curSel - 1)
            {
                DestinationTxt[i].color = new Color(0f, 1f, 0f, 1f);
            }
            else
            {
                DestinationTxt[i].color = new Color(1f, 1f, 1f, 1f);
            }
        }
    }
    #endregion

    #region 界面切换
    /// <summary>
    /// 按钮监听函数
    /// </summary>
    public void ButtonQuitPress()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1.0f);
        }

        Debug.Log("关");
        GlobalCtrl.isSetting = false;
        GlobalCtrl.isStartSetting = false;
        GlobalCtrl.isOutOfUIOrWalk = true;

        Destroy(gameObject);
    }

    /// <summary>
    /// 按钮监听函数
    /// </summary>
    public void ButtonGoPress()
    {
        // Returns before the click sound plays, so pressing Go with nothing selected is silent and
        // does nothing.
        if (curSel == 0)
        {
            return;
        }

        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1.0f);
        }

        // On a shortfall, only the description area changes to a warning, and money and the
        // selection stay as they were.
        if (GlobalCtrl.player.money < price)
        {
            if (GlobalCtrl.languageVer == 1)
            {
                ThingNameTxt.text = "提示";
                ThingDescriptTxt.text = "钱不够！";
            }
            else if (GlobalCtrl.languageVer == 2)
            {
                ThingNameTxt.text = "Tips";
                ThingDescriptTxt.text = "You don't have enough money!";
            }
            else if (GlobalCtrl.languageVer == 3)
            {
                ThingNameTxt.text = "提示";
                ThingDescriptTxt.text = "錢不夠！";
            }

            return;
        }

        // Money is deducted before the saves below, so the saved game already holds the reduced
        // amount.
        GlobalCtrl.player.money = GlobalCtrl.player.money - price;

        //传送过去
        string newSceneName = string.Empty;
        Vector3 pos = new Vector3(); ;
        // Matching always uses the Simplified-name list destinationName, whatever the display
        // language. Each known name maps to a scene name and a spawn position in that scene.
        if (GlobalCtrl.destinationName[curSel - 1] == "大都市")
        {
            newSceneName = "03CentralCity";
            pos.Set(114.0f, 0.1f, 92.0f);
        }
        else if (GlobalCtrl.destinationName[curSel - 1] == "战士城")
        {
            newSceneName = "08WarriorCity";
            pos.Set(42.0f, 2.1f, 90f);
        }
        else if (GlobalCtrl.destinationName[curSel - 1] == "魔法城")
        {
            newSceneName = "11MagicCity";
            pos.Set(51.0f, 2.1f, 76.7f);
        }
        else if (GlobalCtrl.destinationName[curSel - 1] == "精灵城")
        {
            newSceneName = "14FairyCity";
            pos.Set(14.0f, 2.1f, 29f);
        }
        else if (GlobalCtrl.destinationName[curSel - 1] == "幽灵城")
        {
            newSceneName = "17GhostCity";
            pos.Set(103.0f, 2.1f, 53f);
        }
        else if (GlobalCtrl.destinationName[curSel - 1] == "圣域")
        {
            newSceneName = "19HolyDistrict";
            pos.Set(124.0f, 2.1f, 56f);
        }
        else if (GlobalCtrl.destinationName[curSel - 1] == "西沙漠")
        {
            newSceneName = "22WestDesert";
            pos.Set(19.0f, 2.1f, 42f);
        }

        // These fields are set before saving and loading so that the saved data and the next scene
        // see a pending transfer to newSceneName at pos.
        GlobalCtrl.isSetting = false;
        GlobalCtrl.isStartSetting = false;
        SceneCtrl.isTranScene = true;
        // NPC data is saved first, then the scene target and readData are set, and only after that
        // is the game data saved.
        GlobalCtrl.SaveNPCData(1);
        SceneCtrl.curSceneName = newSceneName;
        SceneCtrl.newScenePos = pos;
        GlobalCtrl.readData = true;
        GlobalCtrl.SaveGameData(2); //然后保存数据
        // The loading overlay is created just before the synchronous scene load replaces the
        // current scene.
        Instantiate(loadingUI);
        SceneManager.LoadScene(newSceneName);
    }

    /// <summary>
    /// The six destination handlers differ only in the curSel value they set, and each one
    /// refreshes the description and highlight at once.
    /// </summary>
    public void ButtonDestination1Press()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1.0f);
        }

        curSel = 1;
        UpdateDescriptInfo();
    }

    public void ButtonDestination2Press()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1.0f);
        }

        curSel = 2;
        UpdateDescriptInfo();
    }

    public void ButtonDestination3Press()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1.0f);
        }

        curSel = 3;
        UpdateDescriptInfo();
    }

    public void ButtonDestination4Press()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1.0f);
        }

        curSel = 4;
        UpdateDescriptInfo();
    }

    public void ButtonDestination5Press()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1.0f);
        }

        curSel = 5;
        UpdateDescriptInfo();
    }

    public void ButtonDestination6Press()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1.0f);
        }

        curSel = 6;
        UpdateDescriptInfo();
    }
    #endregion
}
