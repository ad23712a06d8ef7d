/*
 * Places and labels the form's pose, jog, alarm and path controls and attaches their event
 * handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;
using System.Windows.Forms;
using AxWMPLib;
using System.Media;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Reflection.Emit;
using System.Speech;

namespace FenreNo
{
    public partial class FenreNo : Form
    {

        /// <summary>
        /// Every jog button starts disabled and the joystick group starts hidden.
        /// </summary>
        private void InitializeComponentPart2()
        {

            listBox_Cmd.HorizontalScrollbar = true;
            listBox_Cmd.ItemHeight = 15;
            listBox_Cmd.Location = new System.Drawing.Point(3, 20);
            listBox_Cmd.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            listBox_Cmd.Name = "listBox_Cmd";
            listBox_Cmd.Size = new System.Drawing.Size(367, 95);
            listBox_Cmd.TabIndex = 14;
            listBox_Cmd.SelectedIndexChanged += new System.EventHandler(listBox_Cmd_SelectedIndexChanged);
            this.groupBox_RealPos.Controls.Add(this.textBox_V1);
            this.groupBox_RealPos.Controls.Add(this.textBox_V2);
            this.groupBox_RealPos.Controls.Add(this.textBox_V3);
            this.groupBox_RealPos.Controls.Add(this.textBox_V4);
            this.groupBox_RealPos.Controls.Add(this.textBox_V7);
            this.groupBox_RealPos.Controls.Add(this.textBox_V5);
            this.groupBox_RealPos.Controls.Add(this.textBox_V9);
            this.groupBox_RealPos.Controls.Add(this.textBox_V8);
            this.groupBox_RealPos.Controls.Add(this.button_GetPos);
            this.groupBox_RealPos.Controls.Add(this.button_CopyPos);
            this.groupBox_RealPos.Controls.Add(this.textBox_V6);
            this.groupBox_RealPos.Location = new System.Drawing.Point(136, 129);
            this.groupBox_RealPos.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox_RealPos.Name = "groupBox_RealPos";
            this.groupBox_RealPos.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox_RealPos.Size = new System.Drawing.Size(118, 428);
            this.groupBox_RealPos.TabIndex = 15;
            this.groupBox_RealPos.TabStop = false;
            this.groupBox_RealPos.Text = "实际位姿";
            //
            // textBox_V9
            //
            this.textBox_V9.Location = new System.Drawing.Point(12, 355);
            this.textBox_V9.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_V9.Name = "textBox_V9";
            this.textBox_V9.ReadOnly = true;
            this.textBox_V9.Size = new System.Drawing.Size(93, 25);
            this.textBox_V9.TabIndex = 18;
            //
            // button_GetPos
            //
            this.button_GetPos.Location = new System.Drawing.Point(6, 394);
            this.button_GetPos.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_GetPos.Name = "button_GetPos";
            this.button_GetPos.Size = new System.Drawing.Size(51, 28);
            this.button_GetPos.TabIndex = 61;
            this.button_GetPos.Text = "获取";
            this.button_GetPos.UseVisualStyleBackColor = true;
            this.button_GetPos.Click += new System.EventHandler(this.button_GetPos_Click);
            this.groupBox_TargetPos.Controls.Add(this.textBox_TargetV1);
            this.groupBox_TargetPos.Controls.Add(this.textBox_TargetV2);
            this.groupBox_TargetPos.Controls.Add(this.textBox_TargetV3);
            this.groupBox_TargetPos.Controls.Add(this.textBox_TargetV4);
            this.groupBox_TargetPos.Controls.Add(this.textBox_TargetV7);
            this.groupBox_TargetPos.Controls.Add(this.textBox_TargetV5);
            this.groupBox_TargetPos.Controls.Add(this.button_CopyTargetPos);
            this.groupBox_TargetPos.Controls.Add(this.button_PastePos);
            this.groupBox_TargetPos.Controls.Add(this.textBox_TargetV9);
            this.groupBox_TargetPos.Controls.Add(this.textBox_TargetV8);
            this.groupBox_TargetPos.Controls.Add(this.textBox_TargetV6);
            this.groupBox_TargetPos.Location = new System.Drawing.Point(261, 129);
            this.groupBox_TargetPos.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox_TargetPos.Name = "groupBox_TargetPos";
            this.groupBox_TargetPos.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox_TargetPos.Size = new System.Drawing.Size(118, 428);
            this.groupBox_TargetPos.TabIndex = 16;
            this.groupBox_TargetPos.TabStop = false;
            this.groupBox_TargetPos.Text = "目标位姿";
            //
            // button_CopyTargetPos
            //
            this.button_CopyTargetPos.Location = new System.Drawing.Point(6, 394);
            this.button_CopyTargetPos.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_CopyTargetPos.Name = "button_CopyTargetPos";
            this.button_CopyTargetPos.Size = new System.Drawing.Size(51, 28);
            this.button_CopyTargetPos.TabIndex = 62;
            this.button_CopyTargetPos.Text = "复制";
            this.button_CopyTargetPos.UseVisualStyleBackColor = true;
            this.button_CopyTargetPos.Click += new System.EventHandler(this.button_CopyTargetPos_Click);
            //
            // textBox_TargetV9
            //
            this.textBox_TargetV9.Location = new System.Drawing.Point(12, 355);
            this.textBox_TargetV9.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_TargetV9.Name = "textBox_TargetV9";
            this.textBox_TargetV9.Size = new System.Drawing.Size(93, 25);
            this.textBox_TargetV9.TabIndex = 26;
            this.textBox_TargetV9.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.groupBox3.Controls.Add(this.label_V1);
            this.groupBox3.Controls.Add(this.label_V2);
            this.groupBox3.Controls.Add(this.checkBox_ShowCCS);
            this.groupBox3.Controls.Add(this.label_V6);
            this.groupBox3.Controls.Add(this.label_V9);
            this.groupBox3.Controls.Add(this.label_V8);
            this.groupBox3.Controls.Add(this.label_V3);
            this.groupBox3.Controls.Add(this.label_V5);
            this.groupBox3.Controls.Add(this.label_V4);
            this.groupBox3.Controls.Add(this.label_V7);
            this.groupBox3.Location = new System.Drawing.Point(12, 129);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox3.Size = new System.Drawing.Size(118, 428);
            this.groupBox3.TabIndex = 17;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "位姿参数";
            //
            // checkBox_ShowCCS
            //
            this.checkBox_ShowCCS.AutoSize = true;
            this.checkBox_ShowCCS.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_ShowCCS.Location = new System.Drawing.Point(7, 402);
            this.checkBox_ShowCCS.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox_ShowCCS.Name = "checkBox_ShowCCS";
            this.checkBox_ShowCCS.Size = new System.Drawing.Size(104, 19);
            this.checkBox_ShowCCS.TabIndex = 75;
            this.checkBox_ShowCCS.Text = "显示坐标系";
            this.checkBox_ShowCCS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox_ShowCCS.UseVisualStyleBackColor = false;
            this.checkBox_ShowCCS.CheckedChanged += new System.EventHandler(this.checkBox_ShowCCS_CheckedChanged);
            //
            // label_V9
            //
            this.label_V9.Location = new System.Drawing.Point(5, 358);
            this.label_V9.Name = "label_V9";
            this.label_V9.Size = new System.Drawing.Size(107, 18);
            this.label_V9.TabIndex = 0;
            this.label_V9.Text = "V9:";
            this.label_V9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.groupBox_JoyStick.Controls.Add(this.trackBar_CtrlRatioRotation);
            this.groupBox_JoyStick.Controls.Add(this.Bar1_Z);
            this.groupBox_JoyStick.Controls.Add(this.Bar_Rx);
            this.groupBox_JoyStick.Controls.Add(this.Bar_X);
            this.groupBox_JoyStick.Controls.Add(this.Bar_Y);
            this.groupBox_JoyStick.Controls.Add(this.Bar_Z);
            this.groupBox_JoyStick.Controls.Add(this.Bar_Rz);
            this.groupBox_JoyStick.Controls.Add(this.Bar_Ry);
            this.groupBox_JoyStick.Controls.Add(this.Bar1_X);
            this.groupBox_JoyStick.Controls.Add(this.Bar1_Y);
            this.groupBox_JoyStick.Controls.Add(this.Bar1_Rz);
            this.groupBox_JoyStick.Controls.Add(this.Bar1_Ry);
            this.groupBox_JoyStick.Controls.Add(this.Bar1_Rx);
            this.groupBox_JoyStick.Controls.Add(this.label7);
            this.groupBox_JoyStick.Controls.Add(this.label8);
            this.groupBox_JoyStick.Controls.Add(this.trackBar_CtrlRatioTranslation);
            this.groupBox_JoyStick.Location = new System.Drawing.Point(7, 248);
            this.groupBox_JoyStick.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox_JoyStick.Name = "groupBox_JoyStick";
            this.groupBox_JoyStick.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox_JoyStick.Size = new System.Drawing.Size(325, 232);
            this.groupBox_JoyStick.TabIndex = 18;
            this.groupBox_JoyStick.TabStop = false;
            this.groupBox_JoyStick.Text = "摇杆速度";
            this.groupBox_JoyStick.Visible = false;
            //
            // trackBar_CtrlRatioRotation
            //
            this.trackBar_CtrlRatioRotation.Location = new System.Drawing.Point(180, 188);
            this.trackBar_CtrlRatioRotation.Maximum = 100;
            this.trackBar_CtrlRatioRotation.Name = "trackBar_CtrlRatioRotation";
            this.trackBar_CtrlRatioRotation.Size = new System.Drawing.Size(137, 56);
            this.trackBar_CtrlRatioRotation.TabIndex = 96;
            this.trackBar_CtrlRatioRotation.Scroll += new System.EventHandler(this.trackBar_CtrlRatioRotation_Scroll);
            // 
            // Bar1_Z
            // 
            this.Bar1_Z.Location = new System.Drawing.Point(54, 93);
            this.Bar1_Z.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Bar1_Z.Name = "Bar1_Z";
            this.Bar1_Z.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Bar1_Z.Size = new System.Drawing.Size(46, 40);
            this.Bar1_Z.TabIndex = 39;
            
            // 
            // Bar_Rx
            // 
            this.Bar_Rx.Location = new System.Drawing.Point(278, 57);
            this.Bar_Rx.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Bar_Rx.Name = "Bar_Rx";
            this.Bar_Rx.Size = new System.Drawing.Size(40, 40);
            this.Bar_Rx.TabIndex = 36;
            
            // 
            // Bar_X
            // 
            this.Bar_X.Location = new System.Drawing.Point(105, 57);
            this.Bar_X.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Bar_X.Name = "Bar_X";
            this.Bar_X.Size = new System.Drawing.Size(40, 40);
            this.Bar_X.TabIndex = 36;
            
            // 
            // Bar_Y
            // 
            this.Bar_Y.Location = new System.Drawing.Point(86, 139);
            this.Bar_Y.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Bar_Y.Name = "Bar_Y";
            this.Bar_Y.Size = new System.Drawing.Size(40, 40);
            this.Bar_Y.TabIndex = 36;
            
            // 
            // Bar_Z
            // 
            this.Bar_Z.Location = new System.Drawing.Point(54, 21);
            this.Bar_Z.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Bar_Z.Name = "Bar_Z";
            this.Bar_Z.Size = new System.Drawing.Size(46, 40);
            this.Bar_Z.TabIndex = 36;
            
            // 
            // Bar_Rz
            // 
            this.Bar_Rz.Location = new System.Drawing.Point(258, 139);
            this.Bar_Rz.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Bar_Rz.Name = "Bar_Rz";
            this.Bar_Rz.Size = new System.Drawing.Size(40, 40);
            this.Bar_Rz.TabIndex = 36;
            
            // 
            // Bar_Ry
            // 
            this.Bar_Ry.Location = new System.Drawing.Point(226, 93);
            this.Bar_Ry.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Bar_Ry.Name = "Bar_Ry";
            this.Bar_Ry.Size = new System.Drawing.Size(46, 40);
            this.Bar_Ry.TabIndex = 36;
            
            // 
            // Bar1_X
            // 
            this.Bar1_X.Location = new System.Drawing.Point(8, 57);
            this.Bar1_X.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Bar1_X.Name = "Bar1_X";
            this.Bar1_X.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Bar1_X.Size = new System.Drawing.Size(40, 40);
            this.Bar1_X.TabIndex = 37;
            
            // 
            // Bar1_Y
            // 
            this.Bar1_Y.Location = new System.Drawing.Point(28, 139);
            this.Bar1_Y.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Bar1_Y.Name = "Bar1_Y";
            this.Bar1_Y.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Bar1_Y.Size = new System.Drawing.Size(40, 40);
            this.Bar1_Y.TabIndex = 38;
            
            // 
            // Bar1_Rz
            // 
            this.Bar1_Rz.Location = new System.Drawing.Point(200, 139);
            this.Bar1_Rz.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Bar1_Rz.Name = "Bar1_Rz";
            this.Bar1_Rz.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Bar1_Rz.Size = new System.Drawing.Size(40, 40);
            this.Bar1_Rz.TabIndex = 40;
            
            // 
            // Bar1_Ry
            // 
            this.Bar1_Ry.Location = new System.Drawing.Point(226, 21);
            this.Bar1_Ry.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Bar1_Ry.Name = "Bar1_Ry";
            this.Bar1_Ry.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Bar1_Ry.Size = new System.Drawing.Size(46, 40);
            this.Bar1_Ry.TabIndex = 41;
            
            // 
            // Bar1_Rx
            // 
            this.Bar1_Rx.Location = new System.Drawing.Point(180, 57);
            this.Bar1_Rx.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Bar1_Rx.Name = "Bar1_Rx";
            this.Bar1_Rx.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Bar1_Rx.Size = new System.Drawing.Size(40, 40);
            this.Bar1_Rx.TabIndex = 42;

            this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(223, 66);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 18);
            this.label7.TabIndex = 84;
            this.label7.Text = "旋转";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // label8
            //
            this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(50, 66);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 22);
            this.label8.TabIndex = 83;
            this.label8.Text = "平移";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // trackBar_CtrlRatioTranslation
            // 
            this.trackBar_CtrlRatioTranslation.Location = new System.Drawing.Point(8, 188);
            this.trackBar_CtrlRatioTranslation.Maximum = 100;
            this.trackBar_CtrlRatioTranslation.Name = "trackBar_CtrlRatioTranslation";
            this.trackBar_CtrlRatioTranslation.Size = new System.Drawing.Size(137, 56);
            this.trackBar_CtrlRatioTranslation.TabIndex = 95;
            this.trackBar_CtrlRatioTranslation.Scroll += new System.EventHandler(this.trackBar_CtrlRatioTranslation_Scroll);
            // 
            // label_TimeDelay
            // 
            this.label_TimeDelay.AutoSize = true;
            this.label_TimeDelay.Location = new System.Drawing.Point(457, 451);
            this.label_TimeDelay.Name = "label_TimeDelay";
            this.label_TimeDelay.Size = new System.Drawing.Size(45, 15);
            this.label_TimeDelay.TabIndex = 0;
            this.label_TimeDelay.Text = "时延:";
            this.label_TimeDelay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            
            // 
            // textBox_TimeDelay
            // 
            this.textBox_TimeDelay.Location = new System.Drawing.Point(509, 445);
            this.textBox_TimeDelay.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_TimeDelay.Name = "textBox_TimeDelay";
            this.textBox_TimeDelay.ReadOnly = true;
            this.textBox_TimeDelay.Size = new System.Drawing.Size(57, 25);
            this.textBox_TimeDelay.TabIndex = 35;
            this.textBox_TimeDelay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.groupBox_Delta.Controls.Add(this.textBox_StepMoveDeltaV9);
            this.groupBox_Delta.Controls.Add(this.textBox_StepMoveDeltaV8);
            this.groupBox_Delta.Controls.Add(this.textBox_StepMoveDeltaV1);
            this.groupBox_Delta.Controls.Add(this.textBox_StepMoveDeltaV2);
            this.groupBox_Delta.Controls.Add(this.textBox_StepMoveDeltaV3);
            this.groupBox_Delta.Controls.Add(this.textBox_StepMoveDeltaV4);
            this.groupBox_Delta.Controls.Add(this.textBox_StepMoveDeltaV7);
            this.groupBox_Delta.Controls.Add(this.textBox_StepMoveDeltaV5);
            this.groupBox_Delta.Controls.Add(this.textBox_StepMoveDeltaV6);
            this.groupBox_Delta.Location = new System.Drawing.Point(390, 129);
            this.groupBox_Delta.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox_Delta.Name = "groupBox_Delta";
            this.groupBox_Delta.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox_Delta.Size = new System.Drawing.Size(112, 310);
            this.groupBox_Delta.TabIndex = 63;
            this.groupBox_Delta.TabStop = false;
            this.groupBox_Delta.Text = "增量";
            //
            // textBox_StepMoveDeltaV9
            //
            this.textBox_StepMoveDeltaV9.Location = new System.Drawing.Point(12, 306);
            this.textBox_StepMoveDeltaV9.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_StepMoveDeltaV9.Name = "textBox_StepMoveDeltaV9";
            this.textBox_StepMoveDeltaV9.Size = new System.Drawing.Size(85, 25);
            this.textBox_StepMoveDeltaV9.TabIndex = 42;
            this.textBox_StepMoveDeltaV9.Visible = false;
            this.textBox_StepMoveDeltaV9.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_StepMoveDeltaV9.Validated += new System.EventHandler(this.textBox_StepMoveDeltaV9_Validated);
            //
            // checkBox_SmartMove
            //
            this.checkBox_SmartMove.AutoSize = true;
            this.checkBox_SmartMove.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_SmartMove.Location = new System.Drawing.Point(19, 82);
            this.checkBox_SmartMove.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox_SmartMove.Name = "checkBox_SmartMove";
            this.checkBox_SmartMove.Size = new System.Drawing.Size(89, 19);
            this.checkBox_SmartMove.TabIndex = 43;
            this.checkBox_SmartMove.Text = "智能连动";
            this.checkBox_SmartMove.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox_SmartMove.UseVisualStyleBackColor = false;
            this.checkBox_SmartMove.CheckedChanged += new System.EventHandler(this.checkBox_SmartMove_CheckedChanged);
            this.groupBox_Target.Controls.Add(this.checkBox_OnSmallArm);
            this.groupBox_Target.Controls.Add(this.checkBox_OnBigArm);
            this.groupBox_Target.Controls.Add(this.groupBox_ArmCtrl);
            this.groupBox_Target.Controls.Add(this.label5);
            this.groupBox_Target.Controls.Add(this.button_SetPos);
            this.groupBox_Target.Controls.Add(this.comboBox_PreDefinedPoints);
            this.groupBox_Target.Controls.Add(this.label_ObjectType);
            this.groupBox_Target.Controls.Add(this.label_ViewWindow);
            this.groupBox_Target.Controls.Add(this.comboBox_Target);
            this.groupBox_Target.Controls.Add(this.comboBox_ViewWindow);
            this.groupBox_Target.Controls.Add(this.button_SavePos);
            this.groupBox_Target.Controls.Add(this.label_ObjectName);
            this.groupBox_Target.Controls.Add(this.comboBox_Base);
            this.groupBox_Target.Controls.Add(this.radioButton_Other);
            this.groupBox_Target.Controls.Add(this.label_Base);
            this.groupBox_Target.Controls.Add(this.radioButton_HTY);
            this.groupBox_Target.Controls.Add(this.radioButton_Camera);
            this.groupBox_Target.Controls.Add(this.radioButton_Arm);
            this.groupBox_Target.Location = new System.Drawing.Point(12, 8);
            this.groupBox_Target.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox_Target.Name = "groupBox_Target";
            this.groupBox_Target.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox_Target.Size = new System.Drawing.Size(632, 112);
            this.groupBox_Target.TabIndex = 64;
            this.groupBox_Target.TabStop = false;
            this.groupBox_Target.Text = "操作对象";
            //
            // checkBox_OnSmallArm
            //
            this.checkBox_OnSmallArm.AutoSize = true;
            this.checkBox_OnSmallArm.Location = new System.Drawing.Point(349, 82);
            this.checkBox_OnSmallArm.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox_OnSmallArm.Name = "checkBox_OnSmallArm";
            this.checkBox_OnSmallArm.Size = new System.Drawing.Size(74, 19);
            this.checkBox_OnSmallArm.TabIndex = 73;
            this.checkBox_OnSmallArm.Text = "上小臂";
            this.checkBox_OnSmallArm.UseVisualStyleBackColor = true;
            this.checkBox_OnSmallArm.CheckedChanged += new System.EventHandler(this.checkBox_OnSmallArm_CheckedChanged);
            //
            // checkBox_OnBigArm
            //
            this.checkBox_OnBigArm.AutoSize = true;
            this.checkBox_OnBigArm.Location = new System.Drawing.Point(349, 52);
            this.checkBox_OnBigArm.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox_OnBigArm.Name = "checkBox_OnBigArm";
            this.checkBox_OnBigArm.Size = new System.Drawing.Size(74, 19);
            this.checkBox_OnBigArm.TabIndex = 73;
            this.checkBox_OnBigArm.Text = "上大臂";
            this.checkBox_OnBigArm.UseVisualStyleBackColor = true;
            this.checkBox_OnBigArm.CheckedChanged += new System.EventHandler(this.checkBox_OnBigArm_CheckedChanged);
            //
            // groupBox_ArmCtrl
            //
            this.groupBox_ArmCtrl.Controls.Add(this.radioButton_Pos);
            this.groupBox_ArmCtrl.Controls.Add(this.radioButton_Angle);
            this.groupBox_ArmCtrl.Location = new System.Drawing.Point(410, 52);
            this.groupBox_ArmCtrl.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox_ArmCtrl.Name = "groupBox_ArmCtrl";
            this.groupBox_ArmCtrl.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox_ArmCtrl.Size = new System.Drawing.Size(213, 51);
            this.groupBox_ArmCtrl.TabIndex = 71;
            this.groupBox_ArmCtrl.TabStop = false;
            this.groupBox_ArmCtrl.Text = "控制方式";
            this.groupBox_ArmCtrl.Visible = false;
            //
            // radioButton_Pos
            //
            this.radioButton_Pos.AutoSize = true;
            this.radioButton_Pos.Location = new System.Drawing.Point(112, 23);
            this.radioButton_Pos.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.radioButton_Pos.Name = "radioButton_Pos";
            this.radioButton_Pos.Size = new System.Drawing.Size(88, 19);
            this.radioButton_Pos.TabIndex = 4;
            this.radioButton_Pos.Text = "末端位姿";
            this.radioButton_Pos.UseVisualStyleBackColor = true;
            this.radioButton_Pos.CheckedChanged += new System.EventHandler(this.radioButton_Pos_CheckedChanged);
            //
            // radioButton_Angle
            //
            this.radioButton_Angle.AutoSize = true;
            this.radioButton_Angle.Checked = true;
            this.radioButton_Angle.Location = new System.Drawing.Point(11, 23);
            this.radioButton_Angle.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.radioButton_Angle.Name = "radioButton_Angle";
            this.radioButton_Angle.Size = new System.Drawing.Size(88, 19);
            this.radioButton_Angle.TabIndex = 3;
            this.radioButton_Angle.TabStop = true;
            this.radioButton_Angle.Text = "关节角度";
            this.radioButton_Angle.UseVisualStyleBackColor = true;
            this.radioButton_Angle.CheckedChanged += new System.EventHandler(this.radioButton_Angle_CheckedChanged);
            //
            // checkBox_Drift
            //
            this.checkBox_Drift.AutoSize = true;
            this.checkBox_Drift.Location = new System.Drawing.Point(235, 67);
            this.checkBox_Drift.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox_Drift.Name = "checkBox_Drift";
            this.checkBox_Drift.Size = new System.Drawing.Size(89, 19);
            this.checkBox_Drift.TabIndex = 10;
            this.checkBox_Drift.Text = "漂移模拟";
            this.checkBox_Drift.UseVisualStyleBackColor = true;
            this.checkBox_Drift.Visible = false;
            this.checkBox_Drift.CheckedChanged += new System.EventHandler(this.checkBox_Drift_CheckedChanged);
            //
            // checkBox_PathCtrl
            //
            this.checkBox_PathCtrl.AutoSize = true;
            this.checkBox_PathCtrl.Location = new System.Drawing.Point(235, 57);
            this.checkBox_PathCtrl.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox_PathCtrl.Name = "checkBox_PathCtrl";
            this.checkBox_PathCtrl.Size = new System.Drawing.Size(89, 19);
            this.checkBox_PathCtrl.TabIndex = 10;
            this.checkBox_PathCtrl.Text = "路径控制";
            this.checkBox_PathCtrl.UseVisualStyleBackColor = true;
            this.checkBox_PathCtrl.CheckedChanged += new System.EventHandler(this.checkBox_PathMove_CheckedChanged);
            //
            // checkBox_EndCtrl
            //
            this.checkBox_EndCtrl.AutoSize = true;
            this.checkBox_EndCtrl.Location = new System.Drawing.Point(127, 57);
            this.checkBox_EndCtrl.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox_EndCtrl.Name = "checkBox_EndCtrl";
            this.checkBox_EndCtrl.Size = new System.Drawing.Size(89, 19);
            this.checkBox_EndCtrl.TabIndex = 10;
            this.checkBox_EndCtrl.Text = "末端控制";
            this.checkBox_EndCtrl.UseVisualStyleBackColor = true;
            this.checkBox_EndCtrl.CheckedChanged += new System.EventHandler(this.checkBox_EndCtrl_CheckedChanged);
            //
            // checkBox_VoiceCtrl
            //
            this.checkBox_VoiceCtrl.AutoSize = true;
            this.checkBox_VoiceCtrl.Location = new System.Drawing.Point(235, 23);
            this.checkBox_VoiceCtrl.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox_VoiceCtrl.Name = "checkBox_VoiceCtrl";
            this.checkBox_VoiceCtrl.Size = new System.Drawing.Size(89, 19);
            this.checkBox_VoiceCtrl.TabIndex = 10;
            this.checkBox_VoiceCtrl.Text = "声控操作";
            this.checkBox_VoiceCtrl.UseVisualStyleBackColor = true;
            this.checkBox_VoiceCtrl.CheckedChanged += new System.EventHandler(this.checkBox_VoiceCtrl_CheckedChanged);
            this.groupBox_ButtonMove.Controls.Add(this.button_StepMoveV1R);
            this.groupBox_ButtonMove.Controls.Add(this.button_StepMoveV2R);
            this.groupBox_ButtonMove.Controls.Add(this.button_StepMoveV1);
            this.groupBox_ButtonMove.Controls.Add(this.button_StepMoveV6R);
            this.groupBox_ButtonMove.Controls.Add(this.button_StepMoveV2);
            this.groupBox_ButtonMove.Controls.Add(this.button_StepMoveV3R);
            this.groupBox_ButtonMove.Controls.Add(this.button_StepMoveV6);
            this.groupBox_ButtonMove.Controls.Add(this.button_StepMoveV9R);
            this.groupBox_ButtonMove.Controls.Add(this.button_StepMoveV3);
            this.groupBox_ButtonMove.Controls.Add(this.button_StepMoveV8R);
            this.groupBox_ButtonMove.Controls.Add(this.button_StepMoveV9);
            this.groupBox_ButtonMove.Controls.Add(this.button_StepMoveV4R);
            this.groupBox_ButtonMove.Controls.Add(this.button_StepMoveV8);
            this.groupBox_ButtonMove.Controls.Add(this.button_StepMoveV5R);
            this.groupBox_ButtonMove.Controls.Add(this.button_StepMoveV4);
            this.groupBox_ButtonMove.Controls.Add(this.button_StepMoveV7R);
            this.groupBox_ButtonMove.Controls.Add(this.button_StepMoveV5);
            this.groupBox_ButtonMove.Controls.Add(this.button_StepMoveV7);
            this.groupBox_ButtonMove.Location = new System.Drawing.Point(509, 129);
            this.groupBox_ButtonMove.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox_ButtonMove.Name = "groupBox_ButtonMove";
            this.groupBox_ButtonMove.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox_ButtonMove.Size = new System.Drawing.Size(135, 310);
            this.groupBox_ButtonMove.TabIndex = 66;
            this.groupBox_ButtonMove.TabStop = false;
            this.groupBox_ButtonMove.Text = "直接控制";
            // 
            // button_StepMoveV1R
            // 
            this.button_StepMoveV1R.BackgroundImage = global::FenreNo.Properties.Resources.RotateMinus;
            this.button_StepMoveV1R.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_StepMoveV1R.Enabled = false;
            this.button_StepMoveV1R.Location = new System.Drawing.Point(76, 19);
            this.button_StepMoveV1R.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_StepMoveV1R.Name = "button_StepMoveV1R";
            this.button_StepMoveV1R.Size = new System.Drawing.Size(40, 40);
            this.button_StepMoveV1R.TabIndex = 45;
            this.toolTip1.SetToolTip(this.button_StepMoveV1R, "反向点动，按住可连动");
            this.button_StepMoveV1R.UseVisualStyleBackColor = true;
            this.button_StepMoveV1R.Click += new System.EventHandler(this.button_StepMoveV1R_Click);
            this.button_StepMoveV1R.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_StepMoveV1R_MouseDown);
            this.button_StepMoveV1R.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_StepMoveV1R_MouseUp);
            //
            // button_StepMoveV2R
            //
            this.button_StepMoveV2R.BackgroundImage = global::FenreNo.Properties.Resources.RotateMinus;
            this.button_StepMoveV2R.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_StepMoveV2R.Enabled = false;
            this.button_StepMoveV2R.Location = new System.Drawing.Point(76, 60);
            this.button_StepMoveV2R.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_StepMoveV2R.Name = "button_StepMoveV2R";
            this.button_StepMoveV2R.Size = new System.Drawing.Size(40, 40);
            this.button_StepMoveV2R.TabIndex = 45;
            this.toolTip1.SetToolTip(this.button_StepMoveV2R, "反向点动，按住可连动");
            this.button_StepMoveV2R.UseVisualStyleBackColor = true;
            this.button_StepMoveV2R.Click += new System.EventHandler(this.button_StepMoveV2R_Click);
            this.button_StepMoveV2R.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_StepMoveV2R_MouseDown);
            this.button_StepMoveV2R.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_StepMoveV2R_MouseUp);
            //
            // button_StepMoveV1
            //
            this.button_StepMoveV1.BackgroundImage = global::FenreNo.Properties.Resources.RotatePlus;
            this.button_StepMoveV1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_StepMoveV1.Enabled = false;
            this.button_StepMoveV1.Location = new System.Drawing.Point(17, 19);
            this.button_StepMoveV1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_StepMoveV1.Name = "button_StepMoveV1";
            this.button_StepMoveV1.Size = new System.Drawing.Size(40, 40);
            this.button_StepMoveV1.TabIndex = 45;
            this.toolTip1.SetToolTip(this.button_StepMoveV1, "正向点动，按住可连动");
            this.button_StepMoveV1.UseVisualStyleBackColor = true;
            this.button_StepMoveV1.Click += new System.EventHandler(this.button_StepMoveV1_Click);
            this.button_StepMoveV1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_StepMoveV1_MouseDown);
            this.button_StepMoveV1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_StepMoveV1_MouseUp);
            //
            // button_StepMoveV6R
            //
            this.button_StepMoveV6R.BackgroundImage = global::FenreNo.Properties.Resources.RotateMinus;
            this.button_StepMoveV6R.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_StepMoveV6R.Enabled = false;
            this.button_StepMoveV6R.Location = new System.Drawing.Point(76, 224);
            this.button_StepMoveV6R.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_StepMoveV6R.Name = "button_StepMoveV6R";
            this.button_StepMoveV6R.Size = new System.Drawing.Size(40, 40);
            this.button_StepMoveV6R.TabIndex = 53;
            this.toolTip1.SetToolTip(this.button_StepMoveV6R, "反向点动，按住可连动");
            this.button_StepMoveV6R.UseVisualStyleBackColor = true;
            this.button_StepMoveV6R.Click += new System.EventHandler(this.button_StepMoveV6R_Click);
            this.button_StepMoveV6R.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_StepMoveV6R_MouseDown);
            this.button_StepMoveV6R.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_StepMoveV6R_MouseUp);
            //
            // button_StepMoveV2
            //
            this.button_StepMoveV2.BackgroundImage = global::FenreNo.Properties.Resources.RotatePlus;
            this.button_StepMoveV2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_StepMoveV2.Enabled = false;
            this.button_StepMoveV2.Location = new System.Drawing.Point(17, 60);
            this.button_StepMoveV2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_StepMoveV2.Name = "button_StepMoveV2";
            this.button_StepMoveV2.Size = new System.Drawing.Size(40, 40);
            this.button_StepMoveV2.TabIndex = 45;
            this.toolTip1.SetToolTip(this.button_StepMoveV2, "正向点动，按住可连动");
            this.button_StepMoveV2.UseVisualStyleBackColor = true;
            this.button_StepMoveV2.Click += new System.EventHandler(this.button_StepMoveV2_Click);
            this.button_StepMoveV2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_StepMoveV2_MouseDown);
            this.button_StepMoveV2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_StepMoveV2_MouseUp);
            //
            // button_StepMoveV3R
            //
            this.button_StepMoveV3R.BackgroundImage = global::FenreNo.Properties.Resources.RotateMinus;
            this.button_StepMoveV3R.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_StepMoveV3R.Enabled = false;
            this.button_StepMoveV3R.Location = new System.Drawing.Point(76, 101);
            this.button_StepMoveV3R.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_StepMoveV3R.Name = "button_StepMoveV3R";
            this.button_StepMoveV3R.Size = new System.Drawing.Size(40, 40);
            this.button_StepMoveV3R.TabIndex = 47;
            this.toolTip1.SetToolTip(this.button_StepMoveV3R, "反向点动，按住可连动");
            this.button_StepMoveV3R.UseVisualStyleBackColor = true;
            this.button_StepMoveV3R.Click += new System.EventHandler(this.button_StepMoveV3R_Click);
            this.button_StepMoveV3R.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_StepMoveV3R_MouseDown);
            this.button_StepMoveV3R.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_StepMoveV3R_MouseUp);
            //
            // button_StepMoveV6
            //
            this.button_StepMoveV6.BackgroundImage = global::FenreNo.Properties.Resources.RotatePlus;
            this.button_StepMoveV6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_StepMoveV6.Enabled = false;
            this.button_StepMoveV6.Location = new System.Drawing.Point(17, 224);
            this.button_StepMoveV6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_StepMoveV6.Name = "button_StepMoveV6";
            this.button_StepMoveV6.Size = new System.Drawing.Size(40, 40);
            this.button_StepMoveV6.TabIndex = 53;
            this.toolTip1.SetToolTip(this.button_StepMoveV6, "正向点动，按住可连动");
            this.button_StepMoveV6.UseVisualStyleBackColor = true;
            this.button_StepMoveV6.Click += new System.EventHandler(this.button_StepMoveV6_Click);
            this.button_StepMoveV6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_StepMoveV6_MouseDown);
            this.button_StepMoveV6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_StepMoveV6_MouseUp);
            //
            // button_StepMoveV9R
            //
            this.button_StepMoveV9R.BackgroundImage = global::FenreNo.Properties.Resources.RotateMinus;
            this.button_StepMoveV9R.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_StepMoveV9R.Enabled = false;
            this.button_StepMoveV9R.Location = new System.Drawing.Point(76, 317);
            this.button_StepMoveV9R.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_StepMoveV9R.Name = "button_StepMoveV9R";
            this.button_StepMoveV9R.Size = new System.Drawing.Size(40, 40);
            this.button_StepMoveV9R.TabIndex = 57;
            this.toolTip1.SetToolTip(this.button_StepMoveV9R, "反向点动，按住可连动");
            this.button_StepMoveV9R.UseVisualStyleBackColor = true;
            this.button_StepMoveV9R.Click += new System.EventHandler(this.button_StepMoveV9R_Click);
            //
            // button_StepMoveV3
            //
            this.button_StepMoveV3.BackgroundImage = global::FenreNo.Properties.Resources.RotatePlus;
            this.button_StepMoveV3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_StepMoveV3.Enabled = false;
            this.button_StepMoveV3.Location = new System.Drawing.Point(17, 101);
            this.button_StepMoveV3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_StepMoveV3.Name = "button_StepMoveV3";
            this.button_StepMoveV3.Size = new System.Drawing.Size(40, 40);
            this.button_StepMoveV3.TabIndex = 47;
            this.toolTip1.SetToolTip(this.button_StepMoveV3, "正向点动，按住可连动");
            this.button_StepMoveV3.UseVisualStyleBackColor = true;
            this.button_StepMoveV3.Click += new System.EventHandler(this.button_StepMoveV3_Click);
            this.button_StepMoveV3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_StepMoveV3_MouseDown);
            this.button_StepMoveV3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_StepMoveV3_MouseUp);
            //
            // button_StepMoveV8R
            //
            this.button_StepMoveV8R.BackgroundImage = global::FenreNo.Properties.Resources.RotateMinus;
            this.button_StepMoveV8R.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_StepMoveV8R.Enabled = false;
            this.button_StepMoveV8R.Location = new System.Drawing.Point(76, 306);
            this.button_StepMoveV8R.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_StepMoveV8R.Name = "button_StepMoveV8R";
            this.button_StepMoveV8R.Size = new System.Drawing.Size(40, 40);
            this.button_StepMoveV8R.TabIndex = 57;
            this.toolTip1.SetToolTip(this.button_StepMoveV8R, "反向点动，按住可连动");
            this.button_StepMoveV8R.UseVisualStyleBackColor = true;
            this.button_StepMoveV8R.Click += new System.EventHandler(this.button_StepMoveV8R_Click);
            //
            // button_StepMoveV9
            //
            this.button_StepMoveV9.BackgroundImage = global::FenreNo.Properties.Resources.RotatePlus;
            this.button_StepMoveV9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_StepMoveV9.Enabled = false;
            this.button_StepMoveV9.Location = new System.Drawing.Point(17, 317);
            this.button_StepMoveV9.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_StepMoveV9.Name = "button_StepMoveV9";
            this.button_StepMoveV9.Size = new System.Drawing.Size(40, 40);
            this.button_StepMoveV9.TabIndex = 57;
            this.toolTip1.SetToolTip(this.button_StepMoveV9, "正向点动，按住可连动");
            this.button_StepMoveV9.UseVisualStyleBackColor = true;
            this.button_StepMoveV9.Click += new System.EventHandler(this.button_StepMoveV9_Click);
            //
            // button_StepMoveV4R
            //
            this.button_StepMoveV4R.BackgroundImage = global::FenreNo.Properties.Resources.RotateMinus;
            this.button_StepMoveV4R.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_StepMoveV4R.Enabled = false;
            this.button_StepMoveV4R.Location = new System.Drawing.Point(76, 142);
            this.button_StepMoveV4R.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_StepMoveV4R.Name = "button_StepMoveV4R";
            this.button_StepMoveV4R.Size = new System.Drawing.Size(40, 40);
            this.button_StepMoveV4R.TabIndex = 49;
            this.toolTip1.SetToolTip(this.button_StepMoveV4R, "反向点动，按住可连动");
            this.button_StepMoveV4R.UseVisualStyleBackColor = true;
            this.button_StepMoveV4R.Click += new System.EventHandler(this.button_StepMoveV4R_Click);
            this.button_StepMoveV4R.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_StepMoveV4R_MouseDown);
            this.button_StepMoveV4R.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_StepMoveV4R_MouseUp);
            //
            // button_StepMoveV8
            //
            this.button_StepMoveV8.BackgroundImage = global::FenreNo.Properties.Resources.RotatePlus;
            this.button_StepMoveV8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_StepMoveV8.Enabled = false;
            this.button_StepMoveV8.Location = new System.Drawing.Point(17, 306);
            this.button_StepMoveV8.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_StepMoveV8.Name = "button_StepMoveV8";
            this.button_StepMoveV8.Size = new System.Drawing.Size(40, 40);
            this.button_StepMoveV8.TabIndex = 57;
            this.toolTip1.SetToolTip(this.button_StepMoveV8, "正向点动，按住可连动");
            this.button_StepMoveV8.UseVisualStyleBackColor = true;
            this.button_StepMoveV8.Click += new System.EventHandler(this.button_StepMoveV8_Click);
            //
            // button_StepMoveV5R
            //
            this.button_StepMoveV5R.BackgroundImage = global::FenreNo.Properties.Resources.RotateMinus;
            this.button_StepMoveV5R.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_StepMoveV5R.Enabled = false;
            this.button_StepMoveV5R.Location = new System.Drawing.Point(76, 183);
            this.button_StepMoveV5R.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_StepMoveV5R.Name = "button_StepMoveV5R";
            this.button_StepMoveV5R.Size = new System.Drawing.Size(40, 40);
            this.button_StepMoveV5R.TabIndex = 51;
            this.toolTip1.SetToolTip(this.button_StepMoveV5R, "反向点动，按住可连动");
            this.button_StepMoveV5R.UseVisualStyleBackColor = true;
            this.button_StepMoveV5R.Click += new System.EventHandler(this.button_StepMoveV5R_Click);
            this.button_StepMoveV5R.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_StepMoveV5R_MouseDown);
            this.button_StepMoveV5R.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_StepMoveV5R_MouseUp);
            //
            // button_StepMoveV4
            //
            this.button_StepMoveV4.BackgroundImage = global::FenreNo.Properties.Resources.RotatePlus;
            this.button_StepMoveV4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_StepMoveV4.Enabled = false;
            this.button_StepMoveV4.Location = new System.Drawing.Point(17, 142);
            this.button_StepMoveV4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_StepMoveV4.Name = "button_StepMoveV4";
            this.button_StepMoveV4.Size = new System.Drawing.Size(40, 40);
            this.button_StepMoveV4.TabIndex = 49;
            this.toolTip1.SetToolTip(this.button_StepMoveV4, "正向点动，按住可连动");
            this.button_StepMoveV4.UseVisualStyleBackColor = true;
            this.button_StepMoveV4.Click += new System.EventHandler(this.button_StepMoveV4_Click);
            this.button_StepMoveV4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_StepMoveV4_MouseDown);
            this.button_StepMoveV4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_StepMoveV4_MouseUp);
            //
            // button_StepMoveV7R
            //
            this.button_StepMoveV7R.BackgroundImage = global::FenreNo.Properties.Resources.RotateMinus;
            this.button_StepMoveV7R.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_StepMoveV7R.Enabled = false;
            this.button_StepMoveV7R.Location = new System.Drawing.Point(76, 265);
            this.button_StepMoveV7R.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_StepMoveV7R.Name = "button_StepMoveV7R";
            this.button_StepMoveV7R.Size = new System.Drawing.Size(40, 40);
            this.button_StepMoveV7R.TabIndex = 55;
            this.toolTip1.SetToolTip(this.button_StepMoveV7R, "反向点动，按住可连动");
            this.button_StepMoveV7R.UseVisualStyleBackColor = true;
            this.button_StepMoveV7R.Click += new System.EventHandler(this.button_StepMoveV7R_Click);
            this.button_StepMoveV7R.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_StepMoveV7R_MouseDown);
            this.button_StepMoveV7R.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_StepMoveV7R_MouseUp);
            //
            // button_StepMoveV5
            //
            this.button_StepMoveV5.BackgroundImage = global::FenreNo.Properties.Resources.RotatePlus;
            this.button_StepMoveV5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_StepMoveV5.Enabled = false;
            this.button_StepMoveV5.Location = new System.Drawing.Point(17, 183);
            this.button_StepMoveV5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_StepMoveV5.Name = "button_StepMoveV5";
            this.button_StepMoveV5.Size = new System.Drawing.Size(40, 40);
            this.button_StepMoveV5.TabIndex = 51;
            this.toolTip1.SetToolTip(this.button_StepMoveV5, "正向点动，按住可连动");
            this.button_StepMoveV5.UseVisualStyleBackColor = true;
            this.button_StepMoveV5.Click += new System.EventHandler(this.button_StepMoveV5_Click);
            this.button_StepMoveV5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_StepMoveV5_MouseDown);
            this.button_StepMoveV5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_StepMoveV5_MouseUp);
            //
            // button_StepMoveV7
            //
            this.button_StepMoveV7.BackgroundImage = global::FenreNo.Properties.Resources.RotatePlus;
            this.button_StepMoveV7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_StepMoveV7.Enabled = false;
            this.button_StepMoveV7.Location = new System.Drawing.Point(17, 265);
            this.button_StepMoveV7.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_StepMoveV7.Name = "button_StepMoveV7";
            this.button_StepMoveV7.Size = new System.Drawing.Size(40, 40);
            this.button_StepMoveV7.TabIndex = 55;
            this.toolTip1.SetToolTip(this.button_StepMoveV7, "正向点动，按住可连动");
            this.button_StepMoveV7.UseVisualStyleBackColor = true;
            this.button_StepMoveV7.Click += new System.EventHandler(this.button_StepMoveV7_Click);
            this.button_StepMoveV7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_StepMoveV7_MouseDown);
            this.button_StepMoveV7.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_StepMoveV7_MouseUp);
            //
            // label37
            //
            this.label37.Location = new System.Drawing.Point(6, 4);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(53, 18);
            this.label37.TabIndex = 107;
            this.label37.Text = "偏差:";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBox_Closeness
            //
            this.textBox_Closeness.Location = new System.Drawing.Point(6, 24);
            this.textBox_Closeness.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_Closeness.Name = "textBox_Closeness";
            this.textBox_Closeness.ReadOnly = true;
            this.textBox_Closeness.Size = new System.Drawing.Size(53, 25);
            this.textBox_Closeness.TabIndex = 106;
            this.textBox_Closeness.Click += new System.EventHandler(this.textBox_Closeness_Click);
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 15);
            this.label1.TabIndex = 6;
            this.label1.Text = "速度(mm/s):";
            //
            // textBox_SmartMoveSpeed
            //
            this.textBox_SmartMoveSpeed.Location = new System.Drawing.Point(108, 15);
            this.textBox_SmartMoveSpeed.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_SmartMoveSpeed.Name = "textBox_SmartMoveSpeed";
            this.textBox_SmartMoveSpeed.Size = new System.Drawing.Size(65, 25);
            this.textBox_SmartMoveSpeed.TabIndex = 19;
            this.textBox_SmartMoveSpeed.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_SmartMoveSpeed.Validated += new System.EventHandler(this.textBox_SmartMoveSpeed_Validated);
            this.groupBox_Collision.Controls.Add(this.textBox_AlarmThreshold);
            this.groupBox_Collision.Controls.Add(this.label_AlarmThreshold);
            this.groupBox_Collision.Controls.Add(this.checkBox_StopOnAlarm);
            this.groupBox_Collision.Controls.Add(this.checkBox_VoiceAlarm);
            this.groupBox_Collision.Controls.Add(this.textBox_MinDisHTY);
            this.groupBox_Collision.Controls.Add(this.label13);
            this.groupBox_Collision.Controls.Add(this.label18);
            this.groupBox_Collision.Controls.Add(this.textBox_Object1);
            this.groupBox_Collision.Controls.Add(this.textBox_MinDis);
            this.groupBox_Collision.Controls.Add(this.textBox_Object2);
            this.groupBox_Collision.Controls.Add(this.label17);
            this.groupBox_Collision.Controls.Add(this.label15);
            this.groupBox_Collision.Controls.Add(this.textBox_Object2HTY);
            this.groupBox_Collision.Controls.Add(this.label16);
            this.groupBox_Collision.Controls.Add(this.textBox_Object1HTY);
            this.groupBox_Collision.Location = new System.Drawing.Point(12, 910);
            this.groupBox_Collision.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox_Collision.Name = "groupBox_Collision";
            this.groupBox_Collision.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox_Collision.Size = new System.Drawing.Size(632, 136);
            this.groupBox_Collision.TabIndex = 67;
            this.groupBox_Collision.TabStop = false;
            this.groupBox_Collision.Text = "危险监视";
            // 
            // textBox_AlarmThreshold
            // 
            this.textBox_AlarmThreshold.Location = new System.Drawing.Point(573, 32);
            this.textBox_AlarmThreshold.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_AlarmThreshold.Name = "textBox_AlarmThreshold";
            this.textBox_AlarmThreshold.ReadOnly = true;
            this.textBox_AlarmThreshold.Size = new System.Drawing.Size(49, 25);
            this.textBox_AlarmThreshold.TabIndex = 19;
            // 
            // label_AlarmThreshold
            // 
            this.label_AlarmThreshold.AutoSize = true;
            this.label_AlarmThreshold.Location = new System.Drawing.Point(492, 39);
            this.label_AlarmThreshold.Name = "label_AlarmThreshold";
            this.label_AlarmThreshold.Size = new System.Drawing.Size(75, 15);
            this.label_AlarmThreshold.TabIndex = 20;
            this.label_AlarmThreshold.Text = "告警阈值:";
            // 
            // checkBox_StopOnAlarm
            // 
            this.checkBox_StopOnAlarm.AutoSize = true;
            this.checkBox_StopOnAlarm.Location = new System.Drawing.Point(492, 99);
            this.checkBox_StopOnAlarm.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox_StopOnAlarm.Name = "checkBox_StopOnAlarm";
            this.checkBox_StopOnAlarm.Size = new System.Drawing.Size(134, 19);
            this.checkBox_StopOnAlarm.TabIndex = 18;
            this.checkBox_StopOnAlarm.Text = "告警时停止连动";
            this.checkBox_StopOnAlarm.UseVisualStyleBackColor = true;
            // 
            // checkBox_VoiceAlarm
            // 
            this.checkBox_VoiceAlarm.AutoSize = true;
            this.checkBox_VoiceAlarm.Location = new System.Drawing.Point(492, 70);
            this.checkBox_VoiceAlarm.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox_VoiceAlarm.Name = "checkBox_VoiceAlarm";
            this.checkBox_VoiceAlarm.Size = new System.Drawing.Size(89, 19);
            this.checkBox_VoiceAlarm.TabIndex = 18;
            this.checkBox_VoiceAlarm.Text = "声音告警";
            this.checkBox_VoiceAlarm.UseVisualStyleBackColor = true;
            //
            // groupBox_Path
            //
            this.groupBox_Path.Controls.Add(this.checkBox_ShowPosByBigArm);
            this.groupBox_Path.Controls.Add(this.checkBox_ShowPosByHTY5);
            this.groupBox_Path.Controls.Add(this.label24);
            this.groupBox_Path.Controls.Add(this.tableLayoutPanel_Path);
            this.groupBox_Path.Location = new System.Drawing.Point(1012, 8);
            this.groupBox_Path.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox_Path.Name = "groupBox_Path";
            this.groupBox_Path.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox_Path.Size = new System.Drawing.Size(481, 753);
            this.groupBox_Path.TabIndex = 68;
            this.groupBox_Path.TabStop = false;
            this.groupBox_Path.Text = "路径规划与运动";
            // 
            // checkBox_ShowPosByBigArm
            // 
            this.checkBox_ShowPosByBigArm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox_ShowPosByBigArm.AutoSize = true;
            this.checkBox_ShowPosByBigArm.Checked = true;
            this.checkBox_ShowPosByBigArm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_ShowPosByBigArm.Location = new System.Drawing.Point(296, 22);
            this.checkBox_ShowPosByBigArm.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox_ShowPosByBigArm.Name = "checkBox_ShowPosByBigArm";
            this.checkBox_ShowPosByBigArm.Size = new System.Drawing.Size(74, 19);
            this.checkBox_ShowPosByBigArm.TabIndex = 79;
            this.checkBox_ShowPosByBigArm.Text = "机械臂";
            this.checkBox_ShowPosByBigArm.UseVisualStyleBackColor = true;
            // 
            // checkBox_ShowPosByHTY5
            // 
            this.checkBox_ShowPosByHTY5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox_ShowPosByHTY5.AutoSize = true;
            this.checkBox_ShowPosByHTY5.Location = new System.Drawing.Point(201, 22);
            this.checkBox_ShowPosByHTY5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox_ShowPosByHTY5.Name = "checkBox_ShowPosByHTY5";
            this.checkBox_ShowPosByHTY5.Size = new System.Drawing.Size(82, 19);
            this.checkBox_ShowPosByHTY5.TabIndex = 79;
            this.checkBox_ShowPosByHTY5.Text = "航天员5";
            this.checkBox_ShowPosByHTY5.UseVisualStyleBackColor = true;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(68, 23);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(120, 15);
            this.label24.TabIndex = 12;
            this.label24.Text = "示意路径点位姿:";
            //
            // tableLayoutPanel_Path
            //
            this.tableLayoutPanel_Path.ColumnCount = 1;
            this.tableLayoutPanel_Path.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Path.Controls.Add(this.panel1, 0, 3);
            this.tableLayoutPanel_Path.Controls.Add(this.groupBox_RawPathPoints, 0, 2);
            this.tableLayoutPanel_Path.Controls.Add(this.groupBox_CandidatePoints, 0, 1);
            this.tableLayoutPanel_Path.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Path.Location = new System.Drawing.Point(3, 20);
            this.tableLayoutPanel_Path.Name = "tableLayoutPanel_Path";
            this.tableLayoutPanel_Path.RowCount = 4;
            this.tableLayoutPanel_Path.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_Path.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 54F));
            this.tableLayoutPanel_Path.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 46F));
            this.tableLayoutPanel_Path.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 154F));
            this.tableLayoutPanel_Path.Size = new System.Drawing.Size(475, 731);
            this.tableLayoutPanel_Path.TabIndex = 91;
            //
            // panel1
            //
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.button_RunPath);
            this.panel1.Controls.Add(this.button_TestPath);
            this.panel1.Controls.Add(this.button_SavePath);
            this.panel1.Controls.Add(this.checkBox_ShowTrace);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.checkBox_Reverse);
            this.panel1.Controls.Add(this.textBox_MovingSpeed);
            this.panel1.Controls.Add(this.label_Time);
            this.panel1.Controls.Add(this.checkBox_Interp);
            this.panel1.Controls.Add(this.textBox_EstimatedTime);
            this.panel1.Controls.Add(this.checkBox_AutoPath);
            this.panel1.Controls.Add(this.textBox_PathFile);
            this.panel1.Controls.Add(this.button_SelectPathFile);
            this.panel1.Controls.Add(this.button_CalAcceleration);
            this.panel1.Controls.Add(this.button_GenPath);
            this.panel1.Location = new System.Drawing.Point(3, 580);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(462, 148);
            this.panel1.TabIndex = 92;
            //
            // button_TestPath
            // 
            this.button_TestPath.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_TestPath.Enabled = false;
            this.button_TestPath.Location = new System.Drawing.Point(241, 118);
            this.button_TestPath.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_TestPath.Name = "button_TestPath";
            this.button_TestPath.Size = new System.Drawing.Size(91, 28);
            this.button_TestPath.TabIndex = 10;
            this.button_TestPath.Text = "测试轨迹";
            this.button_TestPath.UseVisualStyleBackColor = true;
            this.button_TestPath.Click += new System.EventHandler(this.button_TestPath_Click);
            //
            // checkBox_ShowTrace
            //
            this.checkBox_ShowTrace.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBox_ShowTrace.AutoSize = true;
            this.checkBox_ShowTrace.Location = new System.Drawing.Point(146, 64);
            this.checkBox_ShowTrace.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox_ShowTrace.Name = "checkBox_ShowTrace";
            this.checkBox_ShowTrace.Size = new System.Drawing.Size(104, 19);
            this.checkBox_ShowTrace.TabIndex = 79;
            this.checkBox_ShowTrace.Text = "显示轨迹线";
            this.checkBox_ShowTrace.UseVisualStyleBackColor = true;
            this.checkBox_ShowTrace.CheckedChanged += new System.EventHandler(this.checkBox_ShowTrace_CheckedChanged);
            //
            // checkBox_Reverse
            //
            this.checkBox_Reverse.Anchor = System.Windows.Forms.AnchorStyles.None;
        }
    }
}
