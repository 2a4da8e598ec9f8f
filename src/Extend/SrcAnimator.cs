/*
 * Plays a flipbook on the Image of the same node. SetClips stores the frames and restarts from
 * frame 0, and Update turns elapsed time into a frame index. At the end of a cycle the animation
 * either wraps by one cycle length or stops on the last frame, then raises the completion
 * callback. Enabling the node again restarts playback. The callback must be set with OnComplete
 * after SetClips, because SetClips clears it.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 序列帧动画：按帧率在同节点的 Image 上播放一组图片
/// </summary>
public class SrcAnimator : MonoBehaviour
{
    private Sprite[] frames;
    private int fps;
    private bool loop;
    private bool playing;
    private float time;
    /// <summary>
    /// -1 matches no real index, so the first ShowFrame always assigns a sprite.
    /// </summary>
    private int lastIndex = -1;
    private Action complete;
    private bool completeOnce;
    private Image image;

    /// <summary>
    /// 设置帧图片和帧率（清除之前的完成回调），从第一帧开始播放；loop 为 false 时播放一次停在最后一帧
    /// </summary>
    public SrcAnimator SetClips(Sprite[] frames, int fps, bool loop = true)
    {
        this.frames = frames;
        this.fps = fps;
        this.loop = loop;
        complete = null;
        Restart();
        return this;
    }

    public void SetSpeed(int fps) => this.fps = fps;

    /// <summary>
    /// 原始大小并缩放
    /// </summary>
    public SrcAnimator setNativeSize() => setNativeSize(Vector3.one);

    public SrcAnimator setNativeSize(float scale) => setNativeSize(Vector3.one * scale);

    public SrcAnimator setNativeSize(Vector3 scale)
    {
        GetImage().SetNativeSize();
        transform.localScale = scale;
        return this;
    }

    /// <summary>
    /// 每播放完一轮时回调；once 为 true 时只回调一次
    /// </summary>
    public void OnComplete(Action call, bool once = false)
    {
        complete = call;
        completeOnce = once;
    }

    private Image GetImage()
    {
        if (image == null) image = GetComponent<Image>();
        return image;
    }

    private void Restart()
    {
        time = 0;
        lastIndex = -1;
        playing = true;
        ShowFrame(0);
    }

    private void OnEnable()
    {
        if (frames != null) Restart();
    }

    private void ShowFrame(int index)
    {
        // Skips assigning the same sprite again on frames where the index has not changed.
        if (frames == null || frames.Length == 0 || index == lastIndex) return;
        lastIndex = index;
        GetImage().sprite = frames[index];
    }

    private void Update()
    {
        if (!playing || frames == null || frames.Length == 0 || fps <= 0) return;
        time += Time.deltaTime;
        // Example: 5 frames at 10 fps with time 0.37 gives index 3.
        int index = (int)(time * fps);
        if (index < frames.Length)
        {
            ShowFrame(index);
            return;
        }
        if (loop)
        {
            // Example: time 0.53 with 5 frames at 10 fps drops by 0.5 to 0.03, which shows frame
            // 0. The modulo keeps the index in range if one frame overshoots more than a cycle.
            time -= frames.Length / (float)fps;
            ShowFrame((int)(time * fps) % frames.Length);
        }
        else
        {
            ShowFrame(frames.Length - 1);
            playing = false;
        }
        // The callback is read before a one-shot is cleared. A callback that calls OnComplete
        // again therefore keeps its new registration.
        var call = complete;
        if (completeOnce) complete = null;
        call?.Invoke();
    }
}
