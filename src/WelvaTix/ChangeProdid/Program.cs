/*
 * Sends the first argument, prefixed with "ChangeProdid ", as one UTF-8 UDP datagram to port 5556
 * on the local machine and prints the reply. The send is retried every 10 ms until it no longer
 * throws.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ChangeProdid
{
    class Program
    {
        static void Main(string[] args)
        {
            // With no argument, only a usage hint is printed.
            if (args.Length == 0)
            {
                Console.WriteLine("productID");
                return;
            }

            IPEndPoint ep = new IPEndPoint(IPAddress.Parse("127.0.0.1"), 5556);
            UdpClient uc = new UdpClient();
            // Receive gives up after 5 seconds with a SocketException whose code is TimedOut.
            uc.Client.ReceiveTimeout = 5000;

            Boolean check = false;
            while (!check)
            {
                try
                {
                    String sendstr = "ChangeProdid " + args[0];
                    Byte[] data = Encoding.UTF8.GetBytes(sendstr);
                    uc.Send(data, data.Length, ep); //Server IP
                    try
                    {
                        // Receive replaces ep with the endpoint the reply came from.
                        String retval = Encoding.UTF8.GetString(uc.Receive(ref ep));
                        Console.Write(retval);
                    }
                    catch (SocketException exc)
                    {
                        if (exc.SocketErrorCode == SocketError.TimedOut)
                            Console.WriteLine("Timeout");
                        else
                            Console.WriteLine("請開啟Smart API");
                    }

                    // Reached whenever Send succeeded, so a timeout or other receive error still
                    // ends the loop.
                    check = true;
                }
                catch (Exception)
                {
                    // A failed Send leaves check false, so the loop sends again.
                    Console.WriteLine("請開啟Smart API");
                }
                Thread.Sleep(10);
            }
        }
    }
}
