/*
 * Drives a guild-siege sign-up panel. The confirm button lets a player submit only when
 * Guild.guildPersonSelfType is GuilderPlus and the player holds the item whose id is the global
 * TouXiangId, and only after a confirmation dialog. The look button opens a sub-page and fills it
 * with the server's list of guilds and their member counts. OnEnable sets hasTouXiang, which the
 * confirm handler reads, and an ItemChangeChange listener reruns OnEnable so the flag and the slot
 * follow inventory changes.
 */
using System.Collections.Generic;
using LogicSer;
using PlanTable;
using UnityEngine;
using UnityEngine.UI;

public class GuilderPage : MonoBehaviour
{
    /// <summary>
    /// Set by OnEnable, so it stays false until the page has been enabled once.
    /// </summary>
    bool hasTouXiang;

    void Awake()
    {
        transform.Find("closeBtn").Btn(() => { gameObject.SetActive(false); });
        SocketTcp socketTcp = LogicService.GetInstance().net;
        transform.Find("confirmBtn").Btn(() =>
        {
            if (Guild.guildPersonSelfType != GuildPersonType.GuilderPlus) { ExtentOfTips.Fly("非会长无法提交"); return; }
            if (!hasTouXiang) { ExtentOfTips.Fly("你没有头像可以提交"); return; }
            ExtentOfTips.Confirm("确定参加攻城战吗？", () =>
                 {
                     socketTcp.SendAndListen<ReqGuildJoinGongCheng, ResGuildJoinGongCheng>(MsgId.GuildJoinGongCheng, res => { ExtentOfTips.Fly("提交成功,请等待周六8-10点的战斗吧"); });
                 }, null);
        });

        transform.Find("pageOfView/close").Btn(() => { transform.Find("pageOfView").gameObject.SetActive(false); });
        transform.Find("lookBtn").Btn(() =>
        {
            // The sub-page is shown before the request is sent, so it opens at once; the list is
            // filled only when the response arrives.
            transform.Find("pageOfView").gameObject.SetActive(true);
            socketTcp.SendAndListen<ReqGuildLookGongCheng, ResGuildLookGongCheng>(MsgId.GuildLookGongCheng, res =>
            {
                Transform content = transform.Find("pageOfView/list/Viewport/Content");
                int index = 0;
                // The content is cleared and rebuilt from index 0 so ReloadViewListWithOldChild
                // can reuse existing children; each call returns the next index.
                content.CloseAllChild();
                foreach (KeyValuePair<string, int> guild in res.GuildList)
                {
                    index = content.ReloadViewListWithOldChild(index, child => { child.GetComponent<Text>().text = guild.Key.ColorText("yellow") + " 行会\t\t\t  " + guild.Value.ToString().ColorText("green") + "人"; });
                }
            });
        });

        EventManager.Singleton.Add(EType.ItemChangeChange, () =>
         {
             // Inventory changes are ignored while the page is hidden, because the next enable
             // runs OnEnable anyway.
             if (!gameObject.activeInHierarchy) { return; }
             OnEnable();
         });
    }

    private void OnEnable()
    {
        List<LogicSer.Item> list = ServerData.GetItemByItemId(ConfigManager.GetInstance().GetGlobalData().TouXiangId);
        LogicSer.Item item = null;
        // Only the first matching item is displayed. An empty list leaves item null, so the slot
        // shows empty and hasTouXiang becomes false.
        if (list.Count > 0) { item = list[0]; }
        ItemSlot itemSlot;
        Transform slotTransform = transform.Find("slot");
        // Reuses the slot created on an earlier enable instead of instantiating another one.
        if (slotTransform.childCount > 0) { itemSlot = slotTransform.GetChild(0).GetComponent<ItemSlot>(); }
        else { itemSlot = (Instantiate(ResourcesLoader.getItemSlotPrefab(), slotTransform)).GetComponent<ItemSlot>(); }
        itemSlot.Show(item);
        hasTouXiang = item != null;
    }
}
