using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using LibVLCSharp.WinForms;
using Xunit;

namespace RenameMe.Tests
{
    public class MovieCheck2Test
    {
        [Fact]
        public void ShowPlaysTheVideoInItsView()
        {
            using (var folder = new TestFolder())
            using (var form = new FormMovieCheck2())
            {
                Properties.Settings.Default.Reset();
                folder.Copy("check/b.mp4", "clip.mp4");
                ((Form)form).Show();
                form.Show(MediaItem.CreateMediItem(new FileInfo(folder.File("clip.mp4"))));
                var player = Ui.Find<VideoView>(form, "videoView1").MediaPlayer;
                var watch = Stopwatch.StartNew();
                while (!player.IsPlaying && watch.ElapsedMilliseconds < 5000) Ui.Pump();
                Assert.True(player.IsPlaying);
                player.Stop();
            }
        }
    }
}
