using System;
using System.Windows.Forms;
using System.Net.Sockets;

namespace FenreNo
{
	/// <summary>
	/// UniExp Tele Robot
	/// </summary>	
	public partial class FenreNo : System.Windows.Forms.Form
	{
		#region Motoman Arm Control
		private void button_SavePos_Click(object sender, System.EventArgs e)
		{
			// A box still empty, before the simulator has sent that state, holds no number: the
			// list is then not saved.
			try
			{
				switch(CurrentTarget.TargetObjectType)
				{
					case object_type.ARM:
						TeleRobotArmClass TempArm;
						TempArm=Arms.ArmList[CurrentTarget.TargetObjectIndex];
						// In angle mode the pitch and yaw boxes move one slot later, to V8 and V9,
						// because V7 is taken by the seventh angle.
						if(radioButton_Angle.Checked)
						{
							TempArm.Arm.TH_Pitch=(float)Convert.ToDouble(textBox_V8.Text);
							TempArm.Arm.TH_Yaw=(float)Convert.ToDouble(textBox_V9.Text);
						}
						else
						{
							TempArm.Arm.TH_Pitch=(float)Convert.ToDouble(textBox_V7.Text);
							TempArm.Arm.TH_Yaw=(float)Convert.ToDouble(textBox_V8.Text);
						}
						if(TempArm.Arm.ArmID==1)
						{
							TempArm.Arm.Angle_1=(float)Convert.ToDouble(textBox_BigArm_J1.Text);
							TempArm.Arm.Angle_2=(float)Convert.ToDouble(textBox_BigArm_J2.Text);
							TempArm.Arm.Angle_3=(float)Convert.ToDouble(textBox_BigArm_J3.Text);
							TempArm.Arm.Angle_4=(float)Convert.ToDouble(textBox_BigArm_J4.Text);
							TempArm.Arm.Angle_5=(float)Convert.ToDouble(textBox_BigArm_J5.Text);
							TempArm.Arm.Angle_6=(float)Convert.ToDouble(textBox_BigArm_J6.Text);
							TempArm.Arm.Angle_7=(float)Convert.ToDouble(textBox_BigArm_J7.Text);

							TempArm.EndEffector.Pos_X=(float)Convert.ToDouble(textBox_BigArm_X.Text);
							TempArm.EndEffector.Pos_Y=(float)Convert.ToDouble(textBox_BigArm_Y.Text);
							TempArm.EndEffector.Pos_Z=(float)Convert.ToDouble(textBox_BigArm_Z.Text);
							TempArm.EndEffector.Orient_Rz=(float)Convert.ToDouble(textBox_BigArm_Rz.Text);
							TempArm.EndEffector.Orient_Ry=(float)Convert.ToDouble(textBox_BigArm_Ry.Text);
							TempArm.EndEffector.Orient_Rx=(float)Convert.ToDouble(textBox_BigArm_Rx.Text);
						}
						else
						{							
							TempArm.Arm.Angle_1=(float)Convert.ToDouble(textBox_SmallArm_J1.Text);
							TempArm.Arm.Angle_2=(float)Convert.ToDouble(textBox_SmallArm_J2.Text);
							TempArm.Arm.Angle_3=(float)Convert.ToDouble(textBox_SmallArm_J3.Text);
							TempArm.Arm.Angle_4=(float)Convert.ToDouble(textBox_SmallArm_J4.Text);
							TempArm.Arm.Angle_5=(float)Convert.ToDouble(textBox_SmallArm_J5.Text);
							TempArm.Arm.Angle_6=(float)Convert.ToDouble(textBox_SmallArm_J6.Text);
							TempArm.Arm.Angle_7=(float)Convert.ToDouble(textBox_SmallArm_J7.Text);

							TempArm.EndEffector.Pos_X=(float)Convert.ToDouble(textBox_SmallArm_X.Text);
							TempArm.EndEffector.Pos_Y=(float)Convert.ToDouble(textBox_SmallArm_Y.Text);
							TempArm.EndEffector.Pos_Z=(float)Convert.ToDouble(textBox_SmallArm_Z.Text);
							TempArm.EndEffector.Orient_Rz=(float)Convert.ToDouble(textBox_SmallArm_Rz.Text);
							TempArm.EndEffector.Orient_Ry=(float)Convert.ToDouble(textBox_SmallArm_Ry.Text);
							TempArm.EndEffector.Orient_Rx=(float)Convert.ToDouble(textBox_SmallArm_Rx.Text);
						}

						// The operator pose is always read from the Obj1 boxes, whichever arm is
						// selected.
						TempArm.Operator.Pos_X=(float)Convert.ToDouble(textBox_Obj1_X.Text);
						TempArm.Operator.Pos_Y=(float)Convert.ToDouble(textBox_Obj1_Y.Text);
						TempArm.Operator.Pos_Z=(float)Convert.ToDouble(textBox_Obj1_Z.Text);
						TempArm.Operator.Orient_Rz=(float)Convert.ToDouble(textBox_Obj1_Rz.Text);
						TempArm.Operator.Orient_Ry=(float)Convert.ToDouble(textBox_Obj1_Ry.Text);
						TempArm.Operator.Orient_Rx=(float)Convert.ToDouble(textBox_Obj1_Rx.Text);

						Arms.SaveArmList();
						break;
					case object_type.CAMERA:
						TeleRobotCameraClass TempCamera;
						TempCamera=Cameras.CameraList[CurrentTarget.TargetObjectIndex];
						TempCamera.Camera.PosOrient6.Pos_X=(float)Convert.ToDouble(textBox_V1.Text);
						TempCamera.Camera.PosOrient6.Pos_Y=(float)Convert.ToDouble(textBox_V2.Text);
						TempCamera.Camera.PosOrient6.Pos_Z=(float)Convert.ToDouble(textBox_V3.Text);
						TempCamera.Camera.PosOrient6.Orient_Rz=(float)Convert.ToDouble(textBox_V4.Text);
						TempCamera.Camera.PosOrient6.Orient_Ry=(float)Convert.ToDouble(textBox_V5.Text);
						TempCamera.Camera.PosOrient6.Orient_Rx=(float)Convert.ToDouble(textBox_V6.Text);
						TempCamera.Camera.FieldOfView=(float)Convert.ToDouble(textBox_V7.Text);
						Cameras.SaveCameraList();
						break;
					case object_type.OTHER:
						TeleRobotObjectClass TempObject;
						TempObject=Objects.ObjectList[CurrentTarget.TargetObjectIndex];
						TempObject.Object.PosOrient6.Pos_X=(float)Convert.ToDouble(textBox_V1.Text);
						TempObject.Object.PosOrient6.Pos_Y=(float)Convert.ToDouble(textBox_V2.Text);
						TempObject.Object.PosOrient6.Pos_Z=(float)Convert.ToDouble(textBox_V3.Text);
						TempObject.Object.PosOrient6.Orient_Rz=(float)Convert.ToDouble(textBox_V4.Text);
						TempObject.Object.PosOrient6.Orient_Ry=(float)Convert.ToDouble(textBox_V5.Text);
						TempObject.Object.PosOrient6.Orient_Rx=(float)Convert.ToDouble(textBox_V6.Text);
						Objects.SaveObjectList();
						break;
					case object_type.HTY:
						TeleRobotHTYClass TempHTY;
						TempHTY=HTYs.HTYList[CurrentTarget.TargetObjectIndex];
						TempHTY.HTY.PosOrient6.Pos_X=(float)Convert.ToDouble(textBox_V1.Text);
						TempHTY.HTY.PosOrient6.Pos_Y=(float)Convert.ToDouble(textBox_V2.Text);
						TempHTY.HTY.PosOrient6.Pos_Z=(float)Convert.ToDouble(textBox_V3.Text);
						TempHTY.HTY.PosOrient6.Orient_Rz=(float)Convert.ToDouble(textBox_V4.Text);
						TempHTY.HTY.PosOrient6.Orient_Ry=(float)Convert.ToDouble(textBox_V5.Text);
						TempHTY.HTY.PosOrient6.Orient_Rx=(float)Convert.ToDouble(textBox_V6.Text);
						HTYs.SaveHTYList();
						break;
				}
			}
			catch(FormatException)
			{
				DisplayMsg("当前位姿尚不完整，未保存。");
			}
			this.ProcessInteraction(sender,e,"Clicked");
		}

		private void button_GetPos_Click(object sender, System.EventArgs e)
		{
			GetObjectPos(CurrentTarget);
			this.ProcessInteraction(sender,e,"Clicked");
		}

		private void button_CopyPos_Click(object sender, System.EventArgs e)
		{
			CopyPos();
			this.ProcessInteraction(sender,e,"Clicked");
		}
		
		public void CopyPos()
		{
			string tempstr;
			tempstr=this.textBox_V1.Text+","+this.textBox_V2.Text+","+this.textBox_V3.Text+","+this.textBox_V4.Text+","+this.textBox_V5.Text+","+this.textBox_V6.Text;
			// Only visible extra boxes are added, so the copied text holds 6 to 9 comma-separated
			// values, matching what the panel shows.
			if(this.textBox_V7.Visible==true)
			{
				tempstr=tempstr+","+this.textBox_V7.Text;
			}
			if(this.textBox_V8.Visible==true)
			{
				tempstr=tempstr+","+this.textBox_V8.Text;
			}
			if(this.textBox_V9.Visible==true)
			{
				tempstr=tempstr+","+this.textBox_V9.Text;
			}
			Clipboard.SetText(tempstr);
		}

		private void button_CopyTargetPos_Click(object sender, System.EventArgs e)
		{
			CopyTargetPos();
			this.ProcessInteraction(sender,e,"Clicked");
		}

		public void CopyTargetPos()
		{
			string tempstr;
			tempstr=this.textBox_TargetV1.Text+","+this.textBox_TargetV2.Text+","+this.textBox_TargetV3.Text+","+this.textBox_TargetV4.Text+","+this.textBox_TargetV5.Text+","+this.textBox_TargetV6.Text;
			if(this.textBox_TargetV7.Visible==true)
			{
				tempstr=tempstr+","+this.textBox_TargetV7.Text;
			}
			if(this.textBox_TargetV8.Visible==true)
			{
				tempstr=tempstr+","+this.textBox_TargetV8.Text;
			}
			if(this.textBox_TargetV9.Visible==true)
			{
				tempstr=tempstr+","+this.textBox_TargetV9.Text;
			}
			Clipboard.SetText(tempstr);
		}

		private void button_PastePos_Click(object sender, System.EventArgs e)
		{
			if(!Clipboard.ContainsText())			
			{
				return;
			}
			string tempstr=Clipboard.GetText();
			// Pasted fields fill the target boxes in order. Boxes with no field keep their text,
			// and any fields past the ninth are ignored.
			string[] tempstra=tempstr.Split(',');
			if(tempstra.Length>0)
			{
				this.textBox_TargetV1.Text=tempstra[0];
			}
			if(tempstra.Length>1)
			{
				this.textBox_TargetV2.Text=tempstra[1];
			}
			if(tempstra.Length>2)
			{
				this.textBox_TargetV3.Text=tempstra[2];
			}
			if(tempstra.Length>3)
			{
				this.textBox_TargetV4.Text=tempstra[3];
			}
			if(tempstra.Length>4)
			{
				this.textBox_TargetV5.Text=tempstra[4];
			}
			if(tempstra.Length>5)
			{
				this.textBox_TargetV6.Text=tempstra[5];
			}
			if(tempstra.Length>6)
			{
				this.textBox_TargetV7.Text=tempstra[6];
			}
			if(tempstra.Length>7)
			{
				this.textBox_TargetV8.Text=tempstra[7];
			}
			if(tempstra.Length>8)
			{
				this.textBox_TargetV9.Text=tempstra[8];
			}
			// Clearing this flag keeps the pasted values from being overwritten by initialisation.
			this.CurrentTarget.IfToInitTargetV=false;

			this.ProcessInteraction(sender,e,"Clicked");
		}


		/// <summary>
		/// Top-row digits, editing keys and navigation keys are allowed. A minus is allowed only at
		/// the start and only once, and a decimal point only once, from the keypad (Subtract,
		/// Decimal) or the main keyboard (OemMinus, OemPeriod).
		/// </summary>
		private bool ValidInput(object sender, KeyEventArgs e)
		{
			if(e.KeyValue>=48&&e.KeyValue<=57)//número
				return true;
			if(e.KeyCode==Keys.Back||e.KeyCode==Keys.Delete||e.KeyCode==Keys.Enter||e.KeyCode==Keys.Return)//back space and delete, and enter
				return true;
			if((e.KeyCode==Keys.Subtract||e.KeyCode==Keys.OemMinus)&&((TextBox)sender).SelectionStart == 0 && ((TextBox)sender).Text.IndexOf("-")<0)//不重复出现减号
				return true;
			if((e.KeyCode==Keys.Decimal||e.KeyCode==Keys.OemPeriod)&&((TextBox)sender).Text.IndexOf(".")<0)//不重复小数
				return true;
			if(e.Control&&e.KeyCode==Keys.C)//Ctrl+C
				return true;
			if(e.Control&&e.KeyCode==Keys.V)//Ctrl+V
				return true;
			if(e.KeyCode==Keys.Tab)
				return true;
			if(e.KeyCode==Keys.Home)
				return true;
			if(e.KeyCode==Keys.End)
				return true;
			if(e.KeyCode==Keys.Left)
				return true;
			if(e.KeyCode==Keys.Right)
				return true;
			return false;//其他都无效
		}

		private void textBox_KeyDown(object sender, KeyEventArgs e)
		{
			if(!ValidInput(sender,e))
				e.SuppressKeyPress=true;
		}

		#endregion

		private void timer_PerformMovement_Tick(object sender, System.Timers.ElapsedEventArgs e)
		{
			for(int i=0;i<TargetList.Targets.Count;i++)
			{
				// IfMoving is recomputed from the nine IfContMove flags on every tick, so any
				// value set elsewhere lasts only until the next tick.
				if(TargetList.Targets[i].IfContMove[0]||TargetList.Targets[i].IfContMove[1]||TargetList.Targets[i].IfContMove[2]||TargetList.Targets[i].IfContMove[3]||TargetList.Targets[i].IfContMove[4]||TargetList.Targets[i].IfContMove[5]||TargetList.Targets[i].IfContMove[6]||TargetList.Targets[i].IfContMove[7]||TargetList.Targets[i].IfContMove[8])
				{
					TargetList.Targets[i].IfMoving=true;
				}
				else
				{
					TargetList.Targets[i].IfMoving=false;
				}
				// The stop request is handled after IfMoving is computed so that it wins for this
				// tick, and it is cleared so that it acts once; the continuous moves end with it,
				// or the next tick would start them again.
				if(TargetList.Targets[i].IfToStop==true)
				{
					Array.Clear(TargetList.Targets[i].IfContMove,0,TargetList.Targets[i].IfContMove.Length);
					TargetList.Targets[i].IfMoving=false;
					TargetList.Targets[i].IfDrifting=false;
					TargetList.Targets[i].IfPathRunning=false;
					TargetList.Targets[i].IfPathStarted=false;
					TargetList.Targets[i].IfPathToStart=false;
					TargetList.Targets[i].IfToStop=false;
				}
				
				if(TargetList.Targets[i].IfMoving==true&&TargetList.Targets[i].IfEmergencyStop==false)
				{
					// This converts the send interval from ms to seconds, so Speed is in units per
					// second. For example, a 50 ms interval gives 0.05, and a speed of 20 then
					// adds 1.0 per tick.
					float ScaleRatio=(float)TeleRobotSettings.SendingInterval/(float)1000;
					if(TargetList.Targets[i].TargetObjectType==object_type.ARM)
					{
						if(TargetList.Targets[i].IfByAngle==true)
						{
							if(TargetList.Targets[i].IfContMove[0])
							{
								TargetList.Targets[i].TargetData.Data.Arm.Angle_1=TargetList.Targets[i].TargetData.Data.Arm.Angle_1+(float)TargetList.Targets[i].Speed[0]*ScaleRatio;
							}
							if(TargetList.Targets[i].IfContMove[1])
							{
								TargetList.Targets[i].TargetData.Data.Arm.Angle_2=TargetList.Targets[i].TargetData.Data.Arm.Angle_2+(float)TargetList.Targets[i].Speed[1]*ScaleRatio;
							}
							if(TargetList.Targets[i].IfContMove[2])
							{
								TargetList.Targets[i].TargetData.Data.Arm.Angle_3=TargetList.Targets[i].TargetData.Data.Arm.Angle_3+(float)TargetList.Targets[i].Speed[2]*ScaleRatio;
							}
							if(TargetList.Targets[i].IfContMove[3])
							{
								TargetList.Targets[i].TargetData.Data.Arm.Angle_4=TargetList.Targets[i].TargetData.Data.Arm.Angle_4+(float)TargetList.Targets[i].Speed[3]*ScaleRatio;
							}
							if(TargetList.Targets[i].IfContMove[4])
							{
								TargetList.Targets[i].TargetData.Data.Arm.Angle_5=TargetList.Targets[i].TargetData.Data.Arm.Angle_5+(float)TargetList.Targets[i].Speed[4]*ScaleRatio;
							}
							if(TargetList.Targets[i].IfContMove[5])
							{
								TargetList.Targets[i].TargetData.Data.Arm.Angle_6=TargetList.Targets[i].TargetData.Data.Arm.Angle_6+(float)TargetList.Targets[i].Speed[5]*ScaleRatio;
							}
							if(TargetList.Targets[i].IfContMove[6])
							{
								TargetList.Targets[i].TargetData.Data.Arm.Angle_7=TargetList.Targets[i].TargetData.Data.Arm.Angle_7+(float)TargetList.Targets[i].Speed[6]*ScaleRatio;
							}
							if(TargetList.Targets[i].IfContMove[7])
							{
								TargetList.Targets[i].TargetData.Data.Arm.TH_Pitch=TargetList.Targets[i].TargetData.Data.Arm.TH_Pitch+(float)TargetList.Targets[i].Speed[7]*ScaleRatio;
							}
							if(TargetList.Targets[i].IfContMove[8])
							{
								TargetList.Targets[i].TargetData.Data.Arm.TH_Yaw=TargetList.Targets[i].TargetData.Data.Arm.TH_Yaw+(float)TargetList.Targets[i].Speed[8]*ScaleRatio;
							}
						}
						else
						{
							// In Cartesian mode, IfWithOperator chooses whether the operator pose
							// or the end effector is moved. Either way, pitch and yaw use speed
							// slots 6 and 7 here, not 7 and 8 as in angle mode.
							if(TargetList.Targets[i].IfWithOperator==true)
							{
								if(TargetList.Targets[i].IfContMove[0])
								{
									TargetList.Targets[i].TargetData.Data.Pos_X+=(float)TargetList.Targets[i].Speed[0]*ScaleRatio;
								}
								if(TargetList.Targets[i].IfContMove[1])
								{
									TargetList.Targets[i].TargetData.Data.Pos_Y+=(float)TargetList.Targets[i].Speed[1]*ScaleRatio;
								}
								if(TargetList.Targets[i].IfContMove[2])
								{
									TargetList.Targets[i].TargetData.Data.Pos_Z+=(float)TargetList.Targets[i].Speed[2]*ScaleRatio;
								}
								if(TargetList.Targets[i].IfContMove[3])
								{
									TargetList.Targets[i].TargetData.Data.Orient_Rz+=(float)TargetList.Targets[i].Speed[3]*ScaleRatio;
								}
								if(TargetList.Targets[i].IfContMove[4])
								{
									TargetList.Targets[i].TargetData.Data.Orient_Ry+=(float)TargetList.Targets[i].Speed[4]*ScaleRatio;
								}
								if(TargetList.Targets[i].IfContMove[5])
								{
									TargetList.Targets[i].TargetData.Data.Orient_Rx+=(float)TargetList.Targets[i].Speed[5]*ScaleRatio;
								}
							}
							else
							{
								if(TargetList.Targets[i].IfContMove[0])
								{
									TargetList.Targets[i].TargetData.Data.EndEffector.Pos_X+=(float)TargetList.Targets[i].Speed[0]*ScaleRatio;
								}
								if(TargetList.Targets[i].IfContMove[1])
								{
									TargetList.Targets[i].TargetData.Data.EndEffector.Pos_Y+=(float)TargetList.Targets[i].Speed[1]*ScaleRatio;
								}
								if(TargetList.Targets[i].IfContMove[2])
								{
									TargetList.Targets[i].TargetData.Data.EndEffector.Pos_Z+=(float)TargetList.Targets[i].Speed[2]*ScaleRatio;
								}
								if(TargetList.Targets[i].IfContMove[3])
								{
									TargetList.Targets[i].TargetData.Data.EndEffector.Orient_Rz+=(float)TargetList.Targets[i].Speed[3]*ScaleRatio;
								}
								if(TargetList.Targets[i].IfContMove[4])
								{
									TargetList.Targets[i].TargetData.Data.EndEffector.Orient_Ry+=(float)TargetList.Targets[i].Speed[4]*ScaleRatio;
								}
								if(TargetList.Targets[i].IfContMove[5])
								{
									TargetList.Targets[i].TargetData.Data.EndEffector.Orient_Rx+=(float)TargetList.Targets[i].Speed[5]*ScaleRatio;
								}
							}
							if(TargetList.Targets[i].IfContMove[6])
							{
								TargetList.Targets[i].TargetData.Data.Arm.TH_Pitch=TargetList.Targets[i].TargetData.Data.Arm.TH_Pitch+(float)TargetList.Targets[i].Speed[6]*ScaleRatio;
							}
							if(TargetList.Targets[i].IfContMove[7])
							{
								TargetList.Targets[i].TargetData.Data.Arm.TH_Yaw=TargetList.Targets[i].TargetData.Data.Arm.TH_Yaw+(float)TargetList.Targets[i].Speed[7]*ScaleRatio;
							}
						}
					}
					else
					{
						if(TargetList.Targets[i].IfContMove[0])
						{
							TargetList.Targets[i].TargetData.Data.Pos_X+=(float)TargetList.Targets[i].Speed[0]*ScaleRatio;
						}
						if(TargetList.Targets[i].IfContMove[1])
						{
							TargetList.Targets[i].TargetData.Data.Pos_Y+=(float)TargetList.Targets[i].Speed[1]*ScaleRatio;
						}
						if(TargetList.Targets[i].IfContMove[2])
						{
							TargetList.Targets[i].TargetData.Data.Pos_Z+=(float)TargetList.Targets[i].Speed[2]*ScaleRatio;
						}
						if(TargetList.Targets[i].IfContMove[3])
						{
							TargetList.Targets[i].TargetData.Data.Orient_Rz+=(float)TargetList.Targets[i].Speed[3]*ScaleRatio;
						}
						if(TargetList.Targets[i].IfContMove[4])
						{
							TargetList.Targets[i].TargetData.Data.Orient_Ry+=(float)TargetList.Targets[i].Speed[4]*ScaleRatio;
						}
						if(TargetList.Targets[i].IfContMove[5])
						{
							TargetList.Targets[i].TargetData.Data.Orient_Rx+=(float)TargetList.Targets[i].Speed[5]*ScaleRatio;
						}
						// Only cameras use slot 6, which holds the field of view.
						if(TargetList.Targets[i].TargetObjectType==object_type.CAMERA)
						{
							if(TargetList.Targets[i].IfContMove[6])
							{
								TargetList.Targets[i].TargetData.Data.FieldOfView+=(float)TargetList.Targets[i].Speed[6]*ScaleRatio;
							}
						}
					}
					// Both flags are set so the block below sends, refreshes and updates
					// attachments on this same tick.
					TargetList.Targets[i].IfDataUpdated=true;
					IfDataNotUpdated=true;
				}
				if(TargetList.Targets[i].IfDrifting==true&&TargetList.Targets[i].IfEmergencyStop==false)
				{
					// The flag is read before GuidedDrift so the log line is written only on the
					// tick where IfToInterest turns from false to true, not on every tick while it
					// stays true.
					bool IfAlreadyInterest=TargetList.Targets[i].IfToInterest;
					TargetList.Targets[i].GuidedDrift();
					TargetList.Targets[i].IfDataUpdated=true;
					IfDataNotUpdated=true;
					if(TargetList.Targets[i].IfToInterest==true&&IfAlreadyInterest==false)
					{
						string logStr="Drift - start moving to interest: ParticipantID:";
						if(GlobalVariables.ContainsKey("ParticipantID")==true)
						{
							logStr=logStr+GlobalVariables["ParticipantID"];
						}
						logStr=logStr+";SessionID:";
						if(GlobalVariables.ContainsKey("SessionID")==true)
						{
							logStr=logStr+GlobalVariables["SessionID"];
						}
						logStr=logStr+";ConditionID:";
						if(GlobalVariables.ContainsKey("ConditionID")==true)
						{
							logStr=logStr+GlobalVariables["ConditionID"];
						}
						logStr=logStr+";TrialID:";
						if(GlobalVariables.ContainsKey("TrialID")==true)
						{
							logStr=logStr+GlobalVariables["TrialID"];
						}
						logStr=logStr+";ObjectName:"+TargetList.Targets[i].TargetObjectName;

						WriteLog(logStr);
					}
				}
				if(TargetList.Targets[i].IfPosAdjust==true)
				{
					if(TargetList.Targets[i].IfDataUpdated==true)
					{
						// Path length grows only on ticks where the pose changed, by the 3D
						// distance from PreviousPos.
						TargetList.Targets[i].PosAdjustTotalDis+=TargetList.Targets[i].TargetData.Data.CalDistance3(TargetList.Targets[i].PreviousPos);
					}
					
					// A trial started without a destination (the checkbox alone) has no closeness.
					float Closeness=TargetList.Targets[i].DestPosOrient==null?float.MaxValue:(float)TargetList.Targets[i].DestPosOrient.CalDistance6(TargetList.Targets[i].TargetData.Data);
					// This is a System.Timers handler and runs off the UI thread, so labels must
					// be touched through Invoke. Invoke blocks until the delegate returns, which
					// keeps i unchanged while it runs.
					this.Invoke(new Action(delegate()
						{
							if(this.label_Duration.Visible==true&&this.label_DurationUnit.Visible==true)
							{
								// IfPosAdjust is read again here, so the label shows 0 once the
								// adjustment has finished.
								if(TargetList.Targets[i].IfPosAdjust==false)
								{
									this.label_Duration.Text="0";
								}
								else if(Closeness>10)
								{
									this.label_Duration.Text="-1";
								}
								else
								{
									// Elapsed time is the time stored before the pause plus the
									// time since the last start.
									TimeSpan ts=TargetList.Targets[i].PosAdjustTrial.TimerPauseDuration+(DateTime.Now-TargetList.Targets[i].PosAdjustTrial.TimerStartTime);
									if(TargetList.Targets[i].PosAdjustTrial.IfUpCountTimer==true)
									{
										if(ts.TotalSeconds<TargetList.Targets[i].PosAdjustTrial.MinDuration)
										{
											// When counting up, the shown value is the whole
											// seconds plus one. For example, 2.3 s shows "3". It
											// drops to 0 once MinDuration is reached.
											this.label_Duration.Text=((int)(ts.TotalSeconds)+1).ToString();
										}
										else
										{
											this.label_Duration.Text="0";
										}
									}
									else
									{
										if(ts.TotalSeconds>=TargetList.Targets[i].PosAdjustTrial.MinDuration)
										{
											this.label_Duration.Text="0";
										}
										else
										{
											// When counting down, the remaining time is rounded
											// down after adding one. For example, MinDuration 5
											// and 2.3 s elapsed give (int)3.7, which is 3.
											this.label_Duration.Text=((int)(TargetList.Targets[i].PosAdjustTrial.MinDuration-ts.TotalSeconds+1)).ToString();
										}
									}
								}
							}		
							if(this.label_CloseValue.Visible==true)
							{
								if(Closeness>=10)
								{
									this.label_CloseValue.Text=">=10mm/deg";
								}
								else
								{
									this.label_CloseValue.Text=Math.Round(Closeness,3)+"mm/deg";
								}
							}
						}
						));
					// Auto completion happens only in control mode, once the 6D distance is under
					// the target's own Closeness threshold. Otherwise the trial ends as timed out
					// only when the shared variable TimerEnded is "OutOfTime".
					if(IfControlMode==true && Closeness<TargetList.Targets[i].Closeness)
					{
						TargetList.Targets[i].IfPosAdjust=false;
						TargetList.Targets[i].IfAutoCompleted=true;
						TargetList.Targets[i].IfConfirmCompleted=false;
						TargetList.Targets[i].IfCancelled=false;
						TargetList.Targets[i].IfTimeOut=false;

						FinishPosAdjust(TargetList.Targets[i]);
					}
					else
					{
						if(GlobalVariables.ContainsKey("TimerEnded")&&GlobalVariables["TimerEnded"]=="OutOfTime")
						{
							TargetList.Targets[i].IfPosAdjust=false;
							TargetList.Targets[i].IfAutoCompleted=false;
							TargetList.Targets[i].IfConfirmCompleted=false;
							TargetList.Targets[i].IfCancelled=false;
							TargetList.Targets[i].IfTimeOut=true;
							
							FinishPosAdjust(TargetList.Targets[i]);
						}
					}
				}
				if(TargetList.Targets[i].IfMonitoring==true)
				{
					// Monitoring has two stages. The start pose must be reached in control mode
					// before the end pose is checked.
					if(TargetList.Targets[i].IfMonitoringValidStarted==true) //Monitoring end
					{
						bool ResultFlag=false;
						// With no axis chosen, non-arm targets are matched by 3D distance and arms
						// by 6D distance.
						if(TargetList.Targets[i].IfMonitoringByX==false&&TargetList.Targets[i].IfMonitoringByY==false&&TargetList.Targets[i].IfMonitoringByZ==false)
						{
							if(((int)TargetList.Targets[i].TargetObjectType!=(int)object_type.ARM&&TargetList.Targets[i].MonitoringEndPosOrient.CalDistance3(TargetList.Targets[i].TargetData.Data)<TargetList.Targets[i].Closeness)||((int)TargetList.Targets[i].TargetObjectType==(int)object_type.ARM&&TargetList.Targets[i].MonitoringEndPosOrient.CalDistance6(TargetList.Targets[i].TargetData.Data)<TargetList.Targets[i].Closeness))
							{
								ResultFlag=true;
							}
						}
						// Single-axis checks apply only to non-arm targets. They are ORed, so a
						// match on any chosen axis is enough.
						if(TargetList.Targets[i].IfMonitoringByX==true&&(int)TargetList.Targets[i].TargetObjectType!=(int)object_type.ARM)
						{
							if(Math.Abs(TargetList.Targets[i].MonitoringEndPosOrient.Pos_X-TargetList.Targets[i].TargetData.Data.Pos_X)<TargetList.Targets[i].Closeness)
							{
								ResultFlag=true;
							}
						}
						if(TargetList.Targets[i].IfMonitoringByY==true&&(int)TargetList.Targets[i].TargetObjectType!=(int)object_type.ARM)
						{
							if(Math.Abs(TargetList.Targets[i].MonitoringEndPosOrient.Pos_Y-TargetList.Targets[i].TargetData.Data.Pos_Y)<TargetList.Targets[i].Closeness)
							{
								ResultFlag=true;
							}
						}
						if(TargetList.Targets[i].IfMonitoringByZ==true&&(int)TargetList.Targets[i].TargetObjectType!=(int)object_type.ARM)
						{
							if(Math.Abs(TargetList.Targets[i].MonitoringEndPosOrient.Pos_Z-TargetList.Targets[i].TargetData.Data.Pos_Z)<TargetList.Targets[i].Closeness)
							{
								ResultFlag=true;
							}
						}
						if(ResultFlag==true&&IfControlMode==true)
						{
							FinishMonitoring(TargetList.Targets[i]);
						}	
					}
					else //Monitoring start
					{
						bool ResultFlag=false;
						if(TargetList.Targets[i].IfMonitoringByX==false&&TargetList.Targets[i].IfMonitoringByY==false&&TargetList.Targets[i].IfMonitoringByZ==false)
						{
							if(((int)TargetList.Targets[i].TargetObjectType!=(int)object_type.ARM&&TargetList.Targets[i].MonitoringStartPosOrient.CalDistance3(TargetList.Targets[i].TargetData.Data)<TargetList.Targets[i].Closeness)||((int)TargetList.Targets[i].TargetObjectType==(int)object_type.ARM&&TargetList.Targets[i].MonitoringStartPosOrient.CalDistance6(TargetList.Targets[i].TargetData.Data)<TargetList.Targets[i].Closeness))
							{
								ResultFlag=true;
							}
						}
						if(TargetList.Targets[i].IfMonitoringByX==true&&(int)TargetList.Targets[i].TargetObjectType!=(int)object_type.ARM)
						{
							if(Math.Abs(TargetList.Targets[i].MonitoringStartPosOrient.Pos_X-TargetList.Targets[i].TargetData.Data.Pos_X)<TargetList.Targets[i].Closeness)
							{
								ResultFlag=true;
							}
						}
						if(TargetList.Targets[i].IfMonitoringByY==true&&(int)TargetList.Targets[i].TargetObjectType!=(int)object_type.ARM)
						{
							if(Math.Abs(TargetList.Targets[i].MonitoringStartPosOrient.Pos_Y-TargetList.Targets[i].TargetData.Data.Pos_Y)<TargetList.Targets[i].Closeness)
							{
								ResultFlag=true;
							}
						}
						if(TargetList.Targets[i].IfMonitoringByZ==true&&(int)TargetList.Targets[i].TargetObjectType!=(int)object_type.ARM)
						{
							if(Math.Abs(TargetList.Targets[i].MonitoringStartPosOrient.Pos_Z-TargetList.Targets[i].TargetData.Data.Pos_Z)<TargetList.Targets[i].Closeness)
							{
								ResultFlag=true;
							}
						}

						if(ResultFlag==true&&IfControlMode==true)
						{
							// The end time starts equal to the start time, so the duration stays
							// zero until FinishMonitoring runs.
							TargetList.Targets[i].IfMonitoringValidStarted=true;
							TargetList.Targets[i].MonitoringStartTime=DateTime.Now;
							TargetList.Targets[i].MonitoringEndTime=TargetList.Targets[i].MonitoringStartTime;
							// Other clients learn that monitoring began through a variable named
							// after the object.
							SendMessage("[FOR_ALL][]SetVariable#Monitoring"+TargetList.Targets[i].TargetObjectName+"Started:Yes");
						}
					}
				}
				
				if(TargetList.Targets[i].IfDataUpdated==true)
				{
					IfToRefresh=true;
					// A ForceRefreshCycle of -1 means idle. Starting it at 0 makes it count up
					// once per tick and force one more RefreshParams when it reaches 3, after
					// which it returns to -1.
					if(ForceRefreshCycle==-1)
					{
						ForceRefreshCycle=0;
					}
					// JustifyData runs before the data is sent, shown or passed to attachments, so
					// all of them see the same adjusted pose.
					TargetList.Targets[i].JustifyData();
					// A locked target still updates locally and updates its attachments, but
					// nothing is sent for it.
					if(TargetList.Targets[i].IfLocked==false)
					{
						SendData(TargetList.Targets[i]);
					}
					TargetList.Targets[i].IfDataUpdated=false;
					if(TargetList.Targets[i].TargetObjectType==CurrentTarget.TargetObjectType&&TargetList.Targets[i].TargetObjectIndex==CurrentTarget.TargetObjectIndex)
					{
						RefreshTargetData(TargetList.Targets[i]);
					}
					if(TargetList.Targets[i].Attachments.Count>0)
					{
						for(int j=0;j<TargetList.Targets[i].Attachments.Count;j++)
						{
							// The attached target's pose is rebuilt from the parent pose and its
							// local offset, so any direct change to the attachment is overwritten
							// while the parent moves; the rest of its data (a camera's field of
							// view) stays.
							CommonFun.CopyPosOrient6(TargetList.Targets[i].Attachments[j].Target.TargetData.Data,TargetList.Targets[i].TargetData.Data.CoordTransformZYX(TargetList.Targets[i].Attachments[j].LocalPosOrient));
							TargetList.Targets[i].Attachments[j].Target.IfDataUpdated=true;
						}
					}

					if(TargetList.Targets[i].IfUpdateRequired==true)
					{
						// The length of the pose string depends on the type: 9 values for arms, 7
						// for cameras and 6 for everything else.
						string tempdata=TargetList.Targets[i].TargetData.Data.GetPosOrientStr6();
						if((int)TargetList.Targets[i].TargetObjectType==(int)object_type.ARM)
						{
							tempdata=TargetList.Targets[i].TargetData.Data.GetPosOrientStr9();
						}
						if(TargetList.Targets[i].TargetObjectType==object_type.CAMERA)
						{
							tempdata=TargetList.Targets[i].TargetData.Data.GetPosOrientStr7();
						}
						SendMessage("["+TargetList.Targets[i].UpdateDomain+"]["+TargetList.Targets[i].UpdateClientName+"]UpdatePosOrient#Type:"+TargetList.Targets[i].TargetObjectTypeName+";Name:"+TargetList.Targets[i].TargetObjectName+";PosOrient:"+tempdata);
					}
				}
				if(TargetList.Targets[i].IfToSetViewWindow==true) //for all, set view window
				{
					// The flag is held and the window's parent is disabled while the view window
					// is set. Invoke is synchronous, so the flag is cleared only after the UI work
					// is done.
					this.IfNetCmdPerforming=true;
					this.Invoke(new Action(delegate()
					{
						this.comboBox_ViewWindow.Parent.Enabled=false;
						SetViewWindow(TargetList.Targets[i].TargetData.ObjectID,(byte)(this.comboBox_ViewWindow.Items.IndexOf(TargetList.Targets[i].ViewWindowName)-1));
						TargetList.Targets[i].IfToSetViewWindow=false;
						this.comboBox_ViewWindow.Parent.Enabled=true;
					}));
					this.IfNetCmdPerforming=false;
				}
			}
			// The flag is cleared once per tick, after all targets have been handled.
			this.IfDataNotUpdated=false;

			if(IfToRefresh==true||ForceRefreshCycle==3)
			{
				RefreshParams(!TeleRobotSettings.IfLocalCal);
				IfToRefresh=false;
				if(ForceRefreshCycle==3)
				{
					ForceRefreshCycle=-1;
				}
			}
			if(ForceRefreshCycle!=-1)
			{
				ForceRefreshCycle++;
			}
		}
		/// <summary>
		/// The arm's angles are copied first. In Cartesian mode the joint angles are then solved
		/// from the pose before the result is written into Target.
		/// </summary>
		public void PerformMovement(TeleRobotTarget Target)
		{
			if(CurrentTarget.TargetObjectType==object_type.ARM)
			{
				TeleRobotArmClass Index0Arm=new TeleRobotArmClass(this.Arms,CurrentTarget.TargetObjectIndex);
				Index0Arm.CopyAngles(CurrentTarget.TargetData.Data.Arm);
				if(CurrentTarget.IfByAngle==false)
				{
					Index0Arm.CalOperator(true);
					Index0Arm.CalJointAngles(CurrentTarget.TargetData.Data,CurrentTarget.IfWithOperator,TeleRobotSettings.IfUseArmCal);
				}
				Target.TargetData.Data.Arm=Index0Arm.Arm;
				if(TeleRobotSettings.IfLocalCal==true)
				{
					MakeConcurrentChange();
				}
			}

			Target.IfDataUpdated=true;
			IfDataNotUpdated=true;
		}
	}
}
