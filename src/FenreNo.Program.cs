using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Speech.Recognition;
using System.Net.Sockets;
using System.Diagnostics;

using AxWMPLib;

namespace FenreNo
{
    unsafe public partial class FenreNo : Form
    {
        #region Functions_20171120---按钮标记为待接受开始和接受停止
        /// <summary>
        /// Puts the replay buttons back in the not-started state: the start button shows its start
        /// caption, and stop and the position slider stay disabled until a replay begins.
        /// </summary>
        private void ResetReplayControls()
        {
            button_ReplayStart.Text = "开始";
            button_ReplayStop.Enabled = false;
            trackBar_ReplayStatus.Enabled = false;            
        }
        #endregion
        private static DateTime InitDateTime = DateTime.Now;
        public delegate void NetworkCmdSpecialProcessingDel(String ActionContent);
        public delegate void AdjustLayoutAndSizeDel();
        public delegate void AdjustLayoutDel();
        public delegate void AdjustSizeDel();
        public delegate void ContentProcessingDel(string ContentTxt);
        public delegate void DisableMoveButtonsDel();
        public delegate void DisplayMsgDel(string MsgTxt);
        public delegate void EnableMoveButtonsDel();
        public delegate void ListPointsWithFilterDel();
        public delegate void MakeConcurrentChangeDel();
        public delegate void ProcessCollisionDel();
        public delegate void RefreshButtonsDel();
        public delegate void RefreshButtonsForLockDel();
        public delegate void RefreshForCurrentTargetDel();
        public delegate void RefreshFunctionsDel();
        public delegate void RefreshJoyStickStatusDel(int Index);
        public delegate void RefreshLockStatusDel();
        public delegate void RefreshObjectDataDel();
        public delegate void RefreshObjectStateDel();
        public delegate void RefreshParamsDel(bool IfHTY1);
        public delegate void RefreshRunPathButtonDel();
        public delegate void RefreshTargetChangeDel();
        public delegate void RefreshTargetDataDel();
        public delegate void RefreshTargetDataWithTargetDel(TeleRobotTarget Target);
        public delegate void RefreshTargetMovingDel();
        public delegate void ResetDisplayDel();
        public delegate void SendMessageDel(string MsgTxt);
        public delegate void SetMoveButtonImagesDel();
        public delegate void SetMoveButtonsAbleStatusDel(bool IfEnabled);
        public delegate void SetRotateButtonImagesDel();
        public delegate void ShowConsistencyDel();
        public delegate void StartRunPathDel();
        public delegate void UpdateArmStateDel();
        public delegate void UpdateCameraStateDel();
        public delegate void UpdateObjectStateDel();
    }

    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The running copy itself is always among the processes found by this name, so a count
            // of 1 means no other copy is open; a second launch shows the notice and exits without
            // opening the form.
            if (Process.GetProcessesByName("FenreNo").Length <= 1)
            {
                Application.Run(new FenreNo());
                return;
            }
            MessageBox.Show("FenreNo已经在运行。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            Application.Exit();
        }
    }
}
namespace FenreNo.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the one shared instance so settings reads and writes from different
        /// threads are serialized.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }
    }
}
namespace FenreNo
{
    public enum control_method
    {
        DIRECT_CTRL_ANGLE,
        DIRECT_CTRL_DIS,
        END_CTRL_DIS,
        END_CTRL_ANGLE,
        UNKNOWN
    }
    public enum end_move_type
    {
        GO_FORWARD,
        GO_BACKWARD,
        GO_UP,
        GO_DOWN,
        GO_LEFT,
        GO_RIGHT,
        TWIST_LEFT,
        TWIST_RIGHT,
        PITCH_UP,
        PITCH_DOWN,
        ROLL_LEFT,
        ROLL_RIGHT,
        UNKNOWN
    }
    public enum object_type
    {
        ARM,
        CAMERA,
        HTY,
        OTHER,
        UNKNOWN
    }
    //遥操作机械臂的目标类型
    public struct TeleRobotArm
    {
        /// <summary>
        /// idcode1 and idcode2 head each message record and name its kind; this record uses 0 and
        /// 'O', while the state record below uses 'p', so the two must not be confused when sorting
        /// incoming data.
        /// </summary>
        public byte idcode1;	//数据命名空间 			识别码1 = 0
        public byte idcode2;	//数据名					识别码2 = 'O'
        public Int16 ArmID;		//傅里叶机械臂
        public float Angle_1;	//第一个关节转角 单位：度
        public float Angle_2;	//第二个关节转角 单位：度
        public float Angle_3;	//第三个关节转角 单位：度
        public float Angle_4;	//第四个关节转角 单位：度
        public float Angle_5;	//第五个关节转角 单位：度
        public float Angle_6;	//第六个关节转角 单位：度
        public float Angle_7;	//第七个关节转角 单位：度
        public float TH_Pitch;	//依附球的角度1 单位：度
        public float TH_Yaw;	//依附球的角度2 单位：度
    }
    //遥操作机械臂抓取的目标类型
    public struct TeleRobotArmGraspData
    {
        public byte idcode1;	//数据命名空间 			识别码1 = 0
        public byte idcode2;	//数据名					识别码2 = 'g'
        public Int16 ArmID;		//ID of the grasping arm
        /// <summary>
        /// An ObjectID of -1 pairs with IfGrasp 0 for a release or when nothing is held.
        /// </summary>
        public Int16 ObjectID;	//ID of the grasped object (-1 for release or no object)
        public Int16 IfGrasp;	//1 represents to grasp and 0 represents to release
    }
    //遥操作机械臂的关节参数
    public struct TeleRobotArmParam
    {
        /// <summary>
        /// The d values are offsets in radians and the l values are lengths in metres, while the
        /// joint angles in the arm records are in degrees, so a conversion is needed wherever they
        /// are combined.
        /// </summary>
        public float d1;	//第1个关节的转角偏置/弧度
        public float d2;	//第2个关节的转角偏置/弧度
        public float d3;	//第3个关节的转角偏置/弧度
        public float l3;	//L3连杆的长度/米
        public float d4;	//第4个关节的转角偏置/弧度
        public float l4;	//L4连杆的长度/米
        public float d5;	//第5个关节的转角偏置/弧度
        public float d6;	//第6个关节的转角偏置/弧度
        public float d7;	//第7个关节的转角偏置/弧度
    }
    //遥操作机械臂状态的目标类型
    public struct TeleRobotArmState
    {
        public byte idcode1;		//数据命名空间 			识别码1 = 0
        public byte idcode2;		//数据名					识别码2 = 'p'
        public Int16 ArmID;			//机械手ID
        public float Angle_1;		//第一个关节转角 单位：度
        public float Angle_2;		//第二个关节转角 单位：度
        public float Angle_3;		//第三个关节转角 单位：度
        public float Angle_4;		//第四个关节转角 单位：度
        public float Angle_5;		//第五个关节转角 单位：度
        public float Angle_6;		//第六个关节转角 单位：度
        public float Angle_7;		//第七个关节转角 单位：度
        public float TH_Pitch;		//依附球的角度1 单位：度
        public float TH_Yaw;		//依附球的角度2 单位：度
        /// <summary>
        /// EndEffector is carried only in the state record; the command record TeleRobotArm has
        /// joint angles alone.
        /// </summary>
        public TeleRobotPosOrient6 EndEffector;	//手爪位姿
    }
    //遥操作摄像机的目标类型
    public struct TeleRobotCamera
    {
        public byte idcode1;	//数据命名空间 			识别码1 = 0
        public byte idcode2;	//数据名					识别码2 = 'h'
        public Int16 CameraID;	//摄像机ID
        /// <summary>
        /// A BaseID of -1 means the pose is given in the scene frame, not relative to another
        /// object.
        /// </summary>
        public Int16 BaseID;	//摄像机坐标系所参考的物体ID -1表示场景坐标系
        public TeleRobotPosOrient6 PosOrient6;//相对于依附目标的坐标位置和坐标朝向
        public float FieldOfView;//摄像机光心和视景体对面中点之间连线与视景体对面水平边之间的夹角
        public string CameraName;//摄像机名称
    }
    public struct TeleRobotCameraState
    {
        public byte idcode1;		//数据命名空间 			识别码1 = 0
        public byte idcode2;		//数据名					识别码2 = 'j'
        public Int16 CameraID;		//摄像机ID
        /// <summary>
        /// State records give poses in the global frame, whereas TeleRobotCamera and
        /// TeleRobotObject give them relative to the attached target.
        /// </summary>
        public TeleRobotPosOrient6 PosOrient6;//当前摄像机所在的坐标位置和坐标朝向（全局坐标系下）
        public float FieldOfView;	//摄像机光心和视景体对面中点之间连线与视景体对面水平边之间的夹角
    }
    //遥操作碰撞数据的目标类型
    public struct TeleRobotCollisionData
    {
        public byte idcode1;	//数据命名空间 			识别码1 = 0
        public byte idcode2;	//数据名					识别码2 = 'k'
        /// <summary>
        /// Type 0 is a collision and 1 is a deceleration; the meaning of 2 is uncertain.
        /// </summary>
        public byte CollisionType;	//type: 0/collision 1/decelerate 2/good happens？
        public float MinDistance;	//最小距离
        public Int16 ObjectID1;		//最近邻的两个物体的ID
        public Int16 ObjectID2;		//最近邻的两个物体的ID
        public float MinDistanceHTY;	//机械手抓取的物体和碰撞场景（非碰撞对象）的最小距离
        public Int16 ObjectID11;
        public Int16 ObjectID22;
    }
    //遥操作HTY目标的目标类型
    public struct TeleRobotHTY
    {
        public byte idcode1;	//数据命名空间 			识别码1 = 0
        public byte idcode2;	//数据名					识别码2 = 'm'
        /// <summary>
        /// HTY_ID takes the values 1 through 4.
        /// </summary>
        public Int16 HTY_ID;	//HTYMam的ID（1,2,3,4）
        public TeleRobotPosOrient6 PosOrient6;//相对于HTY安装手臂根基关节的坐标位置和坐标朝向
    }
    //遥操作物体的目标类型
    public struct TeleRobotObject
    {
        public byte idcode1;	//数据命名空间 			识别码1 = 0
        public byte idcode2;	//数据名					识别码2 = 'n'
        public Int16 ObjectID;	//物体ID
        public TeleRobotPosOrient6 PosOrient6;//相对于依附目标的坐标位置和坐标朝向
    }
    public struct TeleRobotObjectState
    {
        public byte idcode1;		//数据命名空间 			识别码1 = 0
        public byte idcode2;		//数据名					识别码2 = 'o'
        public Int16 ObjectID;	//物体ID
        public TeleRobotPosOrient6 PosOrient6;//当前物体所在的坐标位置和坐标朝向（全局坐标系下）
    }
    public struct TeleRobotOrient
    {
        public float Orient_Rz;	//坐标系绕着Z轴转过的欧拉角
        public float Orient_Ry;	//坐标系绕着Y轴转过的欧拉角
        public float Orient_Rx;	//坐标系绕着X轴转过的欧拉角
    }
    public struct TeleRobotPosOrient6
    {
        public float Pos_X;		//位置x
        public float Pos_Y;		//位置y
        public float Pos_Z;		//位置z
        /// <summary>
        /// The Euler angles are listed in the order Z, Y, X, the same as in TeleRobotOrient.
        /// </summary>
        public float Orient_Rz;	//坐标系绕着Z轴转过的欧拉角
        public float Orient_Ry;	//坐标系绕着Y轴转过的欧拉角
        public float Orient_Rx;	//坐标系绕着X轴转过的欧拉角
    }
    //遥操作查询数据的目标类型
    public struct TeleRobotQuery
    {
        public byte idcode1;	//数据命名空间 			识别码1 = 0
        public byte idcode2;	//数据名					识别码2 = 'a'
        public Int16 ObjectID;	//物体ID
    }
    public struct TeleRobotTargetData
    {
        public TeleRobotPosOrientClass Data;	//位姿数据
        public Int16 ObjectID;	//摄像机、机械手等物体的id
        public Int16 BaseID;	//相对于几号物体坐标系，如world系
    }
    //遥操作视窗的目标类型
    public struct TeleRobotViewWindow
    {
        public byte idcode1;	//数据命名空间 			识别码1 = 0
        public byte idcode2;	//数据名					识别码2 = '`'
        public byte ViewWindowID;//视窗ID
        /// <summary>
        /// A CameraID of -1 selects the global view window rather than one camera's view.
        /// </summary>
        public Int16 CameraID;	//Camera视窗视点所在的ID	　注意：编号为-1表示全局视窗
    }
}
