/*
 * Event handlers on the main form: they copy poses to the clipboard, switch layout options, run
 * log replay, set joint locks, blink indicators for moving targets, and adjust control ratios.
 * Replay runs on a background thread started with the log file path. Its state lives in the form
 * fields IfReplaying, IfReplaySuspended and ReplayThread, and in the GlobalVariables entry
 * "StopAll", which Start sets to "No" and Stop sets to "Yes". Each lock check box sets one joint
 * flag in Arms.ArmList, broadcasts a SetVariable message, and then calls RefreshButtonsForLock.
 * Two timers marshal onto the UI thread to blink a control while their target's path runs, and
 * they remove the target from TargetList once it stops.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Timers;
using System.Diagnostics;
using FenreNo;
namespace FenreNo
{
    public partial class FenreNo : Form
    {
        /// <summary>
        /// Puts the big arm's six pose fields on the clipboard as one comma-separated line in the
        /// order X,Y,Z,Rz,Ry,Rx, for example "10,20,30,0,0,90". The text boxes are copied as typed,
        /// with no parsing. The string always holds five commas, so it is never empty, which
        /// Clipboard.SetText would reject.
        /// </summary>
        private void label_BigArmEnd_Click(Object sender, System.EventArgs e)
        {
            string str = textBox_BigArm_X.Text + "," 
                + textBox_BigArm_Y.Text + "," 
                + textBox_BigArm_Z.Text + "," 
                + textBox_BigArm_Rz.Text + "," 
                + textBox_BigArm_Ry.Text + "," 
                + textBox_BigArm_Rx.Text ;
            Clipboard.SetText(str);
        }
        /// <summary>
        /// Same format and field order as the big-arm handler, but it reads the small arm's text
        /// boxes.
        /// </summary>
        private void label_SmallArmEnd_Click(Object sender, System.EventArgs e)
        {
            string str = textBox_SmallArm_X.Text + ","
                + textBox_SmallArm_Y.Text + ","
                + textBox_SmallArm_Z.Text + ","
                + textBox_SmallArm_Rz.Text + ","
                + textBox_SmallArm_Ry.Text + ","
                + textBox_SmallArm_Rx.Text;
            Clipboard.SetText(str);
        }
        /// <summary>
        /// Copies the Obj1 pose fields in the same X,Y,Z,Rz,Ry,Rx order, even though the handler is
        /// attached through the X box's name.
        /// </summary>
        private void textBox_Obj1_X_Click(Object sender, System.EventArgs e)
        {
            string str = textBox_Obj1_X.Text + ","
                + textBox_Obj1_Y.Text + ","
                + textBox_Obj1_Z.Text + ","
                + textBox_Obj1_Rz.Text + ","
                + textBox_Obj1_Ry.Text + ","
                + textBox_Obj1_Rx.Text;
            Clipboard.SetText(str);
        }
        private void textBox_Closeness_Click(Object sender, System.EventArgs e)
        {
            // Compares the big-arm target's destination pose against its current target data with
            // CalDistance6 and shows the result only on click; nothing here refreshes it
            // afterwards.
            double value = TargetBigArm.DestPosOrient.CalDistance6(TargetBigArm.TargetData.Data);
            // The "0.#" format keeps at most one decimal and drops a trailing zero, so 12.345
            // shows as "12.3" and 12.0 shows as "12".
            textBox_Closeness.Text = value.ToString("0.#");
        }
        private void button_SetPosHTY5_Click(Object sender, System.EventArgs e)
        {
            SetPosHTY5();
        }
        /// <summary>
        /// Shared by the button and by a click on label V1, so both give the same result.
        /// </summary>
        private void SetPosHTY5()
        {
            // The six pose values flow from HTY1's target data into HTY5's; the argument order
            // here is destination first, source second.
            CommonFun.CopyPosOrient6(TargetHTY5.TargetData.Data, TargetHTY1.TargetData.Data);
            // Both flags are raised after the copy, so whatever checks them sees the new HTY5 data
            // rather than a half-written pose.
            TargetHTY5.IfDataUpdated = true;
            IfDataNotUpdated = true;
        }
        private void button_SetParticipant_Click(Object sender, System.EventArgs e)
        {
            // Each of the two participant toggles (this button and the ObjectType double-click)
            // flips the setting and then rebuilds the layout. Without AdjustLayoutAndSize the flag
            // would change but the visible panels would not.
            TeleRobotSettings.IfParticipant = !TeleRobotSettings.IfParticipant;
            AdjustLayoutAndSize();
        }
        private void button_ShowParam_Click(Object sender, System.EventArgs e)
        {
            TeleRobotSettings.IfShowParam = !TeleRobotSettings.IfShowParam;
            AdjustLayoutAndSize();
        }
        private void button_CreateStandardView_Click(Object sender, System.EventArgs e)
        {
            CreateStandardView();
        }
        private void label_V1_Click(Object sender, System.EventArgs e)
        {
            SetPosHTY5();
        }
        private void label_V2_Click(Object sender, System.EventArgs e)
        {
            CreateStandardView(false);
        }
        private void label_V3_Click(Object sender, System.EventArgs e)
        {
            CreateStandardViewHTY1(false);
        }
        private void label_ObjectType_DoubleClick(Object sender, System.EventArgs e)
        {
            TeleRobotSettings.IfParticipant = !TeleRobotSettings.IfParticipant;
            AdjustLayoutAndSize();
        }
        private void label_ObjectName_DoubleClick(Object sender, System.EventArgs e)
        {
            TeleRobotSettings.IfShowParam = !TeleRobotSettings.IfShowParam;
            AdjustLayoutAndSize();
        }
        private void label_V3_DoubleClick(Object sender, System.EventArgs e)
        {
            TeleRobotSettings.IfShowArmLock = !TeleRobotSettings.IfShowArmLock;
            AdjustLayoutAndSize();
        }
        private void label_JointAngle_DoubleClick(Object sender, System.EventArgs e)
        {
            TeleRobotSettings.IfShowArmLock = !TeleRobotSettings.IfShowArmLock;
            AdjustLayoutAndSize();
        }
        /// <summary>
        /// Shows or hides the preset-point tools, in the path group just above the trajectory
        /// buttons (panel1), so those and the path's acceleration tool shown with them stay free.
        /// </summary>
        private void label3_DoubleClick(Object sender, System.EventArgs e)
        {
            groupBox_PathTool.Visible = !groupBox_PathTool.Visible;
            // The acceleration button's visibility follows the group's new state, so the two
            // appear and disappear together.
            button_CalAcceleration.Visible = groupBox_PathTool.Visible;
            // X centres the tool group inside groupBox_Path: with Path at Left 10 and Width 300
            // and a tool width of 200, X is 10 + 50 = 60. Y converts panel1's top-left from screen
            // into form client coordinates and subtracts the tool's height, so the group's bottom
            // edge rests on panel1's top. The position is recomputed on every toggle, including
            // when hiding.
            groupBox_PathTool.Location = new Point(groupBox_Path.Left + (groupBox_Path.Width - groupBox_PathTool.Width) / 2, PointToClient(panel1.PointToScreen(Point.Empty)).Y - groupBox_PathTool.Height);
            // Raises the group above sibling controls it may overlap at its computed position.
            groupBox_PathTool.BringToFront();
        }
        #region 交互回放相关
        /// <summary>
        /// Lets the user pick a .log file, stores its path in textBox_LogFile and enables Start.
        /// Nothing else happens if the dialog is cancelled.
        /// </summary>
        private void button_SelectLogFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "日志文件|*.log";
            dlg.Title = "选择日志文件";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                string filepath = dlg.FileName;
                textBox_LogFile.Text = filepath;
                button_ReplayStart.Enabled = true;
                // Choosing a new log resets all shared variables. The Stop click then resets the
                // replay buttons, track bar and line label, and aborts any replay thread still
                // running.
                GlobalVariables.Clear();
                IfReplayStopped = true;
                button_ReplayStop.PerformClick();
            }            
        }
        /// <summary>
        /// Acts as a toggle while a replay is running: the same button pauses or resumes, then
        /// returns without touching the thread.
        /// </summary>
        private void button_ReplayStart_Click(object sender, EventArgs e)
        {
            if (IfReplaying)
            {
                // The replay loop polls IfReplaySuspended before each line, so the thread is
                // never suspended and Stop can always abort it.
                if (IfReplaySuspended == false)
                {
                    // While paused the button text becomes "继续" (continue), and after resuming it
                    // goes back to "暂停" (pause).
                    button_ReplayStart.Text = "继续";
                    IfReplaySuspended = true;
                }
                else
                {
                    IfReplaySuspended = false;
                    button_ReplayStart.Text = "暂停";
                }
                return;
            }
            // Clears the stop signal before the new thread starts, so a "Yes" left by an earlier
            // Stop does not end the new replay at once.
            GlobalVariables["StopAll"] = "No";
            IfReplaySuspended = false;
            button_ReplayStart.Text = "暂停";
            button_ReplayStop.Enabled = true;
            // The progress bar restarts from 0 and is enabled for the new run; Stop disables it
            // again.
            trackBar_ReplayStatus.Value = 0;
            trackBar_ReplayStatus.Enabled = true;
            // An earlier replay thread is aborted only while it is neither Unstarted nor Stopped.
            // For a thread that has finished, the bitwise test finds the Stopped flag set and
            // skips the Abort call.
            if (ReplayThread != null)
            {
                // IfReplaying is false while the old thread is replaced and becomes true again
                // just before the new thread starts.
                IfReplaying = false;
                if ((ReplayThread.ThreadState & (System.Threading.ThreadState.Unstarted | System.Threading.ThreadState.Stopped)) == 0)
                {
                    ReplayThread.Abort();
                }
            }
            // The thread runs ReplayInteraction with the log path taken from textBox_LogFile as
            // its argument. An empty path is passed on unchanged.
            ReplayThread = new Thread(new ParameterizedThreadStart(ReplayInteraction));
            // As a background thread, it does not keep the process alive when the form closes.
            ReplayThread.IsBackground = true;
            IfReplaying = true;
            ReplayThread.Start(textBox_LogFile.Text);
        }
        /// <summary>
        /// Resets every replay flag, restores the "开始" (start) text, clears the track bar and the
        /// line label, and disables Stop and the track bar until the next Start.
        /// </summary>
        private void button_ReplayStop_Click(object sender, EventArgs e)
        {
            // "StopAll" is set to "Yes" before the thread is aborted, so anything reading
            // GlobalVariables sees the stop request first.
            GlobalVariables["StopAll"] = "Yes";
            IfReplaying = false;
            IfReplaySuspended = false;
            button_ReplayStart.Text = "开始";
            trackBar_ReplayStatus.Value = 0;
            label_LineNum.Text = "";
            button_ReplayStop.Enabled = false;
            trackBar_ReplayStatus.Enabled = false;
            // Same state test as in Start: the thread is aborted only when it exists and is
            // neither unstarted nor finished.
            if (ReplayThread != null && (ReplayThread.ThreadState & (System.Threading.ThreadState.Unstarted | System.Threading.ThreadState.Stopped)) == 0)
            {
                ReplayThread.Abort();
            }
        }
        /// <summary>
        /// Runs after the interval box passes validation. It checks that the replay interval, in
        /// seconds, is longer than the movement timer's interval, in milliseconds.
        /// </summary>
        private void textBox_ReplayTimeInterval_Validated(object sender, EventArgs e)
        {
            // 建议时间间隔
            float replayInterval;
            // A value that does not parse is rejected, and so is one equal to the timer interval,
            // since the test uses <=. With Interval 100, entering 0.1 gives 100 <= 100 and is
            // replaced.
            if (!float.TryParse(textBox_ReplayTimeInterval.Text, out replayInterval) || replayInterval * 1000 <= timer_PerformMovement.Interval)
            {
                DisplayMsg("时间间隔不能小于" 
                    + ((float)timer_PerformMovement.Interval/1000).ToString("0.###")
                    + "秒，已改为建议值。");
                // The suggested value is the timer interval plus 100 ms, in seconds: with Interval
                // 100, (100 + 100) / 1000 shows as "0.2".
                textBox_ReplayTimeInterval.Text = (((float)timer_PerformMovement.Interval + 100)/1000).ToString("0.###");
            }
        }
        #endregion
        #region 锁定相关
        /// <summary>
        /// Locks or unlocks joint 1 of the arm at TargetBigArm.TargetObjectIndex; the flag index is
        /// the check box number minus one. The colour shows the state: red for locked, black for
        /// unlocked.
        /// </summary>
        private void checkBox_LockBigArmAngle1_CheckedChanged(object sender, EventArgs e)
        {
            string controlName = ((Control)sender).Name;
            // Takes the control name after its first underscore: "checkBox_LockBigArmAngle1"
            // yields "LockBigArmAngle1", so the broadcast variable is "LockBigArmAngle1Locked".
            string ObjName = controlName.Substring(controlName.IndexOf("_") + 1);
            if (checkBox_LockBigArmAngle1.Checked == true)
            {
                checkBox_LockBigArmAngle1.ForeColor = Color.Red;
                // The local lock flag is set before and apart from the broadcast, so it changes
                // even when no message goes out.
                Arms.ArmList[TargetBigArm.TargetObjectIndex].IfLocked[0] = true;
                // No message is sent when the variable it sets, ObjName + "Locked", already reads
                // "Yes". Unlocking sends only when it reads "Yes".
                if (GlobalVariables.ContainsKey(ObjName + "Locked") == false || GlobalVariables[ObjName + "Locked"] != "Yes")
                {
                    SendMessage("[FOR_ALL][]SetVariable#" + ObjName + "Locked:Yes");
                }
            }
            else
            {
                checkBox_LockBigArmAngle1.ForeColor = Color.Black;
                Arms.ArmList[TargetBigArm.TargetObjectIndex].IfLocked[0] = false;
                if (GlobalVariables.ContainsKey(ObjName + "Locked") == true && GlobalVariables[ObjName + "Locked"] == "Yes")
                {
                    SendMessage("[FOR_ALL][]SetVariable#" + ObjName + "Locked:No");
                }
            }
            // Called after both branches, so the buttons reflect the new lock state whichever way
            // the box changed.
            RefreshButtonsForLock();
        }
        /// <summary>
        /// Joint 2 of the big arm, using IfLocked[1] and the variable "LockBigArmAngle2Locked".
        /// Otherwise it works like the joint 1 handler.
        /// </summary>
        private void checkBox_LockBigArmAngle2_CheckedChanged(object sender, EventArgs e)
        {
            string controlName = ((Control)sender).Name;
            string ObjName = controlName.Substring(controlName.IndexOf("_") + 1);
            if (checkBox_LockBigArmAngle2.Checked == true)
            {
                checkBox_LockBigArmAngle2.ForeColor = Color.Red;
                Arms.ArmList[TargetBigArm.TargetObjectIndex].IfLocked[1] = true;
                if (GlobalVariables.ContainsKey(ObjName + "Locked") == false || GlobalVariables[ObjName + "Locked"] != "Yes")
                {
                    SendMessage("[FOR_ALL][]SetVariable#" + ObjName + "Locked:Yes");
                }
            }
            else
            {
                checkBox_LockBigArmAngle2.ForeColor = Color.Black;
                Arms.ArmList[TargetBigArm.TargetObjectIndex].IfLocked[1] = false;
                if (GlobalVariables.ContainsKey(ObjName + "Locked") == true && GlobalVariables[ObjName + "Locked"] == "Yes")
                {
                    SendMessage("[FOR_ALL][]SetVariable#" + ObjName + "Locked:No");
                }
            }
            RefreshButtonsForLock();
        }
        /// <summary>
        /// Joint 3 of the big arm: IfLocked[2] and "LockBigArmAngle3Locked".
        /// </summary>
        private void checkBox_LockBigArmAngle3_CheckedChanged(object sender, EventArgs e)
        {
            string controlName = ((Control)sender).Name;
            string ObjName = controlName.Substring(controlName.IndexOf("_") + 1);
            if (checkBox_LockBigArmAngle3.Checked == true)
            {
                checkBox_LockBigArmAngle3.ForeColor = Color.Red;
                Arms.ArmList[TargetBigArm.TargetObjectIndex].IfLocked[2] = true;
                if (GlobalVariables.ContainsKey(ObjName + "Locked") == false || GlobalVariables[ObjName + "Locked"] != "Yes")
                {
                    SendMessage("[FOR_ALL][]SetVariable#" + ObjName + "Locked:Yes");
                }
            }
            else
            {
                checkBox_LockBigArmAngle3.ForeColor = Color.Black;
                Arms.ArmList[TargetBigArm.TargetObjectIndex].IfLocked[2] = false;
                if (GlobalVariables.ContainsKey(ObjName + "Locked") == true && GlobalVariables[ObjName + "Locked"] == "Yes")
                {
                    SendMessage("[FOR_ALL][]SetVariable#" + ObjName + "Locked:No");
                }
            }
            RefreshButtonsForLock();
        }
        /// <summary>
        /// Joint 4 of the big arm: IfLocked[3] and "LockBigArmAngle4Locked".
        /// </summary>
        private void checkBox_LockBigArmAngle4_CheckedChanged(object sender, EventArgs e)
        {
            string controlName = ((Control)sender).Name;
            string ObjName = controlName.Substring(controlName.IndexOf("_") + 1);
            if (checkBox_LockBigArmAngle4.Checked == true)
            {
                checkBox_LockBigArmAngle4.ForeColor = Color.Red;
                Arms.ArmList[TargetBigArm.TargetObjectIndex].IfLocked[3] = true;
                if (GlobalVariables.ContainsKey(ObjName + "Locked") == false || GlobalVariables[ObjName + "Locked"] != "Yes")
                {
                    SendMessage("[FOR_ALL][]SetVariable#" + ObjName + "Locked:Yes");
                }
            }
            else
            {
                checkBox_LockBigArmAngle4.ForeColor = Color.Black;
                Arms.ArmList[TargetBigArm.TargetObjectIndex].IfLocked[3] = false;
                if (GlobalVariables.ContainsKey(ObjName + "Locked") == true && GlobalVariables[ObjName + "Locked"] == "Yes")
                {
                    SendMessage("[FOR_ALL][]SetVariable#" + ObjName + "Locked:No");
                }
            }
            RefreshButtonsForLock();
        }
        /// <summary>
        /// Joint 5 of the big arm: IfLocked[4] and "LockBigArmAngle5Locked".
        /// </summary>
        private void checkBox_LockBigArmAngle5_CheckedChanged(object sender, EventArgs e)
        {
            string controlName = ((Control)sender).Name;
            string ObjName = controlName.Substring(controlName.IndexOf("_") + 1);
            if (checkBox_LockBigArmAngle5.Checked == true)
            {
                checkBox_LockBigArmAngle5.ForeColor = Color.Red;
                Arms.ArmList[TargetBigArm.TargetObjectIndex].IfLocked[4] = true;
                if (GlobalVariables.ContainsKey(ObjName + "Locked") == false || GlobalVariables[ObjName + "Locked"] != "Yes")
                {
                    SendMessage("[FOR_ALL][]SetVariable#" + ObjName + "Locked:Yes");
                }
            }
            else
            {
                checkBox_LockBigArmAngle5.ForeColor = Color.Black;
                Arms.ArmList[TargetBigArm.TargetObjectIndex].IfLocked[4] = false;
                if (GlobalVariables.ContainsKey(ObjName + "Locked") == true && GlobalVariables[ObjName + "Locked"] == "Yes")
                {
                    SendMessage("[FOR_ALL][]SetVariable#" + ObjName + "Locked:No");
                }
            }
            RefreshButtonsForLock();
        }
        /// <summary>
        /// Joint 6 of the big arm: IfLocked[5] and "LockBigArmAngle6Locked".
        /// </summary>
        private void checkBox_LockBigArmAngle6_CheckedChanged(object sender, EventArgs e)
        {
            string controlName = ((Control)sender).Name;
            string ObjName = controlName.Substring(controlName.IndexOf("_") + 1);
            if (checkBox_LockBigArmAngle6.Checked == true)
            {
                checkBox_LockBigArmAngle6.ForeColor = Color.Red;
                Arms.ArmList[TargetBigArm.TargetObjectIndex].IfLocked[5] = true;
                if (GlobalVariables.ContainsKey(ObjName + "Locked") == false || GlobalVariables[ObjName + "Locked"] != "Yes")
                {
                    SendMessage("[FOR_ALL][]SetVariable#" + ObjName + "Locked:Yes");
                }
            }
            else
            {
                checkBox_LockBigArmAngle6.ForeColor = Color.Black;
                Arms.ArmList[TargetBigArm.TargetObjectIndex].IfLocked[5] = false;
                if (GlobalVariables.ContainsKey(ObjName + "Locked") == true && GlobalVariables[ObjName + "Locked"] == "Yes")
                {
                    SendMessage("[FOR_ALL][]SetVariable#" + ObjName + "Locked:No");
                }
            }
            RefreshButtonsForLock();
        }
        /// <summary>
        /// Joint 7 of the big arm: IfLocked[6] and "LockBigArmAngle7Locked". This is the last index
        /// these handlers touch.
        /// </summary>
        private void checkBox_LockBigArmAngle7_CheckedChanged(object sender, EventArgs e)
        {
            string controlName = ((Control)sender).Name;
            string ObjName = controlName.Substring(controlName.IndexOf("_") + 1);
            if (checkBox_LockBigArmAngle7.Checked == true)
            {
                checkBox_LockBigArmAngle7.ForeColor = Color.Red;
                Arms.ArmList[TargetBigArm.TargetObjectIndex].IfLocked[6] = true;
                if (GlobalVariables.ContainsKey(ObjName + "Locked") == false || GlobalVariables[ObjName + "Locked"] != "Yes")
                {
                    SendMessage("[FOR_ALL][]SetVariable#" + ObjName + "Locked:Yes");
                }
            }
            else
            {
                checkBox_LockBigArmAngle7.ForeColor = Color.Black;
                Arms.ArmList[TargetBigArm.TargetObjectIndex].IfLocked[6] = false;
                if (GlobalVariables.ContainsKey(ObjName + "Locked") == true && GlobalVariables[ObjName + "Locked"] == "Yes")
                {
                    SendMessage("[FOR_ALL][]SetVariable#" + ObjName + "Locked:No");
                }
            }
            RefreshButtonsForLock();
        }

        /// <summary>
        /// Small-arm version of the lock handler. It indexes Arms.ArmList with
        /// TargetSmallArm.TargetObjectIndex, so the small arm's joint 1 is IfLocked[0] and the
        /// variable is "LockSmallArmAngle1Locked".
        /// </summary>
        private void checkBox_LockSmallArmAngle1_CheckedChanged(object sender, EventArgs e)
        {
            string controlName = ((Control)sender).Name;
            string ObjName = controlName.Substring(controlName.IndexOf("_") + 1);
            if (checkBox_LockSmallArmAngle1.Checked == true)
            {
                checkBox_LockSmallArmAngle1.ForeColor = Color.Red;
                Arms.ArmList[TargetSmallArm.TargetObjectIndex].IfLocked[0] = true;
                if (GlobalVariables.ContainsKey(ObjName + "Locked") == false || GlobalVariables[ObjName + "Locked"] != "Yes")
                {
                    SendMessage("[FOR_ALL][]SetVariable#" + ObjName + "Locked:Yes");
                }
            }
            else
            {
                checkBox_LockSmallArmAngle1.ForeColor = Color.Black;
                Arms.ArmList[TargetSmallArm.TargetObjectIndex].IfLocked[0] = false;
                if (GlobalVariables.ContainsKey(ObjName + "Locked") == true && GlobalVariables[ObjName + "Locked"] == "Yes")
                {
                    SendMessage("[FOR_ALL][]SetVariable#" + ObjName + "Locked:No");
                }
            }
            RefreshButtonsForLock();
        }
        /// <summary>
        /// Small arm joint 2: IfLocked[1] and "LockSmallArmAngle2Locked".
        /// </summary>
        private void checkBox_LockSmallArmAngle2_CheckedChanged(object sender, EventArgs e)
        {
            string controlName = ((Control)sender).Name;
            string ObjName = controlName.Substring(controlName.IndexOf("_") + 1);
            if (checkBox_LockSmallArmAngle2.Checked == true)
            {
                checkBox_LockSmallArmAngle2.ForeColor = Color.Red;
                Arms.ArmList[TargetSmallArm.TargetObjectIndex].IfLocked[1] = true;
                if (GlobalVariables.ContainsKey(ObjName + "Locked") == false || GlobalVariables[ObjName + "Locked"] != "Yes")
                {
                    SendMessage("[FOR_ALL][]SetVariable#" + ObjName + "Locked:Yes");
                }
            }
            else
            {
                checkBox_LockSmallArmAngle2.ForeColor = Color.Black;
                Arms.ArmList[TargetSmallArm.TargetObjectIndex].IfLocked[1] = false;
                if (GlobalVariables.ContainsKey(ObjName + "Locked") == true && GlobalVariables[ObjName + "Locked"] == "Yes")
                {
                    SendMessage("[FOR_ALL][]SetVariable#" + ObjName + "Locked:No");
                }
            }
            RefreshButtonsForLock();
        }
        /// <summary>
        /// Small arm joint 3: IfLocked[2] and "LockSmallArmAngle3Locked".
        /// </summary>
        private void checkBox_LockSmallArmAngle3_CheckedChanged(object sender, EventArgs e)
        {
            string controlName = ((Control)sender).Name;
            string ObjName = controlName.Substring(controlName.IndexOf("_") + 1);
            if (checkBox_LockSmallArmAngle3.Checked == true)
            {
                checkBox_LockSmallArmAngle3.ForeColor = Color.Red;
                Arms.ArmList[TargetSmallArm.TargetObjectIndex].IfLocked[2] = true;
                if (GlobalVariables.ContainsKey(ObjName + "Locked") == false || GlobalVariables[ObjName + "Locked"] != "Yes")
                {
                    SendMessage("[FOR_ALL][]SetVariable#" + ObjName + "Locked:Yes");
                }
            }
            else
            {
                checkBox_LockSmallArmAngle3.ForeColor = Color.Black;
                Arms.ArmList[TargetSmallArm.TargetObjectIndex].IfLocked[2] = false;
                if (GlobalVariables.ContainsKey(ObjName + "Locked") == true && GlobalVariables[ObjName + "Locked"] == "Yes")
                {
                    SendMessage("[FOR_ALL][]SetVariable#" + ObjName + "Locked:No");
                }
            }
            RefreshButtonsForLock();
        }
        /// <summary>
        /// Small arm joint 4: IfLocked[3] and "LockSmallArmAngle4Locked".
        /// </summary>
        private void checkBox_LockSmallArmAngle4_CheckedChanged(object sender, EventArgs e)
        {
            string controlName = ((Control)sender).Name;
            string ObjName = controlName.Substring(controlName.IndexOf("_") + 1);
            if (checkBox_LockSmallArmAngle4.Checked == true)
            {
                checkBox_LockSmallArmAngle4.ForeColor = Color.Red;
                Arms.ArmList[TargetSmallArm.TargetObjectIndex].IfLocked[3] = true;
                if (GlobalVariables.ContainsKey(ObjName + "Locked") == false || GlobalVariables[ObjName + "Locked"] != "Yes")
                {
                    SendMessage("[FOR_ALL][]SetVariable#" + ObjName + "Locked:Yes");
                }
            }
            else
            {
                checkBox_LockSmallArmAngle4.ForeColor = Color.Black;
                Arms.ArmList[TargetSmallArm.TargetObjectIndex].IfLocked[3] = false;
                if (GlobalVariables.ContainsKey(ObjName + "Locked") == true && GlobalVariables[ObjName + "Locked"] == "Yes")
                {
                    SendMessage("[FOR_ALL][]SetVariable#" + ObjName + "Locked:No");
                }
            }
            RefreshButtonsForLock();
        }
        /// <summary>
        /// Small arm joint 5: IfLocked[4] and "LockSmallArmAngle5Locked".
        /// </summary>
        private void checkBox_LockSmallArmAngle5_CheckedChanged(object sender, EventArgs e)
        {
            string controlName = ((Control)sender).Name;
            string ObjName = controlName.Substring(controlName.IndexOf("_") + 1);
            if (checkBox_LockSmallArmAngle5.Checked == true)
            {
                checkBox_LockSmallArmAngle5.ForeColor = Color.Red;
                Arms.ArmList[TargetSmallArm.TargetObjectIndex].IfLocked[4] = true;
                if (GlobalVariables.ContainsKey(ObjName + "Locked") == false || GlobalVariables[ObjName + "Locked"] != "Yes")
                {
                    SendMessage("[FOR_ALL][]SetVariable#" + ObjName + "Locked:Yes");
                }
            }
            else
            {
                checkBox_LockSmallArmAngle5.ForeColor = Color.Black;
                Arms.ArmList[TargetSmallArm.TargetObjectIndex].IfLocked[4] = false;
                if (GlobalVariables.ContainsKey(ObjName + "Locked") == true && GlobalVariables[ObjName + "Locked"] == "Yes")
                {
                    SendMessage("[FOR_ALL][]SetVariable#" + ObjName + "Locked:No");
                }
            }
            RefreshButtonsForLock();
        }
        /// <summary>
        /// Small arm joint 6: IfLocked[5] and "LockSmallArmAngle6Locked".
        /// </summary>
        private void checkBox_LockSmallArmAngle6_CheckedChanged(object sender, EventArgs e)
        {
            string controlName = ((Control)sender).Name;
            string ObjName = controlName.Substring(controlName.IndexOf("_") + 1);
            if (checkBox_LockSmallArmAngle6.Checked == true)
            {
                checkBox_LockSmallArmAngle6.ForeColor = Color.Red;
                Arms.ArmList[TargetSmallArm.TargetObjectIndex].IfLocked[5] = true;
                if (GlobalVariables.ContainsKey(ObjName + "Locked") == false || GlobalVariables[ObjName + "Locked"] != "Yes")
                {
                    SendMessage("[FOR_ALL][]SetVariable#" + ObjName + "Locked:Yes");
                }
            }
            else
            {
                checkBox_LockSmallArmAngle6.ForeColor = Color.Black;
                Arms.ArmList[TargetSmallArm.TargetObjectIndex].IfLocked[5] = false;
                if (GlobalVariables.ContainsKey(ObjName + "Locked") == true && GlobalVariables[ObjName + "Locked"] == "Yes")
                {
                    SendMessage("[FOR_ALL][]SetVariable#" + ObjName + "Locked:No");
                }
            }
            RefreshButtonsForLock();
        }
        /// <summary>
        /// Small arm joint 7: IfLocked[6] and "LockSmallArmAngle7Locked".
        /// </summary>
        private void checkBox_LockSmallArmAngle7_CheckedChanged(object sender, EventArgs e)
        {
            string controlName = ((Control)sender).Name;
            string ObjName = controlName.Substring(controlName.IndexOf("_") + 1);
            if (checkBox_LockSmallArmAngle7.Checked == true)
            {
                checkBox_LockSmallArmAngle7.ForeColor = Color.Red;
                Arms.ArmList[TargetSmallArm.TargetObjectIndex].IfLocked[6] = true;
                if (GlobalVariables.ContainsKey(ObjName + "Locked") == false || GlobalVariables[ObjName + "Locked"] != "Yes")
                {
                    SendMessage("[FOR_ALL][]SetVariable#" + ObjName + "Locked:Yes");
                }
            }
            else
            {
                checkBox_LockSmallArmAngle7.ForeColor = Color.Black;
                Arms.ArmList[TargetSmallArm.TargetObjectIndex].IfLocked[6] = false;
                if (GlobalVariables.ContainsKey(ObjName + "Locked") == true && GlobalVariables[ObjName + "Locked"] == "Yes")
                {
                    SendMessage("[FOR_ALL][]SetVariable#" + ObjName + "Locked:No");
                }
            }
            RefreshButtonsForLock();
        }
        #endregion
        /// <summary>
        /// Shows the selected entry's full text as the list's tooltip, so long variable entries can
        /// be read. With nothing selected, the tooltip is switched off instead of left showing
        /// stale text.
        /// </summary>
        private void listBox_Var_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox_Var.SelectedIndices.Count > 0)
            {
                toolTip1.Active = true;
                toolTip1.SetToolTip(listBox_Var, listBox_Var.Items[listBox_Var.SelectedIndex].ToString());
            }
            else
            {
                toolTip1.Active = false;
            }
        }
        /// <summary>
        /// Same tooltip behaviour for the command list. Both lists share toolTip1, so selecting in
        /// one list can switch off the tooltip for the other.
        /// </summary>
        private void listBox_Cmd_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox_Cmd.SelectedIndices.Count > 0)
            {
                toolTip1.Active = true;
                toolTip1.SetToolTip(listBox_Cmd, listBox_Cmd.Items[listBox_Cmd.SelectedIndex].ToString());
            }
            else
            {
                toolTip1.Active = false;
            }
        }

        #region 动画进行

        private void timer_Animation_Elapsed(object sender, ElapsedEventArgs e)
        {
            // The timer's Elapsed handler runs off the UI thread. Invoke runs the body on the
            // form's thread, and the timer thread waits until it completes.
            this.Invoke(new Action(() =>
                {
                    // A tick can still arrive after the target has been cleared, and this guard
                    // ignores it.
                    if (AnimatedTarget == null)
                        return;
                    if (AnimatedTarget.IfPathRunning == false)
                    {
                        // Once the path has finished, the timer stops, the radio button is left
                        // visible, and the animated target is removed from the shared target list.
                        // Clearing the field ends the handling.
                        timer_Animation.Enabled = false;
                        radioButton_Animation.Visible = true;
                        TargetList.Targets.Remove(AnimatedTarget);
                        AnimatedTarget = null;
                    }
                    else
                    {
                        // Targets are matched by type and index, not by reference. The radio
                        // button blinks only while the animated target is the one currently
                        // selected; otherwise it stays steady.
                        if (AnimatedTarget.TargetObjectType == CurrentTarget.TargetObjectType
                            && AnimatedTarget.TargetObjectIndex == CurrentTarget.TargetObjectIndex)
                        {
                            radioButton_Animation.Visible = !radioButton_Animation.Visible;
                        }
                        else
                        {
                            radioButton_Animation.Visible = true;
                        }
                    }
                }));
            
        } 
        #endregion 

        #region 智能行走交互反馈

        /// <summary>
        /// Same marshalled blink pattern as the animation timer, applied to the smart-move check
        /// box, which also turns red while blinking.
        /// </summary>
        private void timer_SmartMoving_Elapsed(object sender, ElapsedEventArgs e)
        {
           this.Invoke(new Action(() =>
               {
                   if (SmartMovingTarget == null)
                       return;
                   // When the smart-move path ends, the timer stops, the check box returns to
                   // black and visible, and the target is removed from TargetList and cleared.
                   if (SmartMovingTarget.IfPathRunning == false)
                   {
                       timer_SmartMoving.Enabled = false;
                       checkBox_SmartMove.ForeColor = Color.Black;
                       checkBox_SmartMove.Visible = true;
                       TargetList.Targets.Remove(SmartMovingTarget);
                       SmartMovingTarget = null;
                   }
                   else
                   {
                       if (SmartMovingTarget.TargetObjectType == CurrentTarget.TargetObjectType
                                   && SmartMovingTarget.TargetObjectIndex == CurrentTarget.TargetObjectIndex)
                       {
                           // Each tick toggles visibility, so the check box blinks at the timer's
                           // rate.
                           checkBox_SmartMove.Visible = !checkBox_SmartMove.Visible;
                           checkBox_SmartMove.ForeColor = Color.Red;
                           // While the smart-moving target is the current one, the animation timer
                           // is stopped and its radio button stays shown, so only one indicator
                           // blinks.
                           timer_Animation.Enabled = false;
                           radioButton_Animation.Visible = true;
                       }
                       else
                       {
                           checkBox_SmartMove.ForeColor = Color.Black;
                           checkBox_SmartMove.Visible = true;
                       }
                   }
               }));
        }
        #endregion

        #region 智能行走选项参数修改
        /// <summary>
        /// The three smart-move option boxes only forward to ProcessInteraction with "Validated
        /// with " plus the text as entered; no parsing or range check happens here.
        /// </summary>
        private void textBox_SmartMoveSpeed_Validated(object sender, EventArgs e)
        {
            ProcessInteraction(sender, e, "Validated with " + textBox_SmartMoveSpeed.Text);
        }
        private void textBox_SmartMoveDis_Validated(object sender, EventArgs e)
        {
            ProcessInteraction(sender, e, "Validated with " + textBox_SmartMoveDis.Text);
        }
        private void textBox_SmartMoveAngle_Validated(object sender, EventArgs e)
        {
            ProcessInteraction(sender, e, "Validated with " + textBox_SmartMoveAngle.Text);
        }
        /// <summary>
        /// CheckedChanged fires on both the newly checked button and the one being cleared. Acting
        /// only when Checked is true means a switch between the two radio buttons is processed
        /// once.
        /// </summary>
        private void radioButton_DirectGo_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_DirectGo.Checked == true)
            {
                TeleRobotSettings.IfDirectGo = true;
                ProcessInteraction(sender, e, "Checked");
            }
        }

        /// <summary>
        /// The counterpart of DirectGo: checking Animation sets IfDirectGo to false and reports the
        /// change through ProcessInteraction.
        /// </summary>
        private void radioButton_Animation_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_Animation.Checked == true)
            {
                TeleRobotSettings.IfDirectGo = false;
                ProcessInteraction(sender, e, "Checked");
            }
        } 
        #endregion

         #region 生成当前机器人机械臂的夹爪绕曲面行走看起来有些反常
        private void label_V9_Click(object sender, EventArgs e)
        {
            // for test
            TeleRobotArmClass armFake = new TeleRobotArmClass(Arms, CurrentTarget.TargetObjectIndex);

            checkBox_SmartMove.Checked = true;
            // Earlier recorded moves are cleared before the six test moves are queued, so only
            // these moves are processed.
            SmartMove.RecentMoves.Clear();
            
            TeleRobotMove TheMove1 = new TeleRobotMove();
            TheMove1.ControlName = "test";
            TheMove1.ControlMethod = control_method.END_CTRL_DIS;
            // Each point is parsed from a fixed string of nine values, and its arm angles are
            // copied into the helper arm. CalOperator(true) then derives the operator pose, which
            // is copied back over the point's six pose values along with the end effector, so
            // position and orientation match the joint angles.
            TeleRobotPosOrientClass posOri = new TeleRobotPosOrientClass("164.9332,55.72326,73.00495,87.23299,67.88059,9.630115,-88.68259,0,0");
            armFake.CopyAngles(posOri.Arm);
            armFake.CalOperator(true);
            CommonFun.CopyPosOrient6(posOri, armFake.Operator);
            CommonFun.CopyPosOrient(ref posOri.EndEffector, armFake.EndEffector);
            TheMove1.PointToReach = posOri;
            SmartMove.AddMove(TheMove1);

            // Each step creates a new move and a new pose instead of changing the objects already
            // passed to AddMove. The first two points repeat the same string, and the next three
            // share another.
            TheMove1 = new TeleRobotMove();
            TheMove1.ControlName = "test";
            TheMove1.ControlMethod = control_method.END_CTRL_DIS;
            posOri = new TeleRobotPosOrientClass("164.9332,55.72326,73.00495,87.23299,67.88059,9.630115,-88.68259,0,0");
            armFake.CopyAngles(posOri.Arm);
            armFake.CalOperator(true);
            CommonFun.CopyPosOrient6(posOri, armFake.Operator);
            CommonFun.CopyPosOrient(ref posOri.EndEffector, armFake.EndEffector);
            TheMove1.PointToReach = posOri;
            SmartMove.AddMove(TheMove1);

            TheMove1 = new TeleRobotMove();
            TheMove1.ControlName = "test";
            TheMove1.ControlMethod = control_method.END_CTRL_DIS;
            posOri = new TeleRobotPosOrientClass("164.9332,55.72326,73.00495,88.48717,64.06365,9.630116,-85.6045,0,0");
            armFake.CopyAngles(posOri.Arm);
            armFake.CalOperator(true);
            CommonFun.CopyPosOrient6(posOri, armFake.Operator);
            CommonFun.CopyPosOrient(ref posOri.EndEffector, armFake.EndEffector);
            TheMove1.PointToReach = posOri;
            SmartMove.AddMove(TheMove1);

            TheMove1 = new TeleRobotMove();
            TheMove1.ControlName = "test";
            TheMove1.ControlMethod = control_method.END_CTRL_DIS;
            posOri = new TeleRobotPosOrientClass("164.9332,55.72326,73.00495,88.48717,64.06365,9.630116,-85.6045,0,0");
            armFake.CopyAngles(posOri.Arm);
            armFake.CalOperator(true);
            CommonFun.CopyPosOrient6(posOri, armFake.Operator);
            CommonFun.CopyPosOrient(ref posOri.EndEffector, armFake.EndEffector);
            TheMove1.PointToReach = posOri;
            SmartMove.AddMove(TheMove1);

            TheMove1 = new TeleRobotMove();
            TheMove1.ControlName = "test";
            TheMove1.ControlMethod = control_method.END_CTRL_DIS;
            posOri = new TeleRobotPosOrientClass("164.9332,55.72326,73.00495,88.48717,64.06365,9.630116,-85.6045,0,0");
            armFake.CopyAngles(posOri.Arm);
            armFake.CalOperator(true);
            CommonFun.CopyPosOrient6(posOri, armFake.Operator);
            CommonFun.CopyPosOrient(ref posOri.EndEffector, armFake.EndEffector);
            TheMove1.PointToReach = posOri;
            SmartMove.AddMove(TheMove1);

            TheMove1 = new TeleRobotMove();
            TheMove1.ControlName = "test";
            TheMove1.ControlMethod = control_method.END_CTRL_DIS;
            posOri = new TeleRobotPosOrientClass("164.9332,55.72326,73.00495,86.91946,68.79296,9.630116,-89.36845,0,0");
            armFake.CopyAngles(posOri.Arm);
            armFake.CalOperator(true);
            CommonFun.CopyPosOrient6(posOri, armFake.Operator);
            CommonFun.CopyPosOrient(ref posOri.EndEffector, armFake.EndEffector);
            TheMove1.PointToReach = posOri;
            SmartMove.AddMove(TheMove1);

            // The current target is marked as smart-moving before ProcessSmartMove runs, so the
            // smart-move timer handler can match it against CurrentTarget.
            SmartMovingTarget = CurrentTarget;
            ProcessSmartMove();
        } 
        #endregion

        #region 控制精细度调整

        /// <summary>
        /// Scroll fires for each slider step, so dragging the bar broadcasts one SetVariable
        /// message per value change.
        /// </summary>
        private void trackBar_CtrlRatioTranslation_Scroll(object sender, EventArgs e)
        {
            // The track bar's integer value is divided by 20, so a value of 20 gives a translation
            // ratio of 1.0. The new ratio is broadcast; the other clients apply it in
            // NetworkCmdSpecialProcessing.
            TeleRobotSettings.ControlRatioTranslation = trackBar_CtrlRatioTranslation.Value / 20.0f;
            // The ratio is sent as float text, for example "1.05" for a slider value of 21.
            SendMessage("[FOR_ALL][]SetVariable#ControlRatioTranslation:"+TeleRobotSettings.ControlRatioTranslation.ToString());
        }
        private void trackBar_CtrlRatioRotation_Scroll(object sender, EventArgs e)
        {
            // The rotation divisor is 500, so a value of 10 gives 0.02; with Maximum 100 the
            // ratio is at most 0.2. This makes the rotation control much finer than translation.
            TeleRobotSettings.ControlRatioRotation = trackBar_CtrlRatioRotation.Value / 500.0f;
            // The rotation ratio is broadcast in the same SetVariable form as the translation
            // ratio.
            SendMessage("[FOR_ALL][]SetVariable#ControlRatioRotation:" + TeleRobotSettings.ControlRatioRotation.ToString());
        } 
        #endregion

        #region for debug
        /// <summary>
        /// With at least two candidate points on the current target's automatic path, it shows the
        /// distance between the first two measured along a cylinder built on CommonFun.CentralLine.
        /// </summary>
        private void label_CandidatePoints_Click(object sender, EventArgs e)
        {
            // Fewer than two points leave nothing to measure, and the early return also avoids
            // indexing Points[1].
            if (CurrentTarget.MovingPath.AutoPath.CandidatePoints.Points.Count < 2)
                return;
            // The cylinder takes the central line's point and direction plus the two fixed
            // arguments 100 and 100.
            Cylinder3D Cy = new Cylinder3D(CommonFun.CentralLine.Point, CommonFun.CentralLine.Vector, 100, 100);
            double dis = Cy.CalSurfaceDisance(CurrentTarget.MovingPath.AutoPath.CandidatePoints.Points[0].GetPoint(),
                CurrentTarget.MovingPath.AutoPath.CandidatePoints.Points[1].GetPoint());
            // The distance is shown with up to three decimals, for example "12.346" for 12.3456.
            DisplayMsg("前两点沿柱面的距离为" + dis.ToString("0.###"));
        }
        #endregion

        /// <summary>
        /// The usual form disposal: the components container is disposed only for an explicit
        /// Dispose with components created. The base class runs in both cases so the form's own
        /// handles are released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
