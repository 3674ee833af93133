// Stand-in for the Unity engine's Debug (not the engine): errors go to standard error instead of
// the Unity console.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }
}
