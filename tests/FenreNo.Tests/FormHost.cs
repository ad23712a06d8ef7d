using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace FenreNo.Tests
{
    /// <summary>
    /// The main form built as Program.Main builds it, in a working directory that holds the shipped
    /// data files, with the test playing the experiment server and the simulator on loopback.
    /// </summary>
    public class FormHost : IDisposable
    {
        public global::FenreNo.FenreNo Form;
        public readonly string WorkDir;
        public readonly UdpClient Server;
        public readonly UdpClient Simulator;
        public readonly int ReceivingPort;
        public readonly List<string> ServerMessages = new List<string>();
        public readonly List<byte[]> SimulatorRecords = new List<byte[]>();
        /// <summary>Every record since the start, never cleared.</summary>
        public readonly List<byte[]> AllRecords = new List<byte[]>();
        public IPEndPoint ClientEndPoint;
        public List<string> StartTargetNames;
        public string StartTargetName;

        public FormHost()
        {
            WorkDir = Path.Combine(Path.GetTempPath(), "FenreNoTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(WorkDir);
            foreach (string File in Directory.GetFiles(Path.Combine(Path.GetDirectoryName(typeof(FormHost).Assembly.Location), "Data")))
                System.IO.File.Copy(File, Path.Combine(WorkDir, Path.GetFileName(File)));
            Server = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
            int SendingPort = FreePort();
            ReceivingPort = FreePort();
            Rewrite("TeleRobot_Settings.txt", "SendingPort:", SendingPort);
            Rewrite("TeleRobot_Settings.txt", "ReceivingPort:", ReceivingPort);
            Rewrite("UniExpNetwork.txt", "ServerPort:", ((IPEndPoint)Server.Client.LocalEndPoint).Port);
            Simulator = new UdpClient();
            Simulator.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, 1);
            Simulator.Client.Bind(new IPEndPoint(IPAddress.Loopback, SendingPort));
            Listen(Server, Data => { lock (ServerMessages) ServerMessages.Add(Encoding.UTF8.GetString(Data)); });
            Listen(Simulator, Data => { lock (SimulatorRecords) { SimulatorRecords.Add(Data); AllRecords.Add(Data); } });
            Environment.CurrentDirectory = WorkDir;

            ManualResetEvent Created = new ManualResetEvent(false);
            Exception Failure = null;
            Thread UIThread = new Thread(() =>
            {
                try
                {
                    Application.EnableVisualStyles();
                    Form = new global::FenreNo.FenreNo();
                }
                catch (Exception ex)
                {
                    Failure = ex;
                }
                Created.Set();
                if (Form != null) Application.Run(Form);
            });
            UIThread.IsBackground = true;
            UIThread.SetApartmentState(ApartmentState.STA);
            UIThread.Start();
            Created.WaitOne();
            if (Failure != null) throw Failure;
            WaitFor(() => Form.IsHandleCreated && Form.Visible);
            ComboBox Target = Get<ComboBox>("comboBox_Target");
            Do(() => { StartTargetNames = new List<string>((List<string>)Target.DataSource); StartTargetName = Target.Text; });
        }

        static int FreePort()
        {
            using (UdpClient Probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                return ((IPEndPoint)Probe.Client.LocalEndPoint).Port;
        }

        void Rewrite(string FileName, string Key, int Value)
        {
            string Path = System.IO.Path.Combine(WorkDir, FileName);
            File.WriteAllLines(Path, File.ReadAllLines(Path).Select(Line => Line.StartsWith(Key) ? Key + " " + Value : Line));
        }

        void Listen(UdpClient Socket, Action<byte[]> Keep)
        {
            Thread Receiver = new Thread(() =>
            {
                IPEndPoint From = new IPEndPoint(IPAddress.Any, 0);
                while (true)
                {
                    byte[] Data;
                    try { Data = Socket.Receive(ref From); } catch (Exception) { return; }
                    if (Socket == Server) ClientEndPoint = From;
                    Keep(Data);
                }
            });
            Receiver.IsBackground = true;
            Receiver.Start();
        }

        /// <summary>
        /// Shuts the program down as its exit does, then disposes the form without closing it,
        /// since closing it ends the process.
        /// </summary>
        public void Dispose()
        {
            Call("EndAll");
            Do(() => Form.Dispose());
        }

        public static void WaitFor(Func<bool> Condition, int Milliseconds = 5000)
        {
            DateTime End = DateTime.Now.AddMilliseconds(Milliseconds);
            while (!Condition())
            {
                if (DateTime.Now > End) throw new TimeoutException("condition not met in " + Milliseconds + " ms");
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Runs on the form's thread, as a user's action does.
        /// </summary>
        public void Do(Action Action)
        {
            Form.Invoke(Action);
        }

        public T Do<T>(Func<T> Function)
        {
            return (T)Form.Invoke(Function);
        }

        public T Get<T>(string Name)
        {
            return (T)typeof(global::FenreNo.FenreNo).GetField(Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(Form);
        }

        public object Call(string Name, params object[] Args)
        {
            return Do(() => typeof(global::FenreNo.FenreNo).GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .First(m => m.Name == Name && m.GetParameters().Length == Args.Length).Invoke(Form, Args));
        }

        /// <summary>
        /// Starts a user action that opens a message box, answers the box with the button of that
        /// caption ("Yes", "No", "OK"), waits until the action has returned and gives the text.
        /// </summary>
        public string Answer(Action UserAction, string Button)
        {
            IAsyncResult Running = Form.BeginInvoke(UserAction);
            Form Box = null;
            WaitFor(() => (Box = Do(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm"))) != null);
            string Text = (string)Box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Box);
            Box.BeginInvoke(new Action(() => Box.Controls.OfType<Button>().First(b => b.Text == Button).PerformClick()));
            Form.EndInvoke(Running);
            return Text;
        }

        public void ClearRecords()
        {
            lock (SimulatorRecords) SimulatorRecords.Clear();
        }

        /// <summary>
        /// The first record from the client, since the last clear, that starts with these bytes.
        /// </summary>
        public byte[] WaitRecord(params byte[] Start)
        {
            byte[] Found = null;
            WaitFor(() => { lock (SimulatorRecords) Found = SimulatorRecords.FirstOrDefault(r => r.Length >= Start.Length && r.Take(Start.Length).SequenceEqual(Start)); return Found != null; });
            return Found;
        }

        /// <summary>
        /// Sends a record to the client as the simulator does.
        /// </summary>
        public void SendToClient(byte[] Record)
        {
            Simulator.Send(Record, Record.Length, new IPEndPoint(IPAddress.Loopback, ReceivingPort));
        }

        /// <summary>
        /// Sends a text message to the client as the experiment server does.
        /// </summary>
        public void ServerSends(string Message)
        {
            byte[] Data = Encoding.UTF8.GetBytes(Message);
            Server.Send(Data, Data.Length, ClientEndPoint);
        }

        /// <summary>
        /// The value at this position after a record's 4-byte header.
        /// </summary>
        public static float At(byte[] Record, int Value)
        {
            return BitConverter.ToSingle(Record, 4 + 4 * Value);
        }

        public static byte[] Record(byte Code, short ID, params float[] Values)
        {
            List<byte> Bytes = new List<byte> { 14, Code };
            Bytes.AddRange(BitConverter.GetBytes(ID));
            foreach (float Value in Values) Bytes.AddRange(BitConverter.GetBytes(Value));
            return Bytes.ToArray();
        }

        public void ChooseTarget(string Radio, string Name)
        {
            Do(() =>
            {
                Get<RadioButton>(Radio).Checked = true;
                ComboBox Target = Get<ComboBox>("comboBox_Target");
                Target.SelectedIndex = ((List<string>)Target.DataSource).IndexOf(Name);
            });
        }

        public string Text(string Name)
        {
            return Do(() => Get<Control>(Name).Text);
        }

        public void Click(string Name)
        {
            Do(() => Get<Button>(Name).PerformClick());
        }

        /// <summary>
        /// A mouse click on a button: pressed, released, clicked.
        /// </summary>
        public void MouseClick(string Name)
        {
            MouseEventArgs Args = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
            Raise(Name, "OnMouseDown", Args);
            Raise(Name, "OnMouseUp", Args);
            Click(Name);
        }

        /// <summary>
        /// Raises one of a control's events (OnMouseDown, OnValidated, ...) as Windows Forms does.
        /// </summary>
        public void Raise(string Name, string OnEvent, EventArgs Args)
        {
            Do(() => typeof(Control).GetMethod(OnEvent, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Get<Control>(Name), new object[] { Args }));
        }

        /// <summary>
        /// The records since the last clear that start with these bytes.
        /// </summary>
        public List<byte[]> Records(params byte[] Start)
        {
            lock (SimulatorRecords) return SimulatorRecords.Where(r => r.Length >= Start.Length && r.Take(Start.Length).SequenceEqual(Start)).ToList();
        }

        public string WaitServerMessage(string Contains, int Milliseconds = 5000)
        {
            string Found = null;
            WaitFor(() => { lock (ServerMessages) Found = ServerMessages.LastOrDefault(m => m.Contains(Contains)); return Found != null; }, Milliseconds);
            return Found;
        }
    }

    [CollectionDefinition("Form")]
    public class FormCollection : ICollectionFixture<FormHost>
    {
    }
}
