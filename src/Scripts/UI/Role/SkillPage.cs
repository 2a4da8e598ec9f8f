/*
 * Runs the skill panel. It asks the server for the skill list on Awake and on each enable, and
 * keeps a locally selected skill. It also shows the five slots of the active skill layout, one of
 * three pages. The three page toggles switch the layout through the server and update the cached
 * page index only after the reply. Clicking a slot with a skill selected places that skill there;
 * clicking a filled slot with nothing selected offers to remove it. Each successful change redraws
 * both the slot row and the skill list.
 */
using LogicSer;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
public class SkillPage : MonoBehaviour
{
    /// <summary>
    /// Connection taken in Awake; Unity runs Awake before OnEnable, so the request in OnEnable has
    /// it.
    /// </summary>
    private SocketTcp net;
    /// <summary>
    /// Skill picked in the list, compared by reference when rows are redrawn; null means slot
    /// clicks turn into removal prompts instead of placements.
    /// </summary>
    private SkillInfo selected;

    void Awake()
    {
        UIManager.SetUI(this.gameObject, UIManager.UIType.SkillPage);
        net = LogicService.GetInstance().net;
        // The reply's skills are sorted by descending SkillId and replace the cached list in
        // place; for example, ids 3, 7, 5 become 7, 5, 3.
        net.RegistFunc<ResOpenSkillPanel>(MsgId.OpenSkillPanel, (res) =>
        {
            var role = ServerData.GetRoleData();
            var newSkills = res.Info.OrderByDescending(c => c.SkillId);
            role.SkillList.Clear();
            role.SkillList.AddRange(newSkills);
            flashSkillList();
        });
        loadPosList();
        AccountInfo roleData = ServerData.GetRoleData();
        var btnGroup = transform.Find("btnGroup");
        // Row 0 is the toggle for page One; turning it on while page One is already active sends
        // nothing.
        btnGroup.ReloadViewListWithOldChild(0, (child) =>
        {
            child.Find<Text>("Text").text = "1";
            child.GetComponent<Toggle>().onValueChanged.AddListener((val) =>
            {
                if (val)
                {
                    if (roleData.PosIndexNumber == SkillOnPosIndex.One)
                    {
                        return;
                    }
                    // The cached page index, slot row and list change only after the server
                    // confirms the switch.
                    net.SendAndListen<ReqSwitchSkillPosIndex, ResSwitchSkillPosIndex>(MsgId.SwitchSkillPosIndex, (req) =>
                    {
                        req.TpIndex = SkillOnPosIndex.One;
                    }, (res) =>
                    {
                        roleData.PosIndexNumber = SkillOnPosIndex.One;
                        flashSkillList();
                        loadPosList();
                    });
                }

            });
        });

        // Rows 1 and 2 follow the same pattern for pages Two and Three.
        btnGroup.ReloadViewListWithOldChild(1, (child) =>
        {
            child.Find<Text>("Text").text = "2";
            child.GetComponent<Toggle>().onValueChanged.AddListener((val) =>
            {
                if (val)
                {
                    if (roleData.PosIndexNumber == SkillOnPosIndex.Two)
                    {
                        return;
                    }
                    net.SendAndListen<ReqSwitchSkillPosIndex, ResSwitchSkillPosIndex>(MsgId.SwitchSkillPosIndex, (req) =>
                    {
                        req.TpIndex = SkillOnPosIndex.Two;
                    }, (res) =>
                    {
                        roleData.PosIndexNumber = SkillOnPosIndex.Two;
                        flashSkillList();
                        loadPosList();
                    });
                }

            });
        });

        btnGroup.ReloadViewListWithOldChild(2, (child) =>
        {
            child.Find<Text>("Text").text = "3";
            child.GetComponent<Toggle>().onValueChanged.AddListener((val) =>
            {
                if (val)
                {
                    if (roleData.PosIndexNumber == SkillOnPosIndex.Three)
                    {
                        return;
                    }
                    net.SendAndListen<ReqSwitchSkillPosIndex, ResSwitchSkillPosIndex>(MsgId.SwitchSkillPosIndex, (req) =>
                    {
                        req.TpIndex = SkillOnPosIndex.Three;
                    }, (res) =>
                    {
                        roleData.PosIndexNumber = SkillOnPosIndex.Three;
                        flashSkillList();
                        loadPosList();
                    });
                }

            });
        });
        // Turning on the current page's toggle fires its listener, which returns early because the
        // page already matches, so no switch request is sent here.
        switch (roleData.PosIndexNumber)
        {
            case SkillOnPosIndex.One:
                btnGroup.GetChild(0).GetComponent<Toggle>().isOn = true;
                break;
            case SkillOnPosIndex.Two:
                btnGroup.GetChild(1).GetComponent<Toggle>().isOn = true;
                break;
            case SkillOnPosIndex.Three:
                btnGroup.GetChild(2).GetComponent<Toggle>().isOn = true;
                break;
        }
        
        net.SendDataToServer<ReqOpenSkillPanel>(MsgId.OpenSkillPanel);
    }

    private void OnEnable()
    {
        net.SendDataToServer<ReqOpenSkillPanel>(MsgId.OpenSkillPanel);
    }

    public void flashSkillList()
    {
        var content = transform.Find("skillList/view/Content");
        var role = ServerData.GetRoleData();
        var i = 0;
        // All rows are hidden first; each skill then reuses or creates a row, and the call's
        // return value becomes the index for the next skill.
        content.CloseAllChild();
        foreach (var skill in role.SkillList)
        {
            i = content.ReloadViewListWithOldChild(i, (child) =>
            {
                child.GetComponent<SkillSlot>().Show(skill);
                var toggle = child.GetComponent<Toggle>();
                // Rows are reused across redraws; without this a reused row would keep setting
                // selected to a skill from an earlier draw.
                toggle.onValueChanged.RemoveAllListeners();
                toggle.onValueChanged.AddListener((val) =>
                {
                    if (val)
                    {
                        selected = skill;
                    }
                });
                // Setting isOn can fire the new listener, but it only writes selected when turning
                // on, which happens here only for the already selected skill.
                toggle.isOn = selected == skill;
            });
        }
    }

    /// <summary>
    /// Returns the slot map (slot index to skill id) for the active page. When the role has no
    /// entry for that page, an empty one is created and added to the role data, so edits to the
    /// returned map stay in the cache.
    /// </summary>
    Dictionary<int, int> GetCurPos()
    {
        AccountInfo role = ServerData.GetRoleData();
        foreach (var item in role.OnPosSkill)
        {
            if (item.PosIndexNumber == role.PosIndexNumber)
            {
                return item.OnPosSkill;
            }
        }
        PosSkill posSkill = new PosSkill() { PosIndexNumber = role.PosIndexNumber, };
        role.OnPosSkill.Add(posSkill);
        return posSkill.OnPosSkill;
    }

    public void loadPosList()
    {
        var posDic = GetCurPos();
        var content = transform.Find("posSkillList");
        // Five slots are drawn; skillIndex copies i so each closure keeps its own slot number.
        for (var i = 0; i < 5; i++)
        {
            var skillIndex = i;
            content.ReloadViewListWithOldChild(skillIndex, (child) =>
            {
                int skill;
                // A filled slot shows the configured skill icon and hides child 0; an empty slot
                // shows the empty icon and shows child 0.
                if (posDic.TryGetValue(skillIndex, out skill))
                {
                    var magic = extendOfConfig.GetConfigById<PlanTable.Magic>(skill);
                    child.GetComponent<Image>().sprite = ResourcesLoader.Load<Sprite>("common_p/skillIcon/" + magic.Icon);
                    child.GetChild(0).gameObject.SetActive(false);
                }
                else
                {
                    child.GetComponent<Image>().sprite = ResourcesLoader.Load<Sprite>("common_p/skillIcon/empty");
                    child.GetChild(0).gameObject.SetActive(true);
                }

                var net = LogicService.GetInstance().net;
                // Removal sends skill id 0 for this slot on the current page, and on reply drops
                // the slot locally and redraws.
                Action set = () =>
                {
                    net.SendAndListen<ReqSetSkillOnPos, ResSetSkillOnPos>(MsgId.SetSkillOnPos, (req) =>
                    {
                        req.Index = skillIndex;
                        req.SkillId = 0;
                        req.Tp = ServerData.GetRoleData().PosIndexNumber;
                    }, (res) =>
                    {
                        posDic.Remove(skillIndex);
                        this.loadPosList();
                        flashSkillList();
                    }, true);
                };

                child.Btn(() =>
                {
                    // The map is read again on click because the page may have been switched since
                    // this row was drawn.
                    posDic = GetCurPos();
                    if (selected == null)
                    {
                        if (posDic.ContainsKey(skillIndex))
                        {
                            ExtentOfTips.Confirm("是否确定下阵技能?", () => { set(); });
                        }
                        return;
                    }
                    int value;
                    // Clicking a slot that already holds the selected skill sends nothing.
                    if (posDic.TryGetValue(skillIndex, out value)
                        && value == selected.SkillId)
                    {
                        return;
                    }
                    net.SendAndListen<ReqSetSkillOnPos, ResSetSkillOnPos>(MsgId.SetSkillOnPos, (req) =>
                    {
                        req.Index = skillIndex;
                        req.SkillId = selected.SkillId;
                        req.Tp = ServerData.GetRoleData().PosIndexNumber;
                    }, (res) =>
                    {
                        // The reply keeps each skill in one slot per page. For example, if slot 0
                        // holds skill 7 and skill 7 is placed in slot 3, slot 0 is cleared first;
                        // the break stops the loop right after the removal.
                        foreach (var item in posDic)
                        {
                            if (item.Value == selected.SkillId)
                            {
                                posDic.Remove(item.Key);
                                break;
                            }
                        }
                        posDic[skillIndex] = selected.SkillId;
                        this.loadPosList();
                        flashSkillList();
                    });
                }, true);
            });
        }
    }
}
