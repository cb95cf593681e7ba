using System;
using System.Collections.Generic;
using System.Reflection;

namespace VallezaFramework
{
    /// <summary>
    /// 监听框架组件: calls the [AddListenerEvent] methods of a name when that event is sent
    /// </summary>
    public class ListenerFrameComponent
    {
        public static ListenerFrameComponent Instance { get; } = new ListenerFrameComponent();

        public AccountSelect accountSelect = new AccountSelect();

        private readonly Dictionary<string, Action> events = new Dictionary<string, Action>();

        public void AddListenerEvent(object target)
        {
            foreach (var method in target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (method.IsDefined(typeof(AddListenerEventAttribute)))
                    events[method.Name] = events.GetValueOrDefault(method.Name) + method.CreateDelegate<Action>(target);
            }
        }

        public void SendEvent(string eventName) => events.GetValueOrDefault(eventName)?.Invoke();
    }
}
