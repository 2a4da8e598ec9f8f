/*
 * Shows the daily or weekly task list. Awake registers the handler for the task-list response.
 * OnEnable sends the request, and so does every row's claim callback, so each enable or claim
 * rebuilds the list. The handler groups each kind of task by its config's TaskRequire and shows
 * one row per group. It also replaces the toggle listeners on every response, so they redraw from
 * that response's groups. pageType keeps the chosen tab, so a refresh redraws the same tab.
 */
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using LogicSer;
using UnityEngine;
using UnityEngine.UI;
using Transform = UnityEngine.Transform;

public class TaskPage : MonoBehaviour {
    private Toggle daily;
    private Toggle weekly;
    /// <summary>
    /// 0 is the daily tab and 1 the weekly tab; the default of 0 makes the first load show daily
    /// tasks.
    /// </summary>
    private int pageType;

    private void Awake() {
        daily = Utils.Find<Toggle>(transform, "taskBtnGroup/daily");
        weekly = Utils.Find<Toggle>(transform, "taskBtnGroup/weekly");
        var timeText = Utils.Find<Text>(transform, "Text");
        var content = transform.Find("list/port/content");
        // Awake runs before OnEnable, so this handler is in place before the first request goes
        // out.
        LogicService.GetInstance().net.
            RegistFunc(MsgId.DailyTaskList, (ResDailyTaskList res) => {
                int index = 0;
                // cur records when the response arrived, so later redraws can subtract the time
                // since then from WeekLeft: WeekLeft 3600 shown 60 seconds later gives 3540.
                long cur = UtilsExtend.CurTimeOfSeconds();
                timeText.gameObject.SetActive(false);
                // Both maps are keyed by the config's TaskRequire, and each list keeps the order
                // the server sent.
                Dictionary<int, List<DailyTaskData>> dailyTpMap = new Dictionary<int, List<DailyTaskData>>();
                Dictionary<int, List<DailyTaskData>> weeklyTpMap = new Dictionary<int, List<DailyTaskData>>();
                foreach (var data in res.DailyTasks) {
                    PlanTable.Task cnf=extendOfConfig.GetConfigById<PlanTable.Task>(data.CnfId);
                    if (dailyTpMap.TryGetValue(cnf.TaskRequire, out var arr)) {
                        arr.Add(data);
                    } else {
                        arr = new List<DailyTaskData>() { data };
                        dailyTpMap[cnf.TaskRequire] = arr;
                    }
                }
                
                foreach (var data in res.WeeklyTasks) {
                    PlanTable.Task cnf=extendOfConfig.GetConfigById<PlanTable.Task>(data.CnfId);
                    if (weeklyTpMap.TryGetValue(cnf.TaskRequire, out var arr)) {
                        arr.Add(data);
                    } else {
                        arr = new List<DailyTaskData>() { data };
                        weeklyTpMap[cnf.TaskRequire] = arr;
                    }
                }
                // Redraws whichever tab was selected before this refresh.
                if (pageType == 0) {
                    foreach (var datas in dailyTpMap.Values) {
                        foreach (var data in datas) {
                            // Taken entries are skipped, and the break after the first shown entry
                            // leaves one row per TaskRequire group.
                            if (data.Take) continue;
                            // No prefab is passed here, so the call works on content's existing
                            // children; index carries the row count from one group to the next.
                            index = content.ReloadViewListWithOldChild(index,
                                (child) => {
                                    // The claim callback calls OnEnable directly to request the
                                    // list again after a reward is taken.
                                    child.GetComponent<TaskCell>().Show(data, () => { OnEnable(); });
                                });
                            break;
                        }
                    }
                } else {
                    timeText.gameObject.SetActive(true);
                    timeText.text = "结束剩余时长:" + UtilsExtend.GetDay(res.WeekLeft - (UtilsExtend.CurTimeOfSeconds() - cur));
                    foreach (var datas in weeklyTpMap.Values) {
                        foreach (var data in datas) {
                            if (data.Take) continue;
                            index = content.ReloadViewListWithOldChild(index,
                                (child) => {
                                    child.GetComponent<TaskCell>().Show(data, () => { OnEnable(); });
                                });
                            break;
                        }
                    }
                }

                // Clearing the listeners first keeps each refresh from stacking handlers that hold
                // older maps.
                daily.onValueChanged.RemoveAllListeners();
                weekly.onValueChanged.RemoveAllListeners();
                daily.onValueChanged.AddListener((isOn) => {
                    // Only a toggle turning on redraws, so the off event of the tab being left
                    // does nothing.
                    if (!isOn) return;
                    pageType = 0;
                    timeText.gameObject.SetActive(false);
                    // Resetting index starts the redraw again from the first child of content.
                    index = 0;
                    foreach (var datas in dailyTpMap.Values) {
                        foreach (var data in datas) {
                            if (data.Take) continue;
                            index = content.ReloadViewListWithOldChild(index,
                                (child) => {
                                    child.GetComponent<TaskCell>().Show(data, () => { OnEnable(); });
                                });
                            break;
                        }
                    }
                });
                weekly.onValueChanged.AddListener((isOn) => {
                    if (!isOn) return;
                    pageType = 1;
                    timeText.gameObject.SetActive(true);
                    // The remaining time is corrected by the seconds since the response arrived,
                    // the same way as on first display.
                    timeText.text = "结束剩余时长:" + UtilsExtend.GetDay(res.WeekLeft - (UtilsExtend.CurTimeOfSeconds() - cur));
                    index = 0;
                    foreach (var datas in weeklyTpMap.Values) {
                        foreach (var data in datas) {
                            if (data.Take) continue;
                            index = content.ReloadViewListWithOldChild(index,
                                (child) => {
                                    child.GetComponent<TaskCell>().Show(data, () => { OnEnable(); });
                                });
                            break;
                        }
                    }
                });
            });
    }

    private void OnEnable() {
        // Passing null as the builder sends the request with no fields set; the answer arrives in
        // the handler registered in Awake.
        LogicService.GetInstance().net.SendDataToServer<ReqDailyTaskList>(MsgId.DailyTaskList, null, false);
    }
}
