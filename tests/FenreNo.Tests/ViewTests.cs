/*
 * Drives the shared form through view controls, server commands sent with ServerSends and direct
 * changes to a chosen TeleRobotTarget, then waits on simulator records, server messages, label
 * text or the target's own fields. Tests that switch to control mode or tick checkBox_PosAdjust
 * undo it at the end, the trial tests in finally blocks, so the form is left in debug mode with no
 * trial running. Two tests build a TeleRobotTarget by hand, one passing it to the form's
 * CreateStandardView and one calling its GuidedDrift, to check exact numbers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace FenreNo.Tests
{
    /// <summary>
    /// Jobs 17, 18, 20 and 24: views, the monitoring panel, the position-adjust trial, drift; and
    /// the rules they rest on.
    /// </summary>
    [Collection("Form")]
    public class ViewTests
    {
        readonly FormHost Host;

        public ViewTests(FormHost Host)
        {
            this.Host = Host;
        }

        int Count(string Message)
        {
            // Counts server messages containing the text, under the lock that guards
            // ServerMessages.
            lock (Host.ServerMessages) return Host.ServerMessages.Count(m => m.Contains(Message));
        }

        [Fact]
        public void ViewControlsSendTheirRecordsAndStandardCamerasGetWindowsAndSave()
        {
            Host.ClearRecords();
            Host.Do(() => Host.Get<CheckBox>("checkBox_ShowCCS").Checked = true);
            // Each tick sends its own record, matched on its leading bytes; both boxes are
            // unticked again afterwards.
            Host.WaitRecord(14, 144, 1, 0);
            Host.Do(() => Host.Get<CheckBox>("checkBox_ShowTrace").Checked = true);
            Host.WaitRecord(14, 104, 1, 0, 1, 0);
            Host.Do(() => { Host.Get<CheckBox>("checkBox_ShowCCS").Checked = false; Host.Get<CheckBox>("checkBox_ShowTrace").Checked = false; });

            // Camera records go to the primary simulator, in control mode.
            Host.Do(() => Host.Get<RadioButton>("radioButton_ControlMode").Checked = true);
            Host.ChooseTarget("radioButton_Arm", "大臂");
            Host.Click("button_CreateStandardView");
            TeleRobotCameraList Cameras = Host.Get<TeleRobotCameraList>("Cameras");
            // The four cameras get ids 1000 to 1003 in the order left, right, top, back, each
            // named 大臂 plus side plus 相机.
            Assert.Equal(new short[] { 1000, 1001, 1002, 1003 }, new[] { "左侧", "右侧", "上侧", "后侧" }.Select(s => Cameras.NameIDs["大臂" + s + "相机"]));
            byte[] Camera = Host.WaitRecord(14, 97, 0xE8, 3);
            // The camera's name follows its fixed fields as UTF-16 text from byte 34 to the end.
            Assert.Equal("大臂左侧相机", System.Text.Encoding.Unicode.GetString(Camera, 34, Camera.Length - 34));
            // Windows 1 to 4 each get a record with camera byte 0xE7 + window, so 0xE8 to 0xEB.
            for (byte Window = 1; Window <= 4; Window++) Host.WaitRecord(14, 105, Window, (byte)(0xE7 + Window), 3);
            // Attached, they follow the arm and keep their field of view.
            Host.ClearRecords();
            Host.Click("button_StepMoveV1");
            // After a step of joint 1 the attached camera's record is sent again, with 90 as the
            // float at byte 30.
            Assert.Equal(90, BitConverter.ToSingle(Host.WaitRecord(14, 97, 0xE8, 3), 30));

            Host.ChooseTarget("radioButton_Camera", "大臂后侧相机");
            Host.Do(() => Host.Get<ComboBox>("comboBox_ViewWindow").SelectedIndex = 1);
            // Choosing window index 1 for 大臂后侧相机 sends a record with 0 and camera byte 0xEB.
            Host.WaitRecord(14, 105, 0, 0xEB, 3);
            Assert.Contains("Cameras.txt", Host.Answer(() => Host.Get<Button>("button_SavePos").PerformClick(), "Yes"));
            // Reading the saved Cameras.txt back keeps id 1003 for that camera.
            Assert.Equal(1003, new TeleRobotCameraList(Path.Combine(Host.WorkDir, "Cameras.txt")).NameIDs["大臂后侧相机"]);
            Host.ChooseTarget("radioButton_Arm", "大臂");
            Host.Do(() => Host.Get<RadioButton>("radioButton_DebugMode").Checked = true);
        }

        [Fact]
        public void AStandardViewSurroundsItsTargetWithNewCameraIDs()
        {
            TeleRobotTarget Target = new TeleRobotTarget();
            Target.TargetObjectName = "测试物体";
            Target.TargetData.Data.SetPosOrient(1000, 2000, 3000, 0, 0, 0);
            short Max = Host.Get<TeleRobotCameraList>("Cameras").NameIDs.Values.Max();
            // Target at (1000, 2000, 3000); the distances 4000, 3000, 2000, 1000 go to the left,
            // right, top and back cameras, and 60 to 63 are their fields of view.
            Host.Call("CreateStandardView", Target, false, (short)0, 4000f, 3000f, 2000f, 1000f, 60f, 61f, 62f, 63f);
            TeleRobotCameraList Cameras = Host.Get<TeleRobotCameraList>("Cameras");
            Func<string, TeleRobotCamera> Get = Side => Cameras.CameraList[Cameras.NameIDs.Keys.ToList().IndexOf("测试物体" + Side + "相机")].Camera;
            // New ids follow the largest id already in the list, one per camera in side order.
            Assert.Equal(new[] { Max + 1, Max + 2, Max + 3, Max + 4 }, new[] { "左侧", "右侧", "上侧", "后侧" }.Select(s => (int)Get(s).CameraID));
            // Left: Y = 2000 + 4000 = 6000 facing Rz -90; right: Y = 2000 - 3000 = -1000 facing Rz
            // 90; both sit at X 1100 and Z 3800, 100 and 800 above the target's X and Z.
            Assert.Equal(new float[] { 1100, 6000, 3800, -90 }, new[] { Get("左侧").PosOrient6.Pos_X, Get("左侧").PosOrient6.Pos_Y, Get("左侧").PosOrient6.Pos_Z, Get("左侧").PosOrient6.Orient_Rz });
            Assert.Equal(new float[] { 1100, -1000, 3800, 90 }, new[] { Get("右侧").PosOrient6.Pos_X, Get("右侧").PosOrient6.Pos_Y, Get("右侧").PosOrient6.Pos_Z, Get("右侧").PosOrient6.Orient_Rz });
            // Top: Z = 3000 + 2000 = 5000 over X 1100 and the target's Y; back: X = 1000 - 1000 =
            // 0 at Z 3800.
            Assert.Equal(new float[] { 1100, 2000, 5000 }, new[] { Get("上侧").PosOrient6.Pos_X, Get("上侧").PosOrient6.Pos_Y, Get("上侧").PosOrient6.Pos_Z });
            Assert.Equal(new float[] { 0, 2000, 3800 }, new[] { Get("后侧").PosOrient6.Pos_X, Get("后侧").PosOrient6.Pos_Y, Get("后侧").PosOrient6.Pos_Z });
            Assert.Equal(new float[] { 60, 61, 62, 63 }, new[] { "左侧", "右侧", "上侧", "后侧" }.Select(s => Get(s).FieldOfView));
        }

        [Fact]
        public void TheMonitoringPanelStopsResumesAndCancelsARunningCrewPath()
        {
            Host.ChooseTarget("radioButton_Other", "航天员3");
            TeleRobotTarget Crew = Host.Get<TeleRobotTarget>("CurrentTarget");
            string Points = Path.Combine(Host.WorkDir, "Crew.txt");
            // A header row and two points; loading them by server command must give two raw path
            // points, the second at X 4000.
            File.WriteAllLines(Points, new[] { "X,Y,Z,Rz,Ry,Rx", "3000,-2000,3000,0,0,0", "4000,-2000,3000,0,0,0" });
            Host.ServerSends("PerformAction#ActionCommand:LoadPathPoints;Type:航天员;Name:航天员3;FileName:" + Points);
            FormHost.WaitFor(() => Crew.MovingPath.AutoPath.RawPathPoints.Points.Count == 2 && Crew.MovingPath.AutoPath.RawPathPoints.Points[1].Pos_X == 4000);
            Host.Click("button_GenPath");
            Host.Do(() => Host.Get<TextBox>("textBox_MovingSpeed").Text = "200");
            // Setting Text from code does not raise Validated, so the handler that reads the speed
            // is raised directly.
            Host.Raise("textBox_MovingSpeed", "OnValidated", EventArgs.Empty);
            Host.Click("button_TestPath");
            FormHost.WaitFor(() => Crew.IfPathRunning && Crew.TargetData.Data.Pos_X > 3000);

            Host.Click("button_HTYStop");
            // Stop, go and cancel each set HTYEmergencyStop, HTYResumed and HTYCancelled, with Yes
            // only in their own slot.
            Host.WaitServerMessage("SetVariable#HTYEmergencyStop:Yes;HTYResumed:No;HTYCancelled:No");
            Host.WaitServerMessage("[FOR_MASTER][Master]ShowStatusAndWriteLog#航天员急停指令:");
            Assert.Equal("急停指令已发出", Host.Text("label_Feedback"));
            float Stopped = Crew.TargetData.Data.Pos_X;
            // 800 ms without any change in X shows the crew member is held.
            Thread.Sleep(800);
            Assert.Equal(Stopped, Crew.TargetData.Data.Pos_X);

            Host.Click("button_HTYGo");
            Host.WaitServerMessage("SetVariable#HTYEmergencyStop:No;HTYResumed:Yes;HTYCancelled:No");
            FormHost.WaitFor(() => Crew.TargetData.Data.Pos_X > Stopped);
            Host.Click("button_ReportHTYRisk");
            Host.WaitServerMessage("ShowStatusAndWriteLog#航天员碰撞危险报告:");
            // No optional nodes: adjusting the posture leaves the path as it is.
            Host.Raise("button_AdjustPos", "OnClick", EventArgs.Empty);
            Assert.False(Crew.MovingPath.IfOptional);
            Host.Click("buttonHTYCancel");
            Host.WaitServerMessage("SetVariable#HTYEmergencyStop:No;HTYResumed:No;HTYCancelled:Yes");
            FormHost.WaitFor(() => !Crew.IfPathRunning);
            // Cancelled before the second point, X stays below 4000, and the stop is written to
            // the log file.
            Assert.True(Crew.TargetData.Data.Pos_X < 4000);
            Assert.Contains("航天员停止指令", File.ReadAllText(Path.Combine(Host.WorkDir, Host.Get<string>("LogFileName"))));
        }

        [Fact]
        public void APositionAdjustTrialEndsByClosenessAndByTimeoutWithResultRows()
        {
            // Deleting the results file first means its reappearance shows that setting
            // ParticipantID creates it.
            string Results = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PosAdjust.Result.txt");
            File.Delete(Results);
            Host.ServerSends("[FOR_ALL][]SetVariable#ParticipantID:P01");
            FormHost.WaitFor(() => File.Exists(Results));
            Host.Do(() => Host.Get<RadioButton>("radioButton_ControlMode").Checked = true);
            try
            {
                Host.ChooseTarget("radioButton_Other", "天线");
                TeleRobotTarget Antenna = Host.Get<TeleRobotTarget>("CurrentTarget");
                TeleRobotPosOrientClass Goal = new TeleRobotPosOrientClass(Antenna.TargetData.Data);
                // The goal is the antenna's current pose moved 100 in X, with closeness 5.
                Goal.Pos_X += 100;
                string Dest = Goal.GetPosOrientStr6();
                Host.ServerSends("PerformAction#ActionCommand:PosAdjust;Type:其他物体;Name:天线;DestPosOrient:" + Dest + ";Closeness:5");
                FormHost.WaitFor(() => Antenna.IfPosAdjust);
                // At 100 away the closeness label shows its top band, >=10mm/deg.
                FormHost.WaitFor(() => Host.Text("label_CloseValue") == ">=10mm/deg");
                // Chosen again, the target goes on with its trial.
                DateTime Started = Antenna.PosAdjustStartTime;
                Host.ChooseTarget("radioButton_Other", "载荷");
                Host.ChooseTarget("radioButton_Other", "天线");
                Assert.Equal(Started, Antenna.PosAdjustStartTime);
                // A step of 100 in X reaches the goal, so the trial ends with ClosenessReached and
                // P01 in the results.
                Host.Do(() => Host.Get<TextBox>("textBox_StepMoveDeltaV1").Text = "100");
                Host.Click("button_StepMoveV1");
                Host.WaitServerMessage("SetVariable#PosAdjust天线Ended:Yes");
                FormHost.WaitFor(() => File.ReadAllText(Results).Contains("ClosenessReached"));
                Assert.Contains("P01", File.ReadAllText(Results));

                // A second trial to the origin ends by timeout instead: TimerEnded gives a TimeOut
                // row and clears IfPosAdjust.
                Host.ServerSends("PerformAction#ActionCommand:PosAdjust;Type:其他物体;Name:天线;DestPosOrient:0,0,0,0,0,0;Closeness:5");
                FormHost.WaitFor(() => Antenna.IfPosAdjust);
                Host.ServerSends("[FOR_ALL][]SetVariable#TimerEnded:OutOfTime");
                FormHost.WaitFor(() => File.ReadAllText(Results).Contains("TimeOut"));
                Assert.False(Antenna.IfPosAdjust);
            }
            finally
            {
                // Resetting TimerEnded and returning to debug mode run even when an assertion
                // fails.
                Host.ServerSends("[FOR_ALL][]ResetVariable#TimerEnded");
                Host.Do(() => Host.Get<RadioButton>("radioButton_DebugMode").Checked = true);
            }
        }

        [Fact]
        public void TheTrialClockCountsDownOrUpOnlyWhileClose()
        {
            Host.ChooseTarget("radioButton_Other", "太阳翼");
            TeleRobotTarget Target = Host.Get<TeleRobotTarget>("CurrentTarget");
            Host.Do(() => Host.Get<CheckBox>("checkBox_PosAdjust").Checked = true);
            try
            {
                Target.DestPosOrient = new TeleRobotPosOrientClass(Target.TargetData.Data);
                // With MinDuration 5 and a start 2.3 s ago while at the goal, the count-down shows
                // 3 with 2.7 s left and closeness 0mm/deg.
                Target.PosAdjustTrial.MinDuration = 5;
                Target.PosAdjustTrial.TimerStartTime = DateTime.Now.AddSeconds(-2.3);
                FormHost.WaitFor(() => Host.Text("label_Duration") == "3" && Host.Text("label_CloseValue") == "0mm/deg");
                // Counting up shows elapsed seconds instead, 3 or 4 depending on how long the wait
                // takes.
                Target.PosAdjustTrial.IfUpCountTimer = true;
                FormHost.WaitFor(() => Host.Text("label_Duration") == "3" || Host.Text("label_Duration") == "4");
                // A start 6 s ago is past MinDuration 5, so the count-down shows 0.
                Target.PosAdjustTrial.TimerStartTime = DateTime.Now.AddSeconds(-6);
                FormHost.WaitFor(() => Host.Text("label_Duration") == "0");
                // Moving the goal 50 away in X leaves closeness, so the clock shows -1 and the
                // label its top band.
                Target.DestPosOrient = new TeleRobotPosOrientClass(Target.TargetData.Data.Pos_X + 50, Target.TargetData.Data.Pos_Y, Target.TargetData.Data.Pos_Z, 0, 0, 0);
                FormHost.WaitFor(() => Host.Text("label_Duration") == "-1" && Host.Text("label_CloseValue") == ">=10mm/deg");
            }
            finally
            {
                Host.Do(() => Host.Get<CheckBox>("checkBox_PosAdjust").Checked = false);
            }
        }

        [Fact]
        public void ACrewMemberDriftsAndReturnsToItsStart()
        {
            Host.ChooseTarget("radioButton_Other", "航天员4");
            TeleRobotTarget Crew = Host.Get<TeleRobotTarget>("CurrentTarget");
            TeleRobotPosOrientClass Start = new TeleRobotPosOrientClass(Crew.TargetData.Data);
            Host.ClearRecords();
            // Drift with MaxDis 1000, distance ratio 1 and angle ratio 0; the test waits for over
            // 20 of travel and for a pose record carrying 100, 0xEC, 3.
            Host.ServerSends("PerformAction#ActionCommand:Drift;Type:航天员;Name:航天员4;MaxDis:1000;DisRatio:1;AngleRatio:0;TimeToGo:1");
            FormHost.WaitFor(() => Crew.IfDrifting && Crew.TargetData.Data.CalDistance3(Start) > 20);
            Host.WaitRecord(14, 100, 0xEC, 3);
            Host.ChooseTarget("radioButton_Other", "航天员5");
            Host.ChooseTarget("radioButton_Other", "航天员4");
            // Choosing another crew member and back keeps DriftStartPos at the original start.
            Assert.Equal(0, Crew.DriftStartPos.CalDistance3(Start), 3);
            Host.Click("button_DriftReturn");
            // Drift return brings the crew member within 5 of its start before a command stops the
            // drift.
            FormHost.WaitFor(() => Crew.TargetData.Data.CalDistance3(Start) < 5);
            Host.ServerSends("PerformAction#ActionCommand:Drift;Type:航天员;Name:航天员4;ToStop:Yes");
            FormHost.WaitFor(() => !Crew.IfDrifting);
        }

        [Fact]
        public void ADriftPastItsLimitTurnsBackToItsStart()
        {
            TeleRobotTarget Target = new TeleRobotTarget();
            Target.TargetObjectType = object_type.OTHER;
            Target.DriftStartPos = new TeleRobotPosOrientClass(0, 0, 0, 0, 0, 0);
            // At 400 from a start at the origin with MaxDis 300 the drift is past its limit, so
            // GuidedDrift sets IfToStart and moves X back toward 0, into [0, 399.9], while Y stays
            // 0.
            Target.TargetData.Data.SetPosOrient(400, 0, 0, 0, 0, 0);
            Target.MaxDis = 300;
            Target.IfRandomDrift = true;
            Target.GuidedDrift();
            Assert.True(Target.IfToStart);
            Assert.InRange(Target.TargetData.Data.Pos_X, 0, 399.9);
            Assert.Equal(0, Target.TargetData.Data.Pos_Y, 3);
        }
    }
}
