/// <summary>
/// Holds one consumable's data: a texture index, a shop price, a name and description in three
/// languages, flat health and mana amounts, fractional boosts to attack, defence and both speeds,
/// and a duration in seconds. The static InitAllDrug empties GlobalCtrl.dicDrugs and then fills it
/// with a fixed set of entries. It builds each entry by setting fields on a fresh instance and
/// adding it under its simplified-Chinese name. Fields an entry leaves unset keep their declared
/// defaults, so a health potion carries zero mana and zero boosts. Nothing here reads the table
/// back; the class only fills it.
/// </summary>
public class Drug
{
    /// <summary>
    /// Picks the item's picture. Values count from 0 again within each m_drugType group, so index 0
    /// appears once each for GREEN, BLUE, PURPLE, RED, YELLOW and SUPER. The index alone does not
    /// tell entries apart; only the pair of type and index does.
    /// </summary>
    public int m_textureIndex = 0;
    /// <summary>
    /// Shop price as a whole number. Entries run from 50 for the smallest potions and stimulant up
    /// to 4000 for the costliest SUPER item.
    /// </summary>
    public int m_price = 0;
    /// <summary>
    /// Simplified-Chinese name, which is also the key the entry is stored under in
    /// GlobalCtrl.dicDrugs. Two entries with the same m_name cannot both be kept under it. The
    /// English and traditional names play no part in the lookup.
    /// </summary>
    public string m_name = "未知";
    /// <summary>
    /// Player-facing text whose numbers are typed by hand rather than built from m_lifeVal,
    /// m_duration or the boost fields. Changing an effect therefore means editing the matching
    /// numbers in all three description strings as well.
    /// </summary>
    public string m_description = "未知";
    /// <summary>
    /// English counterparts of m_name and m_description. Every entry in InitAllDrug sets both, so
    /// these defaults only show on a Drug built elsewhere.
    /// </summary>
    public string m_nameEn = "Unknow";
    public string m_descriptionEn = "Unknow";
    /// <summary>
    /// Traditional-Character forms of the name and description, kept in step by hand with the
    /// simplified strings above.
    /// </summary>
    public string m_nameFan = "未知";
    public string m_descriptionFan = "未知";

    public bool m_god = false;
    /// <summary>
    /// Flat amount of health tied to m_duration, e.g. 100 with a duration of 10f for the smallest
    /// health potion. It can be negative, as the SUPER entry that takes away 500 health shows, so
    /// code reading it cannot assume a gain.
    /// </summary>
    public float m_lifeVal = 0;
    /// <summary>
    /// Flat amount of mana on the same scale as m_lifeVal. Entries that set neither amount leave
    /// both at 0.
    /// </summary>
    public float m_magicVal = 0;
    /// <summary>
    /// Attack speed boost stored as a fraction, not a percent. 0.2f stands for the 20% in the
    /// descriptions and 0.35f for 35%.
    /// </summary>
    public float m_attackSpeed = 0;
    /// <summary>
    /// Movement speed boost as a fraction. The largest is 0.7f, written as 70% in the running
    /// stimulant's description.
    /// </summary>
    public float m_moveSpeed = 0;
    /// <summary>
    /// Attack boost as a fraction of attack, where 0.5f is the 50% of the descriptions. It uses the
    /// same scale as the speed fields.
    /// </summary>
    public float m_attackVal = 0;
    /// <summary>
    /// Defence boost as a fraction. The largest value set is 1f, which the descriptions show as
    /// 100%.
    /// </summary>
    public float m_defenceVal = 0;
    /// <summary>
    /// Group the item belongs to. InitAllDrug sets it on every entry, so the RED default only
    /// survives on instances made outside that method.
    /// </summary>
    public GlobalCtrl.DrugType m_drugType = GlobalCtrl.DrugType.RED;
    public string m_destination = string.Empty;
    /// <summary>
    /// Length of the effect in seconds. Every entry sets it explicitly, to values from 1f to 40f,
    /// so this default of 1 never decides a catalogue value.
    /// </summary>
    public float m_duration = 1;

    /// <summary>
    /// Leaves every field at its declared default. InitAllDrug then overwrites only the fields each
    /// entry needs.
    /// </summary>
    public Drug() { }

    /// <summary>
    /// Rebuilds the whole catalogue. Each braced block declares its own local drug, so the same
    /// variable name is reused and no entry's object is carried into the next block.
    /// </summary>
    public static void InitAllDrug()
    {
        // Emptying the table first lets the method run again without re-adding every name on top
        // of entries left from an earlier call.
        GlobalCtrl.dicDrugs.Clear();
        {
            // Health potions (GREEN) come first and use texture indexes 0 to 7. Only m_lifeVal and
            // m_duration carry the effect here: 100 health over 10f for a price of 50, which is
            // 0.5 per point of health.
            Drug drug = new Drug();
            drug.m_drugType = GlobalCtrl.DrugType.GREEN;
            drug.m_textureIndex = 0;
            drug.m_name = "小生命药水";
            drug.m_description = "10秒内恢复100点生命值。";
            drug.m_nameEn = "Little Life Potion";
            drug.m_descriptionEn = "Regen 100 HP in 10 seconds.";
            drug.m_nameFan = "小生命藥水";
            drug.m_descriptionFan = "10秒內恢復100點生命值。";
            drug.m_price = 50;
            drug.m_duration = 10f;
            drug.m_lifeVal = 100;
            // Add runs only after every field has been set, so the stored object is complete. The
            // key is taken from m_name at this moment, so changing m_name afterwards would not
            // change the key.
            GlobalCtrl.dicDrugs.Add(drug.m_name, drug);
        }

        {
            // Twice the amount and time of the small potion, 200 over 20f. It costs 120 rather
            // than 100, which is 0.6 per point.
            Drug drug = new Drug();
            drug.m_drugType = GlobalCtrl.DrugType.GREEN;
            drug.m_textureIndex = 1;
            drug.m_name = "生命药水";
            drug.m_description = "20秒内恢复200点生命值。";
            drug.m_nameEn = "Life Potion";
            drug.m_descriptionEn = "Regen 200 HP in 20 seconds.";
            drug.m_nameFan = "生命藥水";
            drug.m_descriptionFan = "20秒內恢復200點生命值。";
            drug.m_price = 120;
            drug.m_duration = 20f;
            drug.m_lifeVal = 200;
            GlobalCtrl.dicDrugs.Add(drug.m_name, drug);
        }

        {
            // 300 health over 30f for 180. The ratio drops back to 0.6 per point, the same as the
            // previous size.
            Drug drug = new Drug();
            drug.m_drugType = GlobalCtrl.DrugType.GREEN;
            drug.m_textureIndex = 2;
            drug.m_name = "大生命药水";
            drug.m_description = "30秒内恢复300点生命值。";
            drug.m_nameEn = "Big Life Potion";
            drug.m_descriptionEn = "Regen 300 HP in 30 seconds.";
            drug.m_nameFan = "大生命藥水";
            drug.m_descriptionFan = "30秒內恢復300點生命值。";
            drug.m_price = 180;
            drug.m_duration = 30f;
            drug.m_lifeVal = 300;
            GlobalCtrl.dicDrugs.Add(drug.m_name, drug);
        }

        {
            // Largest of the slow GREEN potions, with 500 health over 40f for 300. At 0.6 per
            // point, it keeps the middle sizes' ratio.
            Drug drug = new Drug();
            drug.m_drugType = GlobalCtrl.DrugType.GREEN;
            drug.m_textureIndex = 3;
            drug.m_name = "大大生命药水";
            drug.m_description = "40秒内恢复500点生命值。";
            drug.m_nameEn = "Bigger Life Potion";
            drug.m_descriptionEn = "Regen 500 HP in 40 seconds.";
            drug.m_nameFan = "大大生命藥水";
            drug.m_descriptionFan = "40秒內恢復500點生命值。";
            drug.m_price = 300;
            drug.m_duration = 40f;
            drug.m_lifeVal = 500;
            GlobalCtrl.dicDrugs.Add(drug.m_name, drug);
        }
        {
            // Quick variants trade time for price. Here 200 health arrives in 2f seconds for 150,
            // against 120 for the same 200 health spread over 20f.
            Drug drug = new Drug();
            drug.m_drugType = GlobalCtrl.DrugType.GREEN;
            drug.m_textureIndex = 4;
            drug.m_name = "速效生命药水";
            drug.m_description = "2秒内恢复200点生命值。";
            drug.m_nameEn = "Advanced Life Potion";
            drug.m_descriptionEn = "Regen 200 HP in 2 seconds.";
            drug.m_nameFan = "速效生命藥水";
            drug.m_descriptionFan = "2秒內恢復200點生命值。";
            drug.m_duration = 2f;
            drug.m_price = 150;
            drug.m_lifeVal = 200;
            GlobalCtrl.dicDrugs.Add(drug.m_name, drug);
        }
        {
            // Highest GREEN amount, 700 health over 10f for 550. m_duration is set before m_price
            // here; the order has no effect because each field is assigned on its own.
            Drug drug = new Drug();
            drug.m_drugType = GlobalCtrl.DrugType.GREEN;
            drug.m_textureIndex = 5;
            drug.m_name = "特级生命药水";
            drug.m_description = "10秒内恢复700点生命值。";
            drug.m_nameEn = "Super Life Potion";
            drug.m_descriptionEn = "Regen 700 HP in 10 seconds.";
            drug.m_nameFan = "特級生命藥水";
            drug.m_descriptionFan = "10秒內恢復700點生命值。";
            drug.m_duration = 10f;
            drug.m_price = 550;
            drug.m_lifeVal = 700;
            GlobalCtrl.dicDrugs.Add(drug.m_name, drug);
        }
        {
            // Quick form of the 300-size idea with a larger amount, 400 health in 4f for 320.
            Drug drug = new Drug();
            drug.m_drugType = GlobalCtrl.DrugType.GREEN;
            drug.m_textureIndex = 6;
            drug.m_name = "速效大生命药水";
            drug.m_description = "4秒内恢复400点生命值。";
            drug.m_nameEn = "Big Advanced Life Potion";
            drug.m_descriptionEn = "Regen 400 HP in 4 seconds.";
            drug.m_nameFan = "速效大生命藥水";
            drug.m_descriptionFan = "4秒內恢復400點生命值。";
            drug.m_duration = 4f;
            drug.m_price = 320;
            drug.m_lifeVal = 400;
            GlobalCtrl.dicDrugs.Add(drug.m_name, drug);
        }
        {
            // Last GREEN entry at index 7, giving 600 health in 6f for 500.
            Drug drug = new Drug();
            drug.m_drugType = GlobalCtrl.DrugType.GREEN;
            drug.m_textureIndex = 7;
            drug.m_name = "速效大大生命药水";
            drug.m_description = "6秒内恢复600点生命值。";
            drug.m_nameEn = "Bigger Advanced Life Potion";
            drug.m_descriptionEn = "Regen 600 HP in 6 seconds.";
            drug.m_nameFan = "速效大大生命藥水";
            drug.m_descriptionFan = "6秒內恢復600點生命值。";
            drug.m_duration = 6f;
            drug.m_price = 500;
            drug.m_lifeVal = 600;
            GlobalCtrl.dicDrugs.Add(drug.m_name, drug);
        }

        {
            // Mana potions (BLUE) start here, and texture indexes restart at 0. Only m_magicVal
            // and m_duration are set, e.g. 50 mana over 5f for 50, so m_lifeVal stays 0.
            Drug drug = new Drug();
            drug.m_drugType = GlobalCtrl.DrugType.BLUE;
            drug.m_textureIndex = 0;
            drug.m_name = "小魔法药水";
            drug.m_description = "5秒内恢复50点魔法值。";
            drug.m_nameEn = "Little Magic Potion";
            drug.m_descriptionEn = "Regen 50 mana in 5 seconds.";
            drug.m_nameFan = "小魔法藥水";
            drug.m_descriptionFan = "5秒內恢復50點魔法值。";
            drug.m_price = 50;
            drug.m_duration = 5f;
            drug.m_magicVal = 50;
            GlobalCtrl.dicDrugs.Add(drug.m_name, drug);
        }

        {
            // Index 1 goes to the strongest BLUE potion, not to the next size up, so BLUE indexes
            // do not follow potion size. It gives 600 mana over 10f for 650.
            Drug drug = new Drug();
            drug.m_drugType = GlobalCtrl.DrugType.BLUE;
            drug.m_textureIndex = 1;
            drug.m_name = "特级魔法药水";
            drug.m_description = "10秒内恢复600点魔法值。";
            drug.m_nameEn = "Super Magic Potion";
            drug.m_descriptionEn = "Regen 600 mana in 10 seconds.";
            drug.m_nameFan = "特級魔法藥水";
            drug.m_descriptionFan = "10秒內恢復600點魔法值。";
            drug.m_price = 650;
            drug.m_duration = 10f;
            drug.m_magicVal = 600;
            GlobalCtrl.dicDrugs.Add(drug.m_name, drug);
        }
        {
            // Index 2 holds the middle-sized mana potion, 150 mana over 15f for 170.
            Drug drug = new Drug();
            drug.m_drugType = GlobalCtrl.DrugType.BLUE;
            drug.m_textureIndex = 2;
            drug.m_name = "魔法药水";
            drug.m_description = "15秒内恢复150点魔法值。";
            drug.m_nameEn = "Magic Potion";
            drug.m_descriptionEn = "Regen 150 mana in 15 seconds.";
            drug.m_nameFan = "魔法藥水";
            drug.m_descriptionFan = "15秒內恢復150點魔法值。";
            drug.m_price = 170;
            drug.m_duration = 15f;
            drug.m_magicVal = 150;
            GlobalCtrl.dicDrugs.Add(drug.m_name, drug);
        }
        {
            // 250 mana over 25f for 300, keeping one second per 10 mana like the two slow potions
            // before it.
            Drug drug = new Drug();
            drug.m_drugType = GlobalCtrl.DrugType.BLUE;
            drug.m_textureIndex = 3;
            drug.m_name = "大魔法药水";
            drug.m_description = "25秒内恢复250点魔法值。";
            drug.m_nameEn = "Big Magic Potion";
            drug.m_descriptionEn = "Regen 250 mana in 25 seconds.";
            drug.m_nameFan = "大魔法藥水";
            drug.m_descriptionFan = "25秒內恢復250點魔法值。";
            drug.m_price = 300;
            drug.m_duration = 25f;
            drug.m_magicVal = 250;
            GlobalCtrl.dicDrugs.Add(drug.m_name, drug);
        }
        {
            // 400 mana over 30f for 500. This entry breaks the one-second-per-10-mana pattern of
            // the smaller sizes.
            Drug drug = new Drug();
            drug.m_drugType = GlobalCtrl.DrugType.BLUE;
            drug.m_textureIndex = 4;
            drug.m_name = "大大魔法药水";
            drug.m_description = "30秒内恢复400点魔法值。";
            drug.m_nameEn = "Bigger Magic Potion";
            drug.m_descriptionEn = "Regen 400 mana in 30 seconds.";
            drug.m_nameFan = "大大魔法藥水";
            drug.m_descriptionFan = "30秒內恢復400點魔法值。";
            drug.m_duration = 30f;
            drug.m_price = 500;
            drug.m_magicVal = 400;
            GlobalCtrl.dicDrugs.Add(drug.m_name, drug);
        }
        {
            // Quick mana, 150 in 3f for 200, compared with 170 for the same 150 over 15f.
            Drug drug = new Drug();
            drug.m_drugType = GlobalCtrl.DrugType.BLUE;
            drug.m_textureIndex = 5;
            drug.m_name = "速效魔法药水";
            drug.m_description = "3秒内恢复150点魔法值。";
            drug.m_nameEn = "Advanced Magic Potion";
            drug.m_descriptionEn = "Regen 150 mana in 3 seconds.";
            drug.m_nameFan = "速效魔法藥水";
            drug.m_descriptionFan = "3秒內恢復150點魔法值。";
            drug.m_duration = 3f;
            drug.m_price = 200;
            drug.m_magicVal = 150;
            GlobalCtrl.dicDrugs.Add(drug.m_name, drug);
        }
        {
            // Quick 250 mana in 5f for 320.
            Drug drug = new Drug();
            drug.m_drugType = GlobalCtrl.DrugType.BLUE;
            drug.m_textureIndex = 6;
            drug.m_name = "速效大魔法药水";
            drug.m_description = "5秒内恢复250点魔法值。";
            drug.m_nameEn = "Big Advanced Magic Potion";
            drug.m_descriptionEn = "Regen 250 mana in 5 seconds.";
            drug.m_nameFan = "速效大魔法藥水";
            drug.m_descriptionFan = "5秒內恢復250點魔法值。";
            drug.m_duration = 5f;
            drug.m_price = 320;
            drug.m_magicVal = 250;
            GlobalCtrl.dicDrugs.Add(drug.m_name, drug);
        }
        {
            // Last BLUE entry at index 7, giving 400 mana in 8f for 550.
            Drug drug = new Drug();
            drug.m_drugType = GlobalCtrl.DrugType.BLUE;
            drug.m_textureIndex = 7;
            drug.m_name = "速效大大魔法药水";
            drug.m_description = "8秒内恢复400点魔法值。";
            drug.m_nameEn = "Bigger Advanced Magic Potion";
            drug.m_descriptionEn = "Regen 400 mana in 8 seconds.";
            drug.m_nameFan = "速效大大魔法藥水";
            drug.m_descriptionFan = "8秒內恢復400點魔法值。";
            drug.m_duration = 8f;
            drug.m_price = 550;
            drug.m_magicVal = 400;
            GlobalCtrl.dicDrugs.Add(drug.m_name, drug);
        }

        {
            // Recovery potions (PURPLE) set both m_lifeVal and m_magicVal. The two share one
            // m_duration, since the class has no separate time per stat: 80 health and 50 mana
            // over 10f for 100.
            Drug drug = new Drug();
            drug.m_drugType = GlobalCtrl.DrugType.PURPLE;
            drug.m_textureIndex = 0;
            drug.m_name = "小恢复药水";
            drug.m_description = "10秒内恢复80点生命值和50点魔法值。";
            drug.m_nameEn = "Little Recovery Potion";
            drug.m_descriptionEn = "Regen 80 HP and 50 mana in 10 seconds.";
            drug.m_nameFan = "小恢復藥水";
            drug.m_descriptionFan = "10秒內恢復80點生命值和50點魔法值。";
            drug.m_price = 100;
            drug.m_duration = 10f;
            drug.m_magicVal = 50;
            drug.m_lifeVal = 80;
            GlobalCtrl.dicDrugs.Add(drug.m_name, drug);
        }
        {
            // 160 health and 80 mana over 20f for 200, with the health doubled and the mana not
            // doubled compared with the small one.
            Drug drug = new Drug();
            drug.m_drugType = GlobalCtrl.DrugType.PURPLE;
            drug.m_textureIndex = 1;
            drug.m_name = "恢复药水";
            drug.m_description = "20秒内恢复160点生命值和80点魔法值。";
            drug.m_nameEn = "Recovery Potion";
            drug.m_descriptionEn = "Regen 160 HP and 80 mana in 20 seconds.";
            drug.m_nameFan = "恢復藥水";
            drug.m_descriptionFan = "20秒內恢復160點生命值和80點魔法值。";
            drug.m_price = 200;
            drug.m_duration = 20f;
            drug.m_magicVal = 80;
            drug.m_lifeVal = 160;
            GlobalCtrl.dicDrugs.Add(drug.m_name, drug);
        }
        {
            // 250 health and 100 mana over 25f for 300.
            Drug drug = new Drug();
            drug.m_drugType = GlobalCtrl.DrugType.PURPLE;
            drug.m_textureIndex = 2;
            drug.m_name = "大恢复药水";
            drug.m_description = "25秒内恢复250点生命值和100点魔法值。";
            drug.m_nameEn = "Big Recovery Potion";
            drug.m_descriptionEn = "Regen 250 HP and 100 mana in 25 seconds.";
            drug.m_nameFan = "大恢復藥水";
            drug.m_descriptionFan = "25秒內恢復250點生命值和100點魔法值。";
            drug.m_price = 300;
            drug.m_duration = 25f;
            drug.m_magicVal = 100;
            drug.m_lifeVal = 250;
            GlobalCtrl.dicDrugs.Add(drug.m_name, drug);
        }
        {
            // 400 health and 150 mana over 40f for 480, the longest PURPLE duration.
            Drug drug = new Drug();
            drug.m_drugType = GlobalCtrl.DrugType.PURPLE;
            drug.m_textureIndex = 3;
            drug.m_name = "大大恢复药水";
            drug.m_description = "40秒内恢复400点生命值和150点魔法值。";
            drug.m_nameEn = "Bigger Recovery Potion";
            drug.m_descriptionEn = "Regen 400 HP and 150 mana in 40 seconds.";
            drug.m_nameFan = "大大恢復藥水";
            drug.m_descriptionFan = "40秒內恢復400點生命值和150點魔法值。";
            drug.m_price = 480;
            drug.m_duration = 40f;
            drug.m_magicVal = 150;
            drug.m_lifeVal = 400;
            GlobalCtrl.dicDrugs.Add(drug.m_name, drug);
        }
        {
            // Quick PURPLE, giving 200 health and 60 mana in 2f seconds for 220.
            Drug drug = new Drug();
            drug.m_drugType = GlobalCtrl.DrugType.PURPLE;
            drug.m_textureIndex = 4;
            drug.m_name = "速效恢复药水";
            drug.m_description = "2秒内恢复200点生命值和60点魔法值。";
            drug.m_nameEn = "Advanced Recovery Potion";
            drug.m_descriptionEn = "Regen 200 HP and 60 mana in 2 seconds.";
            drug.m_nameFan = "速效恢復藥水";
            drug.m_descriptionFan = "2秒內恢復200點生命值和60點魔法值。";
            drug.m_price = 220;
            drug.m_duration = 2f;
            drug.m_magicVal = 60;
            drug.m_lifeVal = 200;
            GlobalCtrl.dicDrugs.Add(drug.m_name, drug);
        }
        {
            // Index 5 has the highest PURPLE amounts, 600 health and 300 mana in 5f for 850.
            Drug drug = new Drug();
            drug.m_drugType = GlobalCtrl.DrugType.PURPLE;
            drug.m_textureIndex = 5;
            drug.m_name = "特级恢复药水";
            drug.m_description = "5秒内恢复600点生命值和300点魔法值。";
            drug.m_nameEn = "Super Recovery Potion";
            drug.m_descriptionEn = "Regen 600 HP and 300 mana in 5 seconds.";
            drug.m_nameFan = "特級恢復藥水";
            drug.m_descriptionFan = "5秒內恢復600點生命值和300點魔法值。";
            drug.m_price = 850;
            drug.m_duration = 5f;
            drug.m_magicVal = 300;
            drug.m_lifeVal = 600;
            GlobalCtrl.dicDrugs.Add(drug.m_name, drug);
        }
        {
            // 300 health and 90 mana in 3f for 320.
            Drug drug = new Drug();
            drug.m_drugType = GlobalCtrl.DrugType.PURPLE;
            drug.m_textureIndex = 6;
            drug.m_name = "速效大恢复药水";
            drug.m_description = "3秒内恢复300点生命值和90点魔法值。";
            drug.m_nameEn = "Big Advanced Recovery Potion";
            drug.m_descriptionEn = "Regen 300 HP and 90 mana in 3 seconds.";
            drug.m_nameFan = "速效大恢復藥水";
            drug.m_descriptionFan = "3秒內恢復300點生命值和90點魔法值。";
            drug.m_price = 320;
            drug.m_duration = 3f;
            drug.m_magicVal = 90;
            drug.m_lifeVal = 300;
            GlobalCtrl.dicDrugs.Add(drug.m_name, drug);
        }
        {
            // Last PURPLE entry at index 7, giving 450 health and 150 mana in 5f for 500.
            Drug drug = new Drug();
            drug.m_drugType = GlobalCtrl.DrugType.PURPLE;
            drug.m_textureIndex = 7;
            drug.m_name = "速效大大恢复药水";
            drug.m_description = "5秒内恢复450点生命值和150点魔法值。";
            drug.m_nameEn = "Bigger Advanced Recovery Potion";
            drug.m_descriptionEn = "Regen 450 HP and 150 mana in 5 seconds.";
            drug.m_nameFan = "速效大大恢復藥水";
            drug.m_descriptionFan = "5秒內恢復450點生命值和150點魔法值。";
            drug.m_price = 500;
            drug.m_duration = 5f;
            drug.m_magicVal = 150;
            drug.m_lifeVal = 450;
            GlobalCtrl.dicDrugs.Add(drug.m_name, drug);
        }

        {
            // Stimulants (RED) set fractional m_attackSpeed and m_moveSpeed. The first four all
            // use 0.2f for both and differ only in duration, 3f up to 6f, and in price, 50 up to
            // 300.
            Drug drug = new Drug();
            drug.m_drugType = GlobalCtrl.DrugType.RED;
            drug.m_textureIndex = 0;
            drug.m_name = "小兴奋剂";
            drug.m_description = "3秒内提高20%攻击速度和移动速度。";
            drug.m_nameEn = "Little Stimulant";
            drug.m_descriptionEn = "Increase 20% attack speed and move speed in 3 seconds.";
            drug.m_nameFan = "小興奮劑";
            drug.m_descriptionFan = "3秒內提高20%攻擊速度和移動速度。";
            drug.m_price = 50;
            drug.m_duration = 3f;
            drug.m_attackSpeed = 0.2f;
            drug.m_moveSpeed = 0.2f;
            GlobalCtrl.dicDrugs.Add(drug.m_name, drug);
        }
        {
            // Same 0.2f boosts as the small stimulant, held for 4f instead of 3f, at 100.
            Drug drug = new Drug();
            drug.m_drugType = GlobalCtrl.DrugType.RED;
            drug.m_textureIndex = 1;
            drug.m_name = "兴奋剂";
            drug.m_description = "4秒内提高20%攻击速度和移动速度。";
            drug.m_nameEn = "Stimulant";
            drug.m_descriptionEn = "Increase 20% attack speed and move speed in 4 seconds.";
            drug.m_nameFan = "興奮劑";
            drug.m_descriptionFan = "4秒內提高20%攻擊速度和移動速度。";
            drug.m_price = 100;
            drug.m_duration = 4f;
            drug.m_attackSpeed = 0.2f;
            drug.m_moveSpeed = 0.2f;
            GlobalCtrl.dicDrugs.Add(drug.m_name, drug);
        }
        {
            // 0.2f boosts held for 5f, at 200.
            Drug drug = new Drug();
            drug.m_drugType = GlobalCtrl.DrugType.RED;
            drug.m_textureIndex = 2;
            drug.m_name = "大兴奋剂";
            drug.m_description = "5秒内提高20%攻击速度和移动速度。";
            drug.m_nameEn = "Big Stimulant";
            drug.m_descriptionEn = "Increase 20% attack speed and move speed in 5 seconds.";
            drug.m_nameFan = "大興奮劑";
            drug.m_descriptionFan = "5秒內提高20%攻擊速度和移動速度。";
            drug.m_price = 200;
            drug.m_duration = 5f;
            drug.m_attackSpeed = 0.2f;
            drug.m_moveSpeed = 0.2f;
            GlobalCtrl.dicDrugs.Add(drug.m_name, drug);
        }
        {
            // 0.2f boosts held for 6f, at 300.
            Drug drug = new Drug();
            drug.m_drugType = GlobalCtrl.DrugType.RED;
            drug.m_textureIndex = 3;
            drug.m_name = "大大兴奋剂";
            drug.m_description = "6秒内提高20%攻击速度和移动速度。";
            drug.m_nameEn = "Bigger Stimulant";
            drug.m_descriptionEn = "Increase 20% attack speed and move speed in 6 seconds.";
            drug.m_nameFan = "大大興奮劑";
            drug.m_descriptionFan = "6秒內提高20%攻擊速度和移動速度。";
            drug.m_price = 300;
            drug.m_duration = 6f;
            drug.m_attackSpeed = 0.2f;
            drug.m_moveSpeed = 0.2f;
            GlobalCtrl.dicDrugs.Add(drug.m_name, drug);
        }
        {
            // Raises both speed fractions to 0.35f but keeps only 4f of duration, at 400.
            Drug drug = new Drug();
            drug.m_drugType = GlobalCtrl.DrugType.RED;
            drug.m_textureIndex = 4;
            drug.m_name = "强力兴奋剂";
            drug.m_description = "4秒内提高35%攻击速度和移动速度。";
            drug.m_nameEn = "Advanced Stimulant";
            drug.m_descriptionEn = "Increase 35% attack speed and move speed in 4 seconds.";
            drug.m_nameFan = "強力興奮劑";
            drug.m_descriptionFan = "4秒內提高35%攻擊速度和移動速度。";
            drug.m_price = 400;
            drug.m_duration = 4f;
            drug.m_attackSpeed = 0.35f;
            drug.m_moveSpeed = 0.35f;
            GlobalCtrl.dicDrugs.Add(drug.m_name, drug);
        }
        {
            // Sets only attack speed, 0.4f over 3f. m_moveSpeed stays at its default 0.
            Drug drug = new Drug();
            drug.m_drugType = GlobalCtrl.DrugType.RED;
            drug.m_textureIndex = 5;
            drug.m_name = "攻击兴奋剂";
            drug.m_description = "3秒内提高40%攻击速度。";
            drug.m_nameEn = "Attack Stimulant";
            drug.m_descriptionEn = "Increase 40% attack speed speed in 3 seconds.";
            drug.m_nameFan = "攻擊興奮劑";
            drug.m_descriptionFan = "3秒內提高40%攻擊速度。";
            drug.m_price = 380;
            drug.m_duration = 3f;
            drug.m_attackSpeed = 0.4f;
            GlobalCtrl.dicDrugs.Add(drug.m_name, drug);
        }
        {
            // Sets only move speed, 0.7f over 5f for 100, the largest speed boost in RED. RED uses
            // indexes 0 to 6, one fewer than the three potion groups.
            Drug drug = new Drug();
            drug.m_drugType = GlobalCtrl.DrugType.RED;
            drug.m_textureIndex = 6;
            drug.m_name = "奔跑兴奋剂";
            drug.m_description = "5秒内提高70%移动速度。";
            drug.m_nameEn = "Move Stimulant";
            drug.m_descriptionEn = "Increase 70% move speed in 5 seconds.";
            drug.m_nameFan = "奔跑興奮劑";
            drug.m_descriptionFan = "5秒內提高70%移動速度。";
            drug.m_price = 100;
            drug.m_duration = 5f;
            drug.m_moveSpeed = 0.7f;
            GlobalCtrl.dicDrugs.Add(drug.m_name, drug);
        }

        {
            // Strength items (YELLOW) set fractional m_attackVal and m_defenceVal on the same
            // scale as the speed fields, so 0.2f is the 20% of the description.
            Drug drug = new Drug();
            drug.m_drugType = GlobalCtrl.DrugType.YELLOW;
            drug.m_textureIndex = 0;
            drug.m_name = "小强壮剂";
            drug.m_description = "3秒内提高20%攻击力和防御力。";
            drug.m_nameEn = "Little Roborans";
            drug.m_descriptionEn = "Increase 20% damage and armor in 3 seconds.";
            drug.m_nameFan = "小強壯劑";
            drug.m_descriptionFan = "3秒內提高20%攻擊力和防禦力。";
            drug.m_price = 100;
            drug.m_duration = 3f;
            drug.m_attackVal = 0.2f;
            drug.m_defenceVal = 0.2f;
            GlobalCtrl.dicDrugs.Add(drug.m_name, drug);
        }
        {
            // 0.2f boosts held for 4f, at 200.
            Drug drug = new Drug();
            drug.m_drugType = GlobalCtrl.DrugType.YELLOW;
            drug.m_textureIndex = 1;
            drug.m_name = "强壮剂";
            drug.m_description = "4秒内提高20%攻击力和防御力。";
            drug.m_nameEn = "Roborans";
            drug.m_descriptionEn = "Increase 20% damage and armor in 4 seconds.";
            drug.m_nameFan = "強壯劑";
            drug.m_descriptionFan = "4秒內提高20%攻擊力和防禦力。";
            drug.m_price = 200;
            drug.m_duration = 4f;
            drug.m_attackVal = 0.2f;
            drug.m_defenceVal = 0.2f;
            GlobalCtrl.dicDrugs.Add(drug.m_name, drug);
        }
        {
            // 0.2f boosts held for 5f, at 300.
            Drug drug = new Drug();
            drug.m_drugType = GlobalCtrl.DrugType.YELLOW;
            drug.m_textureIndex = 2;
            drug.m_name = "大强壮剂";
            drug.m_description = "5秒内提高20%攻击力和防御力。";
            drug.m_nameEn = "Big Roborans";
            drug.m_descriptionEn = "Increase 20% damage and armor in 5 seconds.";
            drug.m_nameFan = "大強壯劑";
            drug.m_descriptionFan = "5秒內提高20%攻擊力和防禦力。";
            drug.m_price = 300;
            drug.m_duration = 5f;
            drug.m_attackVal = 0.2f;
            drug.m_defenceVal = 0.2f;
            GlobalCtrl.dicDrugs.Add(drug.m_name, drug);
        }
        {
            // 0.2f boosts held for 6f, at 500.
            Drug drug = new Drug();
            drug.m_drugType = GlobalCtrl.DrugType.YELLOW;
            drug.m_textureIndex = 3;
            drug.m_name = "大大强壮剂";
            drug.m_description = "6秒内提高20%攻击力和防御力。";
            drug.m_nameEn = "Bigger Roborans";
            drug.m_descriptionEn = "Increase 20% damage and armor in 6 seconds.";
            drug.m_nameFan = "大大強壯劑";
            drug.m_descriptionFan = "6秒內提高20%攻擊力和防禦力。";
            drug.m_price = 500;
            drug.m_duration = 6f;
            drug.m_attackVal = 0.2f;
            drug.m_defenceVal = 0.2f;
            GlobalCtrl.dicDrugs.Add(drug.m_name, drug);
        }
        {
            // Doubles both boosts to 0.4f while shortening to 4f, at 550.
            Drug drug = new Drug();
            drug.m_drugType = GlobalCtrl.DrugType.YELLOW;
            drug.m_textureIndex = 4;
            drug.m_name = "高级强壮剂";
            drug.m_description = "4秒内提高40%攻击力和防御力。";
            drug.m_nameEn = "Advanced Roborans";
            drug.m_descriptionEn = "Increase 40% damage and armor in 4 seconds.";
            drug.m_nameFan = "高級強壯劑";
            drug.m_descriptionFan = "4秒內提高40%攻擊力和防禦力。";
            drug.m_price = 550;
            drug.m_duration = 4f;
            drug.m_attackVal = 0.4f;
            drug.m_defenceVal = 0.4f;
            GlobalCtrl.dicDrugs.Add(drug.m_name, drug);
        }
        {
            // Attack only, 0.5f over 3f for 700. Defence is left at 0.
            Drug drug = new Drug();
            drug.m_drugType = GlobalCtrl.DrugType.YELLOW;
            drug.m_textureIndex = 5;
            drug.m_name = "攻击强壮剂";
            drug.m_description = "3秒内提高50%攻击力。";
            drug.m_nameEn = "Attack Roborans";
            drug.m_descriptionEn = "Increase 50% damage in 3 seconds.";
            drug.m_nameFan = "攻擊強壯劑";
            drug.m_descriptionFan = "3秒內提高50%攻擊力。";
            drug.m_price = 700;
            drug.m_duration = 3f;
            drug.m_attackVal = 0.5f;
            GlobalCtrl.dicDrugs.Add(drug.m_name, drug);
        }
        {
            // Defence only, 0.5f over 3f for 600. Attack is left at 0.
            Drug drug = new Drug();
            drug.m_drugType = GlobalCtrl.DrugType.YELLOW;
            drug.m_textureIndex = 6;
            drug.m_name = "防御强壮剂";
            drug.m_description = "3秒内提高50%防御力。";
            drug.m_nameEn = "Defence Roborans";
            drug.m_descriptionEn = "Increase 50% armor in 3 seconds.";
            drug.m_nameFan = "防禦強壯劑";
            drug.m_descriptionFan = "3秒內提高50%防禦力。";
            drug.m_price = 600;
            drug.m_duration = 3f;
            drug.m_defenceVal = 0.5f;
            GlobalCtrl.dicDrugs.Add(drug.m_name, drug);
        }

        {
            // SUPER items mix every kind of field. This one gives 1600 health and 1000 mana over
            // 10f for 2500.
            Drug drug = new Drug();
            drug.m_drugType = GlobalCtrl.DrugType.SUPER;
            drug.m_textureIndex = 0;
            drug.m_name = "神奇药水";
            drug.m_description = "10秒内恢复1600点生命值和1000点魔法值。";
            drug.m_nameEn = "Marvelous Potion";
            drug.m_descriptionEn = "Regen 1600 HP and 1000 mana in 10 seconds.";
            drug.m_nameFan = "神奇藥水";
            drug.m_descriptionFan = "10秒內恢復1600點生命值和1000點魔法值。";
            drug.m_price = 2500;
            drug.m_duration = 10f;
            drug.m_lifeVal = 1600;
            drug.m_magicVal = 1000;
            GlobalCtrl.dicDrugs.Add(drug.m_name, drug);
        }
        {
            // Same price and duration as the previous entry with the amounts weighted the other
            // way: 1000 health and 1500 mana.
            Drug drug = new Drug();
            drug.m_drugType = GlobalCtrl.DrugType.SUPER;
            drug.m_textureIndex = 1;
            drug.m_name = "神秘药水";
            drug.m_description = "10秒内恢复1000点生命值和1500点魔法值。";
            drug.m_nameEn = "Mysterious Potion";
            drug.m_descriptionEn = "Regen 1000 HP and 1500 mana in 10 seconds.";
            drug.m_nameFan = "神秘藥水";
            drug.m_descriptionFan = "10秒內恢復1000點生命值和1500點魔法值。";
            drug.m_price = 2500;
            drug.m_duration = 10f;
            drug.m_lifeVal = 1000;
            drug.m_magicVal = 1500;
            GlobalCtrl.dicDrugs.Add(drug.m_name, drug);
        }
        {
            // The only negative amount in the catalogue: an m_lifeVal of -500 alongside a 0.6f
            // attack speed boost, both tied to one 5f duration.
            Drug drug = new Drug();
            drug.m_drugType = GlobalCtrl.DrugType.SUPER;
            drug.m_textureIndex = 2;
            drug.m_name = "恶魔之水";
            drug.m_description = "5秒内提高60%攻击速度，但减少500点生命值。";
            drug.m_nameEn = "Demon Water";
            drug.m_descriptionEn = "Reduce 500 HP and increase 60% attack speed in 5 seconds.";
            drug.m_nameFan = "惡魔之水";
            drug.m_descriptionFan = "5秒內提高60%攻擊速度，但減少500點生命值。";
            drug.m_price = 1500;
            drug.m_duration = 5f;
            drug.m_lifeVal = -500;
            drug.m_attackSpeed = 0.6f;
            GlobalCtrl.dicDrugs.Add(drug.m_name, drug);
        }
        {
            // 0.8f attack and 0.5f defence for 7f, at 3000.
            Drug drug = new Drug();
            drug.m_drugType = GlobalCtrl.DrugType.SUPER;
            drug.m_textureIndex = 3;
            drug.m_name = "超魔水";
            drug.m_description = "7秒内提高80%攻击力和50%防御力。";
            drug.m_nameEn = "Evil water";
            drug.m_descriptionEn = "Increase 80% damage and 50% armor in 7 seconds.";
            drug.m_nameFan = "超魔水";
            drug.m_descriptionFan = "7秒內提高80%攻擊力和50%防禦力。";
            drug.m_price = 3000;
            drug.m_duration = 7f;
            drug.m_attackVal = 0.8f;
            drug.m_defenceVal = 0.5f;
            GlobalCtrl.dicDrugs.Add(drug.m_name, drug);
        }
        {
            // The only entry combining a strength field with a speed field: 0.5f to m_attackVal
            // and 0.5f to m_attackSpeed over 7f.
            Drug drug = new Drug();
            drug.m_drugType = GlobalCtrl.DrugType.SUPER;
            drug.m_textureIndex = 4;
            drug.m_name = "沙漠精华";
            drug.m_description = "7秒内提高50%攻击力和攻击速度。";
            drug.m_nameEn = "Desert Essence";
            drug.m_descriptionEn = "increase 50% damage and attack speed in 7 seconds.";
            drug.m_nameFan = "沙漠精華";
            drug.m_descriptionFan = "7秒內提高50%攻擊力和攻擊速度。";
            drug.m_price = 3000;
            drug.m_duration = 7f;
            drug.m_attackVal = 0.5f;
            drug.m_attackSpeed = 0.5f;
            GlobalCtrl.dicDrugs.Add(drug.m_name, drug);
        }
        {
            // Mana only, 2000 over 10f for 1500, the largest mana amount in the catalogue.
            Drug drug = new Drug();
            drug.m_drugType = GlobalCtrl.DrugType.SUPER;
            drug.m_textureIndex = 5;
            drug.m_name = "海洋精华";
            drug.m_description = "10秒内恢复2000点魔法值。";
            drug.m_nameEn = "Ocean Essence";
            drug.m_descriptionEn = "Regen 2000 mana in 10 seconds.";
            drug.m_nameFan = "海洋精華";
            drug.m_descriptionFan = "10秒內恢復2000點魔法值。";
            drug.m_price = 1500;
            drug.m_duration = 10f;
            drug.m_magicVal = 2000;
            GlobalCtrl.dicDrugs.Add(drug.m_name, drug);
        }
        {
            // m_lifeVal is written as 1500f and m_magicVal as 1500. Both fields are floats, so the
            // suffix changes nothing.
            Drug drug = new Drug();
            drug.m_drugType = GlobalCtrl.DrugType.SUPER;
            drug.m_textureIndex = 6;
            drug.m_name = "自然的馈赠";
            drug.m_description = "5秒内恢复1500点生命值和魔法值。";
            drug.m_nameEn = "Gift of Nature";
            drug.m_descriptionEn = "Regen 1500 HP and mana in 5 seconds.";
            drug.m_nameFan = "自然的饋贈";
            drug.m_descriptionFan = "5秒內恢復1500點生命值和魔法值。";
            drug.m_price = 2500;
            drug.m_duration = 5f;
            drug.m_lifeVal = 1500f;
            drug.m_magicVal = 1500;
            GlobalCtrl.dicDrugs.Add(drug.m_name, drug);
        }
        {
            // Health only, 2200 over 10f for 1800.
            Drug drug = new Drug();
            drug.m_drugType = GlobalCtrl.DrugType.SUPER;
            drug.m_textureIndex = 7;
            drug.m_name = "朗姆酒";
            drug.m_description = "10秒内恢复2200点生命值。";
            drug.m_nameEn = "Rum";
            drug.m_descriptionEn = "Regen 2200 HP in 10 seconds.";
            drug.m_nameFan = "朗姆酒";
            drug.m_descriptionFan = "10秒內恢復2200點生命值。";
            drug.m_price = 1800;
            drug.m_duration = 10f;
            drug.m_lifeVal = 2200;
            GlobalCtrl.dicDrugs.Add(drug.m_name, drug);
        }
        {
            // Shortest duration in the catalogue, 1f, which matches the field default but is still
            // set explicitly. It gives 1200 health for 1500.
            Drug drug = new Drug();
            drug.m_drugType = GlobalCtrl.DrugType.SUPER;
            drug.m_textureIndex = 8;
            drug.m_name = "彩虹水";
            drug.m_description = "1秒内恢复1200点生命值。";
            drug.m_nameEn = "Rainbow water";
            drug.m_descriptionEn = "Regen 1200 HP in 1 second.";
            drug.m_nameFan = "彩虹水";
            drug.m_descriptionFan = "1秒內恢復1200點生命值。";
            drug.m_price = 1500;
            drug.m_duration = 1f;
            drug.m_lifeVal = 1200;
            GlobalCtrl.dicDrugs.Add(drug.m_name, drug);
        }
        {
            // Largest defence fraction, 1f, next to 0.6f attack, over 7f for 3000.
            Drug drug = new Drug();
            drug.m_drugType = GlobalCtrl.DrugType.SUPER;
            drug.m_textureIndex = 9;
            drug.m_name = "超神水";
            drug.m_description = "7秒内提高60%的攻击力和100%防御力。";
            drug.m_nameEn = "Thunder water";
            drug.m_descriptionEn = "Increase 60% damage and 100% armor in 7 seconds.";
            drug.m_nameFan = "超神水";
            drug.m_descriptionFan = "7秒內提高60%的攻擊力和100%防禦力。";
            drug.m_price = 3000;
            drug.m_duration = 7f;
            drug.m_attackVal = 0.6f;
            drug.m_defenceVal = 1f;
            GlobalCtrl.dicDrugs.Add(drug.m_name, drug);
        }
        {
            // 2000 health and 1000 mana in 5f for 3000.
            Drug drug = new Drug();
            drug.m_drugType = GlobalCtrl.DrugType.SUPER;
            drug.m_textureIndex = 10;
            drug.m_name = "东方秘酿";
            drug.m_description = "5秒内恢复2000点生命值和1000点魔法值。";
            drug.m_nameEn = "The Oriental Wine";
            drug.m_descriptionEn = "Regen 2000 HP and 1000 mana in 5 seconds.";
            drug.m_nameFan = "東方秘釀";
            drug.m_descriptionFan = "5秒內恢復2000點生命值和1000點魔法值。";
            drug.m_price = 3000;
            drug.m_duration = 5f;
            drug.m_lifeVal = 2000;
            drug.m_magicVal = 1000;
            GlobalCtrl.dicDrugs.Add(drug.m_name, drug);
        }
        {
            // Last and costliest entry, 3000 health and 1500 mana over 20f for 4000. A new item
            // needs another block like this with an m_name no other entry uses.
            Drug drug = new Drug();
            drug.m_drugType = GlobalCtrl.DrugType.SUPER;
            drug.m_textureIndex = 11;
            drug.m_name = "神仙茶";
            drug.m_description = "20秒内恢复3000点生命值和1500点魔法值。";
            drug.m_nameEn = "Immortal Tea";
            drug.m_descriptionEn = "Regen 3000 HP and 1500 mana in 20 seconds.";
            drug.m_nameFan = "神仙茶";
            drug.m_descriptionFan = "20秒內恢復3000點生命值和1500點魔法值。";
            drug.m_price = 4000;
            drug.m_duration = 20f;
            drug.m_lifeVal = 3000;
            drug.m_magicVal = 1500;
            GlobalCtrl.dicDrugs.Add(drug.m_name, drug);
        }
    }
}
