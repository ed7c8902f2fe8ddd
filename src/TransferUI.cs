/*
 * Runs the travel menu. Start works out the mana cost from the companions and fills every label in
 * the language set by GlobalCtrl.languageVer. Each destination button stores its 1-based index in
 * curSel and refreshes the description and highlight. ButtonGoPress checks and takes the mana,
 * maps curSel to a scene name and spawn point, and runs the same save-and-load sequence as the
 * glowing door. Escape or the close button destroys the menu and clears GlobalCtrl's setting
 * flags.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TransferUI : MonoBehaviour {
    public GameObject loadingUI;
    public Text ThingNameTxt;
    public Text ThingDescriptTxt;
    public Text ButtonGoTxt;
    public Text ButtonCloseTxt;

    public Text ManaCostTxt;
    public Text curManaTxt;

    public Text titleTxt;
    /// <summary>
    /// Entry i labels the destination whose curSel is i + 1; the loops and handlers assume exactly
    /// seven entries.
    /// </summary>
    public Text[] DestinationTxt = new Text[7];
    /// <summary>
    /// 0 means no destination is chosen yet, which is the state when the menu opens; 1 to 7 select
    /// a destination.
    /// </summary>
    private int curSel;

    /// <summary>
    /// Base travel cost, raised in Start for each companion.
    /// </summary>
    private float mana = 20; 
    // Use this for initialization
    void Start () {
        // Only the first two companion slots are checked, and each filled slot adds 50, so the
        // cost is 20, 70 or 120; one companion gives 20 + 50 = 70.
        for (int i = 0; i < 2; i++)
        {
            if (GlobalCtrl.player.listFriend[i])
            {
                mana += 50f;
            }
        }
        // Labels are filled first because UpdateDescriptInfo later copies a destination label into
        // ThingNameTxt; with curSel still 0 this first call shows the prompt.
        UpdateAllText();
        UpdateDescriptInfo();
    }
	
	// Update is called once per frame
	void Update () {
        // Closes the menu like ButtonQuitPress, except that this path leaves
        // GlobalCtrl.isOutOfUIOrWalk unchanged.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // The menu sound plays only when playYX is 1; the same check comes before every sound
            // in this class.
            if (GlobalCtrl.playYX == 1)
            {
                AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
            }
            Debug.Log("关");
            GlobalCtrl.isSetting = false;
            GlobalCtrl.isStartSetting = false;
            Destroy(this.gameObject);
        }
	}

    /// <summary>
    /// Version 1 is simplified Chinese, 2 is English and 3 is traditional Chinese; any other value
    /// leaves the labels as they were set in the scene.
    /// </summary>
    void UpdateAllText()
    {
        if(GlobalCtrl.languageVer == 1)
        {
            ManaCostTxt.text = System.Convert.ToString("魔法消耗");
            // Shows the travel cost worked out in Start, not the player's current magic.
            curManaTxt.text = System.Convert.ToString(mana);
            ButtonGoTxt.text = "出发";
            ButtonCloseTxt.text = "关闭";
            titleTxt.text = "目的地";

            DestinationTxt[0].text = "大都市";
            DestinationTxt[1].text = "战士城";
            DestinationTxt[2].text = "魔法城";
            DestinationTxt[3].text = "精灵城";
            DestinationTxt[4].text = "幽灵城";
            DestinationTxt[5].text = "圣域";
            DestinationTxt[6].text = "西沙漠";
        }
        else if(GlobalCtrl.languageVer == 2)
        {
            ManaCostTxt.text = System.Convert.ToString("Mana Cost");
            curManaTxt.text = System.Convert.ToString(mana);
            ButtonGoTxt.text = "Go";
            ButtonCloseTxt.text = "Close";
            titleTxt.text = "Destination";

            DestinationTxt[0].text = "Central City";
            DestinationTxt[1].text = "Warrior City";
            DestinationTxt[2].text = "Magic City";
            DestinationTxt[3].text = "Fairy City";
            DestinationTxt[4].text = "Ghost City";
            DestinationTxt[5].text = "Holy District";
            DestinationTxt[6].text = "West Desert";
        }
        else if (GlobalCtrl.languageVer == 3)
        {
            ManaCostTxt.text = System.Convert.ToString("魔法消耗");
            curManaTxt.text = System.Convert.ToString(mana);
            ButtonGoTxt.text = "出發";
            ButtonCloseTxt.text = "關閉";
            titleTxt.text = "目的地";

            DestinationTxt[0].text = "大都市";
            DestinationTxt[1].text = "戰士城";
            DestinationTxt[2].text = "魔法城";
            DestinationTxt[3].text = "精靈城";
            DestinationTxt[4].text = "幽靈城";
            DestinationTxt[5].text = "聖域";
            DestinationTxt[6].text = "西沙漠";
        }
    }

    void UpdateDescriptInfo()
    {
        // With no selection the panel shows a prompt to choose a destination.
        if(curSel == 0)
        {
            if (GlobalCtrl.languageVer == 1)
            {
                ThingNameTxt.text = "提示";
                ThingDescriptTxt.text = "请选择您的目的地";
            }
            else if (GlobalCtrl.languageVer == 2)
            {
                ThingNameTxt.text = "Tips";
                ThingDescriptTxt.text = "Please choose your destination.";
            }
            else if(GlobalCtrl.languageVer == 3)
            {
                ThingNameTxt.text = "提示";
                ThingDescriptTxt.text = "請選擇您的目的地";
            }

        }
        else
        {
            // curSel 1 to 7 maps to entries 0 to 6, so the title repeats the chosen destination's
            // label in the current language.
            ThingNameTxt.text = DestinationTxt[curSel - 1].text;
            if (GlobalCtrl.languageVer == 1)
            {
                if (curSel == 1)
                {
                    ThingDescriptTxt.text = "可前往大都市、东森林、西森林、南森林、北森林";
                }
                else if (curSel == 2)
                {
                    ThingDescriptTxt.text = "可前往战士城、战士村";
                }
                else if(curSel == 3)
                {
                    ThingDescriptTxt.text = "可前往魔法城、魔法镇";
                }
                else if(curSel == 4)
                {
                    ThingDescriptTxt.text = "可前往精灵城、精灵森林";
                }
                else if (curSel == 5)
                {
                    ThingDescriptTxt.text = "可前往幽灵城、幽灵村";
                }
                else if (curSel == 6)
                {
                    ThingDescriptTxt.text = "可前往圣域、天堂、东方秘境";
                }
                else if (curSel == 7)
                {
                    ThingDescriptTxt.text = "可前往西沙漠、地狱、蛮荒之地";
                }
            }
            else if(GlobalCtrl.languageVer == 2)
            {
                if (curSel == 1)
                {
                    ThingDescriptTxt.text = "You can go to Central City, East Forest, West Forest, South Forest, North Forest.";
                }
                else if (curSel == 2)
                {
                    ThingDescriptTxt.text = "You can go to Warrior City, Warrior Village.";
                }
                else if (curSel == 3)
                {
                    ThingDescriptTxt.text = "You can go to Magic City, Magic Town.";
                }
                else if (curSel == 4)
                {
                    ThingDescriptTxt.text = "You can go to Fairy City, Fairy Forest.";
                }
                else if (curSel == 5)
                {
                    ThingDescriptTxt.text = "You can go to Ghost City, Ghost Village.";
                }
                else if (curSel == 6)
                {
                    ThingDescriptTxt.text = "You can go to Holy District, Heaven, Mystery East.";
                }
                else if (curSel == 7)
                {
                    ThingDescriptTxt.text = "You can go to West Desert, Hell, Wild Land.";
                }
            }
            else if(GlobalCtrl.languageVer == 3)
            {
                if (curSel == 1)
                {
                    ThingDescriptTxt.text = "可前往大都市、東森林、西森林、南森林、北森林";
                }
                else if (curSel == 2)
                {
                    ThingDescriptTxt.text = "可前往戰士城、戰士村";
                }
                else if (curSel == 3)
                {
                    ThingDescriptTxt.text = "可前往魔法城、魔法鎮";
                }
                else if (curSel == 4)
                {
                    ThingDescriptTxt.text = "可前往精靈城、精靈森林";
                }
                else if (curSel == 5)
                {
                    ThingDescriptTxt.text = "可前往幽靈城、幽靈村";
                }
                else if (curSel == 6)
                {
                    ThingDescriptTxt.text = "可前往聖域、天堂、東方秘境";
                }
                else if (curSel == 7)
                {
                    ThingDescriptTxt.text = "可前往西沙漠、地獄、蠻荒之地";
                }
            }
        }
        // The selected entry turns green and the rest white; when curSel is 0, i never equals -1,
        // so every entry stays white.
        for (int i = 0; i < 7; i++)
        {
            if (i == (curSel - 1))
            {
                DestinationTxt[i].color = new Color(0, 1, 0, 1);
            }
            else
            {
                DestinationTxt[i].color = new Color(1, 1, 1, 1);
            }
        }
    }

    /// <summary>
    /// Besides closing the menu, sets isOutOfUIOrWalk, which the Escape path does not.
    /// </summary>
    public void ButtonQuitPress()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
        }
        Debug.Log("关");
        GlobalCtrl.isSetting = false;
        GlobalCtrl.isStartSetting = false;
        GlobalCtrl.isOutOfUIOrWalk = true;
        Destroy(this.gameObject);
    }

    public void ButtonGoPress()
    {
        // Go does nothing, not even the sound, until a destination is picked.
        if (curSel == 0)
        {
            return;
        }
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
        }

        // With too little magic the panel shows a warning and returns before anything is taken or
        // loaded; for example, 60 magic against a cost of 70 stops here.
        if (GlobalCtrl.player.magicCurrentVal < mana)
        {
            if (GlobalCtrl.languageVer == 1)
            {
                ThingNameTxt.text = "提示";
                ThingDescriptTxt.text = "魔法值不足！";
            }
            else if (GlobalCtrl.languageVer == 2)
            {
                ThingNameTxt.text = "Tips";
                ThingDescriptTxt.text = "You don't have enough mana!";
            }
            else if (GlobalCtrl.languageVer == 3)
            {
                ThingNameTxt.text = "提示";
                ThingDescriptTxt.text = "魔法值不足！";
            }
            return;
        }

        // Magic is taken before the save and scene load below.
        GlobalCtrl.player.magicCurrentVal -= mana;
        string stageName = string.Empty;
        Vector3 pos = new Vector3();

        // Each destination maps to a fixed scene name and spawn position; only 1 to 7 can reach
        // here, because curSel is never set outside 0 to 7 and 0 returned above.
        if (curSel == 1)
        {
            stageName = "03CentralCity";
            pos.Set(114f, 0.1f, 92f);
        }
        else if (curSel == 2)
        {
            stageName = "08WarriorCity";
            pos.Set(42f, 2.1f, 90f);
        }
        else if (curSel == 3)
        {
            stageName = "11MagicCity";
            pos.Set(51f, 2.1f, 76.7f);
        }
        else if (curSel == 4)
        {
            stageName = "14FairyCity";
            pos.Set(14f, 2.1f, 29f);
        }
        else if (curSel == 5)
        {
            stageName = "17GhostCity";
            pos.Set(103f, 2.1f, 53f);
        }
        else if (curSel == 6)
        {
            stageName = "19HolyDistrict";
            pos.Set(124f, 2.1f, 56f);
        }
        else if (curSel == 7)
        {
            stageName = "22WestDesert";
            pos.Set(19f, 2.1f, 42f);
        }

        // Clears the menu flags, then repeats the door's sequence: mark the transfer, save NPC
        // data, store the target scene and position in SceneCtrl, set readData, save game data,
        // show the loading screen and load the scene.
        GlobalCtrl.isSetting = false;
        GlobalCtrl.isStartSetting = false;
        SceneCtrl.isTranScene = true;
        GlobalCtrl.isOutOfUIOrWalk = true;
        GlobalCtrl.SaveNPCData(1);
        SceneCtrl.curSceneName = stageName;
        SceneCtrl.newScenePos = pos;
        GlobalCtrl.readData = true;
        GlobalCtrl.SaveGameData(2);
        Instantiate(loadingUI);
        SceneManager.LoadScene(stageName);
    }

    /// <summary>
    /// The seven destination handlers differ only in the index they store; each plays the sound,
    /// sets curSel and refreshes the panel so the highlight and description follow.
    /// </summary>
    public void ButtonDestination1Press()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
        }
        curSel = 1;
        UpdateDescriptInfo();
    }

    public void ButtonDestination2Press()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
        }
        curSel = 2;
        UpdateDescriptInfo();
    }

    public void ButtonDestination3Press()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
        }
        curSel = 3;
        UpdateDescriptInfo();
    }

    public void ButtonDestination4Press()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
        }
        curSel = 4;
        UpdateDescriptInfo();
    }

    public void ButtonDestination5Press()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
        }
        curSel = 5;
        UpdateDescriptInfo();
    }

    public void ButtonDestination6Press()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
        }
        curSel = 6;
        UpdateDescriptInfo();
    }

    /// <summary>
    /// Index 7 is the last destination, using label entry 6 and the West Desert scene.
    /// </summary>
    public void ButtonDestination7Press()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
        }
        curSel = 7;
        UpdateDescriptInfo();
    }
}
