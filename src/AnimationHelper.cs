/*
 * Holds one callback on a GameObject; Call runs it at most once and then clears it, so later calls
 * do nothing until SetAction supplies a new one.
 */
using UnityEngine;
using System;

/// <summary>
///  动画结束时通知其他相关人员的一个辅助类   
/// </summary>
public class AnimationHelper : MonoBehaviour
{
    private Action action;

    /// <summary>
    /// 获取帮助类
    /// </summary>
    public static AnimationHelper GetInstance(GameObject obj,AnimationClip clips, Action a)
    {

        // Each call adds another component, so repeated calls on one object leave several helpers.
        AnimationHelper animationHelper = obj.AddComponent<AnimationHelper>();
        animationHelper.action = a;
        animationHelper.clips = clips;
        return animationHelper;
    }

    /// <summary>
    /// 外部设置回调
    /// </summary>
    public void SetAction(Action a){
        action = a;
    }

    public void Call() {
        if (action != null)
        {
            action();
            action = null;
        }
    }

    private AnimationClip clips;
}
