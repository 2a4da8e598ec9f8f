/*
 * Builds a two-tab lottery screen: a gold tab and a diamond tab, each with a reward preview list
 * and four draw buttons. Awake wires the tab toggles, then starts one coroutine per page. Both
 * coroutines split the Lottery config rows by Group, so rows with Group 4 or less fill the gold
 * page and the rest fill the diamond page. They read prices from the Global row with id 1. Each
 * draw button asks for confirmation and then sends a LotteryPick request that carries a pick type
 * and whether to spend an item instead of currency.
 */
using LogicSer;
using PlanTable;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class LotteryPage : MonoBehaviour
{
    void Awake()
    {
        Transform btnGroup = this.transform.Find("btnGroup");
        int index = 0;
        // The index returned by each ReloadViewListWithOldChild call is passed to the next call,
        // so the second tab takes the next child slot of btnGroup.
        index = btnGroup.ReloadViewListWithOldChild(index, (child) =>
        {
            child.Find<Text>("Text").text = "金币抽奖";
            child.GetComponent<Toggle>().onValueChanged.AddListener((val) =>
            {
                transform.Find("gold").gameObject.SetActive(val);
            });
        });
        index = btnGroup.ReloadViewListWithOldChild(index, (child) =>
        {
            child.Find<Text>("Text").text = "元宝抽奖";
            var toggle = child.GetComponent<Toggle>();
            // The diamond page starts hidden so that only the gold page shows on open.
            transform.Find("diamond").gameObject.SetActive(false);
            // check is a delegate called at toggle time, so the unlock state is evaluated on each
            // switch rather than once here. When it fails on a switch-on, the diamond page stays
            // in its current state.
            var check = UIManager.GetInstance().CheckUnlockSystem(toggle.transform, UIManager.SystemType.DiamondPick, true);
            child.GetComponent<Toggle>().onValueChanged.AddListener((val) =>
            {
                if (val && !check()) return;
                transform.Find("diamond").gameObject.SetActive(val);
            });
        });
        // Turning the first toggle on selects the gold tab as the default.
        btnGroup.GetChild(0).GetComponent<Toggle>().isOn = true;
        // Both coroutines run on the UIManager instance, so they are tied to that object's
        // lifetime rather than this page's.
        UIManager.GetInstance().StartCoroutine(LoadGoldPage());
        UIManager.GetInstance().StartCoroutine(LoadDiamondPage());
    }
    IEnumerator LoadGoldPage()
    {
        var goldPage = transform.Find("gold");
        var content = goldPage.Find("RewardList/Viewport/Content");

        // Only the first '#'-separated field of each row's Item string is used, as an item id. A
        // field that fails to parse becomes id 0.
        var confList = ConfigManager.GetConfigList<PlanTable.Lottery>();
        // The dictionary serves as a set, so an item id that appears in several rows gets one
        // preview slot.
        var idDict = new Dictionary<int, int>();
        for (int i = 0; i < confList.Count; i++)
        {
            var conf = confList[i];
            if (conf.Group > 4) continue;

            int.TryParse(conf.Item.Split('#')[0], out int itemId);
            idDict[itemId] = 1;
        }
        // Ids are listed highest first. For example, rows "1001#5", "1002#1" and "1001#3" give the
        // list [1002, 1001].
        var IdList = idDict.Keys.OrderByDescending(c => c).ToList();
        for (int index = 0; index < IdList.Count; index++)
        {
            content.ReloadViewListWithOldChild(index, ResourcesLoader.getItemSlotPrefab(), (child) =>
            {
                child.GetComponent<ItemSlot>().Show(IdList[index]).OpenDialog();
            });
            // The check passes at index 0, 15, 30 and so on, so slot creation is split across
            // frames in batches of about 15.
            if (index % 15 == 0) yield return null;
        }
        // LotterGoodNeed holds four '#'-separated prices. This page reads fields 0 and 1 (single
        // and ten draws), and the diamond page reads fields 2 and 3. LotterNeed holds two values:
        // field 0 here and field 1 for the diamond page.
        var global = extendOfConfig.GetConfigById<Global>(1);
        var items = global.LotterGoodNeed.Split('#');
        int.TryParse(items[0], out int goldCost);
        int.TryParse(items[1], out int goldCost10);
        int.TryParse(global.LotterNeed.Split('#')[0], out int itemCost);
        {
            //一次抽奖
            goldPage.Find<Image>("btn1/price").sprite = ResourcesLoader.LoadItemImg(ServerData.gameCoinId);
            // The single gold draw is priced in gameCoinId currency. The diamond page uses
            // gameGoldId instead.
            goldPage.Find<Text>("btn1/price/val").text = goldCost.NumShowChinese();
            // The same net instance is captured by both single-draw button handlers in this block.
            var net = LogicService.GetInstance().net;
            goldPage.Find("btn1").Btn(() =>
            {
                ExtentOfTips.Confirm("确定开始抽奖吗?", () =>
                {
                    net.SendAndListen<ReqLotteryPick, LogicSer.ResLotteryPick>(MsgId.LotteryPick, (req) =>
                    {
                        req.PickType = PickType.GoldSinglePick;
                        // UseItem = false charges the displayed currency price, while the item
                        // buttons below send true.
                        req.UseItem = false;
                    }, (res) =>
                    {
                    });
                });
            }, sound: true);
            //一次抽奖——使用道具
            goldPage.Find<Image>("btn11/price").sprite = ResourcesLoader.LoadItemImg(itemCost);
            // The item price labels are fixed at "1" and "10", not read from config. The parsed
            // itemCost value is only used to pick the icon.
            goldPage.Find<Text>("btn11/price/val").text = "1";
            goldPage.Find("btn11").Btn(() =>
            {
                ExtentOfTips.Confirm("确定开始抽奖吗?", () =>
                {
                    net.SendAndListen<ReqLotteryPick, LogicSer.ResLotteryPick>(MsgId.LotteryPick, (req) =>
                    {
                        req.PickType = PickType.GoldSinglePick;
                        req.UseItem = true;
                    }, (res) =>
                    {
                    });
                });
            }, sound: true);
        }
        {
            //十次抽奖
            goldPage.Find<Image>("btn2/price").sprite = ResourcesLoader.LoadItemImg(ServerData.gameCoinId);
            goldPage.Find<Text>("btn2/price/val").text = goldCost10.NumShowChinese();
            var net = LogicService.GetInstance().net;
            goldPage.Find("btn2").Btn(() =>
            {
                ExtentOfTips.Confirm("确定开始抽奖吗?", () =>
                {
                    net.SendAndListen<ReqLotteryPick, LogicSer.ResLotteryPick>(MsgId.LotteryPick, (req) =>
                    {
                        // The ten-draw requests differ from the single ones only in PickType.
                        req.PickType = PickType.GoldTenPick;
                        req.UseItem = false;
                    }, (res) =>
                    {
                    });
                });
            }, sound: true);

            //十次抽奖——使用道具
            goldPage.Find<Image>("btn22/price").sprite = ResourcesLoader.LoadItemImg(itemCost);
            // The same itemCost icon is shown as on the single item button, with a count of 10.
            goldPage.Find<Text>("btn22/price/val").text = "10";
            goldPage.Find("btn22").Btn(() =>
            {
                ExtentOfTips.Confirm("确定开始抽奖吗?", () =>
                {
                    net.SendAndListen<ReqLotteryPick, LogicSer.ResLotteryPick>(MsgId.LotteryPick, (req) =>
                    {
                        req.PickType = PickType.GoldTenPick;
                        req.UseItem = true;
                    }, (res) =>
                    {
                    });
                });
            }, sound: true);
        }
    }

    IEnumerator LoadDiamondPage()
    {
        var diamondPage = transform.Find("diamond");
        // The Global row is fetched before the list is built here, whereas LoadGoldPage fetches it
        // after.
        var global = extendOfConfig.GetConfigById<Global>(1);
        var content = diamondPage.Find("RewardList/Viewport/Content");

        var confList = ConfigManager.GetConfigList<PlanTable.Lottery>();
        var idDict = new Dictionary<int, int>();
        for (int i = 0; i < confList.Count; i++)
        {
            var conf = confList[i];
            // This filter is the complement of the gold page's, so every Lottery row feeds exactly
            // one of the two lists.
            if (conf.Group <= 4) continue;

            int.TryParse(conf.Item.Split('#')[0], out int itemId);
            idDict[itemId] = 1;
        }
        var IdList = idDict.Keys.OrderByDescending(c => c).ToList();
        for (int index = 0; index < IdList.Count; index++)
        {
            content.ReloadViewListWithOldChild(index, ResourcesLoader.getItemSlotPrefab(), (child) =>
             {
                 child.GetComponent<ItemSlot>().Show(IdList[index]).OpenDialog();
             });
            if (index % 15 == 0) yield return null;
        }
        var items = global.LotterGoodNeed.Split('#');
        // Fields 2 and 3 of LotterGoodNeed are the diamond single and ten-draw prices. The
        // variable names are the same as in LoadGoldPage.
        int.TryParse(items[2], out int goldCost);
        int.TryParse(items[3], out int goldCost10);
        // Field 1 of LotterNeed supplies the item icon for the diamond item buttons.
        int.TryParse(global.LotterNeed.Split('#')[1], out int itemCost);
        {
            //一次抽奖
            diamondPage.Find<Image>("btn1/price").sprite = ResourcesLoader.LoadItemImg(ServerData.gameGoldId);
            // The same four-button layout as the gold page is used, sending the Diamond pick types
            // instead.
            diamondPage.Find<Text>("btn1/price/val").text = goldCost.NumShowChinese();
            var net = LogicService.GetInstance().net;
            diamondPage.Find("btn1").Btn(() =>
            {
                ExtentOfTips.Confirm("确定开始抽奖吗?", () =>
                {
                    net.SendAndListen<ReqLotteryPick, LogicSer.ResLotteryPick>(MsgId.LotteryPick, (req) =>
                    {
                        req.PickType = PickType.DiamondSinglePick;
                        req.UseItem = false;
                    }, (res) =>
                    {
                    });
                });
            }, sound: true);
            //一次抽奖——使用道具
            diamondPage.Find<Image>("btn11/price").sprite = ResourcesLoader.LoadItemImg(itemCost);
            diamondPage.Find<Text>("btn11/price/val").text = "1";
            diamondPage.Find("btn11").Btn(() =>
            {
                ExtentOfTips.Confirm("确定开始抽奖吗?", () =>
                {
                    net.SendAndListen<ReqLotteryPick, LogicSer.ResLotteryPick>(MsgId.LotteryPick, (req) =>
                    {
                        req.PickType = PickType.DiamondSinglePick;
                        req.UseItem = true;
                    }, (res) =>
                    {
                    });
                });
            }, sound: true);
        }
        {
            //十次抽奖
            bool show = false;
            // show lives in the closure of the btn2 handler. It starts false and is set only when
            // the confirmation dialog is accepted.
            diamondPage.Find<Image>("btn2/price").sprite = ResourcesLoader.LoadItemImg(ServerData.gameGoldId);
            diamondPage.Find<Text>("btn2/price/val").text = goldCost10.NumShowChinese();
            var net = LogicService.GetInstance().net;
            diamondPage.Find("btn2").Btn(() =>
            {
                // Once one ten-draw has been confirmed, later clicks send the request straight
                // away with no dialog. Cancelling the dialog leaves show false, so the prompt
                // appears again next time.
                if (show)
                {
                    net.SendAndListen<ReqLotteryPick, LogicSer.ResLotteryPick>(MsgId.LotteryPick, (req) =>
                    {
                        req.PickType = PickType.DiamondTenPick;
                        req.UseItem = false;
                    }, (res) =>
                    {
                    });
                    // The return prevents the confirmation dialog from opening after a request has
                    // already been sent without it.
                    return;
                }
                // The red second line of the prompt says it will not be shown again during this
                // login. In code, that suppression lasts only as long as this handler's captured
                // flag.
                ExtentOfTips.Confirm("确定开始抽奖吗?\n" + "本提示此次登录不再提示".ColorText("red"), () =>
                {
                    // show is set before sending, so the suppression applies even if this first
                    // request gets no response.
                    show = true;
                    net.SendAndListen<ReqLotteryPick, LogicSer.ResLotteryPick>(MsgId.LotteryPick, (req) =>
                    {
                        req.PickType = PickType.DiamondTenPick;
                        req.UseItem = false;
                    }, (res) =>
                    {
                    });
                });
            }, sound: true);

            //十次抽奖——使用道具
            diamondPage.Find<Image>("btn22/price").sprite = ResourcesLoader.LoadItemImg(itemCost);
            diamondPage.Find<Text>("btn22/price/val").text = "10";
            diamondPage.Find("btn22").Btn(() =>
            {
                // Unlike btn2, the item-based ten-draw always asks for confirmation.
                ExtentOfTips.Confirm("确定开始抽奖吗?", () =>
                {
                    net.SendAndListen<ReqLotteryPick, LogicSer.ResLotteryPick>(MsgId.LotteryPick, (req) =>
                    {
                        req.PickType = PickType.DiamondTenPick;
                        req.UseItem = true;
                    }, (res) =>
                    {
                    });
                });
            }, sound: true);
        }
    }
}
