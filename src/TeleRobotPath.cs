/*
 * Builds, loads, saves and retimes a robot motion path held as three parallel lists: poses,
 * per-step distances and per-step times. Paths come from two sources. One is a comma-separated
 * text file that ReadPathNodes parses and SavePathNodes writes back. The other is AutoPath's
 * points, which the two Generate methods split into short steps using SegmentLength, StepLength
 * and IfInterp; for the arm this uses forward and inverse kinematics on a scratch copy of the arm.
 * A step's time is its distance divided by MovingSpeed, falling back to DefaultNodeTime, and
 * TotalTime is their sum; the ReCal methods recompute times from a new speed or scale them to a
 * target total. CalOrient derives orientation from CommonFun.CentralLine and can read the last
 * node already in PathNodes, so the generators call it before appending a node.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

namespace FenreNo
{
    public class TeleRobotPath
    {
        /// <summary>
        /// Poses of the path to run. NodeDistances and NodeTimes run parallel to it: entry i is the
        /// distance and time of the step from node i to node i+1. The last entry belongs to the
        /// final node, which the generators give DefaultNodeTime and a distance of DefaultNodeTime
        /// × MovingSpeed. ReCalTimeBySpeed and ReCalArmPath index these lists by node position, so
        /// they must hold at least one entry per point.
        /// </summary>
        public TeleRobotPosOrientClassList  PathNodes                    = new TeleRobotPosOrientClassList();
        public List<double>                 NodeDistances                = new List<double>();
        public List<double>                 NodeTimes                    = new List<double>();

        /// <summary>
        /// Second path with the same three-list layout. Nothing here fills it. ReCalTimeBySpeed and
        /// ReCalSpeedByTime retime it at the shared MovingSpeed, and SavePathNodes writes a
        /// target's running lists when that target's PathNodes is empty.
        /// </summary>
        public TeleRobotPosOrientClassList  RunningPathNodes             = new TeleRobotPosOrientClassList();
        public List<double>                 RunningNodeDistances         = new List<double>();
        public List<double>                 RunningNodeTimes             = new List<double>();

        /// <summary>
        /// Filled only by ReadPathNodes with its flag set to true; TotalTime and MovingSpeed are
        /// never derived from these lists.
        /// </summary>
        public TeleRobotPosOrientClassList  OptionalPathNodes            = new TeleRobotPosOrientClassList();
        public List<double>                 OptionalNodeDistances        = new List<double>();
        public List<double>                 OptionalNodeTimes            = new List<double>();

        /// <summary>
        /// Holds the raw and fine points that the Generate methods turn into nodes; the two-file
        /// constructor loads its raw points.
        /// </summary>
        public TeleRobotAutoPath            AutoPath                     = new TeleRobotAutoPath();
        public string                       PathFileName;
        public string                       OptionalPathFileName;
        public bool                         IfOptional                   = false;
        /// <summary>
        /// When false, both generators add each fine point as a single node with no splitting,
        /// however long its segment is.
        /// </summary>
        public bool                         IfInterp                     = true;        
        /// <summary>
        /// Chooses the orientation rule in CalOrient. Together with IfAutoPath it also makes
        /// GeneratePathNodesFromPathPointsForOther build fine points through AutoPath instead of
        /// copying the raw ones.
        /// </summary>
        public bool                         IfHTY                        = false;
        public bool                         IfReverse                    = false;
        public bool                         IfAutoPath                   = false;
        /// <summary>
        /// Sum of NodeTimes for the main path. It is refreshed by reading a main file, by both
        /// generators and by the ReCal methods, but not by ReCalArmPath.
        /// </summary>
        public double                       TotalTime                    = 0;
        public double                       TotalDistance                = 0;
        /// <summary>
        /// Distance per unit time; a step's time is its distance divided by this. A value of zero
        /// or less makes the generators fall back to DefaultNodeTime.
        /// </summary>
        public double                       MovingSpeed                  = TeleRobotSettings.MovingSpeed;
        /// <summary>
        /// Cartesian length above which GeneratePathNodesFromPathPointsForArm splits a segment.
        /// Five times this value is also the largest first-step joint jump it accepts before
        /// switching to joint-angle interpolation.
        /// </summary>
        public double                       SegmentLength                = TeleRobotSettings.SegmentLength;
        /// <summary>
        /// Largest joint-move length allowed between arm nodes in the arm generator's second pass,
        /// and the Cartesian split length for GeneratePathNodesFromPathPointsForOther.
        /// </summary>
        public double                       StepLength                   = TeleRobotSettings.StepLength;
        /// <summary>
        /// Time given to the final node and to zero-length or speedless steps. With MovingSpeed 40
        /// the final node's distance becomes 0.25 × 40 = 10.
        /// </summary>
        public double                       DefaultNodeTime              = 0.25;    

        public TeleRobotPath()
        {

        }
        /// <summary>
        /// A zero argument keeps the matching TeleRobotSettings default, so (0, 5, 0) changes only
        /// SegmentLength.
        /// </summary>
        public TeleRobotPath(double SetMovingSpeed, double SetSegmentLength, double SetStepLength)
        {
            if(SetSegmentLength != 0)
            {
                SegmentLength = SetSegmentLength;
            }
            if(SetMovingSpeed != 0)
            {
                MovingSpeed = SetMovingSpeed;
            }
            if (SetStepLength != 0)
            {
                StepLength = SetStepLength;
            }
        }
        /// <summary>
        /// Reads the main path immediately. If the read fails, an error box is shown and the lists
        /// keep only the nodes parsed before the failure.
        /// </summary>
        public TeleRobotPath(string FileName)
        {           
            PathFileName = FileName;
            ReadPathNodes(PathFileName,false);
        }
        /// <summary>
        /// Loads the main path nodes and AutoPath's raw points from two separate files; the second
        /// load runs whether or not the first one succeeded.
        /// </summary>
        public TeleRobotPath(string PathNodesFileName, string PresetPointsFileName)
        {
            PathFileName = PathNodesFileName;
            ReadPathNodes(PathFileName, false);
            AutoPath.PresetPointsFileName = PresetPointsFileName;
            AutoPath.ReadRawPathPoints(PresetPointsFileName);
        }

        /// <summary>
        /// Reads the main file, then the optional file when one is named and exists. A missing main
        /// file returns false with no message. A missing optional file is not an error and returns
        /// true. A failing optional read returns false even though the main path has already been
        /// replaced.
        /// </summary>
        public bool ReadPathNodes(string FileName, string OptionalFileName)
        {
            if ((string.IsNullOrEmpty(FileName)) || (!File.Exists(FileName)))
            {
                return false;
            }
            else
            {
                if (!ReadPathNodes(FileName, false))
                {
                    return false;
                }
                else
                {
                    if ((string.IsNullOrEmpty(OptionalFileName)) || (!File.Exists(OptionalFileName)))
                    {
                        return true;
                    }
                    else
                    {
                        return ReadPathNodes(OptionalFileName, true);
                    }
                }
            }
        }

        /// <summary>
        /// Parses one path file into the main lists, or into the optional lists when IfOptional is
        /// true; the parameter hides the field of the same name, which stays unchanged. Each usable
        /// line is a pose followed by distance and time as its last two comma-separated fields, the
        /// layout SavePathNodes writes. Returns false on an empty name or on any exception, after
        /// showing and logging the failing line number.
        /// </summary>
        public bool ReadPathNodes(string FileName,bool IfOptional)
        {
            string           Line;
            // Counts every physical line, blank and comment lines included, so n is the 1-based
            // line number reported when parsing fails.
            int              n = 0;                           
              
            if(string.IsNullOrEmpty(FileName))
            {
                return false;
            }
            // The target lists are emptied before the file is opened, so a file that cannot be
            // opened still leaves them empty.
            if(!IfOptional)
            {
                PathNodes.Points.Clear();
                NodeTimes.Clear();
                NodeDistances.Clear();
            }
            else
            {
                OptionalPathNodes.Points.Clear();
                OptionalNodeTimes.Clear();
                OptionalNodeDistances.Clear();
            }            
           
            try
            {               
                // Read as UTF-8, the same encoding SavePathNodes writes with.
                using (StreamReader sr = new StreamReader(FileName,Encoding.UTF8))
                {
                    Line = sr.ReadLine();                    
                    while (Line != null)
                    {
                        n++;
                        Line = Line.Trim();
                        if (Line.Length == 0)
                        {
                            Line = sr.ReadLine();
                            continue;
                        }
                        // Lines starting with // or & are skipped whole. These checks run after
                        // Trim, so leading spaces do not hide such a line.
                        if ((Line.Contains("//"))&&(Line.IndexOf("//") == 0))
                        {
                            Line = sr.ReadLine();
                            continue;
                        }
                        if (Line[0] == '&')
                        {
                            Line = sr.ReadLine();
                            continue;
                        }                                               
                        // Text after // or & is cut off, so "1,2,3,4,5,6,15,0.5 // note" keeps
                        // only the numbers.
                        if(Line.Contains("//"))
                        {
                            Line = Line.Substring(0, Line.IndexOf("//"));
                        }
                        if (Line.Contains("&"))
                        {
                            Line = Line.Substring(0, Line.IndexOf("&"));
                        }
                        // Fields are peeled from the right. s1 is the last field (time), s3 the
                        // one before it (distance), and s2 the rest, which goes to
                        // CommonFun.GetPosOrient as the pose. For "10,20,30,0,0,0,15,0.5" this
                        // gives s1 = "0.5", s3 = "15" and s2 = "10,20,30,0,0,0". A line with fewer
                        // than two commas makes Substring throw, and the catch reports it.
                        string s1 = Line.Substring(Line.LastIndexOf(',') + 1);      //时间
                        string s2 = Line.Substring(0, Line.LastIndexOf(','));

                        string s3 = s2.Substring(s2.LastIndexOf(',') + 1);          //距离
                        s2 = s2.Substring(0, s2.LastIndexOf(','));

                        TeleRobotPosOrientClass posOrient = new TeleRobotPosOrientClass();
                        CommonFun.GetPosOrient(posOrient, s2);
                        
                        if (!IfOptional)
                        {
                            // The three lists grow together, one entry per parsed line.
                            PathNodes.Points.Add(posOrient);
                            NodeTimes.Add(double.Parse(s1));
                            NodeDistances.Add(double.Parse(s3));
                        }
                        else
                        {
                            // The optional branch parses time and distance again from Line instead
                            // of reusing s1 and s3; the operations are the same, so the values are
                            // too.
                            OptionalPathNodes.Points.Add(posOrient);
                            OptionalNodeTimes.Add(double.Parse(Line.Substring(Line.LastIndexOf(',') + 1)));
                            string temp = Line.Substring(0, Line.LastIndexOf(','));
                            OptionalNodeDistances.Add(double.Parse(temp.Substring(temp.LastIndexOf(',') + 1)));
                        }                      
                        Line = sr.ReadLine();                        
                    }
                    // Totals are rebuilt from the main lists only, and MovingSpeed becomes the
                    // file's average speed: distances summing to 100 over times summing to 4 give
                    // 25.
                    if(!IfOptional)
                    {
                        TotalTime = 0;
                        for(int i = 0; i < NodeTimes.Count;i++)
                        {
                            TotalTime += NodeTimes[i];
                        }
                        TotalDistance = 0;
                        for(int i =0; i < NodeDistances.Count; i++)
                        {
                            TotalDistance = TotalDistance + NodeDistances[i];
                        }
                        MovingSpeed = TotalDistance / TotalTime;
                    }
                    return true;                   
                }
            }
            catch(Exception ex)
            {
                // n is the number of the line being parsed when the exception occurred, or 0 if
                // the file could not be opened.
                string msg = "Error encounted when reading path file " + FileName + ", Line "+n.ToString() +": " + ex.Message;
                MessageBox.Show(msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                // The external log callback is used only when one has been assigned; the message
                // box is shown either way.
                if (CommonFun.ExternalWriteLog != null)
                {
                    CommonFun.ExternalWriteLog(msg);
                }
                
                return false;
            }                      
        }//end of read path nodes from file
     
        

        /// <summary>
        /// Writes the path of the given target's MovingPath, not this object's own lists. It uses
        /// that path's main nodes when there are any, otherwise its running nodes.
        /// </summary>
        public bool SavePathNodes(string FileName,TeleRobotTarget Target)
        {
            if (string.IsNullOrEmpty(FileName))
            {
                return false;
            }
            if(Target.MovingPath.PathNodes.Points.Count != 0)
            {
                return SavePathNodes(FileName, Target, Target.MovingPath.PathNodes, Target.MovingPath.NodeTimes, Target.MovingPath.NodeDistances);
            }
            else
            {
                return SavePathNodes(FileName, Target, Target.MovingPath.RunningPathNodes, Target.MovingPath.RunningNodeTimes, Target.MovingPath.RunningNodeDistances);
            }
        }
        /// <summary>
        /// Writes one line per node, with columns chosen by Target.TargetObjectType. Every layout
        /// ends with distance and then time, so ReadPathNodes can peel them from the right. Numbers
        /// use the format 0.##, so 2.0 is written as 2 and 1.234 as 1.23. An existing file is
        /// overwritten only after the user answers Yes; No returns false.
        /// </summary>
        public bool SavePathNodes(string FileName, TeleRobotTarget Target, TeleRobotPosOrientClassList ToSavePathNodes,
                                 List<double> ToSaveNodeTimes, List<double> ToSaveNodeDistances)
        {
            
            if ((string.IsNullOrEmpty(FileName)) || ((File.Exists(FileName)) && (MessageBox.Show("文件" + FileName + "已存在，是否覆盖？", "问题", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)))
            {
                return false;
            }
            try
            {                

                // Opened with append set to false, so the file is replaced. For a type other than
                // ARM, CAMERA or OTHER no branch runs, and the file is left empty while true is
                // still returned.
                using (StreamWriter streamWriter = new StreamWriter(FileName, false, Encoding.UTF8))
                {                    
                    // ARM lines have 11 fields when IfByAngle is set: seven joint angles, pitch,
                    // yaw, distance and time. Otherwise they have 10: end-effector X, Y, Z, Rz,
                    // Ry, Rx, pitch, yaw, distance and time.
                    if (Target.TargetObjectType == object_type.ARM)
                    {
                        for (int i = 0; i < ToSavePathNodes.Points.Count; i++)
                        {
                            if (Target.IfByAngle)
                                streamWriter.WriteLine(ToSavePathNodes.Points[i].Arm.Angle_1.ToString("0.##") + "," + ToSavePathNodes.Points[i].Arm.Angle_2.ToString("0.##") + "," + ToSavePathNodes.Points[i].Arm.Angle_3.ToString("0.##") + "," + ToSavePathNodes.Points[i].Arm.Angle_4.ToString("0.##") + "," + ToSavePathNodes.Points[i].Arm.Angle_5.ToString("0.##") + "," + ToSavePathNodes.Points[i].Arm.Angle_6.ToString("0.##") + "," + ToSavePathNodes.Points[i].Arm.Angle_7.ToString("0.##") + "," + ToSavePathNodes.Points[i].Arm.TH_Pitch.ToString("0.##") + "," + ToSavePathNodes.Points[i].Arm.TH_Yaw.ToString("0.##") + "," + ToSaveNodeDistances[i].ToString("0.##") + "," + ToSaveNodeTimes[i].ToString("0.##"));
                            else
                                streamWriter.WriteLine(ToSavePathNodes.Points[i].EndEffector.Pos_X.ToString("0.##") + "," + ToSavePathNodes.Points[i].EndEffector.Pos_Y.ToString("0.##") + "," + ToSavePathNodes.Points[i].EndEffector.Pos_Z.ToString("0.##") + "," + ToSavePathNodes.Points[i].EndEffector.Orient_Rz.ToString("0.##") + "," + ToSavePathNodes.Points[i].EndEffector.Orient_Ry.ToString("0.##") + "," + ToSavePathNodes.Points[i].EndEffector.Orient_Rx.ToString("0.##") + "," + ToSavePathNodes.Points[i].Arm.TH_Pitch.ToString("0.##") + "," + ToSavePathNodes.Points[i].Arm.TH_Yaw.ToString("0.##") + "," + ToSaveNodeDistances[i].ToString("0.##") + "," + ToSaveNodeTimes[i].ToString("0.##"));
                        }
                    }
                    // CAMERA lines use the node's own X, Y, Z, Rz, Ry, Rx and FieldOfView, then
                    // distance and time: 9 fields.
                    if (Target.TargetObjectType == object_type.CAMERA)
                    {
                        for (int i = 0; i < ToSavePathNodes.Points.Count; i++)
                        {
                            streamWriter.WriteLine(ToSavePathNodes.Points[i].Pos_X.ToString("0.##") + "," + ToSavePathNodes.Points[i].Pos_Y.ToString("0.##") + "," + ToSavePathNodes.Points[i].Pos_Z.ToString("0.##") + "," + ToSavePathNodes.Points[i].Orient_Rz.ToString("0.##") + "," + ToSavePathNodes.Points[i].Orient_Ry.ToString("0.##") + "," + ToSavePathNodes.Points[i].Orient_Rx.ToString("0.##") + "," + ToSavePathNodes.Points[i].FieldOfView.ToString("0.##") + "," + ToSaveNodeDistances[i].ToString("0.##") + "," + ToSaveNodeTimes[i].ToString("0.##"));
                        }
                    }
                    // OTHER lines match CAMERA without FieldOfView: 8 fields.
                    if (Target.TargetObjectType == object_type.OTHER)
                    {
                        for (int i = 0; i < ToSavePathNodes.Points.Count; i++)
                        {
                            streamWriter.WriteLine(ToSavePathNodes.Points[i].Pos_X.ToString("0.##") + "," + ToSavePathNodes.Points[i].Pos_Y.ToString("0.##") + "," + ToSavePathNodes.Points[i].Pos_Z.ToString("0.##") + "," + ToSavePathNodes.Points[i].Orient_Rz.ToString("0.##") + "," + ToSavePathNodes.Points[i].Orient_Ry.ToString("0.##") + "," + ToSavePathNodes.Points[i].Orient_Rx.ToString("0.##") + "," + ToSaveNodeDistances[i].ToString("0.##") + "," + ToSaveNodeTimes[i].ToString("0.##"));

                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                string msg = "Error encounted when saving file " + FileName + ": " + ex.Message;

                MessageBox.Show(msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                if (CommonFun.ExternalWriteLog != null)
                {
                    CommonFun.ExternalWriteLog(msg);
                }

                return false;
            }          
        }//end of save path nodes into file



        /// <summary>
        /// Builds PathNodes for an arm from AutoPath's raw points in two passes. The first pass
        /// walks each pair of fine points, fills their poses by forward kinematics and splits any
        /// segment longer than SegmentLength. It interpolates in Cartesian space with inverse
        /// kinematics, or in joint space when the first step would jump too far. The second pass
        /// splits each node-to-node joint move of StepLength or more into equal joint-angle steps.
        /// ArmClass is only read; all kinematics run on a copy.
        /// </summary>
        public void GeneratePathNodesFromPathPointsForArm(TeleRobotArmClass ArmClass)
        {            
             int           i,j;
            double         dd;

            // The fine list is rebuilt from the raw points on every call. This generator adds no
            // points of its own at this stage.
            AutoPath.FinePathPoints.Points.Clear();
            for (i = 0; i < AutoPath.RawPathPoints.Points.Count; i++)
            {
                AutoPath.FinePathPoints.Points.Add(AutoPath.RawPathPoints.Points[i]);
            }

            PathNodes.Points.Clear();
            NodeDistances.Clear();
            NodeTimes.Clear();

            // With fewer than two points the three lists stay empty and TotalTime keeps its
            // previous value.
            if (AutoPath.FinePathPoints.Points.Count < 2)
                return;

            // Scratch copy of the arm, so the caller's ArmClass keeps its state while angles are
            // loaded and solved repeatedly.
            TeleRobotArmClass TempArmClass = new TeleRobotArmClass(ArmClass);//中间计算使用的机械臂类

            TeleRobotPosOrientClass P1 = new TeleRobotPosOrientClass();//中间计算中用的姿态点
            TeleRobotPosOrientClass P2 = new TeleRobotPosOrientClass();//中间计算中用的姿态点

            // The first point's pose is derived from its joint angles. P1 then carries the start
            // of the current segment through the loop.
            TempArmClass.CopyAngles(AutoPath.FinePathPoints.Points[0].Arm);//由关节角得到操作器姿态
            TempArmClass.CalOperator(true);
            CommonFun.CopyPosOrient6(AutoPath.FinePathPoints.Points[0], TempArmClass.Operator);//赋值前6轴坐标值
            CommonFun.CopyPosOrient(ref AutoPath.FinePathPoints.Points[0].EndEffector, TempArmClass.EndEffector);

            CommonFun.CopyPosOrient6(P1, TempArmClass.Operator);
            CommonFun.CopyPosOrient(ref P1.EndEffector, TempArmClass.EndEffector);
            P1.Arm = TempArmClass.Arm;

            for (i = 0; i < AutoPath.FinePathPoints.Points.Count - 1; i++)
            {
                // P2 is the segment end, derived the same way; the fine point itself also has its
                // pose filled in.
                TempArmClass.CopyAngles(AutoPath.FinePathPoints.Points[i + 1].Arm);//由关节角得到操作器姿态
                TempArmClass.CalOperator(true);
                CommonFun.CopyPosOrient6(AutoPath.FinePathPoints.Points[i + 1], TempArmClass.Operator);//赋值前6轴坐标值
                CommonFun.CopyPosOrient(ref AutoPath.FinePathPoints.Points[i + 1].EndEffector, TempArmClass.EndEffector);

                CommonFun.CopyPosOrient6(P2, TempArmClass.Operator);
                CommonFun.CopyPosOrient(ref P2.EndEffector, TempArmClass.EndEffector);
                P2.Arm = TempArmClass.Arm;

                // Short segments, and every segment when IfInterp is false, become one node at the
                // segment start. A zero-length segment gets DefaultNodeTime instead of 0, so the
                // step still takes time.
                dd = P1.CalDistance3(P2);
                if (dd <= SegmentLength || !IfInterp)
                {

                    PathNodes.Points.Add(AutoPath.FinePathPoints.Points[i]);
                    NodeDistances.Add(dd);
                    if (MovingSpeed > 0 && dd != 0)
                        NodeTimes.Add(dd / MovingSpeed);
                    else
                        NodeTimes.Add(DefaultNodeTime);
                }
                else
                {
                    // Number of pieces, rounded up: dd 25 with SegmentLength 10 gives 2.5, so j =
                    // 3 and each piece is about 8.33.
                    j = (int)(dd / SegmentLength);
                    if (j < dd / SegmentLength)
                        j++;                    

                    // Per-piece increments of end-effector position, orientation, pitch and yaw,
                    // shared by both walk directions below.
                    float stepX = (AutoPath.FinePathPoints.Points[i + 1].EndEffector.Pos_X - AutoPath.FinePathPoints.Points[i].EndEffector.Pos_X) / j;
                    float stepY = (AutoPath.FinePathPoints.Points[i + 1].EndEffector.Pos_Y - AutoPath.FinePathPoints.Points[i].EndEffector.Pos_Y) / j;
                    float stepZ = (AutoPath.FinePathPoints.Points[i + 1].EndEffector.Pos_Z - AutoPath.FinePathPoints.Points[i].EndEffector.Pos_Z) / j;
                    float stepRZ = (AutoPath.FinePathPoints.Points[i + 1].EndEffector.Orient_Rz - AutoPath.FinePathPoints.Points[i].EndEffector.Orient_Rz) / j;
                    float stepRY = (AutoPath.FinePathPoints.Points[i + 1].EndEffector.Orient_Ry - AutoPath.FinePathPoints.Points[i].EndEffector.Orient_Ry) / j;
                    float stepRX = (AutoPath.FinePathPoints.Points[i + 1].EndEffector.Orient_Rx - AutoPath.FinePathPoints.Points[i].EndEffector.Orient_Rx) / j;
                    float stepTh_Pitch = (AutoPath.FinePathPoints.Points[i + 1].Arm.TH_Pitch - AutoPath.FinePathPoints.Points[i].Arm.TH_Pitch) / j;
                    float stepTh_Yaw = (AutoPath.FinePathPoints.Points[i + 1].Arm.TH_Yaw - AutoPath.FinePathPoints.Points[i].Arm.TH_Yaw) / j;

                    // t0 is the pose one step before the segment end, solved with the end
                    // point's angles as the IK seed. t1 is the pose one step after the segment
                    // start, solved with the start point's angles as the seed. They are the first
                    // steps of a backward walk and of a forward walk.
                    TeleRobotPosOrientClass t0 = new TeleRobotPosOrientClass();
                    t0.EndEffector.Pos_X = AutoPath.FinePathPoints.Points[i].EndEffector.Pos_X + stepX * (j-1);
                    t0.EndEffector.Pos_Y = AutoPath.FinePathPoints.Points[i].EndEffector.Pos_Y + stepY * (j-1);
                    t0.EndEffector.Pos_Z = AutoPath.FinePathPoints.Points[i].EndEffector.Pos_Z + stepZ * (j-1);
                    t0.EndEffector.Orient_Rz = AutoPath.FinePathPoints.Points[i].EndEffector.Orient_Rz + stepRZ * (j-1);
                    t0.EndEffector.Orient_Ry = AutoPath.FinePathPoints.Points[i].EndEffector.Orient_Ry + stepRY * (j-1);
                    t0.EndEffector.Orient_Rx = AutoPath.FinePathPoints.Points[i].EndEffector.Orient_Rx + stepRX * (j-1);
                    TempArmClass.CopyAngles(AutoPath.FinePathPoints.Points[i + 1].Arm);
                    // CalJointAngles is seeded from the angles just copied in, here the end
                    // point's, and leaves its solution in TempArmClass.Arm. CalOperator then
                    // re-derives the pose from that solution, so t0's pose matches its joints.
                    TempArmClass.CalJointAngles(t0, false, TeleRobotSettings.IfUseArmCal);
                    t0.Arm = TempArmClass.Arm;
                    TempArmClass.CalOperator(true);
                    CommonFun.CopyPosOrient6(t0, TempArmClass.Operator);
                    CommonFun.CopyPosOrient(ref t0.EndEffector, TempArmClass.EndEffector);

                    TeleRobotPosOrientClass t1 = new TeleRobotPosOrientClass();
                    t1.EndEffector.Pos_X = AutoPath.FinePathPoints.Points[i + 1].EndEffector.Pos_X - stepX * (j-1);
                    t1.EndEffector.Pos_Y = AutoPath.FinePathPoints.Points[i + 1].EndEffector.Pos_Y - stepY * (j-1);
                    t1.EndEffector.Pos_Z = AutoPath.FinePathPoints.Points[i + 1].EndEffector.Pos_Z - stepZ * (j-1);
                    t1.EndEffector.Orient_Rz = AutoPath.FinePathPoints.Points[i + 1].EndEffector.Orient_Rz - stepRZ * (j-1);
                    t1.EndEffector.Orient_Ry = AutoPath.FinePathPoints.Points[i + 1].EndEffector.Orient_Ry - stepRY * (j-1);
                    t1.EndEffector.Orient_Rx = AutoPath.FinePathPoints.Points[i + 1].EndEffector.Orient_Rx - stepRX * (j-1);
                    TempArmClass.CopyAngles(AutoPath.FinePathPoints.Points[i].Arm);
                    TempArmClass.CalJointAngles(t1, false, TeleRobotSettings.IfUseArmCal);
                    t1.Arm = TempArmClass.Arm;
                    TempArmClass.CalOperator(true);
                    CommonFun.CopyPosOrient6(t1, TempArmClass.Operator);
                    CommonFun.CopyPosOrient(ref t1.EndEffector, TempArmClass.EndEffector);

                    // dd1 is the joint-space distance from the segment start to the first forward
                    // step, and dd2 the distance from the end to the first backward step. The walk
                    // starts from whichever end gives the smaller jump. If even that jump exceeds
                    // five times SegmentLength, the segment is interpolated by joint angles
                    // instead.
                    double dd1 = P1.CalArmJointDistance(TempArmClass, t1);//计算以高为步长起始位置末端的关节角距离
                    double dd2 = P2.CalArmJointDistance(TempArmClass, t0);//计算以高为步长结束位置末端的关节角距离

                    // The defaults describe the forward walk from the start point over k = 0 …
                    // j−1.
                    TeleRobotPosOrientClass StartPos = AutoPath.FinePathPoints.Points[i];
                    int StepSign = 1;
                    int StepFrom = 0;
                    int StepTo = j-1;
                    bool IfNormal = true;//是否需要正常插值
                    // Backward walk: k runs j, j−1, …, 1 from the end point, so the poses end −
                    // k·step are start, start + step, …, end − step. These are the same poses, in
                    // the same order, as the forward walk over k = 0 … j−1; with j = 3, backward k
                    // 3, 2, 1 matches forward k 0, 1, 2. Only the IK seed differs: the end point's
                    // angles instead of the start's.
                    if(dd1 > dd2)//如果以结束点为关节角插值起始点时步长末端的关节角距离小于以起始点为关节角插值起始点时步长
                    {
                        StartPos = AutoPath.FinePathPoints.Points[i+1];
                        StepFrom = j;
                        StepTo = 1;
                        StepSign = -1;                       
                                      
                        if (dd2 > SegmentLength * 5)//距离变化太大，
                        {
                            IfNormal = false;
                        }                        
                    }
                    else
                    if(dd1 > SegmentLength * 5)//距离变化太大，不插值
                    {
                        IfNormal = false;
                    }

                    if(IfNormal)
                    {
                        // Both sides of the loop test are multiplied by StepSign, so one condition
                        // serves both directions. Each step re-seeds IK from StartPos's angles,
                        // not from the previous step's solution.
                        for (int k = StepFrom; k * StepSign <= StepTo * StepSign; k = k + StepSign)//对高为步长插值
                        {
                            TeleRobotPosOrientClass t = new TeleRobotPosOrientClass();
                            t.EndEffector.Pos_X = StartPos.EndEffector.Pos_X + stepX*StepSign * k;
                            t.EndEffector.Pos_Y = StartPos.EndEffector.Pos_Y + stepY*StepSign * k;
                            t.EndEffector.Pos_Z = StartPos.EndEffector.Pos_Z + stepZ*StepSign * k;
                            t.EndEffector.Orient_Rz = StartPos.EndEffector.Orient_Rz + stepRZ*StepSign * k;
                            t.EndEffector.Orient_Ry = StartPos.EndEffector.Orient_Ry + stepRY*StepSign * k;
                            t.EndEffector.Orient_Rx = StartPos.EndEffector.Orient_Rx + stepRX*StepSign * k;
                            t.Arm.TH_Pitch = StartPos.Arm.TH_Pitch + stepTh_Pitch*StepSign * k;
                            t.Arm.TH_Yaw = StartPos.Arm.TH_Yaw + stepTh_Yaw*StepSign * k;
                            TempArmClass.CopyAngles(StartPos.Arm);
                            TempArmClass.CalJointAngles(t, false, TeleRobotSettings.IfUseArmCal);
                            t.Arm = TempArmClass.Arm;
                            TempArmClass.CalOperator(true);
                            CommonFun.CopyPosOrient6(t, TempArmClass.Operator);
                            CommonFun.CopyPosOrient(ref t.EndEffector, TempArmClass.EndEffector);
                            // CalOrient runs before the node is appended, because in the IfHTY
                            // case it may copy Rx from the last node in PathNodes.
                            if (AutoPath.FinePathPoints.Points[i].IsZeroOrient()) 
                                CalOrient(t, i);
                            PathNodes.Points.Add(t);
                            // Each piece is charged an equal share, dd / j, of the Cartesian
                            // segment length.
                            NodeDistances.Add(dd / j);
                            if (MovingSpeed > 0)
                                NodeTimes.Add(dd / j / MovingSpeed);
                            else
                                NodeTimes.Add(DefaultNodeTime);
                        }
                    }
                    else//按关节角插值
                    {                        
                        // Joint fallback. NormalizeArmAngleDifference is first called on the start
                        // point with the end point. Then each joint angle, pitch and yaw steps
                        // linearly for k = 0 … j−1, and forward kinematics gives each pose. The
                        // end point itself is not added here: it starts the next segment or is
                        // appended after the loop.
                        AutoPath.FinePathPoints.Points[i].NormalizeArmAngleDifference(AutoPath.FinePathPoints.Points[i + 1]);//将角度正规化

                        float stepArm1 = (AutoPath.FinePathPoints.Points[i + 1].Arm.Angle_1 - AutoPath.FinePathPoints.Points[i].Arm.Angle_1) / j;
                        float stepArm2 = (AutoPath.FinePathPoints.Points[i + 1].Arm.Angle_2 - AutoPath.FinePathPoints.Points[i].Arm.Angle_2) / j;
                        float stepArm3 = (AutoPath.FinePathPoints.Points[i + 1].Arm.Angle_3 - AutoPath.FinePathPoints.Points[i].Arm.Angle_3) / j;
                        float stepArm4 = (AutoPath.FinePathPoints.Points[i + 1].Arm.Angle_4 - AutoPath.FinePathPoints.Points[i].Arm.Angle_4) / j;
                        float stepArm5 = (AutoPath.FinePathPoints.Points[i + 1].Arm.Angle_5 - AutoPath.FinePathPoints.Points[i].Arm.Angle_5) / j;
                        float stepArm6 = (AutoPath.FinePathPoints.Points[i + 1].Arm.Angle_6 - AutoPath.FinePathPoints.Points[i].Arm.Angle_6) / j;
                        float stepArm7 = (AutoPath.FinePathPoints.Points[i + 1].Arm.Angle_7 - AutoPath.FinePathPoints.Points[i].Arm.Angle_7) / j;
                        stepTh_Pitch = (AutoPath.FinePathPoints.Points[i + 1].Arm.TH_Pitch - AutoPath.FinePathPoints.Points[i].Arm.TH_Pitch) / j;
                        stepTh_Yaw = (AutoPath.FinePathPoints.Points[i + 1].Arm.TH_Yaw - AutoPath.FinePathPoints.Points[i].Arm.TH_Yaw) / j;

                        TeleRobotArm StartArm = AutoPath.FinePathPoints.Points[i].Arm;
                        for (int k = 0; k < j; k ++)//对高为步长插值
                        {
                            TeleRobotPosOrientClass t = new TeleRobotPosOrientClass();
                            t.Arm.Angle_1 = (float)(StartArm.Angle_1 + stepArm1 * k);
                            t.Arm.Angle_2 = (float)(StartArm.Angle_2 + stepArm2 * k);
                            t.Arm.Angle_3 = (float)(StartArm.Angle_3 + stepArm3 * k);
                            t.Arm.Angle_4 = (float)(StartArm.Angle_4 + stepArm4 * k);
                            t.Arm.Angle_5 = (float)(StartArm.Angle_5 + stepArm5 * k);
                            t.Arm.Angle_6 = (float)(StartArm.Angle_6 + stepArm6 * k);
                            t.Arm.Angle_7 = (float)(StartArm.Angle_7 + stepArm7 * k);
                            t.Arm.TH_Pitch = StartArm.TH_Pitch + stepTh_Pitch * k;
                            t.Arm.TH_Yaw = StartArm.TH_Yaw + stepTh_Yaw * k;     
                            TempArmClass.CopyAngles(t.Arm);
                            TempArmClass.CalOperator(true);
                            CommonFun.CopyPosOrient6(t, TempArmClass.Operator);
                            CommonFun.CopyPosOrient(ref t.EndEffector, TempArmClass.EndEffector);
                            if (AutoPath.FinePathPoints.Points[i].IsZeroOrient())
                                CalOrient(t, i);
                            PathNodes.Points.Add(t);
                            NodeDistances.Add(dd / j);
                            if (MovingSpeed > 0)
                                NodeTimes.Add(dd / j / MovingSpeed);
                            else
                                NodeTimes.Add(DefaultNodeTime);
                        }
                    }                   
                }               
                // The six-axis pose and the joints are carried over to P1 for the next segment.
                CommonFun.CopyPosOrient6(P1, P2);//上一个点P1进行了插值计算,故赋值为下一点
                P1.Arm = P2.Arm;
            }
            dd = P1.CalDistance3(AutoPath.FinePathPoints.Points[AutoPath.FinePathPoints.Points.Count - 1]);
            // The final node has no segment of its own, so it gets DefaultNodeTime and a distance
            // of DefaultNodeTime × MovingSpeed. Together with the append below, this leaves the
            // three lists the same length.
            NodeDistances.Add(DefaultNodeTime * MovingSpeed);
            NodeTimes.Add(DefaultNodeTime);

            // CalOrient on the last fine point also runs before it is appended, so it can read the
            // node just before it.
            if (AutoPath.FinePathPoints.Points[AutoPath.FinePathPoints.Points.Count - 1].IsZeroOrient())//最后一个点
                CalOrient(AutoPath.FinePathPoints.Points[AutoPath.FinePathPoints.Points.Count - 1], AutoPath.FinePathPoints.Points.Count - 1);
            PathNodes.Points.Add(AutoPath.FinePathPoints.Points[AutoPath.FinePathPoints.Points.Count - 1]);

            // Second pass over joint-space moves between neighbours. A move shorter than
            // StepLength only overwrites node i's distance and time with that joint-space length,
            // replacing the Cartesian value set above. A longer move removes node i and inserts j
            // = ceil(dd / StepLength) joint-interpolated nodes in its place, the first of which
            // has node i's own angles.
            for (i = 0; i < PathNodes.Points.Count-1; i++)//角度和工具位姿之间插值
            {
                PathNodes.Points[i].NormalizeArmAngleDifference(PathNodes.Points[i + 1]);
                dd = PathNodes.Points[i].CalArmMoveLength(TempArmClass, PathNodes.Points[i + 1]);
                if (dd < StepLength)
                {
                    NodeDistances[i] = dd;
                    if (MovingSpeed > 0)
                        NodeTimes[i] = dd / MovingSpeed;
                    else
                        NodeTimes[i] = DefaultNodeTime;
                    continue;
                }
                j = (int)(dd / StepLength);
                if (j < dd / StepLength)
                    j++;

                // Steps are taken between the two nodes after the NormalizeArmAngleDifference call
                // made on them at the top of this iteration.
                float stepArm1 = (PathNodes.Points[i + 1].Arm.Angle_1 - PathNodes.Points[i].Arm.Angle_1) / j;
                float stepArm2 = (PathNodes.Points[i + 1].Arm.Angle_2 - PathNodes.Points[i].Arm.Angle_2) / j;
                float stepArm3 = (PathNodes.Points[i + 1].Arm.Angle_3 - PathNodes.Points[i].Arm.Angle_3) / j;
                float stepArm4 = (PathNodes.Points[i + 1].Arm.Angle_4 - PathNodes.Points[i].Arm.Angle_4) / j;
                float stepArm5 = (PathNodes.Points[i + 1].Arm.Angle_5 - PathNodes.Points[i].Arm.Angle_5) / j;
                float stepArm6 = (PathNodes.Points[i + 1].Arm.Angle_6 - PathNodes.Points[i].Arm.Angle_6) / j;
                float stepArm7 = (PathNodes.Points[i + 1].Arm.Angle_7 - PathNodes.Points[i].Arm.Angle_7) / j;
                float stepTh_Pitch = (PathNodes.Points[i + 1].Arm.TH_Pitch - PathNodes.Points[i].Arm.TH_Pitch) / j;
                float stepTh_Yaw = (PathNodes.Points[i + 1].Arm.TH_Yaw - PathNodes.Points[i].Arm.TH_Yaw) / j;

                TeleRobotArm StartArm = PathNodes.Points[i].Arm;
                // StartArm was read before the removal. Each insert is followed by i++, so after j
                // inserts i points at the original next node. The i-- at the end offsets the
                // loop's own i++, so the new nodes are not revisited and the original next node is
                // compared with its successor next. Example: i = 4 and j = 3 fill indexes 4–6, and
                // the next check starts at 7.
                PathNodes.Points.RemoveAt(i);
                NodeDistances.RemoveAt(i);
                NodeTimes.RemoveAt(i);
                for (int k = 0; k < j; k++)//对高为步长插值
                {
                    TeleRobotPosOrientClass t = new TeleRobotPosOrientClass();
                    t.Arm.Angle_1 = (float)(StartArm.Angle_1 + stepArm1 * k);
                    t.Arm.Angle_2 = (float)(StartArm.Angle_2 + stepArm2 * k);
                    t.Arm.Angle_3 = (float)(StartArm.Angle_3 + stepArm3 * k);
                    t.Arm.Angle_4 = (float)(StartArm.Angle_4 + stepArm4 * k);
                    t.Arm.Angle_5 = (float)(StartArm.Angle_5 + stepArm5 * k);
                    t.Arm.Angle_6 = (float)(StartArm.Angle_6 + stepArm6 * k);
                    t.Arm.Angle_7 = (float)(StartArm.Angle_7 + stepArm7 * k);
                    t.Arm.TH_Pitch = StartArm.TH_Pitch + stepTh_Pitch * k;
                    t.Arm.TH_Yaw = StartArm.TH_Yaw + stepTh_Yaw * k;
                    TempArmClass.CopyAngles(t.Arm);
                    TempArmClass.CalOperator(true);
                    CommonFun.CopyPosOrient6(t, TempArmClass.Operator);
                    CommonFun.CopyPosOrient(ref t.EndEffector, TempArmClass.EndEffector);
                    if (PathNodes.Points[i].IsZeroOrient())
                        CalOrient(t, i);
                    PathNodes.Points.Insert(i, t);
                    NodeDistances.Insert(i, dd / j);
                    if (MovingSpeed > 0)
                        NodeTimes.Insert(i, dd / j / MovingSpeed);
                    else
                        NodeTimes.Insert(i, DefaultNodeTime);
                    i++;
                }
                i--;
            }
                       
            // TotalTime is summed after both passes; MovingSpeed is not changed by this method.
            TotalTime = 0;
            for (i = 0; i < NodeTimes.Count; i++)
            {
                TotalTime = TotalTime + NodeTimes[i];
            }
        }//end of generate path nodes from path points

        /// <summary>
        /// Re-solves the joints of every raw point. Each point's pose is first derived from its
        /// stored angles. Inverse kinematics then runs from RefArm's angles as the seed, and the
        /// pose is recomputed from the joints found. Every point uses the same RefArm seed, not the
        /// previous point's result.
        /// </summary>
        public void ReCalArmRawPathPoints(TeleRobotArmClass ArmClass, TeleRobotArm RefArm)
        {
            TeleRobotArmClass  TempArmClass = new TeleRobotArmClass(ArmClass);//中间计算使用的机械臂类  
            for(int i = 0; i < AutoPath.RawPathPoints.Points.Count;i++)
            {
                //由关节角得到操作器姿态
                TempArmClass.CopyAngles(AutoPath.RawPathPoints.Points[i].Arm);
                TempArmClass.CalOperator(true);
                CommonFun.CopyPosOrient6(AutoPath.RawPathPoints.Points[i], TempArmClass.Operator);//赋值前6轴坐标值
                CommonFun.CopyPosOrient(ref AutoPath.RawPathPoints.Points[i].EndEffector, TempArmClass.EndEffector);
                TempArmClass.CopyAngles(RefArm);
                TempArmClass.CalJointAngles(AutoPath.RawPathPoints.Points[i], false, TeleRobotSettings.IfUseArmCal);
                AutoPath.RawPathPoints.Points[i].Arm = TempArmClass.Arm;
                TempArmClass.CalOperator(true);
                CommonFun.CopyPosOrient6(AutoPath.RawPathPoints.Points[i], TempArmClass.Operator);
                CommonFun.CopyPosOrient(ref AutoPath.RawPathPoints.Points[i].EndEffector, TempArmClass.EndEffector);
            }            
        }

        /// <summary>
        /// Applies the same re-solve as ReCalArmRawPathPoints to PathNodes, then rebuilds each
        /// step's distance with CalDistance3 and its time from the new poses. NodeDistances and
        /// NodeTimes are written by index, so they must already hold one entry per node. TotalTime
        /// is not updated.
        /// </summary>
        public void ReCalArmPath(TeleRobotArmClass ArmClass, TeleRobotArm RefArm)
        {
            TeleRobotArmClass TempArmClass = new TeleRobotArmClass(ArmClass);//中间计算使用的机械臂类
            for (int i = 0; i < PathNodes.Points.Count; i++)
            {
                //由关节角得到操作器姿态               
                TempArmClass.CopyAngles(PathNodes.Points[i].Arm);
                TempArmClass.CalOperator(true);
                CommonFun.CopyPosOrient6(PathNodes.Points[i], TempArmClass.Operator);//赋值前6轴坐标值
                CommonFun.CopyPosOrient(ref PathNodes.Points[i].EndEffector, TempArmClass.EndEffector);
                TempArmClass.CopyAngles(RefArm);
                TempArmClass.CalJointAngles(PathNodes.Points[i], false, TeleRobotSettings.IfUseArmCal);
                PathNodes.Points[i].Arm = TempArmClass.Arm;
                TempArmClass.CalOperator(true);
                CommonFun.CopyPosOrient6(PathNodes.Points[i], TempArmClass.Operator);
                CommonFun.CopyPosOrient(ref PathNodes.Points[i].EndEffector, TempArmClass.EndEffector);                

                // Each node except the last is measured to its successor; the last gets the
                // default final-node distance and time.
                if(i != PathNodes.Points.Count -1)
                {
                    NodeDistances[i] = PathNodes.Points[i].CalDistance3(PathNodes.Points[i + 1]);
                    if (MovingSpeed > 0)
                        NodeTimes[i] = NodeDistances[i] / MovingSpeed;
                    else
                        NodeTimes[i] = DefaultNodeTime;
                }
                else
                {
                    NodeDistances[i] = DefaultNodeTime * MovingSpeed;
                    NodeTimes[i] = DefaultNodeTime;
                }
            }
        }

        /// <summary>
        /// Builds PathNodes for a non-arm device by linear interpolation of the top-level pose and
        /// FieldOfView between fine points, with no kinematics. Fine points come from AutoPath's
        /// generator when both IfAutoPath and IfHTY are set; otherwise they are the raw points.
        /// </summary>
        public void GeneratePathNodesFromPathPointsForOther()
        {
            int            i;
            double         dd;
            if (IfAutoPath && IfHTY)
            {
                AutoPath.GenerateFinePathPointsFromRawPathPoints();
            }
            else
            {
                AutoPath.FinePathPoints.Points.Clear();
                for (i = 0; i < AutoPath.RawPathPoints.Points.Count; i++)
                {
                    AutoPath.FinePathPoints.Points.Add(AutoPath.RawPathPoints.Points[i]);
                }
            }
 
            PathNodes.Points.Clear();
            NodeDistances.Clear();
            NodeTimes.Clear();

            // With fewer than two fine points the lists stay empty and TotalTime keeps its
            // previous value.
            if (AutoPath.FinePathPoints.Points.Count < 2)
                return;

            for (i = 0; i < AutoPath.FinePathPoints.Points.Count-1; i++)
            {
                dd = AutoPath.FinePathPoints.Points[i].CalDistance3(AutoPath.FinePathPoints.Points[i + 1]);
                // Here StepLength is the split threshold. When a segment is not split, the fine
                // point itself becomes the node, and CalOrient is applied to it before it is
                // added.
                if (dd <= StepLength || !IfInterp)
                {
                    if (AutoPath.FinePathPoints.Points[i].IsZeroOrient()) 
                        CalOrient(AutoPath.FinePathPoints.Points[i], i);

                    PathNodes.Points.Add(AutoPath.FinePathPoints.Points[i]);
                    NodeDistances.Add(dd);
                    if (MovingSpeed > 0 && dd != 0)
                        NodeTimes.Add(dd / MovingSpeed);
                    else
                        NodeTimes.Add(DefaultNodeTime);
                }
                else
                {
                    // Not rounded up, unlike the arm case: dd 25 with StepLength 10 gives j = 2
                    // and pieces of 12.5. Because dd exceeds StepLength on this branch, j is at
                    // least 1.
                    int j = (int)(dd / StepLength);
                    
                    float  stepX = (AutoPath.FinePathPoints.Points[i+1].Pos_X - AutoPath.FinePathPoints.Points[i].Pos_X)/j;
                    float  stepY = (AutoPath.FinePathPoints.Points[i+1].Pos_Y - AutoPath.FinePathPoints.Points[i].Pos_Y)/j;
                    float  stepZ = (AutoPath.FinePathPoints.Points[i+1].Pos_Z - AutoPath.FinePathPoints.Points[i].Pos_Z)/j;
                    float  stepRZ = (AutoPath.FinePathPoints.Points[i+1].Orient_Rz - AutoPath.FinePathPoints.Points[i].Orient_Rz)/j;
                    float  stepRY = (AutoPath.FinePathPoints.Points[i+1].Orient_Ry - AutoPath.FinePathPoints.Points[i].Orient_Ry)/j;
                    float  stepRX = (AutoPath.FinePathPoints.Points[i+1].Orient_Rx - AutoPath.FinePathPoints.Points[i].Orient_Rx)/j;
                    float  stepFieldOfView = (AutoPath.FinePathPoints.Points[i+1].FieldOfView - AutoPath.FinePathPoints.Points[i].FieldOfView)/j;

                    // Adds start + k·step for k = 0 … j−1. The segment end is added by the next
                    // iteration or after the loop.
                    for(int k = 0; k < j; k ++)
                    {
                        TeleRobotPosOrientClass t = new TeleRobotPosOrientClass();
                        t.Pos_X = AutoPath.FinePathPoints.Points[i].Pos_X + stepX*k;
                        t.Pos_Y = AutoPath.FinePathPoints.Points[i].Pos_Y + stepY * k;
                        t.Pos_Z = AutoPath.FinePathPoints.Points[i].Pos_Z + stepZ * k;
                        t.Orient_Rz = AutoPath.FinePathPoints.Points[i].Orient_Rz + stepRZ * k;
                        t.Orient_Ry = AutoPath.FinePathPoints.Points[i].Orient_Ry + stepRY * k;
                        t.Orient_Rx = AutoPath.FinePathPoints.Points[i].Orient_Rx + stepRX * k;
                        t.FieldOfView = AutoPath.FinePathPoints.Points[i].FieldOfView + stepFieldOfView * k;
                        // The test looks at the segment's start point, and CalOrient receives the
                        // fine index i so it looks ahead along this segment for every piece.
                        if (AutoPath.FinePathPoints.Points[i].IsZeroOrient())                        
                            CalOrient(t, i);                        
                        PathNodes.Points.Add(t);
                        NodeDistances.Add(dd/j);
                        if (MovingSpeed > 0)
                            NodeTimes.Add(dd / j / MovingSpeed);
                        else
                            NodeTimes.Add(DefaultNodeTime);
                    }
                }
            }
            // The final node is handled as in the arm generator: DefaultNodeTime, a distance of
            // DefaultNodeTime × MovingSpeed, and CalOrient before the last fine point is appended.
            NodeDistances.Add(DefaultNodeTime * MovingSpeed);
            NodeTimes.Add(DefaultNodeTime);
            if (AutoPath.FinePathPoints.Points[AutoPath.FinePathPoints.Points.Count - 1].IsZeroOrient())
                CalOrient(AutoPath.FinePathPoints.Points[AutoPath.FinePathPoints.Points.Count - 1], AutoPath.FinePathPoints.Points.Count - 1);
            PathNodes.Points.Add(AutoPath.FinePathPoints.Points[AutoPath.FinePathPoints.Points.Count - 1]);
            TotalTime = 0;
            for (i = 0; i < NodeTimes.Count; i++)
            {
                TotalTime = TotalTime + NodeTimes[i];
            }        
        }//end of generate path nodes from path points for other device

        /// <summary>
        /// Sets an orientation from the point's position relative to CommonFun.CentralLine. p is
        /// the line's point at parameter numb, the dot product of the line's vector with the offset
        /// from the line's point. testRx is the arc cosine of vect1.m for the offset from p,
        /// negated when z is negative, so it lies between −π and π. Index is a fine-point index,
        /// used to look ahead to the next fine point.
        /// </summary>
        public void CalOrient(TeleRobotPosOrientClass PosOrient, int Index)
        {
            Point3D        CurrentPoint = new Point3D(PosOrient.Pos_X, PosOrient.Pos_Y, PosOrient.Pos_Z);
            Vector3D       vect = new Vector3D(CommonFun.CentralLine.Point, CurrentPoint);
            double         numb = CommonFun.CentralLine.Vector.DotProduct(vect);
            Point3D        p = CommonFun.CentralLine.GetPoint(numb);
            Vector3D       vect1 = new Vector3D(p, CurrentPoint);
            double         testRx = Math.Acos(vect1.m);
            if (CurrentPoint.z < 0)
                testRx = -testRx;
            // Without IfHTY only the angle testRx is used: Rz and Ry are zeroed and Rx becomes
            // testRx in degrees. With IfHTY, Rz is fixed at −90, Ry takes testRx in degrees, and
            // Rx follows the direction to the next fine point.
            if (!IfHTY)
            {
                PosOrient.Orient_Rz = 0;
                PosOrient.Orient_Ry = 0;
                PosOrient.Orient_Rx = (float)(testRx * Const.Rad2Degree);
            }
            else
            {
                PosOrient.Orient_Rz = -90;
                PosOrient.Orient_Ry = (float)(testRx * Const.Rad2Degree);
                if (Index < AutoPath.FinePathPoints.Points.Count - 1)
                {
                    // The four ranges of testRx cover the whole circle with no overlap. [−π/4,
                    // π/4) and |testRx| ≥ 3π/4 use the X change over the Z change; [π/4, 3π/4) and
                    // (−3π/4, −π/4) use X over Y. The sign is flipped in the first and the last of
                    // these. Example: testRx = 0.5 rad with dx = 1 and dz = 1 gives Rx = −atan(1)
                    // = −45°.
                    if (testRx < Math.PI / 4 && testRx >= -Math.PI / 4)
                    {
                        // If the denominator change is 1e-05 or less, Rx is copied from the last
                        // node already in PathNodes (0 for the first node). This also happens for
                        // the last fine point.
                        if (Math.Abs(AutoPath.FinePathPoints.Points[Index + 1].Pos_Z - AutoPath.FinePathPoints.Points[Index].Pos_Z) > 1e-05)
                            PosOrient.Orient_Rx = -(float)(Math.Atan((AutoPath.FinePathPoints.Points[Index + 1].Pos_X - AutoPath.FinePathPoints.Points[Index].Pos_X) / (AutoPath.FinePathPoints.Points[Index + 1].Pos_Z - AutoPath.FinePathPoints.Points[Index].Pos_Z)) * Const.Rad2Degree);
                        else
                            PosOrient.Orient_Rx = PathNodes.Points.Count > 0 ? PathNodes.Points[PathNodes.Points.Count - 1].Orient_Rx : 0;
                    }
                    if (testRx >= 3 * Math.PI / 4 || testRx <= -3 * Math.PI / 4)
                    {
                        if (Math.Abs(AutoPath.FinePathPoints.Points[Index + 1].Pos_Z - AutoPath.FinePathPoints.Points[Index].Pos_Z) > 1e-05)
                            PosOrient.Orient_Rx = (float)(Math.Atan((AutoPath.FinePathPoints.Points[Index + 1].Pos_X - AutoPath.FinePathPoints.Points[Index].Pos_X) / (AutoPath.FinePathPoints.Points[Index + 1].Pos_Z - AutoPath.FinePathPoints.Points[Index].Pos_Z)) * Const.Rad2Degree);
                        else
                            PosOrient.Orient_Rx = PathNodes.Points.Count > 0 ? PathNodes.Points[PathNodes.Points.Count - 1].Orient_Rx : 0;
                    }
                    if (testRx >= Math.PI / 4 && testRx < 3 * Math.PI / 4)
                    {
                        if (Math.Abs(AutoPath.FinePathPoints.Points[Index + 1].Pos_Y - AutoPath.FinePathPoints.Points[Index].Pos_Y) > 1e-05)
                            PosOrient.Orient_Rx = (float)(Math.Atan((AutoPath.FinePathPoints.Points[Index + 1].Pos_X - AutoPath.FinePathPoints.Points[Index].Pos_X) / (AutoPath.FinePathPoints.Points[Index + 1].Pos_Y - AutoPath.FinePathPoints.Points[Index].Pos_Y)) * Const.Rad2Degree);
                        else
                            PosOrient.Orient_Rx = PathNodes.Points.Count > 0 ? PathNodes.Points[PathNodes.Points.Count - 1].Orient_Rx : 0;
                    }
                    if (testRx > -3 * Math.PI / 4 && testRx < -Math.PI / 4)
                    {
                        if (Math.Abs(AutoPath.FinePathPoints.Points[Index + 1].Pos_Y - AutoPath.FinePathPoints.Points[Index].Pos_Y) > 1e-05)
                            PosOrient.Orient_Rx = -(float)(Math.Atan((AutoPath.FinePathPoints.Points[Index + 1].Pos_X - AutoPath.FinePathPoints.Points[Index].Pos_X) / (AutoPath.FinePathPoints.Points[Index + 1].Pos_Y - AutoPath.FinePathPoints.Points[Index].Pos_Y)) * Const.Rad2Degree);
                        else
                            PosOrient.Orient_Rx = PathNodes.Points.Count > 0 ? PathNodes.Points[PathNodes.Points.Count - 1].Orient_Rx : 0;
                    }
                }
                else
                    PosOrient.Orient_Rx = PathNodes.Points.Count > 0 ? PathNodes.Points[PathNodes.Points.Count - 1].Orient_Rx : 0;
            }
        }//计算姿态

        /// <summary>
        /// Sets a new speed and recomputes node times from the stored distances. Zero-distance
        /// nodes get DefaultNodeTime, and the final node always gets DefaultNodeTime. A zero speed
        /// is ignored. The running path is retimed at the same speed, but TotalTime (估时) stays
        /// the total of the path about to run.
        /// </summary>
        public void ReCalTimeBySpeed(double SpecifiedSpeed)
        {
            if (SpecifiedSpeed == 0)
            {
                return;
            }
            MovingSpeed = SpecifiedSpeed;
            // NodeDistances and NodeTimes are indexed by node position, so each needs at least one
            // entry per node. Example at speed 20, for four nodes whose first three distances are
            // 10, 0 and 30: the times become 0.5, 0.25, 1.5 and 0.25, and TotalTime is 2.5.
            if (PathNodes.Points.Count > 1)
            {
                TotalTime = 0;
                // The loop covers indexes 0 to Count - 2. The last index is set separately below.
                for (int i = 0; i < (PathNodes.Points.Count - 1); i++)
                {
                    if (NodeDistances[i] != 0)
                    {
                        NodeTimes[i] = NodeDistances[i] / MovingSpeed;
                    }
                    else
                    {
                        NodeTimes[i] = DefaultNodeTime;
                    }

                    TotalTime += NodeTimes[i];
                }
                NodeTimes[PathNodes.Points.Count - 1] = DefaultNodeTime;
                TotalTime += NodeTimes[PathNodes.Points.Count - 1];
            }
            // The running path's times are replaced but not added into TotalTime.
            if (RunningPathNodes.Points.Count > 1)
            {
                for (int i = 0; i < (RunningPathNodes.Points.Count - 1); i++)
                {
                    if (RunningNodeDistances[i] != 0)
                    {
                        RunningNodeTimes[i] = RunningNodeDistances[i] / MovingSpeed;
                    }
                    else
                    {
                        RunningNodeTimes[i] = DefaultNodeTime;
                    }
                }
                RunningNodeTimes[RunningPathNodes.Points.Count - 1] = DefaultNodeTime;
            }
        }//由速度重新计算时间

        /// <summary>
        /// Performs the same retiming as the overload above, using the current MovingSpeed and
        /// leaving it unchanged; a zero speed does nothing.
        /// </summary>
        public void ReCalTimeBySpeed()
        {
            if (MovingSpeed == 0)
            {
                return;
            }
            if (PathNodes.Points.Count > 1)
            {
                TotalTime = 0;
                for (int i = 0; i < (PathNodes.Points.Count - 1); i++)
                {
                    if (NodeDistances[i] != 0)
                    {
                        NodeTimes[i] = NodeDistances[i] / MovingSpeed;
                    }
                    else
                    {
                        NodeTimes[i] = DefaultNodeTime;
                    }

                    TotalTime += NodeTimes[i];
                }
                NodeTimes[PathNodes.Points.Count - 1] = DefaultNodeTime;
                TotalTime += NodeTimes[PathNodes.Points.Count - 1];
            }
            if (RunningPathNodes.Points.Count > 1)
            {
                for (int i = 0; i < (RunningPathNodes.Points.Count - 1); i++)
                {
                    if (RunningNodeDistances[i] != 0)
                    {
                        RunningNodeTimes[i] = RunningNodeDistances[i] / MovingSpeed;
                    }
                    else
                    {
                        RunningNodeTimes[i] = DefaultNodeTime;
                    }
                }
                RunningNodeTimes[RunningPathNodes.Points.Count - 1] = DefaultNodeTime;
            }
        }//由速度重新计算时间

        /// <summary>
        /// Finds the speed that makes the path take SpecifiedTime. Node times are first rebuilt at
        /// a reference speed of 10. Then all of them, fixed-time nodes included, are scaled by t1 =
        /// SpecifiedTime / current total, and MovingSpeed becomes 10 / t1. Example: a total of 4 at
        /// speed 10 with SpecifiedTime 8 gives t1 = 2, doubled times and MovingSpeed 5.
        /// </summary>
        public void ReCalSpeedByTime(double SpecifiedTime)
        {
            if (SpecifiedTime == 0)
            {
                return;
            }
            double fff = 10;
            ReCalTimeBySpeed(fff);
            if ((PathNodes.Points.Count > 1) && (TotalTime != 0))
            {
                double t1 = SpecifiedTime / NodeTimes.Sum();

                for (int i = 0; i < NodeTimes.Count; i++)
                {
                    NodeTimes[i] = NodeTimes[i] * t1;
                }

                MovingSpeed = fff / t1;
                TotalTime = SpecifiedTime;
            }
            // The running path is scaled the same way against its own total. When both paths have
            // more than one node, MovingSpeed ends up with the running path's factor. If neither
            // path has more than one node, MovingSpeed stays at the reference 10.
            if ((RunningPathNodes.Points.Count > 1) && (TotalTime != 0))
            {
                double t1 = SpecifiedTime / RunningNodeTimes.Sum();

                for (int i = 0; i < RunningNodeTimes.Count; i++)
                {
                    RunningNodeTimes[i] = RunningNodeTimes[i] * t1;
                }

                MovingSpeed = fff / t1;
                TotalTime = SpecifiedTime;
            }
        }//由时间重新计算速度
    }//end of class TeleRobotPath
}
