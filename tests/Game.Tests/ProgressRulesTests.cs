using System.Reflection;
using LogicSer;
using PlanTable;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// 成就、任务、抽奖、行会所依的规则（J39、J42–J44），在进程内跑第一版代码
[Collection("engine")]
public class ProgressRulesTests
{
    /// <summary>
    /// Start sets this for each test, and it is shared as a static. Tests in the engine collection
    /// run one at a time, so it is not overwritten mid-test.
    /// </summary>
    static Transform canvas;

    static void Start(int level) => canvas = Play.Scene(new AccountInfo { UUID = 10001, Level = level });

    /// <summary>
    /// Reads the newest floating message, taken to be the canvas's last child.
    /// </summary>
    static string LastFly() => canvas.GetChild(canvas.childCount - 1).GetComponent<Text>().text;

    // 成就：进度（当前/需要），奖励物品与属性；完成了才有领取按钮
    [Fact]
    public void AchievementShowsProgressAndRewardsAndTakeOnlyWhenDone()
    {
        Start(45);
        var slot = new GameObject("achieveSlot").AddComponent<AchieveSlot>();
        var cnf = 110.GetConfigById<Achieve>();
        // The second argument is the progress. 0 of 1 keeps the take button hidden, 1 of 1 shows
        // it, and a null config hides the whole slot.
        slot.Show(cnf, 0, null);
        Assert.Equal("白野猪1只(0/1)", Utils.Find<Text>(slot.transform, "desc").text);
        Assert.Equal("奖励内容:高级抽奖券 * 1\t绿龙气旋 * 1\t\n血量上限:20\n蓝量上限:20", Utils.Find<Text>(slot.transform, "reward").text);
        Assert.False(slot.transform.Find("takeBtn").gameObject.activeSelf);
        slot.Show(cnf, 1, null);
        Assert.True(slot.transform.Find("takeBtn").gameObject.activeSelf);
        slot.Show(null, 1, null);
        Assert.False(slot.gameObject.activeSelf);
    }

    // 任务：已领的不显示；未完成显示红色进度；完成了显示领取按钮
    [Fact]
    public void TaskIsHiddenWhenTakenShowsProgressOrTakeButton()
    {
        Start(45);
        var cell = new GameObject("taskCell").AddComponent<TaskCell>();
        var btn = cell.transform.Find("btn").gameObject;
        var progress = Utils.Find<Text>(cell.transform, "progress");
        cell.Show(new DailyTaskData { CnfId = 5, Cnt = 30 }, null);
        Assert.Equal("日常任务:\t随便游玩游玩(在线60分钟）", Utils.Find<Text>(cell.transform, "taskInfo").text);
        Assert.Equal("<color=red>完成度:30/60</color>", progress.text);
        Assert.True(progress.gameObject.activeSelf);
        Assert.False(btn.activeSelf);
        // A count of 10000 meets this weekly target, so progress hides and the take button shows.
        // Take true then hides the cell.
        cell.Show(new DailyTaskData { CnfId = 17, Cnt = 10000 }, null);
        Assert.StartsWith("周常任务:", Utils.Find<Text>(cell.transform, "taskInfo").text);
        Assert.False(progress.gameObject.activeSelf);
        Assert.True(btn.activeSelf);
        cell.Show(new DailyTaskData { CnfId = 17, Cnt = 10000, Take = true }, null);
        Assert.False(cell.gameObject.activeSelf);
    }

    // 抽奖：金币单抽/十连的价、抽奖券 429 一张/十张；元宝抽 200/1880、券 434；40 级前 元宝抽奖 页签隐藏
    [Fact]
    public void LotteryPricesAndTicketsComeFromGlobalAndDiamondTabWaitsForLevel40()
    {
        // Level 39 is one below the level that unlocks the second tab.
        Start(39);
        var page = new GameObject("lotteryPage").AddComponent<LotteryPage>();
        // Prices are read only after ten engine frames have run.
        for (int i = 0; i < 10; i++) EngineHost.RunFrame();
        string Price(string path) => Utils.Find<Text>(page.transform, path + "/price/val").text;
        Assert.Equal(new[] { "20万", "1", "195万", "10" }, new[] { Price("gold/btn1"), Price("gold/btn11"), Price("gold/btn2"), Price("gold/btn22") });
        Assert.Equal(new[] { "200", "1", "1880", "10" }, new[] { Price("diamond/btn1"), Price("diamond/btn11"), Price("diamond/btn2"), Price("diamond/btn22") });
        Assert.True(page.transform.Find("gold").gameObject.activeSelf);
        Assert.False(page.transform.Find("diamond").gameObject.activeSelf);
        Assert.False(page.transform.Find("btnGroup").GetChild(1).gameObject.activeSelf);
    }

    // 行会：无身份、会员与官员无管理权；不能操作自己；副会长可踢人、任官员；会长另可任副会长、转让会长
    [Fact]
    public void GuildOptionsNeedRightsAndNeverTargetSelf()
    {
        Start(45);
        var go = new GameObject("guild");
        // OpenOptionPage works on the private optionPage field, which is set here through
        // reflection while the object stays inactive.
        go.SetActive(false);
        var guild = go.AddComponent<Guild>();
        var option = go.transform.Find("guildMemberPage/memberOption");
        typeof(Guild).GetField("optionPage", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(guild, option);
        var panel = option.Find("option");
        bool Open(GuildPersonType me, long uid)
        {
            // The role is a static, and the panel is hidden first so activeSelf reports only this
            // call.
            Guild.guildPersonSelfType = me;
            option.gameObject.SetActive(false);
            guild.OpenOptionPage(uid, "小弟");
            return option.gameObject.activeSelf;
        }
        Assert.False(Open(GuildPersonType.NoData, 10002));
        Assert.Equal("没有管理权限", LastFly());
        Assert.False(Open(GuildPersonType.Member, 10002));
        Assert.Equal("没有管理权限", LastFly());
        Assert.False(Open(GuildPersonType.Officer, 10002));
        Assert.Equal("没有管理权限", LastFly());
        // 10001 is the UUID given by Start, so even the master is refused on its own row.
        Assert.False(Open(GuildPersonType.GuilderPlus, 10001));
        Assert.Equal("不允许操作自己", LastFly());
        Assert.True(Open(GuildPersonType.GuilderFu, 10002));
        Assert.False(panel.Find("guildMan").gameObject.activeSelf);
        Assert.False(panel.Find("giveMaster").gameObject.activeSelf);
        Assert.True(Open(GuildPersonType.GuilderPlus, 10002));
        Assert.True(panel.Find("guildMan").gameObject.activeSelf);
        Assert.True(panel.Find("giveMaster").gameObject.activeSelf);
        Assert.Equal("小弟", panel.Find<Text>("roleName").text);
    }
}
