/*
 * Renders one row per Sign config with its reward item and day number. It marks every day before
 * the next day to sign as signed, and makes the remaining days clickable. A click sends a sign
 * request with no day in it. On reply, the page stores the new SignDay and shows the reward
 * window. Closing that window applies the item changes and runs Awake again, which rebuilds every
 * row with the new state.
 */
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine;
using UnityEngine.UI;
using LogicSer;
using PlanTable;

public class SignPage : MonoBehaviour
{
    void Awake()
    {
        var page = transform.Find("list/Viewport/Content");
        var prefab = page.GetChild(0);
        var list = ConfigManager.GetConfigList<Sign>();
        // signDay is the next day to sign; with SignDay 3 it is 4, so ids 1 to 3 are marked signed
        // and ids 4 and up stay clickable.
        var signDay = ServerData.GetRoleData().SignDay + 1;
        var index = 0;
        foreach (var cnf in list)
        {
            index = UtilsExtend.ReloadViewListWithOldChild(page, index, prefab, slot =>
            {
                ItemSlot itemSlot;
                var item = slot.Find("item");
                if (item.childCount > 0)
                {
                    itemSlot = item.GetChild(0).GetComponent<ItemSlot>();
                }
                else
                {
                    itemSlot = UnityEngine.Object.Instantiate(ResourcesLoader.getItemSlotPrefab(), item).GetComponent<ItemSlot>();
                }
                var vals = cnf.Reward.Split('#');
                int idd; int.TryParse(vals[0], out idd);
                int val; int.TryParse(vals[1], out val);
                itemSlot.Show(idd, val);
                itemSlot.SetSize(80, 80);
                var take = slot.Find("take/take").gameObject;
                // The mark is reset first because rows are reused when Awake runs again after
                // signing.
                take.SetActive(false);
                Utils.Find<Text>(slot, "day").text = string.Format("{0}", cnf.Id);
                if (cnf.Id < signDay)
                {
                    take.SetActive(true);
                }
                // Every unsigned day is clickable, not only the next one; the request carries no
                // day, so the reply's SignDay decides what was signed.
                if (signDay <= cnf.Id)
                {
                    Extend.Btn(slot, () =>
                     {
                         LogicService.GetInstance().net.SendDataToServer<ReqSignDay>(LogicSer.MsgId.SignDay, null, false);
                         LogicService.GetInstance().net.RegistFunc(LogicSer.MsgId.SignDay, (ResSignDay res) =>
                         {
                             // The cached SignDay is updated before the window opens, so the
                             // rebuild that runs on close uses the new value.
                             ServerData.GetRoleData().SignDay = res.SignDay;
                             TipsManager.GetInstance().ItemShowWindows(res.List, "签到奖励", () =>
                             {
                                 ServerData.ReadItemChange(res.List);
                                 // Re-running Awake refills the existing rows with the updated
                                 // SignDay instead of creating new ones.
                                 Awake();
                             }, null);
                         });
                     }, true);
                }
            });
        }
    }
}
