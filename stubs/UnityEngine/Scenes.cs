// 替身：Unity 的场景管理、瓦片地图与 PlayerLoop 命名空间（stand-in for Unity: UnityEngine.SceneManagement, UnityEngine.Tilemaps, UnityEngine.PlayerLoop）
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    // 没有场景文件：载入场景只换当前场景名并发出 sceneLoaded；场景里的对象由宿主生成
    public static class SceneManager
    {
        private static Scene active = new Scene { name = "Main", buildIndex = 0 };
        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;
        public static Scene GetActiveScene() => active;
        /// <summary>
        /// sceneLoaded fires before LoadScene returns, unlike Unity, which finishes loading in the
        /// next frame. The async forms load at once as well. A scene loaded by name gets buildIndex
        /// -1 even where Unity would give its build index.
        /// </summary>
        public static void LoadScene(string sceneName, LoadSceneMode mode) => Loaded(new Scene { name = sceneName, buildIndex = -1 }, mode);
        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode) => Loaded(new Scene { name = "Scene" + sceneBuildIndex, buildIndex = sceneBuildIndex }, mode);
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode) { LoadScene(sceneName, mode); return new AsyncOperation(); }
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode) { LoadScene(sceneBuildIndex, mode); return new AsyncOperation(); }
        private static void Loaded(Scene s, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single) active = s;
            sceneLoaded?.Invoke(s, mode);
        }
    }
}

namespace UnityEngine.Tilemaps
{
    // 瓦片数据来自视图文件旁的文本 <预制体路径>/<节点路径>.txt（Resources 载入时读）：第 i 行第 j 个字符是格子 (j, -i)，
    // 空格与 '.' 无瓦片，其他字符有瓦片；没有文本时每个格子都是空的
    public class Tilemap : GridLayout
    {
        private static readonly Sprite tile = new Sprite();
        private System.Collections.Generic.HashSet<Vector3Int> tiles = new System.Collections.Generic.HashSet<Vector3Int>();
        internal void Paint(string text)
        {
            var rows = text.Replace("\r", "").Split('\n');
            for (int i = 0; i < rows.Length; i++)
                for (int j = 0; j < rows[i].Length; j++)
                    if (rows[i][j] != ' ' && rows[i][j] != '.') tiles.Add(new Vector3Int(j, -i, 0));
        }
        public Sprite GetSprite(Vector3Int position) => tiles.Contains(position) ? tile : null;
        public Vector3 GetCellCenterLocal(Vector3Int position) =>
            new Vector3((position.x + 0.5f) * cellSize.x, (position.y + 0.5f) * cellSize.y, 0);
        public Vector3 GetCellCenterWorld(Vector3Int position) => transform.position + GetCellCenterLocal(position);
    }
}

namespace UnityEngine.PlayerLoop
{
    public struct Update { }
}
