/*
 * Reads and writes a table of cameras, each with an ID, a six-value pose and a field of view, plus
 * the base it sits on and that base's pose. ReadCameraList takes column names from a header line
 * and pulls each data row's values by header position. It fills CameraList and BaseCSs in step
 * along with name and ID lookup tables. SaveCameraList writes the table back in a layout the
 * reader accepts, using those tables to recover names. Both constructors read at once, from
 * Cameras.txt or from the file given, and remember that name for the parameterless save.
 */
using System;
namespace FenreNo
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;

    using System.Windows.Forms;


    public class TeleRobotCameraList
    {
        /// <summary>
        /// CameraList and BaseCSs are filled in step: BaseCSs[i] is the base pose from the same row
        /// as CameraList[i], and saving indexes both with one i.
        /// </summary>
        public List<TeleRobotCameraClass> CameraList = new List<TeleRobotCameraClass>();
        /// <summary>
        /// The three lookup tables keep only the first entry for a key, so a repeated camera name,
        /// camera ID or base ID keeps the mapping from its first row.
        /// </summary>
        public Dictionary<string, short> NameIDs = new Dictionary<string, short>();
        private Dictionary<short, string> CameraIDNames = new Dictionary<short, string>();
        public Dictionary<short, string> BaseIDNames = new Dictionary<short, string>();
        public List<TeleRobotPosOrientClass> BaseCSs = new List<TeleRobotPosOrientClass>();
        public string CameraFileName = "Cameras.txt";
        /// <summary>
        /// 空参数的构造函数
        /// </summary>
        public TeleRobotCameraList()
        {
            ReadCameraList(CameraFileName);
        }

        /// <summary>
        /// 带文件名参数的构造函数
        /// </summary>
        public TeleRobotCameraList(string FileName)
        {
            // Kept so the parameterless SaveCameraList writes back to this file.
            CameraFileName = FileName;
            ReadCameraList(CameraFileName);
        }


        public bool ReadCameraList(string FileName)
        {
            int i = 0;
            try
            {
                using (StreamReader finstreamer = new StreamReader(FileName, Encoding.UTF8))
                {
                    string kl;
                    // names keeps the last header seen and applies to all later rows, so a header
                    // must come before the data.
                    string[] names = null, strs = null;
                    while ((kl = finstreamer.ReadLine()) != null)
                    {
                        i++;
                        kl = kl.Trim();
                        if (kl.Length == 0)
                        {
                            continue;
                        }
                        if (kl.Contains("//") && kl.IndexOf("//") == 0)
                        {
                            continue;
                        }
                        if (kl[0] == '&')
                        {
                            continue;
                        }
                        if (kl.Contains("//"))
                        {
                            kl = kl.Substring(0, kl.IndexOf("//"));
                        }
                        if (kl.Contains("&"))
                        {
                            kl = kl.Substring(0, kl.IndexOf("&"));
                        }
                        kl = kl.Replace(' ', '\t');
                        while (kl.IndexOf("\t\t") >= 0)
                        {
                            kl = kl.Replace("\t\t", "\t");
                        }
                        kl = kl.Replace(",\t", ",");
                        kl = kl.Replace("\t,", ",");
                        kl = kl.Replace('\t', ',');
                        // Any line containing 名称 is taken as the header; after normalization the
                        // saved header's grouped X,Y,Z,Rz,Ry,Rx columns split into separate names
                        // that line up with the comma-joined data values.
                        if (kl.Contains("名称"))
                        {
                            names = kl.Split(',');
                        }
                        else
                        {
                            strs = kl.Split(',');
                            TeleRobotCameraClass curcam = new TeleRobotCameraClass();
                            curcam.Camera.idcode2 = Const.idcode2_SetCamera;
                            curcam.Camera.idcode1 = Const.idcode1;
                            // Each value is looked up by the position of its exact column name. A
                            // missing column gives index -1, and a data row before any header
                            // passes null to Array.IndexOf; both throw into the catch.
                            string curname = strs[Array.IndexOf(names, "名称")];
                            short curcamID = Int16.Parse(strs[Array.IndexOf(names, "编号")]);
                            curcam.Camera.CameraID = curcamID;
                            // IDs and names are registered before the later fields parse, so a row
                            // that fails afterwards can leave table entries with no camera in
                            // CameraList.
                            if (!NameIDs.ContainsKey(curname))
                            {
                                NameIDs.Add(curname, curcamID);
                            }
                            if (!CameraIDNames.ContainsKey(curcamID))
                            {
                                CameraIDNames.Add(curcamID, curname);
                            }
                            curcam.Camera.PosOrient6.Pos_X = float.Parse(strs[Array.IndexOf(names, "X")]);
                            curcam.Camera.PosOrient6.Pos_Y = float.Parse(strs[Array.IndexOf(names, "Y")]);
                            curcam.Camera.PosOrient6.Pos_Z = float.Parse(strs[Array.IndexOf(names, "Z")]);
                            curcam.Camera.PosOrient6.Orient_Rz = float.Parse(strs[Array.IndexOf(names, "Rz")]);
                            curcam.Camera.PosOrient6.Orient_Ry = float.Parse(strs[Array.IndexOf(names, "Ry")]);
                            curcam.Camera.PosOrient6.Orient_Rx = float.Parse(strs[Array.IndexOf(names, "Rx")]);
                            curcam.Camera.FieldOfView = float.Parse(strs[Array.IndexOf(names, "视场角")]);
                            string BaseName = strs[Array.IndexOf(names, "基座名称")];
                            short BaseID = Int16.Parse(strs[Array.IndexOf(names, "基座编号")]);
                            curcam.Camera.BaseID = BaseID;
                            if (!BaseIDNames.ContainsKey(curcam.Camera.BaseID))
                            {
                                BaseIDNames.Add(BaseID, BaseName);
                            }

                            // Each row adds its own base pose even when cameras share a base ID;
                            // it is added just before the camera, so a failing row adds to neither
                            // list.
                            TeleRobotPosOrientClass curbase = new TeleRobotPosOrientClass();
                            curbase.Pos_X = float.Parse(strs[Array.IndexOf(names, "基座X")]);
                            curbase.Pos_Y = float.Parse(strs[Array.IndexOf(names, "基座Y")]);
                            curbase.Pos_Z = float.Parse(strs[Array.IndexOf(names, "基座Z")]);
                            curbase.Orient_Rz = float.Parse(strs[Array.IndexOf(names, "基座Rz")]);
                            curbase.Orient_Ry = float.Parse(strs[Array.IndexOf(names, "基座Ry")]);
                            curbase.Orient_Rx = float.Parse(strs[Array.IndexOf(names, "基座Rx")]);
                            BaseCSs.Add(curbase);
                            CameraList.Add(curcam);
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                // Rows before the failing line stay loaded; i is the line being read.
                string info;
                info = "Error encounted when reading camera declaration file " + FileName + ", Line " + i.ToString() + ": " + e.Message;
                MessageBox.Show(info, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (CommonFun.ExternalWriteLog != null)
                {
                    CommonFun.ExternalWriteLog(info);
                }
                return false;
            }
            return true;
        }


        public bool SaveCameraList()
        {
            return SaveCameraList(CameraFileName);
        }

        public bool SaveCameraList(string FileName)
        {

            // Answering No to the overwrite prompt returns false and leaves the file untouched.
            if (File.Exists(FileName))
            {
                if (MessageBox.Show("文件" + FileName + "已存在，是否覆盖？", "问题", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return false;
                }
            }
            try
            {
                // The writer empties the file on opening, so a failure inside the loop leaves only
                // the rows written before it.
                using (StreamWriter sw = new StreamWriter(FileName, false, Encoding.UTF8))
                {
                    // Pose groups are comma-joined and other columns tab-separated, as in each
                    // row; the reader turns both into commas, giving 17 columns.
                    sw.WriteLine("名称\t编号\tX,Y,Z,Rz,Ry,Rx\t视场角\t基座名称\t基座编号\t基座X,基座Y,基座Z,基座Rz,基座Ry,基座Rx");
                    // Numbers use the format 0.##, which keeps at most two decimals and drops
                    // trailing zeros, so 3.14159 is saved as 3.14 and 5.0 as 5.
                    for (int i = 0; i < CameraList.Count; i++)
                    {
                        // The name comes from the first NameIDs pair whose value is this ID. When
                        // none matches, the default pair has a null Key and ?? falls back to
                        // CameraIDNames, and an entry absent there too concatenates as an empty
                        // string. When two names share an ID, whichever NameIDs enumerates first
                        // is written.
                        sw.WriteLine((NameIDs.FirstOrDefault(x => x.Value == CameraList[i].Camera.CameraID).Key
                            ?? CameraIDNames.FirstOrDefault(x => x.Key == CameraList[i].Camera.CameraID).Value)
                            + "\t" + CameraList[i].Camera.CameraID
                            + "\t" + CameraList[i].Camera.PosOrient6.Pos_X.ToString("0.##") + "," + CameraList[i].Camera.PosOrient6.Pos_Y.ToString("0.##") + "," + CameraList[i].Camera.PosOrient6.Pos_Z.ToString("0.##")
                            + "," + CameraList[i].Camera.PosOrient6.Orient_Rz.ToString("0.##") + "," + CameraList[i].Camera.PosOrient6.Orient_Ry.ToString("0.##") + "," + CameraList[i].Camera.PosOrient6.Orient_Rx.ToString("0.##")
                            + "\t" + CameraList[i].Camera.FieldOfView.ToString("0.##")
                            + "\t" + BaseIDNames[CameraList[i].Camera.BaseID]
                            + "\t" + CameraList[i].Camera.BaseID
                            + "\t" + BaseCSs[i].Pos_X.ToString("0.##") + "," + BaseCSs[i].Pos_Y.ToString("0.##") + "," + BaseCSs[i].Pos_Z.ToString("0.##")
                            + "," + BaseCSs[i].Orient_Rz.ToString("0.##") + "," + BaseCSs[i].Orient_Ry.ToString("0.##") + "," + BaseCSs[i].Orient_Rx.ToString("0.##"));

                    }
                }
            }
            catch (Exception e)
            {
                // Any failure, such as a base ID absent from BaseIDNames or fewer BaseCSs than
                // cameras, is shown, logged when the hook is set, and returns false.
                string words;
                words = "Error encounted when saving file " + FileName + ": " + e.Message;
                MessageBox.Show(words, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                if (CommonFun.ExternalWriteLog != null)
                {
                    CommonFun.ExternalWriteLog(words);
                }
                return false;
            }
            return true;
        }

    }
}
