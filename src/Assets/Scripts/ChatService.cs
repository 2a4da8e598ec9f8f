/*
 * Connects a MonoBehaviour singleton to a chat server, keeps the last world and guild messages,
 * and masks banned words in the text before it is shown. InitSer must store the address and port
 * before StartServer runs, or no connection is made. On connect, the service sends an assignment
 * request with the player's UUID and registers two handlers. One handler loads sorted world
 * history from the assignment reply. The other files each incoming message into world or per-guild
 * history, trims it to 50 entries and refreshes the chat page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class ChatService : MonoBehaviour
{
    public SocketTcp net;
    private static string addr;
    private static int port;
    private static ChatService instance;
    /// <summary>
    /// Banned words grouped by character length, so maskWords can try longer words before shorter
    /// ones.
    /// </summary>
    private static Dictionary<int, List<string>> wordLengthMap = new Dictionary<int, List<string>>();
    public List<Chat.ResChat> hisChat_world = new List<Chat.ResChat>();
    /// <summary>
    /// Guild histories keyed by the message's Way field, each capped at 50 entries.
    /// </summary>
    public Dictionary<string, List<Chat.ResChat>> hisChat_guild = new Dictionary<string, List<Chat.ResChat>>();
    /// <summary>
    /// One-shot callback fired when a chat message from the player's own name comes back.
    /// </summary>
    private Action chatcall;

    void Awake()
    {
        instance = this;
    }

    public static ChatService GetInstance()
    {
        return instance;
    }

    private void LoadMaskWord()
    {
        string txt = ResourcesLoader.Load<TextAsset>("etc_p/mask").text;
        // A trailing newline yields an empty entry stored under key 0, which maskWords skips.
        string[] array = txt.Split('\n');
        foreach (var word in array)
        {
            if (wordLengthMap.TryGetValue(word.Length, out var ls))
            {
                ls.Add(word);
            }
            else
            {
                var list = new List<string>() { word };
                wordLengthMap[word.Length] = list;
            }
        }
    }

    /// <summary>
    /// Any "@" rejects the whole message as "*". Otherwise digits are rewritten, separators are
    /// stripped, and each banned word is starred out. The result therefore never keeps spaces,
    /// commas or the other removed characters.
    /// </summary>
    public static string maskWords(string msg, out bool illegal)
    {
        if (msg.Contains("@"))
        {
            illegal = true;
            return "*";
        }

        illegal = false;
        var midMsg = UtilsExtend.replaceAllDigt(msg);
        var replaceMsg = removeAll(midMsg, " ", " ", "    ", ",", ".", "#", "*", "-");
        // Longest words go first so a long entry is starred before a shorter word inside it can
        // break the match, e.g. a 3-letter word becomes "***".
        foreach (var pair in wordLengthMap.Where(p => p.Key > 0).OrderByDescending(p => p.Key))
        {
            foreach (var word in pair.Value)
            {
                if (replaceMsg.Contains(word))
                {
                    illegal = true;
                    replaceMsg = replaceMsg.Replace(word, new string('*', pair.Key));
                }
            }
        }
        return replaceMsg;
    }

    private static string removeAll(string line, params string[] mask)
    {
        foreach (var m in mask) { line = line.Replace(m, ""); }
        return line;
    }

    private void sortChat(List<Chat.ResChat> list)
    {
        // Bubble sort that puts messages in ascending Time order and leaves equal times in their
        // arrival order.
        for (var i = 0; i < list.Count; i++)
            for (var j = 0; j < list.Count - 1; j++)
                if (list[j].Time > list[j + 1].Time)
                {
                    var temp = list[j];
                    list[j] = list[j + 1];
                    list[j + 1] = temp;
                }
    }

    public void StartServer()
    {
        LoadMaskWord();
        // InitSer has to run first; with no address or a zero port, only the word list gets
        // loaded.
        if (string.IsNullOrEmpty(addr) || port == 0)
        {
            return;
        }

        net = SocketTcp.NewInstance(addr, port, transform, () =>
        {
            Log.Error("聊天服登录成功");
            net.SendDataToServer<Chat.ReqAssignToServer>(Chat.MsgId.AssignToServer, req =>
            {
                req.UserId = ServerData.GetRoleData().UUID + "";
            });
            net.RegistFunc<Chat.ResAssignToServer>(Chat.MsgId.AssignToServer, res =>
            {
                hisChat_world.Clear();
                hisChat_world.AddRange(res.HistoryChat);
                sortChat(hisChat_world);
                foreach (var msg in hisChat_world) { if (!string.IsNullOrEmpty(msg.Msg)) { msg.Msg = maskWords(msg.Msg, out _); } }
                UIManager.GetUI<ChatPage>(UIManager.UIType.ChatPage)?.Show(hisChat_world);
            });
            net.RegistFunc<Chat.ResChat>(Chat.MsgId.Chat, res =>
            {
                if (chatcall != null && res.SelfName == ServerData.GetRoleData().Name)
                {
                    chatcall();
                    chatcall = null;
                  
                }
                if (res.Kind == 2)
                {
                    if (!hisChat_guild.TryGetValue(res.Way, out var grList))
                    {
                        grList = new List<Chat.ResChat>();
                        hisChat_guild.Add(res.Way, grList);
                    }
                    grList.Add(res);
                    if (!string.IsNullOrEmpty(res.Msg))
                        res.Msg = maskWords(res.Msg, out _);
                    // Keeps only the newest 50: at 53 entries, RemoveRange(0, 3) drops the three
                    // oldest.
                    if (grList.Count > 50) grList.RemoveRange(0, grList.Count - 50);
                    UIManager.GetUI<ChatPage>(UIManager.UIType.ChatPage)?.Show(grList, true);
                    EventManager.Singleton.Invoke(EType.NewChat);
                    return;
                }
                hisChat_world.Add(res);
                if (!string.IsNullOrEmpty(res.Msg))
                    res.Msg = maskWords(res.Msg, out _);
                if (hisChat_world.Count > 50) hisChat_world.RemoveRange(0, hisChat_world.Count - 50);
                UIManager.GetUI<ChatPage>(UIManager.UIType.ChatPage)?.Show(hisChat_world);
                EventManager.Singleton.Invoke(EType.NewChat);        
            });
        });
        // The callback given here re-sends the same assignment request as the connect handler.
        Extend.RegisterErrorMsg(net, () =>
        {
            net.SendDataToServer<Chat.ReqAssignToServer>(Chat.MsgId.AssignToServer, req =>
            {
                req.UserId = ServerData.GetRoleData().UUID + "";
            });
        }, false);
    }

    public void ListenSelfChat(Action call)
    {
        // Replaces any pending callback; it runs once, then is cleared.
        chatcall = call;
    }

    public static void InitSer(string addr, int port)
    {
        ChatService.addr = addr;
        ChatService.port = port;
    }

    public void SendChatMsg(Action<Chat.ReqChat> req)
    {
        net.SendDataToServer<Chat.ReqChat>(Chat.MsgId.Chat, req);
    }
}
