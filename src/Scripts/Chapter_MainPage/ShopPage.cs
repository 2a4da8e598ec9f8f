/*
 * Lists the shop entries of the current town. Each time the page is enabled it requests shop data
 * for TownPage.instance.curTown and, when the reply arrives, fills one ShopItem per returned
 * entry.
 */
using LogicSer;
using UnityEngine;
public class ShopPage : MonoBehaviour
{
    private Transform content;

    private void Awake()
    {
        content = transform.Find("view/con");
        content.CloseAllChild();
    }

    private void OnEnable()
    {
        var net = LogicService.GetInstance().net;
        net.SendAndListen<ReqShopData, ResShopData>(MsgId.ShopData,
            delegate (ReqShopData req)
            {
                req.TownId = TownPage.instance.curTown;
            }, 
            delegate(ResShopData res)
            {
                // Children are reset before refilling from index 0, so the list shows only what
                // this reply contains.
                content.CloseAllChild();
                var index = 0;
                foreach (var cnf in res.List)
                {
                    index = content.ReloadViewListWithOldChild(index, delegate(Transform child)
                    {
                        child.GetComponent<ShopItem>().Show(cnf);
                    });
                }
            }, false);
    }
}
