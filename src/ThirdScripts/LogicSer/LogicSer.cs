/*
 * Logic-server message classes with public fields only. Message's reflection encodes them in
 * declared field order, so reordering, adding or removing a field changes the layout both ends
 * must share. Lists and dictionaries are initialized, so a fresh instance, or a reply where the
 * field is absent, holds an empty collection instead of null. LogicService uses the login,
 * role-creation, enter-game, item-use and mail pairs.
 */
using System.Collections.Generic;
using Serializer;

// 逻辑服协议：请求 ReqX 与回应 ResX，与 MsgId.X 同名配对
namespace LogicSer
{
    /// <summary>
    /// Set by LogicService.LoginToSer from the token passed to StartNet.
    /// </summary>
    public class ReqLogin : Message { public string Token; }
    /// <summary>
    /// A false IsNewHuman is a default value, so Detect reports it as default and a freshly decoded
    /// reply keeps false.
    /// </summary>
    public class ResLogin : Message { public bool IsNewHuman; public AccountInfo Info; }
    public class ReqCreateNewRole : Message { public string Name; }
    public class ResCreateNewRole : Message { public AccountInfo Info; }
    /// <summary>
    /// Neither class has fields, so Fields yields an empty array and Detect, Serialize and
    /// Deserialize each do nothing for them.
    /// </summary>
    public class ReqEnterGame : Message { }
    public class ResEnterGame : Message { }
    /// <summary>
    /// Detect reports a zero X or Y as default; for X 0 and Y 5 only Y is reported non-default.
    /// </summary>
    public class ReqMoveStick : Message { public int X; public int Y; }
    public class ResMoveStick : Message { public Position NewPosition; }
    /// <summary>
    /// The list comes first, so its flag precedes UseType's; its writer method name is built from
    /// Kind(Item) plus List.
    /// </summary>
    public class ReqUsedItem : Message { public List<Item> List = new List<Item>(); public int UseType; }
    public class ResUsedItem : Message { }
    /// <summary>
    /// ItemUid is a long, so WriteMethod resolves WriteInt64 for it.
    /// </summary>
    public class ReqEquipItem : Message { public long ItemUid; public int Type; public EquipIndex Index; }
    public class ResEquipItem : Message { public Equip CurWearing; }
    public class ReqShopData : Message { public int TownId; }
    public class ResShopData : Message { public List<ShopData> List = new List<ShopData>(); }
    /// <summary>
    /// Both ints resolve to WriteInt32, since Kind returns the CLR name Int32.
    /// </summary>
    public class ReqBuyShopItem : Message { public int CnfId; public int Count; }
    public class ResBuyShopItem : Message { }
    public class ReqChangeFashionWearing : Message { public int Cnf; }
    public class ResChangeFashionWearing : Message { }
    public class ReqOpenSkillPanel : Message { }
    public class ResOpenSkillPanel : Message { public List<SkillInfo> Info = new List<SkillInfo>(); }
    /// <summary>
    /// Index, SkillId and Tp are flagged and written in that order.
    /// </summary>
    public class ReqSetSkillOnPos : Message { public int Index; public int SkillId; public SkillOnPosIndex Tp; }
    public class ResSetSkillOnPos : Message { }
    public class ReqSwitchSkillPosIndex : Message { public SkillOnPosIndex TpIndex; }
    public class ResSwitchSkillPosIndex : Message { }
    public class ReqRanKList : Message { public int RankType; }
    public class ResRanKList : Message { public List<RankBean> RankList = new List<RankBean>(); }
    public class ReqCdKeyReward : Message { public string Key; }
    /// <summary>
    /// An empty item list is default, and a freshly decoded reply without it keeps the initialized
    /// empty list.
    /// </summary>
    public class ResCdKeyReward : Message { public List<Item> List = new List<Item>(); }
    public class ReqTakeItemFormStorage : Message { public long ItemUid; }
    public class ResTakeItemFormStorage : Message { }
    public class ReqInsertItemToStorage : Message { public long ItemUid; }
    public class ResInsertItemToStorage : Message { }
    public class ReqGetStorageData : Message { }
    public class ResGetStorageData : Message { public List<Item> List = new List<Item>(); }
    public class ReqStrengthEquipSlot : Message { public EquipIndex Index; }
    public class ResStrengthEquipSlot : Message { public EquipIndex Index; public int CurLevel; }
    public class ReqLotteryPick : Message { public PickType PickType; public bool UseItem; }
    public class ResLotteryPick : Message { }
    public class ReqLevelUpSkill : Message { public int SkillId; }
    public class ResLevelUpSkill : Message { }
    public class ReqAlterGuildBulletin : Message { public string Msg; }
    public class ResAlterGuildBulletin : Message { }
    public class ReqSendGameLineNotice : Message { public string Line; }
    public class ResSendGameLineNotice : Message { }
    public class ReqTujianData : Message { }
    /// <summary>
    /// Each Dictionary&lt;string, int&gt; resolves to WriteStringInt32: two generic arguments give
    /// no List suffix.
    /// </summary>
    public class ResTujianData : Message { public Dictionary<string, int> KillMap = new Dictionary<string, int>(); public Dictionary<string, int> TakeList = new Dictionary<string, int>(); }
    public class ReqTujianRewardTake : Message { public string MonName; }
    public class ResTujianRewardTake : Message { }
    public class ReqAchievementData : Message { }
    public class ResAchievementData : Message { public AchievementData Data; }
    public class ReqTakeAchievementReward : Message { public int GId; }
    public class ResTakeAchievementReward : Message { }
    public class ReqTakeRedProfit : Message { public string Uid; }
    public class ResTakeRedProfit : Message { public List<Item> List = new List<Item>(); }
    public class ReqGuildPage : Message { }
    /// <summary>
    /// Three strings and then two GuildPerson lists; any empty string or empty list among them
    /// counts as default.
    /// </summary>
    public class ResGuildPage : Message
    {
        public string Bulletin;
        public string GuildName;
        public string Owner;
        public List<GuildPerson> PersonList = new List<GuildPerson>();
        public List<GuildPerson> RequestList = new List<GuildPerson>();
    }
    public class ReqGuildReward : Message { }
    public class ResGuildReward : Message { }
    public class ReqGuildRequest : Message { public string GuildName; }
    public class ResGuildRequest : Message { }
    /// <summary>
    /// List&lt;long&gt; resolves to WriteInt64List; an empty UserId list and a false Reject are
    /// both default.
    /// </summary>
    public class ReqGuildRequestOption : Message { public List<long> UserId = new List<long>(); public bool Reject; }
    public class ResGuildRequestOption : Message { }
    public class ReqGuildDelPerson : Message { public long PersonUid; }
    public class ResGuildDelPerson : Message { }
    public class ReqGuildCreateGuild : Message { public string GuildName; }
    /// <summary>
    /// A GuildId of 0 is reported as default by Detect.
    /// </summary>
    public class ResGuildCreateGuild : Message { public int GuildId; }
    public class ReqGuildSetOfficer : Message { public long PersonUid; public GuildPersonType Tp; }
    public class ResGuildSetOfficer : Message { }
    public class ReqGuildList : Message { }
    /// <summary>
    /// List comes before Max; an empty List and a zero Max both count as default.
    /// </summary>
    public class ResGuildList : Message { public List<GuildInfo> List = new List<GuildInfo>(); public int Max; }
    public class ReqGuildLeaveGuild : Message { }
    public class ResGuildLeaveGuild : Message { }
    public class ReqGuildTouxiShaBaKe : Message { }
    public class ResGuildTouxiShaBaKe : Message { }
    public class ReqGuildSetEnterMinLevel : Message { public int Level; }
    public class ResGuildSetEnterMinLevel : Message { }
    public class ReqGuildJoinGongCheng : Message { }
    public class ResGuildJoinGongCheng : Message { }
    public class ReqGuildLookGongCheng : Message { }
    public class ResGuildLookGongCheng : Message { public Dictionary<string, int> GuildList = new Dictionary<string, int>(); }
    public class ReqEquipCombine : Message { public CombineData CombineData; }
    public class ResEquipCombine : Message { }
    public class ReqEquipCombineAll : Message { public List<CombineData> CombineMapList = new List<CombineData>(); }
    public class ResEquipCombineAll : Message { }
    public class ReqSelectTarget : Message { public long TargetUid; }
    public class ResSelectTarget : Message { }
    public class ReqAlterName : Message { public string Name; }
    public class ResAlterName : Message { }
    /// <summary>
    /// Six fields flagged in this order; each false bool and a zero Lv count as default.
    /// </summary>
    public class ReqAutoGameOption : Message
    {
        public bool ContainMedal;
        public int Lv;
        public bool Zero;
        public bool One;
        public bool Two;
        public bool Three;
    }
    public class ResAutoGameOption : Message { }
    public class ReqOfflineReward : Message { }
    /// <summary>
    /// Kind uses the field's type, not its name, so the long field Long resolves to WriteInt64.
    /// </summary>
    public class ResOfflineReward : Message { public List<Item> List = new List<Item>(); public long Long; }
    public class ReqDailyTaskList : Message { }
    /// <summary>
    /// Flags follow declaration order: DailyTasks, WeeklyTasks, then WeekLeft.
    /// </summary>
    public class ResDailyTaskList : Message { public List<DailyTaskData> DailyTasks = new List<DailyTaskData>(); public List<DailyTaskData> WeeklyTasks = new List<DailyTaskData>(); public long WeekLeft; }
    public class ReqTakeDailyTaskReward : Message { public int CnfId; public int TypeOfTask; }
    public class ResTakeDailyTaskReward : Message { }
    public class ReqGameInstanceData : Message { }
    public class ResGameInstanceData : Message { }
    public class ReqGameInstanceEnterMap : Message { public int CnfMapId; }
    public class ResGameInstanceEnterMap : Message { }
    public class ReqSignDay : Message { }
    /// <summary>
    /// SignDay comes before List; a decoded reply with neither present keeps 0 and an empty list.
    /// </summary>
    public class ResSignDay : Message { public int SignDay; public List<Item> List = new List<Item>(); }
    public class ReqSevenDayRewardTake : Message { public int Day; }
    public class ResSevenDayRewardTake : Message { }
    public class ReqEquipCollectionInfo : Message { }
    /// <summary>
    /// Dictionary&lt;int, EquipCollection&gt; builds its method name from Int32 plus
    /// Kind(EquipCollection); if that is a message type, the name is WriteInt32Struct, made generic
    /// on EquipCollection.
    /// </summary>
    public class ResEquipCollectionInfo : Message { public Dictionary<int, EquipCollection> CollectionInfo = new Dictionary<int, EquipCollection>(); }
    public class ReqPutEquipOn : Message { public int CnfId; public long ItemUid; }
    public class ResPutEquipOn : Message { public EquipCollection NewCnf; }
    public class ReqEquipRefine : Message { public long ItemUid; }
    public class ResEquipRefine : Message { public Attribute StarAttribute; public int CurLv; }
    public class ReqTakePartEquipRefine : Message { public List<long> ItemUid = new List<long>(); }
    public class ResTakePartEquipRefine : Message { public List<Item> List = new List<Item>(); }
    public class ReqWatchAd : Message { public string DeviceId; }
    public class ResWatchAd : Message { }
    public class ReqShowShopItemList : Message { public TradeType Tp; public int MinStar; }
    public class ResShowShopItemList : Message { public List<SellBean> List = new List<SellBean>(); }
    /// <summary>
    /// Order is ItemUid, Count, NeedDiamond; ItemUid resolves to WriteInt64 and the other two to
    /// WriteInt32.
    /// </summary>
    public class ReqShopPutItemToSell : Message { public long ItemUid; public int Count; public int NeedDiamond; }
    public class ResShopPutItemToSell : Message { }
    public class ReqShopBuyItemFromShop : Message { public long SellUid; }
    public class ResShopBuyItemFromShop : Message { }
    /// <summary>
    /// A List&lt;long&gt; of uids, resolved to WriteInt64List like ReqGuildRequestOption.UserId.
    /// </summary>
    public class ReqShopGetBackItemInSell : Message { public List<long> Uid = new List<long>(); }
    public class ResShopGetBackItemInSell : Message { }
    public class ReqShopShowSelfHistory : Message { }
    public class ResShopShowSelfHistory : Message { public List<SellBean> List = new List<SellBean>(); }
    public class ReqShowSelfSellItem : Message { }
    public class ResShowSelfSellItem : Message { public List<SellBean> List = new List<SellBean>(); }
    public class ReqBattleQuickDrug : Message { public long ItemUid; }
    public class ResBattleQuickDrug : Message { }
    public class ReqMailList : Message { }
    public class ResMailList : Message { public List<Mail> MailList = new List<Mail>(); }
    /// <summary>
    /// Filled by LogicService.ReadMail with the single mail id it is given.
    /// </summary>
    public class ReqReadMail : Message { public string MailId; }
    public class ResReadMail : Message { }
    /// <summary>
    /// LogicService.DeleteMail adds its params ids here; with none the list stays empty and counts
    /// as default.
    /// </summary>
    public class ReqDeleteMail : Message { public List<string> MailUidList = new List<string>(); }
    public class ResDeleteMail : Message { }
    public class ReqTakeRewardMail : Message { public List<string> MailUidList = new List<string>(); }
    /// <summary>
    /// Unlike ResDeleteMail, this reply carries a list of mail uids back.
    /// </summary>
    public class ResTakeRewardMail : Message { public List<string> MailUidList = new List<string>(); }
}
