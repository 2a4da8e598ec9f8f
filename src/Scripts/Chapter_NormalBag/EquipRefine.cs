/*
 * Lets the player pick one worn equipment piece and refine it. Awake maps each EquipIndex to its
 * slot object, wires the refine button and draws the page. FlashPage shows every worn item in its
 * slot and makes each slot selectable, and LoadSlotNeed shows the cost taken from the global
 * RefineNeed setting. The click handlers and Refine share the selected slot and item: Refine sends
 * the selected item's UUID and writes the returned star level and attributes back onto that item.
 */
using System.Collections.Generic;
using LogicSer;
using PlanTable;
using UnityEngine;

public class EquipRefine : MonoBehaviour
{
    private Transform needItem;
    private LogicSer.Item equip;
    private Transform lastSlot;

    /// <summary>
    /// Keys are equipment positions and values are the slot objects; a worn item whose Index has no
    /// entry is not drawn.
    /// </summary>
    private Dictionary<EquipIndex, Transform> equipIndexMap = new Dictionary<EquipIndex, Transform>();
    void Awake()
    {
        equipIndexMap.Add(EquipIndex.Weapon, transform.Find("weapon"));
        equipIndexMap.Add(EquipIndex.Cloth, transform.Find("cloth"));
        equipIndexMap.Add(EquipIndex.Belt, transform.Find("blet"));
        equipIndexMap.Add(EquipIndex.Shoes, transform.Find("shoes"));
        equipIndexMap.Add(EquipIndex.HandOne, transform.Find("hand1"));
        equipIndexMap.Add(EquipIndex.HandTwo, transform.Find("hand2"));
        equipIndexMap.Add(EquipIndex.RingOne, transform.Find("ring1"));
        equipIndexMap.Add(EquipIndex.RingTwo, transform.Find("ring2"));
        equipIndexMap.Add(EquipIndex.Medal, transform.Find("medal"));
        equipIndexMap.Add(EquipIndex.NeckLace, transform.Find("necklace"));
        equipIndexMap.Add(EquipIndex.Het, transform.Find("helmat"));

        needItem = transform.Find("bg/needItem");

        transform.Find("bg/strengthBtn").Btn(delegate
        {
            Refine();
        });
        FlashPage();
    }
    void OnEnable()
    {
        // Only the highlight and lastSlot are reset when the panel opens again; the equip field
        // keeps the item that was chosen before.
        if (lastSlot != null)
        {
            lastSlot.Find("Select").gameObject.SetActive(false);
        }
        lastSlot = null;
        FlashPage();
    }

    void FlashPage()
    {
        var player = ServerData.GetRoleData();
        foreach (var equip in player.Equip)
        {
            if(equipIndexMap.TryGetValue(equip.Index,out Transform slot))
            {
                var slotObj = slot.Find("itemSlot");
                // The slot prefab is created once per position and named "itemSlot", so later
                // redraws find it and reuse it.
                if (slotObj == null)
                {
                    slotObj = Instantiate(ResourcesLoader.getItemSlotPrefab(), slot);
                    slotObj.name = "itemSlot";
                }
                var itemSlot = slotObj.GetComponent<ItemSlot>();
                itemSlot.Show(equip.Item);
                // The check mark goes on the item that is currently selected for refining.
                if(equip.Item == this.equip)
                {
                    itemSlot.SetCheck(true);
                }
                itemSlot.transform.Btn(delegate {
                    if (lastSlot != null)
                    {
                        lastSlot.Find("Select").gameObject.SetActive(false);
                    }

                    // Selecting a slot moves the "Select" highlight from the old slot to this one
                    // and records its item as the refine target.
                    lastSlot = slot;
                    this.equip = equip.Item;
                    lastSlot.Find("Select").gameObject.SetActive(true);
                });
            }
        }
        LoadSlotNeed();
    }
    void LoadSlotNeed()
    {
        // RefineNeed is "itemId#count", and any part that fails to parse becomes 0.
        string[] paras = ConfigManager.GetInstance().GetGlobalData().RefineNeed.Split('#');
        int item;
        int.TryParse(paras[0], out item);
        int cnt;
        int.TryParse(paras[1], out cnt);
        ItemSlot needSlot;
        if (needItem.childCount > 0)
        {
            needSlot = needItem.GetChild(0).GetComponent<ItemSlot>();
        }
        else
            needSlot = Instantiate(ResourcesLoader.getItemSlotPrefab(), needItem).GetComponent<ItemSlot>();
        needSlot.Show(item, cnt);
    }
    void Refine()
    {
        // No selection, or a selected item with UUID 0, stops here with a tip.
        if (equip == null || equip.ItemUUID == 0)
        {
            ExtentOfTips.Fly("请先选择格子");
            return;
        }
        var net = LogicService.GetInstance().net;

        // The selected item is copied into a local, so the reply updates the item that was sent
        // even if another slot is chosen while waiting.
        var item = equip;
        net.SendAndListen<ReqEquipRefine,ResEquipRefine>(MsgId.EquipRefine, delegate (ReqEquipRefine req)
        {
            req.ItemUid = item.ItemUUID;
        }, delegate (ResEquipRefine res)
        {
            item.AttributeSuper = res.StarAttribute;
            item.Star = res.CurLv;
            FlashPage();
        });
    }
}
