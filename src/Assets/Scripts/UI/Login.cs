/*
 * Drives the login screen: account login, registration and password-change pages, a server picker,
 * and a bulletin popup. A successful login caches the credentials and fills the server list.
 * Picking a server caches its name and uid, and the start button reads them back to switch server,
 * open the chat and logic connections, and enter the game. A cached account also triggers an
 * automatic login shortly after Awake. Pages are switched by toggling the prelogin, assign,
 * pwdPage and serverList children.
 */
using System;
using System.Linq;
using DG.Tweening;
using LitJson;
using LoginSer;
using PlanTable;
using UnityEngine;
using UnityEngine.UI;


    public class Login : MonoBehaviour
    {
        private void Awake()
        {
            UIManager.SetUI(gameObject, UIManager.UIType.Login, false);
            // Restores the saved volume, defaulting to 1 when no value was stored.
            AudioListener.volume = PlayerCache.HasKey("gameVolume") ? PlayerCache.RestoreInUnity<float>("gameVolume") : 1;
            var prelogin = transform.Find("prelogin");
            var assign = transform.Find("assign");
            var accountInputField = prelogin.Find<InputField>("account");
            var pwdInputField = prelogin.Find<InputField>("pwd");

            accountInputField.text = PlayerCache.RestoreInUnity<string>("userAccount");
            pwdInputField.text = PlayerCache.RestoreInUnity<string>("userPwd");
            var loginBtn = prelogin.Find("loginBtn");
            var ip = transform.Find("clickLogin");
            loginBtn.Btn(() =>
            {
                
                var accountStr = accountInputField.text;
                var pwdStr = pwdInputField.text;
                // Length limits are an account of at most 20 characters and a password of at most
                // 30; a 21-character account is rejected before any request is made.
                if (accountStr == "" || pwdStr == "")
                {
                    ExtentOfTips.Fly(("账号和密码不能为空"));
                    return;
                }

                if (accountStr.Length > 20)
                {
                    ExtentOfTips.Fly("账号不符合规范");
                    return;
                }

                if (pwdStr.Length > 30)
                {
                    ExtentOfTips.Fly("密码不符合规范");
                    return;
                }
                
                loginSer(accountStr, pwdStr);
            });


            // With a cached account, login runs automatically through UIManager.NewTask(1000,
            // ...), using the cached credentials without the length checks the button applies.
            if (PlayerCache.HasKey("userAccount"))
            {
                UIManager.NewTask(1000, () =>
                {
                    loginSer(
                            PlayerCache.RestoreInUnity<string>("userAccount"),
                            PlayerCache.RestoreInUnity<string>("userPwd")
                        );
                });
            }

            var regiterBtn = prelogin.Find("regiterBtn");
            regiterBtn.Btn(() =>
            {
                prelogin.gameObject.SetActive(false);
                assign.gameObject.SetActive(true);
            });
            assign.Find("backBtn").Btn(() =>
            {
                prelogin.gameObject.SetActive(true);
                assign.gameObject.SetActive(false);
            });

            var assign_account = assign.Find("account").GetComponent<InputField>();
            var assign_pwd1 = assign.Find("pwd").GetComponent<InputField>();
            assign.Find("btn").Btn(() =>
            {
              
                var pwd1 = assign_pwd1.text;
                var accountStr = assign_account.text;
                if (pwd1.Length > 30 || string.IsNullOrEmpty(pwd1))
                {
                    ExtentOfTips.Fly("密码不符合规范");
                    return;
                }

                // Registration also rejects accounts containing a space, which the login button
                // does not check.
                if (accountStr.Length > 20 || string.IsNullOrEmpty(accountStr) || accountStr.Contains(" ") ||
                    accountStr.Contains(" "))
                {
                    ExtentOfTips.Fly("账号不符合规范");
                    return;
                }

                // On success the new credentials are copied into the login fields, so the user can
                // log in straight after closing the alert.
                LoginService.GetInstance().CreateAccount(accountStr, pwd1, res =>
                {
                    ExtentOfTips.Alert("注册成功", () =>
                    {
                        assign_pwd1.text = "";
                        assign_account.text = "";
                        accountInputField.text = accountStr;
                        pwdInputField.text = pwd1;

                        prelogin.gameObject.SetActive(true);
                        assign.gameObject.SetActive(false);
                    }, true);
                });
            });

           
            bulletin();
            changePwdPage();
        }


        /// <summary>
        /// Hides the server list and shows the login page again; loginSer binds it to the server
        /// list's back button.
        /// </summary>
        public void serverBackToLogin()
        {
            var prelogin = transform.Find("prelogin");
            var serverListPage = transform.Find("serverList");
            serverListPage.gameObject.SetActive(false);
            prelogin.gameObject.SetActive(true);
        }

        /// <summary>
        /// Wires the server-list buttons, then logs in; the list itself is built only inside the
        /// reply callback. Credentials are cached only after a successful reply.
        /// </summary>
        private void loginSer(string accountStr, string pwdStr)
        {
            var ls = LoginService.GetInstance();
            var prelogin = transform.Find("prelogin");
            var serverListPage = transform.Find("serverList");
            var serverBg = serverListPage.Find("serverBg");
            serverBg.Btn(() => { serverBg.gameObject.SetActive(false); });
            serverListPage.Find("serverInfo/changeBtn").Btn(() => { serverBg.gameObject.SetActive(true); });
            serverListPage.Find("backBtn").Btn(serverBackToLogin);
            ls.LoginToServer(accountStr, pwdStr, res =>
            {
                prelogin.gameObject.SetActive(false);
                serverListPage.gameObject.SetActive(true);
                PlayerCache.StoreInUnity("userPwd", pwdStr);
                PlayerCache.StoreInUnity("userAccount", accountStr);
                var content = serverListPage.Find("serverBg/listOfSer/Viewport/Content");
                Transform lastNode = null;
                // The first row is taken as the row template before the list is reset, so the
                // content must hold at least one child.
                var childp = content.GetChild(0);

                int childIndex = 0;

                UtilsExtend.CloseAllChild(content);
                serverListPage.Find<Text>("serverInfo/serName").text = "";
                serverListPage.Find<Text>("serverInfo/state").text = "";
                // Servers are listed by Index, highest first: indexes 1, 3, 2 give the order 3, 2,
                // 1.
                foreach (var ser in res.ServerList.OrderByDescending(c => c.Index))
                {
                    childIndex = UtilsExtend.ReloadViewListWithOldChild(content, childIndex, childp, info =>
                    {
                        var infoShow = info.GetComponent<ServerInfo>();
                        // The row flagged Last is remembered and moved to the top after the loop,
                        // ahead of the Index order.
                        if (ser.Last)
                        {
                            lastNode = info;
                        }

                        var stateString = infoShow.Show(ser.Name, ser.State, ser.Last);
                        // The header shows the previously chosen server when its name matches the
                        // cached one.
                        if (PlayerCache.RestoreInUnity<string>("lastSelectServerName") == ser.Name)
                        {
                            serverListPage.Find<Text>("serverInfo/serName").text = ser.Name;
                            serverListPage.Find<Text>("serverInfo/state").text = stateString;
                        }

                        // Picking a row caches both the name and the uid; the start button reads
                        // these back, so a choice survives restarts.
                        info.Btn(() =>
                        {
                            PlayerCache.StoreInUnity("lastSelectServerName", ser.Name);
                            PlayerCache.StoreInUnity("lastSelectServerUid", ser.Uid);
                            serverListPage.Find<Text>("serverInfo/serName").text = ser.Name;
                            serverListPage.Find<Text>("serverInfo/state").text = stateString;
                            serverBg.gameObject.SetActive(false);
                        });
                    });
                }

                if (lastNode != null) lastNode.SetAsFirstSibling();
            });
            // Runs straight away, before the login reply, so the header shows the cached name at
            // once.
            serverListPage.Find<Text>("serverInfo/serName").text = PlayerCache.RestoreInUnity<string>("lastSelectServerName");
            serverListPage.Find("startBtn").Btn(() =>
            {
                var name = PlayerCache.RestoreInUnity<string>("lastSelectServerName");
                var serverUid = PlayerCache.RestoreInUnity<string>("lastSelectServerUid");
                // Only the cached name is checked; if no server has been picked yet, entry is
                // refused.
                if (string.IsNullOrEmpty(name))
                {
                    ExtentOfTips.Fly("未选择服务器");
                    return;
                }


                TipsManager.GetInstance().Confirm("即将进入" + name.ColorText("yellow"), () =>
                {
                    ls.SwitchToServer(serverUid, data =>
                    {
                        // The loading mask is given 5f. The login connection is closed before the
                        // chat service and the logic connection are started with the address, port
                        // and token from the switch reply.
                        var mask = TipsManager.GetInstance().Loading("正在链接", 5f);
                        ls.CloseNet();
                        ChatService.InitSer(data.ChatAddr, data.ChatPort);
                        LogicService.GetInstance().StartNet(data.Addr,data.Port, data.Token, () =>
                        {
                            // The mask is ended, this screen hidden and the game entered only once
                            // the logic connection reports ready.
                            mask.EndMask();
                            
                            gameObject.SetActive(false);
                            UIManager.GetInstance().EnterGame();
                        });
                    });
                });
            });
        }

        private void changePwdPage()
        {
            var pref = transform.Find("prelogin");
            var pwdPage = transform.Find("pwdPage");
            pref.Find("changePwdBtn").Btn(() =>
            {
                pref.gameObject.SetActive(false);
                pwdPage.gameObject.SetActive(true);
            });
            pwdPage.Find("backBtn").Btn(() =>
            {
                pref.gameObject.SetActive(true);
                pwdPage.gameObject.SetActive(false);
            });
            pwdPage.Find("btn").Btn(() =>
            {
                var account = pwdPage.Find<InputField>("account").text;
                var oldPwd = pwdPage.Find<InputField>("oldInput").text;
                if (string.IsNullOrEmpty(account))
                {
                    ExtentOfTips.Fly("账号名不能为空");
                    return;
                }

                if (account.Length > 20)
                {
                    ExtentOfTips.Fly("账号名不符合规则");
                    return;
                }

                // The old password is only length-checked, so an empty one is still sent to the
                // server.
                if (oldPwd.Length > 30)
                {
                    ExtentOfTips.Fly("老密码长度不符合规则");
                    return;
                }

                var nPwd1 = pwdPage.Find<InputField>("pwd").text;

                if (string.IsNullOrEmpty(nPwd1) || nPwd1.Length > 30)
                {
                    ExtentOfTips.Fly("新密码不符合规则");
                    return;
                }

                // Sends over the login service's connection, not the logic one.
                LoginService.GetInstance().net.SendAndListen<ReqChangePwd, ResChangePwd>(MsgId.ChangePwd, req =>
                {
                    req.Account = account;
                    req.OldPwd = oldPwd;
                    req.NewPwd = nPwd1;
                }, res =>
                {
                    ExtentOfTips.Alert("密码修改成功，请牢记密码", () =>
                    {
                        pref.gameObject.SetActive(true);
                        pwdPage.gameObject.SetActive(false);
                    }, false);
                });
            });
        }

        private void bulletin()
        {
            var serverList = transform.Find("serverList");
            // last holds the bulletin text seen before, and a red dot appears only when a
            // BulletinChange brings different text. Example: cached A and new B light the dot and
            // cache B; a second event with B leaves the dot off.
            var last = PlayerCache.RestoreInUnity<string>("bulletin");
            var bulletinBtn = transform.Find("bulletinBtn");
            EventManager.Singleton.Add(EType.BulletinChange, () =>
            {
                var page = transform.Find("bulletin");
                transform.Find<Text>("bulletin/page/text/v/c/content").text = LoginService.GetInstance().bulletin;
                page.Find("bg").Btn(() => { page.gameObject.SetActive(false); });
                if (last != LoginService.GetInstance().bulletin)
                {
                    bulletinBtn.SetOnRedDot();
                    last = LoginService.GetInstance().bulletin;
                    PlayerCache.StoreInUnity("bulletin", LoginService.GetInstance().bulletin);
                }
            });
            bulletinBtn.Btn(() =>
            {
                // Opening the bulletin clears the dot; the text was already written by the event
                // handler.
                bulletinBtn.SetRedDotOff();
                transform.Find("bulletin").gameObject.SetActive(true);
            });
        }
    }
