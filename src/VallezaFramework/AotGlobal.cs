using System.IO;
using UnityEngine;

namespace VallezaFramework
{
    /// <summary>
    /// 全局工具
    /// </summary>
    public static class AotGlobal
    {
        public static string StringBuilderString(string[] parts) => string.Concat(parts);

        public static void SaveTextToLoad(string filePath, string text) => File.WriteAllText(filePath, text);

        /// <summary>
        /// The device's writable folder; as a file:// address when url is true.
        /// </summary>
        public static string GetDeviceStoragePath(bool url) =>
            url ? "file://" + Application.persistentDataPath : Application.persistentDataPath;
    }
}
