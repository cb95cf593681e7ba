using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace VallezaFramework
{
    /// <summary>
    /// 实体框架组件: shows and hides scene objects for a process and remembers each one's state from
    /// before that process first touched it, so that releasing the process puts them back
    /// </summary>
    public class EntityFrameComponent
    {
        public static EntityFrameComponent Instance { get; } = new EntityFrameComponent();

        private readonly Dictionary<string, Dictionary<GameObject, bool>> processes = new Dictionary<string, Dictionary<GameObject, bool>>();

        /// <summary>
        /// The scene object of that name, hidden ones too.
        /// </summary>
        public static GameObject Find(string entityName) =>
            Object.FindObjectsOfType<GameObject>(true).First(entity => entity.name == entityName);

        public void DisplayEntity(string processName, bool display, params string[] entityNames)
        {
            if (!processes.TryGetValue(processName, out var states))
                processes[processName] = states = new Dictionary<GameObject, bool>();
            foreach (var entityName in entityNames)
            {
                var entity = Find(entityName);
                states.TryAdd(entity, entity.activeSelf);
                entity.SetActive(display);
            }
        }

        public void EntityReleaseProcess(string processName)
        {
            if (!processes.Remove(processName, out var states)) return;
            foreach (var state in states) state.Key.SetActive(state.Value);
        }
    }
}
