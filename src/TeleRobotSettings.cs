/*
 * Holds the tele-robot program's settings as static fields with built-in defaults, and overwrites
 * them from a UTF-8 text file of "Key: value" lines. Both constructors run the static ReadSettings
 * and then set LocalIP, so creating an instance re-reads the file and changes the values that
 * every other user of the class sees. ReadSettings strips comments and then tests each line
 * against every known key prefix in turn, so a later line for the same key overwrites an earlier
 * one, and a few keys are aliases for the same field. Any exception stops the read at that line
 * and reports it in a message box and the external log. Values set from earlier lines stay in
 * place.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using UniExpCommon;

namespace FenreNo
{
    public class TeleRobotSettings
    {
        /// <summary>
        /// Every field here except LocalIP can be set by a file line "Name: value", where Name is
        /// the field name, with these exceptions. The three IP arrays use the singular keys
        /// PrimarySimulatorIP, SecondarySimulatorIP and PartnerIP. IfChiefParticipant also answers
        /// to IfChief, IfSafetyCheck to IfSafetyConstrains, EndMoveDeltaDis to StepDeltaDis, and
        /// EndMoveDeltaAngle to StepDeltaAngle. PartnerPort stays 0 when the file does not give it.
        /// </summary>
        public static int PartnerPort = 0;
        /// <summary>
        /// Null until a constructor runs, which then sets it from UniExpNetwork.GetLocalIP after
        /// reading the file. ReadSettings alone never changes it.
        /// </summary>
        public static string LocalIP = null;
        /// <summary>
        /// Built by splitting the value on ';' without trimming each entry, so "a; b" yields "a"
        /// and " b", and a trailing ';' adds an empty last entry. Stays null when the key is
        /// absent.
        /// </summary>
        public static string[] PrimarySimulatorIPs = null;
        /// <summary>
        /// Same format and splitting as PrimarySimulatorIPs.
        /// </summary>
        public static string[] SecondarySimulatorIPs = null;
        public static int ReceivingPort = 5070;
        public static int SendingPort = 5060;
        /// <summary>
        /// Changing this through the file does not affect ContMoveInterval, which copied its value
        /// when the static fields were initialised.
        /// </summary>
        public static int SendingInterval = 250;
        /// <summary>
        /// Default true. It is changed by the IfParticipant, IfChief and IfChiefParticipant keys,
        /// and can also be cleared by ClientName; the order of those lines in the file decides the
        /// result.
        /// </summary>
        public static bool IfParticipant = true;
        /// <summary>
        /// Same ';' splitting as PrimarySimulatorIPs, read from the PartnerIP key.
        /// </summary>
        public static string[] PartnerIPs = null;
        /// <summary>
        /// A yes value for IfChief or IfChiefParticipant also forces IfParticipant to true.
        /// </summary>
        public static bool IfChiefParticipant = true;
        /// <summary>
        /// Stored as the trimmed text after the key. When no participant key came earlier, a name
        /// without "Participant" in it clears IfParticipant.
        /// </summary>
        public static string ClientName = "";
        /// <summary>
        /// Kept as raw trimmed text; ReadSettings does not parse it further.
        /// </summary>
        public static string InterestedData = "";
        /// <summary>
        /// Parsed with Int32.Parse; an empty or non-numeric value ends the read.
        /// </summary>
        public static int ClientPort = 0;
        public static bool IfTransceiverRequired = false;
        /// <summary>
        /// Kept as raw trimmed text, not parsed into numbers here.
        /// </summary>
        public static string DefaultStartPosOrient = "";
        public static bool IfDirectGo = true;
        public static bool IfUseJoyStick = true;
        /// <summary>
        /// Read with Int32.Parse, so a fractional value such as 200.5 throws and ends the read.
        /// </summary>
        public static int JoyStickInterval = 200;
        public static float ControlRatioTranslation = 2f; // The ratio to modify the target DeltaPosOrient data given by the joy stick to reflect the actual translation the Arm will make
        public static float ControlRatioRotation = 0.05f; // The ratio to modify the target DeltaPosOrient data given by the joy stick to reflect the actual rotation the Arm will make
        public static bool IfUseVoiceCtrl = true;
        public static float MovingSpeed = 50f;          // Arm moving among step points moving speed (mm/s)
        public static float SegmentLength = 500;        // lenth of the operation segment that a constraint point will be added
        public static float StepLength = 100;           // lenth of the operation step that will fine check the collision in the operation segment
        public static bool IfSmartMove = true;          // If a smart moving strategy is to be employed
        public static float MaxSmartMoveDis = 2000f;         // 机械臂运动的最大距离不能超过该值 mm
        public static float MaxSmartMoveAngle = 20f;         // 机械臂运动的最大姿态变换角度不能超过该值 degree
        /// <summary>
        /// Read with float.Parse, so fractional values such as 0.5 are accepted.
        /// </summary>
        public static float TimeDelay = 0f;
        public static float CollisionAlarmThreshold = 0f;    // The Clearance value to give the alarm
        public static bool IfCollisionDetection = true;
        public static bool IfAllowStopAlarm = true;
        public static bool IfStopOnAlarm = true;        // 当检查到碰撞时，停止对应对象的运动
        public static bool IfCollisionAlarmOnce = true;
        public static bool IfCollisionVoiceAlarm = false;
        public static bool IfCollisionSoundAlarm = false;
        public static bool IfUpdateCollisionForAll = false;
        public static bool IfLocalCal = false;          // If a Arm's motion need be calculated locally
        public static bool IfUseArmCal = true;          // If use the NordeRiaSoling.dll to calculate Arm motions
        public static bool IfSafetyCheck = false;       // If one choose to do safety check in operation
        /// <summary>
        /// Declared double but read with float.Parse, so a file value like 0.1 is stored as about
        /// 0.100000001490116.
        /// </summary>
        public static double Closeness = 100.0;         // The closeness with which a momentary route of the end effector is actually taken
        public static bool IfUpdateClosenessForAll = false;     // If other objects affiliated to certain object will also set the save closeness value
        public static float Drift_MaxDis = 100;         // If drift during tele-operation, the max dis the signal will drift
        public static float Drift_MaxFrequencyToGo = 0.005f;    // If drift during tele-operation, the max frequency the signal will try approach the correct signal
        public static float Drift_TimeToGo = 6f;        // The tiem it will take to approach the correct signal
        public static float Drift_AngleRatio = 0.005f;  // Angle shift has the max value of drift_AngleRatio*drift_MaxDis;
        public static float Drift_DisRatio = 0.1f;      // The ratio to show how much the offset change reflect the Arm position change
        /// <summary>
        /// Set only from its own key, with the same float parsing as the other Drift_ values.
        /// </summary>
        public static float Drift_ChangeFrequency = 0.002f;
        /// <summary>
        /// Each of the nine StepMoveDeltaN fields has its own key StepMoveDeltaN, and all start at
        /// 100.
        /// </summary>
        public static float StepMoveDelta1 = 100;
        public static float StepMoveDelta2 = 100;
        public static float StepMoveDelta3 = 100;
        public static float StepMoveDelta4 = 100;
        public static float StepMoveDelta5 = 100;
        public static float StepMoveDelta6 = 100;
        public static float StepMoveDelta7 = 100;
        public static float StepMoveDelta8 = 100;
        public static float StepMoveDelta9 = 100;
        /// <summary>
        /// Set by either EndMoveDeltaDis or StepDeltaDis; whichever appears later in the file wins.
        /// </summary>
        public static float EndMoveDeltaDis = 100;
        /// <summary>
        /// Set by either EndMoveDeltaAngle or StepDeltaAngle; whichever appears later in the file
        /// wins.
        /// </summary>
        public static float EndMoveDeltaAngle = 2;
        /// <summary>
        /// Static initialisers run in declaration order, so this copies SendingInterval's default
        /// of 250. A later SendingInterval line in the file leaves it at 250 unless
        /// ContMoveInterval is also given.
        /// </summary>
        public static int ContMoveInterval = SendingInterval;
        /// <summary>
        /// Overwritten in place, index by index, by the JointPowerWeights key. Entries the file
        /// omits keep their previous value.
        /// </summary>
        public static double[] JointPowerWeights = new double[7] { 1, 1, 1, 1, 1, 1, 1 };  // 7个关节驱动功率的相对重要性
        public static bool IfShowArmLock = false;
        public static bool IfShowParam = true;
        public static bool IfShowCtrlRatio = false;
        public static float ArmSafetyRadius = 4000; // mm
        public static float ClimbingRadius = 3000; // mm
        
        /// <summary>
        /// Reads the fixed relative file name TeleRobot_Settings.txt, which StreamReader resolves
        /// against the process's current directory.
        /// </summary>
        private TeleRobotSettings()
        {
            ReadSettings("TeleRobot_Settings.txt");
            LocalIP = UniExpNetwork.GetLocalIP();
        }

        /// <summary>
        /// Same as the private constructor but with a caller-chosen file. LocalIP is set even when
        /// the read failed, because ReadSettings handles its own errors.
        /// </summary>
        public TeleRobotSettings(string FileName)
        {
            ReadSettings(FileName);
            LocalIP = UniExpNetwork.GetLocalIP();
        }

        /// <summary>
        /// Static, so it can reload settings without an instance. Values not mentioned in the file
        /// keep whatever they held before, whether defaults or results of an earlier load.
        /// </summary>
        public static void ReadSettings(string FileName)
        {
            string strLine;
            int CurrentLine = 0;
            string strTemp;
            // Local to one call. It records whether a yes IfChief/IfChiefParticipant line, or any
            // IfParticipant line, was seen before ClientName, which decides whether ClientName may
            // clear IfParticipant.
            bool IfChiefParticipantAssigned = false;

            try
            {
                // Any exception from here on, including a missing or unreadable file, is caught
                // below.
                using (StreamReader sr = new StreamReader(FileName, Encoding.UTF8))
                {
                    while ((strLine = sr.ReadLine()) != null)
                    {
                        // Counts every physical line, blank and comment lines included, so the
                        // position shown in an error message matches the file as seen in an
                        // editor.
                        CurrentLine++;
                        // Trimming leading whitespace lets indented keys still match StartsWith
                        // below.
                        strLine = strLine.Trim();
                        if (strLine.Length == 0)
                        {
                            continue;
                        }
                        // Only a // at the very start skips the whole line. A // later in the line
                        // is cut off further down so the key before it is still read.
                        if (strLine.Contains("//"))
                        {
                            if (strLine.IndexOf("//") == 0)
                            {
                                continue;
                            }
                        }
                        // Indexing the first character is safe here because empty lines were
                        // skipped above.
                        if (strLine[0] == '&')
                        {
                            continue;
                        }
                        // Trailing comments after // or & are cut off, so a value can never
                        // contain either sequence. For example, "SendingPort: 5060 // default"
                        // leaves "SendingPort: 5060 ", and the later Trim removes the space.
                        if (strLine.Contains("//"))
                        {
                            strLine = strLine.Substring(0, strLine.IndexOf("//"));
                        }
                        if (strLine.Contains("&"))
                        {
                            strLine = strLine.Substring(0, strLine.IndexOf("&"));
                        }

                        // Keys are tested with StartsWith and no else, so each line is compared
                        // against all keys. Since the line starts with the key, IndexOf returns 0
                        // and the value is everything after the colon. Keys are case-sensitive and
                        // need the colon right after the name, so "PartnerPort :" matches nothing
                        // and is silently ignored.
                        strTemp = "PrimarySimulatorIP:";
                        if (strLine.StartsWith(strTemp))
                        {
                            PrimarySimulatorIPs = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim().Split(new char[] { ';' });
                        }
                        strTemp = "PartnerIP:";
                        if (strLine.StartsWith(strTemp))
                        {
                            PartnerIPs = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim().Split(new char[] { ';' });
                        }
                        strTemp = "SecondarySimulatorIP:";
                        if (strLine.StartsWith(strTemp))
                        {
                            SecondarySimulatorIPs = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim().Split(new char[] { ';' });
                        }

                        // Int32.Parse throws on text such as "5060a" or on an empty value, and
                        // that ends the whole read via the catch.
                        strTemp = "PartnerPort:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            PartnerPort = Int32.Parse(ReadTemp);
                        }
                        // A yes value marks this client as chief and as participant, and stops a
                        // later ClientName line from clearing IfParticipant. Any other value
                        // clears only IfChiefParticipant and leaves the assigned flag untouched.
                        strTemp = "IfChief:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            // Only the exact texts "1" and "Yes" count as true; "yes", "true" or
                            // "1.0" all give false. The same rule applies to every boolean key
                            // below.
                            if (ReadTemp == "1" || ReadTemp == "Yes")
                            {
                                IfChiefParticipant = true;
                                IfParticipant = true;
                                IfChiefParticipantAssigned = true;
                            }
                            else
                            {
                                IfChiefParticipant = false;
                            }
                        }
                        // Second spelling handled exactly like IfChief; the later of the two lines
                        // in the file decides.
                        strTemp = "IfChiefParticipant:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            if (ReadTemp == "1" || ReadTemp == "Yes")
                            {
                                IfChiefParticipant = true;
                                IfParticipant = true;
                                IfChiefParticipantAssigned = true;
                            }
                            else
                            {
                                IfChiefParticipant = false;
                            }
                        }

                        strTemp = "ReceivingPort:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            ReceivingPort = Int32.Parse(ReadTemp);
                        }
                        strTemp = "SendingPort:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            SendingPort = Int32.Parse(ReadTemp);
                        }

                        strTemp = "SendingInterval:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            SendingInterval = Int32.Parse(ReadTemp);
                        }

                        // Sets the assigned flag whatever its value, so an explicit
                        // "IfParticipant: 0" before ClientName also keeps ClientName from changing
                        // IfParticipant.
                        strTemp = "IfParticipant:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            if (ReadTemp == "1" || ReadTemp == "Yes")
                            {
                                IfParticipant = true;
                            }
                            else
                            {
                                IfParticipant = false;
                            }
                            IfChiefParticipantAssigned = true;
                        }
                        // Order matters here. "ClientName: Viewer" with no earlier participant
                        // line sets IfParticipant false, while "IfParticipant: 1" placed before it
                        // keeps it true. A name containing Participant never sets IfParticipant
                        // back to true; it only leaves it unchanged.
                        strTemp = "ClientName:";
                        if (strLine.StartsWith(strTemp))
                        {
                            ClientName = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            if (!IfChiefParticipantAssigned)
                            {
                                if (!ClientName.Contains("Participant"))
                                {
                                    IfParticipant = false;
                                }
                            }
                        }
                        strTemp = "DefaultStartPosOrient:";
                        if (strLine.StartsWith(strTemp))
                        {
                            DefaultStartPosOrient = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                        }
                        strTemp = "IfSmartMove:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            if (ReadTemp == "1" || ReadTemp == "Yes")
                            {
                                IfSmartMove = true;
                            }
                            else
                            {
                                IfSmartMove = false;
                            }
                        }
                        strTemp = "IfDirectGo:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            if (ReadTemp == "1" || ReadTemp == "Yes")
                            {
                                IfDirectGo = true;
                            }
                            else
                            {
                                IfDirectGo = false;
                            }
                        }
                        strTemp = "InterestedData:";
                        if (strLine.StartsWith(strTemp))
                        {
                            InterestedData = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                        }
                        strTemp = "ClientPort:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            ClientPort = Int32.Parse(ReadTemp);
                        }

                        strTemp = "IfTransceiverRequired:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            if (ReadTemp == "1" || ReadTemp == "Yes")
                            {
                                IfTransceiverRequired = true;
                            }
                            else
                            {
                                IfTransceiverRequired = false;
                            }
                        }
                        strTemp = "IfLocalCal:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            if (ReadTemp == "1" || ReadTemp == "Yes")
                            {
                                IfLocalCal = true;
                            }
                            else
                            {
                                IfLocalCal = false;
                            }
                        }

                        strTemp = "IfUseJoyStick:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            if (ReadTemp == "1" || ReadTemp == "Yes")
                            {
                                IfUseJoyStick = true;
                            }
                            else
                            {
                                IfUseJoyStick = false;
                            }
                        }
                        strTemp = "IfUseVoiceCtrl:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            if (ReadTemp == "1" || ReadTemp == "Yes")
                            {
                                IfUseVoiceCtrl = true;
                            }
                            else
                            {
                                IfUseVoiceCtrl = false;
                            }
                        }
                        strTemp = "IfUseArmCal:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            if (ReadTemp == "1" || ReadTemp == "Yes")
                            {
                                IfUseArmCal = true;
                            }
                            else
                            {
                                IfUseArmCal = false;
                            }
                        }
                        strTemp = "IfSafetyCheck:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            if (ReadTemp == "1" || ReadTemp == "Yes")
                            {
                                IfSafetyCheck = true;
                            }
                            else
                            {
                                IfSafetyCheck = false;
                            }
                        }
                        // Alias of IfSafetyCheck with identical handling; whichever of the two
                        // comes last in the file sets the value.
                        strTemp = "IfSafetyConstrains:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            if (ReadTemp == "1" || ReadTemp == "Yes")
                            {
                                IfSafetyCheck = true;
                            }
                            else
                            {
                                IfSafetyCheck = false;
                            }
                        }
                        // float.Parse uses the current culture's number format, so under a culture
                        // with a decimal comma a value written as 0.5 may be rejected or read as a
                        // different number.
                        strTemp = "TimeDelay:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            TimeDelay = float.Parse(ReadTemp);
                        }
                        strTemp = "JoyStickInterval:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            JoyStickInterval = Int32.Parse(ReadTemp);
                        }
                        strTemp = "ControlRatioTranslation:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            ControlRatioTranslation = float.Parse(ReadTemp);
                        }
                        strTemp = "ControlRatioRotation:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            ControlRatioRotation = float.Parse(ReadTemp);
                        }
                        strTemp = "MovingSpeed:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            MovingSpeed = float.Parse(ReadTemp);
                        }
                        strTemp = "SegmentLength:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            SegmentLength = float.Parse(ReadTemp);
                        }
                        strTemp = "StepLength:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            StepLength = float.Parse(ReadTemp);
                        }
                        strTemp = "ArmSafetyRadius:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            ArmSafetyRadius = float.Parse(ReadTemp);
                        }
                        strTemp = "ClimbingRadius:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            ClimbingRadius = float.Parse(ReadTemp);
                        }
                        strTemp = "IfCollisionDetection:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            if (ReadTemp == "1" || ReadTemp == "Yes")
                            {
                                IfCollisionDetection = true;
                            }
                            else
                            {
                                IfCollisionDetection = false;
                            }
                        }
                        strTemp = "CollisionAlarmThreshold:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            CollisionAlarmThreshold = float.Parse(ReadTemp);
                        }
                        strTemp = "IfAllowStopAlarm:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            if (ReadTemp == "1" || ReadTemp == "Yes")
                            {
                                IfAllowStopAlarm = true;
                            }
                            else
                            {
                                IfAllowStopAlarm = false;
                            }
                        }
                        strTemp = "IfStopOnAlarm:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            if (ReadTemp == "1" || ReadTemp == "Yes")
                            {
                                IfStopOnAlarm = true;
                            }
                            else
                            {
                                IfStopOnAlarm = false;
                            }
                        }
                        strTemp = "IfCollisionSoundAlarm:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            if (ReadTemp == "1" || ReadTemp == "Yes")
                            {
                                IfCollisionSoundAlarm = true;
                            }
                            else
                            {
                                IfCollisionSoundAlarm = false;
                            }
                        }
                        strTemp = "IfCollisionVoiceAlarm:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            if (ReadTemp == "1" || ReadTemp == "Yes")
                            {
                                IfCollisionVoiceAlarm = true;
                            }
                            else
                            {
                                IfCollisionVoiceAlarm = false;
                            }
                        }
                        strTemp = "IfCollisionAlarmOnce:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            if (ReadTemp == "1" || ReadTemp == "Yes")
                            {
                                IfCollisionAlarmOnce = true;
                            }
                            else
                            {
                                IfCollisionAlarmOnce = false;
                            }
                        }
                        strTemp = "IfUpdateCollisionForAll:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            if (ReadTemp == "1" || ReadTemp == "Yes")
                            {
                                IfUpdateCollisionForAll = true;
                            }
                            else
                            {
                                IfUpdateCollisionForAll = false;
                            }
                        }
                        strTemp = "IfUpdateClosenessForAll:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            if (ReadTemp == "1" || ReadTemp == "Yes")
                            {
                                IfUpdateClosenessForAll = true;
                            }
                            else
                            {
                                IfUpdateClosenessForAll = false;
                            }
                        }
                        strTemp = "Closeness:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            // Parsed as float and widened to double when stored.
                            Closeness = float.Parse(ReadTemp);
                        }
                        strTemp = "Drift_MaxDis:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            Drift_MaxDis = float.Parse(ReadTemp);
                        }
                        strTemp = "Drift_MaxFrequencyToGo:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            Drift_MaxFrequencyToGo = float.Parse(ReadTemp);
                        }
                        strTemp = "Drift_TimeToGo:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            Drift_TimeToGo = float.Parse(ReadTemp);
                        }
                        strTemp = "Drift_AngleRatio:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            Drift_AngleRatio = float.Parse(ReadTemp);
                        }
                        strTemp = "Drift_DisRatio:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            Drift_DisRatio = float.Parse(ReadTemp);
                        }
                        strTemp = "Drift_ChangeFrequency:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            Drift_ChangeFrequency = float.Parse(ReadTemp);
                        }
                        strTemp = "StepMoveDelta1:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            StepMoveDelta1 = float.Parse(ReadTemp);
                        }
                        strTemp = "StepMoveDelta2:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            StepMoveDelta2 = float.Parse(ReadTemp);
                        }
                        strTemp = "StepMoveDelta3:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            StepMoveDelta3 = float.Parse(ReadTemp);
                        }
                        strTemp = "StepMoveDelta4:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            StepMoveDelta4 = float.Parse(ReadTemp);
                        }
                        strTemp = "StepMoveDelta5:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            StepMoveDelta5 = float.Parse(ReadTemp);
                        }
                        strTemp = "StepMoveDelta6:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            StepMoveDelta6 = float.Parse(ReadTemp);
                        }
                        strTemp = "StepMoveDelta7:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            StepMoveDelta7 = float.Parse(ReadTemp);
                        }
                        strTemp = "StepMoveDelta8:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            StepMoveDelta8 = float.Parse(ReadTemp);
                        }
                        strTemp = "StepMoveDelta9:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            StepMoveDelta9 = float.Parse(ReadTemp);
                        }
                        strTemp = "EndMoveDeltaDis:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            EndMoveDeltaDis = float.Parse(ReadTemp);
                        }
                        // Alias that writes EndMoveDeltaDis, not a separate setting.
                        strTemp = "StepDeltaDis:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            EndMoveDeltaDis = float.Parse(ReadTemp);
                        }
                        strTemp = "EndMoveDeltaAngle:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            EndMoveDeltaAngle = float.Parse(ReadTemp);
                        }
                        // Alias that writes EndMoveDeltaAngle, not a separate setting.
                        strTemp = "StepDeltaAngle:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            EndMoveDeltaAngle = float.Parse(ReadTemp);
                        }
                        strTemp = "MaxSmartMoveAngle:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            MaxSmartMoveAngle = float.Parse(ReadTemp);
                        }
                        strTemp = "MaxSmartMoveDis:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            MaxSmartMoveDis = float.Parse(ReadTemp);
                        }
                        strTemp = "ContMoveInterval:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            // Parsed with Int32.Parse; this is the only way to move
                            // ContMoveInterval away from its initial 250.
                            ContMoveInterval = Int32.Parse(ReadTemp);
                        }
                        // Takes comma-separated numbers. For example, "1, 2, 0.5" sets indices 0
                        // to 2 and leaves 3 to 6 as they were; double.Parse accepts the spaces
                        // around each number. More than seven values throw
                        // IndexOutOfRangeException after the first seven are stored, and an empty
                        // value throws FormatException.
                        strTemp = "JointPowerWeights:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            string[] Data = ReadTemp.Split(new char[]{','});
                            for (int i = 0; i < Data.Length; i++)
                            {
                                JointPowerWeights[i] = double.Parse(Data[i]);
                            }
                        }
                        strTemp = "IfShowArmLock:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            if (ReadTemp == "1" || ReadTemp == "Yes")
                            {
                                IfShowArmLock = true;
                            }
                            else
                            {
                                IfShowArmLock = false;
                            }
                        }
                        strTemp = "IfShowParam:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            if (ReadTemp == "1" || ReadTemp == "Yes")
                            {
                                IfShowParam = true;
                            }
                            else
                            {
                                IfShowParam = false;
                            }
                        }
                        strTemp = "IfShowCtrlRatio:";
                        if (strLine.StartsWith(strTemp))
                        {
                            string ReadTemp = strLine.Substring(strLine.IndexOf(strTemp) + strTemp.Length).Trim();
                            if (ReadTemp == "1" || ReadTemp == "Yes")
                            {
                                IfShowCtrlRatio = true;
                            }
                            else
                            {
                                IfShowCtrlRatio = false;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Nothing is returned, so callers cannot tell a failed read from a good one except
                // through this message and the log.
                string strInfo = "Error encounted when reading settings from " + FileName + ", Line " + CurrentLine.ToString() + ": " + e.Message;
                // MessageBox.Show is modal, so the thread doing the load waits until the user
                // closes the box.
                System.Windows.Forms.MessageBox.Show(strInfo, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                // ExternalWriteLog may be null, in which case the message is only shown, not
                // logged.
                if (CommonFun.ExternalWriteLog != null)
                {
                    CommonFun.ExternalWriteLog(strInfo);
                }
            }
        }
    }
}
