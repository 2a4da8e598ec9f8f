/*
 * Lists the role's owned wing fashions and lets the player wear or remove one. Awake caches the
 * list container and the summary text. OnEnable hides the old rows and builds a row for each
 * FashionList entry whose config Type1 is 3. It then writes the summary from the worn entry it
 * found. A row click asks for confirmation and sends ChangeFashionWearing; on reply it updates the
 * local Used flags and calls OnEnable again to redraw everything.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class ChiBang : MonoBehaviour
{
	Transform fashionLayoutContent;		// 外观展示区
	Text attributeContent;				// 属性显示区

	void Awake()
	{
		attributeContent = Utils.Find<Text>(transform, "Attribute");
		fashionLayoutContent = transform.Find("FrameView/Viewport/Content");
	}

	void OnEnable()
	{
		var roleData = ServerData.GetRoleData();
		int fashionCnt = roleData.FashionList.Count;
		// Existing rows are hidden first, so a redraw after a change does not leave rows from the
		// last pass showing.
		UtilsExtend.CloseAllChild(fashionLayoutContent, false);

		// total is both the next row index passed to ReloadViewListWithOldChild and, after the
		// loop, the wing count in the summary; three matching entries leave it at 3.
		int total = 0;
		LogicSer.FashionInfo onInfo = null;
		// onInfo and attributeVal are set inside the row callback, so the summary after the loop
		// depends on that callback having run by then.
		LogicSer.Attribute attributeVal = null;
		for (int i = 0; i < fashionCnt; i++)
		{
			var val = roleData.FashionList[i];
			var fashionCnf = extendOfConfig.GetConfigById<PlanTable.Exterior>(val.FId);
			if (fashionCnf.Type1 == 3)
			{
				total = UtilsExtend.ReloadViewListWithOldChild(fashionLayoutContent, total, (child) =>
				{
					Utils.Find<Text>(child, "Name").text = fashionCnf.Name;

					var frameImg = Utils.Find<SrcAnimator>(child, "Image");
					var frames = ResourcesLoader.LoadAtlas("common_p/wing/" + fashionCnf.Effects);
					// Frames come from the wing atlas folder named by the config's Effects field
					// and play at the rate given as 10.
					frameImg.SetClips(frames, 10).setNativeSize();
					Utils.Find<Text>(child, "Time").text = "剩余 " + UtilsExtend.GetDay(val.EndTime - UtilsExtend.CurTimeOfSeconds()) + " 到期";

					var toggle = Utils.Find<Toggle>(child, "toggle");
					toggle.isOn = val.Used;
					// Reply handlers use onInfo to clear the Used flag of whichever entry was worn
					// before.
					if(val.Used) onInfo = val;

					var attribute = new LogicSer.Attribute();
					attribute.Add(fashionCnf.Attribute1.ToArray());
					if(val.Used) attributeVal = attribute;

					// 显示属性
					var str = extendItemShowCell.GetAttributeText(attribute, "\n");
					Utils.Find<Text>(child, "Attribute").text = str;

					Extend.Btn(child, () =>
					{
						var net = LogicService.GetInstance().net;


						// Both branches send the same request carrying only val.FId; val.Used
						// alone decides the confirmation text and the local update.
						if(val.Used)
						{
							ExtentOfTips.Confirm("是否卸载该翅膀，你将失去翅膀带来的属性", () =>
							net.SendAndListen<LogicSer.ReqChangeFashionWearing, LogicSer.ResChangeFashionWearing>(LogicSer.MsgId.ChangeFashionWearing, (LogicSer.ReqChangeFashionWearing req) =>
							{
								req.Cnf = val.FId;
							}, (LogicSer.ResChangeFashionWearing res) =>
							{
								toggle.isOn = false;
								if(onInfo != null){
									onInfo.Used = false;
								}
								onInfo = null;
								val.Used = false;
								// Re-running OnEnable rebuilds every row and the summary from the
								// updated flags.
								OnEnable();
							}, true));
						} 
						else 
						{
							ExtentOfTips.Confirm("是否穿戴该翅膀，将获得炫酷外观和" + str, () =>
							net.SendAndListen<LogicSer.ReqChangeFashionWearing, LogicSer.ResChangeFashionWearing>(LogicSer.MsgId.ChangeFashionWearing, (LogicSer.ReqChangeFashionWearing req) =>
							{
								req.Cnf = val.FId;
							}, (LogicSer.ResChangeFashionWearing res) =>
							{
								toggle.isOn = true;
								if(onInfo != null){
									onInfo.Used = false;
								}
								onInfo = val;
								val.Used = true;
								OnEnable();
							}, true));

						}

					}, true);
				});
			}
		}

		if (attributeVal != null)
		{
			// The summary joins attributes with tabs and colours them green, while each row's text
			// puts them on separate lines.
			attributeContent.text = string.Format("当前拥有{0}个翅膀\n翅膀拥有属性:{1}", total, UtilsExtend.ColorText(extendItemShowCell.GetAttributeText(attributeVal, "\t"), "green"));
		}
		else
		{
			attributeContent.text = string.Format("当前拥有{0}个翅膀\n未穿戴任何翅膀", total);
		}
	}
}
