/*
 * Numeric message identifiers for the game-logic server, plus small enums for trade categories,
 * skill slots, role kinds and lottery picks. Most ids run from 2000 to 2082, those named as
 * notifications run from 3001 to 3025, and mail ids use 600–603 and 1699. An incoming integer maps
 * back to a MsgId by a plain cast.
 */
namespace LogicSer
{
    public enum MsgId
    {
        /// <summary>
        /// All is 0, which is also default(MsgId), so an unset id reads as All.
        /// </summary>
        All = 0,
        /// <summary>
        /// Values 2000–2004 here also name LoginSer.MsgId members such as LoginToSer, so a number
        /// alone does not say which enum it belongs to.
        /// </summary>
        Login = 2000,
        CreateNewRole = 2001,
        EnterGame = 2002,
        MoveStick = 2003,
        UsedItem = 2004,
        EquipItem = 2005,
        ShopData = 2006,
        BuyShopItem = 2007,
        ChangeFashionWearing = 2008,
        OpenSkillPanel = 2009,
        SetSkillOnPos = 2010,
        SwitchSkillPosIndex = 2011,
        RanKList = 2012,
        CdKeyReward = 2013,
        TakeItemFormStorage = 2014,
        InsertItemToStorage = 2015,
        GetStorageData = 2016,
        StrengthEquipSlot = 2017,
        LotteryPick = 2018,
        LevelUpSkill = 2019,
        AlterGuildBulletin = 2020,
        SendGameLineNotice = 2021,
        EnterWorldBattle = 2022,
        BuyWorldBattleShop = 2023,
        InputCheckLineString = 2024,
        TujianData = 2025,
        TujianRewardTake = 2026,
        AchievementData = 2027,
        TakeAchievementReward = 2028,
        SendRedProfit = 2029,
        TakeRedProfit = 2030,
        GuildPage = 2031,      //公会页面
        GuildReward = 2032,      //公会奖励领取
        GuildRequest = 2033,      //公会申请
        GuildRequestOption = 2034,    //处理申请
        GuildDelPerson = 2035,      //踢出公会
        GuildBoss = 2036,     //进入BOSS战
        GuildCreateGuild = 2037,  //创建公会
        GuildSetOfficer = 2038,  //设置管理员
        GuildList = 2039,        //公会列表
        GuildLeaveGuild = 2040,    //离开公会
        GuildTouxiShaBaKe = 2041, //投稀沙巴克
        GuildSetEnterMinLevel = 2042, //设置公会加入等级
        GuildJoinGongCheng = 2043,   //加入攻城战
        GuildLookGongCheng = 2044,   //观看公会战
        EquipCombine = 2045,     //装备融合
        EquipCombineAll = 2046,   //一键融合
        PerDayBuyList = 2047,   //限购
        ReChargeTake = 2048,   //充值领取
        SpecialCombine = 2049,  //装备特化
        SelectTarget = 2050,  //选择攻击目标
        TransportSelfData = 2051,  //请求运镖数据
        HeroExpLvUp = 2052,        //战宠
        HeroUnlock = 2053,       //解锁战宠
        HeroSkillList = 2054,      //战宠技能列表
        HeroSkillSetState = 2055,    //战宠技能设置技激活与否
        HeroSkillDel = 2056,      //战宠技能删除
        AlterName = 2057,       //修改名字
        ChargeToken = 2058,     //王城礼包
        AutoGameOption = 2059,    //挂机参数
        OfflineReward = 2060,     //离线收益奖励
        DailyTaskList = 2061,      //请求每日任务列表
        TakeDailyTaskReward = 2062, //领取每日任务奖励
        InstanceBuyTime = 2063,     //购买副本次数
        GameInstanceData = 2064,  //请求副本数据
        GameInstanceLeave = 2065,   //离开副本
        GameInstanceEnterMap = 2066,      //进入下一层副本
        SignDay = 2067,     //签到
        SevenDayRewardTake = 2068,   //七天领取
        EquipCollectionInfo = 2069,   //装备收集
        PutEquipOn = 2070,     //穿戴装备
        EquipRefine = 2071,     //装备精炼
        TakePartEquipRefine = 2072,   //删除部分精炼
        WatchAd = 2073,   //看激励视频
        ShowShopItemList = 2074,    //商铺  查看物品列表
        ShopPutItemToSell = 2075,     //寄售物品
        ShopBuyItemFromShop = 2076,   //购买寄售物品
        ShopGetBackItemInSell = 2077, //从寄售取回
        ShopShowSelfHistory = 2078, //查看自己的历史记录
        ShowSelfSellItem = 2079,  //查看自己寄售物品
        ShopBuyTreadPointLevel = 2080,//购买交易积分等级
        ShopCheckPassword = 2081,   //交易密码是否正确

        BattleQuickDrug = 2082,

        //通知消息
        BeingAtkNotify = 3001, //被攻击
        EquipListFlashNotify = 3002,
        ItemChangeNotify = 3003,
        HongBaoNotify = 3006,
        AttributeNotify = 3007,
        GuildEnterNotify = 3008,  //玩家
        GuildRequestNotify = 3009,
        ChargeNotify = 3010,
        BattleDataNotify = 3011,
        RecoverNotify = 3012,
        ZeroTimeInvokeNotify = 3013,
        BeingKilledNotify = 3014,
        KilledPersonNotify = 3015,
        GuildBulletinNotify = 3016,
        PkPointNotify = 3017,
        GuildTransportNotify = 3018,
        GameLineNoticeNotify = 3019,
        BattleRoleFlashKindInfoNotify = 3020,
        WorldBattlePointFlashNotify = 3021,

        MapCheckAliveNotify = 3022,   //检查存活地图
        MapAutoKickNotify = 3023,     //自动踢人通知
        BattleRoleMovingNotify = 3024,    //有角色走到位置
        BattleMovingErrorNotify = 3025, //走到目标位置失败

        /// <summary>
        /// Mail ids 600–602 equal WorldBattle.MsgId's RegisterBattleServer, MoveToPosition and
        /// SkillToTarget, so these ids only make sense together with their enum type.
        /// </summary>
        MailList = 600,//邮件列表
        ReadMail = 601,//读取邮件
        DeleteMail = 602,//删除邮件
        TakeRewardMail = 603,//领取邮件道具奖励
        /// <summary>
        /// NewMailNotify sits at 1699, outside both the 600 mail block and the 3000 notification
        /// block.
        /// </summary>
        NewMailNotify = 1699,//新邮件通知
    }

    /// <summary>
    /// All = 0 is the default, so an uninitialized TradeType reads as All.
    /// </summary>
    public enum TradeType
    {
        All = 0,
        Equip = 1,
        Book = 2
    }

    /// <summary>
    /// Slots are zero-based: a one-based slot n maps to (SkillOnPosIndex)(n - 1), so slot 3 becomes
    /// Three = 2.
    /// </summary>
    public enum SkillOnPosIndex
    {
        One = 0,
        Two = 1,
        Three = 2
    }

    /// <summary>
    /// RoleTypePerson and RoleTypeHuman both equal 0, so they compare equal and cannot be told
    /// apart; ToString on 0 returns one of the two names without guaranteeing which.
    /// </summary>
    public enum RoleKind
    {
        RoleTypePerson = 0,
        RoleTypeHuman = 0,
        RoleTypeMonster = 1
    }

    /// <summary>
    /// None = 0 is the default; each currency has separate single and ten-pick members, so the pick
    /// count is encoded in the member itself.
    /// </summary>
    public enum PickType
    {
        None = 0,
        GoldSinglePick = 1,
        GoldTenPick = 2,
        DiamondSinglePick = 3,
        DiamondTenPick = 4
    }
}
