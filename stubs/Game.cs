// 运行插件的游戏替身：Unity、BepInEx 与游戏的 CamBehavior
global using Vector3 = System.Numerics.Vector3;
global using Quaternion = System.Numerics.Quaternion;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

// Drives the plugin through Start, a scene load, a logged camera rotation, OnDestroy and a second
// load.
var plugin = new test.CamRotationPlugin();
plugin.SendMessage("Start");
var cam = new CamBehavior();
SceneManager.LoadScene("Main");
Debug.Log(cam.transform.rotation);
plugin.SendMessage("OnDestroy");
SceneManager.LoadScene("Main");

public class CamBehavior : MonoBehaviour { }

namespace BepInEx
{
    public class BepInPlugin : Attribute { public BepInPlugin(string guid, string name, string version) { } }
    public class BaseUnityPlugin : MonoBehaviour { }
}

namespace UnityEngine
{
    public class MonoBehaviour
    {
        static readonly List<MonoBehaviour> live = new();
        public MonoBehaviour() => live.Add(this);
        public Transform transform { get; } = new();
        public static T FindObjectOfType<T>() => live.OfType<T>().FirstOrDefault();
        public void SendMessage(string methodName) => GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
    }
    public class Transform { public Quaternion rotation = Quaternion.Identity; }
    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogWarning(object message) => Log("[Warning] " + message);
    }
    public static class UnityMath
    {
        extension(Vector3) { public static Vector3 up => Vector3.UnitY; }
        extension(Quaternion) { public static Quaternion AngleAxis(float angle, Vector3 axis) => Quaternion.CreateFromAxisAngle(axis, float.DegreesToRadians(angle)); }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { }
    public enum LoadSceneMode { Single }
    public static class SceneManager
    {
        public static event Action<Scene, LoadSceneMode> sceneLoaded;
        /// <summary>
        /// Raises sceneLoaded at once, while Unity finishes loading in a later frame.
        /// </summary>
        public static void LoadScene(string sceneName) => sceneLoaded?.Invoke(new Scene(), LoadSceneMode.Single);
    }
}
