/*
 * Drives the whole program with Play.Run scripts made of click, type, pick, wait and show lines,
 * against a server that answers from answers-social.json. An optional edit may change those
 * answers and prefs may be seeded. Each test then asserts on two logs: server lines of the form
 * "[channel] Method {json}", and client output cut into segments by Shows.
 */
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Xunit;

// 聊天、红包、广播、充值商城、交易市场（J47–J51）：整个程序 + 服务器替身，应答 answers-social.json
public class SocialJobsTests
{
    /// <summary>
    /// Path prefix of the trade page inside the game-play panel, reused by every market step.
    /// </summary>
    const string Market = "uiGroup/GamePlay/pageBg/pageContent/Content/trade/";

    // 登录与进入游戏多等一会（与其他整程序测试并行时较慢）
    static readonly string In = Play.Enter.Replace("wait 1\n", "wait 2\n") + "wait 1.5\n";

    // 客户端输出按 show 分段：[0] 为第一次 show 之前
    static string[] Shows(string client) => client.Replace("\r", "").Split("[show ");

    /// <summary>
    /// The script sends an empty message, then a 41-character one, then blocks 骗子乙 and clicks the
    /// first history row, and sends "大家 好". A second message follows too soon. Those three attempts
    /// produce the three tips checked at the end.
    /// </summary>
    [Fact]
    public void ChatShowsMaskedHistorySendsBlocksAndOpensGuild()
    {
        // 上次屏蔽了刷屏丙（存在 PlayerCache 里）：他的历史一开始就不显示
        var (client, server) = Play.Run("answers-social.json", In + @"click uiGroup/battlePage/chatBtn
wait 0.3
show chat
click chat/send
type chat/input 12345678901234567890123456789012345678901
click chat/send
type chat/input_ban 骗子乙
click chat/chatList/Viewport/Content/child0
type chat/input 大家 好
click chat/send
wait 0.3
show chat
type chat/input 再说一句
click chat/send
click chat/chatKind/guildBtn
wait 0.3
show chat
show Canvas", a => a["AssignToServer"]["response"]["HistoryChat"].AsArray().Add(new JsonObject
        {
            ["Kind"] = 1, ["Msg"] = "刷屏", ["Time"] = 1765000090, ["SelfName"] = "刷屏丙", ["ServerName"] = "本地服", ["Level"] = 9,
        }), Play.Prefs("{\"屏蔽玩家\":\"刷屏丙\"}"));
        Assert.Contains("[chat] AssignToServer {\"UserId\":\"10001\"}", server);
        // Spaces are stripped before sending, and the sender's level 35 travels with the message.
        Assert.Contains("[chat] Chat {\"Kind\":1,\"Msg\":\"大家好\",\"Level\":35}", server);
        // Only the "大家好" message reached the server; the empty, too long and too frequent ones
        // were refused locally.
        Assert.Single(Regex.Matches(server, @"\[chat\] Chat "));
        Assert.Contains("[chat] ChangeTroop {\"TroopId\":\"沙城\"}", server);
        var shows = Shows(client);
        Assert.Contains("<color=yellow>路人甲 Lv.20</color>: 收装备QQ\n", shows[1]);
        // Before blocking, 骗子乙's history line is shown, masked to "*".
        Assert.Contains("<color=yellow>骗子乙 Lv.16</color>: *\n", shows[1]);
        Assert.DoesNotContain("刷屏丙", shows[1]);
        Assert.Contains("<color=yellow>侠客 Lv.35</color>: 大家好", shows[2]);
        // 路人甲 was blocked by clicking his row, and 骗子乙 through the ban input, so neither appears
        // after the refresh.
        Assert.DoesNotContain("路人甲", shows[2]);
        Assert.DoesNotContain("骗子乙", shows[2]);
        // Switching to the guild tab sends ChangeTroop and then shows the guild history.
        Assert.Contains("<color=yellow>会长 Lv.50</color>: 今晚攻沙", shows[3]);
        Assert.Contains("<color=yellow>会长 Lv.50</color>: 点集合", shows[3]);
        foreach (var tip in new[] { "无法发送空消息", "消息过长", "发送太频繁啦" }) Assert.Contains(": " + tip, client);
    }

    [Fact]
    public void RedEnvelopesUpToTenAreTakenAutomaticallyBiggerOnesByClick()
    {
        // The edit sets the first red-envelope notify to 10 and the second to 11, one on each side
        // of the automatic-take limit.
        var (client, server) = Play.Run("answers-social.json", In + "show hongbaopool\nclick hongbaopool/redCard\nwait 0.3\nshow hongbaopool\nshow Canvas", edit: a =>
        {
            a["EnterGame"]["notify"][0]["body"]["Count"] = 10;
            a["EnterGame"]["notify"][1]["body"]["Count"] = 11;
        });
        // The 10-count envelope is taken without any click.
        Assert.Contains("[logic] TakeRedProfit {\"Uid\":\"h1\"}", server);
        Assert.Contains(": 自动领取小额红包  小气鬼", client);
        Assert.Contains("redCard(Clone)/info/Viewport/Content/info: 土豪的11个红包\\n大佬说:恭喜发财", client);
        // The 11-count one waits as a card until clicked, then shows the reward dialog and
        // disappears from the next show.
        Assert.Contains("[logic] TakeRedProfit {\"Uid\":\"h2\"}", server);
        Assert.Contains("msg: 领取红包获得下列物品", client);
        Assert.Contains("itemSlot(Clone)/count: 88", client);
        Assert.DoesNotContain("redCard", Shows(client)[2]);
    }

    [Fact]
    public void BroadcastScrollsTheServersLine()
    {
        // Uses the plain Play.Enter without the longer waits of In.
        var (client, _) = Play.Run("answers-social.json", Play.Enter + "show broadcast");   // 一行滚动约 9 秒
        Assert.Contains("ROOT(Clone)/broadcast/Message: 土豪 在比奇城发了20个红包", client);
    }

    [Fact]
    public void DiamondOpensTheStoreWithSpendRewards()
    {
        var (client, _) = Play.Run("answers-social.json", In + "click stateUI/topUI/diamond\nclick gameStore/page/chargeInfo/tips\nwait 0.5\nshow gameStore\nclick gameStore/page/back\nshow gameStore");
        Assert.Contains("con/child0/title: 消费元宝满1500可获得", client);
        Assert.Contains("con/#7/title: 消费元宝满240000可获得", client);
        // The list stops at the 240000 threshold; no 300000 row exists.
        Assert.DoesNotContain("消费元宝满300000", client);
        // After back, the third segment has no store nodes, so the store has closed.
        Assert.DoesNotContain("gameStore(Clone)/", Shows(client)[2]);
    }

    [Fact]
    public void MarketListsSellsBuysWithdrawsAndShowsHistory()
    {
        // Three sell attempts are made on the same item: count 4 is rejected, price 99 is
        // rejected, and the third keeps count 3 with price 300. Buying, withdrawing and the
        // history tab follow.
        var (client, server) = Play.Run("answers-social.json", In + $@"click stateUI/bottomUI/missionBtn
wait 0.3
click uiGroup/GamePlay/pageBg/btnGroup/#8
click {Market}ScrollView/Viewport/Content/#1/btn
type {Market}sellPage/page/count 4
type {Market}sellPage/page/price 300
click {Market}sellPage/page/btn
click {Market}ScrollView/Viewport/Content/#1/btn
type {Market}sellPage/page/count 3
type {Market}sellPage/page/price 99
click {Market}sellPage/page/btn
click {Market}ScrollView/Viewport/Content/#1/btn
type {Market}sellPage/page/price 300
click {Market}sellPage/page/btn
wait 0.3
pick {Market}ddnStar 3
click {Market}Btns/allSellListTag
wait 0.3
show {Market}ScrollView
click {Market}ScrollView/Viewport/Content/child0/btn
click {Market}Btns/mySellingTag
wait 0.3
click {Market}ScrollView/Viewport/Content/child0/btn
click {Market}Btns/mySellTag
wait 0.3
show {Market}ScrollView
show Canvas");
        Assert.Contains("[logic] ShopPutItemToSell {\"ItemUid\":2,\"Count\":3,\"NeedDiamond\":300}", server);
        // Only the third attempt was sent to the server.
        Assert.Single(Regex.Matches(server, "ShopPutItemToSell"));
        Assert.Contains("[logic] ShowShopItemList {\"Tp\":\"All\",\"MinStar\":0}", server);   // 先选了 5 星：仍取全部，星级在本地筛
        Assert.Contains("[logic] ShopBuyItemFromShop {\"SellUid\":12}", server);
        Assert.Contains("[logic] ShopGetBackItemInSell {\"Uid\":[21]}", server);
        var shows = Shows(client);
        Assert.Contains("child0/price: 积分 :900", shows[1]);
        Assert.DoesNotContain("技能书6", shows[1]);
        Assert.Contains("child0/itemSlot/itemSlot(Clone)/name: 技能书8", shows[2]);
        // History rows carry no button text.
        Assert.DoesNotContain("btn/Text", shows[2]);
        foreach (var tip in new[] { "物品数量不正确", "积分不能低于100", "上架成功", "购买成功", "取回成功" }) Assert.Contains(": " + tip, client);
    }
}
