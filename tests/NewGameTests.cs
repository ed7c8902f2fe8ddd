/*
 * Follows a new story game from the start menu: the menu texts and language switch, the warning
 * before a save is overwritten, the difficulty, race and name dialogs, the scene a warrior lands
 * in, Continue bringing a save back in a new run, Escape closing one window at a time, and the
 * settings panel keeping its values across runs.
 */
using System.Linq;
using Example;
using UnityEngine;
using Xunit;

public class NewGameTests : GameTest
{
    static T Find<T>() where T : Object => Object.FindObjectOfType<T>();
    static NPCControl Npc(string name) => GameObject.Find(name).GetComponent<NPCControl>();

    [Fact]
    public void StartMenuShowsItsTextsAndHidesContinueWithoutASave()
    {
        host.Start();
        Assert.Equal("StartMenu", Host.Scene);
        Assert.Contains("新 游 戏", host.Run("show"));
        // A fresh test's prefs file holds no save, so Continue is hidden; host.Run is used
        // directly because Run fails on any answer starting with no.
        Assert.Contains("no active control", host.Run("press StartMenuScripts.ContinuePress"));
        Run("press StartMenuScripts.EnglishPress");
        Assert.Contains("New Game", host.Run("show"));
        Assert.Equal(2, GlobalCtrl.languageVer);
    }

    [Fact]
    public void NewGameAsksBeforeOverwritingASave()
    {
        NewGame();
        // Relaunch resets the statics but keeps the prefs file, so the new start menu finds the
        // save just made and warns before New Game.
        Relaunch();
        host.Start();
        Run("press StartMenuScripts.NewStoryGamePress");
        Assert.Contains("开始新游戏将消除原有游戏记录", host.Run("show"));
        Run("press ConfirmDlg.ButtonOKPress");
        Assert.NotNull(Find<DifficultyDlg>());
    }

    [Fact]
    public void RaceChoiceOpensTheNameDialog()
    {
        host.Start();
        Run("press StartMenuScripts.NewStoryGamePress", "press DifficultyDlg.ButtonHardPress", "press RaceChoose.ButtonMagePress");
        Assert.Equal(3, GlobalCtrl.tmpRaceIndex);
        Assert.Contains("魔法族（困难）", host.Run("show"));
    }

    [Fact]
    public void NameDialogRefusesAnIllegalNameAndNamesAnEmptyOnePlayer()
    {
        host.Start();
        // A name containing GM is turned down with an illegal-character message and confirming
        // stays on; Escape then backs out to the start menu without quitting.
        Run("press StartMenuScripts.NewStoryGamePress", "press DifficultyDlg.ButtonNormalPress", "press RaceChoose.ButtonFairyPress",
            "type InputNameDlg.NameText 我是GM", "press InputNameDlg.ButtonOKPress");
        Assert.Contains("非法字符", host.Run("show"));
        Assert.True(GlobalCtrl.isConfirming);
        Run("key Escape");
        Assert.Equal("StartMenu", Host.Scene);
        Assert.False(Application.quitRequested);
        Run("press StartMenuScripts.NewStoryGamePress", "press DifficultyDlg.ButtonNormalPress", "press RaceChoose.ButtonFairyPress",
            "type InputNameDlg.NameText ", "press InputNameDlg.ButtonOKPress");
        Assert.Equal("玩家", GlobalCtrl.player.name);
    }

    [Fact]
    public void NameConfirmedLoadsTheRacesFirstScene()
    {
        NewGame();
        Assert.Equal("09WarriorCenter", Host.Scene);
        Assert.Equal(("Alice", 15000, 9, 0), (GlobalCtrl.player.name, GlobalCtrl.player.money, GlobalCtrl.playerLife, GlobalCtrl.firstGame));
        Assert.NotNull(Find<ArenaControl>());
        Assert.Contains("GameGuideUI/descriptTxt: 战士族是十分好战的一族", host.Run("show"));
        Assert.Contains("干掉索伦", GlobalCtrl.player.listMission);
    }

    [Fact]
    public void ContinueInANewRunBringsBackTheSave()
    {
        NewGame();
        // Accepting the house costs 5000, which is why the continued game has 10000 money rather
        // than the new game's 15000, with houseState 1.
        Run("press GameGuideUI.ButtonClosePress", "pick House", "press HouseExchangeDlg.ButtonAcceptPress");
        var p = GlobalCtrl.player;
        p.listArmor[0] = "铜甲"; p.listDrugNum[0] = 3; p.listFarm[1].m_owner = 1;
        GlobalCtrl.dicMissionState["赌徒"] = Mission.FINISHED;
        Npc("Merchant").friendMoney = 300;
        QuitAndRelaunch();
        Run("press StartMenuScripts.ContinuePress");
        p = GlobalCtrl.player;
        Assert.Equal("09WarriorCenter", Host.Scene);
        Assert.Equal(("Alice", 10000, "铜甲", 3, 1), (p.name, p.money, p.listArmor[0], p.listDrugNum[0], p.listFarm[1].m_owner));
        Assert.Equal((Mission.FINISHED, 1), (GlobalCtrl.dicMissionState["赌徒"], GlobalCtrl.dicMissionState["干掉索伦"]));
        Assert.Equal((1, 300), (Find<HouseControl>().houseState, Npc("Merchant").friendMoney));
        // On Continue the bandit is expected back at half its life limit and the guide window is
        // not shown again.
        Assert.Equal(Npc("Bandit").lifeLimitVal / 2, Npc("Bandit").lifeCurrentVal);
        Assert.Null(Find<GameGuideUI>());
    }

    [Fact]
    public void EscapeClosesOnlyTheTopDialog()
    {
        host.Start();
        // Each Escape closes only the top window; the app quits only on the Escape pressed with no
        // window open.
        Run("press StartMenuScripts.NewStoryGamePress", "key Escape");
        Assert.Null(Find<DifficultyDlg>());
        Assert.False(Application.quitRequested);
        Run("press StartMenuScripts.SettingPress", "key Escape");
        Assert.Null(Find<SettingMenuScript>());
        Assert.False(Application.quitRequested);
        Run("key Escape");
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void SettingsPanelChangesAndKeepsTheSettings()
    {
        host.Start();
        Assert.True(Find<BackGroundMusic>().GetComponent<AudioSource>().isPlaying);
        // The expected results: both sounds off, volume 0.5 (the music source then reads 0.25),
        // the low resolution giving width 960 and the right rotation giving LandscapeRight.
        Run("press StartMenuScripts.SettingPress", "press SettingMenuScript.OnCheckBGM false", "press SettingMenuScript.OnCheckYX false",
            "press SettingMenuScript.OnSliderVolume 0.5", "press SettingMenuScript.LowPress", "press SettingMenuScript.RightPress", "frames 1");
        Assert.Equal((0, 0, 0.5f, 0, 1), (GlobalCtrl.playBGM, GlobalCtrl.playYX, GlobalCtrl.audioVolume, GlobalCtrl.screenResolution, GlobalCtrl.screenRotation));
        Assert.Equal((960, ScreenOrientation.LandscapeRight), (Screen.width, Screen.orientation));
        Assert.False(Find<BackGroundMusic>().GetComponent<AudioSource>().isPlaying);
        Assert.Equal(0.25f, Find<BackGroundMusic>().GetComponent<AudioSource>().volume);
        Run("press SettingMenuScript.ClosePress", "press StartMenuScripts.QuitPress");
        Assert.True(Application.quitRequested);
        // Relaunch and a new Host read the same prefs file, so the settings must come back without
        // the panel being opened.
        Relaunch();
        new Host().Start();
        Assert.Equal((0, 0, 0.5f), (GlobalCtrl.playBGM, GlobalCtrl.playYX, GlobalCtrl.audioVolume));
        Assert.Equal((960, ScreenOrientation.LandscapeRight), (Screen.width, Screen.orientation));
    }
}
