/*
 * Links the form to external simulators over UDP, in both directions. SendData turns a moving
 * target's arm, camera, object or HTY data into bytes and sends them to the primary and/or
 * secondary simulator addresses. NetReceiving is a static polling loop on the shared sFenreNo
 * form: it parses incoming state packets into the ArmState, CameraState, ObjectState and Collision
 * fields and calls the matching update routine. RefreshObjectState runs on the UI thread and
 * writes those received states into the text boxes, may seed the current target's data from them,
 * and colours mismatches through ShowConsistency. StructToBytes and ByteToStruct convert between
 * structs and their marshalled byte layout.
 */
using AxWMPLib;
using System;
using System.Runtime.InteropServices;
using System.Linq;
using System.Drawing;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace FenreNo
{
    public partial class FenreNo : Form
    {
        #region // Refresh TargetObjectState function
        /// <summary>
        /// Shows the most recently received object, arm and camera states in the form's text boxes,
        /// then clears their IDs so the same state is not shown again on the next call. All values
        /// are formatted with "0.#", so 12.345 shows as "12.3" and 5.0 as "5".
        /// </summary>
        public void RefreshObjectState() 
        { 
            // Text boxes may only be touched on the UI thread, so a call from the receiving thread
            // is re-dispatched through Invoke and this pass returns.
            if (InvokeRequired) 
            { 
                Invoke(new RefreshObjectStateDel(RefreshObjectState)); 
                return; 
            } 
            // An ObjectID of -1 means no new object state has arrived since the last refresh,
            // because the end of this method resets it to -1.
            if (ObjectState.ObjectID != -1) 
            { 
                // Reverse lookup from ID to name: the ID's position among the dictionary values is
                // used as an index into the keys, which relies on Keys and Values listing entries
                // in the same order. A result of -1 means the ID is not registered and nothing is
                // shown.
                int CrrIndex = Objects.NameIDs.Values.ToList().IndexOf(ObjectState.ObjectID); 
                if (CrrIndex >= 0) 
                { 
                    string CrrName = Objects.NameIDs.Keys.ToList()[CrrIndex]; 
                    // Each of the three object selectors is checked on its own, so if the same
                    // name is chosen in more than one combo box, every matching row is filled.
                    if (CrrName == comboBox_Obj1.Text) 
                    { 
                        textBox_Obj1_X.Text = ObjectState.PosOrient6.Pos_X.ToString("0.#"); 
                        textBox_Obj1_Y.Text = ObjectState.PosOrient6.Pos_Y.ToString("0.#"); 
                        textBox_Obj1_Z.Text = ObjectState.PosOrient6.Pos_Z.ToString("0.#"); 
                        textBox_Obj1_Rz.Text = ObjectState.PosOrient6.Orient_Rz.ToString("0.#"); 
                        textBox_Obj1_Ry.Text = ObjectState.PosOrient6.Orient_Ry.ToString("0.#"); 
                        textBox_Obj1_Rx.Text = ObjectState.PosOrient6.Orient_Rx.ToString("0.#"); 
                    }
                    if (CrrName == comboBox_Obj2.Text) 
                    { 
                        textBox_Obj2_X.Text = ObjectState.PosOrient6.Pos_X.ToString("0.#"); 
                        textBox_Obj2_Y.Text = ObjectState.PosOrient6.Pos_Y.ToString("0.#"); 
                        textBox_Obj2_Z.Text = ObjectState.PosOrient6.Pos_Z.ToString("0.#"); 
                        textBox_Obj2_Rz.Text = ObjectState.PosOrient6.Orient_Rz.ToString("0.#"); 
                        textBox_Obj2_Ry.Text = ObjectState.PosOrient6.Orient_Ry.ToString("0.#"); 
                        textBox_Obj2_Rx.Text = ObjectState.PosOrient6.Orient_Rx.ToString("0.#"); 
                    }
                    if (CrrName == comboBox_Obj3.Text) 
                    { 
                        textBox_Obj3_X.Text = ObjectState.PosOrient6.Pos_X.ToString("0.#"); 
                        textBox_Obj3_Y.Text = ObjectState.PosOrient6.Pos_Y.ToString("0.#"); 
                        textBox_Obj3_Z.Text = ObjectState.PosOrient6.Pos_Z.ToString("0.#"); 
                        textBox_Obj3_Rz.Text = ObjectState.PosOrient6.Orient_Rz.ToString("0.#"); 
                        textBox_Obj3_Ry.Text = ObjectState.PosOrient6.Orient_Ry.ToString("0.#"); 
                        textBox_Obj3_Rx.Text = ObjectState.PosOrient6.Orient_Rx.ToString("0.#"); 
                    }
                } 
            }
            // Arm ID 1 fills the big-arm row and ID 2 fills the small-arm row. Any other ID,
            // including the reset value -1, leaves both rows unchanged.
            if (ArmState.ArmID == 1) 
            { 
                textBox_BigArm_J1.Text = ArmState.Angle_1.ToString("0.#"); 
                textBox_BigArm_J2.Text = ArmState.Angle_2.ToString("0.#"); 
                textBox_BigArm_J3.Text = ArmState.Angle_3.ToString("0.#"); 
                textBox_BigArm_J4.Text = ArmState.Angle_4.ToString("0.#"); 
                textBox_BigArm_J5.Text = ArmState.Angle_5.ToString("0.#"); 
                textBox_BigArm_J6.Text = ArmState.Angle_6.ToString("0.#"); 
                textBox_BigArm_J7.Text = ArmState.Angle_7.ToString("0.#"); 
                textBox_BigArm_X.Text = ArmState.EndEffector.Pos_X.ToString("0.#"); 
                textBox_BigArm_Y.Text = ArmState.EndEffector.Pos_Y.ToString("0.#"); 
                textBox_BigArm_Z.Text = ArmState.EndEffector.Pos_Z.ToString("0.#"); 
                textBox_BigArm_Rz.Text = ArmState.EndEffector.Orient_Rz.ToString("0.#"); 
                textBox_BigArm_Ry.Text = ArmState.EndEffector.Orient_Ry.ToString("0.#"); 
                textBox_BigArm_Rx.Text = ArmState.EndEffector.Orient_Rx.ToString("0.#"); 
            }
            if (ArmState.ArmID == 2) 
            { 
                textBox_SmallArm_J1.Text = ArmState.Angle_1.ToString("0.#"); 
                textBox_SmallArm_J2.Text = ArmState.Angle_2.ToString("0.#"); 
                textBox_SmallArm_J3.Text = ArmState.Angle_3.ToString("0.#"); 
                textBox_SmallArm_J4.Text = ArmState.Angle_4.ToString("0.#"); 
                textBox_SmallArm_J5.Text = ArmState.Angle_5.ToString("0.#"); 
                textBox_SmallArm_J6.Text = ArmState.Angle_6.ToString("0.#"); 
                textBox_SmallArm_J7.Text = ArmState.Angle_7.ToString("0.#"); 
                textBox_SmallArm_X.Text = ArmState.EndEffector.Pos_X.ToString("0.#"); 
                textBox_SmallArm_Y.Text = ArmState.EndEffector.Pos_Y.ToString("0.#"); 
                textBox_SmallArm_Z.Text = ArmState.EndEffector.Pos_Z.ToString("0.#"); 
                textBox_SmallArm_Rz.Text = ArmState.EndEffector.Orient_Rz.ToString("0.#"); 
                textBox_SmallArm_Ry.Text = ArmState.EndEffector.Orient_Ry.ToString("0.#"); 
                textBox_SmallArm_Rx.Text = ArmState.EndEffector.Orient_Rx.ToString("0.#"); 
            }
            // The live V boxes show the camera only when the current target is a camera and the
            // received state belongs to that same camera.
            if (CurrentTarget != null && (CurrentTarget.TargetObjectType == object_type.CAMERA && CurrentTarget.TargetData.ObjectID == CameraState.CameraID)) 
            {
                textBox_V1.Text = CameraState.PosOrient6.Pos_X.ToString("0.#"); 
                textBox_V2.Text = CameraState.PosOrient6.Pos_Y.ToString("0.#"); 
                textBox_V3.Text = CameraState.PosOrient6.Pos_Z.ToString("0.#"); 
                textBox_V4.Text = CameraState.PosOrient6.Orient_Rz.ToString("0.#"); 
                textBox_V5.Text = CameraState.PosOrient6.Orient_Ry.ToString("0.#"); 
                textBox_V6.Text = CameraState.PosOrient6.Orient_Rx.ToString("0.#"); 
                // The field of view comes from the form's camera list entry for the target, not
                // from the received CameraState, while the IfToInitTargetV branch below copies
                // CameraState.FieldOfView into the target data.
                textBox_V7.Text = Cameras.CameraList[CurrentTarget.TargetObjectIndex].Camera.FieldOfView.ToString("0.#"); 
                // IfToInitTargetV is a one-shot flag. The first refresh after it is set copies the
                // live state into the target data and mirrors V1..V7 into the TargetV boxes, then
                // clears the flag so later refreshes only update the live values.
                if (CurrentTarget.IfToInitTargetV) 
                { 
                    CommonFun.CopyPosOrient(CurrentTarget.TargetData.Data, CameraState.PosOrient6); 
                    CurrentTarget.TargetData.Data.FieldOfView = CameraState.FieldOfView; 
                    textBox_TargetV1.Text = textBox_V1.Text; 
                    textBox_TargetV2.Text = textBox_V2.Text; 
                    textBox_TargetV3.Text = textBox_V3.Text; 
                    textBox_TargetV4.Text = textBox_V4.Text; 
                    textBox_TargetV5.Text = textBox_V5.Text; 
                    textBox_TargetV6.Text = textBox_V6.Text; 
                    textBox_TargetV7.Text = textBox_V7.Text; 
                    CurrentTarget.IfToInitTargetV = false; 
                } 
            }
            // For an arm target the V box layout depends on the mode. By angle, V1..V9 hold the
            // seven joint angles followed by pitch and yaw. Otherwise, V1..V6 hold a pose and V7,
            // V8 hold pitch and yaw, which leaves V9 as it was.
            if (CurrentTarget != null && (CurrentTarget.TargetObjectType == object_type.ARM && CurrentTarget.TargetData.ObjectID == ArmState.ArmID)) 
            { 
                if (CurrentTarget.IfByAngle) 
                { 
                    textBox_V1.Text = ArmState.Angle_1.ToString("0.#"); 
                    textBox_V2.Text = ArmState.Angle_2.ToString("0.#"); 
                    textBox_V3.Text = ArmState.Angle_3.ToString("0.#"); 
                    textBox_V4.Text = ArmState.Angle_4.ToString("0.#"); 
                    textBox_V5.Text = ArmState.Angle_5.ToString("0.#"); 
                    textBox_V6.Text = ArmState.Angle_6.ToString("0.#"); 
                    textBox_V7.Text = ArmState.Angle_7.ToString("0.#"); 
                    textBox_V8.Text = ArmState.TH_Pitch.ToString("0.#"); 
                    textBox_V9.Text = ArmState.TH_Yaw.ToString("0.#"); 
                } 
                else 
                { 
                    // In pose mode the shown pose is the arm list's operator status or its
                    // end-effector status, depending on IfWithOperator. It is not the received
                    // ArmState.
                    if (CurrentTarget.IfWithOperator) 
                    { 
                        textBox_V1.Text = Arms.ArmList[CurrentTarget.TargetObjectIndex].OperatorStatus.Pos_X.ToString("0.#"); 
                        textBox_V2.Text = Arms.ArmList[CurrentTarget.TargetObjectIndex].OperatorStatus.Pos_Y.ToString("0.#"); 
                        textBox_V3.Text = Arms.ArmList[CurrentTarget.TargetObjectIndex].OperatorStatus.Pos_Z.ToString("0.#"); 
                        textBox_V4.Text = Arms.ArmList[CurrentTarget.TargetObjectIndex].OperatorStatus.Orient_Rz.ToString("0.#"); 
                        textBox_V5.Text = Arms.ArmList[CurrentTarget.TargetObjectIndex].OperatorStatus.Orient_Ry.ToString("0.#"); 
                        textBox_V6.Text = Arms.ArmList[CurrentTarget.TargetObjectIndex].OperatorStatus.Orient_Rx.ToString("0.#"); 
                    } 
                    else 
                    { 
                        textBox_V1.Text = Arms.ArmList[CurrentTarget.TargetObjectIndex].EndEffectorStatus.Pos_X.ToString("0.#"); 
                        textBox_V2.Text = Arms.ArmList[CurrentTarget.TargetObjectIndex].EndEffectorStatus.Pos_Y.ToString("0.#"); 
                        textBox_V3.Text = Arms.ArmList[CurrentTarget.TargetObjectIndex].EndEffectorStatus.Pos_Z.ToString("0.#"); 
                        textBox_V4.Text = Arms.ArmList[CurrentTarget.TargetObjectIndex].EndEffectorStatus.Orient_Rz.ToString("0.#"); 
                        textBox_V5.Text = Arms.ArmList[CurrentTarget.TargetObjectIndex].EndEffectorStatus.Orient_Ry.ToString("0.#"); 
                        textBox_V6.Text = Arms.ArmList[CurrentTarget.TargetObjectIndex].EndEffectorStatus.Orient_Rx.ToString("0.#"); 
                    }
                    textBox_V7.Text = ArmState.TH_Pitch.ToString("0.#"); 
                    textBox_V8.Text = ArmState.TH_Yaw.ToString("0.#"); 
                }
                if (CurrentTarget.IfToInitTargetV) 
                { 
                    // Both the operator pose and the end-effector pose are copied into the target
                    // data whichever display mode is active, so switching modes later starts from
                    // current values. All nine TargetV boxes are then mirrored, including any
                    // stale V9 in pose mode.
                    CommonFun.CopyPosOrient6(CurrentTarget.TargetData.Data, Arms.ArmList[CurrentTarget.TargetObjectIndex].OperatorStatus); 
                    CommonFun.CopyPosOrient(ref CurrentTarget.TargetData.Data.EndEffector, Arms.ArmList[CurrentTarget.TargetObjectIndex].EndEffectorStatus); 
                    textBox_TargetV1.Text = textBox_V1.Text; 
                    textBox_TargetV2.Text = textBox_V2.Text; 
                    textBox_TargetV3.Text = textBox_V3.Text; 
                    textBox_TargetV4.Text = textBox_V4.Text; 
                    textBox_TargetV5.Text = textBox_V5.Text; 
                    textBox_TargetV6.Text = textBox_V6.Text; 
                    textBox_TargetV7.Text = textBox_V7.Text; 
                    textBox_TargetV8.Text = textBox_V8.Text; 
                    textBox_TargetV9.Text = textBox_V9.Text; 
                    CurrentTarget.IfToInitTargetV = false; 
                } 
            }
            // OTHER and HTY targets share the six-value pose display, matched by the received
            // ObjectState's ID.
            if (CurrentTarget != null && ((CurrentTarget.TargetObjectType == object_type.OTHER || CurrentTarget.TargetObjectType == object_type.HTY) && CurrentTarget.TargetData.ObjectID == ObjectState.ObjectID)) 
            { 
                textBox_V1.Text = ObjectState.PosOrient6.Pos_X.ToString("0.#"); 
                textBox_V2.Text = ObjectState.PosOrient6.Pos_Y.ToString("0.#"); 
                textBox_V3.Text = ObjectState.PosOrient6.Pos_Z.ToString("0.#"); 
                textBox_V4.Text = ObjectState.PosOrient6.Orient_Rz.ToString("0.#"); 
                textBox_V5.Text = ObjectState.PosOrient6.Orient_Ry.ToString("0.#"); 
                textBox_V6.Text = ObjectState.PosOrient6.Orient_Rx.ToString("0.#"); 
                if (CurrentTarget.IfToInitTargetV) { CommonFun.CopyPosOrient(CurrentTarget.TargetData.Data, ObjectState.PosOrient6); textBox_TargetV1.Text = textBox_V1.Text; textBox_TargetV2.Text = textBox_V2.Text; textBox_TargetV3.Text = textBox_V3.Text; textBox_TargetV4.Text = textBox_V4.Text; textBox_TargetV5.Text = textBox_V5.Text; textBox_TargetV6.Text = textBox_V6.Text; CurrentTarget.IfToInitTargetV = false; } 
            }
            // The comparison colouring runs only while the target is moving, running a path or
            // being adjusted, and before the IDs it compares against are reset.
            if (CurrentTarget != null) { if (CurrentTarget.IfMoving || CurrentTarget.IfPathRunning || CurrentTarget.IfPosAdjust) { ShowConsistency(); } }
            // Resetting all three IDs to -1 marks the states as consumed. A later call with no new
            // packet skips every ID-matched block above.
            ObjectState.ObjectID = -1; 
            ArmState.ArmID = -1; 
            CameraState.CameraID = -1;
        }

        /// <summary>
        /// Colours each live V box red when it differs from the target value by more than 0.01, and
        /// black otherwise. For example, a target of 10.00 against a reading of 10.02 gives a
        /// difference of 0.02, so the box turns red. It reads CurrentTarget without a null check,
        /// so callers must ensure a target is set; RefreshObjectState does so.
        /// </summary>
        public void ShowConsistency()
        { 
            if (InvokeRequired) { Invoke(new ShowConsistencyDel(ShowConsistency)); return; }
            // The ARM branch compares against the same V box layout that RefreshObjectState uses:
            // nine angle values in angle mode, or six end-effector values plus pitch and yaw in V7
            // and V8 in pose mode.
            if (CurrentTarget.TargetObjectType == object_type.ARM && CurrentTarget.TargetData.ObjectID == ArmState.ArmID) 
            { if (CurrentTarget.IfByAngle) 
                { if (Math.Abs(CurrentTarget.TargetData.Data.Arm.Angle_1 - ArmState.Angle_1) > 0.01) textBox_V1.ForeColor = System.Drawing.Color.Red; else textBox_V1.ForeColor = System.Drawing.Color.Black; 
                    if (Math.Abs(CurrentTarget.TargetData.Data.Arm.Angle_2 - ArmState.Angle_2) > 0.01) textBox_V2.ForeColor = System.Drawing.Color.Red; else textBox_V2.ForeColor = System.Drawing.Color.Black; 
                    if (Math.Abs(CurrentTarget.TargetData.Data.Arm.Angle_3 - ArmState.Angle_3) > 0.01) textBox_V3.ForeColor = System.Drawing.Color.Red; else textBox_V3.ForeColor = System.Drawing.Color.Black; 
                    if (Math.Abs(CurrentTarget.TargetData.Data.Arm.Angle_4 - ArmState.Angle_4) > 0.01) textBox_V4.ForeColor = System.Drawing.Color.Red; else textBox_V4.ForeColor = System.Drawing.Color.Black; 
                    if (Math.Abs(CurrentTarget.TargetData.Data.Arm.Angle_5 - ArmState.Angle_5) > 0.01) textBox_V5.ForeColor = System.Drawing.Color.Red; else textBox_V5.ForeColor = System.Drawing.Color.Black; 
                    if (Math.Abs(CurrentTarget.TargetData.Data.Arm.Angle_6 - ArmState.Angle_6) > 0.01) textBox_V6.ForeColor = System.Drawing.Color.Red; else textBox_V6.ForeColor = System.Drawing.Color.Black; 
                    if (Math.Abs(CurrentTarget.TargetData.Data.Arm.Angle_7 - ArmState.Angle_7) > 0.01) textBox_V7.ForeColor = System.Drawing.Color.Red; else textBox_V7.ForeColor = System.Drawing.Color.Black; 
                    if (Math.Abs(CurrentTarget.TargetData.Data.Arm.TH_Pitch - ArmState.TH_Pitch) > 0.01) textBox_V8.ForeColor = System.Drawing.Color.Red; else textBox_V8.ForeColor = System.Drawing.Color.Black; 
                    if (Math.Abs(CurrentTarget.TargetData.Data.Arm.TH_Yaw - ArmState.TH_Yaw) > 0.01) textBox_V9.ForeColor = System.Drawing.Color.Red; else textBox_V9.ForeColor = System.Drawing.Color.Black; 
                } 
                else 
                { if (Math.Abs(CurrentTarget.TargetData.Data.EndEffector.Pos_X - ArmState.EndEffector.Pos_X) > 0.01) textBox_V1.ForeColor = System.Drawing.Color.Red; else textBox_V1.ForeColor = System.Drawing.Color.Black; 
                    if (Math.Abs(CurrentTarget.TargetData.Data.EndEffector.Pos_Y - ArmState.EndEffector.Pos_Y) > 0.01) textBox_V2.ForeColor = System.Drawing.Color.Red; else textBox_V2.ForeColor = System.Drawing.Color.Black; 
                    if (Math.Abs(CurrentTarget.TargetData.Data.EndEffector.Pos_Z - ArmState.EndEffector.Pos_Z) > 0.01) textBox_V3.ForeColor = System.Drawing.Color.Red; else textBox_V3.ForeColor = System.Drawing.Color.Black; 
                    if (Math.Abs(CurrentTarget.TargetData.Data.EndEffector.Orient_Rz - ArmState.EndEffector.Orient_Rz) > 0.01) textBox_V4.ForeColor = System.Drawing.Color.Red; else textBox_V4.ForeColor = System.Drawing.Color.Black; 
                    if (Math.Abs(CurrentTarget.TargetData.Data.EndEffector.Orient_Ry - ArmState.EndEffector.Orient_Ry) > 0.01) textBox_V5.ForeColor = System.Drawing.Color.Red; else textBox_V5.ForeColor = System.Drawing.Color.Black; 
                    if (Math.Abs(CurrentTarget.TargetData.Data.EndEffector.Orient_Rx - ArmState.EndEffector.Orient_Rx) > 0.01) textBox_V6.ForeColor = System.Drawing.Color.Red; else textBox_V6.ForeColor = System.Drawing.Color.Black; 
                    if (Math.Abs(CurrentTarget.TargetData.Data.Arm.TH_Pitch - ArmState.TH_Pitch) > 0.01) textBox_V7.ForeColor = System.Drawing.Color.Red; else textBox_V7.ForeColor = System.Drawing.Color.Black; 
                    if (Math.Abs(CurrentTarget.TargetData.Data.Arm.TH_Yaw - ArmState.TH_Yaw) > 0.01) textBox_V8.ForeColor = System.Drawing.Color.Red; else textBox_V8.ForeColor = System.Drawing.Color.Black; 
                } 
            }
            // Only OTHER targets are compared here, against ObjectState. HTY targets get values
            // displayed but no colouring.
            if (CurrentTarget.TargetObjectType == object_type.OTHER && CurrentTarget.TargetData.ObjectID == ObjectState.ObjectID) 
            { 
                if (Math.Abs(CurrentTarget.TargetData.Data.Pos_X - ObjectState.PosOrient6.Pos_X) > 0.01) textBox_V1.ForeColor = System.Drawing.Color.Red; else textBox_V1.ForeColor = System.Drawing.Color.Black; if (Math.Abs(CurrentTarget.TargetData.Data.Pos_Y - ObjectState.PosOrient6.Pos_Y) > 0.01) textBox_V2.ForeColor = System.Drawing.Color.Red; else textBox_V2.ForeColor = System.Drawing.Color.Black; if (Math.Abs(CurrentTarget.TargetData.Data.Pos_Z - ObjectState.PosOrient6.Pos_Z) > 0.01) textBox_V3.ForeColor = System.Drawing.Color.Red; else textBox_V3.ForeColor = System.Drawing.Color.Black; if (Math.Abs(CurrentTarget.TargetData.Data.Orient_Rz - ObjectState.PosOrient6.Orient_Rz) > 0.01) textBox_V4.ForeColor = System.Drawing.Color.Red; else textBox_V4.ForeColor = System.Drawing.Color.Black; if (Math.Abs(CurrentTarget.TargetData.Data.Orient_Ry - ObjectState.PosOrient6.Orient_Ry) > 0.01) textBox_V5.ForeColor = System.Drawing.Color.Red; else textBox_V5.ForeColor = System.Drawing.Color.Black; if (Math.Abs(CurrentTarget.TargetData.Data.Orient_Rx - ObjectState.PosOrient6.Orient_Rx) > 0.01) textBox_V6.ForeColor = System.Drawing.Color.Red; else textBox_V6.ForeColor = System.Drawing.Color.Black; 
            }
        }
        #endregion
        /// <summary>
        /// Copies a struct's marshalled layout into a new byte array of exactly Marshal.SizeOf
        /// bytes. The struct is staged in unmanaged memory, which is freed before returning.
        /// </summary>
        public static byte[] StructToBytes(object structObj) 
        { 
            int Size = Marshal.SizeOf(structObj); 
            byte[] bytes = new byte[Size]; 
            IntPtr structPtr = Marshal.AllocHGlobal(Size); 
            // false means no previous contents at structPtr are released before writing, because
            // the block was just allocated and holds nothing.
            Marshal.StructureToPtr(structObj, structPtr, false); 
            Marshal.Copy(structPtr, bytes, 0, Size); 
            Marshal.FreeHGlobal(structPtr); 
            return bytes; 
        }
        /// <summary>
        /// Rebuilds a struct of the given type from the leading bytes of the buffer. A buffer
        /// shorter than the marshalled size returns null, which NetReceiving treats as a packet to
        /// skip. Any extra trailing bytes are ignored.
        /// </summary>
        private static object ByteToStruct(byte[] bytes, Type type) 
        { 
            int size = Marshal.SizeOf(type); 
            // Example: a 20-byte packet for a 28-byte struct returns null here instead of reading
            // past the array.
            if (size > bytes.Length) { return null; } 
            IntPtr structPtr = Marshal.AllocHGlobal(size); 
            Marshal.Copy(bytes, 0, structPtr, size); 
            object obj = Marshal.PtrToStructure(structPtr, type); 
            Marshal.FreeHGlobal(structPtr); 
            return obj; 
        }
        /// <summary>
        /// Serializes the moving target by its type and sends the bytes over UDP to the simulator
        /// addresses chosen by the mode flags. For the big-arm target it may also start the
        /// round-trip timing and apply an artificial delay.
        /// </summary>
        private void SendData(TeleRobotTarget MovingTarget) 
        { 
            // Control mode needs primary addresses and the other mode needs secondary addresses;
            // without the relevant list nothing is sent.
            if ((IfControlMode && TeleRobotSettings.PrimarySimulatorIPs == null) || (!IfControlMode && TeleRobotSettings.SecondarySimulatorIPs == null)) { return; }
            byte[] SendingBytesVar;
            switch (MovingTarget.TargetObjectType) 
            { 
                // Target types other than the four cases below produce no packet, so the method
                // returns before any timing or sending.
                default: return; 
                case object_type.ARM: 
                    TeleRobotArmClass CrrArm = Arms.ArmList[MovingTarget.TargetObjectIndex]; 
                    // The arm's ID and both ID codes are taken from the arm list entry before
                    // serialization, so the outgoing packet carries the arm's identity whatever
                    // the target data held.
                    MovingTarget.TargetData.Data.Arm.ArmID = CrrArm.Arm.ArmID; 
                    MovingTarget.TargetData.Data.Arm.idcode1 = CrrArm.Arm.idcode1; 
                    MovingTarget.TargetData.Data.Arm.idcode2 = CrrArm.Arm.idcode2; 
                    TeleRobotArm TempArm = MovingTarget.TargetData.Data.Arm; 
                    SendingBytesVar = StructToBytes(MovingTarget.TargetData.Data.Arm); 
                    MovingTarget.TargetData.Data.Arm = TempArm; 
                    break; 
                case object_type.CAMERA: 
                    // Camera packets are built by hand. Two ID code bytes come first, then two
                    // bytes each of object and base ID, then seven 4-byte values (three positions,
                    // three orientations and the field of view), for 2+2+2+28 = 34 header bytes,
                    // followed by the target name as UTF-16. A three-character name therefore
                    // gives 34 + 6 = 40 bytes.
                    byte[] IconName = System.Text.Encoding.Unicode.GetBytes(MovingTarget.TargetObjectName); 
                    byte[] CameraBytes = new byte[IconName.Length + 34]; 
                    CameraBytes[0] = Cameras.CameraList[MovingTarget.TargetObjectIndex].Camera.idcode1; 
                    CameraBytes[1] = Cameras.CameraList[MovingTarget.TargetObjectIndex].Camera.idcode2;
                    // Only the first two bytes of each converted ID are copied, so the IDs occupy
                    // two bytes each in the packet.
                    Array.Copy(BitConverter.GetBytes(MovingTarget.TargetData.ObjectID), 0, CameraBytes, 2, 2);
                    Array.Copy(BitConverter.GetBytes(MovingTarget.TargetData.BaseID), 0, CameraBytes, 4, 2);
                    Array.Copy(BitConverter.GetBytes(MovingTarget.TargetData.Data.Pos_X), 0, CameraBytes, 6, 4);
                    Array.Copy(BitConverter.GetBytes(MovingTarget.TargetData.Data.Pos_Y), 0, CameraBytes, 10, 4);
                    Array.Copy(BitConverter.GetBytes(MovingTarget.TargetData.Data.Pos_Z), 0, CameraBytes, 14, 4);
                    Array.Copy(BitConverter.GetBytes(MovingTarget.TargetData.Data.Orient_Rz), 0, CameraBytes, 18, 4);
                    Array.Copy(BitConverter.GetBytes(MovingTarget.TargetData.Data.Orient_Ry), 0, CameraBytes, 22, 4);
                    Array.Copy(BitConverter.GetBytes(MovingTarget.TargetData.Data.Orient_Rx), 0, CameraBytes, 26, 4);
                    Array.Copy(BitConverter.GetBytes(MovingTarget.TargetData.Data.FieldOfView), 0, CameraBytes, 30, 4);
                    Array.Copy(IconName, 0, CameraBytes, 34, IconName.Length);
                    SendingBytesVar = new byte[CameraBytes.Length];
                    Array.Copy(CameraBytes, SendingBytesVar, CameraBytes.Length); 
                    break; 
                case object_type.OTHER: 
                    TeleRobotObjectClass CrrObject = Objects.ObjectList[MovingTarget.TargetObjectIndex];
                    // The target pose is written into the stored object's PosOrient6 first, so the
                    // serialized struct carries the new pose with the object's other fields
                    // unchanged.
                    CommonFun.CopyPosOrient(ref CrrObject.Object.PosOrient6, MovingTarget.TargetData.Data); 
                    SendingBytesVar = StructToBytes(CrrObject.Object); 
                    break; 
                case object_type.HTY: 
                    TeleRobotHTYClass CrrHTY = HTYs.HTYList[MovingTarget.TargetObjectIndex];
                    CommonFun.CopyPosOrient(ref CrrHTY.HTY.PosOrient6, MovingTarget.TargetData.Data);
                    SendingBytesVar = StructToBytes(CrrHTY.HTY); 
                    break; 
            }
            // Starts a round-trip measurement on the first big-arm send after a reset, when the
            // start equals InitDateTime. The end is cleared so NetReceiving can stamp it when the
            // big arm's state comes back.
            if (MovingTarget == TargetBigArm && IfShowTimeDelay && TimeDelayCalStart == InitDateTime) { TimeDelayCalStart = DateTime.Now; TimeDelayCalEnd = InitDateTime; }
            // TimeDelay is in seconds and is converted to milliseconds, so 0.5 sleeps 500 ms on
            // the calling thread. A DelayTimes of -1 delays every send, and a positive count
            // delays that many sends, decrementing each time; at 0 no further delay is applied.
            if (MovingTarget == TargetBigArm && TimeDelay != 0) { int delaytime = (int)(TimeDelay * 1000); if (DelayTimes > 0 || DelayTimes == -1) { Thread.Sleep(delaytime); } if (DelayTimes != -1 && DelayTimes > 0) { DelayTimes--; } }
            try { 
                // Primary simulators receive the packet in control mode, when sending to them is
                // enabled outside control mode, or for one specifically named target.
                if (IfControlMode || IfSendPrimarySimulatorUnderControlMode || MovingTarget.TargetObjectName == "航天员4") 
                { for (int i = 0; i < TeleRobotSettings.PrimarySimulatorIPs.Length; i++) { UdpSender.Send(SendingBytesVar, SendingBytesVar.Length, new IPEndPoint(IPAddress.Parse(TeleRobotSettings.PrimarySimulatorIPs[i]), TeleRobotSettings.SendingPort)); } }
                // Secondary simulators never receive camera packets. In control mode they get only
                // non-HTY paths or the two named targets; outside control mode they get every
                // other type. An exception from any send ends the remaining sends of this call and
                // is written to the console.
                if (TeleRobotSettings.SecondarySimulatorIPs != null && (MovingTarget.TargetObjectType != object_type.CAMERA)) 
                { if (!IfControlMode || !MovingTarget.MovingPath.IfHTY || MovingTarget.TargetObjectName == "航天员1" || MovingTarget.TargetObjectName == "航天员4") { for (int i = 0; i < TeleRobotSettings.SecondarySimulatorIPs.Length; i++) { UdpSender.Send(SendingBytesVar, SendingBytesVar.Length, new IPEndPoint(IPAddress.Parse(TeleRobotSettings.SecondarySimulatorIPs[i]), TeleRobotSettings.SendingPort)); } } } 
            } 
            catch (Exception ex) { Console.WriteLine(ex.ToString()); } 
        }
        /// <summary>
        /// Polls the shared receiver until IfReceiving is cleared. Each packet is decoded into the
        /// form's state fields and, for a chief participant, forwarded to the partners.
        /// IfReceivingStopped is false while the loop runs and set to true after a normal exit, so
        /// a stopper can wait for it.
        /// </summary>
        private static void NetReceiving()
        {
            // The endpoint starts as any address and port 0, and Receive overwrites it with each
            // packet's sender.
            IPEndPoint RemoteUDP = new IPEndPoint(IPAddress.Any, 0);
            sFenreNo.IfReceivingStopped = false;
            while (sFenreNo.IfReceiving)
            {
                // Receive is called only when data is waiting, so a blocking read does not keep
                // the loop from seeing IfReceiving turn false.
                if (sFenreNo.UdpReceiver.Available > 0)
                {
                    if (sFenreNo.UdpReceiver.Client == null) return;
                    byte[] ReceivedBytes = sFenreNo.UdpReceiver.Receive(ref RemoteUDP);
                    // Only packets at least two bytes long whose first byte is 0x0E are handled.
                    // The second byte selects the struct type, and all other packets are dropped
                    // without forwarding.
                    if (ReceivedBytes.Length >= 2 && ReceivedBytes[0] == 0x0E)
                    {
                        switch (ReceivedBytes[1])
                        {
                            case 0x63:
                                object CollisionObj = ByteToStruct(ReceivedBytes, typeof(TeleRobotCollisionData));
                                // continue skips both the state update and the partner forwarding
                                // below when the packet is too short for the struct.
                                if (CollisionObj == null) { continue; }
                                sFenreNo.Collision.Data = (TeleRobotCollisionData)CollisionObj;
                                // Collision data is always stored, but it is acted on only when
                                // collision detection is enabled in the settings.
                                if (TeleRobotSettings.IfCollisionDetection)
                                {
                                    sFenreNo.ProcessCollision();
                                }
                                break;
                            case 0x61:
                                object CameraStateObj = ByteToStruct(ReceivedBytes, typeof(TeleRobotCameraState));
                                if (CameraStateObj == null) { continue; }
                                sFenreNo.CameraState = (TeleRobotCameraState)CameraStateObj;
                                sFenreNo.UpdateCameraState();
                                break;
                            case 0x65:
                                // Object state packets must be exactly 28 bytes long; any other
                                // length is dropped without forwarding.
                                if (ReceivedBytes.Length != 28) { continue; }
                                object ObjectStateObj = ByteToStruct(ReceivedBytes, typeof(TeleRobotObjectState));
                                if (ObjectStateObj == null) { continue; }
                                sFenreNo.ObjectState = (TeleRobotObjectState)ObjectStateObj;
                                sFenreNo.UpdateObjectState();
                                break;
                            case 0x70:
                                object ArmStateObj = ByteToStruct(ReceivedBytes, typeof(TeleRobotArmState));
                                if (ArmStateObj == null) { continue; }
                                sFenreNo.ArmState = (TeleRobotArmState)ArmStateObj;
                                // Closes the round-trip measurement started in SendData when the
                                // big arm's state arrives while a measurement is open.
                                if (sFenreNo.ArmState.ArmID == sFenreNo.TargetBigArm.TargetData.ObjectID && sFenreNo.IfShowTimeDelay && sFenreNo.TimeDelayCalStart != InitDateTime) { sFenreNo.TimeDelayCalEnd = DateTime.Now; }
                                sFenreNo.UpdateArmState();
                                break;
                            // These codes and unknown codes change no state, but the packet still
                            // falls through to the forwarding below.
                            case 0x62:
                            case 0x64:
                            default:
                                break;
                        }
                        // A chief participant relays every handled packet unchanged to each
                        // partner address on the partner port.
                        if (TeleRobotSettings.IfChiefParticipant && TeleRobotSettings.PartnerIPs != null)
                        {
                            for (int i = 0; i < TeleRobotSettings.PartnerIPs.Length; i++)
                            {
                                sFenreNo.UdpSender.Send(ReceivedBytes, ReceivedBytes.Length, new IPEndPoint(IPAddress.Parse(TeleRobotSettings.PartnerIPs[i]), TeleRobotSettings.PartnerPort));
                            }
                        }
                    }
                }
            }
            // Reached only when the loop ends because IfReceiving was cleared.
            sFenreNo.IfReceivingStopped = true;
        }
    }
}
