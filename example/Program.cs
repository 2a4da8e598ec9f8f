// 宿主示例：做 Unity 的那一份工作——搭场景、跑播放器循环、把标准输入的命令转成点击与输入。
// 命令（每行一条）：click <路径> [x y]（x y：点在屏幕上的位置） | type <路径> <文字> | pick <下拉框路径> <选项序号> | slide <滑条路径> <值> | key <键名，如 Escape> | wait <秒> | show <路径> | quit
// 游戏调用 Application.Quit 时程序结束。
// 路径从 UIManager.root（ROOT）、UIManager 所在节点或场景根找起；"(Clone)" 可省；"#i" 表示第 i 个子节点。
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Runs the game headless: builds a scene, steps the engine at a fixed 50 frames per second and
/// feeds one console command per line into the UI as clicks, text, keys and value changes, printing
/// visible text on request.
/// </summary>
static class Program
{
    /// <summary>
    /// One frame lasts 0.02 s. It converts waits into frame counts and sets how long each loop pass
    /// may sleep.
    /// </summary>
    const float FrameSeconds = 1f / 50;
    /// <summary>
    /// Filled once in Main. The order counts: when several roots match a path's first segment, the
    /// earlier one wins, so Canvas is searched before the camera, event system, world canvas and
    /// chat nodes.
    /// </summary>
    static readonly List<Transform> sceneRoots = new List<Transform>();
    /// <summary>
    /// The node that carries UIManager. Node falls back to it when UIManager.root is null.
    /// </summary>
    static Transform ui;

    static int Main(string[] args)
    {
        var data = "playerdata";
        // Only pairs are read. A flag that is the last argument, with no value after it, is
        // ignored.
        for (int i = 0; i + 1 < args.Length; i++)
        {
            if (args[i] == "--data") data = args[++i];
            else if (args[i] == "--resources") Resources.RootFolder = args[++i];
        }
        // Stored as a full path, so the data folder is resolved against the working directory at
        // startup.
        PlayerPrefs.Folder = Path.GetFullPath(data);

        // 场景：摄像机、事件系统、世界画布（含 eventLayer）、聊天服务、UI 画布下带 AudioSource 的 UIManager
        var camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        var eventSystem = new GameObject("EventSystem");
        eventSystem.AddComponent<EventSystem>();
        var world = new GameObject("WorldSpaceCanvas") { tag = "WorldSpaceCanvas" };
        world.AddComponent<Canvas>();
        world.transform.Find("eventLayer").GetComponent<Image>();
        var chat = new GameObject("ChatService");
        chat.AddComponent<ChatService>();
        var canvas = new GameObject("Canvas");
        canvas.AddComponent<Canvas>();
        ui = new GameObject("UI").transform;
        ui.SetParent(canvas.transform);
        ui.gameObject.AddComponent<AudioSource>();
        ui.Find("hongbaopool");
        // The UI node is not listed here. It is reached through Canvas, or directly because Node
        // adds it as a separate start.
        sceneRoots.AddRange(new[] { canvas.transform, camera.transform, eventSystem.transform, world.transform, chat.transform });
        ui.gameObject.AddComponent<UIManager>();
        LoginService.GetInstance();   // 登录服连接与场景一同存在：开场即连上、取公告
        var quitting = false;
        // The loop checks this flag, so a quit requested during a frame ends the program after
        // that frame.
        Application.quitting += () => quitting = true;

        // 标准输入在后台线程读，主线程一直跑帧
        var lines = new BlockingCollection<string>();
        // Reading runs on a background thread so the main loop never blocks on the console. At end
        // of input CompleteAdding lets the loop notice that no more commands will come.
        new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null) lines.Add(line);
            lines.CompleteAdding();
        }) { IsBackground = true }.Start();

        double waitUntil = 0;
        // Example: "wait 0.5" sets waitFrame 25 frames ahead (0.5 / 0.02) and waitUntil 0.5 s
        // ahead. Commands resume only when both have passed.
        long frame = 0, waitFrame = 0;   // 等待按墙钟和帧数都要走够：机器忙时慢帧不吃掉等待
        var clock = System.Diagnostics.Stopwatch.StartNew();
        while (!quitting)
        {
            var start = clock.Elapsed.TotalSeconds;
            EngineHost.RunFrame();
            // ++frame is the left operand, so it runs every pass. The frame count advances even
            // while a wait is pending.
            if (++frame >= waitFrame && start >= waitUntil)
            {
                // All queued commands run in the same frame until one asks for a wait. That
                // command breaks out and leaves the rest queued.
                while (!quitting && lines.TryTake(out var line))
                {
                    var wait = Run(line.Trim());
                    // "quit" ends Main at once, without printing the [Application.Quit] line.
                    if (wait < 0) return 0;
                    // A negative wait reaches here as a negative number and is already handled
                    // above as quit.
                    if (wait > 0) { waitUntil = clock.Elapsed.TotalSeconds + wait; waitFrame = frame + (long)(wait / FrameSeconds); break; }
                }
                // Exit needs closed input, an empty queue and an expired wait. A trailing "wait"
                // therefore still runs its full length before the program ends.
                if (lines.IsCompleted && lines.Count == 0 && frame >= waitFrame && start >= waitUntil) break;
            }
            // Sleeps only for what is left of the 0.02 s slot. A slow frame gets no sleep, and
            // lost time is not made up.
            var left = FrameSeconds - (clock.Elapsed.TotalSeconds - start);
            if (left > 0) Thread.Sleep(TimeSpan.FromSeconds(left));
        }
        if (quitting) Console.WriteLine("[Application.Quit]");
        return 0;
    }

    // 执行一条命令；返回要等待的秒数，-1 表示退出
    static double Run(string line)
    {
        // Blank lines and lines starting with # are skipped as comments.
        if (line.Length == 0 || line.StartsWith("#")) return 0;
        // A limit of three parts keeps the third part whole. For "type Login/name hello world",
        // parts[2] is "hello world", and for click it holds "x y".
        var parts = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        var cmd = parts[0];
        try
        {
            switch (cmd)
            {
                case "quit": return -1;
                case "wait": return double.Parse(parts[1], System.Globalization.CultureInfo.InvariantCulture);
                case "click":
                    // The third part is split on single spaces. If it gives fewer than two
                    // numbers, at[1] throws IndexOutOfRangeException, which is reported as
                    // "missing argument".
                    var at = parts.Length > 2 ? parts[2].Split(' ').Select(v => float.Parse(v, System.Globalization.CultureInfo.InvariantCulture)).ToArray() : null;
                    EngineHost.Click(Node(parts[1]), at == null ? (Vector2?)null : new Vector2(at[0], at[1]));
                    break;
                case "type":
                    var field = Node(parts[1]).GetComponent<InputField>();
                    field.text = parts.Length > 2 ? parts[2] : "";
                    // onEndEdit is raised after the text is set, so listeners see the new value as
                    // if the user had finished typing.
                    field.onEndEdit.Invoke(field.text);
                    break;
                case "key": EngineHost.KeyDown(Enum.Parse<KeyCode>(parts[1], true)); break;
                case "pick": Node(parts[1]).GetComponent<Dropdown>().value = int.Parse(parts[2]); break;
                case "slide": Node(parts[1]).GetComponent<Slider>().value = float.Parse(parts[2], System.Globalization.CultureInfo.InvariantCulture); break;
                case "show":
                    // With no path it shows the UIManager root, or the UI node if there is none.
                    var node = Node(parts.Length > 1 ? parts[1] : ".");
                    Console.WriteLine("[show " + PathOf(node) + "]");
                    Show(node, PathOf(node));
                    break;
                default: Console.WriteLine("? unknown command: " + cmd); break;
            }
        }
        catch (Exception e) when (e is ArgumentException || e is IndexOutOfRangeException || e is FormatException)
        {
            Console.WriteLine("? " + (e is IndexOutOfRangeException ? "missing argument" : e.Message));
        }
        return 0;
    }

    // 只找已有的节点（Transform.Find 会补出缺的节点，这里不用它）
    static Transform Node(string path)
    {
        if (path == ".") return UIManager.root ?? ui;
        var starts = new List<Transform>();
        if (UIManager.root != null) starts.Add(UIManager.root);
        starts.Add(ui);
        // A null start means "match the first segment against the parentless scene roots".
        // Distinct removes repeated starts, such as null added once per root, or root being the
        // same as ui.
        foreach (var r in sceneRoots) { starts.Add(r); if (r.parent == null) starts.Add(null); }
        // The first start from which the whole path resolves wins. "Canvas/UI" resolves from the
        // null start, and "UI/..." resolves from ui's parent chain only through Canvas.
        foreach (var from in starts.Distinct())
        {
            var n = Walk(from, path.Split('/'));
            if (n != null) return n;
        }
        throw new ArgumentException("no node " + path);
    }

    static Transform Walk(Transform from, string[] names)
    {
        IEnumerable<Transform> level = from == null ? sceneRoots.Where(r => r.parent == null) : new[] { from };
        Transform cur = from;
        for (int i = 0; i < names.Length; i++)
        {
            var name = names[i];
            var kids = i == 0 && from == null ? level.ToList() : cur.Cast<Transform>().ToList();
            // "#2" picks the third child and counts inactive children too. "#abc" does not parse
            // as a number, so it falls through and is matched as an ordinary name.
            if (name.StartsWith("#") && int.TryParse(name.Substring(1), out var index))
                cur = index < kids.Count ? kids[index] : null;
            else
                cur = kids.Where(k => k.name == name || k.name == name + "(Clone)").OrderBy(k => k.gameObject.activeInHierarchy ? 0 : 1).FirstOrDefault();
            if (cur == null) return null;
        }
        return cur;
    }

    /// <summary>
    /// Returns the real names, including any "(Clone)". The result can be passed back to Node
    /// unchanged.
    /// </summary>
    static string PathOf(Transform t) => t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;

    // 渲染器的替身：打印节点下所有活动的 Text 及其路径
    static void Show(Transform node, string path)
    {
        // An inactive node hides its whole subtree, matching what a renderer would draw.
        if (!node.gameObject.activeInHierarchy) return;
        if (node.GetComponent<Graphic>() is Text text && text.text.Length > 0)
            Console.WriteLine(path + ": " + text.text.Replace("\n", "\\n"));
        var kids = node.Cast<Transform>().ToList();
        for (int i = 0; i < kids.Count; i++)   // 同名的兄弟节点用 #i 标出，可直接用于 click
            Show(kids[i], path + "/" + (kids.Count(k => k.name == kids[i].name) > 1 ? "#" + i : kids[i].name));
    }
}
