/*
 * Login-server message ids; EMsgAll = 0 is the default, and 2000–2004 overlap LogicSer.MsgId
 * numbers.
 */
namespace LoginSer
{
    public enum MsgId
    {
        EMsgAll = 0,

        SDKLogin = 1999,
        LoginToSer = 2000,
        ChooseGameSer = 2001,
        RegisterNewUser = 2002,
        ChangePwd = 2003,
        Bulletin = 2004,

        NewClientNotify = 12000 //通知有新客户端
    }
}
