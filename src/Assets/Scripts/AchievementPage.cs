/*
 * Shows one claimable or in-progress achievement per achievement group, and lets the player claim
 * its reward. AchievementPage groups the Achieve configs by Group into a static map in Awake. On
 * each OnEnable it requests achievement data and rebuilds the rows from the reply, using the taken
 * ids and the progress entries it contains. Each row is an AchieveSlot that renders the name,
 * rewards and progress. When progress meets the target, the slot shows a take button; the reply to
 * its request invokes the page's OnEnable, so the list refreshes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;
using UnityEngine;
using UnityEngine.UI;
using LogicSer;
using PlanTable;
using MyScripts;
using DG.Tweening;

/// <summary>
/// One achievement row that looks up its child widgets lazily and fills them from an Achieve config
/// and a progress count.
/// </summary>
public class AchieveSlot : MonoBehaviour
{
    Text achieveName;
    Text reward;
    Text desc;
    Transform takeBtn;
    bool init;
    /// <summary>
    /// Called at the start of Show; the init flag makes the child lookups run once per slot.
    /// </summary>
    void awake()
    {
        if (init)
        {
            return;
        }
        init = true;
        achieveName = Utils.Find<Text>(transform, "name");
        reward = Utils.Find<Text>(transform, "reward");
        desc = Utils.Find<Text>(transform, "desc");
        takeBtn = transform.Find("takeBtn");
    }
    public void Show(Achieve cnf, long completeCnt, Action call)
    {
        awake();
        // A null config hides the row instead of clearing its texts.
        if (cnf == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        achieveName.text = cnf.AchieveName;
        reward.text = "奖励内容:";
        foreach (var val in cnf.RewardItem)
        {
            // Each RewardItem entry is "itemId#count", e.g. "1001#5" appends the name of item
            // 1001, then " * 5" and a tab; the count is copied as raw text.
            var vals = val.Split('#');
            int idd; int.TryParse(vals[0], out idd);
            var cfg = idd.GetConfigById<PlanTable.Item>();
            reward.text += cfg.Name + " * " + vals[1] + "\t";
        }

        if (cnf.RewardAttribute != null && cnf.RewardAttribute.Count > 0)
        {
            var attr = new LogicSer.Attribute();
            foreach (var val in cnf.RewardAttribute)
            {
                // Entries are "type#value"; a part that fails to parse becomes 0 before being
                // added to the attribute set.
                var vals = val.Split('#');
                int t; int.TryParse(vals[0], out t);
                int value; int.TryParse(vals[1], out value);
                attr.Add(t, value);
            }
            reward.text += "\n" + extendItemShowCell.GetAttributeText(attr, "\n");
        }

        // For example, 3 done out of a target of 10 shows the description followed by "(3/10)".
        desc.text = string.Format("{0}({1}/{2})", cnf.CompleteDesc, completeCnt, cnf.Count);
        // The take button appears once progress reaches or passes cnf.Count.
        if (completeCnt >= cnf.Count)
        {   // take
            takeBtn.gameObject.SetActive(true);
            Extend.Btn(takeBtn, () =>
             {
                 var net = LogicService.GetInstance().net;
                 net.SendDataToServer(LogicSer.MsgId.TakeAchievementReward, (ReqTakeAchievementReward req) =>
                 {
                     // The claim request identifies the achievement by its group, not its own Id.
                     req.GId = cnf.Group;
                 }, false);
                 net.RegistFunc(LogicSer.MsgId.TakeAchievementReward, (ResTakeAchievementReward res) =>
                 {
                     // The page passes its OnEnable here, so claiming re-requests the data and the
                     // claimed achievement drops out of the list.
                     call.Invoke();
                 });
             }, true);
        }
        else
        {
            takeBtn.gameObject.SetActive(false);
        }
    }
}

public class AchievementPage : MonoBehaviour
{
    /// <summary>
    /// Maps a group to its configs in config-list order; the order decides which achievement of a
    /// group is shown first.
    /// </summary>
    static Dictionary<int, List<Achieve>> achieve = new Dictionary<int, List<Achieve>>();
    Transform content;
    void Awake()
    {
        content = transform.Find("page/view/Content");
        UtilsExtend.CloseAllChild(content, false);
        var cnfs = ConfigManager.GetConfigList<Achieve>();
        foreach (var cnf in cnfs)
        {
            if (achieve.ContainsKey(cnf.Group))
            {
                achieve[cnf.Group].Add(cnf);
            }
            else
            {
                achieve[cnf.Group] = new List<Achieve>() { cnf };
            }
        }
    }
    void OnEnable()
    {
        var net = LogicService.GetInstance().net;
        net.SendDataToServer<ReqAchievementData>(LogicSer.MsgId.AchievementData, null, false);
        // The first child of content is the row template and is captured before the reply rebuilds
        // the list.
        var prefab = content.GetChild(0);
        net.RegistFunc(LogicSer.MsgId.AchievementData, (ResAchievementData res) =>
        {
            // A reply with no data leaves the current rows untouched.
            if (res.Data == null) 
            {
                return;
            }
            UtilsExtend.CloseAllChild(content, false);
            int index = 0;
            Dictionary<int, bool> takeMap = new Dictionary<int, bool>();
            for (int i = 0; i < res.Data.TakedList.Count; i++)
            {
                takeMap[res.Data.TakedList[i]] = true;
            }

            // 先合并相同的值
            Dictionary<string, AchievementVal> nameMap = new Dictionary<string, AchievementVal>();
            for (int i = 0; i < res.Data.List.Count; i++)
            {
                var temp = res.Data.List[i];
                if (string.IsNullOrEmpty(temp.Val))
                {
                    nameMap[temp.Type.ToString()] = temp;
                }
                else
                {
                    nameMap[temp.Type.ToString() + "#" + temp.Val] = temp;
                }
            }

            // Sorting the group ids makes the rows appear in ascending group order instead of
            // dictionary order.
            var keys = achieve.Keys.ToArray();
            Array.Sort(keys);
            foreach (var key in keys)
            {
                foreach (var cnf in achieve[key])
                {
                    if (!takeMap.ContainsKey(cnf.Id)) // 检查是否已经领了
                    {
                        UtilsExtend.ReloadViewListWithOldChild(content, index, prefab, achieveSlot =>
                        {
                            // 获取检查的数据
                            var val = nameMap.GetValue(cnf.Type);
                            if (val != null)
                            {
                                achieveSlot.GetComponent<AchieveSlot>().Show(cnf, val.Count, OnEnable);
                            }
                            else
                            {
                                achieveSlot.GetComponent<AchieveSlot>().Show(cnf, 0, OnEnable);
                            }
                        });
                        // index counts the rows filled so far, so each shown config takes the next
                        // row position.
                        index++;
                        // Only the first untaken config of each group gets a row; a group whose
                        // configs are all taken shows nothing.
                        break;
                    }
                }
            }
        });
    }
}
