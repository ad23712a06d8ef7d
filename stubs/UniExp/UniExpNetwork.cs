// Stand-in for the maker's network library (UniExpNetwork): text messages over UDP between this
// client and the experiment server. The server's address and port come from UniExpNetwork.txt in
// the working directory ("ServerIP: …", "ServerPort: …", "ClientPort: …").
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace UniExpCommon
{
    public class UniExpNetworkConfig
    {
        public string ServerIP = "127.0.0.1";
        public int ServerPort = 0;
        public int ClientPort = 0;

        public UniExpNetworkConfig(string FileName)
        {
            if (!File.Exists(FileName)) return;
            foreach (string Line in File.ReadAllLines(FileName))
            {
                int Colon = Line.IndexOf(':');
                if (Colon < 0) continue;
                string Key = Line.Substring(0, Colon).Trim();
                string Value = Line.Substring(Colon + 1).Trim();
                if (Key == "ServerIP") ServerIP = Value;
                else if (Key == "ServerPort") ServerPort = int.Parse(Value);
                else if (Key == "ClientPort") ClientPort = int.Parse(Value);
            }
        }
    }

    public class UniExpNetwork
    {
        public delegate void TextDel(string Text);

        public static string ConfigFileName = "UniExpNetwork.txt";
        public UniExpNetworkConfig Config = new UniExpNetworkConfig(ConfigFileName);
        public string LocalClientName = "";
        public int LocalPort = 0;
        public IPAddress LocalIP = IPAddress.Loopback;
        public TextDel DisplayMsg;
        public TextDel ContentProcessing;
        public bool IfTransceiverRequired = false;

        private UdpClient Socket;

        /// <summary>
        /// Binds LocalPort (0 takes a free port, written back to LocalPort) and hands every text
        /// message that arrives to ContentProcessing on a background thread.
        /// </summary>
        public void Start()
        {
            try
            {
                Socket = new UdpClient(new IPEndPoint(IPAddress.Any, LocalPort));
                LocalPort = ((IPEndPoint)Socket.Client.LocalEndPoint).Port;
                LocalIP = IPAddress.Parse(GetLocalIP());
                UdpClient Receiver = Socket;
                Thread ReceivingThread = new Thread(() => Receive(Receiver));
                ReceivingThread.IsBackground = true;
                ReceivingThread.Start();
            }
            catch (Exception ex)
            {
                Show("UniExpNetwork.Start: " + ex.Message);
            }
        }

        private void Receive(UdpClient Receiver)
        {
            IPEndPoint From = new IPEndPoint(IPAddress.Any, 0);
            while (true)
            {
                byte[] Data;
                try
                {
                    Data = Receiver.Receive(ref From);
                }
                catch (Exception)
                {
                    return; // closed by Stop
                }
                try
                {
                    if (ContentProcessing != null) ContentProcessing(Encoding.UTF8.GetString(Data));
                }
                catch (Exception ex)
                {
                    Show("UniExpNetwork: " + ex.Message);
                }
            }
        }

        public void SendMessage(string MsgTxt)
        {
            try
            {
                byte[] Data = Encoding.UTF8.GetBytes(MsgTxt);
                Socket.Send(Data, Data.Length, Config.ServerIP, Config.ServerPort);
            }
            catch (Exception ex)
            {
                Show("UniExpNetwork.SendMessage: " + ex.Message);
            }
        }

        public void Stop()
        {
            if (Socket != null) Socket.Close();
            Socket = null;
        }

        private void Show(string Text)
        {
            if (DisplayMsg != null) DisplayMsg(Text);
        }

        /// <summary>
        /// The local address the system would use to reach the configured server.
        /// </summary>
        public static string GetLocalIP()
        {
            try
            {
                using (Socket Probe = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
                {
                    UniExpNetworkConfig Config = new UniExpNetworkConfig(ConfigFileName);
                    Probe.Connect(Config.ServerIP, Math.Max(Config.ServerPort, 1));
                    return ((IPEndPoint)Probe.LocalEndPoint).Address.ToString();
                }
            }
            catch (Exception)
            {
                return IPAddress.Loopback.ToString();
            }
        }
    }

    /// <summary>
    /// Splits "[Domain][Client]Command#Content" into its parts.
    /// </summary>
    public class UniExpMessageContent
    {
        public string Domain = "";
        public string ClientName = "";
        public string Command = "";
        public string CommandContent = "";

        public void SeparateMessage(string Message)
        {
            string Rest = Message.Trim();
            for (int i = 0; i < 2 && Rest.StartsWith("[") && Rest.Contains("]"); i++)
            {
                string Part = Rest.Substring(1, Rest.IndexOf(']') - 1);
                if (i == 0) Domain = Part; else ClientName = Part;
                Rest = Rest.Substring(Rest.IndexOf(']') + 1);
            }
            int Hash = Rest.IndexOf('#');
            Command = Hash < 0 ? Rest : Rest.Substring(0, Hash);
            CommandContent = Hash < 0 ? "" : Rest.Substring(Hash + 1);
        }
    }
}
