/*
 * Opens the LibVLCSharp-based movie check window beside the main window and hands it a listed
 * video. It then pumps window events for up to five seconds until the player reports playing, and
 * stops it.
 */
using System.Diagnostics;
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
            using (var main = new MainWindow())
            using (var form = new FormMovieCheck2())
            {
                folder.Copy("check/b.mp4", "clip.mp4");
                main.List(folder.Path);
                ((Form)form).Show();
                form.Show((MediaItem)main.Row("clip").Tag);
                var player = Ui.Find<VideoView>(form, "videoView1").MediaPlayer;
                var watch = Stopwatch.StartNew();
                while (!player.IsPlaying && watch.ElapsedMilliseconds < 5000) Ui.Pump();
                // This fails if five seconds pass without playback starting.
                Assert.True(player.IsPlaying);
                player.Stop();
            }
        }
    }
}
