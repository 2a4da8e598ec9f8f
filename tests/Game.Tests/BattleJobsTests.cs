/*
 * Plays the battle, map and town jobs end to end against answers-battle.json. Each test starts
 * with In and appends clicks built from the path constants and helpers. Where a job needs other
 * replies, a lambda edits the answers first, adding notifications a request brings or changing the
 * bag or level. Play.Prefs seeds stored settings such as drug slots, thresholds and auto-sell.
 * Checks read the n-th show dump through Shown, counting from 1, and the exact logic requests in
 * log order through Sent.
 */
using System.Linq;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Xunit;

// 战斗、地图与城镇的工作（J10-J22），整个程序连同游戏服务器替身一起跑；应答：stubs/GameServer/answers-battle.json
// 角色 10001（45 级，行会 7）在新手村 (5,5)；进入游戏时杀死 (6,4) 的鸡（掉 20 金币、2 小血瓶，分得 80 经验），(4,4) 的鹿活着
public class BattleJobsTests
{
    // 进入游戏（同 Play.Enter，等得久一些，机器忙时也稳），关掉离线奖励窗口
    const string In = "type login/prelogin/account tester\ntype login/prelogin/pwd 123456\nclick login/prelogin/loginBtn\nwait 3\n"
        + "click login/serverList/serverBg/listOfSer/Viewport/Content/server\nclick login/serverList/startBtn\nwait 0.3\nclick tipPage/window/yesBtn\nwait 3\n"
        + "click tipPage/window/confirmBtn\nwait 1\nclick tipPage/window/confirmBtn\nwait 0.3\n";
    /// <summary>
    /// Path prefixes. Town is nested under Map, and several tests build their Page from Town.
    /// </summary>
    const string Battle = "uiGroup/battlePage/instanceBattlePage/";
    const string Map = "uiGroup/mapPage/mapPage/";
    const string Town = Map + "town/";
    /// <summary>
    /// Confirms the open tip window and waits for the reply.
    /// </summary>
    const string Yes = "click tipPage/window/yesBtn\nwait 0.5\n";
    // 飘字过 2 秒就会被下一条复用：提示出现后马上看一眼
    const string Fly = "wait 0.2\nshow Canvas\n";

    // 地图页里第 tab 类（1 安全、2 危险、4 世界BOSS）的第 row 张地图，确认前往
    static string Travel(int tab, int row) => $"click {Map}BtnGroup/Viewport/Content/#{tab}\nwait 0.3\nclick {Map}outSide/view/Content/#{row}\nwait 0.3\n" + Yes;
    /// <summary>
    /// Opens the map page and the main-town entry at position town, counting from 0. In J18,
    /// position 7 is the level-45 town, and position 5 sends ShopData with TownId 6.
    /// </summary>
    static string Open(int town) => $"click stateUI/bottomUI/mapBtn\nwait 0.3\nclick {Map}mainTown/view/Content/#{town}\nwait 0.5\n";
    // 第 n 次 show 的输出
    static string Shown(string client, int n) => client.Split("[show ")[n];
    /// <summary>
    /// Keeps only logic server lines for exactly this message. The space after the name stops it
    /// from matching a longer name that starts the same way. The array keeps log order, so Equal
    /// also checks order.
    /// </summary>
    static string[] Sent(string server, string msg) => server.Split('\n').Where(l => l.StartsWith("[logic] " + msg + " ")).Select(l => l.Trim()).ToArray();
    /// <summary>
    /// Returns the notify array of a message's answer, first creating an empty one if it is
    /// missing. GameServer pushes ItemChangeNotify and AttributeNotify entries before the reply and
    /// all others after it.
    /// </summary>
    static JsonArray Notify(JsonObject a, string msg) => (JsonArray)(a[msg]["notify"] ??= new JsonArray());
    /// <summary>
    /// A player at column x on row 6 with 100 of 100 HP, with RoleKind 0, a name and a guild; J14
    /// uses it for a bystander of guild 8.
    /// </summary>
    static JsonObject Spawn(long uid, int x, string name, int guild) => new JsonObject
    {
        ["Uid"] = uid, ["Location"] = new JsonObject { ["X"] = x, ["Y"] = 6 }, ["Hp"] = 100, ["MaxHp"] = 100,
        ["BattleKind"] = new JsonObject { ["RoleKind"] = 0, ["RoleName"] = name, ["GuildId"] = guild },
    };
    // 把 10001 设为会长：打开玩法里的沙巴行会页，再回到战斗页
    const string Leader = "click stateUI/bottomUI/missionBtn\nwait 0.3\nclick uiGroup/GamePlay/pageBg/btnGroup/#6\nwait 0.5\nclick stateUI/bottomUI/battleBtn\nwait 0.3\n";

    [Fact]
    public void J10_BattleDropsExpLevelUpAutoSellAndDeathReturn()
    {
        // Prefs turn on auto-selling potions for role 10001, so the two dropped small potions go
        // out at once as UsedItem with UseType 2. The lambda makes entering a map also report
        // 10001 dead, killed by 30001. The first Travel(2, 0) picks the dangerous tab's first map.
        var (client, server) = Play.Run("answers-battle.json", In + $"show stateUI\nshow {Battle}textLayOut\nshow WorldSpaceCanvas\nclick stateUI/bottomUI/mapBtn\nwait 0.3\n"
            + Travel(2, 0) + "wait 0.5\nshow Canvas",
            a => Notify(a, "GameInstanceEnterMap").Add(JsonNode.Parse("{\"id\":\"BattleDataNotify\",\"body\":{\"DeadRoles\":[{\"RoleUid\":10001,\"Belong\":30001}]}}")),
            Play.Prefs("{\"10001auto_sellDrug\":\"True\"}"));
        var start = Shown(client, 1);
        Assert.Contains("topUI/name/val: 战士  Lv.46", start);
        // Lv.46 with 30 exp shows that the 80 shared exp lifted the role from 45 to 46 and left 30
        // in the new level.
        Assert.Contains("expBar/exp: 30 / 211600", start);
        Assert.Contains("gold/val: 5020", start);
        Assert.Contains(": 金币* 20  被发现", Shown(client, 2));
        Assert.Contains(": 小血瓶* 2  被发现", Shown(client, 2));
        // Split in two because other fields sit between Count and UseType in the JSON.
        Assert.Contains("[logic] UsedItem {\"List\":[{\"ItemId\":31,\"ItemUUID\":0,\"Count\":2,", server);
        Assert.Contains("\"UseType\":2}", server);
        Assert.Contains("#3/roleName: <color=red>战士</color>", Shown(client, 3));   // 角色信息刷新：红名
        // 危险地图里死亡：回到上次的安全地图；安全地图里死亡：复活倒计时
        Assert.Equal(new[] { "[logic] GameInstanceEnterMap {\"CnfMapId\":8}", "[logic] GameInstanceEnterMap {\"CnfMapId\":1}" }, Sent(server, "GameInstanceEnterMap"));
        var end = Shown(client, 4);
        Assert.Contains("野外地图死亡自动切换上次安全地图", end);
        Assert.Contains("instanceBattlePage/mapName: 新手村", end);
        // Accepts any number of seconds, since the countdown depends on timing.
        Assert.Matches("progressBar/Text: 剩余\\d+秒后复活中...", end);
    }

    [Fact]
    public void J11_TapWalksAroundTheBlockOneStepAtATime()
    {
        // (6,5) 是 block，(5,5) 是自己：都不走；点 (8,5)：绕路三步，每步等服务器回新位置（替身总回 (6,6)）
        var (_, server) = Play.Run("answers-battle.json", In + "click WorldSpaceCanvas/eventLayer 6.5 -4.5\nclick WorldSpaceCanvas/eventLayer 5.5 -4.5\nwait 0.3\n"
            + "click WorldSpaceCanvas/eventLayer 8.5 -4.5\nwait 2");
        Assert.Equal(new[] { "{\"X\":1,\"Y\":1}", "{\"X\":1,\"Y\":-1}", "{\"X\":2,\"Y\":-1}" },
            Sent(server, "MoveStick").Select(l => l.Substring("[logic] MoveStick ".Length)));
    }

    [Fact]
    public void J12_SelectMonsterAndForceSelectPlayerInPkMap()
    {
        // In the village, child #4 of WorldSpaceCanvas is 20002 and is selected at once. In the
        // dangerous map it is player 30001, which needs the force prompt and Yes. Hence two
        // SelectTarget lines.
        var (client, server) = Play.Run("answers-battle.json", In + "click WorldSpaceCanvas/#4\nwait 0.3\nshow Canvas\nclick stateUI/bottomUI/mapBtn\nwait 0.3\n"
            + Travel(2, 0) + "click WorldSpaceCanvas/#4\nwait 0.3\nshow tipPage\n" + Yes);
        Assert.Contains("目标选取成功", Shown(client, 1));
        Assert.Contains("是否选择恶人为强制目标？", Shown(client, 2));
        Assert.Equal(new[] { "[logic] SelectTarget {\"TargetUid\":20002}", "[logic] SelectTarget {\"TargetUid\":30001}" }, Sent(server, "SelectTarget"));
    }

    [Fact]
    public void J13_PotionFromTheBarAndAutomaticHpPotionAtTheHpThreshold()
    {
        // 药栏第一格放小血瓶（31）；血量阈值 0.9、蓝量阈值 0.1。背包另有中血瓶、中魔瓶（排在小的前面）。启动 10 秒后选鹿 → 角色放技能剩 4 蓝（8%）→ 只喝一瓶魔瓶；
        // 鹿打掉 40 血（60%）→ 只自动喝一瓶血瓶（按物品 uid）→ 回满；再从药栏喝（按配置 id）
        var (client, server) = Play.Run("answers-battle.json", In + $"wait 5\nshow {Battle}drugList\nclick WorldSpaceCanvas/#4\nwait 1\n"
            + $"click {Battle}drugList/Viewport/Content/itemSlot\nwait 0.5\nshow WorldSpaceCanvas", a =>
            {
                var bag = a["Login"]["response"]["Info"]["Package"]["Items"].AsArray();
                bag.Add(JsonNode.Parse("{\"ItemId\":33,\"ItemUUID\":3301,\"Count\":1,\"ItemType\":\"ItemTypeDRUG\"}"));
                bag.Add(JsonNode.Parse("{\"ItemId\":34,\"ItemUUID\":3401,\"Count\":1,\"ItemType\":\"ItemTypeDRUG\"}"));
                a["SelectTarget"]["notify"][0]["body"]["ListOfDmg"].AsArray().Add(JsonNode.Parse("{\"Attacker\":10001,\"UseSkill\":1,\"MaxHp\":100,\"CostMp\":46,\"AttackerMp\":4,\"TargetDmg\":[]}"));
            }, Play.Prefs("{\"DrugSetting0\":\"31\",\"hpBarValStore\":\"0.9\",\"mpBarValStore\":\"0.1\"}"));
        Assert.Contains("drugList/Viewport/Content/itemSlot(Clone)/name: 小血瓶", client);
        // The automatic drinks send item uids 3401 then 3301; the bar click sends the configured
        // id 31.
        Assert.Equal(new[] { "[logic] BattleQuickDrug {\"ItemUid\":3401}", "[logic] BattleQuickDrug {\"ItemUid\":3301}", "[logic] BattleQuickDrug {\"ItemUid\":31}" }, Sent(server, "BattleQuickDrug"));
        // The second dump is the final WorldSpaceCanvas, where HP is back to 100/100 after the
        // potions.
        Assert.Contains("#3/hp/Text: 100/100", Shown(client, 2));
    }

    [Fact]
    public void J14_PkAutoTargetModeAndBossOwnership()
    {
        // 世界 BOSS 地图：BOSS 归自己时提示；红名模式 5 秒内自动选中红名的恶人（跳过排在前面的白名路人）；之后的通知清了归属，强制归属找不到目标
        var (client, server) = Play.Run("answers-battle.json", In + "click stateUI/bottomUI/mapBtn\nwait 0.3\n" + Travel(4, 0)
            + $"show {Battle}huanggong\nclick {Battle}huanggong\n{Fly}click {Battle}btnList/btn2\n{Fly}wait 5.3\nshow Canvas\nclick {Battle}huanggong\nwait 0.2\nshow tipPage\n" + Yes + Fly,
            a => a["GameInstanceEnterMap"]["notify"][0]["body"]["RoleList"].AsArray().Insert(1, Spawn(30002, 3, "路人", 8)));
        // Dumps in order: 1 is huanggong, 2 and 3 come after each Fly, 4 after the 5.3 second
        // wait, and 5 is the force-ownership prompt.
        Assert.Contains("huanggong/Text: 攻击归属", Shown(client, 1));
        Assert.Contains("是否强制BOSS归属？", Shown(client, 5));
        foreach (var msg in new[] { "BOSS已归属你了", "开始自动选择红名玩家作为攻击目标", "已自动攻击恶人", "目标不存在" })
            Assert.Contains(msg, client);
        // There is only one SelectTarget, the automatic pick of 30001; forcing ownership finds no
        // target and sends nothing.
        Assert.Equal(new[] { "[logic] SelectTarget {\"TargetUid\":30001}" }, Sent(server, "SelectTarget"));
    }

    [Fact]
    public void J15_SiegeSignUpNeedsTheLeaderAndTheHeadItem()
    {
        // 背包里没有头像；查看报名时服务器送来一个头像
        var (client, server) = Play.Run("answers-battle.json", In + "click stateUI/bottomUI/mapBtn\nwait 0.3\n" + Travel(2, 3)
            + $"show {Battle}huanggong\nclick {Battle}huanggong\nwait 0.2\nclick {Battle}guilder/confirmBtn\n{Fly}" + Leader
            + $"click {Battle}guilder/confirmBtn\n{Fly}click {Battle}guilder/lookBtn\nwait 0.3\nshow {Battle}guilder\nclick {Battle}guilder/confirmBtn\nwait 0.2\n" + Yes + Fly,
            a =>
            {
                var bag = a["Login"]["response"]["Info"]["Package"]["Items"].AsArray();
                bag.Remove(bag.First(i => (int)i["ItemId"] == 487));
                Notify(a, "GuildLookGongCheng").Add(JsonNode.Parse("{\"id\":\"ItemChangeNotify\",\"body\":{\"List\":[{\"ItemId\":487,\"ItemUUID\":487,\"Count\":1,\"ItemType\":\"ItemTypeDRUG\",\"ChangeType\":\"Add\"}]}}"));
            });
        Assert.Contains("huanggong/Text: 沙城使者", Shown(client, 1));
        var page = Shown(client, 4);
        // Tabs and color tags are matched verbatim.
        Assert.Contains("<color=yellow>沙城</color> 行会\t\t\t  <color=green>25</color>人", page);
        Assert.Contains("guilder/slot/itemSlot(Clone)/name: 头像", page);
        Assert.Contains("非会长无法提交", Shown(client, 2));
        Assert.Contains("你没有头像可以提交", Shown(client, 3));
        Assert.Contains("提交成功,请等待周六8-10点的战斗吧", Shown(client, 5));
        Assert.Single(Sent(server, "GuildJoinGongCheng"));
    }

    [Fact]
    public void J16_SneakAttackNeedsTheLeaderAndTwentyMembers()
    {
        // 栈道里只有自己一个行会成员；从药栏喝药时又来了 19 个（应答文件里 BattleQuickDrug 之后的通知）；重开页面才重新数人
        var (client, server) = Play.Run("answers-battle.json", In + "click stateUI/bottomUI/mapBtn\nwait 0.3\n" + Travel(1, 13)
            + $"show {Battle}huanggong\nclick {Battle}huanggong\nwait 0.2\nshow {Battle}touxi\nclick {Battle}touxi/confirmBtn\n{Fly}" + Leader
            + $"click {Battle}touxi/confirmBtn\n{Fly}click {Battle}drugList/Viewport/Content/itemSlot\nwait 0.3\n"
            + $"click {Battle}touxi/closeBtn\nclick {Battle}huanggong\nwait 0.2\nshow {Battle}touxi\nclick {Battle}touxi/confirmBtn\nwait 0.2\n"
            + Yes + $"show {Battle}touxi", data: Play.Prefs("{\"DrugSetting0\":\"31\"}"));
        Assert.Contains("huanggong/Text: 暗道偷袭", Shown(client, 1));
        Assert.Contains("peopleCnt: 栈道本行会人员数量1人", Shown(client, 2));
        Assert.Contains("不是会长没有操作权限", Shown(client, 3));
        // The leading quote mark is part of the expected text.
        Assert.Contains("'人数不足20人，去送吗？", Shown(client, 4));
        Assert.Contains("peopleCnt: 栈道本行会人员数量20人", Shown(client, 5));
        Assert.Single(Sent(server, "GuildTouxiShaBaKe"));
        Assert.DoesNotContain("peopleCnt", Shown(client, 6));   // 成功后页面关闭
    }

    [Fact]
    public void J17_TravelToADangerousMap()
    {
        // 点当前地图（新手村）什么也不做；去尸王殿（危险）
        var (client, server) = Play.Run("answers-battle.json", In + $"click stateUI/bottomUI/mapBtn\nwait 0.3\nclick {Map}outSide/view/Content/#0\nwait 0.3\n"
            + Travel(2, 0) + $"show uiGroup/battlePage");
        Assert.Equal(new[] { "[logic] GameInstanceEnterMap {\"CnfMapId\":8}" }, Sent(server, "GameInstanceEnterMap"));
        Assert.Contains("instanceBattlePage/mapName: 尸王殿", client);
        Assert.Contains("mapType/Text: 危险", client);
    }

    [Fact]
    public void J18_TownLevelGateAndServiceTabs()
    {
        // 44 级：魔龙城（45 级）进不去；苍月岛（40 级）有商店、仓库、神秘人
        var (client, server) = Play.Run("answers-battle.json", In + Open(7) + "show Canvas\n" + $"click {Map}mainTown/view/Content/#5\nwait 0.5\nshow {Town}btnGroup",
            a => { a["Login"]["response"]["Info"]["Level"] = 44; a["Login"]["response"]["Info"]["CurExp"] = 0; });
        Assert.Contains("等于不足 45", Shown(client, 1));
        Assert.Equal(new[] { "[logic] ShopData {\"TownId\":6}" }, Sent(server, "ShopData"));
        // Collects every /Text label in the tab dump, in order: exactly three tabs, in this order.
        Assert.Equal(new[] { "商店", "仓库", "神秘人" }, Regex.Matches(Shown(client, 2), "/Text: (.+)").Select(m => m.Groups[1].Value.Trim()));
    }

    [Fact]
    public void J19_ShopSellsWhatTheMoneyAffords()
    {
        // 5020 金币买 2000 一个的小血瓶：最多 2 个；20 黑铁矿买 6 个一份的大血瓶：最多 3 份；100 元宝买不起 500 一个的
        const string Buy = "click itemShow/view/Viewport/Content/cell/btnGroup/child0\nwait 0.3\ntype countPage/page/num 9\nclick countPage/page/btn\nwait 0.3\n";
        string Row(int i) => $"click {Town}contentView/shopList/view/con/#{i}\nwait 0.3\n";
        var (client, server) = Play.Run("answers-battle.json", In + Open(7) + Row(0) + Buy + Row(2) + Buy + Row(1)
            + "click itemShow/view/Viewport/Content/cell/btnGroup/child0\nwait 0.2\nshow Canvas");
        Assert.Equal(new[] { "[logic] BuyShopItem {\"CnfId\":1,\"Count\":2}", "[logic] BuyShopItem {\"CnfId\":3,\"Count\":3}" }, Sent(server, "BuyShopItem"));
        // Row 1 costs ingots the role lacks, so its click sends no BuyShopItem and floats this
        // message instead.
        Assert.Contains("货币不足，无法购买", client);
    }

    [Fact]
    public void J20_WarehouseStoresAndTakesBack()
    {
        const string Page = Town + "contentView/storagePage/";
        // Dumps: 1 is the bag; 2 the storage before storing; 3 the storage after storing the bag's
        // first slot; 4 the storage after taking its first slot back.
        var (client, server) = Play.Run("answers-battle.json", In + Open(7) + $"click {Town}btnGroup/Viewport/Content/#1\nwait 0.3\nshow {Page}package\nshow {Page}storage\n"
            + $"click {Page}package/Viewport/Content/child0/itemSlot\nwait 0.3\nshow {Page}storage\nclick {Page}storage/Viewport/Content/child0/itemSlot\nwait 0.3\nshow {Page}storage");
        Assert.Contains("package/Viewport/Content/child0/itemSlot(Clone)/name: 头像", Shown(client, 1));
        Assert.DoesNotContain("15级装备1", Shown(client, 1));   // 装备不能存
        // Storage already holds 中血瓶 from the answers before anything is stored.
        Assert.Contains("storage/Viewport/Content/child0/itemSlot(Clone)/name: 中血瓶", Shown(client, 2));
        Assert.Contains("[logic] InsertItemToStorage {\"ItemUid\":487}", server);
        // The stored head item now sits in the storage's first slot, which the next click takes
        // back out.
        Assert.Contains("child0/itemSlot(Clone)/name: 头像", Shown(client, 3));
        Assert.Contains("[logic] TakeItemFormStorage {\"ItemUid\":487}", server);
        Assert.DoesNotContain("头像", Shown(client, 4));
    }

    [Fact]
    public void J21_StrengthenASlotShowsTheCostOfTheNextLevel()
    {
        // The first strengthen click has no slot chosen; after that the weapon is picked and
        // strengthened once.
        const string Page = Town + "contentView/strength/", All = Town + "contentView/strength";
        var (client, server) = Play.Run("answers-battle.json", In + Open(7) + $"click {Town}btnGroup/Viewport/Content/#2\nwait 0.3\nclick {Page}bg/strengthBtn\nwait 0.2\nshow Canvas\n"
            + $"click {Page}weapon\nwait 0.2\nshow {All}\nclick {Page}bg/strengthBtn\nwait 0.3\nshow {All}");
        Assert.Contains("请先选择格子", Shown(client, 1));
        var first = Shown(client, 2);
        // At level 0 the weapon costs 5 black iron and 5000 gold; after +1 the cost becomes 10 and
        // 1万, shown for 10000.
        Assert.Contains("needItem/itemSlot(Clone)/count: 5", first);
        Assert.Contains("needItem/itemSlot(Clone)/name: 黑铁矿", first);
        Assert.Contains("bg/itemDesc: 需求金币数5000", first);
        Assert.Equal(new[] { "[logic] StrengthEquipSlot {\"Index\":\"Weapon\"}" }, Sent(server, "StrengthEquipSlot"));
        var next = Shown(client, 3);
        Assert.Contains("weapon/level: +1", next);
        Assert.Contains("needItem/itemSlot(Clone)/count: 10", next);
        Assert.Contains("bg/itemDesc: 需求金币数1万", next);
        Assert.Contains("percentAttribute: 部位全属性增加1%", next);
    }

    [Fact]
    public void J22_RefineAWornItem()
    {
        const string Page = Town + "contentView/equipRefine/";
        // Same tab position #2 as strengthening, but in town 5, where the equipRefine page opens.
        // The worn weapon 10级装备1 is already in the slot in the first dump, and the request names
        // it by item uid 9001.
        var (client, server) = Play.Run("answers-battle.json", In + Open(5) + $"click {Town}btnGroup/Viewport/Content/#2\nwait 0.3\nclick {Page}bg/strengthBtn\nwait 0.2\nshow Canvas\n"
            + $"click {Page}weapon/itemSlot\nclick {Page}bg/strengthBtn\nwait 0.3");
        Assert.Contains("请先选择格子", Shown(client, 1));
        Assert.Contains("needItem/itemSlot(Clone)/name: 金矿", Shown(client, 1));
        Assert.Contains("weapon/itemSlot/name: 10级装备1", Shown(client, 1));
        Assert.Equal(new[] { "[logic] EquipRefine {\"ItemUid\":9001}" }, Sent(server, "EquipRefine"));
    }
}
