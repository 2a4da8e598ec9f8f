using Serializer;
using System.Net.Sockets;
using System.Net;
using UnityEngine;

public class Socket_Udp : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        UdpClient udpReceivedClient = new UdpClient(new IPEndPoint(IPAddress.Parse("127.0.0.1"), 9560));

        IPEndPoint remote = new IPEndPoint(IPAddress.Any, 0);
        udpReceivedClient.Receive(ref remote);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
