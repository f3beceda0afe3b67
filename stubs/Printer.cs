// Stand-in support: what the stand-ins do outside the game (a URL opened, an ad shown, a purchase
// cancelled, an Android call...) is printed on its own line here and kept for the tests to read.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Printer
    {
        public static readonly List<string> Lines = new List<string>();
        public static bool Echo = true;

        public static void Print(string line)
        {
            Lines.Add(line);
            if (Echo) Console.WriteLine(line);
        }
    }
}
