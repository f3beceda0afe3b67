using System;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Setup of every test: the stand-ins and the game's static state reset, a fixed random sequence,
// the scene loaded and one frame run, as the player does.
public abstract class GameTest
{
    protected const string Menu = "UI/Pages/Menu/", Ok = "click Persistent/Notification/Canvas/Buttons/Ok ClosePopUp",
        Yes = "click Persistent/Notification/Canvas/Buttons/Yes Submit", Play = "click UI/Pages/Menu/Bottom/Play PlayEndless";

    protected GameTest()
    {
        Printer.Echo = false;
        Host.Reset();
        foreach (Type type in typeof(GameScene).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters))
        {
            foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                if (!f.IsLiteral && !f.IsInitOnly)
                    f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
            if (type.TypeInitializer != null)
                Rerun(type.TypeInitializer);
        }
        UnityEngine.Random.InitState(1);
        Host.RegisterScene(0, GameScene.Build);
        Host.Start(0);
        Host.Frame();
    }

    // TypeInitializer.Invoke does nothing once the type is initialized (.NET 10): the static
    // initializer is called from a small dynamic method instead
    static void Rerun(ConstructorInfo initializer)
    {
        DynamicMethod method = new DynamicMethod("cctor", null, Type.EmptyTypes, initializer.Module, true);
        ILGenerator il = method.GetILGenerator();
        il.Emit(OpCodes.Call, initializer);
        il.Emit(OpCodes.Ret);
        method.Invoke(null, null);
    }

    // Player commands, one a string, run by the player's own command runner
    protected static void Do(params string[] commands)
    {
        foreach (string c in commands)
            Program.Run(c.Split(' ', StringSplitOptions.RemoveEmptyEntries));
    }

    protected static string Page() => UI.Instance.currentActivePage.name;
    protected static int Balance() => Store.GetBalance("vc");
    protected static string Popup() => Notification.isOpened ? Notification.Instance.UIPopUpTitle.text + " - " + Notification.Instance.UIPopUpDescription.text : null;
    protected static bool Active(string path) => GameObject.Find(path) != null;
    protected static string Text(string path) => GameObject.Find(path).GetComponent<Text>().text;
    protected static bool Printed(string start) => Printer.Lines.Any(l => l.StartsWith(start));
    protected static EnemyView[] Enemies() => Controllers.self.enemyController.enemies;
    protected static Transform Ball() => Controllers.self.ballController.ballView.ballTransform;

    // Takes the goalkeepers off the field, so centre taps score
    protected static void ClearField()
    {
        foreach (EnemyView e in Enemies())
            e.gameObject.SetActive(false);
    }

    // A goalkeeper (one with a rig) is put onto the ball; the game-over page follows
    protected static void Touch()
    {
        EnemyView enemy = Enemies().First(e => e.anim != null);
        enemy.gameObject.SetActive(true);
        enemy.transform.position = Ball().position;
        Host.Run(2.5f);
    }

    // Centre taps on a cleared field; a coin shown after a point is taken away first, so only points pay
    protected static void Score(int points)
    {
        for (int i = 0; i < points; i++)
        {
            Controllers.self.coinController.coinView.gameObject.SetActive(false);
            Do("tap 360 640", "wait 2");
        }
    }
}
