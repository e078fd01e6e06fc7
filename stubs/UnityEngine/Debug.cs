// A plain stand-in for Unity's UnityEngine.Debug, used only outside Unity so that GameLog builds
// and runs on the .NET SDK. It holds only the members GameLog calls. In a Unity project this file
// is left out and Unity's own Debug is used.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        /// <summary>
        /// Writes the message on a line to standard output.
        /// </summary>
        public static void Log(object message)
        {
            Console.Out.WriteLine(message);
        }

        /// <summary>
        /// Writes the message on a line to standard error, after "Warning: ".
        /// </summary>
        public static void LogWarning(object message)
        {
            Console.Error.WriteLine("Warning: " + message);
        }

        /// <summary>
        /// Writes the message on a line to standard error, after "Error: ".
        /// </summary>
        public static void LogError(object message)
        {
            Console.Error.WriteLine("Error: " + message);
        }
    }
}
