using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using System.IO;

namespace FenreNo
{
    /// <summary>
    /// 位置姿态数据类
    /// </summary>
    public class TeleRobotPosOrientClassList
    {
        public string PointsFileName;
        /// <summary>
        /// 摄像机位置姿态序列
        /// </summary>
        public List<TeleRobotPosOrientClass> Points = new List<TeleRobotPosOrientClass>();
        //目标物的点位名字列表
        public List<string> PointNames = new List<string>();

        //缺省的构造函数

        public TeleRobotPosOrientClassList() { }

        public TeleRobotPosOrientClassList(string FileName) 
        {
            PointsFileName = FileName;
            // Chooses the reader from the file's first content line. Both readers append, which is
            // harmless here because Points starts empty.
            if (ContainNames(FileName))
            {
                ReadPosOrientFileWithNames(FileName);
            }
            else
            {
                ReadPosOrientFileWithoutNames(FileName);
            }
        }

        /// <summary>
        /// 从文件中读取目标物的位置姿态信息，[附V2，增加带有变量名标志的识别]
        /// </summary>
        public bool ReadPosOrientFileWithNames(string FileName) { return ReadPosOrientFileWithNames(FileName, true); }
        public bool ReadPosOrientFileWithoutNames(string FileName) { return ReadPosOrientFileWithoutNames(FileName, true); }
        public bool ReadPosOrientFile(string FileName)
        {
            if (ContainNames(FileName))
            {
                return ReadPosOrientFileWithNames(FileName, true);
            }
            else
            {
                return ReadPosOrientFileWithoutNames(FileName, true);
            }
        }
        public bool ReadPosOrientFile(string FileName, bool IfAppend)
        {
            if (ContainNames(FileName))
            {
                return ReadPosOrientFileWithNames(FileName, IfAppend);
            }
            else
            {
                return ReadPosOrientFileWithoutNames(FileName, IfAppend);
            }
        }
        public bool ContainNames(string FileName)
        {
            try
            {
                using (StreamReader sr = new StreamReader(FileName, Encoding.UTF8))
                {
                    String line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        line = line.Trim();
                        if (line.Length == 0) continue;
                        // A line whose first non-blank characters are "//" is a whole-line comment
                        // and is skipped.
                        if (line.Contains("//") && line.IndexOf("//") == 0) continue;
                        // A line starting with '&' is skipped the same way.
                        if (line[0] == '&') continue;
                        // Text after "//" or "&" later in a line is a trailing comment and is cut
                        // off before the fields are parsed.
                        if (line.Contains("//")) line = line.Substring(0, line.IndexOf("//"));
                        if (line.Contains("&")) line = line.Substring(0, line.IndexOf("&"));
                        // Normalizes separators so spaces, tabs and commas can be mixed. For
                        // example "1  2 ,\t3" becomes "1,2,3": spaces become tabs, runs of tabs
                        // collapse to one, tabs next to commas are dropped, and the remaining tabs
                        // become commas.
                        line = line.Replace(' ', '\t');
                        while (line.IndexOf("\t\t") >= 0) line = line.Replace("\t\t", "\t");
                        line = line.Replace(",\t", ",");
                        line = line.Replace("\t,", ",");
                        line = line.Replace('\t', ',');
                        // The decision rests on the first line with content only. A header row
                        // starts with a letter; a value row starts with a digit, sign or point.
                        if (Char.IsLetter(line, 0))
                            return true;
                        else
                            return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any read error is swallowed here and reported as "no names". Callers then fall
                // through to the reader without names, which shows the error to the user.
                Console.WriteLine(ex.ToString());
                return false;
            }
            // Reached when the file is empty or holds only blank or comment lines.
            return false;
        }
        public bool ReadPosOrientFileWithoutNames(string FileName, bool IfAppend)
        {
            // With IfAppend false, existing points are cleared first. Otherwise the file's rows
            // are added after them.
            if (!IfAppend) Points.Clear();
            int CurLineNum = 0;
            try
            {
                using (StreamReader sr = new StreamReader(FileName, Encoding.UTF8))
                {
                    String line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        CurLineNum++;
                        line = line.Trim();
                        if (line.Length == 0) continue;
                        if (line.Contains("//") && line.IndexOf("//") == 0) continue;
                        if (line[0] == '&') continue;
                        if (line.Contains("//")) line = line.Substring(0, line.IndexOf("//"));
                        if (line.Contains("&")) line = line.Substring(0, line.IndexOf("&"));
                        TeleRobotPosOrientClass CamPosOrient = new TeleRobotPosOrientClass();
                        // Each remaining line is parsed in full by GetPosOrient. A line it rejects
                        // ends the read at that line.
                        CommonFun.GetPosOrient(CamPosOrient, line);
                        Points.Add(CamPosOrient);
                    }
                }
            }
            catch (Exception ex)
            {
                // CurLineNum counts every physical line from 1, including blank and comment lines,
                // so it matches the line number shown in an editor.
                string MessageInfo = "Error encounted when reading point data file " + FileName + ", Line " + CurLineNum.ToString() + ": " + ex.Message;
                MessageBox.Show(MessageInfo, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (CommonFun.ExternalWriteLog != null) CommonFun.ExternalWriteLog(MessageInfo); 
                return false;
            }
            // PointNames is rebuilt only after a successful read. After a failure it can differ
            // from Points.
            GenPointNames();
            return true;
        }

        public bool ReadPosOrientFileWithNames(string FileName, bool IfAppend)
        {
            // Same append rule as the reader without names.
            if (!IfAppend) Points.Clear();
            int CurLineNum = 0;
            try
            {
                using (StreamReader sr = new StreamReader(FileName, Encoding.UTF8))
                {
                    String line;
                    //首先检查标头
                    string[] VariableNames = null;
                    string[] CurVariableValues;
                    bool ContainCaptureLine = false;
                    while ((line = sr.ReadLine()) != null)
                    {
                        CurLineNum++;
                        line = line.Trim();
                        if (line.Length == 0) continue;
                        if (line.Contains("//") && line.IndexOf("//") == 0) continue;
                        if (line[0] == '&') continue;
                        if (line.Contains("//")) line = line.Substring(0, line.IndexOf("//"));
                        if (line.Contains("&")) line = line.Substring(0, line.IndexOf("&"));
                        // The blanks before a cut comment are dropped, so they do not become a
                        // trailing empty field.
                        line = line.Trim();
                        line = line.Replace(' ', '\t');
                        while (line.IndexOf("\t\t") >= 0) line = line.Replace("\t\t", "\t");
                        line = line.Replace(",\t", ",");
                        line = line.Replace("\t,", ",");
                        line = line.Replace('\t', ',');
                        // Only the first line that starts with a letter is taken as the header.
                        // Any later line starting with a letter is split as a row of values.
                        if (!ContainCaptureLine && Char.IsLetter(line, 0))
                        {
                            VariableNames = line.Split(',');
                            ContainCaptureLine = true;
                        }
                        else
                        {
                            CurVariableValues = line.Split(',');
                            // Every data row must have exactly as many fields as the header. A
                            // short or long row stops the whole read at that line and returns
                            // false. Rows already added stay in Points.
                            if (CurVariableValues.Length != VariableNames.Length)
                            {
                                string MessageInfo = "Number of variable names not equal to number of variable values: " + FileName + "，Line " + CurLineNum.ToString();
                                MessageBox.Show(MessageInfo, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                if (CommonFun.ExternalWriteLog != null) CommonFun.ExternalWriteLog(MessageInfo);
                                return false;
                            }
                            TeleRobotPosOrientClass CamPosOrient = new TeleRobotPosOrientClass();
                            // A column missing from the header leaves that field at 0. A column
                            // present in the header must parse as a float, or the catch below
                            // reports the line number.
                            if (VariableNames.Contains("X")) CamPosOrient.Pos_X = float.Parse(CurVariableValues[Array.IndexOf(VariableNames, "X")]);
                            else CamPosOrient.Pos_X = 0;
                            if (VariableNames.Contains("Y")) CamPosOrient.Pos_Y = float.Parse(CurVariableValues[Array.IndexOf(VariableNames, "Y")]);
                            else CamPosOrient.Pos_Y = 0;
                            if (VariableNames.Contains("Z")) CamPosOrient.Pos_Z = float.Parse(CurVariableValues[Array.IndexOf(VariableNames, "Z")]);
                            else CamPosOrient.Pos_Z = 0;
                            if (VariableNames.Contains("Rz")) CamPosOrient.Orient_Rz = float.Parse(CurVariableValues[Array.IndexOf(VariableNames, "Rz")]);
                            else CamPosOrient.Orient_Rz = 0;
                            if (VariableNames.Contains("Ry")) CamPosOrient.Orient_Ry = float.Parse(CurVariableValues[Array.IndexOf(VariableNames, "Ry")]);
                            else CamPosOrient.Orient_Ry = 0;
                            if (VariableNames.Contains("Rx")) CamPosOrient.Orient_Rx = float.Parse(CurVariableValues[Array.IndexOf(VariableNames, "Rx")]);
                            else CamPosOrient.Orient_Rx = 0;
                            if (VariableNames.Contains("EndEffector_X")) CamPosOrient.EndEffector.Pos_X = float.Parse(CurVariableValues[Array.IndexOf(VariableNames, "EndEffector_X")]);
                            else CamPosOrient.EndEffector.Pos_X = 0;
                            if (VariableNames.Contains("EndEffector_Y")) CamPosOrient.EndEffector.Pos_Y = float.Parse(CurVariableValues[Array.IndexOf(VariableNames, "EndEffector_Y")]);
                            else CamPosOrient.EndEffector.Pos_Y = 0;
                            if (VariableNames.Contains("EndEffector_Z")) CamPosOrient.EndEffector.Pos_Z = float.Parse(CurVariableValues[Array.IndexOf(VariableNames, "EndEffector_Z")]);
                            else CamPosOrient.EndEffector.Pos_Z = 0;
                            if (VariableNames.Contains("EndEffector_Rz")) CamPosOrient.EndEffector.Orient_Rz = float.Parse(CurVariableValues[Array.IndexOf(VariableNames, "EndEffector_Rz")]);
                            else CamPosOrient.EndEffector.Orient_Rz = 0;
                            if (VariableNames.Contains("EndEffector_Ry")) CamPosOrient.EndEffector.Orient_Ry = float.Parse(CurVariableValues[Array.IndexOf(VariableNames, "EndEffector_Ry")]);
                            else CamPosOrient.EndEffector.Orient_Ry = 0;
                            if (VariableNames.Contains("EndEffector_Rx")) CamPosOrient.EndEffector.Orient_Rx = float.Parse(CurVariableValues[Array.IndexOf(VariableNames, "EndEffector_Rx")]);
                            else CamPosOrient.EndEffector.Orient_Rx = 0;
                            if (VariableNames.Contains("Base_X")) CamPosOrient.Base.Pos_X = float.Parse(CurVariableValues[Array.IndexOf(VariableNames, "Base_X")]);
                            else CamPosOrient.Base.Pos_X = 0;
                            if (VariableNames.Contains("Base_Y")) CamPosOrient.Base.Pos_Y = float.Parse(CurVariableValues[Array.IndexOf(VariableNames, "Base_Y")]);
                            else CamPosOrient.Base.Pos_Y = 0;
                            if (VariableNames.Contains("Base_Z")) CamPosOrient.Base.Pos_Z = float.Parse(CurVariableValues[Array.IndexOf(VariableNames, "Base_Z")]);
                            else CamPosOrient.Base.Pos_Z = 0;
                            if (VariableNames.Contains("Base_Rz")) CamPosOrient.Base.Orient_Rz = float.Parse(CurVariableValues[Array.IndexOf(VariableNames, "Base_Rz")]);
                            else CamPosOrient.Base.Orient_Rz = 0;
                            if (VariableNames.Contains("Base_Ry")) CamPosOrient.Base.Orient_Ry = float.Parse(CurVariableValues[Array.IndexOf(VariableNames, "Base_Ry")]);
                            else CamPosOrient.Base.Orient_Ry = 0;
                            if (VariableNames.Contains("Base_Rx")) CamPosOrient.Base.Orient_Rx = float.Parse(CurVariableValues[Array.IndexOf(VariableNames, "Base_Rx")]);
                            else CamPosOrient.Base.Orient_Rx = 0;
                            if (VariableNames.Contains("FieldOfView")) CamPosOrient.FieldOfView = float.Parse(CurVariableValues[Array.IndexOf(VariableNames, "FieldOfView")]);
                            else CamPosOrient.FieldOfView = 0;
                            if (VariableNames.Contains("Angle_1")) CamPosOrient.Arm.Angle_1 = float.Parse(CurVariableValues[Array.IndexOf(VariableNames, "Angle_1")]);
                            else CamPosOrient.Arm.Angle_1 = 0;
                            if (VariableNames.Contains("Angle_2")) CamPosOrient.Arm.Angle_2 = float.Parse(CurVariableValues[Array.IndexOf(VariableNames, "Angle_2")]);
                            else CamPosOrient.Arm.Angle_2 = 0;
                            if (VariableNames.Contains("Angle_3")) CamPosOrient.Arm.Angle_3 = float.Parse(CurVariableValues[Array.IndexOf(VariableNames, "Angle_3")]);
                            else CamPosOrient.Arm.Angle_3 = 0;
                            if (VariableNames.Contains("Angle_4")) CamPosOrient.Arm.Angle_4 = float.Parse(CurVariableValues[Array.IndexOf(VariableNames, "Angle_4")]);
                            else CamPosOrient.Arm.Angle_4 = 0;
                            if (VariableNames.Contains("Angle_5")) CamPosOrient.Arm.Angle_5 = float.Parse(CurVariableValues[Array.IndexOf(VariableNames, "Angle_5")]);
                            else CamPosOrient.Arm.Angle_5 = 0;
                            if (VariableNames.Contains("Angle_6")) CamPosOrient.Arm.Angle_6 = float.Parse(CurVariableValues[Array.IndexOf(VariableNames, "Angle_6")]);
                            else CamPosOrient.Arm.Angle_6 = 0;
                            if (VariableNames.Contains("Angle_7")) CamPosOrient.Arm.Angle_7 = float.Parse(CurVariableValues[Array.IndexOf(VariableNames, "Angle_7")]);
                            else CamPosOrient.Arm.Angle_7 = 0;
                            if (VariableNames.Contains("TH_Pitch")) CamPosOrient.Arm.TH_Pitch = float.Parse(CurVariableValues[Array.IndexOf(VariableNames, "TH_Pitch")]);
                            else CamPosOrient.Arm.TH_Pitch = 0;
                            if (VariableNames.Contains("TH_Yaw")) CamPosOrient.Arm.TH_Yaw = float.Parse(CurVariableValues[Array.IndexOf(VariableNames, "TH_Yaw")]);
                            else CamPosOrient.Arm.TH_Yaw = 0;
                            // ID and UnReachablePointIDs stay as raw strings, with no float
                            // parsing. If their columns are missing they are not assigned here.
                            if (VariableNames.Contains("ID")) CamPosOrient.ID = CurVariableValues[Array.IndexOf(VariableNames, "ID")];
                            if (VariableNames.Contains("UnReachablePointIDs")) CamPosOrient.UnReachablePointIDs = CurVariableValues[Array.IndexOf(VariableNames, "UnReachablePointIDs")];
                            Points.Add(CamPosOrient);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string MessageInfo = "Error encounted when reading point data file " + FileName + ", Line " + CurLineNum.ToString() + ": " + ex.Message;
                MessageBox.Show(MessageInfo, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (CommonFun.ExternalWriteLog != null) CommonFun.ExternalWriteLog(MessageInfo); 
                return false;
            }
            // Rebuilds the names over every point, including any appended to earlier contents.
            GenPointNames();
            return true;
        }
        public void GenPointNames()
        {
            // PointNames is kept index-parallel to Points; entry i names Points[i] by its ID, the
            // name the point files give it.
            PointNames.Clear();
            for (int i = 0; i < Points.Count; i++)
                PointNames.Add(Points[i].ID);
        }

        /// <summary>
        /// 将标靶的信息保存到指定文件，但是不带变量名
        /// </summary>
        public bool SavePosOrientFileWithoutNames(string FileName, object_type ObjectType)
        {
            if (File.Exists(FileName))
            {
                // If the user answers No, the method returns false and the existing file is left
                // untouched.
                DialogResult dr = MessageBox.Show("文件" + FileName + "已存在，是否覆盖？", "问题", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.No) return false;
            }
            try
            {
                // The second argument, false, truncates the file, so the saved list replaces its
                // whole contents.
                using (StreamWriter sw = new StreamWriter(FileName, false, Encoding.UTF8))
                {
                    for (int i = 0; i < Points.Count; i++)
                    {
                        switch (ObjectType)
                        {
                            case object_type.CAMERA:
                                // "0.##" keeps at most two decimals and drops trailing zeros, so
                                // 3.456 is written as "3.46" and 2.0 as "2". ToString uses the
                                // current culture.
                                sw.WriteLine(Points[i].Pos_X.ToString("0.##") + "," + Points[i].Pos_Y.ToString("0.##") + "," + Points[i].Pos_Z.ToString("0.##") + "," + Points[i].Orient_Rz.ToString("0.##") + "," + Points[i].Orient_Ry.ToString("0.##") + "," + Points[i].Orient_Rx.ToString("0.##") + "," + Points[i].FieldOfView.ToString("0.##"));
                                break;
                            case object_type.ARM:
                                // An ARM row without names has 27 fields in this fixed order:
                                // joints, EndEffector, the pose itself, then Base. ID and
                                // UnReachablePointIDs are not written here.
                                sw.WriteLine(Points[i].Arm.Angle_1.ToString("0.##") + "," + Points[i].Arm.Angle_2.ToString("0.##") + "," + Points[i].Arm.Angle_3.ToString("0.##") + "," + Points[i].Arm.Angle_4.ToString("0.##") + "," + Points[i].Arm.Angle_5.ToString("0.##") + "," + Points[i].Arm.Angle_6.ToString("0.##") + "," + Points[i].Arm.Angle_7.ToString("0.##") + "," + Points[i].Arm.TH_Pitch.ToString("0.##") + "," + Points[i].Arm.TH_Yaw.ToString("0.##")
                                    + "," + Points[i].EndEffector.Pos_X.ToString("0.##") + "," + Points[i].EndEffector.Pos_Y.ToString("0.##") + "," + Points[i].EndEffector.Pos_Z.ToString("0.##") + "," + Points[i].EndEffector.Orient_Rz.ToString("0.##") + "," + Points[i].EndEffector.Orient_Ry.ToString("0.##") + "," + Points[i].EndEffector.Orient_Rx.ToString("0.##") + ","
                                    + Points[i].Pos_X.ToString("0.##") + "," + Points[i].Pos_Y.ToString("0.##") + "," + Points[i].Pos_Z.ToString("0.##") + "," + Points[i].Orient_Rz.ToString("0.##") + "," + Points[i].Orient_Ry.ToString("0.##") + "," + Points[i].Orient_Rx.ToString("0.##") + ","
                                    + Points[i].Base.Pos_X.ToString("0.##") + "," + Points[i].Base.Pos_Y.ToString("0.##") + "," + Points[i].Base.Pos_Z.ToString("0.##") + "," + Points[i].Base.Orient_Rz.ToString("0.##") + "," + Points[i].Base.Orient_Ry.ToString("0.##") + "," + Points[i].Base.Orient_Rx.ToString("0.##"));
                                break;
                            case object_type.OTHER:
                                // OTHER writes only the six pose values, so a reload fills every
                                // other field from what GetPosOrient gives for six fields.
                                sw.WriteLine(Points[i].Pos_X.ToString("0.##") + "," + Points[i].Pos_Y.ToString("0.##") + "," + Points[i].Pos_Z.ToString("0.##") + "," + Points[i].Orient_Rz.ToString("0.##") + "," + Points[i].Orient_Ry.ToString("0.##") + "," + Points[i].Orient_Rx.ToString("0.##"));
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string MessageInfo = "Error encounted when saving file " + FileName + ": " + ex.Message;
                MessageBox.Show(MessageInfo, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (CommonFun.ExternalWriteLog != null) CommonFun.ExternalWriteLog(MessageInfo); 
                return false;
            }
            return true;
        }

        /// <summary>
        /// 将标靶的信息保存到指定文件，[附V2，增加变量名]
        /// </summary>
        public bool SavePosOrientFileWithNames(string FileName, object_type ObjectType)
        {
            if (File.Exists(FileName))
            {
                DialogResult dr = MessageBox.Show("文件" + FileName + "已存在，是否覆盖？", "问题", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.No) return false;
            }
            try
            {
                using (StreamWriter sw = new StreamWriter(FileName, false, Encoding.UTF8))
                {
                    switch (ObjectType)
                    {
                        case object_type.CAMERA:
                            // The header names match the column names the reader looks up, so a
                            // file saved here reloads through ReadPosOrientFileWithNames.
                            sw.WriteLine("X,Y,Z,Rz,Ry,Rx,FieldOfView");
                            break;
                        case object_type.ARM:                         
                            // The ARM header lists 29 columns. Every ARM row below must keep the
                            // same order and count, or the reader rejects the row.
                            sw.WriteLine("Angle_1,Angle_2,Angle_3,Angle_4,Angle_5,Angle_6,Angle_7,TH_Pitch,TH_Yaw,EndEffector_X,EndEffector_Y,EndEffector_Z,EndEffector_Rz,EndEffector_Ry,EndEffector_Rx,X,Y,Z,Rz,Ry,Rx,Base_X,Base_Y,Base_Z,Base_Rz,Base_Ry,Base_Rx,ID,UnReachablePointIDs");
                            break;
                        case object_type.OTHER:
                            sw.WriteLine("X,Y,Z,Rz,Ry,Rx");
                            break;
                    }
                    for (int i = 0; i < Points.Count; i++)
                    {
                        switch (ObjectType)
                        {
                            case object_type.CAMERA:
                                sw.WriteLine(Points[i].Pos_X.ToString("0.##") + "," + Points[i].Pos_Y.ToString("0.##") + "," + Points[i].Pos_Z.ToString("0.##") + "," + Points[i].Orient_Rz.ToString("0.##") + "," + Points[i].Orient_Ry.ToString("0.##") + "," + Points[i].Orient_Rx.ToString("0.##") + "," + Points[i].FieldOfView.ToString("0.##"));
                                break;
                            case object_type.ARM:
                                // Side effect: a point with no ID is given its 1-based position in
                                // the list, and that ID stays on the point in memory after saving.
                                // For example, the third point gets "3".
                                if (string.IsNullOrEmpty(Points[i].ID)) Points[i].ID = (i + 1).ToString();
                                sw.WriteLine(Points[i].Arm.Angle_1.ToString("0.##") + "," + Points[i].Arm.Angle_2.ToString("0.##") + "," + Points[i].Arm.Angle_3.ToString("0.##") + "," + Points[i].Arm.Angle_4.ToString("0.##") + "," + Points[i].Arm.Angle_5.ToString("0.##") + "," + Points[i].Arm.Angle_6.ToString("0.##") + "," + Points[i].Arm.Angle_7.ToString("0.##") + "," + Points[i].Arm.TH_Pitch.ToString("0.##") + "," + Points[i].Arm.TH_Yaw.ToString("0.##")
                                    + "," + Points[i].EndEffector.Pos_X.ToString("0.##") + "," + Points[i].EndEffector.Pos_Y.ToString("0.##") + "," + Points[i].EndEffector.Pos_Z.ToString("0.##") + "," + Points[i].EndEffector.Orient_Rz.ToString("0.##") + "," + Points[i].EndEffector.Orient_Ry.ToString("0.##") + "," + Points[i].EndEffector.Orient_Rx.ToString("0.##") + ","
                                    + Points[i].Pos_X.ToString("0.##") + "," + Points[i].Pos_Y.ToString("0.##") + "," + Points[i].Pos_Z.ToString("0.##") + "," + Points[i].Orient_Rz.ToString("0.##") + "," + Points[i].Orient_Ry.ToString("0.##") + "," + Points[i].Orient_Rx.ToString("0.##") + ","
                                    + Points[i].Base.Pos_X.ToString("0.##") + "," + Points[i].Base.Pos_Y.ToString("0.##") + "," + Points[i].Base.Pos_Z.ToString("0.##") + "," + Points[i].Base.Orient_Rz.ToString("0.##") + "," + Points[i].Base.Orient_Ry.ToString("0.##") + "," + Points[i].Base.Orient_Rx.ToString("0.##") + ","
                                    + Points[i].ID + "," + Points[i].UnReachablePointIDs.Replace(',', '+'));
                                break;
                            case object_type.OTHER:
                                sw.WriteLine(Points[i].Pos_X.ToString("0.##") + "," + Points[i].Pos_Y.ToString("0.##") + "," + Points[i].Pos_Z.ToString("0.##") + "," + Points[i].Orient_Rz.ToString("0.##") + "," + Points[i].Orient_Ry.ToString("0.##") + "," + Points[i].Orient_Rx.ToString("0.##"));
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string MessageInfo = "Error encounted when saving file " + FileName + ": " + ex.Message;
                MessageBox.Show(MessageInfo, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (CommonFun.ExternalWriteLog != null) CommonFun.ExternalWriteLog(MessageInfo); 
                return false;
            }
            return true;
        }

        /// <summary>
        /// 将新增点的信息添加到指定文件中，[附V2，增加参数串]
        /// </summary>
        public bool SavePosOrientFileWithNames(string FileName, object_type ObjectType, TeleRobotPosOrientClass PointToSave)
        {
            try
            {
                // The second argument, true, opens the file in append mode. No overwrite prompt is
                // shown; a new file first gets the header of this ObjectType, so it reads back.
                if (!File.Exists(FileName)) new TeleRobotPosOrientClassList().SavePosOrientFileWithNames(FileName, ObjectType);
                using (StreamWriter sw = new StreamWriter(FileName, true, Encoding.UTF8))
                {
                    switch (ObjectType)
                    {
                        case object_type.CAMERA:
                            sw.WriteLine(PointToSave.Pos_X.ToString("0.##") + "," + PointToSave.Pos_Y.ToString("0.##") + "," + PointToSave.Pos_Z.ToString("0.##") + "," + PointToSave.Orient_Rz.ToString("0.##") + "," + PointToSave.Orient_Ry.ToString("0.##") + "," + PointToSave.Orient_Rx.ToString("0.##") + "," + PointToSave.FieldOfView.ToString("0.##"));
                            break;
                        case object_type.ARM:
                            sw.WriteLine(PointToSave.Arm.Angle_1.ToString("0.##") + "," + PointToSave.Arm.Angle_2.ToString("0.##") + "," + PointToSave.Arm.Angle_3.ToString("0.##") + "," + PointToSave.Arm.Angle_4.ToString("0.##") + "," + PointToSave.Arm.Angle_5.ToString("0.##") + "," + PointToSave.Arm.Angle_6.ToString("0.##") + "," + PointToSave.Arm.Angle_7.ToString("0.##") + "," + PointToSave.Arm.TH_Pitch.ToString("0.##") + "," + PointToSave.Arm.TH_Yaw.ToString("0.##")
                                + "," + PointToSave.EndEffector.Pos_X.ToString("0.##") + "," + PointToSave.EndEffector.Pos_Y.ToString("0.##") + "," + PointToSave.EndEffector.Pos_Z.ToString("0.##") + "," + PointToSave.EndEffector.Orient_Rz.ToString("0.##") + "," + PointToSave.EndEffector.Orient_Ry.ToString("0.##") + "," + PointToSave.EndEffector.Orient_Rx.ToString("0.##") + ","
                                + PointToSave.Pos_X.ToString("0.##") + "," + PointToSave.Pos_Y.ToString("0.##") + "," + PointToSave.Pos_Z.ToString("0.##") + "," + PointToSave.Orient_Rz.ToString("0.##") + "," + PointToSave.Orient_Ry.ToString("0.##") + "," + PointToSave.Orient_Rx.ToString("0.##") + ","
                                + PointToSave.Base.Pos_X.ToString("0.##") + "," + PointToSave.Base.Pos_Y.ToString("0.##") + "," + PointToSave.Base.Pos_Z.ToString("0.##") + "," + PointToSave.Base.Orient_Rz.ToString("0.##") + "," + PointToSave.Base.Orient_Ry.ToString("0.##") + "," + PointToSave.Base.Orient_Rx.ToString("0.##") + ","
                                + PointToSave.ID + "," + PointToSave.UnReachablePointIDs.Replace(',', '+'));
                            break;
                        case object_type.OTHER:
                            sw.WriteLine(PointToSave.Pos_X.ToString("0.##") + "," + PointToSave.Pos_Y.ToString("0.##") + "," + PointToSave.Pos_Z.ToString("0.##") + "," + PointToSave.Orient_Rz.ToString("0.##") + "," + PointToSave.Orient_Ry.ToString("0.##") + "," + PointToSave.Orient_Rx.ToString("0.##"));
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                string MessageInfo = "Error encounted when saving file " + FileName + ": " + ex.Message;
                MessageBox.Show(MessageInfo, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (CommonFun.ExternalWriteLog != null) CommonFun.ExternalWriteLog(MessageInfo); 
                return false;
            }
            return true;
        }

        //查找距离最近的点
        public TeleRobotPosOrientClass FindClosestPoint(TeleRobotPosOrientClass TargetPoint, int PointPart)
        {
            TeleRobotPosOrientClass ClosestPoint = null;
            // The search starts at Const.inf so that any finite distance replaces it.
            double MinDistance = Const.inf;
            for (int i = 0; i < Points.Count; i++)
            {
                TeleRobotPosOrientClass CurPoint = Points[i];
                // Distance is measured by CalDistance6 on the part selected by PointPart.
                double CurDistance = TargetPoint.CalDistance6(CurPoint, PointPart);
                // The strict comparison keeps the earliest point on ties. An empty list, or a list
                // where no distance falls below Const.inf, returns null.
                if (MinDistance > CurDistance)
                {
                    MinDistance = CurDistance;
                    ClosestPoint = CurPoint;
                }
            }
            return ClosestPoint;
        }
        //沿X从小到大排序
        public void SortByXAndAngle()
        {
            // First pass: a selection-style exchange sort by Pos_X, ascending.
            for (int i = 0; i < Points.Count; i++)
            {
                for (int j = i + 1; j < Points.Count; j++)
                {
                    if (Points[j].Pos_X < Points[i].Pos_X)
                    {
                        // Two list entries exchange their contents through a scratch object via
                        // CopyPosOrient.
                        TeleRobotPosOrientClass ExPoint = new TeleRobotPosOrientClass();
                        CommonFun.CopyPosOrient(ExPoint, Points[i]);
                        CommonFun.CopyPosOrient(Points[i], Points[j]);
                        CommonFun.CopyPosOrient(Points[j], ExPoint);
                    }
                }
            }
            // Second pass: points within 25 in X of point i are ordered by angle in the Y-Z plane.
            // Farther points are skipped but still looked at. For example, with X values 0, 10 and
            // 40, only the points at 0 and 10 compare angles against each other.
            for (int i = 0; i < Points.Count; i++)
            {
                // Atan2(Z, Y) gives the angle from the +Y axis toward +Z, in the range -π to π
                // radians.
                double CurTheta = Math.Atan2(Points[i].Pos_Z, Points[i].Pos_Y);
                for (int j = i + 1; j < Points.Count; j++)
                {
                    if (Math.Abs(Points[j].Pos_X - Points[i].Pos_X) > 25)
                        continue;
                    double CurTheta2 = Math.Atan2(Points[j].Pos_Z, Points[j].Pos_Y);
                    if (CurTheta2 < CurTheta)
                    {
                        TeleRobotPosOrientClass ExPoint = new TeleRobotPosOrientClass();
                        CommonFun.CopyPosOrient(ExPoint, Points[i]);
                        CommonFun.CopyPosOrient(Points[i], Points[j]);
                        CommonFun.CopyPosOrient(Points[j], ExPoint);
                        CurTheta = CurTheta2;
                    }
                }
            }
        }
        //检查某一个点是否已存在
        public bool IfExist(TeleRobotPosOrientClass TargetPoint)
        {
            for (int i = 0; i < Points.Count; i++)
            {
                TeleRobotPosOrientClass CurPoint = Points[i];
                // The reference check comes first, so the same object is found without calling
                // IsSame.
                if (CurPoint == TargetPoint) return true;
                // Otherwise the match is decided by IsSame. The first match ends the search.
                if (CurPoint.IsSame(TargetPoint)) return true;
            }
            // An empty list always gives false.
            return false;
        }
    }
}
