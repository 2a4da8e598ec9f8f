// 替身：游戏的登录服、逻辑服、聊天服（stand-in for the game's login, logic and chat servers）
// 用法：dotnet run --project stubs/GameServer -- [--answers 文件] [--login 端口] [--logic 端口] [--chat 端口]
// 每个请求：打印一行（服务器、消息id名、请求JSON），回复配对的 ResX（内容取自 answers 文件，没有则为空），再发 answers 里列出的通知。
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using System.Threading;

static class GameServer
{
    static readonly JsonSerializerOptions json = new JsonSerializerOptions
    {
        IncludeFields = true,
        Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
        Converters = { new JsonStringEnumConverter() },
    };
    static readonly Assembly game = typeof(Serializer.ISerializable).Assembly;
    static readonly object printLock = new object();
    static JsonObject answers = new JsonObject();

    static void Main(string[] args)
    {
        var opt = new Dictionary<string, string> { ["--answers"] = Path.Combine(AppContext.BaseDirectory, "answers.json"), ["--login"] = "9100", ["--logic"] = "9101", ["--chat"] = "9102" };
        for (int i = 0; i + 1 < args.Length; i += 2) opt[args[i]] = args[i + 1];
        answers = JsonNode.Parse(File.ReadAllText(opt["--answers"]))!.AsObject();
        var servers = new[] { ("login", "LoginSer", opt["--login"]), ("logic", "LogicSer", opt["--logic"]), ("chat", "Chat", opt["--chat"]) };
        foreach (var (name, ns, port) in servers)
        {
            var listener = new TcpListener(IPAddress.Loopback, int.Parse(port));
            listener.Start();
            Console.WriteLine($"{name} listening on 127.0.0.1:{port}");
            new Thread(() => { while (true) { var c = listener.AcceptTcpClient(); new Thread(() => Serve(name, ns, c)) { IsBackground = true }.Start(); } }) { IsBackground = true }.Start();
        }
        Console.WriteLine("answers: " + opt["--answers"]);
        Thread.Sleep(Timeout.Infinite);
    }

    static void Serve(string server, string ns, TcpClient client)
    {
        var msgIdType = game.GetType(ns + ".MsgId");
        var s = client.GetStream();
        var head = new byte[8];
        try
        {
            while (true)
            {
                s.ReadExactly(head, 0, 8);
                int len = ReadInt(head, 0), id = ReadInt(head, 4);
                var payload = new byte[len - 4];
                s.ReadExactly(payload, 0, payload.Length);
                string name = Enum.GetName(msgIdType, id) ?? id.ToString();
                var reqType = game.GetType(ns + ".Req" + name);
                object req = reqType == null ? null : Unmarshal(reqType, Decrypt(payload));
                lock (printLock) Console.WriteLine($"[{server}] {name} {(req == null ? "" : JsonSerializer.Serialize(req, reqType, json))}");
                var entry = answers[name] as JsonObject;
                var resType = game.GetType(ns + ".Res" + name);
                //请求带来的物品与属性变化先于回答推送（背包等界面在回答里按 ServerData 刷新）；其余通知在回答之后（进入地图的回答会清空地图）
                var notify = ((entry?["notify"] as JsonArray) ?? new JsonArray()).ToLookup(n => (string)n["id"] is "ItemChangeNotify" or "AttributeNotify");
                foreach (var n in notify[true]) Push(s, msgIdType, ns, n);
                if (resType != null) Send(s, id, Build(resType, entry?["response"]));
                foreach (var n in notify[false]) Push(s, msgIdType, ns, n);
            }
        }
        catch (Exception e) when (e is IOException || e is EndOfStreamException || e is SocketException) { }
        catch (Exception e) { lock (printLock) Console.WriteLine($"[{server}] error: {e}"); }
        client.Close();
    }

    static void Push(NetworkStream s, Type msgIdType, string ns, JsonNode n)
    {
        string nName = (string)n["id"];
        Send(s, (int)Enum.Parse(msgIdType, nName), Build(game.GetType(ns + "." + nName) ?? game.GetType(ns + ".Res" + nName), n["body"]));
    }

    static int ReadInt(byte[] b, int o) => (b[o] << 24) | (b[o + 1] << 16) | (b[o + 2] << 8) | b[o + 3];

    //客户端的消息体用 DES 加密（key/iv 见 src/Script/NetProtocol.cs）
    static byte[] Decrypt(byte[] data)
    {
        using var des = DES.Create();
        des.Key = Encoding.UTF8.GetBytes("YOUR_KEY");
        des.IV = Encoding.UTF8.GetBytes("YOUR__IV");
        return des.CreateDecryptor().TransformFinalBlock(data, 0, data.Length);
    }

    static object Unmarshal(Type t, byte[] data)
    {
        var msg = (Serializer.ISerializable)Activator.CreateInstance(t);
        Serializer.Proto.Unmarshal(data, ref msg);
        return msg;
    }

    static object Build(Type t, JsonNode body) => body == null ? Activator.CreateInstance(t) : body.Deserialize(t, json);

    //回复不加密（SocketTcp 收到后直接解析）
    static void Send(NetworkStream s, int id, object msg)
    {
        var payload = Serializer.Proto.Marshal((Serializer.ISerializable)msg);
        var frame = new byte[payload.Length + 8];
        (payload.Length + 4).IntoBytesBigEnd().CopyTo(frame, 0);
        id.IntoBytesBigEnd().CopyTo(frame, 4);
        payload.CopyTo(frame, 8);
        lock (s) s.Write(frame, 0, frame.Length);
    }
}
