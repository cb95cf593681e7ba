using UnityEngine;

namespace VallezaFramework
{
    /// <summary>
    /// 窗口基类: when attached, builds its view, then its listeners, then runs Init
    /// </summary>
    public abstract class BaseWindow : MonoBehaviour
    {
        public abstract void Init();

        protected abstract void InitView();

        protected abstract void InitListener();

        private void Awake()
        {
            InitView();
            InitListener();
            Init();
        }
    }
}
