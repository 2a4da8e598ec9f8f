/*
 * Wraps a TcpNet connection with typed messages. SendDataToServer builds a message object, lets
 * the caller fill it, serializes it with Proto, encrypts it and adds a length and id header.
 * RegistFunc decodes incoming bytes per id, and SendAndListen pairs a request and its reply under
 * one id. The waitingEvent table links the two directions: a send with needWait shows a loading
 * tip, and the next reply with that id closes it.
 */
using Serializer;
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Net.Sockets;
using static LogicSer.OfflineTable;
using LogicSer;
using System.Text;
using System.Security.Cryptography;


public class SocketTcp
{
    /// <summary>
    /// Byte sizes of the two frame header fields: the message id and the length prefix.
    /// </summary>
    static int TCPMsgIdLen, TCPDataLen;
    static SocketTcp()
    {
        TCPMsgIdLen = 4;
        TCPDataLen = 4;
    }

    private byte[] key = Encoding.Default.GetBytes("YOUR_KEY");
    private byte[] iv = Encoding.Default.GetBytes("YOUR__IV");
    /// <summary>
    /// Set true here and not changed in this class, so every payload goes through EncryptFromBytes
    /// with key and iv.
    /// </summary>
    private bool needCode = true;
    public  int GetNetPort() => netSupport.GetNetPort();
    public  string GetNetAddr() => netSupport.GetNetAddr();
    public  string GetNetUrl() =>  netSupport.GetNetUrl();

    #region v2.0
    /// <summary>
    /// Removes the id's listener list before running it, so each waiting callback fires at most
    /// once; an id with no listeners does nothing.
    /// </summary>
    public void InvokeWaitingEvent(int id, bool error)
    {
        if (waitingEvent.TryGetValue(id, out var lis))
        {
            waitingEvent.Remove(id);
            foreach (var item in lis)
            {
                item?.Invoke(error);
            }
        }
    }
    /// <summary>
    /// 注册消息id收到消息时的解析函数
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="msgId"></param>
    /// <param name="func_"></param>
    public void RegistFunc<T>(Enum msgId, Action<T> func_ = null) where T : ISerializable, new()
    {
        var msgId_ = Convert.ToInt32(msgId);
        // The handler clears any waiting state for this id before decoding, so a loading tip
        // closes even when func_ is null. Null bytes pass default(T) to func_; otherwise a null
        // Unmarshal result becomes a fresh T.
        netSupport.RegistFunc(msgId_, (bytes) =>
        {
            InvokeWaitingEvent(msgId_, false);
            T t;
            if (bytes == null)
            {
                func_?.Invoke(default);
            }
            else
            {
                t = default;
                Proto.Unmarshal(bytes, ref t);
                if (t == null) { t = new T(); }
                func_?.Invoke(t);
            }
        });
    }
    //用来监听发送需要等待的消息 发送后等待接受消息时的状态显示
    Dictionary<int,List<Action<bool>>> waitingEvent = new Dictionary<int,List<Action<bool>>>();
    /// <summary>
    /// Appends rather than replaces, so several waiters on one id all run on the next reply.
    /// </summary>
    public void ListenMsgIdWait(int id, Action<bool> action)
    {
        if(waitingEvent.TryGetValue(id,out var lis))
        {
            lis.Add(action);
        }
        else
        {
            waitingEvent[id] = new List<Action<bool>>() { action };
        }
    }
    /// <summary>
    /// 发送数据
    /// </summary>
    public void SendDataToServer<T>(Enum msgId_, Action<T> val = null,bool needWait = false) where T : ISerializable, new()
    {
        int id = Convert.ToInt32(msgId_);

        T t = new T();

        val?.Invoke(t);

        byte[] msgData;
        if (needCode)
        {
            msgData = Proto.Marshal(t).EncryptFromBytes(key, iv);
        }
        else
        {
            msgData = Proto.Marshal(t);
        }
        //发包数据长度
        byte[] dataLength = (msgData.Length + TCPMsgIdLen).IntoBytesBigEnd();

        byte[] protoid = id.IntoBytesBigEnd();

        int len = msgData.Length + TCPMsgIdLen + TCPDataLen;
        byte[] sendData = new byte[len];

        dataLength.CopyTo(sendData, 0);
        protoid.CopyTo(sendData, dataLength.Length);
        msgData.CopyTo(sendData, dataLength.Length + protoid.Length);

        netSupport.SendDataToServer(sendData);

        if (needWait)
        {
            // The mask ends when the first reply with this id passes through RegistFunc's handler.
            var tip = TipsManager.GetInstance().Loading("connecting...".ColorText("white"),10);
            ListenMsgIdWait(id, (_) =>
            {
                tip.EndMask();
            });
        }
    }

    /// <summary>
    /// 发送消息，监听接受消息，自动处理解析
    /// </summary>
    public void SendAndListen<T1, T2>(Enum msgId, Action<T1> req, Action<T2> res, bool needWait = false) where T1 : ISerializable, new() where T2 : ISerializable, new()
    {
        // The handler is registered before the request goes out, so it is in place before any
        // reply for msgId can be dispatched.
        RegistFunc(msgId, res);
        SendDataToServer(msgId, req, needWait);        
    }
    /// <summary>
    /// 直接发送消息，监听接受消息，自动处理解析
    /// </summary>
    public void SendAndListen<T1, T2>(Enum msgId, Action<T2> res, bool needWait = false) where T1 : ISerializable, new() where T2 : ISerializable, new()
    {
        RegistFunc(msgId, res);
        // Sends a default-constructed T1 with no fields set.
        SendDataToServer<T1>(msgId, null, needWait);
    }
    /// <summary>
    /// 掉线后的操作
    /// </summary>
    public void OnDisconnected(Action call) => netSupport.OnDisconnected(call);

    /// <summary>
    /// 掉线重连
    /// </summary>
    public void Reconnect(Action connected = null)
     => netSupport.Reconnect(connected);


    /// <summary>
    /// 退出客户端的时候调用 用来断开连接和结束线程
    /// </summary>
    public void CloseAll() => netSupport.CloseAll();


    /// <summary>
    /// Assigned only in NewInstance; every forwarding member calls through it.
    /// </summary>
    TcpNet netSupport;

    #endregion
    public static SocketTcp NewInstance(string addr, int port, Transform trans, Action connected = null)
    {
        return new SocketTcp { netSupport = TcpNet.NewInstance(addr, port, trans, connected) };
    }

    public void ChangeAddrPort(string addr, int port)
    {
        netSupport.ChangeAddrPort(addr, port);
    }

    public void SetReceiveInvoke(Action call) => netSupport.SetReceiveInvoke(call);
}
