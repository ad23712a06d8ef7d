/*
 * Windows Forms handlers for the current target's moving path, its display toggles and its step
 * moves. A typed speed or total time is turned into the other value through the target's
 * MovingPath. Path nodes come from raw defining points (at least two), which can be filled in
 * automatically from candidate points, or they are read from a text file; either way the result
 * can then be saved and run. Trace, connection and collision-alarm toggles are sent as small UDP
 * datagrams to the primary and/or secondary simulator address lists, depending on IfControlMode.
 * Step buttons parse one of nine delta boxes and pass it to StepMove. Nearly every handler reports
 * to ProcessInteraction, and the speed and time boxes have their Validated handlers unhooked
 * whenever the program writes into them.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.Globalization;
using System.Text;
using System.IO;

using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;

#endregion

namespace FenreNo
{
    public partial class FenreNo : Form
    {
        #region Handle path definition controls

        // 2014.24.08 包含在定义路径一组控件中，结束
        private void textBox_MovingSpeed_Validated(object sender, EventArgs e)
        {
            // Typing a speed re-derives the path's total time, and the time box is rewritten to
            // show it. Text that does not parse leaves the path and both boxes unchanged and is
            // not logged through ProcessInteraction.
            TeleRobotTarget trt = CurrentTarget;
            // Double.TryParse uses the current culture and ignores empty or non-numeric text; the
            // step-move boxes below parse with the invariant culture instead, so the two groups
            // may accept different decimal separators.
            double speed;
            if (!Double.TryParse(textBox_MovingSpeed.Text, out speed))
                return;
            // ReCalTimeBySpeed changes the path itself, and TotalTime is read back afterwards, so
            // the time box shows whatever the path computed rather than a value formed here.
            trt.MovingPath.ReCalTimeBySpeed(speed);
            // The time box's handler is unhooked only around this write, so the program's own
            // write is not fed back into ReCalSpeedByTime. Each detach must be followed by exactly
            // one attach; otherwise the box would lose its handler or run it twice per validation.
            textBox_EstimatedTime.Validated -= textBox_EstimatedTime_Validated;
            textBox_EstimatedTime.Text = trt.MovingPath.TotalTime.ToString();
            textBox_EstimatedTime.Validated += textBox_EstimatedTime_Validated;
            ProcessInteraction(sender, e, "Validated with " + textBox_MovingSpeed.Text);
        }

        // 2014.24.08 包含在定义路径一组控件中，结束
        private void textBox_EstimatedTime_Validated(object sender, EventArgs e)
        {
            // This mirrors the speed handler: a typed total time becomes a new speed on the path,
            // and the speed box is refilled with its handler detached so that the two boxes do not
            // drive each other.
            TeleRobotTarget trt = CurrentTarget;

            double time;
            // Empty or unparsable text returns before any change or logging. The value is read
            // with the current culture, the same as the speed box.
            if (!Double.TryParse(textBox_EstimatedTime.Text, out time))
                return;
            trt.MovingPath.ReCalSpeedByTime(time);
            textBox_MovingSpeed.Validated -= textBox_MovingSpeed_Validated;
            textBox_MovingSpeed.Text = trt.MovingPath.MovingSpeed.ToString();
            textBox_MovingSpeed.Validated += textBox_MovingSpeed_Validated;
            ProcessInteraction(sender, e, "Validated with " + textBox_EstimatedTime.Text);
        }

        // 2014.24.08 包含在定义路径一组控件中，结束
        private void button_AutoSelectMidPoints_Click(object sender, EventArgs e)
        {
            // The click is logged before any check, so a rejected click still appears in the
            // interaction record. Path generation, by contrast, logs only after it succeeds.
            ProcessInteraction(sender, e, "Clicked");
            // The endpoint count comes from the list box, not from AutoPath.RawPathPoints, so this
            // check relies on the list box showing the raw points.
            if (listBox_RawPathPoints.Items.Count < 2)
            {
                DisplayMsg("需先选择至少两个点分别作为起点和终点。");
                return;
            }

            if (CurrentTarget.MovingPath.AutoPath.CandidatePoints.Points.Count == 0)
            {
                DisplayMsg("请先设置或调入可选路径点。");
                return;
            }
            double maxDis;
            // maxDis is the adjacent-point distance limit passed to the midpoint selection. It is
            // parsed with the current culture, not the invariant one used for step deltas.
            if (!Double.TryParse(textBox_MaxDis.Text, out maxDis))
            {
                DisplayMsg("请输入有效的相邻点最大距离。");
                return;
            }
            // A false result only shows a message. Execution still refreshes the point list and
            // may enable saving, so whatever raw points exist afterwards are shown either way.
            if (!CurrentTarget.MovingPath.AutoPath.SelectMidPointsFromCandidatePoints(maxDis))
            {
                DisplayMsg("未能选出合适的中间点，请尝试增加可选点或调整相邻点最大距离设置");
            }
            // RefreshPathPoints(false) redraws the displayed points from the path data and runs
            // after both success and failure of the selection.
            RefreshPathPoints(false);
            // Saving raw points is enabled whenever at least one raw point exists. The button is
            // never disabled here, so an earlier enabled state stays as it was.
            if (CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points.Count != 0)
            {
                this.button_SaveRawPathPoints.Enabled = true;
            }
        }

        // 2014.24.08 包含在定义路径一组控件中，结束
        private void button_GenPath_Click(object sender, EventArgs e)
        {
            // Here the count is taken from the path data. With fewer than two defining points, no
            // nodes are generated and no buttons or boxes change.
            if (CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points.Count < 2)
            {
                DisplayMsg("至少需要两个路径定义点，才能生成运动轨迹。");
                return;
            }
            // Arm targets need the arm object for node generation, looked up by TargetObjectIndex
            // in Arms.ArmList, so that index must be valid for the list. Every other target type
            // uses the generic generator.
            if (CurrentTarget.TargetObjectType == object_type.ARM)
            {
                CurrentTarget.MovingPath.GeneratePathNodesFromPathPointsForArm(Arms.ArmList[CurrentTarget.TargetObjectIndex]);
            }
            else
            {
                // 目标是SatelliteData (avatar) 和 OtherObjectData.
                CurrentTarget.MovingPath.GeneratePathNodesFromPathPointsForOther();
            }
            // Both boxes are refilled from the freshly generated path with both handlers detached,
            // so neither written value triggers a recalculation of the other.
            textBox_MovingSpeed.Validated -= textBox_MovingSpeed_Validated;
            textBox_EstimatedTime.Validated -= textBox_EstimatedTime_Validated;
            textBox_MovingSpeed.Text = CurrentTarget.MovingPath.MovingSpeed.ToString();
            textBox_EstimatedTime.Text = CurrentTarget.MovingPath.TotalTime.ToString();
            textBox_MovingSpeed.Validated += textBox_MovingSpeed_Validated;
            textBox_EstimatedTime.Validated += textBox_EstimatedTime_Validated;
            // 生成了新路径，就可以保存到磁盘上了。
            this.button_SavePath.Enabled = true;

            // RefreshRunPathButton sets the run button from the new path. The click is logged only
            // after generation and this refresh have both finished.
            RefreshRunPathButton();
            ProcessInteraction(sender, e, "Clicked");
        }

        // 2014.24.08 包含在定义路径一组控件中，结束
        private void button_SelectPathFile_Click(object sender, EventArgs e)
        {
            // Loads node data for the current target from a text file as an alternative to
            // generating it from defining points.
            OpenFileDialog dlgOpenFile = new OpenFileDialog();
            dlgOpenFile.Filter = "路径轨迹文件|*.txt";
            dlgOpenFile.Title = "选择路径轨迹文件";
            if (dlgOpenFile.ShowDialog() == DialogResult.OK)
            {
                // For an arm with a locked joint, the operator must confirm that the file fits the
                // current fault. Answering No returns before the path box is set and before the
                // click is logged.
                if (CurrentTarget.TargetObjectType == object_type.ARM)
                {
                    if (Arms.ArmList[CurrentTarget.TargetObjectIndex].IfHasJointLocked())
                    {
                        if (MessageBox.Show("检测到机械臂有故障！如果该路径轨迹文件不是基于当前故障生成的，则不能继续，请重新设置路径定义点，然后重新生成和测试运动轨迹。是否继续？", "问题", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                        {
                            return;
                        }
                    }
                }
                // The path box is filled before the existence check, and the save button later
                // writes to whatever name this box holds.
                this.textBox_PathFile.Text = dlgOpenFile.FileName;
                if (File.Exists(dlgOpenFile.FileName))
                {
                    TeleRobotTarget trt = CurrentTarget;
                    // A successful read makes the loaded path current: saving is enabled, the run
                    // button is refreshed, and the speed and time boxes show the loaded values. A
                    // failed read disables save, run and test and clears both boxes.
                    if (trt.MovingPath.ReadPathNodes(dlgOpenFile.FileName, ""))
                    {
                        button_SavePath.Enabled = true;  //其实重复，只是防止不生成轨迹，直接调入轨迹文件时，调入不可用
                        RefreshRunPathButton();
                        textBox_MovingSpeed.Validated -= textBox_MovingSpeed_Validated;
                        textBox_EstimatedTime.Validated -= textBox_EstimatedTime_Validated;
                        textBox_MovingSpeed.Text = CurrentTarget.MovingPath.MovingSpeed.ToString();
                        textBox_EstimatedTime.Text = CurrentTarget.MovingPath.TotalTime.ToString();
                        textBox_MovingSpeed.Validated += textBox_MovingSpeed_Validated;
                        textBox_EstimatedTime.Validated += textBox_EstimatedTime_Validated;
                    }
                    else
                    {
                        this.button_SavePath.Enabled = false;
                        this.button_RunPath.Enabled = false;
                        this.button_TestPath.Enabled = false;
                        textBox_MovingSpeed.Validated -= textBox_MovingSpeed_Validated;
                        textBox_EstimatedTime.Validated -= textBox_EstimatedTime_Validated;
                        // The boxes are blanked while their handlers are detached; an empty box
                        // would be ignored by its handler if it ran.
                        textBox_MovingSpeed.Text = "";
                        textBox_EstimatedTime.Text = "";
                        textBox_MovingSpeed.Validated += textBox_MovingSpeed_Validated;
                        textBox_EstimatedTime.Validated += textBox_EstimatedTime_Validated;
                    }
                }
            }
            // Reached after a cancelled dialog and after any load attempt, successful or not, but
            // not after a No in the fault warning.
            ProcessInteraction(sender, e, "Clicked");
        }

        // 2014.24.08 包含在定义路径一组控件中，结束
        private void button_SavePath_Click(object sender, EventArgs e)
        {
            // Only an empty name is rejected. The box may hold a hand-typed name or the last
            // loaded file, and writing to it is left entirely to SavePathNodes.
            if (String.IsNullOrEmpty(textBox_PathFile.Text))
            {
                DisplayMsg("请先指定文件名。");
                return;
            }
            // The target itself is handed to SavePathNodes together with the file name. The click
            // is logged after the save call returns.
            CurrentTarget.MovingPath.SavePathNodes(textBox_PathFile.Text, CurrentTarget);
            ProcessInteraction(sender, e, "Clicked");
        }

        // 2014.24.08 包含在定义路径一组控件中，结束
   
        private void checkBox_ShowTrace_CheckedChanged(object sender, EventArgs e)
        {
            // Display id 1 is sent in both branches; only the show flag differs between checked
            // and unchecked.
            if (checkBox_ShowTrace.Checked)
            {
                ProcessInteraction(sender, e, "Checked");
                ShowTrace(1, true);
            }
            else
            {
                ProcessInteraction(sender, e, "Unchecked");
                ShowTrace(1, false);
            }
        }

        // 2014.24.08 包含在定义路径一组控件中，结束
        public void ShowTrace(short HTY_ID, bool IfShow)
        {
            // Maps true to 1 and false to 0 for the overload that builds and sends the packet.
            if (IfShow)
                ShowTrace(HTY_ID, (short)1);
            else
                ShowTrace(HTY_ID, (short)0);
        }

        // 2014.24.08 在ShowTrace(short HTY_ID, bool IfShow)中被调用
        public void ShowTrace(short HTY_ID, short IfShow)
        {
            // In control mode the primary list must be set; outside it, the secondary list must be
            // set. && binds tighter than ||, so this reads as two separate per-mode checks.
            if (IfControlMode && TeleRobotSettings.PrimarySimulatorIPs == null ||
                !IfControlMode && TeleRobotSettings.SecondarySimulatorIPs == null)
                return;
            // Packet layout: two identification bytes, then HTY_ID in bytes 2 and 3, then the show
            // flag in bytes 4 and 5. Each short is in the machine's byte order via BitConverter,
            // so on a little-endian machine an id of 1 with flag 1 gives 01 00 01 00 in bytes 2 to
            // 5.
            byte[] b = new byte[6];
            b[0] = Const.idcode1;
            b[1] = Const.idcode2_ShowTrace;
            Array.Copy(BitConverter.GetBytes(HTY_ID), 0, b, 2, 2);
            Array.Copy(BitConverter.GetBytes(IfShow), 0, b, 4, 2);
            // Any exception, such as an address IPAddress.Parse rejects or a failed send, is
            // written to the console and ends the method. Addresses after the one that failed
            // receive no packet.
            try
            {
                // 发送到主仿真机点可能有多个, 多重仿真
                if (IfControlMode || IfSendPrimarySimulatorUnderControlMode)
                {
                    // This loop runs in control mode, or outside it when
                    // IfSendPrimarySimulatorUnderControlMode is set. The same datagram goes to
                    // every listed address on the single SendingPort.
                    for (int i = 0; i < TeleRobotSettings.PrimarySimulatorIPs.Length; i++)
                        UdpSender.Send(b, b.Length,
                            new IPEndPoint(IPAddress.Parse(TeleRobotSettings.PrimarySimulatorIPs[i]), TeleRobotSettings.SendingPort));
                }
                // 副仿真机点可能有多个, 多重仿真
                if (TeleRobotSettings.SecondarySimulatorIPs != null)
                {
                    // The secondary list receives the packet in either mode whenever it is set, so
                    // in control mode both groups can receive it.
                    for (int i = 0; i < TeleRobotSettings.SecondarySimulatorIPs.Length; i++)
                        UdpSender.Send(b, b.Length,
                            new IPEndPoint(IPAddress.Parse(TeleRobotSettings.SecondarySimulatorIPs[i]), TeleRobotSettings.SendingPort));
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// Bool wrapper that maps true to 1 and false to 0.
        /// </summary>
        public void ShowConnections(bool IfShow)
        {
            if (IfShow)
                ShowConnections(1);
            else
                ShowConnections(0);
        }

        /// <summary>
        /// Uses the same guard and sending rules as ShowTrace, but the packet is four bytes: the
        /// two identification bytes, then the show flag as a short in bytes 2 and 3, with no
        /// display id.
        /// </summary>
        public void ShowConnections(short IfShow)
        {
            if (IfControlMode && TeleRobotSettings.PrimarySimulatorIPs == null ||
                !IfControlMode && TeleRobotSettings.SecondarySimulatorIPs == null)
                return;
            byte[] b = new byte[4];
            b[0] = Const.idcode1;
            b[1] = Const.idcode2_ShowConnections;
            Array.Copy(BitConverter.GetBytes(IfShow), 0, b, 2, 2);
            try
            {
                // 发送到主仿真机点可能有多个, 多重仿真
                if (IfControlMode || IfSendPrimarySimulatorUnderControlMode)
                {
                    for (int i = 0; i < TeleRobotSettings.PrimarySimulatorIPs.Length; i++)
                        UdpSender.Send(b, b.Length,
                            new IPEndPoint(IPAddress.Parse(TeleRobotSettings.PrimarySimulatorIPs[i]), TeleRobotSettings.SendingPort));
                }
                // 副仿真机点可能有多个, 多重仿真
                if (TeleRobotSettings.SecondarySimulatorIPs != null)
                {
                    for (int i = 0; i < TeleRobotSettings.SecondarySimulatorIPs.Length; i++)
                        UdpSender.Send(b, b.Length,
                            new IPEndPoint(IPAddress.Parse(TeleRobotSettings.SecondarySimulatorIPs[i]), TeleRobotSettings.SendingPort));
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// Bool wrapper for the primary-side alarm toggle.
        /// </summary>
        public void ShowOnOrbitCollisionAlarmPrimary(bool IfShow)
        {
            if (IfShow)
                ShowOnOrbitCollisionAlarmPrimary(1);
            else
                ShowOnOrbitCollisionAlarmPrimary(0);
        }

        /// <summary>
        /// Uses the same entry guard as the other senders, checking the list that belongs to the
        /// current mode, but only the primary list is ever sent to here.
        /// </summary>
        public void ShowOnOrbitCollisionAlarmPrimary(short IfShow)
        {
            if (IfControlMode && TeleRobotSettings.PrimarySimulatorIPs == null ||
                !IfControlMode && TeleRobotSettings.SecondarySimulatorIPs == null)
                return;
            // The layout and identification code are the same as the secondary alarm's, so the two
            // differ only in which addresses the packet reaches.
            byte[] b = new byte[4];
            b[0] = Const.idcode1;
            b[1] = Const.idcode2_ShowCollisionAlarm;
            Array.Copy(BitConverter.GetBytes(IfShow), 0, b, 2, 2);
            try
            {
                // 发送到主仿真机点可能有多个, 多重仿真
                if (IfControlMode || IfSendPrimarySimulatorUnderControlMode)
                {
                    // Sent only in control mode or when IfSendPrimarySimulatorUnderControlMode is
                    // set. Otherwise the packet is built and nothing is sent.
                    for (int i = 0; i < TeleRobotSettings.PrimarySimulatorIPs.Length; i++)
                        UdpSender.Send(b, b.Length,
                            new IPEndPoint(IPAddress.Parse(TeleRobotSettings.PrimarySimulatorIPs[i]), TeleRobotSettings.SendingPort));
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// Bool wrapper for the secondary-side alarm toggle.
        /// </summary>
        public void ShowOnOrbitCollisionAlarmSecondary(bool IfShow)
        {
            if (IfShow)
                ShowOnOrbitCollisionAlarmSecondary(1);
            else
                ShowOnOrbitCollisionAlarmSecondary(0);
        }

        /// <summary>
        /// Secondary counterpart: the same four-byte packet, sent to every secondary address
        /// whenever that list is set, in either mode.
        /// </summary>
        public void ShowOnOrbitCollisionAlarmSecondary(short IfShow)
        {
            if (IfControlMode && TeleRobotSettings.PrimarySimulatorIPs == null ||
                !IfControlMode && TeleRobotSettings.SecondarySimulatorIPs == null)
                return;
            byte[] b = new byte[4];
            b[0] = Const.idcode1;
            b[1] = Const.idcode2_ShowCollisionAlarm;
            Array.Copy(BitConverter.GetBytes(IfShow), 0, b, 2, 2);
            try
            {
                // 副仿真机点可能有多个, 多重仿真
                if (TeleRobotSettings.SecondarySimulatorIPs != null)
                {
                    // As in the other senders, a failure on one secondary address skips the rest,
                    // and the exception goes only to the console.
                    for (int i = 0; i < TeleRobotSettings.SecondarySimulatorIPs.Length; i++)
                        UdpSender.Send(b, b.Length,
                            new IPEndPoint(IPAddress.Parse(TeleRobotSettings.SecondarySimulatorIPs[i]), TeleRobotSettings.SendingPort));
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }
        #endregion

        #region Handle Step Move controls

        /// <summary>
        /// Validating a delta box neither parses nor stores the value. It only refreshes button
        /// states through RefreshButtons and logs the text; the value is parsed again each time a
        /// step button is clicked. The other eight delta boxes behave the same way.
        /// </summary>
        private void textBox_StepMoveDeltaV1_Validated(object sender, EventArgs e)
        {
            RefreshButtons();
            ProcessInteraction(sender, e, "Validated with " + textBox_StepMoveDeltaV1.Text);
        }

        private void textBox_StepMoveDeltaV2_Validated(object sender, EventArgs e)
        {
            RefreshButtons();
            ProcessInteraction(sender, e, "Validated with " + textBox_StepMoveDeltaV2.Text);
        }

        private void textBox_StepMoveDeltaV3_Validated(object sender, EventArgs e)
        {
            RefreshButtons();
            ProcessInteraction(sender, e, "Validated with " + textBox_StepMoveDeltaV3.Text);
        }

        private void textBox_StepMoveDeltaV4_Validated(object sender, EventArgs e)
        {
            RefreshButtons();
            ProcessInteraction(sender, e, "Validated with " + textBox_StepMoveDeltaV4.Text);
        }

        private void textBox_StepMoveDeltaV5_Validated(object sender, EventArgs e)
        {
            RefreshButtons();
            ProcessInteraction(sender, e, "Validated with " + textBox_StepMoveDeltaV5.Text);
        }

        private void textBox_StepMoveDeltaV6_Validated(object sender, EventArgs e)
        {
            RefreshButtons();
            ProcessInteraction(sender, e, "Validated with " + textBox_StepMoveDeltaV6.Text);
        }

        private void textBox_StepMoveDeltaV7_Validated(object sender, EventArgs e)
        {
            RefreshButtons();
            ProcessInteraction(sender, e, "Validated with " + textBox_StepMoveDeltaV7.Text);
        }

        private void textBox_StepMoveDeltaV8_Validated(object sender, EventArgs e)
        {
            RefreshButtons();
            ProcessInteraction(sender, e, "Validated with " + textBox_StepMoveDeltaV8.Text);
        }

        private void textBox_StepMoveDeltaV9_Validated(object sender, System.EventArgs e)
        {
            RefreshButtons();
            ProcessInteraction(sender, e, "Validated with " + textBox_StepMoveDeltaV9.Text);
        }

        /// <summary>
        /// Parsing uses the invariant culture with NumberStyles.Float, so "0.5" gives 0.5 and
        /// "1e-2" gives 0.01. "1,5" is rejected because thousands separators are not allowed, and a
        /// rejected value returns without moving or logging.
        /// </summary>
        private void button_StepMoveV1_Click(object sender, EventArgs e)
        {
            float V1Delta;
            if (!float.TryParse(textBox_StepMoveDeltaV1.Text,
                NumberStyles.Float, NumberFormatInfo.InvariantInfo, out V1Delta))
            {
                return;
            }
            // StepMove's result only changes the log text: a false result is recorded with "but
            // ignored" appended.
            if (StepMove(V1Delta, 0, 0, 0, 0, 0, 0, 0, 0))
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepMoveDeltaV1.Text);
            }
            else
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepMoveDeltaV1.Text + " but ignored");
            }
        }

        /// <summary>
        /// The reverse button negates the same box's value, so "0.5" steps by -0.5 and "-2" steps
        /// by +2.
        /// </summary>
        private void button_StepMoveV1R_Click(object sender, EventArgs e)
        {
            float V1Delta;
            if (!float.TryParse(textBox_StepMoveDeltaV1.Text,
                NumberStyles.Float, NumberFormatInfo.InvariantInfo, out V1Delta))
            {
                return;
            }
            if (StepMove(-V1Delta, 0, 0, 0, 0, 0, 0, 0, 0))
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepMoveDeltaV1.Text);
            }
            else
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepMoveDeltaV1.Text + " but ignored");
            }
        }

        /// <summary>
        /// The buttons for variables 2 to 9 follow the same pattern: the parsed delta goes in that
        /// variable's position among the nine arguments, and all others are zero.
        /// </summary>
        private void button_StepMoveV2_Click(object sender, EventArgs e)
        {
            float V2Delta;
            if (!float.TryParse(textBox_StepMoveDeltaV2.Text,
                NumberStyles.Float, NumberFormatInfo.InvariantInfo, out V2Delta))
            {
                return;
            }
            if (StepMove(0, V2Delta, 0, 0, 0, 0, 0, 0, 0))
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepMoveDeltaV2.Text);
            }
            else
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepMoveDeltaV2.Text + " but ignored");
            }
        }

        private void button_StepMoveV2R_Click(object sender, EventArgs e)
        {
            float V2Delta;
            if (!float.TryParse(textBox_StepMoveDeltaV2.Text,
                NumberStyles.Float, NumberFormatInfo.InvariantInfo, out V2Delta))
            {
                return;
            }
            if (StepMove(0, -V2Delta, 0, 0, 0, 0, 0, 0, 0))
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepMoveDeltaV2.Text);
            }
            else
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepMoveDeltaV2.Text + " but ignored");
            }
        }

        private void button_StepMoveV3_Click(object sender, EventArgs e)
        {
            float V3Delta;
            if (!float.TryParse(textBox_StepMoveDeltaV3.Text,
                NumberStyles.Float, NumberFormatInfo.InvariantInfo, out V3Delta))
            {
                return;
            }
            if (StepMove(0, 0, V3Delta, 0, 0, 0, 0, 0, 0))
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepMoveDeltaV3.Text);
            }
            else
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepMoveDeltaV3.Text + " but ignored");
            }
        }

        private void button_StepMoveV3R_Click(object sender, EventArgs e)
        {
            float V3Delta;
            if (!float.TryParse(textBox_StepMoveDeltaV3.Text,
                NumberStyles.Float, NumberFormatInfo.InvariantInfo, out V3Delta))
            {
                return;
            }
            if (StepMove(0, 0, -V3Delta, 0, 0, 0, 0, 0, 0))
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepMoveDeltaV3.Text);
            }
            else
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepMoveDeltaV3.Text + " but ignored");
            }
        }

        private void button_StepMoveV4_Click(object sender, EventArgs e)
        {
            float V4Delta;
            if (!float.TryParse(textBox_StepMoveDeltaV4.Text,
                NumberStyles.Float, NumberFormatInfo.InvariantInfo, out V4Delta))
            {
                return;
            }
            if (StepMove(0, 0, 0, V4Delta, 0, 0, 0, 0, 0))
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepMoveDeltaV4.Text);
            }
            else
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepMoveDeltaV4.Text + " but ignored");
            }
        }

        private void button_StepMoveV4R_Click(object sender, EventArgs e)
        {
            float V4Delta;
            if (!float.TryParse(textBox_StepMoveDeltaV4.Text,
                NumberStyles.Float, NumberFormatInfo.InvariantInfo, out V4Delta))
            {
                return;
            }
            if (StepMove(0, 0, 0, -V4Delta, 0, 0, 0, 0, 0))
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepMoveDeltaV4.Text);
            }
            else
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepMoveDeltaV4.Text + " but ignored");
            }
        }

        private void button_StepMoveV5_Click(object sender, EventArgs e)
        {
            float V5Delta;
            if (!float.TryParse(textBox_StepMoveDeltaV5.Text,
                NumberStyles.Float, NumberFormatInfo.InvariantInfo, out V5Delta))
            {
                return;
            }
            if (StepMove(0, 0, 0, 0, V5Delta, 0, 0, 0, 0))
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepMoveDeltaV5.Text);
            }
            else
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepMoveDeltaV5.Text + " but ignored");
            }
        }

        private void button_StepMoveV5R_Click(object sender, EventArgs e)
        {
            float V5Delta;
            if (!float.TryParse(textBox_StepMoveDeltaV5.Text,
                NumberStyles.Float, NumberFormatInfo.InvariantInfo, out V5Delta))
            {
                return;
            }
            if (StepMove(0, 0, 0, 0, -V5Delta, 0, 0, 0, 0))
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepMoveDeltaV5.Text);
            }
            else
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepMoveDeltaV5.Text + " but ignored");
            }
        }

        private void button_StepMoveV6_Click(object sender, EventArgs e)
        {
            float V6Delta;
            if (!float.TryParse(textBox_StepMoveDeltaV6.Text,
                NumberStyles.Float, NumberFormatInfo.InvariantInfo, out V6Delta))
            {
                return;
            }
            if (StepMove(0, 0, 0, 0, 0, V6Delta, 0, 0, 0))
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepMoveDeltaV6.Text);
            }
            else
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepMoveDeltaV6.Text + " but ignored");
            }
        }

        private void button_StepMoveV6R_Click(object sender, EventArgs e)
        {
            float V6Delta;
            if (!float.TryParse(textBox_StepMoveDeltaV6.Text,
                NumberStyles.Float, NumberFormatInfo.InvariantInfo, out V6Delta))
            {
                return;
            }
            if (StepMove(0, 0, 0, 0, 0, -V6Delta, 0, 0, 0))
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepMoveDeltaV6.Text);
            }
            else
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepMoveDeltaV6.Text + " but ignored");
            }
        }

        private void button_StepMoveV7_Click(object sender, EventArgs e)
        {
            float V7Delta;
            if (!float.TryParse(textBox_StepMoveDeltaV7.Text,
                NumberStyles.Float, NumberFormatInfo.InvariantInfo, out V7Delta))
            {
                return;
            }
            if (StepMove(0, 0, 0, 0, 0, 0, V7Delta, 0, 0))
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepMoveDeltaV7.Text);
            }
            else
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepMoveDeltaV7.Text + " but ignored");
            }
        }

        private void button_StepMoveV7R_Click(object sender, EventArgs e)
        {
            float V7Delta;
            if (!float.TryParse(textBox_StepMoveDeltaV7.Text,
                NumberStyles.Float, NumberFormatInfo.InvariantInfo, out V7Delta))
            {
                return;
            }
            if (StepMove(0, 0, 0, 0, 0, 0, -V7Delta, 0, 0))
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepMoveDeltaV7.Text);
            }
            else
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepMoveDeltaV7.Text + " but ignored");
            }
        }

        private void button_StepMoveV8_Click(object sender, EventArgs e)
        {
            float V8Delta;
            if (!float.TryParse(textBox_StepMoveDeltaV8.Text,
                NumberStyles.Float, NumberFormatInfo.InvariantInfo, out V8Delta))
            {
                return;
            }
            if (StepMove(0, 0, 0, 0, 0, 0, 0, V8Delta, 0))
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepMoveDeltaV8.Text);
            }
            else
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepMoveDeltaV8.Text + " but ignored");
            }
        }

        private void button_StepMoveV8R_Click(object sender, EventArgs e)
        {
            float V8Delta;
            if (!float.TryParse(textBox_StepMoveDeltaV8.Text,
                NumberStyles.Float, NumberFormatInfo.InvariantInfo, out V8Delta))
            {
                return;
            }
            if (StepMove(0, 0, 0, 0, 0, 0, 0, -V8Delta, 0))
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepMoveDeltaV8.Text);
            }
            else
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepMoveDeltaV8.Text + " but ignored");
            }
        }

        /// <summary>
        /// Variable 9 is the last StepMove argument. The reverse button below sends its negation,
        /// and both share the box's invariant-culture parsing.
        /// </summary>
        private void button_StepMoveV9_Click(object sender, EventArgs e)
        {
            float V9Delta;
            if (!float.TryParse(textBox_StepMoveDeltaV9.Text,
                NumberStyles.Float, NumberFormatInfo.InvariantInfo, out V9Delta))
            {
                return;
            }
            if (StepMove(0, 0, 0, 0, 0, 0, 0, 0, V9Delta))
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepMoveDeltaV9.Text);
            }
            else
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepMoveDeltaV9.Text + " but ignored");
            }
        }

        private void button_StepMoveV9R_Click(object sender, EventArgs e)
        {
            float V9Delta;
            if (!float.TryParse(textBox_StepMoveDeltaV9.Text,
                NumberStyles.Float, NumberFormatInfo.InvariantInfo, out V9Delta))
            {
                return;
            }
            if (StepMove(0, 0, 0, 0, 0, 0, 0, 0, -V9Delta))
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepMoveDeltaV9.Text);
            }
            else
            {
                ProcessInteraction(sender, e, "Clicked with " + textBox_StepMoveDeltaV9.Text + " but ignored");
            }
        }

        // 对第VNum个变量做相对运动，VNum不在1到9之间时返回false
        private bool StepMove(int VNum, float Delta)
        {
            // All nine deltas start at zero so that at most one variable receives a nonzero step.
            float V1Delta = 0;
            float V2Delta = 0;
            float V3Delta = 0;
            float V4Delta = 0;
            float V5Delta = 0;
            float V6Delta = 0;
            float V7Delta = 0;
            float V8Delta = 0;
            float V9Delta = 0;
            // VNum is 1-based and maps 1 to 9 onto the nine arguments; 0 or 10 returns false
            // without calling the nine-argument overload. For example, VNum 3 with Delta 2 calls
            // StepMove(0, 0, 2, 0, 0, 0, 0, 0, 0).
            if (VNum < 1 || VNum > 9)
            {
                return false;
            }
            if (VNum == 1) V1Delta = Delta;
            if (VNum == 2) V2Delta = Delta;
            if (VNum == 3) V3Delta = Delta;
            if (VNum == 4) V4Delta = Delta;
            if (VNum == 5) V5Delta = Delta;
            if (VNum == 6) V6Delta = Delta;
            if (VNum == 7) V7Delta = Delta;
            if (VNum == 8) V8Delta = Delta;
            if (VNum == 9) V9Delta = Delta;
            // The result of the nine-argument overload is returned unchanged.
            return StepMove(V1Delta, V2Delta, V3Delta, V4Delta, V5Delta,
                V6Delta, V7Delta, V8Delta, V9Delta);
        }
        #endregion

        #region Private member functions.
        /// <summary>
        /// Records the target's current position as a move in SmartMove, labelled with the control
        /// details of the most recent move when there is one.
        /// </summary>
        private void AddCurrentPos()
        {
            // IfDataUpdated is cleared before the position snapshot is taken from TargetData.
            CurrentTarget.IfDataUpdated = false;

            TeleRobotMove tm = new TeleRobotMove();
            tm.Source = "Current";
            // 2015.06.24. targeting
            if (SmartMove.RecentMoves.Count > 0)
            {
                // The control name, method and all nine step deltas come from the last entry of
                // RecentMoves. tm.StepMoveDelta must already hold at least nine entries for this
                // copy.
                tm.ControlName = SmartMove.RecentMoves[SmartMove.RecentMoves.Count - 1].ControlName;
                tm.ControlMethod = SmartMove.RecentMoves[SmartMove.RecentMoves.Count - 1].ControlMethod;
                for (int i = 0; i < 9; i++)
                {
                    tm.StepMoveDelta[i] = SmartMove.RecentMoves[SmartMove.RecentMoves.Count - 1].StepMoveDelta[i];
                }
            }
            else
            {
                // With no earlier move, the name is "Unknown", the method is UNKNOWN, and the step
                // deltas keep whatever values TeleRobotMove starts with.
                tm.ControlName = "Unknown";
                tm.ControlMethod = control_method.UNKNOWN;
            }
            // PointToReach is a new TeleRobotPosOrientClass constructed from the current target's
            // data.
            tm.PointToReach = new TeleRobotPosOrientClass(CurrentTarget.TargetData.Data);

            // The move is passed to SmartMove only after all of its fields have been set.
            SmartMove.AddMove(tm);
        }
        #endregion
    }
}
