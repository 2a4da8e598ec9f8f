/*
 * The top HUD caches its bars and labels in Awake and registers itself with UIManager. The game
 * then calls its methods to refresh the gold and exp rates, currencies, name and level line, exp
 * bar and HP and MP bars. Clicking the diamond opens the shop. Clicking the name opens a rename
 * input. Its validator rejects a name that ChatService flags, an empty name or one longer than 5
 * characters, or a rename when diamonds are below 1000. Otherwise it sends the request.
 */
using DG.Tweening;
using LogicSer;
using PlanTable;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Action = System.Action;

public class TopUI : MonoBehaviour
{
    public static TopUI instance;
    private Image expBar, hpBar, mpBar;
    private Text expVal, hpVal, mpVal, expRateText, goldRateText, goldVal, diamondVal, roleNameVal;

    void Awake()
    {
        instance = this;
        hpBar = Utils.Find<Image>(transform, "stateBg/hp");
        mpBar = Utils.Find<Image>(transform, "stateBg/mp");
        hpVal = Utils.Find<Text>(hpBar.transform, "val");
        mpVal = Utils.Find<Text>(mpBar.transform, "val");
        var expParent = transform.Find("expBar");
        expVal = Utils.Find<Text>(expParent, "exp");
        expBar = Utils.Find<Image>(expParent, "bar");
        expRateText = Utils.Find<Text>(transform, "expRateVal/val");
        goldRateText = Utils.Find<Text>(transform, "goldRateVal/val");

        expVal.text = "";
        goldVal = Utils.Find<Text>(transform, "topUI/gold/val");
        roleNameVal = Utils.Find<Text>(transform, "topUI/name/val");
        transform.Find("topUI/diamond").OnEvent(EventTriggerType.PointerClick, (_) =>
        {
            UIManager.OpenPanel(UIManager.UIType.GameShop);
        });
        diamondVal = Utils.Find<Text>(transform, "topUI/diamond/val");


        UIManager.SetUI(gameObject, UIManager.UIType.TopUI, false);
        roleNameVal.transform.OnEvent(EventTriggerType.PointerClick, _ =>
        {
            TipsManager.GetInstance().InputWindows("请输入新名字\n更改需要花费1000元宝",
                "取个碉堡的名字吧", name =>
                {
                    // When the out flag comes back true the name is rejected.
                    ChatService.maskWords(name, out bool success);
                    if (success)
                    {
                        "取个名字你也调皮？".Fly();
                        return false;
                    }

                    if (string.IsNullOrEmpty(name) || name.Length > 5)
                    {
                        "名字也太长了吧".Fly();
                        return false;
                    }

                    if (ServerData.diamondCnt < 1000)
                    {
                        "元宝不足".Fly();
                        return false;
                    }

                    LogicService.GetInstance().net.SendAndListen<ReqAlterName, ResAlterName>(MsgId.AlterName, req =>
                    {
                        req.Name = name;
                    }, res =>
                    {
                        ServerData.GetRoleData().Name = name;
                        FlashTopStateBar();
                    }, true);
                    // True is returned as soon as the request is sent. The name and the bar change
                    // only in the reply callback.
                    return true;
                });
        });
    }


    public void SetGoldRateVal(float perMinute)
    {
        // The cast truncates, so 12.9 per minute shows as 12.
        long val = (long) perMinute;
        goldRateText.text = "金币:" + val.NumShow() + "/分钟";
    }

    public void SetExpRateVal(float perMinute)
    {
        long val = (long) perMinute;
        expRateText.text = "经验:" + val.NumShow() + "/分钟";
    }

    public void FlashTopStateBar()
    {
        goldVal.text = ServerData.goldCnt.NumShowChinese();
        diamondVal.text = ServerData.diamondCnt.NumShowChinese();
        var account = ServerData.GetRoleData();
        roleNameVal.text = $"{account.Name}  Lv.{account.Level} PK值:{account.PkPint}";
        // Stops any running fill tween so the new one starts from the current fill.
        expBar.DOKill();
        var cnf = account.Level.GetConfigById<LvCnf>();
        // Multiplying by 1.0 forces fractional division, so 250 exp of a 1000 requirement fills
        // the bar to 0.25 over 1 second.
        expBar.DOFillAmount((float) (account.CurExp * 1.0 / cnf.upNeed), 1);
        expVal.text = $"{account.CurExp} / {cnf.upNeed}";
    }

    public void SetHpMp(int hp, int maxHp, int mp, int maxMp)
    {
        // The fill is the current value over the maximum, for example 30 / 120 = 0.25, animated
        // over 0.2 seconds.
        hpBar.DOFillAmount(hp * 1.0f / maxHp, 0.2f);
        mpBar.DOFillAmount(mp * 1.0f / maxMp, 0.2f);
        this.hpVal.text = $"{hp}";
        this.mpVal.text = $"{mp}";
    }
}
