// Stands in for the Unity engine: only what the game and example/ call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z) {
    public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
    public static float Distance(Vector3 a, Vector3 b) =>
        System.Numerics.Vector3.Distance(new(a.x, a.y, a.z), new(b.x, b.y, b.z));
}
public static class Mathf {
    public const float Deg2Rad = MathF.PI / 180;
    public static float Sin(float f) => MathF.Sin(f);
    public static float Cos(float f) => MathF.Cos(f);
}
public record struct Rect(float x, float y, float width, float height);
public enum KeyCode { Escape }
public static class Input {
    public static Vector3 mousePosition;
    // Set for one frame: Player.Frame ends the click and the key.
    public static bool mouseDown;
    public static KeyCode? held;
    public static bool GetKey(KeyCode key) => held == key;
}
public static class Application {
    public static bool hasQuit;
    public static void Quit() => hasQuit = true;
}
public static class GUI {
    // GUI rows count from the top of the 600-pixel screen, mouse rows from the bottom.
    public static bool Button(Rect r, string text) {
        Vector3 m = Input.mousePosition;
        return Input.mouseDown && m.x >= r.x && m.x <= r.x + r.width && 600 - m.y >= r.y && 600 - m.y <= r.y + r.height;
    }
}
public static class Debug {
    public static void Log(object message) => Console.WriteLine(message);
}
public class Object {
    public string name;
    public static Object Instantiate(Object original) {
        var clone = new GameObject(original.name + "(Clone)");
        // Components are created fresh with default fields and the clone keeps a default
        // transform, unlike Unity, which copies field values and the transform.
        foreach (Component c in ((GameObject)original).components) clone.AddComponent(c.GetType());
        return clone;
    }
    public static void Destroy(Object o) => Player.destroyed.Add((GameObject)o);
}
public class Transform {
    public Vector3 position;
    public Vector3 localScale = new(1, 1, 1);
}
public class GameObject : Object {
    internal List<Component> components = new();
    public Transform transform = new();
    public GameObject(string name) { this.name = name; Player.scene.Add(this); }
    public Component AddComponent(Type type) {
        var c = (Component)Activator.CreateInstance(type);
        c.gameObject = this;
        components.Add(c);
        return c;
    }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public static GameObject Find(string name) => Player.scene.Find(g => g.name == name);
    public AudioSource audio => GetComponent<AudioSource>();
}
public class Component : Object {
    public GameObject gameObject;
}
public class MonoBehaviour : Component { }
public record Collision(GameObject gameObject);
public class SphereCollider : Component { }
// Playing logs the object's name.
public class AudioSource : Component {
    public void Play() => Debug.Log("Play " + gameObject.name);
}
public class LineRenderer : Component {
    public Vector3[] points;
    public bool useWorldSpace;
    public void SetVertexCount(int count) => points = new Vector3[count];
    public void SetPosition(int index, Vector3 position) => points[index] = position;
}
// Orthographic at z = -10 looking at (0, 0) over an 800 x 600 pixel screen, 60 pixels a unit.
public class Camera {
    public static Camera main = new();
    public Vector3 ScreenToWorldPoint(Vector3 p) => new((p.x - 400) / 60, (p.y - 300) / 60, p.z - 10);
}
public static class Player {
    public static List<GameObject> scene = new(), destroyed = new();
    static HashSet<Component> started = new();
    static HashSet<(GameObject, GameObject)> touching = new();
    // Empties the scene, as loading a new one would.
    public static void Reset() { scene.Clear(); touching.Clear(); Application.hasQuit = false; }
    // Sends a private message to the scripts, as Unity does.
    static void Send(IEnumerable<Component> scripts, string message, params object[] args) {
        // Public methods are never found here, unlike Unity, which calls a message method of any
        // access level.
        foreach (Component c in scripts.ToList())
            c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(c, args);
    }
    static IEnumerable<Component> All() => scene.SelectMany(g => g.components);
    public static void Frame() {
        Send(All().Where(started.Add), "Start");
        var spheres = scene.Where(g => g.GetComponent<SphereCollider>() != null).ToList();
        // Unity needs a Rigidbody for contacts; here two spheres touch when their centres are
        // nearer than half the sum of their x scales, and each start of contact sends
        // OnCollisionEnter to the first object of the pair.
        foreach (GameObject a in spheres) foreach (GameObject b in spheres)
            if (a == b || Vector3.Distance(a.transform.position, b.transform.position) >= (a.transform.localScale.x + b.transform.localScale.x) / 2) touching.Remove((a, b));
            else if (touching.Add((a, b))) Send(a.components, "OnCollisionEnter", new Collision(b));
        if (Input.mouseDown) Send(All(), "OnMouseDown");
        Send(All(), "Update");
        Send(All(), "OnGUI");
        scene.RemoveAll(destroyed.Contains);
        destroyed.Clear();
        Input.mouseDown = false;
        Input.held = null;
    }
}
