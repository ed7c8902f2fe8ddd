/*
 * Static combat helpers: CalDamage turns a raw attack into damage taken after armour and an
 * element matchup, and RotateVectorByZ turns a direction within the horizontal plane.
 */
using UnityEngine;
using UnityEngine.UI;

public class AssistFunc
{
    //计算英雄所受伤害
    public static float CalDamage(float atkVal,GlobalCtrl.BattleType atkType, float defVal, GlobalCtrl.BattleType defType)
    {
        // Armour cuts damage by 0.03d/(0.03d+1) for defence d. With d=0 the full attack is kept;
        // with d=60 the cut is 1.8/2.8, about 0.64, so 1000 attack leaves about 357. The cut rises
        // toward 100% as d grows but never reaches it.
        float damageVal = atkVal * (1 - (defVal * 0.03f) / (defVal * 0.03f + 1));
        // One element multiplier is then applied by attacker and defender type; any pair not named
        // below, including every same-element pair, leaves the value unchanged. Example: the FIRE
        // Golden Cudgel(S) with 430 attack against a WOOD target with 0 defence deals 430 × 1.5 =
        // 645.
        if (atkType == GlobalCtrl.BattleType.METAL)
        {
            if (defType == GlobalCtrl.BattleType.FIRE || defType == GlobalCtrl.BattleType.DARK)
            {
                damageVal *= 0.7f;
            }
            else if (defType == GlobalCtrl.BattleType.WOOD)
            {
                damageVal *= 1.3f;
            }
        }
        else if (atkType == GlobalCtrl.BattleType.WOOD)
        {
            if (defType == GlobalCtrl.BattleType.FIRE)
            {
                damageVal *= 0.5f;
            }
            else if (defType == GlobalCtrl.BattleType.WATER || defType == GlobalCtrl.BattleType.EARTH)
            {
                damageVal *= 1.3f;
            }
            else if(defType == GlobalCtrl.BattleType.DARK || defType == GlobalCtrl.BattleType.METAL)
            {
                damageVal *= 0.7f;
            }
        }
        else if (atkType == GlobalCtrl.BattleType.WATER)
        {
            if (defType == GlobalCtrl.BattleType.FIRE)
            {
                damageVal *= 1.5f;
            }
            else if (defType == GlobalCtrl.BattleType.WOOD || defType == GlobalCtrl.BattleType.THUNDER || defType == GlobalCtrl.BattleType.DARK)
            {
                damageVal *= 0.7f;
            }
        }
        else if (atkType == GlobalCtrl.BattleType.FIRE)
        {
            if (defType == GlobalCtrl.BattleType.WATER)
            {
                damageVal *= 0.5f;
            }
            else if (defType == GlobalCtrl.BattleType.EARTH)
            {
                damageVal *= 0.7f;
            }
            else if (defType == GlobalCtrl.BattleType.METAL)
            {
                damageVal *= 1.3f;
            }
            else if (defType == GlobalCtrl.BattleType.WOOD)
            {
                damageVal *= 1.5f;
            }
        }
        else if (atkType == GlobalCtrl.BattleType.EARTH)
        {
            if (defType == GlobalCtrl.BattleType.FIRE || defType == GlobalCtrl.BattleType.THUNDER)
            {
                damageVal *= 1.3f;
            }
            else if (defType == GlobalCtrl.BattleType.WOOD || defType == GlobalCtrl.BattleType.DARK)
            {
                damageVal *= 0.7f;
            }
        }
        else if (atkType == GlobalCtrl.BattleType.THUNDER)
        {
            if (defType == GlobalCtrl.BattleType.DARK || defType == GlobalCtrl.BattleType.WATER)
            {
                damageVal *= 1.3f;
            }
            else if (defType == GlobalCtrl.BattleType.EARTH)
            {
                damageVal *= 0.7f;
            }
        }
        else if (atkType == GlobalCtrl.BattleType.DARK)
        {
            if (defType == GlobalCtrl.BattleType.THUNDER)
            {
                damageVal *= 0.7f;
            }
            else if (defType == GlobalCtrl.BattleType.DARK || defType == GlobalCtrl.BattleType.FIRE)
            {
                damageVal *= 1f;
            }
            else
            {
                // DARK is the only attack type with a catch-all, so every defender other than
                // THUNDER, DARK and FIRE takes 1.3x here.
                damageVal *= 1.3f;
            }
        }     

        return damageVal;
    }

    public static Vector3 RotateVectorByZ(Vector3 vec,float rad)
    {
        // Only x and z are turned by rad radians and y is set to 0: (1,0,0) with rad = π/2 becomes
        // (0,0,1).
        Vector3 vecRotated = new Vector3(vec.x * Mathf.Cos(rad) - vec.z * Mathf.Sin(rad), 0, vec.x * Mathf.Sin(rad) + vec.z * Mathf.Cos(rad));
        return vecRotated;
    }
}
