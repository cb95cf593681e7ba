namespace VallezaFramework
{
    /// <summary>
    /// 子窗口基类: a window inside another window, set up the same way
    /// </summary>
    public abstract class ChildBaseWindow : BaseWindow
    {
    }
}
