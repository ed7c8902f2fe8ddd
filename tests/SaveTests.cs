using UnityEngine;
using Xunit;

public class SaveTests : GameTest
{
    [Fact]
    public void ASavedGameComesBackInAFreshRun()
    {
        NewGame();
        GlobalCtrl.player.listWeapon[2] = "铁剑S";
        GlobalCtrl.player.listDrugNum[0] = 3;
        GlobalCtrl.player.listFarm[1].m_owner = 1;
        GlobalCtrl.dicMissionState["赌徒"] = Mission.FINISHED;
        SceneCtrl.curSceneName = "03CentralCity";
        GlobalCtrl.SaveGameData(1);

        Relaunch();
        Assert.Equal("", GlobalCtrl.player.name);
        Mission.InitAllMission();
        GlobalCtrl.ReadGameData(false);
        var p = GlobalCtrl.player;
        Assert.Equal(("Alice", 15000, "铁剑S", 3, 1), (p.name, p.money, p.listWeapon[2], p.listDrugNum[0], p.listFarm[1].m_owner));
        Assert.Equal("", p.listWeapon[3]);
        Assert.Equal("03CentralCity", SceneCtrl.curSceneName);
        Assert.Equal(Mission.FINISHED, GlobalCtrl.dicMissionState["赌徒"]);
        Assert.Equal(1, GlobalCtrl.dicMissionState["干掉索伦"]);
        Assert.Equal(1, p.relationship[(int)GlobalCtrl.Race.WARRIOR]);
        Assert.Equal(("09WarriorCenter", 1, 0), (GlobalCtrl.firstSceneName, GlobalCtrl.gameDifficulty, GlobalCtrl.firstGame));
    }

    [Fact]
    public void DeletingTheGameKeepsTheSettings()
    {
        GlobalCtrl.languageVer = 3;
        GlobalCtrl.audioVolume = 0.3f;
        GlobalCtrl.SaveGameData(1);
        GlobalCtrl.DeleteGameData();
        Relaunch();
        GlobalCtrl.ReadSettingData();
        Assert.Equal((3, 0.3f, 1), (GlobalCtrl.languageVer, GlobalCtrl.audioVolume, GlobalCtrl.firstGame));
        Assert.False(PlayerPrefs.HasKey("CurSceneName"));
    }

    [Fact]
    public void WornItemsAndRunningBuffsChangeTheStats()
    {
        host.Start();
        var p = GlobalCtrl.player;
        float attack = p.GetAttackVal(false), defence = p.GetDefenceVal(true), amplify = p.GetMagicAmplify();
        Assert.Equal(1f, amplify);
        p.curWeaponName = "铁剑S";
        Assert.Equal(attack + 30, p.GetAttackVal(false));
        Skill.attackValImprove = 100;
        Assert.Equal(attack + 30, p.GetShowAttackVal(true));
        Skill.attackValDurTime = 5;
        Assert.Equal(attack + 130, p.GetShowAttackVal(true));
        Assert.Equal(attack + 30, p.GetAttackVal(false));
        p.curArmorName = "铜甲";
        Assert.Equal(defence + 5, p.GetDefenceVal(true));
        p.curWeaponName = "桃木丈";
        Assert.Equal(1.15f, p.GetMagicAmplify(), 3);
        Skill.defenceValImprove = 10; Skill.defenceValDurTime = -1;
        Assert.Equal(defence + 5, p.GetDefenceVal(true));
    }

    [Fact]
    public void CritLifeStealAndSplashComeOnlyFromGearThatHasThem()
    {
        host.Start();
        var p = GlobalCtrl.player;
        Skill.critImprove = 2; Skill.critDurTime = 5; Skill.bloodImprove = 0.5f; Skill.bloodDurTime = 5;
        Skill.splashImprove = 0.3f; Skill.splashDurTime = 5;
        float plain = p.GetShowAttackVal(true);
        UnityEngine.Random.InitState(1);
        for (int i = 0; i < 50; i++) Assert.Equal(plain, p.GetAttackVal(true));
        Assert.False(GlobalCtrl.criticalStrike);
        Assert.Equal((0f, 0f), (p.GetBloodSuckVal(100), p.GetSplashVal()));
        p.curWeaponName = "野人棒";
        float hit = p.GetShowAttackVal(true), best = 0;
        for (int i = 0; i < 50; i++) best = Mathf.Max(best, p.GetAttackVal(true));
        Assert.True(GlobalCtrl.criticalStrike);
        Assert.Equal(hit * (1 + 1 + 2), best, 2);
        p.curWeaponName = "提尔锋";
        Assert.Equal(55f, p.GetBloodSuckVal(100), 2);
        p.curWeaponName = "波斯长斧";
        Assert.Equal(0.4f, p.GetSplashVal(), 2);
    }

    [Fact]
    public void RefreshMissionListFreesClosedSlots()
    {
        host.Start();
        var p = GlobalCtrl.player;
        p.listMission[0] = "干掉索伦";
        p.listMission[1] = "赌徒";
        p.listMission[2] = "灭掉精灵族";
        GlobalCtrl.dicMissionState["干掉索伦"] = Mission.INHERIT;
        GlobalCtrl.dicMissionState["赌徒"] = Mission.INHERIT;
        GlobalCtrl.dicMissionState["灭掉精灵族"] = Mission.UNFINISH;
        p.RefreshMissionList();
        Assert.Equal(new[] { "干掉索伦", "", "灭掉精灵族" }, p.listMission[..3]);
    }
}
