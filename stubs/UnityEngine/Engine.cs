// Stand-in for the Unity engine: its own part, the scene and the frame step that the start plays through.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static List<IEnumerator> waiting = new List<IEnumerator>();

        /// <summary>A prefab: an asset kept out of the scene, so it is neither found by tag nor updated.</summary>
        public static GameObject Prefab(string name)
        {
            var prefab = new GameObject(name);
            scene.Remove(prefab);
            return prefab;
        }

        /// <summary>One frame: Start on each new behaviour, Update on all, then the coroutines that waited on the last frame.</summary>
        public static void Step(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            var due = waiting;
            waiting = new List<IEnumerator>();
            var behaviours = Behaviours();
            foreach (var behaviour in behaviours.Where(b => !b.started))
            {
                behaviour.started = true;
                Send(behaviour, "Start");
            }
            foreach (var behaviour in behaviours)
                Send(behaviour, "Update");
            foreach (var routine in due)
                if (routine.MoveNext())
                    waiting.Add(routine);
        }

        /// <summary>Sends OnDrawGizmos to every behaviour; Gizmos.lines then holds what they drew.</summary>
        public static void DrawGizmos()
        {
            Gizmos.lines.Clear();
            foreach (var behaviour in Behaviours())
                Send(behaviour, "OnDrawGizmos");
        }

        public static void Clear()
        {
            scene.Clear();
            waiting.Clear();
            Gizmos.lines.Clear();
        }

        static List<MonoBehaviour> Behaviours() => scene.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();

        /// <summary>Calls the message on the most derived class that declares it, private ones included.</summary>
        static void Send(MonoBehaviour behaviour, string message)
        {
            for (var type = behaviour.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                var method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, Type.EmptyTypes);
                if (method != null)
                {
                    method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
                    return;
                }
            }
        }
    }
}
