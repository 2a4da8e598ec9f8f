/*
 * Rebuilds a town's side tabs each time the page is enabled, using the GameTown config chosen by
 * curTown, which GameMap sets before activating the page. A shop tab always comes first. Storage,
 * blacksmith and refine tabs are added only when the config's flags allow them, and each tab's
 * toggle shows its matching panel under contentView.
 */
using PlanTable;
using UnityEngine;
using UnityEngine.UI;

public class TownPage : MonoBehaviour
{
   public int curTown;

    /// <summary>
    /// Static handle to the last TownPage that ran Awake.
    /// </summary>
    public static TownPage instance = null;

    void Awake() {
        instance = this;
    }

    private void OnEnable()
    {
        var cnf = extendOfConfig.GetConfigById<GameTown>(curTown);
        // An unknown town id leaves the page as it was last built.
        if (cnf == null)
        {
            return;
        }
        var leftList = transform.Find("btnGroup/Viewport/Content");
        var contentList = transform.Find("contentView");
        int childIndex = 0;
        Toggle first = null;
        UtilsExtend.CloseAllChild(leftList);
        // These panels are hidden up front so that a panel left on from a previous town does not
        // stay visible when its tab is no longer offered.
        contentList.Find("strength").gameObject.SetActive(false);
        contentList.Find("storagePage").gameObject.SetActive(false);
        contentList.Find("equipRefine").gameObject.SetActive(false);
        childIndex = UtilsExtend.ReloadViewListWithOldChild(leftList, childIndex, child =>
        {
            child.Find<Text>("Text").text = "商店";
            var toggle = child.GetComponent<Toggle>();
            // OnEnable runs on every reopen and may reuse the same toggle objects, so old
            // listeners are removed before adding one; otherwise they would pile up.
            toggle.onValueChanged.RemoveAllListeners();
            toggle.onValueChanged.AddListener(val =>
            {
                contentList.Find("shopList").gameObject.SetActive(val);
            });
            first = toggle;
        });

        // Example: Storage true, CanStrength false and HasEquipRefine true give the tabs shop,
        // storage and refine, in that order.
        if (cnf.Storage)
        {
            childIndex = UtilsExtend.ReloadViewListWithOldChild(leftList, childIndex, child =>
                                   {
                                       child.Find<Text>("Text").text = "仓库";
                                       var toggle = child.GetComponent<Toggle>();
                                       toggle.onValueChanged.RemoveAllListeners();
                                       toggle.onValueChanged.AddListener(val =>
                                       {
                                           contentList.Find("storagePage").gameObject.SetActive(val);
                                       });
                                   });
        }
        if (cnf.CanStrength)
        {
            childIndex = UtilsExtend.ReloadViewListWithOldChild(leftList, childIndex, child =>
                                   {
                                       child.Find<Text>("Text").text = "铁匠铺";
                                       var toggle = child.GetComponent<Toggle>();
                                       // Passes the tab to the EquipStrength unlock check; the
                                       // refine tab below passes the same system type.
                                       UIManager.GetInstance().CheckUnlockSystem(toggle.transform, UIManager.SystemType.EquipStrength);
                                       toggle.onValueChanged.RemoveAllListeners();
                                       toggle.onValueChanged.AddListener(val =>
                                       {
                                           contentList.Find("strength").gameObject.SetActive(val);
                                       });
                                   });
        }

        if (cnf.HasEquipRefine)
        {
            childIndex = UtilsExtend.ReloadViewListWithOldChild(leftList, childIndex, child =>
            {
                child.Find<Text>("Text").text = "神秘人";
                var toggle = child.GetComponent<Toggle>();
                UIManager.GetInstance().CheckUnlockSystem(toggle.transform, UIManager.SystemType.EquipStrength);
                toggle.onValueChanged.RemoveAllListeners();
                toggle.onValueChanged.AddListener(val =>
                {
                    contentList.Find("equipRefine").gameObject.SetActive(val);
                });
            });
        }

        // Switching the first tab (the shop) on after all listeners are attached shows shopList.
        leftList.GetChild(0).GetComponent<Toggle>().isOn = true;
    }
}
