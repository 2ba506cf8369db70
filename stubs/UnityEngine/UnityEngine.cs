// Stands in for the Unity engine: the members the scripts call, and a frame loop for the host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object {
    public string name;
    internal bool destroyed, kept;

    /// <summary>
    /// The object is marked destroyed and leaves the scene list at once, whereas Unity destroys it
    /// after the current Update loop.
    /// </summary>
    public static void Destroy(Object o) {
        o.destroyed = true;
        if (o is GameObject go) {
            GameObject.scene.Remove(go);
            go.components.ForEach(c => c.destroyed = true);
        }
    }
    public static void DontDestroyOnLoad(Object o) => o.kept = true;
    public static Object FindObjectOfType(Type type) => GameObject.scene.SelectMany(go => go.components).FirstOrDefault(type.IsInstanceOfType);
    // A destroyed object equals null.
    public static bool operator ==(Object a, Object b) => a is null || a.destroyed ? b is null || b.destroyed : ReferenceEquals(a, b);
    public static bool operator !=(Object a, Object b) => !(a == b);
}

public class GameObject : Object {
    internal static List<GameObject> scene = new();
    internal List<Component> components = new();

    public GameObject(string name) {
        this.name = name;
        AddComponent<Transform>();
        scene.Add(this);
    }
    public Transform transform => components.OfType<Transform>().Last();
    public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
    public T AddComponent<T>() where T : Component, new() {
        T c = new T { name = name, gameObject = this };
        components.Add(c);
        (c as MonoBehaviour)?.Message("Awake");
        return c;
    }
    /// <summary>
    /// A message no script handles is passed over in silence; Unity's SendMessage logs an error for
    /// that by default.
    /// </summary>
    public void SendMessage(string method) {
        foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList()) {
            if (script.Message(method) is IEnumerator routine) {
                script.StartCoroutine(routine);
            }
        }
    }
}

public class Component : Object {
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public AudioSource audio => gameObject.GetComponent<AudioSource>();
    public Animation animation => gameObject.GetComponent<Animation>();
}

public class MonoBehaviour : Component {
    internal static List<(MonoBehaviour, IEnumerator)> routines = new();
    internal bool started;

    // Calls a message, private ones too; an exception is logged and the game goes on, as in Unity.
    internal object Message(string method) {
        try {
            return destroyed ? null : GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
        } catch (TargetInvocationException e) {
            Console.Error.WriteLine(name + ": " + e.InnerException.Message);
            return null;
        }
    }
    public void StartCoroutine(IEnumerator routine) {
        if (routine.MoveNext()) {
            routines.Add((this, routine));
        }
    }
}

public class Transform : Component {
    public Vector3 position;
}

public class RectTransform : Transform {
}

public struct Vector3 {
    public float x, y, z;
    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
}

public class AudioClip : Object {
    public float length;
}

public class AudioSource : Component {
    public AudioClip clip;
    private float vol = 1f;

    public float volume {
        get => vol;
        set {
            if (value != vol) {
                Console.WriteLine(name + ": volume " + value);
            }
            vol = value;
        }
    }
    public void Play() => Console.WriteLine(name + ": plays sound " + clip.name);
}

public class AnimationState {
    public string name;
    public float length;
}

public class Animation : Component, IEnumerable {
    private List<AnimationState> clips = new();
    private float end;

    public bool isPlaying => Time.time < end;
    public void AddClip(string clip, float length) => clips.Add(new AnimationState { name = clip, length = length });
    /// <summary>
    /// An unknown clip name throws here, while Unity's Animation.Play returns false.
    /// </summary>
    public void Play(string clip) {
        end = Time.time + clips.First(c => c.name == clip).length;
        Console.WriteLine(name + ": plays animation " + clip);
    }
    public int GetClipCount() => clips.Count;
    public IEnumerator GetEnumerator() => clips.GetEnumerator();
}

/// <summary>
/// Only Escape is defined, unlike Unity's full key list, so SimpleRTS.Image takes no other word as
/// a key.
/// </summary>
public enum KeyCode { Escape }

public static class Input {
    internal static HashSet<KeyCode> down = new();
    public static bool GetKeyDown(KeyCode key) => down.Contains(key);
}

public static class Time {
    public static float time;
}

// The coroutine goes on in the first frame at or after its end.
public class WaitForSeconds {
    internal float end;
    public WaitForSeconds(float seconds) => end = Time.time + seconds;
}

public static class Debug {
    public static void Log(object message) => Console.WriteLine(message);
}

public static class Application {
    public static bool isPlaying = true;
    // The host registers how each level is built.
    public static Dictionary<string, Action> levels = new();

    public static void Quit() {
        Console.WriteLine("Quit");
        isPlaying = false;
    }
    public static void LoadLevel(string level) {
        Console.WriteLine("Loading level " + level);
        foreach (GameObject go in GameObject.scene.Where(go => !go.kept).ToList()) {
            Object.Destroy(go);
        }
        levels[level]();
    }
    // Runs one frame with the keys that went down in it; the clock then moves on by a fixed step.
    public static void Frame(params KeyCode[] keys) {
        Input.down = new HashSet<KeyCode>(keys);
        foreach (MonoBehaviour script in GameObject.scene.SelectMany(go => go.components).OfType<MonoBehaviour>().ToList()) {
            if (!script.started) {
                script.started = true;
                script.Message("Start");
            }
            script.Message("Update");
        }
        foreach (var (script, routine) in MonoBehaviour.routines.ToList()) {
            if (script.destroyed || !(routine.Current is WaitForSeconds w && Time.time < w.end) && !routine.MoveNext()) {
                MonoBehaviour.routines.Remove((script, routine));
            }
        }
        // The clock moves by a fixed 0.25 s per frame, where Unity's Time.time follows real time.
        Time.time += 0.25f;
    }
}
