/*
 * Keeps the form's target objects in step with the live cameras, arms and other objects, and lays
 * out and sizes the window around whichever control groups are showing. GetTargetInfo resolves a
 * Type and Name pair to a target and seeds it with live data. Arm poses then pass through
 * CalArmPosOrient: angles or a pose string become a full arm state, which is checked against the
 * safety constraints before being written into the target. The SetArmPosOrient overloads add the
 * update flags. The checkbox handlers show or hide groups, call ProcessInteraction with "Checked"
 * or "Unchecked", and then rerun AdjustLayout, which AdjustSize must follow.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Drawing;
using System.Timers;
using System.IO.Ports;

namespace FenreNo
{
    public partial class FenreNo
    {
        #region States Parameters and Objects

        /// <summary>
        /// Returns false when the target was resolved, and true when Type or Name is unknown or a
        /// new camera name was accepted. In the new-camera case GetTarget still hands back a
        /// target, but its index, ID and live data are left unset. When "Type" maps to null the
        /// switch is skipped and only ByAngle is applied. Both "Type" and "Name" must be keys in
        /// ActionParams, because the indexer is read without a ContainsKey check.
        /// </summary>
        private bool GetTargetInfo(ref TeleRobotTarget Target, Dictionary<string, string> ActionParams, bool IfNewCameraAllowed = false)
        {
            bool NameIDError = false;
            // Holds what TargetList.GetTarget reports. Together with Target.IfInited it decides
            // whether the live data is copied in.
            bool IfTargetProcessSuccessful = false;

            // An unknown Type or Name leaves Target untouched and returns true; only SetTarget
            // (IfNewCameraAllowed) creates the target of a new camera name.
            if (ActionParams["Type"] != null)
            {
                switch (ActionParams["Type"])
                {
                    case ("相机"):
                    {
                        if (Cameras.NameIDs.ContainsKey(ActionParams["Name"]) == false)
                        {
                            NameIDError = true;
                            if (!IfNewCameraAllowed) return true;
                        }
                        IfTargetProcessSuccessful = TargetList.GetTarget(ref Target, object_type.CAMERA, ActionParams["Name"]);

                        if (NameIDError == false)
                        {
                            // The index is the name's position in the NameIDs key order, and it is
                            // then used to index CameraList. The two collections must therefore
                            // list the cameras in the same order.
                            Target.TargetObjectIndex = Cameras.NameIDs.Keys.ToList().IndexOf(Target.TargetObjectName);
                            Target.TargetData.ObjectID = Cameras.NameIDs[Target.TargetObjectName];
                            if (IfTargetProcessSuccessful == true || Target.IfInited == false)
                            {
                                // Live pose and field of view are copied only when the name is
                                // known and the target is new or not yet set up (a target made at
                                // start but never shown); otherwise it keeps the data it has.
                                CommonFun.CopyPosOrient(Target.TargetData.Data, Cameras.CameraList[Target.TargetObjectIndex].Camera.PosOrient6);                               
                                Target.TargetData.Data.FieldOfView = Cameras.CameraList[Target.TargetObjectIndex].Camera.FieldOfView;
                            }
                            
                        }

                        break;
                    }
                    case ("机械臂"):
                    {
                        if (Arms.NameIDs.ContainsKey(ActionParams["Name"]) == false)
                        {
                            return true;
                        }
                        IfTargetProcessSuccessful = TargetList.GetTarget(ref Target, object_type.ARM, ActionParams["Name"]);

                        if (NameIDError == false)
                        {
                            // Like the camera case, ArmList is indexed by the name's position
                            // among the Arms.NameIDs keys.
                            Target.TargetObjectIndex = Arms.NameIDs.Keys.ToList().IndexOf(Target.TargetObjectName);
                            Target.TargetData.ObjectID = Arms.NameIDs[Target.TargetObjectName];
                            if (IfTargetProcessSuccessful == true || Target.IfInited == false)
                            {
                                // Base, the operator's 6-value pose, the end effector and the
                                // joint angles are all taken from the listed arm, so a fresh arm
                                // target starts from the arm's current state.
                                CommonFun.CopyPosOrient(ref Target.TargetData.Data.Base, Arms.ArmList[Target.TargetObjectIndex].Base);
                                CommonFun.CopyPosOrient6(Target.TargetData.Data, Arms.ArmList[Target.TargetObjectIndex].Operator);
                                CommonFun.CopyPosOrient(ref Target.TargetData.Data.EndEffector, Arms.ArmList[Target.TargetObjectIndex].EndEffector);

                                Target.TargetData.Data.Arm = Arms.ArmList[Target.TargetObjectIndex].Arm;
                            }

                        }

                        break;
                    }
                    case ("其他物体"):
                    case ("航天员"):
                    {
                        // Both type strings resolve through the Objects table with
                        // object_type.OTHER, so they share one target kind.
                        if (Objects.NameIDs.ContainsKey(ActionParams["Name"]) == false)
                        {
                            return true;
                        }
                        IfTargetProcessSuccessful = TargetList.GetTarget(ref Target, object_type.OTHER, ActionParams["Name"]);

                        if (NameIDError == false)
                        {
                            Target.TargetObjectIndex = Objects.NameIDs.Keys.ToList().IndexOf(Target.TargetObjectName);
                            Target.TargetData.ObjectID = Objects.NameIDs[Target.TargetObjectName];
                            if (IfTargetProcessSuccessful == true || Target.IfInited == false)
                            {
                                CommonFun.CopyPosOrient(Target.TargetData.Data, Objects.ObjectList[Target.TargetObjectIndex].Object.PosOrient6);
                            }
                        }

                        break;
                    }
                    default:
                        return true;
                }
            }

            // A missing ByAngle key leaves IfByAngle as it was. Any value other than "Yes" clears
            // it.
            if (ActionParams.ContainsKey("ByAngle"))
            {
                if (ActionParams["ByAngle"] == "Yes")
                {
                    Target.IfByAngle = true;
                }
                else
                {
                    Target.IfByAngle = false;
                }
            }
            return NameIDError;
        }

        /// <summary>
        /// Builds a working arm from the listed arm at the target's index, fills it from the
        /// string, and hands it to the TeleRobotArmClass overload. That overload runs the safety
        /// check and writes the target.
        /// </summary>
        private bool CalArmPosOrient(TeleRobotTarget ArmTarget, string PosOrientStr)
        {
            TeleRobotArmClass CurrArm = new TeleRobotArmClass(Arms.ArmList[ArmTarget.TargetObjectIndex]);

            // The string is read into a copy, so a pose that fails the check leaves the target
            // untouched. A return value of 8 means the string gave a full pose, so joint angles
            // are solved from it: the operator's pose while the arm carries one (as StepMove and
            // the pose boxes take it), else the end effector's. Any other count takes the joint
            // angles the string gave.
            TeleRobotPosOrientClass Pose = new TeleRobotPosOrientClass(ArmTarget.TargetData.Data);
            if (CommonFun.GetPosOrient(Pose, PosOrientStr) == 8)
            {
                if (ArmTarget.IfWithOperator) CommonFun.CopyPosOrient(Pose, Pose.EndEffector);
                CurrArm.CalJointAngles(Pose, ArmTarget.IfWithOperator, TeleRobotSettings.IfUseArmCal);
            }
            else
            {
                CurrArm.CopyAngles(Pose.Arm);
            }

            return CalArmPosOrient(ArmTarget, CurrArm);
        }

        /// <summary>
        /// Applies a given set of joint angles. The working arm starts from the listed arm and only
        /// its Arm field is replaced before the shared check-and-write overload runs.
        /// </summary>
        private bool CalArmPosOrient(TeleRobotTarget ArmTarget, TeleRobotArm Arm)
        {
            TeleRobotArmClass CurrArm = new TeleRobotArmClass(Arms.ArmList[ArmTarget.TargetObjectIndex]);
            CurrArm.Arm = Arm;
            return CalArmPosOrient(ArmTarget, CurrArm);
        }

        /// <summary>
        /// Returns false and leaves the target's data unchanged when the safety check is on and
        /// fails. Otherwise it copies the arm's angles, operator pose and end effector into the
        /// target and returns true. CalOperator runs first because Operator, EndEffector and
        /// FootLocator are read from the arm afterwards.
        /// </summary>
        private bool CalArmPosOrient(TeleRobotTarget ArmTarget, TeleRobotArmClass arm)
        {
            // The delegate is built here on each failing call, so the null test that follows
            // always passes.
            Action ResetDisplay = null;
            arm.CalOperator(true);
            if (TeleRobotSettings.IfSafetyCheck == true && arm.SafetyCheck(SafetyConstrains) == false)
            {
                if (ResetDisplay == null)
                {
                    // Runs on the UI thread through Invoke. It shows the failure text, flags an
                    // emergency stop only while a path is running, broadcasts which constraint was
                    // invoked, and sets IfToUpdateSafetyConstrainStatus.
                    ResetDisplay = delegate
                    {
                        label_Feedback.Text = "不符合安全约束，运动停止!";
                        if (ArmTarget.IfPathRunning == true)
                        {
                            ArmTarget.IfEmergencyStop = true;
                        }
                        SendMessage("[FOR_ALL][]SetVariable#SafetyConstrainInvoked:Yes;InvokedName:" + SafetyConstrains.InvokedName);
                        IfToUpdateSafetyConstrainStatus = true;

                    };
                }
                // Control.Invoke waits for the delegate to finish, so the label and the broadcast
                // are done before false is returned.
                this.Invoke(ResetDisplay);
                return false;
            }
            else
            {
                // The flag set on a failure makes the first passing check broadcast the cleared
                // state, once. Later passes send nothing until another failure occurs.
                if (IfToUpdateSafetyConstrainStatus == true)
                {
                    SendMessage("[FOR_ALL][]SetVariable#SafetyConstrainInvoked:No;InvokedName:");
                    IfToUpdateSafetyConstrainStatus = false;
                }
                ArmTarget.TargetData.Data.Arm = arm.Arm;
                CommonFun.CopyPosOrient6(ArmTarget.TargetData.Data, arm.Operator);

                CommonFun.CopyPosOrient(ref ArmTarget.TargetData.Data.EndEffector, arm.EndEffector);

                // With an operator on the arm and local calculation on, the operator target and
                // the foot locator target follow the arm's computed poses.
                if (ArmTarget.IfWithOperator == true && TeleRobotSettings.IfLocalCal == true)
                {
                    CommonFun.CopyPosOrient6(TargetHTY1.TargetData.Data, arm.Operator);
                    CommonFun.CopyPosOrient6(TargetFootLocator.TargetData.Data, arm.FootLocator);
                }

                return true;
            }
        }

        /// <summary>
        /// Runs the string overload of CalArmPosOrient. Only on success does it mark the arm target
        /// and the form-wide IfDataNotUpdated flag, so a rejected pose raises no update flags.
        /// </summary>
        private bool SetArmPosOrient(TeleRobotTarget ArmTarget, string PosOrientStr)
        {
            if (CalArmPosOrient(ArmTarget, PosOrientStr) == false)
            {
                return false;
            }

            ArmTarget.IfDataUpdated = true;


            // The two extra targets get their flags under the same condition in which
            // CalArmPosOrient wrote their data.
            if (ArmTarget.IfWithOperator == true && TeleRobotSettings.IfLocalCal == true)
            {
                TargetHTY1.IfDataUpdated = true;
                TargetFootLocator.IfDataUpdated = true;
            }

            IfDataNotUpdated = true;
            return true;
        }
        /// <summary>
        /// Like the string overload, but it takes raw joint angles. The listed arm's other fields
        /// come along with them.
        /// </summary>
        private bool SetArmPosOrient(TeleRobotTarget ArmTarget, TeleRobotArm Arm)
        {
            TeleRobotArmClass CurrArm = new TeleRobotArmClass(Arms.ArmList[ArmTarget.TargetObjectIndex]);
            CurrArm.Arm = Arm;
            return SetArmPosOrient(ArmTarget, CurrArm);
        }
        /// <summary>
        /// Shares the flag logic of the string overload, but works from an arm that has already
        /// been built.
        /// </summary>
        private bool SetArmPosOrient(TeleRobotTarget ArmTarget, TeleRobotArmClass arm)
        {
            if (CalArmPosOrient(ArmTarget, arm) == false)
            {
                return false;
            }

            ArmTarget.IfDataUpdated = true;

            if (ArmTarget.IfWithOperator == true && TeleRobotSettings.IfLocalCal == true)
            {
                TargetHTY1.IfDataUpdated = true;
                TargetFootLocator.IfDataUpdated = true;
            }

            IfDataNotUpdated = true;
            return true;
        }
        /// <summary>
        /// Reapplies the angles already stored in the target. Its poses are recomputed from them
        /// and the safety check runs again, which can fail and leave the data as it was.
        /// </summary>
        private bool SetArmPosOrient(TeleRobotTarget ArmTarget)
        {
            TeleRobotArmClass CurrArm = new TeleRobotArmClass(Arms.ArmList[ArmTarget.TargetObjectIndex]);
            CurrArm.CopyAngles(ArmTarget.TargetData.Data.Arm);
            return SetArmPosOrient(ArmTarget, CurrArm);
        }
        /// <summary>
        /// Returns the operator pose that the given angles would produce. It runs no safety check
        /// and changes no target.
        /// </summary>
        private TeleRobotPosOrientClass GetDataOfHTY1OnArm(TeleRobotTarget ArmTarget, TeleRobotArm Arm)
        {
            TeleRobotArmClass CurrArm = new TeleRobotArmClass(Arms.ArmList[ArmTarget.TargetObjectIndex]);
            CurrArm.CopyAngles(Arm);
            CurrArm.CalOperator(true);
            return CurrArm.Operator;
        }        

        #endregion

        #region Display and Layout

        /// <summary>
        /// Marshals to the UI thread, then sets the type and mode radio buttons, the HTY
        /// checkboxes, the target name and the moving speed from CurrentTarget.
        /// </summary>
        public void RefreshForCurrentTarget()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new RefreshForCurrentTargetDel(RefreshForCurrentTarget));
                return;
            }

            // Setting Checked below can raise CheckedChanged handlers. Restoring this saved
            // reference afterwards undoes any change they make to CurrentTarget.
            TeleRobotTarget TempTarget = CurrentTarget;
            switch (CurrentTarget.TargetObjectType)
            {
                case (object_type.CAMERA):
                {
                    if (radioButton_Camera.Checked == false)
                        radioButton_Camera.Checked = true;
                    break;
                }
                case (object_type.ARM):
                {
                    if (radioButton_Arm.Checked == false)
                        radioButton_Arm.Checked = true;
                    // Exactly one of the angle and position radios is checked here, chosen by the
                    // target's IfByAngle.
                    if (CurrentTarget.IfByAngle == true)
                        radioButton_Angle.Checked = true;
                    else
                        radioButton_Pos.Checked = true;
                    break;
                }
                case (object_type.HTY):
                case (object_type.OTHER):
                {
                    if (radioButton_Other.Checked == false)
                        radioButton_Other.Checked = true;
                    // Object IDs 1001 through 1005 set MovingPath.IfHTY and show the two arm
                    // checkboxes with the target's states. Every other ID hides them and clears
                    // IfHTY.
                    if (CurrentTarget.TargetData.ObjectID >= 1001 && CurrentTarget.TargetData.ObjectID <= 1005)
                    {
                        CurrentTarget.MovingPath.IfHTY = true;
                        checkBox_OnBigArm.Visible = true;
                        checkBox_OnBigArm.Checked = CurrentTarget.IfOnBigArm;
                        checkBox_OnSmallArm.Visible = true;
                        checkBox_OnSmallArm.Checked = CurrentTarget.IfOnSmallArm;
                    }
                    else
                    {
                        CurrentTarget.MovingPath.IfHTY = false;
                        checkBox_OnBigArm.Visible = false;
                        checkBox_OnSmallArm.Visible = false;
                    }
                    break;
                }
            }
            CurrentTarget = TempTarget;

            comboBox_Target.Text = CurrentTarget.TargetObjectName;

            textBox_MovingSpeed.Text = CurrentTarget.MovingPath.MovingSpeed.ToString();
        }

        /// <summary>
        /// Checking the box stops the joystick if it is already running and then starts it again,
        /// so each check begins a fresh session with PreviousTime reset. Unchecking stops it. Both
        /// paths refresh the functions and redo the layout and size.
        /// </summary>
        private void checkBox_JoyStickCtrl_CheckedChanged(object sender, EventArgs e)
        {
            if( checkBox_JoyStickCtrl.Checked == true)
            {
                groupBox_JoyStick.Visible = true;
                if (JoyStickCtrl.IfJoyStickStarted == true)
                {
                    JoyStickCtrl.Stop();
                }
                JoyStickCtrl.Start();
                PreviousTime = DateTime.Now;
                
                ProcessInteraction(sender, e, "Checked");
            }
            else
            {
                groupBox_JoyStick.Visible = false;
                JoyStickCtrl.Stop();
                ProcessInteraction(sender, e, "Unchecked");
            }
            
            RefreshFunctions();
            AdjustLayoutAndSize();
        }

        /// <summary>
        /// Only enables or disables the move buttons and logs the change. No layout pass follows,
        /// because nothing here changes visibility.
        /// </summary>
        private void checkBox_StepMove_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_StepMove.Checked == true)
            {
               EnableMoveButtons();
                ProcessInteraction(sender, e, "Checked");
            }
            else
            {
                DisableMoveButtons();
                ProcessInteraction(sender, e, "Unchecked");
            }
        }

        /// <summary>
        /// RecognizeMode.Multiple keeps the recognizer listening after each result until
        /// RecognizeAsyncStop is called when the box is cleared. The last command label is cleared
        /// on both paths.
        /// </summary>
        private void checkBox_VoiceCtrl_CheckedChanged(object sender, EventArgs e)
        {
            label_VoiceCmd.Text = "";
            if (checkBox_VoiceCtrl.Checked == true)
            {
                panel_VoiceCtrl.Visible = true;

                VoiceRecognizer.RecognizeAsync(System.Speech.Recognition.RecognizeMode.Multiple);
                ProcessInteraction(sender, e, "Checked");
            }
            else
            {
                panel_VoiceCtrl.Visible = false;

                VoiceRecognizer.RecognizeAsyncStop();
                ProcessInteraction(sender, e, "Unchecked");
            }

            RefreshFunctions();
            AdjustLayoutAndSize();
        }

        /// <summary>
        /// Only the icon panel's visibility changes here. AdjustLayoutAndSize then grows or shrinks
        /// groupBox_EndCtrl around it.
        /// </summary>
        private void checkBox_IconCtrl_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_IconCtrl.Checked == true)
            {
                panel_IconCtrl.Visible = true;
                
                ProcessInteraction(sender, e, "Checked");
            }
            else
            {
                panel_IconCtrl.Visible = false;
                
                ProcessInteraction(sender, e, "Unchecked");
            }

            AdjustLayoutAndSize();
        }

        /// <summary>
        /// A new trial snapshots the current pose into PreviousPos and zeroes every counter, string
        /// and completion flag. Unchecking only hides the group and clears IfPosAdjust, so the
        /// trial's counts stay on the target.
        /// </summary>
        private void checkBox_PosAdjust_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_PosAdjust.Checked == true)
            {
                // Choosing a target whose trial is running checks the box again: the trial goes on.
                if (CurrentTarget.IfPosAdjust)
                {
                    groupBox_PosAdjust.Visible = true;
                    return;
                }
                CurrentTarget.PreviousPos = new TeleRobotPosOrientClass(CurrentTarget.TargetData.Data);
                groupBox_PosAdjust.Visible = true;
                CurrentTarget.IfPosAdjust = true;
                CurrentTarget.PosAdjustStartTime = DateTime.Now;
                CurrentTarget.PosAdjustTrial = new TeleRobotPosAdjustTrial();

                CurrentTarget.PosAdjustCollisionCount = 0;
                CurrentTarget.PosAdjustCollisionMinDisStr = "";
                CurrentTarget.PosAdjustCollisionMinDisHTYStr = "";

                CurrentTarget.PosAdjustValidControlCount = 0;

                CurrentTarget.PosAdjustOtherCount = 0;
                

                CurrentTarget.PosAdjustOperationStr = "";
                CurrentTarget.PosAdjustValidOperationStr = "";
                CurrentTarget.PosAdjustTotalDis = 0;

                CurrentTarget.IfAutoCompleted = false;
                CurrentTarget.IfConfirmCompleted = false;
                CurrentTarget.IfCancelled = false;

                textBox_Closeness.Text = "";
                

                ProcessInteraction(sender, e, "Checked");
            }
            else
            {
                groupBox_PosAdjust.Visible = false;
                CurrentTarget.IfPosAdjust = false;

                ProcessInteraction(sender, e, "Unchecked");
            }
            // AdjustLayout is enough here, because the group sits inside the existing area and the
            // window size does not depend on it.
            AdjustLayout();
        }

        private void panel_VoiceCmd_Paint(object sender, PaintEventArgs e)
        {
            // Draws a solid red border, 2 pixels wide, on all four sides of the panel's client
            // area.
            ControlPaint.DrawBorder(e.Graphics, panel_VoiceCmd.ClientRectangle, Color.Red, 2, ButtonBorderStyle.Solid, Color.Red, 2, ButtonBorderStyle.Solid, Color.Red, 2, ButtonBorderStyle.Solid, Color.Red, 2, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// Layout must run before size, because AdjustSize reads positions that AdjustLayout sets,
        /// such as button_Exit.Top and panel_Misc.Left.
        /// </summary>
        public void AdjustLayoutAndSize()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new AdjustLayoutAndSizeDel(AdjustLayoutAndSize));
                return;
            }
            AdjustLayout();
            AdjustSize();
        }

        /// <summary>
        /// Chooses which groups show from the settings and the current target, then stacks them
        /// from top to bottom. Each position is computed from a group placed earlier in this
        /// method, so the order of the blocks matters.
        /// </summary>
        public void AdjustLayout()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new AdjustLayoutDel(AdjustLayout));
                return;
            }

            // For a participant, panel_Misc is hidden only when no replay is running. During a
            // replay it keeps whatever visibility it had, while the tool group is always hidden.
            if (TeleRobotSettings.IfParticipant == true)
            {
                if (IfReplaying == false)
                    panel_Misc.Visible = false;
                groupBox_Tool.Visible = false;
            }
            else
            {
                panel_Misc.Visible = true;
                groupBox_Tool.Visible = true;
            }

            if (TeleRobotSettings.IfShowParam == true)
            {
                groupBox_Param.Visible = true;
            }
            else
            {
                groupBox_Param.Visible = false;
            }

            if (TeleRobotSettings.IfShowArmLock == true)
            {
                groupBox_ArmLock.Visible = true;

            }
            else
            {
                groupBox_ArmLock.Visible = false;

            }

            if (CurrentTarget != null && CurrentTarget.IfPosAdjust == true)
            {
                groupBox_PosAdjust.Visible = true;
                groupBox_MoveMode.Left = groupBox_Delta.Left;
            }
            else
            {
                groupBox_PosAdjust.Visible = false;
                // Centres MoveMode in the span from Delta's left edge to PosAdjust's right edge.
                // For example, Delta.Left 10, PosAdjust.Left 300 and Width 200, and MoveMode.Width
                // 150 give 10 + (500 - 10 - 150) / 2 = 180, using integer division.
                groupBox_MoveMode.Left = groupBox_Delta.Left + (groupBox_PosAdjust.Left + groupBox_PosAdjust.Width - groupBox_Delta.Left - groupBox_MoveMode.Width) / 2;
            }

            // A hidden ArmLock gives its top to Param. Otherwise Param sits 6 pixels below it, and
            // Collision is placed the same way under Param in the next block.
            if (groupBox_ArmLock.Visible == false)
            {
                groupBox_Param.Top = groupBox_ArmLock.Top;
            }
            else
            {
                groupBox_Param.Top = groupBox_ArmLock.Top + groupBox_ArmLock.Height + 6;
            }

            if (groupBox_Param.Visible == false)
            {
                // With Param hidden, Collision sits 12 pixels below Param's top rather than taking
                // it exactly.
                groupBox_Collision.Top = groupBox_Param.Top + 12;
            }
            else
            {
                groupBox_Collision.Top = groupBox_Param.Top + groupBox_Param.Height + 6;
            }

            // When the end-control group is hidden, SmartMove (if shown) and then Monitoring take
            // over its top. Otherwise its height is rebuilt from scratch below and the groups
            // stack under it.
            if (groupBox_EndCtrl.Visible == false)
            {
                if (groupBox_SmartMove.Visible == true)
                {
                    groupBox_SmartMove.Top = groupBox_EndCtrl.Top;
                    groupBox_Monitoring.Top = groupBox_SmartMove.Top + groupBox_SmartMove.Height + 6;
                }
                else
                {
                    groupBox_Monitoring.Top = groupBox_EndCtrl.Top;
                }
            }
            else
            {
                // The base height ends 8 pixels below the icon checkbox. Visible sub-panels then
                // add their heights plus gaps, for example 8 for the joystick group and 5 for the
                // voice panel.
                groupBox_EndCtrl.Height = checkBox_IconCtrl.Top + checkBox_IconCtrl.Height + 8;
                if (panel_IconCtrl.Visible == true)
                {
                    groupBox_EndCtrl.Height = groupBox_EndCtrl.Height + panel_IconCtrl.Height;
                    if (groupBox_JoyStick.Visible == true)
                    {
                        // The joystick group is cut off just above the translation trackbar when
                        // that trackbar is hidden, and reaches 45 pixels past its top when it is
                        // shown.
                        if (trackBar_CtrlRatioTranslation.Visible == true)
                        {
                            groupBox_JoyStick.Height = trackBar_CtrlRatioTranslation.Top + 45;
                        }
                        else
                        {
                            groupBox_JoyStick.Height = trackBar_CtrlRatioTranslation.Top;
                        }
                        groupBox_JoyStick.Top = panel_IconCtrl.Top + panel_IconCtrl.Height + 8;
                        groupBox_EndCtrl.Height = groupBox_EndCtrl.Height + groupBox_JoyStick.Height + 8;

                        if (panel_VoiceCtrl.Visible == true)
                        {
                            panel_VoiceCtrl.Top = groupBox_JoyStick.Top + groupBox_JoyStick.Height + 5;
                            groupBox_EndCtrl.Height = groupBox_EndCtrl.Height + panel_VoiceCtrl.Height + 5;
                        }

                    }
                    else
                    {
                        if (panel_VoiceCtrl.Visible == true)
                        {

                            panel_VoiceCtrl.Top = panel_IconCtrl.Top + panel_IconCtrl.Height + 5;
                            groupBox_EndCtrl.Height = groupBox_EndCtrl.Height + panel_VoiceCtrl.Height + 5;
                        }
                    }
                }
                else
                {
                    if (groupBox_JoyStick.Visible == true)
                    {
                        // Without the icon panel, the joystick group sits directly under the icon
                        // checkbox. Its height is not recomputed on this path, so it keeps its
                        // last value.
                        groupBox_JoyStick.Top = checkBox_IconCtrl.Top + checkBox_IconCtrl.Height + 8;
                        groupBox_EndCtrl.Height = groupBox_EndCtrl.Height + groupBox_JoyStick.Height + 8;

                        if (panel_VoiceCtrl.Visible == true)
                        {
                            panel_VoiceCtrl.Top = groupBox_JoyStick.Top + groupBox_JoyStick.Height + 5;
                            groupBox_EndCtrl.Height = groupBox_EndCtrl.Height + panel_VoiceCtrl.Height + 5;
                        }

                    }
                    else
                    {
                        if (panel_VoiceCtrl.Visible == true)
                        {
                            panel_VoiceCtrl.Top = checkBox_IconCtrl.Top + checkBox_IconCtrl.Height + 5;
                            groupBox_EndCtrl.Height = groupBox_EndCtrl.Height + panel_VoiceCtrl.Height + 5;

                        }

                    }
                }

                if (groupBox_SmartMove.Visible == true)
                {
                    groupBox_SmartMove.Top = groupBox_EndCtrl.Top + groupBox_EndCtrl.Height + 6;
                    groupBox_Monitoring.Top = groupBox_SmartMove.Top + groupBox_SmartMove.Height + 6;
                }
                else
                {
                    groupBox_Monitoring.Top = groupBox_EndCtrl.Top + groupBox_EndCtrl.Height + 6;

                }
            }

            // Monitoring is centred horizontally on groupBox_Operation.
            groupBox_Monitoring.Left = groupBox_Operation.Left + groupBox_Operation.Width / 2 - groupBox_Monitoring.Width / 2;
            // These two steps align the bottoms of Monitoring and Collision by moving down
            // whichever one ends higher. For example, a Monitoring bottom at 400 and a Collision
            // bottom at 450 move Monitoring down by 50. After the first step the second can only
            // fire when Monitoring ended lower.
            if (groupBox_Monitoring.Top + groupBox_Monitoring.Height < groupBox_Collision.Top + groupBox_Collision.Height)
            {
                groupBox_Monitoring.Top = groupBox_Collision.Top + groupBox_Collision.Height - groupBox_Monitoring.Height;
            }
            if (groupBox_Monitoring.Top + groupBox_Monitoring.Height > groupBox_Collision.Top + groupBox_Collision.Height)
            {
                groupBox_Collision.Top = groupBox_Monitoring.Top + groupBox_Monitoring.Height - groupBox_Collision.Height;
            }

            // panel_Misc sits 10 pixels to the right of the path group when that group shows, and
            // otherwise 10 pixels to the right of the operation group.
            if (panel_Misc.Visible == true)
            {
                if (groupBox_Path.Visible == true)
                {
                    panel_Misc.Left = groupBox_Path.Left + groupBox_Path.Width + 10;
                }
                else
                {

                    panel_Misc.Left = groupBox_Operation.Left + groupBox_Operation.Width + 10;
                }


            }

            // The exit button goes 12 pixels below Monitoring and is centred on the outer form
            // width, not on the client width.
            button_Exit.Top = groupBox_Monitoring.Top + groupBox_Monitoring.Height + 12;
            button_Exit.Left = (this.Width - button_Exit.Width) / 2;
        }

        /// <summary>
        /// Sizes the window to the rightmost visible column and to the exit button's bottom, each
        /// with a 10-pixel margin, then centres the window on screen.
        /// </summary>
        public void AdjustSize()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new AdjustSizeDel(AdjustSize));
                return;
            }


            if (panel_Misc.Visible == true)
            {
                // Width minus ClientSize.Width is the non-client frame. Adding it turns a
                // client-area edge into a window width: a panel right edge of 900 with a 16-pixel
                // frame gives 900 + 10 + 16 = 926.
                this.Width = this.panel_Misc.Left + this.panel_Misc.Width + 10 + (this.Width - this.ClientSize.Width);
            }
            else
            {
                if (groupBox_Path.Visible == true)
                {
                    this.Width = this.groupBox_Path.Left + this.groupBox_Path.Width + 10 + (this.Width - this.ClientSize.Width);
                }
                else
                {
                    this.Width = this.groupBox_Operation.Left + this.groupBox_Operation.Width + 10 + (this.Width - this.ClientSize.Width);
                }
            }
            this.Height = button_Exit.Top + button_Exit.Height + 10 + (this.Height - this.ClientSize.Height);
            CenterToScreen();
        }

        /// <summary>
        /// Unchecking stops the joystick and clears the three control boxes. Each box that changes
        /// raises its own handler, which logs it and may redo the layout before this method's final
        /// AdjustLayoutAndSize.
        /// </summary>
        private void checkBox_EndCtrl_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_EndCtrl.Checked == true)
            {
                groupBox_EndCtrl.Visible = true;

                checkBox_IconCtrl.Enabled = true;
                checkBox_JoyStickCtrl.Enabled = true;
                checkBox_VoiceCtrl.Enabled = true;

                ProcessInteraction(sender, e, "Checked");
            }
            else
            {
                groupBox_EndCtrl.Visible = false;

                JoyStickCtrl.Stop();
                checkBox_IconCtrl.Checked = false;
                checkBox_JoyStickCtrl.Checked = false;
                checkBox_VoiceCtrl.Checked = false;
                ProcessInteraction(sender, e, "Unchecked");
            }

            AdjustLayoutAndSize();
        }

        /// <summary>
        /// Reads checkBox_PathCtrl rather than the sender, so it follows that box's state.
        /// </summary>
        private void checkBox_PathMove_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_PathCtrl.Checked == true)
            {
                groupBox_Path.Visible = true;
                ProcessInteraction(sender, e, "Checked");
            }
            else
            {
                groupBox_Path.Visible = false;
                ProcessInteraction(sender, e, "Unchecked");
            }

            AdjustLayoutAndSize();
        }

        private void checkBox_Drift_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_Drift.Checked == true)
            {
                // The drift start is rebuilt from the 6-value pose string, so only position and
                // orientation are captured; a drift that is running (its target chosen again)
                // keeps its start.
                if (!CurrentTarget.IfDrifting) CurrentTarget.DriftStartPos = new TeleRobotPosOrientClass(CurrentTarget.TargetData.Data.GetPosOrientStr6());
                CurrentTarget.IfDrifting = true;
                ProcessInteraction(sender, e, "Checked");
            }
            else
            {
                CurrentTarget.IfDrifting = false;
                ProcessInteraction(sender, e, "Unchecked");
            }
        }

        /// <summary>
        /// Marshals to the UI thread and blanks the nine value boxes, the nine target boxes and the
        /// target name.
        /// </summary>
        public void ResetDisplay()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ResetDisplayDel(ResetDisplay));
                return;
            }
            textBox_V1.Text = "";
            textBox_V2.Text = "";
            textBox_V3.Text = "";
            textBox_V4.Text = "";
            textBox_V5.Text = "";
            textBox_V6.Text = "";
            textBox_V7.Text = "";
            textBox_V8.Text = "";
            textBox_V9.Text = "";

            textBox_TargetV1.Text = "";
            textBox_TargetV2.Text = "";
            textBox_TargetV3.Text = "";
            textBox_TargetV4.Text = "";
            textBox_TargetV5.Text = "";
            textBox_TargetV6.Text = "";
            textBox_TargetV7.Text = "";
            textBox_TargetV8.Text = "";
            textBox_TargetV9.Text = "";

            comboBox_Target.Text = "";
        }

        /// <summary>
        /// Rebuilds the raw path point list from CurrentTarget as comma-joined values. The layout
        /// depends on the target type: a camera gets 7 values (pose plus field of view). An arm
        /// gets 9 (seven angles plus TH pitch and yaw) when the angle radio is checked, and 8 (pose
        /// plus TH pitch and yaw) otherwise. Other objects get 6.
        /// </summary>
        public void RefreshPathPoints(bool IfKeepSelected)
        {
            listBox_RawPathPoints.Items.Clear();
            if (CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points.Count != 0)
            {
                for (int i = 0; i < CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points.Count; i++)
                {
                    string CurrPointStr = "";
                    // A type matched by none of these tests, such as object_type.HTY, leaves
                    // CurrPointStr empty, so a blank item is added for each of its points.
                    if (CurrentTarget.TargetObjectType == object_type.CAMERA)
                    {
                        CurrPointStr = CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points[i].Pos_X.ToString() + "," + CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points[i].Pos_Y.ToString() + "," + CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points[i].Pos_Z.ToString() + "," + CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points[i].Orient_Rz.ToString() + "," + CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points[i].Orient_Ry.ToString() + "," + CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points[i].Orient_Rx.ToString() + "," + CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points[i].FieldOfView.ToString();
                    }
                    if (CurrentTarget.TargetObjectType == object_type.ARM)
                    {
                        if (radioButton_Angle.Checked == true)
                        {
                            CurrPointStr = CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points[i].Arm.Angle_1.ToString() + "," + CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points[i].Arm.Angle_2.ToString() + "," + CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points[i].Arm.Angle_3.ToString() + "," + CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points[i].Arm.Angle_4.ToString() + "," + CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points[i].Arm.Angle_5.ToString() + "," + CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points[i].Arm.Angle_6.ToString() + "," + CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points[i].Arm.Angle_7.ToString() + "," + CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points[i].Arm.TH_Pitch.ToString() + "," + CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points[i].Arm.TH_Yaw.ToString();
                        }
                        else
                        {
                            CurrPointStr = CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points[i].Pos_X.ToString() + "," + CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points[i].Pos_Y.ToString() + "," + CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points[i].Pos_Z.ToString() + "," + CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points[i].Orient_Rz.ToString() + "," + CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points[i].Orient_Ry.ToString() + "," + CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points[i].Orient_Rx.ToString() + "," + CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points[i].Arm.TH_Pitch.ToString() + "," + CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points[i].Arm.TH_Yaw.ToString();
                        }
                    }
                    if (CurrentTarget.TargetObjectType == object_type.OTHER)
                    {
                        CurrPointStr = CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points[i].Pos_X.ToString() + "," + CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points[i].Pos_Y.ToString() + "," + CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points[i].Pos_Z.ToString() + "," + CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points[i].Orient_Rz.ToString() + "," + CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points[i].Orient_Ry.ToString() + "," + CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points[i].Orient_Rx.ToString();
                    }

                    listBox_RawPathPoints.Items.Add(CurrPointStr);
                }
            }

            // The selection is restored only when the caller asks for it and the saved index is
            // below the rebuilt item count.
            if (IfKeepSelected == true && listBox_RawPathPoints.Items.Count != 0 && listBox_RawPathPoints.Items.Count > CurrentTarget.SelectedPathPointIndex)
            {
                listBox_RawPathPoints.SelectedIndex = CurrentTarget.SelectedPathPointIndex;
            }
        }

        /// <summary>
        /// Marshals to the UI thread and copies the target's step speeds and path settings into the
        /// controls. Speed must hold at least 9 entries.
        /// </summary>
        public void RefreshTargetMoving()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new RefreshTargetMovingDel(RefreshTargetMoving));
                return;
            }

            textBox_StepMoveDeltaV1.Text = CurrentTarget.Speed[0].ToString();
            textBox_StepMoveDeltaV2.Text = CurrentTarget.Speed[1].ToString();
            textBox_StepMoveDeltaV3.Text = CurrentTarget.Speed[2].ToString();
            textBox_StepMoveDeltaV4.Text = CurrentTarget.Speed[3].ToString();
            textBox_StepMoveDeltaV5.Text = CurrentTarget.Speed[4].ToString();
            textBox_StepMoveDeltaV6.Text = CurrentTarget.Speed[5].ToString();
            textBox_StepMoveDeltaV7.Text = CurrentTarget.Speed[6].ToString();
            textBox_StepMoveDeltaV8.Text = CurrentTarget.Speed[7].ToString();
            textBox_StepMoveDeltaV9.Text = CurrentTarget.Speed[8].ToString();

            // The Validated handlers are detached around the two text writes and attached again
            // afterwards. Each -= is paired with one +=, so both handlers stay subscribed once.
            textBox_MovingSpeed.Validated -= new EventHandler(this.textBox_MovingSpeed_Validated);
            textBox_EstimatedTime.Validated -= new EventHandler(this.textBox_EstimatedTime_Validated);
            textBox_EstimatedTime.Text = CurrentTarget.MovingPath.TotalTime.ToString();
            textBox_MovingSpeed.Text = CurrentTarget.MovingPath.MovingSpeed.ToString();
            textBox_MovingSpeed.Validated += new EventHandler(this.textBox_MovingSpeed_Validated);
            textBox_EstimatedTime.Validated += new EventHandler(this.textBox_EstimatedTime_Validated);

            // Setting Checked raises CheckedChanged only when the value changes. When it does,
            // checkBox_Drift_CheckedChanged runs and logs through ProcessInteraction.
            if (CurrentTarget.IfDrifting == true)
            {
                checkBox_Drift.Checked = true;
            }
            else
            {
                checkBox_Drift.Checked = false;
            }

            if (CurrentTarget.MovingPath.IfAutoPath == true)
            {
                checkBox_AutoPath.Checked = true;
            }
            else
            {
                checkBox_AutoPath.Checked = false;
            }
            if (CurrentTarget.MovingPath.IfReverse == true)
            {
                checkBox_Reverse.Checked = true;

            }
            else
            {
                checkBox_Reverse.Checked = false;

            }

            if (CurrentTarget.MovingPath.IfAutoPath == true)
            {
                checkBox_AutoPath.Checked = true;
            }
            else
            {
                checkBox_AutoPath.Checked = false;
            }

            // IfInterp is mirrored into its checkbox the same way as the drift, auto-path and
            // reverse flags above.
            if (CurrentTarget.MovingPath.IfInterp == true)
            {
                checkBox_Interp.Checked = true;
            }
            else
            {
                checkBox_Interp.Checked = false;
            }

        }
        #endregion
    }
}
