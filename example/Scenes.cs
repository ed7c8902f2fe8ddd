// Builds the scene a name stands for, with the smallest content that lets its jobs run: the
// placeholders for the game's scene files.
using UnityEngine;
using UnityEngine.EventSystems;

namespace Example
{
    public static class Scenes
    {
        public static void Build(string name)
        {
            var cam = new GameObject("Main Camera") { tag = "MainCamera" };
            cam.AddComponent<Camera>();
            new GameObject("EventSystem").AddComponent<EventSystem>();
            if (name == "StartMenu") StartMenu();
            else Map(name);
        }

        static void StartMenu()
        {
            Loader.Spawn<StartMenuScripts>("StartMenu");
            Loader.Spawn<AudioCenter>("AudioCenter");
            var music = new GameObject("BackGroundMusic");
            music.AddComponent<AudioSource>().clip = new AudioClip { name = "bgm" };
            Loader.Add<BackGroundMusic>(music);
        }

        static void Map(string name)
        {
            var player = new GameObject("Player") { tag = "Player" };
            Model(player);
            var angel = new GameObject("PlayerAngel") { tag = "Player" };
            Model(angel);
            angel.SetActive(false);
            var demon = new GameObject("PlayerDemon") { tag = "Player" };
            Model(demon);
            demon.SetActive(false);
            Loader.Spawn<ArenaControl>("ArenaControl", a =>
            {
                a.playerModel = new[] { player, angel, demon };
                a.sceneName = a.sceneNameEn = a.sceneNameFan = name;
            });
            var pad = Loader.Spawn<MoveController>("MoveControl");
            pad.transform.position = new Vector3(300, 300, 0);
            ((RectTransform)pad.transform).sizeDelta = new Vector2(300, 300);
            ((RectTransform)pad.staticCircle.transform).sizeDelta = new Vector2(200, 200);
            Loader.Add<CameraFollower>(Camera.main ? Camera.main.gameObject : GameObject.Find("Main Camera"));
        }

        /// <summary>A character model: an animator whose bools lead to its walk and attack states, and a collider.</summary>
        public static Animator Model(GameObject go)
        {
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
