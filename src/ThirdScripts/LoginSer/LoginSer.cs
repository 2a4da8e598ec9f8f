/*
 * Login-server message classes. LoginService sends RegisterNewUser, LoginToSer, ChooseGameSer and
 * Bulletin; ReqChangePwd has no caller there.
 */
using System.Collections.Generic;
using Serializer;

// 登录服协议：请求 ReqX 与回应 ResX，与 MsgId.X 同名配对
namespace LoginSer
{
    public class GameServerInfo : Message
    {
        public string Uid;
        public string Name;
        public int State;
        public bool Last;
        public int Index;
    }
    public class ReqChangePwd : Message { public string Account; public string OldPwd; public string NewPwd; }
    public class ResChangePwd : Message { }
    public class ReqLoginToSer : Message { public string Account; public string Pwd; }
    /// <summary>
    /// ServerList holds GameServerInfo messages, so each entry is encoded as a nested message.
    /// </summary>
    public class ResLoginToSer : Message { public List<GameServerInfo> ServerList = new List<GameServerInfo>(); }
    public class ReqChooseGameSer : Message { public string ServerUid; }
    public class ResChooseGameSer : Message
    {
        /// <summary>
        /// Addr, Port and Token match the parameters of LogicService.StartNet; ChatAddr and
        /// ChatPort are a separate pair.
        /// </summary>
        public string Addr;
        public int Port;
        public string Token;
        public string ChatAddr;
        public int ChatPort;
    }
    public class ReqRegisterNewUser : Message { public string Account; public string Pwd; }
    public class ResRegisterNewUser : Message { }
    public class ReqBulletin : Message { }
    public class ResBulletin : Message { public string Bulletin; }
}
