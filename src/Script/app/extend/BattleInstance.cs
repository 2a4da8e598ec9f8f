/*
 * Drives the client side of the battle view. Network handlers queue battle and recover
 * notifications in static queues, and a repeating task drains them one at a time into the role
 * dictionary, skill animations, damage and cure numbers, deaths and item drops. Roles, effect
 * sprites, flying item icons and hit texts are reused through queues, with finished objects parked
 * under an inactive holder. The tilemaps from ChangeMap give grid-to-world conversion, tap-to-move
 * path finding that sends one step per request, and the current map's label and sound. A quick-use
 * bar lets the player use up to four stored items, each followed by a cooldown overlay.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using LogicSer;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.Tilemaps;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public class BattleInstance : MonoBehaviour
{
    public Game.Role lastSelectRole;

    /// <summary>
    /// Queue of idle roles reused by MakeBattleRole; it has no size limit, unlike the other pools.
    /// </summary>
    private Queue<Game.Role> RolePool;
    /// <summary>
    /// Idle hit-text labels, capped at 150 by PutHitText.
    /// </summary>
    private Queue<UnityEngine.UI.Text> DmgTextGroup;
    /// <summary>
    /// Idle item icons used by the drop animation, capped at 150 by putInFlyPool.
    /// </summary>
    private Queue<Transform> FlyPool;
    /// <summary>
    /// Idle animated effect nodes shared by every skill and buff effect, capped at 150 by
    /// putInEffectPool.
    /// </summary>
    private Queue<Transform> EffectPool;

    /// <summary>
    /// Reuses a parked role if one is queued, otherwise builds one from the prefab; either way the
    /// role ends up under the world-space canvas.
    /// </summary>
    public Game.Role GetFromRolePool()
    {
        if (this.RolePool.Count > 0)
        {
            Game.Role role = this.RolePool.Dequeue();
            role.transform.SetParent(this.rolePoolCanvas);
            return role;
        }
        return Object.Instantiate<Transform>(ResourcesLoader.LoadPrefab("battle/role"), this.rolePoolCanvas).GetComponent<Game.Role>();
    }

    /// <summary>
    /// Parking under recyclePool, which Start makes inactive, hides the role without destroying it.
    /// </summary>
    public void PutInRolePool(Game.Role obj)
    {
        obj.transform.SetParent(this.recyclePool);
        this.RolePool.Enqueue(obj);
    }

    public Transform getEffectImg()
    {
        if (this.EffectPool.Count > 0)
        {
            Transform effect = this.EffectPool.Dequeue();
            effect.SetParent(this.rolePoolCanvas);
            return effect;
        }
        // New effect nodes get a SrcAnimator, because every effect method calls
        // GetComponent<SrcAnimator>() on the node it gets.
        Transform newEffect = Object.Instantiate<Transform>(ResourcesLoader.LoadPrefab("battle/fly"), this.rolePoolCanvas);
        newEffect.gameObject.AddComponent<SrcAnimator>();
        return newEffect;
    }

    /// <summary>
    /// With 150 nodes already idle, any further returned node is destroyed rather than kept.
    /// </summary>
    public void putInEffectPool(Transform node)
    {
        if (this.EffectPool.Count < 150)
        {
            node.SetParent(this.recyclePool);
            this.EffectPool.Enqueue(node);
            return;
        }
        Object.Destroy(node.gameObject);
    }

    /// <summary>
    /// Flying icons sit under the UI manager's transform rather than the world canvas, so they draw
    /// over the battle view.
    /// </summary>
    public Transform getFlyImg()
    {
        if (this.FlyPool.Count > 0)
        {
            Transform fly = this.FlyPool.Dequeue();
            fly.SetParent(UIManager.GetInstance().transform);
            return fly;
        }
        return Object.Instantiate<Transform>(ResourcesLoader.LoadPrefab("fly"), UIManager.GetInstance().transform);
    }

    public void putInFlyPool(Transform node)
    {
        if (this.FlyPool.Count < 150)
        {
            node.SetParent(this.recyclePool);
            this.FlyPool.Enqueue(node);
            return;
        }
        Object.Destroy(node.gameObject);
    }

    public void PutHitText(UnityEngine.UI.Text text)
    {
        if (this.DmgTextGroup.Count < 150)
        {
            text.transform.SetParent(this.recyclePool);
            this.DmgTextGroup.Enqueue(text);
            return;
        }
        Object.Destroy(text.gameObject);
    }

    public UnityEngine.UI.Text GetHitText()
    {
        if (this.DmgTextGroup.Count > 0)
        {
            UnityEngine.UI.Text text = this.DmgTextGroup.Dequeue();
            text.transform.SetParent(this.rolePoolCanvas);
            return text;
        }
        return Object.Instantiate<Transform>(ResourcesLoader.LoadPrefab("battle/battle_hit"), this.rolePoolCanvas).GetComponent<UnityEngine.UI.Text>();
    }

    public AudioSource GetAudioSource()
    {
        return UIManager.taskHelper.GetAudioSource();
    }

    public void RemoveBattleByUid(long uid)
    {
        this.RoleMap.Remove(uid);
    }

    /// <summary>
    /// Server Y grows the other way from tilemap Y, so y is negated; for example (5, 3) is cell (5,
    /// -3, 0). z is set to 3 for every returned point. Before any map is loaded the result is
    /// Vector3.zero.
    /// </summary>
    public Vector3 GetPositionByXY(int x, int y)
    {
        if (this.curMapInstance == null)
        {
            return Vector3.zero;
        }
        Vector3 cellCenterWorld = this.curMapInstance.GetCellCenterWorld(x, -y, 0);
        cellCenterWorld.z = 3f;
        return cellCenterWorld;
    }

    public Game.Role FindRoleInMap(long uid)
    {
        return this.RoleMap.GetValue(uid);
    }

    private static Queue<BattleDataNotify> queueMsg = new Queue<BattleDataNotify>();
    private static Queue<RecoverNotify> queueRecoverMsg = new Queue<RecoverNotify>();

    /// <summary>
    /// Drains every queued battle notification without playing it, but still applies its deaths so
    /// shared exp and dropped items are not lost. Then each remaining role dies, and the flags go
    /// back to their first-entry state.
    /// </summary>
    public void ClearAllMon(bool kill = false)
    {
        while (queueMsg.Count > 0)
        {
            BattleDataNotify battleDataNotify = queueMsg.Dequeue();
            if (battleDataNotify != null)
            {
                if (battleDataNotify.DeadRoles.Count > 0)
                {
                    this.BattleRoleDead(battleDataNotify.DeadRoles);
                }
            }
        }
        // Iterates over a copy so that any removal from RoleMap during Dead does not break the
        // enumeration.
        foreach (Game.Role role in new List<Game.Role>(this.RoleMap.Values))
        {
            role.Dead(kill);
        }
        this.firstEnter = true;
        this.lastAutoUid = 0L;
        this.lastSelectRole = null;
    }

    /// <summary>
    /// Setting the map fires InstanceMapChange first, then updates the name and type banner. Kinds
    /// 1 to 4 each get a color and label; any other kind leaves the previous banner as it was.
    /// </summary>
    public PlanTable.Instance curMapCnf
    {
        get
        {
            return this._curMap;
        }
        set
        {
            this._curMap = value;
            EventManager.Singleton.Invoke(EType.InstanceMapChange);
            if (value != null)
            {
                this.mapNameText.text = value.Name;
                if (value.Kind == 3)
                {
                    this.mapTypeImg.color = new Color(1f, 0.96f, 0.016f, 0.5f);
                    this.mapTypeName.text = "行会";
                    return;
                }
                if (value.Kind == 2)
                {
                    this.mapTypeImg.color = new Color(1f, 0f, 0f, 0.5f);
                    this.mapTypeName.text = "危险";
                    return;
                }
                if (value.Kind == 1)
                {
                    this.mapTypeImg.color = new Color(0f, 1f, 0f, 0.5f);
                    this.mapTypeName.text = "安全";
                    return;
                }
                if (value.Kind == 4)
                {
                    this.mapTypeImg.color = new Color(1f, 0f, 1f, 0.5f);
                    this.mapTypeName.text = "世界";
                }
            }
        }
    }

    private PlanTable.Instance _curMap;
    /// <summary>
    /// True until the first batch of roles is added; while true, newly spawned human roles get no
    /// teleport effect.
    /// </summary>
    private bool firstEnter = true;
    public LogicSer.CampType mainRoleCamp;
    /// <summary>
    /// Static, so the network handlers and the update task in Start are registered once per
    /// process, not once per instance.
    /// </summary>
    private static bool once;
    public long bossBelong;
    public int index;
    public bool mute;
    public Dictionary<long, Game.Role> RoleMap;
    /// <summary>
    /// Only ever cleared here; BattleRoleDead compares it with dead role uids to drop the
    /// selection.
    /// </summary>
    private long lastAutoUid;
    /// <summary>
    /// Inactive holder that hides every pooled object parked under it.
    /// </summary>
    private Transform recyclePool;
    private Transform textLayOut;
    private Transform rolePoolCanvas;
    private UnityEngine.UI.Text dropTextPrefab;
    private RootMark PositionMark;
    private UnityEngine.UI.Text mapNameText;
    private UnityEngine.UI.Image mapTypeImg;
    private UnityEngine.UI.Text mapTypeName;
    private AudioSource mapSound;
    private AudioSource drugSound;
    private Transform drugContent;
    private UnityEngine.UI.Image cd;
    private static BattleInstance instance;

    public static BattleInstance GetBattleInstance() 
    {
        return instance;
    }

    /// <summary>
    /// Remaining cells of the current tap-to-move path, in tilemap coordinates; TryMove takes one
    /// per step.
    /// </summary>
    private Queue<Vector2Int> pathsFind;

    /// <summary>
    /// Frame rate passed to every SrcAnimator; buff effects use half of it.
    /// </summary>
    private static int animationSpeed = 20;
    private static string skillSrcPath = "skill_p/";
    /// <summary>
    /// Scale factor passed to setNativeSize for every effect.
    /// </summary>
    private static Vector3 initScaleSize = Vector3.one * 0.01f;

    private Tilemap curMapInstance;

    private Tilemap blockMapInstance;

    /// <summary>
    /// Runs before Start, so the static instance and the progress bar exist before any handler
    /// registered in Start can use them.
    /// </summary>
    private void Awake()
    {
        instance = this;
        this.roleBarNode = Utils.Find<ProgressBar>(transform, "progressBar");
        this.roleBarNode.gameObject.SetActive(false);
        mapTypeImg = Utils.Find<UnityEngine.UI.Image>(transform, "mapType");
        mapTypeName = Utils.Find<UnityEngine.UI.Text>(mapTypeImg.transform, "Text");
    }

    /// <summary>
    /// Builds the pools and audio sources before anything can use them, and hooks map, drug, move
    /// and click events. The static-queue handlers and the 20-unit repeating battleUpdate task are
    /// only added when once is false.
    /// </summary>
    private void Start()
    {
        RoleMap = new Dictionary<long, Game.Role>();
        FlyPool = new Queue<Transform>();
        EffectPool = new Queue<Transform>();
        this.RolePool = new Queue<Game.Role>();
        this.DmgTextGroup = new Queue<UnityEngine.UI.Text>();
        this.drugSound = this.gameObject.AddComponent<AudioSource>();
        this.mapSound = this.gameObject.AddComponent<AudioSource>();
        this.mapSound.loop = true;
        this.mapSound.playOnAwake = true;
        this.mapSound.Play();
        this.mapSound.volume = 0.8f;
        this.mapNameText = Utils.Find<UnityEngine.UI.Text>(transform, "mapName");

        EventManager.Singleton.Add(EType.InstanceMapChange, () => 
        {
            mapSound.clip = null;
            // Maps of kind 1 play no clip; for every other kind a clip is set and playback starts
            // after a one-second wait.
            if (curMapCnf.Kind != 1)
            {
                mapSound.clip = ResourcesLoader.GetSound("PVP地图", null);
                Utils.WaitForSeconds(transform, 1f).OnComplete(() => { mapSound.Play(); });
            }
        }); 

        rolePoolCanvas = GameObject.FindGameObjectWithTag("WorldSpaceCanvas").transform;
        textLayOut = transform.Find("textLayOut");
        dropTextPrefab = textLayOut.GetChild(0).GetComponent<UnityEngine.UI.Text>();
        dropTextPrefab.gameObject.SetActive(false);
        // recyclePool is a fresh, inactive GameObject under the world canvas; objects moved under
        // it stop rendering but keep their state.
        recyclePool = new GameObject().transform;
        recyclePool.gameObject.SetActive(false);
        recyclePool.transform.SetParent(rolePoolCanvas);

        if (!once)
        {
            once = true;
            LogicService service = LogicService.GetInstance();
            // These handlers only enqueue; battleUpdate plays the messages later, at most one of
            // each kind per run.
            service.net.RegistFunc<BattleDataNotify>(MsgId.BattleDataNotify, (n) => { queueMsg.Enqueue(n); });
            service.net.RegistFunc<RecoverNotify>(MsgId.RecoverNotify, (n) => { queueRecoverMsg.Enqueue(n); });
            UIManager.NewRoundTask(20f, a => battleUpdate());
            service.net.RegistFunc<BattleRoleFlashKindInfoNotify>(MsgId.BattleRoleFlashKindInfoNotify, n =>
            {
                FindRoleInMap(n.Uid)?.FlashRoleKind(n.KindInfo);
            });
        }

        drugContent = this.transform.Find("drugList/Viewport/Content");
        transform.Find("drugList/close").Btn(() =>
        {
            GameObject viewport = transform.Find("drugList/Viewport").gameObject;
            viewport.SetActive(!viewport.activeSelf);
        });

        cd = Utils.Find<Image>(transform, "drugList/cd");
        cd.gameObject.SetActive(false);

        EventManager.Singleton.Add(EType.DrugChange, () => { drugChange(); });
        EventManager.Singleton.Invoke(EType.DrugChange);

        PositionMark = Instantiate(ResourcesLoader.LoadPrefab("point"), rolePoolCanvas).GetComponent<RootMark>();
        PositionMark.gameObject.SetActive(false);

        var net = LogicService.GetInstance().net;

        net.RegistFunc<BattleRoleMovingNotify>(MsgId.BattleRoleMovingNotify, n =>
        {
            // The local role's own movement comes from the MoveStick response in TryMove, so
            // broadcasts about it are ignored.
            if (ServerData.GetRoleUid() == n.RoleId)
            {
                return;
            }
            var role = FindRoleInMap(n.RoleId);
            role?.MakeMoving(n.NewPosition);
        });

        Utils.Find<Image>(rolePoolCanvas, "eventLayer").transform.OnEvent(EventTriggerType.PointerClick, (data) =>
        {
            Vector3 posi = Camera.main.ScreenToWorldPoint(getTouch());
            getTileCenter(posi);
        });

        net.RegistFunc<BattleMovingErrorNotify>(MsgId.BattleMovingErrorNotify, n =>
        {
            PositionMark.gameObject.SetActive(false);
        });
    }

    /// <summary>
    /// Rebuilds the quick-use bar from up to four stored item ids (keys DrugSetting0 to
    /// DrugSetting3); an id of 0 means an empty slot and is skipped. childIndex carries over
    /// between iterations so existing children are reused in order.
    /// </summary>
    private void drugChange()
    {
        UtilsExtend.CloseAllChild(drugContent, false);
        int childIndex = 0;
        for (int i = 0; i < 4; i++)
        {
            int itemId = PlayerCache.RestoreInUnity<int>(string.Format("DrugSetting{0}", i));
            if (itemId == 0)
            {
                continue;
            }
            childIndex = UtilsExtend.ReloadViewListWithOldChild(drugContent, childIndex, ResourcesLoader.getItemSlotPrefab(), child =>
            {
                ItemSlot slot = child.GetComponent<ItemSlot>();
                slot.Show(itemId, ServerData.GetItemCountByItemId(itemId));
                Extend.Btn(child, () =>
                {
                    SocketTcp net = LogicService.GetInstance().net;
                    net.SendAndListen<ReqBattleQuickDrug, ResBattleQuickDrug>(MsgId.BattleQuickDrug, req =>
                    {
                        req.ItemUid = itemId;
                    }, res =>
                    {
                        ResourcesLoader.GetSound("喝药", clip =>
                        {
                            drugSound.clip = clip;
                            drugSound.loop = false;
                            drugSound.playOnAwake = false;
                            drugSound.Play();
                        });
                        // Items whose config Shape is 2 show a count of 1 and get a 0.55 s
                        // cooldown overlay; all others get a 5.5 s overlay. Either way DrugChange
                        // then rebuilds the bar with fresh counts.
                        if (extendOfConfig.GetConfigById<PlanTable.Item>(itemId).Shape == 2)
                        {
                            slot.Show(itemId, 1L);
                            cd.gameObject.SetActive(true);
                            cd.fillAmount = 1f;
                            cd.DOFillAmount(0f, 0.55f).OnComplete(() =>
                            {
                                cd.gameObject.SetActive(false);
                            });
                        }
                        else
                        {
                            cd.gameObject.SetActive(true);
                            cd.fillAmount = 1f;
                            cd.DOFillAmount(0f, 5.5f).OnComplete(() =>
                            {
                                cd.gameObject.SetActive(false);
                            });
                        }
                        EventManager.Singleton.Invoke(EType.DrugChange);
                    }, true);
                }, true);
            });
        }
    }

    /// <summary>
    /// Handles a tap on the battle layer. The tap only counts if it lands on a ground tile with no
    /// block tile on it. When it does, the marker is shown from the player's cell to the target and
    /// a path is built and walked.
    /// </summary>
    void getTileCenter(Vector3 hit)
    {
        Vector3Int target = curMapInstance.WorldToCell(hit);
        if (curMapInstance.GetSprite(target) == null || blockMapInstance.GetSprite(target) != null)
        {
            return;
        }
        var self = FindRoleInMap(ServerData.GetRoleUid());
        if (self == null)
        {
            return;
        }

        LogicSer.Position selfP = self.roleNetBean.Location;
        // Server coordinates are turned into a tilemap cell by negating Y, as in GetPositionByXY.
        Vector3Int selfPosition = new Vector3Int(selfP.X, -selfP.Y, 0);

        // Tapping the player's own cell does nothing and leaves the marker as it was.
        if (target == selfPosition)
        {
            return;
        }

        PositionMark.gameObject.SetActive(true);
        PositionMark.SetEndPoint(curMapInstance.GetCellCenterLocal(target));
        PositionMark.SetStartPoint(curMapInstance.GetCellCenterLocal(selfPosition));
        PositionMark.FlashPosition();

        pathsFind = FindPath(new Vector2Int(selfPosition.x, selfPosition.y), new Vector2Int(target.x, target.y));
        TryMove();
    }

    /// <summary>
    /// Sends one step of the path and, when the move animation finishes, schedules itself again
    /// after 300 units. So the walk goes one request at a time until the queue is empty or the
    /// player's role is gone, and both cases hide the marker.
    /// </summary>
    private void TryMove()
    {
        if (pathsFind == null || pathsFind.Count == 0)
        {
            PositionMark.gameObject.SetActive(false);
            return;
        }
        var net = LogicService.GetInstance().net;
        var role = FindRoleInMap(ServerData.GetRoleUid());
        if (role == null)
        {
            PositionMark.gameObject.SetActive(false);
            return;
        }
        LogicSer.SpawnRole self = role.roleNetBean;
        Vector2Int selfPosition = new Vector2Int(self.Location.X, -self.Location.Y);
        // The request carries an offset, not a cell. For example, with the player at server (5,
        // 3), the cell is (5, -3); if the next cell is (6, -4) the offset is (1, -1), sent as X =
        // 1, Y = 1 after flipping Y back.
        var p = pathsFind.Dequeue() - selfPosition;
        
        net.SendAndListen<ReqMoveStick, ResMoveStick>(MsgId.MoveStick, req =>
        {
            req.X = p.x;
            req.Y = -p.y;
        }, res =>
        {
            var selfRole = FindRoleInMap(ServerData.GetRoleUid());
            selfRole?.MakeMoving(res.NewPosition, () =>
            {
                PositionMark.SetStartPoint(curMapInstance.GetCellCenterLocal(new Vector3Int(res.NewPosition.X, -res.NewPosition.Y, 0)));
                PositionMark.FlashPosition();
                UIManager.NewTask(300, TryMove);
            });
        }, false);
    }

    /// <summary>
    /// A cell is passable only when the ground map has a sprite there and the block map does not.
    /// </summary>
    bool CanPassPoint(Vector3Int p)
    {
        if (curMapInstance.GetSprite(p) == null || blockMapInstance.GetSprite(p) != null)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Greedy walk of at most 20 steps. Each step takes the passable, unvisited cell around the
    /// current point that has the smallest sum of distance to the end and distance to the original
    /// start. It returns null if it gets stuck or is still short of the end after the last step.
    /// </summary>
    Queue<Vector2Int> FindPath(Vector2Int start, Vector2Int end)
    {
        Queue<Vector2Int> p = new Queue<Vector2Int>();
        // old keeps the first start point for the distance sum, while start moves forward along
        // the path.
        Vector2Int old = start;
        Dictionary<Vector2Int, bool> closeMap = new Dictionary<Vector2Int, bool>();
        closeMap[start] = true;

        
        Func<Vector2Int, Vector2Int> getNext = delegate(Vector2Int curPoint)
        {
            // start is captured and reassigned in the loop below, so this reads the current point,
            // which is also the curPoint argument.
            var list = start.EightRound();
            foreach (var item in list.ToArray())
            {
                if (!CanPassPoint(new Vector3Int(item.x, item.y, 0)) || closeMap.ContainsKey(item))
                {
                    list.Remove(item);
                }
            }
            if (list.Count == 0)
            {
                return curPoint;
            }

            Vector2Int finP = list[0];
            float dip = finP.Distance(end) + finP.Distance(old);
            foreach (Vector2Int item in list)
            {
                // Every candidate is marked visited, not only the chosen one, so later steps never
                // reconsider cells next to earlier points.
                closeMap[item] = true;
                float dis = item.Distance(end) + item.Distance(old);
                if (dis < dip)
                {
                    dip = dis;
                    finP = item;
                }
            }
            return finP;
        };

        int MaxTime = 20;
        for (int i = 0; i < MaxTime; i++)
        {
            Vector2Int next = getNext(start);
            // Returning curPoint means no candidate was left, which counts as failure; reaching
            // the 20th step (i == 19) without landing on end also fails.
            if (next == start || (i == MaxTime - 1 && next != end))
            {
                return null;
            }
            p.Enqueue(next);
            start = next;
            if (next == end)
            {
                break;
            }
        }

        return p;
    }

    private Vector3 getTouch()
    {
        return Input.touchCount > 0 ? (Vector3)Input.GetTouch(0).position : Input.mousePosition;
    }

    public void StartBattle()
    {
        this.ChangeMap(extendOfConfig.GetConfigById<PlanTable.Instance>(ServerData.CurMap()));
    }

    /// <summary>
    /// The map config is assigned first, so InstanceMapChange and the banner update happen before
    /// the old map root is destroyed. The old root is the parent of the ground tilemap. Both the
    /// ground and block tilemaps must be found again in the new prefab.
    /// </summary>
    public void ChangeMap(PlanTable.Instance cnf)
    {
        this.curMapCnf = cnf;
        if (this.curMapInstance != null)
        {
            UnityEngine.Object.Destroy(curMapInstance.transform.parent.gameObject);
        }

        var map = UnityEngine.Object.Instantiate(ResourcesLoader.Load<GameObject>("worldMap_p/map/" + curMapCnf.Tmap, null, true));
        map.transform.localScale = Vector3.one;
        this.curMapInstance = Utils.Find<Tilemap>(map, "ground");
        this.blockMapInstance = Utils.Find<Tilemap>(map, "block");
    }

    /// <summary>
    /// Called by the repeating task from Start. Each call handles at most one battle notification
    /// and one recover notification, so a burst of messages plays out over several runs.
    /// </summary>
    private void battleUpdate()
    {
        if (queueMsg.Count > 0)
        {
            this.ReadBattleDataNotify(queueMsg.Dequeue());
        }
        if (queueRecoverMsg.Count > 0)
        {
            RecoverNotify recoverNotify = queueRecoverMsg.Dequeue();
            for (int i = 0; i < recoverNotify.MsgList.Count; i++)
            {
                BattleRoleRecover battleRoleRecover = recoverNotify.MsgList[i];
                // Roles not in the map, for example already dead ones, are skipped without error.
                Game.Role role = this.RoleMap.GetValue(battleRoleRecover.Uid);
                if (role != null)
                {
                    role.TakeCure(battleRoleRecover.Hp, battleRoleRecover.CurHp);
                    role.AddMp(battleRoleRecover.Mp, battleRoleRecover.CurMp);
                    role.FlashRoleStateBar();
                }
            }
        }
    }

    /// <summary>
    /// Plays drop feedback for one death. With drop text enabled, unknown items are skipped, exp
    /// items show a text only for the local player and never fly, and other items show a found
    /// message for the local player. With drop text disabled, exp items are still skipped. Then, if
    /// drop effects are on, each item flies as an icon from the dead role toward its owner.
    /// </summary>
    private void DropFunc(bool self, List<Item> dropList, Vector3 startPoint, Vector3 endPoint)
    {
        if (!base.gameObject.activeInHierarchy)
        {
            return;
        }
        for (int i = 0; i < dropList.Count; i++)
        {
            Item item = dropList[i];
            if (OptionPage.dropTextEffect)
            {
                PlanTable.Item configById = extendOfConfig.GetConfigById<PlanTable.Item>(item.ItemId);
                if (configById == null)
                {
                    continue;
                }
                if (item.ItemId == ServerData.gameExpId)
                {
                    if (self)
                    {
                        this.dropText(string.Format("{0} 经验增加", item.Count));
                    }
                    continue;
                }
                if (self)
                {
                    this.dropText(configById.Name + ((item.Count > 1L) ? string.Format("* {0}", item.Count) : "") + "  被发现");
                }
            }
            else if (item.ItemId == ServerData.gameExpId)
            {
                continue;
            }
            if (!OptionPage.dropEffect)
            {
                continue;
            }
            Image img = this.getFlyImg().GetComponent<Image>();
            img.sprite = ResourcesLoader.LoadItemImg(item.ItemId);
            img.SetNativeSize();
            // startPoint is changed in place, so the offsets add up: the third item starts 0.3 to
            // 1.2 units away on each axis from the death point.
            startPoint.x += UnityEngine.Random.Range(0.1f, 0.4f);
            startPoint.y += UnityEngine.Random.Range(0.1f, 0.4f);
            img.transform.position = startPoint;
            Vector3[] pths = UtilsExtend.DrawCurve(startPoint, endPoint, 150);
            // The icon waits 0.5 s, follows the 150-point curve for 0.5 s, and then goes back to
            // the fly pool.
            img.transform.DOPath(pths, 0.5f, PathType.Linear, PathMode.Full3D, 10, null).SetDelay(0.5f).OnComplete(delegate
            {
                this.putInFlyPool(img.transform);
            });
        }
    }

    private Queue<UnityEngine.UI.Text> textPool;

    /// <summary>
    /// Shows a line in the drop log that fades after 5 s. Hidden labels are kept for reuse, with a
    /// limit: a label that finishes fading while more than 50 are already queued is destroyed. A
    /// reused label moves to the last sibling so it appears at the end of the layout.
    /// </summary>
    private void dropText(string text)
    {
        if (textPool == null)
        {
            textPool = new Queue<Text>();
        }
        UnityEngine.UI.Text node = null;
        if (textPool.Count > 0)
        {
            node = textPool.Dequeue();
            node.transform.SetAsLastSibling();
        }
        else
        {
            node = Object.Instantiate<UnityEngine.UI.Text>(this.dropTextPrefab, this.textLayOut);
        }
        node.text = text;
        node.color = new Color(0, 1, 0, 0.5f);
        node.gameObject.SetActive(true);
        node.DOFade(0.01f, 0.5f).SetDelay(5).OnComplete(() =>
        {
            if (textPool.Count > 50)
            {
                Destroy(node.gameObject);
                return;
            }
            node.gameObject.SetActive(false);
            textPool.Enqueue(node);
        });
    }

    private Game.Role bossBelongRole;

    /// <summary>
    /// Clears the mark on the previous owner before marking the new one, so at most one role
    /// carries the boss-owner mark. A uid not in the map only records the value.
    /// </summary>
    private void ChangeBossBelong(long uid)
    {
        if (bossBelongRole != null)
        {
            bossBelongRole.SetBossBelong(false);
        }
        this.bossBelong = uid;
        bossBelongRole = FindRoleInMap(uid);
        if (bossBelongRole != null)
        {
            bossBelongRole.SetBossBelong(true);
        }
    }

    /// <summary>
    /// Plays one battle notification in this order: boss owner, new roles, deaths, damage entries,
    /// then movement. Spawns come before damage so that attackers and targets in the same message
    /// can be found.
    /// </summary>
    private void ReadBattleDataNotify(BattleDataNotify data)
    {
        ChangeBossBelong(data.BossBelongRoleUid);

        if (data.RoleList.Count > 0)
        {
            this.AddBattleRole(data.RoleList);
        }
        if (data.DeadRoles.Count > 0)
        {
            this.BattleRoleDead(data.DeadRoles);
        }
        int count = data.ListOfDmg.Count;
        for (int i = 0; i < count; i++)
        {
            BattleSkillDmg dmg = data.ListOfDmg[i];
            Game.Role self = RoleMap.GetValue(dmg.Attacker);
            if (self == null)
            {
                continue;
            }
            // Buff damage entries only apply the buff and its deaths; no skill animation is played
            // for them.
            if (dmg.BuffDmg != null)
            {
                self.BuffEffect(dmg.BuffDmg);

                this.BattleRoleDead(dmg.BuffDmg.DeadRole);
                self.FlashRoleStateBar();

                continue;
            }
            PlanTable.Magic skill = extendOfConfig.GetConfigById<PlanTable.Magic>(dmg.UseSkill);
            if (skill == null)
            {
                // Unknown skill ids fall back to the skill config with id 1, so the visual steps
                // always have a config.
                skill = extendOfConfig.GetConfigById<PlanTable.Magic>(1);
            }
            self.FlashMaxHp(dmg.MaxHp);
            self.CostMp(dmg.CostMp, dmg.AttackerMp);
            self.FlashRoleStateBar();

            // Hits are applied only after the cast animation ends, or right away when it is
            // skipped. How each target is reached depends on the skill: no fly and no cast effect
            // means the attacker moves to the target first; a cast effect alone hits at once; a
            // fly effect sends a projectile before the hit.
            SkillCastEffect(skill, self.transform.localPosition, () =>
            {
                self.PlaySkillSound(dmg.UseSkill);
                Vector3 targetCenter = self.transform.localPosition;
                bool finded = false;
                for (int j = 0; j < dmg.TargetDmg.Count; j++)
                {
                    BattleDamage targetDmg = dmg.TargetDmg[j];
                    Game.Role target = RoleMap.GetValue(targetDmg.Uid);
                    if (target == null)
                    {
                        continue;
                    }
                    if (!finded)
                    {
                        finded = true;
                        // The range effect is centered on the first target still in the map, or on
                        // the attacker if none is found.
                        targetCenter = target.transform.localPosition;
                    }

                    if (string.IsNullOrEmpty(skill.FlyEffect))
                    {
                        if (string.IsNullOrEmpty(skill.Atfirst))
                        {
                            //直接近身 到对面
                            self.MoveToTarget(target, () =>
                            {
                                BattleRoleGetHit(skill, target, self, targetDmg);
                            });
                        }
                        else
                        {
                            BattleRoleGetHit(skill, target, self, targetDmg);
                        }
                    }
                    else
                    {
                        //飞出去
                        SkillFlyEffect(skill, self.transform.localPosition, target.transform.localPosition, () =>
                        {
                            BattleRoleGetHit(skill, target, self, targetDmg);
                        });
                    }
                }

                //释放范围
                SkillCastRangeEffect(skill, targetCenter);
            });
        }
        foreach (var item in data.RoleMoving)
        {
            Game.Role role = RoleMap.GetValue(item.Key);
            if (role == null)
            {
                continue;
            }
            role.MakeMoving(item.Value);

        }
    }

    /// <summary>
    /// A non-zero Cure always heals. With Cure 0, skills of EffectType 5 still go through TakeCure
    /// (with 0 and the current hp); all others deal damage. The bar refresh, buff effects and death
    /// handling follow in that order.
    /// </summary>
    private void BattleRoleGetHit(PlanTable.Magic skill, Game.Role target, Game.Role self, BattleDamage targetDmgVal)
    {
        this.SkillHitEffect(skill, target.transform.localPosition);
        if (targetDmgVal.Cure == 0)
        {
            if (skill.EffectType != 5)
            {
                target.TakeDmg(targetDmgVal.Dmg, targetDmgVal.Critical, targetDmgVal.HpCur);
            }
            else
            {
                target.TakeCure(targetDmgVal.Cure, targetDmgVal.HpCur);
            }
        }
        else
        {
            target.TakeCure(targetDmgVal.Cure, targetDmgVal.HpCur);
        }

        target.FlashRoleStateBar();
        target.BuffEffectPlay(targetDmgVal);
        self.BuffSelfEffect(targetDmgVal);
        this.BattleRoleDead(targetDmgVal.DeadRole);
    }

    /// <summary>
    /// For each death: exp is added once if the local player is in the share list; the local
    /// player's own death is handled; items go to the local player if they own the drop. If the
    /// dead role is still in the map, the drops fly from it to its owner, any auto-target on it is
    /// cleared, and it is removed from the map before Dead runs.
    /// </summary>
    private void BattleRoleDead(List<BattleRoleDead> deadRoles)
    {
        for (int i = 0; i < deadRoles.Count; i++)
        {
            BattleRoleDead deadRole = deadRoles[i];
            foreach (var item in deadRole.ShareUids)
            {
                if (item == ServerData.GetRoleUid())
                {
                    ServerData.AddExp(deadRole.ExpShare);
                    break;
                }
            }
            if (deadRole.RoleUid == ServerData.GetRoleUid())
            {
                // Dying outside a kind-1 map asks the server to enter the map that
                // ServerData.CurMap() reports. When that succeeds, the battle tab is selected,
                // that map is loaded, all roles are cleared and a tip is shown. Dying on a kind-1
                // map shows the 10-unit revive bar instead.
                if (curMapCnf.Kind != 1)
                {
                    SocketTcp net = LogicService.GetInstance().net;
                    var safeMap = extendOfConfig.GetConfigById<PlanTable.Instance>(ServerData.CurMap());
                    net.SendAndListen<ReqGameInstanceEnterMap, ResGameInstanceEnterMap>(MsgId.GameInstanceEnterMap, (ReqGameInstanceEnterMap req) =>
                    {
                        req.CnfMapId = safeMap.Id;
                    }, delegate (ResGameInstanceEnterMap res)
                    {
                        Utils.Find<UnityEngine.UI.Toggle>(UIManager.GetInstance().btnGroup, "battleBtn").isOn = true;
                        this.ChangeMap(safeMap);
                        ClearAllMon();
                        ExtentOfTips.Fly("野外地图死亡自动切换上次安全地图");
                    }, true);
                }
                else
                {
                    roleBarNode.Show(10, null, "复活中...");
                }
            }

            bool self = deadRole.Belong == ServerData.GetRoleUid();
            if (self)
            {
                ServerData.ReadItemChange(deadRole.ItemList);
            }
            Game.Role belongs = this.FindRoleInMap(deadRole.Belong);
            Game.Role target = this.FindRoleInMap(deadRole.RoleUid);
            if (target == null)
            {
                continue;
            }
            if (belongs != null)
            {
                this.DropFunc(self, deadRole.ItemList, target.transform.position, belongs.transform.position);
            }
            if (lastAutoUid == deadRole.RoleUid)
            {
                lastAutoUid = 0L;
                lastSelectRole = null;
            }
            this.RoleMap.Remove(deadRole.RoleUid);
            target.Dead(deadRole.RemoveDead);
        }
    }

    /// <summary>
    /// The first loop only records the local player's camp, so it is set before any role in the
    /// same batch is built or updated. Roles already known are updated and moved to their new cell
    /// instead of being created twice.
    /// </summary>
    public void AddBattleRole(List<SpawnRole> roles)
    {
        for (int i = 0; i < roles.Count; i++)
        {
            var role = roles[i];
            if (role.Uid == ServerData.GetRoleUid())
            {
                mainRoleCamp = role.CampType;
                break;
            }
        }
        for (int i = 0; i < roles.Count; i++)
        {
            var role = roles[i];
            if (role.Uid == ServerData.GetRoleUid())
            {
                roleBarNode?.gameObject.SetActive(false);
            }
            var old = RoleMap.GetValue(role.Uid);
            if (old != null)
            {
                old.InitHUD(role, this);
                old.transform.localPosition = this.GetPositionByXY(role.Location.X, role.Location.Y);
                continue;
            }
            this.RoleMap.Add(role.Uid, this.MakeBattleRole(role, firstEnter));
        }
        // Cleared after the first batch, so only later spawns of human roles show the teleport
        // effect.
        firstEnter = false;
    }

    ProgressBar roleBarNode;
    /// <summary>
    /// first is firstEnter from AddBattleRole; it keeps the teleport effect from playing for roles
    /// present on entry.
    /// </summary>
    private Game.Role MakeBattleRole(SpawnRole roleInfo, bool first)
    {
        Game.Role role = GetFromRolePool();
        role.transform.localPosition = GetPositionByXY(roleInfo.Location.X, roleInfo.Location.Y);
        role.InitHUD(roleInfo, this);
        if (!first && roleInfo.BattleKind.RoleKind == RoleKind.RoleTypeHuman)
        {
            this.SkillHitEffect("瞬息移动", role.transform.localPosition);
        }
        return role;
    }

    /// <summary>
    /// Effects are skipped when disabled in options, when muted, when the effect name is empty, or
    /// when they are more than 7 units from the local role in 2D. If the local role is missing, the
    /// distance check is not applied.
    /// </summary>
    public void SkillHitEffect(PlanTable.Magic skill, Vector3 target)
    {
        if (!OptionPage.skillEffect || skill == null || string.IsNullOrEmpty(skill.HitEffect) || mute)
        {
            return;
        }
        Game.Role main = FindRoleInMap(ServerData.GetRoleUid());
        if (main != null)
        {
            float dis = Vector2.Distance(target, main.transform.localPosition);
            if (dis > 7)
            {
                return;
            }
        }

        ResourcesLoader.LoadAtlas(skillSrcPath + skill.HitEffect, delegate (Sprite[] list)
        {
            var node = getEffectImg();
            node.localPosition = target;
            node.GetComponent<SrcAnimator>().SetClips(list, animationSpeed, true).setNativeSize(initScaleSize).OnComplete(() =>
            {
                putInEffectPool(node);
            }, true);
        }, true);
    }

    /// <summary>
    /// Same rules as the overload above, for an atlas named directly, such as the teleport effect.
    /// </summary>
    public void SkillHitEffect(string effectPath, Vector3 target)
    {
        if (!OptionPage.skillEffect || string.IsNullOrEmpty(effectPath) || mute)
        {
            return;
        }
        Game.Role main = FindRoleInMap(ServerData.GetRoleUid());
        if (main != null)
        {
            float dis = Vector2.Distance(target, main.transform.localPosition);
            if (dis > 7)
            {
                return;
            }
        }
        ResourcesLoader.LoadAtlas(skillSrcPath + effectPath, delegate (Sprite[] list)
        {
            var node = getEffectImg();
            node.localPosition = target;
            node.GetComponent<SrcAnimator>().SetClips(list, animationSpeed, true).setNativeSize(initScaleSize).OnComplete(() =>
            {
                putInEffectPool(node);
            }, true);
        }, true);
    }

    /// <summary>
    /// endAction is invoked on every path: right away when the effect is skipped or LoadAtlas
    /// returns null, otherwise when the animation completes. The damage flow in
    /// ReadBattleDataNotify depends on this to apply hits.
    /// </summary>
    public void SkillCastEffect(PlanTable.Magic skill, Vector3 castRole, Action endAction)
    {
        if (!OptionPage.skillEffect || skill == null || string.IsNullOrEmpty(skill.Atfirst) || mute)
        {
            endAction?.Invoke();
            return;
        }
        var main = FindRoleInMap(ServerData.GetRoleUid());
        if (main != null)
        {
            float dis = Vector2.Distance(castRole, main.transform.localPosition);
            if (dis > 7)
            {
                endAction?.Invoke();
                return;
            }
        }
        if (ResourcesLoader.LoadAtlas(skillSrcPath + skill.Atfirst, delegate (Sprite[] list)
        {
            var node = getEffectImg();
            node.localPosition = castRole;
            node.GetComponent<SrcAnimator>().SetClips(list, animationSpeed, true).setNativeSize(initScaleSize).OnComplete(() =>
            {
                putInEffectPool(node);
                endAction?.Invoke();
            }, true);
        }, true) == null)
        {
            endAction?.Invoke();
        }
    }

    /// <summary>
    /// Shows a looping buff animation that follows the role for time / 1000 seconds, for example
    /// 3000 gives 3 s. It has no distance or option check. If the role dies first, the wait tween
    /// is killed with complete set to true, which still runs OnComplete and returns the node to the
    /// pool.
    /// </summary>
    public void SkillBuffEffect(PlanTable.Buff buff, int time, Game.Role role)
    {
        if (buff == null || string.IsNullOrEmpty(buff.effectId) || mute)
        {
            return;
        }

        ResourcesLoader.LoadAtlas(skillSrcPath + buff.effectId, delegate (Sprite[] list)
        {
            var node = getEffectImg();
            node.GetComponent<SrcAnimator>().SetClips(list, animationSpeed / 2, true).setNativeSize(initScaleSize);
            var animation = Utils.WaitForSeconds(node.transform, time / 1000f).OnUpdate(() =>
            {
                node.localPosition = role.transform.localPosition;
            }).OnComplete(() =>
            {
                putInEffectPool(node);
            });
            role.deadInvoker.Add(() =>
            {
                animation?.Kill(true);
            });
        }, true);
    }

    /// <summary>
    /// Plays once at the given center under the same option, mute and 7-unit checks as
    /// SkillHitEffect.
    /// </summary>
    public void SkillCastRangeEffect(PlanTable.Magic skill, Vector3 center)
    {
        if (!OptionPage.skillEffect || skill == null || string.IsNullOrEmpty(skill.CastRangeEffect) || mute)
        {
            return;
        }

        Game.Role main = FindRoleInMap(ServerData.GetRoleUid());
        if (main != null)
        {
            float dis = Vector2.Distance(center, main.transform.localPosition);
            if (dis > 7)
            {
                return;
            }
        }

        ResourcesLoader.LoadAtlas(skillSrcPath + skill.CastRangeEffect, delegate (Sprite[] list)
        {
            var node = getEffectImg();
            node.localPosition = center;
            node.GetComponent<SrcAnimator>().SetClips(list, animationSpeed, true).setNativeSize(initScaleSize).OnComplete(() =>
            {
                putInEffectPool(node);
            }, true);
        }, true);
    }

    /// <summary>
    /// The projectile moves from start to end in 0.1 s while its frames play; the node is pooled
    /// and endAction runs when the move finishes. As with SkillCastEffect, skipped or failed loads
    /// call endAction at once so the hit still lands.
    /// </summary>
    public void SkillFlyEffect(PlanTable.Magic skill, Vector3 start, Vector3 end, Action endAction)
    {
        if (!OptionPage.skillEffect || skill == null || string.IsNullOrEmpty(skill.FlyEffect) || mute)
        {
            endAction?.Invoke();
            return;
        }
        Game.Role main = FindRoleInMap(ServerData.GetRoleUid());
        if (main != null)
        {
            float dis = Vector2.Distance(start, main.transform.localPosition);
            if (dis > 7)
            {
                endAction?.Invoke();
                return;
            }
        }

        if (ResourcesLoader.LoadAtlas(skillSrcPath + skill.FlyEffect, delegate (Sprite[] list)
        {
            var node = getEffectImg();
            node.localPosition = start;
            node.DOLocalMove(end, 0.1f).OnComplete(() =>
            {
                putInEffectPool(node);
                endAction?.Invoke();
            });
            node.GetComponent<SrcAnimator>().SetClips(list, animationSpeed, true).setNativeSize(initScaleSize);
        }, true) == null)
        {
            endAction?.Invoke();
        }
    }
}
