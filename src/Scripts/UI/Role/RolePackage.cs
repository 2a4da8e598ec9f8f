/*
 * Runs the role's inventory panel. The package item list is split into pages of 49 slots, with one
 * toggle per page, and the chosen page fills a pre-built grid of slot containers through a
 * coroutine. Each filled slot gets a click handler that opens an item dialog with sell, use or
 * equip buttons. Each button sends a server request, and every reply redraws by re-selecting the
 * current page through FlashCurPage. One-key combine groups combinable items by id into triples
 * and sends them in a single request. It can also run from a repeating timer when a per-role
 * cached flag is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using LogicSer;
using PlanTable;
using Item = LogicSer.Item;

using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


public class RolePackage : MonoBehaviour {
    /// <summary>
    /// Slots per page. Awake pre-creates this many containers, and Show and the page toggle
    /// handlers slice the item list by this size.
    /// </summary>
    int perPackSize = 49;
    Transform content;
    Transform packIndexBtn;
    /// <summary>
    /// Zero-based index of the page on display. FlashCurPage re-selects the toggle at this index,
    /// and OnEnable resets it to 0.
    /// </summary>
    int curIndex = 0;
    /// <summary>
    /// Item whose slot the pointer last entered or left. The end-drag handler in itemEvent compares
    /// its id with the dragged item.
    /// </summary>
    Item combineLastItem = null;
    /// <summary>
    /// Drag preview copied from a slot image. It is created on the first Drag event and destroyed
    /// on EndDrag.
    /// </summary>
    Transform imgObj;

    void Awake() {
        Extend.Btn(transform.Find("btnGroup/sellBtn"), () => {
            transform.Find("itemSellPage").gameObject.SetActive(true);
        });
        transform.Find("itemSellPage").gameObject.SetActive(true);

        content = transform.Find("Content");
        packIndexBtn = transform.Find("listOfPack/Viewport/Content");
        //预创建单页背包结构
        for (var i = 0; i < perPackSize; i++) {
            // Passes container 0 as the template, with a callback that hides a container's first
            // child so an unfilled slot shows no item.
            content.ReloadViewListWithOldChild(i, content.GetChild(0), child => {
                if (child.childCount > 0)
                    child.GetChild(0).gameObject.SetActive(false);
            });
        }
        for (var i = 0; i < perPackSize; i++) {
            content.ReloadViewListWithOldChild(i);
        }

        UIManager.SetUI(gameObject, UIManager.UIType.RolePackage,false);

        var takePartBtn = transform.Find("btnGroup/takePartBtn");
        // CheckUnlockSystem returns a predicate. It is called inside the click handler, so the
        // unlock state is checked on each press rather than once in Awake.
        Func<bool> check_takePart = UIManager.GetInstance().CheckUnlockSystem(takePartBtn, UIManager.SystemType.TakePart);

        Extend.Btn(transform.Find("btnGroup/takePartBtn"), () => {
            if (!check_takePart()) return;
            transform.Find("equipTakePartPage").gameObject.SetActive(true);
        });

        var onekey = transform.Find("btnGroup/onekey");
        Func<bool> check_combine = UIManager.GetInstance().CheckUnlockSystem(onekey, UIManager.SystemType.OnekeyCombine);

        // Captured by the one-key handler. It turns true after the first confirmed combine, so
        // later presses on this component skip the confirmation dialog.
        bool show = false;
        Extend.Btn(onekey, () => {
            if (!check_combine()) return;
            if (show) {
                onekeyCombineFunction();
                return;
            }
            ExtentOfTips.Confirm("使用一键合成将自动合成所有可以合成的装备,一键合成无法一次合到最终结果，可能需要多次一键合成\n" + "务必提前保存好您不需要合成的装备\n本提示此次登录只显示一次".ColorText("red"),
            () => {
                onekeyCombineFunction();
                show = true;
            });
        });

        // On each round, a silent combine runs only when the cached bool keyed by role uid plus
        // "autoCombine" is true. Passing false suppresses the "nothing to combine" tip.
        UIManager.NewRoundTask(5000f, _ => {
            if (!PlayerCache.RestoreInUnity<bool>(ServerData.GetRoleUid() + "autoCombine")) return;
            onekeyCombineFunction(false);
        });
    }
    void onekeyCombineFunction(bool showTips = true) {
        // Maps each item id to the uuids of package items whose type is at most ItemTypeCOMBINE
        // and which have a combine config.
        Dictionary<int, List<long>> combineCounter = new Dictionary<int, List<long>>();
        ConfigManager instance = ConfigManager.GetInstance();

        foreach (Item p in ServerData.GetRoleData().Package.Items) {
            if (p.ItemType <= EquipType.ItemTypeCOMBINE && instance.GetCombineCnf(p.ItemId) != null) {
                // When GetValue returns null, this is the first item seen with that id, and the
                // else branch creates and stores its list.
                var itemLists = combineCounter.GetValue(p.ItemId);
                if (itemLists != null) {
                    itemLists.Add(p.ItemUUID);
                } else {
                    itemLists = new List<long>();
                    combineCounter[p.ItemId] = itemLists;
                    itemLists.Add(p.ItemUUID);
                }
            }
        }
        bool noMoreCombine = true;
        List<CombineData> combineList = new List<CombineData>();
        foreach (var kv in combineCounter) {
            // Only ids with three or more copies produce combines, and Count / 3 drops the
            // remainder. For example, 8 copies give times = 2, so positions (0,1,2) and (3,4,5)
            // are grouped and the last two wait for a later run.
            if (kv.Value.Count > 2) {
                noMoreCombine = false;
                var times = kv.Value.Count / 3;
                for (var i = 0; i < times; i++) {
                    // Each CombineData carries one triple as map keys. The bool values are always
                    // true.
                    Dictionary<long, bool> uuid_map = new Dictionary<long, bool>();
                    uuid_map[kv.Value[i * 3]] = true;
                    uuid_map[kv.Value[i * 3 + 1]] = true;
                    uuid_map[kv.Value[i * 3 + 2]] = true;
                    combineList.Add(new CombineData { ItemUidMap = uuid_map });
                }
            }
        }
        // This stays true when no id reached three copies, so no request is sent.
        if (noMoreCombine){
            if(showTips){
                ExtentOfTips.Fly("没有可以合成的装备了");
            }
            return;
        }
        // All triples go in one EquipCombineAll request. The reply loads the combine sound by
        // name, plays it once through this object's AudioSource, and redraws through Show.
        LogicService.GetInstance().net.SendAndListen<ReqEquipCombineAll, ResEquipCombineAll>(
            MsgId.EquipCombineAll, req => {
            req.CombineMapList = combineList;
        }, res => {
          ResourcesLoader.GetSound("装备合成", clip => {
              var audioSource = transform.TryFindComponent<AudioSource>();
              audioSource.clip = clip;
              audioSource.playOnAwake = false;
              audioSource.loop = false;
              audioSource.Play();
          });
            Show();
        }, false);
    }
    void Start() {
         Show();
    }
    void OnEnable() {
        // The panel opens on the first page each time it is enabled.
        curIndex = 0;
        Show();
    }
    public void FlashCurPage() {
        // The listener is invoked directly because setting isOn to a value it already has does not
        // raise onValueChanged. This is how every server reply reloads the visible page.
        Toggle curToggle = packIndexBtn.GetChild(curIndex).GetComponent<Toggle>();
        curToggle.isOn = true;
        curToggle.onValueChanged.Invoke(true);
    }
    public void Show() {
        AccountInfo data = ServerData.GetRoleData();
        // Ceiling division. For 100 items, 100 / 49 = 2 with 2 items left over, so totalPage
        // becomes 3.
        int totalPage = data.Package.Items.Count / perPackSize;
        if (data.Package.Items.Count - perPackSize * totalPage > 0)
            totalPage++;

        for (int i = 0; i < totalPage; i++) {
            packIndexBtn.ReloadViewListWithOldChild(i,child=>{
                // Copies the loop index so the listener keeps this page's number.
                int pageIndex = i;
                Utils.Find<Text>(child,"Text").text = $"{i + 1}";
                var toggle = child.GetComponent<Toggle>();
                // Toggles are reused on each Show, so old listeners are cleared and each toggle
                // keeps a single handler.
                toggle.onValueChanged.RemoveAllListeners();
                toggle.onValueChanged.AddListener(val => {
                    if (!val) return;
                    // Reads items from the AccountInfo fetched when Show ran.
                    List<Item> allItems = data.Package.Items;
                    int total = allItems.Count();
                    List<Item> list = data.Package.Items.ToList();
                    // With an empty package, the coroutine gets an empty list, which only hides
                    // every slot.
                    if (total == 0)
                    {
                        UIManager.GetInstance().StartCoroutine(loadPackContent(list));
                        return;
                    }
                    //裁剪list
                    int curTotalCount = pageIndex * perPackSize;
                    // Items from the start of this page to the end of the list. For 100 items on
                    // page index 2, curTotalCount is 98 and leftCount is 2, so GetRange(98, 2) is
                    // taken.
                    int leftCount = total - curTotalCount;
                    curIndex = pageIndex;
                    // When the page start is past the end, for example after selling shrank the
                    // list, OnEnable resets to page 0 and redraws.
                    if (curTotalCount >= total) {
                        OnEnable();
                        return;
                    }
                    UIManager.GetInstance().StartCoroutine(loadPackContent(list.GetRange(curTotalCount, leftCount > perPackSize ? perPackSize : leftCount)));
                });
            }); 
        }
        FlashCurPage();
    }
    /// <summary>
    /// Hides the item in every container and waits a frame. It then fills containers in list order,
    /// so container index always equals list position.
    /// </summary>
    IEnumerator loadPackContent(List<Item> sortList) {

        var net = LogicService.GetInstance().net;
        //设置框子隐藏
        content.AllChild(child => {
            if (child.childCount > 0)
                child.GetChild(0).gameObject.SetActive(false);
            return true;
        });

        yield return null;

        //填充背包内容
        for (var index = 0; index < sortList.Count; index++) {
            Item item = sortList[index];
            // Coin and gold entries are skipped but still use their list position, so that
            // container stays hidden.
            if (item.ItemId == ServerData.gameCoinId || item.ItemId == ServerData.gameGoldId)
                continue;

            // Filling stops once the list is longer than the number of containers.
            if (content.childCount > index) {
                var container = content.GetChild(index);
                ItemSlot item_slot;
                if (container.childCount > 0) {
                    item_slot = container.GetChild(0).GetComponent<ItemSlot>();
                }
                else {
                    // A container's first use instantiates the slot prefab inside it, and later
                    // fills reuse that slot.
                    item_slot = Instantiate(ResourcesLoader.getItemSlotPrefab(), container).GetComponent<ItemSlot>();
                }
                item_slot.SetSize();
                // Types at or below ItemTypeCOMBINE are handled as equipment.
                if (item.ItemType <= EquipType.ItemTypeCOMBINE) {
                    item_slot.Show(item);
                    Extend.Btn(item_slot.transform, () => {
                        // The dialog gets the clicked item first, then every worn item of the same
                        // type, ordered by equip Index.
                        List<Item> itemIndex = new List<Item> { item };
                        List<Equip> sortEquip = ServerData.GetRoleData().Equip.ToList().OrderBy(a => a.Index).ToList();
                        foreach (Equip equip in sortEquip)
                        {
                            if (equip.Item.ItemType == item.ItemType)
                                itemIndex.Add(equip.Item);
                        }
                        ItemShowCell itemShow = ItemShow.GetInstance().OpenDialog(itemIndex.ToArray());
                        itemShow.AddBtnEvent(() => {
                            // Selling equipment sends the whole stack Count with UseType 2, and
                            // the reply reloads the page.
                            ExtentOfTips.Confirm("确定出售吗？", () =>
                            net.SendAndListen<ReqUsedItem, ResUsedItem>(MsgId.UsedItem, req => {
                                req.List.Add(new Item() { ItemUUID = item.ItemUUID, Count = item.Count });
                                req.UseType = 2;
                            }, res => FlashCurPage()));
                        }, "出售");
                        // Rings and hand items get two buttons, one aimed at each of their slots.
                        // Every other type goes through getItemWearingIndex.
                        if (item.ItemType == EquipType.ItemTypeRING)
                        {
                            itemShow.AddBtnEvent(() => {
                                net.SendAndListen<ReqEquipItem, ResEquipItem>(MsgId.EquipItem, req => {
                                    req.ItemUid = item.ItemUUID;
                                    req.Type = 1;
                                    req.Index = EquipIndex.RingOne;
                                }, res => {
                                    // The server's CurWearing list is stored before the page
                                    // redraws.
                                    ServerData.SetEquip(res.CurWearing);
                                    FlashCurPage();
                                });
                            }, "左指");
                            itemShow.AddBtnEvent(() => {
                                net.SendAndListen<ReqEquipItem, ResEquipItem>(MsgId.EquipItem, req => {
                                    req.ItemUid = item.ItemUUID;
                                    req.Type = 1;
                                    req.Index = EquipIndex.RingTwo;
                                }, res => {
                                    ServerData.SetEquip(res.CurWearing);
                                    FlashCurPage();
                                });
                            }, "右指");
                        }
                        else if (item.ItemType == EquipType.ItemTypeHAND)
                        {
                            itemShow.AddBtnEvent(() => {
                                net.SendAndListen<ReqEquipItem, ResEquipItem>(MsgId.EquipItem, req => {
                                    req.ItemUid = item.ItemUUID;
                                    req.Type = 1;
                                    req.Index = EquipIndex.HandOne;
                                }, res => {
                                    ServerData.SetEquip(res.CurWearing);
                                    FlashCurPage();
                                });
                            }, "左手");
                            itemShow.AddBtnEvent(() => {
                                net.SendAndListen<ReqEquipItem, ResEquipItem>(MsgId.EquipItem, req => {
                                    req.ItemUid = item.ItemUUID;
                                    req.Type = 1;
                                    req.Index = EquipIndex.HandTwo;
                                }, res => {
                                    ServerData.SetEquip(res.CurWearing);
                                    FlashCurPage();
                                });
                            }, "右手");
                        }
                        else
                            itemShow.AddBtnEvent(() => {

                                // Other types are sent to the first slot returned by
                                // getItemWearingIndex. An empty list shows a tip and sends
                                // nothing.
                                List<EquipIndex> wearingList = getItemWearingIndex(item);
                                if (wearingList.Count == 0) {
                                    ExtentOfTips.Fly("无法穿戴该物品");
                                    return;
                                }
                                net.SendAndListen<ReqEquipItem, ResEquipItem>(MsgId.EquipItem, req => {
                                    req.ItemUid = item.ItemUUID;
                                    req.Type = 1;
                                    req.Index = wearingList[0];
                                }, res => {
                                    ServerData.SetEquip(res.CurWearing);
                                    FlashCurPage();
                                });
                            }, "装备");
                    });
                }
                else if (item.ItemType > EquipType.ItemTypeCOMBINE) {
                    item_slot.Show(item);
                    Extend.Btn(item_slot.transform, () => {
                        ItemShowCell itemShow = ItemShow.GetInstance().OpenDialog(item);
                        // Rubbish and drugs only offer selling. The count page opens with the
                        // stack Count for both values.
                        if (item.ItemType == EquipType.ItemTypeRUBBISH || item.ItemType == EquipType.ItemTypeDRUG)
                        {
                            itemShow.AddBtnEvent(() => {
                                CountPage.OpenCountPage(num => {
                                    ExtentOfTips.Confirm("确定出售吗？", () => net.SendAndListen<ReqUsedItem, ResUsedItem>(MsgId.UsedItem,
                                        req => {
                                            req.List.Add(new Item() { ItemUUID = item.ItemUUID, Count = num });
                                            req.UseType = 2;
                                        }, res => FlashCurPage()));
                                }, item.Count, item.Count);
                            }, "出售");
                        }
                        else
                        {
                            // All other non-equipment items offer both selling and using.
                            itemShow.AddBtnEvent(() => {
                                CountPage.OpenCountPage(num => {
                                    ExtentOfTips.Confirm("确定出售吗？", () => net.SendAndListen<ReqUsedItem, ResUsedItem>(MsgId.UsedItem,
                                        req => {
                                            req.List.Add(new Item() { ItemUUID = item.ItemUUID, Count = num });
                                            req.UseType = 2;
                                        }, res => FlashCurPage()));
                                }, item.Count, item.Count);
                            }, "出售");

                            var itemCnf = extendOfConfig.GetConfigById<PlanTable.Item>(item.ItemId);
                            itemShow.AddBtnEvent(() => {

                                CountPage.OpenCountPage(num => {
                                    ExtentOfTips.Confirm("确定使用吗？", () => net.SendAndListen<ReqUsedItem, ResUsedItem>(MsgId.UsedItem,
                                        req => {
                                            req.List.Add(new Item() { ItemUUID = item.ItemUUID, Count = num });
                                            req.UseType = 1;
                                        }, res => {
                                            // After a successful use, the local role data is
                                            // updated before the page reloads.
                                            UseItemFlash(item, num);
                                            FlashCurPage();
                                        }));
                                }, item.Count > 1000 ? 1000 : item.Count, item.Count > 1000 ? 1000 : item.Count);

                            }, "使用");

                        }
                    });
                }
                // Yields a frame after every 15th list position. With 49 items it yields after
                // positions 15, 30 and 45.
                if ((index + 1) % 15 == 0)
                    yield return null;
            }
            else
                break;
        }
    }

    /// <summary>
    /// Maps an equipment type to its candidate slots. Hand and ring types give two slots, and some
    /// types share one: both cloth types go to Cloth, HorseMedal to Medal, and RecoverRock to
    /// Jewel. Unlisted types return an empty list.
    /// </summary>
    public List<EquipIndex> getItemWearingIndex(Item item) {
        var list = new List<EquipIndex>();
        switch (item.ItemType) {
            case EquipType.ItemTypeCLOTHMAN:
                list.Add(EquipIndex.Cloth);
                break;
            case EquipType.ItemTypeCLOTHWOMAN:
                list.Add(EquipIndex.Cloth);
                break;
            case EquipType.ItemTypeWEAPON:
                list.Add(EquipIndex.Weapon);
                break;
            case EquipType.ItemTypeHET:
                list.Add(EquipIndex.Het);
                break;
            case EquipType.ItemTypeHAND:
                list.Add(EquipIndex.HandOne);
                list.Add(EquipIndex.HandTwo);
                break;
            case EquipType.ItemTypeRING:
                list.Add(EquipIndex.RingOne);
                list.Add(EquipIndex.RingTwo);
                break;
            case EquipType.ItemTypeNECKLACE:
                list.Add(EquipIndex.NeckLace);
                break;
            case EquipType.ItemTypeMEDAL:
                list.Add(EquipIndex.Medal);
                break;
            case EquipType.ItemTypeBELT:
                list.Add(EquipIndex.Belt);
                break;
            case EquipType.ItemTypeSHOES:
                list.Add(EquipIndex.Shoes);
                break;
            case EquipType.ItemTypeJEWEL:
                list.Add(EquipIndex.Jewel);
                break;
            case EquipType.ItemTypeSHIELD:
                list.Add(EquipIndex.Shield);
                break;
            case EquipType.ItemTypeMASK:
                list.Add(EquipIndex.Mask);
                break;
            case EquipType.ItemTypeHorseMedal:
                list.Add(EquipIndex.Medal);
                break;
            case EquipType.ItemTypeDrum:
                list.Add(EquipIndex.Drum);
                break;
            case EquipType.ItemTypeRecoverRock:
                list.Add(EquipIndex.Jewel);
                break;
            case EquipType.ItemTypeFashionCloth:
                list.Add(EquipIndex.FashionCloth);
                break;
            case EquipType.ItemTypeFashionWeapon:
                list.Add(EquipIndex.FashionWeapon);
                break;
        }
        return list;
    }

    /// <summary>
    /// Changes local role data only for scroll items that have a config, and the config's Shape
    /// chooses the effect.
    /// </summary>
    void UseItemFlash(Item thisItem, long useCnt = 1) {
        if (thisItem.ItemType == EquipType.ItemTypeSCROLL)
        {
            var thisItemCnf = extendOfConfig.GetConfigById<PlanTable.Item>(thisItem.ItemId);
            if(thisItemCnf != null){
                var roleData = ServerData.GetRoleData();
                switch(thisItemCnf.Shape){
                    case 1:
                        long buffTime = thisItemCnf.DurMax;
                        int bufftype = 2;
                        // An expired double-exp time restarts from the current second.
                        if (roleData.LeftDoubleTime < UtilsExtend.CurTimeOfSeconds())
                        {
                            roleData.LeftDoubleTime = UtilsExtend.CurTimeOfSeconds();
                        }

                        // bufftype is fixed at 2. If the stored rate differs, the remaining time
                        // is discarded. For example, DurMax 3600 and useCnt 2 give now + 7200.
                        if (bufftype != roleData.ExpRateNum)
                        {
                            roleData.LeftDoubleTime = UtilsExtend.CurTimeOfSeconds();
                            roleData.LeftDoubleTime += buffTime * useCnt;
                        }
                        else{
                            roleData.LeftDoubleTime += buffTime * useCnt;
                        }
                        roleData.ExpRateNum = bufftype;
                    break;
                    case 2:
                        // Each use adds 30 days of seconds. The extension counts from now if the
                        // card has lapsed, otherwise from its current end.
                        if(roleData.MonthCardSecLeft < UtilsExtend.CurTimeOfSeconds()){
                            roleData.MonthCardSecLeft = UtilsExtend.CurTimeOfSeconds();
                        }
                        roleData.MonthCardSecLeft += Utils.OneDaySec * 30 * useCnt;
                        roleData.MonthCardUser = true;
                    break;
                    case 6:
                        string[] arrays = thisItemCnf.Appearance.Split('#');//时装外形id#小时数
                        // int.Parse throws if Appearance lacks either field or holds a non-number.
                        int fashion_id = int.Parse(arrays[0]);
                        int fashion_hours = int.Parse(arrays[1]);//单位小时
                        var accountData = ServerData.GetRoleData();
                        long cur_time = UtilsExtend.CurTimeOfSeconds();
                        var find_fashion = false;
                        foreach(var fashion in accountData.FashionList){
                            if(fashion.FId == fashion_id){
                                if(cur_time > fashion.EndTime){//如果是已经过期了就重新计算使用时间
                                    fashion.EndTime = cur_time;
                                }
                                // Hours become seconds, so 24 hours adds 86400.
                                fashion.EndTime += fashion_hours * 3600;
                                find_fashion = true;
                                break;
                            }
                        }
                        if(!find_fashion){//当前没有
                            // A fashion not yet owned starts from now and is marked unused.
                            accountData.FashionList.Add(new FashionInfo{
                                FId = fashion_id,
                                EndTime = cur_time + fashion_hours * 3600,
                                Used = false
                            });
                        }
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Wires drag and pointer events on a slot. Dragging shows a copy of the slot's "item" image
    /// under the pointer. Ending a drag over a different item with another id shows a tip.
    /// </summary>
    void itemEvent(ItemSlot slot, Item item) {
        Transform itemImg = slot.transform.Find("item");
        Vector3 pos = itemImg.localPosition;

        slot.transform.OnEvent(EventTriggerType.Drag, _ => {
            if (imgObj == null) {
                // The copy is parented to the panel rather than the slot. It is made non-maskable
                // and not a raycast target, so it does not block pointer events under it.
                imgObj = Instantiate(itemImg, transform);
                var imgCom = imgObj.GetComponent<Image>();
                imgCom.maskable = false;
                imgCom.raycastTarget = false;
                imgCom.SetNativeSize();
            }
            imgObj.localPosition = transform.CurClickPosition(true);
        });
        slot.transform.OnEvent(EventTriggerType.EndDrag, _ => {
            if (imgObj != null) {
                Destroy(imgObj.gameObject);
                imgObj = null;
            }
            // Releasing over the same item, or before any pointer event has fired, shows nothing.
            if (combineLastItem != null && combineLastItem != item) {
                if (combineLastItem.ItemId != item.ItemId)
                    ExtentOfTips.Fly("不同类装备无法合成");
            }
        });
        // Both entering and leaving a slot record that slot's item as the last one pointed at.
        slot.transform.OnEvent(EventTriggerType.PointerEnter, _ => {
            combineLastItem = item;
        });
        slot.transform.OnEvent(EventTriggerType.PointerExit, _ => {
            combineLastItem = item;
        });
    }
}
