/*
 * Exercises TcpNet framing and dispatch, then LogicService and LoginService, against a TCP
 * listener on loopback. Each frame is a 4-byte big-endian length, a 4-byte big-endian message id,
 * and the payload. Received messages are handled only while EngineHost.RunFrame pumps the main
 * thread, so tests poll with RunUntil.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using LogicSer;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class NetworkTests
{
    /// <summary>
    /// Port 0 lets the OS pick a free port, which Port reads back.
    /// </summary>
    static TcpListener Listen() { var l = new TcpListener(IPAddress.Loopback, 0); l.Start(); return l; }
    static int Port(TcpListener l) => ((IPEndPoint)l.LocalEndpoint).Port;

    /// <summary>
    /// The length field counts the id and the payload. A 1-byte payload gives length 5 and a 9-byte
    /// frame.
    /// </summary>
    static byte[] Frame(int id, byte[] payload)
    {
        var f = new byte[payload.Length + 8];
        (payload.Length + 4).IntoBytesBigEnd().CopyTo(f, 0);
        id.IntoBytesBigEnd().CopyTo(f, 4);
        payload.CopyTo(f, 8);
        return f;
    }

    static void RunUntil(Func<bool> done)
    {
        // At most 300 rounds of a 10 ms sleep and one frame, about 3 s, before the assert decides.
        for (int i = 0; i < 300 && !done(); i++) { Thread.Sleep(10); EngineHost.RunFrame(); }
    }

    [Fact]
    public void TcpNetFramesAndDispatchesOnMainThread()
    {
        var l = Listen();
        int connected = 0, main = Environment.CurrentManagedThreadId;
        var net = TcpNet.NewInstance("127.0.0.1", Port(l), new GameObject("net").transform, () => connected++);
        // The connect callback does not run until frames are pumped.
        Assert.Equal(0, connected);
        string got = "";
        net.RegistFunc(7, b => got += "old");
        // Registering id 7 again replaces the first handler, so "old" never appears.
        net.RegistFunc(7, b => got += (Environment.CurrentManagedThreadId == main ? "main:" : "other:") + string.Join(",", b));
        net.SendDataToServer(Frame(9, new byte[] { 42 }));
        var s = l.AcceptTcpClient().GetStream();
        var sent = new byte[9];
        s.ReadExactly(sent, 0, 9);
        Assert.Equal(Frame(9, new byte[] { 42 }), sent);
        var two = Frame(7, new byte[] { 1, 2 });
        // Only the length and one id byte arrive first, then a pause. The frame must be put back
        // together from two reads.
        s.Write(two, 0, 5); s.Flush(); Thread.Sleep(50);
        // The rest of the frame follows, then a second frame with an empty payload.
        s.Write(two, 5, two.Length - 5); s.Write(Frame(7, new byte[0]));
        // Nothing is dispatched before a frame is pumped.
        Assert.Equal("", got);
        RunUntil(() => got.Length >= "main:1,2main:".Length);
        Assert.Equal(1, connected);
        // Both frames ran on the main thread. The empty payload joins to an empty string.
        Assert.Equal("main:1,2main:", got);
        net.CloseAll();
        l.Stop();
    }

    [Fact]
    public void LogicServiceNotifiesUpdateServerDataAndRaiseEvents()
    {
        EngineHost.Reset();
        var l = Listen();
        var service = LogicService.GetInstance();
        service.StartNet("127.0.0.1", Port(l), "tok", null);
        var s = l.AcceptTcpClient().GetStream();
        string events = "";
        EventManager.Singleton.Add(EType.NewMail_Received, () => events += "mail;");
        EventManager.Singleton.Add("New_Broadcast", () => events += "line;");
        EventManager.Singleton.Add(EType.ZeroTime_Out, () => events += "zero;");
        Action once = null;   // 只响应一次：在回调里移除自己，其后的监听照常收到
        once = () => { events += "once;"; EventManager.Singleton.Remove(EType.NewMail_Received, once); };
        EventManager.Singleton.Add(EType.NewMail_Received, once);
        EventManager.Singleton.Add(EType.NewMail_Received, () => events += "mail2;");
        s.Write(Frame((int)MsgId.NewMailNotify, Serializer.Proto.Marshal(new NewMailNotify { Mail = new Mail { MailId = "m1" } })));
        s.Write(Frame((int)MsgId.GameLineNoticeNotify, Serializer.Proto.Marshal(new GameLineNoticeNotify { Msg = "hello" })));
        s.Write(Frame((int)MsgId.ZeroTimeInvokeNotify, Serializer.Proto.Marshal(new ZeroTimeInvokeNotify())));
        // Three notifications are written, and the frames are pumped until every expected handler
        // has run.
        RunUntil(() => events.Length >= "mail;once;mail2;line;zero;".Length);
        // Mail handlers run in the order they were added. The one that removes itself does not
        // stop mail2 from receiving.
        Assert.Equal("mail;once;mail2;line;zero;", events);
        // Each notification also updates shared state: the mail is stored in ServerData and the
        // line is queued in lineMsg.
        Assert.NotNull(ServerData.FindMail("m1"));
        Assert.Equal("hello", LogicService.lineMsg.Dequeue());
        service.net.CloseAll();
        l.Stop();
    }

    [Fact]
    public void LoginServiceAsksBulletinOnConnectAndRaisesBulletinChange()
    {
        var l = Listen();
        var old = Resources.RootFolder;
        // A temporary resource folder holds loginServer.txt with the listener's address.
        // GetInstance reads it, and the folder is restored right after.
        Resources.RootFolder = Directory.CreateTempSubdirectory().FullName;
        Directory.CreateDirectory(Path.Combine(Resources.RootFolder, "etc_p"));
        File.WriteAllText(Path.Combine(Resources.RootFolder, "etc_p/loginServer.txt"), "127.0.0.1:" + Port(l));
        int changed = 0;
        EventManager.Singleton.Add(EType.BulletinChange, () => changed++);
        var ls = LoginService.GetInstance();
        Resources.RootFolder = old;
        var s = l.AcceptTcpClient().GetStream();
        var head = new byte[8];
        RunUntil(() => s.DataAvailable);
        s.ReadExactly(head, 0, 8);
        // Bytes 4 to 7 are the big-endian message id. The service asks for the bulletin as soon as
        // it connects.
        Assert.Equal((int)LoginSer.MsgId.Bulletin, (head[4] << 24) | (head[5] << 16) | (head[6] << 8) | head[7]);
        s.Write(Frame((int)LoginSer.MsgId.Bulletin, Serializer.Proto.Marshal(new LoginSer.ResBulletin { Bulletin = "公告" })));
        RunUntil(() => changed > 0);
        Assert.Equal(1, changed);
        // The reply sets the service's bulletin text and raises BulletinChange once.
        Assert.Equal("公告", ls.bulletin);
        ls.CloseNet();
        l.Stop();
    }
}
