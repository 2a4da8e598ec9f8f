/*
 * Checks the role-page rules in-process: how entering the game sorts the bag and takes out coins,
 * which equip slots each item type may use, and how a used scroll extends local timers. Most tests
 * call Enter first, which resets the engine and gives ServerData a fresh account before any
 * component reads it. The xUnit collection "engine" keeps this class from running in parallel with
 * other classes in that collection, because they share static engine and ServerData state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LogicSer;
using UnityEngine;
using Xunit;

// 角色页（J23-J29）所依据的规则：背包排序、穿戴位置、使用卷轴后的本地计时
[Collection("engine")]
public class RoleRulesTests
{
    /// <summary>
    /// Builds a bag item; star defaults to 0 and count to 1.
    /// </summary>
    static Item It(int uid, int id, EquipType tp, int star = 0, long count = 1) =>
        new Item { ItemUUID = uid, ItemId = id, ItemType = tp, Star = star, Count = count };

    /// <summary>
    /// Resets the engine and hands ServerData a level-40 account whose package holds exactly the
    /// given items. SetRoleData changes the returned info in place, so callers can assert on the
    /// bag it reorders.
    /// </summary>
    static AccountInfo Enter(params Item[] bag)
    {
        EngineHost.Reset();
        new GameObject("ROOT").AddComponent<TopUI>();
        var info = new AccountInfo { UUID = 7, Level = 40, Package = new PackageInfo { Items = bag.ToList() }, RoleAttribute = new LogicSer.Attribute() };
        ServerData.SetRoleData(info);
        return info;
    }

    // 进入游戏时：金币、元宝从背包移到计数；装备在前，再按星级、物品id从大到小
    [Fact]
    public void BagPutsEquipmentFirstThenStarThenIdAndTakesOutCoins()
    {
        var info = Enter(It(1, 31, EquipType.ItemTypeDRUG, 0, 10), It(2, 134, EquipType.ItemTypeWEAPON),
            It(3, 1, EquipType.ItemTypeRUBBISH, 0, 500), It(4, 125, EquipType.ItemTypeRING, 2),
            It(5, 600, EquipType.ItemTypeSCROLL), It(6, 2, EquipType.ItemTypeRUBBISH, 0, 9), It(7, 143, EquipType.ItemTypeWEAPON, 4),
            It(8, 77, EquipType.ItemTypeMEDAL));
        // Worked case: the weapons 7 (star 4) and 2 (star 0), the ring 4 (star 2) and the medal 8
        // all count as equipment. They sort as 7, 4, then 2 before 8 by id 134 > 77. Next come the
        // scroll 5 (id 600) and the drug 1 (id 31). The two rubbish items with ids 1 and 2 leave
        // the bag.
        Assert.Equal(new long[] { 7, 4, 2, 8, 5, 1 }, info.Package.Items.Select(i => i.ItemUUID));
        // The item with id 1 and count 500 became the gold count, and the item with id 2 and count
        // 9 became the diamond count.
        Assert.Equal(500, ServerData.goldCnt);
        Assert.Equal(9, ServerData.diamondCnt);
    }

    // 戒指、手镯可戴左右两处；马牌占勋章位，魔血石占宝石位；没有位置的返回空（“无法穿戴该物品”）
    [Fact]
    public void WearingIndexGivesBothHandsForRingsAndBracelets()
    {
        EngineHost.Reset();
        var go = new GameObject("package");
        // Adding the component to an inactive object holds back Awake and OnEnable, so only
        // getItemWearingIndex is exercised.
        go.SetActive(false);
        var pack = go.AddComponent<RolePackage>();
        List<EquipIndex> At(EquipType tp) => pack.getItemWearingIndex(new Item { ItemType = tp });
        Assert.Equal(new[] { EquipIndex.RingOne, EquipIndex.RingTwo }, At(EquipType.ItemTypeRING));
        Assert.Equal(new[] { EquipIndex.HandOne, EquipIndex.HandTwo }, At(EquipType.ItemTypeHAND));
        Assert.Equal(new[] { EquipIndex.Cloth }, At(EquipType.ItemTypeCLOTHWOMAN));
        Assert.Equal(new[] { EquipIndex.Medal }, At(EquipType.ItemTypeHorseMedal));
        Assert.Equal(new[] { EquipIndex.Jewel }, At(EquipType.ItemTypeRecoverRock));
        Assert.Equal(new[] { EquipIndex.FashionWeapon }, At(EquipType.ItemTypeFashionWeapon));
        // A type with no slot gives an empty list, not null.
        Assert.Empty(At(EquipType.ItemTypeCOMBINE));
    }

    // 使用后本地计时：多倍经验卷（108，每张 3600 秒，倍率变了从现在重算）、月卡（105，过期从现在起加 30 天）、边框券（600，"1#7"：7 小时）
    [Fact]
    public void UseItemFlashExtendsDoubleExpMonthCardAndFashion()
    {
        var info = Enter();
        var go = new GameObject("package");
        go.SetActive(false);
        var pack = go.AddComponent<RolePackage>();
        // UseItemFlash is non-public, so it is reached by reflection; it takes the used item and a
        // long count.
        var use = typeof(RolePackage).GetMethod("UseItemFlash", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
        void Use(int id, long n) => use.Invoke(pack, new object[] { It(0, id, EquipType.ItemTypeSCROLL), n });
        long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();

        info.ExpRateNum = 3; info.LeftDoubleTime = now + 50000;
        // The rate changes from 3 to 2, so the 50000 s left are dropped and the timer restarts
        // from now with 2 × 3600 = 7200 s.
        Use(108, 2);
        Assert.Equal(2, info.ExpRateNum);
        Assert.InRange(info.LeftDoubleTime - now, 7200, 7202);
        // The rate is unchanged, so one more scroll adds 3600 s, giving 10800. The +2 upper bounds
        // allow for seconds passing during the test.
        Use(108, 1);
        Assert.InRange(info.LeftDoubleTime - now, 10800, 10802);

        info.MonthCardSecLeft = now - 100;
        // The card had expired 100 s ago, so 30 days count from now rather than from the old end.
        Use(105, 1);
        Assert.True(info.MonthCardUser);
        Assert.InRange(info.MonthCardSecLeft - now, 30 * 86400, 30 * 86400 + 2);
        // On a live card two more add 60 days, giving 90.
        Use(105, 2);
        Assert.InRange(info.MonthCardSecLeft - now, 90 * 86400, 90 * 86400 + 2);

        Use(600, 1);
        // A second coupon for the same frame extends that entry instead of adding one: 7 + 7 = 14
        // hours.
        Use(600, 1);
        var f = Assert.Single(info.FashionList);
        Assert.Equal(1, f.FId);
        Assert.InRange(f.EndTime - now, 14 * 3600, 14 * 3600 + 2);

        // The same id 108 used as a drug leaves the double-exp time unchanged, so the timer
        // depends on the item type and not only on the id.
        use.Invoke(pack, new object[] { It(0, 108, EquipType.ItemTypeDRUG), 5L });
        Assert.InRange(info.LeftDoubleTime - now, 10800, 10802);
    }

    // 技能未满 3 级：显示修炼进度，即使有下一级也不显示升级按钮（火球术暂作 1 级）
    [Fact]
    public void SkillBelowLevelThreeShowsProgressWithoutUpgrade()
    {
        Enter();
        var magic = 2.GetConfigById<PlanTable.Magic>();
        // The config object is shared, so finally puts level 3 back for later tests.
        magic.MagLevel = 1;
        try
        {
            var slot = new GameObject("skillSlot").AddComponent<SkillSlot>();
            slot.Show(new SkillInfo { SkillId = 2, CurExp = 30 });
            Assert.Equal("30/100", Utils.Find<UnityEngine.UI.Text>(slot.transform, "info/progress").text);
            // Below level 3 the upgrade button stays hidden even though a next level exists.
            Assert.False(slot.transform.Find("info/lvup").gameObject.activeSelf);
        }
        finally { magic.MagLevel = 3; }
    }
}
