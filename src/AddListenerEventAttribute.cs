using System;
using UnityEngine;

//声明给方法声明事件
[AttributeUsage(AttributeTargets.Method)]
public class AddListenerEventAttribute : Attribute
{
}
