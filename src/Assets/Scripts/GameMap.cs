/*
 * Builds the map screen: a row of category toggles switches between a town list and an outside
 * list of battle instances filtered by kind, both filled from config tables. Town rows open the
 * TownPage child after setting its curTown, so that page rebuilds itself for the chosen town when
 * enabled. Instance rows ask for confirmation and send an enter-map request. On the reply they
 * move the shared lastMapOn marker and hand the config to BattleInstance. lastMapOn is the one
 * piece of state shared between a list reload and later click replies.
 */
using LitJson;
using LogicSer;
using PlanTable;
using UnityEngine;
using UnityEngine.UI;

    public class GameMap : MonoBehaviour
    {
        private Transform jiaoquContent;

        private Transform mainTownContent;
        private Transform mainTownPage;

        /// <summary>
        /// Points at the "on" marker of the row for the current map, so the next successful map
        /// change can hide it before showing the new one. It stays null if no listed instance
        /// matches ServerData.CurMap.
        /// </summary>
        private GameObject lastMapOn;

        private void Awake()
        {
            jiaoquContent = transform.Find("mapPage/outSide/view/Content");
            mainTownContent = transform.Find("mapPage/mainTown/view/Content");
            mainTownPage = transform.Find("mapPage/town");
           
            // Fills the outside list with kind 1 before the tabs exist, so it already has content
            // before any toggle fires.
            LoadBattleArea(1);
            mainTownPage.Find("back").Btn(() => { mainTownPage.gameObject.SetActive(false); });

            loadMainTown();
            var mainTown = transform.Find("mapPage/mainTown");
            var outSide = transform.Find("mapPage/outSide");
            var contentBtn = transform.Find("mapPage/BtnGroup/Viewport/Content");

            int childIndex = 0;
            // childIndex is threaded through each call so every call fills the next row of
            // contentBtn; the order of these calls is the tab order.
            childIndex = UtilsExtend.ReloadViewListWithOldChild(contentBtn, childIndex, child =>
            {
                child.Find<Text>("Text").text = "城镇";
                child.GetComponent<Toggle>().onValueChanged.AddListener(val => { mainTown.gameObject.SetActive(val); });
            });
            childIndex = UtilsExtend.ReloadViewListWithOldChild(contentBtn, childIndex, child =>
            {
                child.Find<Text>("Text").text = "安全";
                child.GetComponent<Toggle>().onValueChanged.AddListener(val =>
                {
                    LoadBattleArea(1);
                    outSide.gameObject.SetActive(val);
                });
            });
            childIndex = UtilsExtend.ReloadViewListWithOldChild(contentBtn, childIndex, child =>
            {
                child.Find<Text>("Text").text = "危险";
                child.GetComponent<Toggle>().onValueChanged.AddListener(val =>
                {
                    LoadBattleArea(2);
                    outSide.gameObject.SetActive(val);
                });
            });


            childIndex = UtilsExtend.ReloadViewListWithOldChild(contentBtn, childIndex, child =>
            {
                child.Find<Text>("Text").text = "行会";
                child.GetComponent<Toggle>().onValueChanged.AddListener(val =>
                {
                    LoadBattleArea(3);
                    outSide.gameObject.SetActive(val);
                });
            });

            childIndex = UtilsExtend.ReloadViewListWithOldChild(contentBtn, childIndex, child =>
            {
                child.Find<Text>("Text").text = "世界BOSS";
                child.GetComponent<Toggle>().onValueChanged.AddListener(val =>
                {
                    LoadBattleArea(4);
                    outSide.gameObject.SetActive(val);
                });
            });
            // This runs last, after all listeners are attached, so switching the first toggle on
            // fires its listener and shows the town list. Unity's Toggle raises onValueChanged
            // only when the value actually changes, so a toggle that is already on would not fire.
            contentBtn.GetChild(0).GetComponent<Toggle>().isOn = true;
        }


        private void loadMainTown()
        {
            var cnfs = ConfigManager.GetConfigList<GameTown>();
            int childIndex = 0;

            ServerData.HaveNotTakeMail();
            foreach (var cnf in cnfs)
            {
                childIndex = UtilsExtend.ReloadViewListWithOldChild(mainTownContent, childIndex, child =>
                {
                    child.SetRedDotOff();
                    // Lock state is read from the role level once, when the rows are built, but
                    // the click handler re-checks the live level. Example: a town of level 15 with
                    // role level 12 gives a locked row and a tip naming 15 on click.
                    if (cnf.level > ServerData.GetRoleLv())
                    {
                        child.SetOnLock();
                    }
                    else
                    {
                        child.SetLockOff();
                    }

                    child.Find<Text>("Name").text = cnf.Name;
                    child.Find<Text>("Info").text = $"地图开启等级:{cnf.level}";
                    child.Btn(() =>
                    {
                        if (cnf.level > ServerData.GetRoleLv())
                        {
                            ExtentOfTips.Fly($"等于不足 {cnf.level}");
                            return;
                        }

                        // curTown must be set before the page is activated, because TownPage reads
                        // it in OnEnable to build its tabs.
                        mainTownPage.GetComponent<TownPage>().curTown = cnf.Id;
                        mainTownPage.gameObject.SetActive(true);
                    });
                });
            }
        }

        /// <summary>
        /// Shows only instances whose Kind equals tp; for example, tp 2 lists just the kind-2 rows.
        /// The list is reset first, then refilled in config order.
        /// </summary>
        private void LoadBattleArea(int tp)
        {
            var cnfs = ConfigManager.GetConfigList<Instance>();
            UtilsExtend.CloseAllChild(jiaoquContent);
            int childIndex = 0;
            for (int i = 0; i < cnfs.Count; i++)
            {
                var cnf = cnfs[i];
                if (cnf.Kind == tp)
                {
                    childIndex = UtilsExtend.ReloadViewListWithOldChild(jiaoquContent, childIndex, child =>
                    {
                        // The row is locked when the role is below EnterMinLv, for example level 9
                        // against 10.
                        if (ServerData.GetRoleLv() < cnf.EnterMinLv)
                        {
                            child.SetOnLock();
                        }
                        else
                        {
                            child.SetLockOff();
                        }

                        if (cnf.Id == ServerData.CurMap())
                        {
                            lastMapOn = child.Find("on").gameObject;
                            lastMapOn.SetActive(true);
                        }
                        else
                        {
                            child.Find("on").gameObject.SetActive(false);
                        }

                        child.Find<Text>("Name").text = cnf.Name;
                        child.Find<Text>("Info").text = cnf.Shows;
                        child.Btn(() =>
                        {
                            // Clicking the current map does nothing, and no request is sent.
                            if (ServerData.CurMap() == cnf.Id)
                            {
                                return;
                            }

                            ExtentOfTips.Confirm("确定前往地图 " + cnf.Name + " 吗", () =>
                            {
                                LogicService.GetInstance().net.SendAndListen<ReqGameInstanceEnterMap,
                                    ResGameInstanceEnterMap>(MsgId.GameInstanceEnterMap, req => { req.CnfMapId = cnf.Id;},
                                    res =>
                                {
                                    // Only kind 1 instances are recorded locally as the current
                                    // map; other kinds still move the marker and change the battle
                                    // map.
                                    if (cnf.Kind == 1)
                                    {
                                        ServerData.SetMap(cnf.Id);
                                    }

                                    // The marker from the previous selection is hidden before the
                                    // clicked row's marker is shown.
                                    if (lastMapOn != null)
                                        lastMapOn.SetActive(false);
                                    lastMapOn = child.Find("on").gameObject;
                                    lastMapOn.SetActive(true);
                                    // Switches the main tab to battle, then hands the instance
                                    // config to BattleInstance and clears its monsters.
                                    UIManager.GetInstance().btnGroup.Find<Toggle>("battleBtn").isOn = true;
                                    var instance = BattleInstance.GetBattleInstance();
                                    instance.ChangeMap(cnf);
                                    instance.ClearAllMon();
                                });
                            });
                        }, true);
                    });
                }
            }
        }
    }
