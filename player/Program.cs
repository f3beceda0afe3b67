using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// The host example: does the Unity player's part. It registers the game's scene as build index 0,
/// loads it, and runs typed commands, one a line, at 60 frames a second of game time, until the
/// input ends or the game quits. Lines starting with # are comments, echoed.
///   tap X Y                  a touch at screen pixel X, Y (720 x 1280, origin bottom left)
///   click PATH METHOD [ARG]  a button press: METHOD on the object at PATH (or the nearest parent
///                            that has it), ARG as a string, an int or the object itself (its name)
///   key NAME                 a key released (Escape is Android's back button)
///   pause                    the app goes to the background
///   wait SECONDS             lets that much game time pass
///   screen                   prints the page, visible texts, images, buttons, popup and sprites
/// </summary>
public static class Program
{
    // An optional argument fixes the random sequence, so a run can be repeated: dotnet run --project player -- 7
    public static void Main(string[] args)
    {
        if (args.Length > 0)
            UnityEngine.Random.InitState(int.Parse(args[0]));
        Host.RegisterScene(0, GameScene.Build);
        Host.Start(0);
        Host.Frame();
        string line;
        while (!Application.HasQuit && (line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.Length == 0)
                continue;
            Console.WriteLine(line.StartsWith("#") ? line : "> " + line);
            if (line.StartsWith("#"))
                continue;
            try
            {
                Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + (e is TargetInvocationException ? e.InnerException : e).Message);
            }
        }
    }

    public static void Run(string[] words)
    {
        switch (words[0])
        {
            case "tap": Host.Tap(Number(words[1]), Number(words[2])); break;
            case "click": Click(words[1], words[2], words.Length > 3 ? words[3] : null); Host.Frame(); break;
            case "key": Host.Key((KeyCode)Enum.Parse(typeof(KeyCode), words[1], true)); break;
            case "pause": Host.Pause(); break;
            case "wait": Host.Run(Number(words[1])); break;
            case "screen": Screen(); break;
            default: throw new ArgumentException("unknown command " + words[0]);
        }
    }

    static float Number(string s)
    {
        return float.Parse(s, CultureInfo.InvariantCulture);
    }

    // Calls the first method of that name, any access level, whose parameter ARG fits
    static void Click(string path, string method, string arg)
    {
        GameObject target = GameObject.Find(path);
        if (target == null)
            throw new ArgumentException("no active object " + path);
        for (Transform t = target.transform; t != null; t = t.parent)
            foreach (MonoBehaviour behaviour in t.gameObject.GetComponents<MonoBehaviour>())
                foreach (MethodInfo m in behaviour.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    ParameterInfo[] parameters = m.GetParameters();
                    if (m.Name != method || parameters.Length > 1 || (parameters.Length == 0 && arg != null))
                        continue;
                    object[] args = new object[parameters.Length];
                    if (parameters.Length == 1 && !TryArgument(parameters[0], arg, target, out args[0]))
                        continue;
                    m.Invoke(behaviour, args);
                    return;
                }
        throw new ArgumentException("no method " + method + (arg == null ? "" : "(" + arg + ")") + " on " + path + " or its parents");
    }

    static bool TryArgument(ParameterInfo parameter, string arg, GameObject target, out object value)
    {
        value = null;
        Type type = parameter.ParameterType;
        if (arg == null)
        {
            value = parameter.HasDefaultValue ? parameter.DefaultValue : null;
            return parameter.HasDefaultValue;
        }
        if (type == typeof(string))
            value = arg;
        else if (type == typeof(int) && int.TryParse(arg, out int i))
            value = i;
        else if (type == typeof(GameObject) && target.name == arg)
            value = target;
        return value != null;
    }

    static void Screen()
    {
        Console.WriteLine("page: " + (UI.Instance != null && UI.Instance.currentActivePage != null ? UI.Instance.currentActivePage.name : "-"));
        foreach (Text text in Object.FindObjectsOfType<Text>().Where(t => t.enabled && t.text != ""))
            Console.WriteLine("  text " + Path(text) + ": " + text.text);
        foreach (TextMesh text in Object.FindObjectsOfType<TextMesh>().Where(t => t.text != ""))
            Console.WriteLine("  text " + Path(text) + ": " + text.text);
        foreach (Image image in Object.FindObjectsOfType<Image>().Where(i => i.enabled && i.sprite != null))
            Console.WriteLine("  image " + Path(image) + ": " + image.sprite.name);
        foreach (Button button in Object.FindObjectsOfType<Button>().Where(b => b.enabled))
            Console.WriteLine("  button " + Path(button));
        if (Notification.isOpened)
            Console.WriteLine("  popup: " + Notification.Instance.UIPopUpTitle.text + " - " + Notification.Instance.UIPopUpDescription.text);
        foreach (SpriteRenderer sprite in Object.FindObjectsOfType<SpriteRenderer>().Where(s => s.enabled && s.sprite != null))
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "  sprite {0}: {1} at ({2:0.00}, {3:0.00})",
                Path(sprite), sprite.sprite.name, sprite.transform.position.x, sprite.transform.position.y));
    }

    static string Path(Component c)
    {
        string path = c.gameObject.name;
        for (Transform t = c.transform.parent; t != null; t = t.parent)
            path = t.gameObject.name + "/" + path;
        return path;
    }
}
