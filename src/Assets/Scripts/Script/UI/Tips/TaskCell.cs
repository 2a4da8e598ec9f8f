/*
 * Fills one task row from a DailyTaskData entry and its Task config. A taken entry hides the row.
 * Otherwise it shows the task text and rebuilds the reward slots. It then shows either a claim
 * button or a red progress count. load caches the child references on the first Show. A claim
 * sends a reward request and then registers a response handler. That handler shows a tip and
 * invokes the caller's callback, which TaskPage uses to fetch the list again.
 */
using System.Linq;
using LogicSer;
using UnityEngine;
using UnityEngine.UI;

public class TaskCell : MonoBehaviour {
    private Text taskInfo;
    private Text progress;
    private Transform rewardContent;
    private Transform btn;
    private bool init;

    /// <summary>
    /// Runs at the start of every Show; the init flag makes the child lookups happen only once per
    /// instance.
    /// </summary>
    void load() {
        if (init)
            return;
        init = true;
        taskInfo = Utils.Find<Text>(transform, "taskInfo");
        progress = Utils.Find<Text>(transform, "progress");
        rewardContent = transform.Find("reward/v/c");
        btn = transform.Find("btn");
    }

    public void Show(DailyTaskData data, System.Action call) {
        load();
        // A taken entry hides the row and skips the config lookup altogether.
        if (data.Take) {
            gameObject.SetActive(false);
            return;
        }

        SocketTcp net = LogicService.GetInstance().net;
        PlanTable.Task cnf = extendOfConfig.GetConfigById<PlanTable.Task>(data.CnfId);
        // With no config, the row keeps whatever text, rewards and button an earlier Show left on
        // it.
        if (cnf == null) return;
        taskInfo.text = (cnf.TaskType == 1 ? "日常任务:\t" : "周常任务:\t") + cnf.TaskDes;
        //奖励展示
        rewardContent.CloseAllChild(false);
        int index = 0;
        foreach (var item in cnf.RewardItem) {
            int id;
            int cnt;
            // Each reward string is "id#count", so "1001#5" gives id 1001 and cnt 5; TryParse
            // leaves 0 for a part that does not parse.
            var arr = item.Split('#');
            int.TryParse(arr[0], out id);
            int.TryParse(arr[1], out cnt);
            extendOfConfig.GetConfigById<PlanTable.Item>(id);
            var count = int.Parse(arr[1]);
            index = rewardContent.ReloadViewListWithOldChild(index, ResourcesLoader.getItemSlotPrefab(),
                (child) => {
                    ItemSlot slot = child.GetComponent<ItemSlot>();
                    slot.Show(id, cnt);
                    slot.SetSize(100, 100);
                });
        }

        //按钮判定
        if (cnf.RequireCount <= data.Cnt) {
            // The task counts as complete once Cnt reaches RequireCount, for example 3 of 3 or 4
            // of 3.
            progress.gameObject.SetActive(false);
            btn.gameObject.SetActive(true);
            btn.Btn(() => {
                // The request carries the config id and TaskType, so the server can tell a daily
                // claim from a weekly one.
                net.SendDataToServer(MsgId.TakeDailyTaskReward, (ReqTakeDailyTaskReward req) => {
                    req.CnfId = data.CnfId;
                    req.TypeOfTask = cnf.TaskType;
                }, false);
                net.RegistFunc(MsgId.TakeDailyTaskReward, (ResTakeDailyTaskReward res) => {
                    ExtentOfTips.Fly("领取成功");
                    call?.Invoke();
                });
            }, true);
        } else {
            progress.gameObject.SetActive(true);
            btn.gameObject.SetActive(false);
            progress.text = ("完成度:" + data.Cnt.NumShowChinese() + "/" + cnf.RequireCount.NumShowChinese()).ColorText("red");
        }
    }
}
