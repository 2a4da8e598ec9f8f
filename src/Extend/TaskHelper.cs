/*
 * Runs timed callbacks on the main thread. NewTask and NewRoundTask may be called from any thread
 * and put cells in a locked static list. Each Update moves those cells into its own list and
 * counts them down by the frame time in milliseconds. A one-shot is removed before it runs, and a
 * round task is reset to its gap. Update also raises escapeAction on Escape, and GetAudioSource
 * adds one shared AudioSource on first use.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 定时任务（毫秒，在主线程的 Update 中执行；可在其他线程创建任务），返回键处理，共用音效音源
/// </summary>
public class TaskHelper : MonoBehaviour
{
    public class GameTaskCell
    {
        internal float leftMills;
        internal float gapMills;
        internal bool round;
        internal Action<GameTaskCell> call;
        internal bool canceled;

        public void Cancel() => canceled = true;
    }

    public static Action escapeAction;

    /// <summary>
    /// Static and shared. If more than one TaskHelper is active, the first Update to run in a frame
    /// takes all new tasks.
    /// </summary>
    private static readonly List<GameTaskCell> newTasks = new List<GameTaskCell>();
    private readonly List<GameTaskCell> tasks = new List<GameTaskCell>();
    private AudioSource audioSource;

    /// <summary>
    /// 等待毫秒后延迟方法
    /// </summary>
    public static GameTaskCell NewTask(float waitMills, Action call) => Add(new GameTaskCell { leftMills = waitMills, call = _ => call() });

    /// <summary>
    /// 每隔固定时间循环方法（毫秒）
    /// </summary>
    public static GameTaskCell NewRoundTask(float gapMills, Action<GameTaskCell> call) => Add(new GameTaskCell { leftMills = gapMills, gapMills = gapMills, round = true, call = call });

    private static GameTaskCell Add(GameTaskCell cell)
    {
        lock (newTasks) newTasks.Add(cell);
        return cell;
    }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape)) escapeAction?.Invoke();

        lock (newTasks)
        {
            tasks.AddRange(newTasks);
            newTasks.Clear();
        }
        float delta = Time.deltaTime * 1000;
        // Iterating a copy lets callbacks cancel or create tasks. Tasks created during the loop
        // run from the next frame on.
        foreach (var cell in tasks.ToArray())
        {
            // Cancel only marks the cell. It leaves the list, without running, on the next Update.
            if (cell.canceled) { tasks.Remove(cell); continue; }
            cell.leftMills -= delta;
            if (cell.leftMills > 0) continue;
            // The reset ignores overshoot, so a round task fires at most once per frame, and long
            // frames stretch its period.
            if (cell.round) cell.leftMills = cell.gapMills;
            else tasks.Remove(cell);
            cell.call(cell);
        }
    }

    /// <summary>
    /// 共用的音效音源
    /// </summary>
    public AudioSource GetAudioSource()
    {
        if (audioSource == null) audioSource = gameObject.AddComponent<AudioSource>();
        return audioSource;
    }
}
