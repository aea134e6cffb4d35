// A plain stand-in for the Unity engine, which is not on these machines: not Unity itself, only what
// this project's scripts call, plus the engine's part of running them (frames, Update, coroutines).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public override string ToString() => $"({x}, {y}, {z})";
    }

    public struct Quaternion
    {
    }

    public class Transform
    {
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeFieldAttribute : Attribute
    {
    }

    public class MonoBehaviour
    {
        internal Scene scene;
        private readonly List<(IEnumerator routine, double resumeAt)> coroutines = new List<(IEnumerator, double)>();

        // Runs the routine at once up to its first yield, as the engine does.
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                coroutines.Add((routine, scene.time + ((WaitForSeconds)routine.Current).seconds));
            }
        }

        internal void ResumeCoroutines()
        {
            foreach (var coroutine in coroutines.ToArray())
            {
                if (coroutine.resumeAt <= scene.time)
                {
                    coroutines.Remove(coroutine);
                    StartCoroutine(coroutine.routine);
                }
            }
        }

        public Transform Instantiate(Transform original, Vector3 position, Quaternion rotation)
        {
            var clone = new Transform { position = position, rotation = rotation };
            scene.objects.Add(clone);
            return clone;
        }
    }

    /// <summary>
    /// The engine's part: a loaded scene's behaviours and objects, its clock, and the frame step that
    /// runs them.
    /// </summary>
    public class Scene
    {
        public readonly List<Transform> objects = new List<Transform>();
        private readonly List<(MonoBehaviour behaviour, MethodInfo update)> behaviours =
            new List<(MonoBehaviour, MethodInfo)>();

        /// <summary>Seconds played since the scene was loaded.</summary>
        public double time { get; private set; }

        public T Add<T>(T behaviour) where T : MonoBehaviour
        {
            behaviour.scene = this;
            // Update is found once, by reflection as the engine does, since it is private.
            behaviours.Add((behaviour, behaviour.GetType()
                .GetMethod("Update", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)));
            return behaviour;
        }

        // One frame: every behaviour's Update, then every coroutine whose wait has run out.
        public void Step(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            time += deltaTime;
            foreach (var (behaviour, update) in behaviours)
            {
                update?.Invoke(behaviour, null);
            }
            foreach (var (behaviour, _) in behaviours)
            {
                behaviour.ResumeCoroutines();
            }
        }
    }
}
