/*
 * Loads a text table of objects into IDNames, mapping each 16-bit number to its name, which is the
 * reverse direction of the same format TeleRobotAttachObjects reads. The constructor runs
 * ReadCollisionObjects once. Each non-comment line has its spaces and tabs turned into single
 * commas; a line containing 名称 sets the column headings, and every other line adds one entry from
 * its 名称 and 编号 columns. Any failure stops reading, reports the file and line in a message box
 * and, when set, through CommonFun.ExternalWriteLog, and returns false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace FenreNo
{
    public class TeleRobotCollision
    {
        /// <summary>
        /// Keyed by number, so two rows with the same 编号 make Add throw ArgumentException and stop
        /// the read. Two rows sharing a name are accepted.
        /// </summary>
        public Dictionary<short, string> IDNames = new Dictionary<short, string>();
        /// <summary>
        /// Created with the object; ReadCollisionObjects does not fill it.
        /// </summary>
        public TeleRobotCollisionData Data = new TeleRobotCollisionData();

        // Opening declaration
        public TeleRobotCollision(string FileName)
        {
            // The bool result is not kept, so a caller of the constructor sees a failed read only
            // through the message box and log.
            ReadCollisionObjects(FileName);
        }

        public bool ReadCollisionObjects(string FileName)
        {
            string strLine;
            int CurrentLine = 0;

            try
            {
                using (StreamReader sr = new StreamReader(FileName, Encoding.UTF8))
                {
                    string[] Headings = null;
                    string[] Strings = null;
                    string strTemp;

                    while ((strLine = sr.ReadLine()) != null)
                    {
                        CurrentLine++;
                        strLine = strLine.Trim();
                        if (strLine.Length == 0)
                        {
                            continue;
                        }
                        // Only a // at the very start skips the line. One later in the line is
                        // removed by the cut below instead.
                        if (strLine.Contains("//"))
                        {
                            if (strLine.IndexOf("//") == 0)
                            {
                                continue;
                            }
                        }
                        if (strLine[0] == '&')
                        {
                            continue;
                        }
                        if (strLine.Contains("//"))
                        {
                            strLine = strLine.Substring(0, strLine.IndexOf("//"));
                        }
                        if (strLine.Contains("&"))
                        {
                            strLine = strLine.Substring(0, strLine.IndexOf("&"));
                        }
                        strLine = strLine.Replace(' ', '\t');
                        while (strLine.IndexOf("\t\t") >= 0)     // 删除多余的TAB
                        {
                            strLine = strLine.Replace("\t\t", "\t");
                        }
                        strLine = strLine.Replace(",\t", ",");
                        strLine = strLine.Replace("\t,", ",");
                        strLine = strLine.Replace('\t', ',');  // 把TAB转换为逗号
                        // Must come before any data row, since each row looks up its column
                        // positions in Headings.
                        if (strLine.Contains("名称"))
                        {
                            Headings = strLine.Split(new char[] { ',' });
                        }
                        else
                        {
                            Strings = strLine.Split(new char[] { ',' });
                            strTemp = Strings[Array.IndexOf(Headings, "名称")];
                            // Int16.Parse accepts -32768 to 32767. A value such as 40000 throws
                            // OverflowException, which lands in the catch with the current line
                            // count in the message.
                            Int16 IDTemp = Int16.Parse(Strings[Array.IndexOf(Headings, "编号")]);
                            IDNames.Add(IDTemp, strTemp);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                string strTemp = "Error encounted when reading object declaration file " + FileName + ", Line " + CurrentLine.ToString() + ": " + e.Message;
                System.Windows.Forms.MessageBox.Show(strTemp, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                if (CommonFun.ExternalWriteLog != null)
                {
                    CommonFun.ExternalWriteLog(strTemp);
                }
                return false;
            }
            return true;
        }
    }
}
