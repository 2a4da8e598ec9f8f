/*
 * Chat-server message ids and the request and reply classes paired with them.
 */
using System.Collections.Generic;
using Serializer;

// 聊天服协议：请求 ReqX 与回应 ResX，与 MsgId.X 同名配对
namespace Chat
{
    public enum MsgId
    {
        AssignToServer = 1,
        Chat = 2,
        ChangeTroop = 3
    }

    public class ReqAssignToServer : Message { public string UserId; }
    /// <summary>
    /// Initialized so a reply without history decodes to an empty list rather than null.
    /// </summary>
    public class ResAssignToServer : Message { public List<ResChat> HistoryChat = new List<ResChat>(); }
    public class ReqChat : Message { public int Kind; public string Msg; public int Level; }
    /// <summary>
    /// Also the element type of both HistoryChat lists; its field order fixes its encoding.
    /// </summary>
    public class ResChat : Message
    {
        public int Kind;
        public string Way;
        public string Msg;
        public long Time;
        public string SelfName;
        public string ServerName;
        public int Level;
    }
    public class ReqChangeTroop : Message { public string TroopId; }
    public class ResChangeTroop : Message { public List<ResChat> HistoryChat = new List<ResChat>(); }
}
