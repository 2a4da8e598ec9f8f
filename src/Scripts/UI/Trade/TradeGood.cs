/*
 * Fills one trade row from a SellBean: the item name and icon from the item's config, the price
 * item's icon and the price count, and either a +star badge for equipment or the stack count
 * otherwise.
 */
using UnityEngine;
using UnityEngine.UI;
public class TradeGood : MonoBehaviour
{
    bool loaded;
    Image img;
    Image priceItem;
    Text itemName;
    Text sellPrice;
    Text sellCnt;

    /// <summary>
    /// Looks up the child components only on the first call; later Show calls reuse them.
    /// </summary>
    void load()
    {
        if (loaded) return; loaded = true;
        img = transform.Find<Image>("bgslot/img");
        priceItem = transform.Find<Image>("priceItem");
        itemName = transform.Find<Text>("itemName");
        sellPrice = transform.Find<Text>("cnt");
        sellCnt = transform.Find<Text>("bgslot/itemCnt");
    }

    public void Show(LogicSer.SellBean bean)
    {
        load();
        if (bean.Good.ItemType <= LogicSer.EquipType.ItemTypeMAX)
        {
            sellCnt.text = "+" + bean.Good.Star;
        }
        else
        {
            sellCnt.text = "" + bean.Good.Count;
        }

        var item = extendOfConfig.GetConfigById<PlanTable.Item>(bean.Good.ItemId);
        var priceitm = extendOfConfig.GetConfigById<PlanTable.Item>(bean.Price.ItemId);
        itemName.text = item.Name;
        img.sprite = ResourcesLoader.LoadItemImg(item.Id);
        priceItem.sprite = ResourcesLoader.LoadItemImg(priceitm.Id);
        sellPrice.text = "" + bean.Price.Count;
    }
}
