// Stand-in for Unity, BepInEx (with HarmonyX's UnpatchSelf) and the game: only what the plugin
// and its example call.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace UnityEngine
{
    public sealed class GameObject
    {
        internal List<MonoBehaviour> Components = new();

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            var component = new T { gameObject = this };
            Components.Add(component);
            component.Send("Awake");
            return component;
        }
    }

    public abstract class MonoBehaviour
    {
        public GameObject gameObject;

        public T GetComponent<T>() where T : MonoBehaviour => gameObject.Components.Find(c => c is T) as T;

        /// <summary>
        /// Calls OnDestroy at once and leaves the component attached, whereas Unity defers
        /// destruction to the frame's end and then removes it.
        /// </summary>
        public static void Destroy(MonoBehaviour component) => component.Send("OnDestroy");

        // Sent by name, as the engine does.
        internal void Send(string message) =>
            GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
    }
}

namespace BepInEx
{
    public sealed class BepInPlugin : System.Attribute
    {
        /// <summary>
        /// Discards its arguments, while BepInEx's attribute keeps the GUID, name and version.
        /// </summary>
        public BepInPlugin(string guid, string name, string version) { }
    }

    public abstract class BaseUnityPlugin : MonoBehaviour
    {
        protected Logger Logger { get; } = new();
    }

    public sealed class Logger
    {
        public void LogInfo(object data) => System.Console.WriteLine(data);
    }
}

namespace HarmonyLib
{
    public static class HarmonyXExtensions
    {
        public static void UnpatchSelf(this Harmony harmony) => harmony.UnpatchAll(harmony.Id);
    }
}

public sealed class Character : MonoBehaviour
{
    public bool m_boss;
}

public sealed class CharacterDrop : MonoBehaviour
{
    public List<KeyValuePair<GameObject, int>> m_drops = new();

    public List<KeyValuePair<GameObject, int>> GenerateDropList() => new(m_drops);
}
