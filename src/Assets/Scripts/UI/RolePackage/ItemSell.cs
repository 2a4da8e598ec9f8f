/*
 * Lets a player pick which equipment to sell by star tier and level cap. It can sell matching
 * backpack items at once, or send the same choices to the server as an automatic rule. Every
 * option is a property that reads and writes PlayerCache under the role uid plus a fixed suffix,
 * so choices persist per character and each access goes back to the cache. Start wires the toggles
 * and buttons once, and the button callbacks read the properties at click time, so they see the
 * latest toggle state.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class ItemSell : MonoBehaviour
{
    /// <summary>
    /// Whether medal-type items may be included; the key is the role uid plus "medal", so two roles
    /// on one device keep separate values.
    /// </summary>
    bool medal
    {
        get
        {
            return PlayerCache.RestoreInUnity<bool>(ServerData.GetRoleUid() + "medal");
        }
        set
        {
            PlayerCache.StoreInUnity(ServerData.GetRoleUid() + "medal", value);
        }
    }

    /// <summary>
    /// Star tier flags: zero, one, two and three gate items whose Star is 0, 1, 2 and 3, both in
    /// the manual filter and in the auto-sell request.
    /// </summary>
    bool zero
    {
        get
        {
            return PlayerCache.RestoreInUnity<bool>(ServerData.GetRoleUid() + "auto_zero");
        }
        set
        {
            PlayerCache.StoreInUnity(ServerData.GetRoleUid() + "auto_zero", value);
        }
    }

    bool one
    {
        get
        {
            return PlayerCache.RestoreInUnity<bool>(ServerData.GetRoleUid() + "auto_one");
        }
        set
        {
            PlayerCache.StoreInUnity(ServerData.GetRoleUid() + "auto_one", value);
        }
    }

    bool two
    {
        get
        {
            return PlayerCache.RestoreInUnity<bool>(ServerData.GetRoleUid() + "auto_two");
        }
        set
        {
            PlayerCache.StoreInUnity(ServerData.GetRoleUid() + "auto_two", value);
        }
    }

    bool three
    {
        get
        {
            return PlayerCache.RestoreInUnity<bool>(ServerData.GetRoleUid() + "auto_three");
        }
        set
        {
            PlayerCache.StoreInUnity(ServerData.GetRoleUid() + "auto_three", value);
        }
    }

    /// <summary>
    /// Level cap for selling; only items whose config NeedLevel is strictly below it qualify. The
    /// minus button keeps it at 0 or above, while the plus button has no upper bound.
    /// </summary>
    int level
    {
        get
        {
            return PlayerCache.RestoreInUnity<int>(ServerData.GetRoleUid() + "auto_level");
        }
        set
        {
            PlayerCache.StoreInUnity(ServerData.GetRoleUid() + "auto_level", value);
        }
    }

    bool sellDrug
    {
        get
        {
            return PlayerCache.RestoreInUnity<bool>(ServerData.GetRoleUid() + "auto_sellDrug");
        }
        set
        {
            PlayerCache.StoreInUnity(ServerData.GetRoleUid() + "auto_sellDrug", value);

        }
    }

    bool autoCombine
    {
        get
        {
            return PlayerCache.RestoreInUnity<bool>(ServerData.GetRoleUid() + "autoCombine");
        }
        set
        {
            PlayerCache.StoreInUnity(ServerData.GetRoleUid() + "autoCombine", value);
        }
    }

    /// <summary>
    /// Hides the panel immediately, so it must be shown from elsewhere. Each toggle's isOn is set
    /// from its stored value before its listener is added, so seeding does not write back to the
    /// cache.
    /// </summary>
    void Start()
    {
        // Clicking the backdrop closes the panel.
        transform.Find("bg").Btn(() => { gameObject.SetActive(false); });

        gameObject.SetActive(false);
        var autoCombine = transform.Find<Toggle>("page/autoCombine");
        autoCombine.isOn = this.autoCombine;
        autoCombine.onValueChanged.AddListener((val) => { this.autoCombine = val; });

        UIManager.GetInstance().CheckUnlockSystem(autoCombine.transform, UIManager.SystemType.OnekeyCombine, true);

        var drug = transform.Find<Toggle>("page/drug");
        drug.isOn = this.sellDrug;
        drug.onValueChanged.AddListener((val) => { this.sellDrug = val; });

        var btnGroup = transform.Find("page/btnGroup");

        var zero = btnGroup.Find<Toggle>("1");
        zero.isOn = this.zero;
        zero.onValueChanged.AddListener((val) => { this.zero = val; });

        var one = btnGroup.Find<Toggle>("2");
        one.isOn = this.one;
        one.onValueChanged.AddListener((val) => { this.one = val; });

        var two = btnGroup.Find<Toggle>("3");
        two.isOn = this.two;
        two.onValueChanged.AddListener((val) => { this.two = val; });

        var three = btnGroup.Find<Toggle>("4");
        three.isOn = this.three;
        three.onValueChanged.AddListener((val) => { this.three = val; });

        var medal = transform.Find<Toggle>("page/lvVal/medal");
        medal.isOn = this.medal;
        medal.onValueChanged.AddListener((val) =>
        {
            this.medal = val;
        });

        // The label shows the current cap followed by a fixed suffix; both press handlers rewrite
        // it after changing level.
        transform.Find<Text>("page/lvVal").text = string.Format("{0}        级以下", this.level);

        transform.Find("page/lvVal/add").OnPress(() =>
        {
            this.level++;
            transform.Find<Text>("page/lvVal").text = string.Format("{0}        级以下", this.level);

        }, 100);

        transform.Find("page/lvVal/desc").OnPress(() =>
        {
            // Clamps at zero: pressing minus at 0 leaves level at 0.
            if (this.level > 0)
                this.level--;
            transform.Find<Text>("page/lvVal").text = string.Format("{0}        级以下", this.level);
        }, 100);

        // Manual sell: shows a confirm text naming the cap and one colour label per enabled tier,
        // then filters the backpack only if the player accepts.
        transform.Find("page/confirm").Btn(() =>
        {
            var role = ServerData.GetRoleData();
            var conf = PlanTable.ConfigManager.GetInstance();
            var str = string.Format("手动出售将自动出售所有低于您等级{0}以下 {1}{2}{3}{4}装备", this.level,
                this.zero ? "白色  " : "",
                this.one ? "绿色  " : "",
                this.two ? "蓝色  " : "",
                this.three ? "红色  " : "");

            TipsManager.GetInstance().Confirm(str, () =>
            {

                var itemList = new List<LogicSer.Item>();

                foreach (var item in role.Package.Items)
                {
                    // Only item types below ItemTypeConsume qualify, minus the two fashion types;
                    // items with no config entry are skipped.
                    if (item.ItemType < LogicSer.EquipType.ItemTypeConsume
                   && item.ItemType != LogicSer.EquipType.ItemTypeFashionCloth && item.ItemType != LogicSer.EquipType.ItemTypeFashionWeapon)
                    {
                        var itemConfig = extendOfConfig.GetConfigById<PlanTable.Item>(item.ItemId);
                        if (itemConfig != null)
                        {
                            // Strict comparison: with level 30, an item needing level 25 qualifies
                            // but one needing 30 does not.
                            if (itemConfig.NeedLevel < this.level)
                            {
                                // Medals pass only when the medal toggle is on; every other type
                                // passes this check.
                                if (item.ItemType != LogicSer.EquipType.ItemTypeMEDAL || this.medal)
                                {
                                    // Stars outside 0 to 3 never match. For example, with zero and
                                    // two on, a star-2 item is sold and a star-1 item is kept.
                                    if ((item.Star == 0 && this.zero) || (item.Star == 1 && this.one) || (item.Star == 2 && this.two) || (item.Star == 3 && this.three))
                                    {
                                        // Only the uuid and the full stack Count are copied, so
                                        // whole stacks are sold.
                                        itemList.Add(new LogicSer.Item()
                                        {
                                            ItemUUID = item.ItemUUID,
                                            Count = item.Count
                                        });
                                    }
                                }
                            }
                        }
                    }
                }

                // When nothing matched, no request is sent and a tip is flown instead.
                if (itemList.Count > 0)
                {
                    // Sends the list through ReqUseItem with UseType 2; on the reply the backpack
                    // UI is shown again and this panel hides.
                    LogicService.GetInstance().ReqUseItem((req) =>
                    {
                        req.List.AddRange(itemList);
                        req.UseType = 2;
                    }, (res) =>
                    {
                        UIManager.GetUI<RolePackage>(UIManager.UIType.RolePackage).Show();
                        gameObject.SetActive(false);
                    });
                }
                else
                {
                    ExtentOfTips.Fly("没有可以出售的装备");
                }
            });
        });

        // Auto-sell: after a confirm text that ends in a yellow warning, sends the current cap,
        // medal flag and four tier flags to the server as AutoGameOption. The autoCombine and drug
        // choices are not part of this request.
        transform.Find("page/setAuto").Btn(() =>
        {
            TipsManager.GetInstance().Confirm(string.Format("确定将自动出售设置为{0}以下{1}{2}{3}{4}装备自动出售\n",
                this.level,
                this.zero ? "白色  " : "",
                this.one ? "绿色  " : "",
                this.two ? "蓝色  " : "",
                this.three ? "红色  " : "") + UtilsExtend.ColorText("该操作直接由系统控制回收装备，可能会导致您一些功能获得装备时直接变成金币，望周知", "yellow"), () =>
                {
                    LogicService.GetInstance().net.SendAndListen<LogicSer.ReqAutoGameOption, LogicSer.ResAutoGameOption>(LogicSer.MsgId.AutoGameOption, (req) =>
                     {
                         req.ContainMedal = this.medal;
                         req.Lv = this.level;
                         req.Zero = this.zero;
                         req.One = this.one;
                         req.Two = this.two;
                         req.Three = this.three;
                     }, (res) =>
                     {
                         ExtentOfTips.Fly("设置成功");
                     });
                });
        });

        // Turning auto-sell off sends level 0 and every flag false to the server. The locally
        // cached choices and the toggles stay unchanged, so setAuto can send them again.
        transform.Find("page/offAuto").Btn(() =>
        {
            TipsManager.GetInstance().Confirm("确定取消系统自动出售吗?\n取消后将系统数据全部重置成默认值，本地手动售卖数据不修改\n可以再次设置回原值", () =>
            {
                LogicService.GetInstance().net.SendAndListen<LogicSer.ReqAutoGameOption, LogicSer.ResAutoGameOption>(LogicSer.MsgId.AutoGameOption, (req) =>
                {
                    req.ContainMedal = false;
                    req.Lv = 0;
                    req.Zero = false;
                    req.One = false;
                    req.Two = false;
                    req.Three = false;
                }, (res) =>
                {
                    ExtentOfTips.Fly("取消成功");
                });
            });
        });
    }
}
