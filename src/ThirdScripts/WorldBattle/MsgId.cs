/*
 * World-battle message ids: actions at 600–602, notifications at 1600–1605, and _ = 0 as the
 * unnamed default value.
 */
namespace WorldBattle
{
    public enum MsgId
    {
        _ = 0,

        RegisterBattleServer = 600,
        MoveToPosition = 601,
        SkillToTarget = 602,


        RoleMoveNotify = 1600,
        RoleDisableNotify = 1601,
        RoleSkillToTargetNotify = 1602,
        RoleSpawnNotify = 1603,
        MonsterDropNotify = 1604,
        RoleBuffDamageNotify = 1605

    }
}
