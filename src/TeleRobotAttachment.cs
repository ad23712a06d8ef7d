/*
 * Pairs an attached target with a local pose. The constructors that take a target store it and
 * call InitBaseTransMatrixZYX on the pose at once, while the parameterless one leaves Target null
 * and skips that call.
 */
namespace FenreNo
{
    public class TeleRobotAttachment
    {
        public TeleRobotTarget Target;
        public TeleRobotPosOrientClass LocalPosOrient = new TeleRobotPosOrientClass(0, 0, 0, 0, 0, 0);

        /// <summary>
        /// Starts as the 3×3 identity; none of these constructors change it.
        /// </summary>
        public double[,] TransMatrix = new double[3, 3] { { 1.0, 0.0, 0.0 }, { 0.0, 1.0, 0.0 }, { 0.0, 0.0, 1.0 } };

        public TeleRobotAttachment()
        {
        }

        public TeleRobotAttachment(TeleRobotTarget AttachedTarget, TeleRobotPosOrientClass PosOrient)
        {
            Target = AttachedTarget;
            LocalPosOrient = PosOrient;
            LocalPosOrient.InitBaseTransMatrixZYX();
        }

        public TeleRobotAttachment(TeleRobotTarget AttachedTarget)
        {
            Target = AttachedTarget;
            LocalPosOrient = new TeleRobotPosOrientClass(0, 0, 0, 0, 0, 0);
            LocalPosOrient.InitBaseTransMatrixZYX();
        }
    }
}
