using System;
using System.Diagnostics;

namespace valleLia.Log
{
    /// <summary>
    /// Schreibt die Meldungen der Bibliothek mit Uhrzeit in die Trace-Ausgabe.
    /// </summary>
    public class Logging
    {
        private static readonly Logging instance = new Logging();

        public static Logging getInstance()
        {
            return instance;
        }

        public static void Log(string text)
        {
            Trace.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + "  " + text);
        }

        public void LogError(string text)
        {
            Log("Error: " + text);
        }
    }
}
