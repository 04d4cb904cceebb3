/*
 * Plays a file through LibVLC: the constructor creates one LibVLC instance and one player and
 * attaches the player to the video view, and both Show and the button play through that player.
 */
using System;
using System.Windows.Forms;
using LibVLCSharp.Shared;

namespace RenameMe {
    public partial class FormMovieCheck2 : Form {

        LibVLC _libVLC;
        MediaPlayer _mediaPlayer;

        MediaItem Item1;

        public FormMovieCheck2() {
            InitializeComponent();
            // Core.Initialize loads the native LibVLC libraries and must run before new LibVLC().
            Core.Initialize();
            _libVLC = new LibVLC();
            _mediaPlayer = new MediaPlayer(_libVLC);
            videoView1.MediaPlayer = _mediaPlayer;
        }

        public void Show(MediaItem item1) {
            this.Item1 = item1;
            using var media = new Media(this._libVLC, new Uri(this.Item1.FilePath));
            this._mediaPlayer.Play(media);
        }

        private void button1_Click(object sender, EventArgs e) {
            using var media = new Media(this._libVLC, new Uri("D:\\temp\\RenameMeTestData\\677815922.16178.mp4"));
            this._mediaPlayer.Play(media);
        }
    }
}
