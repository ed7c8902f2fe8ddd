/*
 * Defines the crop record and builds the crop catalogue: InitAllWeapon empties GlobalCtrl.dicCrops
 * and adds five crops keyed by their simplified Chinese name. The farm dialog finds them through
 * GlobalCtrl.cropsName.
 */
using UnityEngine;

// 该脚本用来实现作物类
public class Crops
{
    /// <summary>
    /// m_name, m_nameEn and m_nameFan hold the simplified Chinese, English and traditional Chinese
    /// names.
    /// </summary>
    public string m_name = "未知";
    public string m_nameEn = "Unknow";
    public string m_nameFan = "未知";
    /// <summary>
    /// Index into FarmCtrlDlg.CropsAll; the catalogue uses 0 to 4.
    /// </summary>
    public int m_textureIndex;
    public int m_price;
    public int m_level;
    public int m_growTime;

    public static void InitAllWeapon()
    {
        // 初始化所有蔬菜
        // 清空列表
        GlobalCtrl.dicCrops.Clear();
        // 蔬菜1 胡萝卜
        Crops cr = new Crops();
        cr.m_name = "胡萝卜";
        cr.m_nameEn = "Carrot";
        cr.m_nameFan = "胡蘿蔔";
        cr.m_textureIndex = 0;
        // Across the five crops, the price rises by 100 per level from 100 to 500, and the growth
        // time runs 3, 4, 5, 6, then 8.
        cr.m_price = 100;
        cr.m_level = 1;
        cr.m_growTime = 3;
        // Keyed by m_name, so GlobalCtrl.cropsName entries must match these strings exactly for
        // the dialog to show the slot.
        GlobalCtrl.dicCrops.Add(cr.m_name, cr);
        Crops cr2 = new Crops();
        cr2.m_name = "辣椒";
        cr2.m_nameEn = "Hot Pepper";
        cr2.m_nameFan = "辣椒";
        cr2.m_textureIndex = 1;
        cr2.m_price = 200;
        cr2.m_level = 2;
        cr2.m_growTime = 4;
        GlobalCtrl.dicCrops.Add(cr2.m_name, cr2);
        Crops cr3 = new Crops();
        cr3.m_name = "红豆";
        cr3.m_nameEn = "Red Bean";
        cr3.m_nameFan = "紅豆";
        cr3.m_textureIndex = 2;
        cr3.m_price = 300;
        cr3.m_level = 3;
        cr3.m_growTime = 5;
        GlobalCtrl.dicCrops.Add(cr3.m_name, cr3);
        Crops cr4 = new Crops();
        cr4.m_name = "黑加仑";
        cr4.m_nameEn = "Black Currant";
        cr4.m_nameFan = "黑加侖";
        cr4.m_textureIndex = 3;
        cr4.m_price = 400;
        cr4.m_level = 4;
        cr4.m_growTime = 6;
        GlobalCtrl.dicCrops.Add(cr4.m_name, cr4);
        Crops cr5 = new Crops();
        cr5.m_name = "白百合";
        cr5.m_nameEn = "Lilywhites";
        cr5.m_nameFan = "白百合";
        cr5.m_textureIndex = 4;
        cr5.m_price = 500;
        cr5.m_level = 5;
        cr5.m_growTime = 8;
        GlobalCtrl.dicCrops.Add(cr5.m_name, cr5);
    }
}
