// Stand-in for the maker's joystick wrapper. The device itself is a plain stand-in: each line of
// JoyStick.txt in the working directory is one device's deflection "X Y Rz" (-1000..1000), read
// again at every poll, so a user can move the stick by editing the file while the program runs.
// Without the file no device is attached.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace UniExpJoyStickWrapNameSpace
{
    public class JoyStickState
    {
        public int X;
        public int Y;
        public int Rz;
    }

    public class UniExpJoyStickWrap
    {
        public delegate void ExternalUpdateDel(int Index);

        public static string DeviceFileName = "JoyStick.txt";
        public List<JoyStickState> DeviceStatus = new List<JoyStickState>();
        public bool IfJoyStickStarted = false;
        public ExternalUpdateDel ExternalUpdate;

        private int Interval;
        private Timer PollTimer;

        public UniExpJoyStickWrap(int PollInterval)
        {
            Interval = Math.Max(PollInterval, 1);
            ReadDevices();
        }

        public void Start()
        {
            Stop();
            IfJoyStickStarted = true;
            PollTimer = new Timer(Poll, null, Interval, Interval);
        }

        public void Stop()
        {
            IfJoyStickStarted = false;
            if (PollTimer != null) PollTimer.Dispose();
            PollTimer = null;
        }

        private void Poll(object State)
        {
            if (!IfJoyStickStarted) return;
            ReadDevices();
            if (DeviceStatus.Count > 0 && ExternalUpdate != null) ExternalUpdate(0);
        }

        private void ReadDevices()
        {
            string[] Lines;
            try
            {
                Lines = File.Exists(DeviceFileName) ? File.ReadAllLines(DeviceFileName) : new string[0];
            }
            catch (IOException)
            {
                return; // being written: keep the last reading
            }
            int Count = 0;
            foreach (string Line in Lines)
            {
                string[] Axes = Line.Split(new char[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries);
                int X, Y, Rz;
                if (Axes.Length < 3 || !int.TryParse(Axes[0], out X) || !int.TryParse(Axes[1], out Y) || !int.TryParse(Axes[2], out Rz)) continue;
                if (Count == DeviceStatus.Count) DeviceStatus.Add(new JoyStickState());
                DeviceStatus[Count].X = X;
                DeviceStatus[Count].Y = Y;
                DeviceStatus[Count].Rz = Rz;
                Count++;
            }
            if (Count < DeviceStatus.Count) DeviceStatus.RemoveRange(Count, DeviceStatus.Count - Count);
        }
    }
}
