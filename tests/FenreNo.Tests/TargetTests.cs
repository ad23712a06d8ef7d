/*
 * Tests target choice, pose entry, the display of simulator states, the monitor panel, and saving
 * poses on the shared FenreNo form. The tests type into the form's boxes and press its buttons.
 * They wait for the outgoing records that follow, feed state records back through SendToClient,
 * and check the boxes, labels and colours. Tests that change the target choose 大臂 again at the
 * end, since later tests in the collection see the same form. The last three tests work on the
 * arm, camera and object list classes directly, using files written into the work directory.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FenreNo.Tests
{
    /// <summary>
    /// Jobs 2, 3, 9 and 23: choose a target, set its pose, show the simulator's states, save poses.
    /// </summary>
    [Collection("Form")]
    public class TargetTests
    {
        /// <summary>
        /// Shared with the other tests in the "Form" collection, so targets and modes carry over
        /// between them.
        /// </summary>
        readonly FormHost Host;

        public TargetTests(FormHost Host)
        {
            this.Host = Host;
        }

        /// <summary>
        /// The given values go into textBox_TargetV1 onwards, in order, in one call on the form's
        /// thread; boxes after the last value keep their text, so three values fill only V1 to V3.
        /// </summary>
        void TypeTarget(params string[] Values)
        {
            Host.Do(() => { for (int i = 0; i < Values.Length; i++) Host.Get<TextBox>("textBox_TargetV" + (i + 1)).Text = Values[i]; });
        }

        [Fact]
        public void ChoosingAnObjectListsItsTypeAndShowsItsPose()
        {
            Host.ClearRecords();
            // Choosing 舱体 fills the name list with every name of its type, which includes 航天员2,
            // and sends a state query for it.
            Host.ChooseTarget("radioButton_Other", "舱体");
            Assert.Contains("航天员2", Host.Do(() => (List<string>)Host.Get<ComboBox>("comboBox_Target").DataSource));
            Host.WaitRecord(14, 101, 6, 0);
            // One state record fills the actual boxes and the target boxes alike.
            Host.SendToClient(FormHost.Record(0x65, 6, 3100, 2100, 3200, 10, 20, 30));
            FormHost.WaitFor(() => Host.Text("textBox_V1") == "3100");
            Assert.Equal(new[] { "3100", "2100", "3200", "10", "20", "30" }, Enumerable.Range(1, 6).Select(i => Host.Text("textBox_V" + i)));
            Assert.Equal("3100", Host.Text("textBox_TargetV1"));
            // An object shows X: labels and no seventh box, while an arm shows joint labels and a
            // ninth box.
            Assert.Equal("X:", Host.Text("label_V1"));
            Assert.False(Host.Do(() => Host.Get<TextBox>("textBox_V7").Visible));

            Host.ChooseTarget("radioButton_Arm", "小臂");
            Assert.Equal("关节1:", Host.Text("label_V1"));
            Assert.True(Host.Do(() => Host.Get<TextBox>("textBox_V9").Visible));

            // Chosen again, an object's state is asked for again (not by a pending refresh); a
            // camera takes its own base.
            FormHost.WaitFor(() => Host.Get<int>("ForceRefreshCycle") == -1 && !Host.Get<bool>("IfToRefresh"));
            Host.ClearRecords();
            Host.ChooseTarget("radioButton_Other", "舱体");
            Host.WaitRecord(14, 101, 6, 0);
            Host.ChooseTarget("radioButton_Camera", "全局相机");
            // A camera's base ID is -1, the same as the base column in the camera files used
            // below.
            Assert.Equal(-1, Host.Get<TeleRobotTarget>("CurrentTarget").TargetData.BaseID);
            Host.ChooseTarget("radioButton_Arm", "大臂");
        }

        [Fact]
        public void ATypedJointPoseGoesToTheSimulatorAndItsStateIsShown()
        {
            Host.ChooseTarget("radioButton_Arm", "大臂");
            Host.Do(() => Host.Get<RadioButton>("radioButton_Angle").Checked = true);
            TypeTarget("10", "35", "-50", "5", "25", "3", "2", "60", "60");
            Host.ClearRecords();
            // In angle mode, the record carries the nine typed values in order and is 40 bytes
            // long.
            Host.Do(() => Host.Get<Button>("button_SetPos").PerformClick());
            byte[] Record = Host.WaitRecord(14, 98, 1, 0);
            Assert.Equal(40, Record.Length);
            Assert.Equal(new float[] { 10, 35, -50, 5, 25, 3, 2, 60, 60 }, Enumerable.Range(0, 9).Select(i => FormHost.At(Record, i)));

            // One arm state record fills the big-arm monitor boxes and the actual-pose boxes.
            Host.SendToClient(FormHost.Record(0x70, 1, 10, 35, -50, 5, 25, 3, 2, 60, 60, 1000, 2000, 3000, 4, 5, 6));
            FormHost.WaitFor(() => Host.Text("textBox_BigArm_J2") == "35");
            Assert.Equal("-50", Host.Text("textBox_V3"));
            Assert.Equal("2000", Host.Text("textBox_BigArm_Y"));
        }

        [Fact]
        public void APredefinedPointFillsTheTargetAndAnObjectPoseIsSent()
        {
            Host.ChooseTarget("radioButton_Other", "货架");
            // Entry 1 of the predefined points is 展开位置; it fills the first three target boxes, and
            // the sent pose adds zero orientation.
            Host.Do(() => Host.Get<ComboBox>("comboBox_PreDefinedPoints").SelectedIndex = 1);
            Assert.Equal("展开位置", Host.Text("comboBox_PreDefinedPoints"));
            Assert.Equal(new[] { "6000", "2000", "2000" }, new[] { 1, 2, 3 }.Select(i => Host.Text("textBox_TargetV" + i)));
            Host.ClearRecords();
            Host.Do(() => Host.Get<Button>("button_SetPos").PerformClick());
            byte[] Record = Host.WaitRecord(14, 100, 10, 0);
            Assert.Equal(28, Record.Length);
            Assert.Equal(new float[] { 6000, 2000, 2000, 0, 0, 0 }, Enumerable.Range(0, 6).Select(i => FormHost.At(Record, i)));
            Host.ChooseTarget("radioButton_Arm", "大臂");
        }

        [Fact]
        public void ALetterOrAnEmptyPoseBoxIsReportedAndNothingIsSent()
        {
            Host.ChooseTarget("radioButton_Arm", "大臂");
            Host.Do(() => Host.Get<RadioButton>("radioButton_Angle").Checked = true);
            // The second value has a letter O, so the message quotes "3O".
            TypeTarget("1", "3O", "-50", "5", "25", "3", "2", "60", "60");
            Host.ClearRecords();
            Assert.Contains("3O", Host.Answer(() => Host.Get<Button>("button_SetPos").PerformClick(), "OK"));
            // An empty box is reported with all values joined by commas, leaving an empty place
            // between them: "1,,-50".
            TypeTarget("1", "", "-50", "5", "25", "3", "2", "60", "60");
            Assert.Contains("目标位姿必须是数字：1,,-50", Host.Answer(() => Host.Get<Button>("button_SetPos").PerformClick(), "OK"));
            // After 600 ms, no record with a first value of 1 may have been sent by either bad
            // click; the lock guards the list while it is read.
            System.Threading.Thread.Sleep(600);
            lock (Host.SimulatorRecords) Assert.DoesNotContain(Host.SimulatorRecords, r => r[1] == 98 && FormHost.At(r, 0) == 1);

            // Minus and point come from the main keyboard as well as from the keypad; letters not.
            Func<Keys, bool> Suppressed = Key =>
            {
                // The box is emptied first, and the key's suppression flag after OnKeyDown tells
                // whether the key was refused.
                KeyEventArgs Args = new KeyEventArgs(Key);
                Host.Do(() => Host.Get<TextBox>("textBox_TargetV1").Text = "");
                Host.Raise("textBox_TargetV1", "OnKeyDown", Args);
                return Args.SuppressKeyPress;
            };
            Assert.False(Suppressed(Keys.OemMinus));
            Assert.False(Suppressed(Keys.OemPeriod));
            Assert.True(Suppressed(Keys.A));
        }

        [Fact]
        public void AnArmCarryingTheOperatorShowsAndTakesItsPoseAfterJointSteps()
        {
            Host.ChooseTarget("radioButton_Arm", "大臂");
            TeleRobotTarget BigArm = Host.Get<TeleRobotTarget>("CurrentTarget");
            Assert.True(BigArm.IfWithOperator);
            Host.Do(() => Host.Get<RadioButton>("radioButton_Angle").Checked = true);
            Host.ClearRecords();
            // One joint step in angle mode sends a joint record; the form's own angles are then
            // echoed back as state so that the display matches them.
            Host.Click("button_StepMoveV1");
            Host.WaitRecord(14, 98, 1, 0);
            TeleRobotArm Angles = BigArm.TargetData.Data.Arm;
            Host.SendToClient(FormHost.Record(0x70, 1, Angles.Angle_1, Angles.Angle_2, Angles.Angle_3, Angles.Angle_4, Angles.Angle_5, Angles.Angle_6, Angles.Angle_7, Angles.TH_Pitch, Angles.TH_Yaw, 0, 0, 0, 0, 0, 0));
            FormHost.WaitFor(() => Host.Text("textBox_BigArm_J1") == Angles.Angle_1.ToString("0.#"));
            // A model is built from the arm list entry at the target's index, given the stepped
            // angles, and its operator pose is computed to predict the boxes.
            TeleRobotArmClass Model = new TeleRobotArmClass(Host.Get<TeleRobotArmList>("Arms").ArmList[BigArm.TargetObjectIndex]);
            Model.CopyAngles(Angles);
            Model.CalOperator(true);

            // By pose, the boxes show the operator where the stepped joints put it ...
            Host.Do(() => Host.Get<RadioButton>("radioButton_Pos").Checked = true);
            Assert.Equal(Model.Operator.Pos_X.ToString("0.#"), Host.Text("textBox_TargetV1"));
            Assert.Equal(Model.Operator.Pos_Z.ToString("0.#"), Host.Text("textBox_TargetV3"));
            // ... and setting them unchanged keeps the joints.
            Host.ClearRecords();
            Host.Click("button_SetPos");
            byte[] Record = Host.WaitRecord(14, 98, 1, 0);
            float[] Expected = { Angles.Angle_1, Angles.Angle_2, Angles.Angle_3, Angles.Angle_4, Angles.Angle_5, Angles.Angle_6, Angles.Angle_7 };
            // Setting the shown pose must bring each joint back to within 1 degree of the stepped
            // angles.
            for (int i = 0; i < 7; i++) Assert.True(Math.Abs(FormHost.At(Record, i) - Expected[i]) < 1, "joint " + (i + 1) + ": " + FormHost.At(Record, i) + " against " + Expected[i]);
            Host.Do(() => Host.Get<RadioButton>("radioButton_Angle").Checked = true);
        }

        [Fact]
        public void StatesFillTheMonitorPanelAndTheConsistencyColours()
        {
            Host.ChooseTarget("radioButton_Arm", "小臂");
            Host.Do(() => Host.Get<RadioButton>("radioButton_Angle").Checked = true);
            // The small arm's state fills its monitor boxes, with joint 7 = 7 and Z = 300.
            Host.SendToClient(FormHost.Record(0x70, 2, 1, 2, 3, 4, 5, 6, 7, 60, 60, 100, 200, 300, 0, 0, 0));
            FormHost.WaitFor(() => Host.Text("textBox_SmallArm_J7") == "7");
            Assert.Equal("300", Host.Text("textBox_SmallArm_Z"));
            // The object that comboBox_Obj2 already shows is used, and its ID is looked up so that
            // the state record is sent for it.
            string Obj2 = Host.Text("comboBox_Obj2");
            short Obj2ID = Host.Get<TeleRobotObjectList>("Objects").NameIDs[Obj2];
            Host.SendToClient(FormHost.Record(0x65, Obj2ID, 11, 22, 33, 0, 0, 0));
            FormHost.WaitFor(() => Host.Text("textBox_Obj2_Y") == "22");

            // While the pose is being adjusted, each actual value is coloured by whether it
            // matches the target.
            Host.Do(() => Host.Get<CheckBox>("checkBox_PosAdjust").Checked = true);
            TeleRobotTarget Target = Host.Get<TeleRobotTarget>("CurrentTarget");
            TeleRobotArm Angles = Target.TargetData.Data.Arm;
            // Joint 1 is sent 5 away from the target and the other joints are sent as they are, so
            // only V1 turns red while V2 stays black.
            Host.SendToClient(FormHost.Record(0x70, 2, Angles.Angle_1 + 5, Angles.Angle_2, Angles.Angle_3, Angles.Angle_4, Angles.Angle_5, Angles.Angle_6, Angles.Angle_7, Angles.TH_Pitch, Angles.TH_Yaw, 0, 0, 0, 0, 0, 0));
            FormHost.WaitFor(() => Host.Do(() => Host.Get<TextBox>("textBox_V1").ForeColor) == Color.Red);
            Assert.Equal(Color.Black, Host.Do(() => Host.Get<TextBox>("textBox_V2").ForeColor));
            // Adjustment is turned off and 大臂 is chosen, to leave the form as later tests expect.
            Host.Do(() => Host.Get<CheckBox>("checkBox_PosAdjust").Checked = false);
            Host.ChooseTarget("radioButton_Arm", "大臂");
        }

        [Fact]
        public void SavingTheCurrentPoseRewritesTheListThatIsReadBack()
        {
            Host.ChooseTarget("radioButton_Other", "天线");
            // Before the simulator has sent a state the pose boxes are empty, and nothing is saved.
            Host.Do(() => Host.Get<TextBox>("textBox_V1").Text = "");
            // With V1 empty, the OK-only message says 未保存 and the file is not written.
            Assert.Contains("未保存", Host.Answer(() => Host.Get<Button>("button_SavePos").PerformClick(), "OK"));
            Host.SendToClient(FormHost.Record(0x65, 8, 2100, -3100, 2600, 1, 2, 3));
            FormHost.WaitFor(() => Host.Text("textBox_V1") == "2100");
            // The confirmation names Objects.txt and is answered Yes; the test then waits until
            // the file holds the new X.
            Assert.Contains("Objects.txt", Host.Answer(() => Host.Get<Button>("button_SavePos").PerformClick(), "Yes"));
            FormHost.WaitFor(() => File.ReadAllText(Path.Combine(Host.WorkDir, "Objects.txt")).Contains("2100"));
            // The file is read back into a new list; the pose order X, Y, Z, Rz, Ry, Rx matches
            // the order of the state record, and the object count stays at 16.
            TeleRobotObjectList Saved = new TeleRobotObjectList(Path.Combine(Host.WorkDir, "Objects.txt"));
            TeleRobotPosOrient6 Pose = Saved.ObjectList[Saved.NameIDs.Keys.ToList().IndexOf("天线")].Object.PosOrient6;
            Assert.Equal(new float[] { 2100, -3100, 2600, 1, 2, 3 }, new[] { Pose.Pos_X, Pose.Pos_Y, Pose.Pos_Z, Pose.Orient_Rz, Pose.Orient_Ry, Pose.Orient_Rx });
            Assert.Equal(16, Saved.ObjectList.Count);
            Host.ChooseTarget("radioButton_Arm", "大臂");
        }

        [Fact]
        public void ArmsAndCamerasSharingANameAreSavedEachWithItsName()
        {
            // Each file keeps the original's first line and gets two rows with the same name,
            // which differ only in the second column.
            string Arms = Path.Combine(Host.WorkDir, "TwinArms.txt"), Cameras = Path.Combine(Host.WorkDir, "TwinCameras.txt");
            File.WriteAllLines(Arms, new[] { File.ReadAllLines(Path.Combine(Host.WorkDir, "Arms.txt"))[0], "臂\t1\t0,30,-60,0,30,0,0\t60\t60\t0,0,0,0,0,0", "臂\t2\t0,30,-60,0,30,0,0\t60\t60\t0,0,0,0,0,0" });
            File.WriteAllLines(Cameras, new[] { File.ReadAllLines(Path.Combine(Host.WorkDir, "Cameras.txt"))[0], "相机\t1\t0,0,0,0,0,0\t60\t场景\t-1\t0,0,0,0,0,0", "相机\t2\t0,0,0,0,0,0\t60\t场景\t-1\t0,0,0,0,0,0" });
            Assert.True(new TeleRobotArmList(Arms).SaveArmList(Arms + ".saved"));
            Assert.True(new TeleRobotCameraList(Cameras).SaveCameraList(Cameras + ".saved"));
            // Both saved rows keep the shared name, instead of one row being dropped or renamed.
            Assert.Equal(new[] { "臂", "臂" }, File.ReadAllLines(Arms + ".saved").Skip(1).Select(l => l.Split('\t')[0]));
            Assert.Equal(new[] { "相机", "相机" }, File.ReadAllLines(Cameras + ".saved").Skip(1).Select(l => l.Split('\t')[0]));
        }

        [Fact]
        public void AnArmBaseReadFromTheListMovesItsComputedPose()
        {
            string FileName = Path.Combine(Host.WorkDir, "ArmsAtOrigin.txt");
            // The only arm row has a base pose in its last column, while the arm built from the
            // short 1 uses the default base.
            File.WriteAllLines(FileName, new[] { File.ReadAllLines(Path.Combine(Host.WorkDir, "Arms.txt"))[0], "大臂\t1\t0,30,-60,0,30,0,0\t60\t60\t0,-847.8417,-1211.3,89.8386,-54.7827,0.7055" });
            TeleRobotArmClass AtOrigin = new TeleRobotArmList(FileName).ArmList[0];
            TeleRobotArmClass Default = new TeleRobotArmClass((short)1);
            Default.CopyAngles(AtOrigin);
            Default.CalOperator(true);
            // With the same angles, the listed base puts the end effector 7704 lower in X than the
            // default base does, and Y is unchanged.
            Assert.Equal(Default.EndEffector.Pos_X - 7704, AtOrigin.EndEffector.Pos_X, 1);
            Assert.Equal(Default.EndEffector.Pos_Y, AtOrigin.EndEffector.Pos_Y, 1);
            // The copy constructor keeps the listed base, so recomputing gives the same
            // end-effector X.
            TeleRobotArmClass Copy = new TeleRobotArmClass(AtOrigin);
            Copy.CalOperator(true);
            Assert.Equal(AtOrigin.EndEffector.Pos_X, Copy.EndEffector.Pos_X, 1);
        }
    }
}
