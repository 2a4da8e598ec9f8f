// 替身：穿山甲（Pangle）激励视频广告的封装 ChuanShanJiaAd（stand-in for the Pangle reward-ad wrapper）。
// 不展示广告：视为已看完，下一帧调用奖励回调。
using System;
using System.Collections;
using UnityEngine;

public class ChuanShanJiaAd : MonoBehaviour
{
    public void LoadRewardAd(Action onReward, Action<string> onError)
    {
        // onError is never called here, and onReward always fires on the next frame through a
        // coroutine, which needs this component's GameObject to be active.
        StartCoroutine(Watched(onReward));
    }

    private IEnumerator Watched(Action onReward)
    {
        yield return null;
        onReward?.Invoke();
    }
}
