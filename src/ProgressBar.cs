/*
 * Shows a per-second countdown label driven by a tween lasting the given seconds, then hides the
 * bar and runs the callback.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class ProgressBar : MonoBehaviour
{
    private Image bar;
    private Text line;
    private bool init;
    public int leftSec;
    public int totalSec;

    private void load()
    {
        // The child lookups happen once, on the first Show.
        if (init)
            return;
        init = true;
        bar = Utils.Find<Image>(transform, "bar/val");
        line = Utils.Find<Text>(transform, "Text");
    }

    public void Show(int sec, System.Action call = null, string line = "")
    {
        load();
        gameObject.SetActive(true);
        leftSec = sec;
        totalSec = sec;
        // Killing without completing discards an earlier countdown, so its hide and callback never
        // run.
        this.line.transform.DOKill();
        this.line.text = $"剩余{leftSec}秒后{line}";
        var cur = UtilsExtend.CurTimeOfSeconds();
        this.line.transform.WaitForSeconds(sec).OnUpdate(() =>
        {
            // Remaining seconds are sec minus elapsed seconds; e.g. sec 10 started at 100 and now
            // 104 gives 6.
            var s = sec - UtilsExtend.CurTimeOfSeconds() + cur;
            this.line.text = $"剩余{s}秒后{line}";
            // DOKill(true) completes the tween, which runs the OnComplete step.
            if (s <= 0)
                this.line.transform.DOKill(true);
        }).OnComplete(() =>
        {
            gameObject.SetActive(false);
            call?.Invoke();
        });
    }
}
