// The host's part, what a Unity scene and player would do: builds the scene in code, sends Awake
// and Start through the engine stand-in, runs frames on its own game clock and takes typed clicks
// from standard input. See README.md for the line syntax.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>One GameObject for each GameObject field that the scripts read.</summary>
    const string Objects = "i B1 B2 B3 B4 B5 BG bYES bNO bNEXT bEXIT faceAHB faceAHT faceAHN faceAHM faceAHD1 faceAHD2 "
        + "screen0 screen STAB SEX POISON SHOOT DEAD faces timeShift confirmClick faceFlipper NetDeadUI AH1 AH2 AH3 "
        + "Mod0 Mod1 Mod2 Mod3 Mod4 buttonImage";
    /// <summary>The objects that the scene has switched off until a script shows them.</summary>
    const string StartOff = "faces confirmClick NetDeadUI Mod0 Mod1 Mod2 Mod3 Mod4";
    /// <summary>GameObject arrays and their sizes; their slots are named cLIVE0, cLIVE1 ... and start off.</summary>
    static readonly Dictionary<string, int> Slots = new Dictionary<string, int> {
        { "cLIVE", 12 }, { "ITEM", 19 }, { "greenPowerup1", 3 }, { "greenPowerup2", 3 }, { "greenPowerup3", 3 }, { "redPowerup", 5 } };
    /// <summary>One frame of game time, in milliseconds.</summary>
    const int FrameMs = 50;

    public static readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
    public static readonly List<MonoBehaviour> components = new List<MonoBehaviour>();
    public static Text dialog;
    public static Text testText;

    public static void Main()
    {
        Build();
        Player.Load();
        Play(Console.In);
    }

    public static T Get<T>() where T : MonoBehaviour
    {
        return (T)components.First(c => c.GetType() == typeof(T));
    }

    /// <summary>
    /// Builds the scene and sets the fields as the Inspector would; Awake waits for Player.Load.
    /// Each field is wired by its name to the object of that name.
    /// </summary>
    public static void Build()
    {
        Player.Clear();
        objects.Clear();
        components.Clear();
        var mainText = new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "mainText.xml")));
        dialog = new GameObject("Dialog").AddComponent<Text>();
        testText = new GameObject("TestText").AddComponent<Text>();
        foreach (var name in Objects.Split(' ')) objects[name] = new GameObject(name);
        foreach (var name in StartOff.Split(' ')) objects[name].SetActive(false);
        foreach (var slots in Slots)
            for (var k = 0; k < slots.Value; k++) (objects[slots.Key + k] = new GameObject(slots.Key + k)).SetActive(false);

        var manager = new GameObject("GameManager");
        var reactor = new GameObject("Reactor");
        components.AddRange(new MonoBehaviour[] {
            manager.AddComponent<actionManager>(), manager.AddComponent<ruleManager>(), manager.AddComponent<buttonManager>(),
            manager.AddComponent<Data>(), manager.AddComponent<TestScript>(), manager.AddComponent<Animation1>(),
            reactor.AddComponent<ModulatorScript>(), reactor.AddComponent<ActuatorScript>(), reactor.AddComponent<FuelScript>(),
            reactor.AddComponent<PumpScript>(), reactor.AddComponent<RegulatorScript>(), reactor.AddComponent<ReactorScript>() });

        foreach (var component in components)
            foreach (var field in component.GetType().GetFields())
            {
                if (field.FieldType == typeof(GameObject[]) && Slots.ContainsKey(field.Name))
                {
                    var array = (GameObject[])field.GetValue(component);
                    for (var k = 0; k < array.Length; k++) array[k] = objects[field.Name + k];
                    continue;
                }
                object value = field.Name switch {
                    "mainText" => mainText, "Dialog" => dialog, "TestText" => testText,
                    _ => objects.GetValueOrDefault(field.Name) };
                if (value != null && field.FieldType.IsInstanceOfType(value)) field.SetValue(component, value);
            }
        foreach (var game in components.OfType<actionManager>())
        {
            game.winNum = 3;
            game.killNum = 5;
            game.overNum = 10;
        }
        Get<FuelScript>().fuelTotal = 3;
    }

    /// <summary>Takes lines until the input ends or Application.Quit is called.</summary>
    public static void Play(TextReader input)
    {
        string shown = dialog.text, tested = testText.text, line;
        while (!Player.quit && (line = input.ReadLine()) != null)
        {
            Do(line.Trim());
            if (dialog.text != shown) Console.WriteLine("dialog: " + (shown = dialog.text));
            if (testText.text != tested) Console.WriteLine("test text: " + (tested = testText.text));
            Console.WriteLine("active: " + string.Join(" ", objects.Values.Where(o => o.activeSelf).Select(o => o.name)));
        }
    }

    /// <summary>One line: "wait S", a key name, or a button's method as "method" or "Type.method".</summary>
    public static void Do(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 2 && words[0] == "wait")
        {
            Wait(float.Parse(words[1], CultureInfo.InvariantCulture));
            return;
        }
        if (Enum.IsDefined(typeof(KeyCode), line)) Player.Press(Enum.Parse<KeyCode>(line));
        else if (line != "") Click(line);
        Player.Frame(FrameMs / 1000f);
    }

    /// <summary>Lets that much game time pass, a frame at a time.</summary>
    public static void Wait(float seconds)
    {
        var left = Player.Ms(seconds);
        do
        {
            Player.Frame(Math.Min(left, FrameMs) / 1000f);
            left -= FrameMs;
        } while (left > 0);
    }

    /// <summary>Calls the method as a button's OnClick would; a bare name goes to the first component that has it.</summary>
    static void Click(string line)
    {
        var dot = line.LastIndexOf('.');
        var type = dot < 0 ? null : line.Substring(0, dot);
        var method = line.Substring(dot + 1);
        var target = components.Where(c => type == null || c.GetType().Name == type)
            .Select(c => (component: c, onClick: c.GetType().GetMethod(method, Type.EmptyTypes))).FirstOrDefault(t => t.onClick != null);
        if (target.onClick == null) Console.WriteLine("no button calls " + line);
        else Player.Run(() => target.onClick.Invoke(target.component, System.Reflection.BindingFlags.DoNotWrapExceptions, null, null, null));
    }
}
