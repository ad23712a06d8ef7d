// Stand-in for the experiment server, a server that commands the participants' machines; it is
// not rebuilt. It listens on the address and port of UniExpNetwork.txt (the client's network
// settings, read from the working directory), prints every message a client sends, remembers
// each client from its NewClient# message, passes [FOR_ALL] messages on to every client (the
// sender included) and sends each line typed on its standard input to every client it knows,
// until that input ends.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ServerStandIn
{
    static class Program
    {
        static readonly Dictionary<string, IPEndPoint> Clients = new Dictionary<string, IPEndPoint>();

        static int Main(string[] args)
        {
            string ServerIP = "127.0.0.1";
            int ServerPort = 0;
            string ConfigFile = args.Length > 0 ? args[0] : "UniExpNetwork.txt";
            foreach (string Line in File.ReadAllLines(ConfigFile))
            {
                string[] Pair = Line.Split(new[] { ':' }, 2);
                if (Pair.Length < 2) continue;
                if (Pair[0].Trim() == "ServerIP") ServerIP = Pair[1].Trim();
                if (Pair[0].Trim() == "ServerPort") ServerPort = int.Parse(Pair[1].Trim());
            }
            UdpClient Socket = new UdpClient(new IPEndPoint(IPAddress.Parse(ServerIP), ServerPort));
            Console.WriteLine("Experiment server stand-in on " + ServerIP + ":" + ServerPort);
            Thread Receiver = new Thread(() => Receive(Socket));
            Receiver.IsBackground = true;
            Receiver.Start();
            string Typed;
            while ((Typed = Console.ReadLine()) != null)
            {
                if (Typed.Trim().Length == 0) continue;
                lock (Clients)
                {
                    foreach (KeyValuePair<string, IPEndPoint> Client in Clients) Send(Socket, Typed.Trim(), Client.Value);
                    Console.WriteLine("sent to " + Clients.Count + " client(s): " + Typed.Trim());
                }
            }
            return 0;
        }

        static void Receive(UdpClient Socket)
        {
            IPEndPoint From = new IPEndPoint(IPAddress.Any, 0);
            while (true)
            {
                string Message = Encoding.UTF8.GetString(Socket.Receive(ref From));
                Console.WriteLine("from " + From + ": " + Message);
                Dictionary<string, string> Pairs = GetPairs(Message);
                lock (Clients)
                {
                    if (Message.Contains("NewClient#") && Pairs.ContainsKey("Name") && Pairs.ContainsKey("IP") && Pairs.ContainsKey("Port"))
                    {
                        Clients[Pairs["Name"]] = new IPEndPoint(IPAddress.Parse(Pairs["IP"]), int.Parse(Pairs["Port"]));
                    }
                    else if (Message.Contains("RemoveClient#") && Pairs.ContainsKey("Name"))
                    {
                        Clients.Remove(Pairs["Name"]);
                    }
                    else if (Message.StartsWith("[FOR_ALL]"))
                    {
                        // The sender gets it too: that is how a client learns the value of a
                        // variable it broadcast.
                        foreach (IPEndPoint Client in Clients.Values) Send(Socket, Message, Client);
                    }
                }
            }
        }

        /// <summary>
        /// The Key:Value pairs after the '#' of a message.
        /// </summary>
        static Dictionary<string, string> GetPairs(string Message)
        {
            Dictionary<string, string> Pairs = new Dictionary<string, string>();
            foreach (string Item in Message.Substring(Message.IndexOf('#') + 1).Split(';'))
            {
                int Colon = Item.IndexOf(':');
                if (Colon > 0) Pairs[Item.Substring(0, Colon).Trim()] = Item.Substring(Colon + 1).Trim();
            }
            return Pairs;
        }

        static void Send(UdpClient Socket, string Message, IPEndPoint To)
        {
            byte[] Data = Encoding.UTF8.GetBytes(Message);
            Socket.Send(Data, Data.Length, To);
        }
    }
}
