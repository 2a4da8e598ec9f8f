/*
 * Shows one monster group's reward tiers. Show picks the first tier whose RewardNeed exceeds the
 * claimed count, prints kill progress and that tier's item and attribute rewards, and makes the
 * slot clickable to claim once kills reach RewardNeed. After a claim response, ResCall lets the
 * owner refresh. The Text fields are lookup caches filled once by load.
 */
using System;
using System.Collections.Generic;

using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

using PlanTable;
using LogicSer;

public class TujianSlot : MonoBehaviour
{
    Text monName;
    Text need;
    Text reward;
    Text showNameText;
    bool loaded;
    void load()
    {
        if (loaded) { return; }
        loaded = true;
        monName = Utils.Find<Text>(transform, "Title");
        need = Utils.Find<Text>(transform, "need");
        reward = Utils.Find<Text>(transform, "reward");
        showNameText = Utils.Find<Text>(transform, "ShowName");
    }

    public void Show(int killCnt, int takedCnt, string monName, Action ResCall, List<TujianShow> showList)
    {
        load();
        gameObject.SetActive(true);
        // The parameter is reused to hold the name from replaceAllDigt that appears in the
        // progress text.
        monName = UtilsExtend.replaceAllDigt(monName);
        TujianShow cnf = null;
        if (showList == null)
        {
            gameObject.SetActive(false);
            return;
        }

        TujianShow oldCnf = null;
        foreach (var showCnf in showList)
        {
            // Tiers are checked in list order. For example, with RewardNeed 10, 50 and 100 and
            // takedCnt 50, the 10 and 50 tiers are passed (50 < 50 is false), so the 100 tier is
            // chosen and oldCnf is the 50 tier.
            if (takedCnt < showCnf.RewardNeed)
            {
                cnf = showCnf;
                break;
            }
            oldCnf = showCnf;
        }

        Action<TujianShow> SetText = thisCnf =>
        {
            this.monName.text = thisCnf.Top;
            showNameText.text = thisCnf.ShowName;
        };

        // When every tier is passed, the titles come from the last passed tier, and the slot is
        // marked ended and hidden. An empty list returns with the slot still active.
        if (cnf == null)
        {
            if (showList.Count > 0)
            {
                cnf = showList[0];
                SetText.Invoke(oldCnf);
                need.text = "已结束".ColorText("red");
                reward.text = "";
                gameObject.SetActive(false);
            }
            return;
        }

        SetText.Invoke(cnf);
        // Progress reads the name, the kills, a slash and the number needed, colored green once
        // kills reach RewardNeed.
        need.text = string.Format("{0}{1}/{2}击杀", monName, killCnt, cnf.RewardNeed).ColorText(killCnt >= cnf.RewardNeed ? "green" : "red");
        transform.Btn(() =>
        {
            // The kill count is checked locally; the response only triggers ResCall so the owner
            // can refetch.
            if (killCnt >= cnf.RewardNeed)
            {
                SocketTcp net = LogicService.GetInstance().net;
                net.SendDataToServer<ReqTujianRewardTake>(MsgId.TujianRewardTake, req => { req.MonName = cnf.MonName; });
                net.RegistFunc<ResTujianRewardTake>(MsgId.TujianRewardTake, res =>
                {
                    ResCall.Invoke();
                });
            }
            else { ExtentOfTips.Fly("击杀数不足"); }
        });

        reward.text = "奖励内容:\n";
        foreach (string item in cnf.Reward)
        {
            // Each reward entry is "itemId#count"; an entry without exactly two parts adds a blank
            // line.
            string[] array = item.Split('#');
            int.TryParse(array[0], out int itemId);
            PlanTable.Item config = itemId.GetConfigById<PlanTable.Item>();
            reward.text += (array.Length == 2 ? config.Name + "*" + array[1] : "") + "\n";
        }
        if (cnf.RewardAttribute != null && cnf.RewardAttribute.Count > 0)
        {
            LogicSer.Attribute attribute = new LogicSer.Attribute();
            foreach (string item in cnf.RewardAttribute)
            {
                // Attribute entries are "key#value" pairs, added into one Attribute whose text is
                // appended line by line.
                string[] array = item.Split('#');
                int.TryParse(array[0], out int key);
                int.TryParse(array[1], out int val);
                attribute.Add(key, val);
            }
            reward.text += attribute.GetAttributeText("\n");
        }
    }
}
