// Stand-in for Smart API: keeps the connected product and answers ChangeProdid on UDP 127.0.0.1:5556.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace SmartApi
{
    class Program
    {
        static void Main(string[] args)
        {
            UdpClient uc = new UdpClient(new IPEndPoint(IPAddress.Parse("127.0.0.1"), 5556));
            String prodid = "";
            while (true)
            {
                IPEndPoint ep = new IPEndPoint(IPAddress.Any, 0);
                String[] cmd = Encoding.UTF8.GetString(uc.Receive(ref ep)).Split(' ');
                if (cmd.Length != 2 || cmd[0] != "ChangeProdid")
                    continue;
                Byte[] data = Encoding.UTF8.GetBytes(prodid + " -> " + cmd[1]);
                prodid = cmd[1];
                uc.Send(data, data.Length, ep);
            }
        }
    }
}
