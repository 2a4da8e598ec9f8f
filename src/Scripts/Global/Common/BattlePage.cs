/*
 * Drives the battle screen's floating chat button, its attack-mode toggles and the per-map action
 * button. Start wires the chat button's drag, click and new-chat handlers, then setBtnEvent wires
 * three mode toggles, a repeating task and a map-change handler. The toggles only write atkType,
 * which the repeating task reads to choose a player and send a SelectTarget request. Every
 * response handler here records the chosen role in battle.lastSelectRole after deselecting the
 * previous one, so at most one role stays highlighted.
 */
using LogicSer;
using PlanTable;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class BattlePage : MonoBehaviour
{
    /// <summary>
    /// 打怪的方式
    ///1.普通攻击
    ///2.自动选择红名玩家
    ///3.自动选择非本行会的玩家
    /// </summary>
    private int atkType = 1;
    /// <summary>
    /// Assigned in Start and null before that, which ChatBtnOff checks.
    /// </summary>
    private Transform chatFloatBtn;

    void Start()
    {
        chatFloatBtn = transform.Find("chatBtn");
        // Shared by the three handlers below: it is set on the first Drag and cleared only on
        // EndDrag, so a click raised while dragging does not open the chat page.
        bool drag = false;
        Toggle battleToggle = UIManager.GetInstance().btnGroup.Find<Toggle>("battleBtn");
        chatFloatBtn.OnEvent(EventTriggerType.Drag, _ =>
        {
            chatFloatBtn.localPosition = transform.CurClickPosition();
            drag = true;
        });
        chatFloatBtn.OnEvent(EventTriggerType.PointerClick, _ =>
        {
            if (drag) { return; }
            Extend.SetRedDotOff(chatFloatBtn);
            UIManager.GetUI<ChatPage>(UIManager.UIType.ChatPage).gameObject.SetActive(true);
            // Opening chat clears the red dot on the battle tab toggle as well as on the floating
            // button.
            Extend.SetRedDotOff(battleToggle.transform);
        });
        chatFloatBtn.OnEvent(EventTriggerType.EndDrag, _ => { drag = false; });
        setBtnEvent();
        //聊天消息
        EventManager.Singleton.Add(EType.NewChat, () =>
        {
            // No dot while the chat page is open or the battle tab toggle is on; otherwise each
            // new message marks the floating button.
            if (ChatPage.openPage || battleToggle.isOn) { return; }
            Extend.SetOnRedDot(chatFloatBtn);
        });
    }

    public void ChatBtnOff()
    {
        // Returns early if called before Start has found the button.
        if (chatFloatBtn == null) { return; }
        Extend.SetRedDotOff(chatFloatBtn);
    }
    private void setBtnEvent()
    {
        Transform raidsPage = transform.Find("instanceBattlePage");
        raidsPage.localPosition = Vector3.zero;
        var btnList = raidsPage.Find("btnList");
        btnList.Find<Toggle>("btn1").onValueChanged.AddListener(val =>
        {
            // onValueChanged also fires with false for the toggle being switched off, so only the
            // newly selected toggle writes atkType.
            if (!val) { return; }
            atkType = 1;
        });
        btnList.Find<Toggle>("btn2").onValueChanged.AddListener(val =>
        {
            if (!val) { return; }
            atkType = 2;
            ExtentOfTips.Fly("开始自动选择红名玩家作为攻击目标");
        });
        btnList.Find<Toggle>("btn3").onValueChanged.AddListener(val =>
        {
            if (!val) { return; }
            atkType = 3;
            ExtentOfTips.Fly("开始自动选择非本行会作为攻击目标");
        });
        // Registered once; each run reads atkType at that moment, so a toggle change takes effect
        // on the next run.
        UIManager.NewRoundTask(5000, _=>
        {
            var battle = BattleInstance.GetBattleInstance();
            // Does nothing in mode 1, without a battle or map config, on Kind 1 maps, while a
            // target is already selected, or when the role map is empty.
            if (atkType == 1 || battle == null || battle.curMapCnf == null || battle.curMapCnf.Kind == 1 || battle.lastSelectRole != null || battle.RoleMap.Count == 0) { return; }
            foreach (Game.Role role in battle.RoleMap.Values)
            {
                RoleBaseInfo roleBean = role.roleNetBean.BattleKind;
                // Monsters and roles whose GuildId equals the player's are never picked, in either
                // mode.
                if (roleBean.RoleKind == RoleKind.RoleTypeMonster || roleBean.GuildId == ServerData.GetRoleData().GuildId) { continue; }
                SocketTcp net = LogicService.GetInstance().net;
                if (atkType == 2)
                {
                    // A role that is not red falls past the mode 3 check, so the loop moves on to
                    // the next role.
                    if (roleBean.Red)
                    {
                        net.SendAndListen<ReqSelectTarget, ResSelectTarget>(MsgId.SelectTarget, req => { req.TargetUid = role.roleNetBean.Uid; },
                        res => {
                            battle.lastSelectRole?.SetSelect(false);
                            role.SetSelect(true);
                            battle.lastSelectRole = role;
                            ExtentOfTips.Fly("已自动攻击"+ roleBean.RoleName);
                        });
                        // The first matching role wins and only one request is sent per run;
                        // lastSelectRole is set only when the response arrives.
                        return;
                    }
                }
                // Mode 3 takes the first role that passed the filter above, whether red or not.
                if(atkType == 3)
                {
                    net.SendAndListen<ReqSelectTarget, ResSelectTarget>(MsgId.SelectTarget, req => { req.TargetUid = role.roleNetBean.Uid; },
                    res => {
                        battle.lastSelectRole?.SetSelect(false);
                        role.SetSelect(true);
                        battle.lastSelectRole = role;
                        ExtentOfTips.Fly("已自动攻击  "+ roleBean.RoleName);
                    });
                    return;
                }
            }
        });
        var config = ConfigManager.GetInstance();
        Transform thisInstanceHuangBtn = transform.Find("instanceBattlePage/huanggong");
        EventManager.Singleton.Add(EType.InstanceMapChange, () =>
        {
            // Hidden first so the button shows only on the map kinds matched below.
            thisInstanceHuangBtn.gameObject.SetActive(false);
            var battle = BattleInstance.GetBattleInstance();
            if(battle.curMapCnf == null) { return; }
            // index is zero-based, so instance 0 is shown with the number 1.
            transform.Find<Text>("instanceBattlePage/mapName").text = $"{battle.curMapCnf.Name}{battle.index + 1}号";
            // On Kind 4 maps the button targets the boss owner; the return skips the map id checks
            // below.
            if (battle.curMapCnf.Kind == 4)
            {
                thisInstanceHuangBtn.Find<Text>("Text").text = "攻击归属";
                thisInstanceHuangBtn.gameObject.SetActive(true);
                Extend.Btn(thisInstanceHuangBtn, () =>
                {
                    // bossBelong holds a role uid and is compared with the player's own uid.
                    if (battle.bossBelong == ServerData.GetRoleUid())
                    {
                        ExtentOfTips.Fly("BOSS已归属你了");
                        return;
                    }
                    ExtentOfTips.Confirm("是否强制BOSS归属？", () =>
                    {
                        // The owner is looked up on confirmation, not when the button was set up,
                        // so an owner no longer in the map gives the not-found tip.
                        Game.Role target = battle.FindRoleInMap(battle.bossBelong);
                        if (target == null)
                        {
                            ExtentOfTips.Fly("目标不存在");
                            return;
                        }
                        LogicService.GetInstance().net.SendAndListen<ReqSelectTarget, ResSelectTarget>(MsgId.SelectTarget, req => { req.TargetUid = battle.bossBelong; },
                        res => {
                            battle.lastSelectRole?.SetSelect(false);
                            target.SetSelect(true);
                            battle.lastSelectRole = target;
                            ExtentOfTips.Fly("目标选取成功");
                        });
                    });
                });
                
                return;
            }
            //沙巴克皇宫
            if (battle.curMapCnf.Id == config.GetGlobalData().GongShaMId)
            {
                // Each of two map ids from the global config makes the button open a different
                // sub-panel of the instance page.
                Text huanggongText = thisInstanceHuangBtn.Find<Text>("Text");
                huanggongText.text = "沙城使者";
                thisInstanceHuangBtn.gameObject.SetActive(true);

                Extend.Btn(thisInstanceHuangBtn, () =>
                {
                    transform.Find("instanceBattlePage/guilder").gameObject.SetActive(true);
                });
            }
            else if (battle.curMapCnf.Id == config.GetGlobalData().ZhanDaoMapId)
            {
                thisInstanceHuangBtn.gameObject.SetActive(true);
                Text huanggongText = thisInstanceHuangBtn.Find<Text>("Text");
                huanggongText.text = "暗道偷袭";
                Extend.Btn(thisInstanceHuangBtn, () =>
                {
                    transform.Find("instanceBattlePage/touxi").gameObject.SetActive(true);
                });
            }
        });
    }
}
