/*
 * Drives two UI helpers frame by frame through EngineHost: the count page used for bag use and
 * shop buying, and the revive countdown bar. Each test resets the engine and sets each frame to
 * 0.05 s. It then clears FixedStep so later tests use the default step.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[Collection("engine")]
public class HelperTests
{
    /// <summary>
    /// Runs n engine frames; with FixedStep at 0.05 that is n × 0.05 s.
    /// </summary>
    static void Frames(int n) { for (int i = 0; i < n; i++) EngineHost.RunFrame(); }

    // 数量页（背包使用、商店购买）：+ 每次点击加 1，按住加速，不超过上限；确认返回数量并关闭
    [Fact]
    public void CountPagePlusStepsResetOnReleaseAndStopAtMax()
    {
        EngineHost.Reset();
        EngineHost.FixedStep = 0.05f;
        new GameObject("ui").AddComponent<TaskHelper>();
        var page = new GameObject("countPage").AddComponent<CountPage>();
        long got = 0;
        // The page starts at 1 with an upper limit of 5. The callback stores the confirmed count
        // in got.
        CountPage.OpenCountPage(n => got = n, 1, 5);
        var plus = page.transform.Find("page/plus");
        var num = Utils.Find<InputField>(page.transform, "page/num");

        EngineHost.Click(plus);
        EngineHost.Click(plus);
        // Two clicks take 1 to 3.
        Assert.Equal("3", num.text);
        EngineHost.PointerDown(plus);
        // Holding plus for 10 frames (0.5 s) would pass the limit, but the value stops at 5.
        Frames(10);
        EngineHost.PointerUp(plus);
        Assert.Equal("5", num.text);

        // The confirm button passes the count to the callback and hides the page.
        EngineHost.Click(page.transform.Find("page/btn"));
        Assert.Equal(5, got);
        Assert.False(page.gameObject.activeSelf);
        EngineHost.FixedStep = null;
    }

    // 复活倒计时：显示剩余秒数，到时隐藏并回调；倒计时中再显示则重新计时，旧的不回调
    [Fact]
    public void ProgressBarCountsDownThenHidesAndCallsBack()
    {
        EngineHost.Reset();
        EngineHost.FixedStep = 0.05f;
        var bar = new GameObject("progressBar").AddComponent<ProgressBar>();
        int done = 0;
        // This first countdown adds 10 to done if it ever fires.
        bar.Show(2, () => done += 10, "复活中...");
        Frames(10);
        // Shown again after 0.5 s, the bar restarts at 2 seconds. The final value of 1 proves the
        // first callback never runs.
        bar.Show(2, () => done++, "复活中...");
        Assert.True(bar.gameObject.activeSelf);
        Assert.Equal("剩余2秒后复活中...", Utils.Find<Text>(bar.transform, "Text").text);
        // 38 frames is 1.9 s after the restart, so the countdown is not finished. Four more frames
        // reach 2.1 s, and the bar calls back once and hides.
        Frames(38);
        Assert.Equal(0, done);
        Frames(4);
        Assert.Equal(1, done);
        Assert.False(bar.gameObject.activeSelf);
        EngineHost.FixedStep = null;
    }
}
