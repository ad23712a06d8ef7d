/*
 * Holds one target's state: its pose in TargetData plus path, stop, position-adjust and monitoring
 * flags. The constructor seeds path speeds and drift parameters from TeleRobotSettings.
 * GuidedDrift is the per-call drift step: it measures distances to DriftStartPos and
 * DriftInterestPos and picks between heading to one of them and random wandering. It has CalDelta
 * or CalDeltaRandom fill the Delta step vector, then applies it through ChangeTargetDataByDelta,
 * which ends with JustifyData wrapping angles and clamping field of view. GenMoveForArm and
 * GenMoveForOther build two-point interpolated moves on MovingPath and then restore its raw
 * points.
 */
using System;
using System.Collections.Generic;

namespace FenreNo
{
    public class TeleRobotTarget
    {
        /// <summary>
        /// ARM and CAMERA are the values that change how the drift methods and JustifyData treat
        /// the pose; any other type is handled as a plain position and orientation.
        /// </summary>
        public object_type TargetObjectType = object_type.UNKNOWN;
        public string TargetObjectTypeName;
        public string TargetObjectName;
        public int TargetObjectIndex;

        public bool IfAvator = false;

        public TeleRobotTarget AttachedTo;
        public TeleRobotPosOrientClass AttachedPos = null;

        public bool IfOnBigArm = false;
        public bool IfOnSmallArm = false;

        /// <summary>
        /// The constructor gives it a fresh Data pose, and every drift method reads and changes
        /// that object in place.
        /// </summary>
        public TeleRobotTargetData TargetData = new TeleRobotTargetData();

        public bool IfInited = false;
        public bool IfToInitTargetV = true;
        public bool IfWithOperator;

        public bool IfDataUpdated = false;
        public bool IfUpdateRequired = false;
        public string UpdateDomain = "";
        public string UpdateClientName = "";

        public bool IfToSetViewWindow = false;
        public string ViewWindowName = "";

        /// <summary>
        /// Starts at -1, which is not a valid list index.
        /// </summary>
        public int SelectedPathPointIndex = -1;

        public bool IfToRelocate = false;
        public bool IfDirectRelocate = false;

        public double Closeness;

        public TeleRobotPosOrientClass PreviousPos;

        public bool IfLocked = false;

        public List<TeleRobotAttachment> Attachments = new List<TeleRobotAttachment>();

        public bool IfPathToStart = false;

        public bool IfPathStarted = false;
        public bool IfPathRunning = false;

        public TeleRobotPath MovingPath = new TeleRobotPath();

        public bool IfSmartMoving = false;

        /// <summary>
        /// The constructor fills slots 0 to 7 from the StepMoveDelta settings; slot 8 stays 0.
        /// </summary>
        public float[] Speed = new float[9];
        public bool[] IfContMove = new bool[9];

        public bool IfAnimating = false;

        public bool IfByAngle = false;
        public bool IfMoving = false;
        public bool IfEmergencyStop = false;
        public bool IfToStop = false;
        public string StopReason = "";
        public System.Threading.Thread PathMoveThread = null;

        public bool IfStopAt = false;
        public TeleRobotPosOrientClass StopAtPos = null;

        public bool IfStopByX = false;
        public bool IfStopByY = false;
        public bool IfStopByZ = false;

        public bool CollisionUncounted = true; // 仅在append碰撞状态的本次减速过程记一次碰撞次数
        public bool IfPosAdjust;                // 如果是，则进行所谓的位姿调整，此时为真：IfContMove=true, IfEmergencyStop=false, IfSmartMove=false, IfPath=false; otherStatus must be true
        public TeleRobotPosOrientClass StartPosOrient;          // 期待的起始位姿
        public TeleRobotPosOrientClass DestPosOrient;           // 期待的终点位姿
        public DateTime PosAdjustStartTime;
        public DateTime PosAdjustEndTime;
        public double PosAdjustSpentTime;                     // 位姿调整需要的时间
        public int PosAdjustCollisionCount;                   // 位姿调整过程中碰撞次数
        public int PosAdjustValidControlCount;                // 位姿调整过程中有效控制（非急停状态下的）次数
        public int PosAdjustOtherCount;                       // 位姿调整过程中其他控制（急停状态下的，包括轨迹运行、操作员控制【多视角主视角切换等】）次数
        public string PosAdjustCollisionMinDisStr = "";            // 位姿调整过程中，与作业臂的最小安全距离，已作格式化形成字符串
        public string PosAdjustCollisionMinDisHTYStr = "";         // 位姿调整过程中，与航天员的最小安全距离，已作格式化形成字符串
        public double PosAdjustTotalDis;                      // 位姿调整过程中总移动距离

        // 图形化界面上保存的字符串的控件的Name
        public string PosAdjustValidControlNames = "";
        public string PosAdjustValidOperationStr = "";     // 其中为有效按钮（按钮名称）操作的字符串
        public string PosAdjustOperationStr = "";          // 完全的按钮操作字符串


        public bool IfAutoCompleted;                     // 如果是，则自动调整达到了可以认定为“相同”的程度
        public bool IfConfirmCompleted;                  // 如果是，则确认链路是一致的
        public bool IfCancelled;                         // 如果是，表示实验人员未能在规定时间内完成一致性调整，或遍历15个路径后都不能完成一致性调整，或人为退出本次调整环节
        public TeleRobotPosAdjustTrial PosAdjustTrial;                 // 当前位姿调整的计时
        public bool IfTimeOut = false;                       // 是否超过时间，该设定主要针对位姿偏移目标运动过程，在预设时间内主视窗位姿不与目标吻合则报告监视失败


        // 目标运动监视环节的关键属性
        // 为TransDelayClass可以直接使用这些属性
        public bool IfMonitoring;                        // 监视是否进行，为真时IfPosAdjust为假，输入端设备均受抑制，TeleRobotTarget拉出MonitoringThread，TransDelayClass拉出DelayMonitoringThread
        public bool IfMonitoringByX, IfMonitoringByY, IfMonitoringByZ;  // 触发X，Y和/或Z分离监视
        public TeleRobotPosOrientClass MonitoringStartPosOrient;        // 监视开始时的主视窗位姿，默认为偏离目标位姿，当目标位姿变化后，MonitoringStartPosOrient也相应更新
        public TeleRobotPosOrientClass MonitoringEndPosOrient;          // 监视结束时的主视窗位姿
        public DateTime MonitoringStartTime;                           // 监视开始时间，默认为Target偏离Drift启动开始的时间，但当目标位姿变化后，计时重新开始
        public DateTime MonitoringEndTime;                             // 监视结束时间
        public double MonitoringSpentTime;                            // 监视持续时间
        public DateTime MonitoringFirstValidReportTime;
        public DateTime MonitoringLastValidReportTime;
        public bool IfMonitoringValidStarted;
        public int MonitoringValidControlCount;                       // 监视过程中有效控制（非急停状态下的）次数
        public int MonitoringOtherCount;                              // 监视过程中其他控制（急停状态下的，包括轨迹运行、操作员控制【多视角主视角切换等】）次数
        public int MonitoringCollisionCount;                             // 与Target的碰撞次数
        public int MonitoringRiskReportCountWithAlarm;                           // 监视过程中风险报告的次数（有告警音）
        public int MonitoringRiskReportCountWithoutAlarm;                        // 监视过程中风险报告的次数（无告警音）
        public string MonitoringValidControlNames = "button_ReportArmRisk;button_ReportHTYRisk;button_ReportDisable;button_DriftReturn;button_HTYStop;button_HTYGo;button_ArmStop;button_ArmGo";     // 图形化界面上保存的字符串的控件的Name
        public string MonitoringValidOperationStr = "";           // 监视过程中有效控制（非急停状态下的）形成的字符串
        public string MonitoringOperationStr = "";                // 监视过程中全部控制形成的字符串
        public string MonitoringCollisionMinDisStr = "";                  // 监视过程中，与作业臂的最小安全距离，已作格式化形成字符串
        public string MonitoringCollisionMinDisHTYStr = "";               // 监视过程中，与航天员的最小安全距离，已作格式化形成字符串


        // 目标运动的属性
        public bool IfDrifting;                          // 如果是，则目标位姿数据每0.1秒随机的偏移前一时刻的值，形成测试端目标运动
        public TeleRobotPosOrientClass DriftStartPos;           // 预期的目标运动的起始位姿
        public TeleRobotPosOrientClass DriftInterestPos;        // 预期的目标运动到达的位姿
        public int DriftingInterval;                            // 目标运动的时间间隔
        public float error = 2;                                // 判断是否是到达DriftStartPos的精度，单位mm
        public float MaxDis;                                    // 最大偏移值，即转向的触发值
        public float MaxFrequencyToGo;                          // 最大频率值，在ToStart为假的情况下，每次位姿变化时随机触发转向的概率
        public float TimeToGo;                                  // ToStart为假的情况下，最短转向时间
        public float AngleRatio;                                // 角度变化步长变化比例
        public float DisRatio;                                  // 位移变化步长变化比例
        public float ChangeFrequency;                           // 不需要转向时，每次位姿变化时，随机位移的概率
        public bool IfToInterest = false;                       // 最短转向时间到之后，如何确定转向目标。为真则是DriftInterestPos
        public bool IfToStart = true;                           // 最短转向时间到之后，如何确定转向目标。为真则是DriftStartPos，为真则IfToInterest为假
        public double DisStart;                                 // 当前状态到达DriftStartPos的距离
        public double DisInterest;                              // 当前状态到达DriftInterestPos的距离

        // 是否启用随机的Drift运动，通过改变主视角传感器的状态实现，不区分关节和基座坐标系
        public bool[] DriftingFreedom = new bool[9] { true, true, true, true, true, true, true, true, true };

        public bool IfRandomDrift = false;                      // IfDrifting，且DriftStartPos和DriftInterestPos都为空时，IfRandomDrift为真；DriftStartPos和DriftInterestPos至少一个非空，但与TargetData.Data差别较大时IfRandomDrift为假；DriftStartPos和DriftInterestPos至少一个非空，但与TargetData.Data差别较小时或DriftStartPos和DriftInterestPos都为空时IfRandomDrift为真
        /// <summary>
        /// False until CalDeltaRandom has drawn a first random Delta. GuidedDrift sets it back to
        /// false each time it enters random mode, so that entry always draws fresh values.
        /// </summary>
        private bool IfRandomDriftInited = false;
        /// <summary>
        /// Slot meaning depends on the mode. For an arm moved by angle, 0–6 are joints 1–7, 7 is
        /// head pitch and 8 is head yaw. Otherwise 0–2 are X, Y, Z and 3–5 are Rz, Ry, Rx, with 6
        /// as field of view for a camera, or 6 as head pitch and 7 as head yaw for an arm.
        /// </summary>
        public float[] Delta = new float[9];                    // 当前5个主视角传感器针对测试端6个传感器的改变量

        private int Times = 0;                                  // 用于与8秒计时对应的0.1秒方块计数

        private Random rd = new Random();
        /// <summary>
        /// Copies path and drift parameters from TeleRobotSettings once, so later changes to those
        /// settings do not reach an existing target.
        /// </summary>
        public TeleRobotTarget()
        {
            MovingPath.MovingSpeed = TeleRobotSettings.MovingSpeed;
            MovingPath.StepLength = TeleRobotSettings.StepLength;
            MovingPath.SegmentLength = TeleRobotSettings.SegmentLength;
            Closeness = TeleRobotSettings.Closeness;
            Speed[0] = TeleRobotSettings.StepMoveDelta1;
            Speed[1] = TeleRobotSettings.StepMoveDelta2;
            Speed[2] = TeleRobotSettings.StepMoveDelta3;
            Speed[3] = TeleRobotSettings.StepMoveDelta4;
            Speed[4] = TeleRobotSettings.StepMoveDelta5;
            Speed[5] = TeleRobotSettings.StepMoveDelta6;
            Speed[6] = TeleRobotSettings.StepMoveDelta7;
            Speed[7] = TeleRobotSettings.StepMoveDelta8;

            DriftingInterval = TeleRobotSettings.SendingInterval;
            MaxDis = TeleRobotSettings.Drift_MaxDis;
            MaxFrequencyToGo = TeleRobotSettings.Drift_MaxFrequencyToGo;
            TimeToGo = TeleRobotSettings.Drift_TimeToGo;
            AngleRatio = TeleRobotSettings.Drift_AngleRatio;
            DisRatio = TeleRobotSettings.Drift_DisRatio;
            ChangeFrequency = TeleRobotSettings.Drift_ChangeFrequency;

            // Gives TargetData its own pose object before any method dereferences TargetData.Data.
            TargetData.Data = new TeleRobotPosOrientClass();
        }

        /// <summary>
        /// Copies only the identity fields, the object id and IfWithOperator; the pose, path and
        /// all flags come fresh from the parameterless constructor.
        /// </summary>
        public TeleRobotTarget(TeleRobotTarget RefTarget) : this()
        {
            TargetObjectType = RefTarget.TargetObjectType;
            TargetObjectIndex = RefTarget.TargetObjectIndex;
            TargetObjectTypeName = RefTarget.TargetObjectTypeName;
            TargetObjectName = RefTarget.TargetObjectName;
            TargetData.ObjectID = RefTarget.TargetData.ObjectID;
            IfWithOperator = RefTarget.IfWithOperator;
        }


        /// <summary>
        /// Wraps Rz, Ry and Rx into -180..180 by whole turns, e.g. 530 becomes 170 and -200 becomes
        /// 160; exactly 180 and -180 are left as they are.
        /// </summary>
        public void JustifyData()
        {
            while (TargetData.Data.Orient_Rz > 180)
                TargetData.Data.Orient_Rz -= 360;
            while (TargetData.Data.Orient_Rz < -180)
                TargetData.Data.Orient_Rz += 360;
            while (TargetData.Data.Orient_Ry > 180)
                TargetData.Data.Orient_Ry -= 360;
            while (TargetData.Data.Orient_Ry < -180)
                TargetData.Data.Orient_Ry += 360;
            while (TargetData.Data.Orient_Rx > 180)
                TargetData.Data.Orient_Rx -= 360;
            while (TargetData.Data.Orient_Rx < -180)
                TargetData.Data.Orient_Rx += 360;

            // Field of view is clamped rather than wrapped, e.g. 170 becomes 150 and 30 becomes
            // 40.
            if (TargetData.Data.FieldOfView > 150) TargetData.Data.FieldOfView = 150;
            if (TargetData.Data.FieldOfView < 40) TargetData.Data.FieldOfView = 40;

            // Arm joint and head angles are only brought into -360..360, so 725 becomes 5 but 300
            // and -300 stay as they are; other object types leave their arm data untouched.
            if (TargetObjectType == object_type.ARM)
            {
                while (TargetData.Data.Arm.Angle_1 > 360)
                    TargetData.Data.Arm.Angle_1 -= 360;
                while (TargetData.Data.Arm.Angle_1 < -360)
                    TargetData.Data.Arm.Angle_1 += 360;
                while (TargetData.Data.Arm.Angle_2 > 360)
                    TargetData.Data.Arm.Angle_2 -= 360;
                while (TargetData.Data.Arm.Angle_2 < -360)
                    TargetData.Data.Arm.Angle_2 += 360;
                while (TargetData.Data.Arm.Angle_3 > 360)
                    TargetData.Data.Arm.Angle_3 -= 360;
                while (TargetData.Data.Arm.Angle_3 < -360)
                    TargetData.Data.Arm.Angle_3 += 360;
                while (TargetData.Data.Arm.Angle_4 > 360)
                    TargetData.Data.Arm.Angle_4 -= 360;
                while (TargetData.Data.Arm.Angle_4 < -360)
                    TargetData.Data.Arm.Angle_4 += 360;
                while (TargetData.Data.Arm.Angle_5 > 360)
                    TargetData.Data.Arm.Angle_5 -= 360;
                while (TargetData.Data.Arm.Angle_5 < -360)
                    TargetData.Data.Arm.Angle_5 += 360;
                while (TargetData.Data.Arm.Angle_6 > 360)
                    TargetData.Data.Arm.Angle_6 -= 360;
                while (TargetData.Data.Arm.Angle_6 < -360)
                    TargetData.Data.Arm.Angle_6 += 360;
                while (TargetData.Data.Arm.Angle_7 > 360)
                    TargetData.Data.Arm.Angle_7 -= 360;
                while (TargetData.Data.Arm.Angle_7 < -360)
                    TargetData.Data.Arm.Angle_7 += 360;

                while (TargetData.Data.Arm.TH_Pitch > 360)
                    TargetData.Data.Arm.TH_Pitch -= 360;
                while (TargetData.Data.Arm.TH_Pitch < -360)
                    TargetData.Data.Arm.TH_Pitch += 360;
                while (TargetData.Data.Arm.TH_Yaw > 360)
                    TargetData.Data.Arm.TH_Yaw -= 360;
                while (TargetData.Data.Arm.TH_Yaw < -360)
                    TargetData.Data.Arm.TH_Yaw += 360;
            }
        }

        /// <summary>
        /// Builds a straight, interpolated move for an arm. The interpolation switch and the raw path are
        /// saved first and restored afterwards, so only the generated nodes change.
        /// </summary>
        public bool GenMoveForArm(TeleRobotArmClass arm, TeleRobotPosOrientClass StartPos, TeleRobotPosOrientClass EndPos)
        {
            // Non-arm targets return false at once, and MovingPath is left as it was.
            if (TargetObjectType != object_type.ARM)
                return false;

            bool I = MovingPath.IfInterp;
            TeleRobotPosOrientClassList OriginalPath = MovingPath.AutoPath.RawPathPoints;

            MovingPath.AutoPath.RawPathPoints = new TeleRobotPosOrientClassList();
            // Copies are stored, as in GenMoveForOther, so the path keeps its ends when the
            // target's own pose changes.
            MovingPath.AutoPath.RawPathPoints.Points.Add(new TeleRobotPosOrientClass(StartPos));
            MovingPath.AutoPath.RawPathPoints.Points.Add(new TeleRobotPosOrientClass(EndPos));


            MovingPath.IfInterp = true;
            MovingPath.GeneratePathNodesFromPathPointsForArm(arm);
            MovingPath.IfInterp = I;
            MovingPath.AutoPath.RawPathPoints = OriginalPath;

            return true;
        }

        /// <summary>
        /// Counterpart of GenMoveForArm for every type except arms, which return false at once. The
        /// nodes are generated from copies of the two poses with interpolation switched on, then
        /// IfInterp and the original raw point list are put back.
        /// </summary>
        public bool GenMoveForOther(TeleRobotPosOrientClass StartPos, TeleRobotPosOrientClass EndPos)
        {
            if (TargetObjectType == object_type.ARM)
                return false;

            bool I = MovingPath.IfInterp;
            TeleRobotPosOrientClassList OriginalPath = MovingPath.AutoPath.RawPathPoints;

            MovingPath.AutoPath.RawPathPoints = new TeleRobotPosOrientClassList();
            MovingPath.AutoPath.RawPathPoints.Points.Add(new TeleRobotPosOrientClass(StartPos));
            MovingPath.AutoPath.RawPathPoints.Points.Add(new TeleRobotPosOrientClass(EndPos));

            MovingPath.IfInterp = true;
            MovingPath.GeneratePathNodesFromPathPointsForOther();
            MovingPath.IfInterp = I;
            MovingPath.AutoPath.RawPathPoints = OriginalPath;

            return true;
        }

        /// <summary>
        /// Runs one drift step; CalDelta sizes its steps as if this runs once every
        /// DriftingInterval milliseconds. The modes it switches between are heading to
        /// DriftStartPos (IfToStart), heading to DriftInterestPos (IfToInterest) and random
        /// wandering (IfRandomDrift), and Delta is recomputed only at these switches.
        /// </summary>
        public void GuidedDrift()
        {
            // The number of calls allowed between forced turns, e.g. MaxFrequencyToGo 0.25 gives
            // 4.
            int times = (int)(1 / MaxFrequencyToGo);

            // Distances are refreshed only for poses that are set; for a missing pose the field
            // keeps its last value, which is 0 until first measured.
            if (TargetObjectType == object_type.ARM && IfByAngle)
            {
                if (DriftStartPos != null)
                    DisStart = DriftStartPos.CalDistanceByAngleWeights(TargetData.Data);
                if (DriftInterestPos != null)
                    DisInterest = DriftInterestPos.CalDistanceByAngleWeights(TargetData.Data);
            }
            else
            {
                if (DriftStartPos != null)
                    DisStart = DriftStartPos.CalDistance6(TargetData.Data);
                if (DriftInterestPos != null)
                    DisInterest = DriftInterestPos.CalDistance6(TargetData.Data);
            }

            // Random wandering that has gone more than MaxDis from the start pose turns back
            // toward it, e.g. MaxDis 100 with DisStart 120.
            if (IfRandomDrift && DriftStartPos != null && DisStart > MaxDis)
            {
                IfToStart = true;
                IfRandomDrift = false;
                CalDelta(DriftStartPos);
            }

            // Coming within error (2 by default) of the start ends the return leg. With no
            // DriftStartPos, DisStart stays 0, so the initial IfToStart of true is cleared on the
            // first call.
            if (IfToStart == true && DisStart < error)
            {
                IfToStart = false;
            }
            // Reaching the interest pose sends the target back toward the start pose.
            if (IfToInterest == true && DisInterest < error)
            {
                IfToStart = true;
                CalDelta(DriftStartPos);
                IfRandomDrift = false;
                IfToInterest = false;
            }

            // Counts calls since the last forced turn; it is reset to 0 below when a turn is
            // taken.
            Times++;
            double rdNum = rd.Next(1000) / 1000.0;
            {
                if (IfToStart == false && IfToInterest == false)
                {
                    // While neither leg is active, a turn is taken when a draw from 0 to 0.999 in
                    // steps of 0.001 falls below MaxFrequencyToGo, or when Times has reached
                    // times.
                    if (rdNum < MaxFrequencyToGo || Times >= times)
                    {
                        // The farther of the two poses is chosen, e.g. DisStart 50 and DisInterest
                        // 30 heads to the start; the interest pose is taken only otherwise, and
                        // only if it is set.
                        if (DriftStartPos != null && DisStart >= DisInterest)
                        {
                            IfToStart = true;
                            CalDelta(DriftStartPos);
                            IfRandomDrift = false;
                        }
                        else if (DriftInterestPos != null)
                        {
                            IfToInterest = true;
                            CalDelta(DriftInterestPos);
                            IfRandomDrift = false;
                        }

                        // The counter restarts even when neither pose is set and no turn happens.
                        Times = 0;
                    }
                }

            }

            // && binds tighter than ||, so random mode starts when both poses are missing or when
            // neither leg is active. While IfRandomDrift stays true this block is skipped, so
            // Delta keeps its random values from call to call until a turn changes it.
            if (IfRandomDrift == false)
            {
                if (DriftStartPos == null && DriftInterestPos == null || IfToStart == false && IfToInterest == false)
                {
                    IfRandomDrift = true;
                    IfRandomDriftInited = false;
                    CalDeltaRandom();
                }
            }

            // IfDataUpdated is only set here and is never cleared in this class.
            ChangeTargetDataByDelta();
            IfDataUpdated = true;
            return;
        }

        /// <summary>
        /// Forces a return leg toward DriftStartPos from the current pose; DriftStartPos must be
        /// set, since CalDelta reads its fields.
        /// </summary>
        public void SetReturn()
        {
            IfToStart = true;
            IfRandomDrift = false;
            CalDelta(DriftStartPos);
        }

        /// <summary>
        /// Adds Delta only on the enabled DriftingFreedom slots, using the slot mapping described
        /// at Delta, and then normalises the result.
        /// </summary>
        private void ChangeTargetDataByDelta()
        {
            if (TargetObjectType == object_type.ARM && IfByAngle)
            {
                if (DriftingFreedom[0])
                    TargetData.Data.Arm.Angle_1 += Delta[0];
                if (DriftingFreedom[1])
                    TargetData.Data.Arm.Angle_2 += Delta[1];
                if (DriftingFreedom[2])
                    TargetData.Data.Arm.Angle_3 += Delta[2];
                if (DriftingFreedom[3])
                    TargetData.Data.Arm.Angle_4 += Delta[3];
                if (DriftingFreedom[4])
                    TargetData.Data.Arm.Angle_5 += Delta[4];
                if (DriftingFreedom[5])
                    TargetData.Data.Arm.Angle_6 += Delta[5];
                if (DriftingFreedom[6])
                    TargetData.Data.Arm.Angle_7 += Delta[6];
                if (DriftingFreedom[7])
                    TargetData.Data.Arm.TH_Pitch += Delta[7];
                if (DriftingFreedom[8])
                    TargetData.Data.Arm.TH_Yaw += Delta[8];
            }
            else
            {
                if (DriftingFreedom[0])
                    TargetData.Data.Pos_X += Delta[0];
                if (DriftingFreedom[1])
                    TargetData.Data.Pos_Y += Delta[1];
                if (DriftingFreedom[2])
                    TargetData.Data.Pos_Z += Delta[2];
                if (DriftingFreedom[3])
                    TargetData.Data.Orient_Rz += Delta[3];
                if (DriftingFreedom[4])
                    TargetData.Data.Orient_Ry += Delta[4];
                if (DriftingFreedom[5])
                    TargetData.Data.Orient_Rx += Delta[5];
                // Slot 6 becomes field of view only for a camera.
                if (TargetObjectType == object_type.CAMERA && DriftingFreedom[6])
                    TargetData.Data.FieldOfView += Delta[6];

                // An arm moved by pose uses slots 6 and 7 for head pitch and yaw; slot 8 is not
                // applied in this mode.
                if ((TargetObjectType == object_type.ARM) && (IfByAngle == false))
                {
                    if (DriftingFreedom[6])
                        TargetData.Data.Arm.TH_Pitch += Delta[6];
                    if (DriftingFreedom[7])
                        TargetData.Data.Arm.TH_Yaw += Delta[7];
                }
            }

            JustifyData();

        }
        /// <summary>
        /// Sets Delta to a fixed fraction r of the gap from the current pose to Pos. With
        /// DriftingInterval 100 ms and TimeToGo 5 s, r = 100 / 5000 = 0.02. Because Delta stays
        /// fixed until the next switch, 50 calls cover the whole gap, which is 5 seconds at that
        /// interval.
        /// </summary>
        private void CalDelta(TeleRobotPosOrientClass Pos)
        {
            float r = DriftingInterval / (TimeToGo * 1000);

            if (TargetObjectType == object_type.ARM && IfByAngle)
            {
                Delta[0] = r * (Pos.Arm.Angle_1 - TargetData.Data.Arm.Angle_1);
                Delta[1] = r * (Pos.Arm.Angle_2 - TargetData.Data.Arm.Angle_2);
                Delta[2] = r * (Pos.Arm.Angle_3 - TargetData.Data.Arm.Angle_3);
                Delta[3] = r * (Pos.Arm.Angle_4 - TargetData.Data.Arm.Angle_4);
                Delta[4] = r * (Pos.Arm.Angle_5 - TargetData.Data.Arm.Angle_5);
                Delta[5] = r * (Pos.Arm.Angle_6 - TargetData.Data.Arm.Angle_6);
                Delta[6] = r * (Pos.Arm.Angle_7 - TargetData.Data.Arm.Angle_7);
                Delta[7] = r * (Pos.Arm.TH_Pitch - TargetData.Data.Arm.TH_Pitch);
                Delta[8] = r * (Pos.Arm.TH_Yaw - TargetData.Data.Arm.TH_Yaw);
            }
            else
            {
                Delta[0] = r * (Pos.Pos_X - TargetData.Data.Pos_X);
                Delta[1] = r * (Pos.Pos_Y - TargetData.Data.Pos_Y);
                Delta[2] = r * (Pos.Pos_Z - TargetData.Data.Pos_Z);
                Delta[3] = r * (Pos.Orient_Rz - TargetData.Data.Orient_Rz);
                Delta[4] = r * (Pos.Orient_Ry - TargetData.Data.Orient_Ry);
                Delta[5] = r * (Pos.Orient_Rx - TargetData.Data.Orient_Rx);

                // Slot 6 is written only for a camera or, below, for an arm; otherwise it keeps
                // its previous value.
                if (TargetObjectType == object_type.CAMERA)
                    Delta[6] = r * (Pos.FieldOfView - TargetData.Data.FieldOfView);

                if ((TargetObjectType == object_type.ARM) && (IfByAngle == false))
                {
                    Delta[6] = r * (Pos.Arm.TH_Pitch - TargetData.Data.Arm.TH_Pitch);
                    Delta[7] = r * (Pos.Arm.TH_Yaw - TargetData.Data.Arm.TH_Yaw);
                }

            }
        }

        /// <summary>
        /// Each drawn slot is an integer from -100 to 99 times a ratio, e.g. AngleRatio 0.01 gives
        /// steps between -1 and 0.99.
        /// </summary>
        private void CalDeltaRandom()
        {
            // After the first call a new Delta is drawn with probability ChangeFrequency.
            if (IfRandomDriftInited == true && (rd.Next(100) / 100.0) > ChangeFrequency)
            {
                return;
            }

            if (TargetObjectType == object_type.ARM && IfByAngle)
            {
                Delta[0] = (rd.Next(200) - 100) * AngleRatio;
                Delta[1] = (rd.Next(200) - 100) * AngleRatio;
                Delta[2] = (rd.Next(200) - 100) * AngleRatio;
                Delta[3] = (rd.Next(200) - 100) * AngleRatio;
                Delta[4] = (rd.Next(200) - 100) * AngleRatio;
                Delta[5] = (rd.Next(200) - 100) * AngleRatio;
                Delta[6] = (rd.Next(200) - 100) * AngleRatio;
                // Head pitch and yaw never drift randomly in angle mode.
                Delta[7] = 0;
                Delta[8] = 0;
            }
            else
            {
                Delta[0] = (rd.Next(200) - 100) * DisRatio;
                Delta[1] = (rd.Next(200) - 100) * DisRatio;
                Delta[2] = (rd.Next(200) - 100) * DisRatio;
                Delta[3] = (rd.Next(200) - 100) * AngleRatio;
                Delta[4] = (rd.Next(200) - 100) * AngleRatio;
                Delta[5] = (rd.Next(200) - 100) * AngleRatio;
                // Field of view and head angles never drift randomly in pose mode.
                Delta[6] = 0;
                Delta[7] = 0;
                Delta[8] = 0;
            }
            IfRandomDriftInited = true;
        }

    }

    /// <summary>
    /// The clock of one position-adjust trial: the time since TimerStartTime plus the time held
    /// before a pause, shown counting down from MinDuration seconds, or up with IfUpCountTimer.
    /// </summary>
    public class TeleRobotPosAdjustTrial
    {
        /// <summary>
        /// Set when the trial object is created, so the clock runs from construction unless the
        /// field is reassigned.
        /// </summary>
        public DateTime TimerStartTime = DateTime.Now;
        public TimeSpan TimerPauseDuration = TimeSpan.Zero;
        public bool IfUpCountTimer = false;
        public double MinDuration = 0;
    }
}
