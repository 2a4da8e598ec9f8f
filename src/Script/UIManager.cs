/*
 * Sets up the game's main UI. Awake builds the ROOT prefab, the ad and task helpers, the camera
 * and a pooled click effect, then shows the login screen. After login, EnterGame opens role
 * creation or runs loadAllPage, a coroutine that sends the startup data requests and tracks them
 * on a progress bar. When all have answered, it starts battle and asks for offline rewards. Its
 * first run also builds the main pages and wires their bottom-bar toggles to OpenPanel and
 * ClosePanel, which find pages in the static uiList filled by SetUI; CheckUnlockSystem gates
 * features by role level.
 */
using DG.Tweening;
using LitJson;
using LogicSer;
using PlanTable;
using Serializer;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Security.Cryptography;
using Tencent;
using Tencent.GDT;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using static Utils;

public class UIManager : MonoBehaviour
{
    public GameObject loadingPage;
    public Transform uiGroup;
    public Transform btnGroup;
    /// <summary>
    /// Static, set in Awake from the instantiated ROOT prefab; the loading page and the page and
    /// button containers are found under it.
    /// </summary>
    public static Transform root;
    ChuanShanJiaAd chuanJia;
    VideoAd youliangHui;
    /// <summary>
    /// Whole-second timestamp of the last escape action, used to ignore repeats within the same
    /// second.
    /// </summary>
    long openPageSec;
    Toggle battleToggleBtn;
    /// <summary>
    /// Set on the first loadAllPage run; later runs stop before building pages again.
    /// </summary>
    bool lastLoad;
    static UIManager instance;
    public static TaskHelper taskHelper;
    /// <summary>
    /// GDT SDK appId
    /// </summary>
    public static string appid = "YOUR_GDT_APP_ID";
    public enum UIType
    {
        GamePlay = 0,
        Login,
        SkillPage,
        BattlePage,
        RolePackage,
        RolePage,
        GameShop,
        ChatPage,
        MapPage,
        OptionPage,
        GM,
        Rank,
        TopUI,
    }
    /// <summary>
    /// Static map from page type to its GameObject, filled by SetUI; a later SetUI for the same
    /// type replaces the entry.
    /// </summary>
    static Dictionary<UIType, GameObject> uiList = new Dictionary<UIType, GameObject>();
    /// <summary>
    /// The integer values are the config ids read by GetSystemUnlockCnf, starting at 1: MailSys is
    /// 1, Task is 5.
    /// </summary>
    public enum SystemType
    {
        MailSys = 1,
        Instance,
        EquipCollection,
        Achievement,
        Task,
        GoldPick,
        DiamondPick,
        EquipStrength,
        Chat,
        TakePart,
        OnekeyCombine,
        Guild,
        EquipCombine,
        ShopArea,
        FashionStyle,
        RankPage,
        WorldTalk,
    }

    void Start()
    {
        GDTSDKManager.Init(appid);
    }


    /// <summary>
    /// Chooses the ad by count: above 5 (for example 6) the chuanJia reward ad, otherwise the
    /// youliangHui full-screen video. Success and error callbacks are not invoked directly but
    /// rescheduled through NewTask with a wait of 1.
    /// </summary>
    public void GetAd(int times, Action complete, Action<string> error)
    {
        if(times > 5)
        {
            chuanJia.LoadRewardAd(()=>{
                NewTask(1, () => complete?.Invoke());
             }, (err) =>
            {
                NewTask(1, () => error?.Invoke(err));
            });
        }
        else
        {
            youliangHui.LoadFullScreenVideoAd(null, ()=> {
                NewTask(1, () => complete?.Invoke());
            }, (err) => {
                NewTask(1, () => error?.Invoke(err));
            });
        }
        times++;
    }
    private void LoadClickEffect()
    {
        // Pool of click animations: five are created up front and hidden, and each hides itself
        // and returns to the queue when its animation completes.
        var clickPrefab = ResourcesLoader.LoadPrefab("click");
        Queue<Transform> queue = new Queue<Transform>();
        var sprites = ResourcesLoader.LoadAtlas("animation_p/anim_click");

        for (int i = 0; i < 5; i++)
        {
            var click = Instantiate(clickPrefab, transform);
            click.gameObject.SetActive(false);
            var ani = click.GetComponent<SrcAnimator>();
            ani.SetClips(sprites, 20, true);
            ani.OnComplete(() =>
            {
                click.gameObject.SetActive(false);
                queue.Enqueue(click);
            });
            queue.Enqueue(click);
        }

        // Each click reuses a free pooled instance, or builds a new one with the same completion
        // hook, so the pool grows under rapid clicking.
        transform.OnEvent(EventTriggerType.PointerClick, (_) =>
        {
            Transform click;
            if (queue.Count > 0)
            {
                click = queue.Dequeue();
                click.gameObject.SetActive(true);
            }
            else
            {
                click = Instantiate(clickPrefab, transform);
                var ani = click.GetComponent<SrcAnimator>();
                ani.SetClips(sprites, 20, true);
                ani.OnComplete(() =>
                {
                    click.gameObject.SetActive(false);
                    queue.Enqueue(click);
                });
            }
            // Moved to last sibling so it draws above the other children, then placed at the
            // current click position.
            click.SetAsLastSibling();
            click.localPosition = transform.CurClickPosition(true);
        });
    }

    private void Awake()
    {

        chuanJia = gameObject.AddComponent<ChuanShanJiaAd>();
        youliangHui = gameObject.AddComponent<VideoAd>();

        OptionPage.InitAllValue();

        taskHelper = gameObject.AddComponent<TaskHelper>();
        // Escape quits at once; a further press within the same whole second returns early.
        TaskHelper.escapeAction = () =>
        {
            long sec = UtilsExtend.CurTimeOfSeconds();
            if (sec == openPageSec)
                return;
            openPageSec = sec;
            ServerData.QuitGame();
        };

        var camera = Camera.main;
        camera.orthographicSize = 7;
        camera.clearFlags = CameraClearFlags.SolidColor;
        // root, loadingPage, uiGroup and btnGroup are set here, before loadAllPage runs, which
        // reads them.
        root = Instantiate(ResourcesLoader.LoadPrefab("ROOT"), transform);
        loadingPage = root.Find("loading").gameObject;
        uiGroup = root.Find("uiGroup");
        btnGroup = root.Find("stateUI/bottomUI");

        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        DOTween.useSafeMode = false;
        DOTween.SetTweensCapacity(1000, 500);
        DOTween.debugMode = false;
        // Assigned in Awake, so GetInstance returns null until this component has woken.
        instance = this;

        LoadClickEffect();

        Instantiate(ResourcesLoader.LoadPrefab("login/login"), transform);
        root.Find("countPage").gameObject.SetActive(true);
    }

    /// <summary>
    /// Progress state for loadAllPage: loadingCnt counts started loads, completeCnt counts finished
    /// ones, and completeLoading runs when they meet.
    /// </summary>
    int loadingCnt;
    int completeCnt;
    Action completeLoading;
    private void PlusPlusLoadingCnt()
    {
        loadingCnt++;
    }
    private void CompleteOneLoading()
    {
        completeCnt++;
        var load = Find<Image>(loadingPage.transform, "bar/val");
        load.DOKill();
        // The bar fills to completeCnt / (loadingCnt + 5). With 5 loads counted and 3 done it
        // animates to 3/10 = 0.3, and at completion to 5/10 = 0.5.
        load.DOFillAmount(completeCnt /(float)( loadingCnt + 5), 0.2f);
        // Once every counted load has finished, the callback runs once and is cleared, and both
        // counters reset for the next run.
        if (loadingCnt <= completeCnt)
        {
            completeLoading?.Invoke();
            completeLoading = null;
            completeCnt = 0;
            loadingCnt = 0;
        }
    }
    public void StartLoadingPage()
    {
        StartCoroutine(loadAllPage());
    }

    public void EnterGame()
    {
        loadingPage.SetActive(true);
        loadingPage.transform.SetAsLastSibling();
        // A new character gets the createRole prefab instead; only an existing role loads pages
        // and starts the chat service.
        LogicService.GetInstance().LoginToSer(res =>
        {
            if (res.IsNewHuman)
            {
                Instantiate(ResourcesLoader.LoadPrefab("createRole/createRole"), transform).gameObject.SetActive(true);
            }
            else
            {
                ServerData.SetRoleData(res.Info);
                StartLoadingPage();
                //连接聊天服务
                ChatService.GetInstance().StartServer();
            }
        });
    }
    private IEnumerator loadAllPage()
    {
         loadingPage.SetActive(true);
        loadingPage.transform.SetAsLastSibling();
        Find<Image>(loadingPage.transform, "bar/val").fillAmount = 0;

        var logic = LogicService.GetInstance();
        var net = logic.net;
        // Each request is counted before it is sent, and its reply handler stores the data and
        // then calls CompleteOneLoading.
        PlusPlusLoadingCnt();
        logic.net.SendAndListen<ReqGetStorageData, ResGetStorageData>(MsgId.GetStorageData, (res) =>
        {
            ServerData.SetStorageData(res.List.ToArray());
            CompleteOneLoading();
        });

        PlusPlusLoadingCnt();
        net.SendAndListen<ReqEquipCollectionInfo, ResEquipCollectionInfo>(MsgId.EquipCollectionInfo, (res) =>
        {
            ServerData.ResEquipCollectionInfo = res;
            CompleteOneLoading();
        });

        PlusPlusLoadingCnt();
        net.SendAndListen<ReqMailList, ResMailList>(MsgId.MailList, (res) =>
        {
            ServerData.mailBox.Clear();
            ServerData.mailBox.AddRange(res.MailList);
            CompleteOneLoading();
        });

        PlusPlusLoadingCnt();
        net.SendAndListen<ReqGameInstanceData, ResGameInstanceData>(MsgId.GameInstanceData, (res) =>
        {
            EventManager.Singleton.Invoke("副本刷新");
            CompleteOneLoading();
        });
        //离线时间奖励
        completeLoading =() =>
        {
            BattleInstance.GetBattleInstance().StartBattle();
            logic.EnterGame(() =>
            {
                net.SendAndListen<ReqOfflineReward, ResOfflineReward>(MsgId.OfflineReward, (res) =>
                {
                    TipsManager.GetInstance().ItemShowWindows(res.List, $"挂机时长" + res.Long.GetDay(), () =>
                    {
                        ServerData.ReadItemChange(res.List);
                    }, null);
                });
            });
            loadingPage.SetActive(false);
        };
        
        
        // Repeat runs end here with four counted requests; the notification handler and the pages
        // below are set up only on the first run.
        if(lastLoad) yield break;
        ConfigManager.GetInstance();
        var pool = transform.Find("hongbaopool");
        var hongbao = ResourcesLoader.LoadPrefab("redCard");
        net.RegistFunc<HongBaoNotify>(MsgId.HongBaoNotify, (n) =>
        {
            // A notification with Count of 10 or less is claimed at once through TakeRedProfit. A
            // larger one gets a redCard in hongbaopool whose button claims it, shows any items
            // received and destroys the card after the reply.
            if(n.Count <= 10)
            {
                net.SendAndListen<ReqTakeRedProfit, ResTakeRedProfit>(MsgId.TakeRedProfit, (req) =>
                {
                    req.Uid = n.Uid;
                }, (res)=> {
                    ExtentOfTips.Fly("自动领取小额红包  " + n.SendRoleName, Color.yellow);
                });
            }
            else
            {
                var newRed = Instantiate(hongbao, pool);
                newRed.localPosition = Vector2.zero;
                Find<Text>(newRed, "info/Viewport/Content/info").text = $"{n.SendRoleName}的{n.Count}个红包\n大佬说:{n.Msg}";
                newRed.Btn(() =>
                {
                    net.SendAndListen<ReqTakeRedProfit, ResTakeRedProfit>(MsgId.TakeRedProfit, (req) =>
                    {
                        req.Uid = n.Uid;
                    }, (res) => {
                        if(res.List.Count > 0)
                            TipsManager.GetInstance().ItemShowWindows(res.List, "领取红包获得下列物品");
                        Destroy(newRed.gameObject);
                    }, true);
                }, true);
            }
        });
        lastLoad = true;


        #region item Tips
        // Counts one load for the page phase; the matching CompleteOneLoading comes after the page
        // loads start, not inside the itemShow callback.
        PlusPlusLoadingCnt();
        ResourcesLoader.LoadPrefab("item/itemShow", (ui) =>
        {
            Instantiate(ui, transform);
        }, true);
        #endregion
        // Each yield return null spreads the page loads over separate frames.
        yield return null;

        // Looked up again before the toggles are found under it.
        btnGroup = root.Find("stateUI/bottomUI");


        #region 战斗UI
        ResourcesLoader.LoadPrefab("battle/battlePage", (ui) =>
        {
            var battle = Instantiate(ui, uiGroup);
            var battleUI = battle.GetComponent<BattlePage>();
            // With fade false the battle page is not hidden on registration, unlike the other
            // pages.
            SetUI(battle, UIType.BattlePage, false);

            var toggle = Find<Toggle>(btnGroup, "battleBtn");

            // A new chat puts a red dot on the battle toggle only while the toggle is off; turning
            // it on clears the dot.
            EventManager.Singleton.Add(EType.NewChat, () =>
            {
                if (!toggle.isOn)
                {
                    toggle.transform.SetOnRedDot();
                }
            });
            battleToggleBtn = toggle;
            toggle.onValueChanged.AddListener(on =>
            {
                if (on)
                {
                    toggle.transform.SetRedDotOff();
                    OpenPanel(UIType.BattlePage);
                }
                else
                {
                    ClosePanel(UIType.BattlePage);
                }
            });

        },true);
        #endregion

        yield return null;
        #region mapPage
        ResourcesLoader.LoadPrefab("map/mapPage", (ui) =>
        {
            SetUI(Instantiate(ui, uiGroup),UIType.MapPage);

            var toggle = Find<Toggle>(btnGroup, "mapBtn");
            toggle.onValueChanged.AddListener(on =>
            {
                if (on)
                {
                    OpenPanel(UIType.MapPage);
                    toggle.transform.SetRedDotOff();
                }
                else
                {
                    ClosePanel(UIType.MapPage);
                }
            });

        },true);
        #endregion
        yield return null;
        #region rolePage
        ResourcesLoader.LoadPrefab("role/rolePage", (ui) =>
        {
            SetUI(Instantiate(ui, uiGroup),UIType.RolePage);

            var toggle = Find<Toggle>(btnGroup, "roleBtn");            
            toggle.onValueChanged.AddListener(on =>
            {
                if (on)
                {
                    OpenPanel(UIType.RolePage);
                }
                else
                {
                    ClosePanel(UIType.RolePage);
                }
            });

        },true);
        #endregion

        yield return null;

        #region GamePlay
        ResourcesLoader.LoadPrefab("gamePlay/GamePlay", (ui) =>
        {
            var gamePlay = Instantiate(ui, uiGroup);

             var toggle = Find<Toggle>(btnGroup, "missionBtn");
            SetUI(gamePlay, UIType.GamePlay);
            EventManager.Singleton.Add(EType.NewMail_Received, () =>
            {
                toggle.transform.SetOnRedDot();
            });
            if (ServerData.HaveNotTakeMail())
            {
                toggle.transform.SetOnRedDot();
            }
            // On every change the red dot is reset from HaveNotTakeMail. Turning the toggle on
            // also requests instance data again and raises the refresh event.
            toggle.onValueChanged.AddListener(on =>
            {
                if (ServerData.HaveNotTakeMail())
                {
                    toggle.transform.SetOnRedDot();
                }
                else
                {
                    toggle.transform.SetRedDotOff();
                }
                if (on)
                {
                    OpenPanel(UIType.GamePlay);
                    gamePlay.SetActive(true);
                    net.SendAndListen<ReqGameInstanceData, ResGameInstanceData>(MsgId.GameInstanceData, (res) =>
                    {
                        EventManager.Singleton.Invoke("副本刷新");
                    });
                }
                else
                {
                    ClosePanel(UIType.GamePlay);
                }
            });

        },true);
        #endregion

        yield return null;
        // On the first run five loads were counted; this finishes the fifth, so completeLoading
        // can fire once the four replies are in.
        CompleteOneLoading();
        #region ChatPage
        ResourcesLoader.LoadPrefab("chat/chat", (ui) =>
        {
            // Chat and shop are parented to this transform rather than uiGroup and get no
            // bottom-bar toggle here.
            SetUI(Instantiate(ui, transform), UIType.ChatPage);
        }, true);
        #endregion
        #region GameShop
        ResourcesLoader.LoadPrefab("gameStore/gameStore", (ui) =>
        {
            SetUI(Instantiate(ui, transform), UIType.GameShop);
        }, true);
        #endregion
    }


    #region 系统功能解锁
    PlanTable.SystemUnlock GetSystemUnlockCnf(SystemType tp)
    {
        return extendOfConfig.GetConfigById<SystemUnlock>((int)tp);
    }

    /// <summary>
    /// Returns a guard to call before entering the feature. Below the config's OpenCross level the
    /// node is locked, and hidden if lockDisable is set. A LevelUp listener unlocks and shows it
    /// the first time the level reaches OpenCross, and locked stops later events from repeating
    /// that. For example, OpenCross 10 at level 8 locks, and reaching level 10 unlocks once.
    /// </summary>
    public Func<bool> CheckUnlockSystem(Transform node, SystemType tp, bool lockDisable = false)
    {
        var unlockCnf = GetSystemUnlockCnf(tp);
        var info = ServerData.GetRoleData();
        if (info.Level < unlockCnf.OpenCross)
        {
            node.SetOnLock();
            if (lockDisable) { node.gameObject.SetActive(false); }
            bool locked = true;
            EventManager.Singleton.Add(EType.LevelUp, () =>
            {
                if (!locked) return;
                if (info.Level >= unlockCnf.OpenCross)
                {
                    locked = false;
                    node.SetLockOff();
                    if (!node.gameObject.activeSelf)
                    {
                        node.gameObject.SetActive(true);
                    }
                    ExtentOfTips.Fly(unlockCnf.name + "已解锁", Color.yellow);
                }
            });
        }
        // The guard reads the role's level on each call. Below OpenCross it shows the unlock text
        // and returns false; otherwise it clears the lock mark and returns true.
        return () =>
        {
            if (info.Level < unlockCnf.OpenCross)
            {
                ExtentOfTips.Fly(unlockCnf.UnlockDesc + unlockCnf.name);
                return false;
            }
            node.SetLockOff();
            return true;
        };
    }
    #endregion


    public static UIManager GetInstance()
    {
        return instance;
    }
    /// <summary>
    /// 设置GameObject引用
    /// </summary>
    public static void SetUI(GameObject obj, UIType type_, bool fade = true)
    {
        // Registering also hides the object unless fade is false.
        uiList[type_] = obj;
        if (fade)
        {
            obj.SetActive(false);
        }
    }
    /// <summary>
    /// 打开UI
    /// </summary>
    public static void OpenPanel(UIType type_)
    {
        var ui = uiList.GetValue(type_);
        if (ui != null)
        {
            // Only a page that is not already active in the hierarchy is activated and animated,
            // so reopening an open page does not replay its animation.
            if (!ui.activeInHierarchy)
            {
                ui.SetActive(true);

                //指定物体开启标签窗口时的动画
                ui.transform.UIAnimation();
            }
        }
        else
        {
            Debug.LogError("ui not found ");
        }
    }



    public static void ClosePanel(UIType ui)
    {
        var obj = uiList.GetValue(ui);
        if (obj != null)
        {
            obj.SetActive(false);
        }
        else
        {
            Debug.LogError("ui not found ");
        }
    }

    /// <summary>
    /// 移除到屏幕外
    /// </summary>
    public static void OutSide(Transform obj)
    {
        // Twice the screen size on each axis, for example (2160, 3840) on a 1080×1920 screen.
        obj.localPosition = new Vector3(Screen.width * 2, Screen.height * 2, 0);
    }
    /// <summary>
    /// 移回屏幕中心
    /// </summary>
    public static void Center(Transform obj) =>  obj.localPosition = Vector3.zero;

    /// <summary>
    /// 获得对应UI的脚本
    /// </summary>
    public static T GetUI<T>(UIType tp) where T : UnityEngine.Object
    {
        // Returns null when no page is registered for the type.
        uiList.TryGetValue(tp, out var tmp);
        if (tmp != null)
        {
            return tmp.GetComponent<T>();
        }
        return null;
    }
    /// <summary>
    /// 获得对应UI的GameObject
    /// </summary>
    public static GameObject GetUI(UIType tp)
    {
        uiList.TryGetValue(tp, out var obj);
        return obj;
    }


    /// <summary>
    /// 等待毫秒后延迟方法
    /// </summary>
    /// <param name="waitMills"></param>
    /// <param name="call"></param>
    public static TaskHelper.GameTaskCell NewTask(float waitMills, Action call) => TaskHelper.NewTask(waitMills, call);
    /// <summary>
    /// 每隔固定时间循环方法
    /// </summary>
    /// <param name="gap"></param>
    /// <param name="call"></param>
    /// <returns></returns>
    public static TaskHelper.GameTaskCell NewRoundTask(float gap, Action<TaskHelper.GameTaskCell> call) => TaskHelper.NewRoundTask(gap, call);
}
