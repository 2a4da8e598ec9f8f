// 替身：优量汇（腾讯 GDT）全屏视频广告的封装 VideoAd（stand-in for the GDT full-screen video wrapper）。
// 不展示广告：视为已展示并看完，下一帧调用完成回调。
using System;
using System.Collections;
using UnityEngine;

public class VideoAd : MonoBehaviour
{
    public void LoadFullScreenVideoAd(Action onShow, Action onComplete, Action<string> onError)
    {
        onShow?.Invoke();
        StartCoroutine(Watched(onComplete));
    }

    private IEnumerator Watched(Action onComplete)
    {
        yield return null;
        onComplete?.Invoke();
    }
}
