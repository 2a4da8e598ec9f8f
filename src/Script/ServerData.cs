/*
 * Holds static client-side game state from the server: account info, mailbox, a separate storage
 * list and running gold and diamond totals. SetRoleData must run first, since most package,
 * equipment, map and experience methods read roleInfo unchecked. Gold and diamond items are pulled
 * out of the package into counters, so lookups, additions and removals special-case their ids.
 * Item types at or above ItemTypeDRUG stack by ItemId, while lower types stay one entry per item
 * and are matched by ItemUUID. Counter or experience changes refresh the top bar.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using LogicSer;

public class ServerData
{
    /// <summary>
    /// Stays null until SetRoleData; guarded readers then return 0, false or null.
    /// </summary>
    private static AccountInfo roleInfo;
    public static List<Mail> mailBox = new List<Mail>();
    public static ResEquipCollectionInfo ResEquipCollectionInfo;

    private static List<Item> storage = new List<Item>();

    public enum DataType
    {
        RoleData,
        PackageData,
        HeroData,
    }

    /// <summary>
    /// 有未读邮件
    /// </summary>
    public static bool HaveNotTakeMail()
    {
        // Returns true as soon as any mail has an untaken reward or is unread; an empty mailbox
        // gives false.
        foreach (var item in mailBox)
        {
            if (!item.TakeReward) //领取奖励
                return true;
            if(!item.Read) //未读
                return true;
        }

        return false;
    }

    /// <summary>
    /// 查找邮件
    /// </summary>
    public static Mail FindMail(string uid)
    {
        foreach (var item in mailBox)
        {
            // Returns the first mail whose id matches, or null.
            if (item.MailId == uid)
                return item;
        }

        return null;
    }

    /// <summary>
    /// 删除邮件
    /// </summary>
    public static void DeleteMail(string uid)
    {
        foreach (var item in mailBox)
        {
            if (item.MailId == uid)
            {
                // Returning right after Remove stops the enumeration of the modified list, so only
                // the first match is deleted.
                mailBox.Remove(item);
                return;
            }
        }
    }

    public static void SetStorageData(Item[] list)
    {
        // Appends to what is already stored rather than replacing it.
        storage.AddRange(list);
    }

    public static List<Item> GetStorage()
    {
        return storage;
    }

    public static bool IsMonthCard()
    {
        if (roleInfo == null)
            return false;
        return roleInfo.MonthCardUser;
    }

    public static void QuitGame()
    {
        // The month-card line is added to the prompt only for month-card users, and the game quits
        // only if the player confirms.
        ExtentOfTips.Confirm("大侠真的不再玩会儿了嘛?\n" + (ServerData.IsMonthCard() ? "您是月卡用户享受离线自动主线战斗权益" : ""), () =>
        {
            UnityEngine.Application.Quit();
        });
    }

    public static void InsertToStorage(Item thing)
    {
        foreach (var it in storage)
        {
            // Stacks into the first stored entry that has a stackable type and the same ItemId;
            // otherwise the thing is appended as its own entry.
            if (it.ItemType >= LogicSer.EquipType.ItemTypeDRUG && it.ItemId == thing.ItemId)
            {
                it.Count += thing.Count;
                return;
            }
        }

        storage.Add(thing);
    }

    public static void DelFormStorage(Item p)
    {
        // Collects at most one match and removes it after the scan, so the list is not changed
        // while being enumerated.
        var find = new List<Item>();
        foreach (var it in storage)
        {
            if (p.ItemUUID == it.ItemUUID)
            {
                find.Add(it);
                break;
            }
        }

        foreach (var it in find)
        {
            storage.Remove(it);
        }
    }

    public static void SetRoleData(AccountInfo info, bool createRole = false)
    {
        roleInfo = info;
        
        //把背包的金币和钻石放到整体
        var list = new List<Item>();
        // cnt counts matching stacks, so the scan stops after any two, whether one coin and one
        // diamond stack or two of either kind.
        int cnt = 0;
        // Reset before summing; each assignment also refreshes the top bar.
        goldCnt = 0;
        diamondCnt = 0;
        foreach (var it in info.Package.Items)
        {
            if (it.ItemId == gameCoinId)
            {
                goldCnt += it.Count;
                list.Add(it);
                cnt++;
            }
            else if (it.ItemId == gameGoldId)
            {
                diamondCnt += it.Count;
                list.Add(it);
                cnt++;
            }
            if (cnt >= 2)
                break;
        }
        
        // Removed after the scan, since removing inside the foreach would break its enumeration.
        foreach (var item in list)
        {
            info.Package.Items.Remove(item);
        }
        
        // Keeps the package sorted by ItemPoint, highest first; AddItemToPackage re-sorts whenever
        // it appends an entry.
        roleInfo.Package.Items = roleInfo.Package.Items.OrderByDescending(c => c.ItemPoint()).ToList();
        UIManager.GetUI<TopUI>(UIManager.UIType.TopUI).FlashTopStateBar();
    }

    public static AccountInfo GetRoleData()
    {
        return roleInfo;
    }

    public static void TakeOffEquip(Equip equip)
    {
        foreach (var e in roleInfo.Equip)
        {
            // Clears the slot's item but keeps the slot entry.
            if (e.Index == equip.Index)
            {
                e.Item = null;
                return;
            }
        }
    }

    public static void SetEquip(Equip equip)
    {
        foreach (var e in roleInfo.Equip)
        {
            if (e.Index == equip.Index)
            {
                e.Item = equip.Item;
                return;
            }
        }

        // When no slot has this Index, the given Equip object becomes a new slot.
        roleInfo.Equip.Add(equip);
    }

    /// <summary>
    /// 玩家的Id
    /// </summary>
    public static long GetRoleUid()
    {
        // Returns 0 when no account is loaded.
        if (roleInfo == null)
            return 0;
        return roleInfo.UUID;
    }

    /// <summary>
    /// 玩家的等级
    /// </summary>
    public static int GetRoleLv()
    {
        if (roleInfo == null)
            return 0;
        return roleInfo.Level;
    }

    /// <summary>
    /// 当前挑战地图
    /// </summary>
    public static int CurMap()
    {
        // Requires SetRoleData to have run, since roleInfo is not checked here.
        return roleInfo.MapId;
    }

    public static void SetMap(int m)
    {
        roleInfo.MapId = m;
    }

    public static List<Item> GetItemListByItemType(LogicSer.EquipType tp)
    {
        // Returns null without an account and an empty list when nothing matches.
        if (roleInfo == null)
            return null;
        var p = roleInfo.Package;
        var list = new List<Item>();
        foreach (var item in p.Items)
        {
            if (item.ItemType == tp)
                list.Add(item);
        }

        return list;
    }
    
    public static List<Item> GetItemByItemId(int itemId)
    {
        if (roleInfo == null)
            return null;
        var p = roleInfo.Package;
        var list = new List<Item>();
        foreach (var item in p.Items)
        {
            if (item.ItemId == itemId)
                list.Add(item);
        }

        return list;
    }

    public static long GetItemCountByItemId(int itemId)
    {
        if (roleInfo == null)
            return 0;
        // Gold and diamonds come from counters; other ids sum every matching stack, e.g. stacks of
        // 5 and 7 give 12.
        if (itemId == gameCoinId)
            return goldCnt;
        if (itemId == gameGoldId)
            return diamondCnt;
        long cnt = 0;
        var p = roleInfo.Package;
        foreach (var item in p.Items)
        {
            if (item.ItemId == itemId)
                cnt += item.Count;
        }
        return cnt;
    }

    public static Item GetEquipByItemUid(long uid)
    {
        if (roleInfo == null)
            return null;
        var p = roleInfo.Package;
        foreach (var item in p.Items)
        {
            // Returns the first package item with this UUID, or null.
            if (item.ItemUUID == uid)
            {
                return item;
            }
        }

        return null;
    }

    
    /// <summary>
    /// 接收物品变化 [增加与减少]
    /// </summary>
    public static void ReadItemChange(IEnumerable<Item> list)
    {
        var add = new List<Item>();
        var del = new List<Item>();
        bool flashDrug = false;
        // The auto-sell setting is read per account, under the uid followed by "auto_sellDrug",
        // e.g. "123auto_sellDrug".
        bool needAutoSell = PlayerCache.RestoreInUnity<bool>(GetRoleUid() + "auto_sellDrug");
        var drugList = new List<Item>();
        foreach (var l in list)
        {
            if (l.ItemType == EquipType.ItemTypeDRUG)
                flashDrug = true;
            if (l.ChangeType == ChangeType.Add)
            {
                if (l.ItemType == EquipType.ItemTypeDRUG)
                {
                    // Only added drug items whose config Shape is 0 are queued, and only while the
                    // setting is on.
                    if (needAutoSell && l.ItemId.GetConfigById<PlanTable.Item>().Shape == 0)
                        drugList.Add(l);
                }
                add.Add(l);
            }
            else if (l.ChangeType == ChangeType.Del)
            {
                del.Add(l);
            }
        }

        // Additions are applied before removals, then one DrugChange event fires if the batch held
        // any drug item.
        AddItemToPackage(add);
        TakeItemFromPackage(del.ToArray());
        if (flashDrug)
            EventManager.Singleton.Invoke(EType.DrugChange);

        if (needAutoSell && drugList.Count > 0)
        {
            // Queued drugs go out in one UsedItem request with UseType 2 after the package is
            // updated.
            LogicService.GetInstance().net.SendDataToServer(MsgId.UsedItem, (LogicSer.ReqUsedItem req) =>
            {
                req.List.AddRange(drugList);
                req.UseType = 2;
            }, false);
        }
    }

    /// <summary>
    /// Every assignment, including each += or -=, refreshes the top bar.
    /// </summary>
    public static long goldCnt
    {
        get
        {
            return gold_;
        }
        set
        {
            gold_ = value;
            UIManager.GetUI<TopUI>(UIManager.UIType.TopUI).FlashTopStateBar();
        }
    }
    
    public static long diamondCnt
    {
        get
        {
            return diamond_;
        }
        set
        {
            diamond_ = value;
            UIManager.GetUI<TopUI>(UIManager.UIType.TopUI).FlashTopStateBar();
        }
    }

    private static long gold_;
    private static long diamond_;
    
    /// <summary>
    /// Ids of the coin, diamond and experience items, which are handled specially instead of being
    /// stored as package stacks.
    /// </summary>
    public static int gameCoinId = 1;
    public static int gameGoldId = 2;
    public static int gameExpId = 3;
    public static void AddItemToPackage(IEnumerable<Item> item)
    {
        var p = roleInfo.Package;
        var top = UIManager.GetUI<TopUI>(UIManager.UIType.TopUI);
        bool flashRow = false;
        foreach (var it in item)
        {
            // Experience items only raise exp and level; nothing is stored.
            if (it.ItemId == gameExpId)
            {
                AddExp(it.Count);
            }
            else if (it.ItemType >= LogicSer.EquipType.ItemTypeDRUG)
            {
                if (it.ItemId == gameCoinId)
                {
                    var source = UIManager.GetInstance().GetComponent<UnityEngine.AudioSource>();
                    ResourcesLoader.GetSound("gold", (UnityEngine.AudioClip a) =>
                    {
                        source.clip = a;
                        source.playOnAwake = false;
                        source.loop = false;
                        source.Play();
                    });
                    goldCnt += it.Count;
                    // goldAdd includes the first gain, while the rate divides by seconds since it;
                    // e.g. 300 gold over 120 seconds shows 150 per minute.
                    goldAdd += it.Count;
                    if (goldTime == 0)
                    {
                        goldTime = UtilsExtend.CurTimeOfSeconds();
                        top.SetGoldRateVal(0);
                    }
                    else if (UtilsExtend.CurTimeOfSeconds() > goldTime)
                    {
                        // Reached only when at least one second has passed since goldTime, so dt
                        // is never zero here.
                        var dt = UtilsExtend.CurTimeOfSeconds() - goldTime;
                        var v = goldAdd * 60d / dt;
                        top.SetGoldRateVal((float) v);
                    }
                }
                else if (it.ItemId == gameGoldId)
                {
                    diamondCnt += it.Count;
                }
                else
                {
                    var find = false;
                    // Merges into the first stack with the same ItemId; only a newly appended
                    // stack triggers re-sorting.
                    foreach (var ii in p.Items)
                    {
                        if (ii.ItemId == it.ItemId)
                        {
                            ii.Count += it.Count;
                            find = true;
                            break;
                        }
                    }

                    if (!find)
                    {
                        p.Items.Add(it);
                        flashRow = true;
                    }
                }
            }
            else
            {
                // Lower item types are always added as separate entries.
                flashRow = true;
                p.Items.Add(it);
            }
        }

        if (flashRow)
        {
            roleInfo.Package.Items = roleInfo.Package.Items.OrderByDescending(c => c.ItemPoint()).ToList();
        }

        // Warns once the package holds 260 or more entries, but does not block the addition.
        if (roleInfo.Package.Items.Count >= 260)
        {
            ExtentOfTips.Fly("您的背包将满，将无法获取物品，请及时清理");
        }
    }

    /// <summary>
    /// Totals since the first recorded gain; a zero timestamp means no gain has been recorded yet.
    /// </summary>
    private static long expAdd;
    private static long firstExpTime;
    private static long goldAdd;
    private static long goldTime;

    public static void AddExp(long exp)
    {
        expAdd += exp;
        var top = UIManager.GetUI<TopUI>(UIManager.UIType.TopUI);
        var flash = false;

        // Mirrors the gold rate: the first gain stamps the time and shows 0.
        if (firstExpTime == 0)
        {
            firstExpTime = UtilsExtend.CurTimeOfSeconds();
            top.SetExpRateVal(0);
        }
        else if (UtilsExtend.CurTimeOfSeconds() > firstExpTime)
        {
            var dt = UtilsExtend.CurTimeOfSeconds() - firstExpTime;
            var v = expAdd * 60d / dt;
            top.SetExpRateVal((float)v);
        }
     
        roleInfo.CurExp += exp;

        // Levels up while exp covers the current level's upNeed; e.g. level 5 needing 100 with 340
        // exp becomes level 6 with 240, then level 7 with 40 if level 6 needs 200.
        while (roleInfo.CurExp >= roleInfo.Level.GetConfigById<PlanTable.LvCnf>().upNeed)
        {
            var cnf = (roleInfo.Level + 1).GetConfigById<PlanTable.LvCnf>();
            // A missing next-level config stops the loop, and surplus exp stays at the last level.
            if (cnf == null)
                break;
            {
                // The level-up sound is requested once per level gained.
                var source = UIManager.GetInstance().GetComponent<UnityEngine.AudioSource>();
                ResourcesLoader.GetSound("lvup", (UnityEngine.AudioClip a) =>
                {
                    source.clip = a;
                    source.playOnAwake = false;
                    source.loop = false;
                    source.Play();
                });
            }
            flash = true;
            roleInfo.CurExp -= roleInfo.Level.GetConfigById<PlanTable.LvCnf>().upNeed;
            roleInfo.Level++;
        }

        if (flash)
        {
            // LevelUp fires once per call, however many levels were gained.
            EventManager.Singleton.Invoke(EType.LevelUp);
        }
        
        UIManager.GetUI<TopUI>(UIManager.UIType.TopUI).FlashTopStateBar();
    }

    public static Item GetItemByName(string name)
    {
        foreach (var it in roleInfo.Package.Items)
        {
            // Returns the first package item whose config Name matches, or null; coins and
            // diamonds are never found because they are kept out of the package.
            var itemCnf = it.ItemId.GetConfigById<PlanTable.Item>();
            if (itemCnf != null && itemCnf.Name == name)
                return it;
        }

        return null;
    }

    /// <summary>
    /// 检查物品是否足够
    /// </summary>
    public static bool CheckItemEnough(int itemId, int count)
    {
        // Goes through GetItemCountByItemId, so gold and diamonds are checked against the
        // counters.
        return GetItemCountByItemId(itemId) >= count;
    }

    /// <summary>
    /// 检查物品是否足够
    /// </summary>
    public static bool CheckItemEnough(long uid, int count)
    {
        var p = roleInfo.Package;
        foreach (var it in p.Items)
        {
            // Checks only the first item with this UUID and returns false when there is none.
            if (it.ItemUUID == uid)
                return it.Count >= count;
        }

        return false;
    }

    public static void TakeItemFromPackage(IEnumerable<Item> list)
    {
        // Forwards to the array overload.
        TakeItemFromPackage(list.ToArray());
    }

    public static void TakeItemFromPackage(params Item[] list)
    {
        var p = roleInfo.Package;
        foreach (var it in list)
        {
            if (it.ItemType >= LogicSer.EquipType.ItemTypeDRUG)
            {
                if (it.ItemId == gameCoinId)
                {
                    // Coins only lower the counter, with the coin sound.
                    goldCnt -= it.Count;
                    var source = UIManager.GetInstance().GetComponent<UnityEngine.AudioSource>();
                    ResourcesLoader.GetSound("gold", (UnityEngine.AudioClip a) =>
                    {
                        source.clip = a;
                        source.playOnAwake = false;
                        source.loop = false;
                        source.Play();
                    });
                    continue;
                }

                if (it.ItemId == gameGoldId)
                {
                    diamondCnt -= it.Count;
                    // Spent diamonds are also added to DiamondUseCnt.
                    roleInfo.DiamondUseCnt += it.Count;
                    continue;
                }

                foreach (var ii in p.Items)
                {
                    if (ii.ItemId == it.ItemId)
                    {
                        // Deducts from the first stack with this ItemId and removes it at zero or
                        // below; the break after Remove ends the enumeration of the changed list.
                        ii.Count -= it.Count;
                        if (ii.Count > 0)
                            break;
                        p.Items.Remove(ii);
                        break;
                    }
                }
            }
            else
            {
                // Non-stackable items are matched by UUID and removed.
                foreach (var ii in p.Items)
                {
                    if (ii.ItemUUID == it.ItemUUID)
                    {
                        p.Items.Remove(ii);
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// 查找装备
    /// </summary>
    /// <param name="tp">装备类型</param>
    /// <returns>没找到会返回数量为0的数组</returns>
    public static Equip[] FindEquipByType(LogicSer.EquipType tp)
    {
        // Returns the equipped slots whose item has the given type, or an empty array when there
        // are none.
        List<Equip> list = new List<Equip>();
        foreach (var e in roleInfo.Equip)
        {
            if (e.Item != null && e.Item.ItemType == tp)
            {
                list.Add(e);
            }
        }

        return list.ToArray();
    }
}
