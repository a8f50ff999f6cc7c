/*
 * Drives the engine from text commands. Start registers the scene builder and the field filler,
 * loads StartScene and runs one frame. Run splits each line into a command, a target and a rest,
 * dispatches it, and prints any error as text instead of letting it escape. Objects are found by
 * name: Active takes only active ones, and Named falls back to inactive ones. Wait advances whole
 * frames and, when RealTime is on, sleeps to keep them in step with the clock.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part: builds the scenes, fills unassigned fields before Awake, and runs the
/// commands of a player (load, call, click, set, press, axis, wait, show).
/// </summary>
public static class Host
{
    /// <summary>Whether wait keeps frames in step with the wall clock (tests turn it off).</summary>
    public static bool RealTime = true;

    public static void Start()
    {
        Engine.SceneBuilder = SceneBuilders.Build;
        Engine.BeforeAwake = FillFields;
        Engine.LoadScene("StartScene");
        Engine.Frame();
    }

    /// <summary>
    /// Every public or serialized engine-object field still null gets a new child object named
    /// after the field, carrying that field's component; a list gets an empty list.
    /// </summary>
    static void FillFields(MonoBehaviour behaviour)
    {
        // Walks from the runtime type up through each base class and stops before MonoBehaviour,
        // so only the script's own classes are searched. DeclaredOnly keeps each class to its own
        // fields, so no field is visited twice.
        for (Type t = behaviour.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
            foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                // Skips readonly fields, fields already holding a value and fields marked
                // HideInInspector. A value-type field is boxed and never null, so it is always
                // skipped here.
                if (f.IsInitOnly || f.GetValue(behaviour) != null || f.IsDefined(typeof(HideInInspector))) continue;
                // A private field counts only when it is marked SerializeField.
                if (!f.IsPublic && !f.IsDefined(typeof(SerializeField))) continue;
                Type type = f.FieldType;
                // List<T> is the only generic type handled; an array or any other collection is
                // left null.
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(System.Collections.Generic.List<>))
                    f.SetValue(behaviour, Activator.CreateInstance(type));
                else if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type) && type.Assembly == typeof(GameObject).Assembly)
                {
                    // Reached only for a GameObject or for a Component type defined in
                    // GameObject's own assembly, so a field typed as one of the game's scripts
                    // stays null.
                    var child = new GameObject(f.Name);
                    // Passing false keeps the child's local transform as created instead of
                    // preserving a world position.
                    child.transform.SetParent(behaviour.transform, false);
                    // A GameObject field gets the child itself, and a Transform or RectTransform
                    // field gets the child's transform. Any other type is added to the child, so a
                    // Text field named label becomes a child named label that carries a new Text.
                    f.SetValue(behaviour, type == typeof(GameObject) ? child : type == typeof(RectTransform) || type == typeof(Transform) ? child.transform : child.AddComponent(type));
                }
            }
    }

    /// <summary>Runs one command; returns false on quit.</summary>
    public static bool Run(string line, TextWriter output)
    {
        // Splits into at most three parts, so the rest keeps its spaces: "call Panel Show hello
        // world" gives call, Panel and "Show hello world".
        string[] words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        // A blank line does nothing and does not quit.
        if (words.Length == 0) return true;
        try
        {
            switch (words[0])
            {
                case "quit": return false;
                case "load": Application.LoadLevel(words[1]); Engine.Frame(); break;
                case "call": Call(Active(words[1]), words.Length > 2 ? words[2] : null); break;
                // The optional number picks the n-th active button of that name, counting from 1.
                case "click": Click(words[1], words.Length > 2 ? int.Parse(words[2]) : 1); break;
                case "set": Set(Active(words[1]), words.Length > 2 ? words[2] : ""); break;
                case "press": Input.Press(words[1]); break;
                case "axis": Input.SetAxis(words[1], float.Parse(words[2], CultureInfo.InvariantCulture)); break;
                case "wait": Wait(float.Parse(words[1], CultureInfo.InvariantCulture)); break;
                case "show": output.Write(words.Length > 1 ? ShowObject(words[1]) : Show()); break;
                default: output.WriteLine("unknown command: " + words[0]); break;
            }
        }
        catch (Exception e)
        {
            // A missing word (an index out of range), a bad number or a failed lookup is printed,
            // and the session goes on.
            output.WriteLine("error: " + e.Message);
        }
        // Apart from the quit command, the loop also ends whenever Engine.QuitRequested is set,
        // even after a command that succeeded.
        return !Engine.QuitRequested;
    }

    static void Wait(float seconds)
    {
        var clock = System.Diagnostics.Stopwatch.StartNew();
        // Rounds to the nearest whole frame: with a frame time of 0.02, wait 1 runs 50 frames, and
        // a wait shorter than half a frame runs none.
        int frames = (int)Math.Round(seconds / Engine.FrameTime);
        for (int i = 1; i <= frames && !Engine.QuitRequested; i++)
        {
            Engine.Frame();
            // Frame i is due i frame times after the start. If the frames ran ahead, the thread
            // sleeps off the difference; if they fell behind, it skips the sleep, so the run
            // catches up instead of drifting.
            int ahead = (int)(i * Engine.FrameTime * 1000 - clock.ElapsedMilliseconds);
            if (RealTime && ahead > 0) Thread.Sleep(ahead);
        }
    }

    static GameObject Active(string name)
        => GameObject.Find(name) ?? throw new ArgumentException("no active object " + name);

    /// <summary>The active object of that name, else an inactive one (a panel that a button opens).</summary>
    static GameObject Named(string name)
        => GameObject.Find(name) ?? Engine.AllObjects().FirstOrDefault(o => o.name == name) ?? throw new ArgumentException("no object " + name);

    static void Call(GameObject target, string arg)
    {
        // The rest is split only once: "PressNumberButton 7" gives the method PressNumberButton
        // and the value "7", which is converted to the method's parameter type.
        string[] parts = arg == null ? new string[0] : arg.Split(' ', 2);
        string method = parts.Length > 0 ? parts[0] : throw new ArgumentException("call needs a method");
        string value = parts.Length > 1 ? parts[1] : null;
        // Components are searched in order, and only the first one that has a matching method is
        // called.
        foreach (var c in target.GetComponents<MonoBehaviour>())
        {
            // Takes the first public instance method with that name that has no parameters when no
            // value was given, or one parameter otherwise, in reflection order.
            var m = c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
                .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == (value == null ? 0 : 1));
            if (m == null) continue;
            object[] args = value == null ? null : new[] { Convert(value, m.GetParameters()[0].ParameterType) };
            // An exception thrown inside the method is unwrapped and logged, so a script error
            // does not become a command error.
            try
            {
                // A method that returns IEnumerator is started as a coroutine on its own
                // component.
                if (m.Invoke(c, args) is IEnumerator e) c.StartCoroutine(e);
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
            return;
        }
        // Reached only when no component has a matching method.
        throw new ArgumentException("no public " + method + " on " + target.name);
    }

    static object Convert(string value, Type type)
    {
        if (type == typeof(string)) return value;
        if (type == typeof(bool)) return bool.Parse(value);
        if (type.IsEnum) return Enum.Parse(type, value);
        // An object argument is found by name, inactive ones included.
        if (type == typeof(GameObject)) return Named(value);
        // Every other type goes through ChangeType with the invariant culture, so "1.5" parses the
        // same on any machine.
        return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
    }

    static void Click(string name, int n)
    {
        // Searches all objects rather than the first name match, so same-named buttons can be told
        // apart by position. Objects without a Button are dropped before counting, and an n of 0
        // or past the count gives the error.
        var button = Engine.AllObjects().Where(g => g.activeInHierarchy && g.name == name)
            .Select(g => g.GetComponent<Button>()).Where(b => b != null).ElementAtOrDefault(n - 1)
            ?? throw new ArgumentException("no active button " + name + " #" + n);
        button.onClick.Invoke();
    }

    static void Set(GameObject target, string value)
    {
        // The components are checked in this order, so an object with both an input field and a
        // slider only has its text set.
        if (target.GetComponent<InputField>() is InputField field) field.text = value;
        else if (target.GetComponent<Slider>() is Slider slider) slider.value = float.Parse(value, CultureInfo.InvariantCulture);
        else if (target.GetComponent<Toggle>() is Toggle toggle) toggle.isOn = bool.Parse(value);
        else throw new ArgumentException(target.name + " has no input field, slider or toggle");
    }

    public static string Show()
    {
        var text = new StringWriter();
        // A header with the scene and both state values, then one line for each non-empty Text on
        // each active object, in AllObjects order.
        text.WriteLine($"scene: {Application.loadedLevelName}  state: {GameState.state}  menuState: {GameState.menuState}");
        foreach (var g in Engine.AllObjects().Where(g => g.activeInHierarchy))
            foreach (var t in g.GetComponents<Text>())
                if (!string.IsNullOrEmpty(t.text)) text.WriteLine($"{g.name}: {t.text}");
        return text.ToString();
    }

    public static string ShowObject(string name)
    {
        var g = Named(name);
        var text = new StringWriter();
        text.WriteLine($"{g.name}: {(g.activeInHierarchy ? "active" : "inactive")}");
        // Only the listed component kinds are printed. The first matching case wins, so a
        // RectTransform at the origin prints nothing.
        foreach (var c in g.GetComponents<Component>())
            switch (c)
            {
                case RectTransform r when r.anchoredPosition.x != 0 || r.anchoredPosition.y != 0: text.WriteLine($"  Position: {r.anchoredPosition.x}, {r.anchoredPosition.y}"); break;
                case Text t: text.WriteLine($"  Text: {t.text}"); break;
                case Image i: text.WriteLine($"  Image: {(i.sprite == null ? "none" : i.sprite.name)}"); break;
                case Toggle t: text.WriteLine($"  Toggle: {t.isOn}"); break;
                case Slider s: text.WriteLine($"  Slider: {s.value}"); break;
                case InputField f: text.WriteLine($"  InputField: {f.text}"); break;
                case Button b: text.WriteLine($"  Button: {(b.interactable ? "interactable" : "not interactable")}"); break;
                case CanvasGroup cg: text.WriteLine($"  CanvasGroup: alpha {cg.alpha}, interactable {cg.interactable}"); break;
                case Animator a: text.WriteLine("  Animator: " + string.Join(", ", a.parameters.Select(p => $"{p.Key}={p.Value}"))); break;
                case AudioSource s: text.WriteLine($"  AudioSource: {(s.clip == null ? "no clip" : s.clip.name)}, volume {s.volume:0.##}, {(s.isPlaying ? "playing" : "stopped")}{(s.loop ? ", loop" : "")}"); break;
            }
        return text.ToString();
    }
}
