/*
 * Runs a chat panel with a world channel and a guild channel selected by two toggles that set
 * chatType. The send button strips whitespace from the input and enforces length and frequency
 * limits. It then sends the text with Kind equal to chatType. Show rebuilds the message list from
 * cached history in ChatService, skipping senders whose names are in the static banChatMap. That
 * map is rebuilt from a comma-separated string kept in PlayerCache whenever banChatList is
 * assigned. Clicking a message adds its sender to the ban list and copies the name to the
 * clipboard.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class ChatPage : MonoBehaviour
{
    /// <summary>
    /// Static lookup of banned sender names shared by every instance; filled only through the
    /// banChatList setter and the message click handler.
    /// </summary>
    public static Dictionary<string, bool> banChatMap = new Dictionary<string, bool>();
    string banChatList
    {
        get
        {
            if (!PlayerCache.HasKey("屏蔽玩家"))
            {
                return "";
            }
            else
            {
                return PlayerCache.RestoreInUnity<string>("屏蔽玩家");
            }
        }

        // Persists the raw string, then rebuilds the map from scratch; for "a,b" the map ends up
        // holding exactly "a" and "b".
        set
        {
            PlayerCache.StoreInUnity("屏蔽玩家", value);
            if (value == null)
            {
                banChatMap.Clear();
            }
            else
            {
                var chats = value.Split(',');
                banChatMap.Clear();
                foreach (var item in chats)
                {
                    banChatMap[item] = true;
                }
            }
        }

    }

    public static bool openPage;

    public void Awake ()
    {
        var inputLine = Utils.Find<InputField> (this.transform, "input");
        // Captured by the send closure, so it keeps its value across clicks for the life of this
        // component; starting at 0 lets the first message pass the interval check.
        var lastSendTime = 0L;
        this.transform.Find ("bg").Btn (() => gameObject.SetActive (false));
        var chat = ChatService.GetInstance ();
        var sendBtn = this.transform.Find ("send");
        var checkSend = UIManager.GetInstance().CheckUnlockSystem(sendBtn, UIManager.SystemType.Chat);
        sendBtn.Btn (() =>
        {
            if (!checkSend ())
            {
                return;
            }
            var str = inputLine.text;
            str = str.Replace ("\n", "");
            str = str.Replace ("\r", "");
            // All spaces are removed, not only trimmed, so "hi there" is sent as "hithere"; the
            // 40-character limit applies after this stripping.
            str = str.Replace (" ", "");
            if (string.IsNullOrEmpty(str))
            {
                ExtentOfTips.Fly("无法发送空消息");
                return;
            }
            if (str.Length > 40)
            {
                ExtentOfTips.Fly("消息过长");
                return;
            }

            // Requires at least 31 seconds between sends: a value saved at 1000 blocks another
            // send until 1031.
            if(UtilsExtend.CurTimeOfSeconds () - lastSendTime < 31)
            {
                ExtentOfTips.Fly("发送太频繁啦");
                return;
            }

            if(this.chatType == 1)
            {
                chat.SendChatMsg (req =>
                {
                    req.Kind = 1;
                    req.Msg = str;
                    req.Level = ServerData.GetRoleLv ();
                });
                lastSendTime = UtilsExtend.CurTimeOfSeconds ();
            }
            else if(this.chatType == 2)
            {
                chat.SendChatMsg (req =>
                {
                    req.Kind = 2;
                    req.Msg = str;
                    req.Level = ServerData.GetRoleLv ();
                });
            }
            // When the server delivers the player's own message, the list scrolls to normalized
            // position 1 and the input is emptied.
            chat.ListenSelfChat (() => { 
                var rect = Utils.Find<ScrollRect> (this.transform, "chatList");
                rect.ScrollToY (1, 0.5f);
                inputLine.text = ""; });
        }, true);
        this.content = this.transform.Find ("chatList/Viewport/Content");
        UtilsExtend.CloseAllChild (this.content);
        Utils.Find<Toggle>(this.transform, "chatKind/worldBtn").onValueChanged.AddListener(val =>
        {
            if (val)
            {
                this.chatType = 1;
                Show (ChatService.GetInstance ().hisChat_world);
            }
        });

        Utils.Find<Toggle>(this.transform, "chatKind/guildBtn").onValueChanged.AddListener(val =>
        {
            if (val)
            {
                this.chatType = 2;
                string guildName = ServerData.GetRoleData ().GuildName;
                if (string.IsNullOrEmpty (guildName))
                {
                    ExtentOfTips.Fly ("你还没有工会");
                    return;
                }
                // The first guild open sends ChangeTroop with the guild name and appends the
                // returned history to the per-guild cache; later opens only redraw that cache.
                if (!this.guildEnter)
                {
                    chat.net.SendAndListen<Chat.ReqChangeTroop, Chat.ResChangeTroop> (Chat.MsgId.ChangeTroop, req => 
                    {
                        req.TroopId = guildName;
                    }, res =>
                    {
                        guildEnter = true;
                        if(!ChatService.GetInstance().hisChat_guild.TryGetValue(guildName, out var chats))
                        {
                            chats = new List<Chat.ResChat>();
                            ChatService.GetInstance ().hisChat_guild [guildName] = chats;
                        }
                        chats.AddRange (res.HistoryChat);
                        this.Show (chats, true);
                    }, false);
                }
                else
                {
                    ChatService.GetInstance().hisChat_guild.TryGetValue(ServerData.GetRoleData().GuildName, out var chats);
                    this.Show(chats, true);
                }
            }
        });

        // Self-assignment runs the setter so banChatMap is rebuilt from the stored string when the
        // page starts.
        this.banChatList = this.banChatList;
        Show (chat.hisChat_world);

        var banList = Utils.Find<InputField> (this.transform, "input_ban");
        banList.text = this.banChatList;
        banList.onEndEdit.AddListener (val => 
        {
            this.banChatList = val;
        });

        rect = Utils.Find<ScrollRect>(this.transform, "chatList");

    }

    private void OnEnable ()
    {
        // Any running tween on the scroll view is stopped before starting a new scroll.
        rect.DOKill();
        rect.ScrollToY(1,1);
        openPage = true;
    }

    private void OnDisable ()
    {
        openPage = false;
    }

    /// <summary>
    /// Converts seconds since 1970-01-01 to local time as "MM/dd HH:mm"; ToLocalTime treats the
    /// unspecified-kind start date as UTC, so 86400 is 01/02 00:00 UTC before conversion.
    /// </summary>
    string timeStamp (long timeStampSec)
    {
        DateTime dateTimeStart = new DateTime (1970, 1, 1, 0, 0, 0, 0);
        DateTime dt = dateTimeStart.AddSeconds (timeStampSec);
        dt = dt.ToLocalTime ();
        return dt.ToString ("MM/dd HH:mm");
    }

    /// <summary>
    /// 1 selects the world channel and 2 the guild channel; the value is sent as the message Kind.
    /// </summary>
    int chatType = 1;

    ScrollRect rect = null;

    Transform content = null;

    bool guildEnter = false;

    public void Show(List<Chat.ResChat> chats, bool guild = false)
    {
        // Drops a redraw meant for the other channel, so a late guild response cannot replace the
        // world view and the reverse.
        if (guild && this.chatType != 2)
        {
            return;
        }
        if (!guild && this.chatType != 1)
        {
            return;
        }
        // Children are closed before the null check, so a missing guild history leaves an empty
        // list.
        UtilsExtend.CloseAllChild(this.content);
        if (chats == null)
        {
            return;
        }
        var index = 0;
        foreach (var chat in chats)
        {
            if (banChatMap.ContainsKey(chat.SelfName))
            {
                continue;
            }
            index = content.ReloadViewListWithOldChild(index, child => {
                var textL = child.GetComponent<Text>();
                var time = timeStamp(chat.Time);
                var serverName = "[" + chat.ServerName + "]";
                var name = chat.SelfName + string.Format(" Lv.{0}", chat.Level);
                var context = chat.Msg;
                textL.text = UtilsExtend.ColorText(serverName, "green") + " " + time + " " + UtilsExtend.ColorText(name, "yellow") + ": " + context;
                // Clicking a line bans that sender once: the name is appended to the ban field,
                // the setter persists and rebuilds the map, and the name is copied.
                child.Btn(() =>
                {
                    var inputL = Utils.Find<InputField>(this.transform, "input_ban");
                    if (banChatMap.ContainsKey(chat.SelfName))
                    {
                        return;
                    }
                    banChatMap.Add(chat.SelfName, true);
                    inputL.text = inputL.text + "," + chat.SelfName;
                    this.banChatList = inputL.text;
                    UtilsExtend.CopyToClibord(chat.SelfName);
                });
            });
        }
        if (rect == null)
        {
            rect = Utils.Find<ScrollRect>(this.transform, "chatList");
        }

        // Only auto-scrolls when the view is already below 0.1, so a user reading elsewhere is not
        // moved.
        if (rect.verticalNormalizedPosition < 0.1f)
        {
            rect.DOKill();
            rect.ScrollToY(1, 1);
        }
    }
}
