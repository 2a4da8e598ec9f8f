// 替身：Unity 的 Resources 与 PlayerPrefs（stand-in for Unity: Resources, PlayerPrefs）
// 视图文件 <path>.prefab：每行 "<节点路径>: <组件>, <组件>"，'.' 为根；路径前加 '!' 表示该节点初始不活动。
// 组件写作 Toggle(isOn) 表示开关初始为开（作为数据载入，不发出事件，如 Unity 载入预制体）。
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public static class Resources
    {
        public static string RootFolder = Path.Combine(AppContext.BaseDirectory, "Resources");
        internal static readonly Dictionary<(Type, string), Object> cache = new Dictionary<(Type, string), Object>();

        public static Object Load(string path) => Load<Object>(path);
        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));

        public static Object Load(string path, Type type)
        {
            if (cache.TryGetValue((type, path), out var hit) && hit != null) return hit;
            Object result;
            var file = FindFile(path, type);
            if (typeof(Component).IsAssignableFrom(type)) result = (Object)LoadPrefab(path, file).GetComponent(type);
            else if (type == typeof(GameObject) || (type == typeof(Object) && (file == null || file.EndsWith(".prefab")))) result = LoadPrefab(path, file);
            else if (type == typeof(TextAsset) || (type == typeof(Object) && file != null)) result = file == null ? null : new TextAsset(File.ReadAllText(file));
            else if (type.IsAbstract || !typeof(Object).IsAssignableFrom(type)) result = null;
            else result = (Object)Activator.CreateInstance(type, true);
            // The name set here is the whole path, such as "UI/Panel", whereas Unity names a
            // loaded asset after its file alone ("Panel"). Prefab roots already get the file name
            // from their constructor.
            if (result != null) { if (result.name == null) result.name = path; cache[(type, path)] = result; }
            return result;
        }

        // 文件夹：其中每个文件各载入一个；否则同 Load（图集按一张占位图）
        public static T[] LoadAll<T>(string path) where T : Object
        {
            var dir = Path.Combine(RootFolder, path);
            if (!Directory.Exists(dir)) { var one = Load<T>(path); return one == null ? new T[0] : new[] { one }; }
            return Directory.GetFiles(dir).Where(f => !f.EndsWith(".meta"))
                .Select(f => Load<T>(Path.Combine(path, Path.GetFileNameWithoutExtension(f)).Replace('\\', '/')))
                .Where(o => o != null).Distinct().ToArray();
        }

        private static string FindFile(string path, Type type)
        {
            var full = Path.Combine(RootFolder, path);
            var dir = Path.GetDirectoryName(full);
            if (!Directory.Exists(dir)) return null;
            var files = Directory.GetFiles(dir, Path.GetFileName(full) + ".*").Where(f => !f.EndsWith(".meta") && !f.EndsWith(".cs")).OrderBy(f => f).ToArray();
            bool wantPrefab = type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type);
            if (wantPrefab) return files.FirstOrDefault(f => f.EndsWith(".prefab"));
            if (type == typeof(TextAsset)) return files.FirstOrDefault(f => !f.EndsWith(".prefab"));
            return files.FirstOrDefault();
        }

        private static GameObject LoadPrefab(string path, string file)
        {
            if (cache.TryGetValue((typeof(GameObject), path), out var hit) && hit != null) return (GameObject)hit;
            var root = new GameObject(Path.GetFileName(path), false, true);
            cache[(typeof(GameObject), path)] = root;
            // A missing prefab file still yields an empty GameObject, and it is cached, so
            // Load<GameObject> never returns null for a bad path here, unlike Unity.
            if (file == null) return root;
            foreach (var raw in File.ReadAllLines(file))
            {
                var line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#") || line.StartsWith("//")) continue;
                int colon = line.IndexOf(':');
                var nodePath = (colon < 0 ? line : line.Substring(0, colon)).Trim();
                bool inactive = nodePath.StartsWith("!");
                if (inactive) nodePath = nodePath.Substring(1).Trim();
                var node = nodePath == "." || nodePath.Length == 0 ? root.transform : root.transform.Find(nodePath);
                if (inactive) node.gameObject.m_Active = false;
                if (colon < 0) continue;
                foreach (var token in line.Substring(colon + 1).Split(',').Select(s => s.Trim()).Where(s => s.Length > 0))
                {
                    bool on = token.EndsWith("(isOn)");
                    var name = on ? token.Substring(0, token.Length - "(isOn)".Length) : token;
                    var type = FindType(name) ?? throw new InvalidOperationException($"{file}: 找不到组件类型 {name}");
                    if (node.gameObject.components.All(c => c.GetType() != type)
                        && node.gameObject.AddComponent(type) is Tilemaps.Tilemap map && FindFile(path + "/" + nodePath, typeof(TextAsset)) is string tiles)
                        map.Paint(File.ReadAllText(tiles));
                    if (on) ((UI.Toggle)node.gameObject.GetComponent(type)).m_IsOn = true;
                }
            }
            return root;
        }

        private static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
        // 组件名：完整类型名或短名，在已载入的程序集中找 Component 的子类
        internal static Type FindType(string name)
        {
            if (types.TryGetValue(name, out var t)) return t;
            var all = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => { try { return a.GetTypes(); } catch (System.Reflection.ReflectionTypeLoadException e) { return e.Types.Where(x => x != null).ToArray(); } })
                .Where(x => typeof(Component).IsAssignableFrom(x) && !x.IsAbstract).ToArray();
            t = all.FirstOrDefault(x => x.FullName == name) ?? all.FirstOrDefault(x => x.Name == name);
            if (t != null) types[name] = t;
            return t;
        }
    }

    public static class PlayerPrefs
    {
        private static string folder;
        private static Dictionary<string, JsonElement> data;
        // 存档文件所在文件夹（宿主可设）；默认 Application.persistentDataPath
        public static string Folder
        {
            get => folder ?? Application.persistentDataPath;
            set { folder = value; data = null; }
        }
        private static string FilePath => Path.Combine(Folder, "PlayerPrefs.json");

        private static Dictionary<string, JsonElement> Data
        {
            get
            {
                if (data == null)
                    data = File.Exists(FilePath) ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath)) : new Dictionary<string, JsonElement>();
                return data;
            }
        }

        /// <summary>
        /// Every setter writes the whole file at once, while Unity keeps changes in memory until
        /// Save or quit.
        /// </summary>
        private static void Set(string key, object value) { Data[key] = JsonSerializer.SerializeToElement(value); Save(); }
        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetFloat(string key, float value) => Set(key, value);
        public static void SetString(string key, string value) => Set(key, value);
        public static int GetInt(string key, int defaultValue = 0) =>
            Data.TryGetValue(key, out var e) && e.ValueKind == JsonValueKind.Number && e.TryGetInt32(out var v) ? v : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0) =>
            Data.TryGetValue(key, out var e) && e.ValueKind == JsonValueKind.Number ? e.GetSingle() : defaultValue;
        public static string GetString(string key, string defaultValue = "") =>
            Data.TryGetValue(key, out var e) && e.ValueKind == JsonValueKind.String ? e.GetString() : defaultValue;
        public static bool HasKey(string key) => Data.ContainsKey(key);
        public static void DeleteKey(string key) { if (Data.Remove(key)) Save(); }
        public static void DeleteAll() { Data.Clear(); Save(); }
        public static void Save()
        {
            Directory.CreateDirectory(Folder);
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Data));
        }
    }
}
