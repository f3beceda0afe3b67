// Stand-in for Unity's AndroidJavaClass, and behind it the Android player and the game's Java
// plugin (permissions, alert dialog, quitting, sharing). Each call is printed; permissions
// asked for are granted and kept for the process.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class AndroidJavaClass : IDisposable
    {
        private static readonly HashSet<string> granted = new HashSet<string>();

        private readonly string className;

        public AndroidJavaClass(string className) { this.className = className; }

        public void Dispose() { }

        public void CallStatic(string methodName, params object[] args) { Call(methodName, args); }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            object result = Call(methodName, args);
            return result is T ? (T)result : default(T);
        }

        internal static void Reset() { granted.Clear(); }

        private object Call(string method, object[] args)
        {
            args = args ?? new object[0];
            Printer.Print("Android " + className + "." + method + "(" + string.Join(", ", args.Select(Show)) + ")");
            string first = args.Length > 0 ? args[0] as string : null;
            switch (method)
            {
                case "hasPermission":
                    return granted.Contains(first);
                case "requestPermission":
                    // The user accepts; the Java side tells the game through the player.
                    granted.Add(first);
                    GameObject receiver = GameObject.Find("AndroidNativeActivity");
                    if (receiver != null) receiver.SendMessage("_OnPermissionGranted", first, SendMessageOptions.DontRequireReceiver);
                    return null;
                case "showAlertDialog":
                    Printer.Print("Alert: " + Text(args, 0) + " / " + Text(args, 1) + " [" + Text(args, 2) + "] [" + Text(args, 3) + "]");
                    return null;
                case "quitApplication":
                    Application.Quit();
                    return null;
                case "shareImage":
                    Share(args.Select(a => a as string).ToArray());
                    return null;
            }
            return null;
        }

        private static string Text(object[] args, int i) { return i < args.Length ? Convert.ToString(args[i]) : ""; }

        // Long texts (an encoded picture) are shown by their length only.
        private static string Show(object arg)
        {
            string s = Convert.ToString(arg);
            return s != null && s.Length > 80 ? "<" + s.Length + " chars>" : s;
        }

        // {title, message, base64 PNG}: the size comes from the PNG's IHDR chunk.
        private static void Share(string[] texts)
        {
            byte[] png = Convert.FromBase64String(texts.Length > 2 && texts[2] != null ? texts[2] : "");
            string size = png.Length >= 24 ? ReadInt(png, 16) + " x " + ReadInt(png, 20) : "no picture";
            Printer.Print("Share: " + (texts.Length > 0 ? texts[0] : "") + " / " + (texts.Length > 1 ? texts[1] : "")
                          + " / image " + size + ", " + png.Length + " bytes");
        }

        private static int ReadInt(byte[] b, int at) { return (b[at] << 24) | (b[at + 1] << 16) | (b[at + 2] << 8) | b[at + 3]; }
    }
}
