using UnityEngine;

/// <summary>
/// 动画器参数类
/// </summary>
public class AnimatorControllerParameterDataTemplate
{
}
