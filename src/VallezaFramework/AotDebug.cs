using UnityEngine;

namespace VallezaFramework
{
    public static class AotDebug
    {
        public static void Log(string message) => Debug.Log(message);
    }
}
