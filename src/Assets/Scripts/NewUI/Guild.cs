/*
 * Runs the guild panel: a player without a guild name sees the guild list with create and
 * join-request actions, and a guild member sees the member page with members, join requests,
 * bulletin and leave. OnEnable chooses the page from the role's GuildName and is called again
 * after leaving or creating a guild. Awake and GuildChangeBulletin wire the fixed buttons once,
 * while each page load requests its data and registers a response handler that fills the rows. The
 * static guildPersonSelfType is set from the last GuildPage reply and decides which admin buttons
 * show and whether OpenOptionPage proceeds. GuildPersonInfo draws one member or applicant row.
 */
using System.Collections.Generic;
using System.Linq;
using LogicSer;
using UnityEngine;
using UnityEngine.UI;

public class Guild : MonoBehaviour
{
    private Transform memberList;
    private Transform optionPage;
    private Transform guildList;
    private Transform guildMemberPage;

    /// <summary>
    /// Static, so every instance shares it; loadGuildPage resets it to Member on each reply before
    /// looking for the player's own entry.
    /// </summary>
    public static GuildPersonType guildPersonSelfType;

    void Awake()
    {
        var net = LogicService.GetInstance().net;
        guildMemberPage = transform.Find("guildMemberPage");

        guildList = transform.Find("guildList");
        memberList = guildMemberPage.Find("memberList/view/Content");

        optionPage = guildMemberPage.Find("memberOption");


        Extend.Btn(guildMemberPage.Find("mainPage/setLevel"), () =>
        {
            // The input callback returns false when the text is not a number or is outside 0 to
            // 90, and true once the request is sent: 90 passes, while 91 and -1 are rejected.
            TipsManager.GetInstance().InputWindows("输入进入最低等级", "输入数字,不超过90", str =>
            {

                int level;
                if (!int.TryParse(str, out level))
                {
                    ExtentOfTips.Fly("输入有误");
                    return false;
                }

                if (level > 90 || level < 0)
                {
                    ExtentOfTips.Fly("等级限制不正确");
                    return false;
                }


                net.SendAndListen<ReqGuildSetEnterMinLevel, ResGuildSetEnterMinLevel>(MsgId.GuildSetEnterMinLevel, req =>
                {
                    req.Level = level;
                }, res =>
                {
                    ExtentOfTips.Fly("设置成功");
                    
                });


                return true;

            }, null);
        });


        //按钮组
        var rootBtnGroup = guildMemberPage.Find("btnGroup");

        // Each tab toggle shows its own sub-page while on and hides it when off.
        rootBtnGroup.Find<Toggle>("memBtn").onValueChanged.AddListener(delegate (bool isOn)
        {
            guildMemberPage.Find("memberList").gameObject.SetActive(isOn);
        });
        rootBtnGroup.Find<Toggle>("reqBtn").onValueChanged.AddListener(delegate (bool isOn)
        {
            guildMemberPage.Find("requestList").gameObject.SetActive(isOn);
        });
        rootBtnGroup.Find<Toggle>("mainBtn").onValueChanged.AddListener(delegate (bool isOn)
        {
            guildMemberPage.Find("mainPage").gameObject.SetActive(isOn);
        });

        Extend.Btn(guildMemberPage.Find("mainPage/sign"), delegate
        {
            // The sign button sends a GuildReward request with no fields set and does nothing with
            // the reply.
            net.SendAndListen<ReqGuildReward, ResGuildReward>(MsgId.GuildReward, _ =>
            {

            });
        });

        var guildNoticeText = guildMemberPage.Find<Text>("mainPage/guildBulletin/Viewport/Content/Text");
        //行会公告提示
        net.RegistFunc<GuildBulletinNotify>(MsgId.GuildBulletinNotify, n =>
        {
            guildNoticeText.text = n.Bulletin;
        });

        //退出行会
        Extend.Btn(guildMemberPage.Find("mainPage/exitBtn"), () =>
        {
            TipsManager.GetInstance().Confirm("是否确定退出行会？", () =>
            {
                net.SendDataToServer<ReqGuildLeaveGuild>(MsgId.GuildLeaveGuild, null);
                // On reply the role's GuildName is cleared, so OnEnable switches back to the guild
                // list.
                net.RegistFunc<ResGuildLeaveGuild>(MsgId.GuildLeaveGuild, delegate (ResGuildLeaveGuild res)
                {
                    ExtentOfTips.Fly("退出成功");
                    ServerData.GetRoleData().GuildName = "";
                    OnEnable();
                });
            });

        });

        //创建行会
        Extend.Btn(guildList.Find("tips/btn"), () =>
        {
            var name = guildList.Find<InputField>("tips/input").text;
            // A name must have 1 to 10 characters and no spaces: an empty name or one of 11
            // characters is rejected before any confirmation.
            if (name.Length <= 0 || name.Length > 10 || name.Contains(" ") || name.Contains("    "))
            {
                ExtentOfTips.Fly("行会名字不规范");
                return;
            }

            TipsManager.GetInstance().Confirm("创建行会需要沃玛号角*1 金币*100W,等级达到35级", () =>
            {
                net.SendDataToServer<ReqGuildCreateGuild>(MsgId.GuildCreateGuild, req =>
                {
                    req.GuildName = name;
                });
                // On reply the new name and the server's GuildId are stored, so the call to
                // OnEnable sees a guild name and shows the member page.
                net.RegistFunc<ResGuildCreateGuild>(MsgId.GuildCreateGuild, delegate (ResGuildCreateGuild res)
                {
                    var roleData = ServerData.GetRoleData();
                    roleData.GuildName = name;
                    roleData.GuildId = res.GuildId;
                    OnEnable();
                });
            });
        });

        GuildChangeBulletin();
    }

    /// <summary>
    /// Wires the bulletin editor: the alert page starts hidden, the main page's alertBtn opens it,
    /// its background closes it, and its own button sends the input text as the new bulletin.
    /// loadGuildPage shows alertBtn only to a GuilderPlus.
    /// </summary>
    void GuildChangeBulletin()
    {
        var mainPage = guildMemberPage.Find("mainPage");
        mainPage.Find("alertPage").gameObject.SetActive(false);
        Extend.Btn(mainPage.Find("alertPage"), () =>
        {
            mainPage.Find("alertPage").gameObject.SetActive(false);
        });

        Extend.Btn(mainPage.Find("alertPage/alertBtn"), () =>
        {
            //设置公告
            var inputText = mainPage.Find<InputField>("alertPage/input");
            LogicService.GetInstance().net.SendAndListen<ReqAlterGuildBulletin, ResAlterGuildBulletin>(MsgId.AlterGuildBulletin,
                req =>
                {
                    req.Msg = inputText.text;
                },
                res =>
                {
                    ExtentOfTips.Fly("设置成功");
                });
        });
        Extend.Btn(mainPage.Find("alertBtn"), () =>
        {
            mainPage.Find("alertPage").gameObject.SetActive(true);

        });
    }

    /// <summary>
    /// Requests the guild list and hides the rows already shown, then fills rows from the reply
    /// ordered by NumOfPerson, largest first.
    /// </summary>
    void flashGuildList()
    {
        var net = LogicService.GetInstance().net;
        net.SendDataToServer<ReqGuildList>(MsgId.GuildList);
        Transform list = guildList.Find("list/view/Content");
        UtilsExtend.CloseAllChild(list);

        net.RegistFunc<ResGuildList>(MsgId.GuildList, delegate (ResGuildList res)
        {
            int preCount = 0;
            foreach (var guild in res.List.OrderByDescending(c => c.NumOfPerson))
            {
                preCount = UtilsExtend.ReloadViewListWithOldChild(list, preCount, delegate (Transform child)
                {
                    child.Find<Text>("name").text = guild.GuildName;
                    child.Find<Text>("owner").text = "会长:" + guild.Owner;
                    // A full guild shows its count in red: with Max 50, 50/50 is red and 49/50 is
                    // plain.
                    child.Find<Text>("num").text = guild.NumOfPerson >= res.Max ? $"{guild.NumOfPerson}/{res.Max}".ColorText("red") : $"{guild.NumOfPerson}/{res.Max}";
                    child.Find<Text>("needLevel").text = $"需  {guild.LevelEnter}级";
                    Extend.Btn(child, () =>
                    {
                        TipsManager.GetInstance().Confirm("确定向该行会发送申请吗？", () =>
                        {
                            // The join request names the guild by GuildName, not by an id.
                            net.SendDataToServer<ReqGuildRequest>(MsgId.GuildRequest, req => { req.GuildName = guild.GuildName; });
                            net.RegistFunc<ResGuildRequest>(MsgId.GuildRequest, _ =>
                            {
                                ExtentOfTips.Fly("申请成功");
                            });
                        });
                    });
                });
            }
        });
    }

    void OnEnable()
    {
        // A non-empty GuildName is the only test for membership here.
        if (!string.IsNullOrEmpty(ServerData.GetRoleData().GuildName))
        {
            guildList.gameObject.SetActive(false);

            guildMemberPage.gameObject.SetActive(true);
            loadGuildPage();
        }
        else
        {
            flashGuildList();
            guildList.gameObject.SetActive(true);
            guildMemberPage.gameObject.SetActive(false);
        }

    }

    /// <summary>
    /// Loads the member page: admin buttons are hidden first and shown again only if the reply
    /// shows the player is a GuilderPlus. The reply fills the bulletin, guild name, member rows,
    /// request rows and leader name.
    /// </summary>
    void loadGuildPage()
    {
        var net = LogicService.GetInstance().net;

        guildMemberPage.Find("mainPage/alertBtn").gameObject.SetActive(false);
        guildMemberPage.Find("mainPage/setLevel").gameObject.SetActive(false);


        net.SendDataToServer<ReqGuildPage>(MsgId.GuildPage);
        var requestPage = guildMemberPage.Find("requestList/view/Content");
        net.RegistFunc<ResGuildPage>(MsgId.GuildPage, delegate (ResGuildPage res)
        {
            guildPersonSelfType = GuildPersonType.Member;
            // An empty bulletin is replaced by placeholder text.
            guildMemberPage.Find<Text>("mainPage/guildBulletin/Viewport/Content/Text").text = string.IsNullOrEmpty(res.Bulletin) ? "会长没有设置公告呢" : res.Bulletin;
            guildMemberPage.Find<Text>("bg/guildName").text = res.GuildName;

            // The local list shadows the field; this.memberList below is the content transform
            // that receives the rows.
            var memberList = new List<GuildPerson>();
            memberList.AddRange(res.PersonList);
            Extend.SortGuildPerson(memberList);

            int preCount = 0;
            guildMemberPage.Find<Text>("memberList/roleCount").text = $"工会人数:{memberList.Count()}";

            foreach (var m in memberList)
            {
                // The player's own rank is found by matching each member's RoleId to the role uid;
                // with no match it stays Member.
                if (m.RoleId == ServerData.GetRoleUid())
                {
                    guildPersonSelfType = m.TypeOfPerson;
                }
                preCount = UtilsExtend.ReloadViewListWithOldChild(this.memberList, preCount, delegate (Transform child)
                {
                    child.GetComponent<GuildPersonInfo>().Show(m);
                    Extend.Btn(child, delegate
                    {
                        OpenOptionPage(m.RoleId, m.Name);
                    });

                });

            }


            if (guildPersonSelfType == GuildPersonType.GuilderPlus)
            {
                guildMemberPage.Find("mainPage/alertBtn").gameObject.SetActive(true);
                guildMemberPage.Find("mainPage/setLevel").gameObject.SetActive(true);
            }

            var preRequestCount = 0;
            // Old request rows are hidden before the reply's applicants are drawn.
            UtilsExtend.CloseAllChild(requestPage);
            foreach (var m in res.RequestList)
            {
                preRequestCount = UtilsExtend.ReloadViewListWithOldChild(requestPage, preRequestCount, delegate (Transform child)
                {
                    child.GetComponent<GuildPersonInfo>().Show(m, delegate
                    {
                        // Accept sends the applicant's RoleId alone; reject sends the same with
                        // Reject set. Either way the row is hidden on reply.
                        net.SendDataToServer<ReqGuildRequestOption>(MsgId.GuildRequestOption, req =>
                       {
                           req.UserId.Add(m.RoleId);
                       });
                        net.RegistFunc<ResGuildRequestOption>(MsgId.GuildRequestOption, _ =>
                        {
                            child.gameObject.SetActive(false);
                        });
                    }, delegate
                    {

                        net.SendDataToServer<ReqGuildRequestOption>(MsgId.GuildRequestOption, req =>
                        {
                            req.Reject = true;
                            req.UserId.Add(m.RoleId);
                        });
                        net.RegistFunc<ResGuildRequestOption>(MsgId.GuildRequestOption, _ =>
                        {
                            child.gameObject.SetActive(false);
                        });
                    });
                    // Clicking an applicant row also opens the management panel for that role.
                    Extend.Btn(child, delegate
                    {
                        OpenOptionPage(m.RoleId, m.Name);
                    });
                });

            }

            guildMemberPage.Find<Text>("mainPage/textBg/Text").text = "行会老大:" + res.Owner;
        });

    }

    /// <summary>
    /// Opens the management panel for one member. Only ranks other than NoData, Member and Officer
    /// pass the first check, and the player can't act on themself. Kick and set-officer show for
    /// every rank that passes, while set-vice-leader and transfer show only for a GuilderPlus. Each
    /// successful action closes the panel and reloads the member page.
    /// </summary>
    public void OpenOptionPage(long userId, string roleName)
    {
        if (guildPersonSelfType == GuildPersonType.NoData || guildPersonSelfType == GuildPersonType.Member || guildPersonSelfType == GuildPersonType.Officer)
        {
            ExtentOfTips.Fly("没有管理权限");
            return;
        }

        if (userId == ServerData.GetRoleUid())
        {
            ExtentOfTips.Fly("不允许操作自己");
            return;
        }

        var net = LogicService.GetInstance().net;
        optionPage.gameObject.SetActive(true);
        Extend.Btn(optionPage.Find("bg"), delegate
        {
            optionPage.gameObject.SetActive(false);
        });
        var panel = optionPage.Find("option");
        Extend.Btn(panel.Find("del"), delegate
        {
            // 踢出行会
            net.SendDataToServer<ReqGuildDelPerson>(MsgId.GuildDelPerson, req =>
            {
                req.PersonUid = userId;
            });
            // Reloading after the kick redraws the member list without the removed member.
            net.RegistFunc<ResGuildDelPerson>(MsgId.GuildDelPerson, _ =>
            {
                ExtentOfTips.Fly("操作成功");
                optionPage.gameObject.SetActive(false);
                loadGuildPage();
            });

        });
        var guildManBtn = panel.Find("guildMan");
        if (guildPersonSelfType == GuildPersonType.GuilderPlus)
        {
            guildManBtn.gameObject.SetActive(true);
        }
        else
        {
            guildManBtn.gameObject.SetActive(false);
        }
        Extend.Btn(guildManBtn, delegate
        {
            net.SendDataToServer<ReqGuildSetOfficer>(MsgId.GuildSetOfficer, req =>
            {
                req.PersonUid = userId;
                // Promoting to GuilderFu uses the same SetOfficer message as the other rank
                // changes, only with a different Tp.
                req.Tp = GuildPersonType.GuilderFu;
            });
            net.RegistFunc<ResGuildSetOfficer>(MsgId.GuildSetOfficer, _ =>
            {
                ExtentOfTips.Fly("设置成功");
                optionPage.gameObject.SetActive(false);
                loadGuildPage();
            });
        });
        Extend.Btn(panel.Find("officer"), delegate
        {
            net.SendDataToServer<ReqGuildSetOfficer>(MsgId.GuildSetOfficer, req =>
            {
                req.PersonUid = userId;
                req.Tp = GuildPersonType.Officer;
            });
            net.RegistFunc<ResGuildSetOfficer>(MsgId.GuildSetOfficer, _ =>
            {
                ExtentOfTips.Fly("设置成功");
                optionPage.gameObject.SetActive(false);
                loadGuildPage();
            });
        });

        var guildMasterBtn = panel.Find("giveMaster");
        // Hidden first and shown again below only for a GuilderPlus, so a GuilderFu never sees the
        // transfer option.
        guildMasterBtn.gameObject.SetActive(false);
        Extend.Btn(guildMasterBtn, delegate
        {
            TipsManager.GetInstance().Confirm("是否确定将行会转让给" + roleName, () =>
            {
                net.SendDataToServer<ReqGuildSetOfficer>(MsgId.GuildSetOfficer, req =>
               {
                   req.PersonUid = userId;
                   // Transferring the guild is a SetOfficer request with Tp set to GuilderPlus,
                   // sent only after the player confirms.
                   req.Tp = GuildPersonType.GuilderPlus;
               });
                net.RegistFunc<ResGuildSetOfficer>(MsgId.GuildSetOfficer, _ =>
                {
                    ExtentOfTips.Fly("设置成功");
                    optionPage.gameObject.SetActive(false);
                    loadGuildPage();
                });
            });

        });
        if (guildPersonSelfType == GuildPersonType.GuilderPlus)
        {
            guildMasterBtn.gameObject.SetActive(true);

        }
        panel.Find<Text>("roleName").text = roleName;

    }
}

/// <summary>
/// Draws one guild member or applicant row; the second Show adds accept and reject buttons for join
/// requests.
/// </summary>
public class GuildPersonInfo : MonoBehaviour
{
    private Text roleName;
    private Text lv;
    private Text state;

    private Text title;
    private bool init;

    private Transform confirm;
    private Transform cancel;

    /// <summary>
    /// Looks up the row's child elements on first use only; the init flag makes later calls return
    /// at once.
    /// </summary>
    private void load()
    {
        if (init)
        {
            return;
        }

        init = true;
        roleName = transform.Find<Text>("roleName");
        lv = transform.Find<Text>("lv");
        state = transform.Find<Text>("state");
        confirm = transform.Find("confirm");
        cancel = transform.Find("cancel");
        title = transform.Find<Text>("title");
    }

    public void Show(GuildPerson person)
    {
        load();
        roleName.text = person.Name;
        // Only the four listed ranks set a title; any other rank leaves the title text as it was.
        switch (person.TypeOfPerson)
        {
            case GuildPersonType.Officer:
                title.text = "官员".ColorText("yellow");
                break;
            case GuildPersonType.Member:
                title.text = "会员";
                break;
            case GuildPersonType.GuilderPlus:
                title.text = "会长".ColorText("red");
                break;
            case GuildPersonType.GuilderFu:
                title.text = "副会长".ColorText("red");
                break;
        }

        lv.text = $"等级:{person.Level} ";
        if (person.Online)
        {
            state.text = "在线".ColorText("green");
        }
        else
        {
            // An offline member shows the value GetDay gives for LastOnlineTime.
            state.text = "离线:" + person.LastOnlineTime.GetDay();
        }
    }

    /// <summary>
    /// Draws the row as usual, then shows the confirm and cancel buttons and binds the given
    /// actions to them.
    /// </summary>
    public void Show(GuildPerson person, System.Action confirm, System.Action cancel)
    {
        Show(person);
        this.confirm.gameObject.SetActive(true);
        this.cancel.gameObject.SetActive(true);
        Extend.Btn(this.confirm, confirm);
        Extend.Btn(this.cancel, cancel);
    }
}
