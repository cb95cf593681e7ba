using System.IO;

namespace VallezaFramework
{
    /// <summary>
    /// 文件操作组件
    /// </summary>
    public static class FileOperationComponent
    {
        public static void SaveTextToLoad(string folder, string fileName, string text)
        {
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, fileName), text);
        }

        public static string GetTextToLoad(string folder, string fileName) => File.ReadAllText(Path.Combine(folder, fileName));
    }
}
