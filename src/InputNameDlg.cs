/*
 * Runs the name-entry dialog shown before a new game starts, with all state shared through static
 * GlobalCtrl fields. Start fills the labels from the current language, race and difficulty. Escape
 * and ButtonCancelPress close the dialog. ButtonOKPress validates the name, builds the new
 * player's starting state from the chosen race and difficulty, saves it and loads the first scene.
 * The dialog expects GlobalCtrl.isConfirming to be true while it is open, because Escape closes it
 * only then, and every exit path sets it back to false.
 */
using UnityEngine; //必须添加才能使用Unity类库   
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class InputNameDlg : MonoBehaviour
{

    /// <summary>
    /// Prefab instantiated just before the first scene is loaded in ButtonOKPress.
    /// </summary>
    public GameObject loadingUI;
    public Text modeText;
    public Text showText;
    public Text OKText;
    public Text CancelText;
    /// <summary>
    /// Text the player typed; read by ButtonOKPress both for the keyword check and as the player
    /// name.
    /// </summary>
    public Text NameText;

    /// <summary>
    /// Labels are chosen by GlobalCtrl.languageVer: 1 uses simplified Chinese, 2 English, 3
    /// traditional Chinese. Any other value leaves every label as set in the scene.
    /// </summary>
    void Start()
    {
        if (GlobalCtrl.languageVer == 1)
        {
            string tmpDiffStr = string.Empty;
            // Starts as the "no race" label, so a race index outside 0 to 5 still shows text.
            // Indexes are tested in the order 0, 3, 1, 2, 4, 5, and ButtonOKPress uses the same
            // index-to-race mapping.
            string tmpRaceStr = "无种族";
            if (GlobalCtrl.tmpRaceIndex == 0)
            {
                tmpRaceStr = "战士族";
            }
            else if (GlobalCtrl.tmpRaceIndex == 3)
            {
                tmpRaceStr = "魔法族";
            }
            else if (GlobalCtrl.tmpRaceIndex == 1)
            {
                tmpRaceStr = "精灵族";
            }
            else if (GlobalCtrl.tmpRaceIndex == 2)
            {
                tmpRaceStr = "幽灵族";
            }
            else if (GlobalCtrl.tmpRaceIndex == 4)
            {
                tmpRaceStr = "天使族";
            }
            else if (GlobalCtrl.tmpRaceIndex == 5)
            {
                tmpRaceStr = "恶魔族";
            }
            // A difficulty outside 1 to 3 leaves the suffix empty, so only the race name is shown.
            if (GlobalCtrl.tmpGameDifficulty == 1)
            {
                tmpDiffStr = "（简单）";
            }
            else if (GlobalCtrl.tmpGameDifficulty == 2)
            {
                tmpDiffStr = "（正常）";
            }
            else if (GlobalCtrl.tmpGameDifficulty == 3)
            {
                tmpDiffStr = "（困难）";
            }
            // Race and difficulty are joined with no separator, e.g. race 0 and difficulty 3 give
            // the warrior label followed by the bracketed hard label.
            this.modeText.text = tmpRaceStr + tmpDiffStr;
            this.showText.text = "请输入您的名字：";
            this.OKText.text = "确认";
            this.CancelText.text = "取消";
        }
        else if (GlobalCtrl.languageVer == 2)
        {
            string tmpDiffStr = string.Empty;
            string tmpRaceStr = "None";
            if (GlobalCtrl.tmpRaceIndex == 0)
            {
                tmpRaceStr = "Warrior";
            }
            else if (GlobalCtrl.tmpRaceIndex == 3)
            {
                tmpRaceStr = "Mage";
            }
            else if (GlobalCtrl.tmpRaceIndex == 1)
            {
                tmpRaceStr = "Fairy";
            }
            else if (GlobalCtrl.tmpRaceIndex == 2)
            {
                tmpRaceStr = "Ghost";
            }
            else if (GlobalCtrl.tmpRaceIndex == 4)
            {
                tmpRaceStr = "Angel";
            }
            else if (GlobalCtrl.tmpRaceIndex == 5)
            {
                tmpRaceStr = "Demon";
            }
            if (GlobalCtrl.tmpGameDifficulty == 1)
            {
                tmpDiffStr = "（Easy）";
            }
            else if (GlobalCtrl.tmpGameDifficulty == 2)
            {
                tmpDiffStr = "（Normal）";
            }
            else if (GlobalCtrl.tmpGameDifficulty == 3)
            {
                tmpDiffStr = "（Hard）";
            }
            this.modeText.text = tmpRaceStr + tmpDiffStr;
            this.showText.text = "Please input your name:";
            this.OKText.text = "OK";
            this.CancelText.text = "Cancel";
        }
        else if (GlobalCtrl.languageVer == 3)
        {
            string tmpDiffStr = string.Empty;
            string tmpRaceStr = "無種族";
            if (GlobalCtrl.tmpRaceIndex == 0)
            {
                tmpRaceStr = "戰士族";
            }
            else if (GlobalCtrl.tmpRaceIndex == 3)
            {
                tmpRaceStr = "魔法族";
            }
            else if (GlobalCtrl.tmpRaceIndex == 1)
            {
                tmpRaceStr = "精靈族";
            }
            else if (GlobalCtrl.tmpRaceIndex == 2)
            {
                tmpRaceStr = "幽靈族";
            }
            else if (GlobalCtrl.tmpRaceIndex == 4)
            {
                tmpRaceStr = "天使族";
            }
            else if (GlobalCtrl.tmpRaceIndex == 5)
            {
                tmpRaceStr = "惡魔族";
            }
            if (GlobalCtrl.tmpGameDifficulty == 1)
            {
                tmpDiffStr = "（簡單）";
            }
            else if (GlobalCtrl.tmpGameDifficulty == 2)
            {
                tmpDiffStr = "（正常）";
            }
            else if (GlobalCtrl.tmpGameDifficulty == 3)
            {
                tmpDiffStr = "（困難）";
            }
            this.modeText.text = tmpRaceStr + tmpDiffStr;
            this.showText.text = "請輸入您的名字：";
            this.OKText.text = "確認";
            this.CancelText.text = "取消";
        }
    }

    //检测Esc键盘按下
    void Update()
    {
        // Closing needs both the key press and the isConfirming flag, so Escape does nothing after
        // the flag has been cleared.
        if (Input.GetKeyDown(KeyCode.Escape) && GlobalCtrl.isConfirming == true) //Esc键盘按下
        {
            if (GlobalCtrl.playYX == 1)
            {
                AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1.0f);
            }

            Debug.Log("关");
            GlobalCtrl.isConfirming = false;
            // Destroying the dialog's own object removes it; the flag was cleared first so the
            // next Escape is ignored.
            Object.Destroy(this.gameObject);
        }
    }

    /// <summary>
    /// Order matters here: the name check can return early before any game state is touched, then
    /// the reset calls run, then the race and difficulty values are written over the reset data,
    /// and only then is everything saved and the scene loaded.
    /// </summary>
    public void ButtonOKPress()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1.0f);
        }

        //检查非法字符
        if (GlobalCtrl.languageVer == 1)
        {
            // The name check runs only for language 1. The name, wrapped in delimiters, is first
            // matched against the keyword list as one whole entry.
            string tmpStr = "、" + this.NameText.text + "、";
            if (GlobalCtrl.keyWords.Contains(tmpStr))
            {
                this.showText.text = "非法字符，请重新输入";
                return;
            }
            tmpStr = string.Empty;
            // Each keyword is collected character by character and tested when a delimiter closes
            // it. E.g. list "、ab、cd、" and name "xcdx": the first delimiter closes an empty token,
            // which is skipped; "ab" is not in the name; "cd" is, so the name is rejected.
            for (int i = 0; i < GlobalCtrl.keyWords.Length; i++)
            {
                if ((char)GlobalCtrl.keyWords[i] != '、')
                {
                    tmpStr = tmpStr + GlobalCtrl.keyWords[i];
                }
                else
                {
                    // Empty tokens, from a leading or doubled delimiter, are skipped; otherwise
                    // every name would contain them and be rejected.
                    if (tmpStr != string.Empty)
                    {
                        if (this.NameText.text.Contains(tmpStr))
                        {
                            this.showText.text = "非法字符，请重新输入";
                            return;
                        }
                        tmpStr = string.Empty;
                    }
                }
            }
        }
        // These calls run before the race setup, so the race branches below overwrite their fields
        // or add to them.
        GlobalCtrl.isConfirming = false;
        GlobalCtrl.firstGame = 0;
        GlobalCtrl.readData = false;
        Mission.InitAllMission();
        GlobalCtrl.DeleteGameData();
        GlobalCtrl.InitGameCtrlData();
        GlobalCtrl.player.InitPlayerData();

        PlayerPrefs.SetInt("GameMode", GlobalCtrl.gameMode);

        // Each race gets its first mission, marks that mission's state as 1, sets itself friendly
        // (1) and its rival hostile (-1), and sets life, magic, money and a start scene with X/Z
        // position. The same index mapping as Start is used; an index outside 0 to 5 leaves all of
        // these unchanged.
        if (GlobalCtrl.tmpRaceIndex == 0)
        {
            GlobalCtrl.player.listMission[0] = "干掉索伦";
            GlobalCtrl.dicMissionState["干掉索伦"] = 1;
            GlobalCtrl.player.relationship[(int)ENUM.Factions.WARRIOR] = 1;
            GlobalCtrl.player.relationship[(int)ENUM.Factions.GHOST] = -1;
            GlobalCtrl.player.lifeLimitVal = 2000;
            GlobalCtrl.player.lifeCurrentVal = 2000;
            GlobalCtrl.player.magicLimitVal = 500;
            GlobalCtrl.player.magicCurrentVal = 500;
            // Difficulty 1 keeps the base values and 2 and 3 lower them. For this race: 2000/500
            // life/magic base, 1700/400 on difficulty 2, 1400/300 on difficulty 3. Limit and
            // current are set together so the player starts at full.
            if (GlobalCtrl.tmpGameDifficulty == 2)
            {
                GlobalCtrl.player.lifeLimitVal = 1700;
                GlobalCtrl.player.lifeCurrentVal = 1700;
                GlobalCtrl.player.magicLimitVal = 400;
                GlobalCtrl.player.magicCurrentVal = 400;
            }
            else if (GlobalCtrl.tmpGameDifficulty == 3)
            {
                GlobalCtrl.player.lifeLimitVal = 1400;
                GlobalCtrl.player.lifeCurrentVal = 1400;
                GlobalCtrl.player.magicLimitVal = 300;
                GlobalCtrl.player.magicCurrentVal = 300;
            }
            GlobalCtrl.player.money = 5000;
            GlobalCtrl.firstSceneName = "09WarriorCenter";
            GlobalCtrl.firstSceneX = 25.0f;
            GlobalCtrl.firstSceneZ = 25.0f;
        }
        else if (GlobalCtrl.tmpRaceIndex == 3)
        {
            GlobalCtrl.player.listMission[0] = "灭掉精灵族";
            GlobalCtrl.dicMissionState["灭掉精灵族"] = 1;
            GlobalCtrl.player.relationship[(int)ENUM.Factions.MAGE] = 1;
            GlobalCtrl.player.relationship[(int)ENUM.Factions.FAIRY] = -1;
            GlobalCtrl.player.lifeLimitVal = 1300;
            GlobalCtrl.player.lifeCurrentVal = 1300;
            GlobalCtrl.player.magicLimitVal = 1000;
            GlobalCtrl.player.magicCurrentVal = 1000;
            if (GlobalCtrl.tmpGameDifficulty == 2)
            {
                GlobalCtrl.player.lifeLimitVal = 1000;
                GlobalCtrl.player.lifeCurrentVal = 1000;
                GlobalCtrl.player.magicLimitVal = 900;
                GlobalCtrl.player.magicCurrentVal = 900;
            }
            else if (GlobalCtrl.tmpGameDifficulty == 3)
            {
                GlobalCtrl.player.lifeLimitVal = 700;
                GlobalCtrl.player.lifeCurrentVal = 700;
                GlobalCtrl.player.magicLimitVal = 800;
                GlobalCtrl.player.magicCurrentVal = 800;
            }
            GlobalCtrl.player.money = 5000;
            GlobalCtrl.firstSceneName = "12MagicCenter";
            GlobalCtrl.firstSceneX = 30.0f;
            GlobalCtrl.firstSceneZ = 17.5f;
        }
        else if (GlobalCtrl.tmpRaceIndex == 1)
        {
            GlobalCtrl.player.listMission[0] = "干掉托马斯";
            GlobalCtrl.dicMissionState["干掉托马斯"] = 1;
            GlobalCtrl.player.relationship[(int)ENUM.Factions.FAIRY] = 1;
            GlobalCtrl.player.relationship[(int)ENUM.Factions.MAGE] = -1;
            // Recovery values are added to rather than assigned, so the bonus sits on whatever the
            // reset above left.
            GlobalCtrl.player.lifeRecovery += 2;
            GlobalCtrl.player.magicRecovery += 2;
            GlobalCtrl.player.lifeLimitVal = 1300;
            GlobalCtrl.player.lifeCurrentVal = 1300;
            GlobalCtrl.player.magicLimitVal = 500;
            GlobalCtrl.player.magicCurrentVal = 500;
            if (GlobalCtrl.tmpGameDifficulty == 2)
            {
                GlobalCtrl.player.lifeLimitVal = 1000;
                GlobalCtrl.player.lifeCurrentVal = 1000;
                GlobalCtrl.player.magicLimitVal = 400;
                GlobalCtrl.player.magicCurrentVal = 400;
            }
            else if (GlobalCtrl.tmpGameDifficulty == 3)
            {
                GlobalCtrl.player.lifeLimitVal = 700;
                GlobalCtrl.player.lifeCurrentVal = 700;
                GlobalCtrl.player.magicLimitVal = 300;
                GlobalCtrl.player.magicCurrentVal = 300;
            }
            GlobalCtrl.player.money = 5000;
            GlobalCtrl.firstSceneName = "15FairyCenter";
            GlobalCtrl.firstSceneX = 30.0f;
            GlobalCtrl.firstSceneZ = 25.0f;
        }
        else if (GlobalCtrl.tmpRaceIndex == 2)
        {
            GlobalCtrl.player.listMission[0] = "灭掉阿拉贡";
            GlobalCtrl.dicMissionState["灭掉阿拉贡"] = 1;
            GlobalCtrl.player.relationship[(int)ENUM.Factions.GHOST] = 1;
            GlobalCtrl.player.relationship[(int)ENUM.Factions.WARRIOR] = -1;
            GlobalCtrl.player.nightFactor += 0.1f;
            GlobalCtrl.player.lifeLimitVal = 1300;
            GlobalCtrl.player.lifeCurrentVal = 1300;
            GlobalCtrl.player.magicLimitVal = 500;
            GlobalCtrl.player.magicCurrentVal = 500;
            if (GlobalCtrl.tmpGameDifficulty == 2)
            {
                GlobalCtrl.player.lifeLimitVal = 1000;
                GlobalCtrl.player.lifeCurrentVal = 1000;
                GlobalCtrl.player.magicLimitVal = 400;
                GlobalCtrl.player.magicCurrentVal = 400;
            }
            else if (GlobalCtrl.tmpGameDifficulty == 3)
            {
                GlobalCtrl.player.lifeLimitVal = 700;
                GlobalCtrl.player.lifeCurrentVal = 700;
                GlobalCtrl.player.magicLimitVal = 300;
                GlobalCtrl.player.magicCurrentVal = 300;
            }
            GlobalCtrl.player.money = 5000;
            GlobalCtrl.firstSceneName = "18GhostCenter";
            GlobalCtrl.firstSceneX = 30.0f;
            GlobalCtrl.firstSceneZ = 17.5f;
        }
        else if (GlobalCtrl.tmpRaceIndex == 4)
        {
            GlobalCtrl.player.listMission[0] = "消灭恶魔";
            GlobalCtrl.dicMissionState["消灭恶魔"] = 1;
            GlobalCtrl.player.relationship[(int)ENUM.Factions.ANGEL] = 1;
            GlobalCtrl.player.relationship[(int)ENUM.Factions.DEMON] = -1;
            // Angel's extra trait is +20 defence; other races instead get recovery, night factor
            // or attack bonuses.
            GlobalCtrl.player.defenceVal += 20;
            GlobalCtrl.player.lifeLimitVal = 1300;
            GlobalCtrl.player.lifeCurrentVal = 1300;
            GlobalCtrl.player.magicLimitVal = 500;
            GlobalCtrl.player.magicCurrentVal = 500;
            if (GlobalCtrl.tmpGameDifficulty == 2)
            {
                GlobalCtrl.player.lifeLimitVal = 1000;
                GlobalCtrl.player.lifeCurrentVal = 1000;
                GlobalCtrl.player.magicLimitVal = 400;
                GlobalCtrl.player.magicCurrentVal = 400;
            }
            else if (GlobalCtrl.tmpGameDifficulty == 3)
            {
                GlobalCtrl.player.lifeLimitVal = 700;
                GlobalCtrl.player.lifeCurrentVal = 700;
                GlobalCtrl.player.magicLimitVal = 300;
                GlobalCtrl.player.magicCurrentVal = 300;
            }
            GlobalCtrl.player.money = 5000;
            GlobalCtrl.firstSceneName = "21HeavenCenter";
            GlobalCtrl.firstSceneX = 35.0f;
            GlobalCtrl.firstSceneZ = 20.0f;
        }
        else if (GlobalCtrl.tmpRaceIndex == 5)
        {
            GlobalCtrl.player.listMission[0] = "消灭五大族";
            GlobalCtrl.dicMissionState["消灭五大族"] = 1;
            GlobalCtrl.player.relationship[(int)ENUM.Factions.DEMON] = 1;
            // Every index from WARRIOR up to 12 except DEMON is set hostile. DEMON was already set
            // to 1 above and is skipped in this loop, so it stays friendly.
            for (int i = (int)ENUM.Factions.WARRIOR; i < 13; i++)
            {
                if (i != (int)ENUM.Factions.DEMON)
                {
                    GlobalCtrl.player.relationship[i] = -1;
                }
            }
            // Demon also loses 10000 morality and gains 80 attack, and later starts with 10000
            // money instead of 5000.
            GlobalCtrl.player.morality -= 10000;
            GlobalCtrl.player.attackVal += 80;
            GlobalCtrl.player.lifeLimitVal = 1300;
            GlobalCtrl.player.lifeCurrentVal = 1300;
            GlobalCtrl.player.magicLimitVal = 500;
            GlobalCtrl.player.magicCurrentVal = 500;
            if (GlobalCtrl.tmpGameDifficulty == 2)
            {
                GlobalCtrl.player.lifeLimitVal = 1000;
                GlobalCtrl.player.lifeCurrentVal = 1000;
                GlobalCtrl.player.magicLimitVal = 400;
                GlobalCtrl.player.magicCurrentVal = 400;
            }
            else if (GlobalCtrl.tmpGameDifficulty == 3)
            {
                GlobalCtrl.player.lifeLimitVal = 700;
                GlobalCtrl.player.lifeCurrentVal = 700;
                GlobalCtrl.player.magicLimitVal = 300;
                GlobalCtrl.player.magicCurrentVal = 300;
            }
            // Difficulty 1 later replaces this money value with 15000.
            GlobalCtrl.player.money = 10000;
            GlobalCtrl.firstSceneName = "25HellCenter";
            GlobalCtrl.firstSceneX = 40.0f;
            GlobalCtrl.firstSceneZ = 25.0f;
        }

        // An empty name becomes a default "player" name in the current language. A language
        // outside 1 to 3 leaves the name as the reset left it.
        if (this.NameText.text == string.Empty)
        {
            if (GlobalCtrl.languageVer == 1)
            {
                GlobalCtrl.player.name = "玩家";
            }
            else if (GlobalCtrl.languageVer == 2)
            {
                GlobalCtrl.player.name = "Player";
            }
            else if (GlobalCtrl.languageVer == 3)
            {
                GlobalCtrl.player.name = "玩家";
            }
        }
        else
        {
            GlobalCtrl.player.name = this.NameText.text;
        }
        // Specific names grant 1000000 money, and two of them also set life to 80000 and attack to
        // 10000. These run on the final name, so a typed name must match exactly.
        if (GlobalCtrl.player.name == "greedisgood")
        {
            GlobalCtrl.player.money = 1000000;
        }
        else if (GlobalCtrl.player.name == "BlueHarbor" || GlobalCtrl.player.name == "测试者甲S")
        {
            GlobalCtrl.player.money = 1000000;
            GlobalCtrl.player.lifeLimitVal = 80000;
            GlobalCtrl.player.lifeCurrentVal = 80000;
            GlobalCtrl.player.attackVal = 10000;
        }
        // Random.Range with ints excludes the upper bound, so tmp is 1 to 7 and every branch below
        // can be taken.
        int tmp = Random.Range(1, 8);
        if (tmp == 1)
        {
            GlobalCtrl.player.showSkill[0] = "暗箭伤人";
        }
        else if (tmp == 2)
        {
            GlobalCtrl.player.showSkill[0] = "乱箭穿心";
        }
        else if (tmp == 3)
        {
            GlobalCtrl.player.showSkill[0] = "斩击";
        }
        else if (tmp == 4)
        {
            GlobalCtrl.player.showSkill[0] = "攻击之爪";
        }
        else if (tmp == 5)
        {
            GlobalCtrl.player.showSkill[0] = "毒刺";
        }
        else if (tmp == 6)
        {
            GlobalCtrl.player.showSkill[0] = "本草纲目";
        }
        else if (tmp == 7)
        {
            GlobalCtrl.player.showSkill[0] = "急速冲刺";
        }
        // Reset to 1.0 so a factor left from an earlier game does not carry over on difficulty 1.
        GlobalCtrl.allyWeakenFactor = 1.0f;
        // Runs after the name checks, so on difficulty 1 money becomes 15000 and replaces any
        // amount set above, including the name grants.
        if (GlobalCtrl.tmpGameDifficulty == 1)
        {
            GlobalCtrl.player.money = 15000;
        }
        // Difficulty 2 sets the factor to 0.7 and 3 sets it to 0.6; difficulty 1 keeps 1.0.
        if (GlobalCtrl.tmpGameDifficulty == 2)
        {
            GlobalCtrl.allyWeakenFactor = 0.7f;
        }
        else if (GlobalCtrl.tmpGameDifficulty == 3)
        {
            GlobalCtrl.allyWeakenFactor = 0.6f;
        }
        // The tmp values chosen in the menu become the live game settings only at this point, once
        // the name has passed the check.
        GlobalCtrl.gameDifficulty = GlobalCtrl.tmpGameDifficulty;
        GlobalCtrl.difficultDegree = GlobalCtrl.tmpDifficultDegree;
        GlobalCtrl.additionDifficult = 0;
        // The scene name is recorded before saving so the saved data and the loaded scene agree.
        SceneCtrl.curSceneName = GlobalCtrl.firstSceneName;
        GlobalCtrl.showGuideUI = 1;

        // Data is saved before the scene change, so the new game exists even if loading is
        // interrupted.
        GlobalCtrl.SaveGameData(1);

        //加载下一个场景动画
        Instantiate(loadingUI);
        // Loads by the name set in the race branch; this replaces the current scene, so the dialog
        // is not destroyed here explicitly.
        SceneManager.LoadScene(GlobalCtrl.firstSceneName);
    }

    /// <summary>
    /// Only clears the flag and closes the dialog, leaving all game data untouched.
    /// </summary>
    public void ButtonCancelPress()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1.0f);
        }

        GlobalCtrl.isConfirming = false;
        Object.Destroy(this.gameObject);
    }
}
