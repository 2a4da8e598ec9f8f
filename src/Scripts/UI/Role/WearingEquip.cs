/*
 * Shows the role's worn equipment, one image per equipment position, plus the remaining
 * multiplied-experience time and month-card time. Each enable hides every item slot and then fills
 * each position holding a configured item, creating an item slot under the position image when
 * none exists. Clicking a worn item opens an item window whose remove button asks the server to
 * take it off. On reply the item leaves the cached equipment and the panel is redrawn.
 */
using LogicSer;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class WearingEquip : MonoBehaviour
{
    private Text doubleTime;
    private Text monthCard;

    /// <summary>
    /// Maps each equipment position to its image; positions missing from the map are skipped when
    /// drawing.
    /// </summary>
    private Dictionary<EquipIndex, Image> equipIndexMap = new Dictionary<EquipIndex, Image>();

    /// <summary>
    /// Guards the lowercase awake, which Unity does not call; it runs only through closeAll, so the
    /// map is filled once before the first draw.
    /// </summary>
    private bool aw = false;
    private void awake()
    {
        if (aw)
        {
            return;
        }
        aw = true;
        equipIndexMap.Add(EquipIndex.Weapon, transform.Find<Image>("weapon"));
        equipIndexMap.Add(EquipIndex.Cloth, transform.Find<Image>("cloth"));
        equipIndexMap.Add(EquipIndex.Het, transform.Find<Image>("helmat"));
        equipIndexMap.Add(EquipIndex.NeckLace, transform.Find<Image>("necklace"));
        equipIndexMap.Add(EquipIndex.Medal, transform.Find<Image>("medal"));
        equipIndexMap.Add(EquipIndex.HandOne, transform.Find<Image>("hand1"));
        equipIndexMap.Add(EquipIndex.HandTwo, transform.Find<Image>("hand2"));
        equipIndexMap.Add(EquipIndex.RingOne, transform.Find<Image>("ring1"));
        equipIndexMap.Add(EquipIndex.RingTwo, transform.Find<Image>("ring2"));
        equipIndexMap.Add(EquipIndex.Shoes, transform.Find<Image>("shoes"));
        equipIndexMap.Add(EquipIndex.Belt, transform.Find<Image>("blet"));
        equipIndexMap.Add(EquipIndex.Jewel, transform.Find<Image>("baoshi"));
        equipIndexMap.Add(EquipIndex.FashionWeapon, transform.Find<Image>("weapon_fashion"));
        equipIndexMap.Add(EquipIndex.FashionCloth, transform.Find<Image>("cloth_fashion"));
        doubleTime = transform.Find<Text>("time");
        monthCard = transform.Find<Text>("monthCardTime");

        closeAll();
    }

    private void closeItemSlot()
    {
        foreach (var item in equipIndexMap)
        {
            item.Value.transform.AllChild((c) =>
            {
                if (c.GetComponent<ItemSlot>() != null)
                {
                    c.gameObject.SetActive(false);
                    return false;
                }
                return true;
            });
        }
    }

    private void closeAll()
    {
        awake();
        closeItemSlot();
    }

    void OnEnable()
    {
        AccountInfo role = ServerData.GetRoleData();
        // Without loaded role data the panel is left as it was.
        if (role == null)
        {
            return;
        }
        FlashEquip(role.Equip);
        FlashTimeInfo();
    }

    private void FlashTimeInfo()
    {
        AccountInfo role = ServerData.GetRoleData();
        long now = UtilsExtend.CurTimeOfSeconds();
        // Both limits are absolute seconds compared with the current time; for example, a
        // LeftDoubleTime 1000 seconds ahead of now gives 1000, which is shown through GetDay,
        // while zero or less shows none.
        long lastExpTime = role.LeftDoubleTime - now;
        if (lastExpTime > 0)
        {
            doubleTime.text = string.Format("{0}倍剩余:{1}", role.ExpRateNum, (lastExpTime).GetDay());
        }
        else
        {
            doubleTime.text = "多倍剩余:无";
        }
        long lastMonthTime = role.MonthCardSecLeft - now;
        if (lastMonthTime > 0)
        {
            monthCard.text = "月卡剩余:" + lastMonthTime.GetDay();
        }
        else
        {
            monthCard.text = "月卡剩余:无";
        }
    }

    public void FlashEquip(IEnumerable<Equip> equip)
    {
        // Every slot is hidden first so positions without an item stay hidden.
        closeAll();
        foreach (var item in equip)
        {
            if (item.Item == null)
            {
                continue;
            }
            // Items without a config entry are logged by type and skipped.
            if (extendOfConfig.GetConfigById<PlanTable.Item>(item.Item.ItemId) == null)
            {
                Debug.LogError(item.Item.ItemType);
                continue;
            }
            Image equipGo;
            if (!equipIndexMap.TryGetValue(item.Index, out equipGo))
            {
                continue;
            }
            var itemSlotTrans = equipGo.transform.Find("itemSlot");
            // The slot is found by the name itemSlot, so the new instance is renamed to be reused
            // on later draws.
            if (itemSlotTrans == null)
            {
                itemSlotTrans = GameObject.Instantiate(ResourcesLoader.getItemSlotPrefab(), equipGo.transform);
                itemSlotTrans.name = "itemSlot";
            }
            var itemSlot = itemSlotTrans.GetComponent<ItemSlot>();
            itemSlot.SetSize();
            itemSlot.Show(item.Item);
            itemSlot.transform.Btn(() =>
            {
                ItemShowCell window = ItemShow.GetInstance().OpenDialog(new Item[] { item.Item });
                window.setWearing(true);
                window.AddBtnEvent(() =>
                {
                    LogicService.GetInstance().net.SendAndListen<ReqEquipItem, ResEquipItem>(MsgId.EquipItem, req =>
                    {
                        // The request carries the position index, cast from the enum, in ItemUid.
                        req.Type = 2; req.ItemUid = (int)item.Index;
                    }, (retValue) =>
                    {
                        // The reply removes this entry from the cached equipment and reruns
                        // OnEnable to redraw the slots and the time texts.
                        ServerData.GetRoleData().Equip.Remove(item);
                        this.OnEnable();
                    }, true);
                }, "卸下");
            }, true);
        }
    }


}
