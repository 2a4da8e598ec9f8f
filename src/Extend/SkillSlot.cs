/*
 * Fills one skill entry in the skill list. It shows the icon, the description, a cost, cooldown
 * and range line, a damage range for some skill kinds, and either training progress or a level-up
 * button. It also marks the skill when it is equipped in the role's current position set. Widget
 * lookups are done lazily on the first Show. The level-up button lists the required items in a
 * tips window. Confirming sends a level-up request, and the reply swaps the old skill id for the
 * new one in every position set, redraws this slot and refreshes the SkillPage lists.
 */
using System;
using System.Collections.Generic;
using LogicSer;
using PlanTable;
using UnityEngine;
using UnityEngine.UI;
using Action = System.Action;

public class SkillSlot : MonoBehaviour
{
    private Image skillIcon;
    private Text skillDesc;
    private Text skillProgress;
    private Text skillDamageText;
    private GameObject skillOn;

    private bool load_;

    private Transform lvBtn;

    private void load()
    {
        // Guard so the child lookups run only once per slot.
        if (load_)
            return;
        load_ = true;
        skillIcon = Utils.Find<Image>(transform, "nameSlot");
        skillOn = transform.Find("nameSlot/skillOn").gameObject;
        skillDesc = Utils.Find<Text>(transform, "info/desc");
        lvBtn = transform.Find("info/lvup");
        skillProgress = Utils.Find<Text>(transform, "info/progress");
        skillDamageText = Utils.Find<Text>(transform, "info/damageInfo");
    }

    public void Show(SkillInfo info)
    {
        load();
        var cnf = info.SkillId.GetConfigById<Magic>();
        // Below level 3 the slot shows progress as current exp over LvTrain, for example 40/100.
        // From level 3 up it shows the level-up button instead.
        if (cnf.MagLevel < 3)
        {
            skillProgress.gameObject.SetActive(true);
            skillProgress.text = $"{info.CurExp}/{cnf.LvTrain}";
            lvBtn.gameObject.SetActive(false);
        }
        else
        {
            skillProgress.gameObject.SetActive(false);
            lvBtn.gameObject.SetActive(true);
        }

        skillIcon.sprite = ResourcesLoader.Load<Sprite>("common_p/skillIcon/" + cnf.Icon, null, true);
        // Delay is divided by 1000 for display, so 1500 shows as 1.5 seconds.
        skillDamageText.text =
            $"{UtilsExtend.ColorText(cnf.MagName, "green")} 耗蓝 {cnf.CostMp} 点\t冷却{cnf.Delay / 1000f}秒\t施法距离{cnf.CastRange}\n";
        // Damage applies only to skills whose SkillType is not 2 and whose EffectType is 1. The
        // low end is Power1 + Atkmin × FixPower1 / 100, for example 50 + 200 × 150 / 100 = 350,
        // and the high end uses Power2, Atkmax and FixPower2.
        if (cnf.SkillType != 2 && cnf.EffectType == 1)
        {
            var attr = ServerData.GetRoleData().RoleAttribute;
            skillDamageText.text +=
                $"技能伤害{cnf.Power1 + attr.Atkmin * cnf.FixPower1 / 100}-{cnf.Power2 + attr.Atkmax * cnf.FixPower2 / 100}";
        }

        var net = LogicService.GetInstance();
        var lvCnf = cnf.LvMagic.GetConfigById<Magic>();
        // Final visibility overrides the earlier branch: the button shows only at level 3 or above
        // when a next-level config exists.
        lvBtn.gameObject.SetActive(cnf.MagLevel >= 3 && lvCnf != null);
        lvBtn.Btn(() =>
        {
            ConfigManager.GetInstance();
            // The next level is looked up again at click time, and the click stops with a floating
            // message if none exists.
            lvCnf = cnf.LvMagic.GetConfigById<Magic>();
            if (lvCnf == null)
            {
                "技能无法继续升级".Fly();
                return;
            }

            var ls = new List<LogicSer.Item>();
            foreach (var pair in lvCnf.LvItem)
            {
                // Each LvItem entry reads as "itemId#count", so "1001#5" gives item 1001 with
                // count 5. A part that fails to parse becomes 0.
                var it = pair.Split('#');
                int.TryParse(it[0], out int itemId);
                int.TryParse(it[1], out int count);
                ls.Add(new LogicSer.Item()
                {
                    ItemId = itemId,
                    Count = count,
                    ItemType = ItemShow.GetItemType(itemId)
                });
            }


            TipsManager.GetInstance()
                .ItemShowWindows(ls, $"升级{cnf.MagName}至{lvCnf.MagName}需要下列道具",
                    () =>
                    {
                        net.net.SendAndListen<ReqLevelUpSkill, ResLevelUpSkill>(MsgId.LevelUpSkill,
                            req => { req.SkillId = info.SkillId; },
                            res =>
                            {
                                //替换携带技能
                                foreach (var posSkill in ServerData.GetRoleData().OnPosSkill)
                                {
                                    // The break stops after the first matching slot in each
                                    // position set, so this dictionary is not enumerated further
                                    // after it is written to.
                                    foreach (var sk in posSkill.OnPosSkill)
                                    {
                                        if (sk.Value == info.SkillId)
                                        {
                                            posSkill.OnPosSkill[sk.Key] = lvCnf.Id;
                                            break;
                                        }
                                    }
                                }


                                // Updating the id before redrawing makes Show read the new level's
                                // config.
                                info.SkillId = lvCnf.Id;
                                Show(info);
                                var skillPage = UIManager.GetUI<SkillPage>(UIManager.UIType.SkillPage);
                                skillPage.loadPosList();
                                skillPage.flashSkillList();
                                "升级成功".Fly();
                            }, true);
                    }, () => { });
        }, true);
        skillDesc.text = cnf.Info;

        // Only the current position set is checked, not the other sets.
        skillOn.SetActive(checkSkillOnPos(info.SkillId));
    }

    private bool checkSkillOnPos(int skillId)
    {
        foreach (var kp in GetCurPos())
        {
            if (kp.Value == skillId)
                return true;
        }

        return false;
    }

    /// <summary>
    /// Returns the slot map of the position set that matches the role's PosIndexNumber. When no set
    /// matches, it adds a new empty set to the role data, so even a read adds that set.
    /// </summary>
    private Dictionary<int, int> GetCurPos()
    {
        var role = ServerData.GetRoleData();
        foreach (var posSkill in role.OnPosSkill)
        {
            if (posSkill.PosIndexNumber == role.PosIndexNumber)
                return posSkill.OnPosSkill;
        }

        var newPosSkill = new PosSkill()
        {
            PosIndexNumber = role.PosIndexNumber,
        };
        role.OnPosSkill.Add(newPosSkill);
        return newPosSkill.OnPosSkill;
    }
}
