/*
 * Turns operator jog commands into a new target pose for the current arm or base, and starts,
 * stops and labels trajectory runs for that target. Button clicks and held-button timer ticks both
 * end in EndMove. EndMove computes the new pose from six deltas and halts any other target running
 * a path for the same object. It may record the step for smart movement, then either hands off to
 * smart-move replanning, animates the move, or pushes the data out at once. A click gives one
 * step; MouseDown stores the direction, step and button name in shared fields and enables
 * timer_EndMove, whose ticks repeat the step on the UI thread until MouseUp disables it. Path runs
 * load nodes from a file when needed, may rescale speed or time, and run RunPath on a background
 * thread that is handed the target object.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Timers;
using System.Globalization;

using UniExpCommon;
using UniExpTools;
using UniExpEventProcessing;
using UniExpControls;

namespace FenreNo
{
    public partial class FenreNo : Form
    {
        // 根据直角坐标系的变化，只改变数据存储区，然后执行实际运动
        // 机械臂运动时，有可能引起之前的移动轨迹文件运动的停止和开始，
        bool EndMove(float DeltaForwardBackword, float DeltaLeftRight, float DeltaUpDown, float DeltaTwistLeftRight, float DeltaPitchDownUp, float DeltaRollRightLeft)
        {
            // All six deltas being zero gives false at once, before any timer, flag or pose is
            // touched, so the caller logs the action as ignored.
            if (DeltaForwardBackword == 0 && DeltaLeftRight == 0 && DeltaUpDown == 0 && DeltaTwistLeftRight == 0 && DeltaPitchDownUp == 0 && DeltaRollRightLeft == 0)
            {
                return false;
            }

            // Both timer states are captured before being switched off so they can be put back at
            // the end; while they are off, no timer tick can start another step during this one's
            // computation or animation.
            bool timer_step_move_enabled = timer_StepMove.Enabled;
            bool timer_end_move_enabled = timer_EndMove.Enabled;

            timer_EndMove.Enabled = false; // 防止移动过长时间，新的移动事件发生
            timer_StepMove.Enabled = false; // 防止移动过长时间，新的移动事件发生

            // The pose before this step is stored as PreviousPos from TargetData.Data, before that
            // data is replaced further down.
            CurrentTarget.PreviousPos = new TeleRobotPosOrientClass(CurrentTarget.TargetData.Data);

            // 如果另外还有对象正在执行该轨迹，或者轨迹运行在路径运动移动-暂时解决方案
            // 跨进程控制，
            for (int i = 0; i < TargetList.Targets.Count; i++)
            {
                // Another entry in TargetList counts as a rival when it drives the same object
                // (same type and same index) and is running a path; the manual move takes
                // precedence over it.
                if (TargetList.Targets[i] != CurrentTarget
                    && TargetList.Targets[i].TargetObjectType == CurrentTarget.TargetObjectType
                    && TargetList.Targets[i].TargetObjectIndex == CurrentTarget.TargetObjectIndex
                    && TargetList.Targets[i].IfPathRunning == true)
                {
                    // The rival is only asked to stop through its flags and reason; its thread is
                    // not waited for. Its target data is then overwritten with this target's pose
                    // so both entries describe the same object, and for an arm that change is
                    // pushed out through MakeConcurrentChange.
                    TargetList.Targets[i].IfToStop = true;
                    TargetList.Targets[i].StopReason = "User Operation";

                    CommonFun.CopyPosOrient(CurrentTarget.TargetData.Data, TargetList.Targets[i].TargetData.Data);

                    if (CurrentTarget.TargetObjectType == object_type.ARM)
                    {
                        MakeConcurrentChange();
                    }
                }
            }

            // The pose before moving is recorded for smart movement on a non-timer call outside
            // emergency stop; held-button repeats skip this, except when SmartMove has no recent
            // moves yet, so the history never starts empty.
            if ((!IfTimerMovement && CurrentTarget.IfEmergencyStop == false) || SmartMove.RecentMoves.Count == 0)
            {
                AddCurrentPos(); // 在非Timer定时器，手持鼠标的移动在移动前记录当前位置，用于智能移动
            }

            // StartPointInReference keeps the pre-move pose because AnimateMove needs the start as
            // well as the end.
            TeleRobotPosOrientClass StartPointInReference = new TeleRobotPosOrientClass(CurrentTarget.TargetData.Data);
            TeleRobotPosOrientClass ToMovePoint = new TeleRobotPosOrientClass();

            // 末端体控制方式
            ToMovePoint.Pos_X = DeltaForwardBackword;
            // The deltas are packed into a relative pose: forward/backward in X (set just above),
            // left/right in Y, up/down in Z, twist about Z, pitch about Y and roll about X.
            ToMovePoint.Pos_Y = DeltaLeftRight;
            ToMovePoint.Pos_Z = DeltaUpDown;
            ToMovePoint.Orient_Rz = DeltaTwistLeftRight;
            ToMovePoint.Orient_Ry = DeltaPitchDownUp;
            ToMovePoint.Orient_Rx = DeltaRollRightLeft;

            // For an arm, the relative move is taken in a tool-side frame, turned back into an
            // absolute pose, and inverse kinematics then turns that pose into joint angles.
            if (CurrentTarget.TargetObjectType == object_type.ARM) // 控制方式改变，应该根据末端执行器坐标系/关节L7坐标系来进行逆运动学计算
            {
                // A working arm object is built for this target's index and seeded with the
                // current joint angles, so the kinematics start from where the arm is now.
                TeleRobotArmClass ArmTarget = new TeleRobotArmClass(Arms, CurrentTarget.TargetObjectIndex);
                ArmTarget.CopyAngles(CurrentTarget.TargetData.Data.Arm);

                // With an operator attached, the delta is mapped through the
                // operator-in-end-effector frame and the resulting whole pose replaces
                // TargetData.Data before the joints are solved.
                if (CurrentTarget.IfWithOperator)
                {
                    TeleRobotPosOrientClass TranslatedStartPoint = ArmTarget.OperatorInEndEffector.CoordTransformZYX(ToMovePoint);
                    CurrentTarget.TargetData.Data = ArmTarget.CalPosOfPointInEndEffector(TranslatedStartPoint);

                    ArmTarget.CalJointAngles(CurrentTarget.TargetData.Data, CurrentTarget.IfWithOperator, TeleRobotSettings.IfUseArmCal);
                }
                else
                {
                    // Without an operator, the delta is mapped through the end-effector-in-J7
                    // frame and only the EndEffector part of the target data is rewritten before
                    // the joints are solved.
                    TeleRobotPosOrientClass TranslatedStartPoint = ArmTarget.EndEffectorInJ7.CoordTransformZYX(ToMovePoint);
                    CommonFun.CopyPosOrient(ref CurrentTarget.TargetData.Data.EndEffector, (ArmTarget.CalPosOfPointInJ7(TranslatedStartPoint)));

                    ArmTarget.CalJointAngles(CurrentTarget.TargetData.Data, CurrentTarget.IfWithOperator, TeleRobotSettings.IfUseArmCal);
                }

                // The solved joint angles are written back into the target data so pose and joints
                // agree for whatever sends the data on.
                CurrentTarget.TargetData.Data.Arm = ArmTarget.Arm;
            }
            else // 基座运动  当前位姿表示基座的某个位姿，只需要旋转相应角度，然后再窒之间算出的位置加上基准位置
            {
                // For a base, the delta is transformed by the base's own current pose, so a
                // forward step moves along the direction the base currently faces; the six pose
                // values are then written back.
                CommonFun.CopyPosOrient6(CurrentTarget.TargetData.Data, CurrentTarget.TargetData.Data.CoordTransformZYX(ToMovePoint));
            }

            // Only non-timer moves are recorded as steps for smart movement; the timer tick sets
            // IfTimerMovement before calling, so held-button repeats are not logged one by one.
            if (!IfTimerMovement) // 鼠标移动不是交互控制，而是实时控制，智能移动
            {
                TeleRobotMove Moved = new TeleRobotMove();
                Moved.Source = "New";
                Moved.EndMoveDelta[0] = DeltaForwardBackword;
                Moved.EndMoveDelta[1] = DeltaLeftRight;
                Moved.EndMoveDelta[2] = DeltaUpDown;
                Moved.EndMoveDelta[3] = DeltaTwistLeftRight;
                Moved.EndMoveDelta[4] = DeltaPitchDownUp;
                Moved.EndMoveDelta[5] = DeltaRollRightLeft;
                Moved.ControlName = CurrentEndMoveButtonName;
                // The control method follows the stored button name: a name containing EndRotate,
                // such as button_EndRotatePitchUp, gives END_CTRL_ANGLE, while
                // button_EndMoveStepUp gives END_CTRL_DIS.
                if (CurrentEndMoveButtonName.Contains("EndRotate"))
                {
                    Moved.ControlMethod = control_method.END_CTRL_ANGLE;
                }
                else
                {
                    Moved.ControlMethod = control_method.END_CTRL_DIS;
                }
                // The step records the pose just computed, so smart movement knows where this step
                // was meant to end.
                Moved.PointToReach = new TeleRobotPosOrientClass(CurrentTarget.TargetData.Data);

                SmartMove.AddMove(Moved);
            }

            // While an earlier move is still being sent, this call returns false after the pose
            // data above has already been updated; nothing is sent for it here.
            if (!IfLastMoveFinished)
            {
                return false;
            }
            // IfLastMoveFinished is a busy flag around the send phase; the timer tick checks it as
            // well and skips repeats while it is false.
            IfLastMoveFinished = false;

            // In emergency stop, IfToRelocate tells the stopping thread that a new target pose is
            // waiting so it can start again from there.
            if (CurrentTarget.IfEmergencyStop)
            {
                CurrentTarget.IfToRelocate = true; // 通知紧急制动的线程去新的位置开始运动
            }
            // Collision bookkeeping is reset before each move so an alarm raised by an earlier
            // move is not carried into this one.
            CurrentTarget.CollisionUncounted = true;
            IfCollisionAlarmed = false; // 开始运动前，更新碰撞检测标记

            bool ProcessSmartMoveResult = false;

            // With smart move enabled, ProcessSmartMove may replan from the recorded history; a
            // true result means it has taken the move over and the normal send below is skipped.
            if (TeleRobotSettings.IfSmartMove)
            {
                ProcessSmartMoveResult = ProcessSmartMove(); //  根据已经运行的记录， 尝试重新规划路径 
            }

            if (ProcessSmartMoveResult == false)
            {
                // Without direct go, AnimateMove carries the target from the saved start pose to
                // the new one rather than jumping there.
                if (!TeleRobotSettings.IfDirectGo) // 根据计算出来的六关节数据，连续运动，而不是每次移动到达之后，再计算下一个移动 
                {
                    AnimateMove(StartPointInReference, CurrentTarget.TargetData.Data);
                }
                else
                {
                    // With direct go, a locally computed arm move is pushed out through
                    // MakeConcurrentChange. Any other case marks the data as final so the main
                    // loop does not resend it, and also sets IfDataNotUpdated because this data
                    // has not passed through the arm controller's safety check.
                    if (CurrentTarget.TargetObjectType == object_type.ARM && TeleRobotSettings.IfLocalCal) // 机械臂控制
                    {
                        MakeConcurrentChange();
                    }
                    else
                    {
                        CurrentTarget.IfDataUpdated = true; //基座移动数据或者其他数据，无须经过机械臂控制器处理，下次主循环无须重发，设置1
                        IfDataNotUpdated = true; // 此时目标是真正的当前数据，而非经过机械臂控制器安全检测后的当前数据，需要再设置一次
                    }

                    // RefreshTargetData runs after either direct-go branch, once the flags above
                    // are in place.
                    RefreshTargetData();
                }
            }

            // The busy flag is released on every route that gets this far, whether smart move,
            // animation or direct send was used.
            IfLastMoveFinished = true; // 记录当前移动执行完毕

            // Clearing IfTimerMovement here means the next call is treated as a click unless a
            // tick sets the flag again first.
            IfTimerMovement = false;

            // Timers go back to their entry states only when smart move did not take over; after a
            // smart move both stay off, so a held button stops repeating until it is pressed
            // again.
            if (ProcessSmartMoveResult == false)
            {

                // 恢复timer开始计时
                timer_StepMove.Enabled = timer_step_move_enabled;

                timer_EndMove.Enabled = timer_end_move_enabled;
            }

            // True means the step was applied; callers then log the interaction without the
            // ignored suffix.
            return true;
        }

        private void button_EndMoveStepLeft_Click(object sender, EventArgs e)
        {
            // Distance buttons read textBox_StepDeltaDis with the invariant culture and
            // NumberStyles.Float, so "1.5" parses to 1.5 while "1,5" fails; a failed parse returns
            // without moving and without any log entry.
            float Delta = 0;
            if (!float.TryParse(textBox_StepDeltaDis.Text, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out Delta))
            {
                return;
            }

            // The direction-and-step overload of EndMove decides whether the move happens, and its
            // result picks the log text, with a "but ignored" suffix on false.
            if (EndMove(end_move_type.GO_LEFT, Delta))
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepDeltaDis.Text);
            }
            else
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepDeltaDis.Text + " but ignored");
            }
        }

        private void button_EndMoveStepRight_Click(object sender, EventArgs e)
        {
            // Same pattern as the left step: parse the distance box, request a right step, log the
            // outcome.
            float Delta = 0;

            if (!float.TryParse(textBox_StepDeltaDis.Text, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out Delta))
            {
                return;
            }

            if (EndMove(end_move_type.GO_RIGHT, Delta))
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepDeltaDis.Text);
            }
            else
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepDeltaDis.Text + " but ignored");
            }
        }

        private void button_EndMoveStepForward_Click(object sender, EventArgs e)
        {
            // Forward step: same parse and logging rules as the other distance buttons.
            float Delta = 0;
            if (!float.TryParse(textBox_StepDeltaDis.Text, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out Delta))
            {
                return;
            }

            if (EndMove(end_move_type.GO_FORWARD, Delta))
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepDeltaDis.Text);
            }
            else
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepDeltaDis.Text + " but ignored");
            }
        }

        private void button_EndMoveStepBackward_Click(object sender, EventArgs e)
        {
            // Backward step: same parse and logging rules as the other distance buttons.
            float Delta = 0;
            if (!float.TryParse(textBox_StepDeltaDis.Text, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out Delta))
            {
                return;
            }

            if (EndMove(end_move_type.GO_BACKWARD, Delta))
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepDeltaDis.Text);
            }
            else
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepDeltaDis.Text + " but ignored");
            }
        }

        private void button_EndMoveStepUp_Click(object sender, EventArgs e)
        {
            // Upward step: same parse and logging rules as the other distance buttons.
            float Delta = 0;
            if (!float.TryParse(textBox_StepDeltaDis.Text, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out Delta))
            {
                return;
            }

            if (EndMove(end_move_type.GO_UP, Delta))
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepDeltaDis.Text);
            }
            else
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepDeltaDis.Text + " but ignored");
            }
        }

        private void button_EndMoveStepDown_Click(object sender, EventArgs e)
        {
            // Downward step: same parse and logging rules as the other distance buttons.
            float Delta = 0;
            if (!float.TryParse(textBox_StepDeltaDis.Text, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out Delta))
            {
                return;
            }

            if (EndMove(end_move_type.GO_DOWN, Delta))
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepDeltaDis.Text);
            }
            else
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepDeltaDis.Text + " but ignored");
            }
        }

        private void button_EndRotatePitchUp_Click(object sender, EventArgs e)
        {
            // Rotation buttons read textBox_StepDeltaAngle instead of the distance box; parsing
            // and logging work as for the distance buttons.
            float Delta = 0;
            if (!float.TryParse(textBox_StepDeltaAngle.Text, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out Delta))
            {
                return;
            }

            if (EndMove(end_move_type.PITCH_UP, Delta))
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepDeltaAngle.Text);
            }
            else
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepDeltaAngle.Text + " but ignored");
            }
        }


        private void button_EndRotatePitchDown_Click(object sender, EventArgs e)
        {
            // Pitch-down rotation: parse the angle box, request the step, log the outcome.
            float Delta = 0;
            if (!float.TryParse(textBox_StepDeltaAngle.Text, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out Delta))
            {
                return;
            }

            if (EndMove(end_move_type.PITCH_DOWN, Delta))
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepDeltaAngle.Text);
            }
            else
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepDeltaAngle.Text + " but ignored");
            }
        }

        private void button_EndRotateRollLeft_Click(object sender, EventArgs e)
        {
            // Roll-left rotation: parse the angle box, request the step, log the outcome.
            float Delta = 0;
            if (!float.TryParse(textBox_StepDeltaAngle.Text, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out Delta))
            {
                return;
            }

            if (EndMove(end_move_type.ROLL_LEFT, Delta))
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepDeltaAngle.Text);
            }
            else
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepDeltaAngle.Text + " but ignored");
            }
        }

        private void button_EndRotateRollRight_Click(object sender, EventArgs e)
        {
            // Roll-right rotation: parse the angle box, request the step, log the outcome.
            float Delta = 0;
            if (!float.TryParse(textBox_StepDeltaAngle.Text, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out Delta))
            {
                return;
            }

            if (EndMove(end_move_type.ROLL_RIGHT, Delta))
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepDeltaAngle.Text);
            }
            else
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepDeltaAngle.Text + " but ignored");
            }
        }

        private void button_EndRotateTwistLeft_Click(object sender, EventArgs e)
        {
            // Twist-left rotation: parse the angle box, request the step, log the outcome.
            float Delta = 0;
            if (!float.TryParse(textBox_StepDeltaAngle.Text, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out Delta))
            {
                return;
            }

            if (EndMove(end_move_type.TWIST_LEFT, Delta))
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepDeltaAngle.Text);
            }
            else
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepDeltaAngle.Text + " but ignored");
            }
        }

        private void button_EndRotateTwistRight_Click(object sender, EventArgs e)
        {
            // Twist-right rotation: parse the angle box, request the step, log the outcome.
            float Delta = 0;
            if (!float.TryParse(textBox_StepDeltaAngle.Text, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out Delta))
            {
                return;
            }

            if (EndMove(end_move_type.TWIST_RIGHT, Delta))
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepDeltaAngle.Text);
            }
            else
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepDeltaAngle.Text + " but ignored");
            }
        }

        private void button_EndMoveStepUp_MouseDown(object sender, MouseEventArgs e)
        {
            // TryParse writes straight into the shared CurrentEndMoveDelta field; on failure it
            // sets that field to 0 and the timer is not started, so holding the button does
            // nothing.
            if (!float.TryParse(textBox_StepDeltaDis.Text, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out CurrentEndMoveDelta))
            {
                return;
            }

            // The button name and direction are stored for the timer ticks, which use them both
            // for the move and for logging; they are set before the timer is enabled so the first
            // tick sees them.
            CurrentEndMoveButtonName = ((Control)sender).Name;
            CurrentEndMove = end_move_type.GO_UP;
            // Enabling timer_EndMove starts the repeats; the first step comes with the first
            // Elapsed event, not on MouseDown itself.
            this.timer_EndMove.Enabled = true;
        }

        private void button_EndMoveStepUp_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the button stops further repeats by disabling the timer.
            this.timer_EndMove.Enabled = false;
        }

        private void button_EndMoveStepDown_MouseDown(object sender, MouseEventArgs e)
        {
            // Held down-step: same setup as the up button, with GO_DOWN as the direction.
            if (!float.TryParse(textBox_StepDeltaDis.Text, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out CurrentEndMoveDelta))
            {
                return;
            }

            CurrentEndMoveButtonName = ((Control)sender).Name;
            CurrentEndMove = end_move_type.GO_DOWN;
            this.timer_EndMove.Enabled = true;
        }

        private void button_EndMoveStepDown_MouseUp(object sender, MouseEventArgs e)
        {
            this.timer_EndMove.Enabled = false;
        }

        private void button_EndMoveStepLeft_MouseDown(object sender, MouseEventArgs e)
        {
            // Held left-step: the distance box feeds the shared step, then the timer starts.
            if (!float.TryParse(textBox_StepDeltaDis.Text, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out CurrentEndMoveDelta))
            {
                return;
            }

            CurrentEndMoveButtonName = ((Control)sender).Name;
            CurrentEndMove = end_move_type.GO_LEFT;
            this.timer_EndMove.Enabled = true;
        }

        private void button_EndMoveStepLeft_MouseUp(object sender, MouseEventArgs e)
        {
            this.timer_EndMove.Enabled = false;
        }

        private void button_EndMoveStepRight_MouseDown(object sender, MouseEventArgs e)
        {
            // Held right-step: the distance box feeds the shared step, then the timer starts.
            if (!float.TryParse(textBox_StepDeltaDis.Text, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out CurrentEndMoveDelta))
            {
                return;
            }

            CurrentEndMoveButtonName = ((Control)sender).Name;
            CurrentEndMove = end_move_type.GO_RIGHT;
            this.timer_EndMove.Enabled = true;
        }

        private void button_EndMoveStepRight_MouseUp(object sender, MouseEventArgs e)
        {
            this.timer_EndMove.Enabled = false;
        }

        private void button_EndMoveStepForward_MouseDown(object sender, MouseEventArgs e)
        {
            // Held forward-step: the distance box feeds the shared step, then the timer starts.
            if (!float.TryParse(textBox_StepDeltaDis.Text, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out CurrentEndMoveDelta))
            {
                return;
            }

            CurrentEndMoveButtonName = ((Control)sender).Name;
            CurrentEndMove = end_move_type.GO_FORWARD;
            this.timer_EndMove.Enabled = true;
        }

        private void button_EndMoveStepForward_MouseUp(object sender, MouseEventArgs e)
        {
            this.timer_EndMove.Enabled = false;
        }

        private void button_EndMoveStepBackward_MouseDown(object sender, MouseEventArgs e)
        {
            // Held backward-step: the distance box feeds the shared step, then the timer starts.
            if (!float.TryParse(textBox_StepDeltaDis.Text, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out CurrentEndMoveDelta))
            {
                return;
            }

            CurrentEndMoveButtonName = ((Control)sender).Name;
            CurrentEndMove = end_move_type.GO_BACKWARD;
            this.timer_EndMove.Enabled = true;
        }

        private void button_EndMoveStepBackward_MouseUp(object sender, MouseEventArgs e)
        {
            this.timer_EndMove.Enabled = false;
        }

        private void button_EndRotatePitchUp_MouseDown(object sender, MouseEventArgs e)
        {
            // Held rotation buttons parse the angle box into the same shared step field used by
            // the distance buttons.
            if (!float.TryParse(textBox_StepDeltaAngle.Text, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out CurrentEndMoveDelta))
            {
                return;
            }

            CurrentEndMoveButtonName = ((Control)sender).Name;
            CurrentEndMove = end_move_type.PITCH_UP;
            this.timer_EndMove.Enabled = true;
        }

        private void button_EndRotatePitchUp_MouseUp(object sender, MouseEventArgs e)
        {
            this.timer_EndMove.Enabled = false;
        }

        private void button_EndRotatePitchDown_MouseDown(object sender, MouseEventArgs e)
        {
            // Held pitch-down: the angle box feeds the shared step, then the timer starts.
            if (!float.TryParse(textBox_StepDeltaAngle.Text, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out CurrentEndMoveDelta))
            {
                return;
            }

            CurrentEndMoveButtonName = ((Control)sender).Name;
            CurrentEndMove = end_move_type.PITCH_DOWN;
            this.timer_EndMove.Enabled = true;
        }

        private void button_EndRotatePitchDown_MouseUp(object sender, MouseEventArgs e)
        {
            this.timer_EndMove.Enabled = false;
        }

        private void button_EndRotateRollLeft_MouseDown(object sender, MouseEventArgs e)
        {
            // Held roll-left: the angle box feeds the shared step, then the timer starts.
            if (!float.TryParse(textBox_StepDeltaAngle.Text, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out CurrentEndMoveDelta))
            {
                return;
            }

            CurrentEndMoveButtonName = ((Control)sender).Name;
            CurrentEndMove = end_move_type.ROLL_LEFT;
            this.timer_EndMove.Enabled = true;
        }

        private void button_EndRotateRollLeft_MouseUp(object sender, MouseEventArgs e)
        {
            this.timer_EndMove.Enabled = false;
        }

        private void button_EndRotateRollRight_MouseDown(object sender, MouseEventArgs e)
        {
            // Held roll-right: the angle box feeds the shared step, then the timer starts.
            if (!float.TryParse(textBox_StepDeltaAngle.Text, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out CurrentEndMoveDelta))
            {
                return;
            }

            CurrentEndMoveButtonName = ((Control)sender).Name;
            CurrentEndMove = end_move_type.ROLL_RIGHT;
            this.timer_EndMove.Enabled = true;
        }

        private void button_EndRotateRollRight_MouseUp(object sender, MouseEventArgs e)
        {
            this.timer_EndMove.Enabled = false;
        }

        private void button_EndRotateTwistLeft_MouseDown(object sender, MouseEventArgs e)
        {
            // Held twist-left: the angle box feeds the shared step, then the timer starts.
            if (!float.TryParse(textBox_StepDeltaAngle.Text, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out CurrentEndMoveDelta))
            {
                return;
            }

            CurrentEndMoveButtonName = ((Control)sender).Name;
            CurrentEndMove = end_move_type.TWIST_LEFT;
            this.timer_EndMove.Enabled = true;
        }

        private void button_EndRotateTwistLeft_MouseUp(object sender, MouseEventArgs e)
        {
            this.timer_EndMove.Enabled = false;
        }

        private void button_EndRotateTwistRight_MouseDown(object sender, MouseEventArgs e)
        {
            // Held twist-right: the angle box feeds the shared step, then the timer starts.
            if (!float.TryParse(textBox_StepDeltaAngle.Text, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out CurrentEndMoveDelta))
            {
                return;
            }

            CurrentEndMoveButtonName = ((Control)sender).Name;
            CurrentEndMove = end_move_type.TWIST_RIGHT;
            this.timer_EndMove.Enabled = true;
        }

        private void button_EndRotateTwistRight_MouseUp(object sender, MouseEventArgs e)
        {
            this.timer_EndMove.Enabled = false;
        }

        // 定时器事件处理函数
        private void timer_EndMove_Tick(object sender, ElapsedEventArgs e)
        {
            // Because && binds tighter than ||, a tick is skipped when the target runs a path
            // outside emergency stop, or when the previous move has not finished; only the ignore
            // entry is logged and the timer keeps running.
            if (CurrentTarget.IfPathRunning && !CurrentTarget.IfEmergencyStop || !IfLastMoveFinished)
            {
                ProcessInteraction(CurrentEndMoveButtonName, "Held with " + CurrentEndMoveDelta.ToString() + " but ignored for path running");
                return;
            }

            // 向UI发送信息，需要使用委托处理
            this.Invoke(new Action(() =>
            {
                // Invoke runs the move on the UI thread, since EndMove touches form controls and
                // timers, and the timer thread waits until it is done. IfTimerMovement is set just
                // before the call so EndMove handles this as a repeat rather than a click.
                IfTimerMovement = true;
                if (EndMove(CurrentEndMove, CurrentEndMoveDelta))
                {
                    // CurrentEndMoveDelta.ToString() uses the current culture, unlike the
                    // invariant parse, so the logged number may show a different decimal sign than
                    // the text box.
                    ProcessInteraction(CurrentEndMoveButtonName, "Held with " + CurrentEndMoveDelta.ToString());
                }
                else
                {
                    ProcessInteraction(CurrentEndMoveButtonName, "Held with " + CurrentEndMoveDelta.ToString() + " but ignored");
                }
            }));
        }

        public void RefreshRunPathButton()
        {
            // This can be called from other threads; it re-runs itself on the UI thread through
            // Invoke and returns.
            if (this.InvokeRequired)
            {
                this.Invoke(new RefreshRunPathButtonDel(RefreshRunPathButton));
                return;
            }

            // In control mode only the run button can be enabled and the test button is always
            // off; outside control mode the roles swap. The active button is enabled when either
            // the loaded or the running node list holds points.
            if (IfControlMode)
            {
                if (CurrentTarget.MovingPath.PathNodes.Points.Count == 0 && CurrentTarget.MovingPath.RunningPathNodes.Points.Count == 0)
                {
                    button_RunPath.Enabled = false;
                }
                else
                {
                    button_RunPath.Enabled = true;
                }
                button_TestPath.Enabled = false;

                // The label offers to start when a stop has been requested or when none of the
                // to-start, started and running flags is set; otherwise it offers to stop.
                if (CurrentTarget.IfToStop || (!CurrentTarget.IfPathToStart && !CurrentTarget.IfPathStarted && !CurrentTarget.IfPathRunning))
                {
                    button_RunPath.Text = "执行路径运动";
                    // Refresh repaints the button right away instead of waiting for the message
                    // loop.
                    button_RunPath.Refresh();
                }
                else
                {
                    button_RunPath.Text = "停止路径运动";
                    button_RunPath.Refresh();
                }
            }
            else
            {
                if (CurrentTarget.MovingPath.PathNodes.Points.Count == 0 && CurrentTarget.MovingPath.RunningPathNodes.Points.Count == 0)
                {
                    button_TestPath.Enabled = false;
                }
                else
                {
                    button_TestPath.Enabled = true;
                }
                button_RunPath.Enabled = false;

                // Same label rule as in control mode, using the test-run texts.
                if (CurrentTarget.IfToStop || (!CurrentTarget.IfPathToStart && !CurrentTarget.IfPathStarted && !CurrentTarget.IfPathRunning))
                {
                    button_TestPath.Text = "测试轨迹";
                    button_TestPath.Refresh();
                }
                else
                {
                    button_TestPath.Text = "停止测试";
                    button_TestPath.Refresh();
                }
            }
        }

        private void button_RunPath_Click(object sender, EventArgs e)
        {
            // Any emergency stop is cleared before the click either stops or starts a path.
            CurrentTarget.IfEmergencyStop = false;

            // While a path runs, the click only raises the stop flag with a reason; the path
            // thread is not waited for, and the label switches back at once.
            if (CurrentTarget.IfPathRunning)
            {
                CurrentTarget.IfToStop = true;
                CurrentTarget.StopReason = "UserStop";
                button_RunPath.Text = "执行路径运动";
                button_RunPath.Refresh();
            }
            else
            {
                // Nodes are read from the file named in the box only when none are loaded and the
                // box is not empty; otherwise the loaded or running nodes are started.
                if(CurrentTarget.MovingPath.PathNodes.Points.Count==0&&!string.IsNullOrEmpty(textBox_PathFile.Text))
                {
                    StartRunPath(textBox_PathFile.Text, "");
                }
                else
                {
                    StartRunPath();
                }
                
                button_RunPath.Text = "停止路径运动";
                button_RunPath.Refresh();
            }

            ProcessInteraction(sender, e, "Clicked");
        }

        private void button_TestPath_Click(object sender, EventArgs e)
        {
            // Mirrors the run button for test mode, with the same stop-or-start choice and the
            // test labels.
            CurrentTarget.IfEmergencyStop = false;

            if (CurrentTarget.IfPathRunning)
            {
                CurrentTarget.IfToStop = true;
                CurrentTarget.StopReason = "UserStop";
                button_TestPath.Text = "测试轨迹";
                button_TestPath.Refresh();
            }
            else
            {
                if (CurrentTarget.MovingPath.PathNodes.Points.Count == 0 && !string.IsNullOrEmpty(textBox_PathFile.Text))
                {
                    StartRunPath(textBox_PathFile.Text, "");
                }
                else
                {
                    StartRunPath();
                }
                button_TestPath.Text = "停止测试";
                button_TestPath.Refresh();
            }

            ProcessInteraction(sender, e, "Clicked");
        }

        public void StartRunPath()
        {
            // Marshals itself to the UI thread like RefreshRunPathButton, since it ends by
            // updating the buttons.
            if (this.InvokeRequired)
            {
                this.Invoke(new StartRunPathDel(StartRunPath));
                return;
            }

            // Nothing starts when both the loaded and the running node lists are empty, and no
            // message is shown.
            if (CurrentTarget.MovingPath.RunningPathNodes.Points.Count == 0&&CurrentTarget.MovingPath.PathNodes.Points.Count==0)
            {
                return;
            }

            // A thread still running a path for this target has its flags cleared and is aborted
            // before the new run begins, so the two runs do not overlap on this target.
            if (CurrentTarget.PathMoveThread != null && CurrentTarget.IfPathRunning == true)
            {
                CurrentTarget.IfDataUpdated = false;
                CurrentTarget.IfPathRunning = false;
                CurrentTarget.IfSmartMoving = false;
                CurrentTarget.IfAnimating = false;
                CurrentTarget.IfEmergencyStop = false;
                CurrentTarget.PathMoveThread.Abort(); // 使得手动移动有效，但是这种方式，没有达到预期效果。静态变量代表了三个Mapped目标
            }

            // The start flags are set before the thread begins: to-start on, stop request and
            // started off, so RefreshRunPathButton below shows the stop label.
            CurrentTarget.IfPathToStart = true;
            CurrentTarget.IfToStop = false;
            CurrentTarget.IfPathStarted = false;

            // 启动另外一个线程执行该轨迹
            CurrentTarget.PathMoveThread = new Thread(RunPath);
            // A background thread does not keep the process alive at exit. The thread gets the
            // CurrentTarget object itself as its parameter, so it keeps working on that target
            // even if CurrentTarget later refers to another one.
            CurrentTarget.PathMoveThread.IsBackground = true;
            CurrentTarget.PathMoveThread.Start(CurrentTarget);

            RefreshRunPathButton();

        }

        public void StartRunPath(string FileName, string OptionalFileName)
        {

            // An empty name returns silently, while a missing file shows a message first.
            if(string.IsNullOrEmpty(FileName))
            {
                return;
            }

            if (!File.Exists(FileName))
            {
                DisplayMsg("文件不存在：" + FileName);
                return;
            }


            // When ReadPathNodes fails, both run and test buttons are disabled and nothing starts;
            // on success the node-list overload does the rest.
            if (!CurrentTarget.MovingPath.ReadPathNodes(FileName, OptionalFileName))
            {
                button_RunPath.Enabled = false;
                button_TestPath.Enabled = false;
                return;
            }

            StartRunPath();
        }

        public void StartRunPathWithSpeed(string FileName, string OptionalFileName, float Speed)
        {
            if (string.IsNullOrEmpty(FileName))
            {
                return;
            }

            if (!File.Exists(FileName))
            {
                DisplayMsg("文件不存在：" + FileName);
                return;
            }


            if (!CurrentTarget.MovingPath.ReadPathNodes(FileName, OptionalFileName))
            {
                button_RunPath.Enabled = false;
                button_TestPath.Enabled = false;
                return;
            }

            // After loading, the total time is recomputed from the given speed, and both boxes
            // then show the path's resulting speed and time.
            CurrentTarget.MovingPath.ReCalTimeBySpeed(Speed);

            // The Validated handlers of both boxes are unhooked while the boxes are written and
            // hooked back afterwards, so they stay in place for later user edits.
            textBox_MovingSpeed.Validated -= new System.EventHandler(this.textBox_MovingSpeed_Validated);
            textBox_EstimatedTime.Validated -= new System.EventHandler(this.textBox_EstimatedTime_Validated);

            textBox_MovingSpeed.Text = CurrentTarget.MovingPath.MovingSpeed.ToString();
            textBox_EstimatedTime.Text = CurrentTarget.MovingPath.TotalTime.ToString();

            textBox_MovingSpeed.Validated += new System.EventHandler(this.textBox_MovingSpeed_Validated);
            textBox_EstimatedTime.Validated += new System.EventHandler(this.textBox_EstimatedTime_Validated);

            StartRunPath();
        }

        public void StartRunPathWithTime(string FileName, string OptionalFileName, float Time)
        {
            if (string.IsNullOrEmpty(FileName))
            {
                return;
            }

            if (!File.Exists(FileName))
            {
                DisplayMsg("文件不存在：" + FileName);
                return;
            }


            if (!CurrentTarget.MovingPath.ReadPathNodes(FileName, OptionalFileName))
            {
                button_RunPath.Enabled = false;
                button_TestPath.Enabled = false;
                return;
            }

            // Same as the speed variant, except the given total time fixes the speed; both boxes
            // still show the recomputed values.
            CurrentTarget.MovingPath.ReCalSpeedByTime(Time);

            textBox_MovingSpeed.Validated -= new System.EventHandler(this.textBox_MovingSpeed_Validated);
            textBox_EstimatedTime.Validated -= new System.EventHandler(this.textBox_EstimatedTime_Validated);

            textBox_MovingSpeed.Text = CurrentTarget.MovingPath.MovingSpeed.ToString();
            textBox_EstimatedTime.Text = CurrentTarget.MovingPath.TotalTime.ToString();

            textBox_MovingSpeed.Validated += new System.EventHandler(this.textBox_MovingSpeed_Validated);
            textBox_EstimatedTime.Validated += new System.EventHandler(this.textBox_EstimatedTime_Validated);

            StartRunPath();
        }
    }
}
