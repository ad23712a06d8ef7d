/*
 * Lays out the path-point, monitoring and parameter controls, and wires up their event handlers
 * and timers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AxWMPLib;
namespace FenreNo
{
    public partial class FenreNo : Form
    {
            /// <summary>
            /// The controls must already be created, because every statement here dereferences
            /// them.
            /// </summary>
            private void InitializeComponentPart3()
			{
                        //
            // checkBox_Reverse
            //
            this.checkBox_Reverse.AutoSize = true;
            this.checkBox_Reverse.Location = new System.Drawing.Point(146, 94);
            this.checkBox_Reverse.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox_Reverse.Name = "checkBox_Reverse";
            this.checkBox_Reverse.Size = new System.Drawing.Size(89, 19);
            this.checkBox_Reverse.TabIndex = 61;
            this.checkBox_Reverse.Text = "反向运动";
            this.checkBox_Reverse.UseVisualStyleBackColor = true;
            this.checkBox_Reverse.CheckedChanged += new System.EventHandler(this.checkBox_Reverse_CheckedChanged);
            //
            // checkBox_Interp
            //
            this.checkBox_Interp.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBox_Interp.AutoSize = true;
            this.checkBox_Interp.Location = new System.Drawing.Point(3, 94);
            this.checkBox_Interp.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox_Interp.Name = "checkBox_Interp";
            this.checkBox_Interp.Size = new System.Drawing.Size(89, 19);
            this.checkBox_Interp.TabIndex = 61;
            this.checkBox_Interp.Text = "插补过渡";
            this.checkBox_Interp.UseVisualStyleBackColor = true;
            this.checkBox_Interp.CheckedChanged += new System.EventHandler(this.checkBox_Interp_CheckedChanged);
            //
            // checkBox_AutoPath
            //
            this.checkBox_AutoPath.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBox_AutoPath.AutoSize = true;
            this.checkBox_AutoPath.Location = new System.Drawing.Point(3, 66);
            this.checkBox_AutoPath.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox_AutoPath.Name = "checkBox_AutoPath";
            this.checkBox_AutoPath.Size = new System.Drawing.Size(134, 19);
            this.checkBox_AutoPath.TabIndex = 60;
            this.checkBox_AutoPath.Text = "自动计算中间点";
            this.checkBox_AutoPath.UseVisualStyleBackColor = true;
            this.checkBox_AutoPath.CheckedChanged += new System.EventHandler(this.checkBox_AutoPath_CheckedChanged);
            //
            // button_CalAcceleration
            //
            this.button_CalAcceleration.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_CalAcceleration.Location = new System.Drawing.Point(160, 1);
            this.button_CalAcceleration.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_CalAcceleration.Name = "button_CalAcceleration";
            this.button_CalAcceleration.Size = new System.Drawing.Size(146, 28);
            this.button_CalAcceleration.TabIndex = 8;
            this.button_CalAcceleration.Text = "计算加速度变化";
            this.button_CalAcceleration.UseVisualStyleBackColor = true;
            this.button_CalAcceleration.Visible = false;
            this.button_CalAcceleration.Click += new System.EventHandler(this.button_CalAcceleration_Click);
            //
            // groupBox_RawPathPoints
            //
            this.groupBox_RawPathPoints.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_RawPathPoints.Controls.Add(this.button_MoveDownPathPoint);
            this.groupBox_RawPathPoints.Controls.Add(this.button_MoveUpPathPoint);
            this.groupBox_RawPathPoints.Controls.Add(this.label_XPathPoint);
            this.groupBox_RawPathPoints.Controls.Add(this.label_ThetaPathPoint);
            this.groupBox_RawPathPoints.Controls.Add(this.textBox_MaxDis);
            this.groupBox_RawPathPoints.Controls.Add(this.label_MaxDis);
            this.groupBox_RawPathPoints.Controls.Add(this.button_DeleteSelectedPathPoint);
            this.groupBox_RawPathPoints.Controls.Add(this.label40);
            this.groupBox_RawPathPoints.Controls.Add(this.label39);
            this.groupBox_RawPathPoints.Controls.Add(this.button_SelectPathPointsFile);
            this.groupBox_RawPathPoints.Controls.Add(this.listBox_RawPathPoints);
            this.groupBox_RawPathPoints.Controls.Add(this.button_AutoSelectMidPoints);
            this.groupBox_RawPathPoints.Controls.Add(this.button_SaveRawPathPoints);
            this.groupBox_RawPathPoints.Controls.Add(this.textBox_RawPathPointsFile);
            this.groupBox_RawPathPoints.Controls.Add(this.button_SetCurrentPathPoint);
            this.groupBox_RawPathPoints.Controls.Add(this.button_UpdateSelectedPathPoint);
            this.groupBox_RawPathPoints.Location = new System.Drawing.Point(3, 325);
            this.groupBox_RawPathPoints.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox_RawPathPoints.Name = "groupBox_RawPathPoints";
            this.groupBox_RawPathPoints.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox_RawPathPoints.Size = new System.Drawing.Size(469, 249);
            this.groupBox_RawPathPoints.TabIndex = 90;
            this.groupBox_RawPathPoints.TabStop = false;
            this.groupBox_RawPathPoints.Text = "路径定义点";
            //
            // button_MoveDownPathPoint
            //
            this.button_MoveDownPathPoint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_MoveDownPathPoint.Location = new System.Drawing.Point(257, 75);
            this.button_MoveDownPathPoint.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_MoveDownPathPoint.Name = "button_MoveDownPathPoint";
            this.button_MoveDownPathPoint.Size = new System.Drawing.Size(56, 28);
            this.button_MoveDownPathPoint.TabIndex = 112;
            this.button_MoveDownPathPoint.Text = "下移";
            this.button_MoveDownPathPoint.UseVisualStyleBackColor = true;
            this.button_MoveDownPathPoint.Click += new System.EventHandler(this.button_MoveDownPathPoint_Click);
            //
            // button_MoveUpPathPoint
            //
            this.button_MoveUpPathPoint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_MoveUpPathPoint.Location = new System.Drawing.Point(195, 75);
            this.button_MoveUpPathPoint.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_MoveUpPathPoint.Name = "button_MoveUpPathPoint";
            this.button_MoveUpPathPoint.Size = new System.Drawing.Size(56, 28);
            this.button_MoveUpPathPoint.TabIndex = 112;
            this.button_MoveUpPathPoint.Text = "上移";
            this.button_MoveUpPathPoint.UseVisualStyleBackColor = true;
            this.button_MoveUpPathPoint.Click += new System.EventHandler(this.button_MoveUpPathPoint_Click);
            //
            // label_XPathPoint
            //
            this.label_XPathPoint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label_XPathPoint.AutoSize = true;
            this.label_XPathPoint.Location = new System.Drawing.Point(408, 204);
            this.label_XPathPoint.Name = "label_XPathPoint";
            this.label_XPathPoint.Size = new System.Drawing.Size(0, 15);
            this.label_XPathPoint.TabIndex = 111;
            //
            // label_ThetaPathPoint
            //
            this.label_ThetaPathPoint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label_ThetaPathPoint.AutoSize = true;
            this.label_ThetaPathPoint.Location = new System.Drawing.Point(408, 226);
            this.label_ThetaPathPoint.Name = "label_ThetaPathPoint";
            this.label_ThetaPathPoint.Size = new System.Drawing.Size(0, 15);
            this.label_ThetaPathPoint.TabIndex = 111;
            //
            // textBox_MaxDis
            //
            this.textBox_MaxDis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBox_MaxDis.Location = new System.Drawing.Point(139, 218);
            this.textBox_MaxDis.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_MaxDis.Name = "textBox_MaxDis";
            this.textBox_MaxDis.Size = new System.Drawing.Size(68, 25);
            this.textBox_MaxDis.TabIndex = 90;
            //
            // label_MaxDis
            //
            this.label_MaxDis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_MaxDis.AutoSize = true;
            this.label_MaxDis.Location = new System.Drawing.Point(9, 224);
            this.label_MaxDis.Name = "label_MaxDis";
            this.label_MaxDis.Size = new System.Drawing.Size(120, 15);
            this.label_MaxDis.TabIndex = 89;
            this.label_MaxDis.Text = "相邻点最大距离:";
            //
            // button_DeleteSelectedPathPoint
            //
            this.button_DeleteSelectedPathPoint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_DeleteSelectedPathPoint.Location = new System.Drawing.Point(407, 170);
            this.button_DeleteSelectedPathPoint.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_DeleteSelectedPathPoint.Name = "button_DeleteSelectedPathPoint";
            this.button_DeleteSelectedPathPoint.Size = new System.Drawing.Size(56, 28);
            this.button_DeleteSelectedPathPoint.TabIndex = 84;
            this.button_DeleteSelectedPathPoint.Text = "删除";
            this.button_DeleteSelectedPathPoint.UseVisualStyleBackColor = true;
            this.button_DeleteSelectedPathPoint.Click += new System.EventHandler(this.button_DeleteSelectedPathPoint_Click);
            //
            // label40
            //
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(5, 24);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(90, 15);
            this.label40.TabIndex = 87;
            this.label40.Text = "从文件调入:";
            //
            // label39
            //
            this.label39.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(5, 83);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(120, 15);
            this.label39.TabIndex = 88;
            this.label39.Text = "路径定义点列表:";
            //
            // button_SelectPathPointsFile
            //
            this.button_SelectPathPointsFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_SelectPathPointsFile.Location = new System.Drawing.Point(349, 15);
            this.button_SelectPathPointsFile.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_SelectPathPointsFile.Name = "button_SelectPathPointsFile";
            this.button_SelectPathPointsFile.Size = new System.Drawing.Size(115, 28);
            this.button_SelectPathPointsFile.TabIndex = 80;
            this.button_SelectPathPointsFile.Text = "选择文件...";
            this.button_SelectPathPointsFile.UseVisualStyleBackColor = true;
            this.button_SelectPathPointsFile.Click += new System.EventHandler(this.button_SelectPathPointsFile_Click);
            //
            // listBox_RawPathPoints
            //
            this.listBox_RawPathPoints.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBox_RawPathPoints.FormattingEnabled = true;
            this.listBox_RawPathPoints.ItemHeight = 15;
            this.listBox_RawPathPoints.Location = new System.Drawing.Point(9, 107);
            this.listBox_RawPathPoints.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.listBox_RawPathPoints.Name = "listBox_RawPathPoints";
            this.listBox_RawPathPoints.Size = new System.Drawing.Size(390, 109);
            this.listBox_RawPathPoints.TabIndex = 86;
            this.listBox_RawPathPoints.SelectedIndexChanged += new System.EventHandler(this.listBox_RawPathPoints_SelectedIndexChanged);
            //
            // button_AutoSelectMidPoints
            //
            this.button_AutoSelectMidPoints.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_AutoSelectMidPoints.Location = new System.Drawing.Point(215, 218);
            this.button_AutoSelectMidPoints.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_AutoSelectMidPoints.Name = "button_AutoSelectMidPoints";
            this.button_AutoSelectMidPoints.Size = new System.Drawing.Size(139, 28);
            this.button_AutoSelectMidPoints.TabIndex = 85;
            this.button_AutoSelectMidPoints.Text = "自动选择中间点";
            this.button_AutoSelectMidPoints.UseVisualStyleBackColor = true;
            this.button_AutoSelectMidPoints.Click += new System.EventHandler(this.button_AutoSelectMidPoints_Click);
            //
            // button_SaveRawPathPoints
            //
            this.button_SaveRawPathPoints.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_SaveRawPathPoints.Enabled = false;
            this.button_SaveRawPathPoints.Location = new System.Drawing.Point(349, 74);
            this.button_SaveRawPathPoints.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_SaveRawPathPoints.Name = "button_SaveRawPathPoints";
            this.button_SaveRawPathPoints.Size = new System.Drawing.Size(115, 28);
            this.button_SaveRawPathPoints.TabIndex = 85;
            this.button_SaveRawPathPoints.Text = "保存到文件";
            this.button_SaveRawPathPoints.UseVisualStyleBackColor = true;
            this.button_SaveRawPathPoints.Click += new System.EventHandler(this.button_SaveRawPathPoints_Click);
            //
            // textBox_RawPathPointsFile
            //
            this.textBox_RawPathPointsFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_RawPathPointsFile.Location = new System.Drawing.Point(8, 45);
            this.textBox_RawPathPointsFile.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_RawPathPointsFile.Name = "textBox_RawPathPointsFile";
            this.textBox_RawPathPointsFile.Size = new System.Drawing.Size(454, 25);
            this.textBox_RawPathPointsFile.TabIndex = 81;
            //
            // button_SetCurrentPathPoint
            //
            this.button_SetCurrentPathPoint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_SetCurrentPathPoint.Location = new System.Drawing.Point(407, 107);
            this.button_SetCurrentPathPoint.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_SetCurrentPathPoint.Name = "button_SetCurrentPathPoint";
            this.button_SetCurrentPathPoint.Size = new System.Drawing.Size(56, 28);
            this.button_SetCurrentPathPoint.TabIndex = 83;
            this.button_SetCurrentPathPoint.Text = "添加";
            this.button_SetCurrentPathPoint.UseVisualStyleBackColor = true;
            this.button_SetCurrentPathPoint.Click += new System.EventHandler(this.button_SetCurrentPathPoint_Click);
            //
            // button_UpdateSelectedPathPoint
            //
            this.button_UpdateSelectedPathPoint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_UpdateSelectedPathPoint.Location = new System.Drawing.Point(407, 137);
            this.button_UpdateSelectedPathPoint.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_UpdateSelectedPathPoint.Name = "button_UpdateSelectedPathPoint";
            this.button_UpdateSelectedPathPoint.Size = new System.Drawing.Size(56, 28);
            this.button_UpdateSelectedPathPoint.TabIndex = 82;
            this.button_UpdateSelectedPathPoint.Text = "更新";
            this.button_UpdateSelectedPathPoint.UseVisualStyleBackColor = true;
            this.button_UpdateSelectedPathPoint.Click += new System.EventHandler(this.button_UpdateSelectedPathPoint_Click);
            //
            // groupBox_CandidatePoints
            //
            this.groupBox_CandidatePoints.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_CandidatePoints.Controls.Add(this.button_SortCandidatePoints);
            this.groupBox_CandidatePoints.Controls.Add(this.button_DecreaseTheta);
            this.groupBox_CandidatePoints.Controls.Add(this.button_DecreaseX);
            this.groupBox_CandidatePoints.Controls.Add(this.button_IncreaseTheta);
            this.groupBox_CandidatePoints.Controls.Add(this.button_IncreaseX);
            this.groupBox_CandidatePoints.Controls.Add(this.label_CurrentTheta);
            this.groupBox_CandidatePoints.Controls.Add(this.textBox_Theta2);
            this.groupBox_CandidatePoints.Controls.Add(this.label49);
            this.groupBox_CandidatePoints.Controls.Add(this.label48);
            this.groupBox_CandidatePoints.Controls.Add(this.label_CandidatePointFile);
            this.groupBox_CandidatePoints.Controls.Add(this.textBox_X1);
            this.groupBox_CandidatePoints.Controls.Add(this.button_SaveCandidatePoints);
            this.groupBox_CandidatePoints.Controls.Add(this.checkBox_FilterTheta);
            this.groupBox_CandidatePoints.Controls.Add(this.label_CurrentX);
            this.groupBox_CandidatePoints.Controls.Add(this.textBox_CandidatePointsFile);
            this.groupBox_CandidatePoints.Controls.Add(this.textBox_Theta1);
            this.groupBox_CandidatePoints.Controls.Add(this.button_SelectCandidatePointsFile);
            this.groupBox_CandidatePoints.Controls.Add(this.checkBox_FilterX);
            this.groupBox_CandidatePoints.Controls.Add(this.textBox_X2);
            this.groupBox_CandidatePoints.Controls.Add(this.button_SetCurrentCandidatePoint);
            this.groupBox_CandidatePoints.Controls.Add(this.label45);
            this.groupBox_CandidatePoints.Controls.Add(this.button_UpdateSelectedCandidatePoint);
            this.groupBox_CandidatePoints.Controls.Add(this.label46);
            this.groupBox_CandidatePoints.Controls.Add(this.listBox_CandidatePoints);
            this.groupBox_CandidatePoints.Controls.Add(this.label_CandidatePoints);
            this.groupBox_CandidatePoints.Controls.Add(this.button_DeleteSelectedCandidatePoint);
            this.groupBox_CandidatePoints.Location = new System.Drawing.Point(3, 27);
            this.groupBox_CandidatePoints.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox_CandidatePoints.Name = "groupBox_CandidatePoints";
            this.groupBox_CandidatePoints.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox_CandidatePoints.Size = new System.Drawing.Size(469, 294);
            this.groupBox_CandidatePoints.TabIndex = 89;
            this.groupBox_CandidatePoints.TabStop = false;
            this.groupBox_CandidatePoints.Text = "可选路径点";
            //
            // button_SortCandidatePoints
            //
            this.button_SortCandidatePoints.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_SortCandidatePoints.Location = new System.Drawing.Point(274, 74);
            this.button_SortCandidatePoints.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_SortCandidatePoints.Name = "button_SortCandidatePoints";
            this.button_SortCandidatePoints.Size = new System.Drawing.Size(62, 28);
            this.button_SortCandidatePoints.TabIndex = 8;
            this.button_SortCandidatePoints.Text = "排序";
            this.button_SortCandidatePoints.UseVisualStyleBackColor = true;
            this.button_SortCandidatePoints.Click += new System.EventHandler(this.button_SortCandidatePoints_Click);
            //
            // button_DecreaseTheta
            //
            this.button_DecreaseTheta.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_DecreaseTheta.Location = new System.Drawing.Point(341, 261);
            this.button_DecreaseTheta.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_DecreaseTheta.Name = "button_DecreaseTheta";
            this.button_DecreaseTheta.Size = new System.Drawing.Size(30, 28);
            this.button_DecreaseTheta.TabIndex = 108;
            this.button_DecreaseTheta.Text = "-";
            this.button_DecreaseTheta.UseVisualStyleBackColor = true;
            this.button_DecreaseTheta.Click += new System.EventHandler(this.button_DecreaseTheta_Click);
            //
            // button_DecreaseX
            //
            this.button_DecreaseX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_DecreaseX.Location = new System.Drawing.Point(341, 234);
            this.button_DecreaseX.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_DecreaseX.Name = "button_DecreaseX";
            this.button_DecreaseX.Size = new System.Drawing.Size(30, 28);
            this.button_DecreaseX.TabIndex = 109;
            this.button_DecreaseX.Text = "-";
            this.button_DecreaseX.UseVisualStyleBackColor = true;
            this.button_DecreaseX.Click += new System.EventHandler(this.button_DecreaseX_Click);
            //
            // button_IncreaseTheta
            //
            this.button_IncreaseTheta.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_IncreaseTheta.Location = new System.Drawing.Point(310, 261);
            this.button_IncreaseTheta.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_IncreaseTheta.Name = "button_IncreaseTheta";
            this.button_IncreaseTheta.Size = new System.Drawing.Size(30, 28);
            this.button_IncreaseTheta.TabIndex = 107;
            this.button_IncreaseTheta.Text = "+";
            this.button_IncreaseTheta.UseVisualStyleBackColor = true;
            this.button_IncreaseTheta.Click += new System.EventHandler(this.button_IncreaseTheta_Click);
            //
            // button_IncreaseX
            //
            this.button_IncreaseX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_IncreaseX.Location = new System.Drawing.Point(310, 234);
            this.button_IncreaseX.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_IncreaseX.Name = "button_IncreaseX";
            this.button_IncreaseX.Size = new System.Drawing.Size(30, 28);
            this.button_IncreaseX.TabIndex = 107;
            this.button_IncreaseX.Text = "+";
            this.button_IncreaseX.UseVisualStyleBackColor = true;
            this.button_IncreaseX.Click += new System.EventHandler(this.button_IncreaseX_Click);
            //
            // label_CurrentTheta
            //
            this.label_CurrentTheta.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_CurrentTheta.AutoSize = true;
            this.label_CurrentTheta.Location = new System.Drawing.Point(408, 270);
            this.label_CurrentTheta.Name = "label_CurrentTheta";
            this.label_CurrentTheta.Size = new System.Drawing.Size(0, 15);
            this.label_CurrentTheta.TabIndex = 106;
            //
            // textBox_Theta2
            //
            this.textBox_Theta2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBox_Theta2.Location = new System.Drawing.Point(248, 262);
            this.textBox_Theta2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_Theta2.Name = "textBox_Theta2";
            this.textBox_Theta2.Size = new System.Drawing.Size(56, 25);
            this.textBox_Theta2.TabIndex = 77;
            this.textBox_Theta2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_Theta2.Validated += new System.EventHandler(this.textBox_Theta2_Validated);
            //
            // label49
            //
            this.label49.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(372, 267);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(23, 15);
            this.label49.TabIndex = 12;
            this.label49.Text = "10";
            //
            // label48
            //
            this.label48.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(372, 240);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(31, 15);
            this.label48.TabIndex = 12;
            this.label48.Text = "500";
            //
            // label_CandidatePointFile
            //
            this.label_CandidatePointFile.AutoSize = true;
            this.label_CandidatePointFile.Location = new System.Drawing.Point(5, 24);
            this.label_CandidatePointFile.Name = "label_CandidatePointFile";
            this.label_CandidatePointFile.Size = new System.Drawing.Size(90, 15);
            this.label_CandidatePointFile.TabIndex = 12;
            this.label_CandidatePointFile.Text = "从文件调入:";
            //
            // textBox_X1
            //
            this.textBox_X1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBox_X1.Location = new System.Drawing.Point(157, 234);
            this.textBox_X1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_X1.Name = "textBox_X1";
            this.textBox_X1.Size = new System.Drawing.Size(56, 25);
            this.textBox_X1.TabIndex = 77;
            this.textBox_X1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_X1.Validated += new System.EventHandler(this.textBox_X1_Validated);
            //
            // button_SaveCandidatePoints
            //
            this.button_SaveCandidatePoints.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_SaveCandidatePoints.Enabled = false;
            this.button_SaveCandidatePoints.Location = new System.Drawing.Point(349, 74);
            this.button_SaveCandidatePoints.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_SaveCandidatePoints.Name = "button_SaveCandidatePoints";
            this.button_SaveCandidatePoints.Size = new System.Drawing.Size(115, 28);
            this.button_SaveCandidatePoints.TabIndex = 4;
            this.button_SaveCandidatePoints.Text = "保存到文件";
            this.button_SaveCandidatePoints.UseVisualStyleBackColor = true;
            this.button_SaveCandidatePoints.Click += new System.EventHandler(this.button_SaveCandidatePoints_Click);
            //
            // checkBox_FilterTheta
            //
            this.checkBox_FilterTheta.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBox_FilterTheta.AutoSize = true;
            this.checkBox_FilterTheta.Location = new System.Drawing.Point(8, 267);
            this.checkBox_FilterTheta.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox_FilterTheta.Name = "checkBox_FilterTheta";
            this.checkBox_FilterTheta.Size = new System.Drawing.Size(142, 19);
            this.checkBox_FilterTheta.TabIndex = 9;
            this.checkBox_FilterTheta.Text = "按周向位置过滤:";
            this.checkBox_FilterTheta.UseVisualStyleBackColor = true;
            this.checkBox_FilterTheta.CheckedChanged += new System.EventHandler(this.checkBox_FilterTheta_CheckedChanged);
            //
            // label_CurrentX
            //
            this.label_CurrentX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_CurrentX.AutoSize = true;
            this.label_CurrentX.Location = new System.Drawing.Point(408, 241);
            this.label_CurrentX.Name = "label_CurrentX";
            this.label_CurrentX.Size = new System.Drawing.Size(0, 15);
            this.label_CurrentX.TabIndex = 6;
            //
            // textBox_CandidatePointsFile
            //
            this.textBox_CandidatePointsFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_CandidatePointsFile.Location = new System.Drawing.Point(8, 45);
            this.textBox_CandidatePointsFile.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_CandidatePointsFile.Name = "textBox_CandidatePointsFile";
            this.textBox_CandidatePointsFile.Size = new System.Drawing.Size(454, 25);
            this.textBox_CandidatePointsFile.TabIndex = 1;
            //
            // textBox_Theta1
            //
            this.textBox_Theta1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBox_Theta1.Location = new System.Drawing.Point(157, 262);
            this.textBox_Theta1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_Theta1.Name = "textBox_Theta1";
            this.textBox_Theta1.Size = new System.Drawing.Size(56, 25);
            this.textBox_Theta1.TabIndex = 77;
            this.textBox_Theta1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_Theta1.Validated += new System.EventHandler(this.textBox_Theta1_Validated);
            //
            // button_SelectCandidatePointsFile
            //
            this.button_SelectCandidatePointsFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_SelectCandidatePointsFile.Location = new System.Drawing.Point(349, 15);
            this.button_SelectCandidatePointsFile.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_SelectCandidatePointsFile.Name = "button_SelectCandidatePointsFile";
            this.button_SelectCandidatePointsFile.Size = new System.Drawing.Size(115, 28);
            this.button_SelectCandidatePointsFile.TabIndex = 0;
            this.button_SelectCandidatePointsFile.Text = "选择文件...";
            this.button_SelectCandidatePointsFile.UseVisualStyleBackColor = true;
            this.button_SelectCandidatePointsFile.Click += new System.EventHandler(this.button_SelectCandidatePointsFile_Click);
            //
            // checkBox_FilterX
            //
            this.checkBox_FilterX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBox_FilterX.AutoSize = true;
            this.checkBox_FilterX.Location = new System.Drawing.Point(8, 239);
            this.checkBox_FilterX.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox_FilterX.Name = "checkBox_FilterX";
            this.checkBox_FilterX.Size = new System.Drawing.Size(142, 19);
            this.checkBox_FilterX.TabIndex = 9;
            this.checkBox_FilterX.Text = "按轴向位置过滤:";
            this.checkBox_FilterX.UseVisualStyleBackColor = true;
            this.checkBox_FilterX.CheckedChanged += new System.EventHandler(this.checkBox_FilterX_CheckedChanged);
            //
            // textBox_X2
            //
            this.textBox_X2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBox_X2.Location = new System.Drawing.Point(248, 234);
            this.textBox_X2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_X2.Name = "textBox_X2";
            this.textBox_X2.Size = new System.Drawing.Size(56, 25);
            this.textBox_X2.TabIndex = 77;
            this.textBox_X2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_X2.Validated += new System.EventHandler(this.textBox_X2_Validated);
            //
            // button_SetCurrentCandidatePoint
            //
            this.button_SetCurrentCandidatePoint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_SetCurrentCandidatePoint.Location = new System.Drawing.Point(407, 107);
            this.button_SetCurrentCandidatePoint.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_SetCurrentCandidatePoint.Name = "button_SetCurrentCandidatePoint";
            this.button_SetCurrentCandidatePoint.Size = new System.Drawing.Size(56, 28);
            this.button_SetCurrentCandidatePoint.TabIndex = 2;
            this.button_SetCurrentCandidatePoint.Text = "添加";
            this.button_SetCurrentCandidatePoint.UseVisualStyleBackColor = true;
            this.button_SetCurrentCandidatePoint.Click += new System.EventHandler(this.button_SetCurrentCandidatePoint_Click);
            //
            // label45
            //
            this.label45.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label45.Location = new System.Drawing.Point(220, 239);
            this.label45.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(23, 18);
            this.label45.TabIndex = 105;
            this.label45.Text = "~";
            this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // button_UpdateSelectedCandidatePoint
            //
            this.button_UpdateSelectedCandidatePoint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_UpdateSelectedCandidatePoint.Location = new System.Drawing.Point(407, 137);
            this.button_UpdateSelectedCandidatePoint.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_UpdateSelectedCandidatePoint.Name = "button_UpdateSelectedCandidatePoint";
            this.button_UpdateSelectedCandidatePoint.Size = new System.Drawing.Size(56, 28);
            this.button_UpdateSelectedCandidatePoint.TabIndex = 2;
            this.button_UpdateSelectedCandidatePoint.Text = "更新";
            this.button_UpdateSelectedCandidatePoint.UseVisualStyleBackColor = true;
            this.button_UpdateSelectedCandidatePoint.Click += new System.EventHandler(this.button_UpdateSelectedCandidatePoint_Click);
            //
            // label46
            //
            this.label46.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label46.Location = new System.Drawing.Point(220, 267);
            this.label46.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(23, 18);
            this.label46.TabIndex = 105;
            this.label46.Text = "~";
            this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // listBox_CandidatePoints
            //
            this.listBox_CandidatePoints.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBox_CandidatePoints.FormattingEnabled = true;
            this.listBox_CandidatePoints.ItemHeight = 15;
            this.listBox_CandidatePoints.Location = new System.Drawing.Point(9, 107);
            this.listBox_CandidatePoints.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.listBox_CandidatePoints.Name = "listBox_CandidatePoints";
            this.listBox_CandidatePoints.Size = new System.Drawing.Size(390, 124);
            this.listBox_CandidatePoints.TabIndex = 5;
            this.listBox_CandidatePoints.SelectedIndexChanged += new System.EventHandler(this.listBox_CandidatePoints_SelectedIndexChanged);
            //
            // label_CandidatePoints
            //
            this.label_CandidatePoints.AutoSize = true;
            this.label_CandidatePoints.Location = new System.Drawing.Point(5, 83);
            this.label_CandidatePoints.Name = "label_CandidatePoints";
            this.label_CandidatePoints.Size = new System.Drawing.Size(120, 15);
            this.label_CandidatePoints.TabIndex = 16;
            this.label_CandidatePoints.Text = "可选路径点列表:";
            this.label_CandidatePoints.Click += new System.EventHandler(this.label_CandidatePoints_Click);
            //
            // button_DeleteSelectedCandidatePoint
            //
            this.button_DeleteSelectedCandidatePoint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_DeleteSelectedCandidatePoint.Location = new System.Drawing.Point(407, 179);
            this.button_DeleteSelectedCandidatePoint.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_DeleteSelectedCandidatePoint.Name = "button_DeleteSelectedCandidatePoint";
            this.button_DeleteSelectedCandidatePoint.Size = new System.Drawing.Size(56, 28);
            this.button_DeleteSelectedCandidatePoint.TabIndex = 3;
            this.button_DeleteSelectedCandidatePoint.Text = "删除";
            this.button_DeleteSelectedCandidatePoint.UseVisualStyleBackColor = true;
            this.button_DeleteSelectedCandidatePoint.Click += new System.EventHandler(this.button_DeleteSelectedCandidatePoint_Click);
            //
            // groupBox_Cmd
            //
            this.groupBox_Cmd.Controls.Add(this.listBox_Cmd);
            this.groupBox_Cmd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_Cmd.Location = new System.Drawing.Point(3, 299);
            this.groupBox_Cmd.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox_Cmd.Name = "groupBox_Cmd";
            this.groupBox_Cmd.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox_Cmd.Size = new System.Drawing.Size(373, 117);
            this.groupBox_Cmd.TabIndex = 69;
            this.groupBox_Cmd.TabStop = false;
            this.groupBox_Cmd.Text = "命令接收";
            //
            // timer_PerformMovement
            //
            this.timer_PerformMovement.Enabled = true;
            this.timer_PerformMovement.SynchronizingObject = this;
            this.timer_PerformMovement.Elapsed += new System.Timers.ElapsedEventHandler(this.timer_PerformMovement_Tick);
            //
            // groupBox_Monitoring
            //
            this.groupBox_Monitoring.Controls.Add(this.groupBox4);
            this.groupBox_Monitoring.Controls.Add(this.label_Feedback);
            this.groupBox_Monitoring.Controls.Add(this.button_SetStandardView);
            this.groupBox_Monitoring.Controls.Add(this.button_SetStandardViewHTY1);
            this.groupBox_Monitoring.Controls.Add(this.groupBox2);
            this.groupBox_Monitoring.Controls.Add(this.button_ReportFinish);
            this.groupBox_Monitoring.Controls.Add(this.button_Giveup);
            this.groupBox_Monitoring.Location = new System.Drawing.Point(1512, 770);
            this.groupBox_Monitoring.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox_Monitoring.Name = "groupBox_Monitoring";
            this.groupBox_Monitoring.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox_Monitoring.Size = new System.Drawing.Size(300, 436);
            this.groupBox_Monitoring.TabIndex = 71;
            this.groupBox_Monitoring.TabStop = false;
            this.groupBox_Monitoring.Text = "监控面板";
            //
            // groupBox4
            //
            this.groupBox4.BackColor = System.Drawing.Color.Silver;
            this.groupBox4.Controls.Add(this.buttonHTYCancel);
            this.groupBox4.Controls.Add(this.button_HTYGo);
            this.groupBox4.Controls.Add(this.button_ReportHTYRisk);
            this.groupBox4.Controls.Add(this.button_ReportDisable);
            this.groupBox4.Controls.Add(this.button_HTYStop);
            this.groupBox4.Controls.Add(this.button_ResetPos);
            this.groupBox4.Controls.Add(this.button_AdjustPos);
            this.groupBox4.Controls.Add(this.button_DriftReturn);
            this.groupBox4.Location = new System.Drawing.Point(11, 222);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox4.Size = new System.Drawing.Size(280, 162);
            this.groupBox4.TabIndex = 66;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "航天员";
            //
            // buttonHTYCancel
            //
            this.buttonHTYCancel.Font = new System.Drawing.Font("黑体", 11F);
            this.buttonHTYCancel.Location = new System.Drawing.Point(197, 112);
            this.buttonHTYCancel.Name = "buttonHTYCancel";
            this.buttonHTYCancel.Size = new System.Drawing.Size(70, 42);
            this.buttonHTYCancel.TabIndex = 59;
            this.buttonHTYCancel.Text = "终止";
            this.toolTip1.SetToolTip(this.buttonHTYCancel, "终止正在进行或被暂停的连续运动");
            this.buttonHTYCancel.UseVisualStyleBackColor = true;
            this.buttonHTYCancel.Click += new System.EventHandler(this.buttonHTYCancel_Click);
            //
            // button_HTYGo
            //
            this.button_HTYGo.BackColor = System.Drawing.Color.ForestGreen;
            this.button_HTYGo.Font = new System.Drawing.Font("黑体", 11F);
            this.button_HTYGo.ForeColor = System.Drawing.Color.White;
            this.button_HTYGo.Location = new System.Drawing.Point(124, 112);
            this.button_HTYGo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_HTYGo.Name = "button_HTYGo";
            this.button_HTYGo.Size = new System.Drawing.Size(70, 42);
            this.button_HTYGo.TabIndex = 61;
            this.button_HTYGo.Text = "继续";
            this.toolTip1.SetToolTip(this.button_HTYGo, "继续进行被暂停的连续运动");
            this.button_HTYGo.UseVisualStyleBackColor = false;
            this.button_HTYGo.Click += new System.EventHandler(this.button_HTYGo_Click);
            //
            // button_ReportHTYRisk
            //
            this.button_ReportHTYRisk.Location = new System.Drawing.Point(13, 20);
            this.button_ReportHTYRisk.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_ReportHTYRisk.Name = "button_ReportHTYRisk";
            this.button_ReportHTYRisk.Size = new System.Drawing.Size(254, 28);
            this.button_ReportHTYRisk.TabIndex = 59;
            this.button_ReportHTYRisk.Text = "碰撞危险报告";
            this.button_ReportHTYRisk.UseVisualStyleBackColor = true;
            this.button_ReportHTYRisk.Click += new System.EventHandler(this.button_ReportHTYRisk_Click);
            //
            // button_ReportDisable
            //
            this.button_ReportDisable.Location = new System.Drawing.Point(13, 50);
            this.button_ReportDisable.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_ReportDisable.Name = "button_ReportDisable";
            this.button_ReportDisable.Size = new System.Drawing.Size(254, 28);
            this.button_ReportDisable.TabIndex = 60;
            this.button_ReportDisable.Text = "失能报告";
            this.button_ReportDisable.UseVisualStyleBackColor = true;
            this.button_ReportDisable.Click += new System.EventHandler(this.button_ReportDisable_Click);
            //
            // button_HTYStop
            //
            this.button_HTYStop.BackColor = System.Drawing.Color.Red;
            this.button_HTYStop.Font = new System.Drawing.Font("黑体", 11F);
            this.button_HTYStop.ForeColor = System.Drawing.Color.White;
            this.button_HTYStop.Location = new System.Drawing.Point(13, 112);
            this.button_HTYStop.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_HTYStop.Name = "button_HTYStop";
            this.button_HTYStop.Size = new System.Drawing.Size(93, 42);
            this.button_HTYStop.TabIndex = 59;
            this.button_HTYStop.Text = "急停";
            this.toolTip1.SetToolTip(this.button_HTYStop, "暂停正在进行的连续运动，可以做必要的手动调整后，再继续未完的运动");
            this.button_HTYStop.UseVisualStyleBackColor = false;
            this.button_HTYStop.Click += new System.EventHandler(this.button_HTYEmergencyStop_Click);
            //
            // button_ResetPos
            //
            this.button_ResetPos.Location = new System.Drawing.Point(117, 110);
            this.button_ResetPos.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_ResetPos.Name = "button_ResetPos";
            this.button_ResetPos.Size = new System.Drawing.Size(92, 28);
            this.button_ResetPos.TabIndex = 59;
            this.button_ResetPos.Text = "恢复姿态";
            this.button_ResetPos.UseVisualStyleBackColor = true;
            this.button_ResetPos.Visible = false;
            this.button_ResetPos.Click += new System.EventHandler(this.button_ResetPos_Click);
            //
            // button_AdjustPos
            //
            this.button_AdjustPos.Location = new System.Drawing.Point(13, 110);
            this.button_AdjustPos.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_AdjustPos.Name = "button_AdjustPos";
            this.button_AdjustPos.Size = new System.Drawing.Size(92, 28);
            this.button_AdjustPos.TabIndex = 59;
            this.button_AdjustPos.Text = "调整姿态";
            this.button_AdjustPos.UseVisualStyleBackColor = true;
            this.button_AdjustPos.Visible = false;
            this.button_AdjustPos.Click += new System.EventHandler(this.button_AdjustPos_Click);
            //
            // button_DriftReturn
            //
            this.button_DriftReturn.Location = new System.Drawing.Point(13, 80);
            this.button_DriftReturn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_DriftReturn.Name = "button_DriftReturn";
            this.button_DriftReturn.Size = new System.Drawing.Size(254, 28);
            this.button_DriftReturn.TabIndex = 59;
            this.button_DriftReturn.Text = "漂移回位";
            this.button_DriftReturn.UseVisualStyleBackColor = true;
            this.button_DriftReturn.Click += new System.EventHandler(this.button_DriftReturn_Click);
            //
            // label_Feedback
            //
            this.label_Feedback.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Feedback.ForeColor = System.Drawing.Color.SteelBlue;
            this.label_Feedback.Location = new System.Drawing.Point(11, 20);
            this.label_Feedback.Name = "label_Feedback";
            this.label_Feedback.Size = new System.Drawing.Size(280, 22);
            this.label_Feedback.TabIndex = 62;
            this.label_Feedback.Text = "收到！";
            this.label_Feedback.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // button_SetStandardView
            //
            this.button_SetStandardView.Location = new System.Drawing.Point(25, 46);
            this.button_SetStandardView.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_SetStandardView.Name = "button_SetStandardView";
            this.button_SetStandardView.Size = new System.Drawing.Size(254, 28);
            this.button_SetStandardView.TabIndex = 59;
            this.button_SetStandardView.Text = "设置操作对象虚拟视图";
            this.button_SetStandardView.UseVisualStyleBackColor = true;
            this.button_SetStandardView.Click += new System.EventHandler(this.button_SetStandardView_Click);
            //
            // button_SetStandardViewHTY1
            //
            this.button_SetStandardViewHTY1.Location = new System.Drawing.Point(25, 78);
            this.button_SetStandardViewHTY1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_SetStandardViewHTY1.Name = "button_SetStandardViewHTY1";
            this.button_SetStandardViewHTY1.Size = new System.Drawing.Size(254, 28);
            this.button_SetStandardViewHTY1.TabIndex = 59;
            this.button_SetStandardViewHTY1.Text = "设置臂上航天员虚拟视图";
            this.button_SetStandardViewHTY1.UseVisualStyleBackColor = true;
            this.button_SetStandardViewHTY1.Click += new System.EventHandler(this.button_SetStandardViewHTY1_Click);
            //
            // groupBox2
            //
            this.groupBox2.BackColor = System.Drawing.Color.LightGray;
            this.groupBox2.Controls.Add(this.buttonArmCancel);
            this.groupBox2.Controls.Add(this.button_ArmGo);
            this.groupBox2.Controls.Add(this.button_ArmStop);
            this.groupBox2.Controls.Add(this.button_ReportArmRisk);
            this.groupBox2.Location = new System.Drawing.Point(11, 112);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox2.Size = new System.Drawing.Size(280, 100);
            this.groupBox2.TabIndex = 65;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "机械臂";
            //
            // buttonArmCancel
            //
            this.buttonArmCancel.Font = new System.Drawing.Font("黑体", 11F);
            this.buttonArmCancel.Location = new System.Drawing.Point(197, 52);
            this.buttonArmCancel.Name = "buttonArmCancel";
            this.buttonArmCancel.Size = new System.Drawing.Size(70, 42);
            this.buttonArmCancel.TabIndex = 59;
            this.buttonArmCancel.Text = "终止";
            this.toolTip1.SetToolTip(this.buttonArmCancel, "终止正在进行或被暂停的连续运动");
            this.buttonArmCancel.UseVisualStyleBackColor = true;
            this.buttonArmCancel.Click += new System.EventHandler(this.buttonArmCancel_Click);
            //
            // button_ArmGo
            //
            this.button_ArmGo.BackColor = System.Drawing.Color.ForestGreen;
            this.button_ArmGo.Font = new System.Drawing.Font("黑体", 11F);
            this.button_ArmGo.ForeColor = System.Drawing.Color.White;
            this.button_ArmGo.Location = new System.Drawing.Point(124, 52);
            this.button_ArmGo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_ArmGo.Name = "button_ArmGo";
            this.button_ArmGo.Size = new System.Drawing.Size(70, 42);
            this.button_ArmGo.TabIndex = 59;
            this.button_ArmGo.Text = "继续";
            this.toolTip1.SetToolTip(this.button_ArmGo, "继续进行被暂停的连续运动");
            this.button_ArmGo.UseVisualStyleBackColor = false;
            this.button_ArmGo.Click += new System.EventHandler(this.button_ArmGo_Click);
            //
            // button_ArmStop
            //
            this.button_ArmStop.BackColor = System.Drawing.Color.Red;
            this.button_ArmStop.Font = new System.Drawing.Font("黑体", 11.8F);
            this.button_ArmStop.ForeColor = System.Drawing.Color.White;
            this.button_ArmStop.Location = new System.Drawing.Point(13, 52);
            this.button_ArmStop.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_ArmStop.Name = "button_ArmStop";
            this.button_ArmStop.Size = new System.Drawing.Size(93, 42);
            this.button_ArmStop.TabIndex = 59;
            this.button_ArmStop.Text = "急停";
            this.toolTip1.SetToolTip(this.button_ArmStop, "暂停正在进行的连续运动，可以做必要的手动调整后，再继续未完的运动");
            this.button_ArmStop.UseVisualStyleBackColor = false;
            this.button_ArmStop.Click += new System.EventHandler(this.button_ArmEmergencyStop_Click);
            //
            // button_ReportArmRisk
            //
            this.button_ReportArmRisk.Location = new System.Drawing.Point(13, 20);
            this.button_ReportArmRisk.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_ReportArmRisk.Name = "button_ReportArmRisk";
            this.button_ReportArmRisk.Size = new System.Drawing.Size(254, 28);
            this.button_ReportArmRisk.TabIndex = 59;
            this.button_ReportArmRisk.Text = "碰撞危险报告";
            this.button_ReportArmRisk.UseVisualStyleBackColor = true;
            this.button_ReportArmRisk.Click += new System.EventHandler(this.button_ReportArmRisk_Click);
            //
            // button_ReportFinish
            //
            this.button_ReportFinish.Location = new System.Drawing.Point(25, 396);
            this.button_ReportFinish.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_ReportFinish.Name = "button_ReportFinish";
            this.button_ReportFinish.Size = new System.Drawing.Size(92, 28);
            this.button_ReportFinish.TabIndex = 60;
            this.button_ReportFinish.Text = "确认完成";
            this.button_ReportFinish.UseVisualStyleBackColor = true;
            this.button_ReportFinish.Click += new System.EventHandler(this.button_ReportFinish_Click);
            //
            // button_Giveup
            //
            this.button_Giveup.Location = new System.Drawing.Point(186, 396);
            this.button_Giveup.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_Giveup.Name = "button_Giveup";
            this.button_Giveup.Size = new System.Drawing.Size(92, 28);
            this.button_Giveup.TabIndex = 60;
            this.button_Giveup.Text = "放弃操作";
            this.button_Giveup.UseVisualStyleBackColor = true;
            this.button_Giveup.Click += new System.EventHandler(this.button_Giveup_Click);
            //
            // groupBox_Var
            //
            this.groupBox_Var.Controls.Add(this.listBox_Var);
            this.groupBox_Var.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_Var.Location = new System.Drawing.Point(3, 2);
            this.groupBox_Var.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox_Var.Name = "groupBox_Var";
            this.groupBox_Var.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox_Var.Size = new System.Drawing.Size(373, 293);
            this.groupBox_Var.TabIndex = 73;
            this.groupBox_Var.TabStop = false;
            this.groupBox_Var.Text = "全局变量";
            //
            // listBox_Var
            //
            this.listBox_Var.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox_Var.FormattingEnabled = true;
            this.listBox_Var.ItemHeight = 15;
            this.listBox_Var.Location = new System.Drawing.Point(3, 20);
            this.listBox_Var.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.listBox_Var.Name = "listBox_Var";
            this.listBox_Var.Size = new System.Drawing.Size(367, 271);
            this.listBox_Var.TabIndex = 6;
            this.listBox_Var.SelectedIndexChanged += new System.EventHandler(this.listBox_Var_SelectedIndexChanged);
            //
            // timer_Feedback
            //
            this.timer_Feedback.Interval = 1000;
            this.timer_Feedback.SynchronizingObject = this;
            this.timer_Feedback.Elapsed += new System.Timers.ElapsedEventHandler(this.timer_Feedback_Tick);
            //
            // radioButton_ControlMode
            //
            this.radioButton_ControlMode.AutoSize = true;
            this.radioButton_ControlMode.Font = new System.Drawing.Font("宋体", 12F);
            this.radioButton_ControlMode.Location = new System.Drawing.Point(36, 22);
            this.radioButton_ControlMode.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.radioButton_ControlMode.Name = "radioButton_ControlMode";
            this.radioButton_ControlMode.Size = new System.Drawing.Size(110, 24);
            this.radioButton_ControlMode.TabIndex = 74;
            this.radioButton_ControlMode.Text = "控制模式";
            this.radioButton_ControlMode.UseVisualStyleBackColor = true;
            this.radioButton_ControlMode.CheckedChanged += new System.EventHandler(this.radioButton_ControlMode_CheckedChanged);
            //
            // radioButton_DebugMode
            //
            this.radioButton_DebugMode.AutoSize = true;
            this.radioButton_DebugMode.Font = new System.Drawing.Font("宋体", 12F);
            this.radioButton_DebugMode.ForeColor = System.Drawing.Color.Navy;
            this.radioButton_DebugMode.Location = new System.Drawing.Point(187, 22);
            this.radioButton_DebugMode.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.radioButton_DebugMode.Name = "radioButton_DebugMode";
            this.radioButton_DebugMode.Size = new System.Drawing.Size(110, 24);
            this.radioButton_DebugMode.TabIndex = 74;
            this.radioButton_DebugMode.Text = "调试模式";
            this.radioButton_DebugMode.UseVisualStyleBackColor = true;
            this.radioButton_DebugMode.CheckedChanged += new System.EventHandler(this.radioButton_DebugMode_CheckedChanged);
            //
            // groupBox_Param
            //
            this.groupBox_Param.Controls.Add(this.textBox_SmallArm_J7);
            this.groupBox_Param.Controls.Add(this.label36);
            this.groupBox_Param.Controls.Add(this.textBox_BigArm_J7);
            this.groupBox_Param.Controls.Add(this.label_JointAngle);
            this.groupBox_Param.Controls.Add(this.label28);
            this.groupBox_Param.Controls.Add(this.label29);
            this.groupBox_Param.Controls.Add(this.textBox_SmallArm_J1);
            this.groupBox_Param.Controls.Add(this.textBox_SmallArm_J2);
            this.groupBox_Param.Controls.Add(this.textBox_SmallArm_J3);
            this.groupBox_Param.Controls.Add(this.textBox_SmallArm_J4);
            this.groupBox_Param.Controls.Add(this.textBox_SmallArm_J5);
            this.groupBox_Param.Controls.Add(this.textBox_SmallArm_J6);
            this.groupBox_Param.Controls.Add(this.label30);
            this.groupBox_Param.Controls.Add(this.label31);
            this.groupBox_Param.Controls.Add(this.label32);
            this.groupBox_Param.Controls.Add(this.label33);
            this.groupBox_Param.Controls.Add(this.label34);
            this.groupBox_Param.Controls.Add(this.label35);
            this.groupBox_Param.Controls.Add(this.textBox_BigArm_J1);
            this.groupBox_Param.Controls.Add(this.textBox_BigArm_J2);
            this.groupBox_Param.Controls.Add(this.textBox_BigArm_J3);
            this.groupBox_Param.Controls.Add(this.textBox_BigArm_J4);
            this.groupBox_Param.Controls.Add(this.textBox_BigArm_J5);
            this.groupBox_Param.Controls.Add(this.textBox_BigArm_J6);
            this.groupBox_Param.Controls.Add(this.label26);
            this.groupBox_Param.Controls.Add(this.label_BigArmEnd);
            this.groupBox_Param.Controls.Add(this.label_SmallArmEnd);
            this.groupBox_Param.Controls.Add(this.comboBox_Obj3);
            this.groupBox_Param.Controls.Add(this.textBox_Obj3_X);
            this.groupBox_Param.Controls.Add(this.textBox_Obj3_Y);
            this.groupBox_Param.Controls.Add(this.textBox_Obj3_Z);
            this.groupBox_Param.Controls.Add(this.textBox_Obj3_Rz);
            this.groupBox_Param.Controls.Add(this.textBox_Obj3_Ry);
            this.groupBox_Param.Controls.Add(this.textBox_Obj3_Rx);
            this.groupBox_Param.Controls.Add(this.comboBox_Obj2);
            this.groupBox_Param.Controls.Add(this.textBox_Obj2_X);
            this.groupBox_Param.Controls.Add(this.textBox_Obj2_Y);
            this.groupBox_Param.Controls.Add(this.textBox_Obj2_Z);
            this.groupBox_Param.Controls.Add(this.textBox_Obj2_Rz);
            this.groupBox_Param.Controls.Add(this.textBox_Obj2_Ry);
            this.groupBox_Param.Controls.Add(this.textBox_Obj2_Rx);
            this.groupBox_Param.Controls.Add(this.comboBox_Obj1);
            this.groupBox_Param.Controls.Add(this.textBox_Obj1_X);
            this.groupBox_Param.Controls.Add(this.textBox_Obj1_Y);
            this.groupBox_Param.Controls.Add(this.textBox_Obj1_Z);
            this.groupBox_Param.Controls.Add(this.textBox_Obj1_Rz);
            this.groupBox_Param.Controls.Add(this.textBox_Obj1_Ry);
            this.groupBox_Param.Controls.Add(this.textBox_Obj1_Rx);
            this.groupBox_Param.Controls.Add(this.textBox_SmallArm_X);
            this.groupBox_Param.Controls.Add(this.textBox_SmallArm_Y);
            this.groupBox_Param.Controls.Add(this.textBox_SmallArm_Z);
            this.groupBox_Param.Controls.Add(this.textBox_SmallArm_Rz);
            this.groupBox_Param.Controls.Add(this.textBox_SmallArm_Ry);
            this.groupBox_Param.Controls.Add(this.textBox_SmallArm_Rx);
            this.groupBox_Param.Controls.Add(this.label2);
            this.groupBox_Param.Controls.Add(this.label19);
            this.groupBox_Param.Controls.Add(this.label20);
            this.groupBox_Param.Controls.Add(this.label21);
            this.groupBox_Param.Controls.Add(this.label22);
            this.groupBox_Param.Controls.Add(this.label23);
            this.groupBox_Param.Controls.Add(this.textBox_BigArm_X);
            this.groupBox_Param.Controls.Add(this.textBox_BigArm_Y);
            this.groupBox_Param.Controls.Add(this.textBox_BigArm_Z);
            this.groupBox_Param.Controls.Add(this.textBox_BigArm_Rz);
            this.groupBox_Param.Controls.Add(this.textBox_BigArm_Ry);
            this.groupBox_Param.Controls.Add(this.textBox_BigArm_Rx);
            this.groupBox_Param.Location = new System.Drawing.Point(12, 645);
            this.groupBox_Param.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox_Param.Name = "groupBox_Param";
            this.groupBox_Param.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox_Param.Size = new System.Drawing.Size(632, 259);
            this.groupBox_Param.TabIndex = 75;
            this.groupBox_Param.TabStop = false;
            this.groupBox_Param.Text = "参数监视";
            //
            // textBox_SmallArm_J7
            //
            this.textBox_SmallArm_J7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_SmallArm_J7.Location = new System.Drawing.Point(556, 65);
            this.textBox_SmallArm_J7.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_SmallArm_J7.Name = "textBox_SmallArm_J7";
            this.textBox_SmallArm_J7.ReadOnly = true;
            this.textBox_SmallArm_J7.Size = new System.Drawing.Size(56, 25);
            this.textBox_SmallArm_J7.TabIndex = 109;
            //
            // label36
            //
            this.label36.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(556, 21);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(53, 15);
            this.label36.TabIndex = 108;
            this.label36.Text = "关节7:";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBox_BigArm_J7
            //
            this.textBox_BigArm_J7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_BigArm_J7.Location = new System.Drawing.Point(556, 38);
            this.textBox_BigArm_J7.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_BigArm_J7.Name = "textBox_BigArm_J7";
            this.textBox_BigArm_J7.ReadOnly = true;
            this.textBox_BigArm_J7.Size = new System.Drawing.Size(56, 25);
            this.textBox_BigArm_J7.TabIndex = 107;
            //
            // label_JointAngle
            //
            this.label_JointAngle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_JointAngle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_JointAngle.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label_JointAngle.Location = new System.Drawing.Point(7, 19);
            this.label_JointAngle.Name = "label_JointAngle";
            this.label_JointAngle.Size = new System.Drawing.Size(165, 18);
            this.label_JointAngle.TabIndex = 106;
            this.label_JointAngle.Text = "关节角度:";
            this.label_JointAngle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label_JointAngle.DoubleClick += new System.EventHandler(this.label_JointAngle_DoubleClick);
            //
            // label28
            //
            this.label28.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label28.Location = new System.Drawing.Point(7, 45);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(165, 18);
            this.label28.TabIndex = 105;
            this.label28.Text = "大臂:";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // label29
            //
            this.label29.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label29.Location = new System.Drawing.Point(7, 70);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(165, 18);
        }
    }
}
