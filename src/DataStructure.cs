/*
 * Plans robot path points and loads and saves declaration lists of objects and moving targets.
 * TeleRobotAutoPath keeps three point lists. SelectMidPointsFromCandidatePoints runs
 * ModifiedDijkstra between the first and last raw points and inserts the chosen candidates between
 * them. GenerateFinePathPointsFromRawPathPoints then fills the fine list by calling
 * GeneratePathPoints for each consecutive raw pair, which lays points around CommonFun.CentralLine
 * at SafetyRadius. Raw points must be loaded or added before selection, and selection must come
 * before fine generation, since each step reads the list the previous one built.
 * TeleRobotObjectList and TeleRobotHTYList each read a header-driven text file into a list plus
 * name/ID dictionaries, write it back in the same column layout, and report errors by message box
 * and the optional external log.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace FenreNo
{
    /// <summary>
    /// Owns the candidate, raw and fine point lists; they are public, so callers can edit them
    /// directly as well as through the read, add and selection methods below.
    /// </summary>
    public class TeleRobotAutoPath
    {
        public TeleRobotPosOrientClassList CandidatePoints = new TeleRobotPosOrientClassList();//预设候选路点
        public TeleRobotPosOrientClassList RawPathPoints = new TeleRobotPosOrientClassList();//智能算法优化后的候选路点 
        public TeleRobotPosOrientClassList FinePathPoints = new TeleRobotPosOrientClassList();//给RobotMotionPlanning提供的详细路点曲线

        public string PresetPointsFileName = "";//自动迈步预先设定的候选点通道

        /// <summary>
        /// Taken from TeleRobotSettings.ArmSafetyRadius at construction; GeneratePathPoints uses it
        /// as the parameter of the end points on their radial lines and as the scale of the
        /// rotating offset of each intermediate point.
        /// </summary>
        public double SafetyRadius;//安全半径，防止与ArmTarget之间的距离为零
        /// <summary>
        /// Spacing for fine points: each raw segment gets floor(length / MinPointGap) points, and
        /// segments no longer than this value get none. The constructor sets it to 250.
        /// </summary>
        public double MinPointGap;

        public TeleRobotAutoPath()
        {
            MinPointGap = 250;
            SafetyRadius = TeleRobotSettings.ArmSafetyRadius;
        }

        /// <summary>
        /// Runs the default constructor first so MinPointGap and SafetyRadius are set, then reads
        /// the file into RawPathPoints with IfAppend false; the read result is discarded.
        /// </summary>
        public TeleRobotAutoPath(string FileName)
            : this()
        {
            PresetPointsFileName = FileName;
            ReadRawPathPoints(FileName);

        }

        public bool ReadRawPathPoints(string FileName, bool IfAppend)
        {

            return RawPathPoints.ReadPosOrientFile(FileName, IfAppend);
        }

        /// <summary>
        /// Same as the two-argument overload with IfAppend false.
        /// </summary>
        public bool ReadRawPathPoints(string FileName)
        {
            return RawPathPoints.ReadPosOrientFile(FileName, false);


        }
        public bool SaveRawPathPoints(string FileName, object_type ObjectType)
        {

            return RawPathPoints.SavePosOrientFileWithNames(FileName, ObjectType);
        }

        public bool ReadFinePathPoints(string FileName)
        {
            // Empties the fine list before the read, so earlier fine points are not kept.
            FinePathPoints.Points.Clear();
            return FinePathPoints.ReadPosOrientFile(FileName);
        }
        public bool SaveFinePathPoints(string FileName, object_type ObjectType)
        {
            return FinePathPoints.SavePosOrientFileWithNames(FileName, ObjectType);
        }
        /// <summary>
        /// Appends Point only when no fine point IsSame as it; the loop leaves i equal to Count
        /// when nothing matches, which is what the test below checks. The cost grows linearly with
        /// the list length.
        /// </summary>
        public void AddFinePathPoints(TeleRobotPosOrientClass Point)
        {
            int i = 0;
            for (; i < FinePathPoints.Points.Count; i++)
            {
                if (FinePathPoints.Points[i].IsSame(Point) == true)
                    break;
            }
            if (i < FinePathPoints.Points.Count)
                return;
            FinePathPoints.Points.Add(Point);
        }

        /// <summary>
        /// Removes only the first fine point that IsSame as Point; if there is no match, the list
        /// is unchanged.
        /// </summary>
        public void RemoveFinePathPoints(TeleRobotPosOrientClass Point)
        {
            int i = 0;
            for (; i < FinePathPoints.Points.Count; i++)
            {
                if (FinePathPoints.Points[i].IsSame(Point) == true)
                    break;
            }
            if (i < FinePathPoints.Points.Count)
                FinePathPoints.Points.RemoveAt(i);
        }

        /// <summary>
        /// Raw-list counterpart of AddFinePathPoints: a point that IsSame as an existing one is
        /// ignored, so the route keeps one copy of each.
        /// </summary>
        public void AddRawPathPoints(TeleRobotPosOrientClass Point)
        {
            int i = 0;
            for (; i < RawPathPoints.Points.Count; i++)
            {
                if (RawPathPoints.Points[i].IsSame(Point) == true)
                    break;
            }
            if (i < RawPathPoints.Points.Count)
                return;
            RawPathPoints.Points.Add(Point);
        }

        /// <summary>
        /// Deletes the first raw point that IsSame as Point. Removing the first or the last point
        /// changes the ends that SelectMidPointsFromCandidatePoints routes between.
        /// </summary>
        public void RemoveRawPathPoints(TeleRobotPosOrientClass Point)
        {
            int i = 0;
            for (; i < RawPathPoints.Points.Count; i++)
            {
                if (RawPathPoints.Points[i].IsSame(Point) == true)
                    break;
            }
            if (i < RawPathPoints.Points.Count)
                RawPathPoints.Points.RemoveAt(i);
        }




        #region  用修正后的Dijkstra算法求两个路点之间的中间点
        /////////////////////////////////////////// 求利用已确定的路点和附加点连接而成的路线，计算从MotionScheme.ScheduleForecastingArea.Exit到MotionScheme.ScheduleForecastingArea.Enter的距离，
        //返回值为MainNodeList中作为中间点的编号，仍以1为开始。i号点有i位
        public bool SelectMidPointsFromCandidatePoints(double MaxDis)
        {
            // Uses the instance's own CandidatePoints list.
            return SelectMidPointsFromCandidatePoints(CandidatePoints, MaxDis);
        }
        /// <summary>
        /// Returns false when there are no candidates, fewer than two raw points or no route.
        /// Indices from ModifiedDijkstra count Start as 0, so index k maps to CandidatePoints[k -
        /// 1]; for the route "2-3" the inserted points are copies of CandidatePoints[1] and
        /// CandidatePoints[2], in that order.
        /// </summary>
        public bool SelectMidPointsFromCandidatePoints(TeleRobotPosOrientClassList CandidatePoints,double MaxDis)

        {
         
            if (CandidatePoints.Points.Count == 0)
                return false;
            if (RawPathPoints.Points.Count < 2)
                return false;

            // ModifiedDijkstra inserts these two raw points into the candidate list for its search
            // and removes them again before it returns.
            string s = ModifiedDijkstra(RawPathPoints.Points[0], RawPathPoints.Points[RawPathPoints.Points.Count - 1], CandidatePoints, MaxDis);
            if (string.IsNullOrEmpty(s) == true)
                return false;
            string[] IndexStr = s.Split('-');
            for (int i = 0; i < IndexStr.Length; i++)
            {
                TeleRobotPosOrientClass NewPoint = CandidatePoints.Points[(int.Parse(IndexStr[i]) - 1)];
                TeleRobotPosOrientClass TPoint = new TeleRobotPosOrientClass(NewPoint);
                // A copy is skipped if RawPathPoints already holds it; inserting at Count - 1 each
                // time keeps the route order and leaves the destination last.
                if (RawPathPoints.IfExist(TPoint) == false)
                    RawPathPoints.Points.Insert(RawPathPoints.Points.Count - 1, TPoint);
            }
            return true;
        }
 

        //PointList中至少包括一个起始点和结束点的坐标、每个可选点与其他点之间的可见性
        //返回格式为1-4-5-3-9-8-12-7-10-14-13-15-17-18-19-20-24-25，起始点为1）中哪些点是最优的中间点
        public string ModifiedDijkstra(TeleRobotPosOrientClass Start, TeleRobotPosOrientClass Dest, TeleRobotPosOrientClassList PointList, double MaxNodeDistance)
        {
            // An empty string is the failure signal that the caller tests for.
            if (Start == null || Dest == null || PointList == null || PointList.Points.Count == 0)
                return "";

            string Route="";//中间点编号列表
            // Start becomes index 0 and Dest becomes index Count - 1, so candidate k of the
            // caller's list is index k + 1 here; PointList stays changed until the removals at the
            // end.
            PointList.Points.Insert(0, Start);
            PointList.Points.Add(Dest);
            double[,] ShortestDistance = new double[PointList.Points.Count, PointList.Points.Count];//对称矩阵，表示通视图中两两可见点之间的最短距离，如果不可见，则用Const.inf表示无穷大
            string[,] RouteNodes = new string[PointList.Points.Count, PointList.Points.Count];//对称矩阵，保存此路点节点ShortestDistance从小到大排列后，将路点号序列转化为字符串，每一号码之间以-连接

            //1、首先初始化，将Start和End添加到MainNodeList中，计算不穿越路障的前提下，选定的可选点节点之间的直线距离

            for (int i = 0; i < PointList.Points.Count; i++)
            {
                ShortestDistance[i, i] = 0;
                
                // UnReachablePointIDs is a '+'-separated ID list; for a pair i < j only point i's
                // list is checked for point j's ID, and the result is copied to both halves of the
                // matrix.
                string [] UnReachableN城堡List= PointList.Points[i].UnReachablePointIDs.Split(new char[] { '+' }, StringSplitOptions.RemoveEmptyEntries);
                

                for (int j = i + 1; j < PointList.Points.Count; j++)
                {
                    if (UnReachableN城堡List.Contains(PointList.Points [j].ID)==true)//j号点在i号点的UnReachablePointIDs中
                    {//两点之间不可见
                        ShortestDistance[i, j] = Const.inf;
                    }
                    else
                     {

                         // Visible pairs get their CalDistance3 distance unless it exceeds
                         // MaxNodeDistance; with MaxNodeDistance 500, for example, a 600-unit hop
                         // counts as Const.inf.
                         ShortestDistance[i, j] = PointList.Points[i].CalDistance3(PointList.Points[j]);
                        if (ShortestDistance[i, j] > MaxNodeDistance)
                            ShortestDistance[i, j] = Const.inf;
                     }
                    ShortestDistance[j, i] = ShortestDistance[i, j];
                    // Every route string starts as its two end indices; the relaxation below joins
                    // strings and drops the repeated middle index.
                    RouteNodes[i, j] = i + "-" + j;
                    RouteNodes[j, i] = j + "-" + i;
                }
            }
            //第一行表达是为了防止跳过最后一个通视的点。
            ShortestDistance[0, PointList.Points.Count - 1] = Const.inf;//禁止从开始点直接到达终点。

            //2、迭代算法求出Start到End的最短路线，moveable_array表示每个点间的不穿越障碍物的距离， 大于指定值的认为是inf
            // Floyd-Warshall through the candidates only (k never is Start or Dest), leaving the
            // Dest column direct, so RouteNodes[0, j] is the shortest hop chain from Start to j.
            for (int k = 1; k < PointList.Points.Count - 1; k++)
                for (int i = 0; i < PointList.Points.Count - 1; i++)
                    for (int j = 1; j < PointList.Points.Count - 1; j++)//不涉及最后的结束点。
                        if (ShortestDistance[i, j] > ShortestDistance[i, k] + ShortestDistance[k, j])
                        {
                            // The loops never touch the Dest index, so distances to Dest stay
                            // direct, and the selection below adds that last hop itself.
                            ShortestDistance[i, j] = ShortestDistance[i, k] + ShortestDistance[k, j];
                            // Joining "0-3" with the part of "3-5" from its '-' onward gives
                            // "0-3-5".
                            RouteNodes[i, j] = RouteNodes[i, k] + RouteNodes[k, j].Substring(RouteNodes[k, j].IndexOf('-'));
                        }

            //在符合条件的序列中选出最优序列
            double TempMinDistance = Const.inf;
            // Picks the candidate i that minimises the Start-to-i distance plus the direct
            // i-to-Dest distance; the strict comparison means a candidate is taken only when its
            // total is below Const.inf, and ties keep the lower index. With Start 0, A 1, B 2, C 3
            // and Dest 4, if 0-2-3 costs 300 and 3-4 costs 100, that total of 400 wins when
            // nothing is lower, and Route becomes "2-3".
            for (int i = 1; i < PointList.Points.Count - 1; i++)//过滤起点和终点
            {
                double dd = ShortestDistance[0, i] + ShortestDistance[i, PointList.Points.Count - 1];

                if (dd < TempMinDistance)
                {
                    TempMinDistance = dd;
                    Route = RouteNodes[0, i].Substring(RouteNodes[0, i].IndexOf("-") + 1);//去掉最前面的0，也就是去掉代表Start的编号，同时也过滤了最后一个编号。
                }
            }
            // Removes Start, then Dest, so the caller's list holds only its candidates again; if
            // no candidate qualified, Route is still empty.
            PointList.Points.RemoveAt(0);//将两点去掉
            PointList.Points.RemoveAt(PointList.Points.Count - 1);
            return Route;
        }


        #endregion



        /// <summary>
        /// Rebuilds FinePathPoints from scratch. A 1000-unit segment with a gap of 250 gets 4
        /// points, while a 400-unit segment gets 1, which GeneratePathPoints rejects. If there is
        /// only one raw point, or every segment is too short, the list stays empty and the final
        /// raw point is not added.
        /// </summary>
        public void GenerateFinePathPointsFromRawPathPoints()
        {
                if (RawPathPoints.Points.Count == 0)
                    return;
                FinePathPoints.Points.Clear();
                for (int i = 0; i < RawPathPoints.Points.Count-1; i++)
                {
                int NPoints =(int)(RawPathPoints.Points[i].CalDistance3(RawPathPoints.Points[i + 1]) / MinPointGap);
                GeneratePathPoints(RawPathPoints.Points[i], RawPathPoints.Points[i + 1], NPoints);
                }
            if (FinePathPoints.Points.Count == 0)
                return;
            if (FinePathPoints.Points[FinePathPoints.Points.Count - 1].IsSame(RawPathPoints.Points[RawPathPoints.Points.Count - 1])==false)//如果最后一个路点的坐标已经在GeneratePathPoints中添加过了，就不再添加
                FinePathPoints.Points.Add(RawPathPoints.Points[RawPathPoints.Points.Count - 1]);     
        }



        /// <summary>
        /// Adds PointNum points that turn around CommonFun.CentralLine from the Start side to the
        /// Dest side while moving along it: Ps, then PointNum - 2 intermediate points, then Pe.
        /// Nothing is added when PointNum is below 2, when the ends are the same, or when they are
        /// no more than MinPointGap apart.
        /// </summary>
        public void GeneratePathPoints( TeleRobotPosOrientClass Start, TeleRobotPosOrientClass Dest,  int PointNum)
        {
            if (PointNum <2)//不含界面点
            {
                return;
            }
            if (Dest.IsSame(Start))//不含起点
            {
                return;
            }
            if(Dest.GetPoint ().CalDistance(Start.GetPoint())<=MinPointGap)
            {
                return;
            }

            // tt1 and tt2 are the dot products of the line's Vector with the offsets of Start and
            // Dest from the line's Point, giving their positions along the central line; TStart
            // and TDest are the line points at those positions.
            Vector3D SStart = new Vector3D(CommonFun.CentralLine.Point, Start.GetPoint());
            double tt1 = CommonFun.CentralLine.Vector.DotProduct(SStart);

            Vector3D SDest = new Vector3D(CommonFun.CentralLine.Point, Dest.GetPoint ());
            double tt2 = CommonFun.CentralLine.Vector.DotProduct(SDest);

            Point3D TStart = CommonFun.CentralLine.GetPoint(tt1);
            Point3D TDest = CommonFun.CentralLine.GetPoint(tt2);
            double dTt = tt2 - tt1;

            // Ps and Pe are taken at parameter SafetyRadius on the lines from each foot point
            // toward Start and toward Dest, so they lie on the Start and Dest sides of the central
            // line rather than at the points themselves.
            Line3D l0 = new Line3D(TStart, Start.GetPoint());
            Point3D Ps = l0.GetPoint(SafetyRadius);
            Line3D l1 = new Line3D(TDest, Dest.GetPoint ());
            Point3D Pe = l1.GetPoint(SafetyRadius);


            // PTs is Ps carried dTt along the central line, level with TDest, so the angle between
            // TDest-to-PTs and TDest-to-Pe is the turn around the line between the two ends.
            Line3D l2 = new Line3D(Ps, CommonFun.CentralLine.Vector);
            Point3D PTs = l2.GetPoint(dTt);
            Vector3D SSs = new Vector3D(TDest, PTs);
            Vector3D SSe = new Vector3D(TDest, Pe);

            double ang = SSs.CalAngle(SSe);
            // SS (from TStart to Ps) and SCross (the line Vector crossed with SS, normalized) are
            // the two directions the intermediate points are built from.
            Vector3D SS = new Vector3D(TStart, Ps);
            Vector3D SCross = CommonFun.CentralLine.Vector.CrossProduct(SS);
            SCross.Normalize();

           FinePathPoints.Points.Add(new TeleRobotPosOrientClass(Ps));
            // Each of the PointNum - 1 steps turns by dang and advances by ddTt; with PointNum 4,
            // the two middle points sit at ang/3 and 2·ang/3, at one third and two thirds of dTt.
            double dang = ang / (PointNum - 1);
            double ddTt = dTt / (PointNum - 1);


            for (int i = 0; i < PointNum-2; i++)
             {
                 double tmpAng1 = (i + 1) * dang;
                 double ddTttmp = (i + 1) * ddTt;
                 // Only the x coordinate receives the axial offset ddTttmp; y and z come from
                 // TStart plus the SS/SCross combination scaled by SafetyRadius.
                 double XX = TStart.x + ddTttmp + SafetyRadius * Math.Cos(tmpAng1) * SS.l + SafetyRadius * Math.Sin(tmpAng1) * SCross.l;
                 double YY = TStart.y + SafetyRadius * Math.Cos(tmpAng1) * SS.m + SafetyRadius * Math.Sin(tmpAng1) * SCross.m;
                 double ZZ = TStart.z + SafetyRadius * Math.Cos(tmpAng1) * SS.n + SafetyRadius * Math.Sin(tmpAng1) * SCross.n;

                 Point3D Pt = new Point3D(XX, YY, ZZ);
                 FinePathPoints.Points.Add(new TeleRobotPosOrientClass(Pt));

             }
            FinePathPoints.Points.Add(new TeleRobotPosOrientClass(Pe));
        }




    }



    /// <summary>
    /// Wraps one TeleRobotObject record; ReadObjectList sets its fields in place through this
    /// wrapper.
    /// </summary>
    public class TeleRobotObjectClass
    {
        public TeleRobotObject Object;
    }
    /// <summary>
    /// 由于用户须知道有几个物体，因此将每个物体分开，每个物体一个文件
    /// </summary>
    public class TeleRobotObjectList
    {
        /// <summary>
        /// One entry per data row, in file order, including rows whose name or ID repeats.
        /// </summary>
        public List<TeleRobotObjectClass> ObjectList = new List<TeleRobotObjectClass>();
        /// <summary>
        /// Maps each name to the first ID read for it; SaveObjectList searches it by ID to find a
        /// row's name.
        /// </summary>
        public Dictionary<string, short> NameIDs = new Dictionary<string, short>();
        /// <summary>
        /// Maps each ID to the first name read for it; the save falls back to this when NameIDs has
        /// no entry with that ID.
        /// </summary>
        private Dictionary<short, string> ObjectIDNames = new Dictionary<short, string>();
        public string ObjectFileName="Objects.txt";
        
        /// <summary>
        /// Reads Objects.txt as a relative path; a failed read shows its error, and construction
        /// still completes with whatever was read.
        /// </summary>
        public TeleRobotObjectList()
        {
            ReadObjectList(ObjectFileName);
        }
        public TeleRobotObjectList(string FileName)
        {
            ObjectFileName = FileName;
            ReadObjectList(ObjectFileName);
        }

        /// <summary>
        /// Appends to ObjectList and the dictionaries without clearing them, so a second read adds
        /// the file's rows again. After reporting an exception it returns false and keeps the rows
        /// added before the failure.
        /// </summary>
        public bool ReadObjectList(string FileName)
        {
            int i = 0;


            try
            {
                using (System.IO.StreamReader tr = new System.IO.StreamReader(FileName, System.Text.Encoding.UTF8))
                {
                    string s;
                    string[] s0 = null;
                    string[] s1 = null;
                    while ((s = tr.ReadLine()) != null)
                    {
                        // i counts every physical line, skipped ones included, so the error
                        // message gives the file's 1-based line.
                        i++;
                        s = s.Trim();
                        if (s.Length == 0)//范例：0,0,0（tool)reg0, 0,0,0（base）reg1
                            continue;
                        // Lines that start with // or & are skipped; on other lines, text from //
                        // or & onward is cut off below.
                        if (s.Contains("//") == true && s.IndexOf("//") == 0)
                            continue;
                        if (s[0] == '&')//表示是作为基本配置显示用的
                            continue;
                        if (s.Contains("//") == true)
                        {
                            s = s.Substring(0, s.IndexOf("//"));
                        }
                        if (s.Contains("&") == true)
                        {
                            s = s.Substring(0, s.IndexOf("&"));
                        }
                        // Turns any mix of spaces, tabs and commas into single commas: "Box  3 ,
                        // 1.5" becomes "Box,3,1.5".
                        s = s.Replace(' ', '\t');
                        while (s.IndexOf("\t\t") >= 0)
                            s = s.Replace("\t\t", "\t");
                        s = s.Replace(",\t", ",");
                        s = s.Replace("\t,", ",");
                        s = s.Replace('\t', ',');

                       
                        // Any line containing the name column title is a header; its fields set
                        // the column order for the rows that follow, so columns may come in any
                        // order and a later header replaces an earlier one.
                        if (s.Contains("名称") == true)//表示文件的名称行。
                        {
                            s1 = null;
                            s0 = s.Split(',');
                            continue;
                        }
                        // Data rows need an earlier header line: if s0 is still null, or a column
                        // title is absent, the lookups below throw and the catch reports this
                        // line.
                        s1 = s.Split(',');
                        
                        TeleRobotObjectClass TempTeleRobotObject = new TeleRobotObjectClass();
                        // Every object record gets the fixed codes Const.idcode2_SetOther and
                        // Const.idcode1.
                        TempTeleRobotObject.Object.idcode2 = Const.idcode2_SetOther;
                          TempTeleRobotObject.Object.idcode1 = Const.idcode1;

                        string ObjectName = s1[Array.IndexOf(s0, "名称")];
                        short ObjectID = short.Parse(s1[Array.IndexOf(s0, "编号")]);
                        TempTeleRobotObject.Object.ObjectID = ObjectID;
                        if (NameIDs.ContainsKey(ObjectName) == false)
                        {
                            NameIDs.Add(ObjectName, ObjectID);
                        }
                        if (ObjectIDNames.ContainsKey(ObjectID) == false)
                        {
                            ObjectIDNames.Add(ObjectID, ObjectName);
                        }

                        // Values are parsed with float.Parse and short.Parse in the current
                        // culture, and each one is found by its column title.
                        TempTeleRobotObject.Object.PosOrient6.Pos_X = float.Parse(s1[Array.IndexOf(s0, "X")]);
                        TempTeleRobotObject.Object.PosOrient6.Pos_Y = float.Parse(s1[Array.IndexOf(s0, "Y")]);
                        TempTeleRobotObject.Object.PosOrient6.Pos_Z = float.Parse(s1[Array.IndexOf(s0, "Z")]);
                    
                        TempTeleRobotObject.Object.PosOrient6.Orient_Rz = float.Parse(s1[Array.IndexOf(s0, "Rz")]);
                        TempTeleRobotObject.Object.PosOrient6.Orient_Ry = float.Parse(s1[Array.IndexOf(s0, "Ry")]);
                        TempTeleRobotObject.Object.PosOrient6.Orient_Rx = float.Parse(s1[Array.IndexOf(s0, "Rx")]);

                        ObjectList.Add(TempTeleRobotObject);
                    }
                }
            }
            catch (Exception e)
            {

                // Any failure, such as a missing file, a bad number or a missing column, is shown
                // in a message box and also sent to CommonFun.ExternalWriteLog when that delegate
                // is set.
                string s00 = "Error encounted when reading object declaration file " + FileName + ", Line " + i.ToString() + ": " + e.Message;
                System.Windows.Forms.MessageBox.Show(s00, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                if (CommonFun.ExternalWriteLog != null)
                    CommonFun.ExternalWriteLog(s00);
                return false;
            }
            return true;
        }

        public bool SaveObjectList()
        {
            return SaveObjectList(ObjectFileName);
        }
        /// <summary>
        /// Asks before overwriting an existing file and returns false if the answer is No;
        /// otherwise it writes a fresh UTF-8 file.
        /// </summary>
        public bool SaveObjectList(string FileName)
        {


            if (System.IO.File.Exists(FileName) == true)
            {

                if (System.Windows.Forms.MessageBox.Show("文件" + FileName + "已存在，是否覆盖？", "问题", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                    return false;
             
            }


            try
            {
                using (System.IO.StreamWriter ts = new System.IO.StreamWriter(FileName, false, System.Text.Encoding.UTF8))
                {
                    // Tabs and commas are mixed in the header and in every row; ReadObjectList
                    // turns both into commas, so the file reads back with the same columns.
                    ts.WriteLine("名称\t编号\tX,Y,Z,Rz,Ry,Rx");
                    for (int i = 0; i < ObjectList.Count; i++)
                    {
                        // The name is found by reverse lookup of the ID in NameIDs, or else is the
                        // first name read for the ID. "0.##" keeps at most two decimals, so
                        // 12.3456 becomes "12.35".
                        ts.WriteLine((NameIDs.FirstOrDefault(x => x.Value == ObjectList[i].Object.ObjectID).Key
                            ?? ObjectIDNames.FirstOrDefault(x => x.Key == ObjectList[i].Object.ObjectID).Value) + "\t"               
                            + ObjectList[i].Object.ObjectID + "\t"                                                            
                            + ObjectList[i].Object.PosOrient6.Pos_X.ToString("0.##") + "," + ObjectList[i].Object.PosOrient6.Pos_Y.ToString("0.##") + "," + ObjectList[i].Object.PosOrient6.Pos_Z.ToString("0.##") + ","
                            + ObjectList[i].Object.PosOrient6.Orient_Rz.ToString("0.##") + "," + ObjectList[i].Object.PosOrient6.Orient_Ry.ToString("0.##") + "," + ObjectList[i].Object.PosOrient6.Orient_Rx.ToString("0.##"));

                    }


                }
            }
            catch (Exception e)
            {
                // Write errors are reported the same way as read errors, and the method returns
                // false.
                string s = "Error encounted when saving file " + FileName + ": " + e.Message;
                System.Windows.Forms.MessageBox.Show(s, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                if (CommonFun.ExternalWriteLog != null)
                    CommonFun.ExternalWriteLog(s);
                return false;
            }

            return true;

        }





    }


    /// <summary>
    /// Wraps one TeleRobotHTY record so ReadHTYList can set its fields in place.
    /// </summary>
    public class TeleRobotHTYClass
    {
        public TeleRobotHTY HTY;
        
    }
    /// <summary>
    /// 由于用户须知道有几个快速移动目标，因此将每个目标分开，每个物体一个文件
    /// </summary>
    public class TeleRobotHTYList
    {
        /// <summary>
        /// Rows in file order; a repeated name or ID still adds its own entry.
        /// </summary>
        public List<TeleRobotHTYClass> HTYList = new List<TeleRobotHTYClass>();
        /// <summary>
        /// First ID read for each name; SaveHTYList searches it by ID first to find a row's name.
        /// </summary>
        public Dictionary<string, short> NameIDs = new Dictionary<string, short>();
        /// <summary>
        /// First name read for each ID, used when NameIDs holds no name for that ID.
        /// </summary>
        private Dictionary<short, string> HTYIDNames = new Dictionary<short, string>();
        public string HTYFileName="HTYs.txt";
        
        /// <summary>
        /// Loads HTYs.txt, a relative path, at construction; failures are reported but do not stop
        /// construction.
        /// </summary>
        public TeleRobotHTYList()
        {
            ReadHTYList(HTYFileName);
        }
        public TeleRobotHTYList(string FileName)
        {
            HTYFileName = FileName;
            ReadHTYList(HTYFileName);
        }

        /// <summary>
        /// Parses the file the same way as ReadObjectList, but each data row gives a record with
        /// Const.idcode2_SetHTY and Const.idcode1, and the ID column fills HTY_ID. Rows are
        /// appended without clearing the list.
        /// </summary>
        public bool ReadHTYList(string FileName)
        {
            int i = 0;


            try
            {
                using (System.IO.StreamReader tr = new System.IO.StreamReader(FileName, System.Text.Encoding.UTF8))
                {
                    string s;
                    string[] s0 = null;
                    string[] s1 = null;
                    while ((s = tr.ReadLine()) != null)
                    {
                        i++;
                        s = s.Trim();
                        if (s.Length == 0)//范例：0,0,0（tool)reg0, 0,0,0（base）reg1
                            continue;
                        if (s.Contains("//") == true && s.IndexOf("//") == 0)
                            continue;
                        if (s[0] == '&')//表示是作为基本配置显示用的
                            continue;

                        if (s.Contains("//") == true)
                        {
                            s = s.Substring(0, s.IndexOf("//"));
                        }
                        if (s.Contains("&") == true)
                        {
                            s = s.Substring(0, s.IndexOf("&"));
                        }

                        // After these replacements, for example, "Goal\t2  \t0,0,0" becomes
                        // "Goal,2,0,0,0".
                        s = s.Replace(' ', '\t');
                        while (s.IndexOf("\t\t") >= 0)
                            s = s.Replace("\t\t", "\t");
                        s = s.Replace(",\t", ",");
                        s = s.Replace("\t,", ",");
                        s = s.Replace('\t', ',');

                       
                        if (s.Contains("名称") == true)//表示文件的名称行。
                        {
                            s1 = null;
                            s0 = s.Split(',');
                            continue;
                        }
                        // A data row before any header line leaves s0 null, so the lookups throw
                        // and this line is reported.
                        s1 = s.Split(',');
                        
                        TeleRobotHTYClass TempTeleRobotHTY = new TeleRobotHTYClass();
                        TempTeleRobotHTY.HTY.idcode2 = Const.idcode2_SetHTY;
                          TempTeleRobotHTY.HTY.idcode1 = Const.idcode1;

                          string ObjectName = s1[Array.IndexOf(s0, "名称")];
                          short ObjectID = short.Parse(s1[Array.IndexOf(s0, "编号")]);
                          TempTeleRobotHTY.HTY.HTY_ID = ObjectID;
                          if (NameIDs.ContainsKey(ObjectName) == false)
                          {
                              NameIDs.Add(ObjectName, ObjectID);
                          }
                          if (HTYIDNames.ContainsKey(ObjectID) == false)
                          {
                              HTYIDNames.Add(ObjectID, ObjectName);
                          }

                        TempTeleRobotHTY.HTY.PosOrient6.Pos_X = float.Parse(s1[Array.IndexOf(s0, "X")]);
                        TempTeleRobotHTY.HTY.PosOrient6.Pos_Y = float.Parse(s1[Array.IndexOf(s0, "Y")]);
                        TempTeleRobotHTY.HTY.PosOrient6.Pos_Z = float.Parse(s1[Array.IndexOf(s0, "Z")]);
                    
                        TempTeleRobotHTY.HTY.PosOrient6.Orient_Rz = float.Parse(s1[Array.IndexOf(s0, "Rz")]);
                        TempTeleRobotHTY.HTY.PosOrient6.Orient_Ry = float.Parse(s1[Array.IndexOf(s0, "Ry")]);
                        TempTeleRobotHTY.HTY.PosOrient6.Orient_Rx = float.Parse(s1[Array.IndexOf(s0, "Rx")]);

                        HTYList.Add(TempTeleRobotHTY);
                    }
                }
            }
            catch (Exception e)
            {
                // The message and the log entry carry the physical line number i at which reading
                // stopped.
                string s00 = "Can not open astronault declaration file " + FileName + ", Line " + i.ToString() + ": " + e.Message;
                System.Windows.Forms.MessageBox.Show(s00, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                if (CommonFun.ExternalWriteLog != null)
                    CommonFun.ExternalWriteLog(s00);
                return false;
            }
            return true;
        }

        public bool SaveHTYList()
        {
            return SaveHTYList(HTYFileName);
        }
        /// <summary>
        /// Uses the same overwrite prompt and file layout as SaveObjectList, with HTY_ID in the
        /// second column.
        /// </summary>
        public bool SaveHTYList(string FileName)
        {


            if (System.IO.File.Exists(FileName) == true)
            {

                if (System.Windows.Forms.MessageBox.Show("文件" + FileName + "已存在，是否覆盖？", "问题", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                    return false;
             
            }


            try
            {
                using (System.IO.StreamWriter ts = new System.IO.StreamWriter(FileName, false, System.Text.Encoding.UTF8))
                {
                    ts.WriteLine("名称\t编号\tX,Y,Z,Rz,Ry,Rx");
                    for (int i = 0; i < HTYList.Count; i++)
                    {
                        // The name is the first NameIDs key mapped to this ID, otherwise the
                        // HTYIDNames entry; if neither exists, the null name is written as an
                        // empty field. Numbers keep at most two decimals.
                        ts.WriteLine((NameIDs.FirstOrDefault(x => x.Value == HTYList[i].HTY.HTY_ID).Key
                            ?? HTYIDNames.FirstOrDefault(x => x.Key == HTYList[i].HTY.HTY_ID).Value) + "\t"
                             + HTYList[i].HTY.HTY_ID + "\t"                        
                            + HTYList[i].HTY.PosOrient6.Pos_X.ToString("0.##") + "," + HTYList[i].HTY.PosOrient6.Pos_Y.ToString("0.##") + "," + HTYList[i].HTY.PosOrient6.Pos_Z.ToString("0.##") + ","
                            + HTYList[i].HTY.PosOrient6.Orient_Rz.ToString("0.##") + "," + HTYList[i].HTY.PosOrient6.Orient_Ry.ToString("0.##") + "," + HTYList[i].HTY.PosOrient6.Orient_Rx.ToString("0.##"));

                    }


                }
            }
            catch (Exception e)
            {
                string s = "Error encounted when saving file " + FileName + ": " + e.Message;
                System.Windows.Forms.MessageBox.Show(s, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                if (CommonFun.ExternalWriteLog != null)
                    CommonFun.ExternalWriteLog(s);
                return false;
            }

            return true;

        }





    }


    /// <summary>
    /// Carries a camera record, a base target and a local pose together; only these three public
    /// fields are defined here.
    /// </summary>
    public class TeleRobotCameraClass
    {
        public TeleRobotCamera Camera;
        public  TeleRobotTarget BaseTarget;
        public TeleRobotPosOrientClass LocalPosOrient;


    }



}
