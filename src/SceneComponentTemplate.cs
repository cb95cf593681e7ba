using UnityEngine;

public class SceneComponentTemplate : VallezaFramework.SceneComponent
{
    //继承场景组件
    //1、创建场景显示组件中会有StartComponent和EndComponent方法 分别是控制开关的
    //2、StartComponent方法中是用来初始化使用的 且开始时就会执行代码 
    //3、想实现点击按钮才会开始黑幕后执行代码 需要在StartComponent方法中使用UI框架控制面板专场黑幕中执行方法  --参考Example场景中ButtonUIComponent组件的使用方式
    //4、可以在父类中声明StartComponent方法中参数 后面在框架直接调用SceneStart(this)传递参数

    public override void StartComponent()
    {
        
    }

    /// <summary>
    /// Counterpart of StartComponent from the notes above; shutdown work goes here, currently
    /// empty.
    /// </summary>
    public override void EndComponent()
    {
        
    }
}
