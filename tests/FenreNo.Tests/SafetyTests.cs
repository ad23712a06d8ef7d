/*
 * These are end-to-end tests of the form's safety features, driven through one shared FormHost.
 * They cover the collision alarm and its stop of the big arm, safety-zone refusal of typed poses,
 * crew members going on and off the big arm, joint locks, and the zone geometry read from a file.
 * Each test sends raw simulator records or server messages, then waits for the form's fields,
 * records or broadcasts to change. Tests leave checkboxes, chosen targets and StopReason set on
 * the same form, so each one resets in finally or at its end what later tests depend on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace FenreNo.Tests
{
    /// <summary>
    /// Jobs 10 to 13: collision alarm, safety constraints, crew on an arm, joint locks; and the
    /// geometry the constraint check rests on.
    /// </summary>
    [Collection("Form")]
    public class SafetyTests
    {
        /// <summary>
        /// xUnit hands this fixture to every class in the "Form" collection, so all of them drive
        /// one form instance, one test at a time.
        /// </summary>
        readonly FormHost Host;

        public SafetyTests(FormHost Host)
        {
            this.Host = Host;
        }

        /// <summary>
        /// A collision record as the simulator lays it out: three bytes, one of padding, then
        /// MinDistance, two IDs, MinDistanceHTY and two IDs.
        /// </summary>
        static byte[] Collision(byte Type, float MinDistance, short ID1, short ID2, float MinDistanceHTY, short ID11, short ID22)
        {
            // The record is 20 bytes: 4 header bytes, a 4-byte float, two 2-byte shorts, another
            // float and two more shorts. BitConverter writes them in the machine's byte order.
            List<byte> Bytes = new List<byte> { 14, 0x63, Type, 0 };
            Bytes.AddRange(BitConverter.GetBytes(MinDistance));
            Bytes.AddRange(BitConverter.GetBytes(ID1));
            Bytes.AddRange(BitConverter.GetBytes(ID2));
            Bytes.AddRange(BitConverter.GetBytes(MinDistanceHTY));
            Bytes.AddRange(BitConverter.GetBytes(ID11));
            Bytes.AddRange(BitConverter.GetBytes(ID22));
            return Bytes.ToArray();
        }

        [Fact]
        public void ACloseObjectRaisesTheAlarmAndStopsTheBigArm()
        {
            // The speech and media-player lines are written to Console, so the test swaps in a
            // StringWriter to read them. The finally block puts the real writer back.
            StringWriter Console = new StringWriter();
            TextWriter Out = System.Console.Out;
            System.Console.SetOut(Console);
            try
            {
                Host.Do(() => Host.Get<CheckBox>("checkBox_VoiceAlarm").Checked = true);
                // At 2600 the distance is shown but raises no alarm, and this is checked by the
                // missing speech line. The HTY pair 1001/7 shows up as 航天员1 and 太阳翼.
                Host.SendToClient(Collision(1, 2600, 1, 9, 5700, 1001, 7));
                FormHost.WaitFor(() => Host.Text("textBox_MinDis") == "2600");
                Assert.Equal(new[] { "大臂", "载荷", "航天员1", "太阳翼", "5700" }, new[] { "textBox_Object1", "textBox_Object2", "textBox_Object1HTY", "textBox_Object2HTY", "textBox_MinDisHTY" }.Select(Host.Text));
                Assert.DoesNotContain("检测到机械臂碰撞", Console.ToString());

                // 300 with the same objects is close enough to turn the distance red, speak, play
                // the alarm, stop the big arm with reason "CollisionAlarm" and write the log.
                Host.SendToClient(Collision(1, 300, 1, 9, 5700, 1001, 7));
                Host.WaitServerMessage("[FOR_ALL][]SetVariable#CollisionDetected:Yes");
                Assert.Equal(Color.Red, Host.Do(() => Host.Get<TextBox>("textBox_MinDis").ForeColor));
                Assert.Contains("[Speech] 检测到机械臂碰撞", Console.ToString());
                Assert.Contains("[MediaPlayer] play Alarm.mp3", Console.ToString());
                Assert.Equal("CollisionAlarm", Host.Get<TeleRobotTarget>("TargetBigArm").StopReason);
                Assert.Contains("Collision Detected at", File.ReadAllText(Path.Combine(Host.WorkDir, Host.Get<string>("LogFileName"))));

                // The broadcast comes back from the server; once clear, "No" follows.
                Host.ServerSends("[FOR_ALL][]SetVariable#CollisionDetected:Yes");
                // The wait makes sure the server's echo has put the key in GlobalVariables before
                // the "No" broadcast is expected.
                FormHost.WaitFor(() => Host.Get<Dictionary<string, string>>("GlobalVariables").ContainsKey("CollisionDetected"));
                Host.SendToClient(Collision(1, 900, 1, 9, 5700, 1001, 7));
                Host.WaitServerMessage("[FOR_ALL][]SetVariable#CollisionDetected:No");
                // A record naming an object outside CollisionObjects.txt is ignored.
                Host.SendToClient(Collision(1, 100, 1, 77, 5700, 1001, 7));
                // Nothing observable happens when a record is dropped, so a fixed wait is needed
                // before checking that the box still shows the last accepted distance.
                Thread.Sleep(300);
                Assert.Equal("900", Host.Text("textBox_MinDis"));
            }
            finally
            {
                System.Console.SetOut(Out);
                // This restores the state later tests rely on: voice alarm off, and no stop reason
                // left on the big arm.
                Host.Do(() => Host.Get<CheckBox>("checkBox_VoiceAlarm").Checked = false);
                Host.Get<TeleRobotTarget>("TargetBigArm").StopReason = "";
            }
        }

        [Fact]
        public void ACollisionStopsASmartMoveOfTheBigArm()
        {
            Host.ChooseTarget("radioButton_Arm", "大臂");
            Host.Do(() =>
            {
                Host.Get<RadioButton>("radioButton_Angle").Checked = true;
                Host.Get<CheckBox>("checkBox_SmartMove").Checked = true;
                Host.Get<TextBox>("textBox_SmartMoveSpeed").Text = "2";
            });
            try
            {
                // Three clicks with smart move on start a move at speed 2. The wait below checks
                // that a moving target exists before the collision is sent.
                Host.Do(() => { for (int i = 0; i < 3; i++) Host.MouseClick("button_StepMoveV2"); });
                FormHost.WaitFor(() => Host.Get<TeleRobotTarget>("SmartMovingTarget") != null);
                Host.SendToClient(Collision(1, 300, 1, 9, 5700, 1001, 7));
                // The collision has up to 3000 ms to clear SmartMovingTarget, which shows the
                // smart move was stopped.
                FormHost.WaitFor(() => Host.Get<TeleRobotTarget>("SmartMovingTarget") == null, 3000);
            }
            finally
            {
                Host.Do(() => Host.Get<CheckBox>("checkBox_SmartMove").Checked = false);
                // A far record moves the shown distance back out of alarm range for the tests that
                // run after this one.
                Host.SendToClient(Collision(1, 2600, 1, 9, 5700, 1001, 7));
                Host.Get<TeleRobotTarget>("TargetBigArm").StopReason = "";
            }
        }

        [Fact]
        public void AMoveIntoASafetyZoneIsRefusedAndNamedAndOneOutsideIsSent()
        {
            Host.ChooseTarget("radioButton_Arm", "大臂");
            Host.Do(() =>
            {
                Host.Get<RadioButton>("radioButton_Angle").Checked = true;
                Host.Get<CheckBox>("checkBox_SafetyConstrains").Checked = true;
            });
            TeleRobotTarget Arm = Host.Get<TeleRobotTarget>("CurrentTarget");
            try
            {
                // This helper fills the nine target boxes, empties the feedback label, clicks
                // SetPos and returns the label. Because the label is cleared first, an empty
                // result means this click wrote no refusal.
                Func<string, string> Type = Angles => Host.Do(() =>
                {
                    string[] Values = Angles.Split(',');
                    for (int i = 0; i < 9; i++) Host.Get<TextBox>("textBox_TargetV" + (i + 1)).Text = Values[i];
                    Host.Get<Label>("label_Feedback").Text = "";
                    Host.Get<Button>("button_SetPos").PerformClick();
                    return Host.Get<Label>("label_Feedback").Text;
                });
                // Angle_1 is read before the refused move so the test can show that a refusal
                // leaves the target's data unchanged.
                float Angle1 = Arm.TargetData.Data.Arm.Angle_1;
                Assert.Equal("不符合安全约束，运动停止!", Type("-30,30,-60,0,30,0,0,60,60"));
                Host.WaitServerMessage("SafetyConstrainInvoked:Yes;InvokedName:舱体保护区");
                Assert.Equal(Angle1, Arm.TargetData.Data.Arm.Angle_1);
                Assert.Equal("不符合安全约束，运动停止!", Type("0,60,-60,0,30,0,0,60,60"));
                // A second refused pose must name a different zone, so the message reports which
                // zone was hit rather than a fixed text.
                Host.WaitServerMessage("SafetyConstrainInvoked:Yes;InvokedName:载荷保护区");
                // Old records are cleared so that WaitRecord can only match the record sent by the
                // accepted move.
                Host.ClearRecords();
                Assert.Equal("", Type("30,30,-60,0,30,0,0,60,60"));
                Host.WaitServerMessage("SafetyConstrainInvoked:No");
                // The accepted pose's first angle, 30, has to reach the simulator in a 14, 98, 1,
                // 0 record.
                Assert.Equal(30, FormHost.At(Host.WaitRecord(14, 98, 1, 0), 0));
            }
            finally
            {
                Host.Do(() => Host.Get<CheckBox>("checkBox_SafetyConstrains").Checked = false);
            }
        }

        [Fact]
        public void ACrewMemberGoesOnAndOffTheBigArmAndChoosingAnotherLeavesTheFirstOn()
        {
            TeleRobotTarget BigArm = Host.Get<TeleRobotTarget>("TargetBigArm");
            Host.ClearRecords();
            // Choosing 航天员2 only looks at it: its box is unchecked and no 14, 102 record follows
            // within 300 ms. The big arm keeps the operator left on it earlier.
            Host.ChooseTarget("radioButton_Other", "航天员2");
            Assert.False(Host.Do(() => Host.Get<CheckBox>("checkBox_OnBigArm").Checked));
            Thread.Sleep(300);
            Assert.Empty(Host.Records(14, 102));
            Assert.True(BigArm.IfWithOperator);

            Host.Do(() => Host.Get<CheckBox>("checkBox_OnBigArm").Checked = true);
            // Bytes 0xEA, 3 read as a little-endian short are 1002, the ID of the chosen crew
            // member. The byte after it is 1 when going on and 0 when coming off.
            Assert.Equal(new byte[] { 14, 102, 1, 0, 0xEA, 3, 1, 0 }, Host.WaitRecord(14, 102, 1, 0, 0xEA, 3));
            Host.ClearRecords();
            Host.Do(() => Host.Get<CheckBox>("checkBox_OnBigArm").Checked = false);
            Assert.Equal(new byte[] { 14, 102, 1, 0, 0xEA, 3, 0, 0 }, Host.WaitRecord(14, 102, 1, 0, 0xEA, 3));
            Assert.False(Host.Get<TeleRobotTarget>("TargetHTY2").IfOnBigArm);

            // In control mode a crew (HTY) target's grasp goes to the secondary simulators too
            // (here the same address as the primary one).
            Host.Do(() => Host.Get<RadioButton>("radioButton_ControlMode").Checked = true);
            Host.ChooseTarget("radioButton_HTY", "航天员2");
            Host.ClearRecords();
            Host.Do(() => Host.Get<CheckBox>("checkBox_OnBigArm").Checked = true);
            // In control mode the one change produces two identical records, one for each
            // simulator address.
            FormHost.WaitFor(() => Host.Records(14, 102, 1, 0, 0xEA, 3, 1, 0).Count == 2);
            // Debug mode is restored so later tests do not send duplicate records.
            Host.Do(() => { Host.Get<CheckBox>("checkBox_OnBigArm").Checked = false; Host.Get<RadioButton>("radioButton_DebugMode").Checked = true; });

            Host.ClearRecords();
            Host.ChooseTarget("radioButton_Other", "航天员1");
            // 航天员1 is still shown as on the arm, so choosing another crew member never took it
            // off.
            Assert.True(Host.Do(() => Host.Get<CheckBox>("checkBox_OnBigArm").Checked));
            // Unchecking and checking again resends the state, this time with 0xE9, 3 (1001) for
            // 航天员1.
            Host.Do(() => { Host.Get<CheckBox>("checkBox_OnBigArm").Checked = false; Host.Get<CheckBox>("checkBox_OnBigArm").Checked = true; });
            Host.WaitRecord(14, 102, 1, 0, 0xE9, 3, 1, 0);
            Assert.True(BigArm.IfWithOperator);
            Host.ChooseTarget("radioButton_Arm", "大臂");
        }

        [Fact]
        public void ALockedJointCannotBeSteppedAndUnlockingBroadcastsNo()
        {
            Host.ChooseTarget("radioButton_Arm", "大臂");
            Host.Do(() => Host.Get<RadioButton>("radioButton_Angle").Checked = true);
            Host.Do(() => Host.Get<CheckBox>("checkBox_LockBigArmAngle2").Checked = true);
            // Locking one joint broadcasts its lock variable and disables only that joint's step
            // button. V3 stays enabled.
            Host.WaitServerMessage("[FOR_ALL][]SetVariable#LockBigArmAngle2Locked:Yes");
            Assert.False(Host.Do(() => Host.Get<Button>("button_StepMoveV2").Enabled));
            Assert.True(Host.Do(() => Host.Get<Button>("button_StepMoveV3").Enabled));
            float Angle2 = Host.Get<TeleRobotTarget>("CurrentTarget").TargetData.Data.Arm.Angle_2;
            // The click is made on a disabled button, and Angle_2 must not move.
            Host.Click("button_StepMoveV2");
            Assert.Equal(Angle2, Host.Get<TeleRobotTarget>("CurrentTarget").TargetData.Data.Arm.Angle_2);

            // The echo has to arrive in GlobalVariables before unlocking, and only then is the
            // "No" broadcast expected.
            Host.ServerSends("[FOR_ALL][]SetVariable#LockBigArmAngle2Locked:Yes");
            FormHost.WaitFor(() => Host.Get<Dictionary<string, string>>("GlobalVariables").ContainsKey("LockBigArmAngle2Locked"));
            Host.Do(() => Host.Get<CheckBox>("checkBox_LockBigArmAngle2").Checked = false);
            Host.WaitServerMessage("[FOR_ALL][]SetVariable#LockBigArmAngle2Locked:No");
            Assert.True(Host.Do(() => Host.Get<Button>("button_StepMoveV2").Enabled));

            // With the last joint locked, a 10 mm step by pose from the start angles is still
            // solved with the others.
            Host.ServerSends("PerformAction#ActionCommand:SetTarget;Type:机械臂;Name:大臂;ByAngle:Yes;PosOrient:0,30,-60,0,30,0,0,60,60");
            // Both angles are checked because the server's SetTarget arrives asynchronously, and
            // this wait confirms it has been applied.
            FormHost.WaitFor(() => Host.Get<TeleRobotTarget>("CurrentTarget").TargetData.Data.Arm.Angle_2 == 30 && Host.Get<TeleRobotTarget>("CurrentTarget").TargetData.Data.Arm.Angle_1 == 0);
            Host.Do(() => Host.Get<CheckBox>("checkBox_LockBigArmAngle7").Checked = true);
            Host.Do(() => { Host.Get<RadioButton>("radioButton_Pos").Checked = true; Host.Get<TextBox>("textBox_StepMoveDeltaV2").Text = "10"; });
            TeleRobotArm Before = Host.Get<TeleRobotTarget>("CurrentTarget").TargetData.Data.Arm;
            Host.Click("button_StepMoveV2");
            TeleRobotArm After = Host.Get<TeleRobotTarget>("CurrentTarget").TargetData.Data.Arm;
            // With joint 7 locked, the pose step has to be reached by changing some of the first
            // four joints while Angle_7 stays fixed.
            Assert.NotEqual(new[] { Before.Angle_1, Before.Angle_2, Before.Angle_3, Before.Angle_4 }, new[] { After.Angle_1, After.Angle_2, After.Angle_3, After.Angle_4 });
            Assert.Equal(Before.Angle_7, After.Angle_7);
            // The unlock and the default step of 100 are put back for later tests.
            Host.Do(() => { Host.Get<CheckBox>("checkBox_LockBigArmAngle7").Checked = false; Host.Get<TextBox>("textBox_StepMoveDeltaV2").Text = "100"; });
        }

        [Fact]
        public void ZonesMeetSegmentsThatEnterThemAndNotTheirExtensions()
        {
            string FileName = Path.Combine(Host.WorkDir, "Zones.txt");
            // Each line is a name, a colon and then the shape with values separated by ';'. The
            // third line has a space after its colon and must still parse as a second cylinder.
            File.WriteAllLines(FileName, new[] { "柱:Cylinder;0,0,0;0,0,1;10;20", "盒:Cube;0,0,0;10,0,0;0,10,0;10", "远柱: Cylinder;100,0,0;0,0,1;10;20" });
            TeleRobotSafetyConstrains Zones = new TeleRobotSafetyConstrains(FileName);
            Cylinder3D Cylinder = Zones.CylinderConstrains[0].Cylinder;
            Cube3D Cube = Zones.CubeConstrains[0].Cube;
            Func<string, string, Point3D[]> Segment = (a, b) => new[] { new Point3D(a), new Point3D(b) };
            // Each check passes the two endpoints of a segment to IfIntersect. The cases below
            // separate a segment that enters a shape from one that only lies on the shape's axis
            // or diagonal outside it.
            Func<Point3D[], bool> InCylinder = s => Cylinder.IfIntersect(s[0], s[1]);
            Func<Point3D[], bool> InCube = s => Cube.IfIntersect(s[0], s[1]);

            Assert.True(InCylinder(Segment("0,0,5", "0,0,15")));       // inside, along the axis
            Assert.True(InCylinder(Segment("-20,0,10", "20,0,10")));   // through the wall
            Assert.True(InCylinder(Segment("0,0,-5", "0,0,5")));       // in through the base
            Assert.False(InCylinder(Segment("20,0,5", "20,0,15")));    // beside it
            Assert.False(InCylinder(Segment("0,0,30", "0,0,40")));     // on its axis, above it
            Assert.Equal(new[] { "柱", "远柱" }, Zones.CylinderConstrains.Select(z => z.Name));

            // The cube spans 0 to 10 on each axis, so the point (5,5,5) is inside it and (20,5,5)
            // is past it.
            Assert.True(InCube(Segment("5,5,5", "6,6,6")));            // inside
            Assert.True(InCube(Segment("-5,5,5", "15,5,5")));          // through it
            Assert.False(InCube(Segment("20,5,5", "30,5,5")));         // on its line, beyond it
            Assert.False(InCube(Segment("12,12,12", "20,20,20")));     // on its diagonal, beyond it
            Assert.Equal("盒", Zones.CubeConstrains[0].Name);

            // The distance from (3,4,0) to the X axis is the length of the off-axis part,
            // sqrt(4²+0²) = 4, checked to 6 decimal places.
            Assert.Equal(4, new Point3D(3, 4, 0).CalDistance(new Line3D(new Point3D(0, 0, 0), new Vector3D(1, 0, 0))), 6);
            // (2,0,0)×(3,3,0) = (0·0−0·3, 0·3−2·0, 2·3−0·3) = (0,0,6), whose length is 6.
            Assert.Equal(6, new Vector3D(2, 0, 0).CrossProduct(new Vector3D(3, 3, 0)).mod, 6);
        }
    }
}
