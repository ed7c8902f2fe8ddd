// Builds the scene a name stands for, with the smallest content that lets its jobs run: the
// placeholders for the game's scene files. StartMenu; 29Arena; any other name is a map.
using System;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.EventSystems;
using Object = UnityEngine.Object;

namespace Example
{
    /// <summary>
    /// Builds each scene's content in code when the engine asks for a scene. Build first adds a
    /// camera, an event system and six people registered as prefabs in Engine.Resources. It then
    /// adds StartMenu's scripts, the arena, or, for any other name, a map. Arena and maps share
    /// Controller, which sets up three player models, ArenaControl with its summons, and the
    /// joystick pad; a map adds terrain, placed people with their drops, stores, a farm, a house
    /// and a door. Every script goes through Loader, so setup values are in place before its fields
    /// are filled and its handlers wired.
    /// </summary>
    public static class Scenes
    {
        public static void Build(string name)
        {
            var cam = new GameObject("Main Camera") { tag = "MainCamera" };
            cam.AddComponent<Camera>();
            cam.transform.position = new Vector3(0, 10, -10);
            new GameObject("EventSystem").AddComponent<EventSystem>();
            // People are registered on every build, before Map places copies of them.
            RegisterPeople();
            if (name == "StartMenu") StartMenu();
            else if (name == "29Arena") Arena();
            else Map(name);
        }

        static void StartMenu()
        {
            Loader.Spawn<StartMenuScripts>("StartMenu");
            Loader.Spawn<AudioCenter>("AudioCenter");
            // The AudioSource is on the object before BackGroundMusic is added and filled.
            var music = new GameObject("BackGroundMusic");
            music.AddComponent<AudioSource>();
            Loader.Add<BackGroundMusic>(music);
        }

        /// <summary>The people of the maps, as prefabs Resources.Load finds by name (the challenger, companions after a reload).</summary>
        static void RegisterPeople()
        {
            // The Guard's missionNameClient, the Wolf's missionNameTarget and the wolf drop's
            // missionName in Map are the same string.
            Person("Guard", GlobalCtrl.Race.WARRIOR, n => { n.name = "卫兵"; n.nameEn = "Guard"; n.nameFan = "衛兵"; n.dialog = "欢迎来到战士之城。"; n.dialogEn = "Welcome to the warriors' city."; n.dialogFan = "歡迎來到戰士之城。"; n.missionNameClient = "消灭野狼"; n.friendMoney = 0; n.limitMoney = 1000; n.level = 3; });
            Person("Captain", GlobalCtrl.Race.WARRIOR, n => { n.name = "队长"; n.nameEn = "Captain"; n.nameFan = "隊長"; n.dialog = "为了战士族！"; n.dialogEn = "For the warriors!"; n.missionNameClient = "干掉索伦"; n.limitMoney = 5000; n.level = 8; });
            Person("Merchant", GlobalCtrl.Race.CITIZEN, n => { n.name = "商人"; n.nameEn = "Merchant"; n.nameFan = "商人"; n.dialog = "生意兴隆。"; n.dialogEn = "Business is good."; n.dialogFan = "生意興隆。"; n.limitMoney = 2000; n.level = 2; n.giftName = "金戒"; });
            // Bandit and Wolf are marked with isEnemy 1; Sauron is marked with isBoss instead.
            Person("Bandit", GlobalCtrl.Race.ROBBER, n => { n.name = "强盗"; n.nameEn = "Bandit"; n.nameFan = "強盜"; n.isEnemy = 1; n.level = 1; n.lifeLimitVal = n.lifeCurrentVal = 100; n.attackVal = 10; n.money = 80; n.experience = 50; });
            Person("Sauron", GlobalCtrl.Race.GHOST, n => { n.name = "索伦"; n.nameEn = "Sauron"; n.nameFan = "索倫"; n.isBoss = true; n.level = 2; n.lifeLimitVal = n.lifeCurrentVal = 100; n.attackVal = 5; n.experience = 500; n.money = 1000; });
            Person("Wolf", GlobalCtrl.Race.MONSTER, n => { n.name = "野狼"; n.nameEn = "Wolf"; n.nameFan = "野狼"; n.isEnemy = 1; n.level = 1; n.lifeLimitVal = n.lifeCurrentVal = 120; n.attackVal = 15; n.money = 50; n.experience = 60; n.missionNameTarget = "消灭野狼"; });
        }

        static void Person(string objectName, GlobalCtrl.Race race, Action<NPCControl> setup)
        {
            // The object is a prefab, not scene content; Place instantiates copies of it.
            var go = GameObject.CreatePrefab(objectName);
            go.tag = "NPC";
            Model(go);
            go.AddComponent<NavMeshAgent>();
            go.AddComponent<NavMeshObstacle>();
            // Race is set before the person's own setup, and both run before Fill, so what they
            // assign survives filling.
            var npc = Loader.Add<NPCControl>(go, n => { n.race = race; setup(n); });
            // All three circle objects start hidden.
            npc.redCircle.SetActive(false);
            npc.greenCircle.SetActive(false);
            npc.yellowCircle.SetActive(false);
            // Of the people above, Merchant, Bandit, Sauron and Wolf set no client mission and so
            // lose the mission sign. The comparison with "" relies on Fill having replaced a null
            // string.
            if (npc.missionNameClient == "") npc.missionSign = null;
            // Stored under the object name, the key Place indexes.
            Engine.Resources[objectName] = go;
        }

        /// <summary>One of the people placed in this map, which is their home scene.</summary>
        static GameObject Place(string objectName, Vector3 at)
        {
            var go = (GameObject)Object.Instantiate(Engine.Resources[objectName]);
            go.GetComponent<NPCControl>().initSceneName = SceneCtrl.curSceneName;
            go.transform.position = at;
            return go;
        }

        /// <summary>The player's three models (the default, angel and demon) and the scene controller with its HUD.</summary>
        static ArenaControl Controller(string name)
        {
            var player = new GameObject("Player") { tag = "Player" };
            Model(player);
            var angel = new GameObject("PlayerAngel") { tag = "Player" };
            Model(angel);
            var demon = new GameObject("PlayerDemon") { tag = "Player" };
            Model(demon);
            // Only the default model starts active.
            angel.SetActive(false);
            demon.SetActive(false);
            // The models and the three scene-name fields are set in setup, before Fill, so Fill
            // leaves playerModel as given.
            var arena = Loader.Spawn<ArenaControl>("ArenaControl", a =>
            {
                a.playerModel = new[] { player, angel, demon };
                a.sceneName = a.sceneNameEn = a.sceneNameFan = name;
            });
            // The clone arrays keep the lengths ArenaControl gives them. Each entry, a Fill
            // placeholder if it was empty, is replaced by a summon named Clone0, Clone1 and so on.
            foreach (var fs in new[] { arena.playerFS, arena.playerAngelFS, arena.playerDemonFS })
                for (int i = 0; i < fs.Length; i++) fs[i] = Summon("Clone" + i);
            arena.summonMonster = Summon("SummonMonster");
            arena.summonDeath = Summon("SummonDeath");
            // The pad is placed at (300, 300) and sized 300 by 300, its static circle 200 by 200;
            // both casts need RectTransforms on these objects.
            var pad = Loader.Spawn<MoveController>("MoveControl");
            pad.transform.position = new Vector3(300, 300, 0);
            ((RectTransform)pad.transform).sizeDelta = new Vector2(300, 300);
            ((RectTransform)pad.staticCircle.transform).sizeDelta = new Vector2(200, 200);
            // Finds, by name, the camera Build created first.
            Loader.Add<CameraFollower>(GameObject.Find("Main Camera"));
            return arena;
        }

        /// <summary>A summon or clone object, tagged and active at load so that ArenaControl lists it; it hides itself.</summary>
        static GameObject Summon(string name)
        {
            var go = new GameObject(name) { tag = "Summon" };
            Model(go);
            go.AddComponent<NavMeshAgent>();
            go.AddComponent<NavMeshObstacle>();
            Loader.Add<SummonControl>(go);
            return go;
        }

        static void Arena()
        {
            // The arena holds only the shared controller content: no terrain, people, stores,
            // farm, house or door.
            Controller("29Arena");
        }

        static void Map(string name)
        {
            // A map's HUD has no surrender button: surrender is the arena's.
            Controller(name).transform.Find("ButtonSurrenderPress").gameObject.SetActive(false);
            var terrain = new GameObject("Terrain");
            terrain.AddComponent<Terrain>();
            Loader.Spawn<MapControl>("MiniMap").GetComponent<RectTransform>().sizeDelta = new Vector2(200, 200);
            Loader.Spawn<RotateControl>("Windmill");

            // Places one copy of each of the six registered people, with this map recorded as
            // their home scene.
            Place("Guard", new Vector3(5, 0, 5));
            Place("Captain", new Vector3(0, 0, 8));
            Place("Merchant", new Vector3(-5, 0, 5));
            var wolf = Place("Wolf", new Vector3(30, 0, 30));
            Place("Sauron", new Vector3(60, 0, -60));
            // Each drop is tagged Reward and tied through rewardNPC to the person placed just
            // before it; only the wolf drop names a mission and a mission reward.
            Loader.Spawn<RewardControl>("WolfDrop", r => { r.rewardNPC = wolf; r.missionName = "消灭野狼"; r.rewardName2 = "小生命药水"; r.rewardName3 = "铁戒"; r.missionRewardName = "铁剑S"; }, "Reward")
                .gameObject.AddComponent<SphereCollider>();
            var bandit = Place("Bandit", new Vector3(-30, 0, 30));
            var drop = Loader.Spawn<RewardControl>("BanditDrop", r => { r.rewardNPC = bandit; r.rewardName = "小生命药水"; r.rewardName2 = "铁剑"; r.rewardName3 = "精灵腰带"; }, "Reward");
            drop.gameObject.AddComponent<SphereCollider>();

            // Kinds 1 to 6 use StoreBuy windows; Airport, Casino and ReinforceStore reuse kinds 5,
            // 4 and 1 with their own buy scripts.
            Store("WeaponStore", 1, "武器店", "Weapons", "铁剑", "桃木丈", "铁剑S");
            Store("ArmorStore", 2, "防具店", "Armour", "铁甲", "铜甲");
            Store("ShoeStore", 3, "鞋店", "Shoes", "草鞋", "布鞋", "雪地靴");
            Store("AccessoryStore", 4, "饰品店", "Accessories", "精灵腰带", "铁戒", "木盾", "精炼石");
            Store("DrugStore", 5, "药店", "Drugs", "小生命药水", "生命药水", "大生命药水");
            Store("SkillStore", 6, "技能店", "Skills", "毒刃", "停战协议", "急速冲刺", "远古召唤");
            var airport = Store<Airport>("Airport", 5, "机场", "Airport");
            airport.storeNameFan = "機場";
            // Each destination array has six entries, the last three empty.
            airport.destinationName = new[] { "大都市", "战士城", "魔法城", "", "", "" };
            airport.destinationNameEn = new[] { "Central City", "Warrior City", "Magic City", "", "", "" };
            airport.destinationNameFan = new[] { "大都市", "戰士城", "魔法城", "", "", "" };
            Store<Casino>("Casino", 4, "赌场", "Casino");
            Store<ReinforceStore>("ReinforceStore", 1, "强化店", "Reinforce");

            var farm = Loader.Spawn<FarmCtrl>("Farm", f => { f.FarmIndex = 0; f.CropsName = new[] { "胡萝卜", "辣椒", "红豆" }; });
            // The farm, house and door each get a collider; only the door's is a trigger.
            farm.gameObject.AddComponent<BoxCollider>();
            var house = Loader.Spawn<HouseControl>("House", h => { h.houseName = "小屋"; h.houseNameEn = "Cottage"; h.houseNameFan = "小屋"; });
            house.gameObject.AddComponent<BoxCollider>();
            var door = Loader.Spawn<TransDoorControl>("Door", d => { d.NextSceneName = "03CentralCity"; d.NextScenePos = new Vector3(10, 0, 10); });
            door.transform.position = new Vector3(-40, 0, -40);
            door.gameObject.AddComponent<Renderer>();
            door.gameObject.AddComponent<BoxCollider>().isTrigger = true;
        }

        /// <summary>
        /// The plain store form, whose buy window is StoreBuy.
        /// </summary>
        static StoreControl Store(string name, int type, string zh, string en, params string[] goods)
            => Store<StoreBuy>(name, type, zh, en, goods);

        /// <summary>A store of one kind: its buy window carries the kind's script, its sell window StoreSell.</summary>
        static StoreControl Store<TBuy>(string name, int type, string zh, string en, params string[] goods) where TBuy : Component
        {
            var store = Loader.Spawn<StoreControl>(name, s =>
            {
                s.storeType = type;
                s.storeName = s.storeNameFan = zh;
                s.storeNameEn = en;
                s.storeRace = GlobalCtrl.Race.CITIZEN;
                // Loader.Prefab caches by script type, so stores with the same buy script share
                // one buy window prefab.
                s.storeBuyUI = Loader.Prefab(typeof(TBuy));
                // Goods go into goodsName from index 0 during setup, before Fill. goodsName must
                // already exist with room for them. Fill then turns any remaining null entries
                // into "", so AccessoryStore's four goods leave index 4 onward blank.
                for (int i = 0; i < goods.Length; i++) s.goodsName[i] = goods[i];
            }, "Store");
            store.gameObject.AddComponent<BoxCollider>();
            return store;
        }

        /// <summary>A character model: an animator whose bools lead to its walk and attack states, and a collider.</summary>
        public static Animator Model(GameObject go)
        {
            // The bools Attack1, Walk and Die lead to the states attack01, walk and die; only die
            // is listed among the one-shot states.
            var an = go.AddComponent<Animator>();
            an.states["Attack1"] = "attack01";
            an.states["Walk"] = "walk";
            an.states["Die"] = "die";
            an.oneShot.Add("die");
            go.AddComponent<CapsuleCollider>();
            return an;
        }
    }
}
