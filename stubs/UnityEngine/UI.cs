// Stand-in for Unity's UI (UnityEngine.UI, UnityEngine.Events, UnityEngine.EventSystems): value
// holders with their change events, selection, and event triggers. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.EventSystems;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public abstract class UnityEventBase
    {
        internal readonly List<Delegate> persistent = new List<Delegate>();

        /// <summary>A copy for a clone: the wired calls kept, each pointed by remap at its target's copy.</summary>
        internal UnityEventBase Clone(Func<Object, Object> remap)
        {
            var copy = (UnityEventBase)Activator.CreateInstance(GetType());
            foreach (var d in persistent) copy.persistent.Add(Delegate.CreateDelegate(d.GetType(), remap((Object)d.Target), d.Method));
            return copy;
        }
    }

    public class UnityEvent : UnityEventBase
    {
        readonly List<UnityAction> calls = new List<UnityAction>();
        public void AddListener(UnityAction call) => calls.Add(call);
        /// <summary>For the host: a component's method wired as the inspector wires it, which Instantiate keeps.</summary>
        public void AddPersistentListener(UnityAction call) => persistent.Add(call);
        public void Invoke() { foreach (var c in persistent.Cast<UnityAction>().Concat(calls).ToList()) c(); }
    }

    public class UnityEvent<T0> : UnityEventBase
    {
        readonly List<UnityAction<T0>> calls = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) => calls.Add(call);
        public void Invoke(T0 arg0) { foreach (var c in calls.ToList()) c(arg0); }
    }
}

namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour { }

    public class BaseEventData
    {
        /// <summary>
        /// The event system argument is dropped; Unity's BaseEventData keeps it.
        /// </summary>
        public BaseEventData(EventSystem eventSystem) { }
    }

    public class PointerEventData : BaseEventData
    {
        public Vector2 position;
        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
    }

    public struct RaycastResult
    {
        public GameObject gameObject;
    }

    public class EventSystem : UIBehaviour
    {
        static EventSystem currentSystem;
        public static EventSystem current { get => currentSystem; set => currentSystem = value; }
        public GameObject currentSelectedGameObject { get; private set; }

        void OnEnable() { if (currentSystem == null) currentSystem = this; }
        void OnDisable() { if (currentSystem == this) currentSystem = null; }

        public void SetSelectedGameObject(GameObject selected)
        {
            if (currentSelectedGameObject == selected) return;
            var old = currentSelectedGameObject;
            currentSelectedGameObject = selected;
            // Only an EventTrigger on the old or new object hears of the change; Unity sends
            // Deselect and Select to every handler for them on those objects.
            old?.GetComponent<EventTrigger>()?.Raise(EventTriggerType.Deselect);
            selected?.GetComponent<EventTrigger>()?.Raise(EventTriggerType.Select);
        }

        /// <summary>Every active graphic whose rect, centred on its position, holds the point; nothing is drawn, so none covers another.</summary>
        public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
        {
            foreach (var g in Engine.AllObjects().Where(g => g.activeInHierarchy && g.GetComponent<UI.Graphic>() != null))
            {
                var t = (RectTransform)g.transform;
                if (Math.Abs(eventData.position.x - t.position.x) < t.sizeDelta.x / 2 && Math.Abs(eventData.position.y - t.position.y) < t.sizeDelta.y / 2)
                    raycastResults.Add(new RaycastResult { gameObject = g });
            }
        }
    }

    public enum EventTriggerType { PointerEnter, PointerExit, PointerDown, PointerUp, PointerClick, Drag, Drop, Scroll, UpdateSelected, Select, Deselect, Move, InitializePotentialDrag, BeginDrag, EndDrag, Submit, Cancel }

    public class EventTrigger : MonoBehaviour
    {
        public class TriggerEvent : UnityEvent<BaseEventData> { }
        public class Entry
        {
            public EventTriggerType eventID = EventTriggerType.PointerClick;
            public TriggerEvent callback = new TriggerEvent();
        }
        public List<Entry> triggers = new List<Entry>();

        /// <summary>Runs the entries of that kind, as the event system would.</summary>
        public void Raise(EventTriggerType type)
        {
            foreach (var e in triggers.Where(t => t.eventID == type).ToList()) e.callback.Invoke(new BaseEventData(EventSystem.current));
        }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : UIBehaviour
    {
        public Color color = Color.white;
        public Material material;
        public RectTransform rectTransform => (RectTransform)transform;
    }

    public class Text : Graphic
    {
        public string text = "";
        public TextAnchor alignment;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public struct Navigation
    {
        public enum Mode { None, Horizontal, Vertical, Automatic, Explicit }
        public Mode mode;
        public Selectable selectOnUp, selectOnDown, selectOnLeft, selectOnRight;
    }

    public class Selectable : UIBehaviour
    {
        public bool interactable = true;
        public Navigation navigation;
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
        public ToggleGroup group;
        bool on;
        public bool isOn
        {
            get => on;
            set
            {
                if (on == value) return;
                on = value;
                if (value && group != null) group.TurnOthersOff(this);
                onValueChanged.Invoke(value);
            }
        }
    }

    public class ToggleGroup : UIBehaviour
    {
        IEnumerable<Toggle> Toggles => Engine.AllObjects().SelectMany(g => g.GetComponents<Toggle>()).Where(t => t.group == this);
        internal void TurnOthersOff(Toggle on) { foreach (var t in Toggles.Where(t => t != on && t.isOn).ToList()) t.isOn = false; }
        public void SetAllTogglesOff() { foreach (var t in Toggles.Where(t => t.isOn).ToList()) t.isOn = false; }
    }

    public class Slider : Selectable
    {
        public class SliderEvent : UnityEvent<float> { }
        public SliderEvent onValueChanged = new SliderEvent();
        /// <summary>
        /// Changing these later does not clamp value again, whereas Unity's setters clamp it to the
        /// new range.
        /// </summary>
        public float minValue = 0f, maxValue = 1f;
        float current;
        public float value
        {
            get => current;
            set
            {
                float v = Math.Clamp(value, minValue, maxValue);
                if (v == current) return;
                current = v;
                onValueChanged.Invoke(v);
            }
        }
    }

    public class Scrollbar : Selectable
    {
        public class ScrollEvent : UnityEvent<float> { }
        public ScrollEvent onValueChanged = new ScrollEvent();
        float current;
        public float value
        {
            get => current;
            set
            {
                float v = Math.Clamp(value, 0f, 1f);
                if (v == current) return;
                current = v;
                onValueChanged.Invoke(v);
            }
        }
    }

    public class InputField : Selectable
    {
        public class OnChangeEvent : UnityEvent<string> { }
        public class SubmitEvent : UnityEvent<string> { }
        public OnChangeEvent onValueChanged = new OnChangeEvent();
        public SubmitEvent onEndEdit = new SubmitEvent();
        string current = "";
        public string text
        {
            get => current;
            set
            {
                string v = value ?? "";
                if (v == current) return;
                current = v;
                onValueChanged.Invoke(v);
            }
        }
    }
}

namespace UnityEngine
{
    public class CanvasGroup : Behaviour
    {
        public float alpha = 1f;
        /// <summary>
        /// Nothing in these stubs reads alpha or interactable; in Unity they fade the UI under the
        /// group and can make it non-interactable.
        /// </summary>
        public bool interactable = true;
    }
}
