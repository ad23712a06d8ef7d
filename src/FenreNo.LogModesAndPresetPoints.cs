using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Diagnostics;
using System.Text;
using System.Net.NetworkInformation;
using Microsoft.Win32;
using System.Speech.Recognition;

namespace FenreNo
{
	public partial class FenreNo : Form
	{
		public void WriteLog(string LogTxt)
		{
			// Both checks let callers log unconditionally; nothing is written until a log file
			// name has been set, and empty entries are dropped.
			if(string.IsNullOrEmpty(LogFileName)) return;
			if(string.IsNullOrEmpty(LogTxt)) return;

			// The file is opened, appended to and closed on every call, so each entry is on disk
			// right away even if the program stops later, at the cost of one open per line.
			StreamWriter SW = new StreamWriter(LogFileName, true, Encoding.UTF8);
			// Each line carries the wall-clock time, then the time since ExpStartTime as
			// days.hours:minutes:seconds, e.g. 00.01:02:03 after 1 h 2 min 3 s, then the text,
			// separated by tabs.
			SW.WriteLine(DateTime.Now.ToString(DateTimeFormat) + "\t" + (DateTime.Now-ExpStartTime).ToString("dd\\.hh\\:mm\\:ss") + "\t" + LogTxt);
			SW.Flush();
			SW.Close();
		}

		public void WriteResult(string ResultTxt)
		{
			// As in WriteLog, nothing is written until a result file name is set, even for text
			// addressed to a named result file.
			if(string.IsNullOrEmpty(ResultFileName)) return;
			if(string.IsNullOrEmpty(ResultTxt)) return;

			//检测是否希望被写进某个特殊文件中
			if(ResultTxt.Contains("<") && ResultTxt.IndexOf("<")==0)
			{
				// Text of the form "<Name>rest" goes to Name.Result.txt in the program folder
				// instead of the main result file, e.g. "<PosAdjust>a\tb" writes "a\tb" to
				// PosAdjust.Result.txt. The tag itself is not written.
				string SpecialResultFileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ResultTxt.Substring(1, ResultTxt.IndexOf(">")-1) + ".Result.txt");

				StreamWriter SW1 = new StreamWriter(SpecialResultFileName, true, Encoding.UTF8);
				SW1.WriteLine(DateTime.Now.ToString(DateTimeFormat) + "\t" + ResultTxt.Substring(ResultTxt.IndexOf(">")+1));
				SW1.Flush();
				SW1.Close();

				return;
			}

			StreamWriter SW = new StreamWriter(ResultFileName, true, Encoding.UTF8);
			SW.WriteLine(DateTime.Now.ToString(DateTimeFormat) + "\t" + ResultTxt);
			SW.Flush();
			SW.Close();
		}

		public void WriteResultInit(string HeaderTxt)
		{
			if(string.IsNullOrEmpty(ResultFileName)) return;
			if(string.IsNullOrEmpty(HeaderTxt)) return;

			//检测是否希望被写进某个特殊文件中
			if(HeaderTxt.Contains("<") && HeaderTxt.IndexOf("<")==0)
			{
				// Same "<Name>" routing as WriteResult, so a header and its rows land in the same
				// Name.Result.txt.
				string SpecialResultFileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, HeaderTxt.Substring(1, HeaderTxt.IndexOf(">")-1) + ".Result.txt");
				//如果文件不存在，则产生一个
				if(!File.Exists(SpecialResultFileName))
				{
					StreamWriter SW1 = new StreamWriter(SpecialResultFileName, true, Encoding.UTF8);
					SW1.WriteLine(DateTime.Now.ToString(DateTimeFormat) + "\t" + HeaderTxt.Substring(HeaderTxt.IndexOf(">")+1));
					SW1.Flush();
					SW1.Close();
				}

				return;
			}

			//如果文件不存在，则产生一个
			if(!File.Exists(ResultFileName))
			{
				StreamWriter SW = new StreamWriter(ResultFileName, true, Encoding.UTF8);
				SW.WriteLine(DateTime.Now.ToString(DateTimeFormat) + "\t" + HeaderTxt);
				SW.Flush();
				SW.Close();
			}
		}

		private void radioButton_ControlMode_CheckedChanged(object sender, System.EventArgs e)
		{
			if(radioButton_ControlMode.Checked) 
			{
				// The interaction is recorded before anything changes, so the log shows the switch
				// ahead of the side effects it causes.
				ProcessInteraction(sender, e, "Checked"); //这里必须在操作之前记录
				
				radioButton_ControlMode.ForeColor = Color.Red;
				MediaPlayer_Alarm.Ctlcontrols.play();

				//停止所有的路径行走
				for (int i=0; i<TargetList.Targets.Count; i++)
				{
					if (TargetList.Targets[i].IfPathRunning)
					{
						TargetList.Targets[i].IfToStop = true;
						TargetList.Targets[i].StopReason = "Switched to Control Mode";
					}
				}

				//如果是选择模式则控制点表，平滑移动的解除那里也要处理
				if (TeleRobotSettings.IfParticipant)
				{
					listBox_CandidatePoints.Enabled = false;
					listBox_RawPathPoints.Enabled = false;
					button_SelectCandidatePointsFile.Enabled = false;
					button_SelectPathPointsFile.Enabled = false;
				}
				
				//2016-02-29:以下是必须放在这里的，因为设置机械臂会影响到ControlMode设置，如果放在前面会影响设置的平滑度
				if (CurrentTarget.IfPosAdjust && CurrentTarget.StartPosOrient != null)
				{
					if (CurrentTarget.TargetObjectType==object_type.ARM)
					{
						// The joint angles of the start pose are meant to be taken in advance, but
						// a previous adjustment may have left a joint locked.
						SetArmPosOrient(CurrentTarget, CurrentTarget.StartPosOrient.Arm); //这里的关节角应该是预先获得的，但上一次的调整可能会导致关节锁定，需要注意
					}
					else
					{
						SetPos(CurrentTarget.StartPosOrient);
					}
				}
				
				// IfBak is set only when debug mode saved the UI state, so the restore runs once
				// per debug session and not on the first entry into control mode.
				if (IfBak)
				{
					radioButton_Animation.Enabled = IfAnimationEnabled;
					radioButton_DirectGo.Enabled = IfDirectGoEnabled;
					if (IfDirectGoBak)	radioButton_DirectGo.Checked = true;
					else				radioButton_Animation.Checked = true;
					checkBox_StepMove.Checked = IfStepMoveBak;
					checkBox_EndCtrl.Checked = IfEndCtrlBak;
					checkBox_IconCtrl.Checked = IfIconCtrlBak;
					checkBox_JoyStickCtrl.Checked = IfJoyStickCtrlBak;
					checkBox_VoiceCtrl.Checked = IfVoiceCtrlBak;

					// Restores the speed saved before debug mode multiplied it by ten.
					CurrentTarget.MovingPath.MovingSpeed = MovingSpeedBak;

					IfBak = false;
				}

				// The edit buttons go back to the state saved on entering debug mode, which forced
				// them all on.
				button_SetCurrentCandidatePoint.Enabled		= IfEditCandidatePointsBak;
				button_UpdateSelectedCandidatePoint.Enabled = IfEditCandidatePointsBak;
				button_DeleteSelectedCandidatePoint.Enabled = IfEditCandidatePointsBak;
				button_SortCandidatePoints.Enabled			= IfEditCandidatePointsBak;
				button_SetCurrentPathPoint.Enabled			= IfEditPathPointsBak;
				button_UpdateSelectedPathPoint.Enabled		= IfEditPathPointsBak;
				button_DeleteSelectedPathPoint.Enabled		= IfEditPathPointsBak;
				button_MoveUpPathPoint.Enabled				= IfEditPathPointsBak;
				button_MoveDownPathPoint.Enabled			= IfEditPathPointsBak;

				button_AutoSelectMidPoints.Visible	= IfAutoSelectMidPointsBak;
				label_MaxDis.Visible				= IfAutoSelectMidPointsBak;
				textBox_MaxDis.Visible				= IfAutoSelectMidPointsBak;

				CurrentTarget.MovingPath.ReCalTimeBySpeed();
				// The Validated handlers are detached while the text boxes are filled from code,
				// so writing the recalculated speed and time does not feed back into the path as
				// if the user had typed it.
				textBox_MovingSpeed.Validated -= textBox_MovingSpeed_Validated;
				textBox_EstimatedTime.Validated -= textBox_EstimatedTime_Validated;
				textBox_MovingSpeed.Text = CurrentTarget.MovingPath.MovingSpeed.ToString();
				textBox_EstimatedTime.Text = CurrentTarget.MovingPath.TotalTime.ToString();
				textBox_MovingSpeed.Validated += textBox_MovingSpeed_Validated;
				textBox_EstimatedTime.Validated += textBox_EstimatedTime_Validated;

				// IfControlMode must be set before RefreshRunPathButton, which reads it.
				IfControlMode = true;
				RefreshRunPathButton();
			}
			else
			{
				radioButton_ControlMode.ForeColor = Color.Black;
			}
		}

		private void radioButton_DebugMode_CheckedChanged(object sender, System.EventArgs e)
		{
			if(radioButton_DebugMode.Checked) 
			{
				ProcessInteraction(sender, e, "Checked"); //这里必须在操作之前记录
				// Must be set before RefreshRunPathButton, which reads it.
				IfControlMode = false; //必须放在RefreshRunPathButton之前
				RefreshRunPathButton();

				listBox_CandidatePoints.Enabled = true;
				listBox_RawPathPoints.Enabled = true;
				button_SelectCandidatePointsFile.Enabled = true;
				button_SelectPathPointsFile.Enabled = true;
				
				// The edit buttons' state is saved before they are forced on, so control mode
				// restores what they were.
				IfEditCandidatePointsBak = button_SetCurrentCandidatePoint.Enabled;
				IfEditPathPointsBak = button_SetCurrentPathPoint.Enabled;
				button_SetCurrentCandidatePoint.Enabled	  = true;
				button_UpdateSelectedCandidatePoint.Enabled = true;
				button_DeleteSelectedCandidatePoint.Enabled = true;
				button_SortCandidatePoints.Enabled			= true;
				button_SetCurrentPathPoint.Enabled			= true;
				button_UpdateSelectedPathPoint.Enabled		= true;
				button_DeleteSelectedPathPoint.Enabled		= true;	
				button_MoveUpPathPoint.Enabled				= true;
				button_MoveDownPathPoint.Enabled			= true;

				//停止所有的路径行走
				for (int i=0; i<TargetList.Targets.Count; i++)
				{
					if (TargetList.Targets[i].IfPathRunning)
					{
						TargetList.Targets[i].IfToStop = true;
						TargetList.Targets[i].StopReason = "Switched to Debug Mode";
					}
				}

				// The current UI state is saved first, so control mode can restore exactly what
				// was there before the forced debug settings below overwrite it.
				IfBak = true;
				// If neither radio button is checked, IfDirectGoBak keeps its earlier value.
				if (radioButton_DirectGo.Checked)	IfDirectGoBak = true;
				if (radioButton_Animation.Checked)	IfDirectGoBak = false;
				IfStepMoveBak = checkBox_StepMove.Checked;
				IfEndCtrlBak = checkBox_EndCtrl.Checked;
				IfIconCtrlBak = checkBox_IconCtrl.Checked;
				IfJoyStickCtrlBak = checkBox_JoyStickCtrl.Checked;
				IfVoiceCtrlBak = checkBox_VoiceCtrl.Checked;
				IfAnimationEnabled = radioButton_Animation.Enabled;
				IfDirectGoEnabled = radioButton_DirectGo.Enabled;
				IfAutoSelectMidPointsBak = button_AutoSelectMidPoints.Visible;

				MovingSpeedBak = CurrentTarget.MovingPath.MovingSpeed;

				radioButton_DirectGo.Enabled = true;
				radioButton_DirectGo.Checked = true;
				radioButton_Animation.Enabled = false;
				checkBox_StepMove.Checked = true;
				checkBox_EndCtrl.Checked = true;
				checkBox_IconCtrl.Checked = true;
				// Debug mode moves ten times faster, e.g. a speed of 50 becomes 500; control mode
				// restores the saved value rather than dividing back.
				CurrentTarget.MovingPath.MovingSpeed = CurrentTarget.MovingPath.MovingSpeed * 10;

				CurrentTarget.MovingPath.ReCalTimeBySpeed();
				// Handlers detached for the same reason as in control mode: the text is set from
				// code.
				textBox_MovingSpeed.Validated -= textBox_MovingSpeed_Validated;
				textBox_EstimatedTime.Validated -= textBox_EstimatedTime_Validated;
				textBox_MovingSpeed.Text = CurrentTarget.MovingPath.MovingSpeed.ToString();
				textBox_EstimatedTime.Text = CurrentTarget.MovingPath.TotalTime.ToString();
				textBox_MovingSpeed.Validated += textBox_MovingSpeed_Validated;
				textBox_EstimatedTime.Validated += textBox_EstimatedTime_Validated;
			}
		}

		private void checkBox_SafetyConstrains_CheckedChanged(object sender, System.EventArgs e)
		{
			TeleRobotSettings.IfSafetyCheck = checkBox_SafetyConstrains.Checked;
		}

		private void checkBox_OnBigArm_CheckedChanged(object sender, System.EventArgs e)
		{
			// Showing a target's state (RefreshTargetChange, RefreshForCurrentTarget) sets the box
			// to what the target already is; only a change of state grasps or releases.
			if(checkBox_OnBigArm.Checked == CurrentTarget.IfOnBigArm) return;
			if(checkBox_OnBigArm.Checked) 
			{
				ProcessInteraction(sender, e, "Checked"); //这里必须在操作之前记录
				// The two arm checkboxes exclude each other. Clearing the small arm here runs its
				// own handler, which logs "Unchecked" and releases the grasp on that arm before
				// this one takes the object.
				checkBox_OnSmallArm.Checked = false;
				// Only objects registered in AttachObjects can be attached to an arm; others just
				// toggle the checkbox.
				if (AttachObjects.NameIDs.ContainsKey(CurrentTarget.TargetObjectName)) SetArmGrasp(CurrentTarget, "大臂", true);
			}
			else
			{
				ProcessInteraction(sender, e, "Unchecked"); //这里必须在操作之前记录
				if (AttachObjects.NameIDs.ContainsKey(CurrentTarget.TargetObjectName)) SetArmGrasp(CurrentTarget, "大臂", false);
			}
		}

		private void checkBox_OnSmallArm_CheckedChanged(object sender, System.EventArgs e)
		{
			if(checkBox_OnSmallArm.Checked == CurrentTarget.IfOnSmallArm) return;
			if(checkBox_OnSmallArm.Checked) 
			{
				ProcessInteraction(sender, e, "Checked"); //这里必须在操作之前记录
				// Mirror of the big-arm handler: clearing the big arm logs and releases it through
				// its own handler.
				checkBox_OnBigArm.Checked = false;
				if (AttachObjects.NameIDs.ContainsKey(CurrentTarget.TargetObjectName)) SetArmGrasp(CurrentTarget, "小臂", true);
			}
			else
			{
				ProcessInteraction(sender, e, "Unchecked"); //这里必须在操作之前记录
				if (AttachObjects.NameIDs.ContainsKey(CurrentTarget.TargetObjectName)) SetArmGrasp(CurrentTarget, "小臂", false);
			}
		}

		private void checkBox_SmartMove_CheckedChanged(object sender, System.EventArgs e)
		{
			if (checkBox_SmartMove.Checked)	
			{
				ProcessInteraction(sender, e, "Checked"); //这里必须在操作之前记录
				TeleRobotSettings.IfSmartMove = true;
				
				groupBox_SmartMove.Visible = true;
				// The moving arm is set only for arm targets; other targets just get the moving
				// target.
				SmartMove.SetMovingTarget(CurrentTarget);
				if (CurrentTarget.TargetObjectType==object_type.ARM) SmartMove.SetMovingArm(Arms.ArmList[CurrentTarget.TargetObjectIndex]);
			}
			else 
			{
				ProcessInteraction(sender, e, "Unchecked"); //这里必须在操作之前记录
				TeleRobotSettings.IfSmartMove = false;
				
				groupBox_SmartMove.Visible = false;
			}

			// The layout is recalculated because the smart-move group box was shown or hidden.
			AdjustLayoutAndSize();
		}

		//主动位置生成
		private void FinishPosAdjust(TeleRobotTarget Target)
		{
			// Avatar targets produce no feedback, log or result.
			if(Target.IfAvator) return;

			string OperationStr = "";
			string PosAdjustFinishReason = "";
			// The checks run in order and each overwrites the last, so if several flags are set
			// the last one wins: TimeOut over Cancelled over AutoCompleted over ConfirmCompleted.
			// If none is set both strings stay empty.
			if (Target.IfConfirmCompleted)	{OperationStr = "确认完成已收到"; PosAdjustFinishReason = "ConfirmCompleted";}
			if (Target.IfAutoCompleted)	{OperationStr = "已达到要求"; PosAdjustFinishReason = "ClosenessReached";}
			if (Target.IfCancelled)	{OperationStr = "放弃操作已收到";  PosAdjustFinishReason = "Cancelled";}
			if (Target.IfTimeOut)	{OperationStr = "已超时";    PosAdjustFinishReason = "TimeOut";}

			// Invoke runs the speech and label update on the UI thread, so this method can be
			// called from a worker thread. It waits until the update has run.
			this.Invoke(new Action(() =>
			{
				VoiceFeedback.SpeakAsync(OperationStr);
				label_Feedback.Text = OperationStr;
				timer_Feedback.Enabled = true;
				// The box follows the ended trial, so the next trial's start checks it again.
				if (Target == CurrentTarget) checkBox_PosAdjust.Checked = false;
			}));

			Target.PosAdjustEndTime = DateTime.Now;
			Target.PosAdjustSpentTime = (Target.PosAdjustEndTime - Target.PosAdjustStartTime).TotalMilliseconds;
			
			string PosStr;
			// Arm targets adjusted by angle report joint angles; all others report the six
			// position and orientation values.
			if((Target.TargetObjectType == object_type.ARM) && Target.IfByAngle)
			{
				PosStr = Target.TargetData.Data.GetJointAngleStr();
			}
			else
			{
				PosStr = Target.TargetData.Data.GetPosOrientStr6();
			}
			string msg = OperationStr + ":" + PosStr;

			WriteLog(msg);
			SendMessage("[FOR_MASTER][Master]ShowStatusAndWriteLog#" + msg);
			// The variable name is built from the object name, e.g. PosAdjustCupEnded for an
			// object named Cup.
			SendMessage("[FOR_ALL][]SetVariable#PosAdjust" + Target.TargetObjectName + "Ended:Yes");

			// Missing global IDs leave their field empty instead of dropping the key, so the log
			// line always has the same keys in the same order.
			string TimeMessage = "PosAdjust Finished: ParticipantID:";
			if(GlobalVariables.ContainsKey("ParticipantID")) TimeMessage += GlobalVariables["ParticipantID"];
			TimeMessage += ";SessionID:";
			if(GlobalVariables.ContainsKey("SessionID")) TimeMessage += GlobalVariables["SessionID"];
			TimeMessage += ";ConditionID:";
			if(GlobalVariables.ContainsKey("ConditionID")) TimeMessage += GlobalVariables["ConditionID"];
			TimeMessage += ";TrialID:";
			if(GlobalVariables.ContainsKey("TrialID")) TimeMessage += GlobalVariables["TrialID"];
			TimeMessage += ";ObjectName:" + Target.TargetObjectName
				+ ";StartTime:" + Target.PosAdjustStartTime.ToString()
				+ ";EndTime:" + Target.PosAdjustEndTime.ToString()
				+ ";SpentTime:" + Target.PosAdjustSpentTime.ToString("0.###")
				+ ";ValidControlCount:" + Target.PosAdjustValidControlCount.ToString()
				+ ";OtherCount:" + Target.PosAdjustOtherCount.ToString()
				+ ";PosAdjustCollisionCount:" + Target.PosAdjustCollisionCount.ToString()
				+ ";PosAdjustCollisionMinDis:" + Target.PosAdjustCollisionMinDisStr
				+ ";PosAdjustCollisionMinDisHTY:" + Target.PosAdjustCollisionMinDisHTYStr
				+ ";Completion:" + PosAdjustFinishReason
				+ ";FinalPos:" + PosStr
				+ ";PosAdjustValidOperations:" + Target.PosAdjustValidOperationStr
				+ ";PosAdjustOperations:" + Target.PosAdjustOperationStr
				+ ";PosAdjustTotalDis:" + Target.PosAdjustTotalDis;
			WriteLog(TimeMessage);

			// The "<PosAdjust>" tag sends this row to PosAdjust.Result.txt. Fields are tab
			// separated and each missing ID still adds its tab, so the columns stay aligned with
			// the header; adding or moving a field changes the file layout.
			string ResultMessage = "<PosAdjust>";
			if(GlobalVariables.ContainsKey("ParticipantID")) ResultMessage += GlobalVariables["ParticipantID"]; 
			ResultMessage += "\t";
			if(GlobalVariables.ContainsKey("SessionID")) ResultMessage += GlobalVariables["SessionID"]; 
			ResultMessage += "\t";
			if(GlobalVariables.ContainsKey("ConditionID")) ResultMessage += GlobalVariables["ConditionID"]; 
			ResultMessage += "\t";
			if(GlobalVariables.ContainsKey("TrialID")) ResultMessage += GlobalVariables["TrialID"];
			ResultMessage += "\t";		
			ResultMessage += Target.TargetObjectName + "\t"
				+ Target.PosAdjustStartTime.ToString() + "\t"
				+ Target.PosAdjustEndTime.ToString() + "\t"
				+ Target.PosAdjustSpentTime.ToString("0.###") + "\t"
				+ Target.PosAdjustValidControlCount.ToString() + "\t"
				+ Target.PosAdjustOtherCount.ToString()	+ "\t" 
				+ Target.PosAdjustCollisionCount.ToString() + "\t"
				+ Target.PosAdjustCollisionMinDisStr + "\t" 
				+ Target.PosAdjustCollisionMinDisHTYStr + "\t"
				+ PosAdjustFinishReason + "\t"
				+ PosStr + "\t"
				+ Target.PosAdjustValidOperationStr + "\t"
				+ Target.PosAdjustOperationStr + "\t"
				+ Target.PosAdjustTotalDis.ToString();
			WriteResult(ResultMessage);
		}

		//被动观察时间获取
		private void FinishMonitoring(TeleRobotTarget Target)
		{
			// Both flags are cleared first, so the target counts as no longer monitoring before
			// the end time is taken and the messages go out.
			Target.IfMonitoring = false;
			Target.IfMonitoringValidStarted = false;

			Target.MonitoringEndTime = DateTime.Now;
			Target.MonitoringSpentTime = (Target.MonitoringEndTime - Target.MonitoringStartTime).TotalMilliseconds;

			//这个消息主要用于给视觉和其他模块，不用显示在此模块
			SendMessage("[FOR_ALL][]SetVariable#Monitoring" + Target.TargetObjectName + "Ended:Yes");
			
			string TimeMessage = "Monitoring Finished: ParticipantID:";
			if(GlobalVariables.ContainsKey("ParticipantID")) TimeMessage += GlobalVariables["ParticipantID"];
			TimeMessage += ";SessionID:";
			if(GlobalVariables.ContainsKey("SessionID")) TimeMessage += GlobalVariables["SessionID"];
			TimeMessage += ";ConditionID:";
			if(GlobalVariables.ContainsKey("ConditionID")) TimeMessage += GlobalVariables["ConditionID"];
			TimeMessage += ";TrialID:";
			if(GlobalVariables.ContainsKey("TrialID")) TimeMessage += GlobalVariables["TrialID"];
			TimeMessage += ";ObjectName:" + Target.TargetObjectName
				+ ";StartTime:" + Target.MonitoringStartTime.ToString()
				+ ";EndTime:" + Target.MonitoringEndTime.ToString()
				+ ";SpentTime:" + Target.MonitoringSpentTime.ToString("0.###")
				+ ";FirstValidReportTime:" + Target.MonitoringFirstValidReportTime.ToString()
				+ ";LastValidReportTime:" + Target.MonitoringLastValidReportTime.ToString()
				+ ";ValidControlCount:" + Target.MonitoringValidControlCount.ToString()
				+ ";OtherCount:" + Target.MonitoringOtherCount.ToString()
				+ ";MonitoringCollisionCount:" + Target.MonitoringCollisionCount.ToString()
				+ ";MonitoringCollisionMinDis:" + Target.MonitoringCollisionMinDisStr
				+ ";MonitoringCollisionMinDisHTY:" + Target.MonitoringCollisionMinDisHTYStr
				+ ";MonitoringRiskReportCountWithAlarm:" + Target.MonitoringRiskReportCountWithAlarm.ToString()
				+ ";MonitoringRiskReportCountWithoutAlarm:" + Target.MonitoringRiskReportCountWithoutAlarm.ToString()
				+ ";MonitoringValidOperations:" + Target.MonitoringValidOperationStr
				+ ";MonitoringOperations:" + Target.MonitoringOperationStr;
			WriteLog(TimeMessage);

			// Routed to Monitoring.Result.txt; the same rule on fixed column order holds as for
			// the PosAdjust row.
			string ResultMessage = "<Monitoring>";
			if(GlobalVariables.ContainsKey("ParticipantID")) ResultMessage += GlobalVariables["ParticipantID"]; 
			ResultMessage += "\t";
			if(GlobalVariables.ContainsKey("SessionID")) ResultMessage += GlobalVariables["SessionID"]; 
			ResultMessage += "\t";
			if(GlobalVariables.ContainsKey("ConditionID")) ResultMessage += GlobalVariables["ConditionID"]; 
			ResultMessage += "\t";
			if(GlobalVariables.ContainsKey("TrialID")) ResultMessage += GlobalVariables["TrialID"];
			ResultMessage += "\t";		
			ResultMessage += Target.TargetObjectName + "\t"
				+ Target.MonitoringStartTime.ToString()	+ "\t"
				+ Target.MonitoringEndTime.ToString() + "\t"
				+ Target.MonitoringSpentTime.ToString("0.###") + "\t"
				+ Target.MonitoringFirstValidReportTime.ToString() + "\t"
				+ Target.MonitoringLastValidReportTime.ToString() + "\t"
				+ Target.MonitoringValidControlCount.ToString() + "\t"
				+ Target.MonitoringOtherCount.ToString() + "\t"
				+ Target.MonitoringCollisionCount.ToString() + "\t"
				+ Target.MonitoringCollisionMinDisStr + "\t"
				+ Target.MonitoringCollisionMinDisHTYStr + "\t"
				+ Target.MonitoringRiskReportCountWithAlarm.ToString() + "\t"
				+ Target.MonitoringRiskReportCountWithoutAlarm.ToString() + "\t"
				+ Target.MonitoringValidOperationStr + "\t"
				+ Target.MonitoringOperationStr;
			WriteResult(ResultMessage);
		}

		#region 测量方向直线加速度用、获取路径点直接数据文件用

		private void button_CalAcceleration_Click(object sender, EventArgs e)
		{
			List<Vector3D> MovingDirVectors = new List<Vector3D>(); //所要经过的方向
			List<Vector3D> MovingDirAccelerations = new List<Vector3D>(); //方向的变化

			List<double[]> MovingAngleJumps = new List<double[]>(); //关节变化
			List<double[]> MovingAngleAccelerations = new List<double[]>(); //关节变化

			// Index 0 is a zero placeholder, so entry i lines up with path node i. Entry i is the
			// change between the segment into node i and the segment out of it, e.g. nodes at x =
			// 0, 10, 30 give segments 10 and 20 and an entry of 10.
			MovingDirVectors.Add(new Vector3D());
			// Two zero placeholders, because the first real difference is only available at i = 2;
			// entry i is then entry i minus entry i-1 of the list above.
			MovingDirAccelerations.Add(new Vector3D());
			MovingDirAccelerations.Add(new Vector3D());

			// The first and last nodes have no segment on one side, so they are skipped.
			for(int i=1; i<CurrentTarget.MovingPath.PathNodes.Points.Count-1; i++) //首尾两点不计算
			{
				Point3D PreviousVectorStart = CurrentTarget.MovingPath.PathNodes.Points[i-1].GetPoint();
				Point3D PreviousVectorEnd = CurrentTarget.MovingPath.PathNodes.Points[i].GetPoint();
				Point3D CurrentVectorEnd = CurrentTarget.MovingPath.PathNodes.Points[i+1].GetPoint();

				Vector3D PreviousVector = new Vector3D(PreviousVectorStart, PreviousVectorEnd, false);
				Vector3D CurrentVector = new Vector3D(PreviousVectorEnd, CurrentVectorEnd, false);

				//方向加速度
				Vector3D MovingDirAcceleration = CurrentVector - PreviousVector;
				MovingDirVectors.Add(MovingDirAcceleration);
				if(i>1)
				{
					Vector3D temp = MovingDirVectors[i] - MovingDirVectors[i-1];
					MovingDirAccelerations.Add(temp);
				}
			}

			//转动角度计算
			MovingAngleAccelerations.Add(new double[7]);
			for(int i=0; i<CurrentTarget.MovingPath.PathNodes.Points.Count-1; i++)
			{
				double[] AngleDiff = new double[7];
				AngleDiff[0] = CurrentTarget.MovingPath.PathNodes.Points[i+1].Arm.Angle_1 - CurrentTarget.MovingPath.PathNodes.Points[i].Arm.Angle_1;
				AngleDiff[1] = CurrentTarget.MovingPath.PathNodes.Points[i+1].Arm.Angle_2 - CurrentTarget.MovingPath.PathNodes.Points[i].Arm.Angle_2;
				AngleDiff[2] = CurrentTarget.MovingPath.PathNodes.Points[i+1].Arm.Angle_3 - CurrentTarget.MovingPath.PathNodes.Points[i].Arm.Angle_3;
				AngleDiff[3] = CurrentTarget.MovingPath.PathNodes.Points[i+1].Arm.Angle_4 - CurrentTarget.MovingPath.PathNodes.Points[i].Arm.Angle_4;
				AngleDiff[4] = CurrentTarget.MovingPath.PathNodes.Points[i+1].Arm.Angle_5 - CurrentTarget.MovingPath.PathNodes.Points[i].Arm.Angle_5;
				AngleDiff[5] = CurrentTarget.MovingPath.PathNodes.Points[i+1].Arm.Angle_6 - CurrentTarget.MovingPath.PathNodes.Points[i].Arm.Angle_6;
				AngleDiff[6] = CurrentTarget.MovingPath.PathNodes.Points[i+1].Arm.Angle_7 - CurrentTarget.MovingPath.PathNodes.Points[i].Arm.Angle_7;

				MovingAngleJumps.Add(AngleDiff);

				if(i>0)
				{
					double[] AngleAcce = new double[7];
					AngleAcce[0] = MovingAngleJumps[i][0] - MovingAngleJumps[i-1][0];
					AngleAcce[1] = MovingAngleJumps[i][1] - MovingAngleJumps[i-1][1];
					AngleAcce[2] = MovingAngleJumps[i][2] - MovingAngleJumps[i-1][2];
					AngleAcce[3] = MovingAngleJumps[i][3] - MovingAngleJumps[i-1][3];
					AngleAcce[4] = MovingAngleJumps[i][4] - MovingAngleJumps[i-1][4];
					AngleAcce[5] = MovingAngleJumps[i][5] - MovingAngleJumps[i-1][5];
					AngleAcce[6] = MovingAngleJumps[i][6] - MovingAngleJumps[i-1][6];
					MovingAngleAccelerations.Add(AngleAcce);
				}
			}
			
			try
			{
				using (StreamWriter SW = new StreamWriter("Acce.txt", false, Encoding.UTF8))
				{
					// All four lists hold one entry less than the path has nodes, so the same
					// index is used across them row by row. Acce.txt is overwritten each time.
					for(int i=0; i<MovingDirVectors.Count; i++)
					{
						SW.WriteLine(MovingDirVectors[i].mod.ToString() + "," +
									 MovingDirAccelerations[i].mod.ToString() + "," + 
									 MovingAngleJumps[i][0].ToString() + "," +
									 MovingAngleJumps[i][1].ToString() + "," +
									 MovingAngleJumps[i][2].ToString() + "," +
									 MovingAngleJumps[i][3].ToString() + "," +
									 MovingAngleJumps[i][4].ToString() + "," +
									 MovingAngleJumps[i][5].ToString() + "," +
									 MovingAngleJumps[i][6].ToString() + "," +
									 MovingAngleAccelerations[i][0].ToString() + "," +
									 MovingAngleAccelerations[i][1].ToString() + "," +
									 MovingAngleAccelerations[i][2].ToString() + "," +
									 MovingAngleAccelerations[i][3].ToString() + "," +
									 MovingAngleAccelerations[i][4].ToString() + "," +
									 MovingAngleAccelerations[i][5].ToString() + "," +
									 MovingAngleAccelerations[i][6].ToString() + ","
						             );
					}
				}
			}
			catch(Exception err)
			{
				MessageBox.Show("无法保存文件Acc.txt" + err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
		}
		#endregion

		#region 生成预定义点

		/// <summary>
		/// 通过文件读取手动指定点信息，之后生成所需路径点,主要用于生成大臂预设点
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button_GenPoint_Click(object sender, EventArgs e)
		{
			// The list is cleared first so the generated points replace earlier ones instead of
			// being added to them.
			Arms.ArmList[CurrentTarget.TargetObjectIndex].PredefinedPointsToReach.Points.Clear();
			Arms.ArmList[CurrentTarget.TargetObjectIndex].PredefinedPointsToReach.PointsFileName = "大臂预设点pre.txt";
			Arms.ArmList[CurrentTarget.TargetObjectIndex].GenPredefinedPointsToReach(null);
		}

		/// <summary>
		/// 生成大臂预设点
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button_CalAngle_Click(object sender, EventArgs e)
		{
			TeleRobotArmClass Arm = Arms.ArmList[CurrentTarget.TargetObjectIndex];

			Arm.PredefinedPointsToReach.Points.Clear();
			//读取手动指定的坐标文件
			Arm.PredefinedPointsToReach.ReadPosOrientFileWithNames("大臂预设点pre.txt", false);

			for(int i=0; i<Arm.PredefinedPointsToReach.Points.Count; i++)
			{
				TeleRobotPosOrientClass PointToSearch = Arm.PredefinedPointsToReach.Points[i];
				bool Solved = false;

				// The ArmCal solver is tried first only when it is enabled and no joint is locked;
				// the iterative solver below is the fallback.
				if(TeleRobotSettings.IfUseArmCal && !Arm.IfHasJointLocked())
				{
					// A tolerance of 5 is used because this is only a first estimate; a stricter
					// one can make the later ArmCal run take a long time.
					Arm.AngleErrorCtrl = 5; //2016/2/7 改成5，因为是初算，如果要求太高，后面的Arm_Cal花费时间可能也会很长
					Arm.CalJointAnglesFromOperatorByArmCal(PointToSearch);
					Arm.CalOperator(true);
					// A solution counts only if the recomputed end point lies within 200 of the
					// requested point; the point then takes the solved angles and the exact
					// reached pose.
					double DisToPointToSearch = PointToSearch.CalDistance3(Arm.Operator);
					if(DisToPointToSearch < 200)
					{
						PointToSearch.Arm = Arm.Arm;
						CommonFun.CopyPosOrient6(PointToSearch, Arm.Operator);
						CommonFun.CopyPosOrient(ref PointToSearch.EndEffector, Arm.EndEffector);
						Arm.PredefinedPointsToReach.SavePosOrientFileWithNames("大臂预设点cal.txt", object_type.ARM, PointToSearch);
						PointToSearch.Marked = true;
						Solved = true;
					}
				}

				// Reached when ArmCal is off, a joint is locked, or the first attempt missed the
				// 200 limit.
				if(!TeleRobotSettings.IfUseArmCal || Arm.IfHasJointLocked() || !Solved)
				{
					Arm.AngleErrorCtrl = 10;
					bool Result = Arm.CalAnglesFromOperatorPosOrient(PointToSearch);
					if(Result)
					{
						Arm.CalOperator(true);
						double DisToPointToSearch = PointToSearch.CalDistance3(Arm.Operator);
						if(DisToPointToSearch < 200)
						{
							PointToSearch.Arm = Arm.Arm;
							CommonFun.CopyPosOrient6(PointToSearch, Arm.Operator);
							CommonFun.CopyPosOrient(ref PointToSearch.EndEffector, Arm.EndEffector);
							Arm.PredefinedPointsToReach.SavePosOrientFileWithNames("大臂预设点cal.txt", object_type.ARM, PointToSearch);
							PointToSearch.Marked = true;
						}
						else
						{
							// Solved points that missed the 200 limit go to a separate file, so
							// they can be checked without mixing with accepted ones.
							Arm.PredefinedPointsToReach.SavePosOrientFileWithNames("大臂预设点cal1.txt", object_type.ARM, PointToSearch);
						}
					}
				}
			}
		}

		/// <summary>
		/// 筛选出没有经过上一步算法的预设点
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button_Filter_Click(object sender, EventArgs e)
		{
			TeleRobotArmClass Arm = Arms.ArmList[CurrentTarget.TargetObjectIndex];

			Arm.PredefinedPointsToReach.Points.Clear();
			Arm.PredefinedPointsToReach.ReadPosOrientFileWithNames("大臂预设点pre.txt", false);

			TeleRobotPosOrientClassList PointsCal = new TeleRobotPosOrientClassList();
			PointsCal.ReadPosOrientFileWithNames("大臂预设点Unsorted.txt", false);

			// Points are matched by ID; any point from the pre file with no matching ID in the
			// unsorted file is written to Unsolved.txt. Each point scans the whole list.
			for(int i=0; i<Arm.PredefinedPointsToReach.Points.Count; i++)
			{
				TeleRobotPosOrientClass TPOC_i = Arm.PredefinedPointsToReach.Points[i];
				int j;
				for(j=0; j<PointsCal.Points.Count; j++)
				{
					TeleRobotPosOrientClass TPOC_j = PointsCal.Points[j];
					if(TPOC_j.ID == TPOC_i.ID) break;
				}
				// The loop ran to the end without a break, so no ID matched.
				if(j == PointsCal.Points.Count)
				{
					Arm.PredefinedPointsToReach.SavePosOrientFileWithNames("Unsolved.txt", object_type.ARM, TPOC_i);
				}
			}
		}

		/// <summary>
		/// 寻找预设点旁边成功产生的角度进行重新计算
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button_ReCal_Click(object sender, EventArgs e)
		{
			TeleRobotArmClass Arm = Arms.ArmList[CurrentTarget.TargetObjectIndex];

			Arm.PredefinedPointsToReach.Points.Clear();
			Arm.PredefinedPointsToReach.ReadPosOrientFileWithNames("大臂预设点Unsorted.txt", false);
			// Points read after this index come from Unsolved.txt; only those are recalculated,
			// while the earlier ones, solved, serve as neighbours for the search.
			int previous = Arm.PredefinedPointsToReach.Points.Count;
			for(int i=0; i<previous; i++) Arm.PredefinedPointsToReach.Points[i].Marked = true;

			Arm.PredefinedPointsToReach.ReadPosOrientFileWithNames("Unsolved.txt", true);

			for(int i=previous; i<Arm.PredefinedPointsToReach.Points.Count; i++)
			{
				TeleRobotPosOrientClass TPOC_i = Arm.PredefinedPointsToReach.Points[i];
				// The solver starts from the angles of the nearest point, which helps it converge;
				// with no neighbour it starts from the arm's current angles.
				TeleRobotPosOrientClass TPOC_j = Arm.FindCloestPredefinedPoint(TPOC_i);
				if(TPOC_j != null)
				{
					Arm.CopyAngles(TPOC_j.Arm);
				}
				// A looser tolerance of 20 still keeps the angle error of the displayed big-arm
				// points small enough not to be seen.
				Arm.AngleErrorCtrl = 20; //针对大臂预定义点显示出来角度误差不要太大，因为肉眼可见
				bool Result = Arm.CalAnglesFromOperatorPosOrient(TPOC_i);
				if(Result)
				{
					Arm.CalOperator(true);
					double DisToPointToSearch = TPOC_i.CalDistance3(Arm.Operator);
					if(DisToPointToSearch < 200)
					{
						// The solved angles have to be stored on the point, otherwise it keeps its
						// old angles while its pose is updated.
						TPOC_i.Arm = Arm.Arm; //2016/2/7修正：需要加入这一句
						CommonFun.CopyPosOrient6(TPOC_i, Arm.Operator);
						CommonFun.CopyPosOrient(ref TPOC_i.EndEffector, Arm.EndEffector);
						Arm.PredefinedPointsToReach.SavePosOrientFileWithNames("大臂预设点Unsorted.txt", object_type.ARM, TPOC_i);
						TPOC_i.Marked = true;
					}
					else
					{
						Arm.PredefinedPointsToReach.SavePosOrientFileWithNames("大臂预设点Unsorted1.txt", object_type.ARM, TPOC_i);
					}
				}
			}
		}

		/// <summary>
		/// 去除已解决点重新处理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button_RemoveSolved_Click(object sender, EventArgs e)
		{
			TeleRobotArmClass Arm = Arms.ArmList[CurrentTarget.TargetObjectIndex];

			Arm.PredefinedPointsToReach.Points.Clear();
			Arm.PredefinedPointsToReach.ReadPosOrientFileWithNames("Unsolved.txt", false);
			TeleRobotPosOrientClassList PointsCal = new TeleRobotPosOrientClassList();
			PointsCal.ReadPosOrientFileWithNames("大臂预设点Unsorted.txt", false);

			// Unsolved.txt is written anew with only the unsolved points whose ID still has no
			// match among the solved points read from the unsorted file.
			File.Delete("Unsolved.txt");
			for(int i=0; i<Arm.PredefinedPointsToReach.Points.Count; i++)
			{
				TeleRobotPosOrientClass TPOC_i = Arm.PredefinedPointsToReach.Points[i];
				int j;
				for(j=0; j<PointsCal.Points.Count; j++)
				{
					TeleRobotPosOrientClass TPOC_j = PointsCal.Points[j];
					if(TPOC_j.ID == TPOC_i.ID) break;
				}
				if(j == PointsCal.Points.Count)
					Arm.PredefinedPointsToReach.SavePosOrientFileWithNames("Unsolved.txt", object_type.ARM, TPOC_i);
			}
		}

		/// <summary>
		/// 按照yaw角和x坐标排序
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button_Sort_Click(object sender, EventArgs e)
		{
			TeleRobotPosOrientClassList PointsCal = new TeleRobotPosOrientClassList();
			PointsCal.ReadPosOrientFileWithNames("大臂预设点Unsorted.txt", false);
			// Points are ordered by yaw angle and x coordinate before being written to the sorted
			// file.
			PointsCal.SortByXAndAngle();
			PointsCal.SavePosOrientFileWithNames("大臂预设点Sorted.txt", object_type.ARM);
		}
		#endregion

	}
}
