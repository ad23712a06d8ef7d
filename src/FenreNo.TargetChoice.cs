/*
 * Lets the user choose which camera, arm or object the form controls, and keeps the panel's
 * controls in step with that choice. A type radio button calls ChooseTargetType, which binds the
 * target combo to that type's names and reselects the name last chosen for the type. The combo's
 * selection handler then loads the target through TargetList.GetTarget, fetches its state, hands
 * it to SmartMove and calls RefreshTargetChange. RefreshTargetChange seeds a target's pose and
 * step increments the first time it is shown, then sets the type-specific controls and the display
 * refreshes. Each public method here first moves itself onto the UI thread with Invoke when called
 * from another thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Speech.Recognition;
using System.Diagnostics.Contracts;


namespace FenreNo
{
    public partial class FenreNo : Form
    {
        /// <summary>
        /// Makes the chosen combo entry the current target. ChooseTargetType detaches this handler
        /// while it rebinds the list, so the handler runs for the final selection only and reads
        /// the TargetObjectType and TargetObjectIDList that ChooseTargetType set just before.
        /// </summary>
        private void comboBox_Target_SelectedIndexChanged(object sender, EventArgs e)
        {
            // GetTarget replaces CurrentTarget through the ref argument. Its bool result is used
            // only to decide whether IfToInitTargetV is raised below.
            bool IfInited = TargetList.GetTarget(ref CurrentTarget, TargetObjectType, comboBox_Target.SelectedIndex);
            // TargetObjectIndex must be a valid index into TargetObjectIDList, and into the list
            // for the matching type (cameras, arms or objects). The ID and name are set before the
            // state query below, which sends the ID.
            CurrentTarget.TargetData.ObjectID = TargetObjectIDList[CurrentTarget.TargetObjectIndex];
            // The name comes from the combo text. RefreshTargetChange looks it up in
            // AttachObjects.NameIDs, and RefreshLockStatus compares it with "大臂" to pick the
            // big-arm or small-arm lock boxes.
            CurrentTarget.TargetObjectName = comboBox_Target.Text;
            if (IfInited)
            {
                // The flag is set only when GetTarget reports true.
                CurrentTarget.IfToInitTargetV = true;
            }
            // The state is fetched on every choice, as 获取 does, so a target that moved while
            // another was chosen (a crew member carried by an arm) shows where it is now.
            GetObjectPos(CurrentTarget);//初始化数据

            // This is a reference comparison. The box is enabled only when GetTarget handed back
            // the very object held in TargetBigArm, not merely an equal one.
            if (CurrentTarget == TargetBigArm)
            {
                checkBox_ShowPosByBigArm.Enabled = true;
            }
            else
            {
                checkBox_ShowPosByBigArm.Enabled = false;
            }

            // The index is remembered per type so that ChooseTargetType can reselect it when the
            // user comes back to that type. HTY and OTHER share one case, so choosing entry 3 of
            // either list also sets the other's remembered index to 3; ChooseTargetType clamps it
            // if that list is shorter.
            switch (CurrentTarget.TargetObjectType)
            {
                case object_type.CAMERA:
                    SelectedCameraIndex = CurrentTarget.TargetObjectIndex;
                    break;
                case object_type.ARM:
                    SelectedArmIndex = CurrentTarget.TargetObjectIndex;
                    break;
                case object_type.HTY:
                case object_type.OTHER:
                    SelectedHTYIndex = CurrentTarget.TargetObjectIndex;
                    SelectedOtherIndex = CurrentTarget.TargetObjectIndex;
                    break;
            }
            // A target with no destination pose yet is given TargetHTY2's pose data object as its
            // destination, so DestPosOrient is not null from here on.
            if (CurrentTarget.DestPosOrient == null)
            {
                CurrentTarget.DestPosOrient = TargetHTY2.TargetData.Data;
            }
            // SmartMove learns the new target before the display refresh. For arms it also gets
            // the ArmList entry at the same TargetObjectIndex, so for arm targets that index must
            // also be valid in Arms.ArmList.
            SmartMove.SetMovingTarget(CurrentTarget);
            if (CurrentTarget.TargetObjectType == object_type.ARM)
            {
                SmartMove.SetMovingArm(Arms.ArmList[CurrentTarget.TargetObjectIndex]);
            }
            // The refresh runs only after the ID, name, state and SmartMove setup above, because
            // it reads all of them from CurrentTarget.
            RefreshTargetChange();

            // The reported text carries the new index, for example "SelectedIndexChanged to 2".
            ProcessInteraction(sender, e, "SelectedIndexChanged to " + comboBox_Target.SelectedIndex.ToString());
        }

        /// <summary>
        /// Keeps the control-mode options consistent with each other. Joystick or voice control
        /// unchecks and disables smart move. Joystick control also forces DirectGo and disables the
        /// Animation choice. Turning these off enables the options again but does not restore what
        /// was checked before.
        /// </summary>
        public void RefreshFunctions()
        {
            if (InvokeRequired)
            {
                // Invoke runs the same method synchronously on the thread that owns the form, and
                // the return stops the caller's thread from touching the controls itself.
                Invoke(new RefreshFunctionsDel(RefreshFunctions)); return; 
            }            

            if (checkBox_JoyStickCtrl.Checked || checkBox_VoiceCtrl.Checked)
            {
                checkBox_SmartMove.Checked = false;
                checkBox_SmartMove.Enabled = false;
            }
            else
            {
                checkBox_SmartMove.Enabled = true;
            }
            if (checkBox_JoyStickCtrl.Checked)
            {
                radioButton_DirectGo.Checked = true;
                radioButton_Animation.Enabled = false;
            }
            else
            {
                radioButton_Animation.Enabled = true; 
            }
            
           
        }

        /// <summary>
        /// Brings the panel in line with CurrentTarget. The first time a target object is shown,
        /// its pose and step increments are seeded; after that, only the type-specific controls and
        /// the display refreshes run.
        /// </summary>
        public void RefreshTargetChange()
        {
            if (InvokeRequired)
            {
                Invoke(new RefreshTargetChangeDel(RefreshTargetChange)); return;
            }

            // Setting Checked raises the box's CheckedChanged event only when the value actually
            // differs from the box's current state.
            if (CurrentTarget.IfPosAdjust)
            {
                checkBox_PosAdjust.Checked = true;
            }
            else
            {
                checkBox_PosAdjust.Checked = false;
            }

            // IfInited is set before the seeding so the block runs once per target object.
            // Selecting the same target again later keeps the pose and increments it already had.
            if (!CurrentTarget.IfInited)
            {              
                CurrentTarget.IfInited = true;

                // The pose is zeroed first, so any field the type-specific copies below do not
                // fill stays zero.
                CurrentTarget.TargetData.Data.SetZero();
                // Speed holds one increment per value row: V1–V3 (indices 0–2) move by
                // EndMoveDeltaDis and V4–V9 (indices 3–8) turn by EndMoveDeltaAngle. Speed must
                // therefore have at least nine entries.
                CurrentTarget.Speed[0] = TeleRobotSettings.EndMoveDeltaDis;
                CurrentTarget.Speed[1] = TeleRobotSettings.EndMoveDeltaDis;
                CurrentTarget.Speed[2] = TeleRobotSettings.EndMoveDeltaDis;
                CurrentTarget.Speed[3] = TeleRobotSettings.EndMoveDeltaAngle;
                CurrentTarget.Speed[4] = TeleRobotSettings.EndMoveDeltaAngle;
                CurrentTarget.Speed[5] = TeleRobotSettings.EndMoveDeltaAngle;
                CurrentTarget.Speed[6] = TeleRobotSettings.EndMoveDeltaAngle;
                CurrentTarget.Speed[7] = TeleRobotSettings.EndMoveDeltaAngle;
                CurrentTarget.Speed[8] = TeleRobotSettings.EndMoveDeltaAngle;

                // The zeroed pose is then filled from the live model entry of the target's type,
                // at TargetObjectIndex in that type's list.
                switch (CurrentTarget.TargetObjectType)
                {
                    case object_type.CAMERA:
                        // Cameras copy their six-value pose, and their field of view is carried
                        // over on the next line.
                        CommonFun.CopyPosOrient(CurrentTarget.TargetData.Data,
                            Cameras.CameraList[CurrentTarget.TargetObjectIndex].Camera.PosOrient6);

                        CurrentTarget.TargetData.Data.FieldOfView = Cameras.CameraList[CurrentTarget.TargetObjectIndex].Camera.FieldOfView;
                        break;
                    case object_type.ARM:
                        // Arms take the joint data, the base, the operator pose and the
                        // end-effector pose from the ArmList entry at the same index.
                        CurrentTarget.TargetData.Data.Arm = Arms.ArmList[CurrentTarget.TargetObjectIndex].Arm;
                        CommonFun.CopyPosOrient(ref CurrentTarget.TargetData.Data.Base, Arms.ArmList[CurrentTarget.TargetObjectIndex].Base);
                        CommonFun.CopyPosOrient6(CurrentTarget.TargetData.Data, Arms.ArmList[CurrentTarget.TargetObjectIndex].Operator);
                        CommonFun.CopyPosOrient(ref CurrentTarget.TargetData.Data.EndEffector, Arms.ArmList[CurrentTarget.TargetObjectIndex].EndEffector);
                        // In joint mode, the first seven increments are replaced by the per-joint
                        // steps StepMoveDelta1–7; Speed[7] and Speed[8] keep the angle increment.
                        // RefreshLockStatus then syncs the lock boxes and step buttons for that
                        // arm.
                        if(CurrentTarget.IfByAngle)
                        {
                            CurrentTarget.Speed[0] = TeleRobotSettings.StepMoveDelta1;
                            CurrentTarget.Speed[1] = TeleRobotSettings.StepMoveDelta2;                            
                            CurrentTarget.Speed[2] = TeleRobotSettings.StepMoveDelta3;
                            CurrentTarget.Speed[3] = TeleRobotSettings.StepMoveDelta4;
                            CurrentTarget.Speed[4] = TeleRobotSettings.StepMoveDelta5;
                            CurrentTarget.Speed[5] = TeleRobotSettings.StepMoveDelta6;
                            CurrentTarget.Speed[6] = TeleRobotSettings.StepMoveDelta7;
                            RefreshLockStatus();
                        }
                        break;
                    case object_type.HTY:
                    case object_type.OTHER:
                        CommonFun.CopyPosOrient(CurrentTarget.TargetData.Data,
                            Objects.ObjectList[CurrentTarget.TargetObjectIndex].Object.PosOrient6);

                        // This test reads the ObjectID set by the selection handler before this
                        // method runs. IDs 1001 to 1005 inclusive set MovingPath.IfHTY: 1003 gives
                        // true, while 1000 and 1006 give false.
                        if (CurrentTarget.TargetData.ObjectID >= 1001 && CurrentTarget.TargetData.ObjectID <= 1005)
                        {
                            CurrentTarget.MovingPath.IfHTY = true;
                        }
                        else
                        {
                            CurrentTarget.MovingPath.IfHTY = false;
                        }
                        break;
                }

            }
            // Unlike the seeding above, this part runs on every call.
            switch (CurrentTarget.TargetObjectType)
            {
                case object_type.CAMERA:
                    // The base is copied from the camera too, since setting the text raises no
                    // event when its base is already the selected item.
                    CurrentTarget.TargetData.BaseID = Cameras.CameraList[CurrentTarget.TargetObjectIndex].Camera.BaseID;
                    // The base name comes from Cameras.BaseIDNames under the camera's BaseID, so
                    // that key must be present. Camera targets use the move images whatever the
                    // mode.
                    comboBox_Base.Text = Cameras.BaseIDNames[Cameras.CameraList[CurrentTarget.TargetObjectIndex].Camera.BaseID];
                    SetMoveButtonImages();
                    break;
                case object_type.ARM:
                    // The two radio buttons are checked in an order that ends on the mode the
                    // target already has. Checking the other one first makes the final check a
                    // real change, so its CheckedChanged handler runs even if that button was
                    // already checked. For example, with IfByAngle false, the Angle handler first
                    // sets it true; the Pos handler then sets it false again, recomputes the pose
                    // from the joints and refreshes the panel.
                    if(CurrentTarget.IfByAngle == false)
                    {
                        radioButton_Angle.Checked = true;
                        radioButton_Pos.Checked = true;
                    }
                    else
                    {
                        radioButton_Pos.Checked = true;
                        radioButton_Angle.Checked = true;
                    }
                    break;
                case object_type.HTY:
                case object_type.OTHER:
                    // Only names that are keys of AttachObjects.NameIDs show the two attach boxes,
                    // and their ticks mirror IfOnBigArm and IfOnSmallArm. Any other name hides
                    // both boxes and leaves their ticks as they were.
                    if (AttachObjects.NameIDs.ContainsKey(CurrentTarget.TargetObjectName))
                    {
                        checkBox_OnBigArm.Visible = true;
                        checkBox_OnSmallArm.Visible = true;
                        if (CurrentTarget.IfOnBigArm)
                        {
                            checkBox_OnBigArm.Checked = true;
                        }
                        else
                        {
                            checkBox_OnBigArm.Checked = false;
                        }
                        if (CurrentTarget.IfOnSmallArm)
                        {
                            checkBox_OnSmallArm.Checked = true;
                        }
                        else
                        {
                            checkBox_OnSmallArm.Checked = false;
                        }
                    }
                    else
                    {
                        checkBox_OnBigArm.Visible = false;
                        checkBox_OnSmallArm.Visible = false;
                    }
                    SetMoveButtonImages();
                    
                    break;
            }
            // These refreshes run after the target's data has been set up above, so they read the
            // initialised values; the increments come first, as the step buttons that
            // RefreshTargetData refreshes are checked against them.
            RefreshTargetMoving();
            RefreshObjectData();
            RefreshTargetData();
            RefreshRunPathButton();
            RefreshCandidatePointsListBox(false);
            RefreshPathPoints(false);
        }

        /// <summary>
        /// Enables all eighteen step buttons, then redraws them with the rotate images in joint
        /// mode or the move images otherwise. With no current target it returns after enabling, so
        /// the button images are left unchanged.
        /// </summary>
        public void EnableMoveButtons()
        {
            if(InvokeRequired)
            {
                Invoke(new EnableMoveButtonsDel(EnableMoveButtons));
                return;
            }
            // Enabled is set before the images are chosen, because the image methods pick the
            // coloured or grey picture from each button's Enabled state.
            SetMoveButtonsAbleStatus(true);
            if(CurrentTarget == null)
            {
                return;
            }
            if (CurrentTarget.IfByAngle)
            {
                SetRotateButtonImages();                       
            }
            else
            {
                SetMoveButtonImages();               
            }
        }

        /// <summary>
        /// Disables all eighteen step buttons. The image call that follows then gives every button
        /// the grey picture of the current mode's set.
        /// </summary>
        public void DisableMoveButtons()
        {
            if (InvokeRequired)
            {
                Invoke(new DisableMoveButtonsDel(DisableMoveButtons));
                return;
            }
            SetMoveButtonsAbleStatus(false);
            if (CurrentTarget.IfByAngle)
            {
                SetRotateButtonImages();
            }
            else
            {
                SetMoveButtonImages();
            }
        }


        /// <summary>
        /// Sets Enabled on the nine plus buttons (V1–V9) and the nine R buttons together, including
        /// the rows ShowValueCaptions hides. Images are not touched here, so callers follow up with
        /// SetMoveButtonImages or SetRotateButtonImages.
        /// </summary>
        public void SetMoveButtonsAbleStatus(bool IfEnabled)
        {
            if (InvokeRequired)
            {
                // The argument travels to the UI thread in the object array that Invoke passes to
                // the delegate.
                Invoke(new SetMoveButtonsAbleStatusDel(SetMoveButtonsAbleStatus), new object[] { IfEnabled }); return;
            }
            

            button_StepMoveV1.Enabled = IfEnabled;
            button_StepMoveV2.Enabled = IfEnabled;
            button_StepMoveV3.Enabled = IfEnabled;
            button_StepMoveV4.Enabled = IfEnabled;
            button_StepMoveV5.Enabled = IfEnabled;
            button_StepMoveV6.Enabled = IfEnabled;
            button_StepMoveV7.Enabled = IfEnabled;
            button_StepMoveV8.Enabled = IfEnabled;
            button_StepMoveV9.Enabled = IfEnabled;

            button_StepMoveV1R.Enabled = IfEnabled;
            button_StepMoveV2R.Enabled = IfEnabled;
            button_StepMoveV3R.Enabled = IfEnabled;
            button_StepMoveV4R.Enabled = IfEnabled;
            button_StepMoveV5R.Enabled = IfEnabled;
            button_StepMoveV6R.Enabled = IfEnabled;
            button_StepMoveV7R.Enabled = IfEnabled;
            button_StepMoveV8R.Enabled = IfEnabled;
            button_StepMoveV9R.Enabled = IfEnabled;
        }
        /// <summary>
        /// Gives each step button its move picture according to its current Enabled state: plus
        /// buttons get MovePlus or MovePlusGrey, and R buttons get MoveMinus or MoveMinusGrey. It
        /// must run after any change to Enabled, or the pictures will not match the buttons' state.
        /// </summary>
        public void SetMoveButtonImages()
        {
            if (InvokeRequired)
            {
                Invoke(new SetMoveButtonImagesDel(SetMoveButtonImages));return;
            }
            if (button_StepMoveV1.Enabled)
            {
                button_StepMoveV1.BackgroundImage = Properties.Resources.MovePlus;
            }
            else
            {
                button_StepMoveV1.BackgroundImage = Properties.Resources.MovePlusGrey;
            }

            if (button_StepMoveV2.Enabled)
            {
                button_StepMoveV2.BackgroundImage = Properties.Resources.MovePlus;
            }
            else
            {
                button_StepMoveV2.BackgroundImage = Properties.Resources.MovePlusGrey;
            }

            if (button_StepMoveV3.Enabled)
            {
                button_StepMoveV3.BackgroundImage = Properties.Resources.MovePlus;
            }
            else
            {
                button_StepMoveV3.BackgroundImage = Properties.Resources.MovePlusGrey;
            }

            if (button_StepMoveV4.Enabled)
            {
                button_StepMoveV4.BackgroundImage = Properties.Resources.MovePlus;
            }
            else
            {
                button_StepMoveV4.BackgroundImage = Properties.Resources.MovePlusGrey;
            }

            if (button_StepMoveV5.Enabled)
            {
                button_StepMoveV5.BackgroundImage = Properties.Resources.MovePlus;
            }
            else
            {
                button_StepMoveV5.BackgroundImage = Properties.Resources.MovePlusGrey;
            }

            if (button_StepMoveV6.Enabled)
            {
                button_StepMoveV6.BackgroundImage = Properties.Resources.MovePlus;
            }
            else
            {
                button_StepMoveV6.BackgroundImage = Properties.Resources.MovePlusGrey;
            }

            if (button_StepMoveV7.Enabled)
            {
                button_StepMoveV7.BackgroundImage = Properties.Resources.MovePlus;
            }
            else
            {
                button_StepMoveV7.BackgroundImage = Properties.Resources.MovePlusGrey;
            }

            if (button_StepMoveV8.Enabled)
            {
                button_StepMoveV8.BackgroundImage = Properties.Resources.MovePlus;
            }
            else
            {
                button_StepMoveV8.BackgroundImage = Properties.Resources.MovePlusGrey;
            }

            if (button_StepMoveV9.Enabled)
            {
                button_StepMoveV9.BackgroundImage = Properties.Resources.MovePlus;
            }
            else
            {
                button_StepMoveV9.BackgroundImage = Properties.Resources.MovePlusGrey;
            }

            if (button_StepMoveV1R.Enabled)
            {
                button_StepMoveV1R.BackgroundImage = Properties.Resources.MoveMinus;
            }
            else
            {
                button_StepMoveV1R.BackgroundImage = Properties.Resources.MoveMinusGrey;
            }

            if (button_StepMoveV2R.Enabled)
            {
                button_StepMoveV2R.BackgroundImage = Properties.Resources.MoveMinus;
            }
            else
            {
                button_StepMoveV2R.BackgroundImage = Properties.Resources.MoveMinusGrey;
            }

            if (button_StepMoveV3R.Enabled)
            {
                button_StepMoveV3R.BackgroundImage = Properties.Resources.MoveMinus;
            }
            else
            {
                button_StepMoveV3R.BackgroundImage = Properties.Resources.MoveMinusGrey;
            }

            if (button_StepMoveV4R.Enabled)
            {
                button_StepMoveV4R.BackgroundImage = Properties.Resources.MoveMinus;
            }
            else
            {
                button_StepMoveV4R.BackgroundImage = Properties.Resources.MoveMinusGrey;
            }

            if (button_StepMoveV5R.Enabled)
            {
                button_StepMoveV5R.BackgroundImage = Properties.Resources.MoveMinus;
            }
            else
            {
                button_StepMoveV5R.BackgroundImage = Properties.Resources.MoveMinusGrey;
            }

            if (button_StepMoveV6R.Enabled)
            {
                button_StepMoveV6R.BackgroundImage = Properties.Resources.MoveMinus;
            }
            else
            {
                button_StepMoveV6R.BackgroundImage = Properties.Resources.MoveMinusGrey;
            }

            if (button_StepMoveV7R.Enabled)
            {
                button_StepMoveV7R.BackgroundImage = Properties.Resources.MoveMinus;
            }
            else
            {
                button_StepMoveV7R.BackgroundImage = Properties.Resources.MoveMinusGrey;
            }

            if (button_StepMoveV8R.Enabled)
            {
                button_StepMoveV8R.BackgroundImage = Properties.Resources.MoveMinus;
            }
            else
            {
                button_StepMoveV8R.BackgroundImage = Properties.Resources.MoveMinusGrey;
            }

            if (button_StepMoveV9R.Enabled)
            {
                button_StepMoveV9R.BackgroundImage = Properties.Resources.MoveMinus;
            }
            else
            {
                button_StepMoveV9R.BackgroundImage = Properties.Resources.MoveMinusGrey;
            }

        }

        /// <summary>
        /// Same pattern as SetMoveButtonImages, but with the rotate pictures. It is used when the
        /// target is stepped joint by joint.
        /// </summary>
        public void SetRotateButtonImages()
        {
            if(InvokeRequired)
            {
                Invoke(new SetRotateButtonImagesDel(SetRotateButtonImages));return;
            }
            if (button_StepMoveV1.Enabled)
            {
                button_StepMoveV1.BackgroundImage = Properties.Resources.RotatePlus;
            }
            else
            {
                button_StepMoveV1.BackgroundImage = Properties.Resources.RotatePlusGrey;
            }

            if (button_StepMoveV2.Enabled)
            {
                button_StepMoveV2.BackgroundImage = Properties.Resources.RotatePlus;
            }
            else
            {
                button_StepMoveV2.BackgroundImage = Properties.Resources.RotatePlusGrey;
            }

            if (button_StepMoveV3.Enabled)
            {
                button_StepMoveV3.BackgroundImage = Properties.Resources.RotatePlus;
            }
            else
            {
                button_StepMoveV3.BackgroundImage = Properties.Resources.RotatePlusGrey;
            }

            if (button_StepMoveV4.Enabled)
            {
                button_StepMoveV4.BackgroundImage = Properties.Resources.RotatePlus;
            }
            else
            {
                button_StepMoveV4.BackgroundImage = Properties.Resources.RotatePlusGrey;
            }

            if (button_StepMoveV5.Enabled)
            {
                button_StepMoveV5.BackgroundImage = Properties.Resources.RotatePlus;
            }
            else
            {
                button_StepMoveV5.BackgroundImage = Properties.Resources.RotatePlusGrey;
            }

            if (button_StepMoveV6.Enabled)
            {
                button_StepMoveV6.BackgroundImage = Properties.Resources.RotatePlus;
            }
            else
            {
                button_StepMoveV6.BackgroundImage = Properties.Resources.RotatePlusGrey;
            }

            if (button_StepMoveV7.Enabled)
            {
                button_StepMoveV7.BackgroundImage = Properties.Resources.RotatePlus;
            }
            else
            {
                button_StepMoveV7.BackgroundImage = Properties.Resources.RotatePlusGrey;
            }

            if (button_StepMoveV8.Enabled)
            {
                button_StepMoveV8.BackgroundImage = Properties.Resources.RotatePlus;
            }
            else
            {
                button_StepMoveV8.BackgroundImage = Properties.Resources.RotatePlusGrey;
            }

            if (button_StepMoveV9.Enabled)
            {
                button_StepMoveV9.BackgroundImage = Properties.Resources.RotatePlus;
            }
            else
            {
                button_StepMoveV9.BackgroundImage = Properties.Resources.RotatePlusGrey;
            }

            if (button_StepMoveV1R.Enabled)
            {
                button_StepMoveV1R.BackgroundImage = Properties.Resources.RotateMinus;
            }
            else
            {
                button_StepMoveV1R.BackgroundImage = Properties.Resources.RotateMinusGrey;
            }

            if (button_StepMoveV2R.Enabled)
            {
                button_StepMoveV2R.BackgroundImage = Properties.Resources.RotateMinus;
            }
            else
            {
                button_StepMoveV2R.BackgroundImage = Properties.Resources.RotateMinusGrey;
            }

            if (button_StepMoveV3R.Enabled)
            {
                button_StepMoveV3R.BackgroundImage = Properties.Resources.RotateMinus;
            }
            else
            {
                button_StepMoveV3R.BackgroundImage = Properties.Resources.RotateMinusGrey;
            }

            if (button_StepMoveV4R.Enabled)
            {
                button_StepMoveV4R.BackgroundImage = Properties.Resources.RotateMinus;
            }
            else
            {
                button_StepMoveV4R.BackgroundImage = Properties.Resources.RotateMinusGrey;
            }

            if (button_StepMoveV5R.Enabled)
            {
                button_StepMoveV5R.BackgroundImage = Properties.Resources.RotateMinus;
            }
            else
            {
                button_StepMoveV5R.BackgroundImage = Properties.Resources.RotateMinusGrey;
            }

            if (button_StepMoveV6R.Enabled)
            {
                button_StepMoveV6R.BackgroundImage = Properties.Resources.RotateMinus;
            }
            else
            {
                button_StepMoveV6R.BackgroundImage = Properties.Resources.RotateMinusGrey;
            }

            if (button_StepMoveV7R.Enabled)
            {
                button_StepMoveV7R.BackgroundImage = Properties.Resources.RotateMinus;
            }
            else
            {
                button_StepMoveV7R.BackgroundImage = Properties.Resources.RotateMinusGrey;
            }

            if (button_StepMoveV8R.Enabled)
            {
                button_StepMoveV8R.BackgroundImage = Properties.Resources.RotateMinus;
            }
            else
            {
                button_StepMoveV8R.BackgroundImage = Properties.Resources.RotateMinusGrey;
            }

            if (button_StepMoveV9R.Enabled)
            {
                button_StepMoveV9R.BackgroundImage = Properties.Resources.RotateMinus;
            }
            else
            {
                button_StepMoveV9R.BackgroundImage = Properties.Resources.RotateMinusGrey;
            }

        }

        /// <summary>
        /// Enables or disables the joint step buttons from the current arm's lock flags. It does
        /// nothing while IfRefreshButtonsForLock is false, which RefreshLockStatus arranges while
        /// it rewrites the lock boxes, calling this once afterwards.
        /// </summary>
        public void RefreshButtonsForLock()
        {
            if(InvokeRequired)
            {
                Invoke(new RefreshButtonsForLockDel(RefreshButtonsForLock));return;
            }
            if(!IfRefreshButtonsForLock)
            {
                return;
            }
            // Only joint mode reads Arms.ArmList, so the current target's index must then be valid
            // there. Position mode just redraws the move images and leaves Enabled as it was.
            if(CurrentTarget.IfByAngle)
            {
                // Joint n (IfLocked[n-1]) controls the Vn and VnR buttons. For example,
                // IfLocked[2] true disables V3 and V3R, which then get RotatePlusGrey and
                // RotateMinusGrey. V8 and V9 are never changed here.
                if(Arms.ArmList[CurrentTarget.TargetObjectIndex].IfLocked[0])
                {
                    button_StepMoveV1.Enabled = false;
                    button_StepMoveV1R.Enabled = false;
                }
                else
                {
                    button_StepMoveV1.Enabled = true;
                    button_StepMoveV1R.Enabled = true;
                }
                if(Arms.ArmList[CurrentTarget.TargetObjectIndex].IfLocked[1])
                {
                    button_StepMoveV2.Enabled = false;
                    button_StepMoveV2R.Enabled = false;
                }
                else
                {
                    button_StepMoveV2.Enabled = true;
                    button_StepMoveV2R.Enabled = true;
                }
                if(Arms.ArmList[CurrentTarget.TargetObjectIndex].IfLocked[2])
                {
                    button_StepMoveV3.Enabled = false;
                    button_StepMoveV3R.Enabled = false;
                }
                else
                {
                    button_StepMoveV3.Enabled = true;
                    button_StepMoveV3R.Enabled = true;
                }
                if (Arms.ArmList[CurrentTarget.TargetObjectIndex].IfLocked[3])
                {
                    button_StepMoveV4.Enabled = false;
                    button_StepMoveV4R.Enabled = false;
                }
                else
                {
                    button_StepMoveV4.Enabled = true;
                    button_StepMoveV4R.Enabled = true;
                }
                if (Arms.ArmList[CurrentTarget.TargetObjectIndex].IfLocked[4])
                {
                    button_StepMoveV5.Enabled = false;
                    button_StepMoveV5R.Enabled = false;
                }
                else
                {
                    button_StepMoveV5.Enabled = true;
                    button_StepMoveV5R.Enabled = true;
                }
                if (Arms.ArmList[CurrentTarget.TargetObjectIndex].IfLocked[5])
                {
                    button_StepMoveV6.Enabled = false;
                    button_StepMoveV6R.Enabled = false;
                }
                else
                {
                    button_StepMoveV6.Enabled = true;
                    button_StepMoveV6R.Enabled = true;
                }
                if (Arms.ArmList[CurrentTarget.TargetObjectIndex].IfLocked[6])
                {
                    button_StepMoveV7.Enabled = false;
                    button_StepMoveV7R.Enabled = false;
                }
                else
                {
                    button_StepMoveV7.Enabled = true;
                    button_StepMoveV7R.Enabled = true;
                }
                SetRotateButtonImages();
            }
            else
            {
                SetMoveButtonImages();
            }
        }

        /// <summary>
        /// Copies the current arm's seven lock flags into the lock check boxes, then applies them
        /// to the step buttons. For non-arm targets it returns before touching the flag or any box.
        /// IfLocked must hold at least seven entries.
        /// </summary>
        public void RefreshLockStatus()
        {
            if(InvokeRequired)
            {
                Invoke(new RefreshLockStatusDel(RefreshLockStatus));return;
            }
            if (CurrentTarget.TargetObjectType != object_type.ARM)
            {
                return;
            }
            // The flag is cleared while the boxes are rewritten so that RefreshButtonsForLock
            // returns at once if any of these changes reaches it. The buttons are then set only
            // once, at the end.
            IfRefreshButtonsForLock = false;
            // A target named "大臂" drives the big-arm boxes; every other arm name drives the
            // small-arm boxes.
            if (CurrentTarget.TargetObjectName == "大臂")
            {
                if (Arms.ArmList[CurrentTarget.TargetObjectIndex].IfLocked[0])
                {
                    checkBox_LockBigArmAngle1.Checked = true;
                }
                else
                {
                    checkBox_LockBigArmAngle1.Checked = false;
                }

                if (Arms.ArmList[CurrentTarget.TargetObjectIndex].IfLocked[1])
                {
                    checkBox_LockBigArmAngle2.Checked = true;
                }
                else
                {
                    checkBox_LockBigArmAngle2.Checked = false;
                }

                if (Arms.ArmList[CurrentTarget.TargetObjectIndex].IfLocked[2])
                {
                    checkBox_LockBigArmAngle3.Checked = true;
                }
                else
                {
                    checkBox_LockBigArmAngle3.Checked = false;
                }

                if (Arms.ArmList[CurrentTarget.TargetObjectIndex].IfLocked[3])
                {
                    checkBox_LockBigArmAngle4.Checked = true;
                }
                else
                {
                    checkBox_LockBigArmAngle4.Checked = false;
                }

                if (Arms.ArmList[CurrentTarget.TargetObjectIndex].IfLocked[4])
                {
                    checkBox_LockBigArmAngle5.Checked = true;
                }
                else
                {
                    checkBox_LockBigArmAngle5.Checked = false;
                }

                if (Arms.ArmList[CurrentTarget.TargetObjectIndex].IfLocked[5])
                {
                    checkBox_LockBigArmAngle6.Checked = true;
                }
                else
                {
                    checkBox_LockBigArmAngle6.Checked = false;
                }

                if (Arms.ArmList[CurrentTarget.TargetObjectIndex].IfLocked[6])
                {
                    checkBox_LockBigArmAngle7.Checked = true;
                }
                else
                {
                    checkBox_LockBigArmAngle7.Checked = false;
                }

            }
            else
            {
                if (Arms.ArmList[CurrentTarget.TargetObjectIndex].IfLocked[0])
                {
                    checkBox_LockSmallArmAngle1.Checked = true;
                }
                else
                {
                    checkBox_LockSmallArmAngle1.Checked = false;
                }

                if (Arms.ArmList[CurrentTarget.TargetObjectIndex].IfLocked[1])
                {
                    checkBox_LockSmallArmAngle2.Checked = true;
                }
                else
                {
                    checkBox_LockSmallArmAngle2.Checked = false;
                }

                if (Arms.ArmList[CurrentTarget.TargetObjectIndex].IfLocked[2])
                {
                    checkBox_LockSmallArmAngle3.Checked = true;
                }
                else
                {
                    checkBox_LockSmallArmAngle3.Checked = false;
                }

                if (Arms.ArmList[CurrentTarget.TargetObjectIndex].IfLocked[3])
                {
                    checkBox_LockSmallArmAngle4.Checked = true;
                }
                else
                {
                    checkBox_LockSmallArmAngle4.Checked = false;
                }

                if (Arms.ArmList[CurrentTarget.TargetObjectIndex].IfLocked[4])
                {
                    checkBox_LockSmallArmAngle5.Checked = true;
                }
                else
                {
                    checkBox_LockSmallArmAngle5.Checked = false;
                }

                if (Arms.ArmList[CurrentTarget.TargetObjectIndex].IfLocked[5])
                {
                    checkBox_LockSmallArmAngle6.Checked = true;
                }
                else
                {
                    checkBox_LockSmallArmAngle6.Checked = false;
                }

                if (Arms.ArmList[CurrentTarget.TargetObjectIndex].IfLocked[6])
                {
                    checkBox_LockSmallArmAngle7.Checked = true;
                }
                else
                {
                    checkBox_LockSmallArmAngle7.Checked = false;
                }
            }
            
            // The flag is restored before the explicit call, which would otherwise return without
            // doing anything.
            IfRefreshButtonsForLock = true;
            RefreshButtonsForLock();
        }
            #region Target type and pose entry

        private void radioButton_Camera_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both for the button that loses its check and for the one that
            // gains it. The early return lets only the newly checked type rebind the combo. This
            // holds for all four type buttons.
            if (!radioButton_Camera.Checked) return;
            ChooseTargetType(object_type.CAMERA, CameraIDList, CameraNameList, SelectedCameraIndex);
            ProcessInteraction(sender, e, "Checked");
        }

        private void radioButton_Arm_CheckedChanged(object sender, EventArgs e)
        {
            if (!radioButton_Arm.Checked) return;
            ChooseTargetType(object_type.ARM, ArmIDList, ArmNameList, SelectedArmIndex);
            ProcessInteraction(sender, e, "Checked");
        }

        private void radioButton_HTY_CheckedChanged(object sender, EventArgs e)
        {
            if (!radioButton_HTY.Checked) return;
            // The ID list and name list are built from NameIDs' Values and Keys. Their positions
            // must line up, so that a combo index picks the ID belonging to the same name.
            ChooseTargetType(object_type.HTY, HTYs.NameIDs.Values.ToList(), HTYs.NameIDs.Keys.ToList(), SelectedHTYIndex);
            ProcessInteraction(sender, e, "Checked");
        }

        private void radioButton_Other_CheckedChanged(object sender, EventArgs e)
        {
            if (!radioButton_Other.Checked) return;
            ChooseTargetType(object_type.OTHER, ObjectIDList, ObjectNameList, SelectedOtherIndex);
            ProcessInteraction(sender, e, "Checked");
        }

        /// <summary>
        /// Binds the target combo to one type's names and selects the name last chosen for that
        /// type; the selection change then makes it the current target.
        /// </summary>
        private void ChooseTargetType(object_type ObjectType, List<short> IDList, List<string> NameList, int SelectedIndex)
        {
            // These two fields are set first because the selection handler, run by the final
            // SelectedIndex assignment below, reads them to fetch the target and its ID.
            TargetObjectType = ObjectType;
            TargetObjectIDList = IDList;
            bool IfCamera = ObjectType == object_type.CAMERA;
            label_Base.Visible = IfCamera;
            comboBox_Base.Visible = IfCamera;
            label_ViewWindow.Visible = IfCamera;
            comboBox_ViewWindow.Visible = IfCamera;
            groupBox_ArmCtrl.Visible = ObjectType == object_type.ARM;
            // The base list is bound only the first time a camera type is chosen; later camera
            // choices reuse the same binding.
            if (IfCamera && comboBox_Base.DataSource == null)
            {
                comboBox_Base.DataSource = CameraBaseNameList;
            }
            // The handler is detached while the data source is replaced and the index cleared, so
            // the selections caused by rebinding do not make a target current. It is reattached
            // just before the final index is set.
            comboBox_Target.SelectedIndexChanged -= new EventHandler(comboBox_Target_SelectedIndexChanged);
            // ToList gives the combo its own copy, so it is not bound to the caller's list object.
            comboBox_Target.DataSource = NameList.ToList();
            comboBox_Target.SelectedIndex = -1;
            comboBox_Target.SelectedIndexChanged += new EventHandler(comboBox_Target_SelectedIndexChanged);
            // The remembered index is clamped to the new list. For example, a remembered 5 with
            // three names selects index 2. An empty list gives -1, so no entry is selected.
            comboBox_Target.SelectedIndex = Math.Min(SelectedIndex, NameList.Count - 1);
            ShowValueCaptions();
        }

        /// <summary>
        /// Names V1..V9 after what they hold for the current type and mode, and hides the unused
        /// rows.
        /// </summary>
        private void ShowValueCaptions()
        {
            // Six pose captions are the default. Cameras add a seventh for the field of view. Arms
            // show nine captions in joint mode (seven joints plus pitch and yaw) and eight in
            // position mode (six pose values plus pitch and yaw).
            string[] Captions = { "X:", "Y:", "Z:", "Rz:", "Ry:", "Rx:" };
            if (TargetObjectType == object_type.CAMERA)
            {
                Captions = new string[] { "X:", "Y:", "Z:", "Rz:", "Ry:", "Rx:", "视场角:" };
            }
            if (TargetObjectType == object_type.ARM)
            {
                // For arms the caption set follows radioButton_Angle.Checked, not
                // CurrentTarget.IfByAngle, so it matches whatever mode the radio buttons show.
                Captions = radioButton_Angle.Checked
                    ? new string[] { "关节1:", "关节2:", "关节3:", "关节4:", "关节5:", "关节6:", "关节7:", "俯仰:", "偏航:" }
                    : new string[] { "X:", "Y:", "Z:", "Rz:", "Ry:", "Rx:", "俯仰:", "偏航:" };
            }
            Label[] Labels = { label_V1, label_V2, label_V3, label_V4, label_V5, label_V6, label_V7, label_V8, label_V9 };
            Control[][] Rows = {
                new Control[] { textBox_V7, textBox_TargetV7, button_StepMoveV7, button_StepMoveV7R, textBox_StepMoveDeltaV7, label_V7 },
                new Control[] { textBox_V8, textBox_TargetV8, button_StepMoveV8, button_StepMoveV8R, textBox_StepMoveDeltaV8, label_V8 },
                new Control[] { textBox_V9, textBox_TargetV9, button_StepMoveV9, button_StepMoveV9R, textBox_StepMoveDeltaV9, label_V9 } };
            // Labels past the caption count are blanked, and rows 7–9 are hidden as a whole when
            // they have no caption. A camera (seven captions) keeps row 7 and hides rows 8 and 9;
            // an arm in position mode (eight) hides only row 9. Rows 1–6 stay visible.
            // button_SetPos_Click reads only the visible rows.
            for (int i = 0; i < Labels.Length; i++)
            {
                Labels[i].Text = i < Captions.Length ? Captions[i] : "";
                if (i >= 6)
                {
                    foreach (Control RowControl in Rows[i - 6]) RowControl.Visible = i < Captions.Length;
                }
            }
        }

        /// <summary>
        /// Ignores the uncheck of the other button and the case with no target. Only the mode flag
        /// changes here; the pose is not recomputed.
        /// </summary>
        private void radioButton_Angle_CheckedChanged(object sender, EventArgs e)
        {
            if (!radioButton_Angle.Checked || CurrentTarget == null) return;
            CurrentTarget.IfByAngle = true;
            RefreshForModeChange();
            ProcessInteraction(sender, e, "Checked");
        }

        private void radioButton_Pos_CheckedChanged(object sender, EventArgs e)
        {
            if (!radioButton_Pos.Checked || CurrentTarget == null) return;
            CurrentTarget.IfByAngle = false;
            // Joint steps change only the angles, so the pose is recomputed from them first.
            if (CurrentTarget.TargetObjectType == object_type.ARM) CalArmPosOrient(CurrentTarget, CurrentTarget.TargetData.Data.Arm);
            RefreshForModeChange();
            ProcessInteraction(sender, e, "Checked");
        }

        /// <summary>
        /// Shows the target in the chosen mode; the step increments switch between the joint
        /// steps and the distance/angle steps, as RefreshTargetChange sets them first.
        /// </summary>
        private void RefreshForModeChange()
        {
            // Captions come first so the visible rows match the new mode before the refreshes read
            // them.
            ShowValueCaptions();
            float[] Steps = { TeleRobotSettings.StepMoveDelta1, TeleRobotSettings.StepMoveDelta2, TeleRobotSettings.StepMoveDelta3, TeleRobotSettings.StepMoveDelta4, TeleRobotSettings.StepMoveDelta5, TeleRobotSettings.StepMoveDelta6, TeleRobotSettings.StepMoveDelta7 };
            // Only the first seven increments switch. Joint mode uses StepMoveDelta1–7; position
            // mode uses EndMoveDeltaDis for indices 0–2 and EndMoveDeltaAngle for 3–6. Speed[7]
            // and Speed[8] keep whatever they held.
            for (int i = 0; i < 7; i++)
            {
                CurrentTarget.Speed[i] = CurrentTarget.IfByAngle ? Steps[i] : (i < 3 ? TeleRobotSettings.EndMoveDeltaDis : TeleRobotSettings.EndMoveDeltaAngle);
            }
            RefreshTargetMoving();
            RefreshButtons();
            RefreshObjectData();
            RefreshTargetData();
            RefreshCandidatePointsListBox(false);
            RefreshPathPoints(false);
        }

        private void comboBox_Base_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Acts only for a camera target with a real selection; rebinding can leave
            // SelectedIndex at -1.
            if (CurrentTarget == null || CurrentTarget.TargetObjectType != object_type.CAMERA || comboBox_Base.SelectedIndex < 0) return;
            // The combo index is used as a position in BaseIDNames' key list. The order of
            // CameraBaseNameList must therefore match that key order, or the wrong base ID is
            // picked.
            short BaseID = Cameras.BaseIDNames.Keys.ToList()[comboBox_Base.SelectedIndex];
            // An unchanged base returns here, so writing the combo text in RefreshTargetChange
            // does not raise the update flags.
            if (BaseID == CurrentTarget.TargetData.BaseID) return;
            // The new base is written to both the target data and the camera model entry. Both
            // update flags are raised, as SetPos does for a pose.
            CurrentTarget.TargetData.BaseID = BaseID;
            Cameras.CameraList[CurrentTarget.TargetObjectIndex].Camera.BaseID = BaseID;
            CurrentTarget.IfDataUpdated = true;
            IfDataNotUpdated = true;
            ProcessInteraction(sender, e, "SelectedIndexChanged to " + comboBox_Base.SelectedIndex.ToString());
        }

        private void comboBox_ViewWindow_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CurrentTarget == null || CurrentTarget.TargetObjectType != object_type.CAMERA || comboBox_ViewWindow.SelectedIndex < 0) return;
            CurrentTarget.ViewWindowName = comboBox_ViewWindow.Text;
            // The combo index is shifted down by one before the byte cast. Index 3 sends 2; index
            // 0 gives -1, which wraps to 255 in the unchecked cast.
            SetViewWindow(CurrentTarget.TargetData.ObjectID, (byte)(comboBox_ViewWindow.SelectedIndex - 1));
            // The view window was just sent directly, so the pending request flag is cleared.
            CurrentTarget.IfToSetViewWindow = false;
            ProcessInteraction(sender, e, "SelectedIndexChanged to " + comboBox_ViewWindow.SelectedIndex.ToString());
        }

        /// <summary>
        /// Puts the chosen predefined point into the target boxes, in the layout the boxes have
        /// for the current type and mode.
        /// </summary>
        private void comboBox_PreDefinedPoints_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CurrentTarget == null || comboBox_PreDefinedPoints.SelectedIndex < 0) return;
            // PreDefinedPoints.Points is indexed by the combo index, so both must list the points
            // in the same order.
            TeleRobotPosOrientClass Point = PreDefinedPoints.Points[comboBox_PreDefinedPoints.SelectedIndex];
            // The string layout matches the visible rows: six values by default, seven for
            // cameras, and for arms the Str9 form in joint mode or six pose values plus pitch and
            // yaw in position mode.
            string PointStr = Point.GetPosOrientStr6();
            if (CurrentTarget.TargetObjectType == object_type.CAMERA)
            {
                PointStr = Point.GetPosOrientStr7();
            }
            if (CurrentTarget.TargetObjectType == object_type.ARM)
            {
                PointStr = radioButton_Angle.Checked ? Point.GetPosOrientStr9() : PointStr + "," + Point.Arm.TH_Pitch.ToString() + "," + Point.Arm.TH_Yaw.ToString();
            }
            FillTargetBoxes(PointStr);
            // The boxes now hold a point chosen by the user, so IfToInitTargetV is cleared, as
            // button_SetPos_Click does after sending.
            CurrentTarget.IfToInitTargetV = false;
            ProcessInteraction(sender, e, "SelectedIndexChanged to " + comboBox_PreDefinedPoints.SelectedIndex.ToString());
        }

        /// <summary>
        /// Puts the comma-separated values into the target boxes in order, V1 first; boxes past
        /// the last value keep their text.
        /// </summary>
        private void FillTargetBoxes(string PosOrientStr)
        {
            TextBox[] TargetBoxes = { textBox_TargetV1, textBox_TargetV2, textBox_TargetV3, textBox_TargetV4, textBox_TargetV5, textBox_TargetV6, textBox_TargetV7, textBox_TargetV8, textBox_TargetV9 };
            // Split does no trimming. An empty string gives a single empty value, which blanks V1.
            // Values beyond the ninth are ignored.
            string[] Values = PosOrientStr.Split(',');
            for (int i = 0; i < Values.Length && i < TargetBoxes.Length; i++)
            {
                TargetBoxes[i].Text = Values[i];
            }
        }

        private void comboBox_Target_Validated(object sender, EventArgs e)
        {
            ProcessInteraction(sender, e, "Validated with " + comboBox_Target.Text);
        }

        private void checkBox_ShowCCS_CheckedChanged(object sender, EventArgs e)
        {
            // The box's new state goes straight to ShowCoordinateSystem, and the report says
            // Checked or Unchecked to match.
            ShowCoordinateSystem(checkBox_ShowCCS.Checked);
            ProcessInteraction(sender, e, checkBox_ShowCCS.Checked ? "Checked" : "Unchecked");
        }

        /// <summary>
        /// Sends the typed target pose: arms through the safety-checked arm path, everything else
        /// directly.
        /// </summary>
        private void button_SetPos_Click(object sender, EventArgs e)
        {
            // V1–V6 are always included, and V7–V9 only when ShowValueCaptions left their rows
            // visible. A camera therefore sends seven values, an arm nine in joint mode or eight
            // in position mode, and other types six.
            string PosOrientStr = textBox_TargetV1.Text + "," + textBox_TargetV2.Text + "," + textBox_TargetV3.Text + "," + textBox_TargetV4.Text + "," + textBox_TargetV5.Text + "," + textBox_TargetV6.Text;
            if (textBox_TargetV7.Visible) PosOrientStr += "," + textBox_TargetV7.Text;
            if (textBox_TargetV8.Visible) PosOrientStr += "," + textBox_TargetV8.Text;
            if (textBox_TargetV9.Visible) PosOrientStr += "," + textBox_TargetV9.Text;
            try
            {
                // GetPosOrient takes ",," as the start of a second arm's data, so an empty box in
                // the middle would cut the pose short.
                if (PosOrientStr.Contains(",,")) throw new FormatException();
                // Arm targets go through SetArmPosOrient with the raw string; the others are
                // parsed into a TeleRobotPosOrientClass and passed to SetPos.
                if (CurrentTarget.TargetObjectType == object_type.ARM)
                {
                    SetArmPosOrient(CurrentTarget, PosOrientStr);
                }
                else
                {
                    SetPos(new TeleRobotPosOrientClass(PosOrientStr));
                }
            }
            catch (FormatException)
            {
                // Only FormatException is caught. For example, an empty V3 gives "1,2,,4,5,6", the
                // message shows that string, and the return skips clearing IfToInitTargetV and the
                // interaction report.
                DisplayMsg("目标位姿必须是数字：" + PosOrientStr);
                return;
            }
            CurrentTarget.IfToInitTargetV = false;
            ProcessInteraction(sender, e, "Clicked with " + PosOrientStr);
        }

        /// <summary>
        /// Moves the current (non-arm) target to the given pose.
        /// </summary>
        private void SetPos(TeleRobotPosOrientClass PosOrient)
        {
            // The pose is copied into the current target's data, and both the target's
            // IfDataUpdated and the form's IfDataNotUpdated are raised. Nothing else is checked or
            // recomputed here.
            CommonFun.CopyPosOrient(CurrentTarget.TargetData.Data, PosOrient);
            CurrentTarget.IfDataUpdated = true;
            IfDataNotUpdated = true;
        }

        /// <summary>
        /// The current pose as a list row (as ListPointsWithFilter shows points), and for arms the
        /// full point (joints, end effector, pose) that CommonFun.GetPosOrient reads back.
        /// </summary>
        private void GetPointText(ref string PointText, ref string PointText6D)
        {
            // Data is the target's live pose object, read here without being changed. PointText
            // follows the same per-type layout as comboBox_PreDefinedPoints_SelectedIndexChanged,
            // including the radioButton_Angle test for arms.
            TeleRobotPosOrientClass Data = CurrentTarget.TargetData.Data;
            PointText = Data.GetPosOrientStr6();
            if (CurrentTarget.TargetObjectType == object_type.CAMERA)
            {
                PointText = Data.GetPosOrientStr7();
            }
            if (CurrentTarget.TargetObjectType == object_type.ARM)
            {
                PointText = radioButton_Angle.Checked ? Data.GetPosOrientStr9() : PointText + "," + Data.Arm.TH_Pitch.ToString() + "," + Data.Arm.TH_Yaw.ToString();
                // For arms the full point joins, with commas, the data's Str9 string, the end
                // effector's Str6 string and the pose's Str6 string, in that order. For other
                // types it equals PointText.
                PointText6D = Data.GetPosOrientStr9() + "," + new TeleRobotPosOrientClass(Data.EndEffector).GetPosOrientStr6() + "," + Data.GetPosOrientStr6();
            }
            else
            {
                PointText6D = PointText;
            }
        }

        #endregion
    }
}
