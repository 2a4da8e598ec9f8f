/*
 * Drives the store panel. Awake wires the close buttons, two tab toggles that switch between the
 * charge page and the per-day page, and a tips toggle that opens a spending-reward list. The
 * reward list is filled over several frames by a coroutine run on the UIManager instance, and its
 * handle is kept so that opening the list again stops the earlier run. OnEnable decides whether
 * the second tab is shown, and the "充值" event replays it while the panel is active.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LogicSer;
using PlanTable;
using UnityEngine;
using UnityEngine.UI;

public class GameStore : MonoBehaviour
{
    private void Awake()
    {
        transform.Find("bg").Btn(delegate
        {
            gameObject.SetActive(false);
        });
        transform.Find("page/back").Btn(delegate
        {
            gameObject.SetActive(false);
        });
        content = transform.Find("page/chargePage/view/con");
        // Refreshes only while the panel is visible; a hidden panel is refreshed by its own
        // OnEnable when it is shown again.
        EventManager.Singleton.Add("充值", delegate()
        {
            if (!gameObject.activeInHierarchy)
            {
                return;
            }
            OnEnable();
        });
        var btnList = transform.Find("page/btnList");
        btnList.Find<Toggle>("1").onValueChanged.AddListener(delegate(bool val)
        {
            transform.Find("page/chargePage").gameObject.SetActive(val);
        });
        btnList.Find<Toggle>("2").onValueChanged.AddListener(delegate(bool val)
        {
            transform.Find("page/perDayPage").gameObject.SetActive(val);
        });
        var manager = UIManager.GetInstance();
        transform.Find<Toggle>("page/chargeInfo/tips").onValueChanged.AddListener(delegate(bool val)
        {
            transform.Find("page/totalDiamond").gameObject.SetActive(val);
            if (val)
            {
                // Stopping the previous run first keeps two coroutines from filling the same list
                // at once when the toggle is switched on again before the earlier fill has
                // finished.
                if (costPage != null) manager.StopCoroutine(costPage);
                costPage = manager.StartCoroutine(showDiamondCostPage());
            }
        });
        // Turning tab 1 on here fires its listener if the toggle was off, so the charge page
        // starts out visible.
        btnList.Find<Toggle>("1").isOn = true;
        EventManager.Singleton.Add(EType.ZeroTime_Out,delegate
        {
            // Daily gift purchase records are cleared locally when the day-rollover event fires.
            ServerData.GetRoleData().GameGiftDailyBuy.Clear();
        });
    }

    private void OnEnable()
    {
        // The second tab is offered only when ChargeAmount is at least 50000, and this is checked
        // on every enable.
        transform.Find("page/btnList").Find("2").gameObject.SetActive(ServerData.GetRoleData().ChargeAmount >= 50000);
    }

    /// <summary>
    /// Draws one row per Kejin config entry, one entry per frame, and stops after six tiers the
    /// role has not reached yet. canShow starts at 5 and drops on each unreached tier after that
    /// tier's row is drawn, so the sixth unreached tier takes it to -1, ends the loop, and is the
    /// last row shown. Reached tiers are not counted.
    /// </summary>
    private IEnumerator showDiamondCostPage()
    {
        var con = transform.Find("page/totalDiamond/view/con");
        var list = ConfigManager.GetConfigList<Kejin>();
        var index = 0;
        var role = ServerData.GetRoleData();
        var canShow = 5;
        foreach (var cnf in list)
        {
            index = con.ReloadViewListWithOldChild(index, delegate(Transform child)
            {
                var itemCon = child.Find("item/Viewport/Content");
                child.Find<Text>("title").text =
                    string.Format("消费元宝满{0}可获得", cnf.Spend);
                var slotIndex = 0;
                // Reward slots get the take mark once DiamondUseCnt has reached this tier's Spend.
                var can = cnf.Spend <= role.DiamondUseCnt;
                foreach (var s in cnf.Reward)
                {
                    int itemId;
                    int count;
                    // Each reward string is "id#count", and a part that fails to parse becomes 0.
                    string[] paras = s.Split('#');
                    int.TryParse(paras[0], out itemId);
                    int.TryParse(paras[1], out count);
                    slotIndex = itemCon.ReloadViewListWithOldChild(slotIndex, ResourcesLoader.getItemSlotPrefab(), delegate(Transform cell)
                    {
                        var slot = cell.GetComponent<ItemSlot>();
                        slot.Show(itemId, count);
                        slot.SetTakeMark(can);
                    });
                }
            });
            if (cnf.Spend > role.DiamondUseCnt)
            {
                if (--canShow < 0)
                {
                    yield break;
                }
            }

            yield return null;
        }
    }

    /// <summary>
    /// Formats an amount given in hundredths as a price string: whole values drop the decimals and
    /// all others keep two. For 200, a is 2 and fen / 100 is 2, giving "2". For 150, a is 1.5 but
    /// integer division gives 1, so the result is "1.50".
    /// </summary>
    public static string ShowPrice(int fen)
    {
        float a = fen / 100F;
        if (a == fen / 100)
        {
            return a.ToString();
        }

        return a.ToString("0.00");
    }

    private Transform content;
    private Coroutine costPage;
}
