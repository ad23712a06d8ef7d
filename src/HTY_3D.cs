using System;
using System.Linq;

namespace FenreNo
{
    //////////////////////////////////////////////////////////////////////////
    // 3-d物体：点，直线，平面，立方体，球，圆，圆环，圆柱
    //////////////////////////////////////////////////////////////////////////

    /// <summary>
    /// 空间点类
    /// </summary>
    public class Point3D
    {
        /// <summary>
        /// Plain mutable fields with no invariant. Copies are made with the Point3D(Point3D)
        /// constructor wherever a shape must not share a caller's point.
        /// </summary>
        public double x;/* x坐标 */
        public double y;/* y坐标 */
        public double z;/* z坐标 */

        /// <summary>
        /// 初始化
        /// </summary>
        public Point3D()
        {
            x = 0;
            y = 0;
            z = 0;
        }
        /// <summary>
        /// 根据坐标值初始化
        /// </summary>
        /// <param name="x0"></param>
        /// <param name="y0"></param>
        /// <param name="z0"></param>
        public Point3D(double x0, double y0, double z0)
        {
            x = x0;
            y = y0;
            z = z0;
        }
        /// <summary>
        /// 根据已有点初始化
        /// </summary>
        /// <param name="point"></param>
        public Point3D(Point3D point)
        {
            x = point.x;
            y = point.y;
            z = point.z;
        }
        /// <summary>
        /// 根据字符串格式（x,y,z）的空间点坐标初始化
        /// </summary>
        /// <param name="str"></param>
        public Point3D(string str)
        {
            // Input with fewer than three comma-separated parts leaves the point at the origin.
            // Any extra parts are ignored. double.Parse throws on non-numeric text and reads the
            // numbers using the current culture.
            string[] ss = str.Split(',');
            if (ss.Count() < 3) return;
            x = double.Parse(ss[0]);
            y = double.Parse(ss[1]);
            z = double.Parse(ss[2]);
        }
        /// <summary>
        /// 过起点和沿着方向Direction走过t得到的位置
        /// </summary>
        /// <param name="StartPoint"></param>
        /// <param name="Direction"></param>
        /// <param name="t"></param>
        public Point3D(Point3D StartPoint, Vector3D Direction, double t)
        {
            // Moves t units along Direction. With a unit Direction, t is a length: start (1,0,0),
            // direction (0,1,0), t=2 gives (1,2,0).
            x = StartPoint.x + Direction.l * t;
            y = StartPoint.y + Direction.m * t;
            z = StartPoint.z + Direction.n * t;
        }
        /// <summary>
        /// 是否与另一个点相同
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public bool IsSame(Point3D point)
        {
            // Exact floating-point comparison with no tolerance, so results that differ only by
            // rounding count as different points.
            if (x == point.x && y == point.y && z == point.z)
                return true;
            else
                return false;
        }
        /// <summary>
        /// 计算距原点距离
        /// </summary>
        /// <returns></returns>
        public double CalDistance()
        {
            return Math.Sqrt(x * x + y * y + z * z);
        }
        /// <summary>
        /// 计算与另一个点的距离
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public double CalDistance(Point3D point)
        {
            return Math.Sqrt((x - point.x) * (x - point.x) + (y - point.y) * (y - point.y) + (z - point.z) * (z - point.z));
        }
        /// <summary>
        /// 计算与直线line的距离
        /// </summary>
        /// <param name="line"></param>
        /// <returns></returns>
        public double CalDistance(Line3D line)
        {
            // A zero-length direction has no distance to measure, so 0 is returned instead of
            // dividing by zero.
            if (line.Vector.mod == 0) return 0;
            Vector3D v1 = new Vector3D(line.Point, this);//点与直线上原点的矢量
            //走向矢量与点到直线距离矢量方向垂直，进而两者与它们的叉积组成一个三角形
            return v1.CrossProduct(line.Vector).mod / line.Vector.mod;
        }
        /// <summary>
        /// 计算与平面的距离
        /// </summary>
        /// <param name="plane"></param>
        /// <returns></returns>
        public double CalDistance(Plane3D plane)
        {
            // Signed distance: positive on the side the plane normal points to, negative on the
            // other side.
            Vector3D v1 = new Vector3D(plane.OriginFootPoint, this);
            return v1.DotProduct(plane.Orient);
        }
    }
    /// <summary>
    /// 空间矢量类，长度为mod
    /// </summary>
    public class Vector3D
    {
        /// <summary>
        /// After Normalize, l, m and n form a unit direction and mod holds the original length. For
        /// (3,4,0) that gives l=0.6, m=0.8, n=0 and mod=5. Constructors that skip normalizing leave
        /// mod at 0 until CalMode or Normalize runs.
        /// </summary>
        public double l;/* x方向余弦，(为x2-x1) 除以长度 */
        public double m;/* y方向余弦，(为y2-y1) 除以长度 */
        public double n;/* z方向余弦，(为z2-z1) 除以长度 */
        public double mod;/* 矢量值 */

        /// <summary>
        /// 初始化
        /// </summary>
        public Vector3D()
        {
            // Defaults to the unit +z direction with mod 1, which makes a default Plane3D
            // horizontal.
            l = 0;
            m = 0;
            n = 1;
            mod = 1;
        }
        /// <summary>
        /// 根据方向余弦和值初始化
        /// </summary>
        /// <param name="l0"></param>
        /// <param name="m0"></param>
        /// <param name="n0"></param>
        public Vector3D(double l0, double m0, double n0, bool IfToNormalize)
        {
            l = l0;
            m = m0;
            n = n0;
            if (IfToNormalize) Normalize();
        }
        /// <summary>
        /// 根据方向余弦传入，再进行标准化
        /// </summary>
        /// <param name="l0"></param>
        /// <param name="m0"></param>
        /// <param name="n0"></param>
        public Vector3D(double l0, double m0, double n0)
        {
            l = l0;
            m = m0;
            n = n0;
            Normalize();
        }
        /// <summary>
        /// 根据已有矢量直接初始化
        /// </summary>
        /// <param name="vector"></param>
        public Vector3D(Vector3D vector, bool IfToNormalize)
        {
            l = vector.l;
            m = vector.m;
            n = vector.n;
            if (IfToNormalize) Normalize();
        }
        /// <summary>
        /// 根据已有矢量直接初始化，再进行标准化
        /// </summary>
        /// <param name="vector"></param>
        public Vector3D(Vector3D vector)
        {
            l = vector.l;
            m = vector.m;
            n = vector.n;
            Normalize();
        }
        /// <summary>
        /// 根据起点和终点初始化
        /// </summary>
        /// <param name="point1"></param>
        /// <param name="point2"></param>
        public Vector3D(Point3D point1, Point3D point2, bool IfToNormalize)
        {
            l = point2.x - point1.x;
            m = point2.y - point1.y;
            n = point2.z - point1.z;
            if (IfToNormalize) Normalize();
        }
        /// <summary>
        /// 根据起点和终点初始化，再进行标准化
        /// </summary>
        /// <param name="point1"></param>
        /// <param name="point2"></param>
        public Vector3D(Point3D point1, Point3D point2)
        {
            l = point2.x - point1.x;
            m = point2.y - point1.y;
            n = point2.z - point1.z;
            Normalize();
        }
        /// <summary>
        /// 根据字符串格式（x,y,z）方向余弦初始化，再进行标准化
        /// </summary>
        /// <param name="str"></param>
        public Vector3D(string str, bool IfToNormalize)
        {
            string[] ss = str.Split(',');
            if (ss.Count() < 3) return;
            l = double.Parse(ss[0]);
            m = double.Parse(ss[1]);
            n = double.Parse(ss[2]);
            if (IfToNormalize) Normalize();
        }
        /// <summary>
        /// 根据字符串格式（x,y,z）方向余弦初始化，再进行标准化
        /// </summary>
        /// <param name="str"></param>
        public Vector3D(string str)
        {
            string[] ss = str.Split(',');
            if (ss.Count() < 3) return;
            l = double.Parse(ss[0]);
            m = double.Parse(ss[1]);
            n = double.Parse(ss[2]);
            Normalize();
        }
        /// <summary>
        /// 求该矢量的值（长度）
        /// </summary>
        public void CalMode()
        {
            mod = Math.Sqrt(l * l + m * m + n * n);
        }
        /// <summary>
        /// 标准化
        /// </summary>
        public void Normalize()
        {
            mod = Math.Sqrt(l * l + m * m + n * n);
            // A zero vector keeps its zero components and mod 0 instead of producing NaN from 0/0.
            // Callers test mod == 0 to detect this case.
            if (mod == 0) return;/* 值为0的省去算方向余弦；这个对于考虑距离向量时很有作用 */
            l /= mod;
            m /= mod;
            n /= mod;
        }
        /// <summary>
        /// 矢量1-矢量2
        /// </summary>
        /// <param name="Vector1"></param>
        /// <param name="Vector2"></param>
        /// <returns></returns>
        public static Vector3D operator -(Vector3D Vector1, Vector3D Vector2)
        {
            Vector3D v = new Vector3D();
            // Works on the stored components and then recomputes mod from them. Subtracting two
            // normalized vectors therefore gives the difference of their directions, not of their
            // full-length vectors.
            v.l = Vector1.l - Vector2.l;
            v.m = Vector1.m - Vector2.m;
            v.n = Vector1.n - Vector2.n;
            v.CalMode();
            return v;
        }
        /// <summary>
        /// 矢量1+矢量2
        /// </summary>
        /// <param name="Vector1"></param>
        /// <param name="Vector2"></param>
        /// <returns></returns>
        public static Vector3D operator +(Vector3D Vector1, Vector3D Vector2)
        {
            Vector3D v = new Vector3D();
            v.l = Vector1.l + Vector2.l;
            v.m = Vector1.m + Vector2.m;
            v.n = Vector1.n + Vector2.n;
            v.CalMode();
            return v;
        }
        /// <summary>
        /// 矢量点乘
        /// </summary>
        /// <param name="vector"></param>
        /// <returns></returns>
        public double DotProduct(Vector3D vector)
        {
            // The components are taken as unit directions and rescaled by both lengths. This gives
            // the true dot product for normalized vectors. For a vector whose mod is still 0, the
            // result is 0.
            return (l * vector.l + m * vector.m + n * vector.n) * mod * vector.mod;
        }
        /// <summary>
        /// 矢量和point1到point2的矢量点乘
        /// </summary>
        /// <param name="point1"></param>
        /// <param name="point2"></param>
        /// <returns></returns>
        public double DotProduct(Point3D point1, Point3D point2)
        {
            Vector3D vector = new Vector3D(point1, point2);
            return DotProduct(vector);
        }
        /// <summary>
        /// 矢量叉乘
        /// </summary>
        /// <param name="vector"></param>
        /// <returns></returns>
        public Vector3D CrossProduct(Vector3D vector)
        {
            // The constructor normalizes the components and leaves mod = |a'×b'| = sinθ for the
            // unit components; scaling by both lengths gives |a||b|sinθ.
            Vector3D v = new Vector3D(m * vector.n - n * vector.m, n * vector.l - l * vector.n, l * vector.m - m * vector.l);
            v.mod *= mod * vector.mod;
            return v;
        }
        /// <summary>
        /// 矢量和point1到point2的矢量叉乘
        /// </summary>
        /// <param name="point1"></param>
        /// <param name="point2"></param>
        /// <returns></returns>
        public Vector3D CrossProduct(Point3D point1, Point3D point2)
        {
            Vector3D vector = new Vector3D(point1, point2);
            return CrossProduct(vector);
        }
        /// <summary>
        /// 当前矢量与vector矢量的夹角
        /// </summary>
        /// <param name="vector"></param>
        /// <returns></returns>
        public double CalAngle(Vector3D vector)
        {
            // Dividing the scaled dot product by both lengths leaves the cosine. Acos returns
            // radians in [0, π]. If either mod is 0, the result is NaN.
            return Math.Acos(DotProduct(vector) / mod / vector.mod);
        }
    }
    /// <summary>
    /// 空间直线
    /// </summary>
    public class Line3D
    {
        public Point3D Point;/* 直线上任意一点 */
        public Vector3D Vector;/* 直线的方向矢量 */
        /// <summary>
        /// This is the segment length, because Vector is normalized. Line3D.GetPoint(tEnd) returns
        /// the far end point.
        /// </summary>
        public double tEnd;/* 如果给的是直线段，记录下当前方向矢量走向推到那个值可以走到另一端点 */

        /// <summary>
        /// 初始化
        /// </summary>
        public Line3D()
        {
            Point = new Point3D();
            Vector = new Vector3D();
        }
        /// <summary>
        /// 根据机器人末端位姿初始化
        /// </summary>
        /// <param name="PosOrient"></param>
        public Line3D(TeleRobotPosOrientClass PosOrient)
        {
            // The three orientation values are used as a direction and normalized. They are not
            // applied as rotation angles.
            Point = new Point3D(PosOrient.Pos_X, PosOrient.Pos_Y, PosOrient.Pos_Z);
            Vector = new Vector3D(PosOrient.Orient_Rx, PosOrient.Orient_Ry, PosOrient.Orient_Rz);
        }
        /// <summary>
        /// 根据过的两个不同点初始化
        /// </summary>
        /// <param name="StartPoint"></param>
        /// <param name="EndPoint"></param>
        public Line3D(Point3D StartPoint, Point3D EndPoint)
        {
            Point = new Point3D(StartPoint);
            // The direction is normalized here, which makes t a distance along the line.
            Vector = new Vector3D(StartPoint, EndPoint);
            /* 计算使得当前方向矢量能到直线段另一端点需要的系数或者值 */
            if (Vector.l != 0) tEnd = (EndPoint.x - Point.x) / Vector.l;
            else if (Vector.m != 0) tEnd = (EndPoint.y - Point.y) / Vector.m;
            else if (Vector.n != 0) tEnd = (EndPoint.z - Point.z) / Vector.n;
        }
        /// <summary>
        /// 根据过的一个点和方向矢量初始化
        /// </summary>
        /// <param name="StartPoint"></param>
        /// <param name="LineDirection"></param>
        public Line3D(Point3D StartPoint, Vector3D LineDirection)
        {
            Point = new Point3D(StartPoint);
            Vector = new Vector3D(LineDirection);
        }
        /// <summary>
        /// 直线上最靠近起始点，方向矢量走向t倍后得到的点
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public Point3D GetPoint(double t)
        {
            // With a unit direction, t is the signed distance from Point. Negative t lies behind
            // Point.
            Point3D point = new Point3D(Point.x + Vector.l * t, Point.y + Vector.m * t, Point.z + Vector.n * t);
            return point;
        }
        /// <summary>
        /// 返回直线与平面的交点
        /// </summary>
        /// <param name="Plane"></param>
        /// <returns></returns>
        public Point3D IntersectWithPlane(Plane3D Plane)
        {
            // 直线方向与平面法方向的夹角
            double k = Plane.Orient.l * Vector.l + Plane.Orient.m * Vector.m + Plane.Orient.n * Vector.n;
            // 直线和平面平行
            if (k == 0) return null;

            // 直线中任意点到平面的距离
            double h = Plane.DisToOrigin + Plane.Orient.l * Point.x + Plane.Orient.m * Point.y + Plane.Orient.n * Point.z;
            // 直线中最近点与交点的沿着当前方向矢量方向的距离系数
            double t = -h / k;

            // The plane satisfies Orient·X + DisToOrigin = 0. The result lies on the infinite line
            // and is not clipped to [0, tEnd]. Example: line from (0,0,0) along (0,0,1) meeting
            // the plane z=2 (normal (0,0,1), DisToOrigin −2) gives h=−2, k=1, t=2, so the point is
            // (0,0,2).
            Point3D IntersectionPoint = new Point3D(Point.x + t * Vector.l, Point.y + t * Vector.m, Point.z + t * Vector.n);
            return IntersectionPoint;
        }
    }
    /// <summary>
    /// 空间平面
    /// </summary>
    public class Plane3D
    {
        public Point3D OriginFootPoint;/* 平面上离原点最近的点 */
        public Vector3D Orient;/* 平面的法方向矢量 */
        /// <summary>
        /// Signed constant of the plane equation, so it can be negative. For the plane z=2 with
        /// normal +z it is −2.
        /// </summary>
        public double DisToOrigin;/* 平面离原点的距离 */

        /// <summary>
        /// 初始化
        /// </summary>
        public Plane3D()
        {/* 如不指出谁垂直谁，默认平面水平 */
            OriginFootPoint = new Point3D();
            Orient = new Vector3D();
        }
        /// <summary>
        /// 根据平面上三个点的位置
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <param name="p3"></param>
        public Plane3D(Point3D p1, Point3D p2, Point3D p3)
        {
            Vector3D v1 = new Vector3D(p1, p2);
            Vector3D v2 = new Vector3D(p1, p3);
            // The normal follows the right-hand order p1→p2→p3. Swapping p2 and p3 flips the
            // normal and therefore the sign of every distance to this plane.
            Orient = v1.CrossProduct(v2);
            // On this early return, DisToOrigin is 0 and OriginFootPoint is null.
            if (Orient.mod == 0) return;/* if(p1,p2,p3不是任意选择，不可能出现矢量值为0的情况) */
            Orient.Normalize();
            DisToOrigin = -Orient.l * p1.x - Orient.m * p1.y - Orient.n * p1.z;
            // The foot point is −Orient·DisToOrigin. For z=2 this is (0,0,2).
            OriginFootPoint = new Point3D(-Orient.l * DisToOrigin, -Orient.m * DisToOrigin, -Orient.n * DisToOrigin);
        }
        /// <summary>
        /// 根据平面上的一条线和不在这条线上的点初始化
        /// </summary>
        /// <param name="line"></param>
        /// <param name="p"></param>
        public Plane3D(Line3D line, Point3D p)
        {
            Vector3D v1 = new Vector3D(line.Point, p);
            // The normal is (p − line.Point) × line direction, so swapping which side p lies on
            // flips it.
            Orient = v1.CrossProduct(line.Vector);
            if (Orient.mod == 0) return;/* if(line和p不是任意选择，不可能出现矢量值为0的情况) */
            Orient.Normalize();
            DisToOrigin = -Orient.l * p.x - Orient.m * p.y - Orient.n * p.z;
            OriginFootPoint = new Point3D(-Orient.l * DisToOrigin, -Orient.m * DisToOrigin, -Orient.n * DisToOrigin);
        }
        /// <summary>
        /// 与点p的垂直距离
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public double CalDistance(Point3D p)
        {
            Vector3D v = new Vector3D(OriginFootPoint, p);
            // Signed, as in Point3D.CalDistance(Plane3D).
            return v.DotProduct(Orient);
        }
    }
    /// <summary>
    /// 空间立方体，由四个点计算得到所有点，平面信息，形成的体，但记录平面不那么有必要
    /// </summary>
    public class Cube3D
    {

        // 中间量，初始化的三个点
        private Point3D Point1, Point2, Point3;
        // 八个顶点
        public Point3D[] CornerPoints;
        // 长宽高矢量方向
        public Vector3D LengthOrient, WidthOrient, HeightOrient;
        // 长宽高方向长度
        public double Length, Width, Height;
        // 边界平面
        public Plane3D[] Faces;

        /// <summary>
        /// 初始化
        /// </summary>
        public Cube3D()
        { }
        /// <summary>
        /// 通过四个有一定垂直关系的点初始化
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <param name="p3"></param>
        /// <param name="p4"></param>
        public Cube3D(Point3D p1, Point3D p2, Point3D p3, Point3D p4)
            : this()
        {
            // p1 is the shared corner, p2 lies along the length and p3 along the width. p4 only
            // sets the height, as its signed distance from the p1-p2-p3 plane.
            Init(p1, p2, p3, p4);
        }
        /// <summary>
        /// 通过三点和高度初始化其余点和平面
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <param name="p3"></param>
        /// <param name="height"></param>
        public Cube3D(Point3D p1, Point3D p2, Point3D p3, double height)
            : this()
        {
            Init(p1, p2, p3, height);
        }
        /// <summary>
        /// 根据四点初始化
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <param name="p3"></param>
        /// <param name="p4"></param>
        public void Init(Point3D p1, Point3D p2, Point3D p3, Point3D p4)
        {
            Point1 = new Point3D(p1);
            Point2 = new Point3D(p2);
            Point3 = new Point3D(p3);
            /* 求宽、长、高矢量 */
            Length = p1.CalDistance(p2);
            LengthOrient = new Vector3D(p1, p2);
            Width = p1.CalDistance(p3);
            WidthOrient = new Vector3D(p1, p3);
            // The height direction is the right-hand cross of length and width. A p4 on the other
            // side of the base gives a negative Height.
            HeightOrient = LengthOrient.CrossProduct(WidthOrient);
            /* 根据高的方向矢量和长宽面求出的平面与离p4最近平面的距离即真正高度 */
            Plane3D plane = new Plane3D(p1, p2, p3);
            Height = plane.CalDistance(p4);
            /* 进而求此时的其他几个点和各个面 */
            CalPointAndPlanes();
        }
        /// <summary>
        /// 根据三点初始化，其中p1是出发点
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <param name="p3"></param>
        /// <param name="height"></param>
        public void Init(Point3D p1, Point3D p2, Point3D p3, double height)
        {
            Point1 = new Point3D(p1);
            Point2 = new Point3D(p2);
            Point3 = new Point3D(p3);
            /* 求宽、长、高矢量 */
            Length = p1.CalDistance(p2);
            LengthOrient = new Vector3D(p1, p2);
            Width = p1.CalDistance(p3);
            WidthOrient = new Vector3D(p1, p3);
            HeightOrient = LengthOrient.CrossProduct(WidthOrient);
            /* 记录高度 */
            Height = height;
            /* 进而求此时的其他几个点和各个面 */
            CalPointAndPlanes();
        }

        public void CalPointAndPlanes()
        {
            // Corner layout: Point1 is the base origin, Point2 is the length end, Point3 is the
            // width end, p7 is the far base corner, and p4, p5, p6, p8 are the top corners above
            // Point1, Point2, Point3 and p7. The Length, Width and Height edges are assumed to be
            // mutually perpendicular.
            Point3D p4 = new Point3D(Point1, HeightOrient, Height);
            Point3D p5 = new Point3D(p4, LengthOrient, Length);
            Point3D p6 = new Point3D(p4, WidthOrient, Width);
            Point3D p7 = new Point3D(Point2, WidthOrient, Width);
            Point3D p8 = new Point3D(p7, HeightOrient, Height);

            /* 记录八个顶点 */
            CornerPoints = new Point3D[8] { Point1, Point2, Point3, p4, p5, p6, p7, p8 };
            /* 计算六个边界平面 */
            Plane3D p1 = new Plane3D(Point1, Point2, Point3);
            // The point order in each face fixes its normal direction. IfInside relies on every
            // normal pointing into the box, so reordering these arguments changes the result.
            Plane3D p2 = new Plane3D(Point1, p4, Point2);
            Plane3D p3 = new Plane3D(Point1, Point3, p4);
            Plane3D p4p5p6 = new Plane3D(p8, p5, p6);
            Plane3D p8p7p5 = new Plane3D(p8, p7, p5);
            Plane3D p8p6p7 = new Plane3D(p8, p6, p7);
            /* 记录六个边界平面 */
            Faces = new Plane3D[6] { p1, p2, p3, p4p5p6, p8p7p5, p8p6p7 };
        }
        ///<summary>
        ///如果给的是两个关节的机器人末端位姿，按照长方体形式设定扫描体积，查看中途是否与长方体有交点
        ///</summary>
        /// <param name="Pos1"></param>
        /// <param name="Pos2"></param>
        /// <returns></returns>
        public bool IfIntersect(TeleRobotPosOrientClass Pos1, TeleRobotPosOrientClass Pos2)
        {
            Point3D Ps = new Point3D(Pos1.Pos_X, Pos1.Pos_Y, Pos1.Pos_Z);
            Point3D Pe = new Point3D(Pos2.Pos_X, Pos2.Pos_Y, Pos2.Pos_Z);
            return IfIntersect(Ps, Pe);
        }
        /// <summary>
        /// 如果给的是两点构成，查看两点构成的直线是否与长方体有交点或者在内部
        /// </summary>
        /// <param name="Ps"></param>
        /// <param name="Pe"></param>
        /// <returns></returns>
        public bool IfIntersect(Point3D Ps, Point3D Pe)
        {
            // A face hit counts only when it lies between Ps and Pe and on the box, within
            // ErrorAllowance.
            Line3D line = new Line3D(Ps, Pe);
            for (int i = 0; i < Faces.Length; i++)
            {
                // 计算当前机器人两个位姿之间的直线与长方体各个面的交点
                Point3D p = line.IntersectWithPlane(Faces[i]);
                // 如果交点在长方体上，则相交
                if (p != null && p.CalDistance(Ps) + p.CalDistance(Pe) <= line.tEnd + Const.ErrorAllowance && IfInside(p))
                    return true;
            }
            // 没有交点，但可能在内部
            return IfInside(Ps);
        }


        /// <summary>
        /// 查看当前点是否在长方体内部或者表面
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public bool IfInside(Point3D p)
        {
            // A point is inside when it is on the inner side of all six faces. It is rejected as
            // soon as one face puts it more than ErrorAllowance outside, so points on the surface
            // still count as inside.
            for (int i = 0; i < Faces.Length; i++)
            {
                // 计算点与当前对应面原点的矢量
                Vector3D v = new Vector3D(Faces[i].OriginFootPoint, p);
                // 这两个矢量相交成锐角时，点在当前面之上，当矢量点积为正或0，表示点就在当前面上或者内部
                if (Faces[i].Orient.DotProduct(v) <= -Const.ErrorAllowance)
                    return false;
            }
            // Reached only when no face rejects the point.
            return true;
        }

    }
    /// <summary>
    /// 空间圆
    /// </summary>
    public class Circle3D
    {
        public double Radius;/* 半径 */
        public Point3D Center;/* 圆心*/
        public Vector3D Orient;/* 圆所在平面的法向矢量 */

        /// <summary>
        /// 初始化
        /// </summary>
        public Circle3D()
        {
            Center = new Point3D();
            Orient = new Vector3D();
        }
        /// <summary>
        /// 这个函数计算三点外接圆，即通过这三个点的圆。另外斜率不存在时会很麻烦，没有用用到就没管
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <param name="p3"></param>
        public Circle3D(Point3D p1, Point3D p2, Point3D p3)
        {
            Vector3D v1 = new Vector3D(p1, p2);
            Vector3D v2 = new Vector3D(p1, p3);
            // Normalize recomputes mod, so collinear points leave mod 0. In that case the
            // constructor returns with Center null and Radius 0.
            Orient = v1.CrossProduct(v2);
            Orient.Normalize();
            if (Orient.mod == 0) return;
            /* 利用克拉默（Cramer）方法解方程 求圆心 */
            double x1 = p1.x; double x2 = p2.x; double x3 = p3.x;
            double y1 = p1.y; double y2 = p2.y; double y3 = p3.y;
            double z1 = p1.z; double z2 = p2.z; double z3 = p3.z;
            double delta = y1 * z2 - y2 * z1 - y1 * z3 + y3 * z1 + y2 * z3 - y3 * z2;
            double deltax = -(x1 * z2 - x2 * z1 - x1 * z3 + x3 * z1 + x2 * z3 - x3 * z2);
            double deltay = x1 * y2 - x2 * y1 - x1 * y3 + x3 * y1 + x2 * y3 - x3 * y2;
            double deltaz = -(x1 * y2 * z3 - x1 * y3 * z2 - x2 * y1 * z3 + x2 * y3 * z1 + x3 * y1 * z2 - x3 * y2 * z1);
            double a1 = 2 * (x2 - x1);
            double a2 = 2 * (y2 - y1);
            double a3 = 2 * (z2 - z1);
            double a4 = x1 * x1 + y1 * y1 + z1 * z1 - x2 * x2 - y2 * y2 - z2 * z2;
            double b1 = 2 * (x3 - x1);
            double b2 = 2 * (y3 - y1);
            double b3 = 2 * (z3 - z1);
            double b4 = x1 * x1 + y1 * y1 + z1 * z1 - x3 * x3 - y3 * y3 - z3 * z3;
            Center = new Point3D();
            // The center solves the two equal-distance planes from p1 to p2 and from p1 to p3,
            // together with the plane through all three points. All three coordinates share the
            // same denominator.
            Center.x = -(deltax * a3 * b4 - deltax * b3 * a4 - a2 * deltay * b4 + a2 * b3 * deltaz + b2 * deltay * a4 - b2 * a3 * deltaz) / (delta * a2 * b3 - delta * b2 * a3 - a1 * deltax * b3 + a1 * b2 * deltay + b1 * deltax * a3 - b1 * a2 * deltay);
            Center.y = (delta * a3 * b4 - delta * b3 * a4 - a1 * deltay * b4 + a1 * b3 * deltaz + b1 * deltay * a4 - b1 * a3 * deltaz) / (delta * a2 * b3 - delta * b2 * a3 - a1 * deltax * b3 + a1 * b2 * deltay + b1 * deltax * a3 - b1 * a2 * deltay);
            Center.z = -(delta * a2 * b4 - delta * b2 * a4 - a1 * deltax * b4 + a1 * b2 * deltaz + b1 * deltax * a4 - b1 * a2 * deltaz) / (delta * a2 * b3 - delta * b2 * a3 - a1 * deltax * b3 + a1 * b2 * deltay + b1 * deltax * a3 - b1 * a2 * deltay);
            Radius = Math.Sqrt((p1.x - Center.x) * (p1.x - Center.x) + (p1.y - Center.y) * (p1.y - Center.y) + (p1.z - Center.z) * (p1.z - Center.z));
        }
        /// <summary>
        /// 根据中心点，法向矢量和半径初始化
        /// </summary>
        /// <param name="center"></param>
        /// <param name="orientation"></param>
        /// <param name="radius"></param>
        public Circle3D(Point3D center, Vector3D orientation, double radius)
        {
            Radius = radius;
            Center = new Point3D(center.x, center.y, center.z);
            Orient = new Vector3D(orientation.l, orientation.m, orientation.n);
            Orient.Normalize();
        }

        /// <summary>
        /// 过该种子三角插值点且法向矢量是该三角面形心的法向矢量的圆与此次碰撞检测中当前走过的另一个该三角面的切平面的交点（第二个插值点）
        /// </summary>
        /// <param name="plane"></param>
        /// <returns></returns>
        public Point3D CalIntersectionWithPlane(Plane3D plane)
        {
            /* 根据世界坐标系中两个平面考虑是否平行的思想，这里根据三个待求值个根据一个已知参数有关的三个方程组成的方程组。
             * 消去一个未知数后，其他两个方程即是关于当前平面的直线方程，*/
            double a = -1 * plane.Orient.m / plane.Orient.l;
            // Solves the plane equation for x, which requires a non-zero x component in the plane
            // normal.
            double b = -1 * plane.Orient.n / plane.Orient.l;
            double c = plane.OriginFootPoint.x - a * plane.OriginFootPoint.y - b * plane.OriginFootPoint.z;
            double d = Orient.m + Orient.l * a;
            double e = Orient.n + Orient.l * b;
            double f = Orient.l * Center.x + Orient.m * Center.y + Orient.n * Center.z - Orient.l * c;
            /* 统一随较大点y或者z的方式 */
            double y = -1 * e / d;
            // Dividing by d requires the two normals to be non-parallel in the reduced system.
            double z = f / d;
            /* 代入圆方程，整理以同类项求交集的方式归置行列式值 */
            double p = a * y + b;
            double q = a * z + c;
            double m = p * p + y * y + 1;
            double n = 2 * (p * (q - Center.x) + y * (z - Center.y) - Center.z);
            double l = (q - Center.x) * (q - Center.x) + (z - Center.y) * (z - Center.y) + Center.z * Center.z - Radius * Radius;
            // A negative discriminant means the circle does not reach the plane, and null is
            // returned.
            if (n * n - 4 * m * l < 0) return null;
            /* 这里是任选一个位姿的原因，因为我们求出了一直线上的两个点作为目标候选解 */
            double t1 = (-1 * n + Math.Sqrt(n * n - 4 * m * l)) / 2 / m;
            // z is used as the free parameter, so t1 and t2 become the z coordinates of the two
            // candidates.
            double t2 = (-1 * n - Math.Sqrt(n * n - 4 * m * l)) / 2 / m;
            double Interpoint1x = p * t1 + q;
            double Interpoint1y = y * t1 + z;
            double Interpoint2x = p * t2 + q;
            double Interpoint2y = y * t2 + z;
            Point3D Interpoint1 = new Point3D(Interpoint1x, Interpoint1y, t1);
            Point3D Interpoint2 = new Point3D(Interpoint2x, Interpoint2y, t2);
            /* 返回两个交点中离插值点较近的一个 */
            if (Center.CalDistance(Interpoint1) < Center.CalDistance(Interpoint2))
                return Interpoint1;
            else
                return Interpoint2;

        }
    }
    /// <summary>
    /// 空间圆柱
    /// </summary>
    public class Cylinder3D
    {
        public double Height;/* 高度 */
        public Circle3D BaseCircle;/* 底面圆形心和方向 */

        /// <summary>
        /// 初始化
        /// </summary>
        public Cylinder3D()
        {
            Height = 0;
            BaseCircle = new Circle3D();
        }
        /// <summary>
        /// 根据面上三点，半径和高度初始化
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <param name="p3"></param>
        /// <param name="height"></param>
        public Cylinder3D(Point3D p1, Point3D p2, Point3D p3, double height)
        {
            Height = height;
            BaseCircle = new Circle3D(p1, p2, p3);
        }
        /// <summary>
        /// 根据中心点，方向矢量，半径和高度初始化
        /// </summary>
        /// <param name="center"></param>
        /// <param name="orientation"></param>
        /// <param name="radius"></param>
        /// <param name="height"></param>
        public Cylinder3D(Point3D center, Vector3D orientation, double radius, double height)
        {
            Height = height;
            BaseCircle = new Circle3D(center, orientation, radius);
        }

        /// <summary>
        /// 根据条件：1）该点位于圆柱轴方向矢量的一个平面上；2）该点与该平面过的圆柱轴的交点距离小于等于圆柱半径。来判断这个点是否位于圆柱体内
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public bool IfWithinCylinder(Point3D p)
        {
            // k is the signed distance of p along the axis from the base center.
            double k = BaseCircle.Orient.l * (p.x - BaseCircle.Center.x) + BaseCircle.Orient.m * (p.y - BaseCircle.Center.y) + BaseCircle.Orient.n * (p.z - BaseCircle.Center.z);
            if (k < 0 || k > Height)
                return false;
            // This is the point on the axis at height k. The distance from there to p is the
            // radial distance tested against the radius.
            Point3D IntersectPoint = new Point3D(BaseCircle.Center.x + k * BaseCircle.Orient.l, BaseCircle.Center.y + k * BaseCircle.Orient.m, BaseCircle.Center.z + k * BaseCircle.Orient.n);
            if (IntersectPoint.CalDistance(p) <= BaseCircle.Radius)
                return true;
            else return false;
        }
        ///<summary>
        ///如果给的是两个关节的机器人末端位姿，按照圆柱体形式设定扫描体积，查看中途是否与圆柱有交点,直接调用方程求解无交点形式
        ///</summary>
        /// <param name="Pos1"></param>
        /// <param name="Pos2"></param>
        /// <returns></returns>
        public bool IfIntersect(TeleRobotPosOrientClass Pos1, TeleRobotPosOrientClass Pos2)
        {
            Point3D Ps = new Point3D(Pos1.Pos_X, Pos1.Pos_Y, Pos1.Pos_Z);
            Point3D Pe = new Point3D(Pos2.Pos_X, Pos2.Pos_Y, Pos2.Pos_Z);
            return IfIntersect(Ps, Pe);
        }
        /// <summary>
        /// 如果给的是两点构成，查看两点构成的直线是否与当前圆柱有交点,直接调用方程求解无交点形式，具体公式见P154-105，P152-91
        /// </summary>
        /// <param name="Ps"></param>
        /// <param name="Pe"></param>
        /// <returns></returns>
        public bool IfIntersect(Point3D Ps, Point3D Pe)
        {
            // The unit direction makes t a length, so a root in [0, tEnd] lies on the segment from
            // Ps to Pe.
            Line3D line = new Line3D(Ps, Pe);
            double ABs = Ps.x - BaseCircle.Center.x;
            double ACs = Ps.y - BaseCircle.Center.y;
            double ADs = Ps.z - BaseCircle.Center.z;
            double ADsOrient = BaseCircle.Orient.l * ABs + BaseCircle.Orient.m * ACs + BaseCircle.Orient.n * ADs;
            double MOrient = BaseCircle.Orient.l * line.Vector.l + BaseCircle.Orient.m * line.Vector.m + BaseCircle.Orient.n * line.Vector.n;
            // These terms remove the axial part of the start offset and of the direction. What
            // remains is the radial offset as a function of t.
            double ABsX = ABs - ADsOrient * BaseCircle.Orient.l;
            double XI = line.Vector.l - MOrient * BaseCircle.Orient.l;
            double ACsY = ACs - ADsOrient * BaseCircle.Orient.m;
            double YI = line.Vector.m - MOrient * BaseCircle.Orient.m;
            double ADsZ = ADs - ADsOrient * BaseCircle.Orient.n;
            double ZI = line.Vector.n - MOrient * BaseCircle.Orient.n;
            double I2 = XI * XI + YI * YI + ZI * ZI;
            double I1 = 2 * (ABsX * XI + ACsY * YI + ADsZ * ZI);
            // I2·t² + I1·t + I0 = 0 where the radial distance equals the radius. The real roots
            // are where the segment line crosses the infinite cylinder wall.
            double I0 = ABsX * ABsX + ACsY * ACsY + ADsZ * ADsZ - BaseCircle.Radius * BaseCircle.Radius;
            // The segment meets the solid cylinder where t is in [0, tEnd], the radial distance is
            // at most the radius (I2·t² + I1·t + I0 <= 0) and the axial height ADsOrient + MOrient·t
            // is in [0, Height]; each condition narrows [lo, hi]. Boundaries count as inside.
            double lo = 0, hi = line.tEnd;
            if (I2 == 0) { if (I0 > 0) return false; }// 平行于轴线
            else
            {
                double Delt = I1 * I1 - 4 * I2 * I0;
                if (Delt < 0) return false;
                lo = Math.Max(lo, (-I1 - Math.Sqrt(Delt)) / 2 / I2);
                hi = Math.Min(hi, (-I1 + Math.Sqrt(Delt)) / 2 / I2);
            }
            if (MOrient == 0) { if (ADsOrient < 0 || ADsOrient > Height) return false; }// 垂直于轴线
            else
            {
                double ta = -ADsOrient / MOrient, tb = (Height - ADsOrient) / MOrient;
                lo = Math.Max(lo, Math.Min(ta, tb));
                hi = Math.Min(hi, Math.Max(ta, tb));
            }
            return lo <= hi;
        }

        /// <summary>
        /// 计算绕着圆柱的曲面距离，针对第二个关节
        /// </summary>
        /// <param name="Start">机器人当前位置</param>
        /// <param name="Dest">下一时刻理论目标位置</param>
        /// <returns></returns>
        public double CalSurfaceDisance(Point3D Start, Point3D Dest)
        {
            /* 如果起点和终点一样，实际距离为0 */
            if (Dest.IsSame(Start)) return 0;
            /* 建立圆柱离轴线 */
            Line3D line = new Line3D(BaseCircle.Center, BaseCircle.Orient);
            /* 起点离轴线距离也为离圆柱离轴半径 */
            double rs = Start.CalDistance(line);
            /* 起点到轴线的方向矢量在当前线上走到垂直于轴线的点收走得到的系数 */
            Vector3D v1 = new Vector3D(line.Point, Start);
            // The unit axis dotted with the start offset gives the start point's axial height. td
            // below is the same for Dest.
            double ts = line.Vector.DotProduct(v1);
            /* 目标点到轴线的方向矢量在当前线上走到垂直于轴线的点收走得到的系数 */
            Vector3D v2 = new Vector3D(line.Point, Dest);
            double td = line.Vector.DotProduct(v2);
            /* 得到直线上起点垂直终点，即离轴线最近的点 */
            Point3D Sharp = line.GetPoint(ts);
            Point3D SharpPair = line.GetPoint(td);
            /* 终点到轴线距离的方向矢量在直线上走到垂直于轴线的点收走得到的系数与起点做差得到在轴直线线上两个垂点的距离 */
            double d = td - ts;
            /* 做一条起点的垂线，由起点走到垂直点的方向矢量方向走到直线垂点收走得到的系数偏离值，和d组成直角三角形，即得到距离 */
            Line3D line2 = new Line3D(Start, line.Vector);
            // The start point is shifted by the axial difference d. The remaining offset to Dest
            // is then purely around the axis.
            Point3D StartPair = line2.GetPoint(d);
            /* 轴线上的垂点与和目标点到轴线垂点连线，与轴线上的垂点与起点的垂点的偏离值连线的夹角就是中心轴线上两条垂线末端点连线和中心轴的夹角 */
            Vector3D vectormid = new Vector3D(SharpPair, StartPair);
            Vector3D vectorend = new Vector3D(SharpPair, Dest);
            double angle = vectormid.CalAngle(vectorend);
            // Arc length at the start radius. Example: rs=2 and angle π/2 give an arc of π.
            double displace = rs * angle;
            /* 返回距离 */
            return Math.Sqrt(displace * displace + d * d);
        }

    }
    /// <summary>
    /// 空间球
    /// </summary>
    public class Sphere3D
    {
        public double Radius;/* 半径 */
        public Point3D Center;/* 球心 */
        public double t1;/* 以第二个位姿位置为基准走过的方向余弦矢量值 */
        public double t2;

        /// <summary>
        /// 初始化
        /// </summary>
        public Sphere3D()
        {
            Center = new Point3D();
        }
        /// <summary>
        /// 根据给定四点初始化，
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <param name="p3"></param>
        /// <param name="p4"></param>
        public Sphere3D(Point3D p1, Point3D p2, Point3D p3, Point3D p4)
        {
            Plane3D Plane1 = new Plane3D(p1, p2, p3);
            Plane3D Plane2 = new Plane3D(p1, p2, p4);
            Vector3D TempVector = Plane1.Orient.CrossProduct(Plane2.Orient);
            // On this early return, Center is the origin and Radius is 0.
            if (TempVector.mod == 0) return;

            double a1 = 2 * (p2.x - p1.x); double a2 = 2 * (p2.y - p1.y); double a3 = 2 * (p2.z - p1.z);
            double b1 = 2 * (p3.x - p2.x); double b2 = 2 * (p3.y - p2.y); double b3 = 2 * (p3.z - p2.z);
            // Each row is one equal-distance plane between consecutive points, p1-p2, p2-p3 and
            // p3-p4. Cramer's rule then gives the center. delta is 0 when the four points are
            // coplanar.
            double c1 = 2 * (p4.x - p3.x); double c2 = 2 * (p4.y - p3.y); double c3 = 2 * (p4.z - p3.z);
            double d1 = p2.x * p2.x - p1.x * p1.x + p2.y * p2.y - p1.y * p1.y + p2.z * p2.z - p1.z * p1.z;
            double d2 = p3.x * p3.x - p2.x * p2.x + p3.y * p3.y - p2.y * p2.y + p3.z * p3.z - p2.z * p2.z;
            double d3 = p4.x * p4.x - p3.x * p3.x + p4.y * p4.y - p3.y * p3.y + p4.z * p4.z - p3.z * p3.z;

            double delta = a1 * b2 * c3 + a2 * b3 * c1 + a3 * b1 * c2 - a1 * b3 * c2 - a2 * b1 * c3 - a3 * b2 * c1;
            double deltax = d1 * b2 * c3 + a2 * b3 * d3 + a3 * d2 * c2 - d1 * b3 * c2 - a2 * d2 * c3 - a3 * b2 * d3;
            double deltay = a1 * d2 * c3 + d1 * b3 * c1 + a3 * b1 * d3 - a1 * b3 * d3 - d1 * b1 * c3 - a3 * d2 * c1;
            double deltaz = a1 * b2 * d3 + a2 * d2 * c1 + d1 * b1 * c2 - a1 * d2 * c2 - a2 * b1 * d3 - d1 * b2 * c1;

            Center = new Point3D(deltax / delta, deltay / delta, deltaz / delta);
            Radius = Center.CalDistance(p1);
        }
        /// <summary>
        /// 根据中心点和半径初始化
        /// </summary>
        /// <param name="center"></param>
        /// <param name="radius"></param>
        public Sphere3D(Point3D center, double radius)
        {
            Radius = radius;
            Center = new Point3D(center.x, center.y, center.z);
        }

        /// <summary>
        /// 根据点到球心的距离是否小于等于半径判断是否在自身球体内部或表面
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public bool IfWithinSphere(Point3D p)
        {
            // Points exactly on the surface count as inside.
            if (Center.CalDistance(p) > Radius)
                return false;
            else
                return true;
        }
    }
    /// <summary>
    /// 空间圆环
    /// </summary>
    public class Ring3D
    {
        public double SphereRadius;/* 允许添加半径 */
        public Circle3D CentralCircle;/* 1）过路径上的两个点（位姿位置）（2）以第二个位姿位置为基准走过的方向余弦矢量值 ）*/
        public double t1;
        public double t2;

        /// <summary>
        /// 初始化
        /// </summary>
        public Ring3D()
        {
            SphereRadius = 0;
            CentralCircle = new Circle3D();
        }
        /// <summary>
        /// 中心圆根据路径上已知的三个点
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <param name="p3"></param>
        /// <param name="sphere_radius"></param>
        public Ring3D(Point3D p1, Point3D p2, Point3D p3, double sphere_radius)
        {
            SphereRadius = sphere_radius;
            CentralCircle = new Circle3D(p1, p2, p3);
        }
        /// <summary>
        /// 根据给定中心点坐标，方向矢量和球半径，计算得到
        /// </summary>
        /// <param name="center"></param>
        /// <param name="orientation"></param>
        /// <param name="sphere_radius"></param>
        public Ring3D(Point3D center, Vector3D orientation, double sphere_radius)
        {
            SphereRadius = sphere_radius;
            CentralCircle = new Circle3D(center, orientation, sphere_radius);
        }
        /// <summary>
        /// 根据二维空间内的判断逻辑：1）判断该点是否处在中心圆等效圆柱的一个平面上；
        /// 2）该点与该平面过的中心圆柱轴的交点距离作为中心圆的半径；
        /// 3）最后判断点到中心圆的空间距离是否小于等于半径来判断是否位于圆环面内
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public bool IfWithinRing(Point3D p)
        {

            // The plane contains the central axis and p, so it cuts the central circle where p is
            // closest in angle.
            Plane3D plane = new Plane3D(new Line3D(CentralCircle.Center, CentralCircle.Orient), p);
            Point3D IntersectPoint = CentralCircle.CalIntersectionWithPlane(plane);
            // The plane crosses the circle at two opposite points, both at the radius from the
            // center, so the one returned may be the far one; the other is its mirror through the
            // center. The tube distance is taken to the nearer of the two.
            Point3D OppositePoint = new Point3D(2 * CentralCircle.Center.x - IntersectPoint.x, 2 * CentralCircle.Center.y - IntersectPoint.y, 2 * CentralCircle.Center.z - IntersectPoint.z);
            if (IntersectPoint.CalDistance(p) > SphereRadius && OppositePoint.CalDistance(p) > SphereRadius)
                return false;
            else return true;
        }

    }
}
