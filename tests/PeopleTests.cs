/*
 * Covers dealings with the people of the warrior map and the fights that follow: the NPC dialog in
 * each language, missions offered, handed in and gated by a requirement, gifts that build
 * friendship, companions who join, follow across scenes and survive a save, arena duels won,
 * surrendered, lost and resumed, skill and drug slots, kills with pay and drops, a full bag, a
 * level up, the boss's death ending the game, the mission list and touch controls. Each test
 * begins in a new easy warrior game with the guide closed.
 */
using System.Linq;
using Example;
using UnityEngine;
using Xunit;

public class PeopleTests : GameTest
{
    static T Find<T>() where T : Object => Object.FindObjectOfType<T>();
    static Player P => GlobalCtrl.player;
    static NPCControl Npc(string name) => GameObject.Find(name).GetComponent<NPCControl>();

    public PeopleTests()
    {
        NewGame();
        Run("press GameGuideUI.ButtonClosePress");
    }

    /// <summary>A trip through the door and back reloads the map, as a player walking away and back would.</summary>
    void ReloadMap()
    {
        // NPC state and the game are saved before the load is asked for, because the load destroys
        // the scene's objects at the end of the frame; newScenePos keeps the player where they
        // stood.
        SceneCtrl.isTranScene = true;
        SceneCtrl.newScenePos = P.model.transform.position;
        GlobalCtrl.SaveNPCData(1);
        GlobalCtrl.SaveGameData(2);
        UnityEngine.SceneManagement.SceneManager.LoadScene(SceneCtrl.curSceneName);
        // Two frames give the deferred load time to run and the rebuilt scene time to start.
        Run("frames 2");
    }

    [Fact]
    public void TheNPCDialogShowsStatsAndTheDialogLineInEachLanguage()
    {
        foreach (var (lang, line) in new[] { (1, "生意兴隆。"), (2, "Business is good."), (3, "生意興隆。") })
        {
            GlobalCtrl.languageVer = lang;
            Run("pick Merchant");
            var shown = host.Run("show");
            Assert.Contains(line, shown);
            Assert.Contains("NPCDialog/LevelTxt", shown);
            Run("press NPCDialog.ButtonClosePress");
        }
    }

    [Fact]
    public void AMissionIsOfferedAcceptedCancelledAndHandedIn()
    {
        // Cancelling the offer leaves the wolf mission at state 0; accepting sets 1 and adds it to
        // the player's missions.
        Run("pick Guard", "press NPCDialog.ButtonMissionPress", "press MissionClientDlg.ButtonCancelPress");
        Assert.Equal(0, GlobalCtrl.dicMissionState["消灭野狼"]);
        Run("press NPCDialog.ButtonMissionPress", "press MissionClientDlg.ButtonAcceptPress");
        Assert.Equal(1, GlobalCtrl.dicMissionState["消灭野狼"]);
        Assert.Contains("消灭野狼", P.listMission);
        Run("press NPCDialog.ButtonClosePress");
        // The state is forced to FINISHED instead of killing wolves; asking again hands it in for
        // 4000 money, morality 5, warrior standing 10, state INHERIT and its removal from the
        // list.
        GlobalCtrl.dicMissionState["消灭野狼"] = Mission.FINISHED;
        int money = P.money;
        Run("pick Guard", "press NPCDialog.ButtonMissionPress");
        Assert.Equal((money + 4000, 5), (P.money, P.morality));
        Assert.Equal(10, P.raceState[(int)GlobalCtrl.Race.WARRIOR]);
        Assert.Equal(Mission.INHERIT, GlobalCtrl.dicMissionState["消灭野狼"]);
        Assert.DoesNotContain("消灭野狼", P.listMission);
    }

    [Fact]
    public void AFactionJoinIsRefusedUntilItsRequirementIsMet()
    {
        P.relationship[(int)GlobalCtrl.Race.WARRIOR] = 0;
        var guard = Npc("Guard");
        // As a fairy with this mission the guard offers a fairy join; with fairy standing below
        // its requirement the accept is refused and the relationship stays 0, while standing 40
        // lets it set 1.
        guard.race = GlobalCtrl.Race.FAIRY;
        guard.missionNameClient = "干掉托马斯";
        Run("pick Guard", "press NPCDialog.ButtonMissionPress", "press MissionClientDlg.ButtonAcceptPress");
        Assert.Equal(0, P.relationship[(int)GlobalCtrl.Race.FAIRY]);
        Run("key Escape", "press NPCDialog.ButtonClosePress");
        P.raceState[(int)GlobalCtrl.Race.FAIRY] = 40;
        Run("pick Guard", "press NPCDialog.ButtonMissionPress", "press MissionClientDlg.ButtonAcceptPress");
        Assert.Equal(1, P.relationship[(int)GlobalCtrl.Race.FAIRY]);
    }

    [Fact]
    public void GiftsRaiseFriendshipUntilTheNPCBecomesAFriend()
    {
        P.listWeapon[0] = "铁剑"; P.listDrug[0] = "小生命药水"; P.listDrugNum[0] = 3;
        var merchant = Npc("Merchant");
        // Sending the sword from bag slot 1 raises friendMoney to 1500 and empties the weapon
        // slot.
        Run("pick Merchant", "press NPCDialog.ButtonSendgiftPress", "press SendGiftDlg.ButtonBag1Press", "press SendGiftDlg.ButtonSendPress");
        Assert.Equal(1500, merchant.friendMoney);
        Assert.Equal("", P.listWeapon[0]);
        Run("press SendGiftDlg.ButtonAuxiliaryPress", "press SendGiftDlg.ButtonBag1Press", "press SendGiftDlg.ButtonSendAllPress");
        Assert.False(GlobalCtrl.dicDrugs.ContainsKey(P.listDrug[0]));
        Assert.True(merchant.friendMoney > 1500);
        P.listRing[0] = "金戒";
        // The ring lifts friendMoney to the limit, which closes the gift dialog, and the invite
        // then fills the first friend slot.
        Run("press SendGiftDlg.ButtonAmuletPress", "press SendGiftDlg.ButtonBag1Press", "press SendGiftDlg.ButtonSendPress");
        Assert.True(merchant.friendMoney >= merchant.GetLimitMoney());
        Assert.Null(Find<SendGiftDlg>());
        Run("press NPCDialog.ButtonInvitePress");
        Assert.Equal("Merchant", P.listFriendName[0]);
    }

    [Fact]
    public void ACompanionIsInvitedDismissedAndRefusedWhenSlotsAreFull()
    {
        // The merchant is no friend yet, so the invite is refused; the guard accepts, and inviting
        // him again dismisses him and closes the dialog.
        Run("pick Merchant", "press NPCDialog.ButtonInvitePress");
        Assert.Equal("", P.listFriendName[0]);
        Run("press NPCDialog.ButtonClosePress", "pick Guard", "press NPCDialog.ButtonInvitePress");
        Assert.Equal("Guard", P.listFriendName[0]);
        Run("press NPCDialog.ButtonInvitePress");
        Assert.Equal("", P.listFriendName[0]);
        Assert.Null(Find<NPCDialog>());
        Run("pick Guard", "press NPCDialog.ButtonInvitePress", "press NPCDialog.ButtonClosePress", "pick Captain", "press NPCDialog.ButtonInvitePress");
        Assert.Equal(("Guard", "Captain"), (P.listFriendName[0], P.listFriendName[1]));
        // With guard and captain in both slots even friendMoney 99999 does not get the merchant
        // in.
        Npc("Merchant").friendMoney = 99999;
        Run("press NPCDialog.ButtonClosePress", "pick Merchant", "press NPCDialog.ButtonInvitePress");
        Assert.DoesNotContain("Merchant", P.listFriendName);
        // With the bandit and the boss deactivated, Button1 must still leave the player attacking
        // within five frames.
        GameObject.Find("Bandit").SetActive(false);
        GameObject.Find("Sauron").SetActive(false);
        Run("press NPCDialog.ButtonClosePress", "press ArenaControl.Button1Press", "frames 5");
        Assert.True(GlobalCtrl.isAttacking);
    }

    [Fact]
    public void CompanionsFollowIntoTheNextScene()
    {
        Run("pick Guard", "press NPCDialog.ButtonInvitePress", "press NPCDialog.ButtonClosePress");
        var guard = P.listFriend[0];
        // Buying a flight at the airport to destination 1 takes the player to 03CentralCity; the
        // guard object must survive the change and stay in listNPC.
        Run("pick Airport", "press StoreConfirmDlg.ButtonBuyPress", "press Airport.ButtonDestination1Press", "press Airport.ButtonGoPress");
        Assert.Equal("03CentralCity", Host.Scene);
        Assert.True(guard);
        Assert.Contains(guard, GlobalCtrl.listNPC);
        // Sixty frames let the companion walk to within 6 units of the player; after a save and
        // relaunch, Continue must rebuild it as Guard.
        Run("frames 60");
        Assert.True(Vector3.Distance(guard.transform.position, P.model.transform.position) < 6);
        GlobalCtrl.SaveGameData(1);
        Relaunch();
        host.Start();
        Run("press StartMenuScripts.ContinuePress");
        Assert.True(P.listFriend[0]);
        Assert.Equal("Guard", P.listFriend[0].name);
        Assert.Contains(P.listFriend[0], GlobalCtrl.listNPC);
    }

    [Fact]
    public void FriendshipIsKeptWhenTheSceneIsLeftAndEnteredAgain()
    {
        Npc("Merchant").friendMoney = 700;
        ReloadMap();
        Assert.Equal(700, Npc("Merchant").friendMoney);
    }

    [Fact]
    public void AChallengeLeadsToTheArenaWhereTheDuelIsFoughtAndWon()
    {
        int money = P.money;
        // Confirming the challenge moves the duel to 29Arena, with the merchant placed within 1
        // unit of the arena's start point.
        Run("pick Merchant", "press NPCDialog.ButtonChallengePress", "press ConfirmDlg.ButtonOKPress");
        Assert.Equal("29Arena", Host.Scene);
        Assert.True(GlobalCtrl.isChallenging);
        var challenger = GlobalCtrl.listNPC.Single(n => n.name == "Merchant");
        Assert.True(Vector3.Distance(new Vector3(6.54f, 2.84f, 13.34f), challenger.transform.position) < 1);
        // A strong weapon and the challenger as target end the duel; the loop waits up to 20 x 50
        // frames for the scene to change back.
        P.curWeaponName = "铁剑S";
        float life = Npc("Merchant").lifeCurrentVal;
        GlobalCtrl.selected = challenger;
        Run("press ArenaControl.Button1Press", "frames 100");
        Assert.True(Npc("Merchant").lifeCurrentVal < life || !challenger.activeSelf);
        for (int i = 0; i < 20 && Host.Scene == "29Arena"; i++) Run("frames 50");
        Assert.Equal("09WarriorCenter", Host.Scene);
        Assert.False(GlobalCtrl.isChallenging);
        Assert.Equal(new Vector3(25, 0, 25), P.model.transform.position);
        // A win returns the player to (25, 0, 25) on the race's map with 100 more money, written
        // as 5 * 20.
        Assert.Equal(money + 5 * 20, P.money);
    }

    [Fact]
    public void SurrenderOrALossLeavesTheArena()
    {
        int money = P.money;
        P.listDrug[0] = "生命药水"; P.listDrugNum[0] = 1;
        Run("pick Merchant", "press NPCDialog.ButtonChallengePress", "press ConfirmDlg.ButtonOKPress");
        Run("press ArenaControl.ButtonBagPress", "press BagAndAttribute.ButtonAuxiliaryPress", "press BagAndAttribute.ButtonBag1Press",
            "press BagAndAttribute.ButtonAbandonPress", "press ConfirmDlg.ButtonOKPress");
        Assert.Equal(("29Arena", ""), (Host.Scene, P.listDrug[0]));
        Run("press BagAndAttribute.ButtonQuitPress", "press ArenaControl.ButtonSurrenderPress", "press ConfirmDlg.ButtonOKPress");
        // Surrender costs 10 money; a later loss, forced by life 1 and one frame, costs 20 more,
        // 30 in all, and takes none of the 9 lives.
        Assert.Equal(("09WarriorCenter", money - 10), (Host.Scene, P.money));
        Run("pick Merchant", "press NPCDialog.ButtonChallengePress", "press ConfirmDlg.ButtonOKPress");
        Assert.Equal("29Arena", Host.Scene);
        P.lifeCurrentVal = 1;
        Run("frames 1");
        Assert.Equal(("09WarriorCenter", money - 30), (Host.Scene, P.money));
        Assert.Equal(9, GlobalCtrl.playerLife);
    }

    [Fact]
    public void ADuelSavedInTheArenaResumesWithItsChallenger()
    {
        Run("pick Merchant", "press NPCDialog.ButtonChallengePress", "press ConfirmDlg.ButtonOKPress");
        // The merchant is left at 7 life; after Escape and a relaunch with no explicit save,
        // Continue must reopen the arena with him below 8 and the way back to the warrior map
        // kept.
        Npc("Merchant").lifeCurrentVal = 7;
        Run("key Escape");
        Relaunch();
        host.Start();
        Run("press StartMenuScripts.ContinuePress");
        Assert.Equal("29Arena", Host.Scene);
        var merchant = GlobalCtrl.listNPCCtrl.Single(n => n.gameObject.name == "Merchant");
        Assert.True(merchant.lifeCurrentVal < 8);
        Assert.Equal(("09WarriorCenter", 25f), (GlobalCtrl.preSceneName, GlobalCtrl.playerPX));
    }

    [Fact]
    public void SkillSlotsCostManaAndCoolDownAndDrugSlotsAreUsedUp()
    {
        // Buying goods 4 at the skill store and wearing it from skill bag slot 1 fills the first
        // skill slot.
        Run("pick SkillStore", "press StoreConfirmDlg.ButtonBuyPress", "press StoreBuy.ButtonGoods4Press", "press StoreBuy.ButtonBuyPress", "press StoreBuy.ButtonQuitPress",
            "press ArenaControl.ButtonBagPress", "press BagAndAttribute.ButtonSkillPress", "press BagAndAttribute.ButtonBag1Press", "press BagAndAttribute.ButtonWearPress", "press BagAndAttribute.ButtonQuitPress");
        Assert.Equal("远古召唤", P.showSkill[0]);
        P.showSkill[1] = "急速冲刺"; P.showDrug[0] = "小生命药水";
        P.lifeCurrentVal = 100;
        float magic = P.magicCurrentVal, speed = P.GetMoveSpeed(true);
        // Button3 uses showSkill[1]: mana drops, skillState[1] starts a cooldown and speed rises;
        // a second press during the cooldown spends no mana.
        Run("press ArenaControl.Button3Press");
        Assert.True(P.magicCurrentVal < magic);
        Assert.True(P.skillState[1] > 0);
        Assert.True(P.GetMoveSpeed(true) > speed);
        magic = P.magicCurrentVal;
        Run("press ArenaControl.Button3Press");
        Assert.True(P.magicCurrentVal >= magic);
        // Button2 uses the first slot, which must activate a summon; picking it and touching must
        // not stop a later pick of the merchant.
        Run("press ArenaControl.Button2Press", "frames 2");
        Assert.Contains(GlobalCtrl.listSummonCtrl, s => s.gameObject.activeSelf);
        Run("pick SummonMonster", "touch 400 300 5", "pick Merchant");
        Assert.NotNull(Find<NPCDialog>());
        Run("press NPCDialog.ButtonClosePress");
        // Drug button 1 uses up the slot and lifts life above the 100 set earlier; a summon left
        // at 1 life must be gone within 60 frames.
        Run("press ArenaControl.ButtonDrug1Press", "frames 30");
        Assert.Equal("", P.showDrug[0]);
        Assert.True(P.lifeCurrentVal > 100);
        var summon = GlobalCtrl.listSummonCtrl.First(s => s.gameObject.activeSelf);
        summon.lifeCurrentVal = 1;
        Run("frames 60");
        Assert.False(summon.gameObject.activeSelf);
    }

    [Fact]
    public void AHostileNPCAttacksAndAKillPaysAndDrops()
    {
        // Accepting the wolf mission and reloading the map makes the Wolf appear.
        Run("pick Guard", "press NPCDialog.ButtonMissionPress", "press MissionClientDlg.ButtonAcceptPress", "press NPCDialog.ButtonClosePress");
        ReloadMap();
        var wolf = GameObject.Find("Wolf");
        Assert.NotNull(wolf);
        P.curWeaponName = "铁剑S";
        float life = P.lifeCurrentVal;
        int money = P.money;
        GlobalCtrl.selected = wolf;
        Run("press ArenaControl.Button1Press");
        // The kill must hurt the player, pay 50, give 60 experience and kill score, finish the
        // mission and leave a drop with the sword.
        for (int i = 0; i < 20 && wolf.activeSelf; i++) Run("frames 50");
        Assert.False(wolf.activeSelf);
        Assert.True(P.lifeCurrentVal < life);
        Assert.Equal(money + 50, P.money);
        Assert.Equal(60, P.expCurrentVal);
        Assert.Equal(60, GlobalCtrl.killScores);
        Assert.Equal(Mission.FINISHED, GlobalCtrl.dicMissionState["消灭野狼"]);
        Run("pick WolfDrop", "press RewardPickDlg.ButtonPickUpPress");
        Assert.Contains("铁剑S", P.listWeapon);
    }

    [Fact]
    public void ARewardIsRefusedWhenTheBagIsFull()
    {
        // Weapon slots 0 to 24 are treated as a full bag, so the pickup is refused and rewardState
        // stays 0.
        for (int i = 0; i < 25; i++) P.listWeapon[i] = "铁剑";
        var drop = GameObject.Find("BanditDrop").GetComponent<RewardControl>();
        drop.rewardName = "铁剑S";
        Npc("Bandit").lifeCurrentVal = 0;
        Run("frames 30", "pick BanditDrop", "press RewardPickDlg.ButtonPickUpPress");
        Assert.DoesNotContain("铁剑S", P.listWeapon);
        Assert.Equal(0, drop.rewardState);
    }

    [Fact]
    public void ALevelUpRaisesTheStats()
    {
        float limit = P.lifeLimitVal, attack = P.attackVal;
        // Experience at the limit gives level 2 within two frames.
        P.expCurrentVal = P.expLimitVal;
        Run("frames 2");
        Assert.Equal(2, P.level);
        Assert.True(P.lifeLimitVal > limit && P.attackVal > attack);
    }

    [Fact]
    public void KillingTheBossEndsTheGameAndCloseWipesTheSave()
    {
        var sauron = GameObject.Find("Sauron");
        // The player stands 2 units from the boss so the attack reaches; the loop waits up to 20 x
        // 50 frames for GameEnd.
        P.model.transform.position = sauron.transform.position + new Vector3(2, 0, 0);
        P.curWeaponName = "铁剑S";
        GlobalCtrl.selected = sauron;
        Run("press ArenaControl.Button1Press");
        for (int i = 0; i < 20 && !Find<GameEnd>(); i++) Run("frames 50");
        Assert.Equal(1, GlobalCtrl.bossState[2]);
        var shown = host.Run("show");
        Assert.Contains("Alice", shown);
        Assert.Contains(GlobalCtrl.killScores.ToString(), shown);
        Assert.Contains("战王", shown);
        foreach (var (lang, honour) in new[] { (2, "Warrior King"), (3, "戰王") })
        {
            GlobalCtrl.languageVer = lang;
            // A new GameEnd is made for each language, so the honour is read from a window built
            // under that language.
            Object.Instantiate(Loader.Prefab(typeof(GameEnd)));
            Assert.Contains(honour, host.Run("show"));
        }
        // Closing wipes the save: StartMenu, firstGame 1, language 3 kept from the loop,
        // CurSceneName gone and Continue hidden.
        Run("press GameEnd.ClosePress");
        Assert.Equal("StartMenu", Host.Scene);
        Assert.Equal(1, GlobalCtrl.firstGame);
        Assert.Equal((3, false), (PlayerPrefs.GetInt("LanguageVer"), PlayerPrefs.HasKey("CurSceneName")));
        Assert.Contains("no active control", host.Run("press StartMenuScripts.ContinuePress"));
    }

    [Fact]
    public void MissionDlgListsTheSlotsAndShowsEachOne()
    {
        // The list opens on the first slot's mission, all eight slot buttons must answer, and slot
        // 3 then shows the mission set here.
        P.listMission[2] = "赌徒";
        GlobalCtrl.dicMissionState["赌徒"] = Mission.UNFINISH;
        Run("press ArenaControl.ButtonMissionPress");
        Assert.Contains("MissionDlg/titleTxt: 干掉索伦", host.Run("show"));
        for (int i = 1; i <= 8; i++) Run($"press MissionDlg.ButtonMission{i}Press");
        Run("press MissionDlg.ButtonMission3Press");
        Assert.Contains("MissionDlg/titleTxt: 赌徒", host.Run("show"));
        Run("press MissionDlg.ButtonQuitPress");
        Assert.Null(Find<MissionDlg>());
    }

    [Fact]
    public void TheJoystickWalksTheCameraFollowsAndThePinchZooms()
    {
        var start = P.model.transform.position;
        // The touch must move the player over 1 unit along x with z unchanged, play the walk state
        // and keep the camera above and within 30 units.
        Run("touch 400 300 10");
        Assert.True(P.model.transform.position.x > start.x + 1);
        Assert.Equal(start.z, P.model.transform.position.z, 2);
        Assert.True(P.animator.GetCurrentAnimatorStateInfo(0).IsName("walk"));
        var cam = Camera.main.transform.position;
        Assert.True(cam.y > P.model.transform.position.y);
        Assert.True(Vector3.Distance(cam, P.model.transform.position) < 30);
        float dis = GlobalCtrl.cameraDis;
        // One pinch shortens cameraDis and the opposite one restores it; five frames must then
        // turn the windmill.
        Run("pinch 200 600 5");
        Assert.True(GlobalCtrl.cameraDis < dis);
        Run("pinch 600 200 5");
        Assert.Equal(dis, GlobalCtrl.cameraDis, 0);
        var marker = Find<MapControl>().mapSignal.transform.position;
        var windmill = Find<RotateControl>().transform.rotation;
        Run("frames 5");
        Assert.NotEqual(windmill, Find<RotateControl>().transform.rotation);
        Assert.NotEqual(Vector3.zero, marker);
    }
}
