/*
 * Tests, through the shared form host, how candidate points, path definition points and generated
 * path trajectories are loaded, edited, timed, saved and run. It also calls the point list and
 * path classes directly. The UI tests choose a target and write input files into Host.WorkDir.
 * They then send PerformAction commands as the server would, wait for the list boxes to fill,
 * click buttons, and compare the X values of the resulting point lists. The helpers Write, Rows
 * and Select do their control work on the form's thread through Host.Do. The tests in the "Form"
 * collection share one host, so checkboxes, the chosen target and files in WorkDir carry over
 * between them, and several tests undo what they change.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FenreNo.Tests
{
    /// <summary>
    /// Jobs 14 to 16: candidate points, path definition points, path trajectories; and the rules
    /// they rest on.
    /// </summary>
    [Collection("Form")]
    public class PathTests
    {
        /// <summary>
        /// Host is injected by xUnit and gives the tests controls by name, the form's thread,
        /// simulated server traffic and a working directory.
        /// </summary>
        readonly FormHost Host;

        public PathTests(FormHost Host)
        {
            this.Host = Host;
        }

        /// <summary>
        /// Writes each string as one line, overwriting any earlier file of that name in WorkDir,
        /// and returns the full path so it can go into a FileName: field.
        /// </summary>
        string Write(string Name, params string[] Lines)
        {
            string FileName = Path.Combine(Host.WorkDir, Name);
            File.WriteAllLines(FileName, Lines);
            return FileName;
        }

        /// <summary>
        /// Reads a list box's items as text on the form's thread; each row is compared against
        /// point text such as "3000,0,0,0,0,0".
        /// </summary>
        List<string> Rows(string ListBox)
        {
            return Host.Do(() => Host.Get<ListBox>(ListBox).Items.Cast<object>().Select(o => o.ToString()).ToList());
        }

        /// <summary>
        /// Setting SelectedIndex raises the list box's selection change, so dependent controls
        /// update as they would for a user's click.
        /// </summary>
        void Select(string ListBox, int Row)
        {
            Host.Do(() => Host.Get<ListBox>(ListBox).SelectedIndex = Row);
        }

        static List<float> Xs(TeleRobotPosOrientClassList Points)
        {
            return Points.Points.Select(p => p.Pos_X).ToList();
        }

        /// <summary>
        /// Loads four candidates, inserts the target's own pose after a selected row, then filters
        /// by X, deletes, sorts and saves, checking the underlying list after each step.
        /// </summary>
        [Fact]
        public void CandidatePointsAreEditedFilteredSortedAndSaved()
        {
            Host.ChooseTarget("radioButton_Other", "货架");
            TeleRobotTarget Target = Host.Get<TeleRobotTarget>("CurrentTarget");
            // The first line is a header and the first column an ID; listed rows omit the ID, and
            // the fourth row's trailing // text must be dropped for the wait below to end.
            string FileName = Write("Candidates.txt", "ID,X,Y,Z,Rz,Ry,Rx", "C1,1000,0,0,0,0,0", "C2,2000,0,1000,0,0,0", "C3,2000,1000,0,0,0,0", "C4,3000,0,0,0,0,0 // a trailing comment");
            Host.ServerSends("PerformAction#ActionCommand:LoadCandidatePoints;Type:其他物体;Name:货架;FileName:" + FileName);
            // Loading follows an asynchronous server message, so the test polls for the last row
            // instead of asserting at once.
            FormHost.WaitFor(() => Rows("listBox_CandidatePoints").LastOrDefault() == "3000,0,0,0,0,0");

            // This pose is what button_SetCurrentCandidatePoint inserts: with row 1 (X 2000)
            // selected it goes in at index 2, giving 1000, 2000, 1500, 2000, 3000, and the new row
            // becomes selected.
            Target.TargetData.Data.SetPosOrient(1500, 5, 6, 0, 0, 0);
            Select("listBox_CandidatePoints", 1);
            Host.Click("button_SetCurrentCandidatePoint");
            Assert.Equal(new float[] { 1000, 2000, 1500, 2000, 3000 }, Xs(Target.MovingPath.AutoPath.CandidatePoints));
            Assert.Equal(2, Host.Do(() => Host.Get<ListBox>("listBox_CandidatePoints").SelectedIndex));
            // Each row still shows its own point.
            Select("listBox_CandidatePoints", 4);
            Assert.Equal("3000", Host.Text("label_CurrentX"));

            // With X limited to 1900..2100 only the two 2000 points stay listed; filtered row 1 is
            // C3, since removing it gives 1000, 2000, 1500, 3000, whereas removing C2 would have
            // given 1000, 1500, 2000, 3000.
            Host.Do(() =>
            {
                Host.Get<TextBox>("textBox_X1").Text = "1900";
                Host.Get<TextBox>("textBox_X2").Text = "2100";
                Host.Get<CheckBox>("checkBox_FilterX").Checked = true;
            });
            Assert.Equal(2, Rows("listBox_CandidatePoints").Count);
            Select("listBox_CandidatePoints", 1);
            Host.Click("button_DeleteSelectedCandidatePoint");
            Assert.Equal(new float[] { 1000, 2000, 1500, 3000 }, Xs(Target.MovingPath.AutoPath.CandidatePoints));
            // The filter is switched off before sorting so that row 1 can show the 1500 point,
            // which the filter would hide.
            Host.Do(() => Host.Get<CheckBox>("checkBox_FilterX").Checked = false);

            Host.Click("button_SortCandidatePoints");
            Assert.Equal(new float[] { 1000, 1500, 2000, 3000 }, Xs(Target.MovingPath.AutoPath.CandidatePoints));
            // Row 1 after sorting is the inserted pose, still carrying its Y 5 and Z 6.
            Assert.Equal("1500,5,6,0,0,0", Rows("listBox_CandidatePoints")[1]);
            // Host.Answer clicks Save and answers the dialog it raises with Yes; the candidate
            // file is then reread to confirm it now holds the sorted order.
            Host.Answer(() => Host.Get<Button>("button_SaveCandidatePoints").PerformClick(), "Yes");
            Assert.Equal(new float[] { 1000, 1500, 2000, 3000 }, Xs(new TeleRobotPosOrientClassList(FileName)));
        }

        /// <summary>
        /// Fills the 6000 mm gap between two end points with candidates 1000 mm apart using the
        /// midpoint tool, then reorders the result and saves it.
        /// </summary>
        [Fact]
        public void PathPointsGetMidpointsFromTheCandidatesAndAreMovedAndSaved()
        {
            Host.ChooseTarget("radioButton_Other", "货架");
            TeleRobotTarget Target = Host.Get<TeleRobotTarget>("CurrentTarget");
            string Candidates = Write("Line.txt", "X,Y,Z,Rz,Ry,Rx", "1000,0,0,0,0,0", "2000,0,0,0,0,0", "3000,0,0,0,0,0", "4000,0,0,0,0,0", "5000,0,0,0,0,0");
            string Ends = Write("Ends.txt", "X,Y,Z,Rz,Ry,Rx", "0,0,0,0,0,0", "6000,0,0,0,0,0");
            Host.ServerSends("PerformAction#ActionCommand:LoadCandidatePoints;Type:其他物体;Name:货架;FileName:" + Candidates);
            Host.ServerSends("PerformAction#ActionCommand:LoadPathPoints;Type:其他物体;Name:货架;FileName:" + Ends);
            FormHost.WaitFor(() => Rows("listBox_RawPathPoints").LastOrDefault() == "6000,0,0,0,0,0" && Rows("listBox_CandidatePoints").Count == 5);

            // The experimenter shows the midpoint tool (a switch to control mode hides it).
            Host.ServerSends("PerformAction#ActionCommand:SetFunction;UsePathPoints:Yes;AutoSelectMidPoints:Yes");
            // SetFunction is applied asynchronously like the loads, so the test waits until the
            // button becomes visible.
            FormHost.WaitFor(() => Host.Do(() => Host.Get<Button>("button_AutoSelectMidPoints").Visible));
            // A 1200 mm maximum exceeds the 1000 mm candidate spacing but not any 2000 mm skip,
            // and the expected path uses every candidate: 0 to 6000 in steps of 1000.
            Host.Do(() => Host.Get<TextBox>("textBox_MaxDis").Text = "1200");
            Host.Click("button_AutoSelectMidPoints");
            Assert.Equal(new float[] { 0, 1000, 2000, 3000, 4000, 5000, 6000 }, Xs(Target.MovingPath.AutoPath.RawPathPoints));

            // Row 1 (X 1000) goes down twice to index 3 and up once to index 2; the selection has
            // to follow the point, or the later clicks would move other points.
            Select("listBox_RawPathPoints", 1);
            Host.Click("button_MoveDownPathPoint");
            Host.Click("button_MoveDownPathPoint");
            Host.Click("button_MoveUpPathPoint");
            Assert.Equal(new float[] { 0, 2000, 1000, 3000, 4000, 5000, 6000 }, Xs(Target.MovingPath.AutoPath.RawPathPoints));
            Assert.Equal("1000,0,0,0,0,0", Rows("listBox_RawPathPoints")[2]);
            // Saving overwrites Ends.txt, the file the path points were loaded from, and the
            // reread compares it with the list in memory.
            Host.Answer(() => Host.Get<Button>("button_SaveRawPathPoints").PerformClick(), "Yes");
            Assert.Equal(Xs(Target.MovingPath.AutoPath.RawPathPoints), Xs(new TeleRobotPosOrientClassList(Ends)));
        }

        /// <summary>
        /// Generates nodes between two points 300 mm apart, retimes them by speed and by a typed
        /// total, saves and reloads the path, then runs it forward and in reverse while watching
        /// the reported X values.
        /// </summary>
        [Fact]
        public void APathIsGeneratedTimedSavedReloadedAndRunBothWays()
        {
            Host.ChooseTarget("radioButton_Other", "货架");
            TeleRobotTarget Target = Host.Get<TeleRobotTarget>("CurrentTarget");
            Host.ServerSends("PerformAction#ActionCommand:LoadPathPoints;Type:其他物体;Name:货架;FileName:" + Write("Run.txt", "X,Y,Z,Rz,Ry,Rx", "0,100,0,0,0,0", "300,100,0,0,0,0"));
            FormHost.WaitFor(() => Rows("listBox_RawPathPoints").LastOrDefault() == "300,100,0,0,0,0");
            // The generated nodes fall 100 mm apart along X, so the two end points yield four
            // nodes.
            Host.Click("button_GenPath");
            Assert.Equal(new float[] { 0, 100, 200, 300 }, Xs(Target.MovingPath.PathNodes));

            // At 150 mm/s the three 100 mm segments take 2 s, plus the 0.25 s end pause; Validated
            // is raised by hand because setting Text does not validate.
            Host.Do(() => Host.Get<TextBox>("textBox_MovingSpeed").Text = "150");
            Host.Raise("textBox_MovingSpeed", "OnValidated", EventArgs.Empty);
            Assert.Equal(2 + 0.25, double.Parse(Host.Text("textBox_EstimatedTime")), 3);
            // A typed time scales every node time, the end pause included: 3 segments of 100 mm
            // and 0.25 s in 1.25 s take 242 mm/s.
            Host.Do(() => Host.Get<TextBox>("textBox_EstimatedTime").Text = "1.25");
            Host.Raise("textBox_EstimatedTime", "OnValidated", EventArgs.Empty);
            Assert.Equal(242, double.Parse(Host.Text("textBox_MovingSpeed")), 3);
            // A cleared box leaves the path's timing as it was.
            Host.Do(() => Host.Get<TextBox>("textBox_MovingSpeed").Text = "");
            Host.Raise("textBox_MovingSpeed", "OnValidated", EventArgs.Empty);
            Assert.Equal(1.25, Target.MovingPath.TotalTime, 3);

            // Each saved line ends with the node's time after its last comma, which is what
            // FileTimes collects.
            string PathFile = Path.Combine(Host.WorkDir, "Path.txt");
            Host.Do(() => Host.Get<TextBox>("textBox_PathFile").Text = PathFile);
            Host.Click("button_SavePath");
            // The file keeps two decimals, so the reload is handled when the path's times are the
            // file's, which the unrounded times were not.
            List<double> FileTimes = File.ReadAllLines(PathFile).Select(l => double.Parse(l.Substring(l.LastIndexOf(',') + 1))).ToList();
            Assert.NotEqual(FileTimes, Host.Do(() => Target.MovingPath.NodeTimes.ToList()));
            Host.ServerSends("PerformAction#ActionCommand:LoadPath;Type:其他物体;Name:货架;FileName:" + PathFile);
            FormHost.WaitFor(() => Host.Do(() => Target.MovingPath.NodeTimes.SequenceEqual(FileTimes)));
            Assert.Equal(4, Target.MovingPath.PathNodes.Points.Count);
            Assert.Equal(FileTimes.Sum(), Target.MovingPath.TotalTime, 3);
            // Each of the four times can shift by up to 0.005 when rounded, so the reloaded total
            // stays within 0.02 of 1.25.
            Assert.InRange(Target.MovingPath.TotalTime, 1.25 - 4 * 0.005, 1.25 + 4 * 0.005);

            // ClearRecords empties what Host.Records returns, so only this run's values are
            // checked.
            Host.ClearRecords();
            // The end of a run is counted in the server log rather than tested for presence,
            // because messages from earlier runs stay in it.
            Func<int> Ends = () => { lock (Host.ServerMessages) return Host.ServerMessages.Count(m => m.Contains("[FOR_ALL][]SetVariable#RunPath货架Ended:Yes")); };
            int Before = Ends();
            Host.Click("button_TestPath");
            FormHost.WaitFor(() => Ends() > Before);
            // Values keep arriving after the end message, so the test waits for X 300 before
            // checking that the distinct values were exactly the four nodes in order.
            FormHost.WaitFor(() => Host.Records(14, 100, 10, 0).Any(r => FormHost.At(r, 0) == 300));
            Assert.Equal(new float[] { 0, 100, 200, 300 }, Host.Records(14, 100, 10, 0).Select(r => FormHost.At(r, 0)).Distinct());
            // The button text returning to 测试轨迹 shows the run has finished before the next one
            // begins.
            FormHost.WaitFor(() => Host.Text("button_TestPath") == "测试轨迹");

            // The reversed run may first report the start position at 300, so only the values
            // below 300 are checked, and they must come in the order 200, 100, 0.
            Host.Do(() => Host.Get<CheckBox>("checkBox_Reverse").Checked = true);
            Host.ClearRecords();
            Before = Ends();
            Host.Click("button_TestPath");
            FormHost.WaitFor(() => Ends() > Before);
            FormHost.WaitFor(() => Host.Records(14, 100, 10, 0).Any(r => FormHost.At(r, 0) == 0));
            List<float> Back = Host.Records(14, 100, 10, 0).Select(r => FormHost.At(r, 0)).Distinct().ToList();
            Assert.Equal(new float[] { 200, 100, 0 }, Back.Where(x => x < 300));
            // Reverse is cleared because later tests share the form.
            Host.Do(() => Host.Get<CheckBox>("checkBox_Reverse").Checked = false);
        }

        /// <summary>
        /// Tests timing without the form, using two points 300 mm apart with nodes every 100 mm.
        /// </summary>
        [Fact]
        public void TimeFollowsSpeedOverEverySegmentAndSpeedFollowsATypedTime()
        {
            TeleRobotPath Path = new TeleRobotPath();
            Path.StepLength = 100;
            Path.MovingSpeed = 50;
            foreach (float X in new float[] { 0, 300 }) Path.AutoPath.RawPathPoints.Points.Add(new TeleRobotPosOrientClass(X, 0, 0, 0, 0, 0));
            Path.GeneratePathNodesFromPathPointsForOther();
            // The speed is passed as an argument, 25 rather than the 50 stored: 300 / 25 = 12 s
            // plus 0.25 s gives 12.25.
            Path.ReCalTimeBySpeed(25);
            Assert.Equal(12.25, Path.TotalTime, 3);
            Path.ReCalSpeedByTime(6.05);
            Assert.Equal(6.05, Path.NodeTimes.Sum(), 3);
            Assert.Equal(6.05, Path.TotalTime, 3);
            Assert.Equal(50, Path.MovingSpeed, 3);

            // After a run, the path that ran stays the running one: 估时 is the next path's.
            Path.RunningPathNodes = new TeleRobotPosOrientClassList();
            Path.RunningPathNodes.Points.AddRange(Path.PathNodes.Points);
            Path.RunningNodeTimes = new List<double>(Path.NodeTimes);
            Path.RunningNodeDistances = new List<double>(Path.NodeDistances);
            Path.AutoPath.RawPathPoints.Points[1].Pos_X = 600;
            Path.GeneratePathNodesFromPathPointsForOther();
            Path.ReCalTimeBySpeed(25);
            Assert.Equal(24.25, Path.TotalTime, 3);
        }

        /// <summary>
        /// Four points at X 500 sit on a unit circle in the Y-Z plane at 90, 0, 45 and -10 degrees,
        /// and one at X 100 at 0; sorting puts X 100 first, then the rest by ascending atan2(Z, Y).
        /// </summary>
        [Fact]
        public void PointsSortByXThenAzimuthAndTheirUnreachableListsReadBack()
        {
            TeleRobotPosOrientClassList Points = new TeleRobotPosOrientClassList();
            foreach (double Angle in new double[] { 90, 0, 45, -10 })
                Points.Points.Add(new TeleRobotPosOrientClass(500, (float)Math.Cos(Angle * Const.Degree2Rad), (float)Math.Sin(Angle * Const.Degree2Rad), 0, 0, 0));
            Points.Points.Add(new TeleRobotPosOrientClass(100, 1, 0, 0, 0, 0));
            Points.SortByXAndAngle();
            Assert.Equal(new double[] { 0, -10, 0, 45, 90 }, Points.Points.Select(p => Math.Round(Math.Atan2(p.Pos_Z, p.Pos_Y) * Const.Rad2Degree)));
            Assert.Equal(100, Points.Points[0].Pos_X);

            // The unreachable IDs are set with commas; after the save and reload they come back
            // separated by '+', hence the split.
            Points.Points[1].ID = "E1";
            Points.Points[1].UnReachablePointIDs = "E5,E11";
            string FileName = Path.Combine(Host.WorkDir, "Unreachable.txt");
            // With object_type.ARM the names file is saved so that the list's file constructor can
            // read back all five points.
            Points.SavePosOrientFileWithNames(FileName, object_type.ARM);
            TeleRobotPosOrientClassList Read = new TeleRobotPosOrientClassList(FileName);
            Assert.Equal(5, Read.Points.Count);
            Assert.Equal(new[] { "E5", "E11" }, Read.Points[1].UnReachablePointIDs.Split('+'));
        }

        /// <summary>
        /// P1000 lists P2000 as unreachable, so under an 1100 limit the path goes 0→1000 (1000),
        /// →(1500,800) about 943, →(2500,500) about 1044, →3000 about 707, instead of passing
        /// through 2000.
        /// </summary>
        [Fact]
        public void MidpointsAvoidWhatAPointCannotSee()
        {
            TeleRobotAutoPath AutoPath = new TeleRobotAutoPath();
            AutoPath.RawPathPoints.Points.Add(new TeleRobotPosOrientClass(0, 0, 0, 0, 0, 0));
            AutoPath.RawPathPoints.Points.Add(new TeleRobotPosOrientClass(3000, 0, 0, 0, 0, 0));
            foreach (float[] P in new[] { new float[] { 1000, 0 }, new float[] { 2000, 0 }, new float[] { 1500, 800 }, new float[] { 2500, 500 } })
                AutoPath.CandidatePoints.Points.Add(new TeleRobotPosOrientClass(P[0], P[1], 0, 0, 0, 0) { ID = "P" + P[0] });
            AutoPath.CandidatePoints.Points[0].UnReachablePointIDs = "P2000";
            Assert.True(AutoPath.SelectMidPointsFromCandidatePoints(1100));
            Assert.Equal(new float[] { 0, 1000, 1500, 2500, 3000 }, Xs(AutoPath.RawPathPoints));
        }
        /// <summary>
        /// Opens the path tool for 大臂 by double-clicking label3, then runs the preset point buttons
        /// in order and, after loading a joint path, computes accelerations; label3 is
        /// double-clicked again at the end.
        /// </summary>
        [Fact]
        public void PresetPointToolsWriteTheirFilesFromTheArmsKinematics()
        {
            Host.ChooseTarget("radioButton_Arm", "大臂");
            Host.Raise("label3", "OnDoubleClick", EventArgs.Empty);
            Assert.True(Host.Do(() => Host.Get<GroupBox>("groupBox_PathTool").Visible && Host.Get<Button>("button_CalAcceleration").Visible));
            // The tools lie clear of the acceleration button, which stays clickable.
            Assert.False(Host.Do(() =>
            {
                Control Tools = Host.Get<GroupBox>("groupBox_PathTool"), Button = Host.Get<Button>("button_CalAcceleration");
                return Tools.RectangleToScreen(Tools.ClientRectangle).IntersectsWith(Button.RectangleToScreen(Button.ClientRectangle));
            }));
            // Data reads a WorkDir file without its header; IDs takes field 27, where these files
            // keep the point ID, as the checks against "1" and "2" show.
            Func<string, string[]> Data = Name => File.ReadAllLines(Path.Combine(Host.WorkDir, Name)).Skip(1).ToArray();
            Func<string[], string[]> IDs = Lines => Lines.Select(l => l.Split(',')[27]).ToArray();

            // 48 steps of 500 mm along X, 36 directions round it.
            Host.Click("button_GenPoint");
            string[] Pre = Data("大臂预设点pre.txt");
            Assert.Equal(48 * 36, Pre.Length);
            // Copying the header and the first two generated lines into the Unsorted file makes
            // button_Filter list every other ID as unsolved.
            File.WriteAllLines(Path.Combine(Host.WorkDir, "大臂预设点Unsorted.txt"), new[] { File.ReadLines(Path.Combine(Host.WorkDir, "大臂预设点pre.txt")).First(), Pre[0], Pre[1] });
            Host.Click("button_Filter");
            Assert.Equal(IDs(Pre).Skip(2), IDs(Data("Unsolved.txt")));

            // One solved point at the start angles; one unsolved 10 mm short of it in X.
            TeleRobotArmClass Arm = new TeleRobotArmClass(Host.Get<TeleRobotArmList>("Arms"), 0);
            Arm.CopyAngles(new TeleRobotArm { Angle_2 = 30, Angle_3 = -60, Angle_5 = 30, TH_Pitch = 60, TH_Yaw = 60 });
            Arm.CalOperator(true);
            TeleRobotPosOrientClass Solved = new TeleRobotPosOrientClass(Arm.Operator) { ID = "1", Arm = Arm.Arm };
            TeleRobotPosOrientClass Unsolved = new TeleRobotPosOrientClass(Arm.Operator) { ID = "2" };
            Unsolved.Pos_X -= 10;
            // The saves below use bare file names, so they resolve against the current directory,
            // which must be WorkDir for the reads through Data to find them.
            foreach (string Name in new[] { "大臂预设点Unsorted.txt", "Unsolved.txt" }) File.Delete(Path.Combine(Host.WorkDir, Name));
            new TeleRobotPosOrientClassList().SavePosOrientFileWithNames("大臂预设点Unsorted.txt", object_type.ARM, Solved);
            new TeleRobotPosOrientClassList().SavePosOrientFileWithNames("Unsolved.txt", object_type.ARM, Unsolved);
            // ID 1 is in the Unsorted file, so removing solved points leaves only ID 2 in
            // Unsolved.txt.
            Host.Click("button_RemoveSolved");
            Assert.Equal(new[] { "2" }, IDs(Data("Unsolved.txt")));
            // ReCal appends point 2 as the second data line of the Unsorted file, with a nonzero
            // field 1 and field 15 within 200 of Unsolved's X.
            Host.Click("button_ReCal");
            string[] Reached = Data("大臂预设点Unsorted.txt")[1].Split(',');
            Assert.Equal("2", Reached[27]);
            Assert.NotEqual("0", Reached[1]);
            Assert.InRange(float.Parse(Reached[15]), Unsolved.Pos_X - 200, Unsolved.Pos_X + 200);
            // Once every point is solved, a second removal deletes Unsolved.txt outright.
            Host.Click("button_RemoveSolved");
            Assert.False(File.Exists(Path.Combine(Host.WorkDir, "Unsolved.txt")));
            File.Delete(Path.Combine(Host.WorkDir, "大臂预设点pre.txt"));
            // The pre file is replaced with point 2 alone, so CalAngle's first output line must
            // belong to it.
            new TeleRobotPosOrientClassList().SavePosOrientFileWithNames("大臂预设点pre.txt", object_type.ARM, Unsolved);
            Host.Click("button_CalAngle");
            Assert.Equal("2", Data("大臂预设点cal.txt")[0].Split(',')[27]);
            Host.Click("button_Sort");
            Assert.Equal(new[] { "2", "1" }, IDs(Data("大臂预设点Sorted.txt")));

            // Joint 1 at 0, 10, 30, 60: steps of 10, 20, 30 that grow by 10.
            string PathFile = Write("ArmPath.txt", "0,30,-60,0,30,0,0,60,60,0,1", "10,30,-60,0,30,0,0,60,60,0,1", "30,30,-60,0,30,0,0,60,60,0,1", "60,30,-60,0,30,0,0,60,60,0,1");
            // Only the first of the eleven fields changes between lines, so each acceleration row
            // reflects joint 1 alone.
            Host.ServerSends("PerformAction#ActionCommand:LoadPath;Type:机械臂;Name:大臂;FileName:" + PathFile);
            FormHost.WaitFor(() => Host.Get<TeleRobotTarget>("CurrentTarget").MovingPath.PathNodes.Points.Count == 4);
            Host.Click("button_CalAcceleration");
            // Acce.txt gets one line per segment: field 2 is the joint 1 step and field 9 its
            // change from the step before, 0 for the first.
            Assert.Equal(new[] { "10,0", "20,10", "30,10" }, File.ReadAllLines(Path.Combine(Host.WorkDir, "Acce.txt")).Select(l => l.Split(',')[2] + "," + l.Split(',')[9]));
            Host.Raise("label3", "OnDoubleClick", EventArgs.Empty);
        }
    }
}
