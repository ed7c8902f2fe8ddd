/*
 * Checks how the player's stat getters combine base stats, worn gear and timed Skill buffs, read
 * from GlobalCtrl.player after host.Start().
 */
using UnityEngine;
using Xunit;

public class SaveTests : GameTest
{
    [Fact]
    public void WornItemsAndRunningBuffsChangeTheStats()
    {
        host.Start();
        var p = GlobalCtrl.player;
        float attack = p.GetAttackVal(false), defence = p.GetDefenceVal(true), amplify = p.GetMagicAmplify();
        Assert.Equal(1f, amplify);
        // The boost of 100 counts only while attackValDurTime is positive, and then only in the
        // shown value, never in GetAttackVal(false).
        Skill.attackValImprove = 100;
        Assert.Equal(attack, p.GetShowAttackVal(true));
        Skill.attackValDurTime = 5;
        Assert.Equal(attack + 100, p.GetShowAttackVal(true));
        Assert.Equal(attack, p.GetAttackVal(false));
        p.curArmorName = "铜甲";
        Assert.Equal(defence + 5, p.GetDefenceVal(true));
        p.curWeaponName = "桃木丈";
        Assert.Equal(1.15f, p.GetMagicAmplify(), 3);
        // A duration of -1 leaves the defence buff off, so only the 5 from 铜甲 is added.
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
        // Seeding makes the 50 rolls repeatable; the buffs alone give no crit, life steal or
        // splash while the worn weapon has none.
        UnityEngine.Random.InitState(1);
        for (int i = 0; i < 50; i++) Assert.Equal(plain, p.GetAttackVal(true));
        Assert.False(GlobalCtrl.criticalStrike);
        Assert.Equal((0f, 0f), (p.GetBloodSuckVal(100), p.GetSplashVal()));
        p.curWeaponName = "野人棒";
        float hit = p.GetShowAttackVal(true), best = 0;
        for (int i = 0; i < 50; i++) best = Mathf.Max(best, p.GetAttackVal(true));
        Assert.True(GlobalCtrl.criticalStrike);
        // The best hit is 4 times the shown attack, 1 + 1 + 2, where 2 is critImprove; likewise 55
        // from 100 and 0.4 go above the 0.5 and 0.3 buffs.
        Assert.Equal(hit * (1 + 1 + 2), best, 2);
        p.curWeaponName = "提尔锋";
        Assert.Equal(55f, p.GetBloodSuckVal(100), 2);
        p.curWeaponName = "波斯长斧";
        Assert.Equal(0.4f, p.GetSplashVal(), 2);
    }
}
