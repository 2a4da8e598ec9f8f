/// <summary>
/// 事件类型（EventManager 以名字作为事件键）
/// </summary>
public enum EType
{
    /// <summary>
    /// Implicit values count from 0 in this order, so inserting a member renumbers every later one.
    /// </summary>
    DrugChange,
    Mail_StateChanged,
    NewChat,
    NewMail_Received,
    InstanceMapChange,
    LevelUp,
    ZeroTime_Out,
    ItemChangeChange,
    BulletinChange,
    AttributeChange,
}
