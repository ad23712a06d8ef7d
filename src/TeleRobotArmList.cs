/*
 * Loads robot arm definitions from a UTF-8 text table into ArmList and writes them back in the
 * same column layout. ReadArmList turns each line's separators into commas and treats a line
 * containing the name column as the header. It maps each later row by column name into a
 * TeleRobotArmClass, while filling NameIDs with the first id per name and ArmIDNames with the
 * first name per id. SaveArmList writes a fixed header and one row per arm, taking names from
 * those two dictionaries. Both methods report errors through a message box and the optional
 * external log, and return false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace FenreNo
{
    public class TeleRobotArmList
    {
        public List<TeleRobotArmClass> ArmList = new List<TeleRobotArmClass>();
        /// <summary>
        /// Maps each name to the first id read with it; a later row that reuses the name still adds
        /// its arm but leaves this entry alone.
        /// </summary>
        public Dictionary<string, short> NameIDs = new Dictionary<string, short>();
        private Dictionary<short, string> ArmIDNames = new Dictionary<short, string>();
        public string ArmFileName = "Arms.txt";

        /// <summary>
        /// Reads the default file at construction, as a relative path resolved against the working
        /// directory. The result is discarded, so a failed read only shows the error box and keeps
        /// the rows parsed before the failure.
        /// </summary>
        public TeleRobotArmList()
        {
            ReadArmList(ArmFileName);
        }
        public TeleRobotArmList(string FileName)
        {
            ArmFileName = FileName;

            ReadArmList(ArmFileName);
        }
        /// <summary>
        /// Appends to ArmList and the dictionaries without clearing them, so a second call adds
        /// every arm again while the dictionaries keep their first entries.
        /// </summary>
        public bool ReadArmList(string FileName)
        {
            // Counts every physical line, blank and comment lines included, so the error message
            // gives the 1-based line number in the file; it is still 0 if the file cannot be
            // opened.
            int I = 0;

            try
            {
                using (StreamReader sr = new StreamReader(FileName, Encoding.UTF8))
                {
                    string TempLine;

                    // 标题行
                    string[] StrArrayTitle = null;
                    string[] StrArrayData = null;

                    while ((TempLine = sr.ReadLine()) != null)
                    {
                        ++I;

                        TempLine = TempLine.Trim();
                        if (TempLine.Length == 0)
                            continue;

                        // 注释行
                        if (TempLine.Contains("//") && TempLine.IndexOf("//") == 0)
                            continue;

                        if (TempLine[0] == '&')
                            continue;

                        // 此行清除注释
                        if (TempLine.Contains("//"))
                        {
                            TempLine = TempLine.Substring(0, TempLine.IndexOf("//"));
                        }

                        // 此行清除注释
                        if (TempLine.Contains("&"))
                        {
                            TempLine = TempLine.Substring(0, TempLine.IndexOf("&"));
                        }

                        // 空格、\t转为\t
                        TempLine = TempLine.Replace(' ', '\t');
                        // Together with the replacements around it, this turns any run of spaces,
                        // tabs and commas between fields into one comma, e.g. '名称  编号 , X' ends as
                        // '名称,编号,X'; pairs of tabs are merged repeatedly until none remain.
                        for (; TempLine.IndexOf("\t\t") >= 0; TempLine = TempLine.Replace("\t\t", "\t")) ;

                        // ,\t转为,
                        TempLine = TempLine.Replace(",\t", ",");

                        // \t,转为,
                        TempLine = TempLine.Replace("\t,", ",");

                        // \t转为,
                        TempLine = TempLine.Replace('\t', ',');

                        // 标题行
                        if (TempLine.Contains("名称"))
                        {
                            // Any line containing the name column is a header and replaces the
                            // previous one, so later rows are mapped by its columns until another
                            // header appears.
                            StrArrayTitle = TempLine.Split(',');
                            continue;
                        }

                        // 数据行
                        StrArrayData = TempLine.Split(',');

                        // Columns are found by header name, so their order in the file is free. A
                        // data row before any header, a header without one of the looked-up
                        // columns, or a row with too few fields makes this throw and ends the read
                        // at that line.
                        string name = StrArrayData[Array.IndexOf(StrArrayTitle, "名称")];
                        // short.Parse throws for non-numeric ids and for values outside -32768 to
                        // 32767, e.g. 40000.
                        short id = short.Parse(StrArrayData[Array.IndexOf(StrArrayTitle, "编号")]);
                        TeleRobotArmClass tempArm = new TeleRobotArmClass(id);

                        tempArm.Arm.idcode2 = Const.idcode2_SetArm;
                        tempArm.Arm.idcode1 = Const.idcode1;

                        // 如果使用名称编号的话
                        // id不变，而名称可能是重复的
                        // 主要爱PullDown显示机械手的时候用
                        // Read的时候，读出的arm就用索引就用顺序索引了
                        if (!NameIDs.ContainsKey(name))
                            NameIDs.Add(name, id);
                        // Rows (A,1), (A,2), (B,1) give NameIDs {A:1, B:1} and ArmIDNames {1:A,
                        // 2:A}, while all three arms are still added.
                        if (!ArmIDNames.ContainsKey(id))
                            ArmIDNames.Add(id, name);

                        // 关节角度
                        tempArm.Arm.Angle_1 = float.Parse(StrArrayData[Array.IndexOf(StrArrayTitle, "关节1角度")]);
                        tempArm.Arm.Angle_2 = float.Parse(StrArrayData[Array.IndexOf(StrArrayTitle, "关节2角度")]);
                        tempArm.Arm.Angle_3 = float.Parse(StrArrayData[Array.IndexOf(StrArrayTitle, "关节3角度")]);
                        tempArm.Arm.Angle_4 = float.Parse(StrArrayData[Array.IndexOf(StrArrayTitle, "关节4角度")]);
                        tempArm.Arm.Angle_5 = float.Parse(StrArrayData[Array.IndexOf(StrArrayTitle, "关节5角度")]);
                        tempArm.Arm.Angle_6 = float.Parse(StrArrayData[Array.IndexOf(StrArrayTitle, "关节6角度")]);
                        tempArm.Arm.Angle_7 = float.Parse(StrArrayData[Array.IndexOf(StrArrayTitle, "关节7角度")]);

                        // 云台角度
                        tempArm.Arm.TH_Pitch = float.Parse(StrArrayData[Array.IndexOf(StrArrayTitle, "云台俯仰角")]);
                        tempArm.Arm.TH_Yaw = float.Parse(StrArrayData[Array.IndexOf(StrArrayTitle, "云台偏航角")]);

                        // 基座位置
                        tempArm.Base.Pos_X = float.Parse(StrArrayData[Array.IndexOf(StrArrayTitle, "基座X")]);
                        tempArm.Base.Pos_Y = float.Parse(StrArrayData[Array.IndexOf(StrArrayTitle, "基座Y")]);
                        tempArm.Base.Pos_Z = float.Parse(StrArrayData[Array.IndexOf(StrArrayTitle, "基座Z")]);

                        // 基座朝向
                        tempArm.Base.Orient_Rz = float.Parse(StrArrayData[Array.IndexOf(StrArrayTitle, "基座Rz")]);
                        tempArm.Base.Orient_Ry = float.Parse(StrArrayData[Array.IndexOf(StrArrayTitle, "基座Ry")]);
                        tempArm.Base.Orient_Rx = float.Parse(StrArrayData[Array.IndexOf(StrArrayTitle, "基座Rx")]);

                        tempArm.CalOperator(true);

                        // Reached only when the whole row parsed, so a failing row adds nothing,
                        // though the rows before it stay in ArmList.
                        ArmList.Add(tempArm);

                    }

                }
            }
            catch (Exception e)
            {
                string erInfo = "Error encounted when reading robot arm declaration file " + FileName + ", Line " + I + ": " + e.Message;
                MessageBox.Show(erInfo, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (CommonFun.ExternalWriteLog != null)
                    CommonFun.ExternalWriteLog(erInfo);
                return false;
            }

            return true;
        }

        public bool SaveArmList()
        {
            return SaveArmList(ArmFileName);
        }


        public bool SaveArmList(string FileName)
        {
            // Declining the overwrite prompt returns false and leaves the file untouched; saving
            // back to the file that was read asks this whenever it still exists.
            if (File.Exists(FileName))
            {
                if (MessageBox.Show("文件" + FileName + "已存在，是否覆盖？", "问题", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return false;
                }
            }

            try
            {
                using (StreamWriter targetWriter = new StreamWriter(FileName, false, Encoding.UTF8))
                {
                    // The header mixes tabs and commas, which ReadArmList normalises, and names
                    // every column that ReadArmList looks up.
                    targetWriter.WriteLine("名称\t编号\t关节1角度,关节2角度,关节3角度,关节4角度,关节5角度,关节6角度,关节7角度\t云台俯仰角\t云台偏航角\t基座X,基座Y,基座Z,基座Rz,基座Ry,基座Rx");

                    // When no NameIDs entry has this id, FirstOrDefault yields a pair whose Key is
                    // null, which lets ?? fall back to ArmIDNames. An id found in neither
                    // dictionary throws KeyNotFoundException, caught below after the earlier rows
                    // are already written. '0.##' keeps at most two decimals and drops trailing
                    // zeros, e.g. 0.126 gives '0.13' and 3.0 gives '3'.
                    for (int i = 0; i < ArmList.Count; i++)
                    {
                        // The name is looked up in reverse by id in NameIDs, and two names with the
                        // same id write the first one found. An id that NameIDs lost to an earlier arm
                        // of the same name writes the first name read for that id.
                        targetWriter.WriteLine((NameIDs.FirstOrDefault(x => x.Value == ArmList[i].Arm.ArmID).Key
                            ?? ArmIDNames[ArmList[i].Arm.ArmID]) + "\t" +
                            ArmList[i].Arm.ArmID + "\t" +
                            ArmList[i].Arm.Angle_1.ToString("0.##") + "," +
                            ArmList[i].Arm.Angle_2.ToString("0.##") + "," +
                            ArmList[i].Arm.Angle_3.ToString("0.##") + "," +
                            ArmList[i].Arm.Angle_4.ToString("0.##") + "," +
                            ArmList[i].Arm.Angle_5.ToString("0.##") + "," +
                            ArmList[i].Arm.Angle_6.ToString("0.##") + "," +
                            ArmList[i].Arm.Angle_7.ToString("0.##") + "\t" +
                            ArmList[i].Arm.TH_Pitch.ToString("0.##") + "\t" +
                            ArmList[i].Arm.TH_Yaw.ToString("0.##") + "\t" +
                            ArmList[i].Base.Pos_X + "," +
                            ArmList[i].Base.Pos_Y.ToString("0.##") + "," +
                            ArmList[i].Base.Pos_Z.ToString("0.##") + "," +
                            ArmList[i].Base.Orient_Rz.ToString("0.##") + "," +
                            ArmList[i].Base.Orient_Ry.ToString("0.##") + "," +
                            ArmList[i].Base.Orient_Rx.ToString("0.##"));

                    }
                }
            }
            catch (Exception e)
            {
                string erInfo = "Error encounted when saving file " + FileName + ": " + e.Message;
                MessageBox.Show(erInfo, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (CommonFun.ExternalWriteLog != null)
                    CommonFun.ExternalWriteLog(erInfo);

                return false;
            }

            return true;

        }
    }
}
