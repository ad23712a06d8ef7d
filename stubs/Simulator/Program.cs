// Stand-in for the 3D simulator, a renderer that is not rebuilt. It keeps the scene the client
// sends it (arms, objects and crew, cameras, grasps), prints every record, answers the state
// queries and sends the new state after each record that changes the scene, to the sender's
// address on the client's ReceivingPort, with a collision record: the distances between the
// positions it knows. Arm poses come from the client's own arm model (TeleRobotArmClass), object
// poses from the scene file Objects.txt, the objects it may report from CollisionObjects.txt.
// Ports and the address come from TeleRobot_Settings.txt in the working directory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using FenreNo;

namespace SimulatorStandIn
{
    static class Program
    {
        static readonly Dictionary<short, TeleRobotArmClass> Arms = new Dictionary<short, TeleRobotArmClass>();
        static readonly Dictionary<short, TeleRobotPosOrient6> Objects = new Dictionary<short, TeleRobotPosOrient6>();
        static readonly Dictionary<short, short> Grasped = new Dictionary<short, short>();
        static Dictionary<short, string> CollisionIDs;
        static UdpClient Socket;

        static int Main()
        {
            TeleRobotSettings.ReadSettings("TeleRobot_Settings.txt");
            foreach (TeleRobotArmClass Arm in new TeleRobotArmList("Arms.txt").ArmList) Arms[Arm.Arm.ArmID] = Arm;
            foreach (TeleRobotObjectClass Object in new TeleRobotObjectList("Objects.txt").ObjectList) Objects[Object.Object.ObjectID] = Object.Object.PosOrient6;
            CollisionIDs = new TeleRobotCollision("CollisionObjects.txt").IDNames;

            Socket = new UdpClient();
            Socket.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, 1);
            Socket.Client.Bind(new IPEndPoint(IPAddress.Parse(TeleRobotSettings.PrimarySimulatorIPs[0]), TeleRobotSettings.SendingPort));
            Console.WriteLine("Simulator stand-in on " + Socket.Client.LocalEndPoint + ", replies to port " + TeleRobotSettings.ReceivingPort);
            IPEndPoint From = new IPEndPoint(IPAddress.Any, 0);
            while (true)
            {
                byte[] Record = Socket.Receive(ref From);
                IPEndPoint Client = new IPEndPoint(From.Address, TeleRobotSettings.ReceivingPort);
                if (Record.Length < 4 || Record[0] != Const.idcode1) continue;
                try
                {
                    Handle(Record, Client);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("bad record " + Record[1] + ": " + ex.Message);
                }
            }
        }

        static void Handle(byte[] Record, IPEndPoint Client)
        {
            short ID = BitConverter.ToInt16(Record, 2);
            switch (Record[1])
            {
                case 98:
                    TeleRobotArm Arm = FromBytes<TeleRobotArm>(Record);
                    Arms[ID].CopyAngles(Arm);
                    Console.WriteLine("arm " + ID + " angles " + string.Join(",", Arm.Angle_1, Arm.Angle_2, Arm.Angle_3, Arm.Angle_4, Arm.Angle_5, Arm.Angle_6, Arm.Angle_7) + " pitch/yaw " + Arm.TH_Pitch + "," + Arm.TH_Yaw);
                    SendArmState(ID, Client);
                    if (Grasped.ContainsKey(ID)) MoveWithArm(ID, Client);
                    SendCollision(ID, Client);
                    break;
                case 100:
                    TeleRobotObject Object = FromBytes<TeleRobotObject>(Record);
                    Objects[ID] = Object.PosOrient6;
                    Console.WriteLine("object " + ID + " pose " + PoseText(Object.PosOrient6));
                    SendObjectState(ID, Client);
                    SendCollision(1, Client);
                    break;
                case 97:
                    Console.WriteLine("camera " + ID + " \"" + Encoding.Unicode.GetString(Record, 34, Record.Length - 34) + "\" base " + BitConverter.ToInt16(Record, 4)
                        + " pose " + string.Join(",", Enumerable.Range(0, 6).Select(i => BitConverter.ToSingle(Record, 6 + 4 * i))) + " field of view " + BitConverter.ToSingle(Record, 30));
                    SendCameraState(Record, Client);
                    break;
                case 102:
                    short ObjectID = BitConverter.ToInt16(Record, 4);
                    bool IfGrasp = BitConverter.ToInt16(Record, 6) == 1;
                    Console.WriteLine("arm " + ID + (IfGrasp ? " grasps " : " releases ") + ObjectID);
                    if (IfGrasp)
                    {
                        Grasped[ID] = ObjectID;
                        MoveWithArm(ID, Client);
                    }
                    else if (Grasped.ContainsKey(ID) && Grasped[ID] == ObjectID)
                    {
                        Grasped.Remove(ID);
                    }
                    break;
                case 112:
                    SendArmState(ID, Client);
                    break;
                case 101:
                    SendObjectState(ID, Client);
                    break;
                case 105:
                    Console.WriteLine("view window " + Record[2] + " shows camera " + BitConverter.ToInt16(Record, 3));
                    break;
                case 104:
                case 144:
                case 145:
                case 146:
                    Console.WriteLine("flag record " + Record[1] + ": " + BitConverter.ToString(Record, 2));
                    break;
                default:
                    Console.WriteLine("record " + Record[1] + ": " + BitConverter.ToString(Record, 2));
                    break;
            }
        }

        /// <summary>
        /// The grasped object sits where the arm carries its operator.
        /// </summary>
        static void MoveWithArm(short ArmID, IPEndPoint Client)
        {
            TeleRobotArmClass Arm = Arms[ArmID];
            Arm.CalOperator(true);
            TeleRobotPosOrient6 Pose = new TeleRobotPosOrient6();
            CommonFun.CopyPosOrient(ref Pose, Arm.Operator);
            Objects[Grasped[ArmID]] = Pose;
            SendObjectState(Grasped[ArmID], Client);
        }

        /// <summary>
        /// The nearest object to the arm (its joints and end) and the nearest object to what the
        /// arm carries (the arm again when it carries nothing). The arm and base markers (1-4) and
        /// the carried object are not obstacles.
        /// </summary>
        static void SendCollision(short ArmID, IPEndPoint Client)
        {
            if (!Arms.ContainsKey(ArmID)) return;
            TeleRobotArmClass Arm = Arms[ArmID];
            Arm.CalOperator(true);
            short Carried = Grasped.ContainsKey(ArmID) ? Grasped[ArmID] : (short)-1;
            List<short> Obstacles = Objects.Keys.Where(ID => ID > 4 && ID != Carried && CollisionIDs.ContainsKey(ID)).ToList();
            Func<TeleRobotPosOrient6, TeleRobotPosOrientClass, double> Distance = (a, b) =>
                Math.Sqrt((a.Pos_X - b.Pos_X) * (a.Pos_X - b.Pos_X) + (a.Pos_Y - b.Pos_Y) * (a.Pos_Y - b.Pos_Y) + (a.Pos_Z - b.Pos_Z) * (a.Pos_Z - b.Pos_Z));
            Func<short, double> ToArm = ID => Enumerable.Range(2, 7).Min(i => Distance(Objects[ID], Arm.GlobalPos[i]));
            TeleRobotCollisionData Data = new TeleRobotCollisionData();
            Data.idcode1 = Const.idcode1;
            Data.idcode2 = Const.idcode2_GetCollision;
            Data.CollisionType = (byte)ArmID;
            Data.ObjectID1 = ArmID;
            Data.ObjectID2 = Obstacles.OrderBy(ToArm).First();
            Data.MinDistance = (float)ToArm(Data.ObjectID2);
            Data.ObjectID11 = Data.ObjectID1;
            Data.ObjectID22 = Data.ObjectID2;
            Data.MinDistanceHTY = Data.MinDistance;
            if (Carried > 0)
            {
                TeleRobotPosOrientClass Held = new TeleRobotPosOrientClass(Objects[Carried]);
                Data.ObjectID11 = Carried;
                Data.ObjectID22 = Obstacles.OrderBy(ID => Distance(Objects[ID], Held)).First();
                Data.MinDistanceHTY = (float)Distance(Objects[Data.ObjectID22], Held);
            }
            Console.WriteLine("collision: arm " + ArmID + " nearest " + Data.ObjectID2 + " at " + Data.MinDistance.ToString("0") + ", " + Data.ObjectID11 + " nearest " + Data.ObjectID22 + " at " + Data.MinDistanceHTY.ToString("0"));
            Send(Data, Client);
        }

        static void SendArmState(short ID, IPEndPoint Client)
        {
            if (!Arms.ContainsKey(ID)) return;
            TeleRobotArmClass Arm = Arms[ID];
            Arm.CalOperator(true);
            TeleRobotArmState State = new TeleRobotArmState();
            State.idcode1 = Const.idcode1;
            State.idcode2 = 0x70;
            State.ArmID = ID;
            State.Angle_1 = Arm.Arm.Angle_1; State.Angle_2 = Arm.Arm.Angle_2; State.Angle_3 = Arm.Arm.Angle_3; State.Angle_4 = Arm.Arm.Angle_4;
            State.Angle_5 = Arm.Arm.Angle_5; State.Angle_6 = Arm.Arm.Angle_6; State.Angle_7 = Arm.Arm.Angle_7;
            State.TH_Pitch = Arm.Arm.TH_Pitch; State.TH_Yaw = Arm.Arm.TH_Yaw;
            CommonFun.CopyPosOrient(ref State.EndEffector, Arm.EndEffector);
            Send(State, Client);
        }

        static void SendObjectState(short ID, IPEndPoint Client)
        {
            if (!Objects.ContainsKey(ID)) return;
            TeleRobotObjectState State = new TeleRobotObjectState();
            State.idcode1 = Const.idcode1;
            State.idcode2 = 0x65;
            State.ObjectID = ID;
            State.PosOrient6 = Objects[ID];
            Send(State, Client);
        }

        static void SendCameraState(byte[] Record, IPEndPoint Client)
        {
            TeleRobotCameraState State = new TeleRobotCameraState();
            State.idcode1 = Const.idcode1;
            State.idcode2 = 0x61;
            State.CameraID = BitConverter.ToInt16(Record, 2);
            State.PosOrient6.Pos_X = BitConverter.ToSingle(Record, 6);
            State.PosOrient6.Pos_Y = BitConverter.ToSingle(Record, 10);
            State.PosOrient6.Pos_Z = BitConverter.ToSingle(Record, 14);
            State.PosOrient6.Orient_Rz = BitConverter.ToSingle(Record, 18);
            State.PosOrient6.Orient_Ry = BitConverter.ToSingle(Record, 22);
            State.PosOrient6.Orient_Rx = BitConverter.ToSingle(Record, 26);
            State.FieldOfView = BitConverter.ToSingle(Record, 30);
            Send(State, Client);
        }

        static string PoseText(TeleRobotPosOrient6 Pose)
        {
            return string.Join(",", Pose.Pos_X, Pose.Pos_Y, Pose.Pos_Z, Pose.Orient_Rz, Pose.Orient_Ry, Pose.Orient_Rx);
        }

        static T FromBytes<T>(byte[] Bytes)
        {
            GCHandle Handle = GCHandle.Alloc(Bytes, GCHandleType.Pinned);
            try { return (T)Marshal.PtrToStructure(Handle.AddrOfPinnedObject(), typeof(T)); }
            finally { Handle.Free(); }
        }

        static void Send(object Struct, IPEndPoint Client)
        {
            byte[] Bytes = global::FenreNo.FenreNo.StructToBytes(Struct);
            Socket.Send(Bytes, Bytes.Length, Client);
        }
    }
}
