/*
 * Replays a recorded interaction log against the live form so a session can be reproduced step by
 * step. The log is read whole and split into lines, and misordered pairs of path-point selection
 * and right-click lines are swapped. Each line then waits for pause, UI and movement state to
 * settle and is paced from its logged timestamp. It is then dispatched as a network message,
 * joystick or voice move, path arrival, or a replayed click or value on a named control. UI work
 * goes through Invoke. The shared flags IfReplaying, IfReplaySuspended, IfReplayStopped,
 * GlobalVariables and ReplayNetworkActions coordinate the loop with the rest of the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Text;
using Microsoft.Win32;
using System.Net.Sockets;
using System.Threading;
using System.Speech.Synthesis;
using System.Speech.Recognition;

namespace FenreNo
{
    partial class FenreNo
    {
        /// <summary>
        /// Takes the log path as an object so it fits a single-argument thread start; the cast sits
        /// outside both try blocks, so a non-string argument throws before any replay state is
        /// touched.
        /// </summary>
        public void ReplayInteraction(object arg)
        {
            string replayFile = (string)arg;
            // Transceiver use is switched off for the whole replay and restored from
            // TeleRobotSettings on both exit paths: the read failure and the end of the method.
            netw.IfTransceiverRequired = false;

            // The speed ratio (2) and fixed interval (0.3 s) defaults are only filled when a box
            // is empty; both boxes are read again on every timed line, so edits made during replay
            // take effect on the next line.
            if (string.IsNullOrEmpty(textBox_ReplaySpeedRatio.Text))
            {
                textBox_ReplaySpeedRatio.Text = "2";
            }
            if (string.IsNullOrEmpty(textBox_ReplayTimeInterval.Text))
            {
                textBox_ReplayTimeInterval.Text = "0.3";
            }
            // TimerEnded starts non-empty ("NoTimer"), which keeps the timer-feedback wait further
            // down from blocking until other code empties it.
            GlobalVariables["TimerEnded"] = "NoTimer";
            GlobalVariables["TimerTick"] = "Ticked";

            // These three locals track a time-pressure window: the log time it started at, whether
            // it is open, and the key/value conditions that close it.
            DateTime beginTime = InitDateTime;
            bool IfTimingPressure = false;
            Dictionary<string, string> endConditions = new Dictionary<string, string>();

            // k is incremented once for every line that gets past the waits, so in the error
            // message it equals the 1-based index of the failing line in the (possibly swapped)
            // array.
            int k = 0;
            // InitDateTime is the "no timed line yet" marker; the first timed line copies its own
            // time here, so its computed gap is 0 s.
            DateTime lastTime = InitDateTime;
            String oneline = "";
            try
            {
                // The whole file is read at once as UTF-8; oneline is reused afterwards as the
                // current line.
                using (StreamReader sr = new StreamReader(replayFile, Encoding.UTF8))
                {
                    oneline = sr.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                // A read failure restores the transceiver flag and clears IfReplaying before
                // returning, so no line is replayed.
                MessageBox.Show("Error encounted when reading log file " + replayFile + ": " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                netw.IfTransceiverRequired = TeleRobotSettings.IfTransceiverRequired;
                IfReplaying = false;
                return;
            }

            try
            {
                bool IfToSpeedUp = false;
                // Splitting on '\n' alone leaves a trailing '\r' on CRLF logs; the Trim call in
                // the loop removes it.
                string[] Lines = oneline.Split('\n');

                #region 查找是否有按错，比如点击右键时，可能先设置了当前SelectedIndex，则需要交换
                // The loop stops one line early so Lines[i+1] is always valid. A non-zero
                // listBox_RawPathPoints selection followed directly by button_SetCurrentPathPoint
                // is swapped so the button line replays first. Example: "…SelectedIndexChanged to
                // 3" then "button_SetCurrentPathPoint…" becomes button, then list box. The extra
                // i++ skips the moved line so it cannot be swapped again.
                for (int i = 0; i < Lines.Length-1; i++)
                {
                    if (Lines[i].Contains("listBox_RawPathPoints:SelectedIndexChanged") && !Lines[i].Contains("listBox_RawPathPoints:SelectedIndexChanged to 0") &&
                        Lines[i+1].Contains("button_SetCurrentPathPoint"))//点击右键时执行的是button_SetCurrentPathPoint，其优先级高于listBox_RawPathPoints:SelectedIndexChanged，一定是要交换位置
                    {
                        string tmpstr=Lines[i+1];
                        Lines[i+1]=Lines[i];
                        Lines[i]=tmpstr;
                        i++;
                    }
                }
                #endregion

                // IfReplayStopped stays false while lines are being replayed and is set back to
                // true by the reset after the loop.
                IfReplayStopped = false;
                for (int i = 0; i < Lines.Length; i++)
                {
                    // The stop request is checked once per line, before any waiting; breaking out
                    // falls through to the common reset after the try block.
                    if (!IfReplaying)//当用户终止回放时
                    {
                        break;
                    }

                    oneline = Lines[i];

                    #region 当用户设置回放进度
                    // Invoke runs synchronously on the UI thread, so the progress bar and label
                    // are updated before this line's own waits begin.
                    this.Invoke(new Action(delegate
                    {
                        // The track bar value is the array index, so Maximum follows the log length.
                        trackBar_ReplayStatus.Maximum = Math.Max(Lines.Length - 1, 1);
                        trackBar_ReplayStatus.Value = i;
                        // The counter includes blank and comment lines, e.g. the first of 50 lines
                        // shows "1/50".
                        label_LineNum.Text = (i + 1) + "/" + Lines.Length;
                    }));
                    // Pausing is polled every 200 ms after the progress display is updated, so the
                    // bar already points at the line that will run next.
                    while (IfReplaySuspended)//当检查到暂停时
                    {
                        Thread.Sleep(200);
                    }
                    #endregion

                    // Each line waits until the previous line's UI work has finished, polling
                    // every 200 ms, which keeps replayed clicks from overlapping.
                    while (!IfUIActionFinished())
                    {
                        Thread.Sleep(200);
                    }
                    // Animated and smart moves run on avatar threads after EndMove has returned; the
                    // animation and smart-move timers clear these when the avatar's path ends.
                    while (!IfLastMoveFinished || IfDataNotUpdated || AnimatedTarget != null || (SmartMovingTarget != null && SmartMovingTarget.IfAvator))
                    {
                        Thread.Sleep(200);
                    }

                    // Counted before the blank/comment filtering, so skipped lines still advance
                    // k.
                    k++;

                    // Trimming spaces, tabs and CR/LF first means indented "//" comments and blank
                    // lines are also recognised and skipped.
                    oneline = oneline.Trim(' ', '\t', '\n', '\r');
                    if (oneline.Length == 0 || (oneline.Contains("//") && oneline.IndexOf("//") == 0))
                    {
                        continue;
                    }
                    // A line starting with '&' is skipped entirely; further down, "//" and then
                    // '&' anywhere else cut off the rest of the line, in that order.
                    if (oneline[0] == '&')
                    {
                        continue;
                    }
                    if (oneline.Contains("//"))
                    {
                        oneline = oneline.Substring(0, oneline.IndexOf("//"));
                    }
                    if (oneline.Contains("&"))
                    {
                        oneline = oneline.Substring(0, oneline.IndexOf("&"));
                    }

                    //首先判断是否是有效的系统日志
                    if (oneline.Contains("\t"))
                    {
                        //Turn      2019-03-26 10:55:06.222 Alarm   0.1       Searching CorrespondingUIControl
                        string m_LogContentType = oneline.Substring(oneline.IndexOf("\t") + "\t".Length).Trim();
  
                        // The first tab-separated field is the timestamp parsed further down; it
                        // and the second field are dropped, leaving the content. Example:
                        // "T\tA\tbutton_X:Clicked" gives "button_X:Clicked". If only one tab
                        // exists, IndexOf returns -1 and the substring starts at 0, keeping the
                        // rest unchanged.
                        m_LogContentType = m_LogContentType.Substring(m_LogContentType.IndexOf("\t") + "\t".Length).Trim();

                        //SendNetworkMessage NetworkMessage：9;CarBodyParam/Update@,CarBodyMovePermitted#False; when CollisionTag=True 
                    	while(m_LogContentType.Contains( "[" )) 
                            m_LogContentType = m_LogContentType.Substring(0, m_LogContentType.IndexOf("[")) + m_LogContentType.Substring(m_LogContentType.IndexOf("]") + "]".Length);
                        // Bracketed segments were removed just above; an old-format " when
                        // MinDis=" suffix is cut here as well, so both formats yield the same
                        // command text.
                        if (m_LogContentType.Contains(" when MinDis="))  //兼容旧版本系统日志
                        {
                            m_LogContentType = m_LogContentType.Substring(0, m_LogContentType.IndexOf(" when MinDis="));  //兼容旧版本系统日志
                        }
                        // A ':' wins over a space as the separator between name and parameter.
                        // "listBox_A:SelectedIndexChanged to 3" gives name "listBox_A" and
                        // parameter "SelectedIndexChanged to 3"; "RunPath TargetObjectType-ARM;…"
                        // splits at the space. With neither, the whole text is the name and the
                        // parameter stays "".
                        string InteractionCmdName = m_LogContentType;
                        if (m_LogContentType.Contains(":") == true)
                        {
                            InteractionCmdName = m_LogContentType.Substring(0, m_LogContentType.IndexOf(":")).Trim();
                        }
                        else if (m_LogContentType.Contains(" "))
                        {
                            InteractionCmdName = m_LogContentType.Substring(0, m_LogContentType.IndexOf(" ")).Trim();
                        }
                        string InteractionCmdParam = "";
                        if (m_LogContentType.Contains(":") == true)
                        {
                            InteractionCmdParam = m_LogContentType.Substring(m_LogContentType.IndexOf(":") + ":".Length).Trim();
                        }
                        else if (m_LogContentType.Contains(" "))
                        {
                            InteractionCmdParam = m_LogContentType.Substring(m_LogContentType.IndexOf(" ") + " ".Length).Trim();
                        }

                        //判断所有与目的无关的交互指令都跳过
                        if (InteractionCmdName.Contains("Collision") || InteractionCmdName.Contains("Searching") ||
                             InteractionCmdName.Contains("MinDis") || InteractionCmdName.Contains("Finished"))
                        {
                            continue;
                        }
                        //只有成功抵达目标位置时间才需要重放, 失败时不需要重放
                        if(InteractionCmdName == "RunPath" && !InteractionCmdParam.Contains("Reach at "))
                        {
                            continue;
                        }

                        //这两行指令不需要重复, 因为在之前的交互过程中他们是用Invoke立即执行的
                        if((InteractionCmdParam.Contains("SetVariable#") || InteractionCmdParam.Contains("ResetVariable#")) && InteractionCmdParam.Contains("Avator_"))
                        {
                            continue;
                        }

                        // Only lines that contain a tab and pass the filters reach this parse; a
                        // timestamp not matching DateTimeFormat throws and ends the replay through
                        // the outer catch.
                        DateTime curTime = DateTime.ParseExact(oneline.Substring(0, oneline.IndexOf("\t")).Trim(), DateTimeFormat, System.Globalization.CultureInfo.CurrentCulture);
                        if (lastTime == InitDateTime)
                        {
                            lastTime = curTime;
                        }
                        //使用日志中记录的时间差值，这样可以正确地计算重放速率。
                        TimeSpan ts1 = curTime.Subtract(lastTime);
                        // Because skipped lines never update lastTime, deltatime is the log gap
                        // since the previous replayed line, not since the previous line of the
                        // file.
                        double deltatime = ts1.TotalSeconds;                        
                        lastTime = curTime;
                        // In ratio mode the wait is the log gap divided by the ratio, otherwise
                        // the fixed interval: a 1.5 s gap at ratio 2 gives 750 ms, while interval
                        // 0.3 gives 300 ms. Non-numeric text in either box throws here and ends
                        // the replay.
                        double ratio = Convert.ToDouble(textBox_ReplaySpeedRatio.Text);
                        double delta = Convert.ToDouble(textBox_ReplayTimeInterval.Text) * 1000;
                        if (radioButton_BySpeedRatio.Checked)
                        {
                            delta = deltatime / ratio * 1000;
                        }
                        // Network messages always wait a fixed 200 ms instead of delta; delta is
                        // still used below to rewrite display durations.
                        if (!IfToSpeedUp)
                        {
                            if (InteractionCmdName == "NetworkMessage")
                            {
                                Thread.Sleep(200);
                            }
                            else
                            {
                                Thread.Sleep((int)delta);
                            }
                        }
                        //time pressure的计时任务，需要特殊操作
                        if (InteractionCmdParam.Contains("SetTimePressure"))
                        {
                            IfTimingPressure = true;
                            beginTime = curTime;

                            endConditions.Clear();
                            if (InteractionCmdParam.Contains("EndCondition"))
                            {
                                string conditionalstr = InteractionCmdParam.Substring(InteractionCmdParam.IndexOf("EndCondition") + "EndCondition".Length);
                                if (conditionalstr.Contains(";"))
                                    conditionalstr = conditionalstr.Substring(0, conditionalstr.IndexOf(";"));
                                MyTools.GetPairs(endConditions, conditionalstr);
                            }
                        }
                        // ReplayTimeElapsed is measured in log time, not wall time, so it reflects
                        // the replay position whatever the speed ratio; e.g. 12.3456 s is stored
                        // as "12.346".
                        if (IfTimingPressure)
                        {
                            //使用日志中记录的时间差值，这样可以正确地了解最新一次已经重放到哪里了
                            TimeSpan ts2 = curTime.Subtract(beginTime);
                            double deltatimenow = ts2.TotalSeconds;
                            GlobalVariables["ReplayTimeElapsed"] = deltatimenow.ToString("0.###");
                        }
                        // Checked on every timed line; once the conditions are reported met, the
                        // window closes and ReplayTimeElapsed keeps its last value.
                        if (MyTools.IfMeetConditions(GlobalVariables, endConditions))
                        {
                            endConditions.Clear();
                            IfTimingPressure = false;
                        }
                        

                        if (InteractionCmdName == "NetworkMessage")
                        {
                            #region
                            string CurrentCmd = "";
                            // Without "ActionCommand:" the whole parameter is handed to
                            // ContentProcessing as received.
                            if (!InteractionCmdParam.Contains("ActionCommand:"))//代表当前指令是被服务器转发的一条普通指令其对应的日志文件
                            {
                                #region 首先执行这条记录

                                //首先执行该指令
                                ContentProcessing(InteractionCmdParam);
                                
                                // When the parameter has no ']', IndexOf gives -1 and the
                                // substring starts at 0, so CurrentCmd is the text up to the first
                                // '#'.
                                CurrentCmd = InteractionCmdParam.Substring(InteractionCmdParam.IndexOf("]") + "]".Length);
                                if (CurrentCmd.Contains("#"))
                                    CurrentCmd = CurrentCmd.Substring(0, CurrentCmd.IndexOf("#"));

                                #endregion

                                #region 然后等待该收到反馈并且执行完成之后才执行
                                
                                //带有SetVariable#或ResetVariable#的指令需要等待计时反馈之后才继续

                                if (string.IsNullOrEmpty(GlobalVariables["TimerEnded"]) && (InteractionCmdParam.Contains("SetVariable#") || InteractionCmdParam.Contains("ResetVariable#")))
                                {
                                    GlobalVariables["TimerTick"] = "Waiting";
                                    while (string.IsNullOrEmpty(GlobalVariables["TimerEnded"]) && GlobalVariables["TimerTick"] == "Waiting")
                                    {
                                        Thread.Sleep(50);
                                    }
                                }

                                #endregion
                            }
                            else
                            {
                                #region 首先执行这条记录，但只是ActionCommand

                                //这个操作可以立即执行，或者给它一个时间等待
                                CurrentCmd = InteractionCmdParam.Substring(InteractionCmdParam.IndexOf("ActionCommand:") + "ActionCommand:".Length);
                                if (CurrentCmd.Contains("#"))
                                {
                                    CurrentCmd = CurrentCmd.Substring(0, CurrentCmd.IndexOf("#"));
                                }
                                if (CurrentCmd.Contains(";"))
                                {
                                    CurrentCmd = CurrentCmd.Substring(0, CurrentCmd.IndexOf(";"));
                                }

                                // CurrentCmd is shown on the UI thread before the action itself is
                                // executed.
                                this.Invoke(new Action(delegate ()
                                {
                                    //在界面上无法操作的指令，直接按行为名称执行
                                    this.PlayAction(CurrentCmd);
                                }));


                                //部分指令会需要一段时间，所以需要等一下
                                if (!InteractionCmdParam.Contains("ActionCommand:Delay")
                                    && !InteractionCmdParam.Contains("ActionCommand:LaunchQuestionnaire")
                                    && !InteractionCmdParam.Contains("ActionCommand:RunProgram")
                                    && !InteractionCmdParam.Contains("ActionCommand:RunPath")
                                    )
                                {

                                    //关键问题需要判断该条语句之前的交互行为是否已经结束
                                    //如果该交互行为执行完讯说明当前交互记录不会屏蔽点击反馈被发送给服务器

                                    //首先，获取当前行为名称
                                    string destKey = CurrentCmd;

                                    //由于部分遥控行为会携带ActionID，分析后会发现，必须把该ActionID添加到行为名称后方，这样才不会与一般行为类似而造成同步错误
                                    if (InteractionCmdParam.Contains("ActionID:"))
                                    {
                                        string ActionID = InteractionCmdParam.Substring(InteractionCmdParam.IndexOf("ActionID:") + "ActionID:".Length);
                                        if (ActionID.Contains(";"))
                                        {
                                            ActionID = ActionID.Substring(0, ActionID.IndexOf(";"));
                                        }
                                        destKey += ActionID;
                                    }
                                    
                                    // The entry is reset to false before the command runs, so a
                                    // repeated key reuses its slot and the wait below cannot see a
                                    // stale true from an earlier run.
                                    if (ReplayNetworkActions.ContainsKey(destKey))
                                        ReplayNetworkActions[destKey] = false;
                                    else
                                        ReplayNetworkActions.Add(destKey, false);

                                    #region 通过修改遥控指令，使其显示的持续时间与日志文件一致
                                    //把显示语句的持续时间调整为发送时间与下一时间之差，这样可以保证遥控机器人的影响与发送端一致
                                    if (InteractionCmdParam.Contains("Duration:"))
                                    {
                                        if (InteractionCmdParam.Contains("ActionCommand:DisplayAuditoryMessage")
                                            || InteractionCmdParam.Contains("ActionCommand:DisplayTextMessage")
                                            || InteractionCmdParam.Contains("ActionCommand:ShowPicture")
                                            || InteractionCmdParam.Contains("ActionCommand:PlayAudio")
                                            || InteractionCmdParam.Contains("ActionCommand:PlayVideo"))
                                        {
                                            string behandstr = InteractionCmdParam.Substring(0, InteractionCmdParam.IndexOf("Duration:"));
                                            string durationstr = InteractionCmdParam.Substring(InteractionCmdParam.IndexOf("Duration:") + "Duration:".Length);
                                            if (durationstr.Contains(";"))
                                            {
                                                string endstr = durationstr.Substring(durationstr.IndexOf(";") + ";".Length);
                                                durationstr = durationstr.Substring(0, durationstr.IndexOf(";"));
                                                InteractionCmdParam = behandstr + "Duration:" + (int)(delta / 1000) + ";" + endstr;
                                            }
                                            else
                                            {
                                                InteractionCmdParam = behandstr + "Duration:" + (int)(delta / 1000);
                                            }
                                        }
                                    }
                                    #endregion

                                    // The possibly rewritten parameter is executed here, after the
                                    // wait key has been registered.
                                    ContentProcessing(InteractionCmdParam);  //需要将按键操作直接转换为命令直接执行


                                    //不满足条件，是接收端想发但本端没有的交互指令，不要向下执行
                                    if (!String.IsNullOrEmpty(destKey))
                                    {
                                        while (ReplayNetworkActions[destKey] == false)
                                        {
                                            Thread.Sleep(200);
                                        }
                                    }

                                }

                                #endregion
                            }
                            #endregion
                        }
                        else
                        {
                            #region
                            //页面跳转统一框架
                            if (InteractionCmdName.Contains("已达到要求"))
                            {
                                Thread.Sleep(500);
                            }
                            else if (InteractionCmdName.Contains("放弃") || InteractionCmdName.Contains("确认") || InteractionCmdName.Contains("超时"))
                            {
                            }
                            #region
                            else if (InteractionCmdParam.Contains("ignored"))
                            {
                                //用户做出的操作是无效的，不会产生交互效果，直接结束
                            }
                            #endregion
                            #region
                            else if (InteractionCmdName == "JoyStick" || InteractionCmdName == "JoySTick")
                            {
                                // Each axis stays 0 when its key is missing or no number is found,
                                // so a partial line moves only the axes it names.
                                float DeltaY = 0;
                                float DeltaX = 0;
                                float DeltaZ = 0;
                                float DeltaRz = 0;
                                float DeltaRy = 0;
                                float DeltaRx = 0;

                                //: MoveForwardBackword-2.41E-08;MoveLeftRight-6.21502E-08;//MoveUpDown-0;TwistLeftRight-0;//PitchDownUp-0;RollLeftRight-0;
                                String paramSubstr = "MoveForwardBackword-";
                                // The '-' after each key is part of the key. The text up to the
                                // next ';' (e.g. "2.41E-08" in the sample) goes to
                                // MyTools.GetFirstNumStr, and a non-empty result becomes the axis
                                // value.
                                if (InteractionCmdParam.Contains(paramSubstr))
                                {
                                    string newstr = InteractionCmdParam.Substring(InteractionCmdParam.IndexOf(paramSubstr) + paramSubstr.Length);
                                    if (newstr.Contains(";"))
                                    {
                                        newstr = newstr.Substring(0, newstr.IndexOf(";"));
                                    }
                                    newstr.Trim();
                                    string numberaloneval = MyTools.GetFirstNumStr(newstr);
                                    if (!string.IsNullOrEmpty(numberaloneval))
                                    {
                                        DeltaY = Convert.ToSingle(numberaloneval);
                                    }
                                }

                                // The same extraction fills DeltaX from MoveLeftRight, then
                                // DeltaZ, DeltaRz, DeltaRy and DeltaRx from the next four keys.
                                paramSubstr = "MoveLeftRight-";
                                if (InteractionCmdParam.Contains(paramSubstr))
                                {
                                    string newstr = InteractionCmdParam.Substring(InteractionCmdParam.IndexOf(paramSubstr) + paramSubstr.Length);
                                    if (newstr.Contains(";"))
                                    {
                                        newstr = newstr.Substring(0, newstr.IndexOf(";"));
                                    }
                                    newstr.Trim();
                                    string numberaloneval = MyTools.GetFirstNumStr(newstr);
                                    if (!string.IsNullOrEmpty(numberaloneval))
                                    {
                                        DeltaX = Convert.ToSingle(numberaloneval);
                                    }
                                }

                                // MoveUpDown feeds DeltaZ.
                                paramSubstr = "MoveUpDown-";
                                if (InteractionCmdParam.Contains(paramSubstr))
                                {
                                    string newstr = InteractionCmdParam.Substring(InteractionCmdParam.IndexOf(paramSubstr) + paramSubstr.Length);
                                    if (newstr.Contains(";"))
                                    {
                                        newstr = newstr.Substring(0, newstr.IndexOf(";"));
                                    }
                                    newstr.Trim();
                                    string numberaloneval = MyTools.GetFirstNumStr(newstr);
                                    if (!string.IsNullOrEmpty(numberaloneval))
                                    {
                                        DeltaZ = Convert.ToSingle(numberaloneval);
                                    }
                                }

                                // TwistLeftRight feeds DeltaRz.
                                paramSubstr = "TwistLeftRight-";
                                if (InteractionCmdParam.Contains(paramSubstr))
                                {
                                    string newstr = InteractionCmdParam.Substring(InteractionCmdParam.IndexOf(paramSubstr) + paramSubstr.Length);
                                    if (newstr.Contains(";"))
                                    {
                                        newstr = newstr.Substring(0, newstr.IndexOf(";"));
                                    }
                                    newstr.Trim();
                                    string numberaloneval = MyTools.GetFirstNumStr(newstr);
                                    if (!string.IsNullOrEmpty(numberaloneval))
                                    {
                                        DeltaRz = Convert.ToSingle(numberaloneval);
                                    }
                                }

                                // PitchDownUp feeds DeltaRy.
                                paramSubstr = "PitchDownUp-";
                                if (InteractionCmdParam.Contains(paramSubstr))
                                {
                                    string newstr = InteractionCmdParam.Substring(InteractionCmdParam.IndexOf(paramSubstr) + paramSubstr.Length);
                                    if (newstr.Contains(";"))
                                    {
                                        newstr = newstr.Substring(0, newstr.IndexOf(";"));
                                    }
                                    newstr.Trim();
                                    string numberaloneval = MyTools.GetFirstNumStr(newstr);
                                    if (!string.IsNullOrEmpty(numberaloneval))
                                    {
                                        DeltaRy = Convert.ToSingle(numberaloneval);
                                    }
                                }

                                // RollLeftRight feeds DeltaRx.
                                paramSubstr = "RollLeftRight-";
                                if (InteractionCmdParam.Contains(paramSubstr))
                                {
                                    string newstr = InteractionCmdParam.Substring(InteractionCmdParam.IndexOf(paramSubstr) + paramSubstr.Length);
                                    if (newstr.Contains(";"))
                                    {
                                        newstr = newstr.Substring(0, newstr.IndexOf(";"));
                                    }
                                    newstr.Trim();
                                    string numberaloneval = MyTools.GetFirstNumStr(newstr);
                                    if (!string.IsNullOrEmpty(numberaloneval))
                                    {
                                        DeltaRx = Convert.ToSingle(numberaloneval);
                                    }
                                }

                                // The logged deltas are mapped back onto the axes the live
                                // joystick path (RefreshJoyStickStatus) hands to EndMove.
                                this.Invoke(new Action(() => EndMove(-DeltaY, -DeltaX, DeltaZ, DeltaRz, -DeltaRy, DeltaRx)));

                                // The bars show each delta as a speed: delta ÷ control ratio ÷ log
                                // gap. Example: DeltaX 10, ControlRatioTranslation 2, gap 0.5 s
                                // gives SpeedX 10. Translations use ControlRatioTranslation and
                                // rotations ControlRatioRotation, and the values keep the logged
                                // signs.
                                float SpeedX = 0;
                                float SpeedY = 0;
                                float SpeedZ = 0;
                                float SpeedRz = 0;
                                float SpeedRy = 0;
                                float SpeedRx = 0;
                                SpeedX = DeltaX / TeleRobotSettings.ControlRatioTranslation / (float)deltatime;
                                SpeedY = DeltaY / TeleRobotSettings.ControlRatioTranslation / (float)deltatime;
                                SpeedZ = DeltaZ / TeleRobotSettings.ControlRatioTranslation / (float)deltatime;
                                SpeedRz = DeltaRz / TeleRobotSettings.ControlRatioRotation / (float)deltatime;
                                SpeedRy = DeltaRy / TeleRobotSettings.ControlRatioRotation / (float)deltatime;
                                SpeedRx = DeltaRx / TeleRobotSettings.ControlRatioRotation / (float)deltatime;

                                this.Invoke(new Action(() => ShowJoyStickBars(SpeedX, SpeedY, SpeedZ, SpeedRz, SpeedRy, SpeedRx)));

                            }
                            #endregion
                            #region
                            else if (InteractionCmdName == "VoiceCommand")
                            {
                                // The first two characters (the length of "前进") select the
                                // direction and the rest supplies the amount. Example: "左移30"
                                // gives direction "左移" and the number from "30".
                                string forbackstr = InteractionCmdParam.Substring(0, "前进".Length);
                                string valstr = InteractionCmdParam.Substring("前进".Length);
                                valstr = MyTools.GetFirstNumStr(valstr);
                                float Delta = Convert.ToSingle(valstr);

                                // The twelve words map to end_move_type values; a word outside the
                                // list leaves CurrentEndMove at whatever it held before.
                                switch (forbackstr)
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
                                // The label and the move are both updated in one synchronous
                                // UI-thread call.
                                this.Invoke(new Action(() => {
                                    label_VoiceCmd.Text = forbackstr + Delta.ToString();
                                    EndMove(CurrentEndMove, Delta);
                                }));
                            }
                            #endregion
                            #region
                            else if (InteractionCmdName == "RunPath")
                            {
                                #region 中途离开交互的情况，如键盘极限状态，可以按照对象类型与名称重新设备目标点以保证最后的状态一致
                                if (InteractionCmdParam.Contains("Reach at "))
                                {
                                    // RunPath writes "TargetObjectType-T;TargetObjectName-N;Reach at …",
                                    // so both fields end at their ';'.
                                    string targetNamestr = InteractionCmdParam.Substring(InteractionCmdParam.IndexOf("TargetObjectName-") + "TargetObjectName-".Length).Split(';')[0];
                                    // Each field runs from its key to the next ';', matching the
                                    // order RunPath writes them in.
                                    string typestr = InteractionCmdParam.Substring(InteractionCmdParam.IndexOf("TargetObjectType-") + "TargetObjectType-".Length).Split(';')[0];

                                    // Only the exact strings "ARM", "CAMERA" and "HTY" change the
                                    // type; any other type, including avatar and arm-like names,
                                    // stays OTHER.
                                    object_type ctype = object_type.OTHER;//这样，像机械臂S-Arm等对象名称不会进入任何一个选择语句
                                    if (typestr == "ARM")
                                    {
                                        ctype = object_type.ARM; ;
                                    }
                                    if (typestr == "CAMERA")
                                    {
                                        ctype = object_type.CAMERA;
                                    }
                                    if (typestr == "HTY")//HTY和"Video Tour"
                                    {
                                        ctype = object_type.HTY;
                                    }

                                    // The pose text starts after "Reach at " and is cut before any
                                    // " when " suffix.
                                    string newvalstr = InteractionCmdParam.Substring(InteractionCmdParam.IndexOf("Reach at ") + "Reach at ".Length);
                                    if (newvalstr.Contains(" when "))
                                    {
                                        newvalstr = newvalstr.Substring(0, newvalstr.IndexOf(" when "));
                                    }

                                    // Only existing targets: avatar lines ("Avator_…") come from a
                                    // replayed move's own animation and are skipped.
                                    TeleRobotTarget destTarget = TargetList.Targets.Find(t => !t.IfAvator && t.TargetObjectType == ctype && t.TargetObjectName == targetNamestr);
                                    // A target that no longer exists by that type and name is
                                    // skipped without error.
                                    if (destTarget == null) continue;
                                    if (ctype == object_type.ARM)
                                    {
                                        // An arm's line holds its 7 joint angles; with TH_Pitch and
                                        // TH_Yaw they are the 9-value joint layout of GetPosOrient.
                                        SetArmPosOrient(destTarget, newvalstr + "," + destTarget.TargetData.Data.Arm.TH_Pitch + "," + destTarget.TargetData.Data.Arm.TH_Yaw);
                                        // The arm path continues here, so it never sets the update
                                        // flags used for the other target types.
                                        continue;
                                    }
                                    // The pose is parsed into the target's data, and both flags
                                    // are raised so the movement wait near the top of the loop
                                    // holds the next line until IfDataNotUpdated is cleared
                                    // elsewhere.
                                    CommonFun.GetPosOrient(destTarget.TargetData.Data, newvalstr);
                                    destTarget.IfDataUpdated = true;
                                    IfDataNotUpdated = true;
                                }
                                #endregion
                            }

                            #endregion
                            #region
                            else
                            {
                                // Any other name is treated as a control name and searched through
                                // all nested controls; a name not found on the form is skipped.
                                Control[] CmdCtrls = this.Controls.Find(InteractionCmdName, true);
                                if (CmdCtrls.Length == 0)
                                {
                                    continue;
                                }
                                // Control kinds are chosen by name prefix. A radio button is
                                // replayed only when the parameter starts with "Checked", so
                                // "Unchecked" lines are ignored.
                                if (InteractionCmdName.IndexOf("radioButton") == 0)
                                {
                                    bool IfChecked = false;
                                    if (InteractionCmdParam.IndexOf("Checked") == 0)
                                    {
                                        IfChecked = true;
                                    }
                                    if (IfChecked)
                                    {
                                        this.Invoke(new Action(() => DetermineUserEvent(CmdCtrls[0], InteractionCmdParam)));
                                    }
                                }
                                else if (InteractionCmdName.IndexOf("checkBox") == 0)
                                {
                                    // Check boxes replay both states, since DetermineUserEvent
                                    // reads the parameter.
                                    this.Invoke(new Action(() => DetermineUserEvent(CmdCtrls[0], InteractionCmdParam)));
                                }
                                else if (InteractionCmdName.IndexOf("textBox") == 0)
                                {
                                    // Only "Validated with " lines are replayed. The value passes
                                    // through double, so its text is rewritten in default number
                                    // format (e.g. "3.50" becomes "3.5"). Focus plus SendKeys
                                    // Enter then drives the box's own key handling.
                                    if (InteractionCmdParam.IndexOf("Validated with ") == 0)
                                    {
                                        string valstr = MyTools.GetFirstNumStr(InteractionCmdParam.Substring(InteractionCmdParam.IndexOf("Validated with ") + "Validated with ".Length));
                                        double Param = Convert.ToDouble(valstr);

                                        this.Invoke(new Action(delegate ()
                                        {
                                            ((Control)CmdCtrls[0]).Text = Param + "";
                                            ((Control)CmdCtrls[0]).Focus();
                                            SendKeys.Send("{ENTER}");//有些界面上的输入框能检测到下面的Validated语句
                                        }));
                                    }
                                }
                                else if (InteractionCmdName.IndexOf("comboBox") == 0)
                                {
                                    // The index is parsed with Convert.ToInt16, so a value above
                                    // 32767 throws and ends the replay through the outer catch.
                                    if (InteractionCmdParam.IndexOf("SelectedIndexChanged to ") == 0)
                                    {
                                        string valstr = InteractionCmdParam.Substring(InteractionCmdParam.IndexOf("SelectedIndexChanged to ") + "SelectedIndexChanged to ".Length);
                                        valstr = MyTools.GetFirstNumStr(valstr);
                                        int Index = Convert.ToInt16(valstr);

                                        this.Invoke(new Action(delegate ()
                                        {
                                            ((ComboBox)CmdCtrls[0]).SelectedIndex = Index;
                                        }));
                                    }
                                    else if (InteractionCmdParam.IndexOf("Validated with ") == 0)
                                    {
                                        // A validated combo box value is written back as text,
                                        // exactly as logged.
                                        string TextStr = InteractionCmdParam.Substring(InteractionCmdParam.IndexOf("Validated with ") + "Validated with ".Length);

                                        this.Invoke(new Action(delegate ()
                                        {
                                            ((Control)CmdCtrls[0]).Text = TextStr;
                                        }));
                                    }
                                }
                                else if (InteractionCmdName.IndexOf("listBox") == 0)
                                {
                                    if (InteractionCmdParam.IndexOf("SelectedIndexChanged to ") == 0)
                                    {
                                        string valstr = InteractionCmdParam.Substring(InteractionCmdParam.IndexOf("SelectedIndexChanged to ") + "SelectedIndexChanged to ".Length);
                                        valstr = MyTools.GetFirstNumStr(valstr);
                                        int Index = Convert.ToInt16(valstr);
                                        // Setting SelectedIndex from code raises
                                        // SelectedIndexChanged, so handlers run as they would for
                                        // a user selection.
                                        this.Invoke(new Action(delegate ()
                                        {
                                            ((ListBox)CmdCtrls[0]).SelectedIndex = Index;//选择项的状态改变
                                        }));
                                    }
                                }
                                else if (InteractionCmdName.IndexOf("button") == 0)
                                {
                                    // "Held" is replayed the same way as a single click. A path run
                                    // is replayed by its "Reach at" lines, as for the RunPath command.
                                    if (InteractionCmdName == "button_RunPath" || InteractionCmdName == "button_TestPath") continue;
                                    // Only "Clicked" and "Held" lines click the button; any other
                                    // button event line is ignored.
                                    if (InteractionCmdParam.IndexOf("Clicked") == 0 || InteractionCmdParam.IndexOf("Held") == 0)
                                    {
                                        this.Invoke(new Action(() => DetermineUserEvent(CmdCtrls[0], InteractionCmdParam)));
                                    }
                                }
                            }
                            #endregion
                            #endregion
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // The message is shown only while IfReplaying is still true and names the failing
                // line with k.
                if (IfReplaying)
                {
                    MessageBox.Show("Error encounted when replayign log file " + replayFile + ", Line " + k + ": " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // An error goes on to the reset below (an abort by Stop rethrows here).
            }

            //以下内容用于当回放完毕后用户仍可以重放
            IfReplaying = false;
            // These flags and the button state are reset when the loop ends normally, is stopped
            // or fails.
            IfReplaySuspended = false;
            // Set last among the flags so other code sees replay ended only after IfReplaying and
            // IfReplaySuspended are cleared.
            IfReplayStopped = true;
            // The start button text and the disabled stop button and track bar are set on the UI
            // thread, so a new replay can be started.
            this.Invoke(new Action(delegate ()
            {
                button_ReplayStart.Text = "开始";
                button_ReplayStop.Enabled = false;
                trackBar_ReplayStatus.Enabled = false;
            }));
            // Restores the transceiver setting that was switched off at the start.
            netw.IfTransceiverRequired = TeleRobotSettings.IfTransceiverRequired;
              
    }

    /// <summary>
    /// Shows the server action being replayed. ContentProcessing performs it again, except
    /// Delay, LaunchQuestionnaire, RunProgram and RunPath, whose effect comes from the log's
    /// timing and "Reach at" lines.
    /// </summary>
    private void PlayAction(string ActionName)
    {
        // Runs on the UI thread through the Invoke in ReplayInteraction and only updates the
        // feedback label.
        label_Feedback.Text = ActionName;
    }

    /// <summary>
    /// Replays one logged user action on its control: a radio button is checked, a checkbox set
    /// as logged ("Checked"/"Unchecked"), a button clicked.
    /// </summary>
    private void DetermineUserEvent(Control CmdCtrl, string CmdParam)
    {
        // The radio button case ignores CmdParam, because the caller passes only "Checked" lines;
        // for a check box, "Unchecked" does not start with "Checked" and gives false.
        if (CmdCtrl is RadioButton)
        {
            ((RadioButton)CmdCtrl).Checked = true;
        }
        else if (CmdCtrl is CheckBox)
        {
            ((CheckBox)CmdCtrl).Checked = CmdParam.IndexOf("Checked") == 0;
        }
        else if (CmdCtrl is Button)
        {
            // Typing in the target boxes is not logged, but 设置目标位姿 logs the pose it sent
            // ("Clicked with 3300,2000,3000,0,0,0"): it goes back into the boxes first.
            if (CmdCtrl == button_SetPos && CmdParam.IndexOf("Clicked with ") == 0)
            {
                // The pose is the text after "Clicked with " up to the first space, e.g. "Clicked
                // with 3300,2000,3000,0,0,0 …" gives "3300,2000,3000,0,0,0". It is written to the
                // boxes before PerformClick reads them.
                FillTargetBoxes(CmdParam.Substring("Clicked with ".Length).Split(' ')[0]);
            }
            ((Button)CmdCtrl).PerformClick();
        }
    }

    /// <summary>
    /// Builds "name:value" text for step-move and end-move buttons from the form's current values.
    /// A step button and its "R" variant share the same button text and delta box. Example:
    /// "button_StepMoveV3R", with button text "X+" and box "10", gives "button_StepMoveV3R:X+10".
    /// </summary>
    private string GetMoveText(string ControlName)
        {
            if (ControlName.Contains("StepMove"))
            {
                string numstr = "";
                switch (ControlName)
                {
                    case "button_StepMoveV1":
                    case "button_StepMoveV1R":
                        numstr = this.button_StepMoveV1.Text + textBox_StepMoveDeltaV1.Text;
                        break;
                    case "button_StepMoveV2":
                    case "button_StepMoveV2R":
                        numstr = this.button_StepMoveV2.Text + textBox_StepMoveDeltaV2.Text;
                        break;
                    case "button_StepMoveV3":
                    case "button_StepMoveV3R":
                        numstr = this.button_StepMoveV3.Text + textBox_StepMoveDeltaV3.Text;
                        break;
                    case "button_StepMoveV4":
                    case "button_StepMoveV4R":
                        numstr = this.button_StepMoveV4.Text + textBox_StepMoveDeltaV4.Text;
                        break;
                    case "button_StepMoveV5":
                    case "button_StepMoveV5R":
                        numstr = this.button_StepMoveV5.Text + textBox_StepMoveDeltaV5.Text;
                        break;
                    case "button_StepMoveV6":
                    case "button_StepMoveV6R":
                        numstr = this.button_StepMoveV6.Text + textBox_StepMoveDeltaV6.Text;
                        break;
                    case "button_StepMoveV7":
                    case "button_StepMoveV7R":
                        numstr = this.button_StepMoveV7.Text + textBox_StepMoveDeltaV7.Text;
                        break;
                    case "button_StepMoveV8":
                    case "button_StepMoveV8R":
                        numstr = this.button_StepMoveV8.Text + textBox_StepMoveDeltaV8.Text;
                        break;
                    case "button_StepMoveV9":
                    case "button_StepMoveV9R":
                        numstr = this.button_StepMoveV9.Text + textBox_StepMoveDeltaV9.Text;
                        break;
                }
                // A StepMove name outside V1–V9 (with or without R) matches no case and yields
                // "name:" with an empty value.
                return ControlName + ":" + numstr;
            }

            // The StepMove test runs first. Other names containing button_EndMove get the distance
            // box and those containing button_EndRotate get the angle box.
            if (ControlName.Contains("button_EndMove"))
            {
                return ControlName + ":" + textBox_StepDeltaDis.Text;
            }

            if (ControlName.Contains("button_EndRotate"))
            {
                return ControlName + ":" + textBox_StepDeltaAngle.Text;
            }

            // Any other control name returns an empty string, not "name:".
            return "";
        }
    }
}
