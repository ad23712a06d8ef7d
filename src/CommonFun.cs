/*
 * Static helpers for arm pose data: they derive an end orientation from where a position lies
 * around a fixed central line, parse comma-separated pose strings whose item count selects the
 * layout, and copy pose fields between TeleRobotPosOrient6, TeleRobotPosOrientClass and
 * TeleRobotArmClass values. The methods do not call one another; each writes into an object or ref
 * variable the caller owns and leaves untouched any field it does not name. Shared state is
 * static: CentralLine is read by both orientation methods, and the logging hook and ArmCal are one
 * instance for every caller. No method checks its arguments for null.
 */
using System;
using UniExpArmCalWrapNameSpace;

namespace FenreNo
{
    public class CommonFun
    {
        /// <summary>
        /// Signature of an external log sink that takes one line of text.
        /// </summary>
        public delegate void EnternalWriteLogDel(String LogTxt);
        /// <summary>
        /// Starts null, so any code that invokes it must check for null first or it throws
        /// NullReferenceException.
        /// </summary>
        public static EnternalWriteLogDel ExternalWriteLog = null;

        /// <summary>
        /// Created once, when CommonFun is first used, and shared by every caller through this
        /// static field.
        /// </summary>
        public static UniExpArmCalWrap ArmCal = new UniExpArmCalWrap();
        /// <summary>
        /// As built, the line passes through the origin with direction (1, 0, 0). Both CalHTYOrient
        /// methods measure against it, so reassigning it changes their results for every caller.
        /// </summary>
        public static Line3D CentralLine = new Line3D(new Point3D(0, 0, 0), new Vector3D(1, 0, 0));//将腹腔球机械臂的中心线对象

        /// <summary>
        /// 计算（Mode=1）末端位姿的方向
        /// </summary>
        public static void CalHTYOrient1(TeleRobotPosOrientClass PosOrient)
        {
            //计算中心线与末端连线的的夹角
            Point3D EndPoint = new Point3D(PosOrient.Pos_X, PosOrient.Pos_Y, PosOrient.Pos_Z);
            // Runs from the line's base point to the end position. With the default line at the
            // origin, its components equal the end position.
            Vector3D EndVector = new Vector3D(CentralLine.Point, EndPoint);
            // Dot product with the line's direction. For the default direction (1, 0, 0) this
            // reduces to the X component of EndVector, e.g. an end at (5, 3, -4) gives 5.
            double ProjectAxis = CentralLine.Vector.DotProduct(EndVector);
            // The point GetPoint returns for that projection value becomes the start of
            // PerpendicularVector, which ends at the end position.
            Point3D AxisPoint = CentralLine.GetPoint(ProjectAxis);
            Vector3D PerpendicularVector = new Vector3D(AxisPoint, EndPoint);
            // Math.Acos returns radians in [0, π], and NaN when PerpendicularVector.m lies outside
            // [-1, 1]. A NaN here would flow through to Orient_Ry.
            double PerpendicularVectorRad = Math.Acos(PerpendicularVector.m);
            //更新机械臂末端方向
            PosOrient.Orient_Rz = -90;
            // The four sign tests on Z and Y do not overlap and together cover every pair of
            // non-NaN values, so exactly one runs. If Y or Z is NaN, every comparison is false and
            // Orient_Ry keeps its previous value. Example with an angle of π/6: Z ≤ 0 and Y ≤ 0
            // give (2π − π/6)·Rad2Degree, Z ≤ 0 and Y > 0 give −(π/6)·Rad2Degree, and Z > 0 gives
            // (π/6)·Rad2Degree.
            if ((PosOrient.Pos_Z<=0) && (PosOrient.Pos_Y<=0))
            {
                // Subtracting from 2π maps this quadrant onto the upper end of the range instead
                // of a negative value.
                PosOrient.Orient_Ry =(float)((2*Math.PI-PerpendicularVectorRad)*Const.Rad2Degree);
            }
            if ((PosOrient.Pos_Z<=0) && (PosOrient.Pos_Y>0))
            {
                PosOrient.Orient_Ry = (float)(-1 * PerpendicularVectorRad*Const.Rad2Degree);
            }
            // Both Z > 0 branches use the same positive formula, so the sign of Y has no effect
            // once Z is positive.
            if ((PosOrient.Pos_Z>0) && (PosOrient.Pos_Y>=0))
            {
                PosOrient.Orient_Ry = (float)(1*PerpendicularVectorRad*Const.Rad2Degree);
            }
            if ((PosOrient.Pos_Z>0) && (PosOrient.Pos_Y<0))
            {
                PosOrient.Orient_Ry = (float)(1*PerpendicularVectorRad*Const.Rad2Degree);
            }        
            // Rz was already fixed at -90. Rx = 0 is the only output that tells this mode apart
            // from CalHTYOrient2. Position fields are read but never written.
            PosOrient.Orient_Rx = 0;
        }

        /// <summary>
        /// 计算（Mode=2）末端位姿的方向
        /// </summary>
        public static void CalHTYOrient2(TeleRobotPosOrientClass PosOrient)
        {
            //计算中心线与末端连线的的夹角
            Point3D EndPoint = new Point3D(PosOrient.Pos_X, PosOrient.Pos_Y, PosOrient.Pos_Z);
            // Same computation as CalHTYOrient1, step for step, against the shared CentralLine.
            Vector3D EndVector = new Vector3D(CentralLine.Point, EndPoint);
            double ProjectAxis = CentralLine.Vector.DotProduct(EndVector);
            Point3D AxisPoint = CentralLine.GetPoint(ProjectAxis);
            Vector3D PerpendicularVector = new Vector3D(AxisPoint, EndPoint);
            // Same [0, π] range and NaN behaviour as in CalHTYOrient1.
            double PerpendicularVectorRad = Math.Acos(PerpendicularVector.m);
            //更新机械臂末端方向
            PosOrient.Orient_Rz = -90;
            // Same quadrant selection as CalHTYOrient1. Exactly one branch runs for non-NaN Y and
            // Z, and none runs if either is NaN.
            if ((PosOrient.Pos_Z <= 0) && (PosOrient.Pos_Y <= 0))
            {
                PosOrient.Orient_Ry = (float)((2*Math.PI-PerpendicularVectorRad) * Const.Rad2Degree);
            }
            if ((PosOrient.Pos_Z <= 0) && (PosOrient.Pos_Y > 0))
            {
                PosOrient.Orient_Ry = (float)(-1 * PerpendicularVectorRad * Const.Rad2Degree);
            }
            if ((PosOrient.Pos_Z > 0) && (PosOrient.Pos_Y >= 0))
            {
                PosOrient.Orient_Ry = (float)(1 * PerpendicularVectorRad * Const.Rad2Degree);
            }
            if ((PosOrient.Pos_Z > 0) && (PosOrient.Pos_Y < 0))
            {
                PosOrient.Orient_Ry = (float)(1 * PerpendicularVectorRad * Const.Rad2Degree);
            }        
            // The 180 here, against 0 in CalHTYOrient1, is the only difference between the two
            // modes.
            PosOrient.Orient_Rx = 180;
        }


        /// <summary>
        /// Reads three positions and three orientations, in the order X, Y, Z, Rz, Ry, Rx, from a
        /// comma-separated string. Because the target is passed by ref, the writes reach the
        /// caller's variable. Items past the sixth are ignored. A null string throws on Split.
        /// </summary>
        public static bool GetPosOrient6(ref TeleRobotPosOrient6 PosOrient, String PosOrientStr)
        {
            String[] Items;
            Items = PosOrientStr.Split(',');
            // Returns false with the target untouched when fewer than six items exist. An empty
            // string splits into one empty item and lands here.
            if (Items.Length < 6)
            {
                return false;
            }
            // float.Parse uses the current culture's number format and throws FormatException on a
            // non-numeric or empty item, e.g. from doubled or trailing commas. Fields parsed
            // before the failing item are already written.
            PosOrient.Pos_X = float.Parse(Items[0]);
            PosOrient.Pos_Y = float.Parse(Items[1]);
            PosOrient.Pos_Z = float.Parse(Items[2]);
            PosOrient.Orient_Rz = float.Parse(Items[3]);
            PosOrient.Orient_Ry = float.Parse(Items[4]);
            PosOrient.Orient_Rx = float.Parse(Items[5]);

            return true;
        }

        /// <summary>
        /// Fills whichever parts of PosOrient the layout implied by the item count names, and
        /// returns that count. Only the named fields change, so the object merges new data with
        /// whatever it held before.
        /// </summary>
        public static int GetPosOrient(TeleRobotPosOrientClass PosOrient, String PosOrientStr)
        {
            String[] Items;
            // Everything from the first ",," on is dropped before counting, e.g.
            // "1,2,3,4,5,6,,7,8" becomes "1,2,3,4,5,6" and is read as six items.
            if (PosOrientStr.Contains(",,"))                            //有第二组机械臂
            {
                PosOrientStr = PosOrientStr.Substring(0, PosOrientStr.IndexOf(",,"));
            }
            // Items are counted after truncation. A trailing comma adds an empty item, which both
            // changes the layout chosen and makes float.Parse throw on that item.
            Items = PosOrientStr.Split(',');
            if (Items.Length < 6)
            {
                // Zero means too few items; nothing is written.
                return 0;
            }
            // Layouts by count. 6: top-level pose. 7: pose plus FieldOfView. 8: EndEffector pose
            // plus pitch and yaw. 9 and 11: seven joint angles plus pitch and yaw. Longer counts
            // combine these blocks in the orders shown in each case.
            switch (Items.Length)
            {
                case 6:
                    {
                        PosOrient.Pos_X = float.Parse(Items[0]);
                        PosOrient.Pos_Y = float.Parse(Items[1]);
                        PosOrient.Pos_Z = float.Parse(Items[2]);
                        PosOrient.Orient_Rz = float.Parse(Items[3]);
                        PosOrient.Orient_Ry = float.Parse(Items[4]);
                        PosOrient.Orient_Rx = float.Parse(Items[5]);
                        break;
                    }
                case 7:                                 //10续
                    {
                        PosOrient.Pos_X = float.Parse(Items[0]);
                        PosOrient.Pos_Y = float.Parse(Items[1]);
                        PosOrient.Pos_Z = float.Parse(Items[2]);
                        PosOrient.Orient_Rz = float.Parse(Items[3]);
                        PosOrient.Orient_Ry = float.Parse(Items[4]);
                        PosOrient.Orient_Rx = float.Parse(Items[5]);
                        // The seventh item goes to FieldOfView; the first six use the same order
                        // as the six-item case.
                        PosOrient.FieldOfView = float.Parse(Items[6]);
                        break;
                    }
                // Eight items describe the EndEffector rather than the top-level pose, followed by
                // Arm pitch and yaw.
                case 8:
                    {
                        PosOrient.EndEffector.Pos_X = float.Parse(Items[0]);
                        PosOrient.EndEffector.Pos_Y = float.Parse(Items[1]);
                        PosOrient.EndEffector.Pos_Z = float.Parse(Items[2]);
                        PosOrient.EndEffector.Orient_Rz = float.Parse(Items[3]);
                        PosOrient.EndEffector.Orient_Ry = float.Parse(Items[4]);
                        PosOrient.EndEffector.Orient_Rx = float.Parse(Items[5]);
                        PosOrient.Arm.TH_Pitch = float.Parse(Items[6]);
                        PosOrient.Arm.TH_Yaw = float.Parse(Items[7]);
                        break;
                    }
                // Counts 9 and 11 read the same first nine items; with 11, items 9 and 10 are
                // ignored.
                case 9:                                 //11续
                case 11:
                    {
                        PosOrient.Arm.Angle_1 = float.Parse(Items[0]);
                        PosOrient.Arm.Angle_2 = float.Parse(Items[1]);
                        PosOrient.Arm.Angle_3 = float.Parse(Items[2]);
                        PosOrient.Arm.Angle_4 = float.Parse(Items[3]);
                        PosOrient.Arm.Angle_5 = float.Parse(Items[4]);
                        PosOrient.Arm.Angle_6 = float.Parse(Items[5]);
                        PosOrient.Arm.Angle_7 = float.Parse(Items[6]);
                        PosOrient.Arm.TH_Pitch = float.Parse(Items[7]);
                        PosOrient.Arm.TH_Yaw = float.Parse(Items[8]);
                        break;
                    }
                // Order: EndEffector pose (0–5), pitch and yaw (6–7), then the top-level pose
                // (8–13).
                case 14:
                    {
                        PosOrient.EndEffector.Pos_X = float.Parse(Items[0]);
                        PosOrient.EndEffector.Pos_Y = float.Parse(Items[1]);
                        PosOrient.EndEffector.Pos_Z = float.Parse(Items[2]);
                        PosOrient.EndEffector.Orient_Rz = float.Parse(Items[3]);
                        PosOrient.EndEffector.Orient_Ry = float.Parse(Items[4]);
                        PosOrient.EndEffector.Orient_Rx = float.Parse(Items[5]);
                        PosOrient.Arm.TH_Pitch = float.Parse(Items[6]);
                        PosOrient.Arm.TH_Yaw = float.Parse(Items[7]);

                        PosOrient.Pos_X = float.Parse(Items[8]);
                        PosOrient.Pos_Y = float.Parse(Items[9]);
                        PosOrient.Pos_Z = float.Parse(Items[10]);
                        PosOrient.Orient_Rz = float.Parse(Items[11]);
                        PosOrient.Orient_Ry = float.Parse(Items[12]);
                        PosOrient.Orient_Rx = float.Parse(Items[13]);
                        break;
                    }
                // Order: joint angles (0–6), pitch and yaw (7–8), then EndEffector pose (9–14);
                // the top-level pose is not touched.
                case 15:
                    {
                        PosOrient.Arm.Angle_1 = float.Parse(Items[0]);
                        PosOrient.Arm.Angle_2 = float.Parse(Items[1]);
                        PosOrient.Arm.Angle_3 = float.Parse(Items[2]);
                        PosOrient.Arm.Angle_4 = float.Parse(Items[3]);
                        PosOrient.Arm.Angle_5 = float.Parse(Items[4]);
                        PosOrient.Arm.Angle_6 = float.Parse(Items[5]);
                        PosOrient.Arm.Angle_7 = float.Parse(Items[6]);
                        PosOrient.Arm.TH_Pitch = float.Parse(Items[7]);
                        PosOrient.Arm.TH_Yaw = float.Parse(Items[8]);

                        PosOrient.EndEffector.Pos_X = float.Parse(Items[9]);
                        PosOrient.EndEffector.Pos_Y = float.Parse(Items[10]);
                        PosOrient.EndEffector.Pos_Z = float.Parse(Items[11]);
                        PosOrient.EndEffector.Orient_Rz = float.Parse(Items[12]);
                        PosOrient.EndEffector.Orient_Ry = float.Parse(Items[13]);
                        PosOrient.EndEffector.Orient_Rx = float.Parse(Items[14]);
                        break;
                    }
                // Unlike the other long layouts, this one starts with the top-level pose and
                // FieldOfView (0–6), puts pitch and yaw at 7–8, and ends with the joint angles at
                // 9–15.
                case 16:
                    {
                        PosOrient.Pos_X = float.Parse(Items[0]);
                        PosOrient.Pos_Y = float.Parse(Items[1]);
                        PosOrient.Pos_Z = float.Parse(Items[2]);
                        PosOrient.Orient_Rz = float.Parse(Items[3]);
                        PosOrient.Orient_Ry = float.Parse(Items[4]);
                        PosOrient.Orient_Rx = float.Parse(Items[5]);
                        PosOrient.FieldOfView = float.Parse(Items[6]);

                        PosOrient.Arm.TH_Pitch = float.Parse(Items[7]);
                        PosOrient.Arm.TH_Yaw = float.Parse(Items[8]);
                        PosOrient.Arm.Angle_1 = float.Parse(Items[9]);
                        PosOrient.Arm.Angle_2 = float.Parse(Items[10]);
                        PosOrient.Arm.Angle_3 = float.Parse(Items[11]);
                        PosOrient.Arm.Angle_4 = float.Parse(Items[12]);
                        PosOrient.Arm.Angle_5 = float.Parse(Items[13]);
                        PosOrient.Arm.Angle_6 = float.Parse(Items[14]);
                        PosOrient.Arm.Angle_7 = float.Parse(Items[15]);
                        break;
                    }
                // Counts 17 to 20 are matched but write nothing; the method still returns the
                // count.
                case 17:
                    {
                        break;
                    }
                case 18:
                    {
                        break;
                    }
                case 19:
                    {
                        break;
                    }
                case 20:
                    {
                        break;
                    }
                // Order: joint angles and pitch/yaw (0–8), EndEffector pose (9–14), top-level pose
                // (15–20).
                case 21:
                    {
                        PosOrient.Arm.Angle_1 = float.Parse(Items[0]);
                        PosOrient.Arm.Angle_2 = float.Parse(Items[1]);
                        PosOrient.Arm.Angle_3 = float.Parse(Items[2]);
                        PosOrient.Arm.Angle_4 = float.Parse(Items[3]);
                        PosOrient.Arm.Angle_5 = float.Parse(Items[4]);
                        PosOrient.Arm.Angle_6 = float.Parse(Items[5]);
                        PosOrient.Arm.Angle_7 = float.Parse(Items[6]);
                        PosOrient.Arm.TH_Pitch = float.Parse(Items[7]);
                        PosOrient.Arm.TH_Yaw = float.Parse(Items[8]);

                        PosOrient.EndEffector.Pos_X = float.Parse(Items[9]);
                        PosOrient.EndEffector.Pos_Y = float.Parse(Items[10]);
                        PosOrient.EndEffector.Pos_Z = float.Parse(Items[11]);
                        PosOrient.EndEffector.Orient_Rz = float.Parse(Items[12]);
                        PosOrient.EndEffector.Orient_Ry = float.Parse(Items[13]);
                        PosOrient.EndEffector.Orient_Rx = float.Parse(Items[14]);

                        PosOrient.Pos_X = float.Parse(Items[15]);
                        PosOrient.Pos_Y = float.Parse(Items[16]);
                        PosOrient.Pos_Z = float.Parse(Items[17]);
                        PosOrient.Orient_Rz = float.Parse(Items[18]);
                        PosOrient.Orient_Ry = float.Parse(Items[19]);
                        PosOrient.Orient_Rx = float.Parse(Items[20]);
                        break;
                    }
                // The 21-item layout followed by the Base pose at items 21–26.
                case 27:
                    {
                        PosOrient.Arm.Angle_1 = float.Parse(Items[0]);
                        PosOrient.Arm.Angle_2 = float.Parse(Items[1]);
                        PosOrient.Arm.Angle_3 = float.Parse(Items[2]);
                        PosOrient.Arm.Angle_4 = float.Parse(Items[3]);
                        PosOrient.Arm.Angle_5 = float.Parse(Items[4]);
                        PosOrient.Arm.Angle_6 = float.Parse(Items[5]);
                        PosOrient.Arm.Angle_7 = float.Parse(Items[6]);
                        PosOrient.Arm.TH_Pitch = float.Parse(Items[7]);
                        PosOrient.Arm.TH_Yaw = float.Parse(Items[8]);

                        PosOrient.EndEffector.Pos_X = float.Parse(Items[9]);
                        PosOrient.EndEffector.Pos_Y = float.Parse(Items[10]);
                        PosOrient.EndEffector.Pos_Z = float.Parse(Items[11]);
                        PosOrient.EndEffector.Orient_Rz = float.Parse(Items[12]);
                        PosOrient.EndEffector.Orient_Ry = float.Parse(Items[13]);
                        PosOrient.EndEffector.Orient_Rx = float.Parse(Items[14]);

                        PosOrient.Pos_X = float.Parse(Items[15]);
                        PosOrient.Pos_Y = float.Parse(Items[16]);
                        PosOrient.Pos_Z = float.Parse(Items[17]);
                        PosOrient.Orient_Rz = float.Parse(Items[18]);
                        PosOrient.Orient_Ry = float.Parse(Items[19]);
                        PosOrient.Orient_Rx = float.Parse(Items[20]);

                        PosOrient.Base.Pos_X = float.Parse(Items[21]);
                        PosOrient.Base.Pos_Y = float.Parse(Items[22]);
                        PosOrient.Base.Pos_Z = float.Parse(Items[23]);
                        PosOrient.Base.Orient_Rz = float.Parse(Items[24]);
                        PosOrient.Base.Orient_Ry = float.Parse(Items[25]);
                        PosOrient.Base.Orient_Rx = float.Parse(Items[26]);
                        break;
                    }
                // The 27-item layout followed by two text items.
                case 29:
                    {
                        PosOrient.Arm.Angle_1 = float.Parse(Items[0]);
                        PosOrient.Arm.Angle_2 = float.Parse(Items[1]);
                        PosOrient.Arm.Angle_3 = float.Parse(Items[2]);
                        PosOrient.Arm.Angle_4 = float.Parse(Items[3]);
                        PosOrient.Arm.Angle_5 = float.Parse(Items[4]);
                        PosOrient.Arm.Angle_6 = float.Parse(Items[5]);
                        PosOrient.Arm.Angle_7 = float.Parse(Items[6]);
                        PosOrient.Arm.TH_Pitch = float.Parse(Items[7]);
                        PosOrient.Arm.TH_Yaw = float.Parse(Items[8]);

                        PosOrient.EndEffector.Pos_X = float.Parse(Items[9]);
                        PosOrient.EndEffector.Pos_Y = float.Parse(Items[10]);
                        PosOrient.EndEffector.Pos_Z = float.Parse(Items[11]);
                        PosOrient.EndEffector.Orient_Rz = float.Parse(Items[12]);
                        PosOrient.EndEffector.Orient_Ry = float.Parse(Items[13]);
                        PosOrient.EndEffector.Orient_Rx = float.Parse(Items[14]);

                        PosOrient.Pos_X = float.Parse(Items[15]);
                        PosOrient.Pos_Y = float.Parse(Items[16]);
                        PosOrient.Pos_Z = float.Parse(Items[17]);
                        PosOrient.Orient_Rz = float.Parse(Items[18]);
                        PosOrient.Orient_Ry = float.Parse(Items[19]);
                        PosOrient.Orient_Rx = float.Parse(Items[20]);

                        PosOrient.Base.Pos_X = float.Parse(Items[21]);
                        PosOrient.Base.Pos_Y = float.Parse(Items[22]);
                        PosOrient.Base.Pos_Z = float.Parse(Items[23]);
                        PosOrient.Base.Orient_Rz = float.Parse(Items[24]);
                        PosOrient.Base.Orient_Ry = float.Parse(Items[25]);
                        PosOrient.Base.Orient_Rx = float.Parse(Items[26]);

                        // ID and UnReachablePointIDs are stored as raw strings without parsing.
                        // Because commas split items, neither can itself contain a comma.
                        PosOrient.ID = Items[27];
                        PosOrient.UnReachablePointIDs = Items[28];//20180331
                        break;
                    }
                // Any other count of six or more, such as 10, 12, 13 or 30, writes nothing and
                // still returns its count.
                default: break;
            }
            // Returning the count lets callers tell which layout was filled. A nonzero result does
            // not by itself mean any field changed.
            return Items.Length;
        }

        /// <summary>
        /// Copies the six pose fields between two TeleRobotPosOrient6 values; the ref lets the
        /// writes reach the caller's variable.
        /// </summary>
        public static void CopyPosOrient(ref TeleRobotPosOrient6 Target6, TeleRobotPosOrient6 Source6)
        {
            Target6.Pos_X = Source6.Pos_X;
            Target6.Pos_Y = Source6.Pos_Y;
            Target6.Pos_Z = Source6.Pos_Z;
            Target6.Orient_Rz = Source6.Orient_Rz;
            Target6.Orient_Ry = Source6.Orient_Ry;
            Target6.Orient_Rx = Source6.Orient_Rx;
        }

        /// <summary>
        /// Takes only the six top-level pose fields of the class; its FieldOfView, Arm,
        /// EndEffector, Base and IDs are not read.
        /// </summary>
        public static void CopyPosOrient(ref TeleRobotPosOrient6 Target6, TeleRobotPosOrientClass Source)
        {
            Target6.Pos_X = Source.Pos_X;
            Target6.Pos_Y = Source.Pos_Y;
            Target6.Pos_Z = Source.Pos_Z;
            Target6.Orient_Rz = Source.Orient_Rz;
            Target6.Orient_Ry = Source.Orient_Ry;
            Target6.Orient_Rx = Source.Orient_Rx;
        }

        /// <summary>
        /// Writes only the six top-level pose fields. Target's FieldOfView, Arm, EndEffector, Base,
        /// ID and UnReachablePointIDs keep their previous values.
        /// </summary>
        public static void CopyPosOrient(TeleRobotPosOrientClass Target, TeleRobotPosOrient6 Source6)
        {
            Target.Pos_X = Source6.Pos_X;
            Target.Pos_Y = Source6.Pos_Y;
            Target.Pos_Z = Source6.Pos_Z;
            Target.Orient_Rz = Source6.Orient_Rz;
            Target.Orient_Ry = Source6.Orient_Ry;
            Target.Orient_Rx = Source6.Orient_Rx;
        }


        /// <summary>
        /// Full copy between two TeleRobotPosOrientClass objects: pose, FieldOfView, every Arm
        /// field, EndEffector, Base and both text fields.
        /// </summary>
        public static void CopyPosOrient(TeleRobotPosOrientClass Target, TeleRobotPosOrientClass Source)
        {
            Target.Pos_X = Source.Pos_X;
            Target.Pos_Y = Source.Pos_Y;
            Target.Pos_Z = Source.Pos_Z;
            Target.Orient_Rz = Source.Orient_Rz;
            Target.Orient_Rx = Source.Orient_Rx;
            Target.Orient_Ry = Source.Orient_Ry;
            Target.FieldOfView = Source.FieldOfView;
            // Values are written field by field into Target's own Arm, EndEffector and Base
            // members rather than replacing those members.
            Target.Arm.ArmID = Source.Arm.ArmID;
            Target.Arm.idcode1 = Source.Arm.idcode1;
            Target.Arm.idcode2 = Source.Arm.idcode2;
            Target.Arm.Angle_1 = Source.Arm.Angle_1;
            Target.Arm.Angle_2 = Source.Arm.Angle_2;
            Target.Arm.Angle_3 = Source.Arm.Angle_3;
            Target.Arm.Angle_4 = Source.Arm.Angle_4;
            Target.Arm.Angle_5 = Source.Arm.Angle_5;
            Target.Arm.Angle_6 = Source.Arm.Angle_6;
            Target.Arm.Angle_7 = Source.Arm.Angle_7;
            Target.Arm.TH_Pitch = Source.Arm.TH_Pitch;
            Target.Arm.TH_Yaw = Source.Arm.TH_Yaw;
            Target.EndEffector.Pos_X = Source.EndEffector.Pos_X;
            Target.EndEffector.Pos_Y = Source.EndEffector.Pos_Y;
            Target.EndEffector.Pos_Z = Source.EndEffector.Pos_Z;
            Target.EndEffector.Orient_Rz = Source.EndEffector.Orient_Rz;
            Target.EndEffector.Orient_Ry = Source.EndEffector.Orient_Ry;
            Target.EndEffector.Orient_Rx = Source.EndEffector.Orient_Rx;
            Target.Base.Pos_X = Source.Base.Pos_X;
            Target.Base.Pos_Y = Source.Base.Pos_Y;
            Target.Base.Pos_Z = Source.Base.Pos_Z;
            Target.Base.Orient_Rz = Source.Base.Orient_Rz;
            Target.Base.Orient_Ry = Source.Base.Orient_Ry;
            Target.Base.Orient_Rx = Source.Base.Orient_Rx;
            // The ID strings are assigned as references; no new string is built.
            Target.ID = Source.ID;
            Target.UnReachablePointIDs = Source.UnReachablePointIDs;//20180331

        }

        /// <summary>
        /// Copies only the six top-level pose fields; FieldOfView and all nested parts of Target
        /// stay as they were.
        /// </summary>
        public static void CopyPosOrient6(TeleRobotPosOrientClass Target, TeleRobotPosOrientClass Source)
        {
            Target.Pos_X = Source.Pos_X;
            Target.Pos_Y = Source.Pos_Y;
            Target.Pos_Z = Source.Pos_Z;
            Target.Orient_Rz = Source.Orient_Rz;
            Target.Orient_Rx = Source.Orient_Rx;
            Target.Orient_Ry = Source.Orient_Ry;
        }
        /// <summary>
        /// Maps a TeleRobotArmClass onto the flat class: its Operator pose becomes Target's
        /// top-level pose, and Arm, EndEffector and Base are copied field by field. Target's
        /// FieldOfView, ID and UnReachablePointIDs are not written.
        /// </summary>
        public static void CopyPosOrient(TeleRobotPosOrientClass Target, TeleRobotArmClass SourceC)
        {
            //Operator
            Target.Pos_X = SourceC.Operator.Pos_X;
            Target.Pos_Y = SourceC.Operator.Pos_Y;
            Target.Pos_Z = SourceC.Operator.Pos_Z;
            Target.Orient_Rz = SourceC.Operator.Orient_Rz;
            Target.Orient_Ry = SourceC.Operator.Orient_Ry;
            Target.Orient_Rx = SourceC.Operator.Orient_Rx;
            //Arm
            Target.Arm.ArmID = SourceC.Arm.ArmID;
            Target.Arm.idcode1 = SourceC.Arm.idcode1;
            Target.Arm.idcode2 = SourceC.Arm.idcode2;
            Target.Arm.Angle_1 = SourceC.Arm.Angle_1;
            Target.Arm.Angle_2 = SourceC.Arm.Angle_2;
            Target.Arm.Angle_3 = SourceC.Arm.Angle_3;
            Target.Arm.Angle_4 = SourceC.Arm.Angle_4;
            Target.Arm.Angle_5 = SourceC.Arm.Angle_5;
            Target.Arm.Angle_6 = SourceC.Arm.Angle_6;
            Target.Arm.Angle_7 = SourceC.Arm.Angle_7;
            Target.Arm.TH_Pitch = SourceC.Arm.TH_Pitch;
            Target.Arm.TH_Yaw = SourceC.Arm.TH_Yaw;
            //EndEffector
            Target.EndEffector.Pos_X = SourceC.EndEffector.Pos_X;
            Target.EndEffector.Pos_Y = SourceC.EndEffector.Pos_Y;
            Target.EndEffector.Pos_Z = SourceC.EndEffector.Pos_Z;
            Target.EndEffector.Orient_Rz = SourceC.EndEffector.Orient_Rz;
            Target.EndEffector.Orient_Ry = SourceC.EndEffector.Orient_Ry;
            Target.EndEffector.Orient_Rx = SourceC.EndEffector.Orient_Rx;
            //Base
            Target.Base.Pos_X = SourceC.Base.Pos_X;
            Target.Base.Pos_Y = SourceC.Base.Pos_Y;
            Target.Base.Pos_Z = SourceC.Base.Pos_Z;
            Target.Base.Orient_Rz = SourceC.Base.Orient_Rz;
            Target.Base.Orient_Ry = SourceC.Base.Orient_Ry;
            Target.Base.Orient_Rx = SourceC.Base.Orient_Rx;
        }
    }
}
