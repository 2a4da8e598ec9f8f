/*
 * Guild-action panel that sends GuildTouxiShaBaKe only for a GuilderPlus member, and only when at
 * least 20 roles on the current battle map belong to the player's guild. OnEnable takes the count
 * and shows it in the peopleCnt text, and a successful response closes the panel.
 */
using UnityEngine.UI;

using LogicSer;
using PlanTable;
using UnityEngine;

public class GuilderTouXi : MonoBehaviour
{
    int peopleCnt;

    void Awake()
    {
        transform.Find("closeBtn").Btn(() => { gameObject.SetActive(false); });
        transform.Find("confirmBtn").Btn(() =>
        {
            if (Guild.guildPersonSelfType != GuildPersonType.GuilderPlus) { ExtentOfTips.Fly("不是会长没有操作权限"); return; }
            // peopleCnt is the value counted at the last OnEnable, not a live count.
            if (peopleCnt < 20) { ExtentOfTips.Fly("'人数不足20人，去送吗？"); return; }
            ExtentOfTips.Confirm("准备好了就上？", () =>
                 {
                     LogicService.GetInstance().net.SendAndListen<ReqGuildTouxiShaBaKe, ResGuildTouxiShaBaKe>(MsgId.GuildTouxiShaBaKe, res =>
                     {
                         gameObject.SetActive(false);
                     }, false);
                 }, null);
        });
    }

    void OnEnable()
    {
        BattleInstance instance = BattleInstance.GetBattleInstance();
        // With no map config loaded, the count and the label keep their previous values.
        if (instance.curMapCnf == null) { return; }
        peopleCnt = 0;
        int guildId = ServerData.GetRoleData().GuildId;
        // Counts every role in RoleMap whose RoleGuild matches the player's GuildId, which may
        // include the player.
        foreach (var pair in instance.RoleMap) { if (pair.Value.RoleGuild() == guildId) { peopleCnt++; } }
        Utils.Find<Text>(transform, "peopleCnt").text = $"栈道本行会人员数量{peopleCnt}人";
    }
}
