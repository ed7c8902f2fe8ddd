// Does what Unity's scene loader does for the game's scripts: a blank placeholder for every engine
// object field a scene leaves empty, "" for null strings, prefab fields pointed at a prefab carrying
// the script they open, and each public handler wired to a button, toggle or slider.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace Example
{
    /// <summary>
    /// Gives game scripts created in code the state a loaded Unity scene would give them. Spawn and
    /// both Add overloads add a script, with Add&lt;T&gt; running the caller's setup first; each
    /// then calls Fill, which sets empty public fields declared by game types (strings,
    /// string-array entries, engine-object fields and entries of existing engine-object arrays)
    /// through Placeholder. Fill ends with Wire, which gives each public handler a button, toggle
    /// or slider listener. GameObject fields named in PrefabScripts resolve through Prefab, which
    /// caches one prefab per script type and fills it with the same pass.
    /// </summary>
    public static class Loader
    {
        /// <summary>Prefab fields, by name, and the script the prefab carries.</summary>
        public static readonly Dictionary<string, Type> PrefabScripts = new Dictionary<string, Type>
        {
            ["selectDifficultUI"] = typeof(DifficultyDlg), ["RaceChooseUI"] = typeof(RaceChoose),
            ["inputNameUI"] = typeof(InputNameDlg), ["confirmUI"] = typeof(ConfirmDlg), ["ConfirmUI"] = typeof(ConfirmDlg),
            ["settingUI"] = typeof(SettingMenuScript), ["loadingUI"] = typeof(LoadingUI), ["bagUI"] = typeof(BagAndAttribute),
            ["helpUI"] = typeof(HelpControl), ["missionUI"] = typeof(MissionDlg), ["transferUI"] = typeof(TransferUI),
            ["gameGuideUI"] = typeof(GameGuideUI), ["gameEndUI"] = typeof(GameEnd), ["MissionUI"] = typeof(MissionClientDlg),
            ["SendGiftUI"] = typeof(SendGiftDlg), ["storeSellUI"] = typeof(StoreSell),
            ["npcDialogUI"] = typeof(NPCDialog), ["storeConfirmUI"] = typeof(StoreConfirmDlg), ["farmUI"] = typeof(FarmCtrlDlg),
            ["houseUI"] = typeof(HouseExchangeDlg), ["rewardUI"] = typeof(RewardPickDlg),
        };

        /// <summary>
        /// Keyed by script type. Every GameObject field whose name PrefabScripts lists for the same
        /// script shares this one prefab. The name lookup is case-sensitive, so confirmUI and
        /// ConfirmUI are separate keys for the same script.
        /// </summary>
        static readonly Dictionary<Type, GameObject> prefabs = new Dictionary<Type, GameObject>();

        /// <summary>The prefab that carries a script, made once per engine run.</summary>
        public static GameObject Prefab(Type script)
        {
            // A cached prefab that has been destroyed fails Unity's truth test and is rebuilt
            // rather than returned.
            if (prefabs.TryGetValue(script, out var p) && p) return p;
            // The prefab is cached before Add fills it. Filling can reach Prefab again through the
            // script's own prefab fields, so two prefabs that point at each other find the cached
            // entry instead of recursing without end.
            p = prefabs[script] = GameObject.CreatePrefab(script.Name);
            Add(p, script);
            return p;
        }

        /// <summary>A new scene object carrying a script, filled like a loaded scene's.</summary>
        public static T Spawn<T>(string name, Action<T> setup = null, string tag = null) where T : Component
        {
            var go = new GameObject(name);
            if (tag != null) go.tag = tag;
            return Add(go, setup);
        }

        /// <summary>
        /// Setup runs before Fill, and Fill only replaces nulls, destroyed objects and null
        /// strings, so whatever setup assigns is kept: a field, an array or an array entry.
        /// </summary>
        public static T Add<T>(GameObject go, Action<T> setup = null) where T : Component
        {
            var c = go.AddComponent<T>();
            setup?.Invoke(c);
            Fill(c);
            return c;
        }

        /// <summary>
        /// The untyped form, for a script known only as a Type, as Prefab uses it; it takes no
        /// setup.
        /// </summary>
        public static Component Add(GameObject go, Type script)
        {
            var c = go.AddComponent(script);
            Fill(c);
            return c;
        }

        /// <summary>
        /// A linear search over the cache. ButtonFor uses it so a prefab held in a GameObject field
        /// is never turned into a button.
        /// </summary>
        static bool IsPrefabAsset(this GameObject go) => prefabs.ContainsValue(go);

        /// <summary>
        /// Engine types come from the assembly that defines UnityEngine.Object; Fill skips the
        /// fields they declare, and Placeholder builds only these types.
        /// </summary>
        static bool IsEngine(Type t) => t.Assembly == typeof(Object).Assembly;

        public static void Fill(Component c)
        {
            var type = c.GetType();
            int arrays = 0;
            // Inherited public fields are included, so the script's game-defined base classes are
            // filled too; fields declared by engine types are skipped next.
            foreach (var f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (IsEngine(f.DeclaringType)) continue;
                var ft = f.FieldType;
                var v = f.GetValue(c);
                // A null string becomes "". A null string array is left as it is; in an existing
                // one, only the null entries become "".
                if (ft == typeof(string)) { if (v == null) f.SetValue(c, ""); }
                else if (ft == typeof(string[]) && v is string[] sa) { for (int i = 0; i < sa.Length; i++) sa[i] ??= ""; }
                else if (typeof(Object).IsAssignableFrom(ft))
                {
                    // The cast with Unity's truth test catches both a null field and one holding a
                    // destroyed object. Placeholder returns null for game-defined types outside
                    // PrefabScripts, so such fields stay null.
                    if (!(v as Object)) f.SetValue(c, Placeholder(ft, f.Name, c.gameObject));
                }
                else if (ft.IsArray && typeof(Object).IsAssignableFrom(ft.GetElementType()) && v is Array arr)
                {
                    // Each array is laid out on screen as a grid of its own, five a row.
                    arrays++;
                    // Only arrays that already exist are filled, at the length the script gave
                    // them. With arrays counting 1, 2 and so on in field order, entry i sits at x
                    // = 600·arrays + 100·(i mod 5), y = 100 + 100·(i div 5). For example, the
                    // second array's entry 7 lands at (1400, 200).
                    for (int i = 0; i < arr.Length; i++)
                    {
                        if (arr.GetValue(i) as Object) continue;
                        var o = Placeholder(ft.GetElementType(), $"{f.Name}[{i}]", c.gameObject);
                        var t = (o as GameObject)?.transform ?? (o as Component)?.transform;
                        // Only placeholders created as children of this script's object are moved;
                        // a shared prefab has no such parent and keeps its position.
                        if (t != null && t.parent == c.transform) t.localPosition = new Vector3(600 * arrays + 100 * (i % 5), 100 + 100 * (i / 5), 0);
                        arr.SetValue(o, i);
                    }
                }
            }
            // Wiring runs last, so ButtonFor and Control see the placeholders just put in the
            // fields and reuse them.
            Wire(c);
        }

        /// <summary>A blank object of the field's type, as a child of the script's object where it lives in the scene.</summary>
        static Object Placeholder(Type t, string field, GameObject owner)
        {
            // PrefabScripts is checked before the engine-type test, so only a GameObject field
            // with a listed name gets a shared prefab instead of a new child.
            if (t == typeof(GameObject) && PrefabScripts.TryGetValue(field, out var script)) return Prefab(script);
            if (!IsEngine(t)) return null;
            if (t == typeof(GameObject)) return Child(owner, field);
            if (typeof(Component).IsAssignableFrom(t))
            {
                var go = Child(owner, field);
                // Transform and RectTransform come with the child itself, so they are returned,
                // not added.
                if (t == typeof(Transform) || t == typeof(RectTransform)) return go.transform;
                if (typeof(Selectable).IsAssignableFrom(t)) go.AddComponent<Image>();
                var comp = go.AddComponent(t);
                // A Slider also gets a child named Fill with an Image, set as its fillRect.
                if (comp is Slider s) s.fillRect = (RectTransform)Child(go, "Fill").AddComponent<Image>().transform;
                return comp;
            }
            // Any other engine Object is made with its parameterless constructor and named after
            // the field; an abstract type cannot be, and the field stays null.
            if (t.IsAbstract) return null;
            var o = (Object)Activator.CreateInstance(t);
            o.name = field;
            return o;
        }

        static GameObject Child(GameObject owner, string name)
        {
            var go = new GameObject(name);
            go.transform.SetParent(owner.transform);
            go.transform.localPosition = Vector3.zero;
            return go;
        }

        /// <summary>Each public handler gets a control: void() a button, (bool) a toggle, (float) a slider.
        /// A toggle or slider field whose name starts the handler's (OnCheckBGM → checkBGM) is that control.</summary>
        static void Wire(Component c)
        {
            var type = c.GetType();
            foreach (var m in type.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                // DeclaredOnly limits wiring to handlers on the script's own class, not its bases.
                // Property accessors, methods returning values and other parameter lists are
                // skipped.
                if (m.ReturnType != typeof(void) || m.IsSpecialName) continue;
                var ps = m.GetParameters();
                if (ps.Length == 0)
                {
                    var b = ButtonFor(c, m.Name);
                    b.onClick.AddListener((UnityEngine.Events.UnityAction)Delegate.CreateDelegate(typeof(UnityEngine.Events.UnityAction), c, m));
                }
                else if (ps.Length == 1 && ps[0].ParameterType == typeof(bool))
                    ((Toggle)Control(c, m, typeof(Toggle))).onValueChanged.AddListener((UnityEngine.Events.UnityAction<bool>)Delegate.CreateDelegate(typeof(UnityEngine.Events.UnityAction<bool>), c, m));
                else if (ps.Length == 1 && ps[0].ParameterType == typeof(float))
                    ((Slider)Control(c, m, typeof(Slider))).onValueChanged.AddListener((UnityEngine.Events.UnityAction<float>)Delegate.CreateDelegate(typeof(UnityEngine.Events.UnityAction<float>), c, m));
            }
        }

        /// <summary>A GameObject or Button field named for the handler (continueButton → ContinuePress,
        /// ButtonSuicide → ButtonSuicidePress) becomes its button; otherwise a new one.</summary>
        static Button ButtonFor(Component c, string handler)
        {
            // Matching ignores case and every "button". ContinuePress gives the key continue,
            // which the field continueButton matches. ButtonSuicidePress gives buttonsuicide,
            // which the field ButtonSuicide matches once both drop "button". Only "Press" with
            // that capitalisation is removed.
            string key = handler.Replace("Press", "").ToLowerInvariant();
            foreach (var f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (f.FieldType != typeof(GameObject) && f.FieldType != typeof(Button)) continue;
                if (f.Name.ToLowerInvariant().Replace("button", "") != key.Replace("button", "")) continue;
                if (f.GetValue(c) is Button fb && fb) return fb;
                var go = f.GetValue(c) as GameObject;
                // A null GameObject field, or one holding a prefab, is passed over, and the search
                // goes on to later fields.
                if (!go || go.IsPrefabAsset()) continue;
                // An existing Button on the object is reused; otherwise the object gets an Image
                // if it lacks one, then a new Button.
                if (go.GetComponent<Button>() is Button own) return own;
                if (go.GetComponent<Image>() == null) go.AddComponent<Image>();
                return go.AddComponent<Button>();
            }
            // With no usable field, the button is a new child named after the handler, so it can
            // later be found by that name.
            var child = Child(c.gameObject, handler);
            child.AddComponent<Image>();
            return child.AddComponent<Button>();
        }

        static Selectable Control(Component c, MethodInfo m, Type kind)
        {
            // A leading "On" is dropped and the rest lowercased, so OnCheckBGM gives checkbgm.
            string handler = (m.Name.StartsWith("On") ? m.Name.Substring(2) : m.Name).ToLowerInvariant();
            // Takes the first field of exactly the control's type whose lowercased name begins the
            // handler; checkBGM matches checkbgm.
            var field = c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(f => f.FieldType == kind && handler.StartsWith(f.Name.ToLowerInvariant()));
            // A live control in that field is reused. Otherwise a new child named after the method
            // gets an Image and the control, and the field is left unchanged.
            if (field?.GetValue(c) is Selectable s && s) return s;
            var go = Child(c.gameObject, m.Name);
            go.AddComponent<Image>();
            return (Selectable)go.AddComponent(kind);
        }
    }
}
