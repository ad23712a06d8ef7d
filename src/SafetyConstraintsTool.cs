/*
 * Loads a text file of named safety volumes for a robot arm into a list of cylinders and a list of
 * cubes. The constructor calls ReadSafetyConstrains, which cleans each line and takes the name
 * before the first colon. It splits the rest on semicolons into a kind and four values and builds
 * a CylinderConstrain or CubeConstrain from them. Malformed lines are shown in a message box,
 * logged if a log hook is set, and skipped; an exception ends the read.
 */
namespace FenreNo
{

    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;

    using System.Windows.Forms;

    public class CylinderConstrain
    {
        public string Name = "";
        public Cylinder3D Cylinder = new Cylinder3D();
        public CylinderConstrain()
        {
        }
    }
    public class CubeConstrain
    {
        public string Name = "";
        public Cube3D Cube = new Cube3D();
        public CubeConstrain()
        {
        }
    }
    public class TeleRobotSafetyConstrains
    {
        public bool IfInvoked = false;
        public string InvokedName = "";
        public List<CylinderConstrain> CylinderConstrains = new List<CylinderConstrain>();
        public List<CubeConstrain> CubeConstrains = new List<CubeConstrain>();
        /// <summary>
        /// The bool result is not kept, so after construction a failed read shows only as messages
        /// and as lists holding the entries read before it.
        /// </summary>
        public TeleRobotSafetyConstrains(string FileName)
        {
            ReadSafetyConstrains(FileName);
        }


        public bool ReadSafetyConstrains(string FileName)
        {
            // Counts every physical line, skipped ones included, so error messages give the file's
            // own line number.
            int i = 0;
            try
            {
                using (StreamReader finstreamer = new StreamReader(FileName, Encoding.UTF8))
                {
                    string kl;
                    string[] strs = null;
                    while ((kl = finstreamer.ReadLine()) != null)
                    {
                        i++;
                        kl = kl.Trim();
                        if (kl.Length == 0)
                        {
                            continue;
                        }
                        // After trimming, lines starting with // or & are whole-line comments.
                        if (kl.Contains("//") && kl.IndexOf("//") == 0)
                        {
                            continue;
                        }
                        if (kl[0] == '&')
                        {
                            continue;
                        }
                        // A trailing // or & comment is cut off the definition.
                        if (kl.Contains("//"))
                        {
                            kl = kl.Substring(0, kl.IndexOf("//"));
                        }
                        if (kl.Contains("&"))
                        {
                            kl = kl.Substring(0, kl.IndexOf("&"));
                        }
                        // Runs of spaces and tabs become single commas without doubling a comma
                        // already there, so Arm1: Cylinder;0 0 0;0,0,1;50;200 becomes
                        // Arm1:,Cylinder;0,0,0;0,0,1;50;200.
                        kl = kl.Replace(' ', '\t');
                        while (kl.IndexOf("\t\t") >= 0)
                        {
                            kl = kl.Replace("\t\t", "\t");
                        }
                        kl = kl.Replace(",\t", ",");
                        kl = kl.Replace("\t,", ",");
                        kl = kl.Replace('\t', ',');
                        if (!kl.Contains(":"))
                        {
                            string info = "Format error found in SafetyConstraints File - column mark is absent: " + FileName + ", Line " + i.ToString();
                            MessageBox.Show(info, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            if (CommonFun.ExternalWriteLog != null)
                            {
                                CommonFun.ExternalWriteLog(info);
                            }
                            continue;
                        }
                        string curname = kl.Substring(0, kl.IndexOf(":"));
                        // The comma left by the space after the colon is trimmed, giving
                        // Cylinder;0,0,0;0,0,1;50;200, which splits into the kind and four values.
                        kl = kl.Substring(kl.IndexOf(":") + ":".Length).TrimStart(',');
                        strs = kl.Split(';');
                        // Only the exact kinds Cylinder, Cube and Cubic are built; any other text,
                        // including a kind followed by a space that became a comma, is skipped
                        // without a message.
                        if (strs[0] == "Cylinder")
                        {
                            // Fewer than five parts is reported and skipped; parts beyond the
                            // fifth are ignored.
                            if (strs.Length < 5)
                            {
                                string info = "Format error found in SafetyConstraints File - incomplete Cylinder definition: " + FileName + ", Line " + i.ToString();
                                MessageBox.Show(info, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                if (CommonFun.ExternalWriteLog != null)
                                {
                                    CommonFun.ExternalWriteLog(info);
                                }
                                continue;
                            }
                            CylinderConstrain curcy = new CylinderConstrain();
                            curcy.Name = curname;
                            curcy.Cylinder.BaseCircle.Center = new Point3D(strs[1]);
                            curcy.Cylinder.BaseCircle.Orient = new Vector3D(strs[2]);
                            curcy.Cylinder.BaseCircle.Radius = Convert.ToDouble(strs[3]);
                            curcy.Cylinder.Height = Convert.ToDouble(strs[4]);
                            CylinderConstrains.Add(curcy);
                        }
                        if (strs[0] == "Cube" || strs[0] == "Cubic")
                        {
                            if (strs.Length < 5)
                            {
                                string info = "Format error found in SafetyConstraints File - incomplete Cube definition: " + FileName + ", Line " + i.ToString();
                                MessageBox.Show(info, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                if (CommonFun.ExternalWriteLog != null)
                                {
                                    CommonFun.ExternalWriteLog(info);
                                }
                                continue;
                            }

                            CubeConstrain curcu = new CubeConstrain();
                            curcu.Name = curname;
                            // Parts 1 to 3 become O, P1 and P3 and part 4 the height, passed as
                            // read to Cube.Init.
                            Point3D O = new Point3D(strs[1]);
                            Point3D P1 = new Point3D(strs[2]);
                            Point3D P3 = new Point3D(strs[3]);
                            double Height = Convert.ToDouble(strs[4]);
                            curcu.Cube.Init(O, P1, P3, Height);
                            CubeConstrains.Add(curcu);
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                string info;
                // Entries added before the failing line stay in the lists; i is the line that was
                // being processed.
                info = "Error encounted when reading robot arm SafetyConstraints file " + FileName + ", Line " + i.ToString() + ": " + e.Message;
                MessageBox.Show(info, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (CommonFun.ExternalWriteLog != null)
                {
                    CommonFun.ExternalWriteLog(info);
                }
                return false;
            }
            // Still true when lines were rejected as malformed, since those are only reported and
            // skipped.
            return true;
        }


    }
}
