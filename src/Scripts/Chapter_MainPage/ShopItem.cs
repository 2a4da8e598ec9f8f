/*
 * Shows one shop entry and handles buying it. Show parses the entry's ShopInfo into a goods id, a
 * goods count, a currency id and a price, then fills the item slot, the name, the currency icon
 * and the price text, and makes the whole entry a button. Clicking it opens an item dialog whose
 * buy button checks the currency the player holds, asks for a count and sends the purchase
 * request.
 */
using LogicSer;
using PlanTable;
using UnityEngine;
using UnityEngine.UI;
public class ShopItem : MonoBehaviour
{
    private bool loaded;//是否已经初始化

    private Image priceImg;

    private Transform itemSlot;
    private Text priceCnt;
    private Text shopName;
    /// <summary>
    /// Looks up the child references once; every later call returns straight away.
    /// </summary>
    void load()
    {
        if (loaded)
        {
            return;
        }   
        loaded = true;
        var tRoot = transform;
        itemSlot = tRoot.Find("item");
        priceCnt = tRoot.Find<Text>("price");
        priceImg = tRoot.Find<Image>("good");
        shopName = tRoot.Find<Text>("Name");
    }
    public void Show(ShopData data)
    {
        load();
        if (data == null)
        {
            return;
        }   
        // ShopInfo has four '#'-separated fields: goods id, goods count, currency item id and
        // price. The two ids go through TryParse and fall back to 0, while the two counts use
        // int.Parse and throw on bad text.
        string[] paras = data.ShopInfo.Split('#');
        ConfigManager inst = ConfigManager.GetInstance();
        int goods;
        int.TryParse(paras[0], out goods);
        int goodCnt = int.Parse(paras[1]);
        int priceId;
        int.TryParse(paras[2], out priceId);
        int priceNeedCount = int.Parse(paras[3]);
        // Reuses the slot already placed under "item", so repeated Show calls add no extra slots;
        // only a newly created slot gets SetSize.
        if (itemSlot.childCount > 0)
        {
            itemSlot.GetChild(0).GetComponent<ItemSlot>().Show(goods, goodCnt);
        }
        else
        {
            var slot = Instantiate(ResourcesLoader.getItemSlotPrefab(), itemSlot).GetComponent<ItemSlot>();
            slot.SetSize();
            slot.Show(goods, goodCnt);
        }
        var cnf = goods.GetConfigById<PlanTable.Item>();
        shopName.text = cnf.Name;
        priceImg.sprite = ResourcesLoader.LoadItemImg(priceId);
        priceCnt.text = priceNeedCount.ToString();
        transform.Btn(delegate
        {
            var item = extendItemShowCell.OpenDialog(new LogicSer.Item() { ItemId = goods, Count = goodCnt, ItemType = ItemShow.GetItemType(goods) });
            item.AddBtnEvent(delegate
            {
                
                var net = LogicService.GetInstance().net;
                var haveCount = ServerData.GetItemCountByItemId(priceId);
                
                // Integer division gives the number of units the player can afford. Holding 25 at
                // a price of 10 gives 2; holding 5 gives 0, which stops the purchase with a tip.
                if (haveCount / priceNeedCount == 0)
                {
                    ExtentOfTips.Fly("货币不足，无法购买");
                    return;
                }
                // The count picker runs from 1 up to that affordable maximum, and the chosen count
                // is narrowed to int for the request.
                CountPage.OpenCountPage(delegate(long count)
                {
                    net.SendAndListen<ReqBuyShopItem, ResBuyShopItem>(MsgId.BuyShopItem, delegate(ReqBuyShopItem req)
                    {
                        req.CnfId = data.Id;
                        req.Count = (int)count;
                    }, delegate(ResBuyShopItem res)
                    {
                    }, true);
                }, 1, haveCount / priceNeedCount);

            }, "购买");
        }, true);
    }
}
