// A plain stand-in for the engine and the game, which can't be had here.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using GameNetcodeStuff;
using UnityEngine;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public struct Bounds
    {
        public Vector3 center, size;
        public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }

        public bool Contains(Vector3 point) =>
            Math.Abs(point.x - center.x) <= size.x / 2 && Math.Abs(point.y - center.y) <= size.y / 2
            && Math.Abs(point.z - center.z) <= size.z / 2;
    }

    public class Transform { public Vector3 position; }

    public class GameObject
    {
        public Transform transform = new Transform();
        internal readonly List<Component> components = new List<Component>();

        /// <summary>
        /// Unity calls Awake on a new component as soon as AddComponent adds it to an active
        /// object; this stub runs no code there.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>
        /// With no component that has the method, this does nothing, where Unity's default logs an
        /// error that no receiver was found.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (var component in components)
                component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    ?.Invoke(component, null);
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component => gameObject.components.Find(c => c is T) as T;
    }

    public class MonoBehaviour : Component { }

    /// <summary>
    /// In Unity, Collider.bounds can only be read; here it is a plain field set by hand.
    /// </summary>
    public class Collider : Component { public Bounds bounds; }

    public class AudioSource : Component
    {
        public bool isPlaying;
        /// <summary>
        /// Here isPlaying stays true for good, while in Unity it turns false once the clip has
        /// finished.
        /// </summary>
        public void Play() => isPlaying = true;
    }

    public static class Time
    {
        private static readonly Stopwatch clock = Stopwatch.StartNew();

        public static float realtimeSinceStartup => (float)clock.Elapsed.TotalSeconds;
    }

    public static class Mathf
    {
        public static int Max(int a, int b) => Math.Max(a, b);
    }
}

namespace GameNetcodeStuff
{
    public class PlayerControllerB : MonoBehaviour
    {
        public int health = 100;
        public bool isPlayerDead;
        public int isMovementHindered;
        public float hinderedMultiplier = 1f;
        public float fearLevel;

        public void DamagePlayer(int damage, bool flag1, bool flag2) => health -= damage;

        public void JumpToFearLevel(float level) => fearLevel = level;

        // Only the range is modelled; walls and the view angle are the game's.
        public bool HasLineOfSightToPosition(Vector3 position, float angle, int range)
        {
            Vector3 p = transform.position;
            float dx = position.x - p.x, dy = position.y - p.y, dz = position.z - p.z;
            return dx * dx + dy * dy + dz * dz < range * range;
        }
    }
}

public class GameNetworkManager
{
    public static GameNetworkManager Instance = new GameNetworkManager();

    public PlayerControllerB localPlayerController;
}
