/*
 * Lets the player fill three combine slots with equipment from the package, shows the gold cost
 * and sends a combine request to the server. Awake wires each slot button to open the picker
 * (OpenCombineEquipList), whose item buttons call back into that slot's handler to record the
 * choice. The two static dictionaries are the state these callbacks share: combineList holds the
 * chosen items and slotIndexMap records which slot holds which item. The combine button sends only
 * when all three slots are filled with items of one ItemId.
 */
using System.Collections.Generic;
using System.Linq;
using LogicSer;
using PlanTable;
using Item = LogicSer.Item;
using UnityEngine;
using UnityEngine.UI;

public class CombinePage : MonoBehaviour
{
    /// <summary>
    /// Used as a set of chosen items; being static, it is shared by every instance and outlives a
    /// disabled page.
    /// </summary>
    static Dictionary<Item, bool> combineList = new Dictionary<Item, bool>();
    /// <summary>
    /// Lets a slot drop its previous item from combineList when the player picks a replacement.
    /// </summary>
    static Dictionary<Transform, Item> slotIndexMap = new Dictionary<Transform, Item>();

    private Transform equipContent;

    void Awake()
    {
        Transform page = transform.Find("CombineEquipList");
        equipContent = page.Find("EquipList/Viewport/Content");

        // The picker's background closes the picker without choosing anything.
        Extend.Btn(page.Find("bg"), delegate
        {
            page.gameObject.SetActive(false);
        });

        var combineContent = transform.Find("bg/CombineContent");
        // 装备
        List<Transform> combineSlots = new List<Transform>()
        {
            combineContent.Find("Slot1"),
            combineContent.Find("Slot2"),
            combineContent.Find("Slot3")
        };
        // 消耗
        Text goldTextCount = combineContent.Find<Text>("NeedGold/Text");


        foreach (Transform node in combineSlots)
        {
            Extend.Btn(node, delegate
            {
                OpenCombineEquipList(e =>
                {
                    Item oldE = slotIndexMap.GetValue(node);
                    // Without this removal, a replaced item would stay counted in combineList and
                    // the three-item check would never pass.
                    if (oldE != null)
                    {
                        combineList.Remove(oldE);
                    }

                    slotIndexMap[node] = e;
                    combineList[e] = true;

                    // Each slot builds its item display once and reuses it on later picks.
                    var itemSlot = node.Find("itemSlot");
                    if (itemSlot == null)
                    {
                        itemSlot = Instantiate(ResourcesLoader.getItemSlotPrefab(), node);
                        itemSlot.name = "itemSlot";
                    }
                    itemSlot.GetComponent<ItemSlot>().Show(e);

                    var itemIds = new Dictionary<int, bool>();
                    var itemUids = new Dictionary<long, bool>();
                    foreach (var kv in combineList)
                    {
                        itemIds[kv.Key.ItemId] = true;
                        itemUids[kv.Key.ItemUUID] = true;
                    }

                    // The cost shows only when every chosen item shares one ItemId: ids 101 and
                    // 101 leave one key and show that config's Money, while 101 and 102 leave two
                    // keys and show "????".
                    if (itemIds.Count != 1)
                    {
                        goldTextCount.text = "????";
                        return;
                    }

                    var planCnf = ConfigManager.GetInstance().GetCombineCnf(itemIds.Keys.ToArray()[0]);
                    goldTextCount.text = planCnf.Money.ToString();
                });
            });
        }

        Extend.Btn(transform.Find("bg/CombineContent/CombineBtn"), delegate
        {
            // Needs one item per slot, so three entries for three slots. The picker skips items
            // already in combineList, so one item can't fill two slots.
            if (combineList.Count != combineSlots.Count)
            {
                ExtentOfTips.Fly("请放入装备后再合成");
                return;
            }


            var itemIds = new Dictionary<int, bool>();
            // Each chosen item is identified to the server by its ItemUUID, not its ItemId.
            var dicUid = new Dictionary<long, bool>();

            foreach (var kv in combineList)
            {
                itemIds[kv.Key.ItemId] = true;
                dicUid[kv.Key.ItemUUID] = true;
            }

            if (itemIds.Count != 1)
            {
                ExtentOfTips.Fly("装备放入不合规");
                return;
            }

            LogicService.GetInstance().net.SendAndListen<ReqEquipCombine, ResEquipCombine>(MsgId.EquipCombine,
                req =>
                {
                    req.CombineData = new CombineData() { ItemUidMap = dicUid };
                },
                res =>
                {
                    // After the server replies, the selection is cleared, the slot displays are
                    // hidden and the cost resets to 0.
                    combineList.Clear();
                    foreach (var combineSlot in combineSlots)
                    {
                        combineSlot.Find("itemSlot")?.gameObject.SetActive(false);
                    }

                    goldTextCount.text = "0";
                });
        });
    }

    /// <summary>
    /// Opens the picker and lists package items that have a combine config and one of the equipment
    /// or card types in the switch, skipping items already chosen.
    /// </summary>
    void OpenCombineEquipList(System.Action<Item> itemAction)
    {
        transform.Find("CombineEquipList").gameObject.SetActive(true);
        // 列出可合成的装备
        List<Item> itemList = ServerData.GetRoleData().Package.Items;

        int preCount = 0;

        var cm = PlanTable.ConfigManager.GetInstance();

        foreach (Item item in itemList)
        {
            if (cm.GetCombineCnf(item.ItemId) == null) continue;
            switch (item.ItemType)
            {
                case ItemType.IdWeapon:
                case ItemType.IdClothes:
                case ItemType.IdRing:
                case ItemType.IdBracelet:
                case ItemType.IdBook:
                case ItemType.IdNecklace:
                case ItemType.IdHelmet:
                case ItemType.IdEarring:
                case ItemType.IdBelt:
                case ItemType.IdShoes:
                case ItemType.IdFashionClothes:
                case ItemType.IdFashionWeapon:
                case ItemType.IdFashionHelmet:
                case ItemType.IdCard:
                    if (combineList.ContainsKey(item)) continue;
                    // The returned count is passed back in on the next call, so rows are placed
                    // one after another across the loop.
                    preCount = UtilsExtend.ReloadViewListWithOldChild(equipContent, preCount,
                    ResourcesLoader.getItemSlotPrefab(),
                    delegate (Transform child)
                    {
                        child.GetComponent<ItemSlot>().Show(item);
                        Extend.Btn(child, delegate
                        {
                            // Reports the pick to the slot that opened the picker, then closes the
                            // picker.
                            itemAction(item);
                            transform.Find("CombineEquipList").gameObject.SetActive(false);
                        });
                    });

                    break;
            }
        }
    }
}
