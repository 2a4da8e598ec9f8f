/*
 * Runs game rules in process. Play.Scene builds the UI for a given role and returns the canvas,
 * and the helpers read floating messages and top bar texts from it. One test checks how role data
 * is split between bag items and top bar counters. The other checks how a system button stays
 * locked until the role's level reaches the opening level. The engine collection keeps these tests
 * from running in parallel with other tests in it, since ServerData, UIManager and EventManager
 * are reached statically.
 */
using System.Collections.Generic;
using System.Linq;
using LogicSer;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// 进入游戏所依据的规则（J6、J9 及各系统按钮），在进程内跑第一版代码
[Collection("engine")]
public class AccountRulesTests
{
    /// <summary>
    /// Set by each test through Start. Flown reads only its direct children, so messages nested
    /// deeper are not counted.
    /// </summary>
    static Transform canvas;

    static void Start(AccountInfo role) => canvas = Play.Scene(role);

    // 飘出的提示
    static List<string> Flown() =>
        canvas.Cast<Transform>().Where(t => t.name == "floatMsg(Clone)").Select(t => t.GetComponent<Text>().text).ToList();

    /// <summary>
    /// Reads from UIManager.root, not from canvas.
    /// </summary>
    static string Top(string path) => UIManager.root.Find("stateUI/topUI/" + path).GetComponent<Text>().text;

    static Item It(int id, long count, EquipType type, int star = 0) => new Item { ItemId = id, Count = count, ItemType = type, Star = star };

    // 背包里的金币（1）和元宝（2）移到顶栏的计数，其余按装备、星级、编号排序
    [Fact]
    public void SetRoleDataMovesGoldAndIngotOutOfTheBagAndSortsTheRest()
    {
        // The bag holds drug 31, gold 1 with 500, weapon 134 at star 1 and ingot 2 with 30.
        // Afterwards gold and ingot become counters, and only 134 then 31 remain, with the weapon
        // ahead of the drug.
        var role = new AccountInfo { Name = "侠客", Level = 1, Package = new PackageInfo { Items =
        {
            It(31, 3, EquipType.ItemTypeDRUG), It(1, 500, EquipType.ItemTypeRUBBISH),
            It(134, 1, EquipType.ItemTypeWEAPON, 1), It(2, 30, EquipType.ItemTypeRUBBISH),
        } } };
        Start(role);
        Assert.Equal(500, ServerData.goldCnt);
        Assert.Equal(30, ServerData.diamondCnt);
        Assert.Equal(new[] { 134, 31 }, ServerData.GetRoleData().Package.Items.Select(i => i.ItemId));
        Assert.Equal("500", Top("gold/val"));
        Assert.Equal("30", Top("diamond/val"));
        Assert.Equal("侠客  Lv.1 PK值:0", Top("name/val"));
    }

    // 等级不够：按钮加锁（lockDisable 时隐藏），点击只提示解锁条件；升到开放等级时解锁、显示并提示一次
    [Fact]
    public void UnlockGateOpensOnceTheRoleReachesTheLevel()
    {
        var role = new AccountInfo { Name = "侠客", Level = 5, Package = new PackageInfo() };
        Start(role);
        var node = new GameObject("mailBtn").transform;
        bool Locked() => node.Cast<Transform>().Any(c => c.name == "lock" && c.gameObject.activeSelf);

        var check = UIManager.GetInstance().CheckUnlockSystem(node, UIManager.SystemType.MailSys, true);
        Assert.False(node.gameObject.activeSelf);
        Assert.True(Locked());
        // While locked, check returns false and only floats the unlock condition.
        Assert.False(check());
        Assert.Equal(new[] { "等级达到6级后解锁邮件系统" }, Flown());

        role.Level = 6;
        // Two LevelUp events after reaching level 6 still give a single unlock message.
        EventManager.Singleton.Invoke(EType.LevelUp);
        EventManager.Singleton.Invoke(EType.LevelUp);
        Assert.True(node.gameObject.activeSelf);
        Assert.False(Locked());
        Assert.Equal(1, Flown().Count(m => m == "邮件系统已解锁"));
        Assert.True(check());
    }
}
