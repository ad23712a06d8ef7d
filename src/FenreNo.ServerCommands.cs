/*
 * Applies commands that arrive over the network to the main form. The command text is split into
 * key/value pairs, and the ActionCommand pair picks the block that runs. Calls from other threads
 * are passed through Invoke, so every control and shared field is touched on the UI thread. Start
 * and Pause/Stop switch the experiment and the receive thread on and off. SetFunction enables,
 * hides or presets controls from optional Yes/No keys. Most other commands first make the named
 * object CurrentTarget through GetTargetInfo, then change its pose, path, motion, drift,
 * attachment or monitoring state. Some announce progress with SendMessage strings shaped
 * "[domain][client]Command#Key:Value".
 */
using AxWMPLib;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Speech.Synthesis;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

namespace FenreNo
{    
    public partial class FenreNo : Form
    { 
        /// <summary>
        /// Runs one command string. Most blocks end with return. Some do not: Pause/Stop when
        /// nothing is started, a repeated Start, PosAdjust, Monitoring, AutoSelectPathPoints,
        /// SpeedMove, Drift and RunPath started by speed. Those fall through to the later checks.
        /// No other command name matches there, so only the two IfUpdate…ForAll keys can still take
        /// effect. An unknown ActionCommand reaches only those two checks.
        /// </summary>
        public void NetworkCmdSpecialProcessing(string ActionContent)
        {
            // Network data is handled off the UI thread, and WinForms controls may only be changed
            // on the thread that made them. Invoke runs this same method on the UI thread and
            // blocks the caller until it finishes. Inside that call InvokeRequired is false, so
            // the body runs exactly once.
            if (this.InvokeRequired)
            {
                this.Invoke(new NetworkCmdSpecialProcessingDel(NetworkCmdSpecialProcessing),
                            new Object[] { ActionContent });
                // Without this return the body would run a second time on the calling thread,
                // touching controls from the wrong thread.
                return;
            }

            // A new dictionary is made for each call, so keys from an earlier command never carry
            // over into this one.
            Dictionary<string, string> Pairs = new Dictionary<string, string>();
            // GetPairs fills Pairs from ActionContent. Every decision below reads only this
            // dictionary, keyed by exact, case-sensitive names such as "ActionCommand" or
            // "TimeDelay".
            MyTools.GetPairs(Pairs, ActionContent);

            // A message without an ActionCommand pair is dropped here, before any flag, control or
            // setting is changed.
            if (!Pairs.ContainsKey("ActionCommand"))
                return;

            string ActionCommand = Pairs["ActionCommand"];

            // Pause and Stop share one path. They only act when IfStarted is true. Otherwise
            // control leaves this chain and goes on to the IfUpdate…ForAll checks further down.
            if (ActionCommand == "Pause" || ActionCommand == "Stop")
            {
                if (IfStarted == true) //已启动
                {
                    // The joystick controller is stopped before the flags are cleared, so it no
                    // longer feeds input once the experiment is marked stopped.
                    JoyStickCtrl.Stop();

                    // IfStarted gates the Start branch below, so clearing it here lets the next
                    // Start run again. IfReceiving is cleared together with it.
                    IfStarted = false;
                    IfReceiving = false;
                    // StopAll is kept as the text "Yes"/"No" in the shared GlobalVariables
                    // dictionary. Any code that reads that dictionary sees the stop.
                    GlobalVariables["StopAll"] = "Yes";
                    return;
                }
            }
            else if (ActionCommand == "Start" && IfStarted == false)
            {
                // Start only runs when the experiment is not already started. A second Start while
                // running skips this block and falls through. StopAll is reset to "No" before the
                // joystick and the receive loop resume.
                GlobalVariables["StopAll"] = "No";

                JoyStickCtrl.Start();

                // Both flags are set before the receive thread is (re)created, so a new loop
                // begins with IfReceiving already true.
                IfStarted = true;
                IfReceiving = true;
                // Init already runs the receive loop; after Pause/Stop it has ended, and a
                // finished Thread cannot be started again, so a new one is made.
                if (IfReceivingStopped || !ReceivingThread.IsAlive)
                {
                    // Marked as a background thread so it does not keep the process alive when the
                    // form closes.
                    ReceivingThread = new Thread(NetReceiving);
                    ReceivingThread.IsBackground = true;
                    ReceivingThread.Start();
                }

                // ExpStartTime marks the moment this Start was applied. It is set after the
                // receive thread is running.
                ExpStartTime = DateTime.Now;

                // If GlobalVariables holds ParticipantID "7", the log line becomes "Experiment
                // Started for Participant 7". Without that key, only "Experiment Started" is
                // written.
                string LogStr = "Experiment Started";
                if (GlobalVariables.ContainsKey("ParticipantID"))
                    LogStr += " for Participant " + GlobalVariables["ParticipantID"];
                WriteLog(LogStr);
                return;
            }
            else if (ActionCommand == "SetFunction")
            {
                // SetFunction changes only the features named by keys it contains; absent keys
                // leave controls as they are. A value counts as on only if it is exactly "Yes".
                // Any other text, including "yes", takes the off branch. IfNetCmdPerforming stays
                // true until the end of this block, so every change-event handler raised by the
                // Enabled or Checked changes below runs while it is set.
                IfNetCmdPerforming = true;

                // float.Parse reads the number in the thread's current culture and throws on text
                // it cannot read. The exception then leaves this method with IfNetCmdPerforming
                // still true.
                if (Pairs.ContainsKey("TimeDelay"))
                    TimeDelay = float.Parse(Pairs["TimeDelay"]);

                if (Pairs.ContainsKey("ControlMode"))
                {
                    if (Pairs["ControlMode"] == "Yes")
                    {
                        // ControlMode and DebugMode only make their radio buttons available or
                        // unavailable. Which mode is active is chosen by
                        // SetControlMode/SetDebugMode.
                        radioButton_ControlMode.Enabled = true;
                    }
                    else
                    {
                        radioButton_ControlMode.Enabled = false;
                    }
                }

                if (Pairs.ContainsKey("DebugMode"))
                {
                    if (Pairs["DebugMode"] == "Yes")
                    {
                        radioButton_DebugMode.Enabled = true;
                    }
                    else
                    {
                        radioButton_DebugMode.Enabled = false;
                    }
                }

                if (Pairs.ContainsKey("SafetyConstrains"))
                {
                    if (Pairs["SafetyConstrains"] == "Yes")
                    {
                        checkBox_SafetyConstrains.Enabled = true;
                    }
                    else
                    {
                        checkBox_SafetyConstrains.Enabled = false;
                    }
                }

                if (Pairs.ContainsKey("PosAdjust"))
                {
                    if (Pairs["PosAdjust"] == "Yes")
                    {
                        checkBox_PosAdjust.Enabled = true;
                    }
                    else
                    {
                        checkBox_PosAdjust.Enabled = false;
                    }
                }

                if (Pairs.ContainsKey("StopAlarm"))
                {
                    if (Pairs["StopAlarm"] == "Yes")
                        checkBox_VoiceAlarm.Enabled = true;
                    else
                        checkBox_VoiceAlarm.Enabled = false;
                }

                if (Pairs.ContainsKey("StopOnAlarm"))
                {
                    if (Pairs["StopOnAlarm"] == "Yes")
                        checkBox_StopOnAlarm.Enabled = true;
                    else
                        checkBox_StopOnAlarm.Enabled = false;
                }

                // The four operation keys are handled in the order HTY, Object, Camera, Arm. When
                // several are "Yes" in one command, each sets Checked in turn, and the Arm button
                // is set last.
                if (Pairs.ContainsKey("HTYOperation"))
                {
                    if (Pairs["HTYOperation"] == "Yes")
                    {
                        radioButton_HTY.Enabled = true;
                        radioButton_HTY.Checked = true;
                    }
                    else
                    {
                        radioButton_HTY.Enabled = false;
                    }
                }

                if (Pairs.ContainsKey("ObjectOperation"))
                {
                    if (Pairs["ObjectOperation"] == "Yes")
                    {
                        radioButton_Other.Enabled = true;
                        radioButton_Other.Checked = true;
                    }
                    else
                    {
                        radioButton_Other.Enabled = false;
                    }
                }

                if (Pairs.ContainsKey("CameraOperation"))
                {
                    if (Pairs["CameraOperation"] == "Yes")
                    {
                        radioButton_Camera.Enabled = true;
                        radioButton_Camera.Checked = true;
                    }
                    else
                    {
                        radioButton_Camera.Enabled = false;
                    }
                }

                if (Pairs.ContainsKey("ArmOperation"))
                {
                    if (Pairs["ArmOperation"] == "Yes")
                    {
                        radioButton_Arm.Enabled = true;
                        radioButton_Arm.Checked = true;

                        // ByAngle and ByPos are both read, and ByPos comes second, so it has the
                        // final say. With ByAngle:Yes and ByPos:Yes, Angle is checked first and
                        // then Pos. With ByAngle:No alone, Pos is checked.
                        if (Pairs.ContainsKey("ByAngle"))
                        {
                            if (Pairs["ByAngle"] == "Yes")
                            {
                                radioButton_Angle.Enabled = true;
                                radioButton_Angle.Checked = true;
                            }
                            else
                            {
                                radioButton_Pos.Enabled = true;
                                radioButton_Pos.Checked = true;
                            }
                        }

                        if (Pairs.ContainsKey("ByPos"))
                        {
                            if (Pairs["ByPos"] == "Yes")
                            {
                                radioButton_Pos.Enabled = true;
                                radioButton_Pos.Checked = true;
                            }
                            else
                            {
                                radioButton_Angle.Enabled = true;
                                radioButton_Angle.Checked = true;
                            }
                        }
                    }
                    else
                    {
                        // An ArmOperation value other than "Yes" also unchecks the Arm button,
                        // unlike the HTY/Object/Camera keys, which only disable theirs.
                        radioButton_Arm.Enabled = false;
                        radioButton_Arm.Checked = false;
                    }
                }

                if (Pairs.ContainsKey("TargetName"))
                {
                    if (Pairs["TargetName"] == "Yes")
                        comboBox_Target.Enabled = true;
                    else
                        comboBox_Target.Enabled = false;
                }

                if (Pairs.ContainsKey("Drift"))
                {
                    if (Pairs["Drift"] == "Yes")
                        checkBox_Drift.Enabled = true;
                    else
                        checkBox_Drift.Enabled = false;
                }

                if (Pairs.ContainsKey("DriftReturn"))
                {
                    if (Pairs["DriftReturn"] == "Yes")
                        button_DriftReturn.Enabled = true;
                    else
                        button_DriftReturn.Enabled = false;
                }

                if (Pairs.ContainsKey("SetPosition"))
                {
                    if (Pairs["SetPosition"] == "Yes")
                        button_SetPos.Enabled = true;
                    else
                        button_SetPos.Enabled = false;
                }

                if (Pairs.ContainsKey("SavePosition"))
                {
                    if (Pairs["SavePosition"] == "Yes")
                        button_SavePos.Enabled = true;
                    else
                        button_SavePos.Enabled = false;
                }


                // The threshold label and box are shown or hidden as a pair. The box text itself
                // is filled by the CollisionDetection key further down.
                if (Pairs.ContainsKey("ShowAlarmThreshold"))
                {
                    if (Pairs["ShowAlarmThreshold"] == "Yes")
                    {
                        label_AlarmThreshold.Visible = true;
                        textBox_AlarmThreshold.Visible = true;
                    }
                    else
                    {
                        label_AlarmThreshold.Visible = false;
                        textBox_AlarmThreshold.Visible = false;
                    }
                }

                if (Pairs.ContainsKey("DirectGo"))
                {
                    // Each choice checks its own button and disables the other, so the user cannot
                    // switch away. The chosen button's Enabled state is left as it was.
                    if (Pairs["DirectGo"] == "Yes")
                    {
                        radioButton_DirectGo.Checked = true;
                        
                        radioButton_Animation.Enabled = false;
                    }
                    else
                    {
                        radioButton_Animation.Checked = true;

                        radioButton_DirectGo.Enabled = false;
                    }
                }

                if (Pairs.ContainsKey("SmartMove"))
                {
                    // The smart-move limits are only read on "Yes". Each parsed value goes both
                    // into TeleRobotSettings and into the box that shows it, so the form and the
                    // settings agree.
                    if (Pairs["SmartMove"] == "Yes")
                    {
                        if(Pairs.ContainsKey("MaxSmartMoveAngle"))
                        {
                            TeleRobotSettings.MaxSmartMoveAngle = float.Parse(Pairs["MaxSmartMoveAngle"]);
                            textBox_SmartMoveAngle.Text = TeleRobotSettings.MaxSmartMoveAngle.ToString();
                        }

                        if (Pairs.ContainsKey("MaxSmartMoveDis"))
                        {
                            TeleRobotSettings.MaxSmartMoveDis = float.Parse(Pairs["MaxSmartMoveDis"]);
                            textBox_SmartMoveDis.Text = TeleRobotSettings.MaxSmartMoveDis.ToString();
                        }

                        checkBox_SmartMove.Enabled = true;
                        checkBox_SmartMove.Checked = true;
                    }
                    else
                    {
                        // Unchecked before being disabled, so the checkbox's CheckedChanged runs
                        // while the control can still act on it and the flag is set.
                        checkBox_SmartMove.Checked = false;

                        checkBox_SmartMove.Enabled = false;
                    }
                }

                if (Pairs.ContainsKey("ButtonMove"))
                {
                    // Step-move buttons are enabled per axis only when both ButtonMove is "Yes"
                    // and StepMoveFreedoms is given. Without StepMoveFreedoms, each axis button
                    // keeps its previous state.
                    if (Pairs["ButtonMove"] == "Yes")
                    {
                        checkBox_StepMove.Enabled = true;
                        checkBox_StepMove.Checked = true;

                        if (Pairs.ContainsKey("StepMoveFreedoms"))
                        {
                            // Comma-separated, one entry per axis V1..V9, each enabling its
                            // forward and reverse (…R) buttons. "Yes,No,Yes" enables V1 and V3. V2
                            // is disabled, and V4–V9 are also disabled because missing entries
                            // count as not "Yes".
                            string[] Freedoms = Pairs["StepMoveFreedoms"].Split(',');

                            if(Freedoms.Length > 0 && Freedoms[0] == "Yes")
                            {
                                button_StepMoveV1.Enabled = true;
                                button_StepMoveV1R.Enabled = true;

                            }
                            else
                            {
                                button_StepMoveV1.Enabled = false;
                                button_StepMoveV1R.Enabled = false;
                            }
                            if (Freedoms.Length > 1 && Freedoms[1] == "Yes")
                            {
                                button_StepMoveV2.Enabled = true;
                                button_StepMoveV2R.Enabled = true;
                            }
                            else
                            {
                                button_StepMoveV2.Enabled = false;
                                button_StepMoveV2R.Enabled = false;
                            }
                            if (Freedoms.Length > 2 && Freedoms[2] == "Yes")
                            {
                                button_StepMoveV3.Enabled = true;
                                button_StepMoveV3R.Enabled = true;
                            }
                            else
                            {
                                button_StepMoveV3.Enabled = false;
                                button_StepMoveV3R.Enabled = false;
                            }
                            if (Freedoms.Length > 3 && Freedoms[3] == "Yes")
                            {
                                button_StepMoveV4.Enabled = true;
                                button_StepMoveV4R.Enabled = true;
                            }
                            else
                            {
                                button_StepMoveV4.Enabled = false;
                                button_StepMoveV4R.Enabled = false;
                            }
                            if (Freedoms.Length > 4 && Freedoms[4] == "Yes")
                            {
                                button_StepMoveV5.Enabled = true;
                                button_StepMoveV5R.Enabled = true;
                            }
                            else
                            {
                                button_StepMoveV5.Enabled = false;
                                button_StepMoveV5R.Enabled = false;
                            }
                            if (Freedoms.Length > 5 && Freedoms[5] == "Yes")
                            {
                                button_StepMoveV6.Enabled = true;
                                button_StepMoveV6R.Enabled = true;
                            }
                            else
                            {
                                button_StepMoveV6.Enabled = false;
                                button_StepMoveV6R.Enabled = false;
                            }
                            if (Freedoms.Length > 6 && Freedoms[6] == "Yes")
                            {
                                button_StepMoveV7.Enabled = true;
                                button_StepMoveV7R.Enabled = true;
                            }
                            else
                            {
                                button_StepMoveV7.Enabled = false;
                                button_StepMoveV7R.Enabled = false;
                            }
                            if (Freedoms.Length > 7 && Freedoms[7] == "Yes")
                            {
                                button_StepMoveV8.Enabled = true;
                                button_StepMoveV8R.Enabled = true;
                            }
                            else
                            {
                                button_StepMoveV8.Enabled = false;
                                button_StepMoveV8R.Enabled = false;
                            }
                            if (Freedoms.Length > 8 && Freedoms[8] == "Yes")
                            {
                                button_StepMoveV9.Enabled = true;
                                button_StepMoveV9R.Enabled = true;
                            }
                            else
                            {
                                button_StepMoveV9.Enabled = false;
                                button_StepMoveV9R.Enabled = false;
                            }
                            // The step buttons get rotate or move images depending on the current
                            // target's mode. An axis list meant for one mode shows the other
                            // mode's images if the target is set the other way.
                            if (CurrentTarget.IfByAngle == true) //rotating
                                SetRotateButtonImages();
                            else
                                SetMoveButtonImages();
                        }

                        // One delta per axis, parsed with the invariant culture, so "0.5" always
                        // uses a dot. An entry that fails to parse falls back to the target's
                        // default step: EndMoveDeltaAngle when IfByAngle, otherwise
                        // EndMoveDeltaDis. "2,,x" fills V1 with 2 and V2 and V3 with the fallback.
                        // Boxes past the last entry are left unchanged.
                        if (Pairs.ContainsKey("StepMoveDelta"))
                        {
                            string[] Deltas = Pairs["StepMoveDelta"].Split(',');
                            // Split always returns at least one element, even for an empty value.
                            // So V1 is written whenever StepMoveDelta is present, and an empty
                            // value shows the fallback.
                            if (Deltas.Length > 0)
                            {
                                double Delta;
                                if (double.TryParse(Deltas[0], NumberStyles.Float, NumberFormatInfo.InvariantInfo, out Delta) == false)
                                {
                                    if (CurrentTarget.IfByAngle == true) //rotating
                                        Delta = TeleRobotSettings.EndMoveDeltaAngle;
                                    else
                                        Delta = TeleRobotSettings.EndMoveDeltaDis;
                                }

                                // The box shows the number as Delta.ToString() formats it in the
                                // current culture, which may differ from the invariant text that
                                // was parsed.
                                textBox_StepMoveDeltaV1.Text = Delta.ToString(); 
                            }
                            if (Deltas.Length > 1)
                            {
                                double Delta;
                                if (double.TryParse(Deltas[1], NumberStyles.Float, NumberFormatInfo.InvariantInfo, out Delta) == false)
                                {
                                    if (CurrentTarget.IfByAngle == true) //rotating
                                        Delta = TeleRobotSettings.EndMoveDeltaAngle;
                                    else
                                        Delta = TeleRobotSettings.EndMoveDeltaDis;
                                }

                                textBox_StepMoveDeltaV2.Text = Delta.ToString(); 
                            }
                            if (Deltas.Length > 2)
                            {
                                double Delta;
                                if (double.TryParse(Deltas[2], NumberStyles.Float, NumberFormatInfo.InvariantInfo, out Delta) == false)
                                {
                                    if (CurrentTarget.IfByAngle == true) //rotating
                                        Delta = TeleRobotSettings.EndMoveDeltaAngle;
                                    else
                                        Delta = TeleRobotSettings.EndMoveDeltaDis;
                                }

                                textBox_StepMoveDeltaV3.Text = Delta.ToString(); 
                            }
                            if (Deltas.Length > 3)
                            {
                                double Delta;
                                if (double.TryParse(Deltas[3], NumberStyles.Float, NumberFormatInfo.InvariantInfo, out Delta) == false)
                                {
                                    if (CurrentTarget.IfByAngle == true) //rotating
                                        Delta = TeleRobotSettings.EndMoveDeltaAngle;
                                    else
                                        Delta = TeleRobotSettings.EndMoveDeltaDis;
                                }

                                textBox_StepMoveDeltaV4.Text = Delta.ToString(); 
                            }
                            if (Deltas.Length > 4)
                            {
                                double Delta;
                                if (double.TryParse(Deltas[4], NumberStyles.Float, NumberFormatInfo.InvariantInfo, out Delta) == false)
                                {
                                    if (CurrentTarget.IfByAngle == true) //rotating
                                        Delta = TeleRobotSettings.EndMoveDeltaAngle;
                                    else
                                        Delta = TeleRobotSettings.EndMoveDeltaDis;
                                }

                                textBox_StepMoveDeltaV5.Text = Delta.ToString();
                            }
                            if (Deltas.Length > 5)
                            {
                                double Delta;
                                if (double.TryParse(Deltas[5], NumberStyles.Float, NumberFormatInfo.InvariantInfo, out Delta) == false)
                                {
                                    if (CurrentTarget.IfByAngle == true) //rotating
                                        Delta = TeleRobotSettings.EndMoveDeltaAngle;
                                    else
                                        Delta = TeleRobotSettings.EndMoveDeltaDis;
                                }

                                textBox_StepMoveDeltaV6.Text = Delta.ToString(); 
                            }
                            if (Deltas.Length > 6)
                            {
                                double Delta;
                                if (double.TryParse(Deltas[6], NumberStyles.Float, NumberFormatInfo.InvariantInfo, out Delta) == false)
                                {
                                    if (CurrentTarget.IfByAngle == true) //rotating
                                        Delta = TeleRobotSettings.EndMoveDeltaAngle;
                                    else
                                        Delta = TeleRobotSettings.EndMoveDeltaDis;
                                }

                                textBox_StepMoveDeltaV7.Text = Delta.ToString(); 
                            }
                            if (Deltas.Length > 7)
                            {
                                double Delta;
                                if (double.TryParse(Deltas[7], NumberStyles.Float, NumberFormatInfo.InvariantInfo, out Delta) == false)
                                {
                                    if (CurrentTarget.IfByAngle == true) //rotating
                                        Delta = TeleRobotSettings.EndMoveDeltaAngle;
                                    else
                                        Delta = TeleRobotSettings.EndMoveDeltaDis;
                                }

                                textBox_StepMoveDeltaV8.Text = Delta.ToString(); 
                            }
                            if (Deltas.Length > 8)
                            {
                                double Delta;
                                if (double.TryParse(Deltas[8], NumberStyles.Float, NumberFormatInfo.InvariantInfo, out Delta) == false)
                                {
                                    if (CurrentTarget.IfByAngle == true) //rotating
                                        Delta = TeleRobotSettings.EndMoveDeltaAngle;
                                    else
                                        Delta = TeleRobotSettings.EndMoveDeltaDis;
                                }

                                textBox_StepMoveDeltaV9.Text = Delta.ToString(); 
                            }
                        }
                    }
                    else
                    {
                        // Turning ButtonMove off only unchecks and disables the master checkbox.
                        // The per-axis buttons and delta boxes keep their last state.
                        checkBox_StepMove.Checked = false;

                        checkBox_StepMove.Enabled = false;
                    }
                }

                // JoyStickUse and JoyStickCtrl are handled identically. If a command carries both,
                // the ratios are broadcast twice and the later key decides the checkbox.
                if (Pairs.ContainsKey("JoyStickUse"))
                {
                    if (Pairs["JoyStickUse"] == "Yes")
                    {
                        // Ratios are optional. When absent, the values already in
                        // TeleRobotSettings are still broadcast below, so partners get
                        // re-synchronised either way.
                        if(Pairs.ContainsKey("ControlRatioTranslation"))
                            TeleRobotSettings.ControlRatioTranslation = float.Parse(Pairs["ControlRatioTranslation"]);

                        if (Pairs.ContainsKey("ControlRatioRotation"))
                            TeleRobotSettings.ControlRatioRotation = float.Parse(Pairs["ControlRatioRotation"]);

                        // "[FOR_ALL][]" sends to every client with an empty client name. The
                        // receivers apply the value through the SetVariable branch further down in
                        // this method.
                        SendMessage("[FOR_ALL][]SetVariable#ControlRatioTranslation:" +
                            TeleRobotSettings.ControlRatioTranslation.ToString());

                        SendMessage("[FOR_ALL][]SetVariable#ControlRatioRotation:" +
                            TeleRobotSettings.ControlRatioRotation.ToString());
                        
                        checkBox_JoyStickCtrl.Enabled = true;
                        checkBox_JoyStickCtrl.Checked = true;
                    }
                    else
                    {
                        checkBox_JoyStickCtrl.Checked = false;

                        checkBox_JoyStickCtrl.Enabled = false;
                    }
                }

                if (Pairs.ContainsKey("JoyStickCtrl"))
                {
                    if (Pairs["JoyStickCtrl"] == "Yes")
                    {
                        if (Pairs.ContainsKey("ControlRatioTranslation"))
                            TeleRobotSettings.ControlRatioTranslation = float.Parse(Pairs["ControlRatioTranslation"]);

                        if (Pairs.ContainsKey("ControlRatioRotation"))
                            TeleRobotSettings.ControlRatioRotation = float.Parse(Pairs["ControlRatioRotation"]);

                        SendMessage("[FOR_ALL][]SetVariable#ControlRatioTranslation:" +
                            TeleRobotSettings.ControlRatioTranslation.ToString());

                        SendMessage("[FOR_ALL][]SetVariable#ControlRatioRotation:" +
                            TeleRobotSettings.ControlRatioRotation.ToString());

                        checkBox_JoyStickCtrl.Enabled = true;
                        checkBox_JoyStickCtrl.Checked = true;
                    }
                    else
                    {
                        checkBox_JoyStickCtrl.Checked = false;

                        checkBox_JoyStickCtrl.Enabled = false;
                    }
                }

                // IconCtrl toggles the icon-control checkbox. The two step sizes below are read
                // whenever the IconCtrl key is present, whether it says "Yes" or not.
                if (Pairs.ContainsKey("IconCtrl"))
                {
                    if (Pairs["IconCtrl"] == "Yes")
                    {
                        checkBox_IconCtrl.Enabled = true;
                        checkBox_IconCtrl.Checked = true;
                    }
                    else
                    {
                        checkBox_IconCtrl.Checked = false;

                        checkBox_IconCtrl.Enabled = false;
                    }

                    // The invalid-input fallback follows the current target's mode, not the box
                    // being filled. With IfByAngle true, an unreadable DeltaDis shows
                    // EndMoveDeltaAngle. DeltaAngle behaves the same way the other way round.
                    if (Pairs.ContainsKey("DeltaDis"))
                    {
                        double Delta;
                        if (double.TryParse(Pairs["DeltaDis"], NumberStyles.Float, NumberFormatInfo.InvariantInfo, out Delta) == false)
                        {
                            if (CurrentTarget.IfByAngle == true) //rotating
                                Delta = TeleRobotSettings.EndMoveDeltaAngle;
                            else
                                Delta = TeleRobotSettings.EndMoveDeltaDis;
                        }
                        textBox_StepDeltaDis.Text = Delta.ToString();
                    }

                    if (Pairs.ContainsKey("DeltaAngle"))
                    {
                        double Delta;
                        if (double.TryParse(Pairs["DeltaAngle"], NumberStyles.Float, NumberFormatInfo.InvariantInfo, out Delta) == false)
                        {
                            if (CurrentTarget.IfByAngle == true) //rotating
                                Delta = TeleRobotSettings.EndMoveDeltaAngle;
                            else
                                Delta = TeleRobotSettings.EndMoveDeltaDis;
                        }
                        textBox_StepDeltaAngle.Text = Delta.ToString();
                    }
                }

                // VoiceCtrl and AudioCtrl both drive checkBox_VoiceCtrl. AudioCtrl is applied
                // second, so it wins when the two disagree.
                if (Pairs.ContainsKey("VoiceCtrl"))
                {
                    if (Pairs["VoiceCtrl"] == "Yes")
                    {
                        checkBox_VoiceCtrl.Enabled = true;
                        checkBox_VoiceCtrl.Checked = true;
                    }
                    else
                    {
                        checkBox_VoiceCtrl.Checked = false;

                        checkBox_VoiceCtrl.Enabled = false;
                    }
                }

                if (Pairs.ContainsKey("AudioCtrl"))
                {
                    if (Pairs["AudioCtrl"] == "Yes")
                    {
                        checkBox_VoiceCtrl.Enabled = true;
                        checkBox_VoiceCtrl.Checked = true;
                    }
                    else
                    {
                        checkBox_VoiceCtrl.Checked = false;

                        checkBox_VoiceCtrl.Enabled = false;
                    }
                }

                // EndCtrl is applied after IconCtrl, JoyStick and Voice keys, so it overrides
                // them. "No" unchecks all four boxes but disables only the EndCtrl box itself.
                // "Yes" re-enables all four but checks only EndCtrl.
                if (Pairs.ContainsKey("EndCtrl"))
                {
                    if (Pairs["EndCtrl"] == "Yes")
                    {
                        checkBox_EndCtrl.Enabled = true;
                        checkBox_EndCtrl.Checked = true;
                        checkBox_IconCtrl.Enabled = true;
                        checkBox_JoyStickCtrl.Enabled = true;
                        checkBox_VoiceCtrl.Enabled = true;
                    }
                    else
                    {
                        checkBox_EndCtrl.Checked = false;
                        checkBox_EndCtrl.Enabled = false;
                        checkBox_IconCtrl.Checked = false;
                        checkBox_JoyStickCtrl.Checked = false;
                        checkBox_VoiceCtrl.Checked = false;
                    }
                }

                // The HTY5 and BigArm position displays are set only when PathCtrl is "Yes". A
                // missing ShowPosBy… key then unchecks its box rather than leaving it alone.
                if (Pairs.ContainsKey("PathCtrl"))
                {
                    if (Pairs["PathCtrl"] == "Yes")
                    {
                        checkBox_PathCtrl.Enabled = true;
                        checkBox_PathCtrl.Checked = true;

                        if (Pairs.ContainsKey("ShowPosByHTY5") && Pairs["ShowPosByHTY5"] == "Yes")
                        {
                            checkBox_ShowPosByHTY5.Checked = true;
                        }
                        else
                        {
                            checkBox_ShowPosByHTY5.Checked = false;
                        }

                        if (Pairs.ContainsKey("ShowPosByBigArm") && Pairs["ShowPosByBigArm"] == "Yes")
                        {
                            checkBox_ShowPosByBigArm.Checked = true;
                        }
                        else
                        {
                            checkBox_ShowPosByBigArm.Checked = false;
                        }
                    }
                    else
                    {
                        checkBox_PathCtrl.Checked = false;

                        checkBox_PathCtrl.Enabled = false;
                    }
                }

                // Either AutoPath or PathPlanning may switch automatic paths on; "Yes" in either
                // is enough. The gap and radius values are read only in that case, with
                // double.Parse in the current culture.
                if (Pairs.ContainsKey("AutoPath") || Pairs.ContainsKey("PathPlanning"))
                {
                    if ((Pairs.ContainsKey("AutoPath") && Pairs["AutoPath"] == "Yes") ||
                        (Pairs.ContainsKey("PathPlanning") && Pairs["PathPlanning"] == "Yes"))
                    {
                        CurrentTarget.MovingPath.IfAutoPath = true;

                        if (Pairs.ContainsKey("MinPointGap"))
                        {
                            CurrentTarget.MovingPath.AutoPath.MinPointGap = double.Parse(Pairs["MinPointGap"]);
                        }
                        if (Pairs.ContainsKey("SafetyRadius"))
                        {
                            CurrentTarget.MovingPath.AutoPath.SafetyRadius = double.Parse(Pairs["SafetyRadius"]);
                        }
                    }
                    else
                        CurrentTarget.MovingPath.IfAutoPath = false;
                }

                // Shows or hides the candidate-points group and restacks the raw-path group
                // beneath it. The Sub-keys below are read only when UseCandidatePoints is present.
                if (Pairs.ContainsKey("UseCandidatePoints"))
                {
                    if (Pairs["UseCandidatePoints"] == "Yes")
                    {
                        groupBox_CandidatePoints.Visible = true;
                        // The raw-path group starts 10 px below the candidate group and ends 3 px
                        // above the path-file button. With candidates at Top 20 and Height 100,
                        // and the button at Top 400, it gets Top 130 and Height 267.
                        groupBox_RawPathPoints.Top = groupBox_CandidatePoints.Top + groupBox_CandidatePoints.Height + 10;
                        groupBox_RawPathPoints.Height = button_SelectPathFile.Top - groupBox_RawPathPoints.Top-3;
                    }
                    else
                    {
                        groupBox_CandidatePoints.Visible = false;
                        // With the candidate group hidden, the raw-path group moves up to take its
                        // place. With the same numbers it gets Top 20 and Height 377.
                        groupBox_RawPathPoints.Top = groupBox_CandidatePoints.Top;
                        groupBox_RawPathPoints.Height = button_SelectPathFile.Top - groupBox_RawPathPoints.Top-3;
                    }

                    if (Pairs.ContainsKey("LoadCandidatePointsFile"))
                    {
                        if (Pairs["LoadCandidatePointsFile"] == "Yes")
                        {
                            button_SelectCandidatePointsFile.Enabled = true;
                        }
                        else
                        {
                            button_SelectCandidatePointsFile.Enabled = false;
                        }
                    }

                    if (Pairs.ContainsKey("SaveCandidatePointsFile"))
                    {
                        if (Pairs["SaveCandidatePointsFile"] == "Yes")
                        {
                            button_SaveCandidatePoints.Enabled = true;
                        }
                        else
                        {
                            button_SaveCandidatePoints.Enabled = false;
                        }
                    }

                    // EditFileName is one key shared by three sections: candidate file, raw
                    // path-point file and path file. Each section applies it only when its own
                    // parent key is present.
                    if (Pairs.ContainsKey("EditFileName"))
                    {
                        if (Pairs["EditFileName"] == "Yes")
                        {
                            textBox_CandidatePointsFile.Enabled = true;
                        }
                        else
                        {
                            textBox_CandidatePointsFile.Enabled = false;
                        }
                    }

                    // All four candidate-point editing buttons are enabled or disabled together.
                    if (Pairs.ContainsKey("EditCandidatePoints"))
                    {
                        if (Pairs["EditCandidatePoints"] == "Yes")
                        {
                            button_SetCurrentCandidatePoint.Enabled = true;
                            button_UpdateSelectedCandidatePoint.Enabled = true;
                            button_DeleteSelectedCandidatePoint.Enabled = true;
                            button_SortCandidatePoints.Enabled = true;
                        }
                        else
                        {
                            button_SetCurrentCandidatePoint.Enabled = false;
                            button_UpdateSelectedCandidatePoint.Enabled = false;
                            button_DeleteSelectedCandidatePoint.Enabled = false;
                            button_SortCandidatePoints.Enabled = false;
                        }
                    }
                }

                // Hides or shows the raw path-point group. Unlike UseCandidatePoints, the layout
                // is not recomputed here.
                if (Pairs.ContainsKey("UsePathPoints"))
                {
                    if (Pairs["UsePathPoints"] == "Yes")
                        groupBox_RawPathPoints.Visible = true;
                    else
                        groupBox_RawPathPoints.Visible = false;

                    if (Pairs.ContainsKey("LoadPathPointsFile"))
                    {
                        if (Pairs["LoadPathPointsFile"] == "Yes")
                        {
                            button_SelectPathPointsFile.Enabled = true;
                        }
                        else
                        {
                            button_SelectPathPointsFile.Enabled = false;
                        }
                    }

                    if (Pairs.ContainsKey("SavePathPointsFile"))
                    {
                        if (Pairs["SavePathPointsFile"] == "Yes")
                        {
                            button_SaveRawPathPoints.Enabled = true;
                        }
                        else
                        {
                            button_SaveRawPathPoints.Enabled = false;
                        }
                    }

                    if (Pairs.ContainsKey("EditFileName"))
                    {
                        if (Pairs["EditFileName"] == "Yes")
                        {
                            textBox_RawPathPointsFile.Enabled = true;
                        }
                        else
                        {
                            textBox_RawPathPointsFile.Enabled = false;
                        }
                    }

                    // Showing the auto-select controls shortens the list to end 2 px above
                    // textBox_MaxDis. Hiding them stretches the list down to the bottom of that
                    // box. With the list at Top 50 and the box at Top 300, Height 20, the list
                    // height is 248 or 270.
                    if (Pairs.ContainsKey("AutoSelectMidPoints"))
                    {
                        if (Pairs["AutoSelectMidPoints"] == "Yes")
                        {
                            button_AutoSelectMidPoints.Visible = true;
                            label_MaxDis.Visible = true;
                            textBox_MaxDis.Visible = true;
                            listBox_RawPathPoints.Height = textBox_MaxDis.Top - listBox_RawPathPoints.Top - 2;
                        }
                        else
                        {
                            button_AutoSelectMidPoints.Visible = false;
                            label_MaxDis.Visible = false;
                            textBox_MaxDis.Visible = false;
                            listBox_RawPathPoints.Height = textBox_MaxDis.Top - listBox_RawPathPoints.Top + textBox_MaxDis.Height;
                        }
                    }

                    if (Pairs.ContainsKey("EditMaxDis"))
                    {
                        if (Pairs["EditMaxDis"] == "Yes")
                        {
                            textBox_MaxDis.Enabled = true;
                        }
                        else
                        {
                            textBox_MaxDis.Enabled = false;
                        }
                    }

                    // The five path-point editing buttons move together, including reordering.
                    if (Pairs.ContainsKey("EditPathPoints"))
                    {
                        if (Pairs["EditPathPoints"] == "Yes")
                        {
                            button_SetCurrentPathPoint.Enabled = true;
                            button_UpdateSelectedPathPoint.Enabled = true;
                            button_DeleteSelectedPathPoint.Enabled = true;
                            button_MoveUpPathPoint.Enabled = true;
                            button_MoveDownPathPoint.Enabled = true;
                        }
                        else
                        {
                            button_SetCurrentPathPoint.Enabled = false;
                            button_UpdateSelectedPathPoint.Enabled = false;
                            button_DeleteSelectedPathPoint.Enabled = false;
                            button_MoveUpPathPoint.Enabled = false;
                            button_MoveDownPathPoint.Enabled = false;
                        }
                    }
                }

                // Every path sub-key is read only when UsePath is "Yes". "No" changes nothing
                // here, so buttons keep their previous state.
                if (Pairs.ContainsKey("UsePath"))
                {
                    if (Pairs["UsePath"] == "Yes")
                    {
                        if (Pairs.ContainsKey("LoadPathFile"))
                        {
                            if (Pairs["LoadPathFile"] == "Yes")
                            {
                                button_SelectPathFile.Enabled = true;
                            }
                            else
                            {
                                button_SelectPathFile.Enabled = false;
                            }
                        }

                        if (Pairs.ContainsKey("SavePathFile"))
                        {
                            if (Pairs["SavePathFile"] == "Yes")
                            {
                                button_SavePath.Enabled = true;
                            }
                            else
                            {
                                button_SavePath.Enabled = false;
                            }
                        }

                        if (Pairs.ContainsKey("EditFileName"))
                        {
                            if (Pairs["EditFileName"] == "Yes")
                            {
                                textBox_PathFile.Enabled = true;
                            }
                            else
                            {
                                textBox_PathFile.Enabled = false;
                            }
                        }

                        if (Pairs.ContainsKey("CalAcceleration"))
                        {
                            if (Pairs["CalAcceleration"] == "Yes")
                            {
                                button_CalAcceleration.Enabled = true;
                            }
                            else
                            {
                                button_CalAcceleration.Enabled = false;
                            }
                        }

                        if (Pairs.ContainsKey("GenPath"))
                        {
                            if (Pairs["GenPath"] == "Yes")
                            {
                                button_GenPath.Enabled = true;
                            }
                            else
                            {
                                button_GenPath.Enabled = false;
                            }
                        }

                        if (Pairs.ContainsKey("TestPath"))
                        {
                            if (Pairs["TestPath"] == "Yes")
                            {
                                button_TestPath.Enabled = true;

                            }
                            else
                            {
                                button_TestPath.Enabled = false;
                            }
                        }

                        // StepLength, Time, MovingSpeed and EditPathParam are nested under the
                        // RunPath key. They are ignored unless RunPath is present, whatever its
                        // value.
                        if (Pairs.ContainsKey("RunPath"))
                        {
                            if (Pairs["RunPath"] == "Yes")
                            {
                                button_RunPath.Enabled = true;
                            }
                            else
                            {
                                button_RunPath.Enabled = false;
                            }

                            if (Pairs.ContainsKey("StepLength"))
                                CurrentTarget.MovingPath.StepLength = double.Parse(Pairs["StepLength"]);

                            if (Pairs.ContainsKey("Time"))
                            {
                                // Time and MovingSpeed are stored on the current target's path and
                                // echoed into their boxes. Both may be given, and each is kept.
                                CurrentTarget.MovingPath.TotalTime = double.Parse(Pairs["Time"]);
                                textBox_EstimatedTime.Text = CurrentTarget.MovingPath.TotalTime.ToString();
                            }
                            if (Pairs.ContainsKey("MovingSpeed"))
                            {
                                CurrentTarget.MovingPath.MovingSpeed = double.Parse(Pairs["MovingSpeed"]);
                                textBox_MovingSpeed.Text = CurrentTarget.MovingPath.MovingSpeed.ToString();
                            }

                            if (Pairs.ContainsKey("EditPathParam"))
                            {
                                if (Pairs["EditPathParam"] == "Yes")
                                {
                                    textBox_MovingSpeed.Enabled = true;
                                    textBox_EstimatedTime.Enabled = true;
                                }
                                else
                                {
                                    textBox_MovingSpeed.Enabled = false;
                                    textBox_EstimatedTime.Enabled = false;
                                }
                            }
                        }

                        // The four path option checkboxes are shown or hidden as a group. Their
                        // Checked state is left unchanged.
                        if (Pairs.ContainsKey("PathOptions"))
                        {
                            if (Pairs["PathOptions"] == "Yes")
                            {
                                checkBox_AutoPath.Visible = true;
                                checkBox_Interp.Visible = true;
                                checkBox_Reverse.Visible = true;
                                checkBox_ShowTrace.Visible = true;

                            }
                            else
                            {
                                checkBox_AutoPath.Visible = false;
                                checkBox_Interp.Visible = false;
                                checkBox_Reverse.Visible = false;
                                checkBox_ShowTrace.Visible = false;
                            }
                        }
                    }
                }                


                // Enables the standard-view button for HTY1 or for other objects. VirtualViewHTY1
                // and VirtualViewOther are independent.
                if (Pairs.ContainsKey("VirtualViewHTY1"))
                {
                    if (Pairs["VirtualViewHTY1"] == "Yes")
                    {
                        button_SetStandardViewHTY1.Enabled = true;
                    }
                    else
                    {
                        button_SetStandardViewHTY1.Enabled = false;
                    }
                }

                if (Pairs.ContainsKey("VirtualViewOther"))
                {
                    if (Pairs["VirtualViewOther"] == "Yes")
                    {
                        button_SetStandardView.Enabled = true;
                    }
                     else
                    {
                        button_SetStandardView.Enabled = false;
                    }
                } 
                
                // The Yes/No value maps directly to the bool passed to ShowCoordinateSystem.
                if (Pairs.ContainsKey("ShowCoordinateSystem"))
                {
                    if (Pairs["ShowCoordinateSystem"] == "Yes")
                    {
                        ShowCoordinateSystem(true);
                    }
                    else
                    {
                        ShowCoordinateSystem(false);
                    }
                }                
                
                if (Pairs.ContainsKey("ShowTimeDelay"))
                {
                    if (Pairs["ShowTimeDelay"] == "Yes")
                    {
                        // Turning the delay display on resets both measurement stamps to
                        // InitDateTime, so the next delay shown starts from a clean pair.
                        IfShowTimeDelay = true;

                        TimeDelayCalStart = InitDateTime;
                        TimeDelayCalEnd = InitDateTime;

                        label_TimeDelay.Visible = true;
                        textBox_TimeDelay.Visible = true;
                    }
                    else
                    {
                        IfShowTimeDelay = false;

                        label_TimeDelay.Visible = false;
                        textBox_TimeDelay.Visible = false;
                    }
                }

                // AdjustLayout derives both boxes' Visible from these settings.
                if (Pairs.ContainsKey("ShowArmLock"))
                {
                    TeleRobotSettings.IfShowArmLock = Pairs["ShowArmLock"] == "Yes";
                    // AdjustLayoutAndSize runs once for each of ShowArmLock, ShowParam and
                    // ShowCtrlRatio present, so up to three times in one command. Each run sees
                    // the settings applied so far.
                    AdjustLayoutAndSize();
                }

                if (Pairs.ContainsKey("ShowParam"))
                {
                    TeleRobotSettings.IfShowParam = Pairs["ShowParam"] == "Yes";
                    AdjustLayoutAndSize();
                }

                if (Pairs.ContainsKey("ShowCtrlRatio"))
                {
                    if (Pairs["ShowCtrlRatio"] == "Yes")
                    {
                        // Both ratio track bars are shown or hidden together, then the layout is
                        // recomputed to take up or give back their space.
                        trackBar_CtrlRatioTranslation.Visible = true;
                        trackBar_CtrlRatioRotation.Visible = true;
                    }
                    else
                    {
                        trackBar_CtrlRatioTranslation.Visible = false;
                        trackBar_CtrlRatioRotation.Visible = false;
                    }

                    AdjustLayoutAndSize();
                }

                if (Pairs.ContainsKey("ShowConnections"))
                {
                    if (Pairs["ShowConnections"] == "Yes")
                    {
                        // The Yes/No value maps directly to the bool passed to ShowConnections.
                        ShowConnections(true);
                    }
                    else
                    {
                        ShowConnections(false);
                    }
                }


                if (Pairs.ContainsKey("ShowOnOrbitCollisionAlarmPrimary"))
                {
                    if (Pairs["ShowOnOrbitCollisionAlarmPrimary"] == "Yes")
                    {
                        // The primary and secondary on-orbit collision alarms are switched
                        // independently. Each passes its Yes/No as a bool.
                        ShowOnOrbitCollisionAlarmPrimary(true);
                    }
                    else
                    {
                        ShowOnOrbitCollisionAlarmPrimary(false);
                    }
                }

                if (Pairs.ContainsKey("ShowOnOrbitCollisionAlarmSecondary"))
                {
                    if (Pairs["ShowOnOrbitCollisionAlarmSecondary"] == "Yes")
                    {
                        ShowOnOrbitCollisionAlarmSecondary(true);
                    }
                    else
                    {
                        ShowOnOrbitCollisionAlarmSecondary(false);
                    }
                }

                if (Pairs.ContainsKey("CollisionDetection"))
                {
                    // Collision options are read only when CollisionDetection is "Yes". The
                    // threshold is kept in TeleRobotSettings and echoed into
                    // textBox_AlarmThreshold, whose visibility is set by ShowAlarmThreshold.
                    if (Pairs["CollisionDetection"] == "Yes")
                    {
                        TeleRobotSettings.IfCollisionDetection = true;

                        if (Pairs.ContainsKey("CollisionAlarmThreshold"))
                        {
                            TeleRobotSettings.CollisionAlarmThreshold = float.Parse(Pairs["CollisionAlarmThreshold"]);

                            textBox_AlarmThreshold.Text = TeleRobotSettings.CollisionAlarmThreshold.ToString();
                        }
                        if (Pairs.ContainsKey("MinDisToWriteLog"))
                        {
                            // The array is replaced with one slot per comma entry, and unreadable
                            // entries keep the default 0. "100,abc,50" gives [100, 0, 50]. An
                            // empty value gives a single 0.
                            string[] ValueStrs = Pairs["MinDisToWriteLog"].Split(',');
                            CollisionLogDis = new float[ValueStrs.Length];
                            for (int i = 0; i < ValueStrs.Length; i++)
                            {
                                float Value;
                                if (float.TryParse(ValueStrs[i], NumberStyles.Float, NumberFormatInfo.InvariantInfo, out Value))
                                {
                                    CollisionLogDis[i] = Value;
                                }
                            }
                        }

                        // Each alarm option is a separate key. A key that is absent leaves its
                        // TeleRobotSettings flag as it was.
                        if (Pairs.ContainsKey("IfAllowStopAlarm") )
                        {
                            if (Pairs["IfAllowStopAlarm"] == "Yes")
                                TeleRobotSettings.IfAllowStopAlarm = true;
                            else
                                TeleRobotSettings.IfAllowStopAlarm = false;
                        }

                        if (Pairs.ContainsKey("IfCollisionSoundAlarm"))
                        {
                            if (Pairs["IfCollisionSoundAlarm"] == "Yes")
                                TeleRobotSettings.IfCollisionSoundAlarm = true;
                            else
                                TeleRobotSettings.IfCollisionSoundAlarm = false;
                        }
                        
                        if (Pairs.ContainsKey("IfCollisionVoiceAlarm"))
                        {
                            if (Pairs["IfCollisionVoiceAlarm"] == "Yes")
                                TeleRobotSettings.IfCollisionVoiceAlarm = true;
                            else
                                TeleRobotSettings.IfCollisionVoiceAlarm = false;
                        }

                        // The alarm checkbox is only turned on here, never off. If both sound and
                        // voice alarms end up false, its state is left as it was.
                        if (TeleRobotSettings.IfCollisionSoundAlarm || TeleRobotSettings.IfCollisionVoiceAlarm)
                        {
                            checkBox_VoiceAlarm.Checked = true;
                        }
                        
                        if (Pairs.ContainsKey("IfStopOnAlarm"))
                        {
                            if (Pairs["IfStopOnAlarm"] == "Yes")
                                TeleRobotSettings.IfStopOnAlarm = true;
                            else
                                TeleRobotSettings.IfStopOnAlarm = false;
                        }
                    }
                    else
                    {
                        // Switching detection off also blanks every distance, object-name and
                        // threshold box, then unchecks and disables the alarm checkbox.
                        TeleRobotSettings.IfCollisionDetection = false;

                        textBox_Object1.Text = "";
                        textBox_Object2.Text = "";
                        textBox_Object1HTY.Text = "";
                        textBox_Object2HTY.Text = "";
                        textBox_MinDis.Text = "";
                        textBox_MinDisHTY.Text = "";
                        textBox_AlarmThreshold.Text = "";

                        checkBox_VoiceAlarm.Checked = false;
                        checkBox_VoiceAlarm.Enabled = false;
                    }
                }


                // Cleared only on a normal end. An exception from any Parse above leaves the
                // method with the flag still true.
                IfNetCmdPerforming = false;
                return;
            }

            // These two settings are applied for any command that reaches this point: SetVariable,
            // Pause/Stop while not started, a repeated Start and unknown commands. Every command
            // handled with an earlier return skips them.
            if (Pairs.ContainsKey("IfUpdateCollisionForAll"))
            {
                if (Pairs["IfUpdateCollisionForAll"] == "Yes")
                    TeleRobotSettings.IfUpdateCollisionForAll = true;
                else
                    TeleRobotSettings.IfUpdateCollisionForAll = false;
            }

            if (Pairs.ContainsKey("IfUpdateClosenessForAll"))
            {
                if (Pairs["IfUpdateClosenessForAll"] == "Yes")
                    TeleRobotSettings.IfUpdateClosenessForAll = true;
                else
                    TeleRobotSettings.IfUpdateClosenessForAll = false;
            }           

            // A partner's track bar broadcast (FenreNo.PanelsReplayLocksAndSmartMove.cs) is applied here; setting Value
            // raises no Scroll, so nothing is sent back.
            float Ratio;
            // The bar shows the ratio ×20, truncated and clamped to 0..Maximum. A ratio of 0.5
            // puts it at 10. A negative ratio puts it at 0. The setting keeps the exact float.
            // float.TryParse here uses the current culture.
            if (ActionCommand == "SetVariable" && Pairs.ContainsKey("ControlRatioTranslation") && float.TryParse(Pairs["ControlRatioTranslation"], out Ratio))
            {
                TeleRobotSettings.ControlRatioTranslation = Ratio;
                trackBar_CtrlRatioTranslation.Value = Math.Max(0, Math.Min(trackBar_CtrlRatioTranslation.Maximum, (int)(Ratio * 20)));
            }
            if (ActionCommand == "SetVariable" && Pairs.ContainsKey("ControlRatioRotation") && float.TryParse(Pairs["ControlRatioRotation"], out Ratio))
            {
                // The rotation bar uses ×500, so 0.02 gives position 10. The same clamp applies,
                // so any ratio above Maximum/500 pins the bar at its end.
                TeleRobotSettings.ControlRatioRotation = Ratio;
                trackBar_CtrlRatioRotation.Value = Math.Max(0, Math.Min(trackBar_CtrlRatioRotation.Maximum, (int)(Ratio * 500)));
            }


            if (ActionCommand == "SetWindowSize")
            {
                if (Pairs.ContainsKey("Height"))
                {
                    // int.Parse throws on non-integer text. Height is applied before Width, and
                    // each is optional.
                    this.Height = int.Parse(Pairs["Height"]);
                }
                if (Pairs.ContainsKey("Width"))
                {
                    this.Width = int.Parse(Pairs["Width"]);
                }
                return;
            }

            if (ActionCommand == "SetControlMode")
            {
                // Setting Checked raises the radio button's change events synchronously, and they
                // run while IfNetCmdPerforming is true. The flag is cleared right after, because
                // these blocks have no try/finally.
                IfNetCmdPerforming = true;
                radioButton_ControlMode.Checked = true;
                IfNetCmdPerforming = false;
                return;
            }

            if (ActionCommand == "SetDebugMode")
            {
                IfNetCmdPerforming = true;
                radioButton_DebugMode.Checked = true;
                IfNetCmdPerforming = false;
                return;
            }

            // On and off are two separate command names, not one command with a Yes/No value.
            if (ActionCommand == "SetSafetyConstrainsOn")
            {
                IfNetCmdPerforming = true;
                checkBox_SafetyConstrains.Checked = true;
                IfNetCmdPerforming = false;
                return;
            }

            if (ActionCommand == "SetSafetyConstrainsOff")
            {
                IfNetCmdPerforming = true;
                checkBox_SafetyConstrains.Checked = false;
                IfNetCmdPerforming = false;
                return;
            }

            // Both names do the same thing and accept only Type "航天员". Type and Name are checked
            // before any target lookup, so an incomplete command leaves CurrentTarget alone.
            if(ActionCommand == "CreateStandardView" || 
                ActionCommand == "CreateVirtualView")
            {
                if (!Pairs.ContainsKey("Type") || !Pairs.ContainsKey("Name"))
                {
                    DisplayMsg("CreateStandardView/CreateVirtualView命令不完整，没有指定Type和Name");
                    return;
                }
                else if (Pairs["Type"] != "航天员")
                {
                    DisplayMsg("CreateStandardView/CreateVirtualView命令只能用于航天员");
                    return;
                }

                // A true result from GetTargetInfo is reported as the object not existing.
                bool ifDataError = GetTargetInfo(ref CurrentTarget,Pairs);

                //使用新指定对象（例：“相机”、名称：“微型相机1”），暂存到CurrentTarget
                if (ifDataError == true)
                {
                    DisplayMsg("CreateStandardView/CreateVirtualView命令指定的操作对象“" + Pairs["Name"] + "”不存在");
                    return;
                }


                // Unspecified sides default to distance 4000 and field of view 90. Each of the
                // eight values can be overridden on its own with float.Parse in the current
                // culture.
                float LeftDis = 4000, RightDis = 4000, TopDis = 4000, BackDis = 4000;
                float LeftFieldOfView = 90, RightFieldOfView = 90, BackFieldOfView = 90, TopFieldOfView = 90;

                if (Pairs.ContainsKey("LeftDis"))
                    LeftDis = float.Parse(Pairs["LeftDis"]);
                if (Pairs.ContainsKey("RightDis"))
                    RightDis = float.Parse(Pairs["RightDis"]);
                if (Pairs.ContainsKey("TopDis"))
                    TopDis = float.Parse(Pairs["TopDis"]);
                if (Pairs.ContainsKey("BackDis"))
                    BackDis = float.Parse(Pairs["BackDis"]);
                if (Pairs.ContainsKey("LeftFieldOfView"))
                    LeftFieldOfView = float.Parse(Pairs["LeftFieldOfView"]);
                if (Pairs.ContainsKey("RightFieldOfView"))
                    RightFieldOfView = float.Parse(Pairs["RightFieldOfView"]);
                if (Pairs.ContainsKey("BackFieldOfView"))
                    BackFieldOfView = float.Parse(Pairs["BackFieldOfView"]);
                if (Pairs.ContainsKey("TopFieldOfView"))
                    TopFieldOfView = float.Parse(Pairs["TopFieldOfView"]);

                bool IfAttachedTo = false;
                if (Pairs.ContainsKey("IfAttachedTo") && Pairs["IfAttachedTo"] == "Yes")
                    IfAttachedTo = true;

                IfNetCmdPerforming = true;
                // The third argument is passed as the constant 0. The view is built for the target
                // just looked up, and the form is then refreshed for it with the flag held.
                CreateStandardView(CurrentTarget, IfAttachedTo, 0, LeftDis, RightDis, TopDis, BackDis,
                                    LeftFieldOfView, RightFieldOfView, TopFieldOfView, BackFieldOfView);
                RefreshForCurrentTarget();               
                IfNetCmdPerforming = false;

                return;
            }

            // SetTarget selects an object and can also push state into it: lock, pose, field of
            // view, view window or joint locks. A camera name that GetTargetInfo cannot find is
            // not rejected; it is registered as a new camera further down.
            if (ActionCommand == "SetTarget")
            {
                if (!Pairs.ContainsKey("Type") || !Pairs.ContainsKey("Name"))
                {
                    DisplayMsg("SetTarget命令不完整，没有指定Type和Name");
                    return;
                }

                // The extra true argument is passed only by SetTarget. ifDataError is kept,
                // because the camera branch uses it to decide whether to add the camera.
                bool ifDataError = GetTargetInfo(ref CurrentTarget, Pairs, true);     //使用新指定对象，暂存到CurrentTarget
                if (ifDataError && Pairs["Type"] != "相机") { DisplayMsg("SetTarget命令指定的操作对象“" + Pairs["Name"] + "”不存在"); return; }

                // IfLocked is stored before any pose is applied, and only when the key is present.
                if (Pairs.ContainsKey("IfLocked"))
                {
                    if (Pairs["IfLocked"] == "Yes")
                        CurrentTarget.IfLocked = true;
                    else
                        CurrentTarget.IfLocked = false;
                }

                // A target not shown before is set up from the live data first, so that setup does
                // not later overwrite the values this command gives it.
                if (!ifDataError && !CurrentTarget.IfInited) RefreshForCurrentTarget();
                // A commanded pose is kept, as after 设置目标位姿: the answer to that setup's state
                // query then updates only 实际位姿.
                if (Pairs.ContainsKey("PosOrient")) CurrentTarget.IfToInitTargetV = false;

                IfNetCmdPerforming = true;
                // Only CAMERA, OTHER and ARM have cases. Any other object type gets just the final
                // refresh and update flags.
                switch (CurrentTarget.TargetObjectType)
                {
                    case object_type.CAMERA:
                        // BaseID and ID use short.Parse, so values outside -32768..32767 throw.
                        if (Pairs.ContainsKey("BaseID"))
                            CurrentTarget.TargetData.BaseID = short.Parse(Pairs["BaseID"]);

                        if (Pairs.ContainsKey("ID"))
                            CurrentTarget.TargetData.ObjectID = short.Parse(Pairs["ID"]);

                        if (Pairs.ContainsKey("PosOrient"))
                            CommonFun.GetPosOrient(CurrentTarget.TargetData.Data, Pairs["PosOrient"]);
                        
                        if (Pairs.ContainsKey("FieldOfView"))
                            CurrentTarget.TargetData.Data.FieldOfView = float.Parse(Pairs["FieldOfView"]);

                        // A ViewWindow with a PosOrient is deferred through IfToSetViewWindow.
                        // Without a PosOrient the window is switched at once, and the method
                        // returns.
                        if (Pairs.ContainsKey("ViewWindow"))
                        {
                            CurrentTarget.ViewWindowName = Pairs["ViewWindow"];

                            //补充代码，即时切换，没有继续运动的状态
                            if (Pairs.ContainsKey("PosOrient"))
                            {
                                //继续运动
                                CurrentTarget.IfToSetViewWindow = true;
                            }
                            else
                            {
                                //即时刷新
                                comboBox_ViewWindow.Text = CurrentTarget.ViewWindowName;
                                // The window index passed is one less than the combo position:
                                // position 3 sends 2. Position 0 gives (byte)(-1), which is 255 in
                                // the default unchecked context.
                                comboBox_ViewWindow.SelectedIndex = comboBox_ViewWindow.Items.IndexOf(comboBox_ViewWindow.Text);
                                SetViewWindow(CurrentTarget.TargetData.ObjectID,
                                              (byte)(comboBox_ViewWindow.SelectedIndex - 1));
                                CurrentTarget.IfToSetViewWindow = false;
                                IfNetCmdPerforming = false;
                                // This early return also skips the new-camera registration below,
                                // the final refresh and the IfDataUpdated flags.
                                return;
                            }
                        }

                        if (ifDataError == true)
                        {
                            // The camera is built from the values just applied to CurrentTarget:
                            // ID, name, base ID, pose and field of view.
                            TeleRobotCameraClass cam = new TeleRobotCameraClass();
                            cam.Camera.idcode2 = Const.idcode2_SetCamera;
                            cam.Camera.idcode1 = Const.idcode1;
                            cam.Camera.CameraID = CurrentTarget.TargetData.ObjectID;
                            cam.Camera.CameraName = CurrentTarget.TargetObjectName;
                            cam.Camera.BaseID = CurrentTarget.TargetData.BaseID;
                            CommonFun.CopyPosOrient(ref cam.Camera.PosOrient6, CurrentTarget.TargetData.Data);
                            cam.Camera.FieldOfView = CurrentTarget.TargetData.Data.FieldOfView;

                            Cameras.CameraList.Add(cam);
                            Cameras.NameIDs.Add(CurrentTarget.TargetObjectName, CurrentTarget.TargetData.ObjectID);
                            // The ID, name and target ID lists are rebuilt from NameIDs, so they
                            // stay in step with the camera list.
                            CameraIDList = Cameras.NameIDs.Values.ToList();
                            CameraNameList = Cameras.NameIDs.Keys.ToList();
                            TargetObjectIDList = Cameras.NameIDs.Values.ToList();

                            // The handler is detached while DataSource is replaced. Otherwise
                            // rebinding would raise SelectedIndexChanged and run the
                            // user-selection logic in the middle of this command.
                            comboBox_Target.SelectedIndexChanged -= new EventHandler(comboBox_Target_SelectedIndexChanged);
                            comboBox_Target.DataSource = Cameras.NameIDs.Keys.ToList();
                            comboBox_Target.SelectedIndexChanged += new EventHandler(comboBox_Target_SelectedIndexChanged);
                            // The target index is recomputed as the new camera's position among
                            // the NameIDs keys, so it matches the rebuilt combo list.
                            CurrentTarget.TargetObjectIndex = Cameras.NameIDs.Keys.ToList().IndexOf(CurrentTarget.TargetObjectName);
                        }

                        break;

                    case object_type.OTHER:
                        if (Pairs.ContainsKey("PosOrient"))
                        {
                            // The pose is written both to CurrentTarget and to the matching
                            // Objects list entry, so both hold the commanded value.
                            CommonFun.GetPosOrient(CurrentTarget.TargetData.Data, Pairs["PosOrient"]);
                            CommonFun.CopyPosOrient(ref Objects.ObjectList[CurrentTarget.TargetObjectIndex].Object.PosOrient6, CurrentTarget.TargetData.Data);
                        }
                        break;

                    case object_type.ARM:
                        if (Pairs.ContainsKey("IfJointLocked"))
                        {
                            // If the text contains no "Yes" at all, all seven joints are unlocked
                            // and RefreshLockStatus is not called. Otherwise each joint is read by
                            // position.
                            if (!Pairs["IfJointLocked"].Contains("Yes"))
                            {
                                for (int i = 0; i < 7; i++)
                                {
                                    Arms.ArmList[CurrentTarget.TargetObjectIndex].IfLocked[i] = false;
                                }
                            }
                            else
                            {
                                // "No,Yes" locks joint 1 only. Joints 0 and 2–6 are unlocked, the
                                // missing ones because they are not "Yes".
                                string[] IfLockStrs =  Pairs["IfJointLocked"].Split(',');

                                if (IfLockStrs.Length > 0 && IfLockStrs[0] == "Yes")
                                    Arms.ArmList[CurrentTarget.TargetObjectIndex].IfLocked[0] = true;
                                else
                                    Arms.ArmList[CurrentTarget.TargetObjectIndex].IfLocked[0] = false;

                                if (IfLockStrs.Length > 1 && IfLockStrs[1] == "Yes")
                                    Arms.ArmList[CurrentTarget.TargetObjectIndex].IfLocked[1] = true;
                                else
                                    Arms.ArmList[CurrentTarget.TargetObjectIndex].IfLocked[1] = false;

                                if (IfLockStrs.Length > 2 && IfLockStrs[2] == "Yes")
                                    Arms.ArmList[CurrentTarget.TargetObjectIndex].IfLocked[2] = true;
                                else
                                    Arms.ArmList[CurrentTarget.TargetObjectIndex].IfLocked[2] = false;

                                if (IfLockStrs.Length > 3 && IfLockStrs[3] == "Yes")
                                    Arms.ArmList[CurrentTarget.TargetObjectIndex].IfLocked[3] = true;
                                else
                                    Arms.ArmList[CurrentTarget.TargetObjectIndex].IfLocked[3] = false;

                                if (IfLockStrs.Length > 4 && IfLockStrs[4] == "Yes")
                                    Arms.ArmList[CurrentTarget.TargetObjectIndex].IfLocked[4] = true;
                                else
                                    Arms.ArmList[CurrentTarget.TargetObjectIndex].IfLocked[4] = false;

                                if (IfLockStrs.Length > 5 && IfLockStrs[5] == "Yes")
                                    Arms.ArmList[CurrentTarget.TargetObjectIndex].IfLocked[5] = true;
                                else
                                    Arms.ArmList[CurrentTarget.TargetObjectIndex].IfLocked[5] = false;

                                if (IfLockStrs.Length > 6 && IfLockStrs[6] == "Yes")
                                    Arms.ArmList[CurrentTarget.TargetObjectIndex].IfLocked[6] = true;
                                else
                                    Arms.ArmList[CurrentTarget.TargetObjectIndex].IfLocked[6] = false;

                                RefreshLockStatus();
                            }
                        }

                        if (Pairs.ContainsKey("PosOrient"))
                        {
                            // The arm's pose is applied through SetArmPosOrient instead of the
                            // direct copy used for cameras and objects.
                            SetArmPosOrient(CurrentTarget, Pairs["PosOrient"]);
                        }

                        break;
                }

                // The form is refreshed once after all changes. Both update flags are raised so
                // the new state counts as changed data.
                RefreshForCurrentTarget();

                CurrentTarget.IfDataUpdated = true;
                IfDataNotUpdated = true;

                IfNetCmdPerforming = false;
                return;
            }


            //SetTarget 不能用于获取数据（命令不带数据项）
            if (ActionCommand == "GetTarget")
            {
                // GetTarget answers with the object's pose and never changes CurrentTarget,
                // because the lookup fills a new local TeleRobotTarget.
                if (!Pairs.ContainsKey("Type") || !Pairs.ContainsKey("Name"))
                {
                    DisplayMsg("GetTarget命令不完整，没有指定Type和Name");
                    return;
                }

                TeleRobotTarget ReqDataTarget = new TeleRobotTarget();

                if (GetTargetInfo(ref ReqDataTarget, Pairs)) { DisplayMsg("GetTarget命令指定的操作对象“" + Pairs["Name"] + "”不存在"); return; }

                // Any AlwaysUpdate value other than "Yes" clears IfUpdateRequired, so each
                // GetTarget decides it afresh for this request object.
                if (Pairs.ContainsKey("AlwaysUpdate") && Pairs["AlwaysUpdate"] == "Yes")
                    ReqDataTarget.IfUpdateRequired = true;
                else
                    ReqDataTarget.IfUpdateRequired = false;

                if (Pairs.ContainsKey("TargetClientName") && !string.IsNullOrEmpty(Pairs["TargetClientName"]))
                {
                    ReqDataTarget.UpdateClientName = Pairs["TargetClientName"];
                }

                // An empty or absent Domain falls back to InterestedData, which becomes the first
                // bracket of the reply.
                if (Pairs.ContainsKey("Domain") && !string.IsNullOrEmpty(Pairs["Domain"]))
                {
                    ReqDataTarget.UpdateDomain = Pairs["Domain"];
                }
                else
                {
                    ReqDataTarget.UpdateDomain = InterestedData;
                }

                // The pose text has 6 values by default, 9 for arms and 7 for cameras.
                string posOrient = ReqDataTarget.TargetData.Data.GetPosOrientStr6();
                if (ReqDataTarget.TargetObjectType == object_type.ARM)
                    posOrient = ReqDataTarget.TargetData.Data.GetPosOrientStr9();
                if (ReqDataTarget.TargetObjectType == object_type.CAMERA)
                    posOrient = ReqDataTarget.TargetData.Data.GetPosOrientStr7();

                // The reply is "[domain][client]UpdatePosOrient#Type:…;Name:…;PosOrient:…", with
                // Type and Name echoed exactly as received.
                SendMessage("[" + ReqDataTarget.UpdateDomain + "][" +
                           ReqDataTarget.UpdateClientName + "]" +
                            "UpdatePosOrient#Type:" + Pairs["Type"] + ";" +
                            "Name:" + Pairs["Name"] + ";" +
                            "PosOrient:" + posOrient);
                return;
            }

            // StepMove switches CurrentTarget to the named object and moves it by one step per
            // axis.
            if (ActionCommand == "StepMove")
            {
                if (!Pairs.ContainsKey("Type") || !Pairs.ContainsKey("Name"))
                {
                    DisplayMsg("StepMove命令不完整，没有指定Type和Name");
                    return;
                }

                bool ifDataError = GetTargetInfo(ref CurrentTarget, Pairs);     //使用新指定对象，暂存到CurrentTarget
                if (ifDataError) { DisplayMsg("StepMove命令指定的操作对象“" + Pairs["Name"] + "”不存在"); return; }

                //使用新指定项（ByAngle/ByPos)
                IfNetCmdPerforming = true;
                RefreshForCurrentTarget();
                // The mode keys are applied after RefreshForCurrentTarget, so the refresh cannot
                // overwrite them. ByPos is read second and wins: ByAngle:Yes with ByPos:Yes leaves
                // IfByAngle false.
                if (Pairs.ContainsKey("ByAngle"))
                {
                    if (Pairs["ByAngle"] == "Yes")
                        CurrentTarget.IfByAngle = true;
                    else
                        CurrentTarget.IfByAngle = false;
                }
                if (Pairs.ContainsKey("ByPos"))
                {
                    if (Pairs["ByPos"] == "Yes")
                        CurrentTarget.IfByAngle = false;
                    else
                        CurrentTarget.IfByAngle = true;
                }

                // Nine slots start at 0. Entries past the ninth are ignored. An unreadable entry
                // is logged, and TryParse leaves that slot at 0. "1,x,3" moves by
                // [1,0,3,0,0,0,0,0,0].
                float[] Delta = new float[9];

                if (Pairs.ContainsKey("Delta"))
                {
                    string[] DeltaStrs = Pairs["Delta"].Split(',');
                    int Length = Math.Min(DeltaStrs.Length, 9);
                    for (int i = 0; i < Length; i++)
                    {
                        if (float.TryParse(DeltaStrs[i], NumberStyles.Float, NumberFormatInfo.InvariantInfo, out Delta[i]) == false)
                        {
                            WriteLog("Invalid value found - " + Pairs["Delta"]);
                        }
                    }
                }

                // StepMove is called with IfNetCmdPerforming still true from before the refresh,
                // so controls it changes see the flag set.
                StepMove(Delta[0], Delta[1], Delta[2], Delta[3], Delta[4], Delta[5], Delta[6], Delta[7], Delta[8]);

                IfNetCmdPerforming = false;
                return;
            }
            // EndMove works like StepMove but has six delta slots and no ByAngle/ByPos keys.
            if (ActionCommand == "EndMove")
            {
                if (!Pairs.ContainsKey("Type") || !Pairs.ContainsKey("Name"))
                {
                    DisplayMsg("StepMove命令不完整，没有指定Type和Name");
                    return;
                }

                bool ifDataError = GetTargetInfo(ref CurrentTarget, Pairs);     //使用新指定对象，暂存到CurrentTarget
                if (ifDataError) { DisplayMsg("EndMove命令指定的操作对象“" + Pairs["Name"] + "”不存在"); return; }

                IfNetCmdPerforming = true;
                RefreshForCurrentTarget();

                float[] Delta = new float[6];

                if (Pairs.ContainsKey("Delta"))
                {
                    string[] DeltaStrs = Pairs["Delta"].Split(',');
                    // More than six entries are cut off. A failed entry is logged and moves by 0.
                    int Length = Math.Min(DeltaStrs.Length, 6);
                    for (int i = 0; i < Length; i++)
                    {
                        if (float.TryParse(DeltaStrs[i], NumberStyles.Float, NumberFormatInfo.InvariantInfo, out Delta[i]) == false)
                        {
                            WriteLog("Invalid value found - " + Pairs["Delta"]);
                        }
                    }
                }

                EndMove(Delta[0], Delta[1], Delta[2], Delta[3], Delta[4], Delta[5]);

                IfNetCmdPerforming = false;
                return;
            }

            // Loads candidate points for the named target from a file and refreshes their list.
            if (ActionCommand == "LoadCandidatePoints")
            {
                if (!Pairs.ContainsKey("Type") || !Pairs.ContainsKey("Name"))
                {
                    DisplayMsg("LoadCandidatePoints命令不完整，没有指定Type和Name");
                    return;
                }

                bool ifDataError = GetTargetInfo(ref CurrentTarget, Pairs);     //使用新指定对象，暂存到CurrentTarget

                if (ifDataError == true)
                {
                    DisplayMsg("LoadCandidatePoints命令指定的操作对象“" + Pairs["Name"] + "”不存在");
                    return;
                }


                // The refresh runs with the flag held, which also applies to the other file
                // commands below.
                IfNetCmdPerforming = true;
                RefreshForCurrentTarget();
                IfNetCmdPerforming = false;

                if (Pairs.ContainsKey("FileName"))
                {
                    IfNetCmdPerforming = true;
                    string FileName = Pairs["FileName"];
                    textBox_CandidatePointsFile.Text = FileName;
                    bool IfAppend = false;   // "+FileName" adds to the loaded points; the readers have no roll option
                    // A leading "+" means append. "+extra.txt" adds the points from extra.txt to
                    // the loaded list. The text box still shows "+extra.txt".
                    if (FileName.IndexOf("+")==0)
                    {
                        IfAppend = true;
                        FileName = FileName.Substring(1);
                    }
                    // A missing file is skipped without a message. The list is then not refreshed
                    // either.
                    if (File.Exists(FileName))
                    {
                        CurrentTarget.MovingPath.AutoPath.CandidatePoints.ReadPosOrientFile(FileName, IfAppend);

                        RefreshCandidatePointsListBox(false);
                    }
                    IfNetCmdPerforming = false;
                    return;

                }
                else
                {
                    DisplayMsg("LoadCandidatePoints命令需要指定FileName");
                    return;
                }
            }
            // Same flow as LoadCandidatePoints, but for raw path points, with the same "+" append
            // rule.
            if (ActionCommand == "LoadPathPoints")
            {
                if (!Pairs.ContainsKey("Type") || !Pairs.ContainsKey("Name"))
                {
                    DisplayMsg("LoadPathPoints命令不完整，没有指定Type和Name");
                    return;
                }

                bool ifDataError = GetTargetInfo(ref CurrentTarget, Pairs);     //使用新指定对象，暂存到CurrentTarget
                
                if (ifDataError == true)
                {
                    DisplayMsg("LoadPathPoints命令指定的操作对象“" + Pairs["Name"] + "”不存在");
                    return;
                }


                IfNetCmdPerforming = true;
                RefreshForCurrentTarget();
                IfNetCmdPerforming = false;

                if (Pairs.ContainsKey("FileName"))
                {
                    IfNetCmdPerforming = true;
                    string FileName = Pairs["FileName"];
                    textBox_RawPathPointsFile.Text = FileName;

                    bool IfAppend = false;   // "+FileName" adds to the loaded points; the readers have no roll option
                    if (FileName.IndexOf("+") == 0)
                    {
                        IfAppend = true;
                        FileName = FileName.Substring(1);
                    }

                    if (File.Exists(FileName))
                    {
                        CurrentTarget.MovingPath.AutoPath.ReadRawPathPoints(FileName, IfAppend);

                        RefreshPathPoints(false);
                    }
                    IfNetCmdPerforming = false;
                    return;
                }
                else
                {
                    DisplayMsg("LoadPathPoints命令需要指定FileName");
                    return;
                }
            }
            // Chooses middle points from the loaded candidates. The list boxes are checked after
            // the target refresh, so the counts are those shown for the new target.
            if (ActionCommand == "AutoSelectPathPoints")
            {
                if (!Pairs.ContainsKey("Type") || !Pairs.ContainsKey("Name"))
                {
                    DisplayMsg("AutoSelectPathPoints命令不完整，没有指定Type和Name");
                    return;
                }

                bool ifDataError = GetTargetInfo(ref CurrentTarget, Pairs);     //使用新指定对象，暂存到CurrentTarget
                
                if (ifDataError == true)
                {
                    DisplayMsg("AutoSelectPathPoints命令指定的操作对象“" + Pairs["Name"] + "”不存在");
                    return;
                }


                IfNetCmdPerforming = true;
                RefreshForCurrentTarget();
                IfNetCmdPerforming = false;

                if (listBox_CandidatePoints.Items.Count == 0)
                {
                    DisplayMsg("AutoSelectPathPoints命令需先调入可选路径点。");
                    return;
                }

                // At least two raw path points are required: the first and last are used as start
                // and end.
                if (listBox_RawPathPoints.Items.Count < 2)
                {
                    DisplayMsg("AutoSelectPathPoints命令需先选择至少两个点分别作为起点和终点。");
                    return;
                }

                // A MaxDis value is written into the box, and the box text is then parsed. Without
                // the key, the current box text is used. double.Parse throws if that text is not a
                // number.
                if (Pairs.ContainsKey("MaxDis"))
                {
                    IfNetCmdPerforming = true;
                    textBox_MaxDis.Text = Pairs["MaxDis"];
                    IfNetCmdPerforming = false;
                }
                
                CurrentTarget.MovingPath.AutoPath.SelectMidPointsFromCandidatePoints(double.Parse(textBox_MaxDis.Text));
                // No return follows, so control continues into the remaining checks, none of which
                // match this command.
                RefreshPathPoints(false);

            }
            // Loads whole path nodes, not points. There is no "+" append here; ReadPathNodes
            // always gets false. A missing file is skipped without a message.
            if (ActionCommand == "LoadPath")
            {
                if (!Pairs.ContainsKey("Type") || !Pairs.ContainsKey("Name"))
                {
                    DisplayMsg("LoadPath命令不完整，没有指定Type和Name");
                    return;
                }

                bool ifDataError = GetTargetInfo(ref CurrentTarget, Pairs);     //使用新指定对象，暂存到CurrentTarget
                
                if (ifDataError == true)
                {
                    DisplayMsg("LoadPath命令指定的操作对象“" + Pairs["Name"] + "”不存在");
                    return;
                }


                IfNetCmdPerforming = true;
                RefreshForCurrentTarget();
                IfNetCmdPerforming = false;

                if (Pairs.ContainsKey("FileName"))
                {
                    IfNetCmdPerforming = true;
                    textBox_PathFile.Text = Pairs["FileName"];
                    if (File.Exists(Pairs["FileName"]))
                        CurrentTarget.MovingPath.ReadPathNodes(Pairs["FileName"],false);
                    IfNetCmdPerforming = false;
                    return;
                }
                else
                {
                    DisplayMsg("LoadPath命令需要指定FileName");
                    return;
                }
            }
            // Saves the raw path points to FileName. The file is written whether or not it exists,
            // and the target's object type is passed along.
            if (ActionCommand == "SavePathPoints")
            {
                if (!Pairs.ContainsKey("Type") || !Pairs.ContainsKey("Name"))
                {
                    DisplayMsg("SavePathPoints命令不完整，没有指定Type和Name");
                    return;
                }

                bool ifDataError = GetTargetInfo(ref CurrentTarget, Pairs);     //使用新指定对象，暂存到CurrentTarget
                
                if (ifDataError == true)
                {
                    DisplayMsg("SavePathPoints命令指定的操作对象“" + Pairs["Name"] + "”不存在");
                    return;
                }


                IfNetCmdPerforming = true;
                RefreshForCurrentTarget();
                IfNetCmdPerforming = false;

                if (Pairs.ContainsKey("FileName"))
                {
                    IfNetCmdPerforming = true;
                    textBox_RawPathPointsFile.Text = Pairs["FileName"];
                    IfNetCmdPerforming = false;

                    CurrentTarget.MovingPath.AutoPath.SaveRawPathPoints(Pairs["FileName"], CurrentTarget.TargetObjectType);
                    return;
                }
                else
                {
                    DisplayMsg("SavePathPoints命令需要指定FileName");
                    return;
                }
            }
            // Saves the path nodes of the current target to FileName, passing the whole target to
            // SavePathNodes.
            if (ActionCommand == "SavePath")
            {
                if (!Pairs.ContainsKey("Type") || !Pairs.ContainsKey("Name"))
                {
                    DisplayMsg("SavePath命令不完整，没有指定Type和Name");
                    return;
                }

                bool ifDataError = GetTargetInfo(ref CurrentTarget, Pairs);     //使用新指定对象，暂存到CurrentTarget
                
                if (ifDataError == true)
                {
                    DisplayMsg("SavePath命令指定的操作对象“" + Pairs["Name"] + "”不存在");
                    return;
                }


                IfNetCmdPerforming = true;
                RefreshForCurrentTarget();
                IfNetCmdPerforming = false;

                if (Pairs.ContainsKey("FileName"))
                {
                    IfNetCmdPerforming = true;
                    textBox_PathFile.Text = Pairs["FileName"];
                    IfNetCmdPerforming = false;
                    CurrentTarget.MovingPath.SavePathNodes(Pairs["FileName"], CurrentTarget);
                    return;
                }
                else
                {
                    DisplayMsg("SavePath命令需要指定FileName");
                    return;
                }
            }
            // ArmName must be "大臂" or "小臂" when given. This is checked before the target lookup,
            // so a bad arm name leaves CurrentTarget unchanged.
            if (ActionCommand == "SetArmGrasp")
            {
                if (!Pairs.ContainsKey("Type") || !Pairs.ContainsKey("Name"))
                {
                    DisplayMsg("SetArmGrasp命令不完整，没有指定Type和Name");
                    return;
                }

                if (Pairs.ContainsKey("ArmName"))
                {
                    if (Pairs["ArmName"] != "大臂" && Pairs["ArmName"] != "小臂")
                    {
                        DisplayMsg("SetArmGrasp命令中的机械臂名称有错：" + Pairs["ArmName"]);
                        return;
                    }
                }

                bool ifDataError = GetTargetInfo(ref CurrentTarget, Pairs);     //使用新指定对象，暂存到CurrentTarget

                if (ifDataError == true)
                {
                    DisplayMsg("SetArmGrasp命令指定的操作对象“" + Pairs["Name"] + "”不存在");
                    return;
                }


                IfNetCmdPerforming = true;
                RefreshForCurrentTarget();
                IfNetCmdPerforming = false;

                if (Pairs.ContainsKey("ArmName") && Pairs.ContainsKey("IfGrasp"))
                {
                    // Any ArmName that passed the check and is not "大臂" selects TargetSmallArm.
                    TeleRobotTarget TargetSpecifiedArm = null;
                    if (Pairs["ArmName"] == "大臂")
                    {
                        TargetSpecifiedArm = TargetBigArm;
                    }
                    else
                    {
                        TargetSpecifiedArm = TargetSmallArm;
                    }

                    if (Pairs["IfGrasp"] == "Yes")
                    {
                        SetArmGrasp(CurrentTarget, Pairs["ArmName"], true);

                        // The arm's IfWithOperator follows the grasp state only when the grasping
                        // object's Name is exactly "航天员1". For other names only SetArmGrasp runs.
                        if (Pairs["Name"] == "航天员1")
                        {
                            TargetSpecifiedArm.IfWithOperator = true;
                        }
                    }
                    else
                    {
                        SetArmGrasp(CurrentTarget, Pairs["ArmName"], false);

                        if (Pairs["Name"] == "航天员1")
                        {
                            TargetSpecifiedArm.IfWithOperator = false;
                        }
                    }

                    return;
                }
                else
                {
                    DisplayMsg("SetArmGrasp命令需要指定ArmName和IfGrasp");
                    return;
                }
            }

            // Attaches the current target to another object or detaches it, using the object named
            // by AttachToType and AttachToName.
            if (ActionCommand == "SetAttach")
            {
                if (!Pairs.ContainsKey("Type") || !Pairs.ContainsKey("Name"))
                {
                    DisplayMsg("SetAttach命令不完整，没有指定Type和Name");
                    return;
                }

                bool ifDataError = GetTargetInfo(ref CurrentTarget, Pairs);     //使用新指定对象，暂存到CurrentTarget
                
                if (ifDataError == true)
                {
                    DisplayMsg("SetAttach命令指定的操作对象“" + Pairs["Name"] + "”不存在");
                    return;
                }


                IfNetCmdPerforming = true;
                RefreshForCurrentTarget();
                IfNetCmdPerforming = false;

                if (!Pairs.ContainsKey("AttachToType") || !Pairs.ContainsKey("AttachToName"))
                {
                    DisplayMsg("SetAttach命令需要指定AttachToType和AttachToName(要附着的对象）");
                    return;
                }

                // Without LocalPosOrient, the target's existing AttachedPos is used for the new
                // attachment.
                if (Pairs.ContainsKey("LocalPosOrient"))
                    CurrentTarget.AttachedPos = new TeleRobotPosOrientClass(Pairs["LocalPosOrient"]);

                // "机械臂" maps to ARM. Every other type text, including "航天员", "其他物体" and unknown
                // values, stays OTHER.
                object_type AttachedToType = object_type.OTHER;
                switch (Pairs["AttachToType"])
                {
                    case "机械臂":
                        AttachedToType = object_type.ARM;
                        break;
                    case "航天员":
                    case "其他物体":
                        break;
                }
                // AttachedTo is reassigned even when IfAttach is absent, so a command without
                // IfAttach still changes which object the target points to.
                TargetList.GetTarget(ref CurrentTarget.AttachedTo, AttachedToType, Pairs["AttachToName"]);

                if (Pairs.ContainsKey("IfAttach"))
                {
                    // Each IfAttach:Yes adds a new entry, so repeating it adds the target twice.
                    if (Pairs["IfAttach"] == "Yes")
                        CurrentTarget.AttachedTo.Attachments.Add(new TeleRobotAttachment(CurrentTarget, CurrentTarget.AttachedPos));
                    else
                    {
                        // Detaching removes only the first entry whose Target is this object,
                        // found by reference. If none is found, nothing is removed.
                        int i = 0;
                        for (; i < CurrentTarget.AttachedTo.Attachments.Count; i++)
                        {
                            if (CurrentTarget.AttachedTo.Attachments[i].Target == CurrentTarget)
                                break;
                        }

                        if (i < CurrentTarget.AttachedTo.Attachments.Count)
                            CurrentTarget.AttachedTo.Attachments.RemoveAt(i);
                    }
                }
                return;
            }

            // PosAdjust starts a position-adjustment task: it records a start and goal, seeds the
            // path with the start point, resets the task statistics and announces the task as
            // running.
            if (ActionCommand == "PosAdjust")
            {
                if (!Pairs.ContainsKey("Type") || !Pairs.ContainsKey("Name"))
                {
                    DisplayMsg("PosAdjust命令不完整，没有指定Type和Name");
                    return;
                }

                bool ifDataError = GetTargetInfo(ref CurrentTarget,Pairs);     //使用新指定对象，暂存到CurrentTarget
                
                if (ifDataError == true)
                {
                    DisplayMsg("PosAdjust命令指定的操作对象“" + Pairs["Name"] + "”不存在");
                    return;
                }


                IfNetCmdPerforming = true;
                RefreshForCurrentTarget();
                IfNetCmdPerforming = false;

                // DestPosOrient6 stays null unless the target is an arm. It is used below to
                // decide the switch to debug mode.
                TeleRobotPosOrientClass DestPosOrient6 = null;
                if (Pairs.ContainsKey("DestPosOrient"))
                {
                    // The goal is required. Note that the target was already switched and
                    // refreshed before this check.
                    CurrentTarget.DestPosOrient = new TeleRobotPosOrientClass(Pairs["DestPosOrient"]);   //为了测试

                    if (CurrentTarget.TargetObjectType == object_type.ARM)
                    {
                        // For an arm, the goal's arm values are converted into an HTY1 pose with
                        // GetDataOfHTY1OnArm. That 6-value pose is copied into DestPosOrient.
                        DestPosOrient6 = GetDataOfHTY1OnArm(CurrentTarget, CurrentTarget.DestPosOrient.Arm);

                        CommonFun.CopyPosOrient6(CurrentTarget.DestPosOrient, DestPosOrient6);
                    }
                }
                else
                {
                    DisplayMsg("PosAdjust命令需要指定DestPosOrient");
                    return;
                }

                // The start defaults to the target's current pose. PreviousPos gets its own copy
                // made from the same data.
                CurrentTarget.StartPosOrient = new TeleRobotPosOrientClass(CurrentTarget.TargetData.Data);

                CurrentTarget.PreviousPos = new TeleRobotPosOrientClass(CurrentTarget.TargetData.Data);

                if (Pairs.ContainsKey("StartPosOrient"))
                {
                    // An explicit StartPosOrient replaces the default start. It is also applied
                    // through SetArmPosOrient, whatever the target type.
                    CurrentTarget.StartPosOrient = new TeleRobotPosOrientClass(Pairs["StartPosOrient"]);   //为了测试

                    SetArmPosOrient(CurrentTarget, Pairs["StartPosOrient"]);
                }

                // The raw path is cleared and holds exactly one point, the start, before the list
                // is refreshed.
                CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points.Clear();
                CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points.Add(CurrentTarget.StartPosOrient);
                RefreshPathPoints(false);

                IfNetCmdPerforming = true;
                // Debug mode is switched on only for arm targets, with path control checked and
                // control mode active.
                if (DestPosOrient6 != null && checkBox_PathCtrl.Checked == true && IfControlMode == true)
                {
                    radioButton_DebugMode.Checked = true;
                }

                //（Optional)
                if (Pairs.ContainsKey("Closeness"))
                {
                    // Closeness is optional and uses double.Parse. Without it, the previous
                    // required closeness stays.
                    CurrentTarget.Closeness = double.Parse(Pairs["Closeness"]);
                    textBox_ReqCloseness.Text = CurrentTarget.Closeness.ToString();   
                }

                checkBox_PosAdjust.Checked = true;

                // All per-task counters, strings and completion flags are reset, so statistics
                // from a previous PosAdjust are not mixed in.
                CurrentTarget.PosAdjustStartTime = System.DateTime.Now;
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
                IfNetCmdPerforming = false;

                // Announces "PosAdjust<name>Ended:No" to all clients. No return follows; the
                // remaining checks do not match.
                SendMessage("[FOR_ALL][]SetVariable#PosAdjust" + CurrentTarget.TargetObjectName + "Ended:No");
            }

            // Starts monitoring the current target between a start and an end position. Both are
            // required before the target is even looked up.
            if (ActionCommand == "Monitoring")
            {
                if (!Pairs.ContainsKey("Type") || !Pairs.ContainsKey("Name"))
                {
                    DisplayMsg("Monitoring命令不完整，没有指定Type和Name");
                    return;
                }

                if (!Pairs.ContainsKey("StartPosOrient") || !Pairs.ContainsKey("EndPosOrient"))
                {
                    DisplayMsg("Monitoring命令需要指定StartPosOrient和EndPosOrient");
                    return;
                }

                bool ifDataError = GetTargetInfo(ref CurrentTarget, Pairs);     //使用新指定对象，暂存到CurrentTarget
                
                if (ifDataError == true)
                {
                    DisplayMsg("Monitoring命令指定的操作对象“" + Pairs["Name"] + "”不存在");
                    return;
                }


                IfNetCmdPerforming = true;
                RefreshForCurrentTarget();
                IfNetCmdPerforming = false;


                // All monitoring axes and both bounds are cleared first, so nothing from an
                // earlier Monitoring command survives.
                CurrentTarget.IfMonitoringByX = false;
                CurrentTarget.IfMonitoringByY = false;
                CurrentTarget.IfMonitoringByZ = false;
                CurrentTarget.MonitoringStartPosOrient = null;
                CurrentTarget.MonitoringEndPosOrient = null;

                // With any ByX/ByY/ByZ key, StartPosOrient and EndPosOrient are single numbers
                // applied to each selected axis. ByX:Yes, ByZ:Yes, StartPosOrient:100 sets the
                // start X and Z to 100. If By keys exist but none is "Yes", both bounds stay null.
                if(Pairs.ContainsKey("ByX") || Pairs.ContainsKey("ByY") || Pairs.ContainsKey("ByZ"))
                {
                    if(Pairs.ContainsKey("ByX") && Pairs["ByX"]=="Yes")
                    {
                        CurrentTarget.IfMonitoringByX = true;
                        if (Pairs.ContainsKey("StartPosOrient"))
                        {
                            // The bound object is made once and shared by the axes, so ByX and ByY
                            // fill different fields of the same object.
                            CurrentTarget.MonitoringStartPosOrient = CurrentTarget.MonitoringStartPosOrient ?? new TeleRobotPosOrientClass();
                            CurrentTarget.MonitoringStartPosOrient.Pos_X = float.Parse(Pairs["StartPosOrient"]);
                        }
                        if (Pairs.ContainsKey("EndPosOrient"))
                        {
                            CurrentTarget.MonitoringEndPosOrient = CurrentTarget.MonitoringEndPosOrient ?? new TeleRobotPosOrientClass();
                            CurrentTarget.MonitoringEndPosOrient.Pos_X = float.Parse(Pairs["EndPosOrient"]);
                        }
                    }
                    if (Pairs.ContainsKey("ByY") && Pairs["ByY"]=="Yes")
                    {
                        CurrentTarget.IfMonitoringByY = true;
                        if (Pairs.ContainsKey("StartPosOrient"))
                        {
                            CurrentTarget.MonitoringStartPosOrient = CurrentTarget.MonitoringStartPosOrient ?? new TeleRobotPosOrientClass();
                            CurrentTarget.MonitoringStartPosOrient.Pos_Y = float.Parse(Pairs["StartPosOrient"]);
                        }
                        if (Pairs.ContainsKey("EndPosOrient"))
                        {
                            CurrentTarget.MonitoringEndPosOrient = CurrentTarget.MonitoringEndPosOrient ?? new TeleRobotPosOrientClass();
                            CurrentTarget.MonitoringEndPosOrient.Pos_Y = float.Parse(Pairs["EndPosOrient"]);
                        }
                    }
                    if (Pairs.ContainsKey("ByZ") && Pairs["ByZ"]=="Yes")
                    {
                        CurrentTarget.IfMonitoringByZ = true;
                        if (Pairs.ContainsKey("StartPosOrient"))
                        {
                            CurrentTarget.MonitoringStartPosOrient = CurrentTarget.MonitoringStartPosOrient ?? new TeleRobotPosOrientClass();
                            CurrentTarget.MonitoringStartPosOrient.Pos_Z = float.Parse(Pairs["StartPosOrient"]);
                        }
                        if (Pairs.ContainsKey("EndPosOrient"))
                        {
                            CurrentTarget.MonitoringEndPosOrient = CurrentTarget.MonitoringEndPosOrient ?? new TeleRobotPosOrientClass();
                            CurrentTarget.MonitoringEndPosOrient.Pos_Z = float.Parse(Pairs["EndPosOrient"]);
                        }
                    }
                }
                else
                {
                    // Without axis keys, both values are full pose strings parsed by
                    // TeleRobotPosOrientClass.
                    if (Pairs.ContainsKey("StartPosOrient"))
                        CurrentTarget.MonitoringStartPosOrient = new TeleRobotPosOrientClass(Pairs["StartPosOrient"]);
                    if (Pairs.ContainsKey("EndPosOrient"))
                        CurrentTarget.MonitoringEndPosOrient = new TeleRobotPosOrientClass(Pairs["EndPosOrient"]);
                }

                CurrentTarget.IfMonitoring = true;

                // The first and last valid report times start equal to the start time, and
                // IfMonitoringValidStarted is false until reports arrive.
                CurrentTarget.MonitoringStartTime = System.DateTime.Now;
                CurrentTarget.MonitoringFirstValidReportTime = CurrentTarget.MonitoringStartTime;
                CurrentTarget.MonitoringLastValidReportTime = CurrentTarget.MonitoringStartTime;
                CurrentTarget.IfMonitoringValidStarted = false;
                CurrentTarget.MonitoringCollisionCount = 0;
                CurrentTarget.MonitoringCollisionMinDisStr = "";
                CurrentTarget.MonitoringCollisionMinDisHTYStr = "";
                CurrentTarget.MonitoringValidControlCount = 0;
                CurrentTarget.MonitoringOtherCount = 0;
                CurrentTarget.MonitoringOperationStr = "";
                CurrentTarget.MonitoringValidOperationStr = "";

                // Announces "Monitoring<name>Ended:No" to all clients.
                SendMessage("[FOR_ALL][]SetVariable#Monitoring" + CurrentTarget.TargetObjectName + "Ended:No");
            }

            // Starts or stops running a path file on the named target. FileName is required unless
            // the command carries ToStop.
            if (ActionCommand == "RunPath")
            {
                if (!Pairs.ContainsKey("Type") || !Pairs.ContainsKey("Name"))
                {
                    DisplayMsg("RunPath命令不完整，没有指定Type和Name");
                    return;
                }
                
                if (!Pairs.ContainsKey("FileName")&& !Pairs.ContainsKey("ToStop"))
                {
                    DisplayMsg("RunPath命令需要指定FileName");
                    return;
                }


                bool ifDataError = GetTargetInfo(ref CurrentTarget, Pairs);     //使用新指定对象，暂存到CurrentTarget
                
                if (ifDataError == true)
                {
                    DisplayMsg("RunPath命令指定的操作对象“" + Pairs["Name"] + "”不存在");
                    return;
                }


                IfNetCmdPerforming = true;
                RefreshForCurrentTarget();
                IfNetCmdPerforming = false;

                // ToStop:Yes only requests a stop, and only if a path is running, with StopReason
                // "NetworkCmd". Any other call clears IfToStop and announces the run as not ended.
                if (Pairs.ContainsKey("ToStop") && Pairs["ToStop"] == "Yes")
                {
                        if (CurrentTarget.IfPathRunning == true)
                        {
                            CurrentTarget.IfToStop = true;
                            CurrentTarget.StopReason = "NetworkCmd";
                        }
                }
                else
                {
                    CurrentTarget.IfToStop = false;
                    SendMessage("[FOR_ALL][]SetVariable#RunPath" + CurrentTarget.TargetObjectName + "Ended:No");
                }


                // The Reverse checkbox and the path's IfReverse are set together. A command
                // without Reverse:Yes turns reverse off.
                if (Pairs.ContainsKey("Reverse") && Pairs["Reverse"] == "Yes")
                {
                    IfNetCmdPerforming = true;
                    checkBox_Reverse.Checked = true;
                    IfNetCmdPerforming = false;
                    CurrentTarget.MovingPath.IfReverse = true;
                }
                else
                {
                    IfNetCmdPerforming = true;
                    checkBox_Reverse.Checked = false;
                    IfNetCmdPerforming = false;
                    CurrentTarget.MovingPath.IfReverse = false;
                }

                // StopAtPos is cleared each time. IfStopAt is true only when a StopAt key is
                // present.
                CurrentTarget.StopAtPos = null;
                if (!Pairs.ContainsKey("StopAt"))
                {
                    CurrentTarget.IfStopAt = false;
                }
                else
                {
                    CurrentTarget.IfStopAt = true;

                    CurrentTarget.IfStopByX = false;
                    CurrentTarget.IfStopByY = false;
                    CurrentTarget.IfStopByZ = false;

                    // Same axis rule as Monitoring: with By keys, StopAt is one number placed in
                    // each selected axis. Otherwise it is a full pose string.
                    if (Pairs.ContainsKey("ByX") || Pairs.ContainsKey("ByY") || Pairs.ContainsKey("ByZ"))
                    {
                        if (Pairs.ContainsKey("ByX") && Pairs["ByX"] == "Yes")
                        {
                            CurrentTarget.IfStopByX = true;
                            if (Pairs.ContainsKey("StopAt"))
                            {
                                CurrentTarget.StopAtPos = CurrentTarget.StopAtPos ?? new TeleRobotPosOrientClass();
                                CurrentTarget.StopAtPos.Pos_X = float.Parse(Pairs["StopAt"]);
                            }
                        }
                        if (Pairs.ContainsKey("ByY") && Pairs["ByY"] == "Yes")
                        {
                            CurrentTarget.IfStopByY = true;
                            if (Pairs.ContainsKey("StopAt"))
                            {
                                CurrentTarget.StopAtPos = CurrentTarget.StopAtPos ?? new TeleRobotPosOrientClass();
                                CurrentTarget.StopAtPos.Pos_Y = float.Parse(Pairs["StopAt"]);
                            }
                        }
                        if (Pairs.ContainsKey("ByZ") && Pairs["ByZ"] == "Yes")
                        {
                            CurrentTarget.IfStopByZ = true;
                            if (Pairs.ContainsKey("StopAt"))
                            {
                                CurrentTarget.StopAtPos = CurrentTarget.StopAtPos ?? new TeleRobotPosOrientClass();
                                CurrentTarget.StopAtPos.Pos_Z = float.Parse(Pairs["StopAt"]);
                            }
                        }
                    }
                    else
                    {
                        CurrentTarget.StopAtPos = new TeleRobotPosOrientClass(Pairs["StopAt"]);
                    }
                }

                // StepLength is applied before the run starts, so the new run uses it.
                if (Pairs.ContainsKey("StepLength"))
                    CurrentTarget.MovingPath.StepLength = double.Parse(Pairs["StepLength"]);

                // MovingSpeed takes priority over Time. FileName with neither key starts nothing.
                // Without OptionalFileName, an empty optional name is passed, along with the text
                // box that now holds FileName.
                if (Pairs.ContainsKey("FileName") && Pairs.ContainsKey("MovingSpeed"))
                {
                    IfNetCmdPerforming = true;
                    textBox_PathFile.Text = Pairs["FileName"];
                    IfNetCmdPerforming = false;

                    if (Pairs.ContainsKey("OptionalFileName"))
                        StartRunPathWithSpeed(Pairs["FileName"],Pairs["OptionalFileName"], float.Parse(Pairs["MovingSpeed"]));
                    else
                        StartRunPathWithSpeed(textBox_PathFile.Text,"", float.Parse(Pairs["MovingSpeed"]));
                }
                else if (Pairs.ContainsKey("FileName") && Pairs.ContainsKey("Time"))
                {
                    IfNetCmdPerforming = true;
                    textBox_PathFile.Text =  Pairs["FileName"];
                    IfNetCmdPerforming = false;

                    if (Pairs.ContainsKey("OptionalFileName"))
                        StartRunPathWithTime(Pairs["FileName"], Pairs["OptionalFileName"], float.Parse(Pairs["Time"]));
                    else
                        StartRunPathWithTime(textBox_PathFile.Text,"", float.Parse(Pairs["Time"]));
                    // Only the time-based start returns here. A speed-based start falls through to
                    // the remaining checks without effect.
                    return;
                }
            }

            // Sets continuous speeds for the named target. A stop request is honoured only while
            // IfMoving is true.
            if (ActionCommand == "SpeedMove")
            {
                if (!Pairs.ContainsKey("Type") || !Pairs.ContainsKey("Name"))
                {
                    DisplayMsg("SpeedMove命令不完整，没有指定Type和Name");
                    return;
                }

                bool ifDataError = GetTargetInfo(ref CurrentTarget, Pairs);     //使用新指定对象，暂存到CurrentTarget
                
                if (ifDataError == true)
                {
                    DisplayMsg("SpeedMove命令指定的操作对象“" + Pairs["Name"] + "”不存在");
                    return;
                }


                IfNetCmdPerforming = true;
                RefreshForCurrentTarget();
                IfNetCmdPerforming = false;

                if (Pairs.ContainsKey("ToStop") && Pairs["ToStop"] == "Yes")
                {
                    if (CurrentTarget.IfMoving == true)
                    {
                        CurrentTarget.IfToStop = true;
                        CurrentTarget.StopReason = "NetworkCmd";
                    }
                }
                else
                {
                    CurrentTarget.IfToStop = false; 
                }

                if (Pairs.ContainsKey("Speeds"))
                {
                    // "Stop" zeroes all nine speeds and clears every IfContMove flag.
                    // RefreshTargetMoving is not called on this path.
                    if (Pairs["Speeds"] == "Stop")
                    {
                        CurrentTarget.Speed[0] = 0;
                        CurrentTarget.Speed[1] = 0;
                        CurrentTarget.Speed[2] = 0;
                        CurrentTarget.Speed[3] = 0;
                        CurrentTarget.Speed[4] = 0;
                        CurrentTarget.Speed[5] = 0;
                        CurrentTarget.Speed[6] = 0;
                        CurrentTarget.Speed[7] = 0;
                        CurrentTarget.Speed[8] = 0;
                        Array.Clear(CurrentTarget.IfContMove, 0, CurrentTarget.IfContMove.Length);
                    }
                    else
                    {
                        // Missing entries count as 0. "0,0,5" gives Speed[2]=5 and the rest 0.
                        // float.Parse throws on an unreadable entry.
                        string[] SpeedStrs = Pairs["Speeds"].Split(',');
                        if (SpeedStrs.Length > 0)
                            CurrentTarget.Speed[0] = float.Parse(SpeedStrs[0]);
                        else
                            CurrentTarget.Speed[0] = 0;

                        if (SpeedStrs.Length > 1)
                            CurrentTarget.Speed[1] = float.Parse(SpeedStrs[1]);
                        else
                            CurrentTarget.Speed[1] = 0;

                        if (SpeedStrs.Length > 2)
                            CurrentTarget.Speed[2] = float.Parse(SpeedStrs[2]);
                        else
                            CurrentTarget.Speed[2] = 0;

                        if (SpeedStrs.Length > 3)
                            CurrentTarget.Speed[3] = float.Parse(SpeedStrs[3]);
                        else
                            CurrentTarget.Speed[3] = 0;

                        if (SpeedStrs.Length > 4)
                            CurrentTarget.Speed[4] = float.Parse(SpeedStrs[4]);
                        else
                            CurrentTarget.Speed[4] = 0;

                        if (SpeedStrs.Length > 5)
                            CurrentTarget.Speed[5] = float.Parse(SpeedStrs[5]);
                        else
                            CurrentTarget.Speed[5] = 0;

                        if (SpeedStrs.Length > 6)
                            CurrentTarget.Speed[6] = float.Parse(SpeedStrs[6]);
                        else
                            CurrentTarget.Speed[6] = 0;

                        if (SpeedStrs.Length > 7)
                            CurrentTarget.Speed[7] = float.Parse(SpeedStrs[7]);
                        else
                            CurrentTarget.Speed[7] = 0;

                        if (SpeedStrs.Length > 8)
                            CurrentTarget.Speed[8] = float.Parse(SpeedStrs[8]);
                        else
                            CurrentTarget.Speed[8] = 0;

                        // Exactly nine entries switch the target to angle mode, and any other
                        // count to position mode, so the entry count itself picks the mode.
                        if (SpeedStrs.Length == 9)
                            CurrentTarget.IfByAngle = true;
                        else
                            CurrentTarget.IfByAngle = false;

                        // An axis moves continuously when its speed is non-zero, in either
                        // direction. With "0,0,5" only IfContMove[2] is true.
                        if (CurrentTarget.Speed[0] == 0)
                            CurrentTarget.IfContMove[0] = false;
                        else
                            CurrentTarget.IfContMove[0] = true;


                        if (CurrentTarget.Speed[1] == 0)
                            CurrentTarget.IfContMove[1] = false;
                        else
                            CurrentTarget.IfContMove[1] = true;


                        if (CurrentTarget.Speed[2] == 0)
                            CurrentTarget.IfContMove[2] = false;
                        else
                            CurrentTarget.IfContMove[2] = true;


                        if (CurrentTarget.Speed[3] == 0)
                            CurrentTarget.IfContMove[3] = false;
                        else
                            CurrentTarget.IfContMove[3] = true;


                        if (CurrentTarget.Speed[4] == 0)
                            CurrentTarget.IfContMove[4] = false;
                        else
                            CurrentTarget.IfContMove[4] = true;


                        if (CurrentTarget.Speed[5] == 0)
                            CurrentTarget.IfContMove[5] = false;
                        else
                            CurrentTarget.IfContMove[5] = true;


                        if (CurrentTarget.Speed[6] == 0)
                            CurrentTarget.IfContMove[6] = false;
                        else
                            CurrentTarget.IfContMove[6] = true;


                        if (CurrentTarget.Speed[7] == 0)
                            CurrentTarget.IfContMove[7] = false;
                        else
                            CurrentTarget.IfContMove[7] = true;


                        if (CurrentTarget.Speed[8] == 0)
                            CurrentTarget.IfContMove[8] = false;
                        else
                            CurrentTarget.IfContMove[8] = true;

                        // The moving state is refreshed with the flag held, and only after speeds
                        // and flags are all set.
                        IfNetCmdPerforming = true;
                        RefreshTargetMoving();
                        IfNetCmdPerforming = false;
                    }
                }
                else
                {
                    // Without Speeds, the speeds are zeroed but IfContMove is left unchanged and
                    // nothing is refreshed.
                    CurrentTarget.Speed[0] = 0;
                    CurrentTarget.Speed[1] = 0;
                    CurrentTarget.Speed[2] = 0;
                    CurrentTarget.Speed[3] = 0;
                    CurrentTarget.Speed[4] = 0;
                    CurrentTarget.Speed[5] = 0;
                    CurrentTarget.Speed[6] = 0;
                    CurrentTarget.Speed[7] = 0;
                    CurrentTarget.Speed[8] = 0;
                }
            }

            // Starts, updates or stops random drift of the named target. The drift checkbox is
            // checked before the refresh, with the flag held.
            if (ActionCommand == "Drift")
            {
                if (!Pairs.ContainsKey("Type") || !Pairs.ContainsKey("Name"))
                {
                    DisplayMsg("Drift命令不完整，没有指定Type和Name");
                    return;
                }

                bool ifDataError = GetTargetInfo(ref CurrentTarget, Pairs);     //使用新指定对象，暂存到CurrentTarget
                
                if (ifDataError == true)
                {
                    DisplayMsg("Drift命令指定的操作对象“" + Pairs["Name"] + "”不存在");
                    return;
                }


                IfNetCmdPerforming = true;
                checkBox_Drift.Checked = true;

                RefreshForCurrentTarget();
                IfNetCmdPerforming = false;

                // A stop request applies only while IfDrifting is true, with StopReason
                // "NetworkCmd".
                if (Pairs.ContainsKey("ToStop") && Pairs["ToStop"] == "Yes")
                {
                    if(CurrentTarget.IfDrifting == true)
                    {
                        CurrentTarget.IfToStop = true;
                        CurrentTarget.StopReason = "NetworkCmd";
                    }
                }
                else
                {
                    CurrentTarget.IfToStop = false;
                }

                if (Pairs.ContainsKey("MaxDis"))
                {
                    CurrentTarget.MaxDis = float.Parse(Pairs["MaxDis"]);
                }

                // A MaxDis of zero or less, given now or kept from before, turns drifting off and
                // ends the command. The later keys are not read.
                if (CurrentTarget.MaxDis <= 0)
                {
                    CurrentTarget.IfDrifting = false;
                    return;
                }

                // Each drift parameter is optional and keeps its earlier value when absent.
                // TimeToGo uses int.Parse, the others float.Parse.
                if (Pairs.ContainsKey("ChangeFrequency"))
                {
                    CurrentTarget.ChangeFrequency = float.Parse(Pairs["ChangeFrequency"]);
                }

                if (Pairs.ContainsKey("AngleRatio"))
                {
                    CurrentTarget.AngleRatio = float.Parse(Pairs["AngleRatio"]);
                }

                if (Pairs.ContainsKey("DisRatio"))
                {
                    CurrentTarget.DisRatio = float.Parse(Pairs["DisRatio"]);
                }

                if (Pairs.ContainsKey("MaxFrequencyToGo"))
                {
                    CurrentTarget.MaxFrequencyToGo = float.Parse(Pairs["MaxFrequencyToGo"]);
                }

                if (Pairs.ContainsKey("TimeToGo"))
                {
                    CurrentTarget.TimeToGo = int.Parse(Pairs["TimeToGo"]);
                }


                // InterestPos is cleared when absent, unlike the other drift values, which
                // persist.
                if (Pairs.ContainsKey("InterestPos"))
                {
                    CurrentTarget.DriftInterestPos = new TeleRobotPosOrientClass(Pairs["InterestPos"]);
                }
                else
                {
                    CurrentTarget.DriftInterestPos = null;
                }

                if (Pairs.ContainsKey("StartPos"))
                {
                    CurrentTarget.DriftStartPos = new TeleRobotPosOrientClass(Pairs["StartPos"]);
                }

                // StartPosOrient is read after StartPos, so it wins when both are given.
                if (Pairs.ContainsKey("StartPosOrient"))
                {
                    CurrentTarget.DriftStartPos = new TeleRobotPosOrientClass(Pairs["StartPosOrient"]);
                }

                // The current pose becomes the start only if no start exists yet. A start from an
                // earlier Drift command is reused.
                if (CurrentTarget.DriftStartPos == null)
                {
                    CurrentTarget.DriftStartPos = new TeleRobotPosOrientClass();
                    CommonFun.CopyPosOrient(CurrentTarget.DriftStartPos, CurrentTarget.TargetData.Data);
                }

                if (Pairs.ContainsKey("DriftingFreedom"))
                {
                    // Joint names are used only for arms in angle mode. Other cases use axis
                    // letters. Matching is by case-sensitive substring, so "Angle1,Angle3" frees
                    // joints 0 and 2.
                    if (CurrentTarget.TargetObjectType == object_type.ARM && CurrentTarget.IfByAngle == true)
                    {
                        if (Pairs["DriftingFreedom"].Contains("Angle1"))
                            CurrentTarget.DriftingFreedom[0] = true;
                        else
                            CurrentTarget.DriftingFreedom[0] = false;

                        if (Pairs["DriftingFreedom"].Contains("Angle2"))
                            CurrentTarget.DriftingFreedom[1] = true;
                        else
                            CurrentTarget.DriftingFreedom[1] = false;

                        if (Pairs["DriftingFreedom"].Contains("Angle3"))
                            CurrentTarget.DriftingFreedom[2] = true;
                        else
                            CurrentTarget.DriftingFreedom[2] = false;

                        if (Pairs["DriftingFreedom"].Contains("Angle4"))
                            CurrentTarget.DriftingFreedom[3] = true;
                        else
                            CurrentTarget.DriftingFreedom[3] = false;

                        if (Pairs["DriftingFreedom"].Contains("Angle5"))
                            CurrentTarget.DriftingFreedom[4] = true;
                        else
                            CurrentTarget.DriftingFreedom[4] = false;

                        if (Pairs["DriftingFreedom"].Contains("Angle6"))
                            CurrentTarget.DriftingFreedom[5] = true;
                        else
                            CurrentTarget.DriftingFreedom[5] = false;

                        if (Pairs["DriftingFreedom"].Contains("Angle7"))
                            CurrentTarget.DriftingFreedom[6] = true;
                        else
                            CurrentTarget.DriftingFreedom[6] = false;
                    }
                    else
                    {
                        // "X,Rz" frees X and Rz only. "Rx" does not count as "X", because the
                        // match is case-sensitive.
                        if (Pairs["DriftingFreedom"].Contains("X"))
                            CurrentTarget.DriftingFreedom[0] = true;
                        else
                            CurrentTarget.DriftingFreedom[0] = false;

                        if (Pairs["DriftingFreedom"].Contains("Y"))
                            CurrentTarget.DriftingFreedom[1] = true;
                        else
                            CurrentTarget.DriftingFreedom[1] = false;

                        if (Pairs["DriftingFreedom"].Contains("Z"))
                            CurrentTarget.DriftingFreedom[2] = true;
                        else
                            CurrentTarget.DriftingFreedom[2] = false;

                        if (Pairs["DriftingFreedom"].Contains("Rz"))
                            CurrentTarget.DriftingFreedom[3] = true;
                        else
                            CurrentTarget.DriftingFreedom[3] = false;

                        if (Pairs["DriftingFreedom"].Contains("Ry"))
                            CurrentTarget.DriftingFreedom[4] = true;
                        else
                            CurrentTarget.DriftingFreedom[4] = false;

                        if (Pairs["DriftingFreedom"].Contains("Rx"))
                            CurrentTarget.DriftingFreedom[5] = true;
                        else
                            CurrentTarget.DriftingFreedom[5] = false;
                    }
                }

                // Drifting is switched on last, after every parameter is in place.
                CurrentTarget.IfDrifting = true;
            }
        }
    }
}
