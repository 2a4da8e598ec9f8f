/*
 * Owns the single login-server connection. The first GetInstance reads host and port from a
 * Resources text asset and connects. On connect it asks for the bulletin, stores it and raises
 * BulletinChange. Account, login and server-choice requests reply through callbacks. CloseNet
 * shuts the socket and clears the singleton, so a later GetInstance connects afresh.
 */
using System;
using LoginSer;
using UnityEngine;

/// <summary>
/// 登录服连接（地址在 Resources/etc_p/loginServer：ip:端口）
/// </summary>
public class LoginService
{
    private static LoginService instance;
    public SocketTcp net;
    public string bulletin;

    public static LoginService GetInstance()
    {
        if (instance == null)
        {
            instance = new LoginService();
            instance.StartNet();
        }
        return instance;
    }

    private void StartNet()
    {
        // A file holding host:7000 plus a trailing newline becomes [host, 7000] after Trim and
        // Split; only the first two parts are used.
        var url = Resources.Load<TextAsset>("etc_p/loginServer").text.Trim().Split(':');
        net = SocketTcp.NewInstance(url[0], int.Parse(url[1]), new GameObject("LoginService").transform, () =>
        {
            //公告
            net.SendAndListen<ReqBulletin, ResBulletin>(MsgId.Bulletin, res =>
            {
                bulletin = res.Bulletin;
                EventManager.Singleton.Invoke(EType.BulletinChange);
            });
        });
        // No callback is given, so an error here triggers no automatic re-login as LogicService's
        // hook does.
        Extend.RegisterErrorMsg(net, null, true);
    }

    public void CreateAccount(string account, string pwd, Action<ResRegisterNewUser> res)
    {
        net.SendAndListen<ReqRegisterNewUser, ResRegisterNewUser>(MsgId.RegisterNewUser, req =>
        {
            req.Account = account;
            req.Pwd = pwd;
        }, res);
    }

    public void LoginToServer(string account, string pwd, Action<ResLoginToSer> res)
    {
        net.SendAndListen<ReqLoginToSer, ResLoginToSer>(MsgId.LoginToSer, req =>
        {
            req.Account = account;
            req.Pwd = pwd;
        }, res);
    }

    public void SwitchToServer(string serverUid, Action<ResChooseGameSer> res)
    {
        net.SendAndListen<ReqChooseGameSer, ResChooseGameSer>(MsgId.ChooseGameSer, req =>
        {
            req.ServerUid = serverUid;
        }, res);
    }

    /// <summary>
    /// 进入游戏服前断开登录服
    /// </summary>
    public void CloseNet()
    {
        net.CloseAll();
        // Cleared so a later GetInstance opens a new connection and fetches the bulletin again.
        instance = null;
    }
}
