/*
 * Collection page. Awake groups the TujianShow config rows by MonName into listOfShow, keeping
 * config order. Each OnEnable asks the server for kill and claim data, and loadAll then builds one
 * TujianSlot per group. A slot's refresh callback reruns OnEnable, so claiming a reward refetches
 * the data and redraws.
 */
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

using PlanTable;
using LogicSer;

public class TuJian : MonoBehaviour
{
    private List<List<TujianShow>> listOfShow = new List<List<TujianShow>>();

    Transform content;
    ResTujianData res;
    void Awake()
    {
        content = transform.Find("view/port/Content");
        content.CloseAllChild();
        foreach (var cnf in ConfigManager.GetConfigList<TujianShow>())
        {
            bool find = false;
            // Searches the existing groups for the same MonName; a new name starts a new group, so
            // each list holds at least one entry.
            foreach (var list in listOfShow) { if (list != null && list[0].MonName == cnf.MonName) { find = true; list.Add(cnf); break; } }
            if (!find) { listOfShow.Add(new List<TujianShow>() { cnf }); }
        }
    }

    private void OnEnable()
    {
        LogicService.GetInstance().net.SendAndListen<ReqTujianData, ResTujianData>(MsgId.TujianData, res => { this.res = res; loadAll(); });
    }

    void loadAll()
    {
        content.CloseAllChild();
        int index = 0;
        foreach (var cnfList in listOfShow)
        {
            index = content.ReloadViewListWithOldChild(index, p =>
           {
               string monId = cnfList[0].MonName;
               // MonName is parsed as an integer to look up the Monster config for the displayed
               // name; a failed parse leaves 0.
               int.TryParse(monId, out int monInId);
               int killCnt = res.KillMap.GetValue(monId);
               int taked = res.TakeList.GetValue(monId);
               p.GetComponent<TujianSlot>().Show(killCnt, taked, monInId.GetConfigById<PlanTable.Monster>().Name, () => { OnEnable(); }, cnfList);
           });
        }
    }
}
