// Stand-in for the Windows Media Player ActiveX control (AxWMPLib.AxWindowsMediaPlayer), which cannot be had
// outside Windows. A renderer: it shows nothing and plays nothing. It keeps the URL and the play state it is
// put in (3 playing, 1 stopped) and raises PlayStateChange when that state changes.
using System.ComponentModel;
using System.Windows.Forms;

namespace AxWMPLib
{
    public delegate void _WMPOCXEvents_PlayStateChangeEventHandler(object sender, _WMPOCXEvents_PlayStateChangeEvent e);

    public class _WMPOCXEvents_PlayStateChangeEvent
    {
        public int newState;

        public _WMPOCXEvents_PlayStateChangeEvent(int newState)
        {
            this.newState = newState;
        }
    }

    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        private int PlayState = 0;

        public event _WMPOCXEvents_PlayStateChangeEventHandler PlayStateChange;

        public string URL { get; set; } = "";
        public string uiMode { get; set; } = "full";
        public AxHost.State OcxState { get; set; }
        public Controls Ctlcontrols { get; }

        public AxWindowsMediaPlayer()
        {
            Ctlcontrols = new Controls(this);
        }

        public void close()
        {
            URL = "";
            SetPlayState(1);
        }

        public void BeginInit() { }
        public void EndInit() { }

        private void SetPlayState(int state)
        {
            if (PlayState != state)
            {
                PlayState = state;
                PlayStateChange?.Invoke(this, new _WMPOCXEvents_PlayStateChangeEvent(state));
            }
        }

        public class Controls
        {
            private readonly AxWindowsMediaPlayer Player;

            public double currentPosition { get; set; }

            internal Controls(AxWindowsMediaPlayer player)
            {
                Player = player;
            }

            public void play()
            {
                if (!string.IsNullOrEmpty(Player.URL))
                {
                    Player.SetPlayState(3);
                }
            }

            public void stop()
            {
                currentPosition = 0;
                Player.SetPlayState(1);
            }
        }
    }
}
