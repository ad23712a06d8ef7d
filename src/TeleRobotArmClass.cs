/*
 * Computes forward and inverse kinematics of a seven-joint arm treated as a chain of frames: base,
 * joints 1 to 7, end effector, then operator and foot locator fixed to the end effector. SetParams
 * picks link geometry by arm ID and builds fixed frame matrices. CalMatrices multiplies each
 * joint's rotation about its local Z into world matrices and positions, the shared state every
 * WithoutInit method reads, so it must run first. Angles for a target come from a nested per-joint
 * search or from the external ArmCal solver, with CalJointAngles falling back to the search.
 * Segments are checked against safety constraints, and predefined target points are generated and
 * searched.
 */
using System;
using System.Windows.Forms;


namespace FenreNo
{
    /// <summary>
    /// Arm holds the angles, the Pos fields hold frames, and the matrix arrays hold products
    /// derived from both. Changing angles or Base leaves every derived value stale until
    /// CalMatrices, a Cal method with IfInit true, or UpdateLocalMatrics recomputes it.
    /// </summary>
    public class TeleRobotArmClass
    {
        /// <summary>
        /// Joint angles Angle_1 to Angle_7 plus TH_Pitch and TH_Yaw. The search steps the angles by
        /// amounts computed in degrees.
        /// </summary>
        public TeleRobotArm Arm;
        /// <summary>
        /// Link lengths d1 to d7, l3 and l4, written by SetParams and used to place the joint
        /// frames.
        /// </summary>
        public TeleRobotArmParam ArmParam;
        public TeleRobotPosOrientClass CCSOrigin = new TeleRobotPosOrientClass(0f, 0f, 0f, 0f, 0f, 0f);

        /// <summary>
        /// The constructor sets each position component to -Const.inf as an "unset" marker, so
        /// SetParams replaces it with the default base.
        /// </summary>
        public TeleRobotPosOrientClass Base = new TeleRobotPosOrientClass(); 
        public TeleRobotPosOrientClass EndEffectorStatus = new TeleRobotPosOrientClass();// WorkTable, from EndEffector
        public TeleRobotPosOrientClass OperatorStatus = new TeleRobotPosOrientClass();

        /// <summary>
        /// World pose recomputed by CalMatrices and by UpdateLocalMatrics(7). GlobalPos[8] refers
        /// to this same object.
        /// </summary>
        public TeleRobotPosOrientClass EndEffector = new TeleRobotPosOrientClass(); // WorkTable
        /// <summary>
        /// World pose, refreshed only by CalOperator or inside the search when the target is the
        /// operator. It is derived from EndEffector and MatrixJointToWorld[8].
        /// </summary>
        public TeleRobotPosOrientClass Operator = new TeleRobotPosOrientClass();  //WorkTable 
        /// <summary>
        /// World pose, refreshed by CalOperator and CalFootLocator from the end effector frame.
        /// </summary>
        public TeleRobotPosOrientClass FootLocator = new TeleRobotPosOrientClass(); //readonly, CCS 
        
        /// <summary>
        /// Fixed offsets relative to the end effector (first two) and to joint 7 (third). SetParams
        /// sets them, and their matrices sit in LocalMatrix 8 to 10.
        /// </summary>
        public TeleRobotPosOrientClass OperatorInEndEffector = new TeleRobotPosOrientClass();  
        public TeleRobotPosOrientClass FootLocatorInEndEffector = new TeleRobotPosOrientClass();  
        public TeleRobotPosOrientClass EndEffectorInJ7 = new TeleRobotPosOrientClass();  

        /// <summary>
        /// Zero-angle placement of each joint frame in its parent. The joint's own rotation about Z
        /// is appended separately in CalMatrices and UpdateLocalMatrics.
        /// </summary>
        public TeleRobotPosOrientClass J7InJ6 = new TeleRobotPosOrientClass();
        public TeleRobotPosOrientClass J6InJ5 = new TeleRobotPosOrientClass();
        public TeleRobotPosOrientClass J5InJ4 = new TeleRobotPosOrientClass(); 
        public TeleRobotPosOrientClass J4InJ3 = new TeleRobotPosOrientClass();
        public TeleRobotPosOrientClass J3InJ2 = new TeleRobotPosOrientClass();
        public TeleRobotPosOrientClass J2InJ1 = new TeleRobotPosOrientClass();
        public TeleRobotPosOrientClass J1InBase = new TeleRobotPosOrientClass();

        /// <summary>
        /// SetParams fills both arrays with references to the named fields, not separate values.
        /// LocalMatrix is rebuilt only in SetParams, so editing J4InJ3 later moves LocalPos[4] but
        /// not LocalMatrix[4].
        /// </summary>
        public TeleRobotPosOrientClass[] LocalPos = new TeleRobotPosOrientClass[11]; //all 
        /// <summary>
        /// Entry 0 is Base itself and entry 8 is EndEffector itself. Entries 1 to 7 are allocated
        /// on first use by CalJointWithoutInit.
        /// </summary>
        public TeleRobotPosOrientClass[] GlobalPos = new TeleRobotPosOrientClass[9];  //beginning from base, ignore fixed coordinates
        /* LocalPos:
           0: base
           1: J1InBase
           2: J2InJ1
           3: J3InJ2
           4: J4InJ3
           5: J5InJ4
           6: J6InJ5
           7: J7InJ6
           8: EndEffectorInJ7
           9: OperatorInEndEffector
          10: FootLocatorInEndEffector

           GlobalPos
           0: base
           1: J1
           2: J2
           3: J3
           4: J4
           5: J5
           6: J6
           7: J7
           8: EndEffector
           
          */

        public double[][,] LocalMatrix = new double[11][,];  // all 
        /// <summary>
        /// LocalMatrix holds the fixed ZYX matrix of each LocalPos entry. LocalTransFormMatrix
        /// holds the same matrix times the joint's Z rotation for indices 1 to 7, and the plain
        /// fixed matrix for 0 and 8 to 10.
        /// </summary>
        public double[][,] LocalTransFormMatrix = new double[11][,];  //all
        /// <summary>
        /// Each entry k is entry k-1 times LocalTransFormMatrix[k]. Entry 0 is the base matrix and
        /// entry 8 is the end effector frame.
        /// </summary>
        public double[][,] MatrixJointToWorld = new double[9][,];  //from joint to WCS, including 8 local matrices, ignore the fixed WCS to joint 1
        public double[][,] MatrixJointToEndEffector = new double[8][,];  //from linkage 1 to 9
        public double[][,] MatrixJointToOperator = new double[9][,];  //from linkage 1 to 10, including 8 matrices

        /// <summary>
        /// Lever length per joint, used to turn a distance tolerance into an angle step in the
        /// search. Derived at the end of SetParams.
        /// </summary>
        public float[] RotateRadius = new float[7];
        /// <summary>
        /// A locked joint keeps its starting angle during the search, and any locked joint makes
        /// CalJointAngles skip ArmCal.
        /// </summary>
        public bool[] IfLocked = new bool[7];

        /// <summary>
        /// Candidate targets. GenPredefinedPointsToReach fills it and FindCloestPredefinedPoint
        /// reads only the points that are Marked.
        /// </summary>
        public TeleRobotPosOrientClassList PredefinedPointsToReach = new TeleRobotPosOrientClassList();
        /// <summary>
        /// Default cylinder radius for GenPredefinedPointsToReach when it is given a radius of 0.
        /// </summary>
        public double ArmSafetyRadius = 4000;
        /// <summary>
        /// Caps the accepted error when the search focuses on posture. CalJointAngles overwrites it
        /// with 0.5 or 10, and that value stays set after the call.
        /// </summary>
        public double AngleErrorCtrl = 1; // in degrees

        /// <summary>
        /// Only identity, zero angles and the unset base marker are set here. Frames and matrices
        /// stay empty until SetParams runs, so kinematic calls need one of the other constructors
        /// or an explicit SetParams.
        /// </summary>
        public TeleRobotArmClass()
        {
            Arm.idcode1 = Const.idcode1;
            Arm.idcode2 = Const.idcode2_SetArm;
            Arm.ArmID = 0;
            Arm.Angle_1 = 0; Arm.Angle_2 = 0; Arm.Angle_3 = 0; Arm.Angle_4 = 0; Arm.Angle_5 = 0; Arm.Angle_6 = 0; Arm.Angle_7 = 0;
            Arm.TH_Pitch = 60; Arm.TH_Yaw = 60;
            Base.Pos_X = (float)-Const.inf; Base.Pos_Y = (float)-Const.inf; Base.Pos_Z = (float)-Const.inf; Base.Orient_Rz = 0; Base.Orient_Ry = 0; Base.Orient_Rx = 0;
        }

        /// <summary>
        /// Geometry is chosen from ID, and the base gets its default because the marker from this()
        /// is still in place.
        /// </summary>
        public TeleRobotArmClass(Int16 ID) : this() 
        {
            Arm.ArmID = ID;
            SetParams(ID);
        }

        /// <summary>
        /// Copies identity, base, angles and lock flags. Link geometry comes from SetParams, so changes
        /// made to the source's link frames afterwards are not carried over.
        /// </summary>
        public TeleRobotArmClass(TeleRobotArmClass ArmClass) : this() 
        {
            Arm.ArmID = ArmClass.Arm.ArmID;
            // Base is copied before SetParams, so SetParams sees a set base and keeps it. A source
            // base at the origin or at the marker still gets the default.
            CommonFun.CopyPosOrient6(Base, ArmClass.Base);
            SetParams(Arm.ArmID);
            CopyAnglesAndStatus(ArmClass);
        }

        /// <summary>
        /// Unlike the copy constructor, this one also copies both idcode fields from the list
        /// entry. Index must be valid for Arms.ArmList.
        /// </summary>
        public TeleRobotArmClass(TeleRobotArmList Arms, int Index) : this() 
        {
            Arm.ArmID = Arms.ArmList[Index].Arm.ArmID;
            Arm.idcode1 = Arms.ArmList[Index].Arm.idcode1;
            Arm.idcode2 = Arms.ArmList[Index].Arm.idcode2;
            CommonFun.CopyPosOrient6(Base, Arms.ArmList[Index].Base);
            SetParams(Arm.ArmID);
            CopyAnglesAndStatus(Arms.ArmList[Index]);
        }

        /// <summary>
        /// Same as the ID constructor, then replaces the empty point list with one loaded from
        /// PointsFileName.
        /// </summary>
        public TeleRobotArmClass(Int16 ID, string PointsFileName) : this(ID) 
        {
            PredefinedPointsToReach = new TeleRobotPosOrientClassList(PointsFileName);
        }

        /// <summary>
        /// True when any of the seven lock flags is set. An all-false array gives false.
        /// </summary>
        public bool IfHasJointLocked()
        {
            if (Array.IndexOf(IfLocked,true) != -1)
            {
                return true;
            }
            return false;
        }

        // Safety Constraints need to be set 
        public bool SafetyCheck(TeleRobotSafetyConstrains SafetyConstrains)
        {
            // Checks the segments from GlobalPos[2]→[3] through [7]→[8], so base→J1 and J1→J2 are
            // never tested. It relies on GlobalPos having been filled by CalMatrices and stops at
            // the first failing segment.
            for (int i = 3; i < 9; i++)
            {
                if (!SafetyCheck(GlobalPos[i-1],GlobalPos[i],SafetyConstrains))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Resets the report fields on every call, so after a passing check IfInvoked is false.
        /// Cylinders are tested before cubes, and only the first intersecting constraint's name is
        /// recorded. Empty constraint lists pass.
        /// </summary>
        public bool SafetyCheck(TeleRobotPosOrientClass Pos1, TeleRobotPosOrientClass Pos2, TeleRobotSafetyConstrains SafetyConstrains)
        {
            SafetyConstrains.IfInvoked = false;
            SafetyConstrains.InvokedName = "";
            for (int i = 0; i < SafetyConstrains.CylinderConstrains.Count; i++)
            {
                if (SafetyConstrains.CylinderConstrains[i].Cylinder.IfIntersect(Pos1, Pos2))
                {
                    SafetyConstrains.IfInvoked = true;
                    SafetyConstrains.InvokedName = SafetyConstrains.CylinderConstrains[i].Name;
                    return false;
                }
            }

            for (int i = 0; i < SafetyConstrains.CubeConstrains.Count; i++)
            {
                if (SafetyConstrains.CubeConstrains[i].Cube.IfIntersect(Pos1, Pos2))
                {
                    SafetyConstrains.IfInvoked = true;
                    SafetyConstrains.InvokedName = SafetyConstrains.CubeConstrains[i].Name;
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Copies all seven angles, pitch and yaw, and every lock flag. The loop runs to the source
        /// array's length, which is seven, matching this one.
        /// </summary>
        public void CopyAnglesAndStatus(TeleRobotArmClass SourceArm)
        {
            Arm.Angle_1 = SourceArm.Arm.Angle_1;
            Arm.Angle_2 = SourceArm.Arm.Angle_2;
            Arm.Angle_3 = SourceArm.Arm.Angle_3;
            Arm.Angle_4 = SourceArm.Arm.Angle_4;
            Arm.Angle_5 = SourceArm.Arm.Angle_5;
            Arm.Angle_6 = SourceArm.Arm.Angle_6;
            Arm.Angle_7 = SourceArm.Arm.Angle_7;
            Arm.TH_Pitch = SourceArm.Arm.TH_Pitch;
            Arm.TH_Yaw = SourceArm.Arm.TH_Yaw;
            for (int i = 0; i < SourceArm.IfLocked.Length; i++)
            {
                IfLocked[i] = SourceArm.IfLocked[i];
            }
        }

         /// <summary>
         /// Same angle copy as CopyAnglesAndStatus but leaves lock flags alone. It does not
         /// recompute any matrix.
         /// </summary>
         public void CopyAngles(TeleRobotArmClass SourceArm)
        {
            Arm.Angle_1 = SourceArm.Arm.Angle_1;
            Arm.Angle_2 = SourceArm.Arm.Angle_2;
            Arm.Angle_3 = SourceArm.Arm.Angle_3;
            Arm.Angle_4 = SourceArm.Arm.Angle_4;
            Arm.Angle_5 = SourceArm.Arm.Angle_5;
            Arm.Angle_6 = SourceArm.Arm.Angle_6;
            Arm.Angle_7 = SourceArm.Arm.Angle_7;
            Arm.TH_Pitch = SourceArm.Arm.TH_Pitch;
            Arm.TH_Yaw = SourceArm.Arm.TH_Yaw;
        }

         /// <summary>
         /// Copies only the lock flags.
         /// </summary>
         public void CopyStatus(TeleRobotArmClass SourceArm)
         {
             for (int i = 0; i < SourceArm.IfLocked.Length; i++)
             {
                 IfLocked[i] = SourceArm.IfLocked[i];
             }
         }

        /// <summary>
        /// Overload taking the bare angle record. CalEndMove uses it to start from StartPos.Arm.
        /// </summary>
        public void CopyAngles(TeleRobotArm SourceArm)
        {
            Arm.Angle_1 = SourceArm.Angle_1;
            Arm.Angle_2 = SourceArm.Angle_2;
            Arm.Angle_3 = SourceArm.Angle_3;
            Arm.Angle_4 = SourceArm.Angle_4;
            Arm.Angle_5 = SourceArm.Angle_5;
            Arm.Angle_6 = SourceArm.Angle_6;
            Arm.Angle_7 = SourceArm.Angle_7;
            Arm.TH_Pitch = SourceArm.TH_Pitch;
            Arm.TH_Yaw = SourceArm.TH_Yaw;
        }

        /// <summary>
        /// Doubles are narrowed to float. Pitch and yaw are left unchanged, and positions stay
        /// stale until CalMatrices runs.
        /// </summary>
        public void SetAngles(double Angle1, double Angle2, double Angle3, double Angle4, double Angle5, double Angle6, double Angle7)
        {
            Arm.Angle_1 = (float)Angle1; Arm.Angle_2 = (float)Angle2; Arm.Angle_3 = (float)Angle3;
            Arm.Angle_4 = (float)Angle4; Arm.Angle_5 = (float)Angle5; Arm.Angle_6 = (float)Angle6; Arm.Angle_7 = (float)Angle7;
        }

        /// <summary>
        /// ID 1 selects one geometry and any other ID, 0 included, selects the second. The branches
        /// differ only in link lengths and the operator and foot locator offsets. Afterwards it
        /// links LocalPos, builds every fixed matrix, places joint 1 and derives RotateRadius.
        /// </summary>
        public void SetParams(Int16 ID)
        {
            if (ID == 1)
            {
                // Lengths for ID 1. The link frames below are built from these.
                ArmParam.d1 = 1145F; ArmParam.d2 = 684F; ArmParam.d3 = 496F; ArmParam.l3 = 4040F; ArmParam.d4 = 582F;
                ArmParam.l4 = 4040F; ArmParam.d5 = 496F; ArmParam.d6 = 684F; ArmParam.d7 = 1145F; 
                // Operator and foot locator poses in the end effector frame. Translations go in
                // Pos_*, and ZYX angles go in Orient_*.
                OperatorInEndEffector.Pos_X = -167F; OperatorInEndEffector.Pos_Y = 0; OperatorInEndEffector.Pos_Z = 685;
                OperatorInEndEffector.Orient_Rz = 180; OperatorInEndEffector.Orient_Ry = -90; OperatorInEndEffector.Orient_Rx = 0;
                FootLocatorInEndEffector.Pos_X = -674F; FootLocatorInEndEffector.Pos_Y = -6F; FootLocatorInEndEffector.Pos_Z = 209;
                FootLocatorInEndEffector.Orient_Rz = -90; FootLocatorInEndEffector.Orient_Ry = -90; FootLocatorInEndEffector.Orient_Rx = -90;
                EndEffectorInJ7.Pos_X = 0; EndEffectorInJ7.Pos_Y = 0; EndEffectorInJ7.Pos_Z = 0;
                EndEffectorInJ7.Orient_Rz = 0; EndEffectorInJ7.Orient_Ry = -90; EndEffectorInJ7.Orient_Rx = 90;
                // The whole default base applies only when no base was set beforehand.
                if ((Base.Pos_X == 0 & Base.Pos_Y == 0 & Base.Pos_Z == 0) | (Base.Pos_X == -Const.inf & Base.Pos_Y == -Const.inf & Base.Pos_Z == -Const.inf))  //如果未设置机械臂第1个关节的坐标，则直接采用此值
                {
                    // A base placed exactly at the origin also counts as unset. Only position is
                    // tested, but orientation is replaced along with it.
                    Base.Pos_X = 7704;
                    Base.Pos_Y = -847.8417F; Base.Pos_Z = -1211.3F; Base.Orient_Rz = 89.8386F; Base.Orient_Ry = -54.7827F; Base.Orient_Rx = 0.7055F;
                }
                // Each link offset comes from ArmParam. For ID 1, J7InJ6 sits at (0, 1145, 0) and
                // J1InBase at (-1145, 0, 0). Only the offsets along a single axis and the fixed
                // axis turns between frames vary between links.
                J7InJ6.Pos_X = 0; J7InJ6.Pos_Y = ArmParam.d7; J7InJ6.Pos_Z = 0;
                J7InJ6.Orient_Rz = 0; J7InJ6.Orient_Ry = 0; J7InJ6.Orient_Rx = -90;
                J6InJ5.Pos_X = 0; J6InJ5.Pos_Y = -ArmParam.d6; J6InJ5.Pos_Z = 0;
                J6InJ5.Orient_Rz = 0; J6InJ5.Orient_Ry = 0; J6InJ5.Orient_Rx = 90;
                J5InJ4.Pos_X = ArmParam.l4; J5InJ4.Pos_Y = 0; J5InJ4.Pos_Z = ArmParam.d5;
                J5InJ4.Orient_Rz = 90; J5InJ4.Orient_Ry = 0; J5InJ4.Orient_Rx = 0;
                J4InJ3.Pos_X = ArmParam.l3; J4InJ3.Pos_Y = 0; J4InJ3.Pos_Z = ArmParam.d4;
                J4InJ3.Orient_Rz = 0; J4InJ3.Orient_Ry = 0; J4InJ3.Orient_Rx = 0;
                J3InJ2.Pos_X = 0; J3InJ2.Pos_Y = ArmParam.d3; J3InJ2.Pos_Z = 0;
                J3InJ2.Orient_Rz = -90; J3InJ2.Orient_Ry = -90; J3InJ2.Orient_Rx = 0;
                J2InJ1.Pos_X = 0; J2InJ1.Pos_Y = -ArmParam.d2; J2InJ1.Pos_Z = 0;
                J2InJ1.Orient_Rz = 0; J2InJ1.Orient_Ry = 0; J2InJ1.Orient_Rx = 90;
                J1InBase.Pos_X = -ArmParam.d1; J1InBase.Pos_Y = 0; J1InBase.Pos_Z = 0;
                J1InBase.Orient_Rz = -90; J1InBase.Orient_Ry = 0; J1InBase.Orient_Rx = 90;

            }
            else
            {
                // Geometry used for every ID other than 1.
                ArmParam.d1 = 716.1F; ArmParam.d2 = 430F; ArmParam.d3 = 430F; ArmParam.l3 = 2080F; ArmParam.d4 = 387F;
                ArmParam.l4 = 2080F; ArmParam.d5 = 430F; ArmParam.d6 = 430F; ArmParam.d7 = 716.1F;
                OperatorInEndEffector.Pos_X = 246F; OperatorInEndEffector.Pos_Y = 0; OperatorInEndEffector.Pos_Z = -650;
                OperatorInEndEffector.Orient_Rz = 0; OperatorInEndEffector.Orient_Ry = 90; OperatorInEndEffector.Orient_Rx = 0;
                FootLocatorInEndEffector.Pos_X = -261F; FootLocatorInEndEffector.Pos_Y = -6F; FootLocatorInEndEffector.Pos_Z = -170;
                FootLocatorInEndEffector.Orient_Rz = 0; FootLocatorInEndEffector.Orient_Ry = 90; FootLocatorInEndEffector.Orient_Rx = 0;
                EndEffectorInJ7.Pos_X = 0; EndEffectorInJ7.Pos_Y = 0; EndEffectorInJ7.Pos_Z = 0;
                EndEffectorInJ7.Orient_Rz = 0; EndEffectorInJ7.Orient_Ry = -90; EndEffectorInJ7.Orient_Rx = 90;
                // Same as the ID 1 branch: a base set beforehand is kept.
                if ((Base.Pos_X == 0 & Base.Pos_Y == 0 & Base.Pos_Z == 0) | (Base.Pos_X == -Const.inf & Base.Pos_Y == -Const.inf & Base.Pos_Z == -Const.inf))  //如果未设置机械臂第1个关节的坐标，则直接采用此值
                {
                    Base.Pos_X = 7704;
                    Base.Pos_Y = -847.8417F; Base.Pos_Z = -1211.3F; Base.Orient_Rz = 89.8386F; Base.Orient_Ry = -54.7827F; Base.Orient_Rx = 0.7055F;
                }
                J7InJ6.Pos_X = 0; J7InJ6.Pos_Y = ArmParam.d7; J7InJ6.Pos_Z = 0;
                J7InJ6.Orient_Rz = 0; J7InJ6.Orient_Ry = 0; J7InJ6.Orient_Rx = -90;
                J6InJ5.Pos_X = 0; J6InJ5.Pos_Y = -ArmParam.d6; J6InJ5.Pos_Z = 0;
                J6InJ5.Orient_Rz = 0; J6InJ5.Orient_Ry = 0; J6InJ5.Orient_Rx = 90;
                J5InJ4.Pos_X = ArmParam.l4; J5InJ4.Pos_Y = 0; J5InJ4.Pos_Z = ArmParam.d5;
                J5InJ4.Orient_Rz = 90; J5InJ4.Orient_Ry = 0; J5InJ4.Orient_Rx = 0;
                J4InJ3.Pos_X = ArmParam.l3; J4InJ3.Pos_Y = 0; J4InJ3.Pos_Z = ArmParam.d4;
                J4InJ3.Orient_Rz = 0; J4InJ3.Orient_Ry = 0; J4InJ3.Orient_Rx = 0;
                J3InJ2.Pos_X = 0; J3InJ2.Pos_Y = ArmParam.d3; J3InJ2.Pos_Z = 0;
                J3InJ2.Orient_Rz = -90; J3InJ2.Orient_Ry = -90; J3InJ2.Orient_Rx = 0;
                J2InJ1.Pos_X = 0; J2InJ1.Pos_Y = -ArmParam.d2; J2InJ1.Pos_Z = 0;
                J2InJ1.Orient_Rz = 0; J2InJ1.Orient_Ry = 0; J2InJ1.Orient_Rx = 90;
                J1InBase.Pos_X = -ArmParam.d1; J1InBase.Pos_Y = 0; J1InBase.Pos_Z = 0;
                J1InBase.Orient_Rz = -90; J1InBase.Orient_Ry = 0; J1InBase.Orient_Rx = 90;
            }
            
            // Stores references, so later changes to these fields are seen through LocalPos.
            // LocalMatrix is not updated by such changes.
            LocalPos[0] = Base;
            LocalPos[1] = J1InBase;
            LocalPos[2] = J2InJ1;
            LocalPos[3] = J3InJ2;
            LocalPos[4] = J4InJ3;
            LocalPos[5] = J5InJ4;
            LocalPos[6] = J6InJ5;
            LocalPos[7] = J7InJ6;
            LocalPos[8] = EndEffectorInJ7;
            LocalPos[9] = OperatorInEndEffector;
            LocalPos[10] = FootLocatorInEndEffector;

            // Calculate init TransLution Matrix
            LocalTransFormMatrix[0] = TeleRobotPosOrientClass.CalTransMatrixZYX(Base);
            // Base appears in both arrays because index 0 has no joint rotation.
            LocalMatrix[0] = TeleRobotPosOrientClass.CalTransMatrixZYX(Base);

            // Fixed zero-angle matrices. CalMatrices multiplies joint rotations onto copies in
            // LocalTransFormMatrix and leaves these unchanged.
            LocalMatrix[1] = TeleRobotPosOrientClass.CalTransMatrixZYX(J1InBase);
            LocalMatrix[2] = TeleRobotPosOrientClass.CalTransMatrixZYX(J2InJ1);
            LocalMatrix[3] = TeleRobotPosOrientClass.CalTransMatrixZYX(J3InJ2);
            LocalMatrix[4] = TeleRobotPosOrientClass.CalTransMatrixZYX(J4InJ3);
            LocalMatrix[5] = TeleRobotPosOrientClass.CalTransMatrixZYX(J5InJ4);
            LocalMatrix[6] = TeleRobotPosOrientClass.CalTransMatrixZYX(J6InJ5);
            LocalMatrix[7] = TeleRobotPosOrientClass.CalTransMatrixZYX(J7InJ6);
            LocalMatrix[8] = TeleRobotPosOrientClass.CalTransMatrixZYX(EndEffectorInJ7);
            LocalMatrix[9] = TeleRobotPosOrientClass.CalTransMatrixZYX(OperatorInEndEffector);
            LocalMatrix[10] = TeleRobotPosOrientClass.CalTransMatrixZYX(FootLocatorInEndEffector);
            
            // The frames past joint 7 have no joint of their own, so their transform is just the
            // fixed matrix.
            LocalTransFormMatrix[8] = TeleRobotPosOrientClass.CalTransMatrixZYX(EndEffectorInJ7);
            LocalTransFormMatrix[9] = TeleRobotPosOrientClass.CalTransMatrixZYX(OperatorInEndEffector);
            LocalTransFormMatrix[10] = TeleRobotPosOrientClass.CalTransMatrixZYX(FootLocatorInEndEffector);

            // Calculate init position
            MatrixJointToWorld[0] = TeleRobotPosOrientClass.CalTransMatrixZYX(Base);
            // GlobalPos[0] refers to Base itself, so moving Base moves it too.
            GlobalPos[0] = Base;
            // Joint 1's position needs only MatrixJointToWorld[0] and LocalPos[1], so it can be
            // placed before any angle is applied. Joints 2 and on need CalMatrices.
            CalJointWithoutInit(1);

			// For ID 1 these come out as [6]=685, [5]=1145, [4]=684+685=1369, [3]=1369+4040=5409,
			// [2]=5409+4040=9449, [1]=496+582+496+1145-167=2552 and [0]=9449+684=10133.
			RotateRadius[6] = OperatorInEndEffector.Pos_Z;
			RotateRadius[5] = J7InJ6.Pos_Y;
			RotateRadius[4] = -J6InJ5.Pos_Y + OperatorInEndEffector.Pos_Z;
			RotateRadius[3] = RotateRadius[4] + J5InJ4.Pos_X;
			RotateRadius[2] = RotateRadius[3] + J4InJ3.Pos_X;
			RotateRadius[1] = J3InJ2.Pos_Y + J4InJ3.Pos_Z + J5InJ4.Pos_Z + J7InJ6.Pos_Y + OperatorInEndEffector.Pos_X;
			RotateRadius[0] = RotateRadius[2] - J2InJ1.Pos_Y;
        }

        // calculate 
        public void CalMatrices()
        {
            // The base may have moved since SetParams, so its matrix and joint 1 are rebuilt first.
            MatrixJointToWorld[0] = TeleRobotPosOrientClass.CalTransMatrixZYX(Base);
            // The base may have been moved since SetParams, so joint 1's world pose is refreshed
            // before the chain is rebuilt.
            CalJointWithoutInit(1);
            // Joint k's transform is its fixed frame times a rotation about its local Z by
            // Angle_k.
            LocalTransFormMatrix[1] = Matrix.Product3(LocalMatrix[1], TeleRobotPosOrientClass.CalTransMatrixZ(Arm.Angle_1));
            LocalTransFormMatrix[2] = Matrix.Product3(LocalMatrix[2], TeleRobotPosOrientClass.CalTransMatrixZ(Arm.Angle_2));
            LocalTransFormMatrix[3] = Matrix.Product3(LocalMatrix[3], TeleRobotPosOrientClass.CalTransMatrixZ(Arm.Angle_3));
            LocalTransFormMatrix[4] = Matrix.Product3(LocalMatrix[4], TeleRobotPosOrientClass.CalTransMatrixZ(Arm.Angle_4));
            LocalTransFormMatrix[5] = Matrix.Product3(LocalMatrix[5], TeleRobotPosOrientClass.CalTransMatrixZ(Arm.Angle_5));
            LocalTransFormMatrix[6] = Matrix.Product3(LocalMatrix[6], TeleRobotPosOrientClass.CalTransMatrixZ(Arm.Angle_6));
            LocalTransFormMatrix[7] = Matrix.Product3(LocalMatrix[7], TeleRobotPosOrientClass.CalTransMatrixZ(Arm.Angle_7));

            // World matrices are built base-outward. Each product needs the previous entry, so
            // this order cannot change.
            MatrixJointToWorld[1] = Matrix.Product3(MatrixJointToWorld[0], LocalTransFormMatrix[1]);
            MatrixJointToWorld[2] = Matrix.Product3(MatrixJointToWorld[1], LocalTransFormMatrix[2]);
            MatrixJointToWorld[3] = Matrix.Product3(MatrixJointToWorld[2], LocalTransFormMatrix[3]);
            MatrixJointToWorld[4] = Matrix.Product3(MatrixJointToWorld[3], LocalTransFormMatrix[4]);
            MatrixJointToWorld[5] = Matrix.Product3(MatrixJointToWorld[4], LocalTransFormMatrix[5]);
            MatrixJointToWorld[6] = Matrix.Product3(MatrixJointToWorld[5], LocalTransFormMatrix[6]);
            MatrixJointToWorld[7] = Matrix.Product3(MatrixJointToWorld[6], LocalTransFormMatrix[7]);
            MatrixJointToWorld[8] = Matrix.Product3(MatrixJointToWorld[7], LocalTransFormMatrix[8]);
            // Positions come after all matrices because CalJointWithoutInit(k) reads
            // MatrixJointToWorld[k-1].
            CalJointWithoutInit(2);
            CalJointWithoutInit(3);
            CalJointWithoutInit(4);
            CalJointWithoutInit(5);
            CalJointWithoutInit(6);
            CalJointWithoutInit(7);
            CalEndEffectorWithoutInit();
            // Re-links GlobalPos[8] to EndEffector.
            GlobalPos[8] = EndEffector;
        }

        // updates the Local status of JointID, for iterations
        public void UpdateLocalMatrics(int JointID)
        {
            // Joint IDs outside 1 to 7 are ignored.
            if (JointID < 1 || JointID > 7)
                return;
            // Case k recomputes only joint k's matrix, its world matrix and joint k+1's position.
            // Frames further out stay stale until cases k+1 to 7 run in turn, which the nested
            // search does as it descends. Case 7 also refreshes the end effector but not the
            // operator.
            switch (JointID)
            {
                case 1:
                    LocalTransFormMatrix[1] = Matrix.Product3(LocalMatrix[1], TeleRobotPosOrientClass.CalTransMatrixZ(Arm.Angle_1));
                    MatrixJointToWorld[1] = Matrix.Product3(MatrixJointToWorld[0], LocalTransFormMatrix[1]);
                    CalJointWithoutInit(2);
                    break;
                case 2:
                    LocalTransFormMatrix[2] = Matrix.Product3(LocalMatrix[2], TeleRobotPosOrientClass.CalTransMatrixZ(Arm.Angle_2));
                    MatrixJointToWorld[2] = Matrix.Product3(MatrixJointToWorld[1], LocalTransFormMatrix[2]);
                    CalJointWithoutInit(3);
                    break;
                case 3:
                    LocalTransFormMatrix[3] = Matrix.Product3(LocalMatrix[3], TeleRobotPosOrientClass.CalTransMatrixZ(Arm.Angle_3));
                    MatrixJointToWorld[3] = Matrix.Product3(MatrixJointToWorld[2], LocalTransFormMatrix[3]);
                    CalJointWithoutInit(4);
                    break;
                case 4:
                    LocalTransFormMatrix[4] = Matrix.Product3(LocalMatrix[4], TeleRobotPosOrientClass.CalTransMatrixZ(Arm.Angle_4));
                    MatrixJointToWorld[4] = Matrix.Product3(MatrixJointToWorld[3], LocalTransFormMatrix[4]);
                    CalJointWithoutInit(5);
                    break;
                case 5:
                    LocalTransFormMatrix[5] = Matrix.Product3(LocalMatrix[5], TeleRobotPosOrientClass.CalTransMatrixZ(Arm.Angle_5));
                    MatrixJointToWorld[5] = Matrix.Product3(MatrixJointToWorld[4], LocalTransFormMatrix[5]);
                    CalJointWithoutInit(6);
                    break;
                case 6:
                    LocalTransFormMatrix[6] = Matrix.Product3(LocalMatrix[6], TeleRobotPosOrientClass.CalTransMatrixZ(Arm.Angle_6));
                    MatrixJointToWorld[6] = Matrix.Product3(MatrixJointToWorld[5], LocalTransFormMatrix[6]);
                    CalJointWithoutInit(7);
                    break;
                case 7:
                    LocalTransFormMatrix[7] = Matrix.Product3(LocalMatrix[7], TeleRobotPosOrientClass.CalTransMatrixZ(Arm.Angle_7));
                    MatrixJointToWorld[7] = Matrix.Product3(MatrixJointToWorld[6], LocalTransFormMatrix[7]);
                    MatrixJointToWorld[8] = Matrix.Product3(MatrixJointToWorld[7], LocalTransFormMatrix[8]);
                    CalEndEffectorWithoutInit();
                    GlobalPos[8] = EndEffector;
                    break;
            }
        }

        // This does not consider cross-jointer things, only calculate transformed position      
        public TeleRobotPosOrientClass CalTransForm7(TeleRobotPosOrientClass LocalPoint7)
        {
            // Maps a pose given in joint 7's frame to world after running CalMatrices.
            return CalPos(LocalPoint7,7);
        }

        /// <summary>
        /// Same computation as CalTransForm7, using the current Arm angles.
        /// </summary>
        public TeleRobotPosOrientClass CalPosOrientFromAngles(TeleRobotPosOrientClass EndLocalPoint)//已知末端坐标系中的一点，求该点基坐标系中的坐标，使用前必须执行SetAngles
        {
            return CalPos(EndLocalPoint,7);
        }


        /// <summary>
        /// With IfInit false nothing is computed, because EndEffector is only refreshed as part of
        /// CalMatrices.
        /// </summary>
        public void CalEndEffector(bool IfInit)
        {
            if (IfInit)
                CalMatrices();
        }

        /// <summary>
        /// Refreshes the foot locator as well as the operator. With IfInit false it uses whatever
        /// matrices are current.
        /// </summary>
        public void CalOperator(bool IfInit)
        {
            if (IfInit)
                CalMatrices();
            CalOperatorWithoutInit();
            CalFootLocatorWithoutInit();
        }

        public void CalFootLocator(bool IfInit)
        {
            if (IfInit)
                CalMatrices();
            CalFootLocatorWithoutInit();
        }

        /// <summary>
        /// Allocates the result and recomputes all matrices first.
        /// </summary>
        public TeleRobotPosOrientClass CalPos(TeleRobotPosOrientClass LocalPoint, int BaseJointID)
        {
            TeleRobotPosOrientClass GlobalPoint = new TeleRobotPosOrientClass();
            CalPos(LocalPoint, BaseJointID, GlobalPoint);
            return GlobalPoint;
        }
        /// <summary>
        /// Valid frame indices are 0 to 8, where 0 is the base and 8 is the end effector.
        /// Out-of-range indices return null without touching GlobalPoint.
        /// </summary>
        public TeleRobotPosOrientClass CalPos(TeleRobotPosOrientClass LocalPoint, int BaseJointID, TeleRobotPosOrientClass GlobalPoint)
        {
            if (BaseJointID < 0 || BaseJointID > 8)
                return null;
            CalMatrices();
            CalPosWithoutInit(LocalPoint, BaseJointID, GlobalPoint);
            return GlobalPoint;
        }

        /// <summary>
        /// Uses the current matrices, so the result is only as fresh as the last CalMatrices.
        /// </summary>
        public TeleRobotPosOrientClass CalPosWithoutInit(TeleRobotPosOrientClass LocalPoint, int BaseJointID)
        {
            if (BaseJointID < 0 || BaseJointID > 8)
                return null;
            TeleRobotPosOrientClass GlobalPoint = new TeleRobotPosOrientClass();
            CalPosWithoutInit(LocalPoint, BaseJointID, GlobalPoint);
            return GlobalPoint;
        }

        public void CalPosWithoutInit(TeleRobotPosOrientClass LocalPoint, int BaseJointID, TeleRobotPosOrientClass GlobalPoint)
        {
            if (BaseJointID < 0 || BaseJointID > 8)
                return;
            // Position is the frame's world origin plus the frame's rotation applied to the local
            // offset. Orientation comes from the frame matrix times the point's own ZYX matrix,
            // turned back into Euler angles.
            GlobalPoint.Pos_X = GlobalPos[BaseJointID].Pos_X + (float)(MatrixJointToWorld[BaseJointID][0, 0] * LocalPoint.Pos_X + MatrixJointToWorld[BaseJointID][0, 1] * LocalPoint.Pos_Y + MatrixJointToWorld[BaseJointID][0, 2] * LocalPoint.Pos_Z);
            GlobalPoint.Pos_Y = GlobalPos[BaseJointID].Pos_Y + (float)(MatrixJointToWorld[BaseJointID][1, 0] * LocalPoint.Pos_X + MatrixJointToWorld[BaseJointID][1, 1] * LocalPoint.Pos_Y + MatrixJointToWorld[BaseJointID][1, 2] * LocalPoint.Pos_Z);
            GlobalPoint.Pos_Z = GlobalPos[BaseJointID].Pos_Z + (float)(MatrixJointToWorld[BaseJointID][2, 0] * LocalPoint.Pos_X + MatrixJointToWorld[BaseJointID][2, 1] * LocalPoint.Pos_Y + MatrixJointToWorld[BaseJointID][2, 2] * LocalPoint.Pos_Z);
            double[,] temp = TeleRobotPosOrientClass.CalTransMatrixZYX(LocalPoint);
            double[,] MatrixResult = Matrix.Product3(MatrixJointToWorld[BaseJointID], temp);
            TeleRobotPosOrientClass.CalEulerAngles(GlobalPoint, MatrixResult);
        }

        /// <summary>
        /// Joint k's position uses the parent's world matrix and k's fixed offset. Its orientation
        /// uses LocalMatrix[k], so the stored angles exclude joint k's own rotation. That rotation
        /// does not move the joint origin.
        /// </summary>
        private void CalJointWithoutInit(int JointID)
        {
            if (GlobalPos[JointID] == null)
                GlobalPos[JointID] = new TeleRobotPosOrientClass();
            GlobalPos[JointID].Pos_X = GlobalPos[JointID-1].Pos_X + (float)(MatrixJointToWorld[JointID-1][0, 0] * LocalPos[JointID].Pos_X + MatrixJointToWorld[JointID-1][0, 1] * LocalPos[JointID].Pos_Y + MatrixJointToWorld[JointID-1][0, 2] * LocalPos[JointID].Pos_Z);
            GlobalPos[JointID].Pos_Y = GlobalPos[JointID - 1].Pos_Y + (float)(MatrixJointToWorld[JointID-1][1, 0] * LocalPos[JointID].Pos_X + MatrixJointToWorld[JointID-1][1, 1] * LocalPos[JointID].Pos_Y + MatrixJointToWorld[JointID-1][1, 2] * LocalPos[JointID].Pos_Z);
            GlobalPos[JointID].Pos_Z = GlobalPos[JointID - 1].Pos_Z + (float)(MatrixJointToWorld[JointID - 1][2, 0] * LocalPos[JointID].Pos_X + MatrixJointToWorld[JointID - 1][2, 1] * LocalPos[JointID].Pos_Y + MatrixJointToWorld[JointID - 1][2, 2] * LocalPos[JointID].Pos_Z);
            double[,] MatrixResult = Matrix.Product3(MatrixJointToWorld[JointID-1], LocalMatrix[JointID]);
            TeleRobotPosOrientClass.CalEulerAngles(GlobalPos[JointID],MatrixResult);
        }

        /// <summary>
        /// LocalMatrix[8] equals LocalTransFormMatrix[8], so this orientation matches
        /// MatrixJointToWorld[8].
        /// </summary>
        private void CalEndEffectorWithoutInit()
        {
            EndEffector.Pos_X = GlobalPos[7].Pos_X + (float)(MatrixJointToWorld[7][0, 0] * LocalPos[8].Pos_X + MatrixJointToWorld[7][0, 1] * LocalPos[8].Pos_Y + MatrixJointToWorld[7][0, 2] * LocalPos[8].Pos_Z);
            EndEffector.Pos_Y = GlobalPos[7].Pos_Y + (float)(MatrixJointToWorld[7][1, 0] * LocalPos[8].Pos_X + MatrixJointToWorld[7][1, 1] * LocalPos[8].Pos_Y + MatrixJointToWorld[7][1, 2] * LocalPos[8].Pos_Z);
            EndEffector.Pos_Z = GlobalPos[7].Pos_Z + (float)(MatrixJointToWorld[7][2, 0] * LocalPos[8].Pos_X + MatrixJointToWorld[7][2, 1] * LocalPos[8].Pos_Y + MatrixJointToWorld[7][2, 2] * LocalPos[8].Pos_Z);
            double[,] MatrixResult = Matrix.Product3(MatrixJointToWorld[7], LocalMatrix[8]);
            TeleRobotPosOrientClass.CalEulerAngles(EndEffector, MatrixResult);
        }
        /// <summary>
        /// Reads MatrixJointToWorld[8] and EndEffector, so CalMatrices or UpdateLocalMatrics(7)
        /// must have run first.
        /// </summary>
        private void CalOperatorWithoutInit()
        {
            Operator.Pos_X = EndEffector.Pos_X + (float)(MatrixJointToWorld[8][0, 0] * LocalPos[9].Pos_X + MatrixJointToWorld[8][0, 1] * LocalPos[9].Pos_Y + MatrixJointToWorld[8][0, 2] * LocalPos[9].Pos_Z);
            Operator.Pos_Y = EndEffector.Pos_Y + (float)(MatrixJointToWorld[8][1, 0] * LocalPos[9].Pos_X + MatrixJointToWorld[8][1, 1] * LocalPos[9].Pos_Y + MatrixJointToWorld[8][1, 2] * LocalPos[9].Pos_Z);
            Operator.Pos_Z = EndEffector.Pos_Z + (float)(MatrixJointToWorld[8][2, 0] * LocalPos[9].Pos_X + MatrixJointToWorld[8][2, 1] * LocalPos[9].Pos_Y + MatrixJointToWorld[8][2, 2] * LocalPos[9].Pos_Z);
            double[,] MatrixResult = Matrix.Product3(MatrixJointToWorld[8], LocalMatrix[9]);
            TeleRobotPosOrientClass.CalEulerAngles(Operator, MatrixResult); 
        }

        /// <summary>
        /// Same derivation as the operator, using the foot locator offset in LocalPos[10].
        /// </summary>
        private void CalFootLocatorWithoutInit()
        {
            FootLocator.Pos_X = EndEffector.Pos_X + (float)(MatrixJointToWorld[8][0, 0] * LocalPos[10].Pos_X + MatrixJointToWorld[8][0, 1] * LocalPos[10].Pos_Y + MatrixJointToWorld[8][0, 2] * LocalPos[10].Pos_Z);
            FootLocator.Pos_Y = EndEffector.Pos_Y + (float)(MatrixJointToWorld[8][1, 0] * LocalPos[10].Pos_X + MatrixJointToWorld[8][1, 1] * LocalPos[10].Pos_Y + MatrixJointToWorld[8][1, 2] * LocalPos[10].Pos_Z);
            FootLocator.Pos_Z = EndEffector.Pos_Z + (float)(MatrixJointToWorld[8][2, 0] * LocalPos[10].Pos_X + MatrixJointToWorld[8][2, 1] * LocalPos[10].Pos_Y + MatrixJointToWorld[8][2, 2] * LocalPos[10].Pos_Z);
            double[,] MatrixResult = Matrix.Product3(MatrixJointToWorld[8], LocalMatrix[10]);
            TeleRobotPosOrientClass.CalEulerAngles(FootLocator, MatrixResult);
        }

        // 已知某点在end effector坐标系中的坐标，求其在世界坐标系中的坐标
        public TeleRobotPosOrientClass CalPosOfPointInEndEffector(TeleRobotPosOrientClass LocalPoint)
        {
            TeleRobotPosOrientClass GlobalPoint = new TeleRobotPosOrientClass();
            CalMatrices();
            // Index 8 places LocalPoint in the end effector frame.
            CalPosWithoutInit(LocalPoint, 8, GlobalPoint);
            return GlobalPoint;
        }

        // 已知某点在joint7坐标系中的坐标，求其在世界坐标系中的坐标
        public TeleRobotPosOrientClass CalPosOfPointInJ7(TeleRobotPosOrientClass LocalPoint)
        {
            TeleRobotPosOrientClass GlobalPoint = new TeleRobotPosOrientClass();
            CalMatrices();
            // Index 7 places LocalPoint in joint 7's frame.
            CalPosWithoutInit(LocalPoint, 7, GlobalPoint);
            return GlobalPoint;
        }

        /// <summary>
        /// Joint 7 is the default frame for these short overloads.
        /// </summary>
        public TeleRobotPosOrientClass CalPosWithoutInit(TeleRobotPosOrientClass LocalPoint)
        {
            TeleRobotPosOrientClass GlobalPoint = new TeleRobotPosOrientClass();
            CalPosWithoutInit(LocalPoint, 7, GlobalPoint);
            return GlobalPoint;
        }

        /// <summary>
        /// Recomputes the matrices, then maps LocalPoint from joint 7's frame.
        /// </summary>
        public TeleRobotPosOrientClass CalPos(TeleRobotPosOrientClass LocalPoint)
        {
            CalMatrices();
            return CalPosWithoutInit(LocalPoint);
        }

        public void CalPosWithoutInit(TeleRobotPosOrientClass LocalPoint, TeleRobotPosOrientClass GlobalPoint)
        {
            CalPosWithoutInit(LocalPoint, 7, GlobalPoint);
        }

        public void CalPos(TeleRobotPosOrientClass LocalPoint, TeleRobotPosOrientClass GlobalPoint)
        {
            CalMatrices();
            CalPosWithoutInit(LocalPoint, 7, GlobalPoint);
        }

        /// <summary>
        /// Used to turn an operator target into an end effector target through the fixed
        /// OperatorInEndEffector offset.
        /// </summary>
        public void CalEndEffectorFromOperator()
        {
            TeleRobotPosOrientClass.CalBasePos(EndEffector, Operator, OperatorInEndEffector);
        }

        /// <summary>
        /// The public wrappers below differ only in target type, operator or end effector, and in
        /// Focus. Focus 0 measures CalDistance6, 1 measures CalDistance3 and 2 measures
        /// CalDistance3Angle. This overload discards the success flag.
        /// </summary>
        public void CalAnglesFromOperatorPosOrient(TeleRobotPosOrient6 PosOrient)
        {
            TeleRobotPosOrientClass PosOrient6 = new TeleRobotPosOrientClass(PosOrient);
            CalAnglesFromPosOrient(PosOrient6, true);
        }
       
        public bool CalAnglesFromOperatorPosOrient(TeleRobotPosOrientClass PosOrient)
		{
			return CalAnglesFromPosOrient(PosOrient, true,0);
		}

		public bool CalAnglesFromEndEffectorPosOrient(TeleRobotPosOrient6 PosOrient)
        {
            TeleRobotPosOrientClass PosOrient6 = new TeleRobotPosOrientClass(PosOrient);
            return CalAnglesFromPosOrient(PosOrient6,false,0);
        }

		public bool CalAnglesFromEndEffectorPosOrient(TeleRobotPosOrientClass PosOrient)
		{
			return CalAnglesFromPosOrient(PosOrient, false,0);
		}

		public bool CalAnglesFromOperatorPosOrientFocusOnPosture(TeleRobotPosOrientClass PosOrient)
		{
			return CalAnglesFromPosOrient(PosOrient, true, 2);
		}

		public bool CalAnglesFromEndEffectorPosOrientFocusOnPosture(TeleRobotPosOrient6 PosOrient)
		{
			TeleRobotPosOrientClass PosOrient6 = new TeleRobotPosOrientClass(PosOrient);
			return CalAnglesFromPosOrient(PosOrient6, false, 2);
		}

		public bool CalAnglesFromEndEffectorPosOrientFocusOnPosture(TeleRobotPosOrientClass PosOrient)
		{
			return CalAnglesFromPosOrient(PosOrient, false, 2);
		}

		public bool CalAnglesFromOperatorPosOrientFocusOnDistance(TeleRobotPosOrientClass PosOrient)
		{
			return CalAnglesFromPosOrient(PosOrient, true, 1);
		}

		public bool CalAnglesFromEndEffectorPosOrientFocusOnDistance(TeleRobotPosOrient6 PosOrient)
		{
			TeleRobotPosOrientClass PosOrient6 = new TeleRobotPosOrientClass(PosOrient);
			return CalAnglesFromPosOrient(PosOrient6, false,1);
		}

		public bool CalAnglesFromEndEffectorPosOrientFocusOnDistance(TeleRobotPosOrientClass PosOrient)
		{
			return CalAnglesFromPosOrient(PosOrient, false, 1);
		}

		/// <summary>
		/// Focus 0 means the full six-component distance.
		/// </summary>
		private bool CalAnglesFromPosOrient(TeleRobotPosOrientClass PosOrient, bool IfWithOperator)
		{
			return CalAnglesFromPosOrient(PosOrient, IfWithOperator, 0);
		}

        // 在工作台坐标系下根据指定位置的目标坐标求出各轴角度，该目标坐标的点为operator或者end effector
        private bool  CalAnglesFromPosOrient(TeleRobotPosOrientClass PosOrient, bool IfWithOperator, int Focus)
        {
            // determine whether need to calculate Operator or EndEffector
            if (IfWithOperator)
            {
                // Refreshes every matrix and the measured frame, so the starting distance reflects
                // the current Arm.
                CalOperator(true);
            }
            else
            {
                CalEndEffector(true);
            }

			// 计算初始差矢量表达式
			double InitDistance;
			// Distance from the current operator or end effector to the target, under the chosen
			// Focus. Unknown Focus values behave like 0.
			if (IfWithOperator)
			{
				switch (Focus)
				{
					case 0:
						InitDistance = Operator.CalDistance6(PosOrient);
						break;
					case 1:
						InitDistance = Operator.CalDistance3(PosOrient);
						break;
					case 2:
						InitDistance = Operator.CalDistance3Angle(PosOrient);
						break;
					default:
						InitDistance = Operator.CalDistance6(PosOrient);
						break;

				}
			}
			else
			{
				switch (Focus)
				{
					case 0:
						InitDistance = EndEffector.CalDistance6(PosOrient);
						break;
					case 1:
						InitDistance = EndEffector.CalDistance3(PosOrient);
						break;
					case 2:
						InitDistance = EndEffector.CalDistance3Angle(PosOrient);
						break;
					default:
						InitDistance = EndEffector.CalDistance6(PosOrient);
						break;

				}
			}

            // An arm already within 0.01 returns true with its angles unchanged.
            if (InitDistance < 0.01) //finished
                return true;

            // [0,90],控制姿态允许的角度误差
			double TempAngleControl;
			// Sets the final acceptance threshold. With InitDistance 100, focus 0 or 1 gives
			// min(10, 50) = 10, and focus 2 with AngleErrorCtrl 0.5 gives min(0.5, 10) = 0.5.
			if (Focus == 2)
			{
				TempAngleControl = Math.Min(AngleErrorCtrl, InitDistance / 10);
			}
			else
			{
				TempAngleControl = Math.Min(10, InitDistance / 2);
			}

            // The first pass accepts anything below half the starting distance.
            double ErrorControl = InitDistance / 2;
            // InitArm starts as the entry angles and later takes the best angles from any better
            // pass. Arm is reset to it before each return and each new pass.
            TeleRobotArm InitArm;  // 保留位置初始化前的状态
            InitArm = Arm;
            double MinError = Const.inf;
            // Each pass runs a full search that succeeds on any error below ErrorControl. The loop
            // ends only when a pass finds nothing or the best error reaches the threshold. From
            // 100 with threshold 10, errors of 40, 20 and 9 narrow ErrorControl from 50 to 25 to
            // 12.5, then finish.
            while (true)
            {
                double TempErrorControl = Const.inf;   // judge to use Local or Global
                TeleRobotArm MinErrorArm = default(TeleRobotArm);
                bool IfSucceed = CalAnglesFromPosOrient(PosOrient, IfWithOperator, ErrorControl, ref TempErrorControl, ref MinErrorArm, Focus);

                //stop, only in two cases: (1) No angles -> false (2) Satified angles -> true;
                if (!IfSucceed)   // No angles;
                {
                    // A failed pass restores the best result of earlier passes, which is the entry
                    // angles only if none improved.
                    Arm = InitArm;  // restore value
					return false;
                }

                // Keeps the best arm across passes, so a pass that returns a worse match is not
                // adopted.
                if (TempErrorControl < MinError)
                {
                    MinError = TempErrorControl;
                    InitArm = MinErrorArm;
                }
                if (TempErrorControl <= TempAngleControl)  // Satisfied Angle
                {
                    Arm = InitArm;
                    return true;
                }

                //  set smaller ErrorControl
                ErrorControl = Math.Max(TempAngleControl, Math.Min(ErrorControl / 2, MinError));  // min duration
                // The next pass searches around the best angles found so far.
                Arm = InitArm;  // using initial values
            }     
        }

        /*  calculate angles from operator to end effector 
         *   7  ->  1 
         */ 
        private bool CalAnglesFromPosOrient(TeleRobotPosOrientClass PosOrient, bool IfWithOperator, double ErrorControl, ref double MinError, ref TeleRobotArm MinErrorArm, int Focus)
        {
            // Angle step per joint, in degrees. Focus 0 or 1 divides the distance tolerance by the
            // joint's lever length, for example 50 / 5409 rad is about 0.53°, divided by 2.5 gives
            // about 0.21° for joint 4 of ID 1. Focus 2 uses ErrorControl/2/(7-i), so joint 1 gets
            // the finest steps.
            float[] Accuarcy = new float[7];
            // No joint moves more than 180 from its starting angle in either direction.
            float[] Boundary = { 180, 180, 180, 180, 180, 180, 180 };

            for (int i = 0; i < 7; i++)
            {
				switch (Focus)
				{
					case 1:
						Accuarcy[i] = (float)(ErrorControl / RotateRadius[i] * Const.Rad2Degree / 2);
						break;
					case 2:
						Accuarcy[i] = (float)(ErrorControl / 2 / (7-i));
						break;
					default:
						Accuarcy[i] = (float)(ErrorControl / RotateRadius[i] * Const.Rad2Degree / 2.5);
						break;

				}
            }
            TeleRobotArm InitArm = Arm;
            // Dif[k] is the best error the inner joints reached for the current angle of joint
            // k+1. It is passed outward as that joint's score.
            double[] Dif = { Const.inf, Const.inf, Const.inf, Const.inf, Const.inf, Const.inf };
            // Per-joint sweep state. Mark 0 means the negative sweep, 1 the positive sweep.
            // Directions and Steps count negative and positive steps. Prelittleb holds the last
            // negative-sweep error, and Prelittlest holds the start or positive-sweep error.
            int[] Mark = new int[7]; //是否需要移动
            int[] Steps = new int[7]; //正向移动次数
            int[] Directions = new int[7]; //反向移动次数
            double[] Prelittlest = { Const.inf, Const.inf, Const.inf, Const.inf, Const.inf, Const.inf, Const.inf };
            double[] Prelittleb = { Const.inf, Const.inf, Const.inf, Const.inf, Const.inf, Const.inf, Const.inf };
            double dif;
            // A joint stops exploring an angle once its inner best error exceeds five times the
            // best error seen anywhere in this search.
            double ControlParam = 5;
            while (Math.Abs(Arm.Angle_1 - InitArm.Angle_1) <= Boundary[0])
            {
                // Each level applies its own angle, then resets the next joint to its start angle
                // and clears that joint's sweep state. Every new outer angle therefore restarts
                // the inner sweeps.
                UpdateLocalMatrics(1);
                Arm.Angle_2 = InitArm.Angle_2;
                Mark[1] = 0;
                Steps[1] = 0;
                Directions[1] = 0;
                Prelittlest[1] = Const.inf;
                Prelittleb[1] = Const.inf;
                while (Math.Abs(Arm.Angle_2 - InitArm.Angle_2) <= Boundary[1])
                {
                    UpdateLocalMatrics(2);
                    Arm.Angle_3 = InitArm.Angle_3;
                    Mark[2] = 0;
                    Steps[2] = 0;
                    Directions[2] = 0;
                    Prelittlest[2] = Const.inf;
                    Prelittleb[2] = Const.inf;
                    while (Math.Abs(Arm.Angle_3 - InitArm.Angle_3) <= Boundary[2])
                    {
                        UpdateLocalMatrics(3);
                        Arm.Angle_4 = InitArm.Angle_4;
                        Mark[3] = 0;
                        Steps[3] = 0;
                        Directions[3] = 0;
                        Prelittlest[3] = Const.inf;
                        Prelittleb[3] = Const.inf;
                        while (Math.Abs(Arm.Angle_4 - InitArm.Angle_4) <= Boundary[3])
                        {
                            UpdateLocalMatrics(4);
                            Arm.Angle_5 = InitArm.Angle_5;
                            Mark[4] = 0;
                            Steps[4] = 0;
                            Directions[4] = 0;
                            Prelittlest[4] = Const.inf;
                            Prelittleb[4] = Const.inf;
                            while (Math.Abs(Arm.Angle_5 - InitArm.Angle_5) <= Boundary[4])
                            {
                                UpdateLocalMatrics(5);
                                Arm.Angle_6 = InitArm.Angle_6;
                                Mark[5] = 0;
                                Steps[5] = 0;
                                Directions[5] = 0;
                                Prelittlest[5] = Const.inf;
                                Prelittleb[5] = Const.inf;
                                while (Math.Abs(Arm.Angle_6 - InitArm.Angle_6) <= Boundary[5])
                                {
                                    UpdateLocalMatrics(6);
                                    Arm.Angle_7 = InitArm.Angle_7;
                                    Mark[6] = 0;
                                    Steps[6] = 0;
                                    Directions[6] = 0;
                                    Prelittlest[6] = Const.inf;
                                    Prelittleb[6] = Const.inf;
                                    // Joint 7 is the innermost level, where the target distance is
                                    // actually measured.
                                    while (Math.Abs(Arm.Angle_7 - InitArm.Angle_7) <= Boundary[6])
                                    {
                                        UpdateLocalMatrics(7);
                                        if (IfWithOperator)
                                        {
                                            // The operator is derived from the end effector frame,
                                            // which UpdateLocalMatrics(7) has just refreshed.
                                            CalOperatorWithoutInit();
											switch (Focus)
											{
												case 0:
													dif = Operator.CalDistance6(PosOrient);
													break;
												case 1:
													dif = Operator.CalDistance3(PosOrient);
													break;
												case 2:
													dif = Operator.CalDistance3Angle(PosOrient);
													break;
												default:
													dif = Operator.CalDistance6(PosOrient);
													break;

											}
                                        }
                                        else
                                        {
											switch (Focus)
											{
												case 0:
													dif = EndEffector.CalDistance6(PosOrient);
													break;
												case 1:
													dif = EndEffector.CalDistance3(PosOrient);
													break;
												case 2:
													dif = EndEffector.CalDistance3Angle(PosOrient);
													break;
												default:
													dif = EndEffector.CalDistance6(PosOrient);
													break;

											}
                                        }
                                        // Tracks the best configuration of the whole search,
                                        // handed back through the ref parameters even when the
                                        // search fails.
                                        if (dif < MinError)
                                        {
                                            MinError = dif;
                                            MinErrorArm = Arm;
                                        }
                                        // Any configuration under the current tolerance ends the
                                        // search at once with Arm holding it.
                                        if (dif < ErrorControl)
                                        {
                                            return true;
                                        }
                                        // A locked joint 7 is evaluated once at its current angle
                                        // and not stepped.
                                        if (IfLocked[6])
                                        {
                                            Prelittlest[6] = dif;
                                            break;   // running the last singleton
                                        }
                                        /* J7 */
                                        if (Mark[6] == 0)   //Not needs baoluo
                                        {
                                            // Steps negative while the error keeps falling. Once
                                            // it rises above the previous negative value, the
                                            // sweep switches to positive, starting one step above
                                            // the start angle. With errors 10 at start, 8 at -1
                                            // and 9 at -2, the next try is +1.
                                            if (Directions[6] != 0 && Prelittleb[6] < dif)
                                            {
                                                Mark[6] = 1;
                                                Steps[6] += 1;
                                                Arm.Angle_7 = InitArm.Angle_7 + Steps[6] * Accuarcy[6];
                                            }
                                            else
                                            {
                                                Prelittleb[6] = dif;
                                                if (Directions[6] == 0)
                                                {
                                                    Prelittlest[6] = dif;
                                                }
                                                Directions[6]++;
                                                Arm.Angle_7 = InitArm.Angle_7 - Directions[6] * Accuarcy[6];
                                            }

                                        }
                                        else //needs baoluo
                                        {
                                            // The positive sweep continues while the error does
                                            // not exceed the last accepted value, first compared
                                            // with the start error. It ends at the first rise.
                                            if (Prelittlest[6] < dif)
                                            {
                                                break;
                                            }
                                            else
                                            {
                                                Prelittlest[6] = dif;
                                                Steps[6] += 1;
                                                Arm.Angle_7 = InitArm.Angle_7 + Steps[6] * Accuarcy[6];
                                            }
                                        }
                                    }
                                    //J7 半循环终止
                                    Dif[5] = Math.Min(Prelittlest[6], Prelittleb[6]);
                                    // Joint 7's best is the lower of its two sweep results. A
                                    // locked joint 6 passes that score outward without stepping.
                                    if (IfLocked[5])
                                    {
                                        Prelittlest[5] = Dif[5];
                                        break;
                                    }
                                    /* J6  */
                                    if (Mark[5] == 0)   //Not needs baoluo
                                    {
                                        // Same sweep as joint 7, except that && binds before ||.
                                        // An inner best above 5 × MinError also forces the switch:
                                        // with MinError 2, a score of 12 exceeds 10.
                                        if (Directions[5] != 0 && Prelittleb[5] < Dif[5] || Dif[5] > MinError * ControlParam)
                                        {
                                            Mark[5] = 1;
                                            Steps[5] += 1;
                                            Arm.Angle_6 = InitArm.Angle_6 + Steps[5] * Accuarcy[5];
                                        }
                                        else
                                        {
                                            Prelittleb[5] = Dif[5];
                                            if (Directions[5] == 0)
                                            {
                                                Prelittlest[5] = Dif[5];
                                            }
                                            Directions[5]++;
                                            Arm.Angle_6 = InitArm.Angle_6 - Directions[5] * Accuarcy[5];
                                        }

                                    }
                                    else //needs baoluo
                                    {
                                        // Ends joint 6's sweep when the score rises or exceeds
                                        // five times the global best, returning control to joint
                                        // 5.
                                        if (Prelittlest[5] < Dif[5] || Dif[5] > MinError * ControlParam)
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            Prelittlest[5] = Dif[5];
                                            Steps[5] += 1;
                                            Arm.Angle_6 = InitArm.Angle_6 + Steps[5] * Accuarcy[5];
                                        }
                                    }
                                }
                                //J6 半循环终止
                                Dif[4] = Math.Min(Prelittlest[5], Prelittleb[5]);
                                // Joints 5 to 1 repeat joint 6's pattern, each scoring an angle by
                                // the best error its inner joints reached.
                                if (IfLocked[4])
                                {
                                    Prelittlest[4] = Dif[4];
                                    break;
                                }
                                /* J5  */
                                if (Mark[4] == 0)   //Not needs baoluo
                                {
                                    if (Directions[4] != 0 && Prelittleb[4] < Dif[4] || Dif[4] > MinError * ControlParam)
                                    {
                                        Mark[4] = 1;
                                        Steps[4] += 1;
                                        Arm.Angle_5 = InitArm.Angle_5 + Steps[4] * Accuarcy[4];
                                    }
                                    else
                                    {
                                        Prelittleb[4] = Dif[4];
                                        if (Directions[4] == 0)
                                        {
                                            Prelittlest[4] = Dif[4];
                                        }
                                        Directions[4]++;
                                        Arm.Angle_5 = InitArm.Angle_5 - Directions[4] * Accuarcy[4];
                                    }

                                }
                                else //needs baoluo
                                {
                                    // Ends joint 5's positive sweep on a rise or on exceeding 5 ×
                                    // MinError.
                                    if (Prelittlest[4] < Dif[4] || Dif[4] > MinError * ControlParam)
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        Prelittlest[4] = Dif[4];
                                        Steps[4] += 1;
                                        Arm.Angle_5 = InitArm.Angle_5 + Steps[4] * Accuarcy[4];
                                    }
                                }
                            }
                            //J5 半循环终止
                            Dif[3] = Math.Min(Prelittlest[4], Prelittleb[4]);
                            // A locked joint 4 keeps its angle and passes its inner best outward.
                            if (IfLocked[3])
                            {
                                Prelittlest[3] = Dif[3];
                                break;
                            }
                            /* J4  */
                            if (Mark[3] == 0)   //Not needs baoluo
                            {
                                if (Directions[3] != 0 && Prelittleb[3] < Dif[3] || Dif[3] > MinError * ControlParam)
                                {
                                    Mark[3] = 1;
                                    Steps[3] += 1;
                                    Arm.Angle_4 = InitArm.Angle_4 + Steps[3] * Accuarcy[3];
                                }
                                else
                                {
                                    Prelittleb[3] = Dif[3];
                                    if (Directions[3] == 0)
                                    {
                                        Prelittlest[3] = Dif[3];
                                    }
                                    Directions[3]++;
                                    Arm.Angle_4 = InitArm.Angle_4 - Directions[3] * Accuarcy[3];
                                }

                            }
                            else //needs baoluo
                            {
                                if (Prelittlest[3] < Dif[3] || Dif[3] > MinError * ControlParam)
                                {
                                    break;
                                }
                                else
                                {
                                    Prelittlest[3] = Dif[3];
                                    Steps[3] += 1;
                                    Arm.Angle_4 = InitArm.Angle_4 + Steps[3] * Accuarcy[3];
                                }
                            }
                        }
                        //J4 半循环终止
                        Dif[2] = Math.Min(Prelittlest[3], Prelittleb[3]);
                        // A locked joint 3 keeps its angle, so only joints 4 to 7 vary under it.
                        if (IfLocked[2])
                        {
                            Prelittlest[2] = Dif[2];
                            break;
                        }
                        /* J3  */
                        if (Mark[2] == 0)   //Not needs baoluo
                        {
                            if (Directions[2] != 0 && Prelittleb[2] < Dif[2] || Dif[2] > MinError * ControlParam)
                            {
                                Mark[2] = 1;
                                Steps[2] += 1;
                                Arm.Angle_3 = InitArm.Angle_3 + Steps[2] * Accuarcy[2];
                            }
                            else
                            {
                                Prelittleb[2] = Dif[2];
                                if (Directions[2] == 0)
                                {
                                    Prelittlest[2] = Dif[2];
                                }
                                Directions[2]++;
                                Arm.Angle_3 = InitArm.Angle_3 - Directions[2] * Accuarcy[2];
                            }

                        }
                        else //needs baoluo
                        {
                            if (Prelittlest[2] < Dif[2] || Dif[2] > MinError * ControlParam)
                            {
                                break;
                            }
                            else
                            {
                                Prelittlest[2] = Dif[2];
                                Steps[2] += 1;
                                Arm.Angle_3 = InitArm.Angle_3 + Steps[2] * Accuarcy[2];
                            }
                        }
                    }
                    //J3 半循环终止
                    Dif[1] = Math.Min(Prelittlest[2], Prelittleb[2]);
                    // A locked joint 2 keeps its angle and passes its inner best outward.
                    if (IfLocked[1])
                    {
                        Prelittlest[1] = Dif[1];
                        break;
                    }
                    /* J2  */
                    if (Mark[1] == 0)   //Not needs baoluo
                    {
                        if (Directions[1] != 0 && Prelittleb[1] < Dif[1] || Dif[1] > MinError * ControlParam)
                        {
                            Mark[1] = 1;
                            Steps[1] += 1;
                            Arm.Angle_2 = InitArm.Angle_2 + Steps[1] * Accuarcy[1];
                        }
                        else
                        {
                            Prelittleb[1] = Dif[1];
                            if (Directions[1] == 0)
                            {
                                Prelittlest[1] = Dif[1];
                            }
                            Directions[1]++;
                            Arm.Angle_2 = InitArm.Angle_2 - Directions[1] * Accuarcy[1];
                        }

                    }
                    else //needs baoluo
                    {
                        if (Prelittlest[1] < Dif[1] || Dif[1] > MinError * ControlParam)
                        {
                            break;
                        }
                        else
                        {
                            Prelittlest[1] = Dif[1];
                            Steps[1] += 1;
                            Arm.Angle_2 = InitArm.Angle_2 + Steps[1] * Accuarcy[1];
                        }
                    }
                }
                //J2 半循环终止
                Dif[0] = Math.Min(Prelittlest[1], Prelittleb[1]);
                // A locked joint 1 leaves the outermost loop after one evaluation, so the search
                // fails unless something already beat ErrorControl.
                if (IfLocked[0])
                {
                    break;
                }
                /* J1  */
                if (Mark[0] == 0)   //Not needs baoluo
                {
                    // Joint 1 sweeps like the others, and once its positive sweep ends the whole
                    // search has failed.
                    if (Directions[0] != 0 && Prelittleb[0] < Dif[0] || Dif[0] > MinError * ControlParam)
                    {
                        Mark[0] = 1;
                        Steps[0] += 1;
                        Arm.Angle_1 = InitArm.Angle_1 + Steps[0] * Accuarcy[0];
                    }
                    else
                    {
                        Prelittleb[0] = Dif[0];
                        if (Directions[0] == 0)
                        {
                            Prelittlest[0] = Dif[0];
                        }
                        Directions[0]++;
                        Arm.Angle_1 = InitArm.Angle_1 - Directions[0] * Accuarcy[0];
                    }

                }
                else //needs baoluo
                {
                    // The search fails when joint 1's positive sweep rises or passes 5 × MinError,
                    // or when its angle leaves the ±180 boundary.
                    if (Prelittlest[0] < Dif[0] || Dif[0] > MinError * ControlParam)
                    {
                        break;
                    }
                    else
                    {
                        Prelittlest[0] = Dif[0];
                        Steps[0] += 1;
                        Arm.Angle_1 = InitArm.Angle_1 + Steps[0] * Accuarcy[0];
                    }
                }
            }
            //不存在解 终止
            return false;
        }

        /// <summary>
        /// Array overloads report the solved angles in ArmAngle but leave this arm's angles as they
        /// were.
        /// </summary>
        public bool CalAnglesFromOperatorPosOrient(ref float[] ArmAngle,TeleRobotPosOrientClass PosOrient)
        {
            return CalAnglesFromPosOrient(ref ArmAngle, PosOrient, true);
        }

        public bool CalAnglesFromEndEffectorPosOrient(ref float[] ArmAngle, TeleRobotPosOrientClass PosOrient)
        {
            return CalAnglesFromPosOrient(ref ArmAngle, PosOrient, false);
        }

        /// <summary>
        /// ArmAngle must hold at least seven entries and is written only on success. Arm is set
        /// back to its entry angles on both outcomes.
        /// </summary>
        private bool CalAnglesFromPosOrient(ref float[] ArmAngle, TeleRobotPosOrientClass PosOrient, bool IfWithOperator)
        {
            TeleRobotArm InitArm = Arm;
            bool jnll = CalAnglesFromPosOrient(PosOrient, IfWithOperator);
            if (jnll)
            {
                ArmAngle[0] = Arm.Angle_1;
                ArmAngle[1] = Arm.Angle_2;
                ArmAngle[2] = Arm.Angle_3;
                ArmAngle[3] = Arm.Angle_4;
                ArmAngle[4] = Arm.Angle_5;
                ArmAngle[5] = Arm.Angle_6;
                ArmAngle[6] = Arm.Angle_7;
            }
            Arm = InitArm;
            return jnll;
        }

        public bool CalAnglesFromOperatorPosOrient(ref float[] ArmAngle, TeleRobotPosOrient6 PosOrient)
        {
            TeleRobotPosOrientClass PosOrient6 = new TeleRobotPosOrientClass(PosOrient);
            return CalAnglesFromPosOrient(ref ArmAngle, PosOrient6, true);
        }

        public bool CalAnglesFromEndEffectorPosOrient(ref float[] ArmAngle, TeleRobotPosOrient6 PosOrient)
        {
            TeleRobotPosOrientClass PosOrient6 = new TeleRobotPosOrientClass(PosOrient);
            return CalAnglesFromPosOrient(ref ArmAngle, PosOrient6, false);
        }

        /// <summary>
        /// Tries ArmCal first, with a 0.5 posture tolerance, only when IfUseArmCal is set and no
        /// joint is locked. Otherwise, or if ArmCal reports no change, it runs the full search with
        /// a 10 tolerance. End effector targets are read from PosOrient.EndEffector, and operator
        /// targets from PosOrient itself.
        /// </summary>
        public bool CalJointAngles(TeleRobotPosOrientClass PosOrient, bool IfWithOperator, bool IfUseArmCal)
        {
            bool IfSucc = false;
            // This local shadows the IfLocked field and holds the result of IfHasJointLocked.
            bool IfLocked = IfHasJointLocked();
            if (IfUseArmCal && !IfLocked)
            {
                // Read by the Focus 2 search that CalJointAnglesFromEndEffectorByArmCal runs
                // before calling ArmCal.
                AngleErrorCtrl = 0.5;
                if (IfWithOperator)
                {
                    IfSucc = CalJointAnglesFromOperatorByArmCal(PosOrient);
                }
                else
                {
                    IfSucc = CalJointAnglesFromEndEffectorByArmCal(PosOrient.EndEffector);
                }
            }

            if (!IfUseArmCal || IfLocked || !IfSucc)
            {
                // write log
                if (CommonFun.ExternalWriteLog != null)
                {
                    // Logged only when a logging delegate is attached.
                    CommonFun.ExternalWriteLog("Searching algorithm is used for reverse calculaiton");
                }
                AngleErrorCtrl = 10;
                if (IfWithOperator)
                {
                    IfSucc = CalAnglesFromOperatorPosOrient(PosOrient);
                }
                else
                {
                    IfSucc = CalAnglesFromEndEffectorPosOrient(PosOrient.EndEffector);
                }
            }

            return IfSucc;
        }

        // target : in work table, current : in world
        public bool CalJointAnglesByArmCal(TeleRobotPosOrient6 TargetPos, TeleRobotPosOrientClass CurrentPos)
        {
            // Converts the six-value target so the class overload can be used.
            TeleRobotPosOrientClass PosOrient6 = new TeleRobotPosOrientClass(TargetPos);
            return CalJointAnglesByArmCal(PosOrient6, CurrentPos);
        }

        // target: operator or end effector 
        public bool CalJointAnglesFromOperatorByArmCal(TeleRobotPosOrientClass OperatorPos)  // Arm should have been updated
        {
            // Works on a copy so that this arm's Operator and EndEffector keep their values. The
            // copy takes base, angles and locks from this arm.
            TeleRobotArmClass TempArm = new TeleRobotArmClass(this);
            CommonFun.CopyPosOrient6(TempArm.Operator, OperatorPos);
            TempArm.CalEndEffectorFromOperator();
            return CalJointAnglesFromEndEffectorByArmCal(TempArm.EndEffector);
        }

        // target: operator or end effector 
        public bool CalJointAnglesFromEndEffectorByArmCal(TeleRobotPosOrientClass EndEffectorPos)  // Arm should have been updated
        {
            // A coarse posture-focused search first moves Arm toward the target orientation, and
            // its success flag is ignored. The refreshed end effector then gives ArmCal its
            // starting pose for the remaining move.
            CalAnglesFromEndEffectorPosOrientFocusOnPosture(EndEffectorPos);
            CalEndEffector(true);
            TeleRobotPosOrientClass EndEffectorNow = new TeleRobotPosOrientClass(EndEffector);
            return CalJointAnglesByArmCal(EndEffectorPos, EndEffectorNow);
        }

        // target: operator or end effector 
        public bool CalJointAnglesFromEndEffectorByArmCal(TeleRobotPosOrient6 EndEffectorPos)  // Arm should have been updated
        {
            // Same flow as the class overload, except the current end effector pose is copied with
            // CopyPosOrient6.
            CalAnglesFromEndEffectorPosOrientFocusOnPosture(EndEffectorPos);
            CalEndEffector(true);
            TeleRobotPosOrientClass EndEffectorNow = new TeleRobotPosOrientClass();
            CommonFun.CopyPosOrient6(EndEffectorNow,EndEffector);
            return CalJointAnglesByArmCal(EndEffectorPos, EndEffectorNow);
        }

        // calculate angles with ArmCal Algorithms 

        public bool CalJointAnglesByArmCal(TeleRobotPosOrientClass TargetEndEffectorPos, TeleRobotPosOrientClass CurrentEndEffectorPos)
        {
            // Derives the target relative to the current end effector pose with
            // CalLocalFromGlobal.
            TeleRobotPosOrientClass RelativePosOrient = new TeleRobotPosOrientClass();
            TeleRobotPosOrientClass.CalLocalFromGlobal(RelativePosOrient, CurrentEndEffectorPos, TargetEndEffectorPos);
            return CalJointAnglesByArmCalFromRelative(RelativePosOrient);
        }

        // does not consider operator position, only end effector position
        public bool CalJointAnglesByArmCalFromRelative(TeleRobotPosOrientClass Relative)
        {
            unsafe
            {
                // The solver starts from the current angles and receives only the relative
                // position, with zero orientation terms.
                CommonFun.ArmCal.SetAngle(Arm.Angle_1, Arm.Angle_2, Arm.Angle_3, Arm.Angle_4, Arm.Angle_5, Arm.Angle_6, Arm.Angle_7);
                CommonFun.ArmCal.ReverseCal(Relative.Pos_X, Relative.Pos_Y, Relative.Pos_Z, 0, 0, 0, 1);
                TeleRobotArm OldArm = Arm;
                // Reads seven results from ArmCal's JointAngle buffer in joint order.
                Arm.Angle_1 = (float)(*(CommonFun.ArmCal.JointAngle + 0));
                Arm.Angle_2 = (float)(*(CommonFun.ArmCal.JointAngle + 1));
                Arm.Angle_3 = (float)(*(CommonFun.ArmCal.JointAngle + 2));
                Arm.Angle_4 = (float)(*(CommonFun.ArmCal.JointAngle + 3));
                Arm.Angle_5 = (float)(*(CommonFun.ArmCal.JointAngle + 4));
                Arm.Angle_6 = (float)(*(CommonFun.ArmCal.JointAngle + 5));
                Arm.Angle_7 = (float)(*(CommonFun.ArmCal.JointAngle + 6));
                // Seven angles identical to the previous ones count as no solution. Arm then still
                // holds them.
                if (HasSameAngles(OldArm))
                    return false;
                else
                    return true;
            }
          
        }

        // EndEffector operation

        public TeleRobotPosOrientClass CalEndMove(TeleRobotPosOrientClass StartPos, bool IfWithOperator, float DeltaForwardBackword, float DeltaLeftRight, float DeltaUpDown, float TwistLeftRight, float PitchDownUp, float RollRightLeft)
        {
            // Deltas are expressed in the moving frame. Forward, left and up map to X, Y and Z,
            // and twist, pitch and roll map to the Z, Y and X angles.
            TeleRobotPosOrientClass DeltaPos = new TeleRobotPosOrientClass();
            DeltaPos.Pos_X = DeltaForwardBackword;
            DeltaPos.Pos_Y = DeltaLeftRight;
            DeltaPos.Pos_Z = DeltaUpDown;
            DeltaPos.Orient_Rz = TwistLeftRight;
            DeltaPos.Orient_Ry = PitchDownUp;
            DeltaPos.Orient_Rx = RollRightLeft;

            // Works on a copy so this arm is not moved. The copy starts from the angles stored
            // with StartPos.
            TeleRobotArmClass TempArm = new TeleRobotArmClass(this);
            TempArm.CopyAngles(StartPos.Arm);
            TeleRobotPosOrientClass ResultPos = new TeleRobotPosOrientClass();

            if (IfWithOperator)
            {
                // The delta passes through the operator offset's CoordTransformZYX.
                // CalPosOfPointInEndEffector then places the result in world using StartPos's
                // angles.
                TeleRobotPosOrientClass RelativeInOperator = TempArm.OperatorInEndEffector.CoordTransformZYX(DeltaPos);
                ResultPos = TempArm.CalPosOfPointInEndEffector(RelativeInOperator);

                // The solve result is ignored. The returned pose carries whatever angles TempArm
                // ends with.
                TempArm.CalJointAngles(ResultPos, IfWithOperator, TeleRobotSettings.IfUseArmCal);
            }
            else
            {
                TeleRobotPosOrientClass RelativeInEndEffector = TempArm.EndEffectorInJ7.CoordTransformZYX(DeltaPos);
                // The target is stored in ResultPos.EndEffector, which CalJointAngles reads when
                // IfWithOperator is false.
                CommonFun.CopyPosOrient(ref ResultPos.EndEffector, TempArm.CalPosOfPointInJ7(RelativeInEndEffector));

                TempArm.CalJointAngles(ResultPos, IfWithOperator, TeleRobotSettings.IfUseArmCal);
            }
            // The result pairs the target pose with the solved angle record.
            ResultPos.Arm = TempArm.Arm;
            return ResultPos;
        }

        /// <summary>
        /// Uses exact float equality on the seven angles. Pitch and yaw are not compared.
        /// </summary>
        private bool HasSameAngles(TeleRobotArm OtherArm)
        {
            if (Arm.Angle_1==OtherArm.Angle_1 && Arm.Angle_2 == OtherArm.Angle_2 &&
                Arm.Angle_3 == OtherArm.Angle_3 && Arm.Angle_4 == OtherArm.Angle_4 &&
                Arm.Angle_5 == OtherArm.Angle_5 && Arm.Angle_6 == OtherArm.Angle_6 &&
                Arm.Angle_7 == OtherArm.Angle_7)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Zeros make every size parameter fall back to its default.
        /// </summary>
        public void GenPredefinedPointsToReach(Point3D StartPoint)
        {
            GenPredefinedPointsToReach(StartPoint, 0, 0, 0, 0, 0);
        }

        /// <summary>
        /// Places points on a cylinder of radius Radius around the X axis, starting at MidPoint's
        /// angle in the YZ plane, then saves the list to its file. New points are appended and
        /// earlier ones kept. A null MidPoint takes the same coordinates as the default base.
        /// </summary>
        public void GenPredefinedPointsToReach(Point3D MidPoint, double DeltaX, double DeltaTheta, double Radius, double MaxDevX, double MinDevX)
        {
            if (MidPoint == null)
            {
                MidPoint = new Point3D(7704, -847.8417, -1211.3);
            }
            double phi = Math.Atan2(MidPoint.z, MidPoint.y);

            // Zero means "use default": a 500 step, 10 degree angle step, ArmSafetyRadius and a
            // 24000 span.
            if (DeltaX == 0)
                DeltaX = 500;   // step length
            if (DeltaTheta == 0)
                DeltaTheta = 10;   //step angle
            if (Radius == 0)
                Radius = ArmSafetyRadius;
            if (MaxDevX == 0)
                MaxDevX = 24000;
            //X方向采样次数
            int nNumX = (int)((MaxDevX - MinDevX) / DeltaX);
            //theta方向采样次数
            int nNumTheta = (int)(360 / DeltaTheta);


            // as a straight line distribution
            for (int i = -nNumX / 2; i < nNumX / 2; i++)
            {
                double XStart;   // X start point
                // For an odd count, each side shifts one step away from MidPoint. With 47 samples,
                // i = 0 gives MidPoint.x - 500 and i = 1 gives MidPoint.x + 1000.
                if (nNumX % 2 == 0)
                {
                    XStart = MidPoint.x;
                }
                else
                {
                    if (i <= 0)
                    {
                        XStart = MidPoint.x - DeltaX;
                    }
                    else
                    {
                        XStart = MidPoint.x + DeltaX;
                    }
                }

                for (int j = 0; j < nNumTheta; j++)
                {
                    TeleRobotPosOrientClass pos = new TeleRobotPosOrientClass();
                    pos.Pos_X = (float)(XStart + i*DeltaX);
                    // Angles start at phi and advance by DeltaTheta degrees converted to radians.
                    // Y takes the cosine and Z the sine.
                    double theta = phi + DeltaTheta * Const.Degree2Rad * j;
                    pos.Pos_Z = (float)(Radius * Math.Sin(theta));
                    pos.Pos_Y = (float)(Radius * Math.Cos(theta));
                    CommonFun.CalHTYOrient2(pos);
                    PredefinedPointsToReach.Points.Add(pos);
                }
            }

            //保存文件
            PredefinedPointsToReach.SavePosOrientFileWithNames(PredefinedPointsToReach.PointsFileName, object_type.ARM);

        }

        /// <summary>
        /// Considers only Marked points and compares positions alone. Returns the stored object
        /// rather than a copy, keeps the first of equal distances, and returns null when no point
        /// is marked.
        /// </summary>
        public TeleRobotPosOrientClass FindCloestPredefinedPoint(TeleRobotPosOrientClass Destination)
        {
            double MinDistance = Const.inf;
            TeleRobotPosOrientClass ReturnPoint = null;
            for (int i = 0; i < PredefinedPointsToReach.Points.Count; i++)
            {
                if (PredefinedPointsToReach.Points[i].Marked)
                {
                    double Distance = Destination.CalDistance3(PredefinedPointsToReach.Points[i]);
                    if (Distance < MinDistance)
                    {
                        MinDistance = Distance;
                        ReturnPoint = PredefinedPointsToReach.Points[i];
                    }
                }
            }
            return ReturnPoint;
        }

        public bool IfReachable(int StartJoint, TeleRobotPosOrientClass Destination)
        {
            return true;
        }
    }
}
