/*
 * Whole-program runs of the play page features. Play.Run takes an answers file and a script of
 * wait, click, show, slide and type commands. It returns the client log and the server log.
 * Asserts read the UI text dumped by show commands and the "[logic]" request lines logged by the
 * server. An optional callback edits the canned answers JSON before the run, and a prefs folder
 * from Play.Prefs can be passed in as data.
 */
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using Xunit;

// 玩法页的邮件、设置、激活码、广告、时装、传音、排行、签到、七天（J30-J38），整程序运行
public class HubJobsTests
{
    /// <summary>
    /// Canned server answers shared by every test here.
    /// </summary>
    const string Hub = "answers-hub.json";
    /// <summary>
    /// Common opening: after a second, confirm the tip window, then open the play page through the
    /// mission button.
    /// </summary>
    const string Open = "wait 1\nclick tipPage/window/confirmBtn\nclick stateUI/bottomUI/missionBtn\nwait 0.5\n";
    /// <summary>
    /// Path prefix of the play page content. Sys clicks a system button whose name is appended to
    /// it.
    /// </summary>
    const string Page = "uiGroup/GamePlay/pageBg/pageContent/Content/";
    const string Sys = "click uiGroup/GamePlay/pageBg/btnGroupSys/";

    /// <summary>
    /// Counts the log lines that contain part, used to prove a request was sent exactly once.
    /// </summary>
    static int Count(string text, string part) => text.Split('\n').Count(l => l.Contains(part));

    [Fact]
    public void MailIsReadTakenOneByOneAndAllThenReadOnesDeleted()
    {
        var box = Page + "MailBoxPage/";
        // The answers edit adds 3 of item 31 to the first mail, so m1 has two attachments. The
        // script opens m1, takes it, opens m3, then runs GetAll and DeleteReaded twice. The second
        // pair finds nothing left to do.
        var (client, server) = Play.Run(Hub, Play.Enter + Open + Sys + "Mail\nwait 0.3\n"
            + $"click {box}MailBox/Viewport/Content/#0\nwait 0.3\nshow {box}MailPage\n"
            + $"click {box}MailPage/GetAppend\nwait 0.3\nclick {box}MailPage/Close\n"
            + $"click {box}MailBox/Viewport/Content/#2\nwait 0.3\nshow {box}MailPage\nclick {box}MailPage/Close\n"
            + $"click {box}GetAll\nwait 0.3\nclick {box}DeleteReaded\nwait 0.3\nshow {box}MailBox\n"
            + $"click {box}GetAll\nwait 0.1\nshow Canvas\nclick {box}DeleteReaded\nwait 0.1\nshow Canvas",
            a => a["MailList"]["response"]["MailList"][0]["ItemList"].AsArray().Add(new JsonObject { ["ItemId"] = 31, ["Count"] = 3 }));
        Assert.Contains("MailPage/Mail/Text/AppendList/Viewport/Content/#0/name: 元宝", client);
        Assert.Contains("AppendList/Viewport/Content/#1/name: 小血瓶", client);
        // Index 2 of the split starts at the second show command, which dumps the page of the
        // third mail.
        var m3 = client.Split("[show ")[2];                    // 再打开只有一个附件的 m3
        Assert.Contains("AppendList/Viewport/Content/#0/name: 金币", m3);
        Assert.DoesNotContain("小血瓶", m3);
        Assert.Contains("[logic] ReadMail {\"MailId\":\"m1\"}", server);
        Assert.Contains("[logic] TakeRewardMail {\"MailUidList\":[\"m1\"]}", server);
        Assert.Contains("[logic] TakeRewardMail {\"MailUidList\":[\"m3\"]}", server);
        // Deletion sends all four mail uids in one request.
        Assert.Contains("[logic] DeleteMail {\"MailUidList\":[\"m1\",\"m2\",\"m3\",\"m4\"]}", server);
        Assert.DoesNotContain("MailBox/Viewport/Content/mailItem/Title", client); // 删完后列表为空
        // These tips come from the second GetAll and DeleteReaded, run after the list is empty.
        Assert.Contains("没有可以领取的附件", client);
        Assert.Contains("没有已读邮件", client);
    }

    [Fact]
    public void SettingsAreStoredAndThePotionSlotFilledFromTheBag()
    {
        // Play.Prefs seeds the stored prefs and returns the data folder that the run writes into.
        var data = Play.Prefs("{\"DrugSetting0\":\"32\"}");   // 上次设的第 1 格：小魔瓶
        var opt = Page + "Option/";
        // The script sets volume to 0.25 and the mp threshold to 0.5, and flips the drop and
        // quality switches. It fills slot 1 from the second item in the drug list, then opens the
        // battle page to see the slot used there.
        var (client, _) = Play.Run(Hub, Play.Enter + Open + Sys + "Option\nwait 0.3\n"
            + $"slide {opt}closeSound/sound 0.25\nslide {opt}DrugSetting/SmallMp/Bar 0.5\n"
            + $"click {opt}closeDrop/switch/on\nclick {opt}qualitySetting/switch/high\n"
            + $"click {opt}DrugSetting/Layout/#1\nwait 0.2\nclick {opt}DrugLayout/List/Viewport/Content/#1\nwait 0.2\nshow {opt}DrugSetting\n"
            + "click stateUI/bottomUI/battleBtn\nshow uiGroup/battlePage/instanceBattlePage/drugList", data: data);
        Assert.Contains("DrugSetting/Layout/slot0/itemSlot(Clone)/name: 小魔瓶", client);
        Assert.Contains("DrugSetting/Layout/slot1/itemSlot(Clone)/name: 小血瓶", client);
        Assert.DoesNotContain("slot2", client);   // 没设的格子空着
        Assert.DoesNotContain("slot3", client);
        Assert.Contains("DrugSetting/SmallMp/Bar/Text: 50.0", client);
        Assert.Contains("drugList/Viewport/Content/#1/name: 小血瓶", client);
        // Reads back the prefs file that the run saved in the data folder.
        var prefs = JsonNode.Parse(File.ReadAllText(Path.Combine(data, "PlayerPrefs.json")));
        Assert.Equal("0.25", (string)prefs["gameVolume"]);
        // Turning closeDrop on stores False under the drop key. Choosing high quality stores True.
        Assert.Equal("False", (string)prefs["物品掉落"]);
        Assert.Equal("True", (string)prefs["qualitySet"]);
        Assert.Equal("31", (string)prefs["DrugSetting1"]);
        Assert.Equal("0.5", (string)prefs["mpBarValStore"]);
    }

    [Fact]
    public void GiftCodeIsRefusedWhenEmptyAndRewardsWhenTyped()
    {
        var opt = Page + "Option/";
        // The first click has an empty code. The second has VIP888 typed in first.
        var (client, server) = Play.Run(Hub, Play.Enter + Open + Sys + "Option\nwait 0.3\n"
            + $"click {opt}cdKey/btn\nwait 0.1\nshow Canvas\n"
            + $"type {opt}page/cdKey/val VIP888\nclick {opt}cdKey/btn\nwait 0.3\nshow tipPage/window\nshow stateUI/topUI/diamond");
        Assert.Contains("无效激活码", client);
        // The empty code is refused without a request, so only the typed code reaches the server.
        Assert.Equal(1, Count(server, "[logic] CdKeyReward"));
        Assert.Contains("[logic] CdKeyReward {\"Key\":\"VIP888\"}", server);
        Assert.Contains("window/msgWin/port/Content/msg: 获得奖励", client);
        Assert.Contains("topUI/diamond/val: 1088", client);
    }

    [Fact]
    public void RewardedAdWarnsOnceThenIsWatchedAndReported()
    {
        // Clicks the ad button and shows the warning. It then clicks the background and the
        // confirm button, and clicks the ad button again.
        var (client, server) = Play.Run(Hub, Play.Enter + Open + Sys + "Option\nwait 0.3\n"
            + $"click {Page}Option/adBtn\nwait 0.1\nshow tipPage/window\nclick tipPage/window/bg\nclick tipPage/window/confirmBtn\n"
            + $"click {Page}Option/adBtn\nwait 0.3");
        Assert.Contains("每天可以观看12次广告", client);
        // 点背景不关提示框（复用的窗口不留离线奖励窗的背景事件）；上报的是设备标识，不是应用包名
        Assert.Equal(1, Count(server, $"[logic] WatchAd {{\"DeviceId\":\"{UnityEngine.SystemInfo.deviceUniqueIdentifier}\"}}"));
    }

    // 穿上另一件气旋（翅膀）后再换回第一件：只有最后穿的算穿戴（QiXuan/ChiBang 的 onInfo）
    [Fact]
    public void WearingAnotherAuraOrWingsTakesOffTheOneWornBefore()
    {
        var fashion = Page + "FashionPage/";
        // Opens a fashion tab, wears item #1 and confirms, then wears item #0 and confirms.
        string Swap(int tab, string page) => $"click {fashion}btnGroup/#{tab}\nwait 0.2\n"
            + $"click {fashion}{page}/FrameView/Viewport/Content/#1\nclick tipPage/window/yesBtn\nwait 0.2\n"
            + $"click {fashion}{page}/FrameView/Viewport/Content/#0\nclick tipPage/window/yesBtn\nwait 0.2\n";
        // After both swaps the page is closed and reopened. The attributes shown then reflect the
        // stored wearing state, not the earlier page instance.
        var (client, server) = Play.Run(Hub, Play.Enter + Open + Sys + "Fashion\nwait 0.3\n"
            + Swap(1, "Texiao") + Swap(2, "ChiBang")
            + "click uiGroup/GamePlay/pageBg/pageContent/Close\n" + Sys + "Fashion\nwait 0.3\n"
            + $"click {fashion}btnGroup/#1\nwait 0.2\nshow {fashion}Texiao/Attribute\nclick {fashion}btnGroup/#2\nwait 0.2\nshow {fashion}ChiBang/Attribute");
        Assert.Contains("[logic] ChangeFashionWearing {\"Cnf\":101}", server);
        Assert.Contains("[logic] ChangeFashionWearing {\"Cnf\":303}", server);
        Assert.Contains("气旋拥有属性:<color=green>攻击力:5-0\t防御:3-5</color>", client);
        Assert.Contains("翅膀拥有属性:<color=green>攻击力:6-5</color>", client);
    }

    [Fact]
    public void WorldShoutRefusesEmptyAndOverlongLinesAndSendsAShortOne()
    {
        // Opens the shout window, types line unless it is null, and presses yes. The resulting tip
        // is captured by show Canvas.
        string Shout(string line) => Sys + "WorldVoice\nwait 0.1\n" + (line == null ? "" : $"type tipPage/window/input {line}\n") + "click tipPage/window/yesBtn\nwait 0.3\nshow Canvas\n";
        // Three tries: no text, 51 characters, and a short line.
        var (client, server) = Play.Run(Hub, Play.Enter + Open + Shout(null) + Shout(new string('长', 51)) + Shout("大家好"));
        Assert.Contains("写作文呢？兄弟？", client);
        Assert.Contains("发送成功", client);
        // The empty and overlong lines never reach the server.
        Assert.Equal(1, Count(server, "[logic] SendGameLineNotice"));
        Assert.Contains("[logic] SendGameLineNotice {\"Line\":\"大家好\"}", server);
    }

    [Fact]
    public void RankingsShowLevelsScaledAndBattlePower()
    {
        var rank = Page + "Rank/";
        // Shows the default list, then switches to the attack ranking and shows it again.
        var (client, server) = Play.Run(Hub, Play.Enter + Open + Sys + "Rank\nwait 0.3\n"
            + $"show {rank}RankList\nclick {rank}btnGroup/atkBtn\nwait 0.3\nshow {rank}RankList");
        Assert.Contains("[logic] RanKList {\"RankType\":1}", server);
        Assert.Contains("RankList/view/Content/rankSlot/val: 等级:45", client);
        Assert.Contains("RankList/view/Content/#1/name: 侠客", client);
        Assert.Contains("RankList/view/Content/rankSlot/val: 战斗力:4500", client);
    }

    // 已签 2 天：点第 1 天无事；点第 3 天签到、领奖入包
    [Fact]
    public void SignInTakesTheNextDayAndSignedDaysDoNothing()
    {
        var list = Page + "rewardPage/signSys/list/Viewport/Content/";
        // Opens the reward tab and clicks day 1, which is already signed. It then clicks day 3,
        // confirms the reward window, and opens the role page.
        var (client, server) = Play.Run(Hub, Play.Enter + Open + "click uiGroup/GamePlay/pageBg/btnGroup/#0\nwait 0.3\n"
            + $"click {list}#0\nwait 0.2\nclick {list}#2\nwait 0.3\nshow tipPage/window\nclick tipPage/window/confirmBtn\nwait 0.2\n"
            + "click stateUI/bottomUI/roleBtn\nwait 0.5\nshow uiGroup/rolePage");
        Assert.Equal(1, Count(server, "[logic] SignDay"));
        Assert.Contains("window/msgWin/port/Content/msg: 签到奖励", client);
        // Only the output after the role page show is searched, so the reward must appear in the
        // bag view there.
        Assert.Contains("/name: 金矿", client.Substring(client.IndexOf("[show Canvas/UI/ROOT(Clone)/uiGroup/rolePage")));
    }

    // 第 1 天已领：无按钮；第 2 天领一次后不能再领
    [Fact]
    public void SevenDayRewardIsTakenOncePerDay()
    {
        var list = Page + "rewardPage/sevenDay/list/Viewport/Content/";
        // Opens the seven-day tab and clicks day 1, then day 2 twice. Only one request may result.
        var (_, server) = Play.Run(Hub, Play.Enter + Open + "click uiGroup/GamePlay/pageBg/btnGroup/#0\nwait 0.3\n"
            + $"click {Page}rewardPage/btnGroup/#1\nwait 0.2\nclick {list}#0\nclick {list}#1\nwait 0.3\nclick {list}#1\nwait 0.3");
        Assert.Equal(1, Count(server, "[logic] SevenDayRewardTake"));
        Assert.Contains("[logic] SevenDayRewardTake {\"Day\":2}", server);
    }

    // 等级不够：邮件、时装、传音、排行都只提示解锁等级
    [Fact]
    public void HubSystemsStayLockedBelowTheirLevel()
    {
        // The login answer is edited to level 5, below every unlock level checked here.
        var (client, server) = Play.Run(Hub, Play.Enter + Open + Sys + "Mail\n" + Sys + "Fashion\n" + Sys + "WorldVoice\n" + Sys + "Rank\nwait 0.3\nshow Canvas",
            a => a["Login"]["response"]["Info"]["Level"] = 5);
        foreach (var msg in new[] { "等级达到6级后解锁邮件系统", "等级达到10级后解锁角色外观", "等级达到25级后解锁传音喊话", "等级达到15级后解锁排行榜" })
            Assert.Contains(msg, client);
        Assert.DoesNotContain("[logic] RanKList", server);
        // No page title means none of the four system pages opened.
        Assert.DoesNotContain("pageContent/Page/PageTitle", client);
    }
}
