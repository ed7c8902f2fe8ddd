// Stand-in for the Unity engine: events, UI components, the event system and scene loading. Not Unity's code.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public abstract class UnityEventBase
    {
        internal readonly List<Delegate> calls = new List<Delegate>();
        /// <summary>
        /// Every AddListener call counts here; Unity counts only listeners set up in the editor,
        /// not ones added at run time.
        /// </summary>
        public int GetPersistentEventCount() => calls.Count;
        public Object GetPersistentTarget(int i) => calls[i].Target as Object;
        public string GetPersistentMethodName(int i) => calls[i].Method.Name;
        /// <summary>A prefab copy's listeners point at the copy's components.</summary>
        internal UnityEventBase CloneFor(Dictionary<Object, Object> map)
        {
            var e = (UnityEventBase)Activator.CreateInstance(GetType());
            foreach (var d in calls)
                e.calls.Add(d.Target is Object o && map.TryGetValue(o, out var m) ? Delegate.CreateDelegate(d.GetType(), m, d.Method) : d);
            return e;
        }
    }
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction a) => calls.Add(a);
        public void Invoke() { foreach (var c in calls.ToList()) ((UnityAction)c)(); }
    }
    public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> a) => calls.Add(a);
        public void Invoke(T0 v) { foreach (var c in calls.ToList()) ((UnityAction<T0>)c)(v); }
    }
}

namespace UnityEngine
{
    public class Canvas : Behaviour { }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
        public RectTransform rectTransform => (RectTransform)transform;
    }
    public class MaskableGraphic : Graphic { }
    public class Text : MaskableGraphic
    {
        string value = "";
        public string text { get => value; set => this.value = value ?? ""; }
    }
    public class Image : MaskableGraphic { public Sprite sprite; }
    public class RawImage : MaskableGraphic { public Texture texture; }

    public class Selectable : Behaviour
    {
        public bool interactable = true;
        public Image image => GetComponent<Image>();
    }
    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }
    public class Toggle : Selectable
    {
        public class ToggleEvent : UnityEvent<bool> { }
        public ToggleEvent onValueChanged = new ToggleEvent();
        bool on;
        /// <summary>Fires onValueChanged only on a real change, as Unity does.</summary>
        public bool isOn { get => on; set { if (on == value) return; on = value; onValueChanged.Invoke(value); } }
    }
    public class Slider : Selectable
    {
        public class SliderEvent : UnityEvent<float> { }
        public SliderEvent onValueChanged = new SliderEvent();
        public RectTransform fillRect;
        float v;
        public float value { get => v; set { var n = Mathf.Clamp01(value); if (n == v) return; v = n; onValueChanged.Invoke(n); } }
    }
}

namespace UnityEngine.EventSystems
{
    public class BaseEventData { }
    public class PointerEventData : BaseEventData { }
    public interface IEventSystemHandler { }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData e); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData e); }
    public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData e); }

    /// <summary>Knows which UI object the host last pressed and whether the pointer is over UI.</summary>
    public class EventSystem : Behaviour
    {
        static EventSystem cur;
        public static EventSystem current { get => cur ? cur : null; set => cur = value; }
        public GameObject currentSelectedGameObject { get; private set; }
        /// <summary>Set by the host for the frame a UI element is under the pointer.</summary>
        public bool pointerOverUI;
        public void SetSelectedGameObject(GameObject go) => currentSelectedGameObject = go;
        /// <summary>
        /// The pointer id is ignored and the host's pointerOverUI flag answers for every pointer;
        /// Unity checks the pointer with that id.
        /// </summary>
        public bool IsPointerOverGameObject(int pointerId) => pointerOverUI;
        void Awake() { if (!cur) cur = this; }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public string name { get; internal set; } }
    public static class SceneManager
    {
        internal static string activeName = "";
        /// <summary>At the end of the frame: destroys the scene's objects and asks the host to build the named scene.</summary>
        public static void LoadScene(string name) { Debug.Log("[scene] load " + name); Engine.RequestLoad(name); }
        public static Scene GetActiveScene() => new Scene { name = activeName };
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object { }
}
