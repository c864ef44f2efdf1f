using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test on a new scene with the shared values put back, and builds the objects a scene
/// would hold.
/// </summary>
public abstract class Scene
{
    protected readonly Text text;
    static int spares;

    protected Scene()
    {
        Engine.NewScene();
        text = new GameObject("prompt").AddComponent<Text>();
        AppController.reset();
    }

    /// <summary>An object at (x, y) with a collider, an animator, a sound and a sprite.</summary>
    protected static GameObject Obj(string name, float x = 0, float y = 0)
    {
        GameObject o = new GameObject(name);
        o.transform.position = new Vector3(x, y, 0);
        o.AddComponent<Collider2D>();
        o.AddComponent<Animator>();
        o.AddComponent<AudioSource>();
        o.AddComponent<SpriteRenderer>();
        return o;
    }

    /// <summary>Adds the script; each GameObject, Text and Sprite field gets a stand-in of its own,
    /// far from the rest, until the test wires it.</summary>
    protected T Add<T>(GameObject o) where T : MonoBehaviour, new()
    {
        T script = o.AddComponent<T>();
        foreach (FieldInfo f in typeof(T).GetFields())
            if (f.FieldType == typeof(GameObject))
                f.SetValue(script, Obj("spare" + spares, 1000 + 10 * spares++, 1000));
            else if (f.FieldType == typeof(Text))
                f.SetValue(script, text);
            else if (f.FieldType == typeof(Sprite))
                f.SetValue(script, new Sprite());
        return script;
    }

    /// <summary>Presses at one point, drags to another and lets go.</summary>
    protected static void Drag(float x, float y, float toX, float toY)
    {
        Engine.Press(x, y);
        Engine.MoveTo(toX, toY);
        Engine.Release();
    }

    /// <summary>A stand-in of the field's own that starts hidden.</summary>
    protected static GameObject Hide(GameObject o)
    {
        o.SetActive(false);
        return o;
    }

    protected static int Count(GameObject o, string trigger) => o.GetComponent<Animator>().triggers.FindAll(t => t == trigger).Count;
}
