/*
 * Lists the player's eight mission slots and shows the details of the slot that is selected. Start
 * asks the player object to refresh listMission, then labels each slot from GlobalCtrl.dicMission
 * in the language picked by GlobalCtrl.languageVer. It hides the button of any slot whose name is
 * not a known mission and shows slot 0's details. The eight button handlers pass a zero-based slot
 * index to RefreshDescription, which moves the green highlight and rewrites the title and
 * description. Both Escape and the quit button clear GlobalCtrl.isSetting and
 * GlobalCtrl.isStartSetting before destroying the dialog.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class MissionDlg : MonoBehaviour
{
    public Text missionTitleTxt, modeTxt, titleTxt, descriptTxt;
    /// <summary>
    /// Entry i of missionTxt and missionButton shows slot i of GlobalCtrl.player.listMission. All
    /// eight entries must be assigned, because every loop runs over indexes 0 to 7.
    /// </summary>
    public Text[] missionTxt = new Text[8];
	public Button[] missionButton = new Button[8];

    // Use this for initialization
    void Start()
    {
        // These are the defaults for an empty list, and they stay unless slot 0 holds a known
        // mission further down.
        if (GlobalCtrl.languageVer == 1)
        {
            missionTitleTxt.text = "任务列表";
            titleTxt.text = "当前无任务";
            descriptTxt.text = string.Empty;
        }
        else if (GlobalCtrl.languageVer == 2)
        {
            missionTitleTxt.text = "Mission List";
            titleTxt.text = "No mission";
            descriptTxt.text = string.Empty;
        }
        else if (GlobalCtrl.languageVer == 3)
        {
            missionTitleTxt.text = "任務列表";
            titleTxt.text = "當前無任務";
            descriptTxt.text = string.Empty;
        }
        // The list is refreshed before any slot is read, so the labels below reflect the refreshed
        // contents.
        GlobalCtrl.player.RefreshMissionList();
        // Slot 0 starts green and the others white, matching the slot 0 details that are filled in
        // below.
        for (int i = 0; i < 8; i++)
        {
            if (i == 0)
            {
                missionTxt[i].color = new Color(0, 1.0f, 0, 1.0f);
            }
            else
            {
                missionTxt[i].color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
            }
        }
        for (int i = 0; i < 8; i++)
        {
            // An unknown name hides that slot's button, and the slot's text is left as it was.
            if (!GlobalCtrl.dicMission.ContainsKey(GlobalCtrl.player.listMission[i]))
            {
				missionButton[i].gameObject.SetActive(false);
            }
            else
            {
                if (GlobalCtrl.languageVer == 1)
                {
                    missionTxt[i].text = GlobalCtrl.dicMission[GlobalCtrl.player.listMission[i]].m_name;
                }
                else if (GlobalCtrl.languageVer == 2)
                {
                    missionTxt[i].text = GlobalCtrl.dicMission[GlobalCtrl.player.listMission[i]].m_nameEn;
                }
                else if (GlobalCtrl.languageVer == 3)
                {
                    missionTxt[i].text = GlobalCtrl.dicMission[GlobalCtrl.player.listMission[i]].m_nameFan;
                }
                // Every known mission in the list also needs a dicMissionState entry, or this
                // lookup throws. State 2 puts a check mark in front of the name, so a name Forest
                // becomes "√ Forest".
                if (GlobalCtrl.dicMissionState[GlobalCtrl.player.listMission[i]] == 2)
                {
                    missionTxt[i].text = "√ " + missionTxt[i].text;
                }
                 
            }
        }
        // The mode label is the game title plus a suffix for gameDifficulty 1 to 3, and any other
        // value shows the title alone.
        if (GlobalCtrl.languageVer == 1)
        {
            modeTxt.text = "法提的传说";

            if (GlobalCtrl.gameDifficulty == 1)
            {
                modeTxt.text = modeTxt.text + "（简单）";
            }
            else if (GlobalCtrl.gameDifficulty == 2)
            {
                modeTxt.text = modeTxt.text + "（正常）";
            }
            else if (GlobalCtrl.gameDifficulty == 3)
            {
                modeTxt.text = modeTxt.text + "（困难）";
            }
            // The title is the localized name, then a newline, then the level. Example: a level 6
            // mission shown in English gets a second line reading Level:6.
            if (GlobalCtrl.dicMission.ContainsKey(GlobalCtrl.player.listMission[0]))
            {
                string levelNum = System.Convert.ToString("\n等级：" + GlobalCtrl.dicMission[GlobalCtrl.player.listMission[0]].m_level);
                titleTxt.text = GlobalCtrl.dicMission[GlobalCtrl.player.listMission[0]].m_name + levelNum;
                descriptTxt.text = GlobalCtrl.dicMission[GlobalCtrl.player.listMission[0]].m_description;
            }
        }
        else if (GlobalCtrl.languageVer == 2)
        {
            modeTxt.text = "The Legend of Faty";

            if (GlobalCtrl.gameDifficulty == 1)
            {
                modeTxt.text = modeTxt.text + "(Easy)";
            }
            else if (GlobalCtrl.gameDifficulty == 2)
            {
                modeTxt.text = modeTxt.text + "(Normal)";
            }
            else if (GlobalCtrl.gameDifficulty == 3)
            {
                modeTxt.text = modeTxt.text + "(Hard)";
            }
            if (GlobalCtrl.dicMission.ContainsKey(GlobalCtrl.player.listMission[0]))
            {
                string levelNum = System.Convert.ToString("\nLevel:" + GlobalCtrl.dicMission[GlobalCtrl.player.listMission[0]].m_level);
                titleTxt.text = GlobalCtrl.dicMission[GlobalCtrl.player.listMission[0]].m_nameEn + levelNum;
                descriptTxt.text = GlobalCtrl.dicMission[GlobalCtrl.player.listMission[0]].m_descriptionEn;
            }
        }
        else if (GlobalCtrl.languageVer == 3)
        {
            modeTxt.text = "法提的傳說";

            if (GlobalCtrl.gameDifficulty == 1)
            {
                modeTxt.text = modeTxt.text + "（簡單）";
            }
            else if (GlobalCtrl.gameDifficulty == 2)
            {
                modeTxt.text = modeTxt.text + "（正常）";
            }
            else if (GlobalCtrl.gameDifficulty == 3)
            {
                modeTxt.text = modeTxt.text + "（困難）";
            }
            if (GlobalCtrl.dicMission.ContainsKey(GlobalCtrl.player.listMission[0]))
            {
                string levelNum = System.Convert.ToString("\n等級：" + GlobalCtrl.dicMission[GlobalCtrl.player.listMission[0]].m_level);
                titleTxt.text = GlobalCtrl.dicMission[GlobalCtrl.player.listMission[0]].m_nameFan + levelNum;
                descriptTxt.text = GlobalCtrl.dicMission[GlobalCtrl.player.listMission[0]].m_descriptionFan;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Escape closes the dialog like the quit button does, but it leaves isOutOfUIOrWalk
        // untouched.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (GlobalCtrl.playYX == 1)
            {
                AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
            }
            Debug.Log("关");
            GlobalCtrl.isSetting = false;
            GlobalCtrl.isStartSetting = false;
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// Each of the eight handlers plays the menu sound when playYX is 1 and passes its own
    /// zero-based slot, so ButtonMission1Press shows slot 0 and ButtonMission8Press shows slot 7.
    /// </summary>
    public void ButtonMission1Press()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
        }
        RefreshDescription(0);
    }

    public void ButtonMission2Press()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
        }
        RefreshDescription(1);
    }

    public void ButtonMission3Press()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
        }
        RefreshDescription(2);
    }

    public void ButtonMission4Press()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
        }
        RefreshDescription(3);
    }

    public void ButtonMission5Press()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
        }
        RefreshDescription(4);
    }

    public void ButtonMission6Press()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
        }
        RefreshDescription(5);
    }

    public void ButtonMission7Press()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
        }
        RefreshDescription(6);
    }

    public void ButtonMission8Press()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
        }
        RefreshDescription(7);
    }

    /// <summary>
    /// indx must be between 0 and 7, or the array reads throw. The chosen text turns green and the
    /// other seven turn white even when the chosen slot is empty, and in that case the title and
    /// description keep whatever was last shown. Example: indx 2 in English, holding a level 3
    /// mission, sets the title to that mission's m_nameEn followed by a second line reading
    /// Level:3.
    /// </summary>
    public void RefreshDescription(int indx)
    {
        for (int i = 0; i < 8; i++)
        {
            if (i == indx)
            {
                missionTxt[i].color = new Color(0, 1.0f, 0, 1.0f);
            }
            else
            {
                missionTxt[i].color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
            }
        }
        if (GlobalCtrl.languageVer == 1)
        {
            if (GlobalCtrl.dicMission.ContainsKey(GlobalCtrl.player.listMission[indx]))
            {
                string levelNum = System.Convert.ToString("\n等级：" + GlobalCtrl.dicMission[GlobalCtrl.player.listMission[indx]].m_level);
                titleTxt.text = GlobalCtrl.dicMission[GlobalCtrl.player.listMission[indx]].m_name + levelNum;
                descriptTxt.text = GlobalCtrl.dicMission[GlobalCtrl.player.listMission[indx]].m_description;
            }
        }
        else if (GlobalCtrl.languageVer == 2)
        {
            if (GlobalCtrl.dicMission.ContainsKey(GlobalCtrl.player.listMission[indx]))
            {
                string levelNum = System.Convert.ToString("\nLevel:" + GlobalCtrl.dicMission[GlobalCtrl.player.listMission[indx]].m_level);
                titleTxt.text = GlobalCtrl.dicMission[GlobalCtrl.player.listMission[indx]].m_nameEn + levelNum;
                descriptTxt.text = GlobalCtrl.dicMission[GlobalCtrl.player.listMission[indx]].m_descriptionEn;
            }
        }
        else if (GlobalCtrl.languageVer == 3)
        {
            if (GlobalCtrl.dicMission.ContainsKey(GlobalCtrl.player.listMission[indx]))
            {
                string levelNum = System.Convert.ToString("\n等級:" + GlobalCtrl.dicMission[GlobalCtrl.player.listMission[indx]].m_level);
                titleTxt.text = GlobalCtrl.dicMission[GlobalCtrl.player.listMission[indx]].m_nameFan + levelNum;
                descriptTxt.text = GlobalCtrl.dicMission[GlobalCtrl.player.listMission[indx]].m_descriptionFan;
            }
        }
    }

    /// <summary>
    /// Quit does everything that Escape does and also sets isOutOfUIOrWalk to true.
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
        Destroy(gameObject);
    }
}
