// Stand-in for the Windows Media Player control (AxWMPLib), which needs COM: it plays nothing and
// writes what it would play to the console.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AxWMPLib
{
    public class WMPSettings
    {
        public void setMode(string Mode, bool Value)
        {
        }
    }

    public class WMPControls
    {
        private AxWindowsMediaPlayer Player;

        public WMPControls(AxWindowsMediaPlayer Player)
        {
            this.Player = Player;
        }

        public void play()
        {
            Console.WriteLine("[MediaPlayer] play " + Player.URL);
        }

        public void stop()
        {
        }
    }

    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        public string URL = "";
        public WMPSettings settings = new WMPSettings();
        public WMPControls Ctlcontrols;

        public AxWindowsMediaPlayer()
        {
            Ctlcontrols = new WMPControls(this);
        }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
