/*
 * Declares the state held by the FenreNo Windows Forms window, grouped into regions: fields for
 * the selectable cameras, arms and objects, movement and collision flags, replay, network
 * receiving, window flashing, saved setting copies, and the controls of the form itself. Apart
 * from CollisionLogDis and the static sFenreNo, no field has an initializer. Every list, thread,
 * client and target reference therefore starts null, every bool false, and every number zero until
 * other code assigns them. Six System.Timers.Timer fields and two Thread fields mean some of this
 * shared state can be touched from threads other than the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using UniExpCommon;
using UniExpTools;
using System.Net.Sockets;
using FenreNo;
using System.Speech.Synthesis;
using UniExpControls;


namespace FenreNo
{
    public partial class FenreNo : Form
    {

        #region 常规
        /// <summary>
        /// Public and plain int, so any value is accepted as written. Nothing here limits it to the
        /// 0 to 65535 range a socket port needs, and it reads 0 until set.
        /// </summary>
        public int ClientPort;
        #endregion

        #region 可选控制对象

        /// <summary>
        /// Each of these public lists is null until something assigns it, so reading Count or
        /// indexing before then throws NullReferenceException. ID lists hold short values (range
        /// -32768 to 32767) and name lists hold strings. If an ID list and a name list are read at
        /// the same index, they line up only while every writer adds and removes entries in step.
        /// No declaration here enforces it.
        /// </summary>
        public List<short> CameraIDList;
        public List<string> CameraNameList;
        /// <summary>
        /// A third string list, separate from CameraNameList, with its own length and its own null
        /// state.
        /// </summary>
        public List<string> CameraBaseNameList;
        public List<short> ArmIDList;
        public List<string> ArmNameList;
        public List<short> ObjectIDList;
        public List<string> ObjectNameList;
        /// <summary>
        /// Private and with no initializer, so it holds its type's default until assigned.
        /// </summary>
        private object_type TargetObjectType;
        #endregion

        #region 连续移动控制

        /// <summary>
        /// Public, so code outside the form can switch it; false at construction.
        /// </summary>
        public bool IfRefreshingJoyStick;
        /// <summary>
        /// DateTime defaults to DateTime.MinValue. Subtracting it from the current time before it
        /// is first set yields a very large TimeSpan rather than a small interval.
        /// </summary>
        private DateTime PreviousTime;
        /// <summary>
        /// Float with a default of 0. A value of 0 is indistinguishable from "no delay configured".
        /// </summary>
        private float TimeDelay;
        private bool IfCollisionDetected;
        private bool IfCollisionAlarmed;
        /// <summary>
        /// The only collision field with an initializer. It allocates 1000 floats, all 0.0f, when
        /// the form object is constructed. Valid indices are 0 to 999, and index 1000 throws
        /// IndexOutOfRangeException, since arrays do not grow.
        /// </summary>
        private float[] CollisionLogDis = new float[1000];
        /// <summary>
        /// Float step sizes start at 0.0f. A step of 0 multiplied into any movement leaves the
        /// position unchanged.
        /// </summary>
        private float CurrentEndMoveDelta;
        /// <summary>
        /// Int counter that starts at 0.
        /// </summary>
        private int CurrentStepMoveVNum;
        private float CurrentStepMoveDelta;
        /// <summary>
        /// These movement-state bools all start false. Each is independent, so any combination of
        /// true and false values can exist at once.
        /// </summary>
        private bool IfTimerMovement;
        private bool IfDataNotUpdated;
        private bool IfSendPrimarySimulatorUnderControlMode;
        private bool IfNetCmdPerforming;
        private bool IfLogStarted;

        #endregion

        #region 回放

        /// <summary>
        /// Null until a Thread is created. A Thread object cannot be started a second time, since
        /// Start on an already started thread throws ThreadStateException, so each new run needs a
        /// fresh Thread.
        /// </summary>
        private Thread ReplayThread;
        /// <summary>
        /// Three separate bools rather than one state value. At construction all are false, and
        /// nothing in the declarations stops, for example, suspended and stopped both being true.
        /// </summary>
        private bool IfReplaying;
        private bool IfReplaySuspended;
        private bool IfReplayStopped;

        #endregion

        #region 新增

        /// <summary>
        /// Private target reference with no initializer, holding the type's default until assigned.
        /// </summary>
        private TeleRobotTarget SmartMovingTarget;

        /// <summary>
        /// Kept as a field separate from SmartMovingTarget, so assigning one does not change the
        /// other field.
        /// </summary>
        private TeleRobotTarget AnimatedTarget;

        #endregion

        #region 界面控制

        /// <summary>
        /// 主界面窗体
        /// </summary>
        static private FenreNo sFenreNo = null;
        /// <summary>
        /// Private field with no initializer. It starts at the type's default, like the eight named
        /// targets declared after it.
        /// </summary>
        private TeleRobotTarget CurrentTarget;
        /// <summary>
        /// Five separately named fields, numbered 1 to 5, rather than an array. Code that chooses
        /// among them must name each field explicitly.
        /// </summary>
        private TeleRobotTarget TargetHTY1;
        private TeleRobotTarget TargetHTY2;
        private TeleRobotTarget TargetHTY3;
        private TeleRobotTarget TargetHTY4;
        private TeleRobotTarget TargetHTY5;

        /// <summary>
        /// Three more named target fields, also defaulting until assigned.
        /// </summary>
        private TeleRobotTarget TargetBigArm;
        private TeleRobotTarget TargetSmallArm;
        private TeleRobotTarget TargetFootLocator;
        /// <summary>
        /// These selection indices are ints that start at 0. For Windows Forms lists, 0 is the
        /// first item and -1 means no selection, so a fresh 0 here cannot be told apart from "the
        /// first entry was chosen".
        /// </summary>
        private int SelectedCameraIndex;
        private int SelectedArmIndex;
        private int SelectedHTYIndex;
        private int SelectedOtherIndex;

        #endregion

        #region 网络

        /// <summary>
        /// Null until a client is created. UdpClient.Receive blocks the calling thread until a
        /// datagram arrives, and closing the client while a receive is pending ends it with an
        /// exception.
        /// </summary>
        private UdpClient UdpReceiver;
        /// <summary>
        /// Null until created. Like ReplayThread, a finished Thread cannot be restarted.
        /// </summary>
        private Thread ReceivingThread;
        /// <summary>
        /// Three public bools, false at construction. Other classes can read and set them directly
        /// because they are public.
        /// </summary>
        public bool IfReceiving;
        public bool IfReceivingStopped;
        public bool IfStarted;

        #endregion

        #region 标志窗口闪烁

        /// <summary>
        /// Int counter starting at 0.
        /// </summary>
        private int FlashTimes;
        /// <summary>
        /// False at construction.
        /// </summary>
        private bool IfToRefresh;

        #endregion

        #region Others

        /// <summary>
        /// Bools ending in Bak all start false, and MovingSpeedBak starts at 0.0. As plain fields,
        /// they hold whatever was last written. Nothing in these declarations keeps them in step
        /// with the checkboxes and text boxes of similar names.
        /// </summary>
        private bool IfBak;
        private bool IfDirectGoBak;
        private bool IfStepMoveBak;
        private bool IfEndCtrlBak;
        private bool IfIconCtrlBak;
        private bool IfJoyStickCtrlBak;
        private bool IfVoiceCtrlBak;
        /// <summary>
        /// Both start false. No declaration links these two fields to each other, or to
        /// radioButton_Animation and radioButton_DirectGo.
        /// </summary>
        private bool IfAnimationEnabled;
        private bool IfDirectGoEnabled;
        /// <summary>
        /// Stored as a double, while textBox_MovingSpeed holds text. Moving a value between them
        /// requires parsing or formatting.
        /// </summary>
        private double MovingSpeedBak;

        /// <summary>
        /// Three more saved bools, false until written.
        /// </summary>
        private bool IfEditCandidatePointsBak;
        private bool IfEditPathPointsBak;
        private bool IfAutoSelectMidPointsBak;

        /// <summary>
        /// Public bool, false at construction, so outside code can set it.
        /// </summary>
        public bool IfToUpdateSafetyConstrainStatus;

        #endregion

        #region Designer

        /// <summary>
        /// Null until a container is assigned. While it is null, nothing can be disposed through
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        /// <summary>
        /// From here on, the fields are the form's controls. Each is a private reference that is
        /// null until constructed and assigned.
        /// </summary>
        private Label label_ObjectType;
        private ComboBox comboBox_Target;
        private Label label_Time;
        /// <summary>
        /// Step-move buttons carry suffixes V1 to V9, and a second set with an R suffix is declared
        /// further down.
        /// </summary>
        private Button button_StepMoveV6;
        private Button button_StepMoveV5;
        private Button button_StepMoveV4;
        private Button button_StepMoveV3;
        private Button button_StepMoveV2;
        private Button button_EndMoveStepLeft;
        /// <summary>
        /// TextBox.Text is always a string. Converting an empty or non-numeric entry with
        /// float.Parse throws FormatException, while float.TryParse returns false instead.
        /// </summary>
        private TextBox textBox_StepMoveDeltaV6;
        private TextBox textBox_StepMoveDeltaV5;
        private TextBox textBox_StepMoveDeltaV4;
        /// <summary>
        /// Value boxes V1 to V9 are spread across this block and later ones, each paired by suffix
        /// with a Label and a step-delta box.
        /// </summary>
        private TextBox textBox_V6;
        private TextBox textBox_StepMoveDeltaV3;
        private TextBox textBox_V5;
        private TextBox textBox_StepMoveDeltaV2;
        private TextBox textBox_V4;
        private TextBox textBox_StepMoveDeltaV1;
        private TextBox textBox_V3;
        private CheckBox checkBox_StepMove;
        private TextBox textBox_V2;
        private Label label_V6;
        private Label label_V5;
        private CheckBox checkBox_JoyStickCtrl;
        private Label label_V4;
        private Label label_V3;
        private TextBox textBox_V1;
        private Label label_V2;
        private Label label_V1;
        private Button button_Exit;
        private Button button_SavePath;
        private TextBox textBox_MinDisHTY;
        private Label label18;
        private TextBox textBox_MinDis;
        private Label label17;
        private TextBox textBox_Object2HTY;
        private TextBox textBox_Object1HTY;
        private Label label16;
        private Label label15;
        private TextBox textBox_Object2;
        private TextBox textBox_Object1;
        private Label label13;
        private Button button_SetPos;
        /// <summary>
        /// Target boxes V1 to V9: V1 to V6 here, V7 and V8 next, and V9 further down.
        /// </summary>
        private TextBox textBox_TargetV6;
        private TextBox textBox_TargetV5;
        private TextBox textBox_TargetV4;
        private TextBox textBox_TargetV3;
        private TextBox textBox_TargetV2;
        private TextBox textBox_TargetV1;
        private TextBox textBox_TargetV8;
        private TextBox textBox_TargetV7;
        private Button button_StepMoveV8;
        private Button button_StepMoveV7;
        private TextBox textBox_StepMoveDeltaV8;
        private TextBox textBox_StepMoveDeltaV7;
        private TextBox textBox_V8;
        private TextBox textBox_V7;
        private Label label_V8;
        private Label label_V7;
        private Label label_Base;
        private ComboBox comboBox_Base;
        /// <summary>
        /// Windows Forms radio buttons clear each other automatically only when they share the same
        /// parent container.
        /// </summary>
        private RadioButton radioButton_Other;
        private RadioButton radioButton_HTY;
        private RadioButton radioButton_Arm;
        private RadioButton radioButton_Camera;
        private Button button_RunPath;
        private Button button_GenPath;
        private Button button_SelectPathFile;
        private TextBox textBox_PathFile;
        private Label label3;
        private Button button_SavePos;
        private Label label_ViewWindow;
        private ComboBox comboBox_ViewWindow;
        private Label label_ObjectName;
        private Label label5;
        private ComboBox comboBox_PreDefinedPoints;
        private Label label6;
        private TextBox textBox_MovingSpeed;
        private TextBox textBox_EstimatedTime;
        private ListBox listBox_Cmd;
        private Button button_PastePos;
        private Button button_CopyPos;
        private GroupBox groupBox_RealPos;
        private GroupBox groupBox_TargetPos;
        private GroupBox groupBox3;
        private GroupBox groupBox_JoyStick;
        private GroupBox groupBox_Delta;
        private GroupBox groupBox_Target;
        private CheckBox checkBox_EndCtrl;
        private CheckBox checkBox_VoiceCtrl;
        private GroupBox groupBox_ButtonMove;
        private GroupBox groupBox_Collision;
        private GroupBox groupBox_Path;
        private GroupBox groupBox_Cmd;
        /// <summary>
        /// Two sets of six ColorBar fields, suffixed X, Y, Z, Rz, Ry, Rx, one set unprefixed and
        /// one prefixed Bar1.
        /// </summary>
        private ColorBar Bar_X;
        private ColorBar Bar_Y;
        private ColorBar Bar_Z;
        private ColorBar Bar_Rz;
        private ColorBar Bar_Ry;
        private ColorBar Bar_Rx;
        private ColorBar Bar1_X;
        private ColorBar Bar1_Y;
        private ColorBar Bar1_Z;
        private ColorBar Bar1_Rz;
        private ColorBar Bar1_Ry;
        private ColorBar Bar1_Rx;
        private CheckBox checkBox_PathCtrl;
        private GroupBox groupBox_ArmCtrl;
        /// <summary>
        /// Another radio pair. It is exclusive only if both share a parent container.
        /// </summary>
        private RadioButton radioButton_Pos;
        private RadioButton radioButton_Angle;
        private TextBox textBox_V9;
        private TextBox textBox_TargetV9;
        private Label label_V9;
        private TextBox textBox_StepMoveDeltaV9;
        private Button button_StepMoveV9;
        /// <summary>
        /// A System.Timers.Timer, not a Windows Forms timer. Unless SynchronizingObject is set, its
        /// Elapsed event runs on a thread-pool thread. Updating controls from that thread needs
        /// Invoke, and Elapsed can fire again before a slow handler returns.
        /// </summary>
        private System.Timers.Timer timer_PerformMovement;
        private CheckBox checkBox_AutoPath;
        private Button button_CopyTargetPos;
        private CheckBox checkBox_Interp;
        private GroupBox groupBox_Monitoring;
        private Button button_DriftReturn;
        private CheckBox checkBox_Drift;
        private Button button_ReportArmRisk;
        private CheckBox checkBox_Reverse;
        private Button button_ReportDisable;
        private System.Windows.Forms.Button button_Giveup;
        private System.Windows.Forms.Button button_ReportFinish;
        private System.Windows.Forms.GroupBox groupBox_Var;
        private System.Windows.Forms.ListBox listBox_Var;
        private System.Windows.Forms.Label label_Feedback;
        /// <summary>
        /// Second of six System.Timers.Timer fields, with the same threading rules as
        /// timer_PerformMovement.
        /// </summary>
        private System.Timers.Timer timer_Feedback;
        private System.Windows.Forms.Button button_ReportHTYRisk;
        /// <summary>
        /// Radio pair, exclusive only when placed in the same parent container.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton_ControlMode;
        private System.Windows.Forms.RadioButton radioButton_DebugMode;
        private System.Windows.Forms.Button button_GetPos;
        private CheckBox checkBox_OnBigArm;
        private CheckBox checkBox_OnSmallArm;
        private CheckBox checkBox_ShowCCS;
        private GroupBox groupBox_Param;
        private Label label36;
        /// <summary>
        /// Joint boxes run J1 to J7 for each arm, seven per arm. They are declared out of order,
        /// with J7 first here and SmallArm J7 later.
        /// </summary>
        private TextBox textBox_BigArm_J7;
        private Label label_JointAngle;
        private Label label28;
        private Label label29;
        private TextBox textBox_SmallArm_J1;
        private TextBox textBox_SmallArm_J2;
        private TextBox textBox_SmallArm_J3;
        private TextBox textBox_SmallArm_J4;
        private TextBox textBox_SmallArm_J5;
        private TextBox textBox_SmallArm_J6;
        private Label label30;
        private Label label31;
        private Label label32;
        private Label label33;
        private Label label34;
        private Label label35;
        /// <summary>
        /// Big-arm joints J1 to J6, completing the seven with textBox_BigArm_J7.
        /// </summary>
        private TextBox textBox_BigArm_J1;
        private TextBox textBox_BigArm_J2;
        private TextBox textBox_BigArm_J3;
        private TextBox textBox_BigArm_J4;
        private TextBox textBox_BigArm_J5;
        private TextBox textBox_BigArm_J6;
        private Label label26;
        private Label label_BigArmEnd;
        private Label label_SmallArmEnd;
        /// <summary>
        /// Three object rows, Obj1 to Obj3. Each has a ComboBox and six pose boxes declared in the
        /// order X, Y, Z, Rz, Ry, Rx.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_Obj3;
        private TextBox textBox_Obj3_X;
        private TextBox textBox_Obj3_Y;
        private TextBox textBox_Obj3_Z;
        private TextBox textBox_Obj3_Rz;
        private TextBox textBox_Obj3_Ry;
        private TextBox textBox_Obj3_Rx;
        private System.Windows.Forms.ComboBox comboBox_Obj2;
        private TextBox textBox_Obj2_X;
        private TextBox textBox_Obj2_Y;
        private TextBox textBox_Obj2_Z;
        private TextBox textBox_Obj2_Rz;
        private TextBox textBox_Obj2_Ry;
        private TextBox textBox_Obj2_Rx;
        private System.Windows.Forms.ComboBox comboBox_Obj1;
        private TextBox textBox_Obj1_X;
        private TextBox textBox_Obj1_Y;
        private TextBox textBox_Obj1_Z;
        private TextBox textBox_Obj1_Rz;
        private TextBox textBox_Obj1_Ry;
        private TextBox textBox_Obj1_Rx;
        /// <summary>
        /// End poses for the small and big arm use the same six-suffix layout as the object rows.
        /// </summary>
        private TextBox textBox_SmallArm_X;
        private TextBox textBox_SmallArm_Y;
        private TextBox textBox_SmallArm_Z;
        private TextBox textBox_SmallArm_Rz;
        private TextBox textBox_SmallArm_Ry;
        private TextBox textBox_SmallArm_Rx;
        private Label label2;
        private Label label19;
        private Label label20;
        private Label label21;
        private Label label22;
        private Label label23;
        private TextBox textBox_BigArm_X;
        private TextBox textBox_BigArm_Y;
        private TextBox textBox_BigArm_Z;
        private TextBox textBox_BigArm_Rz;
        private TextBox textBox_BigArm_Ry;
        private TextBox textBox_BigArm_Rx;
        private TextBox textBox_SmallArm_J7;
        private Label label37;
        /// <summary>
        /// Numeric text like the other boxes, so it must be parsed before any comparison.
        /// </summary>
        private TextBox textBox_Closeness;
        private Button button_HTYStop;
        private Button button_ArmStop;
        private GroupBox groupBox4;
        private Button button_HTYGo;
        private GroupBox groupBox2;
        private Button button_ArmGo;
        private Button button_ResetPos;
        private Button button_AdjustPos;
        /// <summary>
        /// A threshold stored as text. An empty box fails float.Parse with FormatException.
        /// </summary>
        private TextBox textBox_AlarmThreshold;
        private Label label_AlarmThreshold;
        private CheckBox checkBox_VoiceAlarm;
        private CheckBox checkBox_ShowTrace;
        private CheckBox checkBox_ShowPosByHTY5;
        private Button button_DeleteSelectedPathPoint;
        private Label label39;
        /// <summary>
        /// ListBox.SelectedIndex is -1 when nothing is selected. Indexing Items with -1 throws
        /// ArgumentOutOfRangeException, which matters for the delete, update and move buttons that
        /// act on a selection.
        /// </summary>
        private ListBox listBox_RawPathPoints;
        private Label label40;
        private Button button_UpdateSelectedPathPoint;
        private Button button_SetCurrentPathPoint;
        private TextBox textBox_RawPathPointsFile;
        private Button button_SaveRawPathPoints;
        private Button button_SelectPathPointsFile;
        private GroupBox groupBox_CandidatePoints;
        private Label label_CandidatePointFile;
        private Button button_SelectCandidatePointsFile;
        private Button button_SaveCandidatePoints;
        private TextBox textBox_CandidatePointsFile;
        private Button button_SetCurrentCandidatePoint;
        private Button button_UpdateSelectedCandidatePoint;
        /// <summary>
        /// Same selection rule as listBox_RawPathPoints: SelectedIndex is -1 with no selection.
        /// </summary>
        private ListBox listBox_CandidatePoints;
        private Label label_CandidatePoints;
        private Button button_DeleteSelectedCandidatePoint;
        private GroupBox groupBox_RawPathPoints;
        private Button button_AutoSelectMidPoints;
        private Button button_TestPath;
        private TextBox textBox_MaxDis;
        private Label label_MaxDis;
        private CheckBox checkBox_SmartMove;
        private GroupBox groupBox_EndCtrl;
        private Label label12;
        private TextBox textBox_StepDeltaDis;
        private GroupBox groupBox_Operation;
        /// <summary>
        /// Twelve end-control buttons: six for moving (up, down, left, right, forward, backward)
        /// and six for rotating (twist, pitch and roll, each in two directions).
        /// </summary>
        private Button button_EndMoveStepDown;
        private Button button_EndMoveStepUp;
        private Button button_EndMoveStepRight;
        private Button button_EndRotateTwistRight;
        private Button button_EndMoveStepForward;
        private Button button_EndRotateTwistLeft;
        private Button button_EndMoveStepBackward;
        private Button button_EndRotatePitchDown;
        private Button button_EndRotatePitchUp;
        private Button button_EndRotateRollRight;
        private Button button_EndRotateRollLeft;
        /// <summary>
        /// Angle step, kept as text separate from textBox_StepDeltaDis.
        /// </summary>
        private TextBox textBox_StepDeltaAngle;
        private Button button_StepMoveV1;
        /// <summary>
        /// A ToolTip is a component, so it is disposable and is normally registered with a
        /// container for disposal.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox checkBox_ShowPosByBigArm;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label_VoiceCmd;
        private System.Windows.Forms.Label label_VoiceCmdNote;
        private System.Windows.Forms.Panel panel_VoiceCtrl;
        private System.Windows.Forms.GroupBox groupBox_ArmLock;
        /// <summary>
        /// Fourteen lock checkboxes, seven per arm, numbered 1 to 7 to match the seven joint boxes
        /// of each arm.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_LockBigArmAngle6;
        private System.Windows.Forms.CheckBox checkBox_LockSmallArmAngle7;
        private System.Windows.Forms.CheckBox checkBox_LockBigArmAngle7;
        private System.Windows.Forms.CheckBox checkBox_LockSmallArmAngle6;
        private System.Windows.Forms.CheckBox checkBox_LockBigArmAngle5;
        private System.Windows.Forms.CheckBox checkBox_LockSmallArmAngle5;
        private System.Windows.Forms.CheckBox checkBox_LockBigArmAngle4;
        private System.Windows.Forms.CheckBox checkBox_LockSmallArmAngle4;
        private System.Windows.Forms.CheckBox checkBox_LockBigArmAngle3;
        private System.Windows.Forms.CheckBox checkBox_LockSmallArmAngle3;
        private System.Windows.Forms.CheckBox checkBox_LockBigArmAngle2;
        private System.Windows.Forms.CheckBox checkBox_LockSmallArmAngle2;
        private System.Windows.Forms.CheckBox checkBox_LockBigArmAngle1;
        private System.Windows.Forms.CheckBox checkBox_LockSmallArmAngle1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckBox checkBox_IconCtrl;
        private System.Windows.Forms.Panel panel_IconCtrl;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel panel_VoiceCmd;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label43;
        /// <summary>
        /// Third System.Timers.Timer. Elapsed runs on a thread-pool thread unless
        /// SynchronizingObject is set.
        /// </summary>
        private System.Timers.Timer timer_EndMove;
        private System.Windows.Forms.TextBox textBox_TimeDelay;
        private System.Windows.Forms.Label label_TimeDelay;
        /// <summary>
        /// R-suffixed step buttons, one for each of V1 to V9, declared out of numeric order.
        /// </summary>
        private System.Windows.Forms.Button button_StepMoveV1R;
        private System.Windows.Forms.Button button_StepMoveV2R;
        private System.Windows.Forms.Button button_StepMoveV6R;
        private System.Windows.Forms.Button button_StepMoveV3R;
        private System.Windows.Forms.Button button_StepMoveV9R;
        private System.Windows.Forms.Button button_StepMoveV8R;
        private System.Windows.Forms.Button button_StepMoveV4R;
        private System.Windows.Forms.Button button_StepMoveV5R;
        private System.Windows.Forms.Button button_StepMoveV7R;
        /// <summary>
        /// Fourth System.Timers.Timer, with the same threading rules.
        /// </summary>
        private System.Timers.Timer timer_StepMove;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Path;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox textBox_Theta2;
        private System.Windows.Forms.TextBox textBox_X1;
        /// <summary>
        /// Filter checkboxes for theta and X, each with two bounding text boxes suffixed 1 and 2.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_FilterTheta;
        private System.Windows.Forms.TextBox textBox_Theta1;
        private System.Windows.Forms.CheckBox checkBox_FilterX;
        private System.Windows.Forms.TextBox textBox_X2;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label_CurrentTheta;
        private System.Windows.Forms.Label label_CurrentX;
        private System.Windows.Forms.GroupBox groupBox_PathTool;
        private System.Windows.Forms.Button button_CalAngle;
        private System.Windows.Forms.Button button_GenPoint;
        private System.Windows.Forms.Button button_RemoveSolved;
        private System.Windows.Forms.Button button_ReCal;
        private System.Windows.Forms.Button button_Filter;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Button button_Sort;
        private System.Windows.Forms.Button button_CalAcceleration;
        private System.Windows.Forms.Panel panel_Misc;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Misc;
        private System.Windows.Forms.Button button_DecreaseTheta;
        private System.Windows.Forms.Button button_DecreaseX;
        private System.Windows.Forms.Button button_IncreaseTheta;
        private System.Windows.Forms.Button button_IncreaseX;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label_ThetaPathPoint;
        private System.Windows.Forms.Button button_CreateStandardView;
        private System.Windows.Forms.GroupBox groupBox_Replay;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Button button_ReplayStart;
        private System.Windows.Forms.Button button_SelectLogFile;
        private System.Windows.Forms.TextBox textBox_LogFile;
        private System.Windows.Forms.GroupBox groupBox_Tool;
        private System.Windows.Forms.Button button_ShowParam;
        private System.Windows.Forms.Button button_SetPosHTY5;
        private System.Windows.Forms.Button button_SetParticipant;
        private System.Windows.Forms.Button button_ReplayStop;
        private System.Windows.Forms.TextBox textBox_ReplayTimeInterval;
        private System.Windows.Forms.TextBox textBox_ReplaySpeedRatio;
        private System.Windows.Forms.RadioButton radioButton_ByTimeInterval;
        private System.Windows.Forms.RadioButton radioButton_BySpeedRatio;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label_CurrentCmd;
        /// <summary>
        /// Setting TrackBar.Value outside Minimum to Maximum throws ArgumentOutOfRangeException.
        /// Any value pushed here must be clamped to that range first.
        /// </summary>
        private System.Windows.Forms.TrackBar trackBar_ReplayStatus;
        private System.Windows.Forms.Label label_LineNum;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_SmartMoveSpeed;
        private System.Windows.Forms.Button buttonHTYCancel;
        private System.Windows.Forms.Button buttonArmCancel;
        /// <summary>
        /// Fifth System.Timers.Timer, separate from the others, so its Interval and Enabled state
        /// are independent.
        /// </summary>
        private System.Timers.Timer timer_SmartMoving;
        private System.Windows.Forms.GroupBox groupBox_SmartMove;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox textBox_SmartMoveDis;
        private System.Windows.Forms.TextBox textBox_SmartMoveAngle;
        private System.Windows.Forms.Panel panel_Dev;
        private System.Windows.Forms.CheckBox checkBox_PosAdjust;
        private System.Windows.Forms.GroupBox groupBox_PosAdjust;
        private System.Windows.Forms.GroupBox groupBox_MoveMode;
        /// <summary>
        /// Radio pair inside the move-mode group box. As a pair they are mutually exclusive only
        /// when they share a parent.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton_Animation;
        private System.Windows.Forms.RadioButton radioButton_DirectGo;
        private System.Windows.Forms.CheckBox checkBox_StopOnAlarm;
        private System.Windows.Forms.Button button_SortCandidatePoints;
        private System.Windows.Forms.Button button_SetStandardView;
        private System.Windows.Forms.Button button_SetStandardViewHTY1;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox textBox_ReqCloseness;
        private System.Windows.Forms.Label label_XPathPoint;
        private System.Windows.Forms.Button button_MoveDownPathPoint;
        private System.Windows.Forms.Button button_MoveUpPathPoint;
        /// <summary>
        /// Sixth System.Timers.Timer. If it and the other timers run at once, their handlers can
        /// overlap on different threads.
        /// </summary>
        private System.Timers.Timer timer_Animation;
        private System.Windows.Forms.CheckBox checkBox_SafetyConstrains;
        /// <summary>
        /// Two TrackBars. Their Value stays an int within each bar's Minimum to Maximum range, so
        /// any ratio derived from them comes from integer positions.
        /// </summary>
        private System.Windows.Forms.TrackBar trackBar_CtrlRatioTranslation;
        private System.Windows.Forms.TrackBar trackBar_CtrlRatioRotation;
        private System.Windows.Forms.Label label_CloseValue;
        private System.Windows.Forms.Label label_Duration;
        private System.Windows.Forms.Label label_DurationUnit;
    }
}
