/*
 * Exercises what picking things on the warrior race's first map does: stores, the farm, the house,
 * reward drops and NPCs open their own windows and fill the matching GlobalCtrl fields, an attack
 * on a race that is not hostile needs confirming, and dying costs one of the player's lives until
 * the last one ends the game. Each test starts from a new easy warrior game with the guide window
 * closed.
 */
using Example;
using UnityEngine;
using Xunit;

public class MapTests : GameTest
{
    static T Find<T>() where T : Object => Object.FindObjectOfType<T>();

    public MapTests()
    {
        NewGame();
        Run("press GameGuideUI.ButtonClosePress");
    }

    [Fact]
    public void PickingAStoreOpensTheStoreConfirmAndFillsTheStoreGlobals()
    {
        Assert.False(GlobalCtrl.isChallenging);
        Assert.Equal(new Vector3(25, 0, 25), GlobalCtrl.player.model.transform.position);
        Run("pick ArmorStore");
        Assert.NotNull(Find<StoreConfirmDlg>());
        Assert.True(GlobalCtrl.isConfirming);
        Assert.Equal((2, "防具店", "铜甲"), (GlobalCtrl.storeType, GlobalCtrl.storeName, GlobalCtrl.goodsName[1]));
        Assert.Equal("ArmorStore", GlobalCtrl.selStore.name);
        Assert.Null(GlobalCtrl.selected);
        Run("press StoreConfirmDlg.ButtonCancelPress");
        Assert.False(GlobalCtrl.isConfirming);
    }

    [Fact]
    public void PickingAFarmAHouseARewardOrAFriendlyNPCOpensItsWindow()
    {
        Run("pick Farm");
        Assert.NotNull(Find<FarmCtrlDlg>());
        Assert.Equal(new[] { "胡萝卜", "辣椒", "红豆" }, GlobalCtrl.cropsName);
        Run("press FarmCtrlDlg.ButtonQuitPress", "pick House");
        Assert.NotNull(Find<HouseExchangeDlg>());
        Assert.Equal("House", GlobalCtrl.selHouse.name);
        var drop = GameObject.Find("BanditDrop").GetComponent<RewardControl>();
        drop.rewardName = "铁剑";
        // Escape first closes the house window; the drop then opens nothing while its bandit is
        // alive, even with a reward name set.
        Run("key Escape", "pick BanditDrop");
        Assert.Null(Find<RewardPickDlg>());
        GameObject.Find("Bandit").GetComponent<NPCControl>().lifeCurrentVal = 0;
        drop.rewardName = "";
        // The 30 frames let the bandit's death take effect; an empty rewardName still opens
        // nothing, and only a named reward opens RewardPickDlg.
        Run("frames 30", "pick BanditDrop");
        Assert.Null(Find<RewardPickDlg>());
        drop.rewardName = "铁剑";
        Run("pick BanditDrop");
        Assert.NotNull(Find<RewardPickDlg>());
        Assert.Null(GlobalCtrl.selected);
        Run("key Escape", "pick Guard");
        Assert.NotNull(Find<NPCDialog>());
        Assert.True(GlobalCtrl.isSetting);
    }

    [Fact]
    public void AHostileNPCIsSelectedWithoutAWindow()
    {
        Run("pick Bandit");
        Assert.Equal("Bandit", GlobalCtrl.selected.name);
        Assert.Null(Find<NPCDialog>());
        Assert.False(GlobalCtrl.isSetting);
    }

    [Fact]
    public void AConfirmedAttackTurnsTheRaceHostile()
    {
        // Relationship 0 leaves the merchant's citizen race neutral, so the attack asks for
        // confirmation, and a confirmed attack drops it to -1.
        GlobalCtrl.player.relationship[(int)GlobalCtrl.Race.CITIZEN] = 0;
        Run("pick Merchant", "press NPCDialog.ButtonAttackPress");
        Assert.Contains("ConfirmDlg", host.Run("show"));
        Run("press ConfirmDlg.ButtonOKPress");
        Assert.Equal(-1, GlobalCtrl.player.relationship[(int)GlobalCtrl.Race.CITIZEN]);
        Assert.False(GlobalCtrl.isConfirmingEnemy || GlobalCtrl.confirmRetVal);
        Assert.Equal("Merchant", GlobalCtrl.attackTarget.name);
        Assert.True(GlobalCtrl.isAttacking);
    }

    [Fact]
    public void DeathCostsALifeAndTheLastOneEndsTheGame()
    {
        GlobalCtrl.player.model.transform.position = new Vector3(0, 0, -20);
        Run("press ArenaControl.ButtonHelpPress", "press HelpControl.ButtonSuicidePress", "press ConfirmDlg.ButtonOKPress");
        // A new game starts with 9 lives, so the suicide from the help window leaves 8 and sends
        // the player back to the race's first scene at full life.
        Assert.Equal(8, GlobalCtrl.playerLife);
        Assert.Equal("09WarriorCenter", Host.Scene);
        Assert.Equal(new Vector3(25, 0, 25), GlobalCtrl.player.model.transform.position);
        Assert.Equal(GlobalCtrl.player.GetLifeLimitVal(), GlobalCtrl.player.lifeCurrentVal);
        Run("key Escape");
        Assert.NotNull(Find<SettingMenuScript>());
        Run("press SettingMenuScript.ClosePress");
        // With one life left and life below zero, two frames are enough for the last life to be
        // used up and GameEnd to show its game-over panel.
        GlobalCtrl.playerLife = 1;
        GlobalCtrl.player.lifeCurrentVal = -5;
        Run("frames 2");
        Assert.Equal(0, GlobalCtrl.playerLife);
        var end = Find<GameEnd>();
        Assert.Equal((true, false), (end.gameOver1.gameObject.activeSelf, end.gameWin1.gameObject.activeSelf));
        // After a relaunch Continue stays hidden; host.Run is called directly because Run would
        // fail the test on the host's no active control answer.
        QuitAndRelaunch();
        Assert.Contains("no active control", host.Run("press StartMenuScripts.ContinuePress"));
    }
}
