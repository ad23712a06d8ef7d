namespace FenreNo
{
    using System;
    using System.Windows.Forms;
    using UniExpEventProcessing;

    public partial class FenreNo : Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label_ObjectType = new System.Windows.Forms.Label();
            this.button_PastePos = new System.Windows.Forms.Button();
            this.button_CopyPos = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBox_PreDefinedPoints = new System.Windows.Forms.ComboBox();
            this.label_ViewWindow = new System.Windows.Forms.Label();
            this.comboBox_ViewWindow = new System.Windows.Forms.ComboBox();
            this.label_ObjectName = new System.Windows.Forms.Label();
            this.radioButton_Other = new System.Windows.Forms.RadioButton();
            this.radioButton_HTY = new System.Windows.Forms.RadioButton();
            this.radioButton_Arm = new System.Windows.Forms.RadioButton();
            this.radioButton_Camera = new System.Windows.Forms.RadioButton();
            this.label_Base = new System.Windows.Forms.Label();
            this.comboBox_Base = new System.Windows.Forms.ComboBox();
            this.button_SavePos = new System.Windows.Forms.Button();
            this.button_SetPos = new System.Windows.Forms.Button();
            this.textBox_TargetV6 = new System.Windows.Forms.TextBox();
            this.textBox_TargetV8 = new System.Windows.Forms.TextBox();
            this.textBox_TargetV5 = new System.Windows.Forms.TextBox();
            this.textBox_TargetV7 = new System.Windows.Forms.TextBox();
            this.textBox_TargetV1 = new System.Windows.Forms.TextBox();
            this.textBox_TargetV4 = new System.Windows.Forms.TextBox();
            this.textBox_TargetV3 = new System.Windows.Forms.TextBox();
            this.textBox_TargetV2 = new System.Windows.Forms.TextBox();
            this.comboBox_Target = new System.Windows.Forms.ComboBox();
            this.textBox_StepMoveDeltaV6 = new System.Windows.Forms.TextBox();
            this.textBox_StepMoveDeltaV8 = new System.Windows.Forms.TextBox();
            this.textBox_StepMoveDeltaV5 = new System.Windows.Forms.TextBox();
            this.textBox_StepMoveDeltaV7 = new System.Windows.Forms.TextBox();
            this.textBox_StepMoveDeltaV4 = new System.Windows.Forms.TextBox();
            this.textBox_V6 = new System.Windows.Forms.TextBox();
            this.textBox_StepMoveDeltaV3 = new System.Windows.Forms.TextBox();
            this.textBox_V8 = new System.Windows.Forms.TextBox();
            this.textBox_V5 = new System.Windows.Forms.TextBox();
            this.textBox_StepMoveDeltaV2 = new System.Windows.Forms.TextBox();
            this.textBox_V7 = new System.Windows.Forms.TextBox();
            this.textBox_V4 = new System.Windows.Forms.TextBox();
            this.textBox_StepMoveDeltaV1 = new System.Windows.Forms.TextBox();
            this.textBox_V3 = new System.Windows.Forms.TextBox();
            this.checkBox_StepMove = new System.Windows.Forms.CheckBox();
            this.textBox_V2 = new System.Windows.Forms.TextBox();
            this.label_V6 = new System.Windows.Forms.Label();
            this.label_V8 = new System.Windows.Forms.Label();
            this.label_V5 = new System.Windows.Forms.Label();
            this.label_V7 = new System.Windows.Forms.Label();
            this.checkBox_JoyStickCtrl = new System.Windows.Forms.CheckBox();
            this.label_V4 = new System.Windows.Forms.Label();
            this.label_V3 = new System.Windows.Forms.Label();
            this.textBox_V1 = new System.Windows.Forms.TextBox();
            this.label_V2 = new System.Windows.Forms.Label();
            this.label_V1 = new System.Windows.Forms.Label();
            this.label_Time = new System.Windows.Forms.Label();
            this.button_Exit = new System.Windows.Forms.Button();
            this.button_SelectPathFile = new System.Windows.Forms.Button();
            this.textBox_PathFile = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.button_RunPath = new System.Windows.Forms.Button();
            this.button_GenPath = new System.Windows.Forms.Button();
            this.button_SavePath = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox_MovingSpeed = new System.Windows.Forms.TextBox();
            this.textBox_EstimatedTime = new System.Windows.Forms.TextBox();
            this.textBox_MinDisHTY = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.textBox_MinDis = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.textBox_Object2HTY = new System.Windows.Forms.TextBox();
            this.textBox_Object1HTY = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.textBox_Object2 = new System.Windows.Forms.TextBox();
            this.textBox_Object1 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.listBox_Cmd = new System.Windows.Forms.ListBox();
            this.groupBox_RealPos = new System.Windows.Forms.GroupBox();
            this.textBox_V9 = new System.Windows.Forms.TextBox();
            this.button_GetPos = new System.Windows.Forms.Button();
            this.groupBox_TargetPos = new System.Windows.Forms.GroupBox();
            this.button_CopyTargetPos = new System.Windows.Forms.Button();
            this.textBox_TargetV9 = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.checkBox_ShowCCS = new System.Windows.Forms.CheckBox();
            this.label_V9 = new System.Windows.Forms.Label();
            this.groupBox_JoyStick = new System.Windows.Forms.GroupBox();
            this.trackBar_CtrlRatioRotation = new System.Windows.Forms.TrackBar();
            this.Bar1_Z = new UniExpControls.ColorBar();
            this.Bar_Rx = new UniExpControls.ColorBar();
            this.Bar_X = new UniExpControls.ColorBar();
            this.Bar_Y = new UniExpControls.ColorBar();
            this.Bar_Z = new UniExpControls.ColorBar();
            this.Bar_Rz = new UniExpControls.ColorBar();
            this.Bar_Ry = new UniExpControls.ColorBar();
            this.Bar1_X = new UniExpControls.ColorBar();
            this.Bar1_Y = new UniExpControls.ColorBar();
            this.Bar1_Rz = new UniExpControls.ColorBar();
            this.Bar1_Ry = new UniExpControls.ColorBar();
            this.Bar1_Rx = new UniExpControls.ColorBar();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.trackBar_CtrlRatioTranslation = new System.Windows.Forms.TrackBar();
            this.textBox_TimeDelay = new System.Windows.Forms.TextBox();
            this.label_TimeDelay = new System.Windows.Forms.Label();
            this.groupBox_Delta = new System.Windows.Forms.GroupBox();
            this.textBox_StepMoveDeltaV9 = new System.Windows.Forms.TextBox();
            this.checkBox_SmartMove = new System.Windows.Forms.CheckBox();
            this.groupBox_Target = new System.Windows.Forms.GroupBox();
            this.checkBox_OnSmallArm = new System.Windows.Forms.CheckBox();
            this.checkBox_OnBigArm = new System.Windows.Forms.CheckBox();
            this.groupBox_ArmCtrl = new System.Windows.Forms.GroupBox();
            this.radioButton_Pos = new System.Windows.Forms.RadioButton();
            this.radioButton_Angle = new System.Windows.Forms.RadioButton();
            this.checkBox_Drift = new System.Windows.Forms.CheckBox();
            this.checkBox_PathCtrl = new System.Windows.Forms.CheckBox();
            this.checkBox_EndCtrl = new System.Windows.Forms.CheckBox();
            this.checkBox_VoiceCtrl = new System.Windows.Forms.CheckBox();
            this.groupBox_ButtonMove = new System.Windows.Forms.GroupBox();
            this.button_StepMoveV1R = new System.Windows.Forms.Button();
            this.button_StepMoveV2R = new System.Windows.Forms.Button();
            this.button_StepMoveV1 = new System.Windows.Forms.Button();
            this.button_StepMoveV6R = new System.Windows.Forms.Button();
            this.button_StepMoveV2 = new System.Windows.Forms.Button();
            this.button_StepMoveV3R = new System.Windows.Forms.Button();
            this.button_StepMoveV6 = new System.Windows.Forms.Button();
            this.button_StepMoveV9R = new System.Windows.Forms.Button();
            this.button_StepMoveV3 = new System.Windows.Forms.Button();
            this.button_StepMoveV8R = new System.Windows.Forms.Button();
            this.button_StepMoveV9 = new System.Windows.Forms.Button();
            this.button_StepMoveV4R = new System.Windows.Forms.Button();
            this.button_StepMoveV8 = new System.Windows.Forms.Button();
            this.button_StepMoveV5R = new System.Windows.Forms.Button();
            this.button_StepMoveV4 = new System.Windows.Forms.Button();
            this.button_StepMoveV7R = new System.Windows.Forms.Button();
            this.button_StepMoveV5 = new System.Windows.Forms.Button();
            this.button_StepMoveV7 = new System.Windows.Forms.Button();
            this.label37 = new System.Windows.Forms.Label();
            this.textBox_Closeness = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_SmartMoveSpeed = new System.Windows.Forms.TextBox();
            this.groupBox_Collision = new System.Windows.Forms.GroupBox();
            this.textBox_AlarmThreshold = new System.Windows.Forms.TextBox();
            this.label_AlarmThreshold = new System.Windows.Forms.Label();
            this.checkBox_StopOnAlarm = new System.Windows.Forms.CheckBox();
            this.checkBox_VoiceAlarm = new System.Windows.Forms.CheckBox();
            this.groupBox_Path = new System.Windows.Forms.GroupBox();
            this.checkBox_ShowPosByBigArm = new System.Windows.Forms.CheckBox();
            this.checkBox_ShowPosByHTY5 = new System.Windows.Forms.CheckBox();
            this.label24 = new System.Windows.Forms.Label();
            this.tableLayoutPanel_Path = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button_TestPath = new System.Windows.Forms.Button();
            this.checkBox_ShowTrace = new System.Windows.Forms.CheckBox();
            this.checkBox_Reverse = new System.Windows.Forms.CheckBox();
            this.checkBox_Interp = new System.Windows.Forms.CheckBox();
            this.checkBox_AutoPath = new System.Windows.Forms.CheckBox();
            this.button_CalAcceleration = new System.Windows.Forms.Button();
            this.groupBox_RawPathPoints = new System.Windows.Forms.GroupBox();
            this.button_MoveDownPathPoint = new System.Windows.Forms.Button();
            this.button_MoveUpPathPoint = new System.Windows.Forms.Button();
            this.label_XPathPoint = new System.Windows.Forms.Label();
            this.label_ThetaPathPoint = new System.Windows.Forms.Label();
            this.textBox_MaxDis = new System.Windows.Forms.TextBox();
            this.label_MaxDis = new System.Windows.Forms.Label();
            this.button_DeleteSelectedPathPoint = new System.Windows.Forms.Button();
            this.label40 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.button_SelectPathPointsFile = new System.Windows.Forms.Button();
            this.listBox_RawPathPoints = new System.Windows.Forms.ListBox();
            this.button_AutoSelectMidPoints = new System.Windows.Forms.Button();
            this.button_SaveRawPathPoints = new System.Windows.Forms.Button();
            this.textBox_RawPathPointsFile = new System.Windows.Forms.TextBox();
            this.button_SetCurrentPathPoint = new System.Windows.Forms.Button();
            this.button_UpdateSelectedPathPoint = new System.Windows.Forms.Button();
            this.groupBox_CandidatePoints = new System.Windows.Forms.GroupBox();
            this.button_SortCandidatePoints = new System.Windows.Forms.Button();
            this.button_DecreaseTheta = new System.Windows.Forms.Button();
            this.button_DecreaseX = new System.Windows.Forms.Button();
            this.button_IncreaseTheta = new System.Windows.Forms.Button();
            this.button_IncreaseX = new System.Windows.Forms.Button();
            this.label_CurrentTheta = new System.Windows.Forms.Label();
            this.textBox_Theta2 = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label_CandidatePointFile = new System.Windows.Forms.Label();
            this.textBox_X1 = new System.Windows.Forms.TextBox();
            this.button_SaveCandidatePoints = new System.Windows.Forms.Button();
            this.checkBox_FilterTheta = new System.Windows.Forms.CheckBox();
            this.label_CurrentX = new System.Windows.Forms.Label();
            this.textBox_CandidatePointsFile = new System.Windows.Forms.TextBox();
            this.textBox_Theta1 = new System.Windows.Forms.TextBox();
            this.button_SelectCandidatePointsFile = new System.Windows.Forms.Button();
            this.checkBox_FilterX = new System.Windows.Forms.CheckBox();
            this.textBox_X2 = new System.Windows.Forms.TextBox();
            this.button_SetCurrentCandidatePoint = new System.Windows.Forms.Button();
            this.label45 = new System.Windows.Forms.Label();
            this.button_UpdateSelectedCandidatePoint = new System.Windows.Forms.Button();
            this.label46 = new System.Windows.Forms.Label();
            this.listBox_CandidatePoints = new System.Windows.Forms.ListBox();
            this.label_CandidatePoints = new System.Windows.Forms.Label();
            this.button_DeleteSelectedCandidatePoint = new System.Windows.Forms.Button();
            this.groupBox_Cmd = new System.Windows.Forms.GroupBox();
            this.timer_PerformMovement = new System.Timers.Timer();
            this.groupBox_Monitoring = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.buttonHTYCancel = new System.Windows.Forms.Button();
            this.button_HTYGo = new System.Windows.Forms.Button();
            this.button_ReportHTYRisk = new System.Windows.Forms.Button();
            this.button_ReportDisable = new System.Windows.Forms.Button();
            this.button_HTYStop = new System.Windows.Forms.Button();
            this.button_ResetPos = new System.Windows.Forms.Button();
            this.button_AdjustPos = new System.Windows.Forms.Button();
            this.button_DriftReturn = new System.Windows.Forms.Button();
            this.label_Feedback = new System.Windows.Forms.Label();
            this.button_SetStandardView = new System.Windows.Forms.Button();
            this.button_SetStandardViewHTY1 = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.buttonArmCancel = new System.Windows.Forms.Button();
            this.button_ArmGo = new System.Windows.Forms.Button();
            this.button_ArmStop = new System.Windows.Forms.Button();
            this.button_ReportArmRisk = new System.Windows.Forms.Button();
            this.button_ReportFinish = new System.Windows.Forms.Button();
            this.button_Giveup = new System.Windows.Forms.Button();
            this.groupBox_Var = new System.Windows.Forms.GroupBox();
            this.listBox_Var = new System.Windows.Forms.ListBox();
            this.timer_Feedback = new System.Timers.Timer();
            this.radioButton_ControlMode = new System.Windows.Forms.RadioButton();
            this.radioButton_DebugMode = new System.Windows.Forms.RadioButton();
            this.groupBox_Param = new System.Windows.Forms.GroupBox();
            this.textBox_SmallArm_J7 = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.textBox_BigArm_J7 = new System.Windows.Forms.TextBox();
            this.label_JointAngle = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.textBox_SmallArm_J1 = new System.Windows.Forms.TextBox();
            this.textBox_SmallArm_J2 = new System.Windows.Forms.TextBox();
            this.textBox_SmallArm_J3 = new System.Windows.Forms.TextBox();
            this.textBox_SmallArm_J4 = new System.Windows.Forms.TextBox();
            this.textBox_SmallArm_J5 = new System.Windows.Forms.TextBox();
            this.textBox_SmallArm_J6 = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.textBox_BigArm_J1 = new System.Windows.Forms.TextBox();
            this.textBox_BigArm_J2 = new System.Windows.Forms.TextBox();
            this.textBox_BigArm_J3 = new System.Windows.Forms.TextBox();
            this.textBox_BigArm_J4 = new System.Windows.Forms.TextBox();
            this.textBox_BigArm_J5 = new System.Windows.Forms.TextBox();
            this.textBox_BigArm_J6 = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label_BigArmEnd = new System.Windows.Forms.Label();
            this.label_SmallArmEnd = new System.Windows.Forms.Label();
            this.comboBox_Obj3 = new System.Windows.Forms.ComboBox();
            this.textBox_Obj3_X = new System.Windows.Forms.TextBox();
            this.textBox_Obj3_Y = new System.Windows.Forms.TextBox();
            this.textBox_Obj3_Z = new System.Windows.Forms.TextBox();
            this.textBox_Obj3_Rz = new System.Windows.Forms.TextBox();
            this.textBox_Obj3_Ry = new System.Windows.Forms.TextBox();
            this.textBox_Obj3_Rx = new System.Windows.Forms.TextBox();
            this.comboBox_Obj2 = new System.Windows.Forms.ComboBox();
            this.textBox_Obj2_X = new System.Windows.Forms.TextBox();
            this.textBox_Obj2_Y = new System.Windows.Forms.TextBox();
            this.textBox_Obj2_Z = new System.Windows.Forms.TextBox();
            this.textBox_Obj2_Rz = new System.Windows.Forms.TextBox();
            this.textBox_Obj2_Ry = new System.Windows.Forms.TextBox();
            this.textBox_Obj2_Rx = new System.Windows.Forms.TextBox();
            this.comboBox_Obj1 = new System.Windows.Forms.ComboBox();
            this.textBox_Obj1_X = new System.Windows.Forms.TextBox();
            this.textBox_Obj1_Y = new System.Windows.Forms.TextBox();
            this.textBox_Obj1_Z = new System.Windows.Forms.TextBox();
            this.textBox_Obj1_Rz = new System.Windows.Forms.TextBox();
            this.textBox_Obj1_Ry = new System.Windows.Forms.TextBox();
            this.textBox_Obj1_Rx = new System.Windows.Forms.TextBox();
            this.textBox_SmallArm_X = new System.Windows.Forms.TextBox();
            this.textBox_SmallArm_Y = new System.Windows.Forms.TextBox();
            this.textBox_SmallArm_Z = new System.Windows.Forms.TextBox();
            this.textBox_SmallArm_Rz = new System.Windows.Forms.TextBox();
            this.textBox_SmallArm_Ry = new System.Windows.Forms.TextBox();
            this.textBox_SmallArm_Rx = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.textBox_BigArm_X = new System.Windows.Forms.TextBox();
            this.textBox_BigArm_Y = new System.Windows.Forms.TextBox();
            this.textBox_BigArm_Z = new System.Windows.Forms.TextBox();
            this.textBox_BigArm_Rz = new System.Windows.Forms.TextBox();
            this.textBox_BigArm_Ry = new System.Windows.Forms.TextBox();
            this.textBox_BigArm_Rx = new System.Windows.Forms.TextBox();
            this.groupBox_EndCtrl = new System.Windows.Forms.GroupBox();
            this.panel_VoiceCtrl = new System.Windows.Forms.Panel();
            this.panel_VoiceCmd = new System.Windows.Forms.Panel();
            this.label_VoiceCmdNote = new System.Windows.Forms.Label();
            this.label_VoiceCmd = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.checkBox_IconCtrl = new System.Windows.Forms.CheckBox();
            this.panel_IconCtrl = new System.Windows.Forms.Panel();
            this.textBox_StepDeltaDis = new System.Windows.Forms.TextBox();
            this.textBox_StepDeltaAngle = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.button_EndMoveStepRight = new System.Windows.Forms.Button();
            this.button_EndRotateRollLeft = new System.Windows.Forms.Button();
            this.button_EndMoveStepLeft = new System.Windows.Forms.Button();
            this.button_EndRotateRollRight = new System.Windows.Forms.Button();
            this.button_EndRotateTwistRight = new System.Windows.Forms.Button();
            this.button_EndMoveStepUp = new System.Windows.Forms.Button();
            this.button_EndMoveStepDown = new System.Windows.Forms.Button();
            this.button_EndRotateTwistLeft = new System.Windows.Forms.Button();
            this.button_EndRotatePitchUp = new System.Windows.Forms.Button();
            this.button_EndRotatePitchDown = new System.Windows.Forms.Button();
            this.button_EndMoveStepBackward = new System.Windows.Forms.Button();
            this.button_EndMoveStepForward = new System.Windows.Forms.Button();
            this.label42 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.groupBox_Operation = new System.Windows.Forms.GroupBox();
            this.checkBox_SafetyConstrains = new System.Windows.Forms.CheckBox();
            this.checkBox_PosAdjust = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox_ArmLock = new System.Windows.Forms.GroupBox();
            this.checkBox_LockBigArmAngle6 = new System.Windows.Forms.CheckBox();
            this.checkBox_LockSmallArmAngle7 = new System.Windows.Forms.CheckBox();
            this.checkBox_LockBigArmAngle7 = new System.Windows.Forms.CheckBox();
            this.checkBox_LockSmallArmAngle6 = new System.Windows.Forms.CheckBox();
            this.checkBox_LockBigArmAngle5 = new System.Windows.Forms.CheckBox();
            this.checkBox_LockSmallArmAngle5 = new System.Windows.Forms.CheckBox();
            this.checkBox_LockBigArmAngle4 = new System.Windows.Forms.CheckBox();
            this.checkBox_LockSmallArmAngle4 = new System.Windows.Forms.CheckBox();
            this.checkBox_LockBigArmAngle3 = new System.Windows.Forms.CheckBox();
            this.checkBox_LockSmallArmAngle3 = new System.Windows.Forms.CheckBox();
            this.checkBox_LockBigArmAngle2 = new System.Windows.Forms.CheckBox();
            this.checkBox_LockSmallArmAngle2 = new System.Windows.Forms.CheckBox();
            this.checkBox_LockBigArmAngle1 = new System.Windows.Forms.CheckBox();
            this.checkBox_LockSmallArmAngle1 = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.timer_EndMove = new System.Timers.Timer();
            this.timer_StepMove = new System.Timers.Timer();
            this.groupBox_PathTool = new System.Windows.Forms.GroupBox();
            this.button_Sort = new System.Windows.Forms.Button();
            this.button_RemoveSolved = new System.Windows.Forms.Button();
            this.button_ReCal = new System.Windows.Forms.Button();
            this.button_Filter = new System.Windows.Forms.Button();
            this.button_CalAngle = new System.Windows.Forms.Button();
            this.label47 = new System.Windows.Forms.Label();
            this.button_GenPoint = new System.Windows.Forms.Button();
            this.button_CreateStandardView = new System.Windows.Forms.Button();
            this.panel_Misc = new System.Windows.Forms.Panel();
            this.tableLayoutPanel_Misc = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox_Tool = new System.Windows.Forms.GroupBox();
            this.button_ShowParam = new System.Windows.Forms.Button();
            this.button_SetPosHTY5 = new System.Windows.Forms.Button();
            this.button_SetParticipant = new System.Windows.Forms.Button();
            this.groupBox_Replay = new System.Windows.Forms.GroupBox();
            this.label_LineNum = new System.Windows.Forms.Label();
            this.trackBar_ReplayStatus = new System.Windows.Forms.TrackBar();
            this.panel2 = new System.Windows.Forms.Panel();
            this.textBox_ReplayTimeInterval = new System.Windows.Forms.TextBox();
            this.radioButton_BySpeedRatio = new System.Windows.Forms.RadioButton();
            this.textBox_ReplaySpeedRatio = new System.Windows.Forms.TextBox();
            this.button_ReplayStop = new System.Windows.Forms.Button();
            this.radioButton_ByTimeInterval = new System.Windows.Forms.RadioButton();
            this.button_ReplayStart = new System.Windows.Forms.Button();
            this.label_CurrentCmd = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.button_SelectLogFile = new System.Windows.Forms.Button();
            this.textBox_LogFile = new System.Windows.Forms.TextBox();
            this.timer_SmartMoving = new System.Timers.Timer();
            this.groupBox_SmartMove = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.textBox_SmartMoveAngle = new System.Windows.Forms.TextBox();
            this.textBox_SmartMoveDis = new System.Windows.Forms.TextBox();
            this.panel_Dev = new System.Windows.Forms.Panel();
            this.label38 = new System.Windows.Forms.Label();
            this.textBox_ReqCloseness = new System.Windows.Forms.TextBox();
            this.groupBox_MoveMode = new System.Windows.Forms.GroupBox();
            this.radioButton_Animation = new System.Windows.Forms.RadioButton();
            this.radioButton_DirectGo = new System.Windows.Forms.RadioButton();
            this.groupBox_PosAdjust = new System.Windows.Forms.GroupBox();
            this.label_CloseValue = new System.Windows.Forms.Label();
            this.label_Duration = new System.Windows.Forms.Label();
            this.label_DurationUnit = new System.Windows.Forms.Label();
            this.timer_Animation = new System.Timers.Timer();
            this.groupBox_RealPos.SuspendLayout();
            this.groupBox_TargetPos.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox_JoyStick.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_CtrlRatioRotation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_CtrlRatioTranslation)).BeginInit();
            this.groupBox_Delta.SuspendLayout();
            this.groupBox_Target.SuspendLayout();
            this.groupBox_ArmCtrl.SuspendLayout();
            this.groupBox_ButtonMove.SuspendLayout();
            this.groupBox_Collision.SuspendLayout();
            this.groupBox_Path.SuspendLayout();
            this.tableLayoutPanel_Path.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox_RawPathPoints.SuspendLayout();
            this.groupBox_CandidatePoints.SuspendLayout();
            this.groupBox_Cmd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timer_PerformMovement)).BeginInit();
            this.groupBox_Monitoring.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox_Var.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timer_Feedback)).BeginInit();
            this.groupBox_Param.SuspendLayout();
            this.groupBox_EndCtrl.SuspendLayout();
            this.panel_VoiceCtrl.SuspendLayout();
            this.panel_VoiceCmd.SuspendLayout();
            this.panel_IconCtrl.SuspendLayout();
            this.groupBox_Operation.SuspendLayout();
            this.groupBox_ArmLock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timer_EndMove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timer_StepMove)).BeginInit();
            this.groupBox_PathTool.SuspendLayout();
            this.panel_Misc.SuspendLayout();
            this.tableLayoutPanel_Misc.SuspendLayout();
            this.groupBox_Tool.SuspendLayout();
            this.groupBox_Replay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_ReplayStatus)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timer_SmartMoving)).BeginInit();
            this.groupBox_SmartMove.SuspendLayout();
            this.panel_Dev.SuspendLayout();
            this.groupBox_MoveMode.SuspendLayout();
            this.groupBox_PosAdjust.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timer_Animation)).BeginInit();
            this.SuspendLayout();
            // 
            // label_ObjectType
            // 
            this.label_ObjectType.Location = new System.Drawing.Point(5, 22);
            this.label_ObjectType.Name = "label_ObjectType";
            this.label_ObjectType.Size = new System.Drawing.Size(61, 18);
            this.label_ObjectType.TabIndex = 0;
            this.label_ObjectType.Text = "类别:";
            this.label_ObjectType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label_ObjectType.DoubleClick += new System.EventHandler(this.label_ObjectType_DoubleClick);
            // 
            // button_PastePos
            // 
            this.button_PastePos.Location = new System.Drawing.Point(61, 394);
            this.button_PastePos.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_PastePos.Name = "button_PastePos";
            this.button_PastePos.Size = new System.Drawing.Size(51, 28);
            this.button_PastePos.TabIndex = 62;
            this.button_PastePos.Text = "粘贴";
            this.button_PastePos.UseVisualStyleBackColor = true;
            this.button_PastePos.Click += new System.EventHandler(this.button_PastePos_Click);
            // 
            // button_CopyPos
            // 
            this.button_CopyPos.Location = new System.Drawing.Point(61, 394);
            this.button_CopyPos.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_CopyPos.Name = "button_CopyPos";
            this.button_CopyPos.Size = new System.Drawing.Size(51, 28);
            this.button_CopyPos.TabIndex = 61;
            this.button_CopyPos.Text = "复制";
            this.button_CopyPos.UseVisualStyleBackColor = true;
            this.button_CopyPos.Click += new System.EventHandler(this.button_CopyPos_Click);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(401, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 22);
            this.label5.TabIndex = 60;
            this.label5.Text = "预定义点:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label5.Visible = false;
            // 
            // comboBox_PreDefinedPoints
            // 
            this.comboBox_PreDefinedPoints.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PreDefinedPoints.FormattingEnabled = true;
            this.comboBox_PreDefinedPoints.Location = new System.Drawing.Point(496, 19);
            this.comboBox_PreDefinedPoints.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboBox_PreDefinedPoints.Name = "comboBox_PreDefinedPoints";
            this.comboBox_PreDefinedPoints.Size = new System.Drawing.Size(127, 23);
            this.comboBox_PreDefinedPoints.TabIndex = 59;
            this.comboBox_PreDefinedPoints.Visible = false;
            this.comboBox_PreDefinedPoints.SelectedIndexChanged += new System.EventHandler(this.comboBox_PreDefinedPoints_SelectedIndexChanged);
            // 
            // label_ViewWindow
            // 
            this.label_ViewWindow.Location = new System.Drawing.Point(341, 78);
            this.label_ViewWindow.Name = "label_ViewWindow";
            this.label_ViewWindow.Size = new System.Drawing.Size(89, 22);
            this.label_ViewWindow.TabIndex = 19;
            this.label_ViewWindow.Text = "显示窗口:";
            this.label_ViewWindow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label_ViewWindow.Visible = false;
            // 
            // comboBox_ViewWindow
            // 
            this.comboBox_ViewWindow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ViewWindow.FormattingEnabled = true;
            this.comboBox_ViewWindow.Location = new System.Drawing.Point(433, 77);
            this.comboBox_ViewWindow.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboBox_ViewWindow.Name = "comboBox_ViewWindow";
            this.comboBox_ViewWindow.Size = new System.Drawing.Size(191, 23);
            this.comboBox_ViewWindow.TabIndex = 6;
            this.comboBox_ViewWindow.Visible = false;
            this.comboBox_ViewWindow.SelectedIndexChanged += new System.EventHandler(this.comboBox_ViewWindow_SelectedIndexChanged);
            // 
            // label_ObjectName
            // 
            this.label_ObjectName.Location = new System.Drawing.Point(5, 49);
            this.label_ObjectName.Name = "label_ObjectName";
            this.label_ObjectName.Size = new System.Drawing.Size(61, 22);
            this.label_ObjectName.TabIndex = 17;
            this.label_ObjectName.Text = "名称:";
            this.label_ObjectName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label_ObjectName.DoubleClick += new System.EventHandler(this.label_ObjectName_DoubleClick);
            // 
            // radioButton_Other
            // 
            this.radioButton_Other.AutoSize = true;
            this.radioButton_Other.Location = new System.Drawing.Point(224, 22);
            this.radioButton_Other.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.radioButton_Other.Name = "radioButton_Other";
            this.radioButton_Other.Size = new System.Drawing.Size(88, 19);
            this.radioButton_Other.TabIndex = 2;
            this.radioButton_Other.TabStop = true;
            this.radioButton_Other.Text = "其他物体";
            this.radioButton_Other.UseVisualStyleBackColor = true;
            this.radioButton_Other.CheckedChanged += new System.EventHandler(this.radioButton_Other_CheckedChanged);
            // 
            // radioButton_HTY
            // 
            this.radioButton_HTY.AutoSize = true;
            this.radioButton_HTY.Location = new System.Drawing.Point(317, 22);
            this.radioButton_HTY.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.radioButton_HTY.Name = "radioButton_HTY";
            this.radioButton_HTY.Size = new System.Drawing.Size(73, 19);
            this.radioButton_HTY.TabIndex = 3;
            this.radioButton_HTY.TabStop = true;
            this.radioButton_HTY.Text = "航天员";
            this.radioButton_HTY.UseVisualStyleBackColor = true;
            this.radioButton_HTY.Visible = false;
            this.radioButton_HTY.CheckedChanged += new System.EventHandler(this.radioButton_HTY_CheckedChanged);
            // 
            // radioButton_Arm
            // 
            this.radioButton_Arm.AutoSize = true;
            this.radioButton_Arm.Location = new System.Drawing.Point(141, 22);
            this.radioButton_Arm.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.radioButton_Arm.Name = "radioButton_Arm";
            this.radioButton_Arm.Size = new System.Drawing.Size(73, 19);
            this.radioButton_Arm.TabIndex = 1;
            this.radioButton_Arm.TabStop = true;
            this.radioButton_Arm.Text = "机械臂";
            this.radioButton_Arm.UseVisualStyleBackColor = true;
            this.radioButton_Arm.CheckedChanged += new System.EventHandler(this.radioButton_Arm_CheckedChanged);
            // 
            // radioButton_Camera
            // 
            this.radioButton_Camera.AutoSize = true;
            this.radioButton_Camera.Location = new System.Drawing.Point(72, 22);
            this.radioButton_Camera.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.radioButton_Camera.Name = "radioButton_Camera";
            this.radioButton_Camera.Size = new System.Drawing.Size(58, 19);
            this.radioButton_Camera.TabIndex = 0;
            this.radioButton_Camera.TabStop = true;
            this.radioButton_Camera.Text = "相机";
            this.radioButton_Camera.UseVisualStyleBackColor = true;
            this.radioButton_Camera.CheckedChanged += new System.EventHandler(this.radioButton_Camera_CheckedChanged);
            // 
            // label_Base
            // 
            this.label_Base.AutoSize = true;
            this.label_Base.Location = new System.Drawing.Point(375, 52);
            this.label_Base.Name = "label_Base";
            this.label_Base.Size = new System.Drawing.Size(45, 15);
            this.label_Base.TabIndex = 15;
            this.label_Base.Text = "基准:";
            this.label_Base.Visible = false;
            // 
            // comboBox_Base
            // 
            this.comboBox_Base.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Base.FormattingEnabled = true;
            this.comboBox_Base.Location = new System.Drawing.Point(433, 49);
            this.comboBox_Base.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboBox_Base.Name = "comboBox_Base";
            this.comboBox_Base.Size = new System.Drawing.Size(191, 23);
            this.comboBox_Base.TabIndex = 5;
            this.comboBox_Base.Visible = false;
            this.comboBox_Base.SelectedIndexChanged += new System.EventHandler(this.comboBox_Base_SelectedIndexChanged);
            // 
            // button_SavePos
            // 
            this.button_SavePos.Location = new System.Drawing.Point(73, 76);
            this.button_SavePos.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_SavePos.Name = "button_SavePos";
            this.button_SavePos.Size = new System.Drawing.Size(120, 28);
            this.button_SavePos.TabIndex = 7;
            this.button_SavePos.Text = "保存当前位姿";
            this.button_SavePos.UseVisualStyleBackColor = true;
            this.button_SavePos.Click += new System.EventHandler(this.button_SavePos_Click);
            // 
            // button_SetPos
            // 
            this.button_SetPos.Location = new System.Drawing.Point(212, 76);
            this.button_SetPos.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_SetPos.Name = "button_SetPos";
            this.button_SetPos.Size = new System.Drawing.Size(120, 28);
            this.button_SetPos.TabIndex = 8;
            this.button_SetPos.Text = "设置目标位姿";
            this.button_SetPos.UseVisualStyleBackColor = true;
            this.button_SetPos.Click += new System.EventHandler(this.button_SetPos_Click);
            // 
            // textBox_TargetV6
            // 
            this.textBox_TargetV6.Location = new System.Drawing.Point(12, 232);
            this.textBox_TargetV6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_TargetV6.Name = "textBox_TargetV6";
            this.textBox_TargetV6.Size = new System.Drawing.Size(93, 25);
            this.textBox_TargetV6.TabIndex = 24;
            this.textBox_TargetV6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            // 
            // textBox_TargetV8
            // 
            this.textBox_TargetV8.Location = new System.Drawing.Point(12, 314);
            this.textBox_TargetV8.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_TargetV8.Name = "textBox_TargetV8";
            this.textBox_TargetV8.Size = new System.Drawing.Size(93, 25);
            this.textBox_TargetV8.TabIndex = 26;
            this.textBox_TargetV8.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            // 
            // textBox_TargetV5
            // 
            this.textBox_TargetV5.Location = new System.Drawing.Point(12, 191);
            this.textBox_TargetV5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_TargetV5.Name = "textBox_TargetV5";
            this.textBox_TargetV5.Size = new System.Drawing.Size(93, 25);
            this.textBox_TargetV5.TabIndex = 23;
            this.textBox_TargetV5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            // 
            // textBox_TargetV7
            // 
            this.textBox_TargetV7.Location = new System.Drawing.Point(12, 273);
            this.textBox_TargetV7.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_TargetV7.Name = "textBox_TargetV7";
            this.textBox_TargetV7.Size = new System.Drawing.Size(93, 25);
            this.textBox_TargetV7.TabIndex = 25;
            this.textBox_TargetV7.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            // 
            // textBox_TargetV1
            // 
            this.textBox_TargetV1.Location = new System.Drawing.Point(12, 27);
            this.textBox_TargetV1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_TargetV1.Name = "textBox_TargetV1";
            this.textBox_TargetV1.Size = new System.Drawing.Size(93, 25);
            this.textBox_TargetV1.TabIndex = 19;
            this.textBox_TargetV1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            // 
            // textBox_TargetV4
            // 
            this.textBox_TargetV4.Location = new System.Drawing.Point(12, 150);
            this.textBox_TargetV4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_TargetV4.Name = "textBox_TargetV4";
            this.textBox_TargetV4.Size = new System.Drawing.Size(93, 25);
            this.textBox_TargetV4.TabIndex = 22;
            this.textBox_TargetV4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            // 
            // textBox_TargetV3
            // 
            this.textBox_TargetV3.Location = new System.Drawing.Point(12, 109);
            this.textBox_TargetV3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_TargetV3.Name = "textBox_TargetV3";
            this.textBox_TargetV3.Size = new System.Drawing.Size(93, 25);
            this.textBox_TargetV3.TabIndex = 21;
            this.textBox_TargetV3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            // 
            // textBox_TargetV2
            // 
            this.textBox_TargetV2.Location = new System.Drawing.Point(12, 68);
            this.textBox_TargetV2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_TargetV2.Name = "textBox_TargetV2";
            this.textBox_TargetV2.Size = new System.Drawing.Size(93, 25);
            this.textBox_TargetV2.TabIndex = 20;
            this.textBox_TargetV2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            // 
            // comboBox_Target
            // 
            this.comboBox_Target.FormattingEnabled = true;
            this.comboBox_Target.Location = new System.Drawing.Point(73, 49);
            this.comboBox_Target.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboBox_Target.Name = "comboBox_Target";
            this.comboBox_Target.Size = new System.Drawing.Size(259, 23);
            this.comboBox_Target.TabIndex = 4;
            this.comboBox_Target.SelectedIndexChanged += new System.EventHandler(this.comboBox_Target_SelectedIndexChanged);
            this.comboBox_Target.Validated += new System.EventHandler(this.comboBox_Target_Validated);
            // 
            // textBox_StepMoveDeltaV6
            // 
            this.textBox_StepMoveDeltaV6.Location = new System.Drawing.Point(12, 232);
            this.textBox_StepMoveDeltaV6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_StepMoveDeltaV6.Name = "textBox_StepMoveDeltaV6";
            this.textBox_StepMoveDeltaV6.Size = new System.Drawing.Size(85, 25);
            this.textBox_StepMoveDeltaV6.TabIndex = 40;
            this.textBox_StepMoveDeltaV6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_StepMoveDeltaV6.Validated += new System.EventHandler(this.textBox_StepMoveDeltaV6_Validated);
            // 
            // textBox_StepMoveDeltaV8
            // 
            this.textBox_StepMoveDeltaV8.Location = new System.Drawing.Point(12, 301);
            this.textBox_StepMoveDeltaV8.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_StepMoveDeltaV8.Name = "textBox_StepMoveDeltaV8";
            this.textBox_StepMoveDeltaV8.Size = new System.Drawing.Size(85, 25);
            this.textBox_StepMoveDeltaV8.TabIndex = 42;
            this.textBox_StepMoveDeltaV8.Visible = false;
            this.textBox_StepMoveDeltaV8.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_StepMoveDeltaV8.Validated += new System.EventHandler(this.textBox_StepMoveDeltaV8_Validated);
            // 
            // textBox_StepMoveDeltaV5
            // 
            this.textBox_StepMoveDeltaV5.Location = new System.Drawing.Point(12, 191);
            this.textBox_StepMoveDeltaV5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_StepMoveDeltaV5.Name = "textBox_StepMoveDeltaV5";
            this.textBox_StepMoveDeltaV5.Size = new System.Drawing.Size(85, 25);
            this.textBox_StepMoveDeltaV5.TabIndex = 39;
            this.textBox_StepMoveDeltaV5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_StepMoveDeltaV5.Validated += new System.EventHandler(this.textBox_StepMoveDeltaV5_Validated);
            // 
            // textBox_StepMoveDeltaV7
            // 
            this.textBox_StepMoveDeltaV7.Location = new System.Drawing.Point(12, 273);
            this.textBox_StepMoveDeltaV7.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_StepMoveDeltaV7.Name = "textBox_StepMoveDeltaV7";
            this.textBox_StepMoveDeltaV7.Size = new System.Drawing.Size(85, 25);
            this.textBox_StepMoveDeltaV7.TabIndex = 41;
            this.textBox_StepMoveDeltaV7.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_StepMoveDeltaV7.Validated += new System.EventHandler(this.textBox_StepMoveDeltaV7_Validated);
            // 
            // textBox_StepMoveDeltaV4
            // 
            this.textBox_StepMoveDeltaV4.Location = new System.Drawing.Point(12, 150);
            this.textBox_StepMoveDeltaV4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_StepMoveDeltaV4.Name = "textBox_StepMoveDeltaV4";
            this.textBox_StepMoveDeltaV4.Size = new System.Drawing.Size(85, 25);
            this.textBox_StepMoveDeltaV4.TabIndex = 38;
            this.textBox_StepMoveDeltaV4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_StepMoveDeltaV4.Validated += new System.EventHandler(this.textBox_StepMoveDeltaV4_Validated);
            // 
            // textBox_V6
            // 
            this.textBox_V6.Location = new System.Drawing.Point(12, 232);
            this.textBox_V6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_V6.Name = "textBox_V6";
            this.textBox_V6.ReadOnly = true;
            this.textBox_V6.Size = new System.Drawing.Size(93, 25);
            this.textBox_V6.TabIndex = 16;
            // 
            // textBox_StepMoveDeltaV3
            // 
            this.textBox_StepMoveDeltaV3.Location = new System.Drawing.Point(12, 109);
            this.textBox_StepMoveDeltaV3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_StepMoveDeltaV3.Name = "textBox_StepMoveDeltaV3";
            this.textBox_StepMoveDeltaV3.Size = new System.Drawing.Size(85, 25);
            this.textBox_StepMoveDeltaV3.TabIndex = 37;
            this.textBox_StepMoveDeltaV3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_StepMoveDeltaV3.Validated += new System.EventHandler(this.textBox_StepMoveDeltaV3_Validated);
            // 
            // textBox_V8
            // 
            this.textBox_V8.Location = new System.Drawing.Point(12, 314);
            this.textBox_V8.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_V8.Name = "textBox_V8";
            this.textBox_V8.ReadOnly = true;
            this.textBox_V8.Size = new System.Drawing.Size(93, 25);
            this.textBox_V8.TabIndex = 18;
            // 
            // textBox_V5
            // 
            this.textBox_V5.Location = new System.Drawing.Point(12, 191);
            this.textBox_V5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_V5.Name = "textBox_V5";
            this.textBox_V5.ReadOnly = true;
            this.textBox_V5.Size = new System.Drawing.Size(93, 25);
            this.textBox_V5.TabIndex = 15;
            // 
            // textBox_StepMoveDeltaV2
            // 
            this.textBox_StepMoveDeltaV2.Location = new System.Drawing.Point(12, 68);
            this.textBox_StepMoveDeltaV2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_StepMoveDeltaV2.Name = "textBox_StepMoveDeltaV2";
            this.textBox_StepMoveDeltaV2.Size = new System.Drawing.Size(85, 25);
            this.textBox_StepMoveDeltaV2.TabIndex = 36;
            this.textBox_StepMoveDeltaV2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_StepMoveDeltaV2.Validated += new System.EventHandler(this.textBox_StepMoveDeltaV2_Validated);
            // 
            // textBox_V7
            // 
            this.textBox_V7.Location = new System.Drawing.Point(12, 273);
            this.textBox_V7.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_V7.Name = "textBox_V7";
            this.textBox_V7.ReadOnly = true;
            this.textBox_V7.Size = new System.Drawing.Size(93, 25);
            this.textBox_V7.TabIndex = 17;
            // 
            // textBox_V4
            // 
            this.textBox_V4.Location = new System.Drawing.Point(12, 150);
            this.textBox_V4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_V4.Name = "textBox_V4";
            this.textBox_V4.ReadOnly = true;
            this.textBox_V4.Size = new System.Drawing.Size(93, 25);
            this.textBox_V4.TabIndex = 14;
            // 
            // textBox_StepMoveDeltaV1
            // 
            this.textBox_StepMoveDeltaV1.Location = new System.Drawing.Point(12, 27);
            this.textBox_StepMoveDeltaV1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_StepMoveDeltaV1.Name = "textBox_StepMoveDeltaV1";
            this.textBox_StepMoveDeltaV1.Size = new System.Drawing.Size(85, 25);
            this.textBox_StepMoveDeltaV1.TabIndex = 35;
            this.textBox_StepMoveDeltaV1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_StepMoveDeltaV1.Validated += new System.EventHandler(this.textBox_StepMoveDeltaV1_Validated);
            // 
            // textBox_V3
            // 
            this.textBox_V3.Location = new System.Drawing.Point(12, 109);
            this.textBox_V3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_V3.Name = "textBox_V3";
            this.textBox_V3.ReadOnly = true;
            this.textBox_V3.Size = new System.Drawing.Size(93, 25);
            this.textBox_V3.TabIndex = 13;
            // 
            // checkBox_StepMove
            // 
            this.checkBox_StepMove.AutoSize = true;
            this.checkBox_StepMove.Location = new System.Drawing.Point(19, 57);
            this.checkBox_StepMove.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox_StepMove.Name = "checkBox_StepMove";
            this.checkBox_StepMove.Size = new System.Drawing.Size(89, 19);
            this.checkBox_StepMove.TabIndex = 10;
            this.checkBox_StepMove.Text = "直接控制";
            this.checkBox_StepMove.UseVisualStyleBackColor = true;
            this.checkBox_StepMove.CheckedChanged += new System.EventHandler(this.checkBox_StepMove_CheckedChanged);
            // 
            // textBox_V2
            // 
            this.textBox_V2.Location = new System.Drawing.Point(12, 68);
            this.textBox_V2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_V2.Name = "textBox_V2";
            this.textBox_V2.ReadOnly = true;
            this.textBox_V2.Size = new System.Drawing.Size(93, 25);
            this.textBox_V2.TabIndex = 12;
            // 
            // label_V6
            // 
            this.label_V6.Location = new System.Drawing.Point(5, 235);
            this.label_V6.Name = "label_V6";
            this.label_V6.Size = new System.Drawing.Size(107, 18);
            this.label_V6.TabIndex = 0;
            this.label_V6.Text = "V6:";
            this.label_V6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_V8
            // 
            this.label_V8.Location = new System.Drawing.Point(5, 317);
            this.label_V8.Name = "label_V8";
            this.label_V8.Size = new System.Drawing.Size(107, 18);
            this.label_V8.TabIndex = 0;
            this.label_V8.Text = "V8:";
            this.label_V8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_V5
            // 
            this.label_V5.Location = new System.Drawing.Point(5, 194);
            this.label_V5.Name = "label_V5";
            this.label_V5.Size = new System.Drawing.Size(107, 18);
            this.label_V5.TabIndex = 0;
            this.label_V5.Text = "V5:";
            this.label_V5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_V7
            // 
            this.label_V7.Location = new System.Drawing.Point(5, 276);
            this.label_V7.Name = "label_V7";
            this.label_V7.Size = new System.Drawing.Size(107, 18);
            this.label_V7.TabIndex = 0;
            this.label_V7.Text = "V7:";
            this.label_V7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBox_JoyStickCtrl
            // 
            this.checkBox_JoyStickCtrl.AutoSize = true;
            this.checkBox_JoyStickCtrl.Location = new System.Drawing.Point(127, 23);
            this.checkBox_JoyStickCtrl.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox_JoyStickCtrl.Name = "checkBox_JoyStickCtrl";
            this.checkBox_JoyStickCtrl.Size = new System.Drawing.Size(89, 19);
            this.checkBox_JoyStickCtrl.TabIndex = 9;
            this.checkBox_JoyStickCtrl.Text = "摇杆操作";
            this.checkBox_JoyStickCtrl.UseVisualStyleBackColor = true;
            this.checkBox_JoyStickCtrl.CheckedChanged += new System.EventHandler(this.checkBox_JoyStickCtrl_CheckedChanged);
            // 
            // label_V4
            // 
            this.label_V4.Location = new System.Drawing.Point(5, 153);
            this.label_V4.Name = "label_V4";
            this.label_V4.Size = new System.Drawing.Size(107, 18);
            this.label_V4.TabIndex = 0;
            this.label_V4.Text = "V4:";
            this.label_V4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_V3
            // 
            this.label_V3.Location = new System.Drawing.Point(5, 112);
            this.label_V3.Name = "label_V3";
            this.label_V3.Size = new System.Drawing.Size(107, 18);
            this.label_V3.TabIndex = 0;
            this.label_V3.Text = "V3:";
            this.label_V3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label_V3.Click += new System.EventHandler(this.label_V3_Click);
            this.label_V3.DoubleClick += new System.EventHandler(this.label_V3_DoubleClick);
            // 
            // textBox_V1
            // 
            this.textBox_V1.Location = new System.Drawing.Point(12, 27);
            this.textBox_V1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_V1.Name = "textBox_V1";
            this.textBox_V1.ReadOnly = true;
            this.textBox_V1.Size = new System.Drawing.Size(93, 25);
            this.textBox_V1.TabIndex = 11;
            // 
            // label_V2
            // 
            this.label_V2.Location = new System.Drawing.Point(5, 71);
            this.label_V2.Name = "label_V2";
            this.label_V2.Size = new System.Drawing.Size(107, 18);
            this.label_V2.TabIndex = 0;
            this.label_V2.Text = "V2:";
            this.label_V2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label_V2.Click += new System.EventHandler(this.label_V2_Click);
            // 
            // label_V1
            // 
            this.label_V1.Location = new System.Drawing.Point(5, 30);
            this.label_V1.Name = "label_V1";
            this.label_V1.Size = new System.Drawing.Size(107, 18);
            this.label_V1.TabIndex = 0;
            this.label_V1.Text = "V1:";
            this.label_V1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label_V1.Click += new System.EventHandler(this.label_V1_Click);
            // 
            // label_Time
            // 
            this.label_Time.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_Time.AutoSize = true;
            this.label_Time.Location = new System.Drawing.Point(300, 93);
            this.label_Time.Name = "label_Time";
            this.label_Time.Size = new System.Drawing.Size(69, 15);
            this.label_Time.TabIndex = 6;
            this.label_Time.Text = "估时(s):";
            // 
            // button_Exit
            // 
            this.button_Exit.Location = new System.Drawing.Point(974, 1016);
            this.button_Exit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_Exit.Name = "button_Exit";
            this.button_Exit.Size = new System.Drawing.Size(75, 28);
            this.button_Exit.TabIndex = 3;
            this.button_Exit.Text = "退出";
            this.button_Exit.UseVisualStyleBackColor = true;
            this.button_Exit.Click += new System.EventHandler(this.button_Exit_Click);
            // 
            // button_SelectPathFile
            // 
            this.button_SelectPathFile.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_SelectPathFile.Location = new System.Drawing.Point(347, 1);
            this.button_SelectPathFile.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_SelectPathFile.Name = "button_SelectPathFile";
            this.button_SelectPathFile.Size = new System.Drawing.Size(115, 28);
            this.button_SelectPathFile.TabIndex = 6;
            this.button_SelectPathFile.Text = "选择文件...";
            this.button_SelectPathFile.UseVisualStyleBackColor = true;
            this.button_SelectPathFile.Click += new System.EventHandler(this.button_SelectPathFile_Click);
            // 
            // textBox_PathFile
            // 
            this.textBox_PathFile.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBox_PathFile.Location = new System.Drawing.Point(3, 29);
            this.textBox_PathFile.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_PathFile.Name = "textBox_PathFile";
            this.textBox_PathFile.Size = new System.Drawing.Size(457, 25);
            this.textBox_PathFile.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(105, 15);
            this.label3.TabIndex = 18;
            this.label3.Text = "路径轨迹文件:";
            this.label3.DoubleClick += new System.EventHandler(this.label3_DoubleClick);
            // 
            // button_RunPath
            // 
            this.button_RunPath.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_RunPath.Enabled = false;
            this.button_RunPath.Location = new System.Drawing.Point(346, 118);
            this.button_RunPath.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_RunPath.Name = "button_RunPath";
            this.button_RunPath.Size = new System.Drawing.Size(115, 28);
            this.button_RunPath.TabIndex = 10;
            this.button_RunPath.Text = "执行路径运动";
            this.button_RunPath.UseVisualStyleBackColor = true;
            this.button_RunPath.Click += new System.EventHandler(this.button_RunPath_Click);
            // 
            // button_GenPath
            // 
            this.button_GenPath.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_GenPath.Location = new System.Drawing.Point(2, 118);
            this.button_GenPath.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_GenPath.Name = "button_GenPath";
            this.button_GenPath.Size = new System.Drawing.Size(115, 28);
            this.button_GenPath.TabIndex = 8;
            this.button_GenPath.Text = "按定义点生成";
            this.button_GenPath.UseVisualStyleBackColor = true;
            this.button_GenPath.Click += new System.EventHandler(this.button_GenPath_Click);
            // 
            // button_SavePath
            // 
            this.button_SavePath.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_SavePath.Enabled = false;
            this.button_SavePath.Location = new System.Drawing.Point(131, 118);
            this.button_SavePath.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_SavePath.Name = "button_SavePath";
            this.button_SavePath.Size = new System.Drawing.Size(93, 28);
            this.button_SavePath.TabIndex = 9;
            this.button_SavePath.Text = "保存轨迹";
            this.button_SavePath.UseVisualStyleBackColor = true;
            this.button_SavePath.Click += new System.EventHandler(this.button_SavePath_Click);
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(276, 64);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(93, 15);
            this.label6.TabIndex = 6;
            this.label6.Text = "速度(mm/s):";
            // 
            // textBox_MovingSpeed
            // 
            this.textBox_MovingSpeed.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBox_MovingSpeed.Location = new System.Drawing.Point(376, 59);
            this.textBox_MovingSpeed.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_MovingSpeed.Name = "textBox_MovingSpeed";
            this.textBox_MovingSpeed.Size = new System.Drawing.Size(85, 25);
            this.textBox_MovingSpeed.TabIndex = 19;
            this.textBox_MovingSpeed.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_MovingSpeed.Validated += new System.EventHandler(this.textBox_MovingSpeed_Validated);
            // 
            // textBox_EstimatedTime
            // 
            this.textBox_EstimatedTime.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBox_EstimatedTime.Location = new System.Drawing.Point(376, 88);
            this.textBox_EstimatedTime.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_EstimatedTime.Name = "textBox_EstimatedTime";
            this.textBox_EstimatedTime.Size = new System.Drawing.Size(85, 25);
            this.textBox_EstimatedTime.TabIndex = 19;
            this.textBox_EstimatedTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_EstimatedTime.Validated += new System.EventHandler(this.textBox_EstimatedTime_Validated);
            // 
            // textBox_MinDisHTY
            // 
            this.textBox_MinDisHTY.Location = new System.Drawing.Point(388, 103);
            this.textBox_MinDisHTY.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_MinDisHTY.Name = "textBox_MinDisHTY";
            this.textBox_MinDisHTY.ReadOnly = true;
            this.textBox_MinDisHTY.Size = new System.Drawing.Size(85, 25);
            this.textBox_MinDisHTY.TabIndex = 6;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(391, 86);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(75, 15);
            this.label18.TabIndex = 17;
            this.label18.Text = "最小距离:";
            // 
            // textBox_MinDis
            // 
            this.textBox_MinDis.Location = new System.Drawing.Point(388, 44);
            this.textBox_MinDis.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_MinDis.Name = "textBox_MinDis";
            this.textBox_MinDis.ReadOnly = true;
            this.textBox_MinDis.Size = new System.Drawing.Size(85, 25);
            this.textBox_MinDis.TabIndex = 3;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(391, 27);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(75, 15);
            this.label17.TabIndex = 17;
            this.label17.Text = "最小距离:";
            // 
            // textBox_Object2HTY
            // 
            this.textBox_Object2HTY.Location = new System.Drawing.Point(124, 103);
            this.textBox_Object2HTY.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_Object2HTY.Name = "textBox_Object2HTY";
            this.textBox_Object2HTY.ReadOnly = true;
            this.textBox_Object2HTY.Size = new System.Drawing.Size(252, 25);
            this.textBox_Object2HTY.TabIndex = 5;
            // 
            // textBox_Object1HTY
            // 
            this.textBox_Object1HTY.Location = new System.Drawing.Point(124, 76);
            this.textBox_Object1HTY.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_Object1HTY.Name = "textBox_Object1HTY";
            this.textBox_Object1HTY.ReadOnly = true;
            this.textBox_Object1HTY.Size = new System.Drawing.Size(252, 25);
            this.textBox_Object1HTY.TabIndex = 4;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(4, 103);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(112, 15);
            this.label16.TabIndex = 14;
            this.label16.Text = "（包括航天员）";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(7, 79);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(105, 15);
            this.label15.TabIndex = 14;
            this.label15.Text = "距离最近物体:";
            // 
            // textBox_Object2
            // 
            this.textBox_Object2.Location = new System.Drawing.Point(124, 44);
            this.textBox_Object2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_Object2.Name = "textBox_Object2";
            this.textBox_Object2.ReadOnly = true;
            this.textBox_Object2.Size = new System.Drawing.Size(252, 25);
            this.textBox_Object2.TabIndex = 2;
            // 
            // textBox_Object1
            // 
            this.textBox_Object1.Location = new System.Drawing.Point(124, 17);
            this.textBox_Object1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_Object1.Name = "textBox_Object1";
            this.textBox_Object1.ReadOnly = true;
            this.textBox_Object1.Size = new System.Drawing.Size(252, 25);
            this.textBox_Object1.TabIndex = 1;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(7, 23);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(105, 15);
            this.label13.TabIndex = 12;
            this.label13.Text = "距离最近物体:";
            // 
            // listBox_Cmd
            // 
            this.listBox_Cmd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox_Cmd.FormattingEnabled = true;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
