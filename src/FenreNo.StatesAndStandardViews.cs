/*
 * Reacts to simulator traffic for the teleoperation form. It turns collision reports into alarms
 * and counts, sends grasp, query and display commands over UDP, applies returned arm, object and
 * camera states, and lays out four-camera standard views. The incoming handlers (ProcessCollision
 * and the three Update methods) read shared fields such as Collision, ArmState, ObjectState and
 * CameraState. They re-run themselves on the UI thread through Invoke, write into the Arms,
 * Objects and Cameras tables, and the Update methods end with RefreshObjectState. Outgoing
 * commands are short byte messages that start with Const.idcode1 and a command code; they go to
 * the primary simulators in control mode and to the secondary ones otherwise. SetArmGrasp sets the
 * IfWithOperator flags that UpdateObjectState later reads to decide whether an operator pose is
 * copied into an arm.
 */
using System;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Net;

namespace FenreNo
{
    public partial class FenreNo : Form
    {
        /// <summary>
        /// Turns the latest Collision report into alarms, stop requests, log lines, broadcast
        /// variables, per-target collision counts and the on-screen distance boxes. It reads two
        /// distance values, MinDistance and MinDistanceHTY, and treats the report as a collision
        /// when either is below CollisionAlarmThreshold.
        /// </summary>
        public void ProcessCollision()
        {
            // When called from a non-UI thread, it re-invokes itself on the form's thread, because
            // the rest of the method touches controls. Invoke blocks the caller until that run
            // finishes.
            if (this.InvokeRequired)
            {
                this.Invoke(new ProcessCollisionDel(ProcessCollision));
            }
            else
            {
                // A report is ignored unless both object IDs are positive and ObjectID2 has a
                // display name. For an ignored report nothing below changes, including
                // IfCollisionDetected.
                if ((Collision.Data.ObjectID1 > 0) && (Collision.Data.ObjectID2 > 0) && (Collision.IDNames.ContainsKey(Collision.Data.ObjectID2)))
                {
                    string CurrentArmPosString;

                    // CollisionType 1 selects the big arm's joint angles for the log and broadcast
                    // text; any other value selects the small arm's.
                    if (Collision.Data.CollisionType == 1)
                    {
                        CurrentArmPosString = TargetBigArm.TargetData.Data.GetJointAngleStr();
                    }
                    else
                    {
                        CurrentArmPosString = TargetSmallArm.TargetData.Data.GetJointAngleStr();
                    }

                    // Either distance alone is enough. For example, with a threshold of 50, a
                    // MinDistance of 80 and a MinDistanceHTY of 40 still count as a collision.
                    if (Collision.Data.MinDistance < TeleRobotSettings.CollisionAlarmThreshold || Collision.Data.MinDistanceHTY < TeleRobotSettings.CollisionAlarmThreshold)
                    {
                        IfCollisionDetected = true;

                        // IfCollisionAlarmed latches only when IfCollisionAlarmOnce is set.
                        // Otherwise the voice alarm, sound alarm and stop request fire again on
                        // every report below the threshold. Nothing in this method clears the
                        // latch.
                        if (!IfCollisionAlarmed)
                        {
                            // The voice alarm and the sound alarm are both gated by the same
                            // checkbox, checkBox_VoiceAlarm, in addition to each one's own
                            // setting.
                            if (TeleRobotSettings.IfCollisionVoiceAlarm && checkBox_VoiceAlarm.Checked)
                            {
                                VoiceFeedback.SpeakAsync("检测到机械臂碰撞");
                            }
                            if (TeleRobotSettings.IfCollisionSoundAlarm && checkBox_VoiceAlarm.Checked)
                            {
                                MediaPlayer_Alarm.Ctlcontrols.play();
                            }
                            // Only the big arm is told to stop, whichever arm the collision was
                            // reported for; with it its avatars (a smart move or an animation
                            // runs on one), which check their own flag.
                            if (TeleRobotSettings.IfStopOnAlarm && checkBox_StopOnAlarm.Checked)
                            {
                                TargetBigArm.IfToStop = true;
                                TargetBigArm.StopReason = "CollisionAlarm";
                                // Matching on TargetObjectIndex as well as on type leaves avatars
                                // of other arms running.
                                for (int i = 0; i < TargetList.Targets.Count; i++)
                                {
                                    if (TargetList.Targets[i].IfAvator && TargetList.Targets[i].TargetObjectType == object_type.ARM && TargetList.Targets[i].TargetObjectIndex == TargetBigArm.TargetObjectIndex)
                                    {
                                        TargetList.Targets[i].IfToStop = true;
                                        TargetList.Targets[i].StopReason = "CollisionAlarm";
                                    }
                                }
                            }
                            if (TeleRobotSettings.IfCollisionAlarmOnce)
                            {
                                IfCollisionAlarmed = true; 
                            }
                        }

                        // A log line is written on every report below the threshold, not only the
                        // first, so the log records each arm position while the collision lasts.
                        WriteLog("Collision Detected at " + CurrentArmPosString);

                        // CollisionLogDis is an optional list of extra distances, and one line is
                        // logged for each entry that either distance is below. With entries {30,
                        // 60, 90} and a distance of 45, the 60 and 90 lines are written. Because
                        // this block sits inside the alarm branch, these lines appear only when
                        // the alarm threshold is also crossed.
                        if (CollisionLogDis != null)
                        {                           
                            for (int i = 0; i < CollisionLogDis.Length; i++)
                            {
                                if (Collision.Data.MinDistance < CollisionLogDis[i] || Collision.Data.MinDistanceHTY < CollisionLogDis[i])
                                {
                                    WriteLog("MinDis " + CollisionLogDis[i].ToString() + " Detected at " + CurrentArmPosString);
                                }
                            }
                        }

                        // The variable is broadcast only when it differs from its last known
                        // value, so repeated reports do not flood other peers. A missing entry
                        // counts as not yet Yes.
                        if (!GlobalVariables.ContainsKey("CollisionDetected") || GlobalVariables["CollisionDetected"] != "Yes")
                        {
                            SendMessage("[FOR_ALL][]SetVariable#CollisionDetected:Yes");
                        }
                    }
                    else
                    {
                        IfCollisionDetected = false;

                        // No is sent only after Yes has been recorded, so a quiet start sends
                        // nothing.
                        if (GlobalVariables.ContainsKey("CollisionDetected") && GlobalVariables["CollisionDetected"] == "Yes")
                        {
                            SendMessage("[FOR_ALL][]SetVariable#CollisionDetected:No");
                        }
                    }

                    // When this setting is on, every accepted report is broadcast, whether it is a
                    // collision or not. The message carries the arm type, its joint-angle string
                    // and both raw distances as semicolon-separated variables.
                    if (TeleRobotSettings.IfUpdateCollisionForAll)
                    {
                        SendMessage("[FOR_ALL][]SetVariable#MonitoredArm:" + Collision.Data.CollisionType.ToString() + ";MonitoredArmPos:" + CurrentArmPosString + ";MonitoredArmMinDis:" + Collision.Data.MinDistance.ToString() + ";MonitoredArmMinDisHTY:" + Collision.Data.MinDistanceHTY.ToString());
                    }

                    // The loop visits every target but acts only while a collision is detected in
                    // control mode. Outside that case the counters and CollisionUncounted stay
                    // unchanged.
                    for (int i = 0; i < TargetList.Targets.Count; i++)
                    {
                        if (IfCollisionDetected && IfControlMode)
                        {
                            // CollisionUncounted lets each target count at most one collision
                            // until the flag is set again elsewhere. It is cleared at the end of
                            // this pass whether or not the target was adjusting or monitoring.
                            if (TargetList.Targets[i].CollisionUncounted)
                            {
                                if (TargetList.Targets[i].IfPosAdjust)
                                {
                                    TargetList.Targets[i].PosAdjustCollisionCount++;

                                    // Distances build up as a semicolon list with at most three
                                    // decimals. For example, 12.34567 followed by 8.5 gives
                                    // "12.346;8.5".
                                    if (string.IsNullOrEmpty(TargetList.Targets[i].PosAdjustCollisionMinDisStr))
                                    {
                                        TargetList.Targets[i].PosAdjustCollisionMinDisStr = Collision.Data.MinDistance.ToString("0.###");
                                    }
                                    else
                                    {
                                        TargetList.Targets[i].PosAdjustCollisionMinDisStr += ";" + Collision.Data.MinDistance.ToString("0.###");
                                    }

                                    if (string.IsNullOrEmpty(TargetList.Targets[i].PosAdjustCollisionMinDisHTYStr))
                                    {
                                        TargetList.Targets[i].PosAdjustCollisionMinDisHTYStr = Collision.Data.MinDistanceHTY.ToString("0.###");
                                    }
                                    else
                                    {
                                        TargetList.Targets[i].PosAdjustCollisionMinDisHTYStr += ";" + Collision.Data.MinDistanceHTY.ToString("0.###");
                                    }

                                }
                                // A target that is both adjusting and monitoring is counted in
                                // both tallies.
                                if (TargetList.Targets[i].IfMonitoring)
                                {
                                    TargetList.Targets[i].MonitoringCollisionCount++;

                                    if (string.IsNullOrEmpty(TargetList.Targets[i].MonitoringCollisionMinDisStr))
                                    {
                                        TargetList.Targets[i].MonitoringCollisionMinDisStr = Collision.Data.MinDistance.ToString("0.###");
                                    }
                                    else
                                    {
                                        TargetList.Targets[i].MonitoringCollisionMinDisStr += ";" + Collision.Data.MinDistance.ToString("0.###");
                                    }

                                    if (string.IsNullOrEmpty(TargetList.Targets[i].MonitoringCollisionMinDisHTYStr))
                                    {
                                        TargetList.Targets[i].MonitoringCollisionMinDisHTYStr = Collision.Data.MinDistanceHTY.ToString("0.###");
                                    }
                                    else
                                    {
                                        TargetList.Targets[i].MonitoringCollisionMinDisHTYStr += ";" + Collision.Data.MinDistanceHTY.ToString("0.###");
                                    }
                                }                             
                            }

                            TargetList.Targets[i].CollisionUncounted = false;
                        }                        
                    }

                    textBox_Object1.Text = Collision.IDNames[Collision.Data.ObjectID1];
                    textBox_Object2.Text = Collision.IDNames[Collision.Data.ObjectID2];
                    textBox_MinDis.Text = Collision.Data.MinDistance.ToString("0.###");

                    textBox_MinDis.BackColor = textBox_MinDis.BackColor;
                    // The colour here depends only on MinDistance, while the alarm above fires on
                    // either distance. The box can therefore stay black during an alarm raised by
                    // MinDistanceHTY.
                    if (Collision.Data.MinDistance < TeleRobotSettings.CollisionAlarmThreshold)
                    {
                        textBox_MinDis.ForeColor = Color.Red;
                    }
                    else
                    {
                        textBox_MinDis.ForeColor = Color.Black;
                    }

                    // The second set of boxes shows ObjectID11, ObjectID22 and MinDistanceHTY,
                    // coloured against the same threshold.
                    textBox_Object1HTY.Text = Collision.IDNames[Collision.Data.ObjectID11];
                    textBox_Object2HTY.Text = Collision.IDNames[Collision.Data.ObjectID22];
                    textBox_MinDisHTY.Text = Collision.Data.MinDistanceHTY.ToString("0.###");

                    textBox_MinDisHTY.BackColor = textBox_MinDisHTY.BackColor;
                    if (Collision.Data.MinDistanceHTY < TeleRobotSettings.CollisionAlarmThreshold)
                    {
                        textBox_MinDisHTY.ForeColor = Color.Red;
                    }
                    else
                    {
                        textBox_MinDisHTY.ForeColor = Color.Black;
                    }
                }
            }
        }

        /// <summary>
        /// Attaches a target to the named arm or releases it. The method updates the local
        /// IfOnBigArm, IfOnSmallArm and IfWithOperator flags, then either computes the operator
        /// pose locally or sends a grasp command to the simulators. ArmName is compared as an exact
        /// string against "大臂" and "小臂".
        /// </summary>
        public void SetArmGrasp(TeleRobotTarget Target, string ArmName, bool IfGrasp)
        {
            // A target missing from AttachObjects.NameIDs cannot be attached. The user gets a
            // message and no flags or messages change.
            if (!AttachObjects.NameIDs.ContainsKey(Target.TargetObjectName))
            {
                DisplayMsg(Target.TargetObjectName + "无法上下臂。");
                return;
            }

            // These flags change only when the target's moving path has IfHTY set. The
            // IfWithOperator value set here is what UpdateObjectState checks before copying
            // operator poses into this arm.
            if (Target.MovingPath.IfHTY && ArmName == "大臂")
            {
                if (IfGrasp)
                {
                    Target.IfOnBigArm = true;

                    TargetBigArm.IfWithOperator = true;
                }
                else
                {
                    Target.IfOnBigArm = false;

                    TargetBigArm.IfWithOperator = false;
                }
            }
            if (Target.MovingPath.IfHTY && ArmName == "小臂")
            {
                if (IfGrasp)
                {
                    Target.IfOnSmallArm = true;

                    TargetSmallArm.IfWithOperator = true;
                }
                else
                {
                    Target.IfOnSmallArm = false;

                    TargetSmallArm.IfWithOperator = false;
                }
            }

            // With local calculation on, grasping "航天员1" computes the operator pose here instead
            // of asking a simulator, and a release does nothing beyond the flags above. In both
            // cases the method returns before any UDP send.
            if (TeleRobotSettings.IfLocalCal && Target.TargetObjectName == "航天员1")
            {
                int TargetArmIndex;

                if (IfGrasp)
                {
                    // The arm is found by the position of ArmName among the NameIDs keys, so
                    // ArmList must be in the same order. ArmName must also be one of the keys,
                    // because IndexOf returns -1 otherwise.
                    TargetArmIndex = Arms.NameIDs.Keys.ToList().IndexOf(ArmName);
                    // CalOperator(true) runs before the copies, so Operator holds the pose
                    // computed for this grasp.
                    Arms.ArmList[TargetArmIndex].CalOperator(true);
                    // CopyPosOrient6 copies its second argument into its first. The computed
                    // Operator pose therefore becomes OperatorStatus and is then copied into the
                    // HTY1 and foot-locator targets.
                    CommonFun.CopyPosOrient6(Arms.ArmList[TargetArmIndex].OperatorStatus, Arms.ArmList[TargetArmIndex].Operator);

                    CommonFun.CopyPosOrient6(TargetHTY1.TargetData.Data, Arms.ArmList[TargetArmIndex].Operator);
                    CommonFun.CopyPosOrient6(TargetFootLocator.TargetData.Data, Arms.ArmList[TargetArmIndex].FootLocator);
                    
                    // These flags mark both targets as holding new data.
                    TargetHTY1.IfDataUpdated = true;
                    TargetFootLocator.IfDataUpdated = true;

                    IfDataNotUpdated = true;
                }

                return;
            }

            // Because && binds tighter than ||, this returns when the simulator list for the
            // current mode is null: the primary list in control mode, the secondary list
            // otherwise.
            if (IfControlMode && TeleRobotSettings.PrimarySimulatorIPs == null || !IfControlMode && TeleRobotSettings.SecondarySimulatorIPs == null)
            {
                return;
            }

            short GraspState;

            if (IfGrasp)
            {
                GraspState = 1;
            }
            else
            {
                GraspState = 0;
            }

            // The message is eight bytes. Bytes 0–1 hold the two id codes, 2–3 the arm ID, 4–5 the
            // attach-object ID and 6–7 the grasp state (1 or 0). Each field is the first two bytes
            // of the BitConverter output, in the host's byte order.
            byte[] msg;
            msg = new byte[8];

            msg[0] = Const.idcode1;
            msg[1] = Const.idcode2_SetArmGrasp;

            Array.Copy(BitConverter.GetBytes(Arms.NameIDs[ArmName]), 0, msg, 2, 2);
            Array.Copy(BitConverter.GetBytes(AttachObjects.NameIDs[Target.TargetObjectName]), 0, msg, 4, 2);
            Array.Copy(BitConverter.GetBytes(GraspState), 0, msg, 6, 2);

            try
            {
                // Primary simulators receive the message in control mode, and outside control mode
                // when IfSendPrimarySimulatorUnderControlMode is set.
                if (IfControlMode || IfSendPrimarySimulatorUnderControlMode)
                {
                    for (int i = 0; i < TeleRobotSettings.PrimarySimulatorIPs.Length; i++)
                    {
                        // Every primary address receives the message on SendingPort.
                        // IPAddress.Parse throws on a malformed entry, and that exception lands in
                        // the catch below.
                        UdpSender.Send(msg, msg.Length, new IPEndPoint(IPAddress.Parse(TeleRobotSettings.PrimarySimulatorIPs[i]), TeleRobotSettings.SendingPort));
                    }
                }

                // Outside control mode the secondary simulators get the message. In control mode
                // they get it as well, but only for crew (HTY) targets and only when secondary IPs
                // are configured.
                if (!IfControlMode || (TeleRobotSettings.SecondarySimulatorIPs != null && Target.TargetObjectType == object_type.HTY))
                {
                    for (int i = 0; i < TeleRobotSettings.SecondarySimulatorIPs.Length; i++)
                    {
                        UdpSender.Send(msg, msg.Length, new IPEndPoint(IPAddress.Parse(TeleRobotSettings.SecondarySimulatorIPs[i]), TeleRobotSettings.SendingPort));
                    }
                }
            }
            catch (Exception e)
            {
                // Send and parse errors are only printed to the console. The caller is not told,
                // and any addresses after the failing one are skipped.
                Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// Sends the same eight-byte grasp message as SetArmGrasp, with the same routing. It skips
        /// the attachability check, the local flags and the local-calculation path. The dictionary
        /// lookups sit outside the try, so an unknown arm or object name throws to the caller.
        /// </summary>
        public void SetArmGraspDirect(TeleRobotTarget Target, string ArmName, bool IfGrasp)
        {
            if (IfControlMode && TeleRobotSettings.PrimarySimulatorIPs == null || !IfControlMode && TeleRobotSettings.SecondarySimulatorIPs == null)
            {
                return;
            }

            short GraspState;

            if (IfGrasp)
            {
                GraspState = 1;
            }
            else
            {
                GraspState = 0;
            }

            byte[] msg;
            msg = new byte[8];

            msg[0] = Const.idcode1;
            msg[1] = Const.idcode2_SetArmGrasp;

            Array.Copy(BitConverter.GetBytes(Arms.NameIDs[ArmName]), 0, msg, 2, 2);
            Array.Copy(BitConverter.GetBytes(AttachObjects.NameIDs[Target.TargetObjectName]), 0, msg, 4, 2);
            Array.Copy(BitConverter.GetBytes(GraspState), 0, msg, 6, 2);

            try
            {
                if (IfControlMode || IfSendPrimarySimulatorUnderControlMode)
                {
                    for (int i = 0; i < TeleRobotSettings.PrimarySimulatorIPs.Length; i++)
                    {
                        UdpSender.Send(msg, msg.Length, new IPEndPoint(IPAddress.Parse(TeleRobotSettings.PrimarySimulatorIPs[i]), TeleRobotSettings.SendingPort));
                    }
                }

                if (!IfControlMode || (TeleRobotSettings.SecondarySimulatorIPs != null && Target.TargetObjectType == object_type.HTY))
                {
                    for (int i = 0; i < TeleRobotSettings.SecondarySimulatorIPs.Length; i++)
                    {
                        UdpSender.Send(msg, msg.Length, new IPEndPoint(IPAddress.Parse(TeleRobotSettings.SecondarySimulatorIPs[i]), TeleRobotSettings.SendingPort));
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// Sends a four-byte state request (the id codes, then the arm's two-byte ID) to only the
        /// first simulator address of the current mode. No reply is awaited here.
        /// </summary>
        public void GetArmState(string ArmName)
        {
            if (IfControlMode && TeleRobotSettings.PrimarySimulatorIPs == null || !IfControlMode && TeleRobotSettings.SecondarySimulatorIPs == null)
            {
                return;
            }

            byte[] msg = new byte[4];

            msg[0] = Const.idcode1;
            msg[1] = Const.idcode2_GetArmState;

            // This lookup is outside the try, so an unknown arm name throws to the caller instead
            // of being printed.
            Array.Copy(BitConverter.GetBytes(Arms.NameIDs[ArmName]), 0, msg, 2, 2);

            try
            {
                if (IfControlMode)
                {
                    UdpSender.Send(msg, msg.Length, new IPEndPoint(IPAddress.Parse(TeleRobotSettings.PrimarySimulatorIPs[0]), TeleRobotSettings.SendingPort));
                }
                else
                {
                    UdpSender.Send(msg, msg.Length, new IPEndPoint(IPAddress.Parse(TeleRobotSettings.SecondarySimulatorIPs[0]), TeleRobotSettings.SendingPort));
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// Builds the same four-byte request as GetArmState, but with the object's ID from
        /// Objects.NameIDs and the idcode2_GetOtherState code.
        /// </summary>
        public void GetObjectState(string ObjectName)
        {
            if (IfControlMode && TeleRobotSettings.PrimarySimulatorIPs == null || !IfControlMode && TeleRobotSettings.SecondarySimulatorIPs == null)
            {
                return;
            }

            byte[] msg = new byte[4];

            msg[0] = Const.idcode1;
            msg[1] = Const.idcode2_GetOtherState;

            Array.Copy(BitConverter.GetBytes(Objects.NameIDs[ObjectName]), 0, msg, 2, 2);

            try
            {
                if (IfControlMode)
                {
                    UdpSender.Send(msg, msg.Length, new IPEndPoint(IPAddress.Parse(TeleRobotSettings.PrimarySimulatorIPs[0]), TeleRobotSettings.SendingPort));
                }
                else
                {
                    UdpSender.Send(msg, msg.Length, new IPEndPoint(IPAddress.Parse(TeleRobotSettings.SecondarySimulatorIPs[0]), TeleRobotSettings.SendingPort));
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// Applies the shared CameraState to the matching camera on the UI thread and refreshes the
        /// display.
        /// </summary>
        public void UpdateCameraState()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new UpdateCameraStateDel(UpdateCameraState));
            }
            else
            {
                int TargetCameraIndex;

                // The camera is found by the position of its ID among the NameIDs values, so
                // CameraList must be in the same order. An unknown ID returns without a refresh.
                TargetCameraIndex = Cameras.NameIDs.Values.ToList().IndexOf(CameraState.CameraID);

                if (TargetCameraIndex < 0)
                {
                    return;
                }

                // The stored camera pose is overwritten through the ref argument, and the field of
                // view is replaced as well.
                CommonFun.CopyPosOrient(ref Cameras.CameraList[TargetCameraIndex].Camera.PosOrient6, CameraState.PosOrient6);
                Cameras.CameraList[TargetCameraIndex].Camera.FieldOfView = CameraState.FieldOfView;

                RefreshObjectState();
            }
        }

        /// <summary>
        /// Copies the shared ArmState into the matching arm entry: seven joint angles, the two TH
        /// angles and the end-effector pose. It then refreshes the display.
        /// </summary>
        public void UpdateArmState()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new UpdateArmStateDel(UpdateArmState));
            }
            else
            {               
                int TargetArmIndex;

                // The same position-based lookup as for cameras. An unknown ID returns early,
                // before the time-delay display and before any refresh.
                TargetArmIndex = Arms.NameIDs.Values.ToList().IndexOf(ArmState.ArmID);

                if (TargetArmIndex < 0)
                {
                    return;
                }

                // The round-trip delay is shown only for the big arm's state, and only when both
                // timestamps differ from InitDateTime.
                if (ArmState.ArmID == TargetBigArm.TargetData.ObjectID)
                {
                    if (IfShowTimeDelay && sFenreNo.TimeDelayCalStart != InitDateTime && sFenreNo.TimeDelayCalEnd != InitDateTime)
                    {
                        // Milliseconds divided by 1000 give seconds. For example, timestamps 1250
                        // ms apart show "1.25".
                        double TimeDelay = (TimeDelayCalEnd - TimeDelayCalStart).TotalMilliseconds / 1000;

                        textBox_TimeDelay.Text = TimeDelay.ToString("0.###");

                        // Resetting the start time means the next delay display needs a fresh
                        // start timestamp.
                        TimeDelayCalStart = InitDateTime;
                    }
                }

                Arms.ArmList[TargetArmIndex].Arm.Angle_1 = ArmState.Angle_1;
                Arms.ArmList[TargetArmIndex].Arm.Angle_2 = ArmState.Angle_2;
                Arms.ArmList[TargetArmIndex].Arm.Angle_3 = ArmState.Angle_3;
                Arms.ArmList[TargetArmIndex].Arm.Angle_4 = ArmState.Angle_4;
                Arms.ArmList[TargetArmIndex].Arm.Angle_5 = ArmState.Angle_5;
                Arms.ArmList[TargetArmIndex].Arm.Angle_6 = ArmState.Angle_6;
                Arms.ArmList[TargetArmIndex].Arm.Angle_7 = ArmState.Angle_7;
                Arms.ArmList[TargetArmIndex].Arm.TH_Pitch = ArmState.TH_Pitch;
                Arms.ArmList[TargetArmIndex].Arm.TH_Yaw = ArmState.TH_Yaw;

                // The arm's EndEffectorStatus takes the reported end-effector pose.
                CommonFun.CopyPosOrient(Arms.ArmList[TargetArmIndex].EndEffectorStatus, ArmState.EndEffector);

                RefreshObjectState();
            }
        }

        /// <summary>
        /// Stores the shared ObjectState pose for listed object IDs, copies some of those poses
        /// into arm fields, and then refreshes. An ID outside the listed cases changes nothing but
        /// still triggers the refresh.
        /// </summary>
        public void UpdateObjectState()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new UpdateObjectStateDel(UpdateObjectState));
            }
            else
            {
                int TargetObjectIndex;

                // The two ID groups, 1–10 and 1001–1005, store the pose the same way. They differ
                // only in which extra arm fields they feed.
                switch (ObjectState.ObjectID)
                {
                    //机械臂基础
                    case (1):
                    case (2):
                    case (3):
                    case (4):
                    //Eva
                    case (5):
                    case (6):
                    case (7):
                    case (8):
                    case (9):
                    case (10):
                        // An ID inside a listed range but missing from Objects.NameIDs returns
                        // without a refresh.
                        TargetObjectIndex = Objects.NameIDs.Values.ToList().IndexOf(ObjectState.ObjectID);

                        if (TargetObjectIndex < 0)
                        {
                            return;
                        }

                        Objects.ObjectList[TargetObjectIndex].Object.PosOrient6 = ObjectState.PosOrient6;   
                        
                        // Object 3 also becomes the base pose of the arm with ID 1, and object 4
                        // the base of arm ID 2. Each arm is found by its position in the
                        // Arms.NameIDs values.
                        if (ObjectState.ObjectID == 3)//基础_航天员
                        {
                            TargetObjectIndex = Arms.NameIDs.Values.ToList().IndexOf((short)1);

                            CommonFun.CopyPosOrient(Arms.ArmList[TargetObjectIndex].Base, ObjectState.PosOrient6);
                        }
                        if (ObjectState.ObjectID == 4)//基础_BG
                        {
                            TargetObjectIndex = Arms.NameIDs.Values.ToList().IndexOf((short)2);

                            CommonFun.CopyPosOrient(Arms.ArmList[TargetObjectIndex].Base, ObjectState.PosOrient6);
                        }         

                        break;

                    //一般对象
                    case (1001):
                    case (1002):
                    case (1003):
                    case (1004):
                    case (1005):
                        TargetObjectIndex = Objects.NameIDs.Values.ToList().IndexOf(ObjectState.ObjectID);

                        if (TargetObjectIndex < 0)
                        {
                            return;
                        }

                        Objects.ObjectList[TargetObjectIndex].Object.PosOrient6 = ObjectState.PosOrient6;

                        // Object 1001 is copied into an arm's OperatorStatus only while
                        // SetArmGrasp has set that arm's IfWithOperator. Both arms can receive it
                        // in the same update.
                        if (ObjectState.ObjectID == 1001)//作业者
                        {
                            if (TargetBigArm.IfWithOperator)
                            {
                                TargetObjectIndex = Arms.NameIDs.Values.ToList().IndexOf((short)1);

                                CommonFun.CopyPosOrient(Arms.ArmList[TargetObjectIndex].OperatorStatus, ObjectState.PosOrient6);
                            }

                            if (TargetSmallArm.IfWithOperator)
                            {
                                TargetObjectIndex = Arms.NameIDs.Values.ToList().IndexOf((short)2);

                                CommonFun.CopyPosOrient(Arms.ArmList[TargetObjectIndex].OperatorStatus, ObjectState.PosOrient6);
                            }
                        }

                        break;
                }

                RefreshObjectState();
            }
        }

        /// <summary>
        /// Maps true to 1 and false to 0 and passes the value to the short overload.
        /// </summary>
        public void ShowCoordinateSystem(bool IfShow)
        {
            if (IfShow)
            {
                ShowCoordinateSystem((short)1);
            }
            else
            {
                ShowCoordinateSystem((short)0);
            }
        }


        /// <summary>
        /// Sends a four-byte show/hide command carrying the two-byte flag. It goes to every
        /// simulator of the current mode: all primary addresses in control mode, all secondary ones
        /// otherwise. Unlike the grasp command, neither list receives it in the other mode.
        /// </summary>
        public void ShowCoordinateSystem(short IfShow)
        {
            if (IfControlMode && TeleRobotSettings.PrimarySimulatorIPs == null || !IfControlMode && TeleRobotSettings.SecondarySimulatorIPs == null)
            {
                return;
            }

            byte[] msg;
            msg = new byte[4];

            msg[0] = Const.idcode1;
            msg[1] = Const.idcode2_ShowCoordinateSystem;

            Array.Copy(BitConverter.GetBytes(IfShow), 0, msg, 2, 2);

            try
            {
                if (IfControlMode)
                {
                    for (int i = 0; i < TeleRobotSettings.PrimarySimulatorIPs.Length; i++)
                    {
                        UdpSender.Send(msg, msg.Length, new IPEndPoint(IPAddress.Parse(TeleRobotSettings.PrimarySimulatorIPs[i]), TeleRobotSettings.SendingPort));
                    }
                }
                else
                {
                    for (int i = 0; i < TeleRobotSettings.SecondarySimulatorIPs.Length; i++)
                    {
                        UdpSender.Send(msg, msg.Length, new IPEndPoint(IPAddress.Parse(TeleRobotSettings.SecondarySimulatorIPs[i]), TeleRobotSettings.SendingPort));
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        public void GetObjectPos(TeleRobotTarget Target)
        {
            // OTHER and HTY targets query only the object state. Arm targets query both the arm
            // and the object, so the arm name must also be in Objects.NameIDs. Cameras have no
            // state query.
            if ((Target.TargetObjectType == object_type.OTHER || Target.TargetObjectType == object_type.HTY) && Objects.NameIDs.Values.Contains(Target.TargetData.ObjectID))
            {
                GetObjectState(Target.TargetObjectName);
            }
            else if (Target.TargetObjectType == object_type.ARM && Arms.NameIDs.Values.Contains(Target.TargetData.ObjectID))
            {
                // The arm request goes out before the object request, and both go to the same
                // first address of the current mode.
                GetArmState(Target.TargetObjectName);
                GetObjectState(Target.TargetObjectName);
            }
        }


        /// <summary>
        /// These shorthand overloads fill in defaults: CurrentTarget or TargetHTY1 as the target, a
        /// starting ID of 1000 or 1010, 4000 for every distance and 90 for every field of view. A
        /// starting ID of 1010 gives the cameras IDs 1010 to 1013.
        /// </summary>
        public void CreateStandardView()
        {
            CreateStandardView(CurrentTarget, true, (short)1000, 4000, 4000, 4000, 4000, 90, 90, 90, 90);
        }
        public void CreateStandardView(bool IfAttachedTo)
        {
            CreateStandardView(CurrentTarget, IfAttachedTo, (short)1000, 4000, 4000, 4000, 4000, 90, 90, 90, 90);
        }
        public void CreateStandardViewHTY1()
        {
            CreateStandardView(TargetHTY1, true, (short)1010, 4000, 4000, 4000, 4000, 90, 90, 90, 90);
        }
        public void CreateStandardViewHTY1(bool IfAttachedTo)
        {
            CreateStandardView(TargetHTY1, IfAttachedTo, (short)1010, 4000, 4000, 4000, 4000, 90, 90, 90, 90);
        }
        /// <summary>
        /// This variant keeps HTY1 and ID 1010 but passes -720, -200, -650 and 2000. The left
        /// camera sits at local Y -720 and the right at +200, because the right distance is
        /// negated. The top camera sits at Z -650 and the back camera at X -2000.
        /// </summary>
        public void CreateStandardViewHTY1bak()
        {
            CreateStandardView(TargetHTY1, true, (short)1010, -720, -200, -650, 2000, 90, 90, 90, 90);
        }


        /// <summary>
        /// These overloads pass a starting ID of 0, so new IDs follow the current largest camera
        /// ID.
        /// </summary>
        public void CreateStandardView(float LeftDis, float RightDis, float TopDis, float BackDis, float LeftFieldOfView, float RightFieldOfView, float TopFieldOfView, float BackFieldOfView)
        {
            CreateStandardView(CurrentTarget, true, 0, LeftDis, RightDis, TopDis, BackDis, LeftFieldOfView, RightFieldOfView, TopFieldOfView, BackFieldOfView);
        }

        public void CreateStandardView(TeleRobotTarget ReferredTarget, bool IfAttachedTo, float LeftDis, float RightDis, float TopDis, float BackDis, float LeftFieldOfView, float RightFieldOfView, float TopFieldOfView, float BackFieldOfView)
        {
            CreateStandardView(ReferredTarget, IfAttachedTo, 0, LeftDis, RightDis, TopDis, BackDis, LeftFieldOfView, RightFieldOfView, TopFieldOfView, BackFieldOfView);
        }

        /// <summary>
        /// Builds four cameras around the target, left, right, top and back, one per quarter
        /// window, with consecutive IDs. For example, a StartingID of 1000 gives cameras 1000 to
        /// 1003. A StartingID of 0 starts after the largest existing camera ID.
        /// </summary>
        public void CreateStandardView(TeleRobotTarget ReferredTarget, bool IfAttachedTo, short StartingID, float LeftDis, float RightDis, float TopDis, float BackDis, float LeftFieldOfView, float RightFieldOfView, float TopFieldOfView, float BackFieldOfView)
        {
            // Max throws on an empty sequence, so auto-numbering needs at least one registered
            // camera. For example, a largest ID of 1013 gives IDs 1014 to 1017.
            if (StartingID == 0)
            {
                StartingID = (short)(Cameras.NameIDs.Values.ToList().Max() + 1);
            }

            TeleRobotCameraClass TempCamera;

            TempCamera = new TeleRobotCameraClass();

            TempCamera.BaseTarget = ReferredTarget;                                   
            TempCamera.Camera.idcode2 = Const.idcode2_SetCamera;
            TempCamera.Camera.idcode1 = Const.idcode1;
            // Post-increment assigns the current ID and then advances it, so the four cameras get
            // consecutive IDs in left, right, top, back order.
            TempCamera.Camera.CameraID = StartingID++;
            TempCamera.Camera.CameraName = ReferredTarget.TargetObjectName + "左侧相机";
            TempCamera.Camera.BaseID = 0;
            // Offsets are local to the target. The left camera is at (100, LeftDis, 800) with
            // first angle -90, and the right camera mirrors it at (100, -RightDis, 800) with +90.
            // The top camera is at (100, 0, TopDis) with second angle 90, and the back camera is
            // at (-BackDis, 0, 800) with no rotation. With the default of 4000, the left camera
            // sits at (100, 4000, 800).
            TempCamera.LocalPosOrient = new TeleRobotPosOrientClass(100, LeftDis, 800, -90, 0, 0);
            // The world pose comes from the target's pose at this moment, through
            // CoordTransformZYX6. The local offset is stored alongside it in LocalPosOrient.
            TempCamera.Camera.PosOrient6 = ReferredTarget.TargetData.Data.CoordTransformZYX6(TempCamera.LocalPosOrient);
            TempCamera.Camera.FieldOfView = LeftFieldOfView;

            // Each camera is passed to CreateCameraView with its own quarter-window name and the
            // shared IfAttachedTo flag.
            CreateCameraView(TempCamera, "四分窗口1", IfAttachedTo);

            TempCamera = new TeleRobotCameraClass();

            TempCamera.BaseTarget = ReferredTarget;                      
            TempCamera.Camera.idcode2 = Const.idcode2_SetCamera;
            TempCamera.Camera.idcode1 = Const.idcode1;
            TempCamera.Camera.CameraID = StartingID++;
            TempCamera.Camera.CameraName = ReferredTarget.TargetObjectName + "右侧相机";
            TempCamera.Camera.BaseID = 0;
            TempCamera.LocalPosOrient = new TeleRobotPosOrientClass(100, -RightDis, 800, 90, 0, 0);
            TempCamera.Camera.PosOrient6 = ReferredTarget.TargetData.Data.CoordTransformZYX6(TempCamera.LocalPosOrient);
            TempCamera.Camera.FieldOfView = RightFieldOfView;

            CreateCameraView(TempCamera, "四分窗口2", IfAttachedTo);

            TempCamera = new TeleRobotCameraClass();

            TempCamera.BaseTarget = ReferredTarget;                       
            TempCamera.Camera.idcode2 = Const.idcode2_SetCamera;
            TempCamera.Camera.idcode1 = Const.idcode1;
            TempCamera.Camera.CameraID = StartingID++;
            TempCamera.Camera.CameraName = ReferredTarget.TargetObjectName + "上侧相机";
            TempCamera.Camera.BaseID = 0;
            TempCamera.LocalPosOrient = new TeleRobotPosOrientClass(100, 0, TopDis, 0, 90, 0);
            TempCamera.Camera.PosOrient6 = ReferredTarget.TargetData.Data.CoordTransformZYX6(TempCamera.LocalPosOrient);
            TempCamera.Camera.FieldOfView = TopFieldOfView;

            CreateCameraView(TempCamera, "四分窗口3", IfAttachedTo);

            TempCamera = new TeleRobotCameraClass();

            TempCamera.BaseTarget = ReferredTarget;                       
            TempCamera.Camera.idcode2 = Const.idcode2_SetCamera;
            TempCamera.Camera.idcode1 = Const.idcode1;
            TempCamera.Camera.CameraID = StartingID++;
            TempCamera.Camera.CameraName = ReferredTarget.TargetObjectName + "后侧相机";
            TempCamera.Camera.BaseID = 0;
            TempCamera.LocalPosOrient = new TeleRobotPosOrientClass(-BackDis, 0, 800, 0, 0, 0);
            TempCamera.Camera.PosOrient6 = ReferredTarget.TargetData.Data.CoordTransformZYX6(TempCamera.LocalPosOrient);
            TempCamera.Camera.FieldOfView = BackFieldOfView;

            CreateCameraView(TempCamera, "四分窗口4", IfAttachedTo);            
        }

        /// <summary>
        /// Builds the same four-camera layout as CreateStandardView, but always around TargetHTY1,
        /// with auto-numbered IDs, always attached and with different camera names. The last camera
        /// uses DownDis as a positive X offset instead of negating it, and takes its field of view
        /// from BackFieldOfView.
        /// </summary>
        public void CreateStandardViewHTY1bak(float LeftDis, float RightDis, float TopDis, float DownDis, float LeftFieldOfView, float RightFieldOfView, float TopFieldOfView, float BackFieldOfView)
        {
            short MaxID;
            // Uses the same rule as the auto path in CreateStandardView: one past the largest
            // existing ID. Max again needs at least one camera to be registered.
            MaxID = (short)(Cameras.NameIDs.Values.ToList().Max() + 1);

            TeleRobotCameraClass TempCamera;

            TempCamera = new TeleRobotCameraClass();

            TempCamera.BaseTarget = TargetHTY1;
            TempCamera.Camera.idcode2 = Const.idcode2_SetCamera;
            TempCamera.Camera.idcode1 = Const.idcode1;
            TempCamera.Camera.CameraID = MaxID++;
            TempCamera.Camera.CameraName = TargetHTY1.TargetObjectName + "向右相机";
            TempCamera.Camera.BaseID = 0;
            TempCamera.LocalPosOrient = new TeleRobotPosOrientClass(100, LeftDis, 800, -90, 0, 0);
            TempCamera.Camera.PosOrient6 = TargetHTY1.TargetData.Data.CoordTransformZYX6(TempCamera.LocalPosOrient);
            TempCamera.Camera.FieldOfView = LeftFieldOfView;

            CreateCameraView(TempCamera, "四分窗口1", true);

            TempCamera = new TeleRobotCameraClass();

            TempCamera.BaseTarget = TargetHTY1;
            TempCamera.Camera.idcode2 = Const.idcode2_SetCamera;
            TempCamera.Camera.idcode1 = Const.idcode1;
            TempCamera.Camera.CameraID = MaxID++;
            TempCamera.Camera.CameraName = TargetHTY1.TargetObjectName + "向左相机";
            TempCamera.Camera.BaseID = 0;
            TempCamera.LocalPosOrient = new TeleRobotPosOrientClass(100, -RightDis, 800, 90, 0, 0);
            TempCamera.Camera.PosOrient6 = TargetHTY1.TargetData.Data.CoordTransformZYX6(TempCamera.LocalPosOrient);
            TempCamera.Camera.FieldOfView = RightFieldOfView;

            CreateCameraView(TempCamera, "四分窗口2", true);

            TempCamera = new TeleRobotCameraClass();

            TempCamera.BaseTarget = TargetHTY1;
            TempCamera.Camera.idcode2 = Const.idcode2_SetCamera;
            TempCamera.Camera.idcode1 = Const.idcode1;
            TempCamera.Camera.CameraID = MaxID++;
            TempCamera.Camera.CameraName = TargetHTY1.TargetObjectName + "向下相机";
            TempCamera.Camera.BaseID = 0;
            TempCamera.LocalPosOrient = new TeleRobotPosOrientClass(100, 0, TopDis, 0, 90, 0);
            TempCamera.Camera.PosOrient6 = TargetHTY1.TargetData.Data.CoordTransformZYX6(TempCamera.LocalPosOrient);
            TempCamera.Camera.FieldOfView = TopFieldOfView;

            CreateCameraView(TempCamera, "四分窗口3", true);

            TempCamera = new TeleRobotCameraClass();

            TempCamera.BaseTarget = TargetHTY1;
            TempCamera.Camera.idcode2 = Const.idcode2_SetCamera;
            TempCamera.Camera.idcode1 = Const.idcode1;
            TempCamera.Camera.CameraID = MaxID++;
            TempCamera.Camera.CameraName = TargetHTY1.TargetObjectName + "向上相机";
            TempCamera.Camera.BaseID = 0;
            TempCamera.LocalPosOrient = new TeleRobotPosOrientClass(DownDis, 0, 800, 0, 0, 0);
            TempCamera.Camera.PosOrient6 = TargetHTY1.TargetData.Data.CoordTransformZYX6(TempCamera.LocalPosOrient);
            TempCamera.Camera.FieldOfView = BackFieldOfView;

            CreateCameraView(TempCamera, "四分窗口4", true);
        }
    }
}
