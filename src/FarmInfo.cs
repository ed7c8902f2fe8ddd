/*
 * Holds one plot's state; the dialog reads m_owner and m_farming, where 0 means not owned or not
 * planted.
 */
using UnityEngine;

// 该脚本用来实现农场类
public class FarmInfo
{
    public int m_owner;         // 是否拥有农场，0无农场，1有农场
    public int m_farming;       // 是否种植，0未种植农田，1种植农田
    public int m_level;         // 农田等级
    public int m_state;         // 农田状态
    public int m_value;         // 蔬菜价值
    public int m_growTime;      // 生长时间
    public float m_plantTime;   // 种植时间
}
