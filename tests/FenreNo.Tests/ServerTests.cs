/*
 * Tests the experiment-server side of the FenreNo form, which all run against one FormHost fixture
 * that xUnit passes in for the "Form" collection. The tests send text commands as the server, feed
 * simulator state records to the form, and poll with WaitFor until the form's fields, controls,
 * outgoing records or server messages show the effect. Because one test's state is seen by the
 * next, tests end by choosing 大臂 again or by putting a changed box back. The exit test is the
 * exception: it starts a second copy of the program under mono in a scratch directory, with its
 * own ports and a loopback UDP socket as the server. It then clicks that copy's exit button
 * through xdotool and waits for the removal message and the process to end.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace FenreNo.Tests
{
    /// <summary>
    /// Jobs 19, 21, 22 and 26: experiment-server commands, the interaction log and its replay,
    /// control and debug mode with the layout tools, exit; and the message rules they rest on.
    /// </summary>
    [Collection("Form")]
    public class ServerTests
    {
        /// <summary>
        /// Shared with the other tests in the "Form" collection, so targets, modes and boxes left
        /// by an earlier test carry over.
        /// </summary>
        readonly FormHost Host;

        public ServerTests(FormHost Host)
        {
            this.Host = Host;
        }

        /// <summary>
        /// The checks run in sequence on the same form, and each step waits because commands are
        /// handled asynchronously after ServerSends returns.
        /// </summary>
        [Fact]
        public void ServerCommandsDoWhatTheirBranchesSay()
        {
            Host.ServerSends("PerformAction#ActionCommand:Start");
            FormHost.WaitFor(() => Host.Get<bool>("IfStarted"));
            Host.ServerSends("PerformAction#ActionCommand:Pause");
            FormHost.WaitFor(() => Host.Get<bool>("IfReceivingStopped"));
            Host.ServerSends("PerformAction#ActionCommand:Start");
            FormHost.WaitFor(() => !Host.Get<bool>("IfReceivingStopped"));
            // Receiving was resumed by the second Start, so this state record reaches the
            // small-arm monitor box.
            Host.SendToClient(FormHost.Record(0x70, 2, 11, 12, 13, 14, 15, 16, 17, 60, 60, 0, 0, 0, 0, 0, 0));
            FormHost.WaitFor(() => Host.Text("textBox_SmallArm_J1") == "11");

            // ShowParam:No hides the parameter group and ShowParam:Yes shows it again, which
            // leaves the layout as it was for later tests.
            Host.ServerSends("PerformAction#ActionCommand:SetFunction;ShowParam:No");
            FormHost.WaitFor(() => !Host.Do(() => Host.Get<GroupBox>("groupBox_Param").Visible));
            Host.ServerSends("PerformAction#ActionCommand:SetFunction;ShowParam:Yes");
            FormHost.WaitFor(() => Host.Do(() => Host.Get<GroupBox>("groupBox_Param").Visible));

            // Records are cleared first so that the wait matches only records sent after this
            // command; the sent pose must carry 1 to 7 as its first seven values, and the combo
            // box must switch to 小臂.
            Host.ClearRecords();
            Host.ServerSends("PerformAction#ActionCommand:SetTarget;Type:机械臂;Name:小臂;ByAngle:Yes;PosOrient:1,2,3,4,5,6,7,60,60");
            FormHost.WaitFor(() => Host.Records(14, 98, 2, 0).Any(r => Enumerable.Range(0, 7).All(i => FormHost.At(r, i) == i + 1)));
            FormHost.WaitFor(() => Host.Text("comboBox_Target") == "小臂");
            // A target not chosen before keeps the commanded pose when the simulator answers the
            // choice's state query with the old one after the command.
            Host.ClearRecords();
            Host.ServerSends("PerformAction#ActionCommand:SetTarget;Type:其他物体;Name:脚限位器;PosOrient:9100,50,20,0,0,0");
            Assert.Equal(9100, FormHost.At(Host.WaitRecord(14, 100, 5, 0), 0));
            // The simulator's answer still holds the old 8950: the display box shows it, while the
            // target's own X stays at the commanded 9100.
            Host.SendToClient(FormHost.Record(0x65, 5, 8950, 0, 0, 0, 0, 0));
            FormHost.WaitFor(() => Host.Text("textBox_V1") == "8950");
            Assert.Equal(9100, Host.Get<TeleRobotTarget>("CurrentTarget").TargetData.Data.Pos_X);

            // TargetClientName routes the answer to that client, so the reply to the server begins
            // with "[Viewer]".
            Host.ServerSends("PerformAction#ActionCommand:GetTarget;Type:其他物体;Name:载荷;TargetClientName:Viewer");
            Assert.Contains("UpdatePosOrient#Type:其他物体;Name:载荷;PosOrient:", Host.WaitServerMessage("[Viewer]UpdatePosOrient#"));

            // 载荷 is chosen once to read its X, then 大臂 is chosen so that StepMove must bring 载荷
            // back as the current target; for example, X = 500 gives a sent first value of 510.
            Host.ChooseTarget("radioButton_Other", "载荷");
            float X = Host.Get<TeleRobotTarget>("CurrentTarget").TargetData.Data.Pos_X;
            Host.ChooseTarget("radioButton_Arm", "大臂");
            Host.ClearRecords();
            Host.ServerSends("PerformAction#ActionCommand:StepMove;Type:其他物体;Name:载荷;Delta:10,0,0,0,0,0");
            Assert.Equal(X + 10, FormHost.At(Host.WaitRecord(14, 100, 9, 0), 0));
            Assert.Equal("载荷", Host.Text("comboBox_Target"));
            Host.ClearRecords();
            // EndMove's Delta here has only a Z part, so the sent record's first value stays at X
            // + 10 from the StepMove.
            Host.ServerSends("PerformAction#ActionCommand:EndMove;Type:其他物体;Name:载荷;Delta:0,0,20,0,0,0");
            Assert.Equal(X + 10, FormHost.At(Host.WaitRecord(14, 100, 9, 0), 0));

            // Each path line holds eight comma-separated numbers; the path runs from X to X + 50,
            // and the test waits until the form reports that 载荷 has ended its path.
            string PathFile = Path.Combine(Host.WorkDir, "ServerPath.txt");
            File.WriteAllLines(PathFile, new[] { X + ",0,0,0,0,0,0,0.1", (X + 50) + ",0,0,0,0,0,0,0.1" });
            Host.ServerSends("PerformAction#ActionCommand:RunPath;Type:其他物体;Name:载荷;FileName:" + PathFile + ";MovingSpeed:500");
            Host.WaitServerMessage("SetVariable#RunPath载荷Ended:Yes");

            // The Note value keeps its own colon, "a:b", and appears in the list as KeyValuePair's
            // "[key, value]" text.
            Host.ServerSends("[FOR_ALL][]SetVariable#Stage:Two;Note:a:b");
            FormHost.WaitFor(() => Host.Do(() => Host.Get<ListBox>("listBox_Var").Items.Cast<object>().Any(o => o.ToString() == "[Note, a:b]")));
            Host.ServerSends("[FOR_ALL][]RemoveVariable#Stage");
            FormHost.WaitFor(() => !Host.Get<Dictionary<string, string>>("GlobalVariables").ContainsKey("Stage"));
            // The command list holds what followed "PerformAction#ActionCommand:" in the RunPath
            // command.
            Assert.Contains("RunPath;Type:其他物体;Name:载荷;FileName:" + PathFile + ";MovingSpeed:500", Host.Do(() => Host.Get<ListBox>("listBox_Cmd").Items.Cast<object>().Select(o => o.ToString()).ToList()));

            // Answer presses OK on the message that the form shows; a StepMove without Type gives
            // the incomplete-command text, and an unknown name gives a text containing 不存在.
            Host.ServerSends("PerformAction#ActionCommand:StepMove;Name:载荷");
            Assert.Equal("StepMove命令不完整，没有指定Type和Name", Host.Answer(() => { }, "OK"));
            Host.ServerSends("PerformAction#ActionCommand:StepMove;Type:其他物体;Name:不存在的物体");
            Assert.Contains("不存在", Host.Answer(() => { }, "OK"));
            // Neither bad command changes the current target.
            Assert.Equal("载荷", Host.Get<TeleRobotTarget>("CurrentTarget").TargetObjectName);
        }

        /// <summary>
        /// The speed move keeps going without further commands until one of the stops shown here
        /// ends it.
        /// </summary>
        [Fact]
        public void ASpeedMoveGoesOnUntilItIsStopped()
        {
            TeleRobotTarget Crew = Host.Get<TeleRobotTarget>("TargetHTY5");
            Action<string> SpeedMove = Pairs => Host.ServerSends("PerformAction#ActionCommand:SpeedMove;Type:航天员;Name:航天员5;" + Pairs);
            // The lambda waits 500 ms for the stop to settle, then checks that over the next 800
            // ms X does not change and no matching records are sent.
            Action Stopped = () =>
            {
                Thread.Sleep(500);
                float X = Crew.TargetData.Data.Pos_X;
                Host.ClearRecords();
                Thread.Sleep(800);
                Assert.Equal(X, Crew.TargetData.Data.Pos_X);
                Assert.Empty(Host.Records(14, 100, 0xED, 3));
            };
            // With a speed of 200 along X, the target must move at least 100 past its starting X
            // before the test stops it.
            SpeedMove("Speeds:200,0,0,0,0,0");
            FormHost.WaitFor(() => Crew.IfMoving);
            float Start = Crew.TargetData.Data.Pos_X;
            FormHost.WaitFor(() => Crew.TargetData.Data.Pos_X >= Start + 100);
            // 终止 on the monitoring panel, as a collision stop does, ends it ...
            Host.Click("buttonHTYCancel");
            // The cancel button reports to the server, and the test waits for that report before
            // checking the stop.
            Host.WaitServerMessage("HTYCancelled:Yes");
            Stopped();
            // ... and so do the command's own stops.
            SpeedMove("Speeds:200,0,0,0,0,0");
            FormHost.WaitFor(() => Crew.IfMoving);
            // Two other stops are tried: Speeds:Stop after a positive speed, and ToStop:Yes after
            // a negative one.
            SpeedMove("Speeds:Stop");
            Stopped();
            SpeedMove("Speeds:-200,0,0,0,0,0");
            FormHost.WaitFor(() => Crew.IfMoving);
            SpeedMove("ToStop:Yes");
            Stopped();
            // The stops leave zero speeds, shown as zero increments that turn the step buttons
            // off; another target's own increments turn them on again.
            Host.ChooseTarget("radioButton_Other", "货架");
            // 货架 has its own nonzero increments, so its step buttons are enabled; choosing 大臂
            // afterwards leaves the form in its usual state.
            Assert.True(Host.Do(() => Host.Get<Button>("button_StepMoveV1").Enabled));
            Host.ChooseTarget("radioButton_Arm", "大臂");
        }

        /// <summary>
        /// The test logs a short session of UI actions, adds lines of the other log kinds, and
        /// replays the file. It then checks the records and poses the replay produced, and the
        /// start button's labels through start, pause, resume and stop.
        /// </summary>
        [Fact]
        public void ALoggedSessionIsReplayedByRatioPausedResumedAndStopped()
        {
            // Start is the log's length before this session, so only lines written by this test
            // are read back.
            string LogFile = Path.Combine(Host.WorkDir, Host.Get<string>("LogFileName"));
            Host.ChooseTarget("radioButton_Other", "货架");
            long Start = File.Exists(LogFile) ? new FileInfo(LogFile).Length : 0;
            float X = Host.Get<TeleRobotTarget>("CurrentTarget").TargetData.Data.Pos_X;
            Host.Do(() => Host.Get<TextBox>("textBox_StepMoveDeltaV1").Text = "7");
            Host.MouseClick("button_StepMoveV1");
            Host.MouseClick("button_StepMoveV1");
            // Two clicks with an increment of 7 move 货架 to X + 14.
            FormHost.WaitFor(() => Host.Get<TeleRobotTarget>("CurrentTarget").TargetData.Data.Pos_X == X + 14);
            Host.Do(() => Host.Get<TextBox>("textBox_TargetV1").Text = (X + 100).ToString());
            Host.Click("button_SetPos");
            string Session;
            // FileShare.ReadWrite lets the read share the file with any writer that holds it open.
            using (FileStream Log = new FileStream(LogFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                Log.Seek(Start, SeekOrigin.Begin);
                Session = new StreamReader(Log, Encoding.UTF8).ReadToEnd();
            }
            // The log records the step increment, and it records the typed pose after "Clicked
            // with", starting with the X value and a comma.
            Assert.Contains("button_StepMoveV1:Clicked with 7", Session);
            Assert.Contains("button_SetPos:Clicked with " + (X + 100) + ",", Session);
            string Replay = Path.Combine(Host.WorkDir, "Session.log");
            // The session goes on with lines from the other kinds of log entries, then is made
            // longer than the replay slider's default range.
            string Time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:ffffff") + "\t00.00:00:01\t";
            File.WriteAllText(Replay, Session + Time + "JoyStick:MoveForwardBackword-5;MoveLeftRight--3 [DebugMode]when MinDis= and MinDisHTY=\n"
                + Time + "RunPath:TargetObjectType-ARM;TargetObjectName-小臂;Reach at 21,22,23,24,25,26,27 when MinDis= and MinDisHTY=\n"
                + string.Concat(Enumerable.Repeat("// comment\n", 150)));

            // The replay file is set and the start button enabled directly, and replay is timed by
            // a speed ratio of 4.
            Host.ClearRecords();
            Host.Do(() =>
            {
                Host.Get<TextBox>("textBox_LogFile").Text = Replay;
                Host.Get<Button>("button_ReplayStart").Enabled = true;
                Host.Get<RadioButton>("radioButton_BySpeedRatio").Checked = true;
                Host.Get<TextBox>("textBox_ReplaySpeedRatio").Text = "4";
            });
            Host.Click("button_ReplayStart");
            // The replayed steps must bring 货架 to X + 114 within ten seconds; while the replay
            // runs, the button reads 暂停, and it reads 继续 after the pause.
            FormHost.WaitFor(() => Host.Records(14, 100, 10, 0).Any(r => FormHost.At(r, 0) == X + 114), 10000);
            Assert.Equal("暂停", Host.Text("button_ReplayStart"));
            Host.Click("button_ReplayStart");
            Assert.Equal("继续", Host.Text("button_ReplayStart"));
            Host.Click("button_ReplayStart");
            FormHost.WaitFor(() => !Host.Get<bool>("IfReplaying"), 10000);
            // The typed pose is set again, not what the boxes show at replay time (X + 114); the
            // joystick line is handed to EndMove as the live joystick hands it: -5 along X.
            TeleRobotTarget Shelf = Host.Get<TeleRobotTargetList>("TargetList").Targets.First(t => t.TargetObjectName == "货架" && !t.IfAvator);
            Assert.Contains(Host.Records(14, 100, 10, 0), r => FormHost.At(r, 0) == X + 100);
            // The joystick's -5 applies after the replayed set pose of X + 100, checked to one
            // decimal place.
            Assert.Equal(X + 100 - 5, Shelf.TargetData.Data.Pos_X, 1);
            TeleRobotTarget SmallArm = Host.Get<TeleRobotTarget>("TargetSmallArm");
            // The RunPath line set 小臂's joints, and its first and seventh angles are 21 and 27.
            Assert.Equal(new float[] { 21, 27 }, new[] { SmallArm.TargetData.Data.Arm.Angle_1, SmallArm.TargetData.Data.Arm.Angle_7 });
            Assert.Equal("开始", Host.Text("button_ReplayStart"));

            // Start, pause and then stop must also end the replay and bring the button back to 开始.
            Host.Click("button_ReplayStart");
            Host.Click("button_ReplayStart");
            Host.Click("button_ReplayStop");
            FormHost.WaitFor(() => !Host.Get<bool>("IfReplaying"));
            Assert.Equal("开始", Host.Text("button_ReplayStart"));
            // The step increment is set to 100 for the tests that follow.
            Host.Do(() => Host.Get<TextBox>("textBox_StepMoveDeltaV1").Text = "100");
        }

        /// <summary>
        /// This test also checks that the layout tools show and hide their panels, and that an
        /// avatar's set-pose button sends another crew member's X.
        /// </summary>
        [Fact]
        public void ControlAndDebugModeSetTheControlsAndTheLayoutToolsRearrangeIt()
        {
            Host.ChooseTarget("radioButton_Other", "货架");
            // The moving speed is read in control mode so that it can be compared once debug mode
            // has scaled it.
            Host.Do(() => Host.Get<RadioButton>("radioButton_ControlMode").Checked = true);
            Assert.True(Host.Get<bool>("IfControlMode"));
            double Speed = Host.Get<TeleRobotTarget>("CurrentTarget").MovingPath.MovingSpeed;
            Host.Do(() => Host.Get<RadioButton>("radioButton_DebugMode").Checked = true);
            Assert.False(Host.Get<bool>("IfControlMode"));
            Assert.True(Host.Do(() => Host.Get<RadioButton>("radioButton_DirectGo").Checked && !Host.Get<RadioButton>("radioButton_Animation").Enabled));
            // Debug mode forces direct movement, disables animation and sends ten times the
            // control-mode speed; for example, 50 becomes 500.
            Assert.Equal(Speed * 10, Host.Get<TeleRobotTarget>("CurrentTarget").MovingPath.MovingSpeed, 3);

            // Debug mode turns the point editing on; back in control mode it is off again if the
            // experimenter had turned it off.
            Func<bool> Editable = () => Host.Do(() => Host.Get<Button>("button_SortCandidatePoints").Enabled);
            // The server turns editing off while in control mode; debug mode turns it on, and
            // returning to control mode turns it off again.
            Host.Do(() => Host.Get<RadioButton>("radioButton_ControlMode").Checked = true);
            Host.ServerSends("PerformAction#ActionCommand:SetFunction;UseCandidatePoints:Yes;EditCandidatePoints:No");
            FormHost.WaitFor(() => !Editable());
            Host.Do(() => Host.Get<RadioButton>("radioButton_DebugMode").Checked = true);
            Assert.True(Editable());
            Host.Do(() => Host.Get<RadioButton>("radioButton_ControlMode").Checked = true);
            Assert.False(Editable());
            // Editing is turned back on, and debug mode is left in place for the layout steps
            // below.
            Host.ServerSends("PerformAction#ActionCommand:SetFunction;UseCandidatePoints:Yes;EditCandidatePoints:Yes");
            FormHost.WaitFor(Editable);
            Host.Do(() => Host.Get<RadioButton>("radioButton_DebugMode").Checked = true);

            // The participant button hides the misc panel, and a double-click on label_ObjectType
            // shows it again.
            Host.Click("button_SetParticipant");
            Assert.False(Host.Do(() => Host.Get<Panel>("panel_Misc").Visible));
            // Raise calls the control's named OnDoubleClick method with the given arguments, as a
            // real double-click would.
            Host.Raise("label_ObjectType", "OnDoubleClick", EventArgs.Empty);
            Assert.True(Host.Do(() => Host.Get<Panel>("panel_Misc").Visible));
            Host.Click("button_ShowParam");
            Assert.False(Host.Do(() => Host.Get<GroupBox>("groupBox_Param").Visible));
            Host.Click("button_ShowParam");
            // Each label's double-click shows its group, and a second double-click hides it again.
            Host.Raise("label_JointAngle", "OnDoubleClick", EventArgs.Empty);
            Assert.True(Host.Do(() => Host.Get<GroupBox>("groupBox_ArmLock").Visible));
            Host.Raise("label_JointAngle", "OnDoubleClick", EventArgs.Empty);
            Host.Raise("label3", "OnDoubleClick", EventArgs.Empty);
            Assert.True(Host.Do(() => Host.Get<GroupBox>("groupBox_PathTool").Visible));
            Host.Raise("label3", "OnDoubleClick", EventArgs.Empty);

            TeleRobotTarget HTY1 = Host.Get<TeleRobotTarget>("TargetHTY1");
            Host.ClearRecords();
            // 航天员5's set-pose button sends the first value from 航天员1's current X.
            Host.Click("button_SetPosHTY5");
            Assert.Equal(HTY1.TargetData.Data.Pos_X, FormHost.At(Host.WaitRecord(14, 100, 0xED, 3), 0));
        }

        [Fact]
        public void ExitTellsTheServerClosesAndEndsTheProgram()
        {
            // The scratch directory receives the work directory's text settings and the program's
            // assemblies, so the child reads its own copies.
            string Dir = Path.Combine(Host.WorkDir, "exit");
            Directory.CreateDirectory(Dir);
            foreach (string File in Directory.GetFiles(Host.WorkDir, "*.txt")) System.IO.File.Copy(File, Path.Combine(Dir, Path.GetFileName(File)));
            // This scene has twelve objects, fewer than the monitor panel's preset choices need.
            System.IO.File.WriteAllLines(Path.Combine(Dir, "Objects.txt"), System.IO.File.ReadAllLines(Path.Combine(Dir, "Objects.txt")).Take(13));
            // The pattern "FenreNo.exe*" picks up the executable and any file whose name begins
            // with it; existing copies are overwritten.
            string Program = Path.GetDirectoryName(typeof(global::FenreNo.FenreNo).Assembly.Location);
            foreach (string File in Directory.GetFiles(Program, "*.dll").Concat(Directory.GetFiles(Program, "FenreNo.exe*"))) System.IO.File.Copy(File, Path.Combine(Dir, Path.GetFileName(File)), true);
            // This socket plays the experiment server, bound to a loopback port that the system
            // chooses.
            using (UdpClient Server = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                // FreePort binds a probe socket to port 0 and returns the port that the system
                // assigned once the probe is closed.
                Func<int> FreePort = () => { using (UdpClient Probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0))) return ((IPEndPoint)Probe.Client.LocalEndPoint).Port; };
                string Settings = Path.Combine(Dir, "TeleRobot_Settings.txt");
                // The child gets new sending and receiving ports in place of those in the copied
                // settings; all other lines stay as they were.
                System.IO.File.WriteAllLines(Settings, System.IO.File.ReadAllLines(Settings).Select(Line => Line.StartsWith("SendingPort:") ? "SendingPort: " + FreePort() : Line.StartsWith("ReceivingPort:") ? "ReceivingPort: " + FreePort() : Line));
                // The child is pointed at the test's server socket, with a client port of 0.
                System.IO.File.WriteAllText(Path.Combine(Dir, "UniExpNetwork.txt"), "ServerIP: 127.0.0.1\nServerPort: " + ((IPEndPoint)Server.Client.LocalEndPoint).Port + "\nClientPort: 0\n");
                // With a 20 s timeout, Receive throws instead of blocking for ever if the child
                // goes silent.
                Server.Client.ReceiveTimeout = 20000;
                // The program under test in this process has the same title (…V2.0; xdotool is given ASCII); the new window is the child's.
                string[] Before = Run("xdotool", "search --onlyvisible --name V2.0").Split('\n');
                Process Client = Process.Start(new ProcessStartInfo("mono", "FenreNo.exe") { WorkingDirectory = Dir, UseShellExecute = false, RedirectStandardOutput = true });
                try
                {
                    IPEndPoint From = new IPEndPoint(IPAddress.Any, 0);
                    // The child's first datagram must announce it as a new client.
                    Assert.StartsWith("NewClient#", Encoding.UTF8.GetString(Server.Receive(ref From)));
                    string Window = null;
                    // The child's window is the first nonempty id that was not visible before it
                    // started, polled for up to 20 s.
                    FormHost.WaitFor(() => (Window = Run("xdotool", "search --onlyvisible --name V2.0").Split('\n').Except(Before).FirstOrDefault(w => w != "")) != null, 20000);
                    string[] Geometry = Run("xdotool", "getwindowgeometry --shell " + Window).Split('\n');
                    // The --shell output has lines of the form KEY=value, and Value parses the
                    // number after "KEY=".
                    Func<string, int> Value = Key => int.Parse(Geometry.First(l => l.StartsWith(Key + "=")).Substring(Key.Length + 1));
                    // 退出 sits centred 10 px above the bottom of the window.
                    Run("xdotool", "mousemove " + (Value("X") + Value("WIDTH") / 2) + " " + (Value("Y") + Value("HEIGHT") - 24) + " click 1");
                    string Last = "";
                    while (!Last.StartsWith("RemoveClient#")) Last = Encoding.UTF8.GetString(Server.Receive(ref From));
                    Assert.True(Client.WaitForExit(10000), "the program did not end");
                }
                finally
                {
                    // The child is killed if it is still running, even when an assertion has
                    // failed.
                    if (!Client.HasExited) Client.Kill();
                }
            }
        }

        /// <summary>
        /// Standard output is read to the end before WaitForExit, so that a tool that fills the
        /// pipe cannot block both processes.
        /// </summary>
        static string Run(string Program, string Arguments)
        {
            Process Tool = Process.Start(new ProcessStartInfo(Program, Arguments) { UseShellExecute = false, RedirectStandardOutput = true });
            string Output = Tool.StandardOutput.ReadToEnd();
            Tool.WaitForExit();
            return Output;
        }
    }
}
