/*
 * Refreshes the displayed state of the large arm, the objects picked in three combo boxes and the
 * current target, and records UI actions to the log and to the current target's statistics. The
 * event-handler overload of ProcessInteraction filters by replay, network-command and log state,
 * then hands the control name to the string overload. That overload flags the UI action, writes a
 * log line through the UI thread, and updates CurrentTarget's counters and semicolon-joined
 * operation strings for its position-adjustment and monitoring phases.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Timers;
using System.Speech.Synthesis;


namespace FenreNo
{
	public partial class FenreNo : System.Windows.Forms.Form
	{
        #region 控制界面刷新的函数、控制log操作的函数等

        //刷新界面
        public void RefreshParams(bool IfHTY1)//非主线程调用时转到主线程执行
        {
            // Off the UI thread, the method re-enters itself on the UI thread with the same
            // argument. Invoke blocks the caller until that call finishes, so all control reads
            // happen on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new RefreshParamsDel(RefreshParams), new object[] { IfHTY1 });
            }
            else
            {
                // The large arm is refreshed on every call, whatever the combo boxes hold.
                GetArmState("大臂");
                GetObjectState("大臂");

                // Empty selections are skipped, so zero to three extra objects are refreshed.
                if (!string.IsNullOrEmpty(comboBox_Obj1.Text))
                    GetObjectState(comboBox_Obj1.Text);
                if (!string.IsNullOrEmpty(comboBox_Obj2.Text))
                    GetObjectState(comboBox_Obj2.Text);
                if (!string.IsNullOrEmpty(comboBox_Obj3.Text))
                    GetObjectState(comboBox_Obj3.Text);

                // Lists the names already refreshed so the current target is not queried twice;
                // with only Obj1 set to "A" it is "大臂;小臂;A;;".
                string tmpObjList = "大臂;小臂;" + comboBox_Obj1.Text + ";" + comboBox_Obj2.Text + ";" + comboBox_Obj3.Text;
                if (CurrentTarget != null && CurrentTarget.TargetObjectType == object_type.OTHER)
                {
                    // IndexOf is a substring search, so a target whose name occurs inside any
                    // listed name also counts as already refreshed.
                    if (tmpObjList.IndexOf(CurrentTarget.TargetObjectName) < 0)
                    {
                        GetObjectState(CurrentTarget.TargetObjectName);
                    }
                }
            }
        }

        //记录log，是XX界面控件的XX动作
        public void ProcessInteraction(object sender, System.EventArgs e, string LogTxt)
        {
            // A sender that is not a Control throws InvalidCastException here.
            string tmpControlName = ((Control)sender).Name;
            // The string overload does not test IfNetCmdPerforming, so actions passed to it
            // directly are still recorded while a network command runs.
            if (IfReplaying || IfNetCmdPerforming || !IfLogStarted)// IfNetCmdPerforming为true的时候是界面操作不记录log
            {
                return;//log回放状态和网络指令performing的时候都不记录界面的操作
            }

            ProcessInteraction(tmpControlName, LogTxt);
        }
        public void ProcessInteraction(string ControlName, string LogTxt)
        {
            // Runs before any filtering, so the UI action is flagged even during replay or before
            // logging starts.
            SetUIAction(ControlName, false);

            if (IfReplaying || !IfLogStarted)
            {
                return;//log回放状态和log未开始的时候都不记录操作
            }

            // Returning here skips the target statistics below as well as the log line.
            if (string.IsNullOrEmpty(LogFileName))
            {
                return;
            }

            // The text boxes are read on the UI thread; when the caller is already on it, the
            // delegate runs inline.
            this.Invoke(new System.Action(() =>
            {
                // The two modes differ only by the "[DebugMode]" tag in the line.
                if (IfControlMode)
                {
                    WriteLog(ControlName + ":" + LogTxt + " when MinDis=" + textBox_MinDis.Text +
                        " and MinDisHTY=" + textBox_MinDisHTY.Text);
                }
                else
                {
                    WriteLog(ControlName + ":" + LogTxt + " [DebugMode]when MinDis=" + textBox_MinDis.Text +
                        " and MinDisHTY=" + textBox_MinDisHTY.Text);
                }
            }));

            //当前不在任何一个目标里面，就不继续执行了
            if (CurrentTarget == null)
                return;

            // Each action counts as valid if it is a listed control or a move/end control, and as
            // other otherwise.
            if (CurrentTarget.IfPosAdjust)
            {

                if (CurrentTarget.PosAdjustValidControlNames.Contains(ControlName)
                    || ControlName.Contains("StepMove") || ControlName.Contains("button_EndMove") || ControlName.Contains("button_EndRotate"))
                {
                    CurrentTarget.PosAdjustValidControlCount++;
                }
                else
                {
                    CurrentTarget.PosAdjustOtherCount++;
                }

                // Operation strings are joined with ";" and have no leading separator, e.g. "A",
                // then "A;B".
                if (string.IsNullOrEmpty(CurrentTarget.PosAdjustOperationStr))
                {
                    CurrentTarget.PosAdjustOperationStr = ControlName;
                }
                else
                {
                    CurrentTarget.PosAdjustOperationStr += ";" + ControlName;
                }

                if (CurrentTarget.PosAdjustValidControlNames.Contains(ControlName))
                {
                    if (string.IsNullOrEmpty(CurrentTarget.PosAdjustValidOperationStr))
                    {
                        CurrentTarget.PosAdjustValidOperationStr = ControlName;
                    }
                    else
                    {
                        CurrentTarget.PosAdjustValidOperationStr += ";" + ControlName;
                    }
                }


                // Movement controls add the text from GetMoveText rather than the raw control
                // name.
                if (ControlName.Contains("StepMove") || ControlName.Contains("button_EndMove") || ControlName.Contains("button_EndRotate"))
                {
                    if (string.IsNullOrEmpty(CurrentTarget.PosAdjustValidOperationStr))
                    {
                        CurrentTarget.PosAdjustValidOperationStr = GetMoveText(ControlName);
                    }
                    else
                    {
                        CurrentTarget.PosAdjustValidOperationStr += ";" + GetMoveText(ControlName);
                    }
                }

            }

            if (CurrentTarget.IfMonitoring)
            {
                // Every action during monitoring is appended to the full operation string, as
                // for position adjustment; the valid ones follow below.
                if (string.IsNullOrEmpty(CurrentTarget.MonitoringOperationStr))
                {
                    CurrentTarget.MonitoringOperationStr = ControlName;
                }
                else
                {
                    CurrentTarget.MonitoringOperationStr += ";" + ControlName;
                }
                // Until valid monitoring starts, actions only raise MonitoringOtherCount.
                if (CurrentTarget.IfMonitoringValidStarted)
                {
                    CurrentTarget.MonitoringLastValidReportTime = DateTime.Now;
                    // A first-valid time equal to the start time means it is not yet set. The
                    // first valid action stamps it, and later actions move only the last time.
                    if (CurrentTarget.MonitoringFirstValidReportTime == CurrentTarget.MonitoringStartTime)
                    {
                        CurrentTarget.MonitoringFirstValidReportTime = CurrentTarget.MonitoringLastValidReportTime;
                    }
                    // Counts every action once valid monitoring has started. The name list decides
                    // only what enters the valid operation string.
                    CurrentTarget.MonitoringValidControlCount++;
                    if (CurrentTarget.MonitoringValidControlNames.Contains(ControlName))
                    {
                        if (string.IsNullOrEmpty(CurrentTarget.MonitoringValidOperationStr))
                        {
                            CurrentTarget.MonitoringValidOperationStr = ControlName;
                        }
                        else
                        {
                            CurrentTarget.MonitoringValidOperationStr += ";" + ControlName;
                        }
                    }
                    if (ControlName.Contains("StepMove") || ControlName.Contains("button_EndMove") || ControlName.Contains("button_EndRotate"))
                    {
                        if (string.IsNullOrEmpty(CurrentTarget.MonitoringValidOperationStr))
                        {
                            CurrentTarget.MonitoringValidOperationStr = GetMoveText(ControlName);
                        }
                        else
                        {
                            CurrentTarget.MonitoringValidOperationStr += ";" + GetMoveText(ControlName);
                        }
                    }
                }
                else
                {
                    CurrentTarget.MonitoringOtherCount++;
                }
            }
        }

        #endregion


    }
}
