/*
 * Lists the package items that qualify for breaking down, all checked at first, and sends the
 * checked item ids to the server once the user confirms. Items are ordered by descending
 * ItemPoint. The checked set is a dictionary keyed by item UUID that each row's click adds to or
 * removes from. The reply applies the item changes, shows what was gained, refreshes the package
 * and closes this page.
 */
using System.Linq;

using LogicSer;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class TakePartPage : MonoBehaviour
{
    void Awake()
    {
        transform.Find("close").Btn(() => { this.gameObject.SetActive(false); },true);
    }
    void OnEnable()
    {
        // An item is listed only if its type is at most 16 and not one of the two fashion types,
        // and it has at least four stars; a 4-star type-3 item is listed, a 3-star one is not.
        const int num = 16;
        var conTrans = transform.Find("equipList/view/con");
        AccountInfo data = ServerData.GetRoleData();
        int i = 0;
        // Rebuilt on every enable, so choices from an earlier opening do not carry over.
        var list = new Dictionary<long, bool>();
        conTrans.CloseAllChild();
        foreach (var item in data.Package.Items.OrderByDescending(c =>
        {
            return c.ItemPoint();
        }))
        {
            if ((int)item.ItemType <= num
                && item.Star >= 4 && item.ItemType != EquipType.ItemTypeFashionCloth 
                && item.ItemType != EquipType.ItemTypeFashionWeapon)
            {
                list[item.ItemUUID] = true;
                conTrans.ReloadViewListWithOldChild(i, ResourcesLoader.getItemSlotPrefab(),
                    (child) =>
                    {
                        ItemSlot slot = child.GetComponent<ItemSlot>();
                        slot.Show(item);
                        // Each row keeps its own check flag in the closure, starting checked to
                        // match the entry just added to the set.
                        var on = true;
                        slot.SetCheck(on);
                        child.Btn(()=> {
                            on = !on;
                            slot.SetCheck(on);
                            if (on)
                            {
                                list[item.ItemUUID] = true;
                            }
                            else
                            {
                                if (list.ContainsKey(item.ItemUUID))
                                {
                                    list.Remove(item.ItemUUID);
                                }
                            }
                        },true);
                    });
                i++;
            }
        }
        transform.Find("btn").Btn(() =>
        {
            // With nothing checked, a notice is shown and no request is sent.
            if (list.Count == 0)
            {
                ExtentOfTips.Fly("当前没有选择任何分解物品");
                return;
            }
            TipsManager.GetInstance().Confirm("是否确定拆解选中物品", () =>
            {
                var net = LogicService.GetInstance().net;
                net.SendDataToServer<ReqTakePartEquipRefine>(MsgId.TakePartEquipRefine, (req) =>
                {
                    // Only the dictionary keys are sent; the bool values carry no meaning beyond
                    // membership.
                    req.ItemUid.AddRange(list.Keys);
                });
                net.RegistFunc<ResTakePartEquipRefine>(MsgId.TakePartEquipRefine, (res) =>
                {
                    ServerData.ReadItemChange(res.List);
                    TipsManager.GetInstance().ItemShowWindows(res.List, "分解获得");
                    UIManager.GetUI<RolePackage>(UIManager.UIType.RolePackage).Show();
                    this.gameObject.SetActive(false);
                });
            });
        },true);
    }
}
