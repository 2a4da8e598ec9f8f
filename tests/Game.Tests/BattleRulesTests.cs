/*
 * In-process tests of the battle and town rules: path finding around blocked tiles, the arc of a
 * dropped-item icon, levelling from experience, and how item changes update the bag.
 * BattleInstance is driven through its private fields and methods by reflection, and EngineHost
 * resets the engine and steps frames. The ServerData tests first install a role through Start, and
 * then check that same AccountInfo object after each call. The "engine" collection makes xUnit run
 * these tests one after another with the other engine tests, because they share static engine
 * state.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using LogicSer;
using UnityEngine;
using UnityEngine.Tilemaps;
using Xunit;

// 战斗与城镇所依据的规则（J10、J11、J13），在进程内跑第一版代码
[Collection("engine")]
public class BattleRulesTests
{
    /// <summary>
    /// Builds an Item with the given id, count and type. The change type defaults to None and the
    /// uid defaults to 0.
    /// </summary>
    static Item It(int id, long count, EquipType type, ChangeType change = ChangeType.None, long uid = 0) =>
        new Item { ItemId = id, Count = count, ItemType = type, ChangeType = change, ItemUUID = uid };

    /// <summary>
    /// Installs the role with Play.Scene. Later ServerData calls change this same object, which the
    /// asserts then read back.
    /// </summary>
    static void Start(AccountInfo role) => Play.Scene(role);

    // 点地走路的寻路：八方向贪心走，绕开 block 格；走不到（地图外）给 null
    [Fact]
    public void FindPathDetoursAroundBlocksAndGivesUpOffTheMap()
    {
        // Clears engine state before the map prefab is instantiated.
        EngineHost.Reset();
        var map = Object.Instantiate(Resources.Load<GameObject>("worldMap_p/map/新手村"));
        var holder = new GameObject("battle");
        // The holder is deactivated before the component is added, so Unity does not run the
        // component's Awake. The two tilemaps are injected by reflection instead.
        holder.SetActive(false);
        var battle = holder.AddComponent<BattleInstance>();
        var flags = BindingFlags.Instance | BindingFlags.NonPublic;
        // FindPath reads the "ground" tilemap as the walkable map and the "block" tilemap as
        // obstacles.
        typeof(BattleInstance).GetField("curMapInstance", flags).SetValue(battle, Utils.Find<Tilemap>(map, "ground"));
        typeof(BattleInstance).GetField("blockMapInstance", flags).SetValue(battle, Utils.Find<Tilemap>(map, "block"));
        var find = typeof(BattleInstance).GetMethod("FindPath", flags);
        // Calls the private FindPath from a start cell to an end cell and returns its queue, or
        // null when no path is found.
        Queue<Vector2Int> Path(int x0, int y0, int x1, int y1) =>
            (Queue<Vector2Int>)find.Invoke(battle, new object[] { new Vector2Int(x0, y0), new Vector2Int(x1, y1) });

        // (6,-5) 是 block：从 (5,-5) 到 (8,-5) 先斜下绕过去
        Assert.Equal(new[] { new Vector2Int(6, -6), new Vector2Int(7, -5), new Vector2Int(8, -5) }, Path(5, -5, 8, -5));
        // A clear diagonal takes one step per cell. As in the first case, the queue leaves out the
        // start cell and ends on the target.
        Assert.Equal(new[] { new Vector2Int(4, -4), new Vector2Int(3, -3) }, Path(5, -5, 3, -3));
        // (20,-5) lies off the map, so FindPath returns null rather than a partial path.
        Assert.Null(Path(5, -5, 20, -5));
    }

    // 掉落的图标从怪物处沿弧线飞向拾取者（半程时高出两端）
    [Fact]
    public void DropIconFliesInAnArcFromTheMonsterToTheLooter()
    {
        Start(new AccountInfo { UUID = 1, Level = 1, Package = new PackageInfo() });
        var battle = new GameObject("battle").AddComponent<BattleInstance>();
        var flags = BindingFlags.Instance | BindingFlags.NonPublic;
        // An empty FlyPool is given, so DropFunc has no pooled transform. The icon checked below
        // is taken as the newest child of the UI manager.
        typeof(BattleInstance).GetField("FlyPool", flags).SetValue(battle, new Queue<Transform>());
        // One drug item (id 31) is dropped from the origin towards (10,0,0).
        typeof(BattleInstance).GetMethod("DropFunc", flags).Invoke(battle, new object[] { false, new List<Item> { It(31, 1, EquipType.ItemTypeDRUG) }, Vector3.zero, new Vector3(10, 0, 0) });
        var icon = UIManager.GetInstance().transform.Cast<Transform>().Last();
        // Each frame lasts 0.05 s, so the 15 frames below cover 0.75 s. FixedStep is cleared again
        // in the finally block.
        EngineHost.FixedStep = 0.05f;
        try
        {
            float top = 0;
            // top records the highest y seen. Both ends are at y 0, so a value above 2 proves the
            // flight curves upward.
            for (int i = 0; i < 15; i++) { EngineHost.RunFrame(); top = System.Math.Max(top, icon.position.y); }   // 0.5 秒延迟后飞到半程
            Assert.True(top > 2, "最高 " + top);
            // An x between 2 and 8, with the ends at 0 and 10, shows the icon is still in the
            // middle of its flight.
            Assert.InRange(icon.position.x, 2f, 8f);
        }
        finally { EngineHost.FixedStep = null; }
    }

    // 经验按 LvCnf 的 upNeed 逐级升级，余下的留作当前经验；满级（没有下一级配置）不再升级，经验累加
    [Fact]
    public void AddExpLevelsUpAcrossLvCnfAndStopsAtTheTopLevel()
    {
        var role = new AccountInfo { UUID = 1, Level = 1, CurExp = 50, Package = new PackageInfo() };
        Start(role);
        int ups = 0;
        // Counts the LevelUp events raised while exp is added.
        EventManager.Singleton.Add(EType.LevelUp, () => ups++);
        // 50 + 30 = 80 is still below the level-1 need, so there is no level-up and no event.
        ServerData.AddExp(30);
        Assert.Equal((1, 80L, 0), (role.Level, role.CurExp, ups));
        ServerData.AddExp(470);      // 550：升 2 级（100 + 400），余 50
        // Two levels are gained, but ups is 1: one AddExp call raises LevelUp once, however many
        // levels it crosses.
        Assert.Equal((3, 50L, 1), (role.Level, role.CurExp, ups));
        // The exp bar shows the current exp over the upNeed of the new level 3.
        Assert.Equal("50 / 900", UIManager.root.Find("stateUI/expBar/exp").GetComponent<UnityEngine.UI.Text>().text);

        // Level 50 is the last LvCnf entry (ConfigTests finds none for 51), so the huge amount
        // added next raises no level and is all kept as exp.
        role.Level = 50;
        role.CurExp = 0;
        ServerData.AddExp(10000000);
        Assert.Equal((50, 10000000L), (role.Level, role.CurExp));
    }

    // 物品变化：可叠加的按 ItemId 并入原有的，金币进顶栏计数，经验走 AddExp，装备按 uid 加减，叠加物减到 0 时移出背包
    [Fact]
    public void ReadItemChangeMergesStacksCountsMoneyAndRemoves()
    {
        // Starting bag: 100 of item 1, a stack of 5 of item 31 with uid 7, and weapon 134 with uid
        // 8.
        var role = new AccountInfo { UUID = 1, Level = 1, Package = new PackageInfo { Items =
        {
            It(1, 100, EquipType.ItemTypeDRUG), It(31, 5, EquipType.ItemTypeDRUG, uid: 7), It(134, 1, EquipType.ItemTypeWEAPON, uid: 8),
        } } };
        Start(role);
        ServerData.ReadItemChange(new[]
        {
            It(31, 2, EquipType.ItemTypeDRUG, ChangeType.Add), It(1, 20, EquipType.ItemTypeDRUG, ChangeType.Add),
            It(3, 60, EquipType.ItemTypeDRUG, ChangeType.Add), It(143, 1, EquipType.ItemTypeWEAPON, ChangeType.Add, 9),
            It(32, 4, EquipType.ItemTypeDRUG, ChangeType.Add), It(134, 1, EquipType.ItemTypeWEAPON, ChangeType.Del, 8),
        });
        // Item 1 is gold: 100 + 20 = 120 is shown in goldCnt.
        Assert.Equal(120, ServerData.goldCnt);
        Assert.True(ServerData.CheckItemEnough(1, 120));
        // Item 3 is not kept as a stack. Its 60 goes into CurExp through AddExp.
        Assert.Equal(60, role.CurExp);
        // The 2 added to item 31 merge into the stack of 5.
        Assert.Equal(7, ServerData.GetItemCountByItemId(31));
        // The merged stack keeps uid 7, weapon uid 8 is gone, and weapon 143 arrives with uid 9.
        // Item 32 is filtered out because its uid is 0.
        Assert.Equal(new long[] { 7, 9 }, role.Package.Items.Where(i => i.ItemId != 32).Select(i => i.ItemUUID).OrderBy(u => u));
        // Deleting all 7 of item 31 brings that stack to 0, while item 32 only drops from 4 to 3.
        ServerData.ReadItemChange(new[] { It(31, 7, EquipType.ItemTypeDRUG, ChangeType.Del), It(32, 1, EquipType.ItemTypeDRUG, ChangeType.Del) });
        // Item 31 is removed from the bag entirely, so only 143 and 32 remain.
        Assert.Equal(new[] { 143, 32 }, role.Package.Items.Select(i => i.ItemId).OrderByDescending(i => i));
        Assert.Equal(3, ServerData.GetItemCountByItemId(32));
    }
}
