/*
 * Stores one robot pose: a position in millimetres, a Z-Y-X Euler orientation in degrees, the
 * arm's joint angles, and end-effector and base offsets. It computes several distances between two
 * such poses, some in Cartesian space and some in joint space with per-joint weights. It converts
 * between Euler angles and 3×3 rotation matrices. It maps poses between a parent frame and a local
 * frame in both directions. The cached BaseTransMatrix links the steps: InitBaseTransMatrixZYX
 * fills it, and the coordinate transforms and MatrixProduct read it, so it has to match the
 * current orientation before those run without re-initialising.
 */
using System;
using System.Linq;

namespace FenreNo
{
    /// <summary>
    /// A mutable pose record. Every field is public and is changed in place by the Set*, Normalize*
    /// and transform methods, so instances passed to those methods are altered.
    /// </summary>
    public class TeleRobotPosOrientClass   // 包含位置姿态角，机械臂关节转角的一个完整位置信息，组合结构，使用方便
    {
        /// <summary>
        /// Position fields are combined as a 3-vector everywhere: distances, the + and - operators,
        /// and rotation by BaseTransMatrix.
        /// </summary>
        public float Pos_X;    // unit mm
        public float Pos_Y;
        public float Pos_Z;
        /// <summary>
        /// Orientation is Z-Y-X Euler: Rz is applied outermost and Rx innermost in
        /// CalTransMatrixZYX. Constructors, string output and setters list the angles in the order
        /// Rz, Ry, Rx.
        /// </summary>
        public float Orient_Rz;  // unit deg
        public float Orient_Ry;
        public float Orient_Rx;
        /// <summary>
        /// The seven joint angles Angle_1..Angle_7, plus TH_Pitch and TH_Yaw, are read from and
        /// written to this member throughout.
        /// </summary>
        public TeleRobotArm Arm;
        /// <summary>
        /// CalDistance6EndEffector measures from this offset. IsSame compares all six of its
        /// values.
        /// </summary>
        public TeleRobotPosOrient6 EndEffector;   // 局部偏移量
        /// <summary>
        /// CalDistance6Base measures from this pose rather than from the main position. IsSame
        /// compares all six of its values.
        /// </summary>
        public TeleRobotPosOrient6 Base;   // 当前坐标点在基坐标系下的描述
        /// <summary>
        /// Only assigned by outside code. IsSame does not compare it, and neither does any other
        /// method here.
        /// </summary>
        public bool Marked;                // 已经辅助信息是否被读入过，只在读入文件信息，解析后将信息复制完毕
        public string Name = "";
        public string ID = "";             // 保存的点的ID，例如 E5, E10 
        /// <summary>
        /// '+'-separated IDs of nodes this point cannot reach, e.g. "E5+E11+E12" (a point file is
        /// comma-separated, so commas are written as '+'); empty means all are reachable.
        /// </summary>
        public string UnReachablePointIDs = "";    // 当前点不能到达的node id , "E5+E11+E12"，空代表所有可达
        /// <summary>
        /// The default constructor calls SetZero, which resets this to 0. Only SetPosOrient with
        /// seven values, or an outside assignment, gives it a non-zero value.
        /// </summary>
        public float FieldOfView = 60;
        /// <summary>
        /// One weight per joint, indexed 0..6 for Angle_1..Angle_7. CalDistanceByAngleWeights and
        /// CalDifferenceByAngleWeights multiply each joint difference by its weight before
        /// squaring. CalArmJointDistance overwrites all seven with measured tool displacement per
        /// degree.
        /// </summary>
        public double[] AngleWeights = { 10137 * Const.Degree2Rad, 9453 * Const.Degree2Rad, 9453 * Const.Degree2Rad, 5413 * Const.Degree2Rad, 1373 * Const.Degree2Rad, 978 * Const.Degree2Rad, 689 * Const.Degree2Rad };   // 采用X90的参数，应当与X01一致
        /// <summary>
        /// Divisors for each joint difference in the PowerWeights distances. A zero entry makes
        /// those results infinite. The default constructor replaces all seven from
        /// TeleRobotSettings.JointPowerWeights.
        /// </summary>
        public double[] PowerWeights = { 1, 1, 1, 1, 1, 1, 1 };   // 采用X90的参数，应当与X01一致
        /// <summary>
        /// Cached rotation matrix of this pose. It is the identity until InitBaseTransMatrixZYX
        /// runs. CalDistance3AngleMatrix and any transform called with IfToInit true overwrite it,
        /// and transforms called with IfToInit false read it as it stands.
        /// </summary>
        public double[,] BaseTransMatrix = { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } };

        /// <summary>
        /// Every other constructor chains here, so pose and arm angles start at zero and
        /// PowerWeights are loaded before any copying or parsing.
        /// </summary>
        public TeleRobotPosOrientClass()
        {
            SetZero();
            // Reads indices 0..6, so the settings array must hold at least seven entries.
            for (int i = 0; i < 7; i++) PowerWeights[i] = TeleRobotSettings.JointPowerWeights[i];
        }
        /// <summary>
        /// Parsing is delegated to CommonFun.GetPosOrient through SetPosOrient(string). Fields the
        /// string does not set keep their zero defaults.
        /// </summary>
        public TeleRobotPosOrientClass(string PosOrientStr)
            : this()
        {
            SetPosOrient(PosOrientStr);
        }
        /// <summary>
        /// Point3D holds doubles that are narrowed to float here. Orientation and joint angles stay
        /// zero.
        /// </summary>
        public TeleRobotPosOrientClass(Point3D Point)
            : this()
        {
            this.Pos_X = (float)Point.x;
            this.Pos_Y = (float)Point.y;
            this.Pos_Z = (float)Point.z;
        }
        public TeleRobotPosOrientClass(float x, float y, float z, float rz, float ry, float rx)
            : this()
        {
            this.Pos_X = x;
            this.Pos_Y = y;
            this.Pos_Z = z;
            this.Orient_Rz = rz;
            this.Orient_Ry = ry;
            this.Orient_Rx = rx;
        }
        /// <summary>
        /// What is copied from the struct is decided by CommonFun.CopyPosOrient. The
        /// coordinate-transform helpers rely on this constructor to lift a TeleRobotPosOrient6 into
        /// a class instance.
        /// </summary>
        public TeleRobotPosOrientClass(TeleRobotPosOrient6 Point)
            : this()
        {
            CommonFun.CopyPosOrient(this, Point);
        }
        public TeleRobotPosOrientClass(TeleRobotPosOrientClass Point)
            : this()
        {
            CommonFun.CopyPosOrient(this, Point);
        }
        /// <summary>
        /// Because the field initializer of FieldOfView runs first, this reset leaves a
        /// default-constructed instance with FieldOfView 0, not 60. Name, ID, weights, EndEffector
        /// and Base are left untouched.
        /// </summary>
        public void SetZero()
        {
            this.Pos_X = 0;
            this.Pos_Y = 0;
            this.Pos_Z = 0;
            this.Orient_Rz = 0;
            this.Orient_Ry = 0;
            this.Orient_Rx = 0;
            this.FieldOfView = 0;
            this.Arm.Angle_1 = 0;
            this.Arm.Angle_2 = 0;
            this.Arm.Angle_3 = 0;
            this.Arm.Angle_4 = 0;
            this.Arm.Angle_5 = 0;
            this.Arm.Angle_6 = 0;
            this.Arm.Angle_7 = 0;
            this.Arm.TH_Pitch = 0;
            this.Arm.TH_Yaw = 0;
        }
        /// <summary>
        /// Copies only Angle_1..Angle_7. TH_Pitch, TH_Yaw and the Cartesian pose are not copied.
        /// </summary>
        public void CopyArmAngles(TeleRobotPosOrientClass p)
        {
            this.Arm.Angle_1 = p.Arm.Angle_1;
            this.Arm.Angle_2 = p.Arm.Angle_2;
            this.Arm.Angle_3 = p.Arm.Angle_3;
            this.Arm.Angle_4 = p.Arm.Angle_4;
            this.Arm.Angle_5 = p.Arm.Angle_5;
            this.Arm.Angle_6 = p.Arm.Angle_6;
            this.Arm.Angle_7 = p.Arm.Angle_7;
        }
        /// <summary>
        /// Straight-line distance in millimetres between the two positions. Orientation is ignored.
        /// Example: (0,0,0) to (3,4,0) gives 5.
        /// </summary>
        public double CalDistance3(TeleRobotPosOrientClass p)
        {
            return Math.Sqrt((this.Pos_X - p.Pos_X) * (this.Pos_X - p.Pos_X) + (this.Pos_Y - p.Pos_Y) * (this.Pos_Y - p.Pos_Y) + (this.Pos_Z - p.Pos_Z) * (this.Pos_Z - p.Pos_Z));
        }
        /// <summary>
        /// Each Euler difference is wrapped into [-180, 180] before squaring, so going the short
        /// way round counts. Example: Rz 170 against -170 gives a difference of 340, wrapped to
        /// -20, which contributes 400.
        /// </summary>
        public double CalDistance3Angle(TeleRobotPosOrientClass p)
        {
            float diff_Rz = this.Orient_Rz - p.Orient_Rz;   // diff_Rz 范围 -180 ~ +180 度
            while (diff_Rz > 180) diff_Rz -= 360;
            while (diff_Rz < -180) diff_Rz += 360;
            float diff_Ry = this.Orient_Ry - p.Orient_Ry;   // diff_Ry 范围 -360 ~ +360 度
            while (diff_Ry > 180) diff_Ry -= 360;
            while (diff_Ry < -180) diff_Ry += 360;
            float diff_Rx = this.Orient_Rx - p.Orient_Rx;   // diff_Rx 范围 -720 ~ +720 度
            while (diff_Rx > 180) diff_Rx -= 360;
            while (diff_Rx < -180) diff_Rx += 360;
            // Result is in degrees. Two different Euler triples can describe the same rotation and
            // still give a non-zero value here. CalDistance3AngleMatrix compares rotation matrices
            // instead.
            return Math.Sqrt(diff_Rz * diff_Rz + diff_Ry * diff_Ry + diff_Rx * diff_Rx);
        }
        /// <summary>
        /// Side effect: InitBaseTransMatrixZYX replaces this.BaseTransMatrix with the matrix of the
        /// current orientation. That also resets the cache read by later transforms called with
        /// IfToInit false.
        /// </summary>
        public double CalDistance3AngleMatrix(TeleRobotPosOrientClass p)   // 通过旋转矩阵求差的模长
        {
            InitBaseTransMatrixZYX();
            double[,] Matrix2 = CalTransMatrixZYX(p);
            return Matrix.CalDifference3(this.BaseTransMatrix, Matrix2);
        }
        /// <summary>
        /// PointPart selects what to measure from: 1 uses this.EndEffector, 2 uses this.Base, and
        /// any other value uses this pose itself. p is used whole in every case.
        /// </summary>
        public double CalDistance6(TeleRobotPosOrientClass p, int PointPart)
        {
            if (PointPart == 1)
                return CalDistance6EndEffector(p);
            if (PointPart == 2)
                return CalDistance6Base(p);
            return CalDistance6(p);
        }
        /// <summary>
        /// Sums the position distance in millimetres and the rotation-matrix difference scaled by
        /// k. A small rotation change therefore weighs like a much larger number of millimetres.
        /// </summary>
        public double CalDistance6(TeleRobotPosOrientClass p)
        {
            // Scale factor turning the dimensionless matrix difference into something comparable
            // with millimetres.
            double k = 360;
            double Rd = CalDistance3AngleMatrix(p);
            return Math.Sqrt((this.Pos_X - p.Pos_X) * (this.Pos_X - p.Pos_X) + (this.Pos_Y - p.Pos_Y) * (this.Pos_Y - p.Pos_Y) + (this.Pos_Z - p.Pos_Z) * (this.Pos_Z - p.Pos_Z)) + Rd * k;
        }
        /// <summary>
        /// Lifts the struct into a class instance so the matrix-based CalDistance6 can be reused.
        /// </summary>
        public double CalDistance6(TeleRobotPosOrient6 p)    // 计算的是6自由度方向的近似距离
        {
            TeleRobotPosOrientClass q = new TeleRobotPosOrientClass(p);
            return CalDistance6(q);
        }

        /// <summary>
        /// Measures from a temporary pose built from this.Base to p's main pose. p's own Base is
        /// not consulted.
        /// </summary>
        public double CalDistance6Base(TeleRobotPosOrientClass p)
        {
            TeleRobotPosOrientClass q = new TeleRobotPosOrientClass(this.Base);
            return q.CalDistance6(p);
        }
        /// <summary>
        /// Same as CalDistance6Base, but measures from this.EndEffector.
        /// </summary>
        public double CalDistance6EndEffector(TeleRobotPosOrientClass p)
        {
            TeleRobotPosOrientClass q = new TeleRobotPosOrientClass(this.EndEffector);
            return q.CalDistance6(p);
        }
        /// <summary>
        /// Mixes millimetres and wrapped degrees in one root, so 1 mm and 1° count equally.
        /// Example: positions 3 mm apart with Rz differing by 4° and nothing else different gives
        /// 5.
        /// </summary>
        public double CalDifference(TeleRobotPosOrientClass p)
        {
            float diff_Rz = this.Orient_Rz - p.Orient_Rz;   // diff_Rz 范围 -180 ~ +180 度
            while (diff_Rz > 180) diff_Rz -= 360;
            while (diff_Rz < -180) diff_Rz += 360;
            float diff_Ry = this.Orient_Ry - p.Orient_Ry;   // diff_Ry 范围 -360 ~ +360 度
            while (diff_Ry > 180) diff_Ry -= 360;
            while (diff_Ry < -180) diff_Ry += 360;
            float diff_Rx = this.Orient_Rx - p.Orient_Rx;   // diff_Rx 范围 -720 ~ +720 度
            while (diff_Rx > 180) diff_Rx -= 360;
            while (diff_Rx < -180) diff_Rx += 360;
            return Math.Sqrt((this.Pos_X - p.Pos_X) * (this.Pos_X - p.Pos_X)
                    + (this.Pos_Y - p.Pos_Y) * (this.Pos_Y - p.Pos_Y)
                    + (this.Pos_Z - p.Pos_Z) * (this.Pos_Z - p.Pos_Z)
                    + diff_Rz * diff_Rz + diff_Ry * diff_Ry + diff_Rx * diff_Rx);
        }
        /// <summary>
        /// Joint-space distance with no wrapping: each raw joint difference is multiplied by
        /// AngleWeights[i], squared and summed. Example: 179 against -179 counts as 358°, not 2°.
        /// CalDifferenceByAngleWeights wraps instead.
        /// </summary>
        public double CalDistanceByAngleWeights(TeleRobotPosOrientClass p)
        {
            float a, b, c, d, e, f, g;
            a = Arm.Angle_1 - p.Arm.Angle_1;
            b = Arm.Angle_2 - p.Arm.Angle_2;
            c = Arm.Angle_3 - p.Arm.Angle_3;
            d = Arm.Angle_4 - p.Arm.Angle_4;
            e = Arm.Angle_5 - p.Arm.Angle_5;
            f = Arm.Angle_6 - p.Arm.Angle_6;
            g = Arm.Angle_7 - p.Arm.Angle_7;

            return Math.Sqrt(a * a * AngleWeights[0] * AngleWeights[0]
                            + b * b * AngleWeights[1] * AngleWeights[1]
                            + c * c * AngleWeights[2] * AngleWeights[2]
                            + d * d * AngleWeights[3] * AngleWeights[3]
                            + e * e * AngleWeights[4] * AngleWeights[4]
                            + f * f * AngleWeights[5] * AngleWeights[5]
                            + g * g * AngleWeights[6] * AngleWeights[6]);
        }
        /// <summary>
        /// Like CalDistanceByAngleWeights, but each unwrapped joint difference is divided by
        /// PowerWeights[i] instead of multiplied.
        /// </summary>
        public double CalDistanceByPowerWeights(TeleRobotPosOrientClass p)
        {
            float a, b, c, d, e, f, g;
            a = Arm.Angle_1 - p.Arm.Angle_1;
            b = Arm.Angle_2 - p.Arm.Angle_2;
            c = Arm.Angle_3 - p.Arm.Angle_3;
            d = Arm.Angle_4 - p.Arm.Angle_4;
            e = Arm.Angle_5 - p.Arm.Angle_5;
            f = Arm.Angle_6 - p.Arm.Angle_6;
            g = Arm.Angle_7 - p.Arm.Angle_7;

            // With all PowerWeights at 1, this reduces to the plain Euclidean norm of the seven
            // joint differences in degrees.
            return Math.Sqrt(a * a / PowerWeights[0] / PowerWeights[0]
                            + b * b / PowerWeights[1] / PowerWeights[1]
                            + c * c / PowerWeights[2] / PowerWeights[2]
                            + d * d / PowerWeights[3] / PowerWeights[3]
                            + e * e / PowerWeights[4] / PowerWeights[4]
                            + f * f / PowerWeights[5] / PowerWeights[5]
                            + g * g / PowerWeights[6] / PowerWeights[6]);
        }
        /// <summary>
        /// Wrapped version of CalDistanceByAngleWeights. Every joint difference is folded into
        /// [-180, 180] first, so 179 against -179 counts as -2°.
        /// </summary>
        public double CalDifferenceByAngleWeights(TeleRobotPosOrientClass p)   // 沿着角度方向做大弧度
        {
            float a, b, c, d, e, f, g;
            // Each while loop moves the difference by whole turns of 360 until it lies in [-180,
            // 180]. The loops terminate because every pass brings the value closer to that range.
            a = Arm.Angle_1 - p.Arm.Angle_1;   // diff_Rz 范围 -180 ~ +180 度
            while (a > 180) a -= 360;
            while (a < -180) a += 360;
            b = Arm.Angle_2 - p.Arm.Angle_2;   // diff_Rz 范围 -180 ~ +180 度
            while (b > 180) b -= 360;
            while (b < -180) b += 360;
            c = Arm.Angle_3 - p.Arm.Angle_3;   // diff_Rz 范围 -180 ~ +180 度
            while (c > 180) c -= 360;
            while (c < -180) c += 360;
            d = Arm.Angle_4 - p.Arm.Angle_4;   // diff_Rz 范围 -180 ~ +180 度
            while (d > 180) d -= 360;
            while (d < -180) d += 360;
            e = Arm.Angle_5 - p.Arm.Angle_5;   // diff_Rz 范围 -180 ~ +180 度
            while (e > 180) e -= 360;
            while (e < -180) e += 360;
            f = Arm.Angle_6 - p.Arm.Angle_6;   // diff_Rx 范围 -720 ~ +720 度
            while (f > 180) f -= 360;
            while (f < -180) f += 360;
            g = Arm.Angle_7 - p.Arm.Angle_7;   // diff_Rz 范围 -180 ~ +180 度
            while (g > 180) g -= 360;
            while (g < -180) g += 360;
            return Math.Sqrt(a * a * AngleWeights[0] * AngleWeights[0]
                            + b * b * AngleWeights[1] * AngleWeights[1]
                            + c * c * AngleWeights[2] * AngleWeights[2]
                            + d * d * AngleWeights[3] * AngleWeights[3]
                            + e * e * AngleWeights[4] * AngleWeights[4]
                            + f * f * AngleWeights[5] * AngleWeights[5]
                            + g * g * AngleWeights[6] * AngleWeights[6]);
        }
        /// <summary>
        /// Wrapped version of CalDistanceByPowerWeights: differences are folded into [-180, 180],
        /// divided by PowerWeights[i], then combined as a Euclidean norm.
        /// </summary>
        public double CalDifferenceByPowerWeights(TeleRobotPosOrientClass p)
        {
            float a, b, c, d, e, f, g;
            a = Arm.Angle_1 - p.Arm.Angle_1;   // diff_Rz 范围 -180 ~ +180 度
            while (a > 180) a -= 360;
            while (a < -180) a += 360;
            b = Arm.Angle_2 - p.Arm.Angle_2;   // diff_Rz 范围 -180 ~ +180 度
            while (b > 180) b -= 360;
            while (b < -180) b += 360;
            c = Arm.Angle_3 - p.Arm.Angle_3;   // diff_Rz 范围 -180 ~ +180 度
            while (c > 180) c -= 360;
            while (c < -180) c += 360;
            d = Arm.Angle_4 - p.Arm.Angle_4;   // diff_Rz 范围 -180 ~ +180 度
            while (d > 180) d -= 360;
            while (d < -180) d += 360;
            e = Arm.Angle_5 - p.Arm.Angle_5;   // diff_Rz 范围 -180 ~ +180 度
            while (e > 180) e -= 360;
            while (e < -180) e += 360;
            f = Arm.Angle_6 - p.Arm.Angle_6;   // diff_Rx 范围 -720 ~ +720 度
            while (f > 180) f -= 360;
            while (f < -180) f += 360;
            g = Arm.Angle_7 - p.Arm.Angle_7;   // diff_Rz 范围 -180 ~ +180 度
            while (g > 180) g -= 360;
            while (g < -180) g += 360;
            return Math.Sqrt(a * a / PowerWeights[0] / PowerWeights[0]
                            + b * b / PowerWeights[1] / PowerWeights[1]
                            + c * c / PowerWeights[2] / PowerWeights[2]
                            + d * d / PowerWeights[3] / PowerWeights[3]
                            + e * e / PowerWeights[4] / PowerWeights[4]
                            + f * f / PowerWeights[5] / PowerWeights[5]
                            + g * g / PowerWeights[6] / PowerWeights[6]);
        }
        /// <summary>
        /// Returns the largest signed wrapped difference this - p after dividing by PowerWeights,
        /// not the largest absolute value. If every joint of this is behind p, the result is
        /// negative. CalArmMoveLength calls it in both directions to get a magnitude.
        /// </summary>
        public double CalMaxAngleDifferenceByPowerWeights(TeleRobotPosOrientClass p)
        {
            double[] Diff = new double[7];
            Diff[0] = Arm.Angle_1 - p.Arm.Angle_1;   // diff_Rz 范围 -180 ~ +180 度
            Diff[1] = Arm.Angle_2 - p.Arm.Angle_2;   // diff_Rz 范围 -180 ~ +180 度
            Diff[2] = Arm.Angle_3 - p.Arm.Angle_3;   // diff_Rz 范围 -180 ~ +180 度
            Diff[3] = Arm.Angle_4 - p.Arm.Angle_4;   // diff_Rz 范围 -180 ~ +180 度
            Diff[4] = Arm.Angle_5 - p.Arm.Angle_5;   // diff_Rz 范围 -180 ~ +180 度
            Diff[5] = Arm.Angle_6 - p.Arm.Angle_6;   // diff_Rx 范围 -720 ~ +720 度
            Diff[6] = Arm.Angle_7 - p.Arm.Angle_7;   // diff_Rz 范围 -180 ~ +180 度
            // The starting value is below any real difference, so the first joint always replaces
            // it.
            double MaxAngle = -Const.inf;
            for (int i = 0; i < 7; i++)
            {
                while (Diff[i] > 180) Diff[i] -= 360;
                while (Diff[i] < -180) Diff[i] += 360;
                // Example: PowerWeights[i] of 2 and a wrapped difference of 30 gives 15. That
                // scaled value is what competes for the maximum.
                Diff[i] = Diff[i] / PowerWeights[i];
                if (Diff[i] > MaxAngle)
                    MaxAngle = Diff[i];
            }
            return MaxAngle;
        }
        /// <summary>
        /// Folds each joint angle into [-180, 180] in place. Example: 370 becomes 10 and -190
        /// becomes 170. TH_Pitch and TH_Yaw are left alone.
        /// </summary>
        public void NormalizeArmAngles()
        {
            while (this.Arm.Angle_1 < -180f) this.Arm.Angle_1 += 360;
            while (this.Arm.Angle_1 > 180f) this.Arm.Angle_1 -= 360;
            while (this.Arm.Angle_2 < -180f) this.Arm.Angle_2 += 360;
            while (this.Arm.Angle_2 > 180f) this.Arm.Angle_2 -= 360;
            while (this.Arm.Angle_3 < -180f) this.Arm.Angle_3 += 360;
            while (this.Arm.Angle_3 > 180f) this.Arm.Angle_3 -= 360;
            while (this.Arm.Angle_4 < -180f) this.Arm.Angle_4 += 360;
            while (this.Arm.Angle_4 > 180f) this.Arm.Angle_4 -= 360;
            while (this.Arm.Angle_5 < -180f) this.Arm.Angle_5 += 360;
            while (this.Arm.Angle_5 > 180f) this.Arm.Angle_5 -= 360;
            while (this.Arm.Angle_6 < -180f) this.Arm.Angle_6 += 360;
            while (this.Arm.Angle_6 > 180f) this.Arm.Angle_6 -= 360;
            while (this.Arm.Angle_7 < -180f) this.Arm.Angle_7 += 360;
            while (this.Arm.Angle_7 > 180f) this.Arm.Angle_7 -= 360;
        }
        /// <summary>
        /// Changes p, not this: each of p's joint angles is shifted by whole turns until it lies
        /// within 180° of the matching angle of this. The unwrapped joint distances then take the
        /// short way.
        /// </summary>
        public void NormalizeArmAngleDifference(TeleRobotPosOrientClass p)
        {
            // Only joints whose gap exceeds 180 are touched. Example: this 170 and p -170 give a
            // gap of 340, so p becomes 190 and the gap becomes 20.
            if (Math.Abs(p.Arm.Angle_1 - Arm.Angle_1) > 180)
            {
                while (p.Arm.Angle_1 > Arm.Angle_1 + 180) p.Arm.Angle_1 -= 360;
                while (p.Arm.Angle_1 < Arm.Angle_1 - 180) p.Arm.Angle_1 += 360;
            }
            if (Math.Abs(p.Arm.Angle_2 - Arm.Angle_2) > 180)
            {
                while (p.Arm.Angle_2 > Arm.Angle_2 + 180) p.Arm.Angle_2 -= 360;
                while (p.Arm.Angle_2 < Arm.Angle_2 - 180) p.Arm.Angle_2 += 360;
            }
            if (Math.Abs(p.Arm.Angle_3 - Arm.Angle_3) > 180)
            {
                while (p.Arm.Angle_3 > Arm.Angle_3 + 180) p.Arm.Angle_3 -= 360;
                while (p.Arm.Angle_3 < Arm.Angle_3 - 180) p.Arm.Angle_3 += 360;
            }
            if (Math.Abs(p.Arm.Angle_4 - Arm.Angle_4) > 180)
            {
                while (p.Arm.Angle_4 > Arm.Angle_4 + 180) p.Arm.Angle_4 -= 360;
                while (p.Arm.Angle_4 < Arm.Angle_4 - 180) p.Arm.Angle_4 += 360;
            }
            if (Math.Abs(p.Arm.Angle_5 - Arm.Angle_5) > 180)
            {
                while (p.Arm.Angle_5 > Arm.Angle_5 + 180) p.Arm.Angle_5 -= 360;
                while (p.Arm.Angle_5 < Arm.Angle_5 - 180) p.Arm.Angle_5 += 360;
            }
            if (Math.Abs(p.Arm.Angle_6 - Arm.Angle_6) > 180)
            {
                while (p.Arm.Angle_6 > Arm.Angle_6 + 180) p.Arm.Angle_6 -= 360;
                while (p.Arm.Angle_6 < Arm.Angle_6 - 180) p.Arm.Angle_6 += 360;
            }
            if (Math.Abs(p.Arm.Angle_7 - Arm.Angle_7) > 180)
            {
                while (p.Arm.Angle_7 > Arm.Angle_7 + 180) p.Arm.Angle_7 -= 360;
                while (p.Arm.Angle_7 < Arm.Angle_7 - 180) p.Arm.Angle_7 += 360;
            }
        }
        /// <summary>
        /// Estimates the tool path length by cutting the joint move into equal slices and summing
        /// straight-line distances between the operator positions, walking from this pose towards p.
        /// The slice count is the integer part of the largest weighted difference in either
        /// direction, at least 1. Example: a max of 45.7 gives 45 slices,
        /// each 1/45 of every joint difference. The slice count is based on wrapped differences but
        /// the per-slice steps are not wrapped, hence the note that p must be normalized.
        /// </summary>
        public double CalArmMoveLength(TeleRobotArmClass arm, TeleRobotPosOrientClass p)   // 注意需要保证p经过Normalize()，在-180～+180之间，15+30 = 45，45-30=15；做切片分段运动，为了每一段均匀，再次计算
        {
            // Raw per-joint differences p - this. Unlike the slice count below, these are not
            // wrapped, so they are used exactly as given.
            double[] arm_Angle = new double[7];

            arm_Angle[0] = p.Arm.Angle_1 - Arm.Angle_1;
            arm_Angle[1] = p.Arm.Angle_2 - Arm.Angle_2;
            arm_Angle[2] = p.Arm.Angle_3 - Arm.Angle_3;
            arm_Angle[3] = p.Arm.Angle_4 - Arm.Angle_4;
            arm_Angle[4] = p.Arm.Angle_5 - Arm.Angle_5;
            arm_Angle[5] = p.Arm.Angle_6 - Arm.Angle_6;
            arm_Angle[6] = p.Arm.Angle_7 - Arm.Angle_7;

            // The two calls return the largest signed weighted difference in opposite directions.
            // Their maximum is therefore the largest absolute weighted difference. Example:
            // differences of +10 and -30 give 10 and 30, and 30 is used.
            double MaxAngle = Math.Max(CalMaxAngleDifferenceByPowerWeights(p), p.CalMaxAngleDifferenceByPowerWeights(this));
            double Length = 0;
            // Truncates toward zero and never goes below one slice. Example: a weighted maximum of
            // 0.6 gives one slice, so the whole move is measured as a single chord.
            int ForNumber = Math.Max((int)MaxAngle, 1);
            if (ForNumber != 1)
                for (int i = 0; i < 7; i++)
                    arm_Angle[i] /= ForNumber;
            // Changes the caller's arm: its joint angles start from this pose and end at the last
            // slice. They are not restored.
            arm.CopyAngles(this.Arm);
            TeleRobotPosOrientClass tpoc = new TeleRobotPosOrientClass();
            // The first chord is measured from this pose's stored Cartesian position, not from a
            // forward solution of its joint angles.
            CommonFun.CopyPosOrient6(tpoc, this);
            for (int i = 0; i < ForNumber; i++)
            {
                arm.Arm.Angle_1 = arm.Arm.Angle_1 + (float)arm_Angle[0];
                arm.Arm.Angle_2 = arm.Arm.Angle_2 + (float)arm_Angle[1];
                arm.Arm.Angle_3 = arm.Arm.Angle_3 + (float)arm_Angle[2];
                arm.Arm.Angle_4 = arm.Arm.Angle_4 + (float)arm_Angle[3];
                arm.Arm.Angle_5 = arm.Arm.Angle_5 + (float)arm_Angle[4];
                arm.Arm.Angle_6 = arm.Arm.Angle_6 + (float)arm_Angle[5];
                arm.Arm.Angle_7 = arm.Arm.Angle_7 + (float)arm_Angle[6];
                // Recomputes arm.Operator from the stepped joint angles. The next line measures
                // the chord from the previous operator pose to the new one.
                arm.CalOperator(true);
                Length = Length + tpoc.CalDistance3(arm.Operator);
                // The new operator pose becomes the start of the next chord, so the chord lengths
                // add up to a polyline along the tool path.
                CommonFun.CopyPosOrient6(tpoc, arm.Operator);
            }
            return Length;
        }
        /// <summary>
        /// Replaces this.AngleWeights with locally measured millimetres of tool travel per degree
        /// of each joint, then returns the joint distance weighted by them. The result approximates
        /// tool displacement in millimetres for the move to p.
        /// </summary>
        public double CalArmJointDistance(TeleRobotArmClass arm, TeleRobotPosOrientClass p)
        {
            // Mutates p so each joint lies within 180° of this. The unwrapped
            // CalDistanceByAngleWeights used below then measures the short way.
            NormalizeArmAngleDifference(p);  // 输入的p的方位角已经是规一化到-360 ~ +360之间了，内部不应当保存有这些内容
            TeleRobotPosOrientClass tpoc = new TeleRobotPosOrientClass();
            // Captures arm.Arm before its angles are overwritten, so it can be assigned back at
            // the end.
            TeleRobotArm arm_tmp = arm.Arm;

            // Probes are taken around this pose's joint configuration, not around whatever the arm
            // held before.
            arm.CopyAngles(this.Arm);

            arm.CalOperator(true);
            // Reference tool pose at the unperturbed joints. Each probe below measures its
            // displacement from this point.
            CommonFun.CopyPosOrient6(tpoc, arm.Operator);

            // One joint at a time: add 1°, solve the operator pose, store its straight-line
            // distance from the reference as that joint's weight, then subtract 1° so the next
            // probe starts from the same configuration. Example: a joint that moves the tool 5 mm
            // per degree and differs by 10° contributes 50 mm before the root.
            arm.Arm.Angle_1 = arm.Arm.Angle_1 + 1; arm.CalOperator(true); this.AngleWeights[0] = tpoc.CalDistance3(arm.Operator); arm.Arm.Angle_1 = arm.Arm.Angle_1 - 1;
            arm.Arm.Angle_2 = arm.Arm.Angle_2 + 1; arm.CalOperator(true); this.AngleWeights[1] = tpoc.CalDistance3(arm.Operator); arm.Arm.Angle_2 = arm.Arm.Angle_2 - 1;
            arm.Arm.Angle_3 = arm.Arm.Angle_3 + 1; arm.CalOperator(true); this.AngleWeights[2] = tpoc.CalDistance3(arm.Operator); arm.Arm.Angle_3 = arm.Arm.Angle_3 - 1;
            arm.Arm.Angle_4 = arm.Arm.Angle_4 + 1; arm.CalOperator(true); this.AngleWeights[3] = tpoc.CalDistance3(arm.Operator); arm.Arm.Angle_4 = arm.Arm.Angle_4 - 1;
            arm.Arm.Angle_5 = arm.Arm.Angle_5 + 1; arm.CalOperator(true); this.AngleWeights[4] = tpoc.CalDistance3(arm.Operator); arm.Arm.Angle_5 = arm.Arm.Angle_5 - 1;
            arm.Arm.Angle_6 = arm.Arm.Angle_6 + 1; arm.CalOperator(true); this.AngleWeights[5] = tpoc.CalDistance3(arm.Operator); arm.Arm.Angle_6 = arm.Arm.Angle_6 - 1;
            arm.Arm.Angle_7 = arm.Arm.Angle_7 + 1; arm.CalOperator(true); this.AngleWeights[6] = tpoc.CalDistance3(arm.Operator); arm.Arm.Angle_7 = arm.Arm.Angle_7 - 1;

            // Assigns back the value captured before the probes.
            arm.Arm = arm_tmp;

            // Uses the freshly measured weights, so an earlier call's weights never leak into this
            // result.
            return CalDistanceByAngleWeights(p);
        }
        /// <summary>
        /// Builds a relative move in this pose's own frame and returns the resulting absolute pose.
        /// Forward/backward maps to X, left/right to Y, up/down to Z, twist to Rz, pitch to Ry and
        /// roll to Rx. Example: from (100,0,0) with Rz 90, a forward step of 10 lands at
        /// (100,10,0).
        /// </summary>
        public TeleRobotPosOrientClass CalEndMove(float DeltaForwardBackword, float DeltaLeftRight, float DeltaUpDown, float TwistLeftRight, float PitchDownUp, float RollRightLeft)  // 从相对坐标求出绝对坐标
        {
            TeleRobotPosOrientClass tmp1 = new TeleRobotPosOrientClass();
            tmp1.Pos_X = DeltaForwardBackword;
            tmp1.Pos_Y = DeltaLeftRight;
            tmp1.Pos_Z = DeltaUpDown;
            tmp1.Orient_Rz = TwistLeftRight;
            tmp1.Orient_Ry = PitchDownUp;
            tmp1.Orient_Rx = RollRightLeft;
            return this.CoordTransformZYX(tmp1);
        }
        /// <summary>
        /// Exact float equality on position, orientation, FieldOfView, all nine arm values, and all
        /// six EndEffector and Base values. Name, ID, Marked, UnReachablePointIDs, the weights and
        /// BaseTransMatrix are not compared, and tiny rounding differences make it return false.
        /// </summary>
        public bool IsSame(TeleRobotPosOrientClass another)
        {
            if (another.Pos_X == this.Pos_X && another.Pos_Y == this.Pos_Y && another.Pos_Z == this.Pos_Z && another.Orient_Rx == this.Orient_Rx
                && another.Orient_Ry == this.Orient_Ry && another.Orient_Rz == this.Orient_Rz
                && another.FieldOfView == this.FieldOfView
                && another.Arm.TH_Pitch == this.Arm.TH_Pitch
                && another.Arm.TH_Yaw == this.Arm.TH_Yaw
                && another.Arm.Angle_1 == this.Arm.Angle_1
                && another.Arm.Angle_2 == this.Arm.Angle_2
                && another.Arm.Angle_3 == this.Arm.Angle_3
                && another.Arm.Angle_4 == this.Arm.Angle_4
                && another.Arm.Angle_5 == this.Arm.Angle_5
                && another.Arm.Angle_6 == this.Arm.Angle_6
                && another.Arm.Angle_7 == this.Arm.Angle_7
                && another.EndEffector.Pos_X == this.EndEffector.Pos_X
                && another.EndEffector.Pos_Y == this.EndEffector.Pos_Y
                && another.EndEffector.Pos_Z == this.EndEffector.Pos_Z
                && another.EndEffector.Orient_Rx == this.EndEffector.Orient_Rx
                && another.EndEffector.Orient_Ry == this.EndEffector.Orient_Ry
                && another.EndEffector.Orient_Rz == this.EndEffector.Orient_Rz
                && another.Base.Pos_X == this.Base.Pos_X
                && another.Base.Pos_Y == this.Base.Pos_Y
                && another.Base.Pos_Z == this.Base.Pos_Z
                && another.Base.Orient_Rx == this.Base.Orient_Rx
                && another.Base.Orient_Ry == this.Base.Orient_Ry
                && another.Base.Orient_Rz == this.Base.Orient_Rz)
                return true;
            return false;
        }
        /// <summary>
        /// Exact comparison with zero, so a value such as 1e-7 left by a matrix round trip counts
        /// as non-zero.
        /// </summary>
        public bool IsZeroOrient()
        {
            if (this.Orient_Rx == 0 && this.Orient_Ry == 0 && this.Orient_Rz == 0)
                return true;
            return false;
        }
        /// <summary>
        /// Returns a new Point3D, with each float widened to double.
        /// </summary>
        public Point3D GetPoint()
        {
            return new Point3D(this.Pos_X, this.Pos_Y, this.Pos_Z);
        }
        public TeleRobotOrient GetOrient()
        {
            TeleRobotOrient tpos = new TeleRobotOrient();
            tpos.Orient_Rx = this.Orient_Rx;
            tpos.Orient_Ry = this.Orient_Ry;
            tpos.Orient_Rz = this.Orient_Rz;
            return tpos;
        }
        /// <summary>
        /// Writes into the caller's Point3D through ref instead of allocating a new one.
        /// </summary>
        public void GetPoint(ref Point3D point)
        {
            point.x = this.Pos_X;
            point.y = this.Pos_Y;
            point.z = this.Pos_Z;
        }
        public void GetOrient(ref TeleRobotOrient orient)
        {
            orient.Orient_Rx = this.Orient_Rx;
            orient.Orient_Ry = this.Orient_Ry;
            orient.Orient_Rz = this.Orient_Rz;
        }
        /// <summary>
        /// Comma-separated x,y,z,Rz,Ry,Rx, each value written with float.ToString(), in the same
        /// order as the six-float constructor.
        /// </summary>
        public string GetPosOrientStr6()
        {
            return Pos_X.ToString() + "," + Pos_Y.ToString() + "," + Pos_Z.ToString() + ","
                  + Orient_Rz.ToString() + "," + Orient_Ry.ToString() + "," + Orient_Rx.ToString();            
        }
        public string GetJointAngleStr()
        {
            return Arm.Angle_1.ToString() + "," + Arm.Angle_2.ToString() + "," + Arm.Angle_3.ToString() + ","
                    + Arm.Angle_4.ToString() + "," + Arm.Angle_5.ToString() + "," + Arm.Angle_6.ToString() + "," + Arm.Angle_7.ToString();   
        }
        /// <summary>
        /// Same as GetPosOrientStr6 with FieldOfView appended as a seventh value.
        /// </summary>
        public string GetPosOrientStr7()
        {
            return Pos_X.ToString() + "," + Pos_Y.ToString() + "," + Pos_Z.ToString() + "," + Orient_Rz.ToString() + "," + Orient_Ry.ToString() + "," + Orient_Rx.ToString() + "," + FieldOfView.ToString();
        }
        /// <summary>
        /// Despite the name, holds no position: it lists the seven joint angles followed by
        /// TH_Pitch and TH_Yaw.
        /// </summary>
        public string GetPosOrientStr9()
        {
            return Arm.Angle_1.ToString() + "," + Arm.Angle_2.ToString() + "," + Arm.Angle_3.ToString() + "," + Arm.Angle_4.ToString() + "," + Arm.Angle_5.ToString() + "," + Arm.Angle_6.ToString() + "," + Arm.Angle_7.ToString()
                  + "," + Arm.TH_Pitch.ToString() + "," + Arm.TH_Yaw.ToString();
        }
        public void SetPos(Point3D point)
        {
            this.Pos_X = (float)point.x;
            this.Pos_Y = (float)point.y;
            this.Pos_Z = (float)point.z;
        }
        public void SetPos(double x, double y, double z)
        {
            this.Pos_X = (float)x;
            this.Pos_Y = (float)y;
            this.Pos_Z = (float)z;
        }
        public void SetOrient(TeleRobotOrient orient)
        {
            this.Orient_Rz = orient.Orient_Rz;
            this.Orient_Ry = orient.Orient_Ry;
            this.Orient_Rx = orient.Orient_Rx;
        }
        public void SetOrient(double Rz, double Ry, double Rx)
        {
            this.Orient_Rz = (float)Rz;
            this.Orient_Ry = (float)Ry;
            this.Orient_Rx = (float)Rx;
        }
        /// <summary>
        /// Sets the Cartesian pose only, narrowing each double to float. Arm angles and FieldOfView
        /// keep their values.
        /// </summary>
        public void SetPosOrient(double x, double y, double z, double Rz, double Ry, double Rx)
        {
            this.Pos_X = (float)x;
            this.Pos_Y = (float)y;
            this.Pos_Z = (float)z;
            this.Orient_Rz = (float)Rz;
            this.Orient_Ry = (float)Ry;
            this.Orient_Rx = (float)Rx;
        }
        /// <summary>
        /// Same as the six-value overload, plus FieldOfView.
        /// </summary>
        public void SetPosOrient(double x, double y, double z, double Rz, double Ry, double Rx, double FieldOfView)
        {
            this.Pos_X = (float)x;
            this.Pos_Y = (float)y;
            this.Pos_Z = (float)z;
            this.Orient_Rx = (float)Rx;
            this.Orient_Ry = (float)Ry;
            this.Orient_Rz = (float)Rz;
            this.FieldOfView = (float)FieldOfView;
        }
        /// <summary>
        /// The nine-value overload writes the arm, not the Cartesian pose: seven joint angles, then
        /// TH_Pitch and TH_Yaw. It mirrors GetPosOrientStr9.
        /// </summary>
        public void SetPosOrient(double Angle_1, double Angle_2, double Angle_3, double Angle_4, double Angle_5, double Angle_6, double Angle_7, double TH_Pitch, double TH_Yaw)
        {
            this.Arm.Angle_1 = (float)Angle_1;
            this.Arm.Angle_2 = (float)Angle_2;
            this.Arm.Angle_3 = (float)Angle_3;
            this.Arm.Angle_4 = (float)Angle_4;
            this.Arm.Angle_5 = (float)Angle_5;
            this.Arm.Angle_6 = (float)Angle_6;
            this.Arm.Angle_7 = (float)Angle_7;
            this.Arm.TH_Pitch = (float)TH_Pitch;
            this.Arm.TH_Yaw = (float)TH_Yaw;
        }
        /// <summary>
        /// Fields are filled by CommonFun.GetPosOrient. The constructor taking a string calls this
        /// after zeroing.
        /// </summary>
        public void SetPosOrient(string PosOrientStr)
        {
            CommonFun.GetPosOrient(this, PosOrientStr);
        }
        /// <summary>
        /// Subtracts positions only. Orientation, arm angles and every other field come from the
        /// copy of a.
        /// </summary>
        public static TeleRobotPosOrientClass operator -(TeleRobotPosOrientClass a, TeleRobotPosOrientClass b)
        {
            TeleRobotPosOrientClass ans = new TeleRobotPosOrientClass(a);
            ans.Pos_X = a.Pos_X - b.Pos_X;
            ans.Pos_Y = a.Pos_Y - b.Pos_Y;
            ans.Pos_Z = a.Pos_Z - b.Pos_Z;
            return ans;
        }
        /// <summary>
        /// Adds positions only. The other fields are taken from a, so a + b and b + a can differ
        /// outside the position.
        /// </summary>
        public static TeleRobotPosOrientClass operator +(TeleRobotPosOrientClass a, TeleRobotPosOrientClass b)
        {
            TeleRobotPosOrientClass ans = new TeleRobotPosOrientClass(a);
            ans.Pos_X = a.Pos_X + b.Pos_X;
            ans.Pos_Y = a.Pos_Y + b.Pos_Y;
            ans.Pos_Z = a.Pos_Z + b.Pos_Z;
            return ans;
        }
        //  以下最为重要，需要了解Quaternion转换矩阵，欧拉角，空间变换等问题
        public void InitBaseTransMatrixZYX()
        {
            // Refreshes the cache from the current Rz, Ry and Rx. Call this after changing the
            // orientation and before any transform or MatrixProduct that is run without
            // re-initialising.
            this.BaseTransMatrix = CalTransMatrixZYX(this);
        }
        /// <summary>
        /// Struct overload: lifts the pose into a class instance, then builds the same matrix.
        /// </summary>
        public static double[,] CalTransMatrixZYX(TeleRobotPosOrient6 PosOrient6)
        {
            TeleRobotPosOrientClass PosOrient = new TeleRobotPosOrientClass(PosOrient6);
            return CalTransMatrixZYX(PosOrient);
        }
        /// <summary>
        /// Builds R = Rz·Ry·Rx from degrees. A local vector is rotated first about X, then Y, then
        /// Z. Example: Rz 90 with Ry and Rx 0 gives rows {0,-1,0}, {1,0,0}, {0,0,1}. Position is
        /// ignored.
        /// </summary>
        public static double[,] CalTransMatrixZYX(TeleRobotPosOrientClass PosOrient)
        {
            double cosz = Math.Cos(PosOrient.Orient_Rz * Const.Degree2Rad);
            double cosy = Math.Cos(PosOrient.Orient_Ry * Const.Degree2Rad);
            double cosx = Math.Cos(PosOrient.Orient_Rx * Const.Degree2Rad);
            double sinz = Math.Sin(PosOrient.Orient_Rz * Const.Degree2Rad);
            double siny = Math.Sin(PosOrient.Orient_Ry * Const.Degree2Rad);
            double sinx = Math.Sin(PosOrient.Orient_Rx * Const.Degree2Rad);
            // The bottom-left entry is -sin(Ry). CalEulerAngles reads Ry back from that entry, so
            // the two methods must keep the same layout.
            return new double[,] { { cosz * cosy, cosz * siny * sinx - sinz * cosx, cosz * siny * cosx + sinz * sinx }, { sinz * cosy, sinz * siny * sinx + cosz * cosx, sinz * siny * cosx - cosz * sinx }, { -siny, cosy * sinx, cosy * cosx } };
        }
        /// <summary>
        /// Rotation about Z alone, with the angle in degrees. It equals CalTransMatrixZYX with Ry
        /// and Rx zero.
        /// </summary>
        public static double[,] CalTransMatrixZ(double AngleZ) // 默认是角度制度
        {
            double cosz = Math.Cos(AngleZ * Const.Degree2Rad);
            double sinz = Math.Sin(AngleZ * Const.Degree2Rad);
            return new double[,] { { cosz, -sinz, 0 }, { sinz, cosz, 0 }, { 0, 0, 1 } };
        }
        /// <summary>
        /// Returns BaseTransMatrix × LocalTransMatrix, written out for 3×3. The result is only
        /// right if BaseTransMatrix is current, so call InitBaseTransMatrixZYX first when the
        /// orientation has changed.
        /// </summary>
        public double[,] MatrixProduct(double[,] LocalTransMatrix)     // 求局部变换矩阵在相对变换矩阵中的描述的程序，例：Base Frame的旋转矩阵为B，第0铰的局部转动矩阵为R，则第0铰的全局旋转矩阵为 B * R
        {
            return new double[,] { { this.BaseTransMatrix[0, 0] * LocalTransMatrix[0, 0] + this.BaseTransMatrix[0, 1] * LocalTransMatrix[1, 0] + this.BaseTransMatrix[0, 2] * LocalTransMatrix[2, 0], 
                                     this.BaseTransMatrix[0, 0] * LocalTransMatrix[0, 1] + this.BaseTransMatrix[0, 1] * LocalTransMatrix[1, 1] + this.BaseTransMatrix[0, 2] * LocalTransMatrix[2, 1],
                                     this.BaseTransMatrix[0, 0] * LocalTransMatrix[0, 2] + this.BaseTransMatrix[0, 1] * LocalTransMatrix[1, 2] + this.BaseTransMatrix[0, 2] * LocalTransMatrix[2, 2] },
                                   { this.BaseTransMatrix[1, 0] * LocalTransMatrix[0, 0] + this.BaseTransMatrix[1, 1] * LocalTransMatrix[1, 0] + this.BaseTransMatrix[1, 2] * LocalTransMatrix[2, 0],
                                     this.BaseTransMatrix[1, 0] * LocalTransMatrix[0, 1] + this.BaseTransMatrix[1, 1] * LocalTransMatrix[1, 1] + this.BaseTransMatrix[1, 2] * LocalTransMatrix[2, 1],
                                     this.BaseTransMatrix[1, 0] * LocalTransMatrix[0, 2] + this.BaseTransMatrix[1, 1] * LocalTransMatrix[1, 2] + this.BaseTransMatrix[1, 2] * LocalTransMatrix[2, 2] },
                                   { this.BaseTransMatrix[2, 0] * LocalTransMatrix[0, 0] + this.BaseTransMatrix[2, 1] * LocalTransMatrix[1, 0] + this.BaseTransMatrix[2, 2] * LocalTransMatrix[2, 0],
                                     this.BaseTransMatrix[2, 0] * LocalTransMatrix[0, 1] + this.BaseTransMatrix[2, 1] * LocalTransMatrix[1, 1] + this.BaseTransMatrix[2, 2] * LocalTransMatrix[2, 1],
                                     this.BaseTransMatrix[2, 0] * LocalTransMatrix[0, 2] + this.BaseTransMatrix[2, 1] * LocalTransMatrix[1, 2] + this.BaseTransMatrix[2, 2] * LocalTransMatrix[2, 2] } };
        }
        /// <summary>
        /// Inverts CalTransMatrixZYX for a struct target. Rz, Ry and Rx are recovered from the
        /// matrix entries, with Ry limited to [-90, 90].
        /// </summary>
        public static void CalEulerAngles(ref TeleRobotPosOrient6 GlobalPosOrient, double[,] TransMatrix)
        {
            // When Ry is ±90 only Rx - Rz or Rx + Rz can be recovered. Rz is fixed at 0 and the
            // combined angle goes into Rx. This overload tests for exactly -1 or 1, while the
            // class overload allows a 1e-6 tolerance.
            if (TransMatrix[2, 0] == -1)
            {
                GlobalPosOrient.Orient_Rz = 0;
                GlobalPosOrient.Orient_Ry = 90;
                GlobalPosOrient.Orient_Rx = (float)(Math.Atan2(TransMatrix[0, 1], TransMatrix[1, 1]) * Const.Rad2Degree);
                return;
            }
            else if (TransMatrix[2, 0] == 1)
            {
                // At Ry -90 the matrix depends only on Rx + Rz, which atan2(-R[0,1], R[1,1])
                // returns.
                GlobalPosOrient.Orient_Rz = 0;
                GlobalPosOrient.Orient_Ry = -90;
                GlobalPosOrient.Orient_Rx = (float)(Math.Atan2(-TransMatrix[0, 1], TransMatrix[1, 1]) * Const.Rad2Degree);
                return;
            }
            // atan2 of sin(Ry) over a non-negative cosine yields Ry in [-90, 90]. That makes cosb
            // positive, so dividing by it below does not flip the signs seen by atan2.
            double b = Math.Atan2(-TransMatrix[2, 0], Math.Sqrt(TransMatrix[0, 0] * TransMatrix[0, 0] + TransMatrix[1, 0] * TransMatrix[1, 0]));
            double cosb = Math.Cos(b);
            GlobalPosOrient.Orient_Ry = (float)(b * Const.Rad2Degree);
            // Rz and Rx come from the first column and last row, divided by cos(Ry) to remove its
            // factor. Example: the Rz 90 matrix gives atan2(1, 0) = 90.
            GlobalPosOrient.Orient_Rz = (float)(Math.Atan2(TransMatrix[1, 0] / cosb, TransMatrix[0, 0] / cosb) * Const.Rad2Degree);
            GlobalPosOrient.Orient_Rx = (float)(Math.Atan2(TransMatrix[2, 1] / cosb, TransMatrix[2, 2] / cosb) * Const.Rad2Degree);
            return;

        }
        /// <summary>
        /// Class-target version. Unlike the struct version, it treats the singular case within 1e-6
        /// of ±1 and snaps any angle near -180 to 180, so outputs are reported as 180 rather than
        /// -180.
        /// </summary>
        public static void CalEulerAngles(TeleRobotPosOrientClass GlobalPosOrient, double[,] TransMatrix)
        {
            // Within 1e-6 of -1 counts as Ry +90: Rz is forced to 0 and the combined angle goes to
            // Rx.
            if (Math.Abs(TransMatrix[2, 0] + 1) < 1e-6)
            {   GlobalPosOrient.Orient_Rz = 0;
                GlobalPosOrient.Orient_Ry = 90;
                GlobalPosOrient.Orient_Rx = (float)(Math.Atan2(TransMatrix[0, 1], TransMatrix[1, 1]) * Const.Rad2Degree);
                // Keeps the half-turn on the positive side, so equal poses compare equal in IsSame
                // and string output.
                if(Math.Abs(GlobalPosOrient.Orient_Rx+180)< Const.AngleError) GlobalPosOrient.Orient_Rx = 180;
                return;
            }
            else if (Math.Abs(TransMatrix[2, 0] - 1)<1e-6)
            {
                GlobalPosOrient.Orient_Rz = 0;
                GlobalPosOrient.Orient_Ry = -90;
                GlobalPosOrient.Orient_Rx = (float)(Math.Atan2(-TransMatrix[0, 1], TransMatrix[1, 1]) * Const.Rad2Degree);
                if (Math.Abs(GlobalPosOrient.Orient_Rx + 180) < Const.AngleError) GlobalPosOrient.Orient_Rx = 180;
                return;
            }
            // The general case uses the same recovery as the struct overload.
            double b = Math.Atan2(-TransMatrix[2, 0], Math.Sqrt(TransMatrix[0, 0] * TransMatrix[0, 0] + TransMatrix[1, 0] * TransMatrix[1, 0]));
            double cosb = Math.Cos(b);
            GlobalPosOrient.Orient_Ry = (float)(b * Const.Rad2Degree);
            GlobalPosOrient.Orient_Rz = (float)(Math.Atan2(TransMatrix[1, 0] / cosb, TransMatrix[0, 0] / cosb) * Const.Rad2Degree);
            GlobalPosOrient.Orient_Rx = (float)(Math.Atan2(TransMatrix[2, 1] / cosb, TransMatrix[2, 2] / cosb) * Const.Rad2Degree);
            // Each angle that lands within Const.AngleError of -180 is reported as 180.
            if (Math.Abs(GlobalPosOrient.Orient_Rz + 180) < Const.AngleError) GlobalPosOrient.Orient_Rz = 180;
            if (Math.Abs(GlobalPosOrient.Orient_Ry + 180) < Const.AngleError) GlobalPosOrient.Orient_Ry = 180;
            if (Math.Abs(GlobalPosOrient.Orient_Rx + 180) < Const.AngleError) GlobalPosOrient.Orient_Rx = 180;
            return;

        }        
        /// <summary>
        /// Maps a local pose into this pose's frame: position = this position + R·local position,
        /// and orientation = Euler angles of R·Rlocal. IfToInit false reuses BaseTransMatrix as it
        /// stands, which saves the trigonometry when many points share one frame.
        /// </summary>
        public void CoordTransformZYX(ref TeleRobotPosOrient6 GlobalPosOrient, TeleRobotPosOrient6 LocalPosOrient, bool IfToInit)   // 这个比较耗时间
        {
            // Must run, or have run earlier, after the last orientation change. Otherwise
            // positions are rotated by a stale matrix.
            if (IfToInit) InitBaseTransMatrixZYX();

            // Rotates the local offset into the parent frame, then translates by this pose's
            // position.
            GlobalPosOrient.Pos_X = this.Pos_X + (float)(this.BaseTransMatrix[0, 0] * LocalPosOrient.Pos_X + this.BaseTransMatrix[0, 1] * LocalPosOrient.Pos_Y + this.BaseTransMatrix[0, 2] * LocalPosOrient.Pos_Z);
            GlobalPosOrient.Pos_Y = this.Pos_Y + (float)(this.BaseTransMatrix[1, 0] * LocalPosOrient.Pos_X + this.BaseTransMatrix[1, 1] * LocalPosOrient.Pos_Y + this.BaseTransMatrix[1, 2] * LocalPosOrient.Pos_Z);
            GlobalPosOrient.Pos_Z = this.Pos_Z + (float)(this.BaseTransMatrix[2, 0] * LocalPosOrient.Pos_X + this.BaseTransMatrix[2, 1] * LocalPosOrient.Pos_Y + this.BaseTransMatrix[2, 2] * LocalPosOrient.Pos_Z);
            // Local rotation matrix, composed as parent·local so the local angles apply inside
            // this frame.
            double[,] LocalTransMatrix = CalTransMatrixZYX(LocalPosOrient);
            // The product is turned back into Euler angles, so a gimbal-lock case comes back with
            // Rz 0.
            double[,] GlobalTransMatrix = Matrix.Product3(this.BaseTransMatrix, LocalTransMatrix);
            CalEulerAngles(ref GlobalPosOrient, GlobalTransMatrix);
        }
        /// <summary>
        /// Same transform writing into a class instance. It uses the tolerant CalEulerAngles and
        /// leaves the target's arm angles and other fields untouched.
        /// </summary>
        public void CoordTransformZYX(TeleRobotPosOrientClass GlobalPosOrient, TeleRobotPosOrientClass LocalPosOrient, bool IfToInit)   // 这个比较耗时间
        {
            if (IfToInit) InitBaseTransMatrixZYX();

            GlobalPosOrient.Pos_X = this.Pos_X + (float)(this.BaseTransMatrix[0, 0] * LocalPosOrient.Pos_X + this.BaseTransMatrix[0, 1] * LocalPosOrient.Pos_Y + this.BaseTransMatrix[0, 2] * LocalPosOrient.Pos_Z);
            GlobalPosOrient.Pos_Y = this.Pos_Y + (float)(this.BaseTransMatrix[1, 0] * LocalPosOrient.Pos_X + this.BaseTransMatrix[1, 1] * LocalPosOrient.Pos_Y + this.BaseTransMatrix[1, 2] * LocalPosOrient.Pos_Z);
            GlobalPosOrient.Pos_Z = this.Pos_Z + (float)(this.BaseTransMatrix[2, 0] * LocalPosOrient.Pos_X + this.BaseTransMatrix[2, 1] * LocalPosOrient.Pos_Y + this.BaseTransMatrix[2, 2] * LocalPosOrient.Pos_Z);
            double[,] LocalTransMatrix = CalTransMatrixZYX(LocalPosOrient);
            double[,] GlobalTransMatrix = Matrix.Product3(this.BaseTransMatrix, LocalTransMatrix);
            CalEulerAngles(GlobalPosOrient, GlobalTransMatrix);
        }
        /// <summary>
        /// Always refreshes BaseTransMatrix before transforming.
        /// </summary>
        public void CoordTransformZYX(ref TeleRobotPosOrient6 GlobalPosOrient, TeleRobotPosOrient6 LocalPosOrient)
        {
            this.CoordTransformZYX(ref GlobalPosOrient, LocalPosOrient, true);
        }
        public void CoordTransformZYX(TeleRobotPosOrientClass GlobalPosOrient, TeleRobotPosOrientClass LocalPosOrient)
        {
            this.CoordTransformZYX(GlobalPosOrient, LocalPosOrient, true);
        }
        /// <summary>
        /// Returns a new struct. IfToInit has the same meaning as in the worker method.
        /// </summary>
        public TeleRobotPosOrient6 CoordTransformZYX6(TeleRobotPosOrient6 LocalPosOrient, bool IfToInit)
        {
            TeleRobotPosOrient6 GlobalPosOrient = new TeleRobotPosOrient6();
            CoordTransformZYX(ref GlobalPosOrient, LocalPosOrient, IfToInit);
            return GlobalPosOrient;
        }
        public TeleRobotPosOrient6 CoordTransformZYX6(TeleRobotPosOrient6 LocalPosOrient)
        {
            return CoordTransformZYX6(LocalPosOrient, true);
        }
        /// <summary>
        /// Copies the class pose into a struct first, so only what CommonFun.CopyPosOrient carries
        /// takes part in the transform.
        /// </summary>
        public TeleRobotPosOrient6 CoordTransformZYX6(TeleRobotPosOrientClass LocalPosOrient, bool IfToInit)
        {
            TeleRobotPosOrient6 a = new TeleRobotPosOrient6();
            CommonFun.CopyPosOrient(ref a, LocalPosOrient);
            TeleRobotPosOrient6 GlobalPosOrient = new TeleRobotPosOrient6();
            CoordTransformZYX(ref GlobalPosOrient, a, IfToInit);
            return GlobalPosOrient;
        }
        public TeleRobotPosOrient6 CoordTransformZYX6(TeleRobotPosOrientClass LocalPosOrient)
        {
            return CoordTransformZYX6(LocalPosOrient, true);
        }
        /// <summary>
        /// Returns a new class instance filled by the class-target worker.
        /// </summary>
        public TeleRobotPosOrientClass CoordTransformZYX(TeleRobotPosOrientClass LocalPosOrient, bool IfToInit)
        {
            // The result starts as a fresh zeroed instance, so only its pose is filled. Its arm
            // angles stay zero and its FieldOfView stays 0.
            TeleRobotPosOrientClass GlobalPosOrient = new TeleRobotPosOrientClass();
            CoordTransformZYX(GlobalPosOrient, LocalPosOrient, true);
            return GlobalPosOrient;
        }
        public TeleRobotPosOrientClass CoordTransformZYX(TeleRobotPosOrientClass LocalPosOrient)
        {
            return CoordTransformZYX(LocalPosOrient, true);
        }
        /// <summary>
        /// Rotates a pose about the Z axis through the origin by Angle degrees. The position turns
        /// about Z and the orientation becomes Rz(Angle)·Rlocal. Example: (10,0,0) with Angle 90
        /// becomes (0,10,0) with Rz increased by 90.
        /// </summary>
        public TeleRobotPosOrientClass CoordRotateZ(TeleRobotPosOrientClass LocalPosOrient, double Angle)   // 绕自身Z轴旋转，真实角度Angle，范围-180度到180度；
        {   // 旋转180度后，y，z方向关系与原始坐标相反，这样才能获得 Angle 的控制指令
            // A pose at the origin turned only about Z serves as the rotating frame. This
            // instance's own pose does not enter the result.
            TeleRobotPosOrientClass TurnOnSelfZ = new TeleRobotPosOrientClass(0, 0, 0, (float)Angle, 0, 0);
            return TurnOnSelfZ.CoordTransformZYX(LocalPosOrient);
        }
        /// <summary>
        /// Struct version of the rotation above, returning a new TeleRobotPosOrient6.
        /// </summary>
        public TeleRobotPosOrient6 CoordRotateZ(TeleRobotPosOrient6 LocalPosOrient, double Angle)  // 绕自身Z轴旋转，真实角度Angle，范围-180度到180度；
        {
            TeleRobotPosOrientClass TurnOnSelfZ = new TeleRobotPosOrientClass();
            TeleRobotPosOrient6 TurnOnSelfZ6 = new TeleRobotPosOrient6();
            TurnOnSelfZ.Pos_X = 0;
            TurnOnSelfZ.Pos_Y = 0;
            TurnOnSelfZ.Pos_Z = 0;
            TurnOnSelfZ.Orient_Rz = (float)Angle;
            TurnOnSelfZ.Orient_Ry = 0;
            TurnOnSelfZ.Orient_Rx = 0;
            // This overload re-initialises the temporary frame's matrix before transforming.
            TurnOnSelfZ.CoordTransformZYX(ref TurnOnSelfZ6, LocalPosOrient);
            return TurnOnSelfZ6;
        }
        /// <summary>
        /// Allocating wrapper: returns a new base pose instead of filling one passed in.
        /// </summary>
        public static TeleRobotPosOrientClass CalBasePos(TeleRobotPosOrientClass InBaseGlobal, TeleRobotPosOrientClass InBaseLocal)
        {
            TeleRobotPosOrientClass BasePoint = new TeleRobotPosOrientClass();
            CalBasePos(BasePoint, InBaseGlobal, InBaseLocal);
            return BasePoint;
        }
        /// <summary>
        /// Solves for the base frame from one point known both globally and relative to that base.
        /// Rbase = Rglobal·Rlocal⁻¹ and the base position = global position - Rbase·local position.
        /// This inverts CoordTransformZYX.
        /// </summary>
        public static void CalBasePos(TeleRobotPosOrientClass BasePoint, TeleRobotPosOrientClass InBaseGlobal, TeleRobotPosOrientClass InBaseLocal)
        {
            // Matrix of the point's pose as seen from the base, which is inverted next.
            double[,] InBaseLocalTransMatrix = CalTransMatrixZYX(InBaseLocal);
            double[,] InBaseLocalTransMatrixInverse = new double[3, 3];
            // Inverted with the general 3×3 inverse into a preallocated array. For a rotation
            // matrix this equals the transpose.
            Matrix.CalMatrixInverse(InBaseLocalTransMatrixInverse, InBaseLocalTransMatrix, 3);
            double[,] BaseGlobalTransMatrix = CalTransMatrixZYX(InBaseGlobal);
            // The base rotation must be known before the position, because the local offset is
            // rotated by it.
            double[,] BaseLocalTransMatrix = Matrix.Product3(BaseGlobalTransMatrix, InBaseLocalTransMatrixInverse);
            // Sets BasePoint's orientation only. The position lines below complete it.
            CalEulerAngles(BasePoint, BaseLocalTransMatrix);

            // Removes the rotated local offset from the global position. Example: global (100,0,0)
            // and local (10,0,0), both with zero angles, give a base at (90,0,0).
            BasePoint.Pos_X = InBaseGlobal.Pos_X - (float)(BaseLocalTransMatrix[0, 0] * InBaseLocal.Pos_X + BaseLocalTransMatrix[0, 1] * InBaseLocal.Pos_Y + BaseLocalTransMatrix[0, 2] * InBaseLocal.Pos_Z);
            BasePoint.Pos_Y = InBaseGlobal.Pos_Y - (float)(BaseLocalTransMatrix[1, 0] * InBaseLocal.Pos_X + BaseLocalTransMatrix[1, 1] * InBaseLocal.Pos_Y + BaseLocalTransMatrix[1, 2] * InBaseLocal.Pos_Z);
            BasePoint.Pos_Z = InBaseGlobal.Pos_Z - (float)(BaseLocalTransMatrix[2, 0] * InBaseLocal.Pos_X + BaseLocalTransMatrix[2, 1] * InBaseLocal.Pos_Y + BaseLocalTransMatrix[2, 2] * InBaseLocal.Pos_Z);
        }
        /// <summary>
        /// Allocating wrapper returning a new local pose for the two class inputs.
        /// </summary>
        public static TeleRobotPosOrientClass CalLocalFromGlobal(TeleRobotPosOrientClass BasePoint, TeleRobotPosOrientClass InBaseGlobal)
        {
            TeleRobotPosOrientClass InBaseLocal = new TeleRobotPosOrientClass();
            CalLocalFromGlobal(InBaseLocal, BasePoint, InBaseGlobal);
            return InBaseLocal;
        }
        /// <summary>
        /// The struct and class overloads only lift TeleRobotPosOrient6 arguments into class
        /// instances and end in the three-class worker.
        /// </summary>
        public static TeleRobotPosOrientClass CalLocalFromGlobal(TeleRobotPosOrient6 BasePoint6, TeleRobotPosOrientClass InBaseGlobal)
        {
            TeleRobotPosOrientClass BasePoint = new TeleRobotPosOrientClass(BasePoint6);
            TeleRobotPosOrientClass InBaseLocal = new TeleRobotPosOrientClass();
            CalLocalFromGlobal(InBaseLocal, BasePoint, InBaseGlobal);
            return InBaseLocal;
        }
        public static TeleRobotPosOrientClass CalLocalFromGlobal(TeleRobotPosOrientClass BasePoint, TeleRobotPosOrient6 InBaseGlobal6)
        {
            TeleRobotPosOrientClass InBaseGlobal = new TeleRobotPosOrientClass(InBaseGlobal6);
            TeleRobotPosOrientClass InBaseLocal = new TeleRobotPosOrientClass();
            CalLocalFromGlobal(InBaseLocal, BasePoint, InBaseGlobal);
            return InBaseLocal;
        }
        public static TeleRobotPosOrientClass CalLocalFromGlobal(TeleRobotPosOrient6 BasePoint6, TeleRobotPosOrient6 InBaseGlobal6)
        {
            TeleRobotPosOrientClass BasePoint = new TeleRobotPosOrientClass(BasePoint6);
            TeleRobotPosOrientClass InBaseGlobal = new TeleRobotPosOrientClass(InBaseGlobal6);
            TeleRobotPosOrientClass InBaseLocal = new TeleRobotPosOrientClass();
            CalLocalFromGlobal(InBaseLocal, BasePoint, InBaseGlobal);
            return InBaseLocal;
        }
        /// <summary>
        /// Out-parameter forms fill the supplied InBaseLocal instead of allocating one, after
        /// lifting any struct argument.
        /// </summary>
        public static void CalLocalFromGlobal(TeleRobotPosOrientClass InBaseLocal, TeleRobotPosOrient6 BasePoint6, TeleRobotPosOrientClass InBaseGlobal)
        {
            TeleRobotPosOrientClass BasePoint = new TeleRobotPosOrientClass(BasePoint6);
            CalLocalFromGlobal(InBaseLocal, BasePoint, InBaseGlobal);
        }
        public static void CalLocalFromGlobal(TeleRobotPosOrientClass InBaseLocal, TeleRobotPosOrientClass BasePoint, TeleRobotPosOrient6 InBaseGlobal6)
        {
            TeleRobotPosOrientClass InBaseGlobal = new TeleRobotPosOrientClass(InBaseGlobal6);
            CalLocalFromGlobal(InBaseLocal, BasePoint, InBaseGlobal);
        }
        public static void CalLocalFromGlobal(TeleRobotPosOrientClass InBaseLocal, TeleRobotPosOrient6 BasePoint6, TeleRobotPosOrient6 InBaseGlobal6)
        {
            TeleRobotPosOrientClass BasePoint = new TeleRobotPosOrientClass(BasePoint6);
            TeleRobotPosOrientClass InBaseGlobal = new TeleRobotPosOrientClass(InBaseGlobal6);
            CalLocalFromGlobal(InBaseLocal, BasePoint, InBaseGlobal);
        }
        /// <summary>
        /// Expresses a global pose in the frame of BasePoint, which is the inverse of
        /// CoordTransformZYX: Rlocal = Rbase⁻¹·Rglobal and local position = Rbase⁻¹·(global
        /// position - base position). Example: base at (100,0,0) with Rz 90 and global (100,10,0)
        /// with Rz 90 give local (10,0,0) with zero angles.
        /// </summary>
        public static void CalLocalFromGlobal(TeleRobotPosOrientClass InBaseLocal, TeleRobotPosOrientClass BasePoint, TeleRobotPosOrientClass InBaseGlobal)
        {
            // Both orientations are converted to matrices so the frames can be composed without
            // Euler-angle arithmetic.
            double[,] BasePointTransMatrix = CalTransMatrixZYX(BasePoint);
            double[,] BaseGlobalTransMatrix = CalTransMatrixZYX(InBaseGlobal);
            // Inverted once and reused for both orientation and position.
            double[,] BasePointTransMatrixInverse = Matrix.CalMatrixInverse(BasePointTransMatrix, 3);
            // Left-multiplying by the base inverse strips the base rotation and leaves the
            // rotation relative to the base.
            double[,] BaseLocalTransMatrix = Matrix.Product3(BasePointTransMatrixInverse, BaseGlobalTransMatrix);
            // Fills only InBaseLocal's orientation. Its position is written at the end.
            CalEulerAngles(InBaseLocal, BaseLocalTransMatrix);

            // A temporary holds the translated vector. Only its three position fields are used.
            TeleRobotPosOrientClass PosOrientTmp = new TeleRobotPosOrientClass();

            // 平移计算
            PosOrientTmp.Pos_X = InBaseGlobal.Pos_X - BasePoint.Pos_X;
            PosOrientTmp.Pos_Y = InBaseGlobal.Pos_Y - BasePoint.Pos_Y;
            PosOrientTmp.Pos_Z = InBaseGlobal.Pos_Z - BasePoint.Pos_Z;

            // Rotates the offset from the base into the base's axes, completing the local
            // position.
            InBaseLocal.Pos_X = (float)(BasePointTransMatrixInverse[0, 0] * PosOrientTmp.Pos_X + BasePointTransMatrixInverse[0, 1] * PosOrientTmp.Pos_Y + BasePointTransMatrixInverse[0, 2] * PosOrientTmp.Pos_Z);
            InBaseLocal.Pos_Y = (float)(BasePointTransMatrixInverse[1, 0] * PosOrientTmp.Pos_X + BasePointTransMatrixInverse[1, 1] * PosOrientTmp.Pos_Y + BasePointTransMatrixInverse[1, 2] * PosOrientTmp.Pos_Z);
            InBaseLocal.Pos_Z = (float)(BasePointTransMatrixInverse[2, 0] * PosOrientTmp.Pos_X + BasePointTransMatrixInverse[2, 1] * PosOrientTmp.Pos_Y + BasePointTransMatrixInverse[2, 2] * PosOrientTmp.Pos_Z);

        }
    }
}
