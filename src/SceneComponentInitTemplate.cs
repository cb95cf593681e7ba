/*
 * SceneComponentInit subclass whose InitComponent override does nothing.
 */
using VallezaFramework;
using UnityEngine;

public class SceneComponentInitTemplate:SceneComponentInit
{
    public  override  void InitComponent()
    {

    }
}
