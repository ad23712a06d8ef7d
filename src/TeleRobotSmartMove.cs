/*
 * Records recent teleoperation control cycles for one target and arm, recognises a repeated
 * pattern among them, and builds a phantom target whose path continues the latest motion.
 * TeleRobotMove holds one cycle's joint and end deltas, the control method, its timestamp and the
 * pose it reached. TeleRobotSmartMove keeps a bounded, oldest-first list of these, and that list
 * is cleared whenever the target or arm changes. Callers set the target and arm, add moves, test
 * the pattern with CheckSmartMove, and then call GenSmartMove. GenSmartMove extrapolates from the
 * last two moves by a straight line, a fixed joint step or a fixed end step, depending on the last
 * control method.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Speech.Synthesis;











namespace FenreNo
{
    /// <summary>
    /// 机器人的控制运动整体
    /// </summary>
    public class TeleRobotMove
    {
        public string ControlName;                //该控制周期对应的控件名称
        public control_method ControlMethod;      //该控制周期对应的控制方式
        public DateTime MoveDateTime;             //该控制周期的起始时间
        /// <summary>
        /// In GenSmartMove, indices 0 to 6 drive Angle_1 to Angle_7, index 7 drives TH_Pitch and
        /// index 8 drives TH_Yaw. Only the sign of each entry is used there.
        /// </summary>
        public float[] StepMoveDelta = new float[9];  //关节角度变化量
        /// <summary>
        /// GenSmartMove reads only the sign of each of the six entries when it builds the end-move
        /// step.
        /// </summary>
        public float[] EndMoveDelta = new float[6];   //末端D-H变化量

        /// <summary>
        /// GenSmartMove uses the PointToReach of the second-to-last move as the start of the
        /// phantom path and as the base of the extrapolation.
        /// </summary>
        public TeleRobotPosOrientClass PointToReach;       //该控制周期将要到达的的位姿

        public string Source = "";            //控制周期的来源，用于仿真记录

        /// <summary>
        /// 相互拷贝步进值和差分末端位姿
        /// </summary>
        /// <param name="m"></param>
        public void CopyDelta(TeleRobotMove m)
        {
            // Values are copied into this move's own arrays, so the two moves never share array
            // storage. The method expects m's arrays to hold at least 9 and 6 entries.
            StepMoveDelta[0] = m.StepMoveDelta[0];
            StepMoveDelta[1] = m.StepMoveDelta[1];
            StepMoveDelta[2] = m.StepMoveDelta[2];
            StepMoveDelta[3] = m.StepMoveDelta[3];
            StepMoveDelta[4] = m.StepMoveDelta[4];
            StepMoveDelta[5] = m.StepMoveDelta[5];
            StepMoveDelta[6] = m.StepMoveDelta[6];
            StepMoveDelta[7] = m.StepMoveDelta[7];
            StepMoveDelta[8] = m.StepMoveDelta[8];

            EndMoveDelta[0] = m.EndMoveDelta[0];
            EndMoveDelta[1] = m.EndMoveDelta[1];
            EndMoveDelta[2] = m.EndMoveDelta[2];
            EndMoveDelta[3] = m.EndMoveDelta[3];
            EndMoveDelta[4] = m.EndMoveDelta[4];
            EndMoveDelta[5] = m.EndMoveDelta[5];
        }

        /// <summary>
        /// Returns true when, for every joint and end component where m is nonzero, this move goes
        /// the same way by at least as much. Where m is zero, any value passes. Example: m=2 and
        /// this=3 passes, but this=1 or this=0 fails. With m=-2, this=-1 fails.
        /// </summary>
        public bool IfConsistentMove(TeleRobotMove m)
        {
            for (int i = 0; i < 9; i ++ )
            {
                // A negative product means the two entries have opposite signs. A zero on either
                // side is not rejected here.
                if (m.StepMoveDelta[i] * StepMoveDelta[i] < 0)
                    return false;
                if (m.StepMoveDelta[i] > 0 && StepMoveDelta[i] < m.StepMoveDelta[i])
                    return false;
                if (m.StepMoveDelta[i] < 0 && StepMoveDelta[i] > m.StepMoveDelta[i])
                    return false;
            }

            for (int i = 0; i < 6; i++)
            {
                if (m.EndMoveDelta[i] * EndMoveDelta[i] < 0)
                    return false;
                if (m.EndMoveDelta[i] > 0 && EndMoveDelta[i] < m.EndMoveDelta[i])
                    return false;
                if (m.EndMoveDelta[i] < 0 && EndMoveDelta[i] > m.EndMoveDelta[i])
                    return false;
            }

            return true;
        }
    }

    /// <summary>
    /// 智能移动类，用于根据近几次的控制形成一条
    /// </summary>
    public class TeleRobotSmartMove
    {
        /// <summary>
        /// Oldest entries come first. AddMove trims the list from the front so it never stays above
        /// MoveSetNum, and a change of target or arm empties it.
        /// </summary>
        public List<TeleRobotMove> RecentMoves = new List<TeleRobotMove>();  //最近的几次控制

        public List<TeleRobotPosOrientClass> RecentPosOrients = new List<TeleRobotPosOrientClass>();  //最近的几次位姿

        public TeleRobotTarget PreviousMovingTarget;      //上一次运动追踪的目标对象
        public TeleRobotTarget MovingTarget;              //运动追踪的目标对象

        public TeleRobotArmClass PreviousMovingArm;       //上一次的机械臂对象
        public TeleRobotArmClass MovingArm;               //机械臂对象

        //记录的控制的个数
        public int MoveSetNum = 10;

        //增加的最小角度差 / 2
        public float MinStepAngle = 2;
        //增加的最小的位置差 / 2
        public float MinStepDis = 10;

        /// <summary>
        /// In the linear branch of GenSmartMove this value is passed to Line3D.GetPoint to pick the
        /// extrapolated position.
        /// </summary>
        public float MaxMoveDis = 2000;     //控制的向量长度
        /// <summary>
        /// Every joint in the angle branch, and all six end components in the end-move branch, use
        /// this one step. That includes components that StepMoveDelta's sibling EndMoveDelta treats
        /// as positions.
        /// </summary>
        public float MaxMoveAngle = 20;     //增加角度控制步长

        public void SetMovingTarget(TeleRobotTarget NewTarget)
        {
            // Passing the same target again keeps the recorded history. Only a different target
            // resets it, so that moves recorded for one target are never extrapolated for another.
            // Afterwards MovingTarget and PreviousMovingTarget refer to the same object.
            if (NewTarget != PreviousMovingTarget)
            {
                RecentMoves.Clear();       //中断之前的记录
                RecentPosOrients.Clear();  //中断之前的记录
                MovingTarget = NewTarget;
                PreviousMovingTarget = MovingTarget;
            }            
        }

        public void SetMovingArm(TeleRobotArmClass NewArmClass)
        {
            // Works like SetMovingTarget, but for the arm. MovingArm is then the arm that
            // GenSmartMove clones and uses for path generation.
            if (NewArmClass != PreviousMovingArm)
            {
                RecentMoves.Clear();
                RecentPosOrients.Clear();
                MovingArm = NewArmClass;
                PreviousMovingArm = MovingArm;
            }
        }

        //在Index处加入一个控制
        public void AddMove(TeleRobotMove Move, int Index)
        {
            // Index must point at an existing entry, so on an empty list this overload adds
            // nothing. To append, use the overload without an index.
            if (Index > RecentMoves.Count - 1)
                return;
            
        //插入控制并且删除一个较早的控制，同时更新时间
            TeleRobotMove tmpMove = RecentMoves[Index];

            // The inserted move is stamped with the current time even though it sits before older
            // entries. CheckSmartMove's time test then sees that stamp wherever the move ends up.
            Move.MoveDateTime = DateTime.Now;     //加入的控制作为最新的控制
            RecentMoves[Index] = Move;

            // This shifts each later entry one place right. Example: inserting M at 1 into [A,B,C]
            // gives [A,M,B] with C carried in tmpMove, and the Add below makes [A,M,B,C].
            for (int i = Index + 1; i < RecentMoves.Count; i++)
            {
                TeleRobotMove tmpMove2 = RecentMoves[i];
                RecentMoves[i] = tmpMove;
                tmpMove = tmpMove2;
            }

            RecentMoves.Add(tmpMove);

            // At most one entry is removed, because each call grows the list by exactly one.
            if (RecentMoves.Count > MoveSetNum)
                RecentMoves.RemoveAt(0);
        }

        //加入一个控制
        public void AddMove(TeleRobotMove Move)
        {            
            // Each appended move becomes the newest entry, so times in the list rise from front to
            // back when only this overload is used.
            Move.MoveDateTime = DateTime.Now;     //加入的控制作为最新的控制

            RecentMoves.Add(Move);

            if (RecentMoves.Count > MoveSetNum)
                 RecentMoves.RemoveAt(0);
        }
        
        
        //检查最近的控制是否构成一个智能控制
        public bool CheckSmartMove()
        {
            //检查数量是否足够
            if (RecentMoves.Count < 6)
                return false;

            //检查名称是否一致
            if (string.IsNullOrEmpty(RecentMoves[RecentMoves.Count - 1].ControlName) ||
                RecentMoves[RecentMoves.Count - 1].ControlName != RecentMoves[RecentMoves.Count - 3].ControlName ||
                RecentMoves[RecentMoves.Count - 3].ControlName != RecentMoves[RecentMoves.Count - 5].ControlName)
                return false;

            //检查时间差是否足够小
            if ((RecentMoves[RecentMoves.Count - 1].MoveDateTime - RecentMoves[RecentMoves.Count - 5].MoveDateTime).TotalSeconds > 1)
                return false;

            // With six entries, the entries at positions 5, 3 and 1 must share a non-empty
            // ControlName, and those at 5 and 1 must lie within one second. The entries at 4 and 2
            // are not examined.
            return true;
        }


        /// <summary>
        /// Builds a phantom copy of Target whose raw path runs from the second-to-last reached pose
        /// to one extrapolated point. It returns false only when fewer than two moves are recorded.
        /// It relies on MovingTarget being set and, for arm targets, on MovingArm being set.
        /// </summary>
        public bool GenSmartMove(TeleRobotTarget Target, ref TeleRobotTarget AvatorTarget)
        {
            if (RecentMoves.Count < 2)
                return false;
            
            // The phantom is a new object, so changing its name, flags and path leaves Target
            // untouched.
            AvatorTarget = new TeleRobotTarget(Target);
            AvatorTarget.TargetObjectName = "Avator_" + Target.TargetObjectName + "_SmartMoving";
            // The phantom moves at the smart-move speed, which ProcessSmartMove put on MovingTarget.
            AvatorTarget.MovingPath.MovingSpeed = MovingTarget.MovingPath.MovingSpeed;

            // Replacing RawPathPoints with a fresh list means the phantom's path holds only the
            // points added below.
            AvatorTarget.IfAvator = true;
            AvatorTarget.MovingPath.AutoPath.RawPathPoints = new TeleRobotPosOrientClassList();

        //用当前最后一个控制周期的起点生成第一个目标点
            AvatorTarget.MovingPath.AutoPath.RawPathPoints.Points.Add(RecentMoves[RecentMoves.Count - 2].PointToReach);

        //检查最后一个控制周期的类型
            if (RecentMoves[RecentMoves.Count - 1].ControlMethod == control_method.DIRECT_CTRL_DIS ||
                RecentMoves[RecentMoves.Count - 1].ControlMethod == control_method.END_CTRL_DIS)
            {
            //如果是直线控制类型则继续直线控制 

            //计算直线方式2的向量
                Line3D l = null;
                Point3D BasePoint = null;
                Point3D LastPoint = null;
                // The direction of the line comes from the last two reached positions. For
                // example, points (0,0,0) and (1,0,0) give a line along +X.
                BasePoint = new Point3D(RecentMoves[RecentMoves.Count - 2].PointToReach.Pos_X,
                                        RecentMoves[RecentMoves.Count - 2].PointToReach.Pos_Y,
                                        RecentMoves[RecentMoves.Count - 2].PointToReach.Pos_Z);
                LastPoint = new Point3D(RecentMoves[RecentMoves.Count - 1].PointToReach.Pos_X,
                                        RecentMoves[RecentMoves.Count - 1].PointToReach.Pos_Y,
                                        RecentMoves[RecentMoves.Count - 1].PointToReach.Pos_Z);
                l = new Line3D(BasePoint, LastPoint);

            //生成一个直线方式2的目标点
                TeleRobotPosOrientClass NextPoint = new TeleRobotPosOrientClass(l.GetPoint(MaxMoveDis));

                // The orientation (and a camera's field of view) of the latest reached pose is held
                // for the whole extrapolated segment.
                NextPoint.FieldOfView = RecentMoves[RecentMoves.Count - 1].PointToReach.FieldOfView;
                NextPoint.Orient_Rz = RecentMoves[RecentMoves.Count - 1].PointToReach.Orient_Rz;
                NextPoint.Orient_Ry = RecentMoves[RecentMoves.Count - 1].PointToReach.Orient_Ry;
                NextPoint.Orient_Rx = RecentMoves[RecentMoves.Count - 1].PointToReach.Orient_Rx;

                // For arms, the joint solution starts from the joint angles of the second-to-last
                // pose. This gives CalJointAngles a starting configuration next to where the path
                // begins.
                if (AvatorTarget.TargetObjectType == object_type.ARM)
                {
                    // Cloning MovingArm keeps the solver's changes off the shared arm object.
                    TeleRobotArmClass NewArm = new TeleRobotArmClass(MovingArm);
                    NewArm.CopyAngles(RecentMoves[RecentMoves.Count - 2].PointToReach.Arm);
                    NewArm.CalJointAngles(NextPoint, AvatorTarget.IfWithOperator,TeleRobotSettings.IfUseArmCal);
                    // Only the solved joint set is taken from the clone. The rest of the clone is
                    // discarded.
                    NextPoint.Arm = NewArm.Arm;
                }

                AvatorTarget.MovingPath.AutoPath.RawPathPoints.Points.Add(NextPoint);

            //生成关节点用于插值
                if (AvatorTarget.TargetObjectType == object_type.ARM)
                    AvatorTarget.MovingPath.GeneratePathNodesFromPathPointsForArm(MovingArm);
                else 
                    AvatorTarget.MovingPath.GeneratePathNodesFromPathPointsForOther();
            }
            else if (RecentMoves[RecentMoves.Count - 1].ControlMethod == control_method.DIRECT_CTRL_ANGLE)
            {
            //如果是对单个关节的控制则控制量增加
                TeleRobotPosOrientClass NewPoint = new TeleRobotPosOrientClass(RecentMoves[RecentMoves.Count - 2].PointToReach);
                
            //增加单个关节的增量
                if (RecentMoves[RecentMoves.Count - 1].StepMoveDelta[0] > 0)
                    NewPoint.Arm.Angle_1 += MaxMoveAngle;
                if (RecentMoves[RecentMoves.Count - 1].StepMoveDelta[0] < 0)
                    NewPoint.Arm.Angle_1 -= MaxMoveAngle;

                if (RecentMoves[RecentMoves.Count - 1].StepMoveDelta[1] > 0)
                    NewPoint.Arm.Angle_2 += MaxMoveAngle;
                if (RecentMoves[RecentMoves.Count - 1].StepMoveDelta[1] < 0)
                    NewPoint.Arm.Angle_2 -= MaxMoveAngle;

                if (RecentMoves[RecentMoves.Count - 1].StepMoveDelta[2] > 0)
                    NewPoint.Arm.Angle_3 += MaxMoveAngle;
                if (RecentMoves[RecentMoves.Count - 1].StepMoveDelta[2] < 0)
                    NewPoint.Arm.Angle_3 -= MaxMoveAngle;

                if (RecentMoves[RecentMoves.Count - 1].StepMoveDelta[3] > 0)
                    NewPoint.Arm.Angle_4 += MaxMoveAngle;
                if (RecentMoves[RecentMoves.Count - 1].StepMoveDelta[3] < 0)
                    NewPoint.Arm.Angle_4 -= MaxMoveAngle;

                if (RecentMoves[RecentMoves.Count - 1].StepMoveDelta[4] > 0)
                    NewPoint.Arm.Angle_5 += MaxMoveAngle;
                if (RecentMoves[RecentMoves.Count - 1].StepMoveDelta[4] < 0)
                    NewPoint.Arm.Angle_5 -= MaxMoveAngle;

                if (RecentMoves[RecentMoves.Count - 1].StepMoveDelta[5] > 0)
                    NewPoint.Arm.Angle_6 += MaxMoveAngle;
                if (RecentMoves[RecentMoves.Count - 1].StepMoveDelta[5] < 0)
                    NewPoint.Arm.Angle_6 -= MaxMoveAngle;

                if (RecentMoves[RecentMoves.Count - 1].StepMoveDelta[6] > 0)
                    NewPoint.Arm.Angle_7 += MaxMoveAngle;
                if (RecentMoves[RecentMoves.Count - 1].StepMoveDelta[6] < 0)
                    NewPoint.Arm.Angle_7 -= MaxMoveAngle;

                if (RecentMoves[RecentMoves.Count - 1].StepMoveDelta[7] > 0)
                    NewPoint.Arm.TH_Pitch += MaxMoveAngle;
                if (RecentMoves[RecentMoves.Count - 1].StepMoveDelta[7] < 0)
                    NewPoint.Arm.TH_Pitch -= MaxMoveAngle;

                if (RecentMoves[RecentMoves.Count - 1].StepMoveDelta[8] > 0)
                    NewPoint.Arm.TH_Yaw += MaxMoveAngle;
                if (RecentMoves[RecentMoves.Count - 1].StepMoveDelta[8] < 0)
                    NewPoint.Arm.TH_Yaw -= MaxMoveAngle;

                AvatorTarget.MovingPath.AutoPath.RawPathPoints.Points.Add(NewPoint);

            //生成关节点用于插值
                bool OldIfInterp = AvatorTarget.MovingPath.IfInterp;
                // IfInterp is switched off only while the path nodes are generated. The value
                // copied from Target is put back afterwards, so the phantom keeps the setting it
                // came with.
                AvatorTarget.MovingPath.IfInterp = false;

                if (AvatorTarget.TargetObjectType == object_type.ARM)
                    AvatorTarget.MovingPath.GeneratePathNodesFromPathPointsForArm(MovingArm);
                else
                    AvatorTarget.MovingPath.GeneratePathNodesFromPathPointsForOther();

                AvatorTarget.MovingPath.IfInterp = OldIfInterp;
            }
            else
            {
            //如果遥操作终端移动过
                float[] EndDelta = new float[6];
                // Each end component becomes plus or minus MaxMoveAngle according to the sign of
                // its last delta, or stays 0 when that delta is 0. Example: deltas (3,0,-1,0,0,0)
                // become (20,0,-20,0,0,0).
                if (RecentMoves[RecentMoves.Count - 1].EndMoveDelta[0] > 0)
                    EndDelta[0] = MaxMoveAngle;
                if (RecentMoves[RecentMoves.Count - 1].EndMoveDelta[0] < 0)
                    EndDelta[0] = -MaxMoveAngle;
                if (RecentMoves[RecentMoves.Count - 1].EndMoveDelta[1] > 0)
                    EndDelta[1] = MaxMoveAngle;
                if (RecentMoves[RecentMoves.Count - 1].EndMoveDelta[1] < 0)
                    EndDelta[1] = -MaxMoveAngle;
                if (RecentMoves[RecentMoves.Count - 1].EndMoveDelta[2] > 0)
                    EndDelta[2] = MaxMoveAngle;
                if (RecentMoves[RecentMoves.Count - 1].EndMoveDelta[2] < 0)
                    EndDelta[2] = -MaxMoveAngle;
                if (RecentMoves[RecentMoves.Count - 1].EndMoveDelta[3] > 0)
                    EndDelta[3] = MaxMoveAngle;
                if (RecentMoves[RecentMoves.Count - 1].EndMoveDelta[3] < 0)
                    EndDelta[3] = -MaxMoveAngle;
                if (RecentMoves[RecentMoves.Count - 1].EndMoveDelta[4] > 0)
                    EndDelta[4] = MaxMoveAngle;
                if (RecentMoves[RecentMoves.Count - 1].EndMoveDelta[4] < 0)
                    EndDelta[4] = -MaxMoveAngle;
                if (RecentMoves[RecentMoves.Count - 1].EndMoveDelta[5] > 0)
                    EndDelta[5] = MaxMoveAngle;
                if (RecentMoves[RecentMoves.Count - 1].EndMoveDelta[5] < 0)
                    EndDelta[5] = -MaxMoveAngle;
            
            //计算新的点并生成目标位姿对象
                TeleRobotArmClass CurArm = new TeleRobotArmClass(MovingArm);
                // The end step is applied to the second-to-last reached pose using a clone of
                // MovingArm, so the shared arm is not changed.
                TeleRobotPosOrientClass NewPoint = CurArm.CalEndMove(RecentMoves[RecentMoves.Count - 2].PointToReach, AvatorTarget.IfWithOperator, 
                                                                     EndDelta[0], EndDelta[1], EndDelta[2], EndDelta[3], EndDelta[4], EndDelta[5]);

                AvatorTarget.MovingPath.AutoPath.RawPathPoints.Points.Add(NewPoint);

            //生成关节点用于插值
                bool OldIfInterp = AvatorTarget.MovingPath.IfInterp;
                // This uses the same save-and-restore of IfInterp as the joint-angle branch, so
                // only this node generation runs with it off.
                AvatorTarget.MovingPath.IfInterp = false;

                if (AvatorTarget.TargetObjectType == object_type.ARM)
                    AvatorTarget.MovingPath.GeneratePathNodesFromPathPointsForArm(MovingArm);
                else
                    AvatorTarget.MovingPath.GeneratePathNodesFromPathPointsForOther();

                AvatorTarget.MovingPath.IfInterp = OldIfInterp;
            }


            // Every branch ends here. Once two or more moves are recorded, the result is true
            // whichever control method the last move used.
            return true;
        }
    }
}
