/*
 * Declares the logic-server enums and the Message-derived classes that appear as fields of its
 * messages. Enum numbers matter: when read through BinaryReader, an enum comes from a uint32
 * converted by number, so reordering members changes what a received number means. The classes
 * hold only public fields. Collection fields start as empty instances on construction, while
 * fields typed as another message class, such as Attribute, PackageInfo, Position or RoleBaseInfo,
 * start null.
 */
using System.Collections.Generic;
using Serializer;

// 逻辑服协议：枚举与消息中携带的结构体
namespace LogicSer
{
    // 物品类型：顺序有意义（穿戴类 < ItemTypeMAX/ItemEnd/ItemTypeCOMBINE/ItemTypeConsume <= ItemTypeDRUG <= 其他消耗品）
    public enum EquipType
    {
        /// <summary>
        /// Counting from 1, WEAPON is 1, FashionWeapon 17, ItemTypeMAX 18, ItemEnd 19,
        /// ItemTypeCOMBINE 20, ItemTypeConsume 21, ItemTypeDRUG 22 and ItemTypeRUBBISH 27. Any
        /// range check on these numbers depends on this order.
        /// </summary>
        ItemTypeWEAPON = 1,
        ItemTypeCLOTHMAN,
        ItemTypeCLOTHWOMAN,
        ItemTypeHET,
        ItemTypeNECKLACE,
        ItemTypeMEDAL,
        ItemTypeHAND,
        ItemTypeRING,
        ItemTypeSHOES,
        ItemTypeBELT,
        ItemTypeJEWEL,
        ItemTypeSHIELD,
        ItemTypeMASK,
        ItemTypeHorseMedal,
        ItemTypeDrum,
        ItemTypeFashionCloth,
        ItemTypeFashionWeapon,
        ItemTypeMAX,
        ItemEnd,
        ItemTypeCOMBINE,
        ItemTypeConsume,
        ItemTypeDRUG,
        ItemTypeBOOK,
        ItemTypeSCROLL,
        ItemTypeRecoverRock,
        ItemTypeExpBall,
        ItemTypeRUBBISH
    }

    public enum ChangeType
    {
        /// <summary>
        /// None is 0, the default, so a field of this type that was never set holds None.
        /// </summary>
        None = 0,
        Add = 1,
        Del = 2,
        Cover = 3
    }

    /// <summary>
    /// With no members, any number this type receives converts to an unnamed value, so a field of
    /// it only ever carries a raw number.
    /// </summary>
    public enum CampType
    {
    }

    // 穿戴位置
    public enum EquipIndex
    {
        /// <summary>
        /// The numbering differs from EquipType: Het is 3 here, but ItemTypeHET is 4 because
        /// EquipType also has ItemTypeCLOTHWOMAN. Casting one enum to the other by number therefore
        /// gives a different slot.
        /// </summary>
        None = 0,
        Weapon,
        Cloth,
        Het,
        NeckLace,
        Medal,
        /// <summary>
        /// Hands and rings each have two slots here, while EquipType has one ItemTypeHAND and one
        /// ItemTypeRING. EquipType.ItemTypeHorseMedal has no slot in this enum.
        /// </summary>
        HandOne,
        HandTwo,
        RingOne,
        RingTwo,
        Shoes,
        Belt,
        Jewel,
        Shield,
        Mask,
        Drum,
        FashionCloth,
        FashionWeapon
    }

    public enum GuildPersonType
    {
        /// <summary>
        /// NoData is 0, the default for a GuildPerson whose rank was never set; the named ranks run
        /// from 1 to 4.
        /// </summary>
        NoData = 0,
        Member = 1,
        Officer = 2,
        GuilderFu = 3,
        GuilderPlus = 4
    }

    // 药品配置 Shape：0 立即恢复，1 持续恢复
    public enum DrugType
    {
        Immediate = 0,
        Esemplastic = 1
    }

    public static class OfflineTable
    {
    }

    // 旧版物品类型名（Assets/Scripts/CombinePage.cs 的 switch），对应到 EquipType
    public static class ItemType
    {
        /// <summary>
        /// These are consts, so their values are compiled into every caller. Several names map to
        /// members spelled differently: IdBracelet to ItemTypeHAND, IdEarring to ItemTypeJEWEL,
        /// IdFashionHelmet to ItemTypeMASK and IdCard to ItemTypeMEDAL.
        /// </summary>
        public const EquipType IdWeapon = EquipType.ItemTypeWEAPON;
        /// <summary>
        /// Only the male cloth type is mapped; ItemTypeCLOTHWOMAN has no name in this class.
        /// </summary>
        public const EquipType IdClothes = EquipType.ItemTypeCLOTHMAN;
        public const EquipType IdRing = EquipType.ItemTypeRING;
        public const EquipType IdBracelet = EquipType.ItemTypeHAND;
        public const EquipType IdBook = EquipType.ItemTypeBOOK;
        public const EquipType IdNecklace = EquipType.ItemTypeNECKLACE;
        public const EquipType IdHelmet = EquipType.ItemTypeHET;
        public const EquipType IdEarring = EquipType.ItemTypeJEWEL;
        public const EquipType IdBelt = EquipType.ItemTypeBELT;
        public const EquipType IdShoes = EquipType.ItemTypeSHOES;
        public const EquipType IdFashionClothes = EquipType.ItemTypeFashionCloth;
        public const EquipType IdFashionWeapon = EquipType.ItemTypeFashionWeapon;
        public const EquipType IdFashionHelmet = EquipType.ItemTypeMASK;
        public const EquipType IdCard = EquipType.ItemTypeMEDAL;
    }

    public class Item : Message
    {
        public int ItemId;
        public long ItemUUID;
        public long Count;
        public EquipType ItemType;
        /// <summary>
        /// A zero here reads as ChangeType.None, so an item message with no change set shows
        /// neither Add, Del nor Cover.
        /// </summary>
        public ChangeType ChangeType;
        public int Star;
        public Attribute AttributeSuper;
    }
    public class Attribute : Message
    {
        public int Hpmax;
        public int Mpmax;
        public int Atkmin;
        public int Atkmax;
        public int Defmin;
        public int Defmax;
        public int DmgIncr;
        public int DmgDesc;
        public int Critical;
        public int CriticalDmg;
        public int Hit;
        public int Luck;
        public int AtkSpeed;
        public int ExpUp;
        public int WorldExp;
    }
    public class PackageInfo : Message { public List<Item> Items = new List<Item>(); }
    public class AccountInfo : Message
    {
        public long UUID;
        public string Name;
        public int Level;
        public long CurExp;
        public int MapId;
        public bool MonthCardUser;
        public long MonthCardSecLeft;
        public long LeftDoubleTime;
        public int ExpRateNum;
        public long DiamondUseCnt;
        public long ChargeAmount;
        public int LeftGoldAdTimes;
        public int SignDay;
        public int PkPint;
        public string GuildName;
        public int GuildId;
        /// <summary>
        /// A single PosIndexNumber sits beside the OnPosSkill list, and each PosSkill in that list
        /// carries its own PosIndexNumber.
        /// </summary>
        public SkillOnPosIndex PosIndexNumber;
        public PackageInfo Package;
        /// <summary>
        /// Each entry pairs an EquipIndex slot with an Item, so its slot number follows EquipIndex
        /// numbering, not EquipType.
        /// </summary>
        public List<Equip> Equip = new List<Equip>();
        public List<SkillInfo> SkillList = new List<SkillInfo>();
        public List<PosSkill> OnPosSkill = new List<PosSkill>();
        public List<FashionInfo> FashionList = new List<FashionInfo>();
        /// <summary>
        /// Strength levels are kept per EquipIndex slot, apart from the items listed in Equip.
        /// </summary>
        public List<EquipSlotStrength> SlotList = new List<EquipSlotStrength>();
        public List<int> SevenDayTaked = new List<int>();
        public List<int> GameGiftDailyBuy = new List<int>();
        public Attribute RoleAttribute;
    }
    public class Equip : Message { public EquipIndex Index; public Item Item; }
    public class SkillInfo : Message { public int SkillId; public int CurExp; }
    /// <summary>
    /// OnPosSkill maps int to int, so each key appears at most once per PosSkill.
    /// </summary>
    public class PosSkill : Message { public SkillOnPosIndex PosIndexNumber; public Dictionary<int, int> OnPosSkill = new Dictionary<int, int>(); }
    public class FashionInfo : Message { public int FId; public long EndTime; public bool Used; }
    public class EquipSlotStrength : Message { public EquipIndex Index; public int StrengthLevel; }
    public class Mail : Message
    {
        public string MailId;
        public string Title;
        public string Msg;
        public bool Read;
        public bool TakeReward;
        public long EndTime;
        public List<Item> ItemList = new List<Item>();
    }
    public class Position : Message { public int X; public int Y; }
    public class SpawnRole : Message
    {
        public long Uid;
        public Position Location;
        public RoleBaseInfo BattleKind;
        /// <summary>
        /// Because CampType has no members, this field can only hold an unnamed number.
        /// </summary>
        public CampType CampType;
        public int Hp;
        public int MaxHp;
        public int Mp;
        public int MaxMp;
    }
    public class RoleBaseInfo : Message
    {
        public RoleKind RoleKind;
        public string RoleName;
        public int MonId;
        public string SummonPersonName;
        public string GuildName;
        public int GuildId;
        public List<int> FashionArray = new List<int>();
        public bool CloneRole;
        public string Belong;
        public bool Red;
    }
    public class BattleSkillDmg : Message
    {
        public long Attacker;
        public int UseSkill;
        public int MaxHp;
        public int CostMp;
        public int AttackerMp;
        /// <summary>
        /// BuffDmg is a single BattleDamage, kept apart from the per-target list in TargetDmg.
        /// </summary>
        public BattleDamage BuffDmg;
        public List<BattleDamage> TargetDmg = new List<BattleDamage>();
    }
    public class BattleDamage : Message
    {
        public long Uid;
        public int Dmg;
        public bool Critical;
        public int Cure;
        public int HpCur;
        /// <summary>
        /// Each BattleDamage carries its own DeadRole and buff lists, so these are reported per
        /// entry rather than once per message.
        /// </summary>
        public List<BattleRoleDead> DeadRole = new List<BattleRoleDead>();
        public List<BattleBuff> EffectBuff = new List<BattleBuff>();
        public List<BattleBuff> SelfBuff = new List<BattleBuff>();
    }
    public class BattleBuff : Message { public int Id; public int Long; public int DmgPer; }
    public class BattleRoleDead : Message
    {
        public long RoleUid;
        public long Belong;
        public List<long> ShareUids = new List<long>();
        public long ExpShare;
        /// <summary>
        /// The items tied to a dead role are full Item messages, each with its own ChangeType.
        /// </summary>
        public List<Item> ItemList = new List<Item>();
        public bool RemoveDead;
    }
    public class BattleRoleRecover : Message
    {
        public long Uid;
        public int Hp;
        public int CurHp;
        public int Mp;
        public int CurMp;
    }
    /// <summary>
    /// Keys are longs, the same type as Item.ItemUUID, and each key appears once.
    /// </summary>
    public class CombineData : Message { public Dictionary<long, bool> ItemUidMap = new Dictionary<long, bool>(); }
    public class ShopData : Message { public int Id; public string ShopInfo; }
    public class SellBean : Message { public long Id; public Item Good; public Item Price; }
    public class RankBean : Message { public long RoleId; public string Name; public long Val; }
    public class GuildPerson : Message
    {
        public long RoleId;
        public string Name;
        public GuildPersonType TypeOfPerson;
        public int Level;
        public bool Online;
        public long LastOnlineTime;
    }
    public class GuildInfo : Message
    {
        public string GuildName;
        public string Owner;
        public int NumOfPerson;
        public int LevelEnter;
    }
    /// <summary>
    /// Keys are strings, so a lookup has to match the spelling exactly.
    /// </summary>
    public class EquipCollection : Message { public Dictionary<string, bool> ItemNameList = new Dictionary<string, bool>(); }
    public class DailyTaskData : Message { public int CnfId; public long Cnt; public bool Take; }
    public class AchievementVal : Message { public int Type; public string Val; public long Count; }
    /// <summary>
    /// TakedList holds plain ints, while List holds full AchievementVal entries; both start as
    /// empty lists.
    /// </summary>
    public class AchievementData : Message { public List<int> TakedList = new List<int>(); public List<AchievementVal> List = new List<AchievementVal>(); }
}
