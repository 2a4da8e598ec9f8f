/*
 * Drives the head-up display of one role on the battle map: its frame image, name, guild line, HP
 * and MP bars, fashion animations, floating combat text and sounds. InitHUD must run first. It
 * resolves the child components once through initAll, stores the BattleInstance, then lets
 * InitBattleState fill everything from a SpawnRole. That SpawnRole stays referenced in
 * roleNetBean, and later calls such as TakeDmg, CostMp, TakeCure, MakeMoving and FlashMaxHp write
 * into it. For the local player's own role, TakeDmg and CostMp may also ask the server to use a
 * potion, each limited by a static cooldown shared by every instance. Dead hands the object back
 * to the manager's pool, runs the queued deadInvoker callbacks and detaches the role from the
 * manager.
 */
using System.Collections.Generic;
using DG.Tweening;
using LogicSer;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Game
{
    /// <summary>
    /// Instances go back to the manager's role pool in Dead, so InitHUD can run again on the same
    /// object; state left from an earlier role has to be reset or overwritten there.
    /// </summary>
    public class Role: MonoBehaviour
    {
        /// <summary>
        /// Owning battle instance, set in InitHUD. It supplies the map config, pools, audio,
        /// selection tracking and grid positions, and most methods dereference it without a null
        /// check.
        /// </summary>
        private BattleInstance manager;
        private Image hpBar; //血量图片
        private Image mpBar; //魔法图片
        private Image selfRoleImage; //角色图片
        private Image bgImage;
        private SrcAnimator wingImg;
        private SrcAnimator titleAnimation;
        private SrcAnimator airAnimation;
        private Text hpValText; //血量值
        private Text roleName;
        private Text guildName;
        private Outline nameOutLine;
        private Canvas roleCanvas;
        private Transform roleImgRootNode;
        /// <summary>
        /// Compared with ServerData.GetRoleUid() to tell whether this is the local player's role;
        /// Dead sets it to 0 after removing the role from the manager.
        /// </summary>
        private long battleRoleUid; //战斗中的角色id
        private bool load_;
        /// <summary>
        /// Color saved by SetBossBelong(true) and restored by SetBossBelong(false).
        /// </summary>
        private Color lastRoleColor;
        /// <summary>
        /// Shared spawn data for this role; the methods here write Hp, Mp, MaxHp, Location and
        /// BattleKind into this same object.
        /// </summary>
        public SpawnRole roleNetBean;
        //初始化界面
        private void initAll()
        {
            // Child lookups happen only on the first call, so a pooled object reuses the
            // references it already found.
            if (load_) return;
            
            load_ = true;
            // Paths are relative to this transform; renaming or moving a prefab child breaks the
            // matching lookup.
            roleImgRootNode = transform.Find("imgRoot");
            selfRoleImage = Utils.Find<Image>(transform,"imgRoot/roleFrame");
            bgImage = Utils.Find<Image>(transform, "imgRoot/bg");
            roleName = Utils.Find<Text>(transform, "roleName");
            // This outline is switched off for monsters and on for human roles.
            nameOutLine = roleName.GetComponent<Outline>();
            hpBar = Utils.Find<Image>(transform, "hp/bar");
            mpBar = Utils.Find<Image>(transform, "mp/bar");
            hpValText = Utils.Find<Text>(transform, "hp/Text");
            wingImg = Utils.Find<SrcAnimator>(transform, "wing");
            guildName = Utils.Find<Text>(transform, "guild");
            // The Canvas on this object receives the sortingOrder set by SetLayer.
            roleCanvas = GetComponent<Canvas>();
            titleAnimation = Utils.Find<SrcAnimator>(transform, "Title");
            airAnimation = Utils.Find<SrcAnimator>(transform, "Air");
        }

        /// <summary>
        /// 选中角色
        /// </summary>
        public void SetSelect(bool set)
        {
            // lastColor is updated together with the visible color, so the hit flash in TakeDmg
            // reverts to green while the role is selected and to white otherwise.
            if (set)
            {
                selfRoleImage.color = Color.green;
                lastColor = selfRoleImage.color;
            }
            else
            {
                selfRoleImage.color = Color.white;
                lastColor = Color.white;
            }
        }

        /// <summary>
        /// 强制锁定角色
        /// </summary>
        public void SetBossBelong(bool set)
        {
            // Saves the current color before tinting magenta, and false restores it. lastColor is
            // left unchanged, so a hit flash in TakeDmg ends on lastColor rather than on magenta.
            if (set)
            {
                lastRoleColor = selfRoleImage.color;
                selfRoleImage.color = Color.magenta;
            }
            else
            {
                selfRoleImage.color = lastRoleColor;
            }
        }

        /// <summary>
        /// Changes only the alpha of the frame and background and keeps their RGB. lastColor gets
        /// the same alpha, so the color restored after a hit flash keeps the fade.
        /// </summary>
        public void SetAlpha(float a)
        {
            Color c = selfRoleImage.color;
            c.a = a;
            selfRoleImage.color = c;
            //不闪烁 角色原色
            lastColor.a = a;
            c = bgImage.color;
            c.a = a;
            bgImage.color = c;
        }

        private void SetLayer()
        {
            if (roleNetBean != null)
            {
                // Draw order follows the grid diagonal: a role at (3,4) gets 7 and is drawn over
                // one at (2,2) with 4. This runs at the end of InitBattleState and after each
                // MakeMoving.
                roleCanvas.sortingOrder = roleNetBean.Location.X + roleNetBean.Location.Y;
            }
        }

        //设置角色信息
        private void InitBattleState(SpawnRole role)
        {
            // A null role leaves the HUD exactly as it was.
            if (role == null) return;
            // Both stored colors are reset so that a pooled object does not carry the previous
            // role's selection or boss tint.
            lastColor = Color.white;
            lastRoleColor = Color.white;
            battleRoleUid = role.Uid;
            // The local player's bars sit at y 80; every other role's bars sit at y 66.
            if (battleRoleUid == ServerData.GetRoleUid())
            {
                hpBar.transform.parent.localPosition = mainRoleHpPosition;
            }
            else
            {
                hpBar.transform.parent.localPosition = otherRoleHpPosition;
            }
            roleNetBean = role;
            var info = role.BattleKind;
            // EventCancel on the transform runs before the optional OnEvent registration below,
            // which happens only when the condition that follows holds.
            transform.EventCancel();
            // Clickable when the map Kind is not 1 and the role is not the local player, or on any
            // map when it is a monster without a summoner name. For example, another player on a
            // Kind 1 map gets no handler, while an unsummoned monster there does.
            if ((manager.curMapCnf.Kind != 1 &&
                role.Uid != ServerData.GetRoleUid()) ||
                (role.BattleKind.RoleKind == RoleKind.RoleTypeMonster && string.IsNullOrEmpty(role.BattleKind.SummonPersonName)))
            {
                transform.OnEvent(EventTriggerType.PointerClick,
                    (_) =>
                    {
                        // Selection goes straight to the server when the map's PkDrop is 0 or the
                        // target is a monster; a human target on a map with non-zero PkDrop first
                        // needs a confirmation dialog.
                        if (manager.curMapCnf.PkDrop == 0 || role.BattleKind.RoleKind == RoleKind.RoleTypeMonster)
                        {
                            LogicService.GetInstance().net.SendAndListen(MsgId.SelectTarget,
                                (ReqSelectTarget req) =>
                                {
                                    req.TargetUid = role.Uid;
                                },
                                (ResSelectTarget res) =>
                                {
                                    // Once the server replies, the previous selection loses its
                                    // green tint, this role takes it, and the manager records this
                                    // role as the new lastSelectRole.
                                    manager.lastSelectRole?.SetSelect(false);
                                    SetSelect(true);
                                    manager.lastSelectRole = this;
                                    ExtentOfTips.Fly("目标选取成功");
                                });
                            return;
                        }
                        // The confirmation names info.RoleName. If it is accepted, the same
                        // SelectTarget request and reply handling as above follow.
                        ExtentOfTips.Confirm($"是否选择{info.RoleName}为强制目标？",
                            ()=>
                            {
                                LogicService.GetInstance().net.SendAndListen(MsgId.SelectTarget,
                                (ReqSelectTarget req) =>
                                {
                                    req.TargetUid = role.Uid;
                                },
                                (ResSelectTarget res) =>
                                {
                                    manager.lastSelectRole?.SetSelect(false);
                                    SetSelect(true);
                                    manager.lastSelectRole = this;
                                    ExtentOfTips.Fly("目标选取成功");
                                });
                            });
                    });
            }
            if (info.RoleKind == RoleKind.RoleTypeMonster)
            {
                // Cleared first so that a monster without config, or without a summoner, shows no
                // guild line carried over from a pooled role.
                guildName.text = "";
                PlanTable.Monster config = extendOfConfig.GetConfigById<PlanTable.Monster>(info.MonId);
                if (config != null)
                {
                    // Monsters hide the name outline and background and take their frame sprite
                    // from the config's Image.
                    nameOutLine.enabled = false;
                    bgImage.enabled = false;
                    selfRoleImage.sprite = ResourcesLoader.GetRoleFrameImage(config.Image);
                    // MonLevel values 0 to 4 choose the name color. Any other value leaves the
                    // text color as it was, which may come from a previous pooled role.
                    switch (config.MonLevel)
                    {
                        case 0:
                            //普通
                            roleName.color = normalColor;
                            break;
                        case 1:
                            //特殊
                            roleName.color = specialColor;
                            break;
                        case 2:
                            //精英
                            roleName.color = eliteColor;
                            break;
                        case 3:
                            //BOSS
                            roleName.color = bossColor;
                            break;
                        case 4:
                            //世界BOSS
                            roleName.color = worldBoss;
                            break;
                    }
                    // The sound loads asynchronously and plays in the callback through PlaySound.
                    if (!string.IsNullOrEmpty(config.MoSound))
                    {
                        ResourcesLoader.GetSound("mon/" + config.MoSound,
                        (clip) =>
                        {
                            PlaySound(clip);
                        });
                    }
                    SetRoleName(config.Name.replaceAllDigt());
                    // The summoner name goes on the guild line in green; a null result from
                    // ColorText becomes an empty string.
                    guildName.text = !string.IsNullOrEmpty(info.SummonPersonName) ? info.SummonPersonName.ColorText("green")??"" : "";
                }
                else
                {
                    // A missing monster config only sets a placeholder name; frame sprite, outline
                    // and name color are left untouched.
                    SetRoleName("未知怪物");
                }
            }
            // Runs for every role kind. For monsters it only hides the MP bar and the fashion
            // layers, because the human branch is skipped.
            FlashRoleKind(role.BattleKind);
            FlashRoleStateBar();
            LookAtMainRole();
            SetLayer();
        }

        //刷新角色称号、行会
        public void FlashRoleKind(RoleBaseInfo info)
        {
            // The info is written into roleNetBean before anything else, so roleNetBean must
            // already be set; InitBattleState assigns it before calling here.
            roleNetBean.BattleKind = info;
            // All optional layers start hidden, and only the human branch below turns on the ones
            // its fashion items need.
            mpBar.transform.parent.gameObject.SetActive(false);
            titleAnimation.gameObject.SetActive(false);
            wingImg.gameObject.SetActive(false);
            airAnimation.gameObject.SetActive(false);
            if (info.RoleKind == RoleKind.RoleTypeHuman)
            {
                //修改显示样式
                nameOutLine.enabled = true;
                bgImage.enabled = true;
                guildName.text = info.GuildName;
                selfRoleImage.sprite = ResourcesLoader.GetRoleFrameImage("p0");
                bgImage.sprite = ResourcesLoader.GetRoleFrameImage("玩家自身");
                // Each fashion id is looked up by config. Type1 1 replaces the frame sprite, 2
                // shows the air animation, 3 the wing and 4 the title. A later item of the same
                // type overrides an earlier one, and other types are ignored.
                int count = info.FashionArray.Count;
                for (int i = 0; i < count; i++)
                {
                    PlanTable.Exterior config = extendOfConfig.GetConfigById<PlanTable.Exterior>(info.FashionArray[i]);
                    switch (config.Type1)
                    {
                        case 1:
                            selfRoleImage.sprite = ResourcesLoader.GetRoleFrameImage(config.Effects);
                            break;
                        case 2:
                            airAnimation.gameObject.SetActive(true); 
                            airAnimation.SetClips(ResourcesLoader.LoadAtlas("common_p/air/"+config.Effects), 10, true).setNativeSize(1);
                            break;
                        case 3:
                            wingImg.gameObject.SetActive(true);
                            wingImg.SetClips(ResourcesLoader.LoadAtlas("common_p/wing/" + config.Effects), 10, true).setNativeSize(1);
                            break;
                        case 4:
                            titleAnimation.gameObject.SetActive(true);
                            titleAnimation.SetClips(ResourcesLoader.LoadAtlas("common_p/title/" + config.Effects), 10, true).setNativeSize(1);
                            break;
                    }
                }
                // For other players, the guild color and background depend on whether the local
                // account has a non-null GuildName and the same GuildId: green for the same guild,
                // yellow otherwise.
                if (roleNetBean.Uid != ServerData.GetRoleUid())
                {
                    var account = ServerData.GetRoleData();
                    if (account.GuildName != null && account.GuildId == info.GuildId)
                    {
                        guildName.color = Color.green;
                        bgImage.sprite = ResourcesLoader.GetRoleFrameImage("同行会玩家 - 10");
                    }
                    else
                    {
                        guildName.color = Color.yellow;
                        bgImage.sprite = ResourcesLoader.GetRoleFrameImage("危险玩家");
                    }
                }
                else//自身角色
                {
                    // Only the local player's own role shows the MP bar.
                    mpBar.transform.parent.gameObject.SetActive(true);
                }
                //设置名称颜色
                if (info.CloneRole)
                {
                    SetRoleName(roleNetBean.BattleKind.Belong + "\n分身");
                }
                else
                {
                    if (string.IsNullOrEmpty(info.Belong))
                        SetRoleName(info.RoleName.ColorText(info.Red ? "red" : "black")??"");
                    else
                    {
                        SetRoleName(info.RoleName.ColorText(info.Red ? "red" : "black") + "\n" + info.Belong.ColorText("green"));
                    }
                }
            }
        }

        /// <summary>
        /// 角色接受回城卷的死亡
        /// </summary>
        public void Dead(bool isDead)
        {
            // true tints the frame red over 0.1 s, moves the role to outSidePosition, and after
            // 2000 ms resets the color and pools the object. false plays the teleport sound and
            // effect for humans and pools the object at once.
            if (isDead)
            {
                selfRoleImage.DOColor(Color.red, 0.1f).OnComplete(() =>
                {
                    transform.localPosition = outSidePosition;
                    UIManager.NewTask(2000, ()=>
                    {
                        selfRoleImage.color = Color.white;
                        manager.PutInRolePool(this);
                    });
                });
                if (roleNetBean != null && roleNetBean.BattleKind.RoleKind == RoleKind.RoleTypeHuman)
                    ResourcesLoader.GetSound("杀别人", (clip) => { PlaySound(clip); });
            }
            else
            {
                if (roleNetBean != null && roleNetBean.BattleKind.RoleKind == RoleKind.RoleTypeHuman)
                {
                    PlaySound(ResourcesLoader.GetSound("传送地图"));
                    manager.SkillHitEffect("瞬息移动", transform.localPosition);
                }
                manager.PutInRolePool(this);
            }
            // Callbacks queued in deadInvoker run once on both paths and are then cleared; null
            // entries are skipped.
            foreach (var action in deadInvoker)
            {
                action?.Invoke();
            }
            deadInvoker.Clear();
            // The cleanup below needs spawn data. It drops the manager's selection if it points
            // here, removes the role by uid, and zeroes the uid so that RoleUid and LookAtMainRole
            // no longer match the local player.
            if (roleNetBean == null) { return; }
            if (manager.lastSelectRole == this)
            {
                manager.lastSelectRole = null;
            }
            manager.RemoveBattleByUid(battleRoleUid);
            battleRoleUid = 0;
        }

        //看着玩家本身
        public void LookAtMainRole()
        {
            // Only the local player's role moves the camera. z is forced to -3 so the camera stays
            // in front of the map, and DOKill stops an earlier camera tween so the moves do not
            // stack.
            if (battleRoleUid == ServerData.GetRoleUid())
            {
                var position = transform.position;
                position.z = -3f;
                var cameraTransform = Camera.main.transform;
                cameraTransform.DOKill();
                cameraTransform.DOMove(position, 1f);
            }
        }

        //返回角色的UID
        public long RoleUid() { return battleRoleUid; }

        //返回角色行会ID
        public int RoleGuild()
        {
            // Without spawn data the guild id reads as 0.
            if (roleNetBean == null) return 0;
            return roleNetBean.BattleKind.GuildId;
        }

        //展示游戏角色 血量魔法
        public void ShowState(int hp, int hpMax, int mp, int mpMax)
        { 
            // The fill is the HP ratio: 30 of 120 gives 0.25, shown as "30/120".
            var fieldHp = (float)hp / hpMax;
            hpValText.text = $"{hp}/{hpMax}";
            hpBar.fillAmount = fieldHp; 
            // MP is drawn only while the bar is active in the hierarchy and mpMax is positive.
            // FlashRoleKind hides that bar for every role except the local player's.
            if (mpBar.gameObject.activeInHierarchy && mpMax > 0)
            {
                mpBar.transform.parent.gameObject.SetActive(true);
                var fieldMp = (float)mp / mpMax;
                mpBar.fillAmount = fieldMp;
            }
        }

        public void SetRoleName(string roleName)
        {
            this.roleName.text = roleName;
        }

        /// <summary>
        /// initAll has to come first because InitBattleState uses the components it finds, and
        /// manager has to be set before InitBattleState reads the map config.
        /// </summary>
        public void InitHUD(SpawnRole role, BattleInstance m)
        {
            initAll();
            manager = m;
            InitBattleState(role);
        }
        //刷新血量
        public void FlashRoleStateBar()
        {
            if (roleNetBean != null)
            {
                //野外BOSS另类计算方式 缩放100
                if (manager != null && manager.curMapCnf != null && manager.curMapCnf.Kind == 4)
                {
                    var mp = 0;
                    var hp = 0;
                    if (roleNetBean.MaxHp != 0)
                    {
                        hp = (roleNetBean.Hp * 100) / roleNetBean.MaxHp;
                    }
                    if (roleNetBean.MaxMp != 0)
                    {
                        mp = (roleNetBean.Mp * 100) / roleNetBean.MaxMp;
                    }
                    ShowState(hp, 100, mp, 100);
                }
                else
                {
                    ShowState(roleNetBean.Hp, roleNetBean.MaxHp, roleNetBean.Mp, roleNetBean.MaxMp);
                }
            }
            else
            {
                return;
            }
            // The local player's top bar always receives the raw, unscaled values.
            if (roleNetBean.Uid == ServerData.GetRoleUid())
            {
                UIManager.GetUI<TopUI>(UIManager.UIType.TopUI).SetHpMp(roleNetBean.Hp, roleNetBean.MaxHp, roleNetBean.Mp, roleNetBean.MaxMp);
            }
        }

        //刷新最大血量
        public void FlashMaxHp(int maxHp)
        {
            // Only stores the new maximum; the bar shows it after the next FlashRoleStateBar.
            if (roleNetBean == null) return;
            roleNetBean.MaxHp = maxHp;
        }
        /// <summary>
        /// Static, so the MP potion cooldown is shared by all Role instances.
        /// </summary>
        private static float lastMpDrugTime = 0;

        /// <summary>
        /// 技能消耗
        /// </summary>
        public void CostMp(int mp, int curmp) 
        {
            if (roleNetBean != null)
            {
                roleNetBean.Mp = curmp;
                //主Id不一致退出
                if (ServerData.GetRoleUid() != roleNetBean.Uid) return;

                // An MP potion is requested when the ratio falls below OptionPage.mpAutoVal and at
                // least timeGap seconds have passed. For example, 150 of 1000 gives 0.15, which
                // triggers with a threshold of 0.2. The first drug whose Ac2 is positive and whose
                // Shape is 0 is used.
                if (roleNetBean.Mp / (float)roleNetBean.MaxMp < OptionPage.mpAutoVal && Time.realtimeSinceStartup - lastMpDrugTime >= timeGap)
                {
                    List<Item> drugs = ServerData.GetItemListByItemType(EquipType.ItemTypeDRUG);
                    if (drugs != null && drugs.Count > 0)
                    {
                        for (var i = 0; i < drugs.Count; i++)
                        {
                            //药品
                            var drug = drugs[i];
                            var item = extendOfConfig.GetConfigById<PlanTable.Item>(drug.ItemId);
                            //Ac2增加蓝
                            if (item.Ac2 > 0 && item.Shape == 0)
                            {
                                // The timestamp is taken when the request is sent, not when the
                                // reply arrives, so another request waits the full gap whatever
                                // the outcome.
                                lastMpDrugTime = Time.realtimeSinceStartup;
                                LogicService.GetInstance().net.SendAndListen(MsgId.BattleQuickDrug,
                                    (ReqBattleQuickDrug req) =>
                                    {
                                        req.ItemUid = drug.ItemUUID;
                                    },
                                    (ResBattleQuickDrug res) =>
                                    {
                                        ResourcesLoader.GetSound("喝药", (clip) => { PlaySound(clip); });
                                    });
                                break;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Cooldown in seconds, shared by the HP and MP potion checks.
        /// </summary>
        private static int timeGap = 10;
        /// <summary>
        /// 角色受击掉血
        /// </summary>
        public void TakeDmg(int dmg, bool critical, int curHp)
        {
            // Blends toward the half-transparent red over 0.1 s, then sets lastColor back, which
            // keeps the selection tint and the alpha set by SetAlpha.
            selfRoleImage.DOBlendableColor(DmgColor, 0.1f).OnComplete(()=> { selfRoleImage.color = lastColor; });
            // Roles that are monsters, or that have no spawn data, play the config's hurt sound
            // when a monster config is found.
            if (roleNetBean == null || (roleNetBean != null && roleNetBean.BattleKind.RoleKind == RoleKind.RoleTypeMonster))
            {
                PlanTable.Monster config = roleNetBean == null ? null : extendOfConfig.GetConfigById<PlanTable.Monster>(roleNetBean.BattleKind.MonId);
                if (config != null)
                {
                    ResourcesLoader.GetSound("mon/" + config.DcSound, (clip) =>
                    {
                        PlaySound(clip);
                    });
                }   
            }
            DmgTextFloat(dmg, critical);
            if (roleNetBean != null)
            {
                roleNetBean.Hp = curHp;
                if (ServerData.GetRoleUid() != roleNetBean.Uid)
                    return;
                //吃药
                if (roleNetBean.Hp / (float)roleNetBean.MaxHp < OptionPage.hpAutoVal && Time.realtimeSinceStartup - lastHpDrugTime >= timeGap)
                {
                    List<Item> drugs = ServerData.GetItemListByItemType(EquipType.ItemTypeDRUG);
                    if (drugs != null && drugs.Count > 0)
                    {
                        for (var i = 0; i < drugs.Count; i++)
                        {
                            //药品
                            var drug = drugs[i];
                            var item = extendOfConfig.GetConfigById<PlanTable.Item>(drug.ItemId);
                            //AC增加血  
                            if (item.Ac > 0 && item.Shape == 0)
                            {
                                lastHpDrugTime = Time.realtimeSinceStartup;
                                LogicService.GetInstance().net.SendAndListen(MsgId.BattleQuickDrug, (ReqBattleQuickDrug req) =>
                                {
                                    req.ItemUid = drug.ItemUUID;
                                }, (ResBattleQuickDrug res) =>
                                {
                                    ResourcesLoader.GetSound("喝药", (clip) => { PlaySound(clip); });
                                }); 
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The tween takes 0.3 s, but Location and the sort order change immediately. The camera
        /// follow and endAction run only when the tween completes.
        /// </summary>
        public void MakeMoving(Position position, System.Action endAction= null)
        {
            Vector3 moveTo = manager.GetPositionByXY(position.X, position.Y);
            transform.DOLocalMove(moveTo, 0.3f).SetEase(Ease.InOutExpo)
                .OnComplete(() => 
                { 
                    LookAtMainRole(); 
                    endAction?.Invoke(); 
                });
            roleNetBean.Location = position;
            SetLayer();
        }

        public void MoveToTarget(Role target,System.Action afterCall)
        {
            var startPos = manager.GetPositionByXY(roleNetBean.Location.X, roleNetBean.Location.Y);
            var direction = target.transform.localPosition;
            // Moves only the image root 10 units toward the target. The direction runs from this
            // role's grid position to the target's local position, and the root then returns to
            // Vector3.one in 0.05 s before afterCall, which must not be null.
            var targetPos = roleImgRootNode.localPosition + (direction - startPos).normalized * 10;
            roleImgRootNode.DOLocalMove(targetPos, 0.1f).SetEase(Ease.Linear).OnComplete(()=> 
            {
                roleImgRootNode.DOLocalMove(Vector3.one, 0.05f);
                afterCall.Invoke();
            });
        }

        private void PlaySound(AudioClip clip)
        {
            // Skipped while the manager is inactive in the hierarchy. Otherwise the clip goes to
            // the manager's audio source at volume 0.3.
            if (!manager.gameObject.activeInHierarchy)
                return;
            var audio = manager.GetAudioSource();
            audio.clip = clip;
            audio.volume = 0.3f;
            audio.Play();
        }

        //角色恢复
        public void TakeCure(int cure, int curHp)
        {
            // A cure of 0 shows no text, but the HP is still stored; the bar is not redrawn here.
            if (cure != 0)
                FlyText("+" + cure, Color.green);
            if (roleNetBean != null)
            {
                roleNetBean.Hp = curHp; 
            }
        }
        //无需显示的血魔恢复
        public void FlashRoleState(int hp, int mp)
        {
            // Stores HP and MP without floating text or a bar redraw.
            if (roleNetBean != null)
            {
                roleNetBean.Mp = mp;
                roleNetBean.Hp = hp;
            }
        }

        public void AddMp(int mp, int curmp)
        {
            if (roleNetBean != null)
            {
                roleNetBean.Mp = curmp;
            }
            // Mp is stored before the zero check, so a zero gain still updates the value without
            // showing text.
            if (mp == 0)
                return;
            FlyText("+" + mp, Color.blue);
        }

        private static float lastHpDrugTime = 0;

        public static bool skilleffect = false;
        //角色释技能声音
        public void PlaySkillSound(int skillId)
        {
            if (!gameObject.activeInHierarchy)
                return;
            var skill = extendOfConfig.GetConfigById<PlanTable.Magic>(skillId);
            if (skill == null)
                return;
            // SkillType 3 is the normal attack. Other types play their configured sound when the
            // name is not empty.
            if (skill.SkillType != 3)
            {
                if (skill.Sound != "")
                {
                    ResourcesLoader.GetSound("skill/" + skill.Sound, (clip) =>
                    {
                        PlaySound(clip);
                    });
                }
            }
            else
            {
                //普通攻击
                if (roleNetBean == null || (roleNetBean != null && roleNetBean.BattleKind.RoleKind == RoleKind.RoleTypeMonster))
                {
                    // Monsters use their config's AtkSound; without spawn data or config a fixed
                    // default clip plays. Human roles use a separate fixed clip.
                    PlanTable.Monster config = roleNetBean == null ? null : extendOfConfig.GetConfigById<PlanTable.Monster>(roleNetBean.BattleKind.MonId);
                    if (config == null)
                    {
                        ResourcesLoader.GetSound("skill/12011", (clip) => { PlaySound(clip); });
                        return;
                    }
                    ResourcesLoader.GetSound("mon/" + config.AtkSound, (clip) =>{ PlaySound(clip);});
                }
                else
                {
                    ResourcesLoader.GetSound("skill/普攻", (clip) => { PlaySound(clip); });
                }
            }
        }

        private void DmgTextFloat(int dmg, bool critical)
        {
            // 0 shows gray MISS, a critical hit shows yellow text with a prefix, and other damage
            // shows red "-dmg".
            if (dmg == 0)
            { 
                FlyText("MISS", Color.gray);
            }
            else
            {
                if (critical)
                    FlyText($"暴击 -{dmg}", Color.yellow);
                else
                    FlyText($"-{dmg}", Color.red);
            }
        }
        //角色受到BUFF影响
        public void BuffEffect(BattleDamage dmg)
        {
            // Each buff flies its own cyan text, an empty string when DmgPer is 0. The HP is then
            // set from dmg.HpCur.
            foreach (var b in dmg.EffectBuff)
            {
                var line = (b.DmgPer != 0 ? "-" + b.DmgPer : "");
                FlyText(line, Color.cyan);
            }
            if (roleNetBean != null)
                roleNetBean.Hp = dmg.HpCur;
        }

        /// <summary>
        /// Plays the target-side buffs from EffectBuff, each passed to the manager with its
        /// duration b.Long.
        /// </summary>
        public void BuffEffectPlay(BattleDamage dmg)
        {
            foreach (var b in dmg.EffectBuff)
            {
                var buff = extendOfConfig.GetConfigById<PlanTable.Buff>(b.Id);
                manager.SkillBuffEffect(buff, b.Long, this);
            }
        }

        /// <summary>
        /// The same as BuffEffectPlay, but for the caster's own buffs in SelfBuff.
        /// </summary>
        public void BuffSelfEffect(BattleDamage dmg)
        {
            foreach (var b in dmg.SelfBuff)
            {
                var buff = extendOfConfig.GetConfigById<PlanTable.Buff>(b.Id);
                manager.SkillBuffEffect(buff, b.Long, this);
            }
        }

        /// <summary>
        /// Other code adds actions here; Dead runs them once and then empties the list.
        /// </summary>
        public List<System.Action> deadInvoker = new List<System.Action>();
        //召唤效果
        public void Summon(Role target, int skillId)
        {
            var skill = extendOfConfig.GetConfigById<PlanTable.Magic>(skillId);
            // Skill id 1 shows no floating name.
            if (skill.Id != 1)
                FlyText(skill.MagName, Color.green);
            System.Action summon = () =>
            {
                if (target == null) return;
                // HitEffect has the form "pool key#scale"; when a second part exists it scales the
                // effect, for example "#1.5" gives 1.5 on each axis. The effect returns to
                // NodePool after its particle play time in milliseconds.
                string[] hiteffect = skill.HitEffect.Split('#');
                var effect = NodePool.Get(hiteffect[0]);
                if (hiteffect.Length == 2)
                {
                    effect.localScale = Vector3.one * float.Parse(hiteffect[1]);
                }
                effect.position = target.transform.position;
                UIManager.NewTask(UtilsExtend.GetParticleSystemPlayLongMills(effect), ()=> {  NodePool.Put(effect);  });
            };
            summon();
        }

        /// <summary>
        /// Color a hit flash reverts to; SetSelect sets it and SetAlpha changes its alpha.
        /// </summary>
        private Color lastColor = Color.white; 
        //飘血文字
        public void FlyText(string line, Color color)
        {
            // Nothing shows when the option is off or the manager is muted, or when the local
            // player's role is found more than 7 local units away.
            if (!OptionPage.dmgTextEffect || manager.mute)
                return;
            var main = manager.FindRoleInMap(ServerData.GetRoleUid());
            if(main != null)
                if(Vector2.Distance(transform.localPosition, main.transform.localPosition) > 7)
                    return;
            var text = manager.GetHitText();
            text.text = line;
            text.color = color;
            // The text starts 0.1 above the role and drifts to +0.5 y and +0.2 x over 0.8 s. Its
            // scale punch takes 0.48 s and is followed by a 0.32 s fade, and the text goes back to
            // the manager's pool when the move ends.
            var position = transform.localPosition;
            position.y += 0.1f;
            text.transform.localPosition = position;
            position.y += 0.4f;
            position.x += 0.2f;
            float during = 0.8f;
            text.transform.DOPunchScale(textPunchScale, during * 0.6f, 10, 1).OnComplete(() =>
            {
                text.DOFade(0.001f, 0.4f * during);
            });
            text.transform.DOLocalMove(position, during).OnComplete(() =>
            {
                manager.PutHitText(text);
            });
        }

        
        
        /// <summary>
        /// Name colors for monster levels 0 to 4, chosen in InitBattleState.
        /// </summary>
        private static Color normalColor = "999999".HexToColor();
        private static Color specialColor = "00a0e9".HexToColor();
        private static Color eliteColor = "FFFFFF".HexToColor();
        private static Color bossColor = "e2db65".HexToColor();
        private static Color worldBoss = "e4ff00".HexToColor();
        /// <summary>
        /// Half-transparent red used for the hit flash.
        /// </summary>
        private static Color DmgColor = new Color(1,0,0, .5f);
        private static Vector2 mainRoleHpPosition = new Vector2(0,80);
        private static Vector2 otherRoleHpPosition = new Vector2(0,66);
        /// <summary>
        /// Far-off position that hides a dead role during the 2000 ms before it is pooled.
        /// </summary>
        private static Vector3 outSidePosition = Vector3.one * 999999;
        private static Vector3 dmgPunchScale = Vector3.one * 0.002f;
        private static Vector3 scaleInit = Vector3.one * 0.01f;
        private static Vector3 textPunchScale = Vector3.one * 0.012f;
    }
}
