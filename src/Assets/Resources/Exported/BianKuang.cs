/*
 * Builds the list of owned fashion entries whose config Type1 is 1 and lets the player wear or
 * remove one. Each OnEnable clears the list and fills one row per matching entry from the role
 * data. The row callbacks share locals recording the worn entry and its attributes. A row click
 * asks for confirmation and sends ChangeFashionWearing with the entry's config id. On the response
 * it updates the Used flags and calls OnEnable again, so the list and summary are rebuilt from the
 * changed role data.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class BianKuang : MonoBehaviour
{
    /// <summary>
    /// Container under the scroll view that holds one row per listed entry; resolved in Awake, so
    /// OnEnable depends on Awake having run.
    /// </summary>
    Transform fashionLayoutContent = null;

    Text attributeContent = null;

    void Awake()
    {
        attributeContent = Utils.Find<Text>(this.transform, "Attribute");
        fashionLayoutContent = this.transform.Find("FrameView/Viewport/Content");
    }

    void OnEnable()
    {
        // onInfo tracks the entry currently marked Used so a later response can clear its flag;
        // attributeVal keeps that entry's attributes for the summary.
        LogicSer.FashionInfo onInfo = null;
        LogicSer.Attribute attributeVal = null;
        var data = ServerData.GetRoleData();
        var cnt = data.FashionList.Count;
        UtilsExtend.CloseAllChild(fashionLayoutContent);
        var index = 0;
        for (int i = 0; i < cnt; i++)
        {
            var val = data.FashionList[i];
            var fashionCnf = extendOfConfig.GetConfigById<PlanTable.Exterior>(val.FId);
            if (fashionCnf.Type1 != 1)
            {
                continue;
            }
            // The returned index is passed into the next call and, after the loop, shown as the
            // number of listed entries.
            index = fashionLayoutContent.ReloadViewListWithOldChild(index, child =>
            {
                Utils.Find<Text>(child, "Name").text = fashionCnf.Name;
                Utils.Find<Image>(child, "Image").sprite = ResourcesLoader.GetRoleFrameImage(fashionCnf.Effects);
                // Remaining lifetime is the entry's EndTime minus the current time in seconds,
                // handed to GetDay for display.
                Utils.Find<Text>(child, "Time").text = "剩余 " + UtilsExtend.GetDay((val.EndTime - UtilsExtend.CurTimeOfSeconds())) + " 到期";
                var toggle = Utils.Find<Toggle>(child, "toggle");
                toggle.isOn = val.Used;
                if (val.Used)
                {
                    onInfo = val;
                }
                var attrib = new LogicSer.Attribute();
                attrib.Add(fashionCnf.Attribute1.ToArray());
                // If more than one entry is marked Used, the last row built decides which
                // attributes the summary shows.
                if (val.Used)
                {
                    attributeVal = attrib;
                }

                var attributeString = extendItemShowCell.GetAttributeText(attrib, "\n");
                Utils.Find<Text>(child, "Attribute").text = attributeString;

                child.Btn(() =>
                {
                    var net = LogicService.GetInstance().net;
                    if (val.Used)
                    {
                        ExtentOfTips.Confirm("是否卸载该边框，你将失去边框带来的属性", () =>
                        {
                            net.SendAndListen<LogicSer.ReqChangeFashionWearing, LogicSer.ResChangeFashionWearing>(LogicSer.MsgId.ChangeFashionWearing,
                            req =>
                            {
                                req.Cnf = val.FId;
                            }, res =>
                            {
                                // Flags are cleared before calling OnEnable so the rebuilt list
                                // shows no frame worn.
                                toggle.isOn = false;
                                if (onInfo != null)
                                {
                                    onInfo.Used = false;
                                }
                                onInfo = null;
                                val.Used = false;
                                OnEnable();
                            }, true);
                        });
                    }
                    else
                    {
                        ExtentOfTips.Confirm("是否穿戴该边框，将获得炫酷外观和" + attributeString, () =>
                        {
                            net.SendAndListen<LogicSer.ReqChangeFashionWearing, LogicSer.ResChangeFashionWearing>(LogicSer.MsgId.ChangeFashionWearing,
                            req =>
                            {
                                req.Cnf = val.FId;
                            }, res =>
                            {
                                toggle.isOn = true;
                                // Unflagging the previously worn entry first leaves only the new
                                // one marked Used when OnEnable redraws every row.
                                if (onInfo != null)
                                {
                                    onInfo.Used = false;
                                }
                                onInfo = val;
                                val.Used = true;
                                OnEnable();
                            }, true);
                        });
                    }
                }, true);
            });
        }
        // The summary lists the worn entry's attributes tab-separated and green, while each row
        // uses newline-separated text.
        if (attributeVal != null)
        {
            attributeContent.text = string.Format("当前拥有{0}个边框\n边框拥有属性:{1}", index, UtilsExtend.ColorText(extendItemShowCell.GetAttributeText(attributeVal, "\t"), "green"));
        }
        else
        {
            attributeContent.text = string.Format("当前拥有{0}个边框\n未穿戴任何边框", index);
        }
    }
}
