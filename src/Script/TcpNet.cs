/*
 * Keeps one TCP connection. Each connect attempt gets its own background thread, which connects
 * and then stays in the receive loop. Every callback (connected, message handlers, receiveInvoke
 * and disconnected) is queued to mainQueue and runs only when TcpNetLoop calls Update each frame.
 * sendLock guards client, stream and waitSend, which both the caller's thread and the connection
 * thread touch. Each attempt keeps its own TcpClient and compares it with the current client, so
 * an attempt that was replaced can neither publish its stream nor report a disconnect.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;

/// <summary>
/// TCP 连接：后台线程收包，按消息id把消息体交给注册的函数，在主线程（Update）里执行
/// 包格式：[int32 大端 id+消息体长度][int32 大端 id][消息体]
/// </summary>
public class TcpNet
{
    private string addr;
    private int port;
    private TcpClient client;
    private NetworkStream stream;
    private bool closed;
    private readonly object sendLock = new object();
    /// <summary>
    /// Packets sent before a stream exists wait here in order. Connect flushes them, Reconnect
    /// keeps them, and CloseAll drops them.
    /// </summary>
    private readonly List<byte[]> waitSend = new List<byte[]>();
    private readonly Dictionary<int, Action<byte[]>> funcs = new Dictionary<int, Action<byte[]>>();
    private readonly ConcurrentQueue<Action> mainQueue = new ConcurrentQueue<Action>();
    private Action disconnected;
    private Action receiveInvoke;

    public static TcpNet NewInstance(string addr, int port, Transform trans, Action connected = null)
    {
        var net = new TcpNet { addr = addr, port = port };
        // The loop component is attached before connecting, so the queued connected callback has
        // something to run it.
        trans.gameObject.AddComponent<TcpNetLoop>().net = net;
        net.Connect(connected);
        return net;
    }

    public int GetNetPort() => port;
    public string GetNetAddr() => addr;
    public string GetNetUrl() => addr + ":" + port;

    public void ChangeAddrPort(string addr, int port)
    {
        this.addr = addr;
        this.port = port;
    }

    /// <summary>
    /// 注册消息id的处理函数，后注册的替换先注册的
    /// </summary>
    public void RegistFunc(int msgId, Action<byte[]> func)
    {
        lock (funcs) funcs[msgId] = func;
    }

    public void SetReceiveInvoke(Action call) => receiveInvoke = call;

    public void OnDisconnected(Action call) => disconnected = call;

    /// <summary>
    /// 发送已打包的数据，未连上时先存起来，连上后发出
    /// </summary>
    public void SendDataToServer(byte[] data)
    {
        lock (sendLock)
        {
            // With no stream, data is queued even when no connect is in progress, and it goes out
            // only after the next successful Connect or Reconnect.
            if (stream == null) { waitSend.Add(data); return; }
            // A failed write is handled as loss of the current client.
            try { stream.Write(data, 0, data.Length); }
            catch (Exception) { Lost(client); }
        }
    }

    public void Reconnect(Action connected = null)
    {
        lock (sendLock) { client?.Close(); client = null; stream = null; }
        closed = false;
        Connect(connected);
    }

    public void CloseAll()
    {
        closed = true;
        lock (sendLock) { client?.Close(); client = null; stream = null; waitSend.Clear(); }
    }

    private void Connect(Action connected)
    {
        var c = new TcpClient();
        lock (sendLock) client = c;
        // addr and port are copied, so a ChangeAddrPort call during this attempt affects only the
        // next Connect or Reconnect.
        string a = addr;
        int p = port;
        new Thread(() =>
        {
            try
            {
                c.Connect(a, p);
                lock (sendLock)
                {
                    // If Reconnect or CloseAll replaced or cleared client while Connect was
                    // blocking, this socket is closed and its thread ends without any callback.
                    if (client != c) { c.Close(); return; }
                    stream = c.GetStream();
                    // Queued packets are written in their original order while the lock is held,
                    // so no newer SendDataToServer call can get ahead of them.
                    foreach (var d in waitSend) stream.Write(d, 0, d.Length);
                    waitSend.Clear();
                }
            }
            catch (Exception) { Lost(c); return; }
            mainQueue.Enqueue(() => connected?.Invoke());
            Receive(c);
        }) { IsBackground = true, Name = "TcpNet " + a + ":" + p }.Start();
    }

    private void Receive(TcpClient c)
    {
        var s = c.GetStream();
        var head = new byte[8];
        try
        {
            while (true)
            {
                // ReadExactly throws if the stream ends before 8 bytes arrive, which ends the loop
                // through Lost.
                s.ReadExactly(head, 0, 8);
                int len = (head[0] << 24) | (head[1] << 16) | (head[2] << 8) | head[3];
                int id = (head[4] << 24) | (head[5] << 16) | (head[6] << 8) | head[7];
                // len counts the 4-byte id plus the body, so len 12 gives an 8-byte payload. A len
                // below 4 makes the size negative, which throws and is handled as a lost
                // connection.
                var payload = new byte[len - 4];
                s.ReadExactly(payload, 0, payload.Length);
                mainQueue.Enqueue(() => Dispatch(id, payload));
            }
        }
        catch (Exception) { Lost(c); }
    }

    private void Dispatch(int id, byte[] payload)
    {
        // receiveInvoke runs for every packet, even one whose id has no registered function; such
        // a packet is then dropped.
        receiveInvoke?.Invoke();
        Action<byte[]> func;
        lock (funcs) funcs.TryGetValue(id, out func);
        func?.Invoke(payload);
    }

    //连接断开（不是CloseAll）时在主线程通知
    private void Lost(TcpClient c)
    {
        lock (sendLock)
        {
            // closed keeps CloseAll's own shutdown from firing disconnected, and the client check
            // ignores reports from an attempt that Reconnect has already replaced.
            if (closed || client != c) return;
            c.Close();
            client = null;
            stream = null;
        }
        mainQueue.Enqueue(() => disconnected?.Invoke());
    }

    /// <summary>
    /// 主线程执行收到的消息（由TcpNetLoop每帧调用）
    /// </summary>
    public void Update()
    {
        while (mainQueue.TryDequeue(out var act)) act();
    }
}

/// <summary>
/// 挂在传入的Transform上，每帧把网络线程收到的消息放到主线程执行
/// </summary>
public class TcpNetLoop : MonoBehaviour
{
    public TcpNet net;

    void Update()
    {
        net?.Update();
    }
}
