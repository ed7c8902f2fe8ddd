/*
 * Exercises the town's stores, bag, travel and settings screens by feeding UI commands through
 * Run, then checking the player's fields, the scene and PlayerPrefs. Tests usually write items
 * straight into the player's lists before opening a screen. Buy wraps a whole store purchase, and
 * NextRoll seeds UnityEngine.Random so that tests of chance take a chosen branch, judged against
 * P.GetLuckyVal() at the moment the seed is picked.
 */
using System;
using System.Linq;
using Example;
using UnityEngine;
using Xunit;

public class TownTests : GameTest
{
    /// <summary>
    /// Returns a live object of type T, or null when there is none; tests use it to tell whether a
    /// dialog is open.
    /// </summary>
    static T Find<T>() where T : UnityEngine.Object => UnityEngine.Object.FindObjectOfType<T>();
    static Player P => GlobalCtrl.player;

    /// <summary>
    /// xUnit builds a fresh instance for each test, so every test starts from its own new game with
    /// the guide already closed.
    /// </summary>
    public TownTests()
    {
        NewGame();
        Run("press GameGuideUI.ButtonClosePress");
    }

    /// <summary>Seeds the game's dice so that the next Random.Range(1, 100) answers a roll that fits.</summary>
    static void NextRoll(Func<int, bool> fits)
    {
        // Tries seeds 0 to 9999 in order, predicting the roll as System.Random(seed).Next(1, 100),
        // a value from 1 to 99. The first seed whose roll fits goes to UnityEngine.Random, and if
        // none fits the method throws; with r => r <= 8, for example, it keeps the lowest seed
        // whose roll is 8 or less.
        for (int seed = 0; seed < 10000; seed++)
            if (fits(new System.Random(seed).Next(1, 100))) { UnityEngine.Random.InitState(seed); return; }
        throw new InvalidOperationException("no roll fits");
    }

    void Buy(string store, params int[] goods)
    {
        // Each goods index selects that row and buys it, so repeating an index buys the item
        // again.
        Run("pick " + store, "press StoreConfirmDlg.ButtonBuyPress");
        foreach (var g in goods) Run($"press StoreBuy.ButtonGoods{g}Press", "press StoreBuy.ButtonBuyPress");
        Run("press StoreBuy.ButtonQuitPress");
    }

    [Fact]
    public void BagTabsShowTheSelectedItem()
    {
        P.listArmor[0] = "铜甲";
        Run("press ArenaControl.ButtonBagPress", "press BagAndAttribute.ButtonArmorPress", "press BagAndAttribute.ButtonBag1Press");
        Assert.Contains("ThingNameTxt: 铜甲", host.Run("show"));
        Run("press BagAndAttribute.ButtonWearing1Press");
        Assert.Contains("ThingNameTxt: 铁剑", host.Run("show"));
        foreach (var tab in new[] { "Weapon", "Shoes", "Amulet", "Skill" })
            Run($"press BagAndAttribute.Button{tab}Press");
        P.listDrug[0] = "彩虹水"; P.listDrug[1] = "超神水"; P.listDrugNum[0] = P.listDrugNum[1] = 1;
        Run("press BagAndAttribute.ButtonAuxiliaryPress");
        var bag = Find<BagAndAttribute>().BagButton;
        // Two different drugs in the auxiliary tab must get different sprites.
        Assert.NotEqual(bag[1].GetComponent<UnityEngine.UI.Image>().sprite, bag[0].GetComponent<UnityEngine.UI.Image>().sprite);
    }

    [Fact]
    public void WearSwapsTheWornWeaponAndTheStatsFollow()
    {
        // Goods 3 lands in bag slot 1 as 铁剑S; wearing it returns the old 铁剑 to slot 0, and the
        // shown attack reads 60.
        Buy("WeaponStore", 3);
        Run("press ArenaControl.ButtonBagPress", "press BagAndAttribute.ButtonBag1Press", "press BagAndAttribute.ButtonWearPress");
        Assert.Equal(("铁剑S", "铁剑"), (P.curWeaponName, P.listWeapon[0]));
        Assert.Matches(@"PlayerAttackTxt: \D*60", host.Run("show"));
    }

    [Fact]
    public void ARingGoesOnAndADrugAndASkillGoToQuickSlots()
    {
        P.listRing[0] = "金戒"; P.listDrug[0] = "小生命药水"; P.listDrugNum[0] = 2; P.listSkill[0] = "毒刃";
        // Wearing 金戒 replaces ring 1 and moves the old 铁戒 to bag slot 0, while ring 2 stays 铁戒.
        Run("press ArenaControl.ButtonBagPress", "press BagAndAttribute.ButtonAmuletPress", "press BagAndAttribute.ButtonBag1Press", "press BagAndAttribute.ButtonWearPress");
        Assert.Equal(("金戒", "铁戒", "铁戒"), (P.curRing1Name, P.curRing2Name, P.listRing[0]));
        // A drug put on a quick slot is named in showDrug[0], and one is taken from its stack, 2
        // becoming 1.
        Run("press BagAndAttribute.ButtonAuxiliaryPress", "press BagAndAttribute.ButtonBag1Press", "press BagAndAttribute.ButtonWearPress");
        Assert.Equal(("小生命药水", 1), (P.showDrug[0], P.listDrugNum[0]));
        Run("press BagAndAttribute.ButtonSkillPress", "press BagAndAttribute.ButtonBag1Press", "press BagAndAttribute.ButtonWearPress");
        Assert.Equal("毒刃", P.showSkill[0]);
    }

    [Fact]
    public void DragAndDropMovesAnItemToASlotOrAFrame()
    {
        P.listArmor[0] = "铜甲";
        // A drag between bag slots moves the item and empties the source; a drag onto a wearing
        // frame wears the item and leaves the old 铁甲 in the slot it came from.
        Run("press ArenaControl.ButtonBagPress", "press BagAndAttribute.ButtonArmorPress", "drag BagButton[0] BagButton[6]");
        Assert.Equal(("", "铜甲"), (P.listArmor[0], P.listArmor[6]));
        Run("drag BagButton[6] WearingButton[1]");
        Assert.Equal(("铜甲", "铁甲"), (P.curArmorName, P.listArmor[6]));
    }

    [Fact]
    public void AbandonAsksFirstThenThrowsTheItemAway()
    {
        P.listDrug[1] = "生命药水"; P.listDrugNum[1] = 4;
        // Abandon first opens a ConfirmDlg; Escape closes only that dialog, so the drug and the
        // bag both stay.
        Run("press ArenaControl.ButtonBagPress", "press BagAndAttribute.ButtonAuxiliaryPress", "press BagAndAttribute.ButtonBag2Press", "press BagAndAttribute.ButtonAbandonPress");
        Assert.NotNull(Find<ConfirmDlg>());
        Run("key Escape");
        Assert.Equal("生命药水", P.listDrug[1]);
        Assert.NotNull(Find<BagAndAttribute>());
        Run("press BagAndAttribute.ButtonAbandonPress", "press ConfirmDlg.ButtonOKPress");
        Assert.False(GlobalCtrl.dicDrugs.ContainsKey(P.listDrug[1]));
        // Escape with no dialog above the bag closes it and clears isSetting; the quit button
        // closes it too.
        Run("key Escape");
        Assert.Null(Find<BagAndAttribute>());
        Assert.False(GlobalCtrl.isSetting);
        Run("press ArenaControl.ButtonBagPress", "press BagAndAttribute.ButtonQuitPress");
        Assert.Null(Find<BagAndAttribute>());
    }

    [Fact]
    public void EveryStoreKindSellsItsGoods()
    {
        // DrugStore goods 1 bought twice stacks to 2 in one slot.
        Buy("WeaponStore", 1); Buy("ArmorStore", 2); Buy("ShoeStore", 3); Buy("AccessoryStore", 1);
        Buy("DrugStore", 1, 1); Buy("SkillStore", 1);
        Assert.Equal(("铁剑", "铜甲", "雪地靴", "精灵腰带"), (P.listWeapon[0], P.listArmor[0], P.listShoes[0], P.listRing[0]));
        Assert.Equal(("小生命药水", 2, "毒刃"), (P.listDrug[0], P.listDrugNum[0], P.listSkill[0]));
        int money = P.money;
        // Buying skill store goods 1 a second time is refused: no money is taken and skill slot 1
        // stays empty.
        Buy("SkillStore", 1);
        Assert.Equal(money, P.money);
        Assert.Equal("", P.listSkill[1]);
    }

    [Fact]
    public void PricesFollowTheStoresRace()
    {
        int money = P.money;
        // With a CITIZEN relationship of 1, goods 1 costs 1050; at -1, the store refuses the sale.
        P.relationship[(int)GlobalCtrl.Race.CITIZEN] = 1;
        Buy("WeaponStore", 1);
        Assert.Equal(money - 1050, P.money);
        P.relationship[(int)GlobalCtrl.Race.CITIZEN] = -1;
        money = P.money;
        Buy("WeaponStore", 1);
        Assert.Equal(money, P.money);
        Assert.Equal("", P.listWeapon[1]);
    }

    [Fact]
    public void ABuyIsRefusedWithoutMoneyOrRoom()
    {
        Run("pick WeaponStore", "press StoreConfirmDlg.ButtonBuyPress", "press StoreBuy.ButtonBuyPress");
        Assert.Contains("ThingDescriptTxt: 请选择", host.Run("show"));
        Run("press StoreBuy.ButtonQuitPress");
        P.money = 100;
        Buy("WeaponStore", 1);
        Assert.Equal(("", 100), (P.listWeapon[0], P.money));
        P.money = 50000;
        // Filling weapon slots 0 to 24 leaves no room, so goods 3 is refused and the 50000 stays.
        for (int i = 0; i < 25; i++) P.listWeapon[i] = "铁剑";
        Buy("WeaponStore", 3);
        Assert.DoesNotContain("铁剑S", P.listWeapon);
        Assert.Equal(50000, P.money);
    }

    [Fact]
    public void StoreSellTakesOneItemOrAWholeStack()
    {
        P.listWeapon[0] = "铁剑"; P.listDrug[0] = "小生命药水"; P.listDrugNum[0] = 3;
        int money = P.money;
        Run("pick WeaponStore", "press StoreConfirmDlg.ButtonSellPress", "press StoreSell.ButtonBag1Press", "press StoreSell.ButtonSellPress");
        Assert.Equal(money + 900, P.money);
        Assert.False(GlobalCtrl.dicEquipments.ContainsKey(P.listWeapon[0]));
        money = P.money;
        int price = GlobalCtrl.dicDrugs["小生命药水"].m_price;
        // Sell All takes the whole stack of 3 at 0.3 of the price, truncated to int: a price of
        // 100 would pay 90.
        Run("press StoreSell.ButtonAuxiliaryPress", "press StoreSell.ButtonBag1Press", "press StoreSell.ButtonSellAllPress");
        Assert.Equal(money + (int)(price * 3 * 0.3f), P.money);
        Assert.False(GlobalCtrl.dicDrugs.ContainsKey(P.listDrug[0]));
    }

    [Fact]
    public void TheSkillStoreSellsFromTheFirstTab()
    {
        P.listWeapon[0] = "铁剑";
        int money = P.money;
        Run("pick SkillStore", "press StoreConfirmDlg.ButtonSellPress", "press StoreSell.ButtonBag1Press", "press StoreSell.ButtonSellPress");
        // The skill store sells the 铁剑 from its first tab and pays 450, half the weapon store's
        // 900.
        Assert.Equal(money + 450, P.money);
    }

    [Fact]
    public void ReinforcementNeedsMaterialMoneyAndLuck()
    {
        P.listWeapon[0] = "铁剑"; P.listWeapon[1] = "铁剑R";
        // Without refining material, buying for 铁剑 changes nothing, and 铁剑R is also left as it is
        // at no cost.
        Run("pick ReinforceStore", "press StoreConfirmDlg.ButtonBuyPress", "press ReinforceStore.ButtonGoods1Press", "press ReinforceStore.ButtonBuyPress");
        int money = P.money;
        Assert.Equal("铁剑", P.listWeapon[0]);
        Run("press ReinforceStore.ButtonGoods2Press", "press ReinforceStore.ButtonBuyPress");
        Assert.Equal(("铁剑R", money), (P.listWeapon[1], P.money));
        P.listRing[0] = P.listRing[1] = P.listRing[2] = "精炼石";
        P.curRing1Name = "补天石吊坠";
        // A roll at or above luck fails, yet still uses the first 精炼石 and costs 75; rolls below
        // luck raise 铁剑 to 铁剑S, then to 铁剑R.
        NextRoll(r => r >= P.GetLuckyVal());
        Run("press ReinforceStore.ButtonGoods1Press", "press ReinforceStore.ButtonBuyPress");
        Assert.Equal(("铁剑", "", money - 75), (P.listWeapon[0], P.listRing[0], P.money));
        NextRoll(r => r < P.GetLuckyVal());
        Run("press ReinforceStore.ButtonBuyPress");
        Assert.Equal("铁剑S", P.listWeapon[0]);
        NextRoll(r => r < P.GetLuckyVal());
        Run("press ReinforceStore.ButtonBuyPress");
        Assert.Equal("铁剑R", P.listWeapon[0]);
        // With no money, the attempt is refused and 铁剑R is kept.
        P.money = 0;
        Run("press ReinforceStore.ButtonGoods1Press", "press ReinforceStore.ButtonBuyPress");
        Assert.Equal("铁剑R", P.listWeapon[0]);
    }

    [Fact]
    public void CasinoStakesWinAnItemDoubleOrLose()
    {
        Run("pick Casino", "press StoreConfirmDlg.ButtonBuyPress");
        // All ten stake buttons are cycled before Bet1 is chosen again, which leaves a stake of 10
        // per bet.
        for (int i = 1; i <= 10; i++) Run($"press Casino.ButtonBet{i}Press");
        int money = P.money;
        Run("press Casino.ButtonBet1Press");
        // A roll of 8 or less wins a 小生命药水, and the 10 stake is spent.
        NextRoll(r => r <= 8);
        Run("press Casino.ButtonBetOnPress");
        Assert.Equal(("小生命药水", money - 10), (P.listDrug[0], P.money));
        (P.listDrug[0], P.listDrugNum[0], P.listDrug[3], P.listDrugNum[3]) = ("", 0, "小生命药水", 1);
        // With slot 0 emptied and one 小生命药水 in slot 3, a win adds to that stack rather than
        // filling slot 0.
        NextRoll(r => r <= 8);
        Run("press Casino.ButtonBetOnPress");
        Assert.Equal(("", 2), (P.listDrug[0], P.listDrugNum[3]));
        // The balance is now money - 10, since two stakes have been paid.
        money -= 10;
        P.curRing1Name = "补天石吊坠";
        // A roll above 8 but below luck doubles the stake: money - 10, minus 10, plus 20 ends at
        // money.
        NextRoll(r => r > 8 && r < P.GetLuckyVal());
        Run("press Casino.ButtonBetOnPress");
        Assert.Equal(money - 20 + 20, P.money);
        // A roll at or above luck loses the 10 stake.
        NextRoll(r => r >= P.GetLuckyVal());
        Run("press Casino.ButtonBetOnPress");
        Assert.Equal(money - 10, P.money);
        // A balance of 5 is below the stake, so the bet is refused.
        P.money = 5;
        Run("press Casino.ButtonBetOnPress");
        Assert.Equal(5, P.money);
    }

    [Fact]
    public void AHouseIsBoughtAndSold()
    {
        // Accepting buys the house for 5000, which is moved into houseMoney1; accepting again
        // sells it back for the full 5000, and with 10 money the purchase is refused.
        P.money = 6000;
        Run("pick House", "press HouseExchangeDlg.ButtonAcceptPress");
        Assert.Equal((1000, 5000), (P.money, P.houseMoney1));
        Run("pick House", "press HouseExchangeDlg.ButtonAcceptPress");
        Assert.Equal((6000, 0), (P.money, P.houseMoney1));
        P.money = 10;
        Run("pick House", "press HouseExchangeDlg.ButtonAcceptPress");
        Assert.Equal((10, 0), (P.money, P.houseMoney1));
    }

    [Fact]
    public void TheAirportFliesToTheChosenCityAndContinueComesBackThere()
    {
        P.money = 20;
        Run("pick Airport", "press StoreConfirmDlg.ButtonBuyPress", "press Airport.ButtonDestination1Press", "press Airport.ButtonGoPress");
        Assert.Equal(("09WarriorCenter", 20), (Host.Scene, P.money));
        P.money = 100;
        // The click alone, without the command's wait for the load: the loading screen shows its tip for that frame.
        host.Press("Airport.ButtonGoPress", null);
        var loading = Find<LoadingUI>();
        Assert.Equal("加载中...", loading.loadTxt.text);
        Assert.NotEqual("", loading.tipsTxt.text);
        Run("frames 1");
        // The second flight lands in 03CentralCity at its arrival point and costs 30, taking the
        // money from 100 to 70.
        Assert.Equal(("03CentralCity", 70), (Host.Scene, P.money));
        Assert.Equal(new Vector3(114, 0.1f, 92), P.model.transform.position);
        // After a relaunch, Continue must restore the scene, money and position that the flight
        // saved.
        Relaunch();
        host.Start();
        Run("press StartMenuScripts.ContinuePress");
        Assert.Equal(("03CentralCity", 70), (Host.Scene, P.money));
        Assert.Equal(new Vector3(114, 0.1f, 92), P.model.transform.position);
    }

    [Fact]
    public void TransferSpendsManaToTravel()
    {
        P.magicCurrentVal = 1;
        // With 1 mana the scene is 09WarriorCenter; with 500 mana the same Go reaches
        // 08WarriorCity and uses some of it.
        Run("press ArenaControl.ButtonTransferPress", "press TransferUI.ButtonDestination2Press", "press TransferUI.ButtonGoPress");
        Assert.Equal("09WarriorCenter", Host.Scene);
        P.magicCurrentVal = 500;
        Run("press TransferUI.ButtonGoPress");
        Assert.Equal("08WarriorCity", Host.Scene);
        Assert.True(P.magicCurrentVal < 500);
    }

    [Fact]
    public void WalkingIntoADoorChangesTheScene()
    {
        P.model.transform.position = new Vector3(-38, 0, -40);
        // The touch walks the player from the set position through a door to (10, 0, 10) in
        // 03CentralCity, and the new scene name is saved to PlayerPrefs.
        Run("touch 150 300 15");
        Assert.Equal("03CentralCity", Host.Scene);
        Assert.Equal(new Vector3(10, 0, 10), P.model.transform.position);
        Assert.Equal("03CentralCity", PlayerPrefs.GetString("CurSceneName"));
    }

    [Fact]
    public void HelpShowsItsTabs()
    {
        Run("press ArenaControl.ButtonHelpPress", "press HelpControl.ButtonExplainPress");
        // The explain tab shows 8 lives left; the other tabs are only opened, and quitting clears
        // isSetting.
        Assert.Contains("2、剩余生命数：<color=#ffff00>8</color>", host.Run("show"));
        foreach (var tab in new[] { "Map", "World", "Feedback" }) Run($"press HelpControl.Button{tab}Press");
        Run("press HelpControl.ButtonQuitPress");
        Assert.False(GlobalCtrl.isSetting);
    }

    [Fact]
    public void SettingsInGamePauseThenCloseOrQuitToTheMenu()
    {
        Run("press ArenaControl.SettingPress");
        Assert.Equal((true, 0f), (GlobalCtrl.isPause, Time.timeScale));
        // Sound effects off gives playYX 0 and the slider gives a volume of 0.4; after the Mid and
        // Left presses, resolution is 1 and rotation is 0.
        Run("press SettingMenuScript.OnCheckYX false", "press SettingMenuScript.OnSliderVolume 0.4", "press SettingMenuScript.MidPress", "press SettingMenuScript.LeftPress");
        Assert.Equal((0, 0.4f, 1, 0), (GlobalCtrl.playYX, GlobalCtrl.audioVolume, GlobalCtrl.screenResolution, GlobalCtrl.screenRotation));
        Run("press SettingMenuScript.ClosePress");
        Assert.Equal((false, 1f), (GlobalCtrl.isPause, Time.timeScale));
        P.money = 4321;
        // Quitting to StartMenu saves the player, so 4321 reaches PlayerPrefs, and these settings
        // then survive a quit and relaunch.
        Run("press ArenaControl.SettingPress", "press SettingMenuScript.QuitPress");
        Assert.Equal("StartMenu", Host.Scene);
        Assert.Equal(4321, PlayerPrefs.GetInt("Player.money"));
        QuitAndRelaunch();
        Assert.Equal((0, 0.4f, 1, 0), (GlobalCtrl.playYX, GlobalCtrl.audioVolume, GlobalCtrl.screenResolution, GlobalCtrl.screenRotation));
    }

    [Fact]
    public void ClicksPlayThroughTheAudioPluginWhenSoundsAreOn()
    {
        // Debug.history collects log lines: a click with sounds on logs a [sound] play line, and
        // none is logged once playYX is 0.
        UnityEngine.Debug.history.Clear();
        Run("press ArenaControl.ButtonBagPress");
        Assert.Contains(UnityEngine.Debug.history, l => l.StartsWith("[sound] play"));
        Run("press BagAndAttribute.ButtonQuitPress");
        GlobalCtrl.playYX = 0;
        UnityEngine.Debug.history.Clear();
        Run("press ArenaControl.ButtonBagPress");
        Assert.DoesNotContain(UnityEngine.Debug.history, l => l.StartsWith("[sound] play"));
    }
}
