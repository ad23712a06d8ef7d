/*
 * Loads a text table of objects into NameIDs, mapping each name to a 16-bit number. The
 * constructor runs ReadAttachObjects once. That method reads the file as UTF-8 line by line and
 * skips blank lines and lines starting with // or &. It turns any mix of spaces and tabs into
 * single commas, and treats a line containing 名称 as the column headings for the rows after it. On
 * the first error it shows a message box, writes to CommonFun.ExternalWriteLog when that is set,
 * and returns false, keeping the entries already added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace FenreNo
{
    public class TeleRobotAttachObjects
    {
        /// <summary>
        /// Filled only by ReadAttachObjects. A name appearing in two rows makes Add throw
        /// ArgumentException, which stops the read with the earlier rows kept.
        /// </summary>
        public Dictionary<string, short> NameIDs = new Dictionary<string, short>();

        // Opening declaration
        public TeleRobotAttachObjects(string FileName)
        {
            ReadAttachObjects(FileName);
        }

        public bool ReadAttachObjects(string FileName)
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
                        // Example: "Arm1  12, 3" becomes "Arm1\t\t12,\t3", then "Arm1\t12,\t3",
                        // then "Arm1\t12,3" and finally "Arm1,12,3", so spaces, tabs and commas in
                        // any mix act as one separator.
                        strLine = strLine.Replace(' ', '\t');
                        while (strLine.IndexOf("\t\t") >= 0)     // 删除多余的TAB
                        {
                            strLine = strLine.Replace("\t\t", "\t");
                        }
                        strLine = strLine.Replace(",\t", ",");
                        strLine = strLine.Replace("\t,", ",");
                        strLine = strLine.Replace('\t', ',');  // 把TAB转换为逗号
                        // Any line containing 名称 anywhere replaces Headings, so later rows are
                        // read against the most recent heading line.
                        if (strLine.Contains("名称"))
                        {
                            Headings = strLine.Split(new char[] { ',' });
                        }
                        else
                        {
                            Strings = strLine.Split(new char[] { ',' });
                            // A row before any heading line passes null to Array.IndexOf and
                            // throws. A heading without 名称 or 编号, or a row with too few fields,
                            // gives an index outside Strings and also throws; both cases end the
                            // read through the catch.
                            strTemp = Strings[Array.IndexOf(Headings, "名称")];
                            Int16 IDTemp = Int16.Parse(Strings[Array.IndexOf(Headings, "编号")]);
                            NameIDs.Add(strTemp, IDTemp);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                string strTemp = "Error encounted when reading load declaration file " + FileName + ", Line " + CurrentLine.ToString() + ": " + e.Message;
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
