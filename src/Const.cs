/*
 * Declares shared static values: byte identifiers for communication frames, a large integer,
 * degree–radian factors and two tolerances, of which ErrorAllowance is the slack used by the
 * Cube3D face-hit and inside tests.
 */
namespace FenreNo
{
    //--------------------------------------每帧通讯数据初始化

    public class Const
    {
        public Const()
        {
        }

        public static byte idcode1 = 14;
        public static byte idcode2_SetArm = 98;
        public static byte idcode2_GetArmState = 112;
        public static byte idcode2_SetCamera = 97;
        public static byte idcode2_SetHTY = 100;
        public static byte idcode2_SetArmGrasp = 102;
        public static byte idcode2_GetCollision = 99;
        public static byte idcode2_SetOther = 100;
        public static byte idcode2_GetOtherState = 101;
        public static byte idcode2_ViewWindow = 105;
        public static byte idcode2_ShowCoordinateSystem = 144;
        public static byte idcode2_ShowTrace = 104;
        public static byte idcode2_ShowConnections = 145;
        public static byte idcode2_ShowCollisionAlarm = 146;
        public static int inf = 1061109567;
        /// <summary>
        /// Rad2Degree is 180/π and Degree2Rad is π/180, so 90 degrees times Degree2Rad is about
        /// 1.5708 radians.
        /// </summary>
        public static double Rad2Degree = 57.29577951308232;
        public static double Degree2Rad = 0.017453292519943295;
        public static double AngleError = 0.1;
        public static double ErrorAllowance = 1e-05;
    }
}
