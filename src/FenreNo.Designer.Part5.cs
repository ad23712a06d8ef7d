/*
 * Finishes the form's setup: control layout, event handlers and timers, then resumes layout on
 * every container.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Media;
using System.Speech.Synthesis;
using UniExpEventProcessing;
using UniExpTools;


namespace FenreNo
{
    public partial class FenreNo : System.Windows.Forms.Form
    {

        /// <summary>
        /// All four timers set SynchronizingObject, so their Elapsed handlers run on the form's UI
        /// thread.
        /// </summary>
        private void InitializeComponentPart5()
        {
            
            //
            // checkBox_SafetyConstrains
            // 
            this.checkBox_SafetyConstrains.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox_SafetyConstrains.Name = "checkBox_SafetyConstrains";
            this.checkBox_SafetyConstrains.Size = new System.Drawing.Size(89, 19);
            this.checkBox_SafetyConstrains.TabIndex = 75;
            this.checkBox_SafetyConstrains.Text = "安全约束";
            this.checkBox_SafetyConstrains.UseVisualStyleBackColor = true;
            this.checkBox_SafetyConstrains.CheckedChanged += new System.EventHandler(this.checkBox_SafetyConstrains_CheckedChanged);
            // 
            // checkBox_PosAdjust
            // 
            this.checkBox_PosAdjust.AutoSize = true;
            this.checkBox_PosAdjust.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_PosAdjust.Location = new System.Drawing.Point(127, 82);
            this.checkBox_PosAdjust.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox_PosAdjust.Name = "checkBox_PosAdjust";
            this.checkBox_PosAdjust.Size = new System.Drawing.Size(89, 19);
            this.checkBox_PosAdjust.TabIndex = 43;
            this.checkBox_PosAdjust.Text = "调整作业";
            this.checkBox_PosAdjust.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox_PosAdjust.UseVisualStyleBackColor = false;
            this.checkBox_PosAdjust.CheckedChanged += new System.EventHandler(this.checkBox_PosAdjust_CheckedChanged);
            // 
            // groupBox_ArmLock
            // 
            this.groupBox_ArmLock.Controls.Add(this.checkBox_LockBigArmAngle6);
            this.groupBox_ArmLock.Controls.Add(this.checkBox_LockSmallArmAngle7);
            this.groupBox_ArmLock.Controls.Add(this.checkBox_LockBigArmAngle7);
            this.groupBox_ArmLock.Controls.Add(this.checkBox_LockSmallArmAngle6);
            this.groupBox_ArmLock.Controls.Add(this.checkBox_LockBigArmAngle5);
            this.groupBox_ArmLock.Controls.Add(this.checkBox_LockSmallArmAngle5);
            this.groupBox_ArmLock.Controls.Add(this.checkBox_LockBigArmAngle4);
            this.groupBox_ArmLock.Controls.Add(this.checkBox_LockSmallArmAngle4);
            this.groupBox_ArmLock.Controls.Add(this.checkBox_LockBigArmAngle3);
            this.groupBox_ArmLock.Controls.Add(this.checkBox_LockSmallArmAngle3);
            this.groupBox_ArmLock.Controls.Add(this.checkBox_LockBigArmAngle2);
            this.groupBox_ArmLock.Controls.Add(this.checkBox_LockSmallArmAngle2);
            this.groupBox_ArmLock.Controls.Add(this.checkBox_LockBigArmAngle1);
            this.groupBox_ArmLock.Controls.Add(this.checkBox_LockSmallArmAngle1);
            this.groupBox_ArmLock.Controls.Add(this.label11);
            this.groupBox_ArmLock.Controls.Add(this.label14);
            this.groupBox_ArmLock.Location = new System.Drawing.Point(12, 568);
            this.groupBox_ArmLock.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox_ArmLock.Name = "groupBox_ArmLock";
            this.groupBox_ArmLock.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox_ArmLock.Size = new System.Drawing.Size(632, 70);
            this.groupBox_ArmLock.TabIndex = 76;
            this.groupBox_ArmLock.TabStop = false;
            this.groupBox_ArmLock.Text = "机械臂关节锁紧";
            // 
            // checkBox_LockBigArmAngle6
            // 
            this.checkBox_LockBigArmAngle6.AutoSize = true;
            this.checkBox_LockBigArmAngle6.Location = new System.Drawing.Point(479, 22);
            this.checkBox_LockBigArmAngle6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox_LockBigArmAngle6.Name = "checkBox_LockBigArmAngle6";
            this.checkBox_LockBigArmAngle6.Size = new System.Drawing.Size(67, 19);
            this.checkBox_LockBigArmAngle6.TabIndex = 109;
            this.checkBox_LockBigArmAngle6.Text = "关节6";
            this.checkBox_LockBigArmAngle6.UseVisualStyleBackColor = true;
            this.checkBox_LockBigArmAngle6.CheckedChanged += new System.EventHandler(this.checkBox_LockBigArmAngle6_CheckedChanged);
            // 
            // checkBox_LockSmallArmAngle7
            // 
            this.checkBox_LockSmallArmAngle7.AutoSize = true;
            this.checkBox_LockSmallArmAngle7.Location = new System.Drawing.Point(556, 45);
            this.checkBox_LockSmallArmAngle7.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox_LockSmallArmAngle7.Name = "checkBox_LockSmallArmAngle7";
            this.checkBox_LockSmallArmAngle7.Size = new System.Drawing.Size(67, 19);
            this.checkBox_LockSmallArmAngle7.TabIndex = 109;
            this.checkBox_LockSmallArmAngle7.Text = "关节7";
            this.checkBox_LockSmallArmAngle7.UseVisualStyleBackColor = true;
            this.checkBox_LockSmallArmAngle7.CheckedChanged += new System.EventHandler(this.checkBox_LockSmallArmAngle7_CheckedChanged);
            // 
            // checkBox_LockBigArmAngle7
            // 
            this.checkBox_LockBigArmAngle7.AutoSize = true;
            this.checkBox_LockBigArmAngle7.Location = new System.Drawing.Point(556, 22);
            this.checkBox_LockBigArmAngle7.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox_LockBigArmAngle7.Name = "checkBox_LockBigArmAngle7";
            this.checkBox_LockBigArmAngle7.Size = new System.Drawing.Size(67, 19);
            this.checkBox_LockBigArmAngle7.TabIndex = 109;
            this.checkBox_LockBigArmAngle7.Text = "关节7";
            this.checkBox_LockBigArmAngle7.UseVisualStyleBackColor = true;
            this.checkBox_LockBigArmAngle7.CheckedChanged += new System.EventHandler(this.checkBox_LockBigArmAngle7_CheckedChanged);
            // 
            // checkBox_LockSmallArmAngle6
            // 
            this.checkBox_LockSmallArmAngle6.AutoSize = true;
            this.checkBox_LockSmallArmAngle6.Location = new System.Drawing.Point(479, 45);
            this.checkBox_LockSmallArmAngle6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox_LockSmallArmAngle6.Name = "checkBox_LockSmallArmAngle6";
            this.checkBox_LockSmallArmAngle6.Size = new System.Drawing.Size(67, 19);
            this.checkBox_LockSmallArmAngle6.TabIndex = 109;
            this.checkBox_LockSmallArmAngle6.Text = "关节6";
            this.checkBox_LockSmallArmAngle6.UseVisualStyleBackColor = true;
            this.checkBox_LockSmallArmAngle6.CheckedChanged += new System.EventHandler(this.checkBox_LockSmallArmAngle6_CheckedChanged);
            // 
            // checkBox_LockBigArmAngle5
            // 
            this.checkBox_LockBigArmAngle5.AutoSize = true;
            this.checkBox_LockBigArmAngle5.Location = new System.Drawing.Point(402, 22);
            this.checkBox_LockBigArmAngle5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox_LockBigArmAngle5.Name = "checkBox_LockBigArmAngle5";
            this.checkBox_LockBigArmAngle5.Size = new System.Drawing.Size(67, 19);
            this.checkBox_LockBigArmAngle5.TabIndex = 109;
            this.checkBox_LockBigArmAngle5.Text = "关节5";
            this.checkBox_LockBigArmAngle5.UseVisualStyleBackColor = true;
            this.checkBox_LockBigArmAngle5.CheckedChanged += new System.EventHandler(this.checkBox_LockBigArmAngle5_CheckedChanged);
            // 
            // checkBox_LockSmallArmAngle5
            // 
            this.checkBox_LockSmallArmAngle5.AutoSize = true;
            this.checkBox_LockSmallArmAngle5.Location = new System.Drawing.Point(402, 45);
            this.checkBox_LockSmallArmAngle5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox_LockSmallArmAngle5.Name = "checkBox_LockSmallArmAngle5";
            this.checkBox_LockSmallArmAngle5.Size = new System.Drawing.Size(67, 19);
            this.checkBox_LockSmallArmAngle5.TabIndex = 109;
            this.checkBox_LockSmallArmAngle5.Text = "关节5";
            this.checkBox_LockSmallArmAngle5.UseVisualStyleBackColor = true;
            this.checkBox_LockSmallArmAngle5.CheckedChanged += new System.EventHandler(this.checkBox_LockSmallArmAngle5_CheckedChanged);
            // 
            // checkBox_LockBigArmAngle4
            // 
            this.checkBox_LockBigArmAngle4.AutoSize = true;
            this.checkBox_LockBigArmAngle4.Location = new System.Drawing.Point(325, 22);
            this.checkBox_LockBigArmAngle4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox_LockBigArmAngle4.Name = "checkBox_LockBigArmAngle4";
            this.checkBox_LockBigArmAngle4.Size = new System.Drawing.Size(67, 19);
            this.checkBox_LockBigArmAngle4.TabIndex = 109;
            this.checkBox_LockBigArmAngle4.Text = "关节4";
            this.checkBox_LockBigArmAngle4.UseVisualStyleBackColor = true;
            this.checkBox_LockBigArmAngle4.CheckedChanged += new System.EventHandler(this.checkBox_LockBigArmAngle4_CheckedChanged);
            // 
            // checkBox_LockSmallArmAngle4
            // 
            this.checkBox_LockSmallArmAngle4.AutoSize = true;
            this.checkBox_LockSmallArmAngle4.Location = new System.Drawing.Point(325, 45);
            this.checkBox_LockSmallArmAngle4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox_LockSmallArmAngle4.Name = "checkBox_LockSmallArmAngle4";
            this.checkBox_LockSmallArmAngle4.Size = new System.Drawing.Size(67, 19);
            this.checkBox_LockSmallArmAngle4.TabIndex = 109;
            this.checkBox_LockSmallArmAngle4.Text = "关节4";
            this.checkBox_LockSmallArmAngle4.UseVisualStyleBackColor = true;
            this.checkBox_LockSmallArmAngle4.CheckedChanged += new System.EventHandler(this.checkBox_LockSmallArmAngle4_CheckedChanged);
            // 
            // checkBox_LockBigArmAngle3
            // 
            this.checkBox_LockBigArmAngle3.AutoSize = true;
            this.checkBox_LockBigArmAngle3.Location = new System.Drawing.Point(248, 22);
            this.checkBox_LockBigArmAngle3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox_LockBigArmAngle3.Name = "checkBox_LockBigArmAngle3";
            this.checkBox_LockBigArmAngle3.Size = new System.Drawing.Size(67, 19);
            this.checkBox_LockBigArmAngle3.TabIndex = 109;
            this.checkBox_LockBigArmAngle3.Text = "关节3";
            this.checkBox_LockBigArmAngle3.UseVisualStyleBackColor = true;
            this.checkBox_LockBigArmAngle3.CheckedChanged += new System.EventHandler(this.checkBox_LockBigArmAngle3_CheckedChanged);
            // 
            // checkBox_LockSmallArmAngle3
            // 
            this.checkBox_LockSmallArmAngle3.AutoSize = true;
            this.checkBox_LockSmallArmAngle3.Location = new System.Drawing.Point(248, 45);
            this.checkBox_LockSmallArmAngle3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox_LockSmallArmAngle3.Name = "checkBox_LockSmallArmAngle3";
            this.checkBox_LockSmallArmAngle3.Size = new System.Drawing.Size(67, 19);
            this.checkBox_LockSmallArmAngle3.TabIndex = 109;
            this.checkBox_LockSmallArmAngle3.Text = "关节3";
            this.checkBox_LockSmallArmAngle3.UseVisualStyleBackColor = true;
            this.checkBox_LockSmallArmAngle3.CheckedChanged += new System.EventHandler(this.checkBox_LockSmallArmAngle3_CheckedChanged);
            // 
            // checkBox_LockBigArmAngle2
            // 
            this.checkBox_LockBigArmAngle2.AutoSize = true;
            this.checkBox_LockBigArmAngle2.Location = new System.Drawing.Point(171, 22);
            this.checkBox_LockBigArmAngle2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox_LockBigArmAngle2.Name = "checkBox_LockBigArmAngle2";
            this.checkBox_LockBigArmAngle2.Size = new System.Drawing.Size(67, 19);
            this.checkBox_LockBigArmAngle2.TabIndex = 109;
            this.checkBox_LockBigArmAngle2.Text = "关节2";
            this.checkBox_LockBigArmAngle2.UseVisualStyleBackColor = true;
            this.checkBox_LockBigArmAngle2.CheckedChanged += new System.EventHandler(this.checkBox_LockBigArmAngle2_CheckedChanged);
            // 
            // checkBox_LockSmallArmAngle2
            // 
            this.checkBox_LockSmallArmAngle2.AutoSize = true;
            this.checkBox_LockSmallArmAngle2.Location = new System.Drawing.Point(171, 45);
            this.checkBox_LockSmallArmAngle2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox_LockSmallArmAngle2.Name = "checkBox_LockSmallArmAngle2";
            this.checkBox_LockSmallArmAngle2.Size = new System.Drawing.Size(67, 19);
            this.checkBox_LockSmallArmAngle2.TabIndex = 109;
            this.checkBox_LockSmallArmAngle2.Text = "关节2";
            this.checkBox_LockSmallArmAngle2.UseVisualStyleBackColor = true;
            this.checkBox_LockSmallArmAngle2.CheckedChanged += new System.EventHandler(this.checkBox_LockSmallArmAngle2_CheckedChanged);
            // 
            // checkBox_LockBigArmAngle1
            // 
            this.checkBox_LockBigArmAngle1.AutoSize = true;
            this.checkBox_LockBigArmAngle1.Location = new System.Drawing.Point(94, 22);
            this.checkBox_LockBigArmAngle1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox_LockBigArmAngle1.Name = "checkBox_LockBigArmAngle1";
            this.checkBox_LockBigArmAngle1.Size = new System.Drawing.Size(67, 19);
            this.checkBox_LockBigArmAngle1.TabIndex = 109;
            this.checkBox_LockBigArmAngle1.Text = "关节1";
            this.checkBox_LockBigArmAngle1.UseVisualStyleBackColor = true;
            this.checkBox_LockBigArmAngle1.CheckedChanged += new System.EventHandler(this.checkBox_LockBigArmAngle1_CheckedChanged);
            // 
            // checkBox_LockSmallArmAngle1
            // 
            this.checkBox_LockSmallArmAngle1.AutoSize = true;
            this.checkBox_LockSmallArmAngle1.Location = new System.Drawing.Point(94, 45);
            this.checkBox_LockSmallArmAngle1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox_LockSmallArmAngle1.Name = "checkBox_LockSmallArmAngle1";
            this.checkBox_LockSmallArmAngle1.Size = new System.Drawing.Size(67, 19);
            this.checkBox_LockSmallArmAngle1.TabIndex = 109;
            this.checkBox_LockSmallArmAngle1.Text = "关节1";
            this.checkBox_LockSmallArmAngle1.UseVisualStyleBackColor = true;
            this.checkBox_LockSmallArmAngle1.CheckedChanged += new System.EventHandler(this.checkBox_LockSmallArmAngle1_CheckedChanged);
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.label11.Location = new System.Drawing.Point(15, 22);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(64, 18);
            this.label11.TabIndex = 105;
            this.label11.Text = "大臂:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.label14.Location = new System.Drawing.Point(15, 45);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(64, 18);
            this.label14.TabIndex = 104;
            this.label14.Text = "小臂:";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // timer_EndMove
            // 
            this.timer_EndMove.Interval = 500;
            this.timer_EndMove.SynchronizingObject = this;
            this.timer_EndMove.Elapsed += new System.Timers.ElapsedEventHandler(this.timer_EndMove_Tick);
            // 
            // timer_StepMove
            // 
            this.timer_StepMove.Interval = 500;
            this.timer_StepMove.SynchronizingObject = this;
            this.timer_StepMove.Elapsed += new System.Timers.ElapsedEventHandler(this.timer_StepMove_Tick);
            // 
            // groupBox_PathTool
            // 
            this.groupBox_PathTool.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox_PathTool.Controls.Add(this.button_Sort);
            this.groupBox_PathTool.Controls.Add(this.button_RemoveSolved);
            this.groupBox_PathTool.Controls.Add(this.button_ReCal);
            this.groupBox_PathTool.Controls.Add(this.button_Filter);
            this.groupBox_PathTool.Controls.Add(this.button_CalAngle);
            this.groupBox_PathTool.Controls.Add(this.label47);
            this.groupBox_PathTool.Controls.Add(this.button_GenPoint);
            this.groupBox_PathTool.Location = new System.Drawing.Point(1074, 787);
            this.groupBox_PathTool.Name = "groupBox_PathTool";
            this.groupBox_PathTool.Size = new System.Drawing.Size(372, 221);
            this.groupBox_PathTool.TabIndex = 77;
            this.groupBox_PathTool.TabStop = false;
            this.groupBox_PathTool.Text = "预设点计算工具";
            this.groupBox_PathTool.Visible = false;
            // 
            // button_Sort
            // 
            this.button_Sort.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_Sort.Location = new System.Drawing.Point(59, 183);
            this.button_Sort.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_Sort.Name = "button_Sort";
            this.button_Sort.Size = new System.Drawing.Size(270, 28);
            this.button_Sort.TabIndex = 8;
            this.button_Sort.Text = "排序";
            this.button_Sort.UseVisualStyleBackColor = true;
            this.button_Sort.Click += new System.EventHandler(this.button_Sort_Click);
            // 
            // button_RemoveSolved
            // 
            this.button_RemoveSolved.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_RemoveSolved.Location = new System.Drawing.Point(197, 147);
            this.button_RemoveSolved.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_RemoveSolved.Name = "button_RemoveSolved";
            this.button_RemoveSolved.Size = new System.Drawing.Size(132, 28);
            this.button_RemoveSolved.TabIndex = 8;
            this.button_RemoveSolved.Text = "剔除已计算点";
            this.button_RemoveSolved.UseVisualStyleBackColor = true;
            this.button_RemoveSolved.Click += new System.EventHandler(this.button_RemoveSolved_Click);
            // 
            // button_ReCal
            // 
            this.button_ReCal.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_ReCal.Location = new System.Drawing.Point(59, 147);
            this.button_ReCal.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_ReCal.Name = "button_ReCal";
            this.button_ReCal.Size = new System.Drawing.Size(132, 28);
            this.button_ReCal.TabIndex = 8;
            this.button_ReCal.Text = "按临近点再计算";
            this.button_ReCal.UseVisualStyleBackColor = true;
            this.button_ReCal.Click += new System.EventHandler(this.button_ReCal_Click);
            // 
            // button_Filter
            // 
            this.button_Filter.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_Filter.Location = new System.Drawing.Point(59, 111);
            this.button_Filter.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_Filter.Name = "button_Filter";
            this.button_Filter.Size = new System.Drawing.Size(270, 28);
            this.button_Filter.TabIndex = 8;
            this.button_Filter.Text = "筛选未成功点存到Unsolved.txt";
            this.button_Filter.UseVisualStyleBackColor = true;
            this.button_Filter.Click += new System.EventHandler(this.button_Filter_Click);
            // 
            // button_CalAngle
            // 
            this.button_CalAngle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_CalAngle.Location = new System.Drawing.Point(59, 55);
            this.button_CalAngle.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_CalAngle.Name = "button_CalAngle";
            this.button_CalAngle.Size = new System.Drawing.Size(270, 28);
            this.button_CalAngle.TabIndex = 8;
            this.button_CalAngle.Text = "计算关节角度存到cal.txt";
            this.button_CalAngle.UseVisualStyleBackColor = true;
            this.button_CalAngle.Click += new System.EventHandler(this.button_CalAngle_Click);
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(10, 90);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(338, 15);
            this.label47.TabIndex = 88;
            this.label47.Text = "检验cal.txt中的点，删除坏点后存到unsort.txt";
            // 
            // button_GenPoint
            // 
            this.button_GenPoint.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_GenPoint.Location = new System.Drawing.Point(59, 21);
            this.button_GenPoint.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_GenPoint.Name = "button_GenPoint";
            this.button_GenPoint.Size = new System.Drawing.Size(270, 28);
            this.button_GenPoint.TabIndex = 8;
            this.button_GenPoint.Text = "生成预设点存到pre.txt";
            this.button_GenPoint.UseVisualStyleBackColor = true;
            this.button_GenPoint.Click += new System.EventHandler(this.button_GenPoint_Click);
            // 
            // button_CreateStandardView
            // 
            this.button_CreateStandardView.Location = new System.Drawing.Point(20, 56);
            this.button_CreateStandardView.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_CreateStandardView.Name = "button_CreateStandardView";
            this.button_CreateStandardView.Size = new System.Drawing.Size(145, 28);
            this.button_CreateStandardView.TabIndex = 8;
            this.button_CreateStandardView.Text = "创建虚拟视图";
            this.button_CreateStandardView.UseVisualStyleBackColor = true;
            this.button_CreateStandardView.Click += new System.EventHandler(this.button_CreateStandardView_Click);
            //
            // panel_Misc
            // 
            this.panel_Misc.Controls.Add(this.tableLayoutPanel_Misc);
            this.panel_Misc.Location = new System.Drawing.Point(1512, 6);
            this.panel_Misc.Name = "panel_Misc";
            this.panel_Misc.Size = new System.Drawing.Size(379, 759);
            this.panel_Misc.TabIndex = 7;
            //
            // tableLayoutPanel_Misc
            // 
            this.tableLayoutPanel_Misc.ColumnCount = 1;
            this.tableLayoutPanel_Misc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Misc.Controls.Add(this.groupBox_Tool, 0, 2);
            this.tableLayoutPanel_Misc.Controls.Add(this.groupBox_Var, 0, 0);
            this.tableLayoutPanel_Misc.Controls.Add(this.groupBox_Cmd, 0, 1);
            this.tableLayoutPanel_Misc.Controls.Add(this.groupBox_Replay, 0, 3);
            this.tableLayoutPanel_Misc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Misc.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_Misc.Name = "tableLayoutPanel_Misc";
            this.tableLayoutPanel_Misc.RowCount = 4;
            this.tableLayoutPanel_Misc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70.91634F));
            this.tableLayoutPanel_Misc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 29.08366F));
            this.tableLayoutPanel_Misc.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Misc.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Misc.Size = new System.Drawing.Size(379, 759);
            this.tableLayoutPanel_Misc.TabIndex = 78;
            //
            // groupBox_Tool
            // 
            this.groupBox_Tool.Controls.Add(this.button_ShowParam);
            this.groupBox_Tool.Controls.Add(this.button_SetPosHTY5);
            this.groupBox_Tool.Controls.Add(this.button_SetParticipant);
            this.groupBox_Tool.Controls.Add(this.button_CreateStandardView);
            this.groupBox_Tool.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_Tool.Location = new System.Drawing.Point(3, 420);
            this.groupBox_Tool.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox_Tool.Name = "groupBox_Tool";
            this.groupBox_Tool.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox_Tool.Size = new System.Drawing.Size(373, 92);
            this.groupBox_Tool.TabIndex = 92;
            this.groupBox_Tool.TabStop = false;
            this.groupBox_Tool.Text = "杂项工具";
            // 
            // button_ShowParam
            // 
            this.button_ShowParam.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_ShowParam.Location = new System.Drawing.Point(214, 24);
            this.button_ShowParam.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_ShowParam.Name = "button_ShowParam";
            this.button_ShowParam.Size = new System.Drawing.Size(145, 28);
            this.button_ShowParam.TabIndex = 8;
            this.button_ShowParam.Text = "参数显示切换";
            this.button_ShowParam.UseVisualStyleBackColor = true;
            this.button_ShowParam.Click += new System.EventHandler(this.button_ShowParam_Click);
            // 
            // button_SetPosHTY5
            // 
            this.button_SetPosHTY5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_SetPosHTY5.Location = new System.Drawing.Point(214, 56);
            this.button_SetPosHTY5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_SetPosHTY5.Name = "button_SetPosHTY5";
            this.button_SetPosHTY5.Size = new System.Drawing.Size(145, 28);
            this.button_SetPosHTY5.TabIndex = 8;
            this.button_SetPosHTY5.Text = "用航天员5定位";
            this.button_SetPosHTY5.UseVisualStyleBackColor = true;
            this.button_SetPosHTY5.Click += new System.EventHandler(this.button_SetPosHTY5_Click);
            //
            // button_SetParticipant
            // 
            this.button_SetParticipant.Location = new System.Drawing.Point(20, 24);
            this.button_SetParticipant.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_SetParticipant.Name = "button_SetParticipant";
            this.button_SetParticipant.Size = new System.Drawing.Size(145, 28);
            this.button_SetParticipant.TabIndex = 8;
            this.button_SetParticipant.Text = "参试者身份切换";
            this.button_SetParticipant.UseVisualStyleBackColor = true;
            this.button_SetParticipant.Click += new System.EventHandler(this.button_SetParticipant_Click);
            // 
            // groupBox_Replay
            // 
            this.groupBox_Replay.Controls.Add(this.label_LineNum);
            this.groupBox_Replay.Controls.Add(this.trackBar_ReplayStatus);
            this.groupBox_Replay.Controls.Add(this.panel2);
            this.groupBox_Replay.Controls.Add(this.label_CurrentCmd);
            this.groupBox_Replay.Controls.Add(this.label50);
            this.groupBox_Replay.Controls.Add(this.button_SelectLogFile);
            this.groupBox_Replay.Controls.Add(this.textBox_LogFile);
            this.groupBox_Replay.Location = new System.Drawing.Point(3, 516);
            this.groupBox_Replay.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox_Replay.Name = "groupBox_Replay";
            this.groupBox_Replay.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox_Replay.Size = new System.Drawing.Size(373, 240);
            this.groupBox_Replay.TabIndex = 91;
            this.groupBox_Replay.TabStop = false;
            this.groupBox_Replay.Text = "交互过程重放";
            // 
            // label_LineNum
            // 
            this.label_LineNum.AutoSize = true;
            this.label_LineNum.Location = new System.Drawing.Point(146, 188);
            this.label_LineNum.Name = "label_LineNum";
            this.label_LineNum.Size = new System.Drawing.Size(55, 15);
            this.label_LineNum.TabIndex = 95;
            this.label_LineNum.Text = "0/9999";
            // 
            // trackBar_ReplayStatus
            // 
            this.trackBar_ReplayStatus.Enabled = false;
            this.trackBar_ReplayStatus.Location = new System.Drawing.Point(2, 149);
            this.trackBar_ReplayStatus.Maximum = 100;
            this.trackBar_ReplayStatus.Name = "trackBar_ReplayStatus";
            this.trackBar_ReplayStatus.Size = new System.Drawing.Size(365, 56);
            this.trackBar_ReplayStatus.TabIndex = 94;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.textBox_ReplayTimeInterval);
            this.panel2.Controls.Add(this.radioButton_BySpeedRatio);
            this.panel2.Controls.Add(this.textBox_ReplaySpeedRatio);
            this.panel2.Controls.Add(this.button_ReplayStop);
            this.panel2.Controls.Add(this.radioButton_ByTimeInterval);
            this.panel2.Controls.Add(this.button_ReplayStart);
            this.panel2.Location = new System.Drawing.Point(2, 80);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(371, 64);
            this.panel2.TabIndex = 93;
            // 
            // textBox_ReplayTimeInterval
            // 
            this.textBox_ReplayTimeInterval.Location = new System.Drawing.Point(192, 36);
            this.textBox_ReplayTimeInterval.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_ReplayTimeInterval.Name = "textBox_ReplayTimeInterval";
            this.textBox_ReplayTimeInterval.Size = new System.Drawing.Size(53, 25);
            this.textBox_ReplayTimeInterval.TabIndex = 88;
            this.textBox_ReplayTimeInterval.Text = "0.3";
            this.textBox_ReplayTimeInterval.Validated += new System.EventHandler(this.textBox_ReplayTimeInterval_Validated);
            // 
            // radioButton_BySpeedRatio
            // 
            this.radioButton_BySpeedRatio.AutoSize = true;
            this.radioButton_BySpeedRatio.Location = new System.Drawing.Point(5, 7);
            this.radioButton_BySpeedRatio.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.radioButton_BySpeedRatio.Name = "radioButton_BySpeedRatio";
            this.radioButton_BySpeedRatio.Size = new System.Drawing.Size(171, 19);
            this.radioButton_BySpeedRatio.TabIndex = 89;
            this.radioButton_BySpeedRatio.Text = "按原速度的倍速重放:";
            this.radioButton_BySpeedRatio.UseVisualStyleBackColor = true;
            // 
            // textBox_ReplaySpeedRatio
            // 
            this.textBox_ReplaySpeedRatio.Location = new System.Drawing.Point(192, 4);
            this.textBox_ReplaySpeedRatio.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_ReplaySpeedRatio.Name = "textBox_ReplaySpeedRatio";
            this.textBox_ReplaySpeedRatio.Size = new System.Drawing.Size(53, 25);
            this.textBox_ReplaySpeedRatio.TabIndex = 88;
            this.textBox_ReplaySpeedRatio.Text = "2";
            // 
            // button_ReplayStop
            // 
            this.button_ReplayStop.Enabled = false;
            this.button_ReplayStop.Location = new System.Drawing.Point(295, 34);
            this.button_ReplayStop.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_ReplayStop.Name = "button_ReplayStop";
            this.button_ReplayStop.Size = new System.Drawing.Size(65, 28);
            this.button_ReplayStop.TabIndex = 80;
            this.button_ReplayStop.Text = "停止";
            this.button_ReplayStop.UseVisualStyleBackColor = true;
            this.button_ReplayStop.Click += new System.EventHandler(this.button_ReplayStop_Click);
            // 
            // radioButton_ByTimeInterval
            // 
            this.radioButton_ByTimeInterval.AutoSize = true;
            this.radioButton_ByTimeInterval.Checked = true;
            this.radioButton_ByTimeInterval.Location = new System.Drawing.Point(5, 39);
            this.radioButton_ByTimeInterval.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.radioButton_ByTimeInterval.Name = "radioButton_ByTimeInterval";
            this.radioButton_ByTimeInterval.Size = new System.Drawing.Size(165, 19);
            this.radioButton_ByTimeInterval.TabIndex = 89;
            this.radioButton_ByTimeInterval.TabStop = true;
            this.radioButton_ByTimeInterval.Text = "按时间间隔重放(s):";
            this.radioButton_ByTimeInterval.UseVisualStyleBackColor = true;
            // 
            // button_ReplayStart
            // 
            this.button_ReplayStart.Enabled = false;
            this.button_ReplayStart.Location = new System.Drawing.Point(295, 2);
            this.button_ReplayStart.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_ReplayStart.Name = "button_ReplayStart";
            this.button_ReplayStart.Size = new System.Drawing.Size(65, 28);
            this.button_ReplayStart.TabIndex = 80;
            this.button_ReplayStart.Text = "开始";
            this.button_ReplayStart.UseVisualStyleBackColor = true;
            this.button_ReplayStart.Click += new System.EventHandler(this.button_ReplayStart_Click);
            //
            // label_CurrentCmd
            // 
            this.label_CurrentCmd.AutoSize = true;
            this.label_CurrentCmd.Location = new System.Drawing.Point(6, 215);
            this.label_CurrentCmd.Name = "label_CurrentCmd";
            this.label_CurrentCmd.Size = new System.Drawing.Size(75, 15);
            this.label_CurrentCmd.TabIndex = 87;
            this.label_CurrentCmd.Text = "当前状态:";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(5, 23);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(75, 15);
            this.label50.TabIndex = 87;
            this.label50.Text = "日志文件:";
            // 
            // button_SelectLogFile
            // 
            this.button_SelectLogFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_SelectLogFile.Location = new System.Drawing.Point(250, 16);
            this.button_SelectLogFile.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_SelectLogFile.Name = "button_SelectLogFile";
            this.button_SelectLogFile.Size = new System.Drawing.Size(115, 28);
            this.button_SelectLogFile.TabIndex = 80;
            this.button_SelectLogFile.Text = "选择文件...";
            this.button_SelectLogFile.UseVisualStyleBackColor = true;
            this.button_SelectLogFile.Click += new System.EventHandler(this.button_SelectLogFile_Click);
            // 
            // textBox_LogFile
            // 
            this.textBox_LogFile.Location = new System.Drawing.Point(8, 49);
            this.textBox_LogFile.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_LogFile.Name = "textBox_LogFile";
            this.textBox_LogFile.Size = new System.Drawing.Size(357, 25);
            this.textBox_LogFile.TabIndex = 81;
            // 
            // timer_SmartMoving
            // 
            this.timer_SmartMoving.Interval = 500;
            this.timer_SmartMoving.SynchronizingObject = this;
            this.timer_SmartMoving.Elapsed += new System.Timers.ElapsedEventHandler(this.timer_SmartMoving_Elapsed);
            //
            // groupBox_SmartMove
            // 
            this.groupBox_SmartMove.Controls.Add(this.label4);
            this.groupBox_SmartMove.Controls.Add(this.label27);
            this.groupBox_SmartMove.Controls.Add(this.label1);
            this.groupBox_SmartMove.Controls.Add(this.textBox_SmartMoveAngle);
            this.groupBox_SmartMove.Controls.Add(this.textBox_SmartMoveDis);
            this.groupBox_SmartMove.Controls.Add(this.textBox_SmartMoveSpeed);
            this.groupBox_SmartMove.Location = new System.Drawing.Point(656, 770);
            this.groupBox_SmartMove.Name = "groupBox_SmartMove";
            this.groupBox_SmartMove.Size = new System.Drawing.Size(339, 74);
            this.groupBox_SmartMove.TabIndex = 78;
            this.groupBox_SmartMove.TabStop = false;
            this.groupBox_SmartMove.Text = "智能连动";
            this.groupBox_SmartMove.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(23, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 15);
            this.label4.TabIndex = 6;
            this.label4.Text = "距离(mm):";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(181, 48);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(76, 15);
            this.label27.TabIndex = 6;
            this.label27.Text = "角度(度):";
            // 
            // textBox_SmartMoveAngle
            // 
            this.textBox_SmartMoveAngle.Location = new System.Drawing.Point(264, 42);
            this.textBox_SmartMoveAngle.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_SmartMoveAngle.Name = "textBox_SmartMoveAngle";
            this.textBox_SmartMoveAngle.Size = new System.Drawing.Size(65, 25);
            this.textBox_SmartMoveAngle.TabIndex = 19;
            this.textBox_SmartMoveAngle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_SmartMoveAngle.Validated += new System.EventHandler(this.textBox_SmartMoveAngle_Validated);
            // 
            // textBox_SmartMoveDis
            // 
            this.textBox_SmartMoveDis.Location = new System.Drawing.Point(108, 42);
            this.textBox_SmartMoveDis.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_SmartMoveDis.Name = "textBox_SmartMoveDis";
            this.textBox_SmartMoveDis.Size = new System.Drawing.Size(65, 25);
            this.textBox_SmartMoveDis.TabIndex = 19;
            this.textBox_SmartMoveDis.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_SmartMoveDis.Validated += new System.EventHandler(this.textBox_SmartMoveDis_Validated);
            //
            // panel_Dev
            // 
            this.panel_Dev.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel_Dev.Controls.Add(this.label38);
            this.panel_Dev.Controls.Add(this.textBox_ReqCloseness);
            this.panel_Dev.Controls.Add(this.label37);
            this.panel_Dev.Controls.Add(this.textBox_Closeness);
            this.panel_Dev.Location = new System.Drawing.Point(6, 19);
            this.panel_Dev.Name = "panel_Dev";
            this.panel_Dev.Size = new System.Drawing.Size(121, 52);
            this.panel_Dev.TabIndex = 79;
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(65, 4);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(53, 18);
            this.label38.TabIndex = 109;
            this.label38.Text = "要求:";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_ReqCloseness
            // 
            this.textBox_ReqCloseness.Location = new System.Drawing.Point(65, 24);
            this.textBox_ReqCloseness.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_ReqCloseness.Name = "textBox_ReqCloseness";
            this.textBox_ReqCloseness.ReadOnly = true;
            this.textBox_ReqCloseness.Size = new System.Drawing.Size(53, 25);
            this.textBox_ReqCloseness.TabIndex = 108;
            //
            // groupBox_MoveMode
            // 
            this.groupBox_MoveMode.Controls.Add(this.radioButton_Animation);
            this.groupBox_MoveMode.Controls.Add(this.radioButton_DirectGo);
            this.groupBox_MoveMode.Location = new System.Drawing.Point(390, 480);
            this.groupBox_MoveMode.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox_MoveMode.Name = "groupBox_MoveMode";
            this.groupBox_MoveMode.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox_MoveMode.Size = new System.Drawing.Size(112, 77);
            this.groupBox_MoveMode.TabIndex = 71;
            this.groupBox_MoveMode.TabStop = false;
            this.groupBox_MoveMode.Text = "运动方式";
            //
            // radioButton_Animation
            // 
            this.radioButton_Animation.AutoSize = true;
            this.radioButton_Animation.Location = new System.Drawing.Point(12, 48);
            this.radioButton_Animation.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.radioButton_Animation.Name = "radioButton_Animation";
            this.radioButton_Animation.Size = new System.Drawing.Size(88, 19);
            this.radioButton_Animation.TabIndex = 4;
            this.radioButton_Animation.Text = "模拟过程";
            this.radioButton_Animation.UseVisualStyleBackColor = true;
            this.radioButton_Animation.CheckedChanged += new System.EventHandler(this.radioButton_Animation_CheckedChanged);
            // 
            // radioButton_DirectGo
            // 
            this.radioButton_DirectGo.AutoSize = true;
            this.radioButton_DirectGo.Checked = true;
            this.radioButton_DirectGo.Location = new System.Drawing.Point(11, 23);
            this.radioButton_DirectGo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.radioButton_DirectGo.Name = "radioButton_DirectGo";
            this.radioButton_DirectGo.Size = new System.Drawing.Size(88, 19);
            this.radioButton_DirectGo.TabIndex = 3;
            this.radioButton_DirectGo.TabStop = true;
            this.radioButton_DirectGo.Text = "直接到位";
            this.radioButton_DirectGo.UseVisualStyleBackColor = true;
            this.radioButton_DirectGo.CheckedChanged += new System.EventHandler(this.radioButton_DirectGo_CheckedChanged);
            //
            // groupBox_PosAdjust
            // 
            this.groupBox_PosAdjust.Controls.Add(this.panel_Dev);
            this.groupBox_PosAdjust.Controls.Add(this.label_CloseValue);
            this.groupBox_PosAdjust.Controls.Add(this.label_Duration);
            this.groupBox_PosAdjust.Controls.Add(this.label_DurationUnit);
            this.groupBox_PosAdjust.Location = new System.Drawing.Point(509, 480);
            this.groupBox_PosAdjust.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox_PosAdjust.Name = "groupBox_PosAdjust";
            this.groupBox_PosAdjust.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox_PosAdjust.Size = new System.Drawing.Size(135, 97);
            this.groupBox_PosAdjust.TabIndex = 71;
            this.groupBox_PosAdjust.TabStop = false;
            this.groupBox_PosAdjust.Text = "调整作业";
            this.groupBox_PosAdjust.Visible = false;
            // 
            // label_CloseValue
            // 
            this.label_CloseValue.Location = new System.Drawing.Point(6, 74);
            this.label_CloseValue.Name = "label_CloseValue";
            this.label_CloseValue.Size = new System.Drawing.Size(84, 18);
            this.label_CloseValue.Text = "";
            // 
            // label_Duration
            // 
            this.label_Duration.Location = new System.Drawing.Point(90, 74);
            this.label_Duration.Name = "label_Duration";
            this.label_Duration.Size = new System.Drawing.Size(22, 18);
            this.label_Duration.Text = "";
            this.label_Duration.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label_DurationUnit
            // 
            this.label_DurationUnit.Location = new System.Drawing.Point(112, 74);
            this.label_DurationUnit.Name = "label_DurationUnit";
            this.label_DurationUnit.Size = new System.Drawing.Size(20, 18);
            this.label_DurationUnit.Text = "秒";
            // 
            // timer_Animation
            // 
            this.timer_Animation.Interval = 500;
            this.timer_Animation.SynchronizingObject = this;
            this.timer_Animation.Elapsed += new System.Timers.ElapsedEventHandler(this.timer_Animation_Elapsed);
            // 
            // FenreNo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1898, 1055);
            this.Controls.Add(this.groupBox_SmartMove);
            this.Controls.Add(this.textBox_TimeDelay);
            this.Controls.Add(this.label_TimeDelay);
            this.Controls.Add(this.groupBox_PosAdjust);
            this.Controls.Add(this.groupBox_MoveMode);
            this.Controls.Add(this.button_Exit);
            this.Controls.Add(this.groupBox_PathTool);
            this.Controls.Add(this.groupBox_ArmLock);
            this.Controls.Add(this.groupBox_Param);
            this.Controls.Add(this.groupBox_Path);
            this.Controls.Add(this.groupBox_Collision);
            this.Controls.Add(this.groupBox_Monitoring);
            this.Controls.Add(this.groupBox_ButtonMove);
            this.Controls.Add(this.groupBox_Operation);
            this.Controls.Add(this.groupBox_Target);
            this.Controls.Add(this.groupBox_Delta);
            this.Controls.Add(this.groupBox_EndCtrl);
            this.Controls.Add(this.groupBox_TargetPos);
            this.Controls.Add(this.groupBox_RealPos);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.panel_Misc);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "FenreNo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "中国空间站机械臂遥操作实验系统V2.0";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FenreNo_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FenreNo_FormClosed);
            this.Shown += new System.EventHandler(this.FenreNo_Shown);
            this.Resize += new System.EventHandler(this.FenreNo_Resize);
            this.groupBox_RealPos.ResumeLayout(false);
            this.groupBox_RealPos.PerformLayout();
            this.groupBox_TargetPos.ResumeLayout(false);
            this.groupBox_TargetPos.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox_JoyStick.ResumeLayout(false);
            this.groupBox_JoyStick.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_CtrlRatioRotation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_CtrlRatioTranslation)).EndInit();
            this.groupBox_Delta.ResumeLayout(false);
            this.groupBox_Delta.PerformLayout();
            this.groupBox_Target.ResumeLayout(false);
            this.groupBox_Target.PerformLayout();
            this.groupBox_ArmCtrl.ResumeLayout(false);
            this.groupBox_ArmCtrl.PerformLayout();
            this.groupBox_ButtonMove.ResumeLayout(false);
            this.groupBox_Collision.ResumeLayout(false);
            this.groupBox_Collision.PerformLayout();
            this.groupBox_Path.ResumeLayout(false);
            this.groupBox_Path.PerformLayout();
            this.tableLayoutPanel_Path.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox_RawPathPoints.ResumeLayout(false);
            this.groupBox_RawPathPoints.PerformLayout();
            this.groupBox_CandidatePoints.ResumeLayout(false);
            this.groupBox_CandidatePoints.PerformLayout();
            this.groupBox_Cmd.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.timer_PerformMovement)).EndInit();
            this.groupBox_Monitoring.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox_Var.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.timer_Feedback)).EndInit();
            this.groupBox_Param.ResumeLayout(false);
            this.groupBox_Param.PerformLayout();
            this.groupBox_EndCtrl.ResumeLayout(false);
            this.groupBox_EndCtrl.PerformLayout();
            this.panel_VoiceCtrl.ResumeLayout(false);
            this.panel_VoiceCtrl.PerformLayout();
            this.panel_VoiceCmd.ResumeLayout(false);
            this.panel_IconCtrl.ResumeLayout(false);
            this.panel_IconCtrl.PerformLayout();
            this.groupBox_Operation.ResumeLayout(false);
            this.groupBox_Operation.PerformLayout();
            this.groupBox_ArmLock.ResumeLayout(false);
            this.groupBox_ArmLock.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timer_EndMove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timer_StepMove)).EndInit();
            this.groupBox_PathTool.ResumeLayout(false);
            this.groupBox_PathTool.PerformLayout();
            this.panel_Misc.ResumeLayout(false);
            this.tableLayoutPanel_Misc.ResumeLayout(false);
            this.groupBox_Tool.ResumeLayout(false);
            this.groupBox_Replay.ResumeLayout(false);
            this.groupBox_Replay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_ReplayStatus)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timer_SmartMoving)).EndInit();
            this.groupBox_SmartMove.ResumeLayout(false);
            this.groupBox_SmartMove.PerformLayout();
            this.panel_Dev.ResumeLayout(false);
            this.panel_Dev.PerformLayout();
            this.groupBox_MoveMode.ResumeLayout(false);
            this.groupBox_MoveMode.PerformLayout();
            this.groupBox_PosAdjust.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.timer_Animation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
