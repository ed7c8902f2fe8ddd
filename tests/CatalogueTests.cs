/*
 * Checks the game's fixed data and first menu steps: starting the host fills the equipment, drug,
 * skill, scene, mission and story tables with known sizes, AssistFunc.CalDamage scales damage by
 * armour and by the pair of elements, and the difficulty dialog records the chosen level and hands
 * over to race choice or back to the start menu.
 */
using UnityEngine;
using Xunit;

public class CatalogueTests : GameTest
{
    [Fact]
    public void StartMenuBuildsEveryCatalogueOnce()
    {
        host.Start();
        Assert.Equal(246, GlobalCtrl.dicEquipments.Count);
        Assert.Equal(50, GlobalCtrl.dicDrugs.Count);
        Assert.Equal(46, GlobalCtrl.dicSkills.Count);
        Assert.Equal(29, GlobalCtrl.sceneState.Count);
        Assert.Contains(GlobalCtrl.firstSceneName, GlobalCtrl.sceneState.Keys);
        Assert.NotEmpty(GlobalCtrl.dicMission);
        Assert.NotEmpty(GlobalCtrl.dicStory);
        Assert.Equal(Equipment.EquipType.RINGS, GlobalCtrl.dicEquipments["铁戒"].m_type);
    }

    [Fact]
    public void DamageIsCutByArmourAndTurnedByElement()
    {
        // The expected values give the rules by example: armour 0 and the same element leave 1000
        // unchanged, armour 60 cuts it to 357.14, fire on wood turns 430 into 645 (x1.5), metal on
        // fire gives x0.7 and water on fire x1.5.
        Assert.Equal(1000f, AssistFunc.CalDamage(1000, GlobalCtrl.BattleType.METAL, 0, GlobalCtrl.BattleType.METAL), 2);
        Assert.Equal(357.14f, AssistFunc.CalDamage(1000, GlobalCtrl.BattleType.METAL, 60, GlobalCtrl.BattleType.METAL), 1);
        Assert.Equal(645f, AssistFunc.CalDamage(430, GlobalCtrl.BattleType.FIRE, 0, GlobalCtrl.BattleType.WOOD), 2);
        Assert.Equal(700f, AssistFunc.CalDamage(1000, GlobalCtrl.BattleType.METAL, 0, GlobalCtrl.BattleType.FIRE), 2);
        Assert.Equal(1500f, AssistFunc.CalDamage(1000, GlobalCtrl.BattleType.WATER, 0, GlobalCtrl.BattleType.FIRE), 2);
    }

    [Fact]
    public void DifficultyDialogSetsTheLevelAndOpensRaceChoice()
    {
        host.Start();
        Run("press StartMenuScripts.NewStoryGamePress");
        Assert.True(GlobalCtrl.isConfirming);
        Run("press DifficultyDlg.ButtonEasyPress");
        Assert.Equal(1, GlobalCtrl.tmpGameDifficulty);
        Assert.Equal(0.5f, GlobalCtrl.tmpDifficultDegree);
        Assert.NotNull(Object.FindObjectOfType<RaceChoose>());
        Assert.Null(Object.FindObjectOfType<DifficultyDlg>());
        Run("press RaceChoose.ButtonCancelPress", "press StartMenuScripts.NewStoryGamePress", "press DifficultyDlg.ButtonCancelPress");
        Assert.False(GlobalCtrl.isConfirming);
        Assert.Null(Object.FindObjectOfType<DifficultyDlg>());
    }
}
