/*
 * Drives farm, airport and mission flows through scripted press and pick commands after NewGame,
 * then checks the player's resulting state.
 */
using Example;
using UnityEngine;
using Xunit;

public class SlipTests : GameTest
{
    void OpenFarm()
    {
        NewGame();
        Run("press GameGuideUI.ButtonClosePress", "pick Farm");
    }

    [Fact]
    public void AFarmPlotIsBoughtThenPlanted()
    {
        OpenFarm();
        var plot = GlobalCtrl.player.listFarm[0];
        // The first plant press on an unowned plot buys it, giving owner 1 and money 14500,
        // without planting; a second press plants nothing until a crop is chosen.
        Run("press FarmCtrlDlg.ButtonPlantPress");
        Assert.Equal((1, 0, 14500), (plot.m_owner, plot.m_farming, GlobalCtrl.player.money));
        Run("press FarmCtrlDlg.ButtonPlantPress");
        Assert.Equal((0, 14500), (plot.m_farming, GlobalCtrl.player.money));
        Run("press FarmCtrlDlg.ButtonCrop2Press", "press FarmCtrlDlg.ButtonPlantPress");
        Assert.Equal(1, plot.m_farming);
        Assert.Equal(14500 - GlobalCtrl.dicCrops["辣椒"].m_price, GlobalCtrl.player.money);
        // With 1 money and a fresh plot, the purchase is refused and m_owner stays 0.
        GlobalCtrl.player.money = 1;
        GlobalCtrl.player.listFarm[0] = new FarmInfo();
        Run("press FarmCtrlDlg.ButtonPlantPress");
        Assert.Equal(0, GlobalCtrl.player.listFarm[0].m_owner);
    }

    [Fact]
    public void TheAirportShowsItsTraditionalNameIn繁体()
    {
        NewGame();
        // Language version 3 makes the airport's name read 機場.
        GlobalCtrl.languageVer = 3;
        Run("press GameGuideUI.ButtonClosePress", "pick Airport", "press StoreConfirmDlg.ButtonBuyPress");
        Assert.Contains("Airport/storeNameTxt: 機場", host.Run("show"));
    }

    [Fact]
    public void JoiningTheWarriorsSetsTheRelationAndTheBonus()
    {
        NewGame();
        // A second NewGame with ButtonNonePress starts in 01StartTown at the origin.
        NewGame("ButtonNonePress");
        Assert.Equal(("01StartTown", new Vector3(0, 0, 0)), (Host.Scene, GlobalCtrl.player.model.transform.position));
        Run("press GameGuideUI.ButtonClosePress");
        float life = GlobalCtrl.player.lifeLimitVal;
        // Accepting the captain's mission sets WARRIOR to 1 and GHOST to -1 and raises the life
        // limit by 700.
        Run("pick Captain", "press NPCDialog.ButtonMissionPress", "press MissionClientDlg.ButtonAcceptPress");
        Assert.Equal(1, GlobalCtrl.player.relationship[(int)GlobalCtrl.Race.WARRIOR]);
        Assert.Equal(-1, GlobalCtrl.player.relationship[(int)GlobalCtrl.Race.GHOST]);
        Assert.Equal(life + 700, GlobalCtrl.player.lifeLimitVal);
    }
}
