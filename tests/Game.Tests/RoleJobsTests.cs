using System;
using System.Linq;
using System.Text.Json.Nodes;
using Xunit;

// 角色页的工作（J23-J29），整个程序连同游戏服务器替身一起跑；应答：stubs/GameServer/answers-role.json
public class RoleJobsTests
{
    // 进入游戏，打开角色页（背包在前），关掉离线奖励窗口（机器忙时窗口来得晚，再点一次；关着时点击无效）
    const string Role = Play.Enter + "wait 1\nclick tipPage/window/confirmBtn\nclick stateUI/bottomUI/roleBtn\nwait 1\nclick tipPage/window/confirmBtn\nwait 0.3\n";
    const string Page = "uiGroup/rolePage/page/";
    const string Pack = Page + "package/";
    const string Dialog = "itemShow/view/Viewport/Content/cell/btnGroup/";

    /// <summary>
    /// The callback given to Play.Run edits the canned Login response before the run, and these
    /// helpers reach into it.
    /// </summary>
    static JsonObject Info(JsonObject a) => a["Login"]["response"]["Info"].AsObject();
    static JsonArray Bag(JsonObject a) => Info(a)["Package"]["Items"].AsArray();
    /// <summary>
    /// ItemType goes in by enum name. Star and Count default to 0 and 1.
    /// </summary>
    static JsonObject Item(int uid, int id, string type, int star = 0, int count = 1) =>
        new JsonObject { ["ItemUUID"] = uid, ["ItemId"] = id, ["Count"] = count, ["ItemType"] = type, ["Star"] = star };
    // 第 n 次 show 的输出
    static string Shown(string client, int n) => client.Split("[show ")[n];

    [Fact]
    public void J23_WornEquipmentShowsTimersAndTakesOff()
    {
        long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        var (client, server) = Play.Run("answers-role.json", Role + $@"click {Page}titleBtnGroup/roleBtn
wait 0.5
show {Page}roleWearing
click {Page}roleWearing/weapon/itemSlot
wait 0.5
click {Dialog}child0
wait 0.8
show {Page}roleWearing", a =>
        {
            // Timestamps are absolute seconds. The extra half hour keeps the hour display at 0
            // while the run takes its few seconds: 2 days + 1800 s shows 2天0小时 until 30 minutes
            // pass.
            Info(a)["LeftDoubleTime"] = now + 2 * 86400 + 1800;
            Info(a)["ExpRateNum"] = 2;
            Info(a)["MonthCardSecLeft"] = now + 3 * 86400 + 1800;
            Info(a)["Equip"].AsArray().Add(new JsonObject { ["Index"] = "NeckLace", ["Item"] = Item(53, 9999, "ItemTypeNECKLACE") });
        });
        Assert.Contains("Error: ItemTypeNECKLACE", client);   // 没有配置的装备：记日志、跳过
        var before = Shown(client, 1);
        Assert.Contains("weapon/itemSlot/name: 5级装备1", before);
        Assert.Contains("ring1/itemSlot/name: 5级装备6", before);
        Assert.DoesNotContain("necklace", before);
        Assert.Contains("time: 2倍剩余:2天0小时", before);
        Assert.Contains("monthCardTime: 月卡剩余:3天0小时", before);
        // The request has more fields after Type, so only the prefix is matched.
        Assert.Contains("[logic] EquipItem {\"ItemUid\":1,\"Type\":2,", server);
        var after = Shown(client, 2);
        Assert.DoesNotContain("weapon/itemSlot", after);
        Assert.Contains("ring1/itemSlot/name: 5级装备6", after);
    }

    [Fact]
    public void J24_AttributesShowNameLevelAndBattlePower()
    {
        var (client, _) = Play.Run("answers-role.json", Role + $"click {Page}titleBtnGroup/attributeBtn\nwait 0.5\nshow uiGroup/rolePage/page");
        Assert.DoesNotContain("package/Content", client);   // 属性页签关掉背包
        Assert.Contains("NameBg/Name: 战士", client);
        Assert.Contains("NameBg/Level: 等级:40", client);
        Assert.Contains("NameBg/BattleCnt: 战斗力:1950", client);
        Assert.Contains("攻击力:20-40", client);
        Assert.Contains("世界等级经验加成:0%", client);
    }

    // 背包顺序：15级装备2、15级装备1、5级装备5(手镯)、5级装备6(戒指)、10级装备2(衣服)、赤月装备1×4、10级装备1、11号勋章、青铜边框券、道具114、多倍经验卷、月卡、小血瓶
    [Fact]
    public void J25_BagEquipsToChosenSlotSellsAndUsesItems()
    {
        // Indexes follow the bag order above: #2 is the bracelet to the right hand, #4 the cloth,
        // #12 item 114, #15 the small potion, #13 the exp scroll, and #0 is sold through child0.
        var (client, server) = Play.Run("answers-role.json", Role + $@"click {Pack}Content/#2/itemSlot
wait 0.5
show itemShow
click {Dialog}#2
wait 0.8
click {Pack}Content/#4/itemSlot
wait 0.5
click {Dialog}#1
wait 0.8
click {Pack}Content/#12/itemSlot
wait 0.5
click {Dialog}#1
wait 0.8
show Canvas
click {Pack}Content/#15/itemSlot
wait 0.5
click {Dialog}#0
wait 0.5
click countPage/page/btn
wait 0.5
click tipPage/window/yesBtn
wait 0.8
click {Pack}Content/#13/itemSlot
wait 0.5
click {Dialog}#1
wait 0.8
click countPage/page/btn
wait 0.5
click tipPage/window/yesBtn
wait 0.8
click {Pack}Content/#0/itemSlot
wait 0.5
click {Dialog}child0
wait 0.5
click tipPage/window/yesBtn
wait 0.8
click {Page}titleBtnGroup/roleBtn
wait 0.5
show {Page}roleWearing", a => Bag(a).Add(Item(8, 114, "ItemTypeCOMBINE")));
        Assert.Contains("cell/btnGroup/child0/val: 出售", Shown(client, 1));
        Assert.Contains("cell/btnGroup/#1/val: 左手", Shown(client, 1));
        Assert.Contains("cell/btnGroup/#2/val: 右手", Shown(client, 1));
        Assert.Contains("[logic] EquipItem {\"ItemUid\":4,\"Type\":1,\"Index\":\"HandTwo\"}", server);
        Assert.Contains("[logic] EquipItem {\"ItemUid\":2,\"Type\":1,\"Index\":\"Cloth\"}", server);
        // Item 114 is added as COMBINE, which has no wearing slot.
        Assert.Contains(": 无法穿戴该物品", Shown(client, 2));
        Assert.Contains("[logic] UsedItem {\"List\":[{\"ItemId\":0,\"ItemUUID\":41,\"Count\":10,", server);
        Assert.Contains("\"UseType\":2}", server);
        Assert.Contains("[logic] UsedItem {\"List\":[{\"ItemId\":0,\"ItemUUID\":31,\"Count\":2,", server);
        Assert.Contains("\"UseType\":1}", server);
        Assert.Contains("[logic] UsedItem {\"List\":[{\"ItemId\":0,\"ItemUUID\":22,\"Count\":1,", server);
        Assert.Contains("ring2/itemSlot/name: 5级装备6", Shown(client, 3));
        // The scrolls leave about two hours from the moment of use. If a second has passed by the
        // show, it reads 1小时59分, so either reading passes.
        Assert.Matches("time: 2倍剩余:(1小时59|2小时0)分", Shown(client, 3));
    }

    [Fact]
    public void J26_AutoCombineSendsTriplesThenOneKeyWarnsAndSaysNoneLeft()
    {
        var (client, server) = Play.Run("answers-role.json", Role + $@"click {Pack}btnGroup/sellBtn
wait 0.3
click {Pack}itemSellPage/page/autoCombine
click {Pack}itemSellPage/bg
wait 5.5
click {Pack}btnGroup/onekey
wait 0.5
show tipPage
click tipPage/window/yesBtn
wait 0.5
show Canvas");
        // 4 件赤月装备1：自动合成（每 5 秒，不提示）只送一组 3 件；通知换成雷霆装备1 后，一键合成先提示，再说没有可合成的
        Assert.Contains("[logic] EquipCombineAll {\"CombineMapList\":[{\"ItemUidMap\":{\"11\":true,\"12\":true,\"13\":true}}]}", server);
        // Within the 5.5-second wait, only one round may send.
        Assert.Single(server.Split('\n'), l => l.Contains("EquipCombineAll"));
        Assert.Contains("本提示此次登录只显示一次", Shown(client, 1));
        Assert.Contains(": 没有可以合成的装备了", Shown(client, 2));
        // 服务器先推送物品变化再回答，回答里刷新的背包已是雷霆装备1 和剩下的一件赤月装备1
        var bag = Shown(client, 2).Split('\n').Where(l => l.Contains("package/Content/")).ToArray();
        Assert.Contains(bag, l => l.EndsWith("name: 雷霆装备1"));
        Assert.Single(bag, l => l.EndsWith("name: 赤月装备1"));
    }

    [Fact]
    public void J27_BulkSaleByLevelColourAndMedalAndServerAutoSell()
    {
        var sell = Pack + "itemSellPage/page/";
        // Eleven presses of add set the level shown as 11, which AutoGameOption then carries as
        // Lv.
        var (client, server) = Play.Run("answers-role.json", Role + $@"click {Pack}btnGroup/sellBtn
wait 0.5
click {sell}confirm
wait 0.5
click tipPage/window/yesBtn
wait 0.8
show Canvas
click {Pack}btnGroup/sellBtn
click {sell}btnGroup/1
click {sell}btnGroup/2
click {sell}btnGroup/4
" + string.Concat(System.Linq.Enumerable.Repeat($"click {sell}lvVal/add\n", 11)) + $@"show {sell}lvVal
click {sell}confirm
wait 0.5
click tipPage/window/yesBtn
wait 0.8
click {Pack}btnGroup/sellBtn
click {sell}setAuto
wait 0.5
click tipPage/window/yesBtn
wait 0.8
show Canvas
click {sell}offAuto
wait 0.5
click tipPage/window/yesBtn
wait 0.8
show Canvas", a =>
        {
            // A 4-star weapon and a fashion item are added so the bulk sale can be seen to skip
            // them.
            Bag(a).Add(Item(6, 134, "ItemTypeWEAPON", 4));
            Bag(a).Add(Item(7, 116, "ItemTypeFashionCloth"));
        });
        Assert.Contains(": 没有可以出售的装备", Shown(client, 1));
        Assert.Contains("lvVal: 11        级以下", Shown(client, 2));
        // 10级以下、白绿红：手镯(3星)、衣服(1星)、武器(0星)；不含蓝色戒指、勋章、4星、时装、40级的赤月装备
        Assert.Matches("UsedItem \\{\"List\":\\[\\{[^}]*\"ItemUUID\":4,[^]]*\"ItemUUID\":2,[^]]*\"ItemUUID\":1,[^]]*\\],\"UseType\":2\\}", server);
        Assert.Contains("[logic] AutoGameOption {\"ContainMedal\":false,\"Lv\":11,\"Zero\":true,\"One\":true,\"Two\":false,\"Three\":true}", server);
        // Switching auto-sell off sends every option cleared and Lv 0.
        Assert.Contains("[logic] AutoGameOption {\"ContainMedal\":false,\"Lv\":0,\"Zero\":false,\"One\":false,\"Two\":false,\"Three\":false}", server);
        Assert.Contains(": 设置成功", Shown(client, 3));
        Assert.Contains(": 取消成功", Shown(client, 4));
    }

    [Fact]
    public void J28_DismantleSendsSelectedHighStarItemsAndShowsGain()
    {
        var list = Pack + "equipTakePartPage/equipList/view/con/";
        // Clicks toggle selection. After #0 and #1 are clicked, nothing is selected, and clicking
        // #1 again selects it alone, uid 21.
        var (client, server) = Play.Run("answers-role.json", Role + $@"click {Pack}btnGroup/takePartBtn
wait 0.5
show {list.TrimEnd('/')}
click {list}#0
click {list}#1
click {Pack}equipTakePartPage/btn
wait 0.5
show Canvas
click {list}#1
click {Pack}equipTakePartPage/btn
wait 0.5
click tipPage/window/yesBtn
wait 0.8
show tipPage
show {Pack}Content");
        Assert.Contains("con/#0/name: 15级装备2", Shown(client, 1));
        Assert.Contains("con/#1/name: 15级装备1", Shown(client, 1));
        Assert.DoesNotContain("5级装备5", Shown(client, 1));
        Assert.Contains(": 当前没有选择任何分解物品", Shown(client, 2));
        Assert.Contains("[logic] TakePartEquipRefine {\"ItemUid\":[21]}", server);
        Assert.Contains("msg: 分解获得", Shown(client, 3));
        Assert.Contains("中魔血石", Shown(client, 4));
        Assert.DoesNotContain("15级装备", Shown(client, 4));
    }

    [Fact]
    public void J29_SkillsRemovePlaceLevelUpAndSwitchSet()
    {
        var skill = Page + "skillPage/";
        var (client, server) = Play.Run("answers-role.json", Role + $@"click {Page}titleBtnGroup/skillBtn
wait 0.8
click {skill}posSkillList/#0
wait 0.5
click tipPage/window/yesBtn
wait 0.8
click {skill}skillList/view/Content/#0
click {skill}posSkillList/#1
wait 0.5
click {skill}posSkillList/#1
wait 0.5
click {skill}skillList/view/Content/#0/info/lvup
wait 0.5
show tipPage
click tipPage/window/yesBtn
wait 0.8
click {skill}btnGroup/#0
wait 0.5
show Canvas", a =>
        {
            // Both the current set and the first entry of OnPosSkill are moved to index 1, so they
            // agree.
            Info(a)["PosIndexNumber"] = 1;   // 在第 2 套上
            Info(a)["OnPosSkill"][0]["PosIndexNumber"] = 1;
        });
        Assert.Contains("[logic] SetSkillOnPos {\"Index\":0,\"SkillId\":0,\"Tp\":\"Two\"}", server);
        // The second click on slot #1 must not send the placement again.
        Assert.Single(server.Split('\n'), l => l.Contains("SetSkillOnPos {\"Index\":1,\"SkillId\":2,\"Tp\":\"Two\"}"));
        Assert.Contains("msg: 升级火球术至大火球需要下列道具", Shown(client, 1));
        Assert.Contains("name: 技能书5", Shown(client, 1));
        Assert.Contains("[logic] LevelUpSkill {\"SkillId\":2}", server);
        Assert.Contains(": 升级成功", Shown(client, 2));
        Assert.Contains("skillSlot/info/damageInfo: <color=green>大火球</color> 耗蓝 20 点", Shown(client, 2));
        Assert.Contains("技能伤害44-88", Shown(client, 2));
        Assert.Contains("[logic] SwitchSkillPosIndex {\"TpIndex\":\"One\"}", server);
    }
}
