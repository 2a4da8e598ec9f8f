// 替身：Unity 引擎的静态服务与资源类型（stand-in for Unity: Application, Time, Screen, Input, Debug, Camera, AudioSource, assets ...）
using System;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16 }
    public enum ThreadPriority { Low = 0, BelowNormal = 1, Normal = 2, High = 4 }

    public static class Application
    {
        /// <summary>
        /// Fixed value; Unity reports the platform the player actually runs on.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
        public static string identifier => "com.standin.game";
        public static string persistentDataPath { get; } =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), identifier);
        public static int targetFrameRate { get; set; } = -1;
        public static ThreadPriority backgroundLoadingPriority { get; set; } = ThreadPriority.Normal;
        public static event Action quitting;
        public static void Quit() => quitting?.Invoke();   // 宿主订阅 quitting 决定是否结束进程
    }

    public static class Time
    {
        public static float time => EngineHost.time;
        public static float deltaTime => EngineHost.deltaTime;
        public static int frameCount => EngineHost.frame;
        // 设了 FixedStep 时与 time 同步（测试可复现），否则是真实时钟
        public static float realtimeSinceStartup => EngineHost.FixedStep.HasValue ? EngineHost.time : (float)EngineHost.clock.Elapsed.TotalSeconds;
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed size; Unity reports the current screen resolution.
        /// </summary>
        public static int width => 720;
        public static int height => 1280;
        public static int sleepTimeout { get; set; }
    }

    // 设备标识：本机名（Unity 给出每台设备固定的串）
    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier => Environment.MachineName;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static class QualitySettings
    {
        private static int level;
        public static void SetQualityLevel(int index) => level = index;
        public static int GetQualityLevel() => level;
    }

    // 日志写到标准错误（Unity 的日志也不在游戏画面上）
    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
        public static void LogWarning(object message) => Console.Error.WriteLine("Warning: " + message);
        public static void LogError(object message) => Console.Error.WriteLine("Error: " + message);
        public static void LogException(Exception exception) => Console.Error.WriteLine("Exception: " + exception);
    }

    public struct Touch
    {
        public Vector2 position { get; set; }
    }

    public static class Input
    {
        public static int touchCount => EngineHost.touchCount;
        public static Vector3 mousePosition => EngineHost.touchPosition;
        /// <summary>
        /// Index is ignored and every touch has one position; Unity gives each finger its own
        /// touch.
        /// </summary>
        public static Touch GetTouch(int index) => new Touch { position = EngineHost.touchPosition };
        public static bool GetKeyDown(KeyCode key) => EngineHost.keysDown.Contains(key);
    }

    public enum KeyCode { None = 0, Escape = 27 }

    public static class GUIUtility
    {
        /// <summary>
        /// Only a stored string; Unity reads and writes the system clipboard.
        /// </summary>
        public static string systemCopyBuffer { get; set; } = "";
    }

    // 没有粒子：duration 为 0
    public sealed class ParticleSystem : Component
    {
        public struct MainModule { public float duration => 0; }
        public MainModule main => new MainModule();
    }

    [AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
    public sealed class RangeAttribute : Attribute
    {
        public readonly float min, max;
        public RangeAttribute(float min, float max) { this.min = min; this.max = max; }
    }

    public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3, Nothing = 4 }

    public sealed class Camera : Behaviour
    {
        public float orthographicSize { get; set; } = 5;
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        // 第一个活动的摄像机
        public static Camera main
        {
            get
            {
                // Unity returns an enabled camera tagged MainCamera; this stub takes the first
                // enabled camera on any active object, without checking tags.
                foreach (var g in EngineHost.objects)
                    if (!g.destroyed && g.activeInHierarchy)
                        foreach (var c in g.components) if (c is Camera cam && cam.enabled) return cam;
                return null;
            }
        }
        // 正交摄像机的恒等变换：屏幕坐标即世界坐标
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }

    public sealed class Canvas : Behaviour
    {
        public int sortingOrder { get; set; }
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1;
    }

    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public bool playOnAwake { get; set; } = true;
        public float volume { get; set; } = 1;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// Unity clears isPlaying when a non-looping clip ends; here it stays true until Stop.
        /// </summary>
        public void Play() => isPlaying = clip != null;
        public void Stop() => isPlaying = false;
    }

    public class GridLayout : Behaviour
    {
        public Vector3 cellSize { get; set; } = new Vector3(1, 1, 0);
        public Vector3Int WorldToCell(Vector3 worldPosition)
        {
            var p = worldPosition - transform.position;
            return new Vector3Int((int)Math.Floor(p.x / cellSize.x), (int)Math.Floor(p.y / cellSize.y), 0);
        }
    }

    // 美术资源只是占位对象
    public sealed class AudioClip : Object { }
    public sealed class AnimationClip : Object { }
    public sealed class Sprite : Object { }

    public class TextAsset : Object
    {
        public TextAsset() { }
        public TextAsset(string text) { this.text = text; }
        public string text { get; }
    }
}
