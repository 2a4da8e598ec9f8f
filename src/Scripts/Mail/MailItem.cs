/*
 * Fills one mail row from a Mail record: title, read marker, remaining lifetime and attachment
 * status. The remaining time is EndTime minus the current Unix time in seconds, and its sign picks
 * between the live and expired texts and colors.
 */
using LogicSer;
using System;
using UnityEngine;
using UnityEngine.UI;

public class MailItem : MonoBehaviour
{
    public void InitUI(Mail _mailData)
    {
        // A null mail leaves the row unchanged.
        if (_mailData == null) { return; }
        System.DateTime nowTime = DateTime.Now;
        // The epoch is converted to local time so that now minus it gives seconds since the Unix
        // epoch; EndTime is treated as an absolute time in those seconds, so an EndTime 100
        // seconds past now gives endTime 100.
        DateTime before = System.TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
        TimeSpan subNow = nowTime - before;
        long endTime = Convert.ToInt64(_mailData.EndTime - subNow.TotalSeconds);//有效时长

        transform.Find<Text>("Title").text = _mailData.Title;
        transform.Find("taked").gameObject.SetActive(_mailData.Read);
        if (endTime > 0)
        {
            transform.Find<Text>("Time").text = "有效时长：" + endTime.GetDay();
        }
        else
        {
            transform.Find<Text>("Time").text = "已过期，下次登录时自动<color=#C33535>删除</color>";
        }

        Text append = transform.Find<Text>("Append");
        // Hidden when there are no items, though the expired branch below still sets its text and
        // color.
        append.gameObject.SetActive(_mailData.ItemList.Count > 0);
        if (endTime > 0)//未过期
        {
            append.text = "附件";
            // With items the title gains a claimed or pending suffix; with no items and not
            // expired the plain title stays.
            if (_mailData.ItemList.Count > 0)
            {
                if (_mailData.TakeReward)
                {
                    transform.Find<Text>("Title").text = _mailData.Title + " <color=#67AD2E>已领取</color>";
                    append.color = Color.gray;
                }
                else
                {
                    transform.Find<Text>("Title").text = _mailData.Title + " <color=#4C8DAE>待领取</color>";
                    append.color = Color.green;
                }
            }
        }
        else
        {
            transform.Find<Text>("Title").text = _mailData.Title + " <color=#C33535>已过期</color>";
            append.text = "已过期";
            append.color = Color.red;
        }
    }
}
