using System.Linq;
using Xunit;

// 玩法 中心的 J39–J46，整程序运行（answers-progress.json：45 级角色）
public class ProgressJobsTests
{
    // 进入游戏（机器忙时服务器列表来得慢，多等一会）、关掉离线奖励窗、打开 玩法 页
    static readonly string Hub = Play.Enter.Replace("loginBtn\nwait 1\n", "loginBtn\nwait 3\n") + "wait 2\nclick tipPage/window/confirmBtn\nclick stateUI/bottomUI/missionBtn\nwait 0.5\n";
    /// <summary>
    /// Page paths below are appended to this prefix, so it keeps its trailing slash.
    /// </summary>
    const string C = "uiGroup/GamePlay/pageBg/pageContent/Content/";

    /// <summary>
    /// Carriage returns are stripped so that asserts joining two log lines with "\n" match whatever
    /// line endings the run produced.
    /// </summary>
    static (string client, string server) Run(string script)
    {
        var (client, server) = Play.Run("answers-progress.json", Hub + script);
        return (client.Replace("\r", ""), server.Replace("\r", ""));
    }

    /// <summary>
    /// Splitting on the part gives one more piece than there are matches. For example, "xAyA" split
    /// on "A" gives 3 pieces, so 2. Text without the part gives 0.
    /// </summary>
    static int Count(string text, string part) => text.Split(part).Length - 1;

    [Fact]
    public void J39_AchievementsShowFirstUntakenPerGroupAndTakeReward()
    {
        var (client, server) = Run($"click uiGroup/GamePlay/pageBg/btnGroup/#1\nwait 2\nshow {C}achieve\nclick {C}achieve/page/view/Content/#12/takeBtn\nwait 1.5");
        Assert.DoesNotContain("Exception", client);
        Assert.Contains("name: 小试牛刀", client);              // 组 1 的第 1 条已领，显示第 2 条
        Assert.Contains("击杀任意怪物800只(900/800)", client);
        Assert.Contains("奖励内容:高级抽奖券 * 1\t绿龙气旋 * 1", client);
        Assert.Contains("白野猪1只(3/1)", client);              // 2#96 的进度
        // The reward request must be followed directly by a fresh AchievementData, so the list is
        // reloaded after a take.
        Assert.Contains("[logic] TakeAchievementReward {\"GId\":13}\n[logic] AchievementData", server);
    }

    [Fact]
    public void J40_CodexShowsKillProgressAndTakesTierReward()
    {
        var list = C + "tujian/view/port/Content/";
        var (client, server) = Run($"click uiGroup/GamePlay/pageBg/btnGroup/#2\nwait 2\nshow {list}#1\nclick {list}#1\nshow Canvas\nclick {list}tujianSlot\nwait 1.5");
        Assert.Contains("need: <color=green>鸡5/1击杀</color>", client);
        Assert.Contains("need: <color=red>鹿0/1击杀</color>", client);
        Assert.Contains("reward: 奖励内容:\\n金币*1000", client);
        Assert.Contains("#5/Title: <color=#e2db65>森林雪人</color>", client);               // BOSS 的颜色（六位）
        // The click on entry #1 is refused on the client, and the show of Canvas captures the
        // refusal text.
        Assert.Contains(": 击杀数不足", client);
        // Nothing is sent for MonName 4. Only the tier that has enough kills produces a request.
        Assert.DoesNotContain("\"MonName\":\"4\"", server);
        Assert.Contains("[logic] TujianRewardTake {\"MonName\":\"2\"}\n[logic] TujianData", server);
    }

    [Fact]
    public void J41_EquipCollectionShowsEverySetAndHandsInAnItem()
    {
        var con = C + "equipCollection/list/view/con/";
        // The 5-second wait outlasts the 2-second delay after which completed sets move to the
        // end, so the first show already sees the reordered list.
        var (client, server) = Run($"click uiGroup/GamePlay/pageBg/btnGroup/#3\nwait 5\nshow {con}#1\nshow {con}#29\n" +
            $"click {con}collectionSlot/equipList/view/con/#0\nclick tipPage/window/itemList/view/con/#0\nclick tipPage/window/yesBtn\nwait 4\nshow {con}#29");
        Assert.Contains("等级5时解锁\\n普通奖励:1 * 30000", client);   // 第 2 行：组 3
        Assert.Contains("等级5时解锁\\n普通奖励:1 * 20000", client);   // 组 2 已集齐，2 秒后移到末尾
        Assert.Contains("[logic] PutEquipOn {\"CnfId\":1,\"ItemUid\":201}", server);
        // Only the header line of the last show is compared. After set 1 is completed, #29
        // resolves to the moved collectionSlot.
        Assert.EndsWith("con/collectionSlot]", client.Split("\n[show ").Last().Split('\n')[0]);   // 组 1 集齐，也移到末尾
    }

    [Fact]
    public void J42_TasksShowFirstUntakenPerRequireAndTakeReward()
    {
        var page = C + "taskPage/";
        var (client, server) = Run($"click uiGroup/GamePlay/pageBg/btnGroup/#4\nwait 2\nshow {page}list\nclick {page}list/port/content/taskCell/btn\nwait 1.5\nshow Canvas\n" +
            $"click {page}taskBtnGroup/weekly\nshow {page}list\nshow {page}Text");
        Assert.DoesNotContain("杀几只小怪", client);                          // 已领
        Assert.Contains("taskInfo: 日常任务:\t怪物多了起来很好（2000只）", client);
        Assert.Contains("progress: <color=red>完成度:30/60</color>", client);
        Assert.Contains("[logic] TakeDailyTaskReward {\"CnfId\":2,\"TypeOfTask\":1}\n[logic] DailyTaskList", server);
        Assert.Contains(": 领取成功", client);
        Assert.Contains("taskInfo: 周常任务:\t击杀怪物1万只", client);
        // Index 0 is the text before the first show, so [3] is the third show, the weekly list.
        Assert.DoesNotContain("日常任务", client.Split("[show ")[3]);   // 周常页只列周常
        Assert.Contains("progress: <color=red>完成度:500/1万</color>", client);
        Assert.Contains("Text: 结束剩余时长:", client);
    }

    [Fact]
    public void J43_LotteryShowsPoolAndPricesAndDraws()
    {
        var page = C + "lotteryPage/";
        var (client, server) = Run($"click uiGroup/GamePlay/pageBg/btnGroup/#5\nwait 2\nshow {page}gold/RewardList/Viewport/Content/#1\n" +
            $"click {page}gold/btn1\nclick tipPage/window/yesBtn\nwait 1.5\nshow stateUI/topUI/gold\nclick {page}btnGroup/#1\nshow {page}diamond\n" +
            $"click {page}diamond/btn2\nclick tipPage/window/yesBtn\nwait 0.3\nclick {page}diamond/btn2\nclick {page}diamond/btn22\nclick tipPage/window/yesBtn\nwait 1");
        Assert.Contains("name: 祖玛装备8\n", client);            // 奖池第 2 项
        Assert.Contains("diamond/RewardList/Viewport/Content/#1/name: 道具430", client);
        Assert.Contains("diamond/btn1/price/val: 200\n", client);
        Assert.Contains("diamond/btn2/price/val: 1880", client);
        Assert.Contains("[logic] LotteryPick {\"PickType\":\"GoldSinglePick\",\"UseItem\":false}", server);
        Assert.Contains("gold/val: 480万", client);               // 服务器推送的物品变化
        // The first ten-pick is confirmed in the dialog and the second goes out without one,
        // giving two identical requests. The ticket button then sends the same pick with UseItem
        // true.
        Assert.Equal(2, Count(server, "{\"PickType\":\"DiamondTenPick\",\"UseItem\":false}"));   // 第二次不再确认
        Assert.Contains("{\"PickType\":\"DiamondTenPick\",\"UseItem\":true}", server);
    }

    [Fact]
    public void J44_GuildApplyCreateManageAndLeave()
    {
        var list = C + "guild/guildList/";
        var g = C + "guild/guildMemberPage/";
        var (client, server) = Run($"click uiGroup/GamePlay/pageBg/btnGroup/#6\nwait 2\nshow {list}list\n" +
            $"click {list}list/view/Content/#1\nclick tipPage/window/yesBtn\nclick {list}tips/btn\nshow Canvas\n" +
            $"type {list}tips/input 新行会\nclick {list}tips/btn\nclick tipPage/window/yesBtn\nwait 1.5\nshow {C}guild/guildMemberPage\n" +
            $"click {g}btnGroup/reqBtn\nclick {g}requestList/view/Content/request/confirm\nclick {g}btnGroup/memBtn\nclick {g}memberList/view/Content/member\nshow Canvas\n" +
            $"click {g}memberList/view/Content/#1\nclick {g}memberOption/option/officer\nwait 1\n" +
            $"click {g}memberList/view/Content/#1\nclick {g}memberOption/option/del\nwait 1\n" +
            $"click {g}memberList/view/Content/#1\nclick {g}memberOption/option/giveMaster\nclick tipPage/window/yesBtn\nwait 1\n" +
            $"click {g}btnGroup/mainBtn\nclick {g}mainPage/setLevel\ntype tipPage/window/input 91\nclick tipPage/window/yesBtn\nshow Canvas\ntype tipPage/window/input 30\nclick tipPage/window/yesBtn\n" +
            $"click {g}mainPage/alertBtn\ntype {g}mainPage/alertPage/input 明晚攻沙\nclick {g}mainPage/alertPage/alertBtn\nclick {g}mainPage/sign\n" +
            $"click {g}mainPage/exitBtn\nclick tipPage/window/yesBtn\nwait 1.5\nshow {list}list");
        Assert.Contains("child0/num: <color=red>50/50</color>", client);   // 人数多的在前，满员标红
        Assert.Contains("[logic] GuildRequest {\"GuildName\":\"龙门\"}", server);
        // The first click on tips/btn comes before any name is typed, and it is refused.
        Assert.Contains(": 行会名字不规范", client);
        Assert.Contains("[logic] GuildCreateGuild {\"GuildName\":\"新行会\"}\n[logic] GuildPage", server);
        // The shows so far are the guild list, Canvas, then the member page opened after creating.
        // [3] is that last one.
        var page = client.Split("[show ")[3];                       // 建会后：只有主页页签开着
        Assert.Contains("mainPage/textBg/Text: 行会老大:试炼者", page);
        Assert.DoesNotContain("memberList", page);
        Assert.DoesNotContain("requestList", page);
        Assert.Contains("member/title: <color=red>会长</color>", client);
        Assert.Contains("state: 离线:1小时0分", client);
        Assert.Contains("[logic] GuildRequestOption {\"UserId\":[10003],\"Reject\":false}", server);
        Assert.Contains(": 不允许操作自己", client);
        Assert.Contains("[logic] GuildSetOfficer {\"PersonUid\":10002,\"Tp\":\"Officer\"}\n[logic] GuildPage", server);
        Assert.Contains("[logic] GuildDelPerson {\"PersonUid\":10002}", server);
        // Handing over leadership goes out as GuildSetOfficer with Tp GuilderPlus, after a
        // confirm.
        Assert.Contains("[logic] GuildSetOfficer {\"PersonUid\":10002,\"Tp\":\"GuilderPlus\"}", server);
        // 91 is refused on the client, and only the retry with 30 reaches the server.
        Assert.Contains(": 等级限制不正确", client);
        Assert.Contains("[logic] GuildSetEnterMinLevel {\"Level\":30}", server);
        Assert.Contains("[logic] AlterGuildBulletin {\"Msg\":\"明晚攻沙\"}", server);
        Assert.Contains("[logic] GuildReward {}", server);
        // Leaving must be followed by a GuildList refresh.
        Assert.Contains("[logic] GuildLeaveGuild {}\n[logic] GuildList", server);
    }

    [Fact]
    public void J45_CombineChecksThreeSameItemsThenCombines()
    {
        var c = C + "combinePage/";
        var l = c + "CombineEquipList/EquipList/Viewport/Content/";
        var (client, server) = Run($"click uiGroup/GamePlay/pageBg/btnGroup/#7\nwait 2\nclick {c}bg/CombineContent/CombineBtn\nshow Canvas\n" +
            $"click {c}bg/CombineContent/Slot1\nclick {l}#1\nclick {c}bg/CombineContent/Slot2\nclick {l}#1\nclick {c}bg/CombineContent/Slot3\nclick {l}#0\n" +
            $"show {c}bg/CombineContent/NeedGold\nclick {c}bg/CombineContent/CombineBtn\nshow Canvas\nclick {c}bg/CombineContent/Slot3\nclick {l}#0\nshow {c}bg/CombineContent/NeedGold\n" +
            $"click {c}bg/CombineContent/CombineBtn\nwait 1.5\nshow {c}bg\nclick {c}bg/CombineContent/Slot1\nshow {c}CombineEquipList");
        Assert.Contains(": 请放入装备后再合成", client);
        Assert.Contains("NeedGold/Text: ????", client);
        Assert.Contains(": 装备放入不合规", client);
        Assert.Contains("NeedGold/Text: 1000", client);
        Assert.Contains("[logic] EquipCombine {\"CombineData\":{\"ItemUidMap\":{\"301\":true,\"302\":true,\"303\":true}}}", server);
        Assert.Contains("NeedGold/Text: 0", client);
        // shows[^2] is the bg show right after the combine, and shows[^1] is the list opened from
        // slot 1.
        var shows = client.Split("[show ");
        Assert.DoesNotContain("itemSlot/name", shows[^2]);   // 合成后槽位清空
        Assert.DoesNotContain("赤月装备1", shows[^1]);        // 用掉的三件不再列出
        Assert.Contains("Content/#1/name: 雷霆装备1", shows[^1]);
    }

    [Fact]
    public void J46_BulletinButtonSaysNotOpenYet()
    {
        var (client, _) = Run("click uiGroup/GamePlay/pageBg/btnGroupSys/Bulletin\nshow tipPage");
        Assert.Contains("msg: 功能暂未开放", client);
    }
}
