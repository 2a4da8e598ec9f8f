/*
 * Keeps one shared connection to the logic server and wraps its requests. StartNet stores the
 * token, then either retargets and reconnects the existing SocketTcp or creates one, registers the
 * push handlers and hooks reconnection to LoginToSer, which resends the stored token. Push
 * handlers write ServerData before raising EventManager events. Every request method sends through
 * SendAndListen and hands the reply to the caller's callback, so StartNet must have run first or
 * net is null.
 */
using System;
using System.Collections.Generic;
using LogicSer;
using UnityEngine;

/// <summary>
/// 逻辑服（游戏服）连接，地址和token来自登录服的选服回复
/// </summary>
public class LogicService
{
    private static LogicService instance;
    /// <summary>
    /// Static and filled only by the line-notice handler below; nothing here dequeues, so listeners
    /// of New_Broadcast must drain it.
    /// </summary>
    public static Queue<string> lineMsg = new Queue<string>();
    public SocketTcp net;
    /// <summary>
    /// Kept so that LoginToSer, including the automatic call after a reconnect, can send it without
    /// the caller passing it again.
    /// </summary>
    private string token;

    public static LogicService GetInstance()
    {
        if (instance == null)
        {
            instance = new LogicService();
        }
        return instance;
    }

    /// <summary>
    /// 连接逻辑服，连上后回调（之后 LoginToSer 用 token 登录）
    /// </summary>
    public void StartNet(string addr, int port, string token, Action connected)
    {
        // Set before the reuse branch, so a switch to another server with a new token also logs in
        // again with the new one.
        this.token = token;
        if (net != null)
        {
            // Later calls only retarget and reconnect; RegistNotify and the error hook run only on
            // first creation, so handlers are not registered twice.
            net.ChangeAddrPort(addr, port);
            net.Reconnect(connected);
            return;
        }
        net = SocketTcp.NewInstance(addr, port, new GameObject("LogicService").transform, connected);
        RegistNotify();
        //掉线重连后重新登录
        Extend.RegisterErrorMsg(net, () => LoginToSer(null), true);
    }

    /// <summary>
    /// 服务器主动推送的消息
    /// </summary>
    private void RegistNotify()
    {
        // Each handler updates ServerData before invoking the event, so listeners read the new
        // value.
        net.RegistFunc<NewMailNotify>(MsgId.NewMailNotify, n =>
        {
            ServerData.mailBox.Add(n.Mail);
            EventManager.Singleton.Invoke(EType.NewMail_Received);
        });
        net.RegistFunc<ItemChangeNotify>(MsgId.ItemChangeNotify, n =>
        {
            ServerData.ReadItemChange(n.List);
            EventManager.Singleton.Invoke(EType.ItemChangeChange);
        });
        net.RegistFunc<AttributeNotify>(MsgId.AttributeNotify, n =>
        {
            ServerData.GetRoleData().RoleAttribute = n.Attribute;
            EventManager.Singleton.Invoke(EType.AttributeChange);
        });
        net.RegistFunc<ZeroTimeInvokeNotify>(MsgId.ZeroTimeInvokeNotify, n =>
        {
            EventManager.Singleton.Invoke(EType.ZeroTime_Out);
        });
        net.RegistFunc<GameLineNoticeNotify>(MsgId.GameLineNoticeNotify, n =>
        {
            lineMsg.Enqueue(n.Msg);
            EventManager.Singleton.Invoke("New_Broadcast");
        });
        net.RegistFunc<ChargeNotify>(MsgId.ChargeNotify, n =>
        {
            ServerData.GetRoleData().ChargeAmount = n.ChargeAmount;
            EventManager.Singleton.Invoke("充值");
        });
    }

    public void LoginToSer(Action<ResLogin> res)
    {
        // res may be null, as in the reconnect hook, and is passed on unchanged.
        net.SendAndListen<ReqLogin, ResLogin>(MsgId.Login, req =>
        {
            req.Token = token;
        }, res);
    }

    public void CreateRole(Action<ReqCreateNewRole> req, Action<ResCreateNewRole> res)
    {
        net.SendAndListen(MsgId.CreateNewRole, req, res);
    }

    public void EnterGame(Action done)
    {
        // The reply body is ignored; only its arrival triggers done, which may be null.
        net.SendAndListen<ReqEnterGame, ResEnterGame>(MsgId.EnterGame, res => done?.Invoke());
    }

    public void ReqUseItem(Action<ReqUsedItem> req, Action<ResUsedItem> res)
    {
        net.SendAndListen(MsgId.UsedItem, req, res);
    }

    public void ReadMail(Action<ResReadMail> res, string mailId)
    {
        net.SendAndListen<ReqReadMail, ResReadMail>(MsgId.ReadMail, req =>
        {
            req.MailId = mailId;
        }, res);
    }

    public void DeleteMail(Action<ResDeleteMail> res, params string[] mailIds)
    {
        net.SendAndListen<ReqDeleteMail, ResDeleteMail>(MsgId.DeleteMail, req =>
        {
            // With no ids the list stays empty, which Message treats as a default value when
            // detecting fields.
            req.MailUidList.AddRange(mailIds);
        }, res);
    }

    public void TakeMailReward(Action<ResTakeRewardMail> res, params string[] mailIds)
    {
        net.SendAndListen<ReqTakeRewardMail, ResTakeRewardMail>(MsgId.TakeRewardMail, req =>
        {
            req.MailUidList.AddRange(mailIds);
        }, res);
    }
}
