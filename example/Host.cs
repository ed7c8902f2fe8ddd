// Turns the start's typed commands into what a player does on a phone: clicks on wired controls,
// typed text, keys, taps on scene objects and a finger on the joystick; one frame or more each.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace Example
{
    public class Host
    {
        public Host()
        {
            Engine.Reset();
            Engine.SceneBuilder = Scenes.Build;
        }

        /// <summary>Loads the first scene, as the player starts the app.</summary>
        public void Start(string scene = "StartMenu")
        {
            Engine.LoadNow(scene);
            Engine.Frame();
        }

        public static string Scene => UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;

        static IEnumerable<T> Live<T>() where T : Component
            => Object.FindObjectsOfTypeAll<T>().Where(c => c && c.gameObject.activeInHierarchy);

        /// <summary>Runs one command line; answers what it shows (show, state) or why it could not.
        /// A command that asked for a scene load ends once the new scene has loaded and the windows it opened have started.</summary>
        public string Run(string line)
        {
            var answer = Command(line);
            Settle();
            return answer;
        }

        static void Settle()
        {
            if (!Engine.LoadPending) return;
            while (Engine.LoadPending) Engine.Frame();
            Engine.Frame();
        }

        string Command(string line)
        {
            var parts = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0) return "";
            string arg1 = parts.Length > 1 ? parts[1] : null, rest = parts.Length > 2 ? parts[2] : null;
            switch (parts[0])
            {
                case "press":
                    // The click's frame, then one more, in which the game acts on what the click set (a suicide's death, say).
                    var pressed = Press(arg1, rest);
                    if (pressed == "") Engine.Frame();
                    return pressed;
                case "type": return Type(arg1, rest ?? "");
                case "key":
                    Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), arg1, true));
                    Engine.Frame();
                    return "";
                case "pick": return Pick(line.Trim().Substring(5));
                case "touch":
                    var t = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    return Touch(float.Parse(t[1], CultureInfo.InvariantCulture), float.Parse(t[2], CultureInfo.InvariantCulture), t.Length > 3 ? int.Parse(t[3]) : 10);
                case "pinch":
                    var q = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    return Pinch(float.Parse(q[1], CultureInfo.InvariantCulture), float.Parse(q[2], CultureInfo.InvariantCulture), q.Length > 3 ? int.Parse(q[3]) : 10);
                case "drag": return Drag(arg1, rest);
                case "frames": Engine.Frames(int.Parse(arg1)); return "";
                case "show": Engine.Frame(); Settle(); return Show();
                case "state": Engine.Frame(); Settle(); return State();
                case "quit":
                    // The player leaves the app: it goes to the background first, as on a phone.
                    Engine.Broadcast("OnApplicationPause", true);
                    return "";
                default: return "unknown command: " + parts[0];
            }
        }

        /// <summary>A click on the live control wired to Class.Method (the newest, as the topmost window).</summary>
        public string Press(string target, string arg)
        {
            var dot = target?.IndexOf('.') ?? -1;
            if (dot < 0) return "press Class.Method [arg]";
            string cls = target.Substring(0, dot), method = target.Substring(dot + 1);
            Selectable control = null;
            foreach (var s in Live<Selectable>().OrderByDescending(s => s.GetInstanceID()))
            {
                UnityEngine.Events.UnityEventBase ev = s is Button b ? b.onClick : s is Toggle tg ? tg.onValueChanged : s is Slider sl ? (UnityEngine.Events.UnityEventBase)sl.onValueChanged : null;
                if (ev == null || !s.interactable) continue;
                for (int i = 0; i < ev.GetPersistentEventCount(); i++)
                {
                    var o = ev.GetPersistentTarget(i);
                    if (o && o.GetType().Name == cls && ev.GetPersistentMethodName(i) == method) { control = s; break; }
                }
                if (control) break;
            }
            if (!control) return "no active control wired to " + target;
            var es = EventSystem.current;
            if (es) { es.SetSelectedGameObject(control.gameObject); es.pointerOverUI = true; }
            Input.Click(new Vector3(Screen.width / 2f, Screen.height / 2f, 0));
            if (control is Button button) button.onClick.Invoke();
            else if (control is Toggle toggle) toggle.isOn = arg == null ? !toggle.isOn : bool.Parse(arg);
            else if (control is Slider slider) slider.value = float.Parse(arg ?? "0", CultureInfo.InvariantCulture);
            Engine.Frame();
            if (es) es.pointerOverUI = false;
            return "";
        }

        /// <summary>Text typed into a field of the newest live script of that class.</summary>
        public string Type(string target, string text)
        {
            var dot = target?.IndexOf('.') ?? -1;
            if (dot < 0) return "type Class.field text";
            string cls = target.Substring(0, dot), field = target.Substring(dot + 1);
            var script = Live<MonoBehaviour>().Where(m => m.GetType().Name == cls).OrderByDescending(m => m.GetInstanceID()).FirstOrDefault();
            var f = script?.GetType().GetField(field, BindingFlags.Public | BindingFlags.Instance);
            if (f?.GetValue(script) is Text t) t.text = text;
            else return "no text field " + target;
            Engine.Frame();
            return "";
        }

        /// <summary>A tap on a scene object: the pointer is over it, not over the UI, and the finger lifts; a window it opens starts.</summary>
        public string Pick(string name)
        {
            var go = Named(name);
            if (!go) return "no object " + name;
            Engine.PointerTarget = () => go;
            if (EventSystem.current) { EventSystem.current.pointerOverUI = false; EventSystem.current.SetSelectedGameObject(null); }
            Input.Click(new Vector3(Screen.width / 2f, Screen.height / 2f, 0));
            Engine.Frame();
            Engine.PointerTarget = null;
            Engine.Frame();
            return "";
        }

        /// <summary>The newest live object of that name; an empty bag slot, hidden, is still a place to drop on.</summary>
        static GameObject Named(string name, bool hiddenToo = false) => Object.FindObjectsOfTypeAll<Transform>().Select(t => t.gameObject)
            .Where(g => (hiddenToo || g.activeInHierarchy) && g.name == name).OrderByDescending(g => g.GetInstanceID()).FirstOrDefault();

        /// <summary>A long press on one UI object, then a drag onto another and a release.</summary>
        public string Drag(string from, string to)
        {
            GameObject a = Named(from), b = Named(to, true);
            if (!a || !b) return "no object " + (!a ? from : to);
            var es = EventSystem.current;
            es.SetSelectedGameObject(a);
            es.pointerOverUI = true;
            for (int i = 0; i < 10; i++) { Input.SetTouches(new UnityEngine.Touch { position = a.transform.position }); Engine.Frame(); }
            for (int i = 0; i < 2; i++) { Input.SetTouches(new UnityEngine.Touch { position = b.transform.position, phase = TouchPhase.Moved }); Engine.Frame(); }
            Engine.Frame();
            es.pointerOverUI = false;
            return "";
        }

        /// <summary>A finger put down on the joystick pad, dragged to (x, y) and held there for n frames.</summary>
        public string Touch(float x, float y, int n)
        {
            var pad = Live<MoveController>().FirstOrDefault();
            if (!pad) return "no joystick";
            var down = new PointerEventData();
            pad.OnPointerDown(down);
            Input.SetTouches(new UnityEngine.Touch { position = GlobalCtrl.moveCtrlCen, phase = TouchPhase.Began });
            Engine.Frame();
            for (int i = 0; i < n; i++)
            {
                Input.SetTouches(new UnityEngine.Touch { position = new Vector2(x, y), phase = TouchPhase.Moved });
                Engine.Frame();
            }
            // The finger lifts off the pad: a mouse-up over the joystick, which the scene swallows after a walk.
            pad.OnPointerUp(down);
            var es = EventSystem.current;
            if (es) { es.SetSelectedGameObject(pad.gameObject); es.pointerOverUI = true; }
            Input.Click(new Vector3(x, y, 0));
            Engine.Frame();
            if (es) es.pointerOverUI = false;
            return "";
        }

        /// <summary>Two fingers on the middle of the screen, away from the joystick, whose distance goes from one number of pixels to another over n frames.</summary>
        public string Pinch(float from, float to, int n)
        {
            float x = Screen.width / 2f, y = Screen.height / 2f, step = (to - from) / n / 2;
            for (int i = 1; i <= n; i++)
            {
                float half = (from + (to - from) * i / n) / 2;
                Input.SetTouches(new UnityEngine.Touch { fingerId = 0, position = new Vector2(x - half, y), phase = TouchPhase.Moved, deltaPosition = new Vector2(-step, 0) },
                                 new UnityEngine.Touch { fingerId = 1, position = new Vector2(x + half, y), phase = TouchPhase.Moved, deltaPosition = new Vector2(step, 0) });
                Engine.Frame();
            }
            return "";
        }

        /// <summary>Every active text on screen, by the object that shows it.</summary>
        public static string Show()
        {
            var sb = new StringBuilder();
            foreach (var t in Live<Text>().OrderBy(t => t.GetInstanceID()))
                if (t.text != "") sb.AppendLine($"{Path(t.transform)}: {t.text.Replace("\n", " / ")}");
            return sb.ToString();
        }

        static string Path(Transform t) => t.parent == null ? t.name : Path(t.parent) + "/" + t.name;

        public static string State()
        {
            var p = GlobalCtrl.player;
            var sb = new StringBuilder();
            sb.AppendLine($"scene {Scene}  name {p.name}  level {p.level}  exp {p.expCurrentVal}/{p.expLimitVal}  money {p.money}  lives {GlobalCtrl.playerLife}");
            sb.AppendLine($"life {p.lifeCurrentVal:0}/{p.GetLifeLimitVal():0}  magic {p.magicCurrentVal:0}/{p.GetMagicLimitVal():0}  attack {p.GetShowAttackVal():0.#}  defence {p.GetDefenceVal(true):0.#}  speed {p.GetMoveSpeed(true):0.#}  luck {p.GetLuckyVal()}");
            if (p.model) sb.AppendLine($"position {p.model.transform.position}");
            sb.AppendLine($"worn {p.curWeaponName}, {p.curArmorName}, {p.curShoesName}, {p.curRing1Name}, {p.curRing2Name}");
            void List(string label, string[] items) => sb.AppendLine($"{label}: {string.Join(", ", items.Where(i => i != "" && i != "0"))}");
            List("weapons", p.listWeapon); List("armour", p.listArmor); List("shoes", p.listShoes); List("rings", p.listRing);
            sb.AppendLine("drugs: " + string.Join(", ", p.listDrug.Select((d, i) => GlobalCtrl.dicDrugs.ContainsKey(d) ? $"{d}x{p.listDrugNum[i]}" : null).Where(d => d != null)));
            List("skills", p.listSkill); List("skill slots", p.showSkill); List("drug slots", p.showDrug);
            sb.AppendLine("missions: " + string.Join(", ", p.listMission.Where(m => m != "").Select(m => $"{m}={(GlobalCtrl.dicMissionState.TryGetValue(m, out var s) ? s : -1)}")));
            sb.AppendLine("relations: " + string.Join(" ", p.relationship) + "  friends: " + string.Join(", ", p.listFriendName));
            sb.AppendLine($"flags: firstGame {GlobalCtrl.firstGame} gameMode {GlobalCtrl.gameMode} difficulty {GlobalCtrl.gameDifficulty} confirming {GlobalCtrl.isConfirming} setting {GlobalCtrl.isSetting} startSetting {GlobalCtrl.isStartSetting} challenging {GlobalCtrl.isChallenging} language {GlobalCtrl.languageVer} bgm {GlobalCtrl.playBGM} sound {GlobalCtrl.playYX} volume {GlobalCtrl.audioVolume:0.##}");
            return sb.ToString();
        }
    }
}
