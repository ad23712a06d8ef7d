/*
 * Keeps camera records and their view targets in step, sends view-window packets over UDP to the
 * primary simulators, and reacts to incoming network messages. CreateCameraView registers or
 * updates a camera in Cameras, then copies the stored pose and field of view into the matching
 * TeleRobotTarget and flags it for refresh. ContentProcessing runs on the UI thread and passes
 * each message to the interaction log and event processor. It then re-derives action commands,
 * switches per-participant log and result files, updates delay settings and operator lists, and
 * marks replayed actions as seen.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Linq;
using System.Net;
using System.Windows.Forms;

using UniExpTools;
using UniExpCommon;

namespace FenreNo {
    public partial class FenreNo : Form {

        #region CreateCameraView
        public void CreateCameraView(TeleRobotCameraClass new_camera, string ViewWindowName, bool IfAttachedTo) {
            TeleRobotTarget target = null;
            TargetList.GetTarget(ref target, object_type.CAMERA, new_camera.Camera.CameraName);

            ///Anyone in CameraList or NameIDs dict missing matters things
            if (!Cameras.NameIDs.ContainsKey(new_camera.Camera.CameraName)) {
                // CameraList and NameIDs are filled together because later lookups take an index
                // from the NameIDs key order and use it on CameraList, so both must stay aligned.
                Cameras.CameraList.Add(new_camera);
                Cameras.NameIDs.Add(new_camera.Camera.CameraName, new_camera.Camera.CameraID);
                // The camera file keeps a base name and base frame per camera, so these follow too.
                if (!Cameras.BaseIDNames.ContainsKey(new_camera.Camera.BaseID)) Cameras.BaseIDNames.Add(new_camera.Camera.BaseID, new_camera.BaseTarget.TargetObjectName);
                // One base frame is appended per new camera, even when its base ID was already in
                // BaseIDNames.
                Cameras.BaseCSs.Add(new TeleRobotPosOrientClass());
                CameraIDList = Cameras.NameIDs.Values.ToList();
                CameraNameList = Cameras.NameIDs.Keys.ToList();
                target.TargetObjectIndex = Cameras.NameIDs.Keys.ToList().IndexOf(target.TargetObjectName);
                if (IfAttachedTo) {
                    // Records the camera target as an attachment of its base target, with the
                    // camera's local pose as the offset.
                    new_camera.BaseTarget.Attachments.Add(new TeleRobotAttachment(target, new_camera.LocalPosOrient));
                }
            } else {
                target.TargetObjectIndex = Cameras.NameIDs.Keys.ToList().IndexOf(target.TargetObjectName);
                // For a known camera only the pose and field of view are refreshed; its ID, base
                // and attachments stay as first registered.
                CommonFun.CopyPosOrient(ref Cameras.CameraList[target.TargetObjectIndex].Camera.PosOrient6, new_camera.Camera.PosOrient6);
                Cameras.CameraList[target.TargetObjectIndex].Camera.FieldOfView = new_camera.Camera.FieldOfView;
            }
            // Both branches reach this point, so the target mirrors the stored camera entry rather
            // than new_camera.
            target.TargetData.BaseID = Cameras.CameraList[target.TargetObjectIndex].Camera.BaseID;
            target.TargetData.ObjectID = Cameras.CameraList[target.TargetObjectIndex].Camera.CameraID;
            CommonFun.CopyPosOrient(target.TargetData.Data, Cameras.CameraList[target.TargetObjectIndex].Camera.PosOrient6);
            target.TargetData.Data.FieldOfView = Cameras.CameraList[target.TargetObjectIndex].Camera.FieldOfView;

            // An empty name leaves any earlier view-window request on the target untouched.
            if (!string.IsNullOrEmpty(ViewWindowName)) {
                target.ViewWindowName = ViewWindowName;
                target.IfToSetViewWindow = true;
            }
            target.IfDataUpdated = true;
            IfDataNotUpdated = true;
        }
        #endregion End of CreateCameraView

        #region Function SetViewWindow
        public void SetViewWindow(short CameraID, byte ViewWindowID) {
            // In control mode with no primary simulators configured, there is nowhere to send the
            // packet.
            if (IfControlMode && TeleRobotSettings.PrimarySimulatorIPs == null) {
                return;
            }
            byte[] sendbytes = new byte[5];
            //identifier code
            sendbytes[0] = Const.idcode1;
            sendbytes[1] = Const.idcode2_ViewWindow;
            sendbytes[2] = ViewWindowID;
            // CameraID takes two bytes in machine byte order; on a little-endian host, ID 258 is
            // written as 0x02 then 0x01.
            Array.Copy(BitConverter.GetBytes(CameraID), 0, sendbytes, 3, 2); //length 5

            try {
                // The same packet goes to each primary simulator IP on the shared sending port.
                for (int i = 0; i < TeleRobotSettings.PrimarySimulatorIPs.Length; i++) {
                    UdpSender.Send(sendbytes, 5, new IPEndPoint(IPAddress.Parse(TeleRobotSettings.PrimarySimulatorIPs[i]), TeleRobotSettings.SendingPort));
                }
            } catch (Exception ex) {
                // An exception is only written to the console, and any IPs after the failing one
                // are not sent to.
                Console.WriteLine(ex.ToString());
            }
        }
        #endregion End of Function SetViewWindow

        #region Function ContentProcessing
        public void ContentProcessing(string ContentTxt) {
            // Messages may arrive on a network thread, so the call is re-run on the form's thread
            // before controls are touched.
            if (this.InvokeRequired) { 
                this.Invoke(new ContentProcessingDel(ContentProcessing), ContentTxt); 
                return; 
            }

            ProcessInteraction("NetworkMessage", ContentTxt);
            event_p.CommandEventProcessing(ContentTxt);

            #region Whether this command triggers corresponding operations
            // Strips up to two leading "]"-terminated prefixes and turns '#' into ';', so
            // "[A][B]Move#1" is passed on as "ActionCommand:Move;1".
            if (!ContentTxt.Contains("PerformAction#")) {
                if (ContentTxt.Contains("#")) {
                    string ActionCommand = ContentTxt;
                    if (ActionCommand.Contains("]"))
                        ActionCommand = ActionCommand.Substring(ActionCommand.IndexOf("]") + 1);
                    if (ActionCommand.Contains("]"))
                        ActionCommand = ActionCommand.Substring(ActionCommand.IndexOf("]") + 1);
                    ActionCommand = ActionCommand.Replace('#', ';');

                    NetworkCmdSpecialProcessing("ActionCommand:" + ActionCommand); 
                }
            }
            #endregion

            if (GlobalVariables.ContainsKey("ParticipantID")) {
                // Files are switched only on first use or when ParticipantID changes, so the same
                // participant keeps writing to the same files.
                if (string.IsNullOrEmpty(LogFileName) || PreviousParticipantID != GlobalVariables["ParticipantID"]) {
                    string NewLogFileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, GlobalVariables["ParticipantID"] + ".log");
                    string NewResultFileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, GlobalVariables["ParticipantID"] + ".Result.txt");
                    // Rejects IDs whose resulting paths resolve outside the application folder,
                    // such as ones containing "..\", and keeps the previous files in that case.
                    if (IsInsideBaseDirectory(NewLogFileName) && IsInsideBaseDirectory(NewResultFileName)) {
                        PreviousParticipantID = GlobalVariables["ParticipantID"];
                        LogFileName = NewLogFileName;
                        ResultFileName = NewResultFileName;
                        // Header rows for both result sections are written each time a new result
                        // file is selected.
                        WriteResultInit("<PosAdjust>DateTime\tParticipantID\tSessionID\tConditionID\tTrialID\tTargetName\tStartTime\tEndTime\tSpentTime\tValidControlCount\tOtherCount\tPosAdjustCollisionCount\tPosAdjustCollisionMinDis\tPosAdjustCollisionMinDisHTY\tCompletion\tFinalPos\tPostAdjustValidOperations\tPostAdjustOperations");
                        WriteResultInit("<Monitoring>DateTime\tParticipantID\tSessionID\tConditionID\tTrialID\tTargetName\tStartTime\tEndTime\tSpentTime\tMonitoringFirstValidReportTime\tMonitoringLastValidReportTime\tValidControlCount\tOtherCount\tMonitoringCollisionCount\tMonitoringCollisionMinDis\tMonitoringCollisionMinDisHTY\tMonitoringRiskReportCountWithAlarm\tMonitoringRiskReportCountWithoutAlarm\tMonitoringValidOperations\tMonitoringOperations");
                    }
                }
            }

            if (ContentTxt.Contains("TimeDelay:") || ContentTxt.Contains("TimeDelay:")) {
                if (GlobalVariables.ContainsKey("TimeDelay")) {
                    // DelayTimes is read only when TimeDelay is also present in the message and in
                    // GlobalVariables.
                    TimeDelay = float.Parse(GlobalVariables["TimeDelay"]);
                    if (ContentTxt.Contains("DelayTimes:") || ContentTxt.Contains("DelayTimes:")) {
                        if (GlobalVariables.ContainsKey("DelayTimes")) {
                            DelayTimes = int.Parse(GlobalVariables["DelayTimes"]);
                        }
                    }
                }
            }

            #region Command processing
            if (!TeleRobotSettings.IfParticipant) {
                if (ContentTxt.Contains("SetVariable") || ContentTxt.Contains("RemoveVariable") || ContentTxt.Contains("ResetVariable")) {
                    string VariableChosen = "";
                    // The list is rebound from GlobalVariables, so the previous selection is saved
                    // by its text and restored by matching text afterwards.
                    if (listBox_Var.SelectedIndex != -1) {
                        VariableChosen = listBox_Var.SelectedItem.ToString();
                    }
                    listBox_Var.DataSource = GlobalVariables.ToList();
                    if (!string.IsNullOrEmpty(VariableChosen)) {
                        for (int i = 0; i < listBox_Var.Items.Count; i++) {
                            if (listBox_Var.Items[i].ToString() == VariableChosen) {
                                listBox_Var.SelectedIndex = i;
                                break;
                            }
                        }
                    }

                    // Only "Yes" or "No" changes the close box; any other value leaves ControlBox
                    // as it was.
                    if (GlobalVariables != null && GlobalVariables.ContainsKey("CloseBoxForbidden") && GlobalVariables["CloseBoxForbidden"] == "Yes")
                        ControlBox = false;
                    if (GlobalVariables != null && GlobalVariables.ContainsKey("CloseBoxForbidden") && GlobalVariables["CloseBoxForbidden"] == "No")
                        ControlBox = true;
                }

                if (ContentTxt.Contains("ActionCommand:")) {
                    UniExpMessageContent tempUniExpMsgCont = new UniExpMessageContent();
                    tempUniExpMsgCont.SeparateMessage(ContentTxt);
                    if (!string.IsNullOrEmpty(tempUniExpMsgCont.CommandContent) && tempUniExpMsgCont.CommandContent.Contains("ActionCommand:")) {
                        // The operator's command list shows only the text after "ActionCommand:"
                        // in the separated command content.
                        string CommandStr = tempUniExpMsgCont.CommandContent.Substring(tempUniExpMsgCont.CommandContent.IndexOf("ActionCommand:") + "ActionCommand:".Length);
                        listBox_Cmd.Items.Add(CommandStr);
                    }
                }
             #endregion
            }

            if (IfReplaying) {
                string ActionCommand = "";
                if (ContentTxt.Contains("ActionCommand:")) {
                    // The replay key is the command name up to the first '#' or ';', followed by
                    // the ActionID value up to its ';'.
                    ActionCommand = ContentTxt.Substring(ContentTxt.IndexOf("ActionCommand:") + "ActionCommand:".Length);
                }
                if (ActionCommand.Contains("#")) {
                    ActionCommand = ActionCommand.Substring(0, ActionCommand.IndexOf("#"));
                }
                if (ActionCommand.Contains(";")) {
                    ActionCommand = ActionCommand.Substring(0, ActionCommand.IndexOf(";"));
                }
                if (ContentTxt.Contains("ActionID:")) {
                    string ActionID = ContentTxt.Substring(ContentTxt.IndexOf("ActionID:") + "ActionID:".Length);
                    if (ActionID.Contains(";")) {
                        ActionID = ActionID.Substring(0, ActionID.IndexOf(";"));
                    }
                    // For example, "ActionCommand:Grip;ActionID:3;" yields the key "Grip3".
                    ActionCommand += ActionID;
                }

                // Only keys already registered for replay are marked; unknown commands are
                // ignored.
                if (ReplayNetworkActions.ContainsKey(ActionCommand)) {
                    ReplayNetworkActions[ActionCommand] = true;
                }
            }
        }

        private static bool IsInsideBaseDirectory(string FilePath) {
            try {
                string BaseDir = Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory);
                // A trailing separator keeps a sibling folder whose name starts with the base
                // folder's name, such as "App2" beside "App", from passing the prefix test.
                if (!BaseDir.EndsWith(Path.DirectorySeparatorChar.ToString())) {
                    BaseDir += Path.DirectorySeparatorChar;
                }
                return Path.GetFullPath(FilePath).StartsWith(BaseDir, StringComparison.OrdinalIgnoreCase);
            } catch (Exception) {
                // Paths that cannot be resolved, for example because they contain invalid
                // characters, are treated as outside the base folder.
                return false;
            }
        }
        #endregion End of ContentProcessing
    }

}
