/*
 * Builds one row per Sevenday config with its reward item, day label and taken or take state from
 * the role's SevenDayTaked list. Each untaken row becomes a button that sends a claim for that
 * day. On reply, it records the day locally and switches only that row to the taken state, without
 * rebuilding the list.
 */
using System;
using System.Linq;
using UnityEngine.Events;
using UnityEngine;
using UnityEngine.UI;
using LogicSer;
using PlanTable;

public class SevenDayPage : MonoBehaviour
{
    void Awake()
    {
        var page = transform.Find("list/Viewport/Content");
        var index = 0;
        var list = ConfigManager.GetConfigList<Sevenday>();
        foreach (var cnf in list)
        {
            index = UtilsExtend.ReloadViewListWithOldChild(page, index, child =>
            {
                ItemSlot slot;
                var item = child.Find("item");
                // An ItemSlot left in the row from an earlier fill is reused; otherwise one is
                // instantiated under "item".
                if (item.childCount > 0)
                {
                    slot = item.GetChild(0).GetComponent<ItemSlot>();
                }
                else
                {
                    slot = UnityEngine.Object.Instantiate(ResourcesLoader.getItemSlotPrefab(), item).GetComponent<ItemSlot>();
                }
                // Reward is "itemId#count"; a part that fails to parse is shown as 0.
                var vals = cnf.Reward.Split('#');
                int idd; int.TryParse(vals[0], out idd);
                int val; int.TryParse(vals[1], out val);
                slot.Show(idd, val);
                Utils.Find<Text>(child, "day").text = string.Format("第{0}天", cnf.Id);
                var takeObj = child.Find("take").gameObject;
                // The taken state comes from locally cached role data, not from a fresh server
                // request.
                var hasTake = ServerData.GetRoleData().SevenDayTaked.Contains(cnf.Id);
                takeObj.SetActive(hasTake);
                var takeBtn = child.Find("btn").gameObject;
                takeBtn.SetActive(!hasTake);
                if (!hasTake)
                {
                    Extend.Btn(child, () =>
                    {
                        LogicService.GetInstance().net.SendAndListen(LogicSer.MsgId.SevenDayRewardTake,
                            (ReqSevenDayRewardTake req) =>
                            {
                                req.Day = cnf.Id;
                            }, (ResSevenDayRewardTake res) =>
                            {
                                // Updating the cached list keeps the row marked as taken if the
                                // page is rebuilt later.
                                ServerData.GetRoleData().SevenDayTaked.Add(cnf.Id);
                                takeObj.SetActive(true);
                                takeBtn.SetActive(false);
                                // Removes the row's click handler so the claimed day cannot be
                                // sent again from this row.
                                Utils.ButtonUnset(child);
                            }, true);
                    }, true);
                }
            });
        }
    }
}
