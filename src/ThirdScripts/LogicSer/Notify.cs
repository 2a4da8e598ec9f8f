/*
 * Server-push payloads, decoded by the same reflection path as replies. LogicService registers
 * handlers for the six classes from NewMailNotify onward. The battle, recover, HongBao and
 * guild-bulletin classes have no handler in LogicService.
 */
using System.Collections.Generic;
using Serializer;

// 逻辑服协议：通知，类名与 MsgId 成员同名
namespace LogicSer
{
    public class BattleDataNotify : Message
    {
        public long BossBelongRoleUid;
        public List<SpawnRole> RoleList = new List<SpawnRole>();
        public List<BattleRoleDead> DeadRoles = new List<BattleRoleDead>();
        public List<BattleSkillDmg> ListOfDmg = new List<BattleSkillDmg>();
        /// <summary>
        /// A Dictionary&lt;long, Position&gt; builds its writer name from Int64 plus
        /// Kind(Position).
        /// </summary>
        public Dictionary<long, Position> RoleMoving = new Dictionary<long, Position>();
    }
    public class RecoverNotify : Message { public List<BattleRoleRecover> MsgList = new List<BattleRoleRecover>(); }
    public class BattleRoleFlashKindInfoNotify : Message { public long Uid; public RoleBaseInfo KindInfo; }
    public class BattleRoleMovingNotify : Message { public long RoleId; public Position NewPosition; }
    public class BattleMovingErrorNotify : Message { }
    public class HongBaoNotify : Message
    {
        public string Uid;
        public int Count;
        public string SendRoleName;
        public string Msg;
    }
    public class GuildBulletinNotify : Message { public string Bulletin; }
    // 以下通知代码中未直接引用，由 LogicService 收到后更新 ServerData 并发出事件
    public class NewMailNotify : Message { public Mail Mail; }
    public class ItemChangeNotify : Message { public List<Item> List = new List<Item>(); }
    /// <summary>
    /// LogicService replaces the role's whole RoleAttribute with this value.
    /// </summary>
    public class AttributeNotify : Message { public Attribute Attribute; }
    public class ChargeNotify : Message { public long ChargeAmount; }
    /// <summary>
    /// No fields; its arrival alone makes LogicService raise ZeroTime_Out.
    /// </summary>
    public class ZeroTimeInvokeNotify : Message { }
    /// <summary>
    /// LogicService enqueues Msg into LogicService.lineMsg.
    /// </summary>
    public class GameLineNoticeNotify : Message { public string Msg; }
}
