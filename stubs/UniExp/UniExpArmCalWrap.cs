// Stand-in for the wrapper of the maker's native inverse-kinematics DLL, which is not rebuilt: it
// solves nothing, JointAngle keeps the angles given to SetAngle, so the program falls back to its
// own search (TeleRobotArmClass.CalJointAngles).
using System;
using System.Runtime.InteropServices;

namespace UniExpArmCalWrapNameSpace
{
    public unsafe class UniExpArmCalWrap
    {
        /// <summary>
        /// The seven solved joint angles in degrees.
        /// </summary>
        public double* JointAngle = (double*)Marshal.AllocHGlobal(7 * sizeof(double));

        public void SetAngle(double A1, double A2, double A3, double A4, double A5, double A6, double A7)
        {
            double[] Angles = { A1, A2, A3, A4, A5, A6, A7 };
            for (int i = 0; i < 7; i++) JointAngle[i] = Angles[i];
        }

        public void ReverseCal(double Dx, double Dy, double Dz, double Rx, double Ry, double Rz, double Mode)
        {
        }
    }
}
