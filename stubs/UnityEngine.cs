// A plain stand-in for the Unity engine, with a frame loop and 2D box physics; Vector2 is a Vector3.
global using Vector2 = UnityEngine.Vector3;
using System.Reflection;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z = 0)
{
    public static Vector3 up => new(0, 1);
    public static Vector3 left => new(-1, 0);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
}

public struct Quaternion { public static Quaternion identity; }
public enum KeyCode { Space }
public class Transform { public Vector3 position, eulerAngles; }
public class AudioClip { public string name; }
public class Collision2D;
public class MonoBehaviour : Component;
public class Rigidbody2D : Component { public Vector2 velocity; }
public class AudioSource : Component { public void PlayOneShot(AudioClip clip) => Console.WriteLine("sound " + clip.name); }
/// <summary>
/// Any name yields an AudioClip with that name, unlike Unity, which returns null when no asset
/// matches.
/// </summary>
public static class Resources { public static T Load<T>(string name) => (T)(object)new AudioClip { name = name }; }
public static class Debug { public static void Log(object message) => Console.Error.WriteLine(message); }
public static class Application { public static void Quit() => Engine.quit = true; }
public static class Random { public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min); }
public static class Time { public static float timeScale = 1, deltaTime; }
/// <summary>
/// Both methods ignore their argument. GetKeyDown is false when space was also set in the previous
/// frame.
/// </summary>
public static class Input { public static bool GetMouseButtonDown(int button) => Engine.click; public static bool GetKeyDown(KeyCode key) => Engine.space && !Engine.held; }

public class Collider2D : Component { public Vector2 size, offset; public bool isTrigger; internal Vector3 Center => transform.position + offset; }

public class GameObject
{
    public bool activeSelf = true;
    public Transform transform = new();
    public List<Component> components = [];
    internal float? removeAt;
    public GameObject() => Engine.objects.Add(this);
    public void SetActive(bool value) => activeSelf = value;
    public T AddComponent<T>() where T : Component, new() { components.Add(new T { gameObject = this }); return (T)components[^1]; }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
    internal void Send(string message, params object[] arguments) => GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, arguments);
    public static void Destroy(GameObject target, float seconds) => target.removeAt = Engine.time + seconds;
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject { transform = { position = position } };
        copy.components.AddRange(original.components.Select(c => (Component)c.MemberwiseClone()));
        copy.components.ForEach(c => c.gameObject = copy);
        return copy;
    }
}

public static class Engine
{
    public static List<GameObject> objects = [];
    public static Action scene0;
    public static bool load, quit, click, space, held;
    internal static float time;
    static HashSet<Component> started = [];
    static HashSet<(Collider2D, Collider2D)> touching = [];

    public static void Frame(float seconds)
    {
        if (load) { load = false; objects.Clear(); scene0(); }
        var live = objects.Where(o => o.activeSelf).SelectMany(o => o.components).ToList();
        live.Where(started.Add).ToList().ForEach(c => c.Send("Start"));
        time += Time.deltaTime = seconds * Time.timeScale;
        live.ForEach(c => c.Send("Update"));
        held = space;
        foreach (var body in live.OfType<Rigidbody2D>())
        {
            body.velocity.y -= 9.81f * Time.deltaTime;
            body.transform.position += body.velocity * Time.deltaTime;
            var box = body.GetComponent<Collider2D>();
            foreach (var other in live.OfType<Collider2D>().Where(b => b.gameObject != body.gameObject))
                if (Math.Abs(box.Center.x - other.Center.x) * 2 >= box.size.x + other.size.x || Math.Abs(box.Center.y - other.Center.y) * 2 >= box.size.y + other.size.y)
                    touching.Remove((box, other));
                else if (touching.Add((box, other)))
                    foreach (var script in body.gameObject.components.Concat(other.gameObject.components))
                        script.Send(other.isTrigger ? "OnTriggerEnter2D" : "OnCollisionEnter2D", other.isTrigger ? box : new Collision2D());
        }
        objects.RemoveAll(o => o.removeAt <= time);
    }
}
