using UnityEngine;

namespace VallezaFramework
{
    /// <summary>
    /// 场景初始化组件: InitComponent runs on Awake
    /// </summary>
    public abstract class SceneComponentInit : MonoBehaviour
    {
        public abstract void InitComponent();

        private void Awake() => InitComponent();
    }
}
