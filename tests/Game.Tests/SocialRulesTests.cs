/*
 * Runs the chat, store and market components in-process on a scene that Play.Scene builds from a
 * given AccountInfo, and reads the results from UI Text components. It covers message masking,
 * blocking and its saved list, the charge threshold of the daily-gift tab, and the market's local
 * filters. It shares the "engine" collection with the other in-process tests.
 */
using System.Collections.Generic;
using System.Linq;
using LogicSer;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// 聊天、充值商城、交易市场所依据的规则（J47、J50、J51），在进程内跑第一版代码
[Collection("engine")]
public class SocialRulesTests
{
    static void Start(AccountInfo role) => Play.Scene(role);

    /// <summary>
    /// Instantiates a prefab loaded by path.
    /// </summary>
    static Transform Load(string prefab) => Object.Instantiate(ResourcesLoader.LoadPrefab(prefab));

    // 列表中显示的各行在 path 处的文字
    static List<string> Texts(Transform content, string path) =>
        content.Cast<Transform>().Where(c => c.gameObject.activeSelf).Select(c => (path == "" ? c : c.Find(path)).GetComponent<Text>().text).ToList();

    // 收到的消息：含 @ 的整句换成 *；否则去掉数字、空格和 , . # * -，屏蔽词表（etc_p/mask）里的词换成同样多的 *
    [Fact]
    public void ChatMaskingDropsAtLinesAndStripsDigitsAndPunctuation()
    {
        Start(new AccountInfo { Name = "侠客", Level = 35 });
        ChatService.GetInstance().StartServer();
        Assert.Equal("*", ChatService.maskWords("加我@qq", out var illegal));
        Assert.True(illegal);
        // Spaces, the comma, the digits and "#*-." are removed and nothing is masked, so illegal
        // is false.
        Assert.Equal("收装备QQ出", ChatService.maskWords("收 装备, QQ 12345 #*-.出", out illegal));
        Assert.False(illegal);
        // Once the space is gone, "客服" matches the mask list and becomes "**", and illegal turns
        // true.
        Assert.Equal("找**买号", ChatService.maskWords("找客 服 买号", out illegal));
        Assert.True(illegal);
    }

    // 屏蔽：输入框里的名单存入 PlayerCache；点一行屏蔽该玩家，也存入；被屏蔽的人不再显示
    [Fact]
    public void BlockedPlayersAreHiddenAndTypedListIsKept()
    {
        Start(new AccountInfo { Name = "侠客", Level = 35 });
        var page = Load("chat/chat").GetComponent<ChatPage>();
        var content = page.transform.Find("chatList/Viewport/Content");
        var chats = new List<Chat.ResChat>
        {
            new Chat.ResChat { SelfName = "路人甲", Msg = "一" },
            new Chat.ResChat { SelfName = "骗子乙", Msg = "二" },
            new Chat.ResChat { SelfName = "好人丙", Msg = "三" },
        };
        var ban = Utils.Find<InputField>(page.transform, "input_ban");
        ban.text = "骗子乙";
        // Setting text does not fire onEndEdit, so it is invoked by hand to save the ban list.
        ban.onEndEdit.Invoke(ban.text);
        page.Show(chats);
        // Each row's text ends with the one-character message, so the last character names the
        // row.
        Assert.Equal(new[] { "一", "三" }, Texts(content, "").Select(t => t.Substring(t.Length - 1)));
        Assert.Equal("骗子乙", PlayerCache.RestoreInUnity<string>("屏蔽玩家"));

        // Clicking the first shown row blocks 路人甲 and appends him to the saved list after a comma.
        EngineHost.Click(content.GetChild(0));
        page.Show(chats);
        Assert.Equal(new[] { "三" }, Texts(content, "").Select(t => t.Substring(t.Length - 1)));
        Assert.Equal("骗子乙,路人甲", PlayerCache.RestoreInUnity<string>("屏蔽玩家"));
    }

    // 每日限购页签：累计充值满 50000 才显示
    [Fact]
    public void DailyGiftTabNeedsFiftyThousandCharged()
    {
        Start(new AccountInfo { Level = 1, ChargeAmount = 49999 });
        var store = Load("gameStore/gameStore");
        var tab = store.Find("page/btnList/2").gameObject;
        Assert.False(tab.activeSelf);
        store.gameObject.SetActive(false);
        ServerData.GetRoleData().ChargeAmount = 50000;
        // Re-enabling the store makes it check the charged amount again, so the tab now shows.
        store.gameObject.SetActive(true);
        Assert.True(tab.activeSelf);
    }

    // 上架列表的筛选：只列可交易的物品；星级下限、装备/书、名字包含
    [Fact]
    public void MarketFiltersByShopStarTypeAndName()
    {
        Start(new AccountInfo { Level = 35, Package = new PackageInfo { Items = {
            new Item { ItemId = 5, ItemUUID = 1, Count = 1, ItemType = EquipType.ItemTypeBOOK },
            new Item { ItemId = 150, ItemUUID = 2, Count = 1, ItemType = EquipType.ItemTypeWEAPON, Star = 4 },
            new Item { ItemId = 150, ItemUUID = 3, Count = 1, ItemType = EquipType.ItemTypeWEAPON, Star = 2 },
            new Item { ItemId = 3, ItemUUID = 4, Count = 1, ItemType = EquipType.ItemTypeConsume },
        } } });
        var trade = new GameObject("trade").AddComponent<Trade>().transform;
        var rows = trade.Find("ScrollView/Viewport/Content");
        List<string> Listed() => Texts(rows, "itemSlot/itemSlot(Clone)/name");
        var star = Utils.Find<Dropdown>(trade, "ddnStar");
        var type = Utils.Find<Dropdown>(trade, "ddnType");
        // The consumable is left out as not tradable, and equipment is listed before the book.
        Assert.Equal(new[] { "15级装备8", "15级装备8", "技能书5" }, Listed());
        // Star index 2 drops the 2-star weapon but keeps the 4-star one.
        star.value = 2;
        Assert.Equal(new[] { "15级装备8" }, Listed());
        star.value = 0;
        // Type index 2 keeps books, index 1 keeps equipment, and 0 keeps everything.
        type.value = 2;
        Assert.Equal(new[] { "技能书5" }, Listed());
        type.value = 1;
        Assert.Equal(new[] { "15级装备8", "15级装备8" }, Listed());
        type.value = 0;
        // Setting the search text refilters the list by name.
        Utils.Find<InputField>(trade, "idSearch").text = "技能";
        Assert.Equal(new[] { "技能书5" }, Listed());
    }
}
