/*
 * Runs a trading window whose four tabs fill one shared scroll list: the player's sellable
 * backpack items, their sale history, every shop listing, and their own active listings. Each tab
 * builds rows through UtilsExtend.ReloadViewListWithOldChild, setting each row's item slot, price
 * text and action button. The star dropdown, type dropdown and name search store their values in
 * fields and rerun lastFunction, the active tab's loader. Only the backpack and all-listings tabs
 * refresh when filters change. Listing, buying and withdrawing go through net requests, and their
 * success handlers hide the affected row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Trade : MonoBehaviour
{
    /// <summary>
    /// Shared container for every tab's rows; each loader writes into it starting from index 0.
    /// </summary>
    Transform itemContent;
    SocketTcp net;
    /// <summary>
    /// Minimum Star for shown items, set from ddnStar; the default 0 lets every star through.
    /// </summary>
    int starLimit;
    LogicSer.TradeType tradeType;
    /// <summary>
    /// Loader of the active tab that filter changes replay; it is null on tabs that ignore filters.
    /// </summary>
    Action lastFunction;
    /// <summary>
    /// Name filter; the empty default matches every name because string.Contains("") is true.
    /// </summary>
    string itemName = "";
    /// <summary>
    /// Hooks each tab toggle so that turning it on loads that tab and records its replay loader,
    /// then loads the backpack tab once as the default.
    /// </summary>
    void Awake()
    {
        net = LogicService.GetInstance().net;
        itemContent = transform.Find("ScrollView/Viewport/Content");
        Transform btns = transform.Find("Btns");
        btns.Find<Toggle>("putOnTag").onValueChanged.AddListener((val) =>
            {
                if (val)
                {
                    LoadMyPackage();
                    lastFunction = LoadMyPackage;
                }
            });

        btns.Find<Toggle>("mySellTag").onValueChanged.AddListener((val) =>
        {
            if (val)
            {
                LoadHistory();
                // History ignores the filters, so nothing is replayed for it.
                lastFunction = null;
            }
        });

        btns.Find<Toggle>("allSellListTag").onValueChanged.AddListener((val) =>
        {
            if (val)
            {
                // Fetches the full listing with type All and MinStar 0 and caches it in shopList.
                // Filtering happens locally, so later filter changes replay ReloadAllSellingList
                // on the cached copy without a new request.
                net.SendAndListen<LogicSer.ReqShowShopItemList, LogicSer.ResShowShopItemList>(LogicSer.MsgId.ShowShopItemList, (req) =>
                    {
                        req.Tp = LogicSer.TradeType.All;
                        req.MinStar = 0;
                    }, (res) =>
                    {
                        shopList = res;
                        ReloadAllSellingList();
                    });
                lastFunction = ReloadAllSellingList;
            }
        });

        btns.Find<Toggle>("mySellingTag").onValueChanged.AddListener((val) =>
        {
            if (val)
            {
                LoadMySellList();
                lastFunction = null;
            }
        });

        lastFunction = LoadMyPackage;
        LoadMyPackage();

        transform.Find<Dropdown>("ddnStar").onValueChanged.AddListener((val) =>
        {
            // Maps dropdown options to star minimums: 0→0, 1→3, 2→4, 3→5, and any other option
            // keeps the previous limit. For example, option 2 shows Star 4 and above.
            switch (val)
            {
                case 0:
                    starLimit = 0;
                    break;
                case 1:
                    starLimit = 3;
                    break;
                case 2:
                    starLimit = 4;
                    break;
                case 3:
                    starLimit = 5;
                    break;
            }
            lastFunction?.Invoke();
        });

        transform.Find<Dropdown>("ddnType").onValueChanged.AddListener((val) =>
        {
            // Option 0 is All, 1 Equip and 2 Book; any other option keeps the previous type.
            switch (val)
            {
                case 0:
                    tradeType = LogicSer.TradeType.All;
                    break;
                case 1:
                    tradeType = LogicSer.TradeType.Equip;
                    break;
                case 2:
                    tradeType = LogicSer.TradeType.Book;
                    break;
            }
            lastFunction?.Invoke();
        });

        // Each edit reruns the active loader, so the list is filtered again on every keystroke.
        transform.Find<InputField>("idSearch").onValueChanged.AddListener((str) =>
        {
            itemName = str;
            lastFunction?.Invoke();
        });

        transform.Find("sellPage/bg").Btn(() => { transform.Find("sellPage").gameObject.SetActive(false); });


    }

    /// <summary>
    /// Last all-listings reply, reused when filters change.
    /// </summary>
    LogicSer.ResShowShopItemList shopList;
    /// <summary>
    /// Handle of the running fill coroutine, kept so that a new fill can stop the old one.
    /// </summary>
    Coroutine loading;
    //重新填充在售列表，先停掉上一次的填充
    void ReloadAllSellingList()
    {
        // The coroutine is started on UIManager, so it must be stopped there, because Unity stops
        // a coroutine only through the MonoBehaviour that started it. Stopping the old one keeps
        // two fills from writing into itemContent at once.
        if (loading != null) UIManager.GetInstance().StopCoroutine(loading);
        loading = UIManager.GetInstance().StartCoroutine(LoadAllSellingList());
    }
    /// <summary>
    /// Filters shopList by type, star, shop flag and name, and pauses a frame after batches of rows
    /// so that a long listing fills over several frames.
    /// </summary>
    IEnumerator LoadAllSellingList()
    {
        var close = false;
        var index = 0;
        foreach (var bean in shopList.List)
        {
            var item = bean.Good;

            // Items above ItemTypeMAX count as books and the rest as equipment; All accepts both.
            if (tradeType == LogicSer.TradeType.All || (item.ItemType > LogicSer.EquipType.ItemTypeMAX && tradeType == LogicSer.TradeType.Book) || (item.ItemType <= LogicSer.EquipType.ItemTypeMAX && tradeType == LogicSer.TradeType.Equip))
            {
                if (item.Star >= starLimit)
                {
                    var conf = extendOfConfig.GetConfigById<PlanTable.Item>(item.ItemId);
                    if (conf != null && conf.Shop && conf.Name.Contains(itemName))
                    {
                        // Records that at least one row was written; if none was, CloseAllChild
                        // runs on the container at the end.
                        close = true;
                        // The returned index is passed into the next call, so each matching entry
                        // continues from where the last one stopped.
                        index = UtilsExtend.ReloadViewListWithOldChild(itemContent, index, child =>
                       {
                           Transform itm = child.Find("itemSlot");
                           ItemSlot itemSlot;
                           if (itm.childCount > 0)
                           {
                               itemSlot = itm.GetChild(0).GetComponent<ItemSlot>();
                           }
                           else
                           {
                               itemSlot = GameObject.Instantiate(ResourcesLoader.getItemSlotPrefab(), itm).GetComponent<ItemSlot>();
                           }
                           itemSlot.Show(item).OpenDialog();

                           var p = child.Find<Text>("price");
                           p.text = string.Format("积分 :{0}", bean.Price.Count);
                           p.gameObject.SetActive(true);

                           var btn = child.Find("btn");
                           btn.Find<Text>("Text").text = "购买";
                           btn.gameObject.SetActive(true);
                           // Buying sends the listing id, and on success the row is hidden instead
                           // of refetching the list.
                           btn.Btn(() =>
                           {
                               net.SendAndListen<LogicSer.ReqShopBuyItemFromShop, LogicSer.ResShopBuyItemFromShop>(LogicSer.MsgId.ShopBuyItemFromShop, (req) =>
                               {
                                   req.SellUid = bean.Id;
                               }, (_) =>
                               {
                                   ExtentOfTips.Fly("购买成功");
                                   child.gameObject.SetActive(false);
                               });
                           });
                       });

                        // The coroutine waits one frame whenever the returned index is a multiple
                        // of 10, for example 10 or 20.
                        if (index % 10 == 0)
                        {
                            yield return null;
                        }
                    }
                }
            }
        }

        if (!close)
        {
            itemContent.CloseAllChild();
        }
    }

    /// <summary>
    /// Requests the player's active listings and builds rows with a withdraw button; it applies the
    /// type filter but not the star limit or the name search.
    /// </summary>
    void LoadMySellList()
    {
        net.SendAndListen<LogicSer.ReqShowSelfSellItem, LogicSer.ResShowSelfSellItem>(LogicSer.MsgId.ShowSelfSellItem, (req) => { }, (res) =>
          {
              var close = false;
              var index = 0;
              foreach (var bean in res.List)
              {
                  var item = bean.Good;

                  // Together the two checks equal the type filter used elsewhere: with Equip the
                  // first keeps only items at or below ItemTypeMAX, and with Book the second keeps
                  // only items above it.
                  if (tradeType == LogicSer.TradeType.All || item.ItemType <= LogicSer.EquipType.ItemTypeMAX || tradeType == LogicSer.TradeType.Book)
                  {
                      if (tradeType == LogicSer.TradeType.All || item.ItemType > LogicSer.EquipType.ItemTypeMAX || tradeType == LogicSer.TradeType.Equip)
                      {
                          var conf = extendOfConfig.GetConfigById<PlanTable.Item>(item.ItemId);

                          if (conf != null && conf.Shop)
                          {
                              close = true;
                              index = UtilsExtend.ReloadViewListWithOldChild(itemContent, index, child =>
                               {
                                   Transform itm = child.Find("itemSlot");
                                   ItemSlot itemSlot;
                                   if (itm.childCount > 0)
                                   {
                                       itemSlot = itm.GetChild(0).GetComponent<ItemSlot>();
                                   }
                                   else
                                   {
                                       itemSlot = GameObject.Instantiate(ResourcesLoader.getItemSlotPrefab(), itm).GetComponent<ItemSlot>();
                                   }
                                   itemSlot.Show(item).OpenDialog();

                                   var p = child.Find<Text>("price");
                                   p.text = string.Format("积分 :{0}", bean.Price.Count);
                                   p.gameObject.SetActive(true);

                                   var btn = child.Find("btn");
                                   btn.Find<Text>("Text").text = "撤回";
                                   btn.gameObject.SetActive(true);
                                   btn.Btn(() =>
                                   {
                                       // Withdrawing sends a one-element id list and hides the row
                                       // on success.
                                       net.SendAndListen<LogicSer.ReqShopGetBackItemInSell, LogicSer.ResShopGetBackItemInSell>(LogicSer.MsgId.ShopGetBackItemInSell, (req) =>
                                       {
                                           req.Uid.Add(bean.Id);
                                       }, (_) =>
                                       {
                                           ExtentOfTips.Fly("取回成功");
                                           child.gameObject.SetActive(false);
                                       });
                                   });
                               });
                          }
                      }
                  }
              }

              if (!close)
              {
                  itemContent.CloseAllChild();
              }
          }, true);
    }

    /// <summary>
    /// Lists past sales for every shop-enabled item with no filters, and hides each row's button
    /// because history rows offer no action.
    /// </summary>
    void LoadHistory()
    {
        net.SendAndListen<LogicSer.ReqShopShowSelfHistory, LogicSer.ResShopShowSelfHistory>(LogicSer.MsgId.ShopShowSelfHistory, (res) =>
        {
            var close = false;
            var index = 0;
            foreach (var bean in res.List)
            {
                var item = bean.Good;
                var conf = extendOfConfig.GetConfigById<PlanTable.Item>(item.ItemId);
                if (conf != null && conf.Shop)
                {
                    close = true;
                    index = UtilsExtend.ReloadViewListWithOldChild(itemContent, index, (child) =>
                                             {
                                                 Transform itm = child.Find("itemSlot");
                                                 ItemSlot itemSlot;
                                                 if (itm.childCount > 0)
                                                 {
                                                     itemSlot = itm.GetChild(0).GetComponent<ItemSlot>();
                                                 }
                                                 else
                                                 {
                                                     itemSlot = GameObject.Instantiate(ResourcesLoader.getItemSlotPrefab(), itm).GetComponent<ItemSlot>();
                                                 }
                                                 itemSlot.Show(item).OpenDialog();

                                                 var p = child.Find<Text>("price");
                                                 p.text = string.Format("积分 :{0}", bean.Price.Count);
                                                 p.gameObject.SetActive(true);

                                                 var btn = child.Find("btn");
                                                 btn.gameObject.SetActive(false);
                                             });
                }
            }

            if (!close)
            {
                itemContent.CloseAllChild();
            }
        }, true);
    }
    /// <summary>
    /// Builds rows from the cached role backpack without a request. It uses the same type, star and
    /// name filters as the all-listings tab and gives each row a button to list the item for sale.
    /// </summary>
    void LoadMyPackage()
    {
        var close = false;
        var index = 0;
        var package = ServerData.GetRoleData().Package;
        foreach (var item in package.Items)
        {
            if (tradeType == LogicSer.TradeType.All || item.ItemType <= LogicSer.EquipType.ItemTypeMAX || tradeType == LogicSer.TradeType.Book)
            {
                if (tradeType == LogicSer.TradeType.All || item.ItemType > LogicSer.EquipType.ItemTypeMAX || tradeType == LogicSer.TradeType.Equip)
                {
                    if (item.Star >= starLimit)
                    {
                        var conf = extendOfConfig.GetConfigById<PlanTable.Item>(item.ItemId);

                        if (conf != null && conf.Shop && conf.Name.Contains(itemName))
                        {
                            close = true;
                            index = UtilsExtend.ReloadViewListWithOldChild(itemContent, index, (child) =>
                             {
                                 Transform itm = child.Find("itemSlot");
                                 ItemSlot itemSlot;
                                 if (itm.childCount > 0)
                                 {
                                     itemSlot = itm.GetChild(0).GetComponent<ItemSlot>();
                                 }
                                 else
                                 {
                                     itemSlot = GameObject.Instantiate(ResourcesLoader.getItemSlotPrefab(), itm).GetComponent<ItemSlot>();
                                 }
                                 itemSlot.Show(item).OpenDialog();

                                 child.Find("price").gameObject.SetActive(false);
                                 child.Find<Text>("btn/Text").text = "上架";
                                 var btn = child.Find("btn");
                                 btn.gameObject.SetActive(true);
                                 btn.Btn(() =>
                                 {
                                     // The sell page supplies count and price, and these checks
                                     // run before any request is sent.
                                     ShowPutOnItem(item, (count, price) =>
                                     {
                                         // Count must be between 1 and the stack size: with 5
                                         // owned, 0 or 6 is rejected.
                                         if (count > item.Count || count <= 0)
                                         {
                                             ExtentOfTips.Fly("物品数量不正确");
                                             return;
                                         }
                                         // The price must be at least 100, so 99 is rejected; the
                                         // accepted value is sent as NeedDiamond.
                                         if (price < 100)
                                         {
                                             ExtentOfTips.Fly("积分不能低于100");
                                             return;
                                         }
                                         net.SendAndListen<LogicSer.ReqShopPutItemToSell, LogicSer.ResShopPutItemToSell>(LogicSer.MsgId.ShopPutItemToSell, (req) =>
                                        {
                                            req.ItemUid = item.ItemUUID;
                                            req.Count = count;
                                            req.NeedDiamond = price;
                                        }, (res) =>
                                        {
                                            ExtentOfTips.Fly("上架成功");
                                            // The listed row is hidden locally and the backpack is
                                            // not reloaded.
                                            child.gameObject.SetActive(false);
                                        });
                                     });
                                 });
                             });
                        }
                    }
                }
            }
        }

        if (!close)
        {
            itemContent.CloseAllChild();
        }
    }

    /// <summary>
    /// Opens the sell page for one item, shows its config name and stack count, and hooks the
    /// confirm button to parse both inputs and pass them to action.
    /// </summary>
    void ShowPutOnItem(LogicSer.Item item, Action<int, int> action)
    {
        transform.Find("sellPage").gameObject.SetActive(true);

        var page = transform.Find("sellPage/page");

        var itemConfig = extendOfConfig.GetConfigById<PlanTable.Item>(item.ItemId);
        page.Find<Text>("Name").text = itemConfig.Name;

        var input = page.Find<InputField>("count");
        var price = page.Find<InputField>("price");
        input.transform.Find<Text>("Count").text = item.Count.ToString();

        page.Find("btn").Btn(() =>
        {
            // TryParse leaves 0 for empty or non-numeric input, which the count check then
            // rejects, and a price of 0 fails the floor.
            int.TryParse(input.text, out var count);
            int.TryParse(price.text, out var pri);
            action?.Invoke(count, pri);

            // The page closes after the callback whether or not the checks passed.
            transform.Find("sellPage").gameObject.SetActive(false);
        });

    }
}
