using LogicSer;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Mailbox list. It rebuilds the item views and the delete/claim red dots from ServerData.mailBox.
/// </summary>
public class MailBoxPage : MonoBehaviour
{
    private Transform mailInfoPage;
    private GameObject _mailBox;
    private Transform _delete;
    private Transform _get;

    /// <summary>
    /// 可以删除的邮件列表
    /// </summary>
    private List<Mail> _canDeleteMailList = new List<Mail>();
    /// <summary>
    /// 可以领取的邮件列表
    /// </summary>
    private List<Mail> _canReceivMailList = new List<Mail>();
    public void Awake()
    {
        _mailBox = transform.Find("MailBox/Viewport/Content").gameObject;
        _delete = transform.Find("DeleteReaded");
        mailInfoPage = transform.Find("MailPage");
        Extend.Btn(_delete, DeleteReaded);
        _get = transform.Find("GetAll");
        Extend.Btn(_get, GetAllAppend);

        EventManager.Singleton.Add(EType.NewMail_Received, OnNewMailReceived);
        EventManager.Singleton.Add(EType.Mail_StateChanged, OnMailStateChanged);
    }

    void OnDestroy()
    {
        EventManager.Singleton.Remove(EType.NewMail_Received, OnNewMailReceived);
        EventManager.Singleton.Remove(EType.Mail_StateChanged, OnMailStateChanged);
    }

    void OnEnable()
    {
        // The list is reloaded every time the page is shown.
        LoadMailList();
    }
    /// <summary>
    /// 收到新邮件
    /// </summary>
    private void OnNewMailReceived()
    {
        LoadMailList();
    }

    private void OnMailStateChanged()
    {
        LoadMailList();
    }

    /// <summary>
    /// 加载邮件列表
    /// </summary>
    private void LoadMailList()
    {
        int oldIndex = 0;
        _mailBox.transform.CloseAllChild();
        foreach (Mail mail in ServerData.mailBox)
        {
            // oldIndex carries over between calls, so each mail reuses the next existing child.
            oldIndex = _mailBox.transform.ReloadViewListWithOldChild(oldIndex, child =>
            {
                var mailItem = child.GetComponent<MailItem>();
                mailItem.InitUI(mail);
                Extend.Btn(child, () =>
                {
                    mailItem.InitUI(mail);
                    // The mail is marked read only after the server responds. The reload then
                    // refreshes the marker and red dots.
                    if (!mail.Read)
                    {
                        LogicService.GetInstance().ReadMail(res =>
                        {
                            mail.Read = true;
                            LoadMailList();
                        }, mail.MailId);
                    }
                    mailInfoPage.GetComponent<MailPage>().UID = mail.MailId;
                    mailInfoPage.gameObject.SetActive(true);
                });
            });
        }
        RefreshButton();
    }
    /// <summary>
    /// 筛选出可删除和领取的邮件
    /// </summary>
    private void RefreshButton()
    {
        FilterMailData();//筛选数据
        if(_canDeleteMailList.Count > 0)
        {
            Extend.SetOnRedDot(_delete);
        }
        else
        {
            Extend.SetRedDotOff(_delete);
        }
        if (_canReceivMailList.Count > 0)
        {
            Extend.SetOnRedDot(_get);
        }
        else
        {
            Extend.SetRedDotOff(_get);
        }
    }
    //筛选出可删除和领取的邮件
    private void FilterMailData()
    {
        //清除数据
        _canDeleteMailList.Clear();
        _canReceivMailList.Clear();
        foreach (Mail mail in ServerData.mailBox)
        {
            if (CanDelete(mail))
            {
                _canDeleteMailList.Add(mail);
            }
            if (CanReceiv(mail))
            {
                _canReceivMailList.Add(mail);
            }
        }
    }

    //可删除的条件
    private bool CanDelete(Mail mail)
    {
        //已读
        if (mail.Read == false)
        {
            return false;
        }

        //没有附件或已领取或已过期
        if (MailIsExpired(mail) == false)
        {
            if (mail.ItemList.Count > 0)
            {
                if (mail.TakeReward == false)
                {
                    return false;
                }
            }
        }

        return true;
    }

    /// <summary>
    /// Claimable means the mail has attachments, they are not yet taken, and it is not expired.
    /// </summary>
    private bool CanReceiv(Mail mail)
    {
        //没有附件
        if (mail.ItemList.Count <= 0)
        {
            return false;
        }

        //未领取
        if (mail.TakeReward == true)
        {
            return false;
        }

        //未过期
        if (MailIsExpired(mail) == true)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// EndTime is treated as seconds since 1970-01-01 in local time. Rounding counts 0.4 s left as
    /// 0, which means expired.
    /// </summary>
    private bool MailIsExpired(Mail mail)
    {
        System.DateTime nowTime = DateTime.Now;
        DateTime before = System.TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
        TimeSpan subNow = nowTime - before;
        long endTime = Convert.ToInt64(mail.EndTime - subNow.TotalSeconds);
        return endTime <= 0;
    }

    /// <summary>
    /// 删除已读
    /// </summary>
    private void DeleteReaded()
    {
        if (_canDeleteMailList.Count <= 0)
        {
            ExtentOfTips.Fly("没有已读邮件");
            return;
        }
        List<string> uidList = new List<string>();
        foreach (Mail mail in _canDeleteMailList)
        {
            uidList.Add(mail.MailId);
            // Local entries are removed before the request is sent, with no callback, and the list
            // is redrawn at once.
            ServerData.DeleteMail(mail.MailId);
        }
        LogicService.GetInstance().DeleteMail(null, uidList.ToArray());
        LoadMailList();
    }

    /// <summary>
    /// Returns the first mail with a matching id, or null if none matches.
    /// </summary>
    private Mail FindOldMail(List<Mail> oldMailList, string uid)
    {
        foreach (Mail mail in oldMailList)
        {
            if (mail.MailId == uid)
            {
                return mail;
            }
        }
        return null;
    }

    private void GetAllAppend()
    {
        if (_canReceivMailList.Count <= 0)
        {
            ExtentOfTips.Fly("没有可以领取的附件");
            return;
        }
        List<string> uids = new List<string>();
        foreach (Mail mail in _canReceivMailList)
        {
            uids.Add(mail.MailId);
        }

        LogicService.GetInstance().TakeMailReward(res =>
        {
            //列表中的邮件改为已读
            foreach (Mail mail in ServerData.mailBox)
            {
                // Only the ids the server returns are marked read and claimed. Raising
                // Mail_StateChanged reloads this list.
                if (res.MailUidList.Contains(mail.MailId))
                {
                    mail.Read = true;
                    mail.TakeReward = true;
                }
            }
            EventManager.Singleton.Invoke(EType.Mail_StateChanged);//更新列表
        }, uids.ToArray());
    }
}
