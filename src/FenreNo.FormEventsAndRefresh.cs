/*
 * Turns voice commands and joystick samples into end-effector moves, shows the current target's
 * pose and the step-button states on the form, and shuts the client down. Voice results and
 * joystick samples both go through EndMove, and each outcome is logged with ProcessInteraction,
 * tagged when the move was refused. Public methods that may be called from worker threads check
 * InvokeRequired and re-enter themselves on the UI thread through Invoke, so every control update
 * happens there. Shutdown goes through EndAll, which stops input, timers and worker threads,
 * closes the UDP link and tells the server the client is leaving, before the process exits.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Net.Sockets;
//
// Additional
//
using UniExpCommon;
using UniExpEventProcessing;
using UniExpTools;
using UniExpControls;
using AxWMPLib;
using System.Speech.Recognition;
using System.Speech.Synthesis;

namespace FenreNo
{
    public partial class FenreNo : Form
    {
        #region Other Funcs
        //
        // func:   SpeechRecognized()
        // arg:    None.
        // return: None.
        // pur:    The handler of receiving speech command
        // Rmk:
        //
        private void VoiceRecognizer_SpeechRecognized(object sender, SpeechRecognizedEventArgs e)
        {
            // 如果识别的可信度小于0.95则过掉
            if (e.Result.Confidence < 0.95)
            {
                // Recognitions below 0.95 confidence are reported on the label and logged as
                // ignored, and nothing moves.
                label_VoiceCmd.Text = "没听清，请重试";
                ProcessInteraction("VoiceCommand", "没听清 and thus ignored");
                return;
            }

            SemanticValue semantics = e.Result.Semantics;
            // Both semantic keys must be present; a phrase missing either the command or the
            // number returns silently, with no label change and no log entry.
            if (!semantics.ContainsKey("Cmd")) // 指令
            { return; }
            if (!semantics.ContainsKey("Num")) // 数值，角度或距离
            { return; }
            // The numeric slot arrives as a semantic value and is turned to text, then parsed with
            // float.Parse, which uses the current culture.
            float Num = float.Parse(semantics["Num"].Value.ToString());
            string Cmd = (String)(semantics["Cmd"].Value);

            // Each listed command word maps to one end_move_type; a word not listed leaves
            // CurrentEndMove as it was from the previous command.
            switch (Cmd)
            {
                case "前进":
                    CurrentEndMove = end_move_type.GO_FORWARD;
                    break;
                case "后退":
                    CurrentEndMove = end_move_type.GO_BACKWARD;
                    break;
                case "左移":
                    CurrentEndMove = end_move_type.GO_LEFT;
                    break;
                case "右移":
                    CurrentEndMove = end_move_type.GO_RIGHT;
                    break;
                case "上升":
                    CurrentEndMove = end_move_type.GO_UP;
                    break;
                case "下降":
                    CurrentEndMove = end_move_type.GO_DOWN;
                    break;
                case "左转":
                    CurrentEndMove = end_move_type.TWIST_LEFT;
                    break;
                case "右转":
                    CurrentEndMove = end_move_type.TWIST_RIGHT;
                    break;
                case "低头":
                    CurrentEndMove = end_move_type.PITCH_DOWN;
                    break;
                case "抬头":
                    CurrentEndMove = end_move_type.PITCH_UP;
                    break;
                case "左倾":
                    CurrentEndMove = end_move_type.ROLL_LEFT;
                    break;
                case "右倾":
                    CurrentEndMove = end_move_type.ROLL_RIGHT;
                    break;
            }
            // The six translations treat Num as a distance and the six rotations treat it as an
            // angle; the two groups are handled differently below.
            if (CurrentEndMove == end_move_type.GO_FORWARD || CurrentEndMove == end_move_type.GO_BACKWARD || CurrentEndMove == end_move_type.GO_UP || CurrentEndMove == end_move_type.GO_DOWN 
                || CurrentEndMove == end_move_type.GO_LEFT || CurrentEndMove == end_move_type.GO_RIGHT)
            {
                // Small codes from the grammar are replaced by distances: 1 becomes 100, 2 becomes
                // 20, 4 becomes 10 and 5 becomes 50, while any other value, such as 30, is used as
                // spoken. The checks run in order and no replacement value equals a later code, so
                // each input is remapped at most once.
                if (Num == 1)  // 一点
                {
                    Num = 100;
                }
                if ((Num == 2)) // 一些
                {
                    Num = 20;
                }
                if (Num == 4) // 一些
                {
                    Num = 10;
                }
                if (Num == 5) // 一半
                {
                    Num = 50;
                }
            }

            else // 其他角度变化
            {
                // Rotations are limited to 10 per command: a turn spoken with 15 puts the
                // over-limit text on the label, logs it as ignored and returns before EndMove.
                // Translations have no such limit.
                if (Num > 10)
                {
                    label_VoiceCmd.Text = Cmd + "角度值太大:" + Num.ToString();
                    // Add auto server interaction
                    ProcessInteraction("VoiceCommand", label_VoiceCmd.Text + " and thus ignored");
                    return;
                }
            }

            // The label shows the command word followed by the final number, so a forward command
            // spoken with code 1 shows the word and 100.
            label_VoiceCmd.Text = Cmd + Num.ToString();
            // Add auto server interaction
            if (EndMove(CurrentEndMove, Num))
            {
                // EndMove reports whether the move was taken; the same label text is logged either
                // way, with a suffix when it was refused.
                ProcessInteraction("VoiceCommand", label_VoiceCmd.Text);
            }
            else
            {
                ProcessInteraction("VoiceCommand", label_VoiceCmd.Text + " but ignored");
            }
        }

        #endregion

        #region Events Handlers
        private void FenreNo_Shown(object sender, EventArgs e)
        {

            // When the form first appears, a camera or object target has its data filled from its
            // current pose in Cameras or Objects at TargetObjectIndex; HTY and OTHER both read
            // from the Objects list, and an ARM target is left unchanged.
            switch (CurrentTarget.TargetObjectType)
            {
                case object_type.CAMERA:
                    CommonFun.CopyPosOrient(CurrentTarget.TargetData.Data, Cameras.CameraList[CurrentTarget.TargetObjectIndex].Camera.PosOrient6);
                    // Both flags are raised after the copy; RefreshJoyStickStatus skips samples
                    // while CurrentTarget.IfDataUpdated is still true.
                    CurrentTarget.IfDataUpdated = true;
                    IfDataNotUpdated = true;
                    break;
                case object_type.HTY:
                case object_type.OTHER:
                    CommonFun.CopyPosOrient(CurrentTarget.TargetData.Data, Objects.ObjectList[CurrentTarget.TargetObjectIndex].Object.PosOrient6);
                    CurrentTarget.IfDataUpdated = true;
                    IfDataNotUpdated = true;
                    break;
                case object_type.ARM:
                    break;
            }
            AdjustLayoutAndSize();
        }

        private void FenreNo_Resize(object sender, EventArgs e)
        {
            // AdjustLayout runs in every state, but the manual sizing below is skipped while
            // minimized, when the window's size does not reflect a usable client area.
            AdjustLayout();
            if (this.WindowState != FormWindowState.Minimized)
            {
                // Height minus the frame thickness equals ClientSize.Height, so this puts the exit
                // button 10 pixels above the bottom of the client area; a client height of 700
                // with a 30-pixel button gives Top 660.
                this.button_Exit.Top = this.Height - button_Exit.Height - 10 - (this.Height - ClientSize.Height);
                // The button may not rise above 12 pixels below the monitoring group, which sets a
                // floor on how far the layout shrinks.
                if (this.button_Exit.Top < (this.groupBox_Monitoring.Top + this.groupBox_Monitoring.Height + 12))
                { this.button_Exit.Top = this.groupBox_Monitoring.Top + this.groupBox_Monitoring.Height + 12; }
                // The path group and misc panel are stretched to end 12 pixels above the exit
                // button.
                this.groupBox_Path.Height = this.button_Exit.Top - 12 - this.groupBox_Path.Top;
                this.panel_Misc.Height = this.button_Exit.Top - 12 - this.panel_Misc.Top;
                // A monitoring or collision group that ends above the stretched path group is
                // moved down so the bottoms line up; groups already lower stay where they are.
                if (this.groupBox_Monitoring.Top + this.groupBox_Monitoring.Height < this.groupBox_Path.Top + this.groupBox_Path.Height)
                {
                    this.groupBox_Monitoring.Top = this.groupBox_Path.Top + this.groupBox_Path.Height - this.groupBox_Monitoring.Height;
                }
                if (this.groupBox_Collision.Top + this.groupBox_Collision.Height < this.groupBox_Path.Top + this.groupBox_Path.Height)
                {
                    this.groupBox_Collision.Top = this.groupBox_Path.Top + this.groupBox_Path.Height - this.groupBox_Collision.Height;
                }
                // The exit button is centred horizontally on the outer width, and the whole window
                // is re-centred on the screen after each resize.
                this.button_Exit.Left = (this.Width - button_Exit.Width) / 2;

                this.CenterToScreen();
            }
        }

        private void button_Exit_Click(object sender, EventArgs e)
        {
            // Shutdown runs EndAll before disposing the form, and Environment.Exit then ends the
            // process along with any threads still alive.
            EndAll();
            Dispose();
            Environment.Exit(0);
        }

        private void FenreNo_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing from the window frame also runs EndAll, and FormClosed afterwards ends the
            // process.
            EndAll();
        }

        private void FenreNo_FormClosed(object sender, FormClosedEventArgs e)
        {
            Environment.Exit(0);
        }

        /// <summary>
        /// Shuts down in dependency order: input and timers first so no new move starts, then the
        /// path and replay threads, then the UDP link, and last the server connection, which needs
        /// netw until its final message is sent.
        /// </summary>
        private void EndAll()
        {
            #region JoyStick
            if (JoyStickCtrl.IfJoyStickStarted)
            {
                JoyStickCtrl.Stop();
            }
            #endregion
            #region Timers
            // All six timers stop before the threads are touched, so no tick starts new movement,
            // feedback or animation during the rest of the shutdown.
            timer_PerformMovement.Stop();
            timer_Feedback.Stop();
            timer_EndMove.Stop();
            timer_StepMove.Stop();
            timer_SmartMoving.Stop();
            timer_Animation.Stop();
            #endregion
            #region Path recording and replaying
            // Each target gets its stop flag set and its running flag cleared before its path
            // thread is aborted.
            for (int i = 0; i < TargetList.Targets.Count; i++)
            {
                TargetList.Targets[i].IfToStop = true;
                TargetList.Targets[i].IfPathRunning = false;
                // Masking ThreadState with Unstarted and Stopped gives zero only for a thread that
                // has been started and has not finished, so Abort is called only on a live thread;
                // a null thread is skipped. The replay and receiving threads below use the same
                // test.
                if (TargetList.Targets[i].PathMoveThread != null && (TargetList.Targets[i].PathMoveThread.ThreadState & (System.Threading.ThreadState.Unstarted | System.Threading.ThreadState.Stopped)) == 0)
                {
                    TargetList.Targets[i].PathMoveThread.Abort();
                }
            }
            // Replaying is flagged off before the replay thread goes through the same live-thread
            // check.
            IfReplaying = false;
            if (ReplayThread != null && (ReplayThread.ThreadState & (System.Threading.ThreadState.Unstarted | System.Threading.ThreadState.Stopped)) == 0)
            {
                ReplayThread.Abort();
            }
            #endregion
            #region Finalization of UDP client
            // With IfReceiving cleared, a short datagram is sent from local port 6666 to
            // ReceivingPort on the loopback address, so a receive waiting on that port has
            // something to return with.
            IfReceiving = false;
            try
            {
                UdpClient TempClient = new UdpClient(6666);
                TempClient.Connect("127.0.0.1", TeleRobotSettings.ReceivingPort);
                string sendString = "Ending";
                Byte[] sendBytes = Encoding.ASCII.GetBytes(sendString);
                TempClient.Send(sendBytes, sendBytes.Length);
            }
            catch (System.Exception excep)
            {
                // Any exception here, such as port 6666 already being bound, is only written to
                // the console, so the rest of the shutdown still runs.
                System.Console.WriteLine(excep.ToString());
            }
            // The sender and receiver sockets are closed only after the datagram has gone out, and
            // the receiving thread is aborted afterwards if still live.
            UdpSender.Close();
            UdpReceiver.Close();


            if (ReceivingThread != null && (ReceivingThread.ThreadState & (System.Threading.ThreadState.Unstarted | System.Threading.ThreadState.Stopped)) == 0)
            {
                ReceivingThread.Abort();
            }
            #endregion
            #region Close the connection with the server
            // The server is told to drop this client, by name and interest list, while netw can
            // still send; netw is stopped only after that.
            string Msg = "RemoveClient#Name:" + ClientName + ";InterestedData:" + InterestedData;
            SendMessage(Msg);
            netw.Stop();

            #endregion
        }
        #endregion


        #region Message Display
        /// <summary>
        /// Callable from any thread; off the UI thread it re-invokes itself through Invoke, which
        /// blocks the caller until the message box is dismissed.
        /// </summary>
        public void DisplayMsg(String MsgTxt)
        {
            if (this.InvokeRequired == true)
            {
                this.Invoke(new DisplayMsgDel(DisplayMsg), new object[] { MsgTxt });
            }
            else
            {
                MessageBox.Show(MsgTxt, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Marshalled to the UI thread the same way; there the text is handed to netw only when
        /// netw exists and the text is not null or empty, otherwise it is dropped without notice.
        /// </summary>
        public void SendMessage(String MsgTxt)
        {
            if (this.InvokeRequired == true)
            {
                this.Invoke(new SendMessageDel(SendMessage), new object[] {MsgTxt});
            }
            else if(netw != null && !String.IsNullOrEmpty(MsgTxt))
            {
                netw.SendMessage(MsgTxt);
            }
        }

        #endregion


        #region JoyStick
        public void RefreshJoyStickStatus(int Index)
        {
            // Like the refresh methods, it re-enters on the UI thread before reading any control
            // or device state.
            if (this.InvokeRequired == true)
            {
                this.Invoke(new RefreshJoyStickStatusDel(RefreshJoyStickStatus), new object[] { Index });
            }
            else
            {
                // A sample is ignored unless the joystick is running, joystick control is ticked
                // and at least one device reports status.
                if (!JoyStickCtrl.IfJoyStickStarted) { return; }
                if (!checkBox_JoyStickCtrl.Checked) { return; }
                if (JoyStickCtrl.DeviceStatus.Count == 0) { return; }
                IfRefreshingJoyStick = true;
                // Elapsed time since the previous sample scales the motion, so the speed of motion
                // stays steady whatever the polling rate. PreviousTime is reset here, before the
                // move checks below, so time spent waiting on a pending move or a data update is
                // not added to the next step.
                TimeSpan ts = System.DateTime.Now.Subtract(PreviousTime);
                PreviousTime = DateTime.Now;
                if (this.IfLastMoveFinished == false) { return; }
                if (CurrentTarget.IfDataUpdated == true) { return; }//如果当前关节信息还没有更新到JoyStick就检测摇杆状态，则忽略

                // Each axis reading is scaled by 0.1, with X and Y negated; with one device only
                // the three translation speeds are set and the rotations stay 0, while a second
                // device supplies the rotation speeds in the same way.
                float SpeedX = 0, SpeedY = 0, SpeedZ = 0, SpeedRz = 0;
                float SpeedRy = 0, SpeedRx = 0;
                if (JoyStickCtrl.DeviceStatus.Count == 1)
                {
                    SpeedX = -0.1f * JoyStickCtrl.DeviceStatus[0].X;
                    SpeedY = -0.1f * JoyStickCtrl.DeviceStatus[0].Y;
                    SpeedZ = 0.1f * JoyStickCtrl.DeviceStatus[0].Rz;
                }
                else
                {

                    SpeedX = -0.1f * JoyStickCtrl.DeviceStatus[0].X;
                    SpeedY = -0.1f * JoyStickCtrl.DeviceStatus[0].Y;
                    SpeedZ = 0.1f * JoyStickCtrl.DeviceStatus[0].Rz;
                    //第二通道
                    SpeedRx = -0.1f * JoyStickCtrl.DeviceStatus[1].X;
                    SpeedRy = -0.1f * JoyStickCtrl.DeviceStatus[1].Y;
                    SpeedRz = 0.1f * JoyStickCtrl.DeviceStatus[1].Rz;
                }
                // Axes are remapped into deltas: stick X drives deltaZ, Y drives deltaX and Rz
                // drives deltaY; on the second stick X drives deltaRz and Rz drives deltaRx. An X
                // reading of 200 gives SpeedX -20, and with a translation ratio of 0.5 and 0.1 s
                // elapsed, deltaZ is -1.
                float deltaZ = TeleRobotSettings.ControlRatioTranslation * SpeedX * (float)ts.TotalSeconds;
                float deltaX = TeleRobotSettings.ControlRatioTranslation * SpeedY * (float)ts.TotalSeconds;
                float deltaY = TeleRobotSettings.ControlRatioTranslation * SpeedZ * (float)ts.TotalSeconds;
                float deltaRz = TeleRobotSettings.ControlRatioRotation * SpeedRx * (float)ts.TotalSeconds;
                float deltaRy = TeleRobotSettings.ControlRatioRotation * SpeedRy * (float)ts.TotalSeconds;
                float deltaRx = TeleRobotSettings.ControlRatioRotation * SpeedRz * (float)ts.TotalSeconds;
                // EndMove receives deltaX, deltaZ and deltaRy negated; its result q only decides
                // how the move is logged.
                bool q = this.EndMove(-deltaX, -deltaZ, deltaY, deltaRx, -deltaRy, deltaRz); 
                #region Enter this message into the interaction history
                {
                    // The log lists each delta whose size is over 0.001, separated by semicolons
                    // and shown with at most three decimals, as in
                    // MoveForwardBackword-0.25;MoveUpDown-1.2. The logged values are the deltas
                    // before the negation applied for EndMove.
                    string Msg = "";
                    if (Math.Abs(deltaX) > 0.001)
                    {
                        if (string.IsNullOrEmpty(Msg)) Msg += "MoveForwardBackword-" + deltaX.ToString("0.###"); else Msg += ";MoveForwardBackword-" + deltaX.ToString("0.###");
                    }
                    if (Math.Abs(deltaZ) > 0.001)
                    {
                        if (string.IsNullOrEmpty(Msg)) Msg += "MoveLeftRight-" + deltaZ.ToString("0.###"); else Msg += ";MoveLeftRight-" + deltaZ.ToString("0.###");
                    }
                    if (Math.Abs(deltaY) > 0.001)
                    {
                        if (string.IsNullOrEmpty(Msg)) Msg += "MoveUpDown-" + deltaY.ToString("0.###"); else Msg += ";MoveUpDown-" + deltaY.ToString("0.###");
                    }
                    if (Math.Abs(deltaRx) > 0.001)
                    {
                        if (string.IsNullOrEmpty(Msg)) Msg += "TwistLeftRight-" + deltaRx.ToString("0.###"); else Msg += ";TwistLeftRight-" + deltaRx.ToString("0.###");
                    }
                    if (Math.Abs(deltaRy) > 0.001)
                    {
                        if (string.IsNullOrEmpty(Msg)) Msg += "PitchDownUp-" + deltaRy.ToString("0.###"); else Msg += ";PitchDownUp-" + deltaRy.ToString("0.###");
                    }
                    if (Math.Abs(deltaRz) > 0.001)
                    {
                        if (string.IsNullOrEmpty(Msg)) Msg += "RollLeftRight-" + deltaRz.ToString("0.###"); else Msg += ";RollLeftRight-" + deltaRz.ToString("0.###");
                    }
                    // When every delta is under the threshold nothing is logged and the bars are
                    // not redrawn, so a centred stick leaves the last bar values showing.
                    if (!string.IsNullOrEmpty(Msg))
                    {
                        if (q)
                            ProcessInteraction("JoyStick", Msg);
                        else
                            ProcessInteraction("JoyStick", Msg + " but ignored");
                        ShowJoyStickBars(SpeedX, SpeedY, SpeedZ, SpeedRz, SpeedRy, SpeedRx);
                    }
                }
                #endregion
                IfRefreshingJoyStick = false;
            }
        }

        /// <summary>
        /// Each signed speed is shown on two progress bars, one per direction, after its size is
        /// clamped to Bar1_X's Maximum, which serves as the limit for all six axes.
        /// </summary>
        private void ShowJoyStickBars(float SpeedX, float SpeedY, float SpeedZ, float SpeedRz, float SpeedRy, float SpeedRx)
        {
            //以下判断和设置条形图显示数值
            if (Math.Abs((int)SpeedX) > Bar1_X.Bar.Maximum)
            {
                // The size test truncates to int first, so with Maximum 100 a speed of 100.7
                // passes unclamped and later sets the bar to 100, while 101.2 is clamped to 100
                // with its sign kept.
                if (SpeedX < 0)
                {
                    SpeedX = -Bar1_X.Bar.Maximum;
                }
                else
                {
                    SpeedX = Bar1_X.Bar.Maximum;
                }
            }
            if (Math.Abs((int)SpeedY) > Bar1_X.Bar.Maximum)
            {
                if (SpeedY < 0)
                {
                    SpeedY = -Bar1_X.Bar.Maximum;
                }
                else
                {
                    SpeedY = Bar1_X.Bar.Maximum;
                }
            }
            if (Math.Abs((int)SpeedZ) > Bar1_X.Bar.Maximum)
            {
                if (SpeedZ < 0)
                {
                    SpeedZ = -Bar1_X.Bar.Maximum;
                }
                else
                {
                    SpeedZ = Bar1_X.Bar.Maximum;
                }
            }
            if (Math.Abs((int)SpeedRz) > Bar1_X.Bar.Maximum)
            {
                if (SpeedRz < 0)
                {
                    SpeedRz = -Bar1_X.Bar.Maximum;
                }
                else
                {
                    SpeedRz = Bar1_X.Bar.Maximum;
                }
            }
            if (Math.Abs((int)SpeedRy) > Bar1_X.Bar.Maximum)
            {
                if (SpeedRy < 0)
                {
                    SpeedRy = -Bar1_X.Bar.Maximum;
                }
                else
                {
                    SpeedRy = Bar1_X.Bar.Maximum;
                }
            }
            if (Math.Abs((int)SpeedRx) > Bar1_X.Bar.Maximum)
            {
                if (SpeedRx < 0)
                {
                    SpeedRx = -Bar1_X.Bar.Maximum;
                }
                else
                {
                    SpeedRx = Bar1_X.Bar.Maximum;
                }
            }

            // Negative values fill the Bar1_ bar and positive ones the Bar_ bar, and the other bar
            // is set to 0 so only one direction shows; SpeedX -30 gives Bar1_X 30 and Bar_X 0.
            if (SpeedX < 0)
            {
                Bar1_X.Bar.Value = -(int)(SpeedX);
                Bar_X.Bar.Value = 0;
            }
            else
            {
                Bar_X.Bar.Value = (int)SpeedX;
                Bar1_X.Bar.Value = 0;
            }
            if (SpeedY < 0)
            {
                Bar1_Y.Bar.Value = -(int)(SpeedY);
                Bar_Y.Bar.Value = 0;
            }
            else
            {
                Bar_Y.Bar.Value = (int)SpeedY;
                Bar1_Y.Bar.Value = 0;
            }
            if (SpeedZ < 0)
            {
                Bar1_Z.Bar.Value = -(int)(SpeedZ);
                Bar_Z.Bar.Value = 0;
            }
            else
            {
                Bar_Z.Bar.Value = (int)SpeedZ;
                Bar1_Z.Bar.Value = 0;
            }
            // Rz uses the opposite pairing: a negative value fills Bar_Rz and a positive one fills
            // Bar1_Rz.
            if (SpeedRz < 0)
            {
                Bar_Rz.Bar.Value = -(int)(SpeedRz);
                Bar1_Rz.Bar.Value = 0;
            }
            else
            {
                Bar1_Rz.Bar.Value = (int)SpeedRz;
                Bar_Rz.Bar.Value = 0;
            }
            if (SpeedRy < 0)
            {
                Bar1_Ry.Bar.Value = -(int)(SpeedRy);
                Bar_Ry.Bar.Value = 0;
            }
            else
            {
                Bar_Ry.Bar.Value = (int)SpeedRy;
                Bar1_Ry.Bar.Value = 0;
            }
            if (SpeedRx < 0)
            {
                Bar1_Rx.Bar.Value = -(int)(SpeedRx);
                Bar_Rx.Bar.Value = 0;
            }
            else
            {
                Bar_Rx.Bar.Value = (int)SpeedRx;
                Bar1_Rx.Bar.Value = 0;
            }

        }
        #endregion

        #region Data Display
        //
        // func:   RefreshTargetData()
        // arg:    None.
        // return: None.
        // pur:    Refresh  related widgets according to target type and target option.
        // Rmk:
        //
        public void RefreshTargetData()
        {
            if (this.InvokeRequired == true)
            {
                this.Invoke(new RefreshTargetDataDel(RefreshTargetData), new object[]{});
            }
            else
            {
                // Only the target named in the combo box is shown; a refresh while another target
                // is selected returns without touching the boxes or the buttons.
                if (CurrentTarget.TargetObjectName != comboBox_Target.Text) return;
                switch (CurrentTarget.TargetObjectType)
                {
                    case object_type.ARM:
                        // In angle mode the nine boxes hold the seven joint angles, then TH_Pitch
                        // and TH_Yaw, each to at most one decimal place, so 12.345 shows as 12.3
                        // and 12 as 12.
                        if (radioButton_Angle.Checked == true)
                        {
                            textBox_TargetV1.Text = CurrentTarget.TargetData.Data.Arm.Angle_1.ToString("0.#");
                            textBox_TargetV2.Text = CurrentTarget.TargetData.Data.Arm.Angle_2.ToString("0.#");
                            textBox_TargetV3.Text = CurrentTarget.TargetData.Data.Arm.Angle_3.ToString("0.#");
                            textBox_TargetV4.Text = CurrentTarget.TargetData.Data.Arm.Angle_4.ToString("0.#");
                            textBox_TargetV5.Text = CurrentTarget.TargetData.Data.Arm.Angle_5.ToString("0.#");
                            textBox_TargetV6.Text = CurrentTarget.TargetData.Data.Arm.Angle_6.ToString("0.#");
                            textBox_TargetV7.Text = CurrentTarget.TargetData.Data.Arm.Angle_7.ToString("0.#");
                            textBox_TargetV8.Text = CurrentTarget.TargetData.Data.Arm.TH_Pitch.ToString("0.#");
                            textBox_TargetV9.Text = CurrentTarget.TargetData.Data.Arm.TH_Yaw.ToString("0.#");
                        }
                        else
                        {
                            // In pose mode an arm shows its own pose when IfWithOperator is set
                            // and its end effector's pose otherwise; boxes 7 and 8 then carry
                            // TH_Pitch and TH_Yaw, and box 9 keeps its previous text.
                            if (CurrentTarget.IfWithOperator)
                            {
                                textBox_TargetV1.Text = CurrentTarget.TargetData.Data.Pos_X.ToString("0.#");
                                textBox_TargetV2.Text = CurrentTarget.TargetData.Data.Pos_Y.ToString("0.#");
                                textBox_TargetV3.Text = CurrentTarget.TargetData.Data.Pos_Z.ToString("0.#");
                                textBox_TargetV4.Text = CurrentTarget.TargetData.Data.Orient_Rz.ToString("0.#");
                                textBox_TargetV5.Text = CurrentTarget.TargetData.Data.Orient_Ry.ToString("0.#");
                                textBox_TargetV6.Text = CurrentTarget.TargetData.Data.Orient_Rx.ToString("0.#");
                            }
                            else
                            {
                                textBox_TargetV1.Text = CurrentTarget.TargetData.Data.EndEffector.Pos_X.ToString("0.#");
                                textBox_TargetV2.Text = CurrentTarget.TargetData.Data.EndEffector.Pos_Y.ToString("0.#");
                                textBox_TargetV3.Text = CurrentTarget.TargetData.Data.EndEffector.Pos_Z.ToString("0.#");
                                textBox_TargetV4.Text = CurrentTarget.TargetData.Data.EndEffector.Orient_Rz.ToString("0.#");
                                textBox_TargetV5.Text = CurrentTarget.TargetData.Data.EndEffector.Orient_Ry.ToString("0.#");
                                textBox_TargetV6.Text = CurrentTarget.TargetData.Data.EndEffector.Orient_Rx.ToString("0.#");
                            }
                            textBox_TargetV7.Text = CurrentTarget.TargetData.Data.Arm.TH_Pitch.ToString("0.#");
                            textBox_TargetV8.Text = CurrentTarget.TargetData.Data.Arm.TH_Yaw.ToString("0.#");
                        }
                        break;
                    default:
                        // Cameras and objects show position, then Rz, Ry, Rx; box 7 gets
                        // FieldOfView only while the camera radio button is checked.
                        textBox_TargetV1.Text = CurrentTarget.TargetData.Data.Pos_X.ToString("0.#");
                        textBox_TargetV2.Text = CurrentTarget.TargetData.Data.Pos_Y.ToString("0.#");
                        textBox_TargetV3.Text = CurrentTarget.TargetData.Data.Pos_Z.ToString("0.#");
                        textBox_TargetV4.Text = CurrentTarget.TargetData.Data.Orient_Rz.ToString("0.#");
                        textBox_TargetV5.Text = CurrentTarget.TargetData.Data.Orient_Ry.ToString("0.#");
                        textBox_TargetV6.Text = CurrentTarget.TargetData.Data.Orient_Rx.ToString("0.#");
                        if (radioButton_Camera.Checked == true)
                        {
                            textBox_TargetV7.Text = CurrentTarget.TargetData.Data.FieldOfView.ToString("0.#");
                        }
                        break;
                }
                // Buttons are refreshed after each display update, because the same mode that
                // chose the fields also decides the step buttons and their icons.
                RefreshButtons();
            }
        }

        public void RefreshTargetData(TeleRobotTarget Target)
        {
            if (this.InvokeRequired == true)
            {
                this.Invoke(new RefreshTargetDataWithTargetDel(RefreshTargetData), new object[]{Target});
            }
            else
            {
                // This overload filters by object type and index instead of the combo box name,
                // and reads from the passed Target rather than CurrentTarget; the field layout is
                // the same as above.
                if (Target.TargetObjectType != CurrentTarget.TargetObjectType || Target.TargetObjectIndex != CurrentTarget.TargetObjectIndex) return;
                switch (Target.TargetObjectType)
                {
                    case object_type.ARM:
                        if (radioButton_Angle.Checked == true)
                        {
                            textBox_TargetV1.Text = Target.TargetData.Data.Arm.Angle_1.ToString("0.#");
                            textBox_TargetV2.Text = Target.TargetData.Data.Arm.Angle_2.ToString("0.#");
                            textBox_TargetV3.Text = Target.TargetData.Data.Arm.Angle_3.ToString("0.#");
                            textBox_TargetV4.Text = Target.TargetData.Data.Arm.Angle_4.ToString("0.#");
                            textBox_TargetV5.Text = Target.TargetData.Data.Arm.Angle_5.ToString("0.#");
                            textBox_TargetV6.Text = Target.TargetData.Data.Arm.Angle_6.ToString("0.#");
                            textBox_TargetV7.Text = Target.TargetData.Data.Arm.Angle_7.ToString("0.#");
                            textBox_TargetV8.Text = Target.TargetData.Data.Arm.TH_Pitch.ToString("0.#");
                            textBox_TargetV9.Text = Target.TargetData.Data.Arm.TH_Yaw.ToString("0.#");
                        }
                        else
                        {
                            if (Target.IfWithOperator)
                            {
                                textBox_TargetV1.Text = Target.TargetData.Data.Pos_X.ToString("0.#");
                                textBox_TargetV2.Text = Target.TargetData.Data.Pos_Y.ToString("0.#");
                                textBox_TargetV3.Text = Target.TargetData.Data.Pos_Z.ToString("0.#");
                                textBox_TargetV4.Text = Target.TargetData.Data.Orient_Rz.ToString("0.#");
                                textBox_TargetV5.Text = Target.TargetData.Data.Orient_Ry.ToString("0.#");
                                textBox_TargetV6.Text = Target.TargetData.Data.Orient_Rx.ToString("0.#");
                            }
                            else
                            {
                                textBox_TargetV1.Text = Target.TargetData.Data.EndEffector.Pos_X.ToString("0.#");
                                textBox_TargetV2.Text = Target.TargetData.Data.EndEffector.Pos_Y.ToString("0.#");
                                textBox_TargetV3.Text = Target.TargetData.Data.EndEffector.Pos_Z.ToString("0.#");
                                textBox_TargetV4.Text = Target.TargetData.Data.EndEffector.Orient_Rz.ToString("0.#");
                                textBox_TargetV5.Text = Target.TargetData.Data.EndEffector.Orient_Ry.ToString("0.#");
                                textBox_TargetV6.Text = Target.TargetData.Data.EndEffector.Orient_Rx.ToString("0.#");
                            }
                            textBox_TargetV7.Text = Target.TargetData.Data.Arm.TH_Pitch.ToString("0.#");
                            textBox_TargetV8.Text = Target.TargetData.Data.Arm.TH_Yaw.ToString("0.#");
                        }
                        break;
                    default:
                        textBox_TargetV1.Text = Target.TargetData.Data.Pos_X.ToString("0.#");
                        textBox_TargetV2.Text = Target.TargetData.Data.Pos_Y.ToString("0.#");
                        textBox_TargetV3.Text = Target.TargetData.Data.Pos_Z.ToString("0.#");
                        textBox_TargetV4.Text = Target.TargetData.Data.Orient_Rz.ToString("0.#");
                        textBox_TargetV5.Text = Target.TargetData.Data.Orient_Ry.ToString("0.#");
                        textBox_TargetV6.Text = Target.TargetData.Data.Orient_Rx.ToString("0.#");
                        if (radioButton_Camera.Checked == true)
                        {
                            textBox_TargetV7.Text = Target.TargetData.Data.FieldOfView.ToString("0.#");
                        }
                        break;
                }
                RefreshButtons();
            }
        }

        /// <summary>
        /// A step button is usable while step control is on and its increment is a non-zero
        /// number; in angle mode a locked joint's buttons stay off. The icons follow.
        /// </summary>
        public void RefreshButtons()
        {
            if (this.InvokeRequired == true)
            {
                this.Invoke(new RefreshButtonsDel(RefreshButtons), new object[] { });
            }
            else if (CurrentTarget != null)
            {
                // The three arrays are parallel, so index i ties one increment box to its plus and
                // minus buttons.
                TextBox[] Deltas = { textBox_StepMoveDeltaV1, textBox_StepMoveDeltaV2, textBox_StepMoveDeltaV3, textBox_StepMoveDeltaV4, textBox_StepMoveDeltaV5, textBox_StepMoveDeltaV6, textBox_StepMoveDeltaV7, textBox_StepMoveDeltaV8, textBox_StepMoveDeltaV9 };
                Button[] Plus = { button_StepMoveV1, button_StepMoveV2, button_StepMoveV3, button_StepMoveV4, button_StepMoveV5, button_StepMoveV6, button_StepMoveV7, button_StepMoveV8, button_StepMoveV9 };
                Button[] Minus = { button_StepMoveV1R, button_StepMoveV2R, button_StepMoveV3R, button_StepMoveV4R, button_StepMoveV5R, button_StepMoveV6R, button_StepMoveV7R, button_StepMoveV8R, button_StepMoveV9R };
                // Joint locks only apply when an arm is driven by angle; IfLocked is read for the
                // first seven rows only, so rows 8 and 9 are never blocked by a lock.
                bool IfByJoint = CurrentTarget.TargetObjectType == object_type.ARM && CurrentTarget.IfByAngle;
                for (int i = 0; i < Deltas.Length; i++)
                {
                    float Delta;
                    // Increments are parsed with the invariant culture, so 0.5 is accepted while
                    // 0,5, empty text and 0 all disable that row.
                    bool IfUsable = checkBox_StepMove.Checked
                        && float.TryParse(Deltas[i].Text, System.Globalization.NumberStyles.Float, System.Globalization.NumberFormatInfo.InvariantInfo, out Delta) && Delta != 0
                        && !(IfByJoint && i < 7 && Arms.ArmList[CurrentTarget.TargetObjectIndex].IfLocked[i]);
                    Plus[i].Enabled = IfUsable;
                    Minus[i].Enabled = IfUsable;
                }
                // The icon set follows IfByAngle alone, whatever the target type.
                if (CurrentTarget.IfByAngle)
                {
                    SetRotateButtonImages();
                }
                else
                {
                    SetMoveButtonImages();
                }
            }
        }


        public void RefreshObjectData()
        {
            if (this.InvokeRequired == true)
            {
                this.Invoke(new RefreshObjectDataDel(RefreshObjectData), new object[] { });
            }
            else
            {
                // Uses the same field selection as RefreshTargetData but writes the textBox_V
                // boxes and leaves the buttons alone; it also returns when the combo box names a
                // different target.
                if (CurrentTarget.TargetObjectName != comboBox_Target.Text) return;
                switch (CurrentTarget.TargetObjectType)
                {
                    case object_type.ARM:
                        if (radioButton_Angle.Checked == true)
                        {
                            textBox_V1.Text = CurrentTarget.TargetData.Data.Arm.Angle_1.ToString("0.#");
                            textBox_V2.Text = CurrentTarget.TargetData.Data.Arm.Angle_2.ToString("0.#");
                            textBox_V3.Text = CurrentTarget.TargetData.Data.Arm.Angle_3.ToString("0.#");
                            textBox_V4.Text = CurrentTarget.TargetData.Data.Arm.Angle_4.ToString("0.#");
                            textBox_V5.Text = CurrentTarget.TargetData.Data.Arm.Angle_5.ToString("0.#");
                            textBox_V6.Text = CurrentTarget.TargetData.Data.Arm.Angle_6.ToString("0.#");
                            textBox_V7.Text = CurrentTarget.TargetData.Data.Arm.Angle_7.ToString("0.#");
                            textBox_V8.Text = CurrentTarget.TargetData.Data.Arm.TH_Pitch.ToString("0.#");
                            textBox_V9.Text = CurrentTarget.TargetData.Data.Arm.TH_Yaw.ToString("0.#");
                        }
                        else
                        {
                            if (CurrentTarget.IfWithOperator)
                            {
                                textBox_V1.Text = CurrentTarget.TargetData.Data.Pos_X.ToString("0.#");
                                textBox_V2.Text = CurrentTarget.TargetData.Data.Pos_Y.ToString("0.#");
                                textBox_V3.Text = CurrentTarget.TargetData.Data.Pos_Z.ToString("0.#");
                                textBox_V4.Text = CurrentTarget.TargetData.Data.Orient_Rz.ToString("0.#");
                                textBox_V5.Text = CurrentTarget.TargetData.Data.Orient_Ry.ToString("0.#");
                                textBox_V6.Text = CurrentTarget.TargetData.Data.Orient_Rx.ToString("0.#");
                            }
                            else
                            {
                                textBox_V1.Text = CurrentTarget.TargetData.Data.EndEffector.Pos_X.ToString("0.#");
                                textBox_V2.Text = CurrentTarget.TargetData.Data.EndEffector.Pos_Y.ToString("0.#");
                                textBox_V3.Text = CurrentTarget.TargetData.Data.EndEffector.Pos_Z.ToString("0.#");
                                textBox_V4.Text = CurrentTarget.TargetData.Data.EndEffector.Orient_Rz.ToString("0.#");
                                textBox_V5.Text = CurrentTarget.TargetData.Data.EndEffector.Orient_Ry.ToString("0.#");
                                textBox_V6.Text = CurrentTarget.TargetData.Data.EndEffector.Orient_Rx.ToString("0.#");
                            }
                            textBox_V7.Text = CurrentTarget.TargetData.Data.Arm.TH_Pitch.ToString("0.#");
                            textBox_V8.Text = CurrentTarget.TargetData.Data.Arm.TH_Yaw.ToString("0.#");
                        }
                        break;
                    default:
                        textBox_V1.Text = CurrentTarget.TargetData.Data.Pos_X.ToString("0.#");
                        textBox_V2.Text = CurrentTarget.TargetData.Data.Pos_Y.ToString("0.#");
                        textBox_V3.Text = CurrentTarget.TargetData.Data.Pos_Z.ToString("0.#");
                        textBox_V4.Text = CurrentTarget.TargetData.Data.Orient_Rz.ToString("0.#");
                        textBox_V5.Text = CurrentTarget.TargetData.Data.Orient_Ry.ToString("0.#");
                        textBox_V6.Text = CurrentTarget.TargetData.Data.Orient_Rx.ToString("0.#");
                        if (radioButton_Camera.Checked == true)
                        {
                            textBox_V7.Text = CurrentTarget.TargetData.Data.FieldOfView.ToString("0.#");
                        }
                        break;
                }
            }
        }
        #endregion

    }// End of FenreNo Class
}// End of namespace
