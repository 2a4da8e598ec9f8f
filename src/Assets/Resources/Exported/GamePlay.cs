/*
 * Sets up the main game screen's menu in Awake. One shared panel, pageContent, hosts every
 * sub-page. OpenPage activates a named child under its Content node and sets the panel title. The
 * Close button hides both the panel and the last child opened. System buttons and a generated list
 * of feature buttons each open a page, most of them first calling a check function that
 * CheckUnlockSystem returned during setup. The mail button's red dot follows two EventManager
 * events.
 */
using UnityEngine;
using UnityEngine.UI;
using LocalSer;
using LogicSer;

public class GamePlay: MonoBehaviour
{
	Transform pageNode;
	/// <summary>
	/// Holds the last page OpenPage showed. It is null until a page is opened, hence the
	/// null-conditional in the Close handler.
	/// </summary>
	Transform childNode;
	
	void OpenPage(string pageName, string titleName)
	{
		// pageName must match a child under Content; otherwise Find returns null and the SetActive
		// below throws.
		childNode = pageNode.Find("Content/" + pageName);
		Utils.Find<Text>(pageNode, "Page/PageTitle").text = titleName;
		childNode.gameObject.SetActive(true);
		pageNode.gameObject.SetActive(true);
	}

	void Awake()
	{
		var btnGroup = transform.Find("pageBg/btnGroup");
		// num is the next slot in btnGroup. Each ReloadViewListWithOldChild call returns the value
		// used for the following button, so buttons appear in the order written.
		int num = 0;
		pageNode = transform.Find("pageBg/pageContent");
		Extend.Btn(transform.Find("pageBg/pageContent/Close"), () =>
		{
			pageNode.gameObject.SetActive(false);
			childNode?.gameObject.SetActive(false);
		});

		var sysButton = transform.Find("pageBg/btnGroupSys");
		var mailBtn = sysButton.Find("Mail");
		if(ServerData.HaveNotTakeMail())
		{
			Extend.SetOnRedDot(mailBtn);
		}
		// CheckUnlockSystem is called once here and returns a function, which the click handler
		// calls, so the unlock state is judged at click time.
		var mailCheck = UIManager.GetInstance().CheckUnlockSystem(mailBtn, UIManager.SystemType.MailSys);
		Extend.Btn(mailBtn, () =>
		{
			if(!mailCheck()) return;
			OpenPage("MailBoxPage", "邮箱");
		});
		// New mail always lights the dot. A state change recomputes it from ServerData, so the dot
		// turns off once no mail is left to take.
		EventManager.Singleton.Add(EType.NewMail_Received, () =>
		{
			Extend.SetOnRedDot(mailBtn);
		});
		EventManager.Singleton.Add(EType.Mail_StateChanged, () =>
		{
			if(ServerData.HaveNotTakeMail())
			{
				Extend.SetOnRedDot(mailBtn);
			} else {
				Extend.SetRedDotOff(mailBtn);
			}
		});

		// Bulletin opens no page; it only shows a "feature not yet open" alert.
		Extend.Btn(sysButton.Find("Bulletin"), () =>
		{
			ExtentOfTips.Alert("功能暂未开放");
		});
		Extend.Btn(sysButton.Find("Option"), () =>
		{
			OpenPage("Option", "游戏设置");
		});

		var fashionBtn = sysButton.Find("Fashion");
		var fashionCheck = UIManager.GetInstance().CheckUnlockSystem(fashionBtn, UIManager.SystemType.FashionStyle);
		Extend.Btn(fashionBtn, () =>
		{
			if(!fashionCheck()) return;
			OpenPage("FashionPage", "人物时装");
		});

		var worldBtn = sysButton.Find("WorldVoice");
		var WorldVoiceCheck = UIManager.GetInstance().CheckUnlockSystem(worldBtn, UIManager.SystemType.WorldTalk);
		Extend.Btn(worldBtn, () =>
		{
			if(!WorldVoiceCheck()) return;
			var tipsMgr = TipsManager.GetInstance();
			// The prompt says each send costs 500 yuanbao. The callback returns false to reject
			// empty input or text longer than 50 characters, and returns true once the request is
			// sent.
			tipsMgr.InputWindows("发送一次扣除500元宝", "请输入要传的话：", (str) =>
			{
				if (string.IsNullOrEmpty(str))
					return false;
				if (str.Length > 50)
				{
					ExtentOfTips.Fly("写作文呢？兄弟？");
					return false;
				}
				LogicService.GetInstance().net.SendAndListen<ReqSendGameLineNotice, ResSendGameLineNotice>(MsgId.SendGameLineNotice, (req) =>
				{
					req.Line = str;
				}, (res) =>
				{
					ExtentOfTips.Fly("发送成功");
				});
				return true;
			});
		});

		var rankBtn = sysButton.Find("Rank");
		var rankCheck = UIManager.GetInstance().CheckUnlockSystem(rankBtn, UIManager.SystemType.RankPage);
		Extend.Btn(rankBtn, () =>
		{
			if(!rankCheck()) return;
			// The rank list request goes out before the page opens, so Rank is shown while the
			// reply may still be pending.
			LogicService.GetInstance().net.SendDataToServer<ReqRanKList>(MsgId.RanKList);
			OpenPage("Rank", "游戏排行");
		});

		// 全局开服福利
		num = UtilsExtend.ReloadViewListWithOldChild(btnGroup, num, (child) =>
		{
			Utils.Find<Text>(child, "Text").text = "开服福利";
			Extend.Btn(child, () =>
			{
				OpenPage("rewardPage", "开服福利");
			});
		});

		// 游戏成就
		num = UtilsExtend.ReloadViewListWithOldChild(btnGroup, num, (child) =>
		{
			Utils.Find<Text>(child, "Text").text = "游戏成就";
			var check = UIManager.GetInstance().CheckUnlockSystem(child, UIManager.SystemType.Achievement);
			Extend.Btn(child, () =>
			{
				if(!check()) return;
				OpenPage("achieve", "游戏成就");
			});
		});

		// 怪物图鉴
		num = UtilsExtend.ReloadViewListWithOldChild(btnGroup, num, (child) =>
		{
			Utils.Find<Text>(child, "Text").text = "怪物图鉴";
			Extend.Btn(child, () =>
			{
				OpenPage("tujian", "怪物图鉴");
			});
		});

		// 装备收集
		num = UtilsExtend.ReloadViewListWithOldChild(btnGroup, num, (child) =>
		{
			Utils.Find<Text>(child, "Text").text = "装备收集";
			var check = UIManager.GetInstance().CheckUnlockSystem(child, UIManager.SystemType.EquipCollection);
			Extend.Btn(child, () =>
			{
				if(!check()) return;
				OpenPage("equipCollection", "装备收集");
			});
		});

		// 游戏任务
		num = UtilsExtend.ReloadViewListWithOldChild(btnGroup, num, (child) =>
		{
			Utils.Find<Text>(child, "Text").text = "游戏任务";
			var seeState = UIManager.GetInstance().CheckUnlockSystem(child, UIManager.SystemType.Task, true);
			Extend.Btn(child, () =>
			{
				OpenPage("taskPage", "游戏任务");
			});
		});

		// 幸运抽奖
		num = UtilsExtend.ReloadViewListWithOldChild(btnGroup, num, (child) =>
		{
			Utils.Find<Text>(child, "Text").text = "幸运抽奖";
			var check = UIManager.GetInstance().CheckUnlockSystem(child, UIManager.SystemType.GoldPick);
			Extend.Btn(child, () =>
			{
				if(!check()) return;
				OpenPage("lotteryPage", "幸运抽奖");
			});
		});

		// 沙巴行会
		num = UtilsExtend.ReloadViewListWithOldChild(btnGroup, num, (child) =>
		{
			Utils.Find<Text>(child, "Text").text = "沙巴行会";
			var check = UIManager.GetInstance().CheckUnlockSystem(child, UIManager.SystemType.Guild);
			Extend.Btn(child, () =>
			{
				if(!check()) return;
				OpenPage("guild", "沙巴行会");
			});
		});

		// 合成装备
		num = UtilsExtend.ReloadViewListWithOldChild(btnGroup, num, (child) =>
		{
			Utils.Find<Text>(child, "Text").text = "合成装备";
			var check = UIManager.GetInstance().CheckUnlockSystem(child, UIManager.SystemType.EquipCombine);
			Extend.Btn(child, () =>
			{
				if(!check()) return;
				OpenPage("combinePage", "合成装备");
			});
		});

		// 交易市场
		num = UtilsExtend.ReloadViewListWithOldChild(btnGroup, num, (child) =>
		{
			Utils.Find<Text>(child, "Text").text = "交易市场";
			var check = UIManager.GetInstance().CheckUnlockSystem(child, UIManager.SystemType.ShopArea);
			Extend.Btn(child, () =>
			{
				if(!check()) return;
				OpenPage("trade", "交易市场");
			});
		});
	}
}
