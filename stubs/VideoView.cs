// Stand-in for LibVLCSharp.WinForms.VideoView (that package is not served here; LibVLCSharp is). A plain
// Control that hands its native window to the LibVLC MediaPlayer, so the video plays inside it: on X11 the
// player's XWindow is the control's Handle, on Windows its Hwnd.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using LibVLCSharp.Shared;

namespace LibVLCSharp.WinForms
{
    public class VideoView : Control, ISupportInitialize
    {
        private MediaPlayer _MediaPlayer;

        public MediaPlayer MediaPlayer
        {
            get { return _MediaPlayer; }
            set
            {
                _MediaPlayer = value;
                AttachPlayer();
            }
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            AttachPlayer();
        }

        private void AttachPlayer()
        {
            if (_MediaPlayer == null || !IsHandleCreated)
            {
                return;
            }
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                _MediaPlayer.XWindow = (uint)Handle.ToInt64();
            }
            else
            {
                _MediaPlayer.Hwnd = Handle;
            }
        }
    }
}
