/*
 * Strengthens equipment positions rather than items, keeping the level per EquipIndex in the
 * role's SlotList. Awake maps each position to its slot object, wires the strengthen button and
 * draws the page. FlashPage writes each position's level and makes it selectable by setting
 * curIndex. LoadSlotNeed then highlights the chosen position and shows the next level's item and
 * gold cost and the current level's bonus. Strength sends curIndex and copies the returned level
 * into SlotList before redrawing.
 */
using LogicSer;
using PlanTable;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class StrengthEquip : MonoBehaviour
{
    private Dictionary<EquipIndex, Transform> equipIndexMap = new Dictionary<EquipIndex, Transform>();
    private Transform needItem;
    private Transform attributeContent;
    private Text needGold;
    private Text percentAttribute;
    /// <summary>
    /// The selected position: clicks on the slot objects set it, and LoadSlotNeed and Strength read
    /// it.
    /// </summary>
    private EquipIndex curIndex;
    /// <summary>
    /// The slot tinted yellow to mark the selection; the next LoadSlotNeed resets it to white.
    /// </summary>
    private Transform lastSlot;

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
        attributeContent = transform.Find("bg/attribute/Viewport/Content");
        percentAttribute = transform.Find<Text>("bg/attribute/percentAttribute");
        needGold = transform.Find<Text>("bg/itemDesc");

        transform.Find("bg/strengthBtn").Btn(delegate {
            Strength();
        });
        FlashPage();
    }

    void FlashPage()
    {
        var player = ServerData.GetRoleData();
        foreach (var kv in equipIndexMap)
        {
            var levelUI = kv.Value.Find<Text>("level");
            levelUI.text = "+0";
            // A position missing from SlotList shows "+0"; otherwise the first matching entry sets
            // the level.
            foreach (var ss in player.SlotList)
            {
                if(ss.Index == kv.Key)
                {
                    levelUI.text = string.Format("+{0}", ss.StrengthLevel);
                    break;
                }
            }
            // Clicking a position selects it and redraws the whole page.
            kv.Value.Btn(delegate
            {
                curIndex = kv.Key;
                FlashPage();
            });
        }

        attributeContent.CloseAllChild();
        percentAttribute.text = "";
        LoadSlotNeed();
    }

    void LoadSlotNeed()
    {
        if (lastSlot != null)
        {
            lastSlot.GetComponent<Image>().color = Color.white;
        }
        // When the selected position has no map entry, lastSlot becomes null and no cost or bonus
        // is shown.
        if (!equipIndexMap.TryGetValue(curIndex, out lastSlot))
        {
            return;
        }
        lastSlot.GetComponent<Image>().color = Color.yellow;

        var player = ServerData.GetRoleData();
        LogicSer.EquipSlotStrength slotData = null;
        foreach (var s in player.SlotList)
        {
            if(s.Index == curIndex)
            {
                slotData = s;
                break;
            }
        }
        // A position that was never strengthened gets a level-0 entry added to the role's
        // SlotList, so later lookups find it.
        if(slotData == null)
        {
            slotData = new LogicSer.EquipSlotStrength() { Index = curIndex };
            player.SlotList.Add(slotData);
        }
        // The cost comes from the config of the next level and the bonus from the current one. At
        // level 3, for example, the cost is read from entry 4 and the attributes and percent from
        // entry 3.
        var cnf = (slotData.StrengthLevel + 1).GetConfigById<PlanTable.EquipSlotStrength>();
        // cnf.Item is "itemId#count", and any part that fails to parse becomes 0.
        string[] paras = cnf.Item.Split('#');
        int item;
        int.TryParse(paras[0], out item);
        int cnt;
        int.TryParse(paras[1], out cnt);
        ItemSlot needSlot;
        if (needItem.childCount > 0)
        {
            needSlot = needItem.GetChild(0).GetComponent<ItemSlot>();
        }else
            needSlot = Instantiate(ResourcesLoader.getItemSlotPrefab(), needItem).GetComponent<ItemSlot>();
        needSlot.Show(item, cnt);
        if (slotData.StrengthLevel > 0)
        {
            LogicSer.Attribute attr = new LogicSer.Attribute();
            var curCnf = slotData.StrengthLevel.GetConfigById<PlanTable.EquipSlotStrength>();
            foreach(var s in curCnf.RewardAttribute)
            {
                var tuple = s.SplitAttribute();
                attr.Add(tuple.Item1, tuple.Item2);
            }
            // The first child of attributeContent is passed as the template row, so that content
            // needs at least one child.
            extendItemShowCell.PutAttributeInContentView(attr, attributeContent, attributeContent.GetChild(0));
            percentAttribute.text = string.Format("部位全属性增加{0}%", curCnf.Attribute);
        }
        else
        {
            attributeContent.CloseAllChild();
            percentAttribute.text = "";
        }
        needGold.text = "需求金币数" + cnf.NeedGold.NumShowChinese();
    }
    void Strength()
    {
        // Nothing is sent until a position has been picked.
        if (curIndex == EquipIndex.None)
        {
            ExtentOfTips.Fly("请先选择格子");
            return;
        }
        var net = LogicService.GetInstance().net;

        net.SendAndListen<ReqStrengthEquipSlot, ResStrengthEquipSlot>(MsgId.StrengthEquipSlot,
            delegate(ReqStrengthEquipSlot req)
            {
                req.Index = curIndex;
            }, delegate(ResStrengthEquipSlot res)
            {
                foreach (var s in ServerData.GetRoleData().SlotList)
                {
                    // Only the entries whose Index matches the reply's Index get the new level,
                    // and then the page is redrawn from SlotList.
                    if (s.Index == res.Index)
                    {
                        s.StrengthLevel = res.CurLevel;
                    }
                }
                FlashPage();
            });
    }
}
