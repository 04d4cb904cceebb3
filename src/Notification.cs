using System;
using System.Net;
using System.Windows.Forms;

namespace RenameMe {
    public static class Notification {
        /// <summary>
        /// Reads the newest version number from the address in the VerCheckUrl setting (nothing is
        /// checked while it is empty) without holding the window up, and tells the user when it is
        /// newer than this program. An address that does not answer, or an answer that is not a
        /// version, says nothing.
        /// </summary>
        public static void DoVerCheck() {
            Uri uri;
            if (!Uri.TryCreate(Properties.Settings.Default.VerCheckUrl, UriKind.Absolute, out uri)) return;
            var client = new WebClient();
            // Completed is raised back on the UI thread, which called DownloadStringAsync.
            client.DownloadStringCompleted += (sender, e) => {
                client.Dispose();
                Version latest;
                if (e.Error != null || e.Cancelled || !Version.TryParse(e.Result.Trim(), out latest)) return;
                if (Full(latest) > Full(Version.Parse(Config.Version))) {
                    MessageBox.Show("新しいバージョン " + e.Result.Trim() + " が公開されています。\n(現在のバージョン: " + Config.Version + ")",
                        "RenameMe", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            };
            client.DownloadStringAsync(uri);
        }

        //"2.0"と"2.0.0"を同じバージョンとして比べるため、省略された部分を0にする
        private static Version Full(Version v) {
            return new Version(v.Major, v.Minor, Math.Max(v.Build, 0), Math.Max(v.Revision, 0));
        }
    }
}
