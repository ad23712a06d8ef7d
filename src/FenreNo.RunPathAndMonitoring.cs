using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net.Sockets;
using System.Timers;
using System.Windows.Forms;
using System.Management;
using Microsoft.Win32;
using System.Threading;
using System.Speech.Synthesis;
using UniExpControls;
using UniExpCommon;
using UniExpTools;

namespace FenreNo
{
    public partial class FenreNo : Form
    {
        #region Working Thread
        /// <summary>
        /// Runs one target's path on a background thread. The argument must be a TeleRobotTarget.
        /// When the loop ends, the run flags are reset, and a finished avatar copies its pose back
        /// to the real target.
        /// </summary>
        public void RunPath(Object arg)
        {
            // Waits for any earlier run on this target to clear IfPathRunning. Without this wait,
            // the node lists swapped below would be replaced while that run is still reading them.
            TeleRobotTarget Target = (TeleRobotTarget)arg;
            while (Target.IfPathRunning) Thread.Sleep(100);
            // Moves the pending path into the running lists and gives the pending side fresh
            // lists. A new path can then be loaded while this one runs. If nothing is pending, the
            // previous running lists are replayed.
            if (Target.MovingPath.PathNodes.Points.Count != 0)
            {
                Target.MovingPath.RunningPathNodes = Target.MovingPath.PathNodes;
                Target.MovingPath.RunningNodeTimes = Target.MovingPath.NodeTimes;
                Target.MovingPath.RunningNodeDistances = Target.MovingPath.NodeDistances;
                Target.MovingPath.PathNodes = new TeleRobotPosOrientClassList();
                Target.MovingPath.NodeTimes = new List<double>();
                Target.MovingPath.NodeDistances = new List<double>();
            }
            // i is the start index, e is the last index and StepSize is the direction. Five nodes
            // run forward as 0→4 step +1, or in reverse as 4→0 step -1.
            int i, e, StepSize;
            if (Target.MovingPath.IfReverse)
            {
                // With an empty running list this sets i = -1 and e = 0. The end check then stops
                // the loop before any node is read.
                i = Target.MovingPath.RunningPathNodes.Points.Count - 1;
                e = 0; StepSize = -1;
            }
            else
            {
                i = 0;
                e = Target.MovingPath.RunningPathNodes.Points.Count - 1; StepSize = 1;
            }
            // ArmCopy is only created for arms. Every arm branch below relies on it being
            // non-null.
            TeleRobotArmClass ArmCopy = null;
            if (Target.TargetObjectType == object_type.ARM)
            {
                // Stamps the live arm's identity onto the target data. Nodes copied into it later
                // then still refer to this arm.
                Target.TargetData.Data.Arm.ArmID = Arms.ArmList[Target.TargetObjectIndex].Arm.ArmID;
                Target.TargetData.Data.Arm.idcode1 = Arms.ArmList[Target.TargetObjectIndex].Arm.idcode1;
                Target.TargetData.Data.Arm.idcode2 = Arms.ArmList[Target.TargetObjectIndex].Arm.idcode2;
                ArmCopy = new TeleRobotArmClass(Arms, Target.TargetObjectIndex);
            }
            // These flags are set last. Callers that wait on IfPathStarted, such as the relocation
            // wait below, only continue once the indices and ArmCopy are ready.
            Target.IfPathToStart = false;
            Target.IfPathStarted = true;
            Target.IfPathRunning = true;

            // The loop has no condition. It leaves only through the end-index check, a stop
            // request, or a reached stop point.
            for (int i1 = i; ; )
            {
                while (Target.IfEmergencyStop) Thread.Sleep(200);
                // Relocation searches ahead from the current node for the node nearest to where
                // the target actually is now.
                if (Target.IfToRelocate)
                {
                    TeleRobotPosOrientClass TargetPos_Copy = new TeleRobotPosOrientClass();
                    CommonFun.CopyPosOrient(TargetPos_Copy, Target.TargetData.Data);
                    double Distance = Const.inf;
                    int iTarget = -1;
                    // The search runs in the same direction as the path. It stops at the end
                    // index, on a stop request, or at the first node more than 5000 away.
                    for (int j = i1; ; j += StepSize)
                    {
                        if ((Target.MovingPath.IfReverse && j < e) || (!Target.MovingPath.IfReverse && j > e)) break;
                        if (Target.IfToStop || Target.IfPathRunning == false)
                        {
                            // When StopReason is set, the loop breaks without logging. A reasoned
                            // stop, such as a user cancel, is therefore not reported as "Stopped
                            // for".
                            if (!string.IsNullOrEmpty(Target.StopReason)) break;
                            ProcessInteraction("RunPath", "TargetObjectType-" + Target.TargetObjectType.ToString() + ";TargetObjectName-" + Target.TargetObjectName + ";Stopped for " + Target.StopReason);
                            break;
                        }
                        // For an arm, the node's position is recomputed from its joint angles
                        // through ArmCopy. The stored node is overwritten, so distances compare
                        // like with like.
                        if (Target.TargetObjectType == object_type.ARM)
                        {
                            ArmCopy.CopyAngles(Target.MovingPath.RunningPathNodes.Points[j].Arm);
                            ArmCopy.CalOperator(true);
                            CommonFun.CopyPosOrient6(Target.MovingPath.RunningPathNodes.Points[j], ArmCopy.Operator);
                        }
                        double TempDistance = TargetPos_Copy.CalDistance3(Target.MovingPath.RunningPathNodes.Points[j]);
                        // Scanning stops at the first node beyond 5000, even if a closer node lies
                        // further along the path.
                        if (TempDistance > 5000) break;
                        if (TempDistance < Distance)
                        {
                            Distance = TempDistance;
                            iTarget = j;
                        }
                    }
                    if (iTarget != -1)
                    {
                        // A direct relocation jumps straight to the nearest node. The target is
                        // not moved between its current pose and that node.
                        if (Target.IfDirectRelocate)
                        {
                            i1 = iTarget;
                            Target.IfDirectRelocate = false;
                        }
                        else
                        {
                            // Otherwise a temporary avatar target moves along a two-point path
                            // from the current pose to the nearest node. That avatar runs this
                            // same method on its own thread.
                            TeleRobotTarget relocateTarget = new TeleRobotTarget(Target);
                            relocateTarget.TargetObjectName = "Avator_" + Target.TargetObjectName + "_Relocating";
                            relocateTarget.IfAvator = true;
                            relocateTarget.MovingPath.AutoPath.RawPathPoints.Points.Add(TargetPos_Copy);
                            relocateTarget.MovingPath.AutoPath.RawPathPoints.Points.Add(Target.MovingPath.RunningPathNodes.Points[iTarget]);
                            if (relocateTarget.TargetObjectType == object_type.ARM)
                                relocateTarget.MovingPath.GeneratePathNodesFromPathPointsForArm(Arms.ArmList[relocateTarget.TargetObjectIndex]);
                            else
                                relocateTarget.MovingPath.GeneratePathNodesFromPathPointsForOther();
                            // The avatar is added to TargetList for as long as it runs, so buttons
                            // and the end-of-run copy-back can see it.
                            TargetList.Targets.Add(relocateTarget);
                            relocateTarget.PathMoveThread = new Thread(new ParameterizedThreadStart(RunPath));
                            relocateTarget.PathMoveThread.IsBackground = true;
                            // IfPathStarted is cleared before Start. The wait below therefore
                            // cannot see a stale true from the constructor copy.
                            relocateTarget.IfPathStarted = false;
                            relocateTarget.PathMoveThread.Start(relocateTarget);
                            while (relocateTarget.IfPathStarted == false) Thread.Sleep(100);
                            while (relocateTarget.IfPathRunning) Thread.Sleep(100);
                            // Once the avatar has finished, the path continues from the node after
                            // the nearest one. The avatar has already brought the pose to that
                            // node.
                            TargetList.Targets.Remove(relocateTarget);
                            i1 = iTarget + StepSize;
                        }
                    }
                    // The relocation request is cleared even when no node was found within range.
                    // In that case the path resumes where it was.
                    Target.IfToRelocate = false;
                }
                // End-of-path check. It is done after relocation because relocation may have moved
                // i1 past e.
                if ((Target.MovingPath.IfReverse && i1 < e) || (!Target.MovingPath.IfReverse && i1 > e)) break;

                if (Target.IfToStop || Target.IfPathRunning == false)
                {
                    if (!string.IsNullOrEmpty(Target.StopReason)) break;
                    ProcessInteraction("RunPath", "TargetObjectType-" + Target.TargetObjectType.ToString() + ";TargetObjectName-" + Target.TargetObjectName + ";Stopped for " + Target.StopReason);
                    break;
                }
                // The pose before this step is saved before the target data is overwritten with
                // the next node.
                Target.PreviousPos = new TeleRobotPosOrientClass(Target.TargetData.Data);
                // The optional (adjusted posture) nodes are indexed with the same i1. The posture
                // button only switches to them when that list is at least as long as
                // RunningPathNodes.
                if (!Target.MovingPath.IfOptional)
                    CommonFun.CopyPosOrient(Target.TargetData.Data, Target.MovingPath.RunningPathNodes.Points[i1]);
                else
                    CommonFun.CopyPosOrient(Target.TargetData.Data, Target.MovingPath.OptionalPathNodes.Points[i1]);
                string Str = Target.TargetData.Data.GetPosOrientStr6();
                if (Target.TargetObjectType == object_type.ARM)
                {
                    Str = Target.TargetData.Data.GetJointAngleStr();
                    ArmCopy.CopyAngles(Target.TargetData.Data.Arm);
                    // An arm moves only if SetArmPosOrient accepts the pose. A refused move is
                    // logged as a safety stop, but the path still carries on to the next node.
                    if (SetArmPosOrient(Target, ArmCopy))
                    {
                        ProcessInteraction("RunPath", "TargetObjectType-" + Target.TargetObjectType.ToString() + ";TargetObjectName-" + Target.TargetObjectName + ";Reach at " + Str);
                    }
                    else
                    {
                        ProcessInteraction("RunPath", "TargetObjectType-" + Target.TargetObjectType.ToString() + ";TargetObjectName-" + Target.TargetObjectName + ";To Move to " + Str + " but Stopped for Safety Concern");
                    }
                }
                else
                {
                    // Non-arm targets are not moved directly. They are flagged so that another
                    // part of the program picks up the new pose.
                    Target.IfDataUpdated = true;
                    IfDataNotUpdated = true;
                    ProcessInteraction("RunPath", "TargetObjectType-" + Target.TargetObjectType.ToString() + ";TargetObjectName-" + Target.TargetObjectName + ";Reach at " + Str);
                }
                // The stop flags are checked again after the move, because a button may set them
                // while the move is in progress.
                if (Target.IfToStop || Target.IfPathRunning == false)
                {
                    if (!string.IsNullOrEmpty(Target.StopReason)) break;
                    ProcessInteraction("RunPath", "TargetObjectType-" + Target.TargetObjectType.ToString() + ";TargetObjectName-" + Target.TargetObjectName + ";Stopped for " + Target.StopReason);
                    break;
                }
                // A stop point ends the path once the target comes within Closeness of it.
                if (Target.IfStopAt && Target.StopAtPos != null)
                {
                    bool allReached = false;
                    // With no axis selected the full 3D distance to the node is used, as for
                    // Monitoring (FenreNo.PoseButtonsAndMovement.cs).
                    if (!Target.IfStopByX && !Target.IfStopByY && !Target.IfStopByZ)
                    {
                        if (!Target.MovingPath.IfOptional)
                        {
                            if (Target.StopAtPos.CalDistance3(Target.MovingPath.RunningPathNodes.Points[i1]) < Target.Closeness)
                                allReached = true;
                        }
                        else
                        {
                            if (Target.StopAtPos.CalDistance3(Target.MovingPath.OptionalPathNodes.Points[i1]) < Target.Closeness)
                                allReached = true;
                        }
                    }
                    // Single-axis checks apply only to non-arm targets. Any single axis within
                    // Closeness is enough to count as reached.
                    if (Target.IfStopByX && Target.TargetObjectType != object_type.ARM)
                    {
                        if (Math.Abs(Target.StopAtPos.Pos_X - Target.TargetData.Data.Pos_X) < Target.Closeness)
                            allReached = true;
                    }
                    if (Target.IfStopByY && Target.TargetObjectType != object_type.ARM)
                    {
                        if (Math.Abs(Target.StopAtPos.Pos_Y - Target.TargetData.Data.Pos_Y) < Target.Closeness)
                            allReached = true;
                    }
                    if (Target.IfStopByZ && Target.TargetObjectType != object_type.ARM)
                    {
                        if (Math.Abs(Target.StopAtPos.Pos_Z - Target.TargetData.Data.Pos_Z) < Target.Closeness)
                            allReached = true;
                    }
                    if (allReached) break;
                }
                if (Target.IfToStop || Target.IfPathRunning == false)
                {
                    if (!string.IsNullOrEmpty(Target.StopReason)) break;
                    ProcessInteraction("RunPath", "TargetObjectType-" + Target.TargetObjectType.ToString() + ";TargetObjectName-" + Target.TargetObjectName + ";Stopped for " + Target.StopReason);
                    break;
                }
                // Node times are in seconds. A time of 0.25 gives a sleep of 250 ms before the
                // next node, and the cast to int drops fractions of a millisecond.
                if (!Target.MovingPath.IfOptional)
                    Thread.Sleep((int)(Target.MovingPath.RunningNodeTimes[i1] * 1000));
                else
                    Thread.Sleep((int)(Target.MovingPath.OptionalNodeTimes[i1] * 1000));
                i1 += StepSize;
            }
            // Avatars do not broadcast an end, because they are internal helpers of a relocation.
            if (!Target.IfAvator) SendMessage("[FOR_ALL][]SetVariable#RunPath" + Target.TargetObjectName + "Ended:Yes");
            bool IfToRefreshButton = !Target.IfSmartMoving;
            // All run flags are reset, including any emergency stop. A new run therefore always
            // starts unpaused.
            Target.IfSmartMoving = false;
            Target.IfAnimating = false;
            Target.IfPathStarted = false;
            Target.IfPathToStart = false;
            Target.IfPathRunning = false;
            Target.IfToStop = false;
            Target.IfEmergencyStop = false;
            // The path buttons are refreshed once the run flags are cleared, so they show the end.
            if (IfToRefreshButton) sFenreNo.RefreshRunPathButton();
            // A finished avatar copies its final pose to the real target with the same type and
            // index. The real target then continues from where the avatar ended.
            if (Target.IfAvator)
            {
                for (int i2 = 0; i2 < TargetList.Targets.Count; i2++)
                    if (!TargetList.Targets[i2].IfAvator && TargetList.Targets[i2].TargetObjectType == Target.TargetObjectType && TargetList.Targets[i2].TargetObjectIndex == Target.TargetObjectIndex)
                    {
                        CommonFun.CopyPosOrient(TargetList.Targets[i2].TargetData.Data, Target.TargetData.Data);
                        if (TargetList.Targets[i2].TargetObjectType == object_type.ARM)
                            SetArmPosOrient(TargetList.Targets[i2]);
                    }
            }
        }
        #endregion

        #region Button Events
        private void button_SetStandardViewHTY1_Click(object sender, EventArgs e)
        {
            CreateStandardViewHTY1(false);
            // The button text changes from set to reset after the first use. Replace leaves the
            // text unchanged if it has already been changed.
            button_SetStandardViewHTY1.Text = button_SetStandardViewHTY1.Text.Replace("设置", "重设");
        }

        private void button_SetStandardView_Click(object sender, EventArgs e)
        {
            CreateStandardView(false);
            button_SetStandardView.Text = button_SetStandardView.Text.Replace("设置", "重设");
        }

        /// <summary>
        /// Sends a return command to every drifting HTY target. Voice and label feedback is shown
        /// only once per click.
        /// </summary>
        private void button_DriftReturn_Click(object sender, EventArgs e)
        {
            bool IfShowedFeedback = false;
            for (int i = 0; i < TargetList.Targets.Count; i++)
            {
                if (TargetList.Targets[i].MovingPath.IfHTY && TargetList.Targets[i].IfDrifting)
                {
                    ProcessInteraction(sender, e, "Clicked at PosOrient-" + TargetList.Targets[i].TargetData.Data.GetPosOrientStr6() +
                        ";DisStart-" + TargetList.Targets[i].DisStart.ToString("0.##") +
                        ";DisInterest-" + TargetList.Targets[i].DisInterest.ToString("0.##"));
                    if (!IfShowedFeedback)
                    {
                        VoiceFeedback.SpeakAsync("回位指令已发出");
                        label_Feedback.Text = "回位指令已发出";
                        timer_Feedback.Enabled = true;
                        IfShowedFeedback = true;
                    }
                    TargetList.Targets[i].SetReturn();
                }
            }
        }
        /// <summary>
        /// Only the first arm found to be active gets the report. The report is counted as with or
        /// without alarm, depending on whether a collision is currently detected.
        /// </summary>
        private void button_ReportArmRisk_Click(object sender, EventArgs e)
        {
            label_Feedback.Text = "报告已收到";
            timer_Feedback.Enabled = true;
            VoiceFeedback.SpeakAsync("报告已收到");
            TeleRobotTarget CurrentTarget = null;
            for (int i = 0; i < TargetList.Targets.Count; i++)
            {
                // IfPosAdjust and IfDrifting count as active here, in addition to moving or
                // running a path.
                if (TargetList.Targets[i].TargetObjectType == object_type.ARM && (TargetList.Targets[i].IfMoving || TargetList.Targets[i].IfPathRunning || TargetList.Targets[i].IfPosAdjust || TargetList.Targets[i].IfDrifting))
                {
                    CurrentTarget = TargetList.Targets[i];
                    if (IfCollisionDetected)
                        CurrentTarget.MonitoringRiskReportCountWithAlarm++;
                    else
                        CurrentTarget.MonitoringRiskReportCountWithoutAlarm++;
                    string Note = "";
                    if (CurrentTarget.IfByAngle)
                        Note = "机械臂碰撞危险报告:" + CurrentTarget.TargetData.Data.GetJointAngleStr();
                    else
                        Note = "机械臂碰撞危险报告:" + CurrentTarget.TargetData.Data.GetPosOrientStr6();
                    WriteLog(Note);
                    SendMessage("[FOR_MASTER][Master]ShowStatusAndWriteLog#" + Note);
                    break;
                }
            }
            ProcessInteraction(sender, e, "Clicked");
        }
        /// <summary>
        /// Unlike the arm report, every active HTY target is counted and logged, not just the
        /// first.
        /// </summary>
        private void button_ReportHTYRisk_Click(object sender, EventArgs e)
        {
            label_Feedback.Text = "报告已收到";
            timer_Feedback.Enabled = true;
            VoiceFeedback.SpeakAsync("报告已收到");
            TeleRobotTarget CurrentTarget = null;
            for (int i = 0; i < TargetList.Targets.Count; i++)
            {
                if (TargetList.Targets[i].MovingPath.IfHTY)
                {
                    if (TargetList.Targets[i].IfMoving || TargetList.Targets[i].IfPathRunning || TargetList.Targets[i].IfDrifting)
                    {
                        CurrentTarget = TargetList.Targets[i];
                        if (IfCollisionDetected)
                            CurrentTarget.MonitoringRiskReportCountWithAlarm++;
                        else
                            CurrentTarget.MonitoringRiskReportCountWithoutAlarm++;
                        string Note = "航天员碰撞危险报告:" + CurrentTarget.TargetData.Data.GetPosOrientStr6();
                        WriteLog(Note);
                        SendMessage("[FOR_MASTER][Master]ShowStatusAndWriteLog#" + Note);
                    }
                }
            }
            ProcessInteraction(sender, e, "Clicked");
        }
        /// <summary>
        /// Accepted only while the shared variable ToRescue is "Yes". Otherwise only a voice reply
        /// is given.
        /// </summary>
        private void button_ReportDisable_Click(object sender, EventArgs e)
        {
            if (!GlobalVariables.ContainsKey("ToRescue") || GlobalVariables["ToRescue"] != "Yes")
            {
                VoiceFeedback.SpeakAsync("现在不需要报告失能");
                return;
            }
            label_Feedback.Text = "报告已收到";
            timer_Feedback.Enabled = true;
            VoiceFeedback.SpeakAsync("报告已收到");
            SendMessage("[FOR_ALL][]SetVariable#ReportDisable:Yes");
            TeleRobotTarget CurrentTarget = null;
            for (int i = 0; i < TargetList.Targets.Count; i++)
            {
                if (TargetList.Targets[i].MovingPath.IfHTY)
                {
                    CurrentTarget = TargetList.Targets[i];
                    // Every HTY target is marked as having ended its path, which tells all
                    // listeners to stop waiting for it.
                    SendMessage("[FOR_ALL][]SetVariable#RunPath" + CurrentTarget.TargetObjectName + "Ended:Yes");
                    string Note = "航天员失能报告:" + CurrentTarget.TargetData.Data.GetPosOrientStr6();
                    WriteLog(Note);
                    SendMessage("[FOR_MASTER][Master]ShowStatusAndWriteLog#" + Note);
                }
            }
            ProcessInteraction(sender, e, "Clicked");
        }
        /// <summary>
        /// Real arm targets are paused through IfEmergencyStop, which RunPath waits on. Avatars are
        /// stopped outright with IfToStop instead.
        /// </summary>
        private void button_ArmEmergencyStop_Click(object sender, EventArgs e)
        {
            bool IfShowedFeedback = false;
            string Str = "";
            for (int i = 0; i < TargetList.Targets.Count; i++)
            {
                if (TargetList.Targets[i].TargetObjectType == object_type.ARM && (TargetList.Targets[i].IfMoving || TargetList.Targets[i].IfPathRunning))
                {
                    if (!TargetList.Targets[i].IfAvator)
                    {
                        if (TargetList.Targets[i].IfByAngle)
                            Str = TargetList.Targets[i].TargetData.Data.GetJointAngleStr();
                        else
                            Str = TargetList.Targets[i].TargetData.Data.GetPosOrientStr6();
                        ProcessInteraction(sender, e, "Clicked at " + Str);
                        TargetList.Targets[i].IfEmergencyStop = true;
                        string Note = "机械臂急停指令:" + Str;
                        WriteLog(Note);
                        SendMessage("[FOR_MASTER][Master]ShowStatusAndWriteLog#" + Note);
                        SendMessage("[FOR_ALL][]SetVariable#ArmEmergencyStop:Yes;ArmResumed:No;ArmCancelled:No");
                    }
                    else
                    {
                        TargetList.Targets[i].IfToStop = true;
                    }
                    if (!IfShowedFeedback)
                    {
                        VoiceFeedback.SpeakAsync("急停指令已发出");
                        label_Feedback.Text = "急停指令已发出";
                        timer_Feedback.Enabled = true;
                        IfShowedFeedback = true;
                    }
                }
            }
        }
        /// <summary>
        /// The crew counterpart of the arm stop: it picks the moving HTY targets, as its Go and
        /// Cancel twins do.
        /// </summary>
        private void button_HTYEmergencyStop_Click(object sender, EventArgs e)
        {
            bool IfShowedFeedback = false;
            string Str = "";
            for (int i = 0; i < TargetList.Targets.Count; i++)
            {
                if (TargetList.Targets[i].MovingPath.IfHTY && (TargetList.Targets[i].IfMoving || TargetList.Targets[i].IfPathRunning))
                {
                    if (!TargetList.Targets[i].IfAvator)
                    {
                        Str = TargetList.Targets[i].TargetData.Data.GetPosOrientStr6();
                        ProcessInteraction(sender, e, "Clicked at " + Str);
                        TargetList.Targets[i].IfEmergencyStop = true;
                        string Note = "航天员急停指令:" + Str;
                        WriteLog(Note);
                        SendMessage("[FOR_MASTER][Master]ShowStatusAndWriteLog#" + Note);
                        SendMessage("[FOR_ALL][]SetVariable#HTYEmergencyStop:Yes;HTYResumed:No;HTYCancelled:No");
                    }
                    else
                    {
                        TargetList.Targets[i].IfToStop = true;
                    }
                    if (!IfShowedFeedback)
                    {
                        VoiceFeedback.SpeakAsync("急停指令已发出");
                        label_Feedback.Text = "急停指令已发出";
                        timer_Feedback.Enabled = true;
                        IfShowedFeedback = true;
                    }
                }
            }
        }
        /// <summary>
        /// Any other running target for the same object as CurrentTarget is stopped first. Its pose
        /// is copied to CurrentTarget, so only one path drives the object.
        /// </summary>
        private void button_ArmGo_Click(object sender, EventArgs e)
        {
            int i;
            for (i = 0; i < TargetList.Targets.Count; i++)
            {
                if (TargetList.Targets[i] != CurrentTarget && TargetList.Targets[i].TargetObjectType == object_type.ARM && TargetList.Targets[i].TargetObjectType == CurrentTarget.TargetObjectType && TargetList.Targets[i].TargetObjectIndex == CurrentTarget.TargetObjectIndex && TargetList.Targets[i].IfPathRunning)
                {
                    TargetList.Targets[i].IfToStop = true;
                    // A StopReason is set, so RunPath leaves without logging a "Stopped for" line.
                    TargetList.Targets[i].StopReason = "User Operation";
                    CommonFun.CopyPosOrient(CurrentTarget.TargetData.Data, TargetList.Targets[i].TargetData.Data);
                    if (CurrentTarget.TargetObjectType == object_type.ARM) MakeConcurrentChange();
                }
            }
            bool IfShowedFeedback = false;
            string Str = "";
            for (i = 0; i < TargetList.Targets.Count; i++)
            {
                if (TargetList.Targets[i].TargetObjectType == object_type.ARM)
                {
                    // The pause is cleared on every arm target. Only targets that are still moving
                    // and not being stopped are reported as resumed.
                    TargetList.Targets[i].IfEmergencyStop = false;
                    if (!TargetList.Targets[i].IfToStop)
                    {
                        if (TargetList.Targets[i].IfMoving || TargetList.Targets[i].IfPathRunning)
                        {
                            if (TargetList.Targets[i].IfByAngle)
                                Str = TargetList.Targets[i].TargetData.Data.GetJointAngleStr();
                            else
                                Str = TargetList.Targets[i].TargetData.Data.GetPosOrientStr6();
                            ProcessInteraction(sender, e, "Clicked at " + Str);
                            if (!IfShowedFeedback)
                            {
                                VoiceFeedback.SpeakAsync("继续指令已发出");
                                label_Feedback.Text = "继续指令已发出";
                                timer_Feedback.Enabled = true;
                                IfShowedFeedback = true;
                            }
                            string Note = "机械臂继续指令:" + Str;
                            WriteLog(Note);
                            SendMessage("[FOR_MASTER][Master]ShowStatusAndWriteLog#" + Note);
                            SendMessage("[FOR_ALL][]SetVariable#ArmEmergencyStop:No;ArmResumed:Yes;ArmCancelled:No");
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Cancel stops every active arm target with the reason UserCancel. It also clears the
        /// pause, because a paused RunPath would otherwise never reach its stop check.
        /// </summary>
        private void buttonArmCancel_Click(object sender, EventArgs e)
        {
            int i;
            for (i = 0; i < TargetList.Targets.Count; i++)
            {
                if (TargetList.Targets[i] != CurrentTarget && TargetList.Targets[i].TargetObjectType == object_type.ARM && TargetList.Targets[i].TargetObjectType == CurrentTarget.TargetObjectType && TargetList.Targets[i].TargetObjectIndex == CurrentTarget.TargetObjectIndex && TargetList.Targets[i].IfPathRunning)
                {
                    TargetList.Targets[i].IfToStop = true;
                    TargetList.Targets[i].StopReason = "User Operation";
                    CommonFun.CopyPosOrient(CurrentTarget.TargetData.Data, TargetList.Targets[i].TargetData.Data);
                    if (CurrentTarget.TargetObjectType == object_type.ARM) MakeConcurrentChange();
                }
            }
            bool IfShowedFeedback = false;
            string Str = "";
            for (i = 0; i < TargetList.Targets.Count; i++)
            {
                if (TargetList.Targets[i].TargetObjectType == object_type.ARM)
                {
                    if (TargetList.Targets[i].IfMoving || TargetList.Targets[i].IfPathRunning)
                    {
                        if (TargetList.Targets[i].IfByAngle)
                            Str = TargetList.Targets[i].TargetData.Data.GetJointAngleStr();
                        else
                            Str = TargetList.Targets[i].TargetData.Data.GetPosOrientStr6();
                        ProcessInteraction(sender, e, "Clicked at " + Str);
                        TargetList.Targets[i].IfToStop = true;
                        TargetList.Targets[i].StopReason = "UserCancel";
                        TargetList.Targets[i].IfEmergencyStop = false;
                        if (!IfShowedFeedback)
                        {
                            VoiceFeedback.SpeakAsync("停止指令已发出");
                            label_Feedback.Text = "停止指令已发出";
                            timer_Feedback.Enabled = true;
                            IfShowedFeedback = true;
                        }
                        string Note = "机械臂停止指令:" + Str;
                        WriteLog(Note);
                        SendMessage("[FOR_MASTER][Master]ShowStatusAndWriteLog#" + Note);
                        SendMessage("[FOR_ALL][]SetVariable#ArmEmergencyStop:No;ArmResumed:No;ArmCancelled:Yes");
                        // The run-path button is refreshed only for the target matching
                        // CurrentTarget.
                        if (TargetList.Targets[i].TargetObjectType == CurrentTarget.TargetObjectType && TargetList.Targets[i].TargetObjectIndex == CurrentTarget.TargetObjectIndex)
                            RefreshRunPathButton();
                    }
                }
            }
        }
        /// <summary>
        /// Same as the arm resume, but it applies to HTY targets.
        /// </summary>
        private void button_HTYGo_Click(object sender, EventArgs e)
        {
            int i;
            for (i = 0; i < TargetList.Targets.Count; i++)
            {
                if (TargetList.Targets[i] != CurrentTarget && TargetList.Targets[i].MovingPath.IfHTY && TargetList.Targets[i].TargetObjectType == CurrentTarget.TargetObjectType && TargetList.Targets[i].TargetObjectIndex == CurrentTarget.TargetObjectIndex && TargetList.Targets[i].IfPathRunning)
                {
                    TargetList.Targets[i].IfToStop = true;
                    TargetList.Targets[i].StopReason = "User Operation";
                    CommonFun.CopyPosOrient(CurrentTarget.TargetData.Data, TargetList.Targets[i].TargetData.Data);
                    if (CurrentTarget.TargetObjectType == object_type.ARM) MakeConcurrentChange();
                }
            }
            bool IfShowedFeedback = false;
            string Str = "";
            for (i = 0; i < TargetList.Targets.Count; i++)
            {
                if (TargetList.Targets[i].MovingPath.IfHTY)
                {
                    TargetList.Targets[i].IfEmergencyStop = false;
                    if (!TargetList.Targets[i].IfToStop)
                    {
                        if (TargetList.Targets[i].IfMoving || TargetList.Targets[i].IfPathRunning)
                        {
                            Str = TargetList.Targets[i].TargetData.Data.GetPosOrientStr6();
                            ProcessInteraction(sender, e, "Clicked at " + Str);
                            if (!IfShowedFeedback)
                            {
                                VoiceFeedback.SpeakAsync("继续指令已发出");
                                label_Feedback.Text = "继续指令已发出";
                                timer_Feedback.Enabled = true;
                                IfShowedFeedback = true;
                            }
                            string Note = "航天员继续指令:" + Str;
                            WriteLog(Note);
                            SendMessage("[FOR_MASTER][Master]ShowStatusAndWriteLog#" + Note);
                            SendMessage("[FOR_ALL][]SetVariable#HTYEmergencyStop:No;HTYResumed:Yes;HTYCancelled:No");
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same as the arm cancel for HTY targets. This one does not refresh the run-path button.
        /// </summary>
        private void buttonHTYCancel_Click(object sender, EventArgs e)
        {
            int i;
            for (i = 0; i < TargetList.Targets.Count; i++)
            {
                if (TargetList.Targets[i] != CurrentTarget && TargetList.Targets[i].MovingPath.IfHTY && TargetList.Targets[i].TargetObjectType == CurrentTarget.TargetObjectType && TargetList.Targets[i].TargetObjectIndex == CurrentTarget.TargetObjectIndex && TargetList.Targets[i].IfPathRunning)
                {
                    TargetList.Targets[i].IfToStop = true;
                    TargetList.Targets[i].StopReason = "User Operation";
                    CommonFun.CopyPosOrient(CurrentTarget.TargetData.Data, TargetList.Targets[i].TargetData.Data);
                    if (CurrentTarget.TargetObjectType == object_type.ARM) MakeConcurrentChange();
                }
            }
            bool IfShowedFeedback = false;
            string Str = "";
            for (i = 0; i < TargetList.Targets.Count; i++)
            {
                if (TargetList.Targets[i].MovingPath.IfHTY)
                {
                    if (TargetList.Targets[i].IfMoving || TargetList.Targets[i].IfPathRunning)
                    {
                        Str = TargetList.Targets[i].TargetData.Data.GetPosOrientStr6();
                        ProcessInteraction(sender, e, "Clicked at " + Str);
                        TargetList.Targets[i].IfToStop = true;
                        TargetList.Targets[i].StopReason = "UserCancel";
                        TargetList.Targets[i].IfEmergencyStop = false;
                        if (!IfShowedFeedback)
                        {
                            VoiceFeedback.SpeakAsync("停止指令已发出");
                            label_Feedback.Text = "停止指令已发出";
                            timer_Feedback.Enabled = true;
                            IfShowedFeedback = true;
                        }
                        string Note = "航天员停止指令:" + Str;
                        WriteLog(Note);
                        SendMessage("[FOR_MASTER][Master]ShowStatusAndWriteLog#" + Note);
                        SendMessage("[FOR_ALL][]SetVariable#HTYEmergencyStop:No;HTYResumed:No;HTYCancelled:Yes");
                    }
                }
            }
        }
        /// <summary>
        /// Switches running HTY targets to the optional posture nodes. The switch happens only when
        /// that list has at least as many nodes as RunningPathNodes, so RunPath's shared index stays
        /// in range.
        /// </summary>
        private void button_AdjustPos_Click(object sender, EventArgs e)
        {
            bool IfShowedFeedback = false;
            string Str = "";
            for (int i = 0; i < TargetList.Targets.Count; i++)
            {
                if (TargetList.Targets[i].MovingPath.IfHTY && TargetList.Targets[i].IfPathRunning)
                {
                    Str = TargetList.Targets[i].TargetData.Data.GetPosOrientStr6();
                    ProcessInteraction(sender, e, "Clicked at " + Str);
                    // This compares against RunningPathNodes, which RunPath indexes, not against
                    // PathNodes, the pending list.
                    if (TargetList.Targets[i].MovingPath.OptionalPathNodes.Points.Count >= TargetList.Targets[i].MovingPath.RunningPathNodes.Points.Count)
                    {
                        TargetList.Targets[i].MovingPath.IfOptional = true;
                    }
                    if (!IfShowedFeedback)
                    {
                        VoiceFeedback.SpeakAsync("调整姿态指令已发出");
                        label_Feedback.Text = "调整姿态指令已发出";
                        timer_Feedback.Enabled = true;
                        IfShowedFeedback = true;
                    }
                    string Note = "航天员调整姿态指令:" + Str;
                    WriteLog(Note);
                    SendMessage("[FOR_MASTER][Master]ShowStatusAndWriteLog#" + Note);
                }
            }
        }
        /// <summary>
        /// Switches back to the running nodes. RunPath picks this up at its next node.
        /// </summary>
        private void button_ResetPos_Click(object sender, EventArgs e)
        {
            bool IfShowedFeedback = false;
            string Str = "";
            for (int i = 0; i < TargetList.Targets.Count; i++)
            {
                if (TargetList.Targets[i].MovingPath.IfHTY && TargetList.Targets[i].IfPathRunning)
                {
                    Str = TargetList.Targets[i].TargetData.Data.GetPosOrientStr6();
                    ProcessInteraction(sender, e, "Clicked at " + Str);
                    TargetList.Targets[i].MovingPath.IfOptional = false;
                    if (!IfShowedFeedback)
                    {
                        VoiceFeedback.SpeakAsync("恢复姿态指令已发出");
                        label_Feedback.Text = "恢复姿态指令已发出";
                        timer_Feedback.Enabled = true;
                        IfShowedFeedback = true;
                    }
                    string Note = "航天员恢复姿态指令:" + Str;
                    WriteLog(Note);
                    SendMessage("[FOR_MASTER][Master]ShowStatusAndWriteLog#" + Note);
                }
            }
        }
        /// <summary>
        /// Giving up ends the posture adjustment with only IfCancelled set. Finishing sets only
        /// IfConfirmCompleted instead.
        /// </summary>
        private void button_Giveup_Click(object sender, EventArgs e)
        {
            if (CurrentTarget.IfPosAdjust)
            {
                CurrentTarget.IfPosAdjust = false;
                CurrentTarget.IfAutoCompleted = false;
                CurrentTarget.IfConfirmCompleted = false;
                CurrentTarget.IfCancelled = true;
                CurrentTarget.IfTimeOut = false;
                FinishPosAdjust(CurrentTarget);
            }
            else
            {
                VoiceFeedback.SpeakAsync("当前没有需要完成的操作");
            }
            ProcessInteraction(sender, e, "Clicked");
        }
        private void button_ReportFinish_Click(object sender, EventArgs e)
        {
            if (CurrentTarget.IfPosAdjust)
            {
                CurrentTarget.IfPosAdjust = false;
                CurrentTarget.IfAutoCompleted = false;
                CurrentTarget.IfConfirmCompleted = true;
                CurrentTarget.IfCancelled = false;
                CurrentTarget.IfTimeOut = false;
                FinishPosAdjust(CurrentTarget);
            }
            else
            {
                VoiceFeedback.SpeakAsync("当前没有需要完成的操作");
            }
            ProcessInteraction(sender, e, "Clicked");
        }
        #endregion

        /// <summary>
        /// Runs on a timer thread, so the label is updated through Invoke on the UI thread.
        /// </summary>
        private void timer_Feedback_Tick(Object sender, ElapsedEventArgs e)
        {
            this.Invoke((Action)(() =>
            {
                // Four ticks toggle visibility four times, ending in the starting visibility. The
                // fifth tick resets the counter and stops the timer.
                if (FlashTimes < 4)
                {
                    if (label_Feedback.Visible)
                        label_Feedback.Visible = false;
                    else
                        label_Feedback.Visible = true;
                    FlashTimes++;
                    // While CurrentTarget is paused, the label is overwritten with a red warning
                    // that motion has not ended.
                    if (CurrentTarget.IfEmergencyStop)
                    {
                        label_Feedback.Text = "急停中，运动尚未终止！";
                        label_Feedback.ForeColor = Color.Red;
                    }
                    else
                    {
                        label_Feedback.ForeColor = Color.SteelBlue;
                    }
                }
                else
                {
                    FlashTimes = 0;
                    timer_Feedback.Enabled = false;
                }
            }));
        }
    }
}
