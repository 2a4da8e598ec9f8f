using Serializer;
using System.Net.Sockets;
using System.Net;
using UnityEngine;

public class Socket_Udp : MonoBehaviour
{
    UdpClient udpReceivedClient;

    // Start is called before the first frame update
    void Start()
    {
        // Bound to loopback on port 9560, so only senders on this machine reach it.
        udpReceivedClient = new UdpClient(new IPEndPoint(IPAddress.Parse("127.0.0.1"), 9560));

        // 异步接收，不阻塞主线程
        udpReceivedClient.ReceiveAsync();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnDestroy()
    {
        // Null-conditional because the object can be destroyed before Start has run.
        udpReceivedClient?.Close();
    }
}
