using System;
using System.Collections.Generic;
using UnityEngine;

namespace VallezaFramework
{
    /// <summary>
    /// 场景组件: on Start registers its [AddListenerEvent] methods and calls StartComponent, runs its
    /// timed tasks each frame, and calls EndComponent when destroyed
    /// </summary>
    public abstract class SceneComponent : MonoBehaviour
    {
        private class SceneTask
        {
            public string name;
            public float seconds;
            public double time;
            public int count;
            public Action update, complete;
        }

        private readonly List<SceneTask> tasks = new List<SceneTask>();

        public abstract void StartComponent();

        public abstract void EndComponent();

        private void Start()
        {
            ListenerFrameComponent.Instance.AddListenerEvent(this);
            StartComponent();
        }

        private void OnDestroy() => EndComponent();

        private void Update()
        {
            foreach (var task in tasks.ToArray())
            {
                task.update?.Invoke();
                task.time += Time.deltaTime;
                if (task.time < task.seconds) continue;
                task.time -= task.seconds;
                if (--task.count <= 0) tasks.Remove(task);
                task.complete?.Invoke();
            }
        }

        protected T GetEntity<T>(string entityName) => EntityFrameComponent.Find(entityName).GetComponent<T>();

        protected void DisplayEntity(bool display, params string[] entityNames)
        {
            foreach (var entityName in entityNames) EntityFrameComponent.Find(entityName).SetActive(display);
        }

        /// <summary>
        /// Runs start when added, update on each frame of the wait, and complete every seconds of game
        /// time, count times in all.
        /// </summary>
        protected void AddTask(string taskName, float seconds, int count, Action start, Action update, Action complete)
        {
            start?.Invoke();
            tasks.Add(new SceneTask { name = taskName, seconds = seconds, count = count, update = update, complete = complete });
        }

        protected void DeleteTask(string taskName) => tasks.RemoveAll(task => task.name == taskName);
    }
}
