/*
 * Ranking panel with three toggles. When switched on, each toggle requests RanKList with RankType
 * 0, 1 or 2 and renders the response through show with its own label prefix. Start also requests
 * type 0 once, so the list is filled before any toggle changes. show clears the content, reuses or
 * creates one row per entry, and hands each entry to RankSlot.
 */
using UnityEngine;
using UnityEngine.UI;

using LogicSer;

public class Rank : MonoBehaviour
{
    Transform content;
    void Start()
    {
        content = transform.Find("RankList/view/Content");
        Transform buttonGroup = transform.Find("btnGroup");
        Toggle lvToggle = Utils.Find<Toggle>(buttonGroup, "lvBtn");
        lvToggle.onValueChanged.AddListener((bool val) =>
        {
            // Switching a toggle off also raises onValueChanged; that call is ignored, so only the
            // toggle being switched on sends a request.
            if (!val) { return; }
            SocketTcp net = LogicService.GetInstance().net;
            net.SendDataToServer<ReqRanKList>(MsgId.RanKList, req => { req.RankType = 0; });
            net.RegistFunc<ResRanKList>(MsgId.RanKList, res => { show(res.RankList.ToArray(), "等级:", true); });
        });

        Toggle atkToggle = Utils.Find<Toggle>(buttonGroup, "atkBtn");
        atkToggle.onValueChanged.AddListener((bool val) =>
        {
            if (!val) { return; }
            SocketTcp net = LogicService.GetInstance().net;
            net.SendDataToServer<ReqRanKList>(MsgId.RanKList, req => { req.RankType = 1; });
            net.RegistFunc<ResRanKList>(MsgId.RanKList, res => { show(res.RankList.ToArray(), "战斗力:"); });
        });

        Toggle goldToggle = Utils.Find<Toggle>(buttonGroup, "goldBtn");
        goldToggle.onValueChanged.AddListener((bool val) =>
        {
            if (!val) { return; }
            SocketTcp net = LogicService.GetInstance().net;
            net.SendDataToServer<ReqRanKList>(MsgId.RanKList, req => { req.RankType = 2; });
            net.RegistFunc<ResRanKList>(MsgId.RanKList, res => { show(res.RankList.ToArray(), "杀敌数:"); });
        });

        SocketTcp net1 = LogicService.GetInstance().net;
        // The initial request repeats the type-0 handling so the level list appears when the panel
        // starts.
        net1.SendDataToServer<ReqRanKList>(MsgId.RanKList, req => { req.RankType = 0; });
        net1.RegistFunc<ResRanKList>(MsgId.RanKList, res => { show(res.RankList.ToArray(), "等级:", true); });
    }

    void show(RankBean[] list, string prefix, bool lv = false)
    {
        content.CloseAllChild();
        int index = 0;
        for (int i = 0; i < list.Length; i++)
        {
            index = content.ReloadViewListWithOldChild(index, child =>
            {
                var val = list[i];
                // For the level ranking, Val is divided by 100 before display; for example, 4500
                // is shown as 45.
                if (lv) { val.Val /= 100; }
                // i is the zero-based position, which RankSlot turns into the displayed rank.
                child.GetComponent<RankSlot>().Show(list[i], i, prefix);
                child.gameObject.SetActive(true);
            });
        }
    }
}
