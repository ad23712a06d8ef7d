/*
 * Jogs the selected teleoperated target by small increments. Each press-and-hold button stores an
 * axis number, a signed delta read from a text box and the button's name, then enables
 * timer_StepMove; each tick then calls StepMove until mouse-up. EndMove turns named directions
 * into six-axis deltas. StepMove applies the deltas to CurrentTarget's pose or joint angles, stops
 * other paths driving the same object and records direct clicks for SmartMove. It then starts
 * motion through ProcessSmartMove, AnimateMove or a direct refresh, while IfLastMoveFinished and
 * IfTimerMovement, shared with the tick, keep steps from overlapping and tell clicks apart from
 * repeats.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Timers;

using UniExpCommon;
using UniExpTools;
using UniExpControls;

namespace FenreNo
{
    public partial class FenreNo : System.Windows.Forms.Form
	{
        /// <summary>
        /// Adds nine deltas to CurrentTarget and starts the resulting motion. What each delta means
        /// depends on the object type and mode: joint angles, the operator pose, the end-effector
        /// pose, a generic pose or a camera's field of view. Returns true once a step has been
        /// taken, and false when every delta is zero or a previous step is still running.
        /// </summary>
        private bool StepMove(float DeltaV1, float DeltaV2, float DeltaV3, float DeltaV4, float DeltaV5, float DeltaV6,
            float DeltaV7, float DeltaV8, float DeltaV9)
        { 
            // An all-zero step returns before any timer, target or recorder state is touched.
            if (DeltaV1 == 0 && DeltaV2 == 0 && DeltaV3 == 0 && DeltaV4 == 0 && DeltaV5 == 0 && DeltaV6 == 0
                && DeltaV7 == 0 && DeltaV8 == 0 && DeltaV9 == 0)
            {
                return false;
            }

            // Both timers are paused for the length of the step so that no tick can start a second
            // step partway through this one. Their earlier states are saved so they can be
            // restored at the end.
            bool IfTimer_StepMove_running = timer_StepMove.Enabled;
            bool IfTimer_EndMove_running = timer_EndMove.Enabled;
            timer_EndMove.Enabled = false;
            timer_StepMove.Enabled = false;

            // Any other target bound to the same physical object (same type and index) that is
            // still running a path is told to stop, so the manual jog takes over.
            for (int ii = 0; ii < TargetList.Targets.Count; ii++)
            {
                if (TargetList.Targets[ii] != CurrentTarget && TargetList.Targets[ii].TargetObjectType == CurrentTarget.TargetObjectType &&
                     TargetList.Targets[ii].TargetObjectIndex == CurrentTarget.TargetObjectIndex &&
                     TargetList.Targets[ii].IfPathRunning == true)
                {
                    TargetList.Targets[ii].IfToStop = true;
                    TargetList.Targets[ii].StopReason = "User Operation";
                    // The current target's data and the stopped target's data are both passed to
                    // CommonFun.CopyPosOrient, so the two agree before the jog is applied.
                    CommonFun.CopyPosOrient(CurrentTarget.TargetData.Data, TargetList.Targets[ii].TargetData.Data);
                    if (CurrentTarget.TargetObjectType == object_type.ARM) //For Arm Only
                    {
                        // For arms, the displayed joint and pose values are refreshed once for
                        // each path that was stopped.
                        MakeConcurrentChange();
                    }
                }
            }

            // Snapshot of the pose before any delta is added, kept on the target itself.
            CurrentTarget.PreviousPos = new TeleRobotPosOrientClass(CurrentTarget.TargetData.Data);

            // A direct click records the start pose for the smart move unless the target is under
            // emergency stop; a timer-driven repeat does not. Either records it while no recent moves
            // exist yet.
            if ((!IfTimerMovement && !CurrentTarget.IfEmergencyStop) || SmartMove.RecentMoves.Count == 0)
            {
                // The recorder gets the pre-step pose, so SmartMove holds the starting point that
                // comes before each recorded move.
                AddCurrentPos(); //Add Current Pos/Orient to Recorder
            }

            // A separate copy of the pre-step pose, used as the animation start because TargetData
            // is changed in place below.
            TeleRobotPosOrientClass StartPosOrient = new TeleRobotPosOrientClass(CurrentTarget.TargetData.Data);

            if (CurrentTarget.TargetObjectType == object_type.ARM) //if arm, convert angle to pos or pos to angle
            {
                // In joint mode the nine deltas map one-to-one onto seven joints plus the TH pitch
                // and yaw. For example, DeltaV3 = 2 rotates joint 3 by 2 with no kinematics.
                if (CurrentTarget.IfByAngle) //by angle
                {
                    CurrentTarget.TargetData.Data.Arm.Angle_1 += DeltaV1;
                    CurrentTarget.TargetData.Data.Arm.Angle_2 += DeltaV2;
                    CurrentTarget.TargetData.Data.Arm.Angle_3 += DeltaV3;
                    CurrentTarget.TargetData.Data.Arm.Angle_4 += DeltaV4;
                    CurrentTarget.TargetData.Data.Arm.Angle_5 += DeltaV5;
                    CurrentTarget.TargetData.Data.Arm.Angle_6 += DeltaV6;
                    CurrentTarget.TargetData.Data.Arm.Angle_7 += DeltaV7;
                    CurrentTarget.TargetData.Data.Arm.TH_Pitch += DeltaV8;
                    CurrentTarget.TargetData.Data.Arm.TH_Yaw += DeltaV9;
                }
                else
                {
                    // In Cartesian mode a working arm model, seeded with the current joint angles,
                    // solves for new joints after the pose has been shifted.
                    TeleRobotArmClass NewArm;
                    NewArm = new TeleRobotArmClass(Arms, CurrentTarget.TargetObjectIndex);
                    NewArm.CopyAngles(CurrentTarget.TargetData.Data.Arm);

                    // With an operator, deltas 1 to 6 shift the target's own pose and deltas 7 and
                    // 8 go to TH pitch and yaw, so DeltaV9 has no effect in this mode.
                    if (CurrentTarget.IfWithOperator) //with operator, pos move, including pitch and yaw
                    {
                        CurrentTarget.TargetData.Data.Pos_X += DeltaV1;
                        CurrentTarget.TargetData.Data.Pos_Y += DeltaV2;
                        CurrentTarget.TargetData.Data.Pos_Z += DeltaV3;
                        CurrentTarget.TargetData.Data.Orient_Rz += DeltaV4;
                        CurrentTarget.TargetData.Data.Orient_Ry += DeltaV5;
                        CurrentTarget.TargetData.Data.Orient_Rx += DeltaV6;
                        CurrentTarget.TargetData.Data.Arm.TH_Pitch += DeltaV7;
                        CurrentTarget.TargetData.Data.Arm.TH_Yaw += DeltaV8;

                        // Recomputes joint angles for the shifted pose, using
                        // TeleRobotSettings.IfUseArmCal to choose how the arm is calibrated.
                        NewArm.CalJointAngles(CurrentTarget.TargetData.Data,
                            CurrentTarget.IfWithOperator, TeleRobotSettings.IfUseArmCal);
                    }
                    else
                    {
                        // Without an operator, the same first six deltas move the end-effector
                        // pose instead of the target pose. Deltas 7 and 8 still go to TH pitch and
                        // yaw.
                        CurrentTarget.TargetData.Data.EndEffector.Pos_X += DeltaV1;
                        CurrentTarget.TargetData.Data.EndEffector.Pos_Y += DeltaV2;
                        CurrentTarget.TargetData.Data.EndEffector.Pos_Z += DeltaV3;
                        CurrentTarget.TargetData.Data.EndEffector.Orient_Rz += DeltaV4;
                        CurrentTarget.TargetData.Data.EndEffector.Orient_Ry += DeltaV5;
                        CurrentTarget.TargetData.Data.EndEffector.Orient_Rx += DeltaV6;
                        CurrentTarget.TargetData.Data.Arm.TH_Pitch += DeltaV7;
                        CurrentTarget.TargetData.Data.Arm.TH_Yaw += DeltaV8;

                        NewArm.CalJointAngles(CurrentTarget.TargetData.Data,
                            CurrentTarget.IfWithOperator, TeleRobotSettings.IfUseArmCal);
                    }
                    // The solved joints replace the target's arm data, so pose and joint angles
                    // stay consistent for everything downstream.
                    CurrentTarget.TargetData.Data.Arm = NewArm.Arm;
                }
            }
            else
            {
                // Non-arm objects take deltas 1 to 6 as position and orientation. DeltaV7 is used
                // only for cameras, as a field-of-view change, and deltas 8 and 9 are unused.
                CurrentTarget.TargetData.Data.Pos_X += DeltaV1;
                CurrentTarget.TargetData.Data.Pos_Y += DeltaV2;
                CurrentTarget.TargetData.Data.Pos_Z += DeltaV3;
                CurrentTarget.TargetData.Data.Orient_Rz += DeltaV4;
                CurrentTarget.TargetData.Data.Orient_Ry += DeltaV5;
                CurrentTarget.TargetData.Data.Orient_Rx += DeltaV6;
                if (CurrentTarget.TargetObjectType == object_type.CAMERA)
                {
                    CurrentTarget.TargetData.Data.FieldOfView += DeltaV7;
                }
            }

            // Only direct clicks are logged as moves. Timer repeats set IfTimerMovement, so a held
            // button does not add one record per tick.
            if (!IfTimerMovement)
            {
                TeleRobotMove move = new TeleRobotMove();
                move.Source = "New";
                move.StepMoveDelta[0] = DeltaV1;
                move.StepMoveDelta[1] = DeltaV2;
                move.StepMoveDelta[2] = DeltaV3;
                move.StepMoveDelta[3] = DeltaV4;
                move.StepMoveDelta[4] = DeltaV5;
                move.StepMoveDelta[5] = DeltaV6;
                move.StepMoveDelta[6] = DeltaV7;
                move.StepMoveDelta[7] = DeltaV8;
                move.StepMoveDelta[8] = DeltaV9;
                move.ControlName = CurrentStepMoveButtonName;
                // Angle control is recorded only for an arm jogged joint by joint. Every other
                // case is recorded as distance control.
                if (CurrentTarget.TargetObjectType == object_type.ARM && CurrentTarget.IfByAngle)
                {
                    move.ControlMethod = control_method.DIRECT_CTRL_ANGLE;
                }
                else
                {
                    move.ControlMethod = control_method.DIRECT_CTRL_DIS;
                }
                // The recorded goal is the pose after the deltas were added, not the pose before
                // them.
                move.PointToReach = new TeleRobotPosOrientClass(CurrentTarget.TargetData.Data);
                SmartMove.AddMove(move);
            }

            // A step is still in progress, so this delta changes the target data (and may be
            // recorded) but starts no motion of its own.
            if (IfLastMoveFinished == false)
            {
                return false;
            }

            // Marks a step as in progress. timer_StepMove_Tick checks this flag and skips its step
            // until it is cleared below.
            IfLastMoveFinished = false;

            if (CurrentTarget.IfEmergencyStop)
            {
                // Jogging while under emergency stop sets IfToRelocate on the target.
                CurrentTarget.IfToRelocate = true;
            }

            // Resets collision bookkeeping so the new motion can raise a fresh collision alarm.
            CurrentTarget.CollisionUncounted = true;
            this.IfCollisionAlarmed = false;

            bool IfSmartMoveOn = false;
            if (TeleRobotSettings.IfSmartMove)
            {
                // When smart move is enabled it may take over the motion on its own path thread.
                // In that case the animation and direct paths below are skipped.
                IfSmartMoveOn = ProcessSmartMove();
            }

            if (IfSmartMoveOn == false)
            {
                if (!TeleRobotSettings.IfDirectGo)
                {
                    // Without direct-go, an avatar animates the target from the saved start pose
                    // to the new pose.
                    AnimateMove(StartPosOrient, CurrentTarget.TargetData.Data);
                }
                else
                {
                    // With direct-go, arm joint values are pushed to the display right away, but
                    // only when local calculation is on. The flags then trigger a data refresh.
                    if (CurrentTarget.TargetObjectType == object_type.ARM
                        && TeleRobotSettings.IfLocalCal)
                    {
                        MakeConcurrentChange();
                    }
                    CurrentTarget.IfDataUpdated = true;
                    IfDataNotUpdated = true;
                    RefreshTargetData();
                }
            }

            // Clears the in-progress flag and the timer marker, so the next call is treated as a
            // direct click unless a tick sets the marker again.
            IfLastMoveFinished = true;
            IfTimerMovement = false;
            // The paused timers are restored only when no smart move started. While a smart move
            // runs, both stay off.
            if (IfSmartMoveOn == false)
            {
                timer_StepMove.Enabled = IfTimer_StepMove_running;
                timer_EndMove.Enabled = IfTimer_EndMove_running; 
            }

            return true;

        }

        /// <summary>
        /// Starts an animated move from StartPos to EndPos by cloning CurrentTarget into an avatar
        /// that follows a generated path on a background thread. Returns false when direct-go is
        /// set or no path could be generated.
        /// </summary>
        public bool AnimateMove(TeleRobotPosOrientClass StartPos, TeleRobotPosOrientClass EndPos)
        {
            if (TeleRobotSettings.IfDirectGo)
            {
                return false;
            }
            else
            {
                // The avatar is a copy, so the real target's data are not changed while the
                // animation runs. Its name is the target's name wrapped in "Avator_" and
                // "_Animating".
                TeleRobotTarget AnimatingTarget = new TeleRobotTarget(CurrentTarget);
                AnimatingTarget.TargetObjectName = "Avator_" + CurrentTarget.TargetObjectName + "_Animating";
                AnimatingTarget.IfAvator = true;

                bool OK = false;
                // The branch is chosen by the form's own TargetObjectType. Arm paths are generated
                // with the arm model found at the target's index in Arms.ArmList.
                if (TargetObjectType == object_type.ARM)
                {
                    TeleRobotArmClass TargetArm = Arms.ArmList[CurrentTarget.TargetObjectIndex];
                    OK = AnimatingTarget.GenMoveForArm(TargetArm, StartPos, EndPos);
                }
                else
                {
                    OK = AnimatingTarget.GenMoveForOther(StartPos, EndPos);
                }

                if (OK)
                {
                    // The avatar becomes the single AnimatedTarget, and timer_Animation is enabled
                    // at the same time.
                    AnimatedTarget = AnimatingTarget;
                    AnimatedTarget.IfAnimating = true;
                    timer_Animation.Enabled = true;
                    TargetList.Targets.Add(AnimatingTarget);
                    // RunPath receives the avatar as its argument. A background thread does not
                    // keep the process alive when the form closes.
                    AnimatingTarget.PathMoveThread = new Thread(new ParameterizedThreadStart(RunPath));
                    AnimatingTarget.PathMoveThread.IsBackground = true;
                    // Set before Start, so the thread begins with the path marked as not yet
                    // started.
                    AnimatingTarget.IfPathStarted = false;
                    AnimatingTarget.PathMoveThread.Start(AnimatingTarget); 
                }

                return OK;
            }
        }

        /// <summary>
        /// Asks SmartMove whether the recorded moves call for a smart move and, if so, builds one
        /// and runs it on its own path thread. The return value reflects only CheckSmartMove: if
        /// GenSmartMove then fails, true is still returned and nothing is started.
        /// </summary>
        public bool ProcessSmartMove()
        {
            bool IfSmartMovingOn = false;

            if (TeleRobotSettings.IfSmartMove)
            {
                IfSmartMovingOn = SmartMove.CheckSmartMove();
            }
            if (IfSmartMovingOn)
            {
                // The three limits are parsed with the invariant culture, so "1.5" is accepted and
                // "1,5" is not. If a parse fails, TryParse writes 0 into that limit.
                float.TryParse(textBox_SmartMoveDis.Text, System.Globalization.NumberStyles.Float,
                      System.Globalization.NumberFormatInfo.InvariantInfo, out SmartMove.MaxMoveDis);
                float.TryParse(textBox_SmartMoveAngle.Text, System.Globalization.NumberStyles.Float,
                      System.Globalization.NumberFormatInfo.InvariantInfo, out SmartMove.MaxMoveAngle);
                double.TryParse(textBox_SmartMoveSpeed.Text, System.Globalization.NumberStyles.Float,
                      System.Globalization.NumberFormatInfo.InvariantInfo, out SmartMove.MovingTarget.MovingPath.MovingSpeed);
                TeleRobotTarget NewTarget = null;
                // GenSmartMove fills NewTarget through the ref argument when it succeeds.
                if (SmartMove.GenSmartMove(CurrentTarget, ref NewTarget))
                {
                    string Str = "";
                    if (CurrentTarget.TargetObjectType == object_type.ARM
                        && CurrentTarget.IfByAngle)
                    {
                        // The log message describes the most recently recorded move's goal: joint
                        // angles for an arm jogged by angle, and a six-value pose otherwise.
                        Str = SmartMove.RecentMoves[SmartMove.RecentMoves.Count - 1].PointToReach.GetJointAngleStr();
                    }
                    else
                    {
                        Str = SmartMove.RecentMoves[SmartMove.RecentMoves.Count - 1].PointToReach.GetPosOrientStr6();
                    }
                    ProcessInteraction("SmartMove", "Go to " + Str);
                    // The new target is stored and flagged, and timer_SmartMoving is enabled,
                    // before the thread starts. StepMove leaves its own timers off while this
                    // runs.
                    SmartMovingTarget = NewTarget;
                    CurrentTarget.IfSmartMoving = true;
                    timer_SmartMoving.Enabled = true;
                    TargetList.Targets.Add(NewTarget);
                    NewTarget.PathMoveThread = new Thread(new ParameterizedThreadStart(RunPath));
                    NewTarget.PathMoveThread.IsBackground = true;
                    NewTarget.IfPathStarted = false;
                    NewTarget.PathMoveThread.Start(NewTarget);  
                }
            }
            return IfSmartMovingOn;
        }

        /// <summary>
        /// Refreshes the arm's pose from its joint angles and, with an operator, shows TargetHTY1's
        /// pose in the Obj1 text boxes. The format "0.#" keeps at most one decimal, so 12.34 shows
        /// as "12.3" and 7 as "7".
        /// </summary>
        public void MakeConcurrentChange()
        {
            // The callers include timer-thread code, so the call is re-run synchronously on the UI
            // thread before any control is touched.
            if (this.InvokeRequired)
            {
                this.Invoke(new MakeConcurrentChangeDel(MakeConcurrentChange));
                return;
            }

            TeleRobotArmClass arm = new TeleRobotArmClass(Arms, CurrentTarget.TargetObjectIndex);
            // SetArmPosOrient is given CurrentTarget together with its current joint angles.
            SetArmPosOrient(CurrentTarget, CurrentTarget.TargetData.Data.Arm);

            if (CurrentTarget.IfWithOperator)
            {
                textBox_Obj1_X.Text = TargetHTY1.TargetData.Data.Pos_X.ToString("0.#");
                textBox_Obj1_Y.Text = TargetHTY1.TargetData.Data.Pos_Y.ToString("0.#");
                textBox_Obj1_Z.Text = TargetHTY1.TargetData.Data.Pos_Z.ToString("0.#");
                textBox_Obj1_Rz.Text = TargetHTY1.TargetData.Data.Orient_Rz.ToString("0.#");
                textBox_Obj1_Ry.Text = TargetHTY1.TargetData.Data.Orient_Ry.ToString("0.#");
                textBox_Obj1_Rx.Text = TargetHTY1.TargetData.Data.Orient_Rx.ToString("0.#");
            }
        }

        /// <summary>
        /// Pressing a jog button records which axis and which button are being held. It starts the
        /// repeat timer only if the delta text box parses under the invariant culture.
        /// </summary>
        private void button_StepMoveV1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The button name goes into the recorded move and the interaction log.
            CurrentStepMoveButtonName = (sender as Control).Name;
            CurrentStepMoveVNum = 1;
            if (!float.TryParse(textBox_StepMoveDeltaV1.Text, System.Globalization.NumberStyles.Float,
                System.Globalization.NumberFormatInfo.InvariantInfo, out CurrentStepMoveDelta))
            {
                // On unparsable text the timer stays off. The axis number and button name are
                // still updated, and CurrentStepMoveDelta is set to 0.
                return;
            }
            timer_StepMove.Enabled = true;
        }

        /// <summary>
        /// Releasing the button stops the repeats. A step already in progress still finishes.
        /// </summary>
        private void button_StepMoveV1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            timer_StepMove.Enabled = false;
        }
        /// <summary>
        /// Reverse counterpart of the V1 button: it reads the same delta text box and negates the
        /// value, so "2.5" jogs axis 1 by -2.5.
        /// </summary>
        private void button_StepMoveV1R_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            CurrentStepMoveButtonName = (sender as Control).Name;
            CurrentStepMoveVNum = 1;
            if (!float.TryParse(textBox_StepMoveDeltaV1.Text, System.Globalization.NumberStyles.Float,
                System.Globalization.NumberFormatInfo.InvariantInfo, out CurrentStepMoveDelta))
            {
                return;
            }
            CurrentStepMoveDelta = -CurrentStepMoveDelta;
            timer_StepMove.Enabled = true;
        }

        private void button_StepMoveV1R_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            timer_StepMove.Enabled = false;
        }

        /// <summary>
        /// Axis 2 forward, using the V2 delta text box.
        /// </summary>
        private void button_StepMoveV2_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            CurrentStepMoveButtonName = (sender as Control).Name;
            CurrentStepMoveVNum = 2;
            if (!float.TryParse(textBox_StepMoveDeltaV2.Text, System.Globalization.NumberStyles.Float,
                System.Globalization.NumberFormatInfo.InvariantInfo, out CurrentStepMoveDelta))
            {
                return;
            }
            timer_StepMove.Enabled = true;
        }

        private void button_StepMoveV2_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            timer_StepMove.Enabled = false;
        }

        /// <summary>
        /// Axis 2 reverse: the V2 delta is negated.
        /// </summary>
        private void button_StepMoveV2R_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            CurrentStepMoveButtonName = (sender as Control).Name;
            CurrentStepMoveVNum = 2;
            if (!float.TryParse(textBox_StepMoveDeltaV2.Text, System.Globalization.NumberStyles.Float,
                System.Globalization.NumberFormatInfo.InvariantInfo, out CurrentStepMoveDelta))
            {
                return;
            }
            CurrentStepMoveDelta = -CurrentStepMoveDelta;
            timer_StepMove.Enabled = true;
        }

        private void button_StepMoveV2R_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            timer_StepMove.Enabled = false;
        }

        /// <summary>
        /// Axis 3 forward, using the V3 delta text box.
        /// </summary>
        private void button_StepMoveV3_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            CurrentStepMoveButtonName = (sender as Control).Name;
            CurrentStepMoveVNum = 3;
            if (!float.TryParse(textBox_StepMoveDeltaV3.Text, System.Globalization.NumberStyles.Float,
                System.Globalization.NumberFormatInfo.InvariantInfo, out CurrentStepMoveDelta))
            {
                return;
            }
            timer_StepMove.Enabled = true;
        }

        private void button_StepMoveV3_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            timer_StepMove.Enabled = false;
        }

        /// <summary>
        /// Axis 3 reverse: the V3 delta is negated.
        /// </summary>
        private void button_StepMoveV3R_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            CurrentStepMoveButtonName = (sender as Control).Name;
            CurrentStepMoveVNum = 3;
            if (!float.TryParse(textBox_StepMoveDeltaV3.Text, System.Globalization.NumberStyles.Float,
                System.Globalization.NumberFormatInfo.InvariantInfo, out CurrentStepMoveDelta))
            {
                return;
            }
            CurrentStepMoveDelta = -CurrentStepMoveDelta;
            timer_StepMove.Enabled = true;
        }

        private void button_StepMoveV3R_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            timer_StepMove.Enabled = false;
        }

        /// <summary>
        /// Axis 4 forward, using the V4 delta text box.
        /// </summary>
        private void button_StepMoveV4_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            CurrentStepMoveButtonName = (sender as Control).Name;
            CurrentStepMoveVNum = 4;
            if (!float.TryParse(textBox_StepMoveDeltaV4.Text, System.Globalization.NumberStyles.Float,
                System.Globalization.NumberFormatInfo.InvariantInfo, out CurrentStepMoveDelta))
            {
                return;
            }
            timer_StepMove.Enabled = true;
        }

        private void button_StepMoveV4_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            timer_StepMove.Enabled = false;
        }

        /// <summary>
        /// Axis 4 reverse: the V4 delta is negated.
        /// </summary>
        private void button_StepMoveV4R_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            CurrentStepMoveButtonName = (sender as Control).Name;
            CurrentStepMoveVNum = 4;
            if (!float.TryParse(textBox_StepMoveDeltaV4.Text, System.Globalization.NumberStyles.Float,
                System.Globalization.NumberFormatInfo.InvariantInfo, out CurrentStepMoveDelta))
            {
                return;
            }
            CurrentStepMoveDelta = -CurrentStepMoveDelta;
            timer_StepMove.Enabled = true;
        }

        private void button_StepMoveV4R_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            timer_StepMove.Enabled = false;
        }

        /// <summary>
        /// Axis 5 forward, using the V5 delta text box.
        /// </summary>
        private void button_StepMoveV5_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            CurrentStepMoveButtonName = (sender as Control).Name;
            CurrentStepMoveVNum = 5;
            if (!float.TryParse(textBox_StepMoveDeltaV5.Text, System.Globalization.NumberStyles.Float,
                System.Globalization.NumberFormatInfo.InvariantInfo, out CurrentStepMoveDelta))
            {
                return;
            }
            timer_StepMove.Enabled = true;
        }

        private void button_StepMoveV5_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            timer_StepMove.Enabled = false;
        }

        /// <summary>
        /// Axis 5 reverse: the V5 delta is negated.
        /// </summary>
        private void button_StepMoveV5R_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            CurrentStepMoveButtonName = (sender as Control).Name;
            CurrentStepMoveVNum = 5;
            if (!float.TryParse(textBox_StepMoveDeltaV5.Text, System.Globalization.NumberStyles.Float,
                System.Globalization.NumberFormatInfo.InvariantInfo, out CurrentStepMoveDelta))
            {
                return;
            }
            CurrentStepMoveDelta = -CurrentStepMoveDelta;
            timer_StepMove.Enabled = true;
        }

        private void button_StepMoveV5R_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            timer_StepMove.Enabled = false;
        }

        /// <summary>
        /// Axis 6 forward, using the V6 delta text box.
        /// </summary>
        private void button_StepMoveV6_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            CurrentStepMoveButtonName = (sender as Control).Name;
            CurrentStepMoveVNum = 6;
            if (!float.TryParse(textBox_StepMoveDeltaV6.Text, System.Globalization.NumberStyles.Float,
                System.Globalization.NumberFormatInfo.InvariantInfo, out CurrentStepMoveDelta))
            {
                return;
            }
            timer_StepMove.Enabled = true;
        }

        private void button_StepMoveV6_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            timer_StepMove.Enabled = false;
        }

        /// <summary>
        /// Axis 6 reverse: the V6 delta is negated.
        /// </summary>
        private void button_StepMoveV6R_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            CurrentStepMoveButtonName = (sender as Control).Name;
            CurrentStepMoveVNum = 6;
            if (!float.TryParse(textBox_StepMoveDeltaV6.Text, System.Globalization.NumberStyles.Float,
                System.Globalization.NumberFormatInfo.InvariantInfo, out CurrentStepMoveDelta))
            {
                return;
            }
            CurrentStepMoveDelta = -CurrentStepMoveDelta;
            timer_StepMove.Enabled = true;
        }

        private void button_StepMoveV6R_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            timer_StepMove.Enabled = false;
        }

        /// <summary>
        /// Axis 7 forward, using the V7 delta text box.
        /// </summary>
        private void button_StepMoveV7_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            CurrentStepMoveButtonName = (sender as Control).Name;
            CurrentStepMoveVNum = 7;
            if (!float.TryParse(textBox_StepMoveDeltaV7.Text, System.Globalization.NumberStyles.Float,
                System.Globalization.NumberFormatInfo.InvariantInfo, out CurrentStepMoveDelta))
            {
                return;
            }
            timer_StepMove.Enabled = true;
        }

        private void button_StepMoveV7_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            timer_StepMove.Enabled = false;
        }

        /// <summary>
        /// Axis 7 reverse: the V7 delta is negated.
        /// </summary>
        private void button_StepMoveV7R_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            CurrentStepMoveButtonName = (sender as Control).Name;
            CurrentStepMoveVNum = 7;
            if (!float.TryParse(textBox_StepMoveDeltaV7.Text, System.Globalization.NumberStyles.Float,
                System.Globalization.NumberFormatInfo.InvariantInfo, out CurrentStepMoveDelta))
            {
                return;
            }
            CurrentStepMoveDelta = -CurrentStepMoveDelta;
            timer_StepMove.Enabled = true;
        }

        private void button_StepMoveV7R_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            timer_StepMove.Enabled = false;
        }

        /// <summary>
        /// Elapsed handler of the System.Timers jog timer. It repeats the held button's step once
        /// per interval and logs whether the step was taken.
        /// </summary>
        private void timer_StepMove_Tick(object sender, System.Timers.ElapsedEventArgs e)
        {
            // A tick is skipped while a path runs on the current target (unless it is under
            // emergency stop) or while the previous step is unfinished.
            if ((CurrentTarget.IfPathRunning && !CurrentTarget.IfEmergencyStop) || IfLastMoveFinished == false)
            {
                ProcessInteraction(CurrentStepMoveButtonName, "Held with " + CurrentStepMoveDelta.ToString() + " but ignored for path running");
                return;
            }
            // Marks this call as a repeat, so StepMove records no new move. StepMove clears the
            // flag again once it completes a step.
            IfTimerMovement = true;
            // The stored axis number and signed delta are handed to StepMove. For example, axis 3
            // with -1.5 jogs only the third value down by 1.5.
            if (StepMove(CurrentStepMoveVNum, CurrentStepMoveDelta))
            {
                ProcessInteraction(CurrentStepMoveButtonName, "Held with " + CurrentStepMoveDelta.ToString());
            }
            else
            {
                ProcessInteraction(CurrentStepMoveButtonName, "Held with " + CurrentStepMoveDelta.ToString() + " but ignored");
            }
        }

        /// <summary>
        /// Logs the distance step text once the box passes validation.
        /// </summary>
        private void textBox_StepDeltaDis_Validated(object sender, System.EventArgs e)
        {
            ProcessInteraction(sender, e, "Validated with " + textBox_StepDeltaDis.Text);
        }

        /// <summary>
        /// Logs the angle step text once the box passes validation.
        /// </summary>
        private void textBox_StepDeltaAngle_Validated(object sender, System.EventArgs e)
        {
            ProcessInteraction(sender, e, "Validated with " + textBox_StepDeltaAngle.Text);
        }

        /// <summary>
        /// Turns a named end-effector direction into one signed delta on one of six axes:
        /// forward/back on axis 1, left/right on 2, up/down on 3, twist on 4, pitch on 5 and roll
        /// on 6. For example, GO_RIGHT with 2 becomes EndMove(0, -2, 0, 0, 0, 0).
        /// </summary>
        private bool EndMove(end_move_type MoveType, float Delta)
        {
            switch (MoveType)
            {
                case end_move_type.GO_FORWARD: //+Dis/-Dis
                    return EndMove(Delta, 0, 0, 0, 0, 0);
                case end_move_type.GO_BACKWARD: //+Dis/-Dis
                    return EndMove(-Delta, 0, 0, 0, 0, 0);
                case end_move_type.GO_LEFT: //+Dis/-Dis
                    return EndMove(0, Delta, 0, 0, 0, 0);
                case end_move_type.GO_RIGHT: //+Dis/-Dis
                    return EndMove(0, -Delta, 0, 0, 0, 0);
                case end_move_type.GO_UP: //+Dis/-Dis
                    return EndMove(0, 0, Delta, 0, 0, 0);
                case end_move_type.GO_DOWN: //+Dis/-Dis
                    return EndMove(0, 0, -Delta, 0, 0, 0);
                case end_move_type.TWIST_LEFT:
                    return EndMove(0, 0, 0, Delta, 0, 0);
                case end_move_type.TWIST_RIGHT:
                    return EndMove(0, 0, 0, -Delta, 0, 0);
                // Pitching down is the positive direction on axis 5, and pitching up is the
                // negative one.
                case end_move_type.PITCH_DOWN:
                    return EndMove(0, 0, 0, 0, Delta, 0);
                case end_move_type.PITCH_UP:
                    return EndMove(0, 0, 0, 0, -Delta, 0);
                // Roll has the opposite sign pattern to the other pairs: ROLL_LEFT sends -Delta
                // and ROLL_RIGHT sends +Delta.
                case end_move_type.ROLL_LEFT:
                    return EndMove(0, 0, 0, 0, 0, -Delta);
                case end_move_type.ROLL_RIGHT:
                    return EndMove(0, 0, 0, 0, 0, Delta);
                // Any move type not listed is ignored, and false is returned.
                default:
                    return false;
            }
        }
    }
}
