/*
 * Fills an equipment collection list with one EquipCollectionSlot per EquipShow config, spread
 * over frames by coroutines run on the UIManager instance. Each slot gets its config and the
 * player's collection progress from ServerData. The slot hides itself while the role level is
 * below LevelNeed and builds its reward text. It then lays out the required items one per frame,
 * marking which are collected and which can be put in from the bag. Putting in an item sends
 * PutEquipOn, stores the returned progress in ServerData and redraws the slot.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using DG.Tweening;

using PlanTable;

using UnityEngine;
using UnityEngine.UI;

public class EquipCollection : MonoBehaviour
{
    void Awake()
    {
        var content = transform.Find("list/view/con");
        UtilsExtend.CloseAllChild(content);
        var mgr = UIManager.GetInstance();
        // The coroutine runs on the UIManager instance rather than on this component.
        mgr.StopCoroutine(loadAll());
        mgr.StartCoroutine(loadAll());
    }

    IEnumerator loadAll()
    {
        var content = transform.Find("list/view/con");
        UtilsExtend.CloseAllChild(content);
        // The first child serves as the template for every slot; one frame passes before the first
        // slot is built.
        var prefab = content.GetChild(0);
        yield return null;
        var cnfList = ConfigManager.GetConfigList<EquipShow>();
        for (int i = 0; i < cnfList.Count; i++)
        {
            var cnf = cnfList[i];
            content.ReloadViewListWithOldChild(i, prefab, slot =>
            {
                var collectionSlot = slot.GetComponent<EquipCollectionSlot>();
                // A config with no progress entry leaves collection null, which the slot treats as
                // nothing collected.
                ServerData.ResEquipCollectionInfo.CollectionInfo.TryGetValue(cnf.Id, out var collection);
                collectionSlot.Show(cnf, collection);
            });
            yield return null;
        }
    }
    
}

public class EquipCollectionSlot : MonoBehaviour
{
    Transform content;
    Text completeText;
    Text rewardContentText;

    /// <summary>
    /// Guards load so the child lookups happen once per slot.
    /// </summary>
    bool init;

    void load ()
    {
        if (init)
        {
            return;
        }
        init = true;
        this.content = this.transform.Find("equipList/view/con");
        rewardContentText = Utils.Find<Text>(transform, "reward/Text");
        completeText = Utils.Find<Text>(transform, "complete");
    }

    /// <summary>
    /// Set by Show so that every later activation re-checks the level and restarts Flash; Flash
    /// clears it once the set is complete.
    /// </summary>
    Action enableEvent;

    void OnEnable()
    {
        enableEvent?.Invoke();
    }

    public void Show(EquipShow cnf, LogicSer.EquipCollection collection)
    {
        load();
        var mgr = UIManager.GetInstance();
        enableEvent = () =>
        {
            if (cnf.LevelNeed > ServerData.GetRoleLv())
            {
                this.gameObject.SetActive(false);
                return;
            }
            else
            {
                this.gameObject.SetActive(true);
            }
            mgr.StopCoroutine(Flash(cnf, collection));
            mgr.StartCoroutine(Flash(cnf, collection));
        };

        this.gameObject.SetActive(true);

        if (cnf.LevelNeed > ServerData.GetRoleLv())
        {
            this.gameObject.SetActive(false);
            return;
        }

        if(cnf.Reward0.Count > 0)
        {
            var attri = new LogicSer.Attribute();
            foreach (var item in cnf.Reward0)
            {
                // Each Reward0 entry is "key#value" added as an attribute, so "3#20" adds key 3
                // with value 20; a part that fails to parse becomes 0.
                var splits = item.Split('#');
                int.TryParse(splits[0], out var k);
                int.TryParse(splits[1], out var v);
                attri.Add(k, v);
            }
            rewardContentText.text = extendItemShowCell.GetAttributeText(attri, "\n");
        }
        else
        {
            rewardContentText.text = "";
        }
        // The unlock level and normal rewards go in front of the special attribute text, with '#'
        // in Reward shown as " * ", so "1001#5" reads "1001 * 5".
        rewardContentText.text = string.Format("等级{0}时解锁\n普通奖励:{1}\n特殊奖励:\n",
            cnf.LevelNeed, Utils.Format(cnf.Reward, ",").Replace("#", " * ")) + rewardContentText.text;
        mgr.StartCoroutine(Flash(cnf, collection));
    }

    IEnumerator Flash(EquipShow cnf, LogicSer.EquipCollection collection)
    {
        bool complete = false;
        this.completeText.gameObject.SetActive(false);
        if (collection != null)
        {
            // A set counts as complete when the number of collected names reaches the number of
            // required items; after two seconds the slot is moved to the end of its list.
            if (collection.ItemNameList.Count >= cnf.EquipNeeds.Count)
            {
                complete = true;
                this.enableEvent = null;
                Utils.WaitForSeconds(this.transform, 2f).OnComplete(() =>
                {
                    this.transform.SetAsLastSibling();
                });
                this.completeText.gameObject.SetActive(true);
            }
        }
        for (int i = 0; i < cnf.EquipNeeds.Count; i++)
        {
            var k = cnf.EquipNeeds[i];
            int.TryParse(k, out var itemId);
            var item = extendOfConfig.GetConfigById<Item>(itemId);
            // Progress is keyed by the raw EquipNeeds string, not the parsed item id.
            var notCollection = collection == null || !collection.ItemNameList.ContainsKey(k);
            content.ReloadViewListWithOldChild(i, ResourcesLoader.getItemSlotPrefab(), child =>
            {
                var itemSlot = child.GetComponent<ItemSlot>();
                List<LogicSer.Item> itemInpack = null;
                child.SetRedDotOff();
                if (!complete)
                {
                    itemInpack = ServerData.GetItemByItemId(itemId);
                    // A red dot marks an unfinished set where the bag holds this item and it has
                    // not yet been put in.
                    if (itemInpack.Count > 0 & notCollection)
                    {
                        child.SetOnRedDot();
                    }
                }
                itemSlot.Show(item.Id, 1);
                child.Btn(() =>
                {
                    if (complete)
                    {
                        return;
                    }
                    if(cnf.LevelNeed > ServerData.GetRoleLv())
                    {
                        ExtentOfTips.Fly("等级不足，无法加入收集");
                        return;
                    }
                    if (itemInpack.Count == 0 || !notCollection)
                    {
                        return;
                    }
                    TipsManager.GetInstance().ItemShowFunctionWin(itemInpack, "选择投入的装备", (thisItem) =>
                    {
                        var net = LogicService.GetInstance().net;
                        net.SendDataToServer(LogicSer.MsgId.PutEquipOn, (LogicSer.ReqPutEquipOn req) =>
                        {
                            req.CnfId = cnf.Id;
                            req.ItemUid = thisItem.ItemUUID;
                        }, false);
                        // The response handler writes the new progress into ServerData and calls
                        // Show again with it, which redraws the slot.
                        net.RegistFunc(LogicSer.MsgId.PutEquipOn, (LogicSer.ResPutEquipOn res) =>
                        {
                            ServerData.ResEquipCollectionInfo.CollectionInfo[cnf.Id] = res.NewCnf;
                            this.Show(cnf, res.NewCnf);
                            Utils.ButtonUnset(child);
                        });
                    }, null);
                }, true);
                itemSlot.SetSize(90, 90);
                // Items not yet collected, or in a set above the role's level, are drawn dark.
                if (cnf.LevelNeed > ServerData.GetRoleLv() || notCollection)
                {
                    itemSlot.SetBlack();
                }
                else
                {
                    itemSlot.SetWhite();
                }
            });
            yield return null;
        }
    }

}
