namespace VallezaFramework
{
    /// <summary>
    /// 数据框架组件
    /// </summary>
    public static class DataFrameComponent
    {
        public static string Path_DeviceStorage(bool url) => AotGlobal.GetDeviceStoragePath(url);
    }
}
