using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using UniExpCommon;
using UniExpTools;
using System.Linq;
using System.Media;

using System.Speech.Synthesis; //For Voice Feedback
using System.Speech.Recognition;//For Voice Control
using UniExpArmCalWrapNameSpace;
using UniExpEventProcessing;
using UniExpControls;
using UniExpJoyStickWrapNameSpace;

namespace FenreNo
{
    public partial class FenreNo : Form
    {
        public UniExpNetwork netw = new UniExpNetwork();
        public UniExpEventProcessing.UniExpEventProcessing event_p = new UniExpEventProcessing.UniExpEventProcessing();

        public UniExpTools.UniExpTools MyTools = new UniExpTools.UniExpTools();

        public string ClientName = "Participant_1";
        public string InterestedData = "Teleoperation";

        public Dictionary<string, string> GlobalVariables = new Dictionary<string, string>();
        public string DateTimeFormat = "yyyy-MM-dd HH:mm:ss:ffffff";

        public TeleRobotSettings Settings = new TeleRobotSettings("TeleRobot_Settings.txt");
        public TeleRobotObjectList Objects = new TeleRobotObjectList("Objects.txt");
        public TeleRobotCameraList Cameras = new TeleRobotCameraList("Cameras.txt");
        public TeleRobotHTYList HTYs = new TeleRobotHTYList("HTYs.txt");
        public TeleRobotArmList Arms = new TeleRobotArmList("Arms.txt");
        public TeleRobotAttachObjects AttachObjects = new TeleRobotAttachObjects("AttachObjects.txt");
        public TeleRobotCollision Collision = new TeleRobotCollision("CollisionObjects.txt");
        public TeleRobotPosOrientClassList PreDefinedPoints = new TeleRobotPosOrientClassList("PreDefinedPoints.txt");
        public TeleRobotSafetyConstrains SafetyConstrains = new TeleRobotSafetyConstrains("SafetyConstrains.txt");

        private SpeechSynthesizer VoiceFeedback = new SpeechSynthesizer();
        private SpeechRecognitionEngine VoiceRecognizer = new SpeechRecognitionEngine();
        private AxWMPLib.AxWindowsMediaPlayer MediaPlayer_Alarm = new AxWMPLib.AxWindowsMediaPlayer();

        /// <summary>
        /// The joystick polling interval is read from a static setting at field initialisation,
        /// before the constructor runs.
        /// </summary>
        public UniExpJoyStickWrap JoyStickCtrl = new UniExpJoyStickWrap(TeleRobotSettings.JoyStickInterval);

        //For time delay
        private bool IfShowTimeDelay = true;
        private DateTime TimeDelayCalStart = InitDateTime;
        private DateTime TimeDelayCalEnd = InitDateTime;
        private int DelayTimes = -1;

        //For experiment
        private DateTime ExpStartTime = InitDateTime;

        //For end and step move
        private string CurrentEndMoveButtonName = "";
        private end_move_type CurrentEndMove = end_move_type.UNKNOWN;
        private string CurrentStepMoveButtonName = "";
        private bool IfLastMoveFinished = true;

        private bool IfControlMode = true;

        public bool IfRefreshButtonsForLock = true;

        private Dictionary<string, bool> CriticalUIActions = new Dictionary<string, bool>();
        private Dictionary<string, bool> ReplayNetworkActions = new Dictionary<string, bool>();



        private TeleRobotSmartMove SmartMove = new TeleRobotSmartMove();

        public Dictionary<int, int> FilteredIndex = new Dictionary<int, int>();

        private int ForceRefreshCycle = -1;
        private TeleRobotTargetList TargetList = new TeleRobotTargetList();
        private List<short> TargetObjectIDList = new List<short>();
        private TeleRobotObjectState ObjectState;
        private TeleRobotCameraState CameraState;
        private TeleRobotArmState ArmState;
        private UdpClient UdpSender = new UdpClient();

        private short new_CameraID = -1;
        public string LogFileName = "test.log";
        public string ResultFileName = "";
        public string PreviousParticipantID = "";

        public FenreNo()
        {
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            DateTime CurrentTime = DateTime.Now;
            // Startup stops when the current year plus five is greater than 2032, which means from
            // 2028 on. Dispose closes the form before Exit ends the process.
            if (CurrentTime.Year + 5 > 2032)
            {
                MessageBox.Show("软件使用期已过，请联系更新。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Dispose();
                Environment.Exit(0);
            }

            // The static instance and log hook are assigned before the network starts, so
            // callbacks that arrive right after Start can already reach this form.
            sFenreNo = this;
            CommonFun.ExternalWriteLog = WriteLog;
            GlobalVariables["StopAll"] = "No";

            #region Network

            if (!string.IsNullOrEmpty(TeleRobotSettings.ClientName))
            {
                ClientName = TeleRobotSettings.ClientName;
            }
            if (!string.IsNullOrEmpty(TeleRobotSettings.InterestedData))
            {
                InterestedData = TeleRobotSettings.InterestedData;
            }

            if (netw.Config.ClientPort != 0)
            {
                ClientPort = netw.Config.ClientPort;
            }

            // Port precedence runs from weakest to strongest: the field's default, then the
            // network config, then the settings file. A zero in either source means "not set" and
            // leaves the earlier value in place.
            if (TeleRobotSettings.ClientPort != 0)
            {
                ClientPort = TeleRobotSettings.ClientPort;
            }

            netw.LocalClientName = ClientName;
            netw.LocalPort = ClientPort;
            netw.DisplayMsg = DisplayMsg;
            netw.ContentProcessing = ContentProcessing;
            netw.IfTransceiverRequired = TeleRobotSettings.IfTransceiverRequired;

            event_p.netw = netw;
            event_p.GlobalVariables = this.GlobalVariables;
            event_p.ExternalProcessing = NetworkCmdSpecialProcessing;

            // The network must be started before the announcement and the delay query below are
            // sent, because both go out through it.
            netw.Start();

            // Announces this client as a participant, with its name, local endpoint and the data
            // it wants to receive. Fields are separated by ';' and each field is written as
            // Key:Value.
            string MessageToPublish = "NewClient#";
            MessageToPublish += "Type:Participant;";
            MessageToPublish += "Name:" + ClientName + ";";
            MessageToPublish += "IP:" + netw.LocalIP.ToString() + ";";
            MessageToPublish += "Port:" + netw.LocalPort.ToString() + ";";
            MessageToPublish += "InterestedData:" + InterestedData;

            SendMessage(MessageToPublish);

            string MessageToQuery = "QueryNetworkTimeDelay#";
            MessageToQuery += "Nmae:" + ClientName;
            SendMessage(MessageToQuery);

            #endregion

            #region Init buttons and arms

            CameraIDList = Cameras.NameIDs.Values.ToList<short>();
            CameraNameList = Cameras.NameIDs.Keys.ToList<string>();
            CameraBaseNameList = Cameras.BaseIDNames.Values.ToList<string>();
            ArmIDList = Arms.NameIDs.Values.ToList<short>();
            ArmNameList = Arms.NameIDs.Keys.ToList<string>();
            ObjectIDList = Objects.NameIDs.Values.ToList<short>();
            ObjectNameList = Objects.NameIDs.Keys.ToList<string>();

            // The sending timer uses SendingInterval. Both continuous-move timers share
            // ContMoveInterval, so end moves and step moves repeat at the same rate.
            this.timer_PerformMovement.Interval = TeleRobotSettings.SendingInterval;
            this.timer_EndMove.Interval = TeleRobotSettings.ContMoveInterval;
            this.timer_StepMove.Interval = TeleRobotSettings.ContMoveInterval;

            TimeDelay = TeleRobotSettings.TimeDelay;

            #endregion

            #region Tools  

            // The sender binds a fixed local port, so a second instance on the same machine with
            // the same SendingPort fails here.
            UdpSender = new System.Net.Sockets.UdpClient(new IPEndPoint(IPAddress.Any, TeleRobotSettings.SendingPort));

            UdpReceiver = new UdpClient();
            // ReuseAddress is set before Bind so that more than one socket on this machine can
            // bind the same receiving port.
            UdpReceiver.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, 1);
            // The chief participant listens on ReceivingPort. Every other participant listens on
            // PartnerPort.
            if (TeleRobotSettings.IfChiefParticipant)
            {
                UdpReceiver.Client.Bind(new IPEndPoint(IPAddress.Any, TeleRobotSettings.ReceivingPort));
            }
            else
            {
                UdpReceiver.Client.Bind(new IPEndPoint(IPAddress.Any, TeleRobotSettings.PartnerPort));
            }
            

            IfReceiving = true;
            ReceivingThread = new Thread(NetReceiving);
            // As a background thread, the receive loop does not keep the process alive after the
            // form closes.
            ReceivingThread.IsBackground = true;
            ReceivingThread.Start();

            // The empty first entry lets the view window be left unselected.
            this.comboBox_ViewWindow.Items.Add("");
            this.comboBox_ViewWindow.Items.Add("主窗口");
            this.comboBox_ViewWindow.Items.Add("四分窗口1");
            this.comboBox_ViewWindow.Items.Add("四分窗口2");
            this.comboBox_ViewWindow.Items.Add("四分窗口3");
            this.comboBox_ViewWindow.Items.Add("四分窗口4");

            this.comboBox_PreDefinedPoints.DataSource = PreDefinedPoints.PointNames.ToList<string>();
            this.comboBox_Obj1.DataSource = Objects.NameIDs.Keys.ToList<string>();
            this.comboBox_Obj2.DataSource = Objects.NameIDs.Keys.ToList<string>();
            this.comboBox_Obj3.DataSource = Objects.NameIDs.Keys.ToList<string>();

            // The combos list the object names, so the preset choices need at least 13 of them.
            if (Objects.NameIDs.Count > 12)
            {
                comboBox_Obj1.SelectedIndex = 11;
                comboBox_Obj2.SelectedIndex = 12;
                comboBox_Obj3.SelectedIndex = 8;
            }


            #endregion

            #region Move related

            this.textBox_StepMoveDeltaV1.Text = TeleRobotSettings.StepMoveDelta1.ToString();
            this.textBox_StepMoveDeltaV2.Text = TeleRobotSettings.StepMoveDelta2.ToString();
            this.textBox_StepMoveDeltaV3.Text = TeleRobotSettings.StepMoveDelta3.ToString();
            this.textBox_StepMoveDeltaV4.Text = TeleRobotSettings.StepMoveDelta4.ToString();
            this.textBox_StepMoveDeltaV5.Text = TeleRobotSettings.StepMoveDelta5.ToString();
            this.textBox_StepMoveDeltaV6.Text = TeleRobotSettings.StepMoveDelta6.ToString();
            this.textBox_StepMoveDeltaV7.Text = TeleRobotSettings.StepMoveDelta7.ToString();
            this.textBox_StepMoveDeltaV8.Text = TeleRobotSettings.StepMoveDelta8.ToString();
            this.textBox_StepMoveDeltaV9.Text = TeleRobotSettings.StepMoveDelta9.ToString();
            this.textBox_StepDeltaDis.Text = TeleRobotSettings.EndMoveDeltaDis.ToString();
            this.textBox_StepDeltaAngle.Text = TeleRobotSettings.EndMoveDeltaAngle.ToString();
            this.textBox_SmartMoveDis.Text = TeleRobotSettings.MaxSmartMoveDis.ToString();
            this.textBox_SmartMoveAngle.Text = TeleRobotSettings.MaxSmartMoveAngle.ToString();

            this.checkBox_SafetyConstrains.Checked = TeleRobotSettings.IfSafetyCheck;

            #endregion

            #region Targets

            // GetTarget fills the field through ref. The name lookups that follow throw
            // KeyNotFoundException if the name is missing from Arms.txt or Objects.txt, and that
            // stops startup. IndexOf returns -1 only when the key is absent, which the indexer
            // would already have rejected.
            this.TargetList.GetTarget(ref this.TargetBigArm, object_type.ARM, "大臂");
            this.TargetBigArm.TargetObjectIndex = Arms.NameIDs.Keys.ToList<string>().IndexOf(this.TargetBigArm.TargetObjectName);
            this.TargetBigArm.TargetData.ObjectID = Arms.NameIDs[this.TargetBigArm.TargetObjectName];

            this.TargetList.GetTarget(ref this.TargetHTY1, object_type.OTHER, "航天员1");
            this.TargetHTY1.TargetObjectIndex = Objects.NameIDs.Keys.ToList<string>().IndexOf(this.TargetHTY1.TargetObjectName);
            this.TargetHTY1.TargetData.ObjectID = Objects.NameIDs[this.TargetHTY1.TargetObjectName];

            this.TargetList.GetTarget(ref this.TargetFootLocator, object_type.OTHER, "脚限位器");
            this.TargetFootLocator.TargetObjectIndex = Objects.NameIDs.Keys.ToList<string>().IndexOf(this.TargetFootLocator.TargetObjectName);
            this.TargetFootLocator.TargetData.ObjectID = Objects.NameIDs[this.TargetFootLocator.TargetObjectName];

            // The first crew member starts out grasped by the big arm. The two flags below record
            // the same pairing from each side.
            SetArmGrasp(this.TargetHTY1, "大臂", true);

            this.TargetBigArm.IfWithOperator = true;
            this.TargetHTY1.IfOnBigArm = true;

            // With a default pose configured, the arm is placed there at once and marked as
            // initialised, so its target value is not re-initialised from the live position.
            // Without one, the position is read from the object instead.
            if (!string.IsNullOrEmpty(TeleRobotSettings.DefaultStartPosOrient))
            {
                SetArmPosOrient(this.TargetBigArm, TeleRobotSettings.DefaultStartPosOrient);
                this.TargetBigArm.IfInited = true;
                this.TargetBigArm.IfToInitTargetV = false;
            }
            else
            {
                GetObjectPos(this.TargetBigArm);
            }

            this.TargetHTY1.MovingPath.IfHTY = true;
            GetObjectPos(this.TargetHTY1);

            //For small arm
            this.TargetList.GetTarget(ref this.TargetSmallArm, object_type.ARM, "小臂");
            this.TargetSmallArm.TargetObjectIndex = Arms.NameIDs.Keys.ToList<string>().IndexOf(this.TargetSmallArm.TargetObjectName);
            this.TargetSmallArm.TargetData.ObjectID = Arms.NameIDs[this.TargetSmallArm.TargetObjectName];
            GetObjectPos(this.TargetSmallArm);

            //For other crew members
            this.TargetList.GetTarget(ref this.TargetHTY2, object_type.OTHER, "航天员2");
            this.TargetHTY2.TargetObjectIndex = Objects.NameIDs.Keys.ToList<string>().IndexOf(this.TargetHTY2.TargetObjectName);
            this.TargetHTY2.TargetData.ObjectID = Objects.NameIDs[this.TargetHTY2.TargetObjectName];
            this.TargetHTY2.MovingPath.IfHTY = true;
            GetObjectPos(this.TargetHTY2);

            this.TargetList.GetTarget(ref this.TargetHTY3, object_type.OTHER, "航天员3");
            this.TargetHTY3.TargetObjectIndex = Objects.NameIDs.Keys.ToList<string>().IndexOf(this.TargetHTY3.TargetObjectName);
            this.TargetHTY3.TargetData.ObjectID = Objects.NameIDs[this.TargetHTY3.TargetObjectName];
            this.TargetHTY3.MovingPath.IfHTY = true;
            GetObjectPos(this.TargetHTY3);

            this.TargetList.GetTarget(ref this.TargetHTY4, object_type.OTHER, "航天员4");
            this.TargetHTY4.TargetObjectIndex = Objects.NameIDs.Keys.ToList<string>().IndexOf(this.TargetHTY4.TargetObjectName);
            this.TargetHTY4.TargetData.ObjectID = Objects.NameIDs[this.TargetHTY4.TargetObjectName];
            this.TargetHTY4.MovingPath.IfHTY = true;
            GetObjectPos(this.TargetHTY4);

            this.TargetList.GetTarget(ref this.TargetHTY5, object_type.OTHER, "航天员5");
            this.TargetHTY5.TargetObjectIndex = Objects.NameIDs.Keys.ToList<string>().IndexOf(this.TargetHTY5.TargetObjectName);
            this.TargetHTY5.TargetData.ObjectID = Objects.NameIDs[this.TargetHTY5.TargetObjectName];
            this.TargetHTY5.MovingPath.IfHTY = true;
            GetObjectPos(this.TargetHTY5);

            #endregion

            #region Show connections 

            ShowConnections(false);

            #endregion

            #region Alarm

            ((System.ComponentModel.ISupportInitialize)(this.MediaPlayer_Alarm)).BeginInit();

            this.MediaPlayer_Alarm.Name = "generated_MediaPlayer_SoundAlarm";

            this.Controls.Add(this.MediaPlayer_Alarm);

            ((System.ComponentModel.ISupportInitialize)(this.MediaPlayer_Alarm)).EndInit();

            // Loop mode is off, so each alarm plays once per start. The explicit stop keeps the
            // player from playing the file as soon as the URL is assigned.
            this.MediaPlayer_Alarm.URL = "Alarm.mp3";
            this.MediaPlayer_Alarm.settings.setMode("Loop", false);
            this.MediaPlayer_Alarm.Visible = false;
            this.MediaPlayer_Alarm.Ctlcontrols.stop();

            #endregion

            #region For exp

            this.checkBox_StepMove.Checked = true;
            this.checkBox_EndCtrl.Checked = true;
            this.checkBox_IconCtrl.Checked = true;
            this.checkBox_PathCtrl.Checked = true;
            this.radioButton_Arm.Checked = true;
            this.radioButton_Angle.Checked = true;
            this.radioButton_DebugMode.Checked = true;
            if (TeleRobotSettings.IfShowArmLock)
            {
                this.groupBox_ArmLock.Visible = true;
            }
            else
            {
                this.groupBox_ArmLock.Visible = false;
            }

            if (TeleRobotSettings.IfShowParam)
            {
                this.groupBox_Param.Visible = true;
            }
            else
            {
                this.groupBox_Param.Visible = false;
            }

            if (TeleRobotSettings.IfParticipant)
            {
                this.panel_Misc.Visible = false;
            }

            if (TeleRobotSettings.IfDirectGo)
            {
                this.radioButton_DirectGo.Checked = true;
            }
            else
            {
                this.radioButton_Animation.Checked = true;
            }


            if (TeleRobotSettings.IfSmartMove)
            {
                this.checkBox_SmartMove.Checked = true;
            }
            else
            {
                this.checkBox_SmartMove.Checked = false;
            }


            this.checkBox_VoiceCtrl.Checked = false;
            if (!TeleRobotSettings.IfUseVoiceCtrl)
            {
                this.checkBox_VoiceCtrl.Visible = false;
            }
            else
            {
                this.checkBox_VoiceCtrl.Visible = true;
                InitRecognizer();
            }

            JoyStickCtrl.ExternalUpdate = RefreshJoyStickStatus;
            this.checkBox_JoyStickCtrl.Checked = false;
            // The joystick box is hidden only when the setting is off and no device was found. A
            // detected device shows it even if the setting is off.
            if (!TeleRobotSettings.IfUseJoyStick && JoyStickCtrl.DeviceStatus.Count == 0)
            {
                this.checkBox_JoyStickCtrl.Visible = false;
            }
            else
            {
                this.checkBox_JoyStickCtrl.Visible = true;
            }

            if (TeleRobotSettings.IfAllowStopAlarm)
            {
                this.checkBox_VoiceAlarm.Enabled = true;
            }
            else
            {
                this.checkBox_VoiceAlarm.Enabled = false;
            }

            if (TeleRobotSettings.IfStopOnAlarm)
            {
                this.checkBox_StopOnAlarm.Checked = true;
            }
            else
            {
                this.checkBox_StopOnAlarm.Checked = false;
            }

            // Slider positions are the ratios scaled to integers. For example, a translation ratio
            // of 0.5 gives 0.5 × 20 = 10, and a rotation ratio of 0.02 gives 0.02 × 500 = 10. The
            // cast truncates, and a result outside the slider's Minimum and Maximum throws.
            this.trackBar_CtrlRatioTranslation.Value = (int)(TeleRobotSettings.ControlRatioTranslation * 20);
            this.trackBar_CtrlRatioRotation.Value = (int)(TeleRobotSettings.ControlRatioRotation * 500);
            // The same ratios are broadcast to all clients so that every participant controls with
            // identical scaling.
            SendMessage("[FOR_ALL][]SetVariable#ControlRatioTranslation:" + TeleRobotSettings.ControlRatioTranslation.ToString());
            SendMessage("[FOR_ALL][]SetVariable#ControlRatioRotation:" + TeleRobotSettings.ControlRatioRotation.ToString());

            if (TeleRobotSettings.IfShowCtrlRatio)
            {
                this.trackBar_CtrlRatioTranslation.Visible = true;
                this.trackBar_CtrlRatioRotation.Visible = true;
            }
            else
            {
                this.trackBar_CtrlRatioTranslation.Visible = false;
                this.trackBar_CtrlRatioRotation.Visible = false;
            }

            this.Bar_Z.Bar.IfVertical = true;
            this.Bar_Z.Bar.IfBottomToUp = true;
            this.Bar1_Z.Bar.IfVertical = true;
            this.Bar1_Z.Bar.IfBottomToUp = false;
            this.Bar1_Ry.Bar.IfVertical = true;
            this.Bar1_Ry.Bar.IfBottomToUp = true;
            this.Bar_Ry.Bar.IfVertical = true;
            this.Bar_Ry.Bar.IfBottomToUp = false;

            this.textBox_AlarmThreshold.Text = TeleRobotSettings.CollisionAlarmThreshold.ToString();
            this.textBox_MovingSpeed.Text = TeleRobotSettings.MovingSpeed.ToString();
            this.textBox_SmartMoveSpeed.Text = TeleRobotSettings.MovingSpeed.ToString();
            this.textBox_MaxDis.Text = TeleRobotSettings.StepLength.ToString();
            this.textBox_ReqCloseness.Text = TeleRobotSettings.Closeness.ToString();

            #endregion

            // Logging and the movement timer are switched on last, so the first tick sees fully
            // initialised targets, settings and sockets.
            IfLogStarted = true;
            // The first tick queries the states the monitor panel shows (RefreshParams).
            IfToRefresh = true;
            this.timer_PerformMovement.Enabled = true;
        }

        /// <summary>
        /// Marks a critical UI action as started or ended. While any entry is true, other new
        /// actions block in the loop below and IfUIActionFinished reports false.
        /// </summary>
        private void SetUIAction(string ControlName, bool StartOrEnd)
        {
            if (StartOrEnd)
            {
                if (!CriticalUIActions.ContainsKey(ControlName))
                {
                    // A control name that is not yet registered waits, polling every 200 ms, until
                    // no other action is marked as running. A name that is already present skips
                    // the wait, so the same control can re-enter its own action without blocking
                    // itself.
                    while (CriticalUIActions.ContainsValue(true))
                    {
                        System.Threading.Thread.Sleep(200);
                    }
                }

                if (CriticalUIActions.ContainsKey(ControlName))
                {
                    CriticalUIActions[ControlName] = true;
                }
                else
                {
                    CriticalUIActions.Add(ControlName, true);
                }
            }
            else
            {
                // Ending an action removes its entry instead of setting it to false, so a later
                // start of the same name waits for other running actions again.
                if (CriticalUIActions.ContainsKey(ControlName))
                {
                    CriticalUIActions.Remove(ControlName);
                }
            }
        }

        /// <summary>
        /// True only when no registered UI action is marked as running. An empty dictionary also
        /// counts as finished.
        /// </summary>
        private bool IfUIActionFinished()
        {
            bool IfFinished = false;

            if (!CriticalUIActions.ContainsValue(true))
            {
                IfFinished = true;
            }

            return IfFinished;
        }

        #region Voice Recognition

        /// <summary>
        /// The grammar accepts a command phrase immediately followed by a number phrase, and both
        /// are required. The result exposes them under the keys "Cmd" and "Num". Recognition reads
        /// from the default audio device.
        /// </summary>
        private void InitRecognizer()
        {
            Choices Commands = new Choices();
            Commands.Add(new GrammarBuilder[]{     
                    new Choices(
                        new GrammarBuilder[]{
                            GoLeft,GoRight,GoUp,GoUp1,GoUp2,GoDown,GoDown1,GoDown2,
                            GoForward,GoForward1,GoBackward,GoBackward1,
                            RollLeft,RollRight,PitchUp,PitchDown,TwistLeft,TwistLeft1,TwistRight,TwistRight1}
                    )}
            );

            Choices Numbers = new Choices();
            Numbers.Add(new GrammarBuilder[]{
                new Choices(
                    new GrammarBuilder[]{            
                        TwoHundred,TwoHundred1,OneHundred,Fifty,
                        Twenty,Twenty1,Ten,Five,Four,Three,Two,Two1,One,One1,ZeroPointFive}
                    )}
                );

            Choices Units = new Choices();
            Units.Add(new GrammarBuilder[]{
                new Choices(
                    new GrammarBuilder[]{      
                        MilliMeter,Degree}
                    )}
                );

            GrammarBuilder gb = new GrammarBuilder();
            gb.Append(new SemanticResultKey("Cmd", Commands));
            gb.Append(new SemanticResultKey("Num", Numbers));

            Grammar grammar = new Grammar(gb);
            grammar.Name = "Voice Control";
            VoiceRecognizer.LoadGrammarAsync(grammar);
            VoiceRecognizer.SpeechRecognized += VoiceRecognizer_SpeechRecognized;
            VoiceRecognizer.SetInputToDefaultAudioDevice();
        }

        #region Voice Control

        /// <summary>
        /// Each entry pairs the spoken phrase with the value the handler receives. Synonyms share
        /// one value: for example, "升", "向上" and "上升" all yield "上升", so the handler only has to
        /// match one string per direction.
        /// </summary>
        private SemanticResultValue GoLeft = new SemanticResultValue("左移", "左移");
        private SemanticResultValue GoRight = new SemanticResultValue("右移", "右移");
        private SemanticResultValue GoUp = new SemanticResultValue("升", "上升");
        private SemanticResultValue GoUp1 = new SemanticResultValue("向上", "上升");
        private SemanticResultValue GoUp2 = new SemanticResultValue("上升", "上升");
        private SemanticResultValue GoDown2 = new SemanticResultValue("下降", "下降");
        private SemanticResultValue GoDown1 = new SemanticResultValue("向下", "下降");
        private SemanticResultValue GoDown = new SemanticResultValue("降", "下降");

        private SemanticResultValue GoForward1 = new SemanticResultValue("前进", "前进");
        private SemanticResultValue GoForward = new SemanticResultValue("进", "前进");
        private SemanticResultValue GoBackward1 = new SemanticResultValue("后退", "后退");
        private SemanticResultValue GoBackward = new SemanticResultValue("退", "后退");

        private SemanticResultValue RollLeft = new SemanticResultValue("左倾", "左倾");
        private SemanticResultValue RollRight = new SemanticResultValue("右倾", "右倾");
        private SemanticResultValue PitchUp = new SemanticResultValue("抬头", "抬头");
        private SemanticResultValue PitchDown = new SemanticResultValue("低头", "低头");
        private SemanticResultValue TwistLeft = new SemanticResultValue("左转", "左转");
        private SemanticResultValue TwistLeft1 = new SemanticResultValue("左扭", "左转");
        private SemanticResultValue TwistRight = new SemanticResultValue("右转", "右转");
        private SemanticResultValue TwistRight1 = new SemanticResultValue("右扭", "右转");

        private SemanticResultValue MilliMeter = new SemanticResultValue("毫米", "mm");
        private SemanticResultValue Degree = new SemanticResultValue("度", "Degree");
        /// <summary>
        /// Spoken numbers yield numeric strings. "二百" and "两百" both give "200", and "半" gives
        /// "0.5", so the handler can parse the value directly.
        /// </summary>
        private SemanticResultValue TwoHundred = new SemanticResultValue("二百", "200");
        private SemanticResultValue TwoHundred1 = new SemanticResultValue("两百", "200");
        private SemanticResultValue OneHundred = new SemanticResultValue("一百", "100");
        private SemanticResultValue Fifty = new SemanticResultValue("五十", "50");
        private SemanticResultValue Twenty = new SemanticResultValue("二十", "20");
        private SemanticResultValue Twenty1 = new SemanticResultValue("二零", "20");
        private SemanticResultValue Ten = new SemanticResultValue("一十", "10");
        private SemanticResultValue Five = new SemanticResultValue("五", "5");
        private SemanticResultValue Four = new SemanticResultValue("四", "4");
        private SemanticResultValue Three = new SemanticResultValue("三", "3");
        private SemanticResultValue Two = new SemanticResultValue("二", "2");
        private SemanticResultValue Two1 = new SemanticResultValue("两", "2");
        private SemanticResultValue One = new SemanticResultValue("一", "1");
        private SemanticResultValue One1 = new SemanticResultValue("幺", "1");
        private SemanticResultValue ZeroPointFive = new SemanticResultValue("半", "0.5");

        #endregion

        #endregion
    }
}
