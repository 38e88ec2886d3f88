// A plain stand-in for the Unity engine, which can't run here: only the members that the scripts in
// src/ call, plus Player, the engine's own loop (Awake, Start, Update, invokes, coroutines) that the
// host in example/ drives. It is not Unity and renders nothing. Its state is static, as Unity's is.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        public virtual string name { get { return objectName; } set { objectName = value; } }
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public void SetActive(bool value) { activeSelf = value; }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            if (component is MonoBehaviour behaviour) Player.behaviours.Add(behaviour);
            return component;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Transform : Component { }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(IEnumerator routine)
        {
            var entry = new Player.Routine { body = routine };
            Player.routines.Add(entry);
            Player.Step(entry);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Player.invokes.Add(new Player.Invoke { owner = this, method = methodName, at = Player.now + Player.Ms(time), every = Player.Ms(repeatRate) });
        }

        public void CancelInvoke(string methodName)
        {
            Player.invokes.RemoveAll(i => i.owner == this && i.method == methodName);
        }
    }

    public class WaitForSeconds
    {
        public readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Time
    {
        public static float time { get { return Player.now / 1000f; } }
        public static float timeScale = 1f;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        /// <summary>An int from min to max - 1: max is left out.</summary>
        public static int Range(int min, int max) { return random.Next(min, max); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public enum KeyCode { Escape = 27, W = 119 }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) { return Player.keysDown.Contains(key); }
    }

    public static class Screen
    {
        public static int width, height;
        public static bool fullScreen;
        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }
    }

    public static class Application
    {
        public static string dataPath { get { return AppContext.BaseDirectory.TrimEnd('/', '\\'); } }
        public static void Quit() { Player.quit = true; }
        public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url + " (no browser is started)"); }
    }

    public class TextAsset : Object
    {
        public string text { get; }
        public TextAsset(string text) { this.text = text; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }

    /// <summary>
    /// The engine's loop, which the host drives: Load sends Awake once the scene is built, then
    /// Start, before any input; each Frame moves the game clock (in milliseconds) and sends Start to
    /// newer components, Update, due invokes and due coroutine steps. A script's exception is
    /// printed and the game goes on, as in Unity.
    /// </summary>
    public static class Player
    {
        public class Routine { public IEnumerator body; public long at; public int frame; }
        public class Invoke { public MonoBehaviour owner; public string method; public long at, every; }

        public static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        public static readonly List<Routine> routines = new List<Routine>();
        public static readonly List<Invoke> invokes = new List<Invoke>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        public static long now;
        public static int frame;
        public static bool quit;

        /// <summary>Forgets the old scene, before a new one is built.</summary>
        public static void Clear()
        {
            behaviours.Clear(); routines.Clear(); invokes.Clear(); started.Clear(); pressed.Clear(); keysDown.Clear();
            now = 0; frame = 0; quit = false; Time.timeScale = 1f;
        }

        public static long Ms(float seconds) { return (long)Math.Round(seconds * 1000.0); }

        public static void Load()
        {
            foreach (var behaviour in behaviours.ToArray()) Send(behaviour, "Awake");
            StartNew();
        }

        static void StartNew()
        {
            foreach (var behaviour in behaviours.ToArray())
                if (started.Add(behaviour)) Send(behaviour, "Start");
        }

        /// <summary>The key goes down in the next frame, and only in that one.</summary>
        public static void Press(KeyCode key) { pressed.Add(key); }

        public static void Frame(float deltaTime)
        {
            frame++;
            now += Ms(deltaTime * Time.timeScale);
            keysDown.Clear();
            keysDown.UnionWith(pressed);
            pressed.Clear();
            StartNew();
            foreach (var behaviour in behaviours.ToArray()) Send(behaviour, "Update");
            foreach (var invoke in invokes.ToArray())
                for (; invoke.at <= now && invokes.Contains(invoke); invoke.at += Math.Max(invoke.every, 1))
                    Send(invoke.owner, invoke.method);
            foreach (var routine in routines.ToArray())
                if (routine.frame < frame && routine.at <= now) Step(routine);
        }

        /// <summary>Runs a coroutine up to its next yield and notes when it goes on.</summary>
        public static void Step(Routine routine)
        {
            bool more = false;
            Run(() => more = routine.body.MoveNext());
            if (!more) { routines.Remove(routine); return; }
            routine.frame = frame;
            routine.at = now + (routine.body.Current is WaitForSeconds wait ? Ms(wait.seconds) : 0);
        }

        /// <summary>Calls the most-derived method of that name, private or public, as Unity's messages do.</summary>
        public static void Send(MonoBehaviour behaviour, string message)
        {
            for (var type = behaviour.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                var method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (method == null) continue;
                Run(() => method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null));
                return;
            }
        }

        public static void Run(Action action)
        {
            try { action(); }
            catch (Exception e) { Console.WriteLine(e.GetType().Name + ": " + e.Message); }
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text { get; set; } = "";
    }
}
