namespace FenreNo
{
    partial class FenreNo
    {
        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        private void InitializeComponentPart4()
        {
            this.label29.TabIndex = 104;
            this.label29.Text = "小臂:";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_SmallArm_J1
            // 
            this.textBox_SmallArm_J1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_SmallArm_J1.Location = new System.Drawing.Point(179, 65);
            this.textBox_SmallArm_J1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_SmallArm_J1.Name = "textBox_SmallArm_J1";
            this.textBox_SmallArm_J1.ReadOnly = true;
            this.textBox_SmallArm_J1.Size = new System.Drawing.Size(56, 25);
            this.textBox_SmallArm_J1.TabIndex = 98;
            // 
            // textBox_SmallArm_J2
            // 
            this.textBox_SmallArm_J2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_SmallArm_J2.Location = new System.Drawing.Point(241, 65);
            this.textBox_SmallArm_J2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_SmallArm_J2.Name = "textBox_SmallArm_J2";
            this.textBox_SmallArm_J2.ReadOnly = true;
            this.textBox_SmallArm_J2.Size = new System.Drawing.Size(56, 25);
            this.textBox_SmallArm_J2.TabIndex = 99;
            // 
            // textBox_SmallArm_J3
            // 
            this.textBox_SmallArm_J3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_SmallArm_J3.Location = new System.Drawing.Point(304, 65);
            this.textBox_SmallArm_J3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_SmallArm_J3.Name = "textBox_SmallArm_J3";
            this.textBox_SmallArm_J3.ReadOnly = true;
            this.textBox_SmallArm_J3.Size = new System.Drawing.Size(56, 25);
            this.textBox_SmallArm_J3.TabIndex = 100;
            // 
            // textBox_SmallArm_J4
            // 
            this.textBox_SmallArm_J4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_SmallArm_J4.Location = new System.Drawing.Point(367, 65);
            this.textBox_SmallArm_J4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_SmallArm_J4.Name = "textBox_SmallArm_J4";
            this.textBox_SmallArm_J4.ReadOnly = true;
            this.textBox_SmallArm_J4.Size = new System.Drawing.Size(56, 25);
            this.textBox_SmallArm_J4.TabIndex = 101;
            // 
            // textBox_SmallArm_J5
            // 
            this.textBox_SmallArm_J5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_SmallArm_J5.Location = new System.Drawing.Point(429, 65);
            this.textBox_SmallArm_J5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_SmallArm_J5.Name = "textBox_SmallArm_J5";
            this.textBox_SmallArm_J5.ReadOnly = true;
            this.textBox_SmallArm_J5.Size = new System.Drawing.Size(56, 25);
            this.textBox_SmallArm_J5.TabIndex = 102;
            // 
            // textBox_SmallArm_J6
            // 
            this.textBox_SmallArm_J6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_SmallArm_J6.Location = new System.Drawing.Point(493, 65);
            this.textBox_SmallArm_J6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_SmallArm_J6.Name = "textBox_SmallArm_J6";
            this.textBox_SmallArm_J6.ReadOnly = true;
            this.textBox_SmallArm_J6.Size = new System.Drawing.Size(56, 25);
            this.textBox_SmallArm_J6.TabIndex = 103;
            // 
            // label30
            // 
            this.label30.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(493, 19);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(53, 15);
            this.label30.TabIndex = 93;
            this.label30.Text = "关节6:";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label31
            // 
            this.label31.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(429, 19);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(53, 15);
            this.label31.TabIndex = 94;
            this.label31.Text = "关节5:";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label32
            // 
            this.label32.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(367, 19);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(53, 15);
            this.label32.TabIndex = 95;
            this.label32.Text = "关节4:";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label33
            // 
            this.label33.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(304, 19);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(53, 15);
            this.label33.TabIndex = 96;
            this.label33.Text = "关节3:";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label34
            // 
            this.label34.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(241, 19);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(53, 15);
            this.label34.TabIndex = 97;
            this.label34.Text = "关节2:";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label35
            // 
            this.label35.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(179, 19);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(53, 15);
            this.label35.TabIndex = 92;
            this.label35.Text = "关节1:";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_BigArm_J1
            // 
            this.textBox_BigArm_J1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_BigArm_J1.Location = new System.Drawing.Point(179, 38);
            this.textBox_BigArm_J1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_BigArm_J1.Name = "textBox_BigArm_J1";
            this.textBox_BigArm_J1.ReadOnly = true;
            this.textBox_BigArm_J1.Size = new System.Drawing.Size(56, 25);
            this.textBox_BigArm_J1.TabIndex = 86;
            // 
            // textBox_BigArm_J2
            // 
            this.textBox_BigArm_J2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_BigArm_J2.Location = new System.Drawing.Point(241, 38);
            this.textBox_BigArm_J2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_BigArm_J2.Name = "textBox_BigArm_J2";
            this.textBox_BigArm_J2.ReadOnly = true;
            this.textBox_BigArm_J2.Size = new System.Drawing.Size(56, 25);
            this.textBox_BigArm_J2.TabIndex = 87;
            // 
            // textBox_BigArm_J3
            // 
            this.textBox_BigArm_J3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_BigArm_J3.Location = new System.Drawing.Point(304, 38);
            this.textBox_BigArm_J3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_BigArm_J3.Name = "textBox_BigArm_J3";
            this.textBox_BigArm_J3.ReadOnly = true;
            this.textBox_BigArm_J3.Size = new System.Drawing.Size(56, 25);
            this.textBox_BigArm_J3.TabIndex = 88;
            // 
            // textBox_BigArm_J4
            // 
            this.textBox_BigArm_J4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_BigArm_J4.Location = new System.Drawing.Point(367, 38);
            this.textBox_BigArm_J4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_BigArm_J4.Name = "textBox_BigArm_J4";
            this.textBox_BigArm_J4.ReadOnly = true;
            this.textBox_BigArm_J4.Size = new System.Drawing.Size(56, 25);
            this.textBox_BigArm_J4.TabIndex = 89;
            // 
            // textBox_BigArm_J5
            // 
            this.textBox_BigArm_J5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_BigArm_J5.Location = new System.Drawing.Point(429, 38);
            this.textBox_BigArm_J5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_BigArm_J5.Name = "textBox_BigArm_J5";
            this.textBox_BigArm_J5.ReadOnly = true;
            this.textBox_BigArm_J5.Size = new System.Drawing.Size(56, 25);
            this.textBox_BigArm_J5.TabIndex = 90;
            // 
            // textBox_BigArm_J6
            // 
            this.textBox_BigArm_J6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_BigArm_J6.Location = new System.Drawing.Point(493, 38);
            this.textBox_BigArm_J6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_BigArm_J6.Name = "textBox_BigArm_J6";
            this.textBox_BigArm_J6.ReadOnly = true;
            this.textBox_BigArm_J6.Size = new System.Drawing.Size(56, 25);
            this.textBox_BigArm_J6.TabIndex = 91;
            // 
            // label26
            // 
            this.label26.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label26.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label26.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label26.Location = new System.Drawing.Point(7, 98);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(165, 18);
            this.label26.TabIndex = 85;
            this.label26.Text = "位姿:";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_BigArmEnd
            // 
            this.label_BigArmEnd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label_BigArmEnd.Location = new System.Drawing.Point(7, 122);
            this.label_BigArmEnd.Name = "label_BigArmEnd";
            this.label_BigArmEnd.Size = new System.Drawing.Size(165, 18);
            this.label_BigArmEnd.TabIndex = 84;
            this.label_BigArmEnd.Text = "大臂末端:";
            this.label_BigArmEnd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label_BigArmEnd.Click += new System.EventHandler(this.label_BigArmEnd_Click);
            // 
            // label_SmallArmEnd
            // 
            this.label_SmallArmEnd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label_SmallArmEnd.Location = new System.Drawing.Point(7, 148);
            this.label_SmallArmEnd.Name = "label_SmallArmEnd";
            this.label_SmallArmEnd.Size = new System.Drawing.Size(165, 18);
            this.label_SmallArmEnd.TabIndex = 83;
            this.label_SmallArmEnd.Text = "小臂末端:";
            this.label_SmallArmEnd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label_SmallArmEnd.Click += new System.EventHandler(this.label_SmallArmEnd_Click);
            // 
            // comboBox_Obj3
            // 
            this.comboBox_Obj3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox_Obj3.FormattingEnabled = true;
            this.comboBox_Obj3.Location = new System.Drawing.Point(11, 226);
            this.comboBox_Obj3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboBox_Obj3.Name = "comboBox_Obj3";
            this.comboBox_Obj3.Size = new System.Drawing.Size(161, 23);
            this.comboBox_Obj3.TabIndex = 82;
            // 
            // textBox_Obj3_X
            // 
            this.textBox_Obj3_X.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Obj3_X.Location = new System.Drawing.Point(179, 224);
            this.textBox_Obj3_X.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_Obj3_X.Name = "textBox_Obj3_X";
            this.textBox_Obj3_X.ReadOnly = true;
            this.textBox_Obj3_X.Size = new System.Drawing.Size(75, 25);
            this.textBox_Obj3_X.TabIndex = 76;
            // 
            // textBox_Obj3_Y
            // 
            this.textBox_Obj3_Y.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Obj3_Y.Location = new System.Drawing.Point(261, 224);
            this.textBox_Obj3_Y.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_Obj3_Y.Name = "textBox_Obj3_Y";
            this.textBox_Obj3_Y.ReadOnly = true;
            this.textBox_Obj3_Y.Size = new System.Drawing.Size(75, 25);
            this.textBox_Obj3_Y.TabIndex = 77;
            // 
            // textBox_Obj3_Z
            // 
            this.textBox_Obj3_Z.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Obj3_Z.Location = new System.Drawing.Point(344, 224);
            this.textBox_Obj3_Z.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_Obj3_Z.Name = "textBox_Obj3_Z";
            this.textBox_Obj3_Z.ReadOnly = true;
            this.textBox_Obj3_Z.Size = new System.Drawing.Size(75, 25);
            this.textBox_Obj3_Z.TabIndex = 78;
            // 
            // textBox_Obj3_Rz
            // 
            this.textBox_Obj3_Rz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Obj3_Rz.Location = new System.Drawing.Point(429, 224);
            this.textBox_Obj3_Rz.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_Obj3_Rz.Name = "textBox_Obj3_Rz";
            this.textBox_Obj3_Rz.ReadOnly = true;
            this.textBox_Obj3_Rz.Size = new System.Drawing.Size(56, 25);
            this.textBox_Obj3_Rz.TabIndex = 79;
            // 
            // textBox_Obj3_Ry
            // 
            this.textBox_Obj3_Ry.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Obj3_Ry.Location = new System.Drawing.Point(493, 224);
            this.textBox_Obj3_Ry.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_Obj3_Ry.Name = "textBox_Obj3_Ry";
            this.textBox_Obj3_Ry.ReadOnly = true;
            this.textBox_Obj3_Ry.Size = new System.Drawing.Size(56, 25);
            this.textBox_Obj3_Ry.TabIndex = 80;
            // 
            // textBox_Obj3_Rx
            // 
            this.textBox_Obj3_Rx.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Obj3_Rx.Location = new System.Drawing.Point(556, 224);
            this.textBox_Obj3_Rx.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_Obj3_Rx.Name = "textBox_Obj3_Rx";
            this.textBox_Obj3_Rx.ReadOnly = true;
            this.textBox_Obj3_Rx.Size = new System.Drawing.Size(56, 25);
            this.textBox_Obj3_Rx.TabIndex = 81;
            // 
            // comboBox_Obj2
            // 
            this.comboBox_Obj2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox_Obj2.FormattingEnabled = true;
            this.comboBox_Obj2.Location = new System.Drawing.Point(11, 199);
            this.comboBox_Obj2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboBox_Obj2.Name = "comboBox_Obj2";
            this.comboBox_Obj2.Size = new System.Drawing.Size(161, 23);
            this.comboBox_Obj2.TabIndex = 75;
            // 
            // textBox_Obj2_X
            // 
            this.textBox_Obj2_X.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Obj2_X.Location = new System.Drawing.Point(179, 198);
            this.textBox_Obj2_X.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_Obj2_X.Name = "textBox_Obj2_X";
            this.textBox_Obj2_X.ReadOnly = true;
            this.textBox_Obj2_X.Size = new System.Drawing.Size(75, 25);
            this.textBox_Obj2_X.TabIndex = 69;
            // 
            // textBox_Obj2_Y
            // 
            this.textBox_Obj2_Y.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Obj2_Y.Location = new System.Drawing.Point(261, 198);
            this.textBox_Obj2_Y.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_Obj2_Y.Name = "textBox_Obj2_Y";
            this.textBox_Obj2_Y.ReadOnly = true;
            this.textBox_Obj2_Y.Size = new System.Drawing.Size(75, 25);
            this.textBox_Obj2_Y.TabIndex = 70;
            // 
            // textBox_Obj2_Z
            // 
            this.textBox_Obj2_Z.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Obj2_Z.Location = new System.Drawing.Point(344, 198);
            this.textBox_Obj2_Z.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_Obj2_Z.Name = "textBox_Obj2_Z";
            this.textBox_Obj2_Z.ReadOnly = true;
            this.textBox_Obj2_Z.Size = new System.Drawing.Size(75, 25);
            this.textBox_Obj2_Z.TabIndex = 71;
            // 
            // textBox_Obj2_Rz
            // 
            this.textBox_Obj2_Rz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Obj2_Rz.Location = new System.Drawing.Point(429, 198);
            this.textBox_Obj2_Rz.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_Obj2_Rz.Name = "textBox_Obj2_Rz";
            this.textBox_Obj2_Rz.ReadOnly = true;
            this.textBox_Obj2_Rz.Size = new System.Drawing.Size(56, 25);
            this.textBox_Obj2_Rz.TabIndex = 72;
            // 
            // textBox_Obj2_Ry
            // 
            this.textBox_Obj2_Ry.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Obj2_Ry.Location = new System.Drawing.Point(493, 198);
            this.textBox_Obj2_Ry.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_Obj2_Ry.Name = "textBox_Obj2_Ry";
            this.textBox_Obj2_Ry.ReadOnly = true;
            this.textBox_Obj2_Ry.Size = new System.Drawing.Size(56, 25);
            this.textBox_Obj2_Ry.TabIndex = 73;
            // 
            // textBox_Obj2_Rx
            // 
            this.textBox_Obj2_Rx.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Obj2_Rx.Location = new System.Drawing.Point(556, 198);
            this.textBox_Obj2_Rx.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_Obj2_Rx.Name = "textBox_Obj2_Rx";
            this.textBox_Obj2_Rx.ReadOnly = true;
            this.textBox_Obj2_Rx.Size = new System.Drawing.Size(56, 25);
            this.textBox_Obj2_Rx.TabIndex = 74;
            // 
            // comboBox_Obj1
            // 
            this.comboBox_Obj1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox_Obj1.Enabled = false;
            this.comboBox_Obj1.FormattingEnabled = true;
            this.comboBox_Obj1.Location = new System.Drawing.Point(11, 172);
            this.comboBox_Obj1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboBox_Obj1.Name = "comboBox_Obj1";
            this.comboBox_Obj1.Size = new System.Drawing.Size(161, 23);
            this.comboBox_Obj1.TabIndex = 68;
            // 
            // textBox_Obj1_X
            // 
            this.textBox_Obj1_X.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Obj1_X.Location = new System.Drawing.Point(179, 170);
            this.textBox_Obj1_X.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_Obj1_X.Name = "textBox_Obj1_X";
            this.textBox_Obj1_X.ReadOnly = true;
            this.textBox_Obj1_X.Size = new System.Drawing.Size(75, 25);
            this.textBox_Obj1_X.TabIndex = 62;
            this.textBox_Obj1_X.Click += new System.EventHandler(this.textBox_Obj1_X_Click);
            // 
            // textBox_Obj1_Y
            // 
            this.textBox_Obj1_Y.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Obj1_Y.Location = new System.Drawing.Point(261, 170);
            this.textBox_Obj1_Y.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_Obj1_Y.Name = "textBox_Obj1_Y";
            this.textBox_Obj1_Y.ReadOnly = true;
            this.textBox_Obj1_Y.Size = new System.Drawing.Size(75, 25);
            this.textBox_Obj1_Y.TabIndex = 63;
            // 
            // textBox_Obj1_Z
            // 
            this.textBox_Obj1_Z.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Obj1_Z.Location = new System.Drawing.Point(344, 170);
            this.textBox_Obj1_Z.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_Obj1_Z.Name = "textBox_Obj1_Z";
            this.textBox_Obj1_Z.ReadOnly = true;
            this.textBox_Obj1_Z.Size = new System.Drawing.Size(75, 25);
            this.textBox_Obj1_Z.TabIndex = 64;
            // 
            // textBox_Obj1_Rz
            // 
            this.textBox_Obj1_Rz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Obj1_Rz.Location = new System.Drawing.Point(429, 170);
            this.textBox_Obj1_Rz.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_Obj1_Rz.Name = "textBox_Obj1_Rz";
            this.textBox_Obj1_Rz.ReadOnly = true;
            this.textBox_Obj1_Rz.Size = new System.Drawing.Size(56, 25);
            this.textBox_Obj1_Rz.TabIndex = 65;
            // 
            // textBox_Obj1_Ry
            // 
            this.textBox_Obj1_Ry.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Obj1_Ry.Location = new System.Drawing.Point(493, 170);
            this.textBox_Obj1_Ry.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_Obj1_Ry.Name = "textBox_Obj1_Ry";
            this.textBox_Obj1_Ry.ReadOnly = true;
            this.textBox_Obj1_Ry.Size = new System.Drawing.Size(56, 25);
            this.textBox_Obj1_Ry.TabIndex = 66;
            // 
            // textBox_Obj1_Rx
            // 
            this.textBox_Obj1_Rx.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Obj1_Rx.Location = new System.Drawing.Point(556, 170);
            this.textBox_Obj1_Rx.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_Obj1_Rx.Name = "textBox_Obj1_Rx";
            this.textBox_Obj1_Rx.ReadOnly = true;
            this.textBox_Obj1_Rx.Size = new System.Drawing.Size(56, 25);
            this.textBox_Obj1_Rx.TabIndex = 67;
            // 
            // textBox_SmallArm_X
            // 
            this.textBox_SmallArm_X.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_SmallArm_X.Location = new System.Drawing.Point(179, 142);
            this.textBox_SmallArm_X.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_SmallArm_X.Name = "textBox_SmallArm_X";
            this.textBox_SmallArm_X.ReadOnly = true;
            this.textBox_SmallArm_X.Size = new System.Drawing.Size(75, 25);
            this.textBox_SmallArm_X.TabIndex = 48;
            // 
            // textBox_SmallArm_Y
            // 
            this.textBox_SmallArm_Y.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_SmallArm_Y.Location = new System.Drawing.Point(261, 142);
            this.textBox_SmallArm_Y.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_SmallArm_Y.Name = "textBox_SmallArm_Y";
            this.textBox_SmallArm_Y.ReadOnly = true;
            this.textBox_SmallArm_Y.Size = new System.Drawing.Size(75, 25);
            this.textBox_SmallArm_Y.TabIndex = 49;
            // 
            // textBox_SmallArm_Z
            // 
            this.textBox_SmallArm_Z.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_SmallArm_Z.Location = new System.Drawing.Point(344, 142);
            this.textBox_SmallArm_Z.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_SmallArm_Z.Name = "textBox_SmallArm_Z";
            this.textBox_SmallArm_Z.ReadOnly = true;
            this.textBox_SmallArm_Z.Size = new System.Drawing.Size(75, 25);
            this.textBox_SmallArm_Z.TabIndex = 50;
            // 
            // textBox_SmallArm_Rz
            // 
            this.textBox_SmallArm_Rz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_SmallArm_Rz.Location = new System.Drawing.Point(429, 142);
            this.textBox_SmallArm_Rz.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_SmallArm_Rz.Name = "textBox_SmallArm_Rz";
            this.textBox_SmallArm_Rz.ReadOnly = true;
            this.textBox_SmallArm_Rz.Size = new System.Drawing.Size(56, 25);
            this.textBox_SmallArm_Rz.TabIndex = 51;
            // 
            // textBox_SmallArm_Ry
            // 
            this.textBox_SmallArm_Ry.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_SmallArm_Ry.Location = new System.Drawing.Point(493, 142);
            this.textBox_SmallArm_Ry.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_SmallArm_Ry.Name = "textBox_SmallArm_Ry";
            this.textBox_SmallArm_Ry.ReadOnly = true;
            this.textBox_SmallArm_Ry.Size = new System.Drawing.Size(56, 25);
            this.textBox_SmallArm_Ry.TabIndex = 52;
            // 
            // textBox_SmallArm_Rx
            // 
            this.textBox_SmallArm_Rx.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_SmallArm_Rx.Location = new System.Drawing.Point(556, 142);
            this.textBox_SmallArm_Rx.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_SmallArm_Rx.Name = "textBox_SmallArm_Rx";
            this.textBox_SmallArm_Rx.ReadOnly = true;
            this.textBox_SmallArm_Rx.Size = new System.Drawing.Size(56, 25);
            this.textBox_SmallArm_Rx.TabIndex = 53;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(553, 98);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 15);
            this.label2.TabIndex = 42;
            this.label2.Text = "Rx:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label19
            // 
            this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(493, 98);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(31, 15);
            this.label19.TabIndex = 43;
            this.label19.Text = "Ry:";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label20
            // 
            this.label20.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(429, 98);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(31, 15);
            this.label20.TabIndex = 44;
            this.label20.Text = "Rz:";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label21
            // 
            this.label21.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(344, 98);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(23, 15);
            this.label21.TabIndex = 45;
            this.label21.Text = "Z:";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label22
            // 
            this.label22.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(261, 98);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(23, 15);
            this.label22.TabIndex = 46;
            this.label22.Text = "Y:";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label23
            // 
            this.label23.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(179, 98);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(23, 15);
            this.label23.TabIndex = 41;
            this.label23.Text = "X:";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_BigArm_X
            // 
            this.textBox_BigArm_X.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_BigArm_X.Location = new System.Drawing.Point(179, 116);
            this.textBox_BigArm_X.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_BigArm_X.Name = "textBox_BigArm_X";
            this.textBox_BigArm_X.ReadOnly = true;
            this.textBox_BigArm_X.Size = new System.Drawing.Size(75, 25);
            this.textBox_BigArm_X.TabIndex = 35;
            // 
            // textBox_BigArm_Y
            // 
            this.textBox_BigArm_Y.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_BigArm_Y.Location = new System.Drawing.Point(261, 116);
            this.textBox_BigArm_Y.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_BigArm_Y.Name = "textBox_BigArm_Y";
            this.textBox_BigArm_Y.ReadOnly = true;
            this.textBox_BigArm_Y.Size = new System.Drawing.Size(75, 25);
            this.textBox_BigArm_Y.TabIndex = 36;
            // 
            // textBox_BigArm_Z
            // 
            this.textBox_BigArm_Z.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_BigArm_Z.Location = new System.Drawing.Point(344, 116);
            this.textBox_BigArm_Z.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_BigArm_Z.Name = "textBox_BigArm_Z";
            this.textBox_BigArm_Z.ReadOnly = true;
            this.textBox_BigArm_Z.Size = new System.Drawing.Size(75, 25);
            this.textBox_BigArm_Z.TabIndex = 37;
            // 
            // textBox_BigArm_Rz
            // 
            this.textBox_BigArm_Rz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_BigArm_Rz.Location = new System.Drawing.Point(429, 116);
            this.textBox_BigArm_Rz.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_BigArm_Rz.Name = "textBox_BigArm_Rz";
            this.textBox_BigArm_Rz.ReadOnly = true;
            this.textBox_BigArm_Rz.Size = new System.Drawing.Size(56, 25);
            this.textBox_BigArm_Rz.TabIndex = 38;
            // 
            // textBox_BigArm_Ry
            // 
            this.textBox_BigArm_Ry.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_BigArm_Ry.Location = new System.Drawing.Point(493, 116);
            this.textBox_BigArm_Ry.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_BigArm_Ry.Name = "textBox_BigArm_Ry";
            this.textBox_BigArm_Ry.ReadOnly = true;
            this.textBox_BigArm_Ry.Size = new System.Drawing.Size(56, 25);
            this.textBox_BigArm_Ry.TabIndex = 39;
            // 
            // textBox_BigArm_Rx
            // 
            this.textBox_BigArm_Rx.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_BigArm_Rx.Location = new System.Drawing.Point(556, 116);
            this.textBox_BigArm_Rx.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_BigArm_Rx.Name = "textBox_BigArm_Rx";
            this.textBox_BigArm_Rx.ReadOnly = true;
            this.textBox_BigArm_Rx.Size = new System.Drawing.Size(56, 25);
            this.textBox_BigArm_Rx.TabIndex = 40;
            // 
            // groupBox_EndCtrl
            // 
            this.groupBox_EndCtrl.Controls.Add(this.panel_VoiceCtrl);
            this.groupBox_EndCtrl.Controls.Add(this.checkBox_VoiceCtrl);
            this.groupBox_EndCtrl.Controls.Add(this.checkBox_IconCtrl);
            this.groupBox_EndCtrl.Controls.Add(this.checkBox_JoyStickCtrl);
            this.groupBox_EndCtrl.Controls.Add(this.groupBox_JoyStick);
            this.groupBox_EndCtrl.Controls.Add(this.panel_IconCtrl);
            this.groupBox_EndCtrl.Location = new System.Drawing.Point(656, 128);
            this.groupBox_EndCtrl.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox_EndCtrl.Name = "groupBox_EndCtrl";
            this.groupBox_EndCtrl.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox_EndCtrl.Size = new System.Drawing.Size(339, 637);
            this.groupBox_EndCtrl.TabIndex = 18;
            this.groupBox_EndCtrl.TabStop = false;
            this.groupBox_EndCtrl.Text = "末端控制";
            // 
            // panel_VoiceCtrl
            // 
            this.panel_VoiceCtrl.Controls.Add(this.panel_VoiceCmd);
            this.panel_VoiceCtrl.Controls.Add(this.label44);
            this.panel_VoiceCtrl.Controls.Add(this.label43);
            this.panel_VoiceCtrl.Controls.Add(this.label10);
            this.panel_VoiceCtrl.Controls.Add(this.label9);
            this.panel_VoiceCtrl.Location = new System.Drawing.Point(7, 493);
            this.panel_VoiceCtrl.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel_VoiceCtrl.Name = "panel_VoiceCtrl";
            this.panel_VoiceCtrl.Size = new System.Drawing.Size(325, 130);
            this.panel_VoiceCtrl.TabIndex = 106;
            this.panel_VoiceCtrl.Visible = false;
            // 
            // panel_VoiceCmd
            // 
            this.panel_VoiceCmd.Controls.Add(this.label_VoiceCmdNote);
            this.panel_VoiceCmd.Controls.Add(this.label_VoiceCmd);
            this.panel_VoiceCmd.Location = new System.Drawing.Point(7, 3);
            this.panel_VoiceCmd.Name = "panel_VoiceCmd";
            this.panel_VoiceCmd.Size = new System.Drawing.Size(312, 38);
            this.panel_VoiceCmd.TabIndex = 108;
            this.panel_VoiceCmd.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_VoiceCmd_Paint);
            // 
            // label_VoiceCmdNote
            // 
            this.label_VoiceCmdNote.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_VoiceCmdNote.Location = new System.Drawing.Point(3, 6);
            this.label_VoiceCmdNote.Name = "label_VoiceCmdNote";
            this.label_VoiceCmdNote.Size = new System.Drawing.Size(91, 26);
            this.label_VoiceCmdNote.TabIndex = 105;
            this.label_VoiceCmdNote.Text = "声控命令:";
            this.label_VoiceCmdNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_VoiceCmd
            // 
            this.label_VoiceCmd.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_VoiceCmd.Location = new System.Drawing.Point(107, 6);
            this.label_VoiceCmd.Name = "label_VoiceCmd";
            this.label_VoiceCmd.Size = new System.Drawing.Size(178, 26);
            this.label_VoiceCmd.TabIndex = 105;
            this.label_VoiceCmd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(30, 109);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(217, 15);
            this.label44.TabIndex = 107;
            this.label44.Text = "一十、五、四、三、两、幺、半";
            this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(30, 66);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(262, 15);
            this.label43.TabIndex = 106;
            this.label43.Text = "左倾、右倾、抬头、低头、左转、右转\n";
            this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(30, 46);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(262, 15);
            this.label10.TabIndex = 105;
            this.label10.Text = "左移、右移、上升、下降、前进、后退";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(30, 89);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(210, 15);
            this.label9.TabIndex = 105;
            this.label9.Text = "两百、一百、五十、二十/二零";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // checkBox_IconCtrl
            // 
            this.checkBox_IconCtrl.AutoSize = true;
            this.checkBox_IconCtrl.Location = new System.Drawing.Point(19, 23);
            this.checkBox_IconCtrl.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox_IconCtrl.Name = "checkBox_IconCtrl";
            this.checkBox_IconCtrl.Size = new System.Drawing.Size(89, 19);
            this.checkBox_IconCtrl.TabIndex = 9;
            this.checkBox_IconCtrl.Text = "图标操作";
            this.checkBox_IconCtrl.UseVisualStyleBackColor = true;
            this.checkBox_IconCtrl.CheckedChanged += new System.EventHandler(this.checkBox_IconCtrl_CheckedChanged);
            // 
            // panel_IconCtrl
            // 
            this.panel_IconCtrl.Controls.Add(this.textBox_StepDeltaDis);
            this.panel_IconCtrl.Controls.Add(this.textBox_StepDeltaAngle);
            this.panel_IconCtrl.Controls.Add(this.label12);
            this.panel_IconCtrl.Controls.Add(this.button_EndMoveStepRight);
            this.panel_IconCtrl.Controls.Add(this.button_EndRotateRollLeft);
            this.panel_IconCtrl.Controls.Add(this.button_EndMoveStepLeft);
            this.panel_IconCtrl.Controls.Add(this.button_EndRotateRollRight);
            this.panel_IconCtrl.Controls.Add(this.button_EndRotateTwistRight);
            this.panel_IconCtrl.Controls.Add(this.button_EndMoveStepUp);
            this.panel_IconCtrl.Controls.Add(this.button_EndMoveStepDown);
            this.panel_IconCtrl.Controls.Add(this.button_EndRotateTwistLeft);
            this.panel_IconCtrl.Controls.Add(this.button_EndRotatePitchUp);
            this.panel_IconCtrl.Controls.Add(this.button_EndRotatePitchDown);
            this.panel_IconCtrl.Controls.Add(this.button_EndMoveStepBackward);
            this.panel_IconCtrl.Controls.Add(this.button_EndMoveStepForward);
            this.panel_IconCtrl.Controls.Add(this.label42);
            this.panel_IconCtrl.Controls.Add(this.label25);
            this.panel_IconCtrl.Location = new System.Drawing.Point(7, 48);
            this.panel_IconCtrl.Name = "panel_IconCtrl";
            this.panel_IconCtrl.Size = new System.Drawing.Size(325, 195);
            this.panel_IconCtrl.TabIndex = 107;
            // 
            // textBox_StepDeltaDis
            // 
            this.textBox_StepDeltaDis.Location = new System.Drawing.Point(53, 4);
            this.textBox_StepDeltaDis.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_StepDeltaDis.Name = "textBox_StepDeltaDis";
            this.textBox_StepDeltaDis.Size = new System.Drawing.Size(49, 25);
            this.textBox_StepDeltaDis.TabIndex = 35;
            this.textBox_StepDeltaDis.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_StepDeltaDis.Validated += new System.EventHandler(this.textBox_StepDeltaDis_Validated);
            // 
            // textBox_StepDeltaAngle
            // 
            this.textBox_StepDeltaAngle.Location = new System.Drawing.Point(225, 6);
            this.textBox_StepDeltaAngle.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_StepDeltaAngle.Name = "textBox_StepDeltaAngle";
            this.textBox_StepDeltaAngle.Size = new System.Drawing.Size(49, 25);
            this.textBox_StepDeltaAngle.TabIndex = 35;
            this.textBox_StepDeltaAngle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_StepDeltaAngle.Validated += new System.EventHandler(this.textBox_StepDeltaAngle_Validated);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(107, 8);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(116, 18);
            this.label12.TabIndex = 0;
            this.label12.Text = "<-增量->";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button_EndMoveStepRight
            // 
            this.button_EndMoveStepRight.BackgroundImage = global::FenreNo.Properties.Resources.Right;
            this.button_EndMoveStepRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_EndMoveStepRight.FlatAppearance.BorderSize = 2;
            this.button_EndMoveStepRight.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_EndMoveStepRight.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_EndMoveStepRight.Location = new System.Drawing.Point(105, 68);
            this.button_EndMoveStepRight.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_EndMoveStepRight.Name = "button_EndMoveStepRight";
            this.button_EndMoveStepRight.Size = new System.Drawing.Size(40, 40);
            this.button_EndMoveStepRight.TabIndex = 44;
            this.button_EndMoveStepRight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.button_EndMoveStepRight, "向右，按住可连动");
            this.button_EndMoveStepRight.UseVisualStyleBackColor = true;
            this.button_EndMoveStepRight.Click += new System.EventHandler(this.button_EndMoveStepRight_Click);
            this.button_EndMoveStepRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_EndMoveStepRight_MouseDown);
            this.button_EndMoveStepRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_EndMoveStepRight_MouseUp);
            // 
            // button_EndRotateRollLeft
            // 
            this.button_EndRotateRollLeft.BackgroundImage = global::FenreNo.Properties.Resources.RollLeft;
            this.button_EndRotateRollLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_EndRotateRollLeft.FlatAppearance.BorderSize = 2;
            this.button_EndRotateRollLeft.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_EndRotateRollLeft.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_EndRotateRollLeft.Location = new System.Drawing.Point(180, 68);
            this.button_EndRotateRollLeft.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_EndRotateRollLeft.Name = "button_EndRotateRollLeft";
            this.button_EndRotateRollLeft.Size = new System.Drawing.Size(40, 40);
            this.button_EndRotateRollLeft.TabIndex = 76;
            this.button_EndRotateRollLeft.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.button_EndRotateRollLeft, "左倾，按住可连动");
            this.button_EndRotateRollLeft.UseVisualStyleBackColor = true;
            this.button_EndRotateRollLeft.Click += new System.EventHandler(this.button_EndRotateRollLeft_Click);
            this.button_EndRotateRollLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_EndRotateRollLeft_MouseDown);
            this.button_EndRotateRollLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_EndRotateRollLeft_MouseUp);
            // 
            // button_EndMoveStepLeft
            // 
            this.button_EndMoveStepLeft.BackgroundImage = global::FenreNo.Properties.Resources.Left;
            this.button_EndMoveStepLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_EndMoveStepLeft.FlatAppearance.BorderSize = 2;
            this.button_EndMoveStepLeft.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_EndMoveStepLeft.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_EndMoveStepLeft.Location = new System.Drawing.Point(8, 68);
            this.button_EndMoveStepLeft.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_EndMoveStepLeft.Name = "button_EndMoveStepLeft";
            this.button_EndMoveStepLeft.Size = new System.Drawing.Size(40, 40);
            this.button_EndMoveStepLeft.TabIndex = 43;
            this.button_EndMoveStepLeft.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.button_EndMoveStepLeft, "向左，按住可连动");
            this.button_EndMoveStepLeft.UseVisualStyleBackColor = true;
            this.button_EndMoveStepLeft.Click += new System.EventHandler(this.button_EndMoveStepLeft_Click);
            this.button_EndMoveStepLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_EndMoveStepLeft_MouseDown);
            this.button_EndMoveStepLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_EndMoveStepLeft_MouseUp);
            // 
            // button_EndRotateRollRight
            // 
            this.button_EndRotateRollRight.BackgroundImage = global::FenreNo.Properties.Resources.RollRight;
            this.button_EndRotateRollRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_EndRotateRollRight.FlatAppearance.BorderSize = 2;
            this.button_EndRotateRollRight.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_EndRotateRollRight.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_EndRotateRollRight.Location = new System.Drawing.Point(278, 68);
            this.button_EndRotateRollRight.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_EndRotateRollRight.Name = "button_EndRotateRollRight";
            this.button_EndRotateRollRight.Size = new System.Drawing.Size(40, 40);
            this.button_EndRotateRollRight.TabIndex = 77;
            this.button_EndRotateRollRight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.button_EndRotateRollRight, "右倾，按住可连动");
            this.button_EndRotateRollRight.UseVisualStyleBackColor = true;
            this.button_EndRotateRollRight.Click += new System.EventHandler(this.button_EndRotateRollRight_Click);
            this.button_EndRotateRollRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_EndRotateRollRight_MouseDown);
            this.button_EndRotateRollRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_EndRotateRollRight_MouseUp);
            // 
            // button_EndRotateTwistRight
            // 
            this.button_EndRotateTwistRight.BackgroundImage = global::FenreNo.Properties.Resources.TwistRight;
            this.button_EndRotateTwistRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_EndRotateTwistRight.FlatAppearance.BorderSize = 2;
            this.button_EndRotateTwistRight.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_EndRotateTwistRight.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_EndRotateTwistRight.Location = new System.Drawing.Point(258, 148);
            this.button_EndRotateTwistRight.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_EndRotateTwistRight.Name = "button_EndRotateTwistRight";
            this.button_EndRotateTwistRight.Size = new System.Drawing.Size(40, 40);
            this.button_EndRotateTwistRight.TabIndex = 81;
            this.button_EndRotateTwistRight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.button_EndRotateTwistRight, "右转，按住可连动");
            this.button_EndRotateTwistRight.UseVisualStyleBackColor = true;
            this.button_EndRotateTwistRight.Click += new System.EventHandler(this.button_EndRotateTwistRight_Click);
            this.button_EndRotateTwistRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_EndRotateTwistRight_MouseDown);
            this.button_EndRotateTwistRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_EndRotateTwistRight_MouseUp);
            // 
            // button_EndMoveStepUp
            // 
            this.button_EndMoveStepUp.BackgroundImage = global::FenreNo.Properties.Resources.Up;
            this.button_EndMoveStepUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_EndMoveStepUp.FlatAppearance.BorderSize = 2;
            this.button_EndMoveStepUp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_EndMoveStepUp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_EndMoveStepUp.Location = new System.Drawing.Point(57, 35);
            this.button_EndMoveStepUp.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_EndMoveStepUp.Name = "button_EndMoveStepUp";
            this.button_EndMoveStepUp.Size = new System.Drawing.Size(40, 40);
            this.button_EndMoveStepUp.TabIndex = 45;
            this.button_EndMoveStepUp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.button_EndMoveStepUp, "向上，按住可连动");
            this.button_EndMoveStepUp.UseVisualStyleBackColor = true;
            this.button_EndMoveStepUp.Click += new System.EventHandler(this.button_EndMoveStepUp_Click);
            this.button_EndMoveStepUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_EndMoveStepUp_MouseDown);
            this.button_EndMoveStepUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_EndMoveStepUp_MouseUp);
            // 
            // button_EndMoveStepDown
            // 
            this.button_EndMoveStepDown.BackgroundImage = global::FenreNo.Properties.Resources.Down;
            this.button_EndMoveStepDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_EndMoveStepDown.FlatAppearance.BorderSize = 2;
            this.button_EndMoveStepDown.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_EndMoveStepDown.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_EndMoveStepDown.Location = new System.Drawing.Point(57, 102);
            this.button_EndMoveStepDown.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_EndMoveStepDown.Name = "button_EndMoveStepDown";
            this.button_EndMoveStepDown.Size = new System.Drawing.Size(40, 40);
            this.button_EndMoveStepDown.TabIndex = 46;
            this.button_EndMoveStepDown.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.button_EndMoveStepDown, "向下，按住可连动");
            this.button_EndMoveStepDown.UseVisualStyleBackColor = true;
            this.button_EndMoveStepDown.Click += new System.EventHandler(this.button_EndMoveStepDown_Click);
            this.button_EndMoveStepDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_EndMoveStepDown_MouseDown);
            this.button_EndMoveStepDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_EndMoveStepDown_MouseUp);
            // 
            // button_EndRotateTwistLeft
            // 
            this.button_EndRotateTwistLeft.BackgroundImage = global::FenreNo.Properties.Resources.TwistLeft;
            this.button_EndRotateTwistLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_EndRotateTwistLeft.FlatAppearance.BorderSize = 2;
            this.button_EndRotateTwistLeft.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_EndRotateTwistLeft.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_EndRotateTwistLeft.Location = new System.Drawing.Point(200, 148);
            this.button_EndRotateTwistLeft.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_EndRotateTwistLeft.Name = "button_EndRotateTwistLeft";
            this.button_EndRotateTwistLeft.Size = new System.Drawing.Size(40, 40);
            this.button_EndRotateTwistLeft.TabIndex = 80;
            this.button_EndRotateTwistLeft.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.button_EndRotateTwistLeft, "左转，按住可连动");
            this.button_EndRotateTwistLeft.UseVisualStyleBackColor = true;
            this.button_EndRotateTwistLeft.Click += new System.EventHandler(this.button_EndRotateTwistLeft_Click);
            this.button_EndRotateTwistLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_EndRotateTwistLeft_MouseDown);
            this.button_EndRotateTwistLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_EndRotateTwistLeft_MouseUp);
            // 
            // button_EndRotatePitchUp
            // 
            this.button_EndRotatePitchUp.BackgroundImage = global::FenreNo.Properties.Resources.PitchUp;
            this.button_EndRotatePitchUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_EndRotatePitchUp.FlatAppearance.BorderSize = 2;
            this.button_EndRotatePitchUp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_EndRotatePitchUp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_EndRotatePitchUp.Location = new System.Drawing.Point(229, 102);
            this.button_EndRotatePitchUp.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_EndRotatePitchUp.Name = "button_EndRotatePitchUp";
            this.button_EndRotatePitchUp.Size = new System.Drawing.Size(40, 40);
            this.button_EndRotatePitchUp.TabIndex = 78;
            this.button_EndRotatePitchUp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.button_EndRotatePitchUp, "后仰，按住可连动");
            this.button_EndRotatePitchUp.UseVisualStyleBackColor = true;
            this.button_EndRotatePitchUp.Click += new System.EventHandler(this.button_EndRotatePitchUp_Click);
            this.button_EndRotatePitchUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_EndRotatePitchUp_MouseDown);
            this.button_EndRotatePitchUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_EndRotatePitchUp_MouseUp);
            // 
            // button_EndRotatePitchDown
            // 
            this.button_EndRotatePitchDown.BackgroundImage = global::FenreNo.Properties.Resources.PitchDown;
            this.button_EndRotatePitchDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_EndRotatePitchDown.FlatAppearance.BorderSize = 2;
            this.button_EndRotatePitchDown.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_EndRotatePitchDown.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_EndRotatePitchDown.Location = new System.Drawing.Point(229, 35);
            this.button_EndRotatePitchDown.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_EndRotatePitchDown.Name = "button_EndRotatePitchDown";
            this.button_EndRotatePitchDown.Size = new System.Drawing.Size(40, 40);
            this.button_EndRotatePitchDown.TabIndex = 79;
            this.button_EndRotatePitchDown.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.button_EndRotatePitchDown, "前俯，按住可连动");
            this.button_EndRotatePitchDown.UseVisualStyleBackColor = true;
            this.button_EndRotatePitchDown.Click += new System.EventHandler(this.button_EndRotatePitchDown_Click);
            this.button_EndRotatePitchDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_EndRotatePitchDown_MouseDown);
            this.button_EndRotatePitchDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_EndRotatePitchDown_MouseUp);
            // 
            // button_EndMoveStepBackward
            // 
            this.button_EndMoveStepBackward.BackgroundImage = global::FenreNo.Properties.Resources.Backward;
            this.button_EndMoveStepBackward.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_EndMoveStepBackward.FlatAppearance.BorderSize = 2;
            this.button_EndMoveStepBackward.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_EndMoveStepBackward.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_EndMoveStepBackward.Location = new System.Drawing.Point(86, 148);
            this.button_EndMoveStepBackward.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_EndMoveStepBackward.Name = "button_EndMoveStepBackward";
            this.button_EndMoveStepBackward.Size = new System.Drawing.Size(40, 40);
            this.button_EndMoveStepBackward.TabIndex = 47;
            this.button_EndMoveStepBackward.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.button_EndMoveStepBackward, "向后，按住可连动");
            this.button_EndMoveStepBackward.UseVisualStyleBackColor = true;
            this.button_EndMoveStepBackward.Click += new System.EventHandler(this.button_EndMoveStepBackward_Click);
            this.button_EndMoveStepBackward.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_EndMoveStepBackward_MouseDown);
            this.button_EndMoveStepBackward.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_EndMoveStepBackward_MouseUp);
            // 
            // button_EndMoveStepForward
            // 
            this.button_EndMoveStepForward.BackgroundImage = global::FenreNo.Properties.Resources.Forward;
            this.button_EndMoveStepForward.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_EndMoveStepForward.FlatAppearance.BorderSize = 2;
            this.button_EndMoveStepForward.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_EndMoveStepForward.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_EndMoveStepForward.Location = new System.Drawing.Point(28, 148);
            this.button_EndMoveStepForward.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_EndMoveStepForward.Name = "button_EndMoveStepForward";
            this.button_EndMoveStepForward.Size = new System.Drawing.Size(40, 40);
            this.button_EndMoveStepForward.TabIndex = 48;
            this.button_EndMoveStepForward.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.button_EndMoveStepForward, "向前，按住可连动");
            this.button_EndMoveStepForward.UseVisualStyleBackColor = true;
            this.button_EndMoveStepForward.Click += new System.EventHandler(this.button_EndMoveStepForward_Click);
            this.button_EndMoveStepForward.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_EndMoveStepForward_MouseDown);
            this.button_EndMoveStepForward.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_EndMoveStepForward_MouseUp);
            // 
            // label42
            // 
            this.label42.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label42.Location = new System.Drawing.Point(223, 79);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(53, 18);
            this.label42.TabIndex = 82;
            this.label42.Text = "旋转";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label25
            // 
            this.label25.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label25.Location = new System.Drawing.Point(50, 79);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(53, 18);
            this.label25.TabIndex = 76;
            this.label25.Text = "平移";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox_Operation
            // 
            this.groupBox_Operation.Controls.Add(this.checkBox_SafetyConstrains);
            this.groupBox_Operation.Controls.Add(this.checkBox_PosAdjust);
            this.groupBox_Operation.Controls.Add(this.checkBox_SmartMove);
            this.groupBox_Operation.Controls.Add(this.radioButton_ControlMode);
            this.groupBox_Operation.Controls.Add(this.checkBox_PathCtrl);
            this.groupBox_Operation.Controls.Add(this.radioButton_DebugMode);
            this.groupBox_Operation.Controls.Add(this.checkBox_EndCtrl);
            this.groupBox_Operation.Controls.Add(this.checkBox_StepMove);
            this.groupBox_Operation.Controls.Add(this.checkBox_Drift);
            this.groupBox_Operation.Location = new System.Drawing.Point(656, 8);
            this.groupBox_Operation.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox_Operation.Name = "groupBox_Operation";
            this.groupBox_Operation.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox_Operation.Size = new System.Drawing.Size(339, 112);
            this.groupBox_Operation.TabIndex = 64;
            this.groupBox_Operation.TabStop = false;
            this.groupBox_Operation.Text = "操作模式和方法";
            // 
            // checkBox_SafetyConstrains
            // 
            this.checkBox_SafetyConstrains.AutoSize = true;
            this.checkBox_SafetyConstrains.Location = new System.Drawing.Point(235, 82);
        }
    }
}
