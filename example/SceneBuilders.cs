using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Builds a scene by name, as the engine would load it: one builder for StartScene, one for
/// Credits, and one shared by every area of Scenes.
/// </summary>
public static partial class SceneBuilders
{
    public static void Build(string name)
    {
        switch (name)
        {
            case "StartScene": BuildStartScene(); break;
            case "Credits": BuildCredits(); break;
            default: if (Enum.TryParse(name, out Scenes s)) BuildArea(s); else throw new ArgumentException("no scene " + name); break;
        }
    }

    /// <summary>A new object, named, with the given components, under an optional parent.</summary>
    public static GameObject Make(string name, GameObject parent, params Type[] components)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent.transform, false);
        foreach (var c in components) go.AddComponent(c);
        return go;
    }

    /// <summary>
    /// Fills the named fields of a script (names may also be given split by spaces) with new
    /// objects named after them under a parent, where the scene nests them, each carrying the
    /// field's component.
    /// </summary>
    public static GameObject[] Place(object owner, GameObject parent, params string[] fields)
        => fields.SelectMany(f => f.Split(' ')).Select(name =>
        {
            var field = owner.GetType().GetField(name);
            var child = Make(name, parent);
            field.SetValue(owner, field.FieldType == typeof(GameObject) ? child : child.AddComponent(field.FieldType));
            return child;
        }).ToArray();
}
