using System;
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
            default: throw new ArgumentException("no scene " + name);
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
    /// Fills the named fields of a script with new objects named after them under a parent, each
    /// carrying the field's component.
    /// </summary>
    public static void Place(object owner, GameObject parent, params string[] fields)
    {
        foreach (var name in fields)
        {
            var field = owner.GetType().GetField(name);
            var child = Make(name, parent);
            field.SetValue(owner, field.FieldType == typeof(GameObject) ? child : child.AddComponent(field.FieldType));
        }
    }
}
