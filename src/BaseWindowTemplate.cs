/*
 * Window subclass whose Init, InitView and InitListener overrides are empty. Unity requires
 * BaseWindowGenerateScripts on the same object.
 */
using VallezaFramework;
using UnityEngine;

[RequireComponent(typeof(BaseWindowGenerateScripts))]
public class BaseWindowTemplate : BaseWindow
{
    public override void Init()
    {
        
    }
    //初始化视图
    protected override void InitView()
    {
        
    }

    //初始化监听
    protected override void InitListener()
    {
        
    }
}
