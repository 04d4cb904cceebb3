/*
 * Checks the version check the main window runs when shown, pointing its VerCheckUrl setting at a
 * local HTTP listener, a temporary file or a port with no listener. Start shows a fresh FormMain
 * and pumps events for three seconds, answering each message box with OK and returning their
 * texts. Settings are reset before and after, so the URL does not carry into other tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace RenameMe.Tests
{
    /// <summary>The version check FormMain runs when its window is shown.</summary>
    public class NotificationTest
    {
        /// <summary>Starts the main window with VerCheckUrl set, waits a while and returns the messages shown.</summary>
        static List<string> Start(string url)
        {
            Ui.DefaultSettings();
            Properties.Settings.Default.VerCheckUrl = url;
            var form = new FormMain();
            try
            {
                return Ui.Answer(() =>
                {
                    form.Show();
                    var until = DateTime.Now.AddSeconds(3);
                    while (DateTime.Now < until) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
                }, Ui.OK);
            }
            finally
            {
                form.Close();
                form.Dispose();
                Ui.DefaultSettings();
            }
        }

        static int FreePort()
        {
            // Port 0 lets the system pick a free port, which is read back after Start. After Stop
            // nothing listens there, and the last test relies on that.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        [Fact]
        public void NewerVersionOnLoopbackIsTold()
        {
            string url = "http://localhost:" + FreePort() + "/";
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(url);
                listener.Start();
                // This answers one request with the text 2.1.0 and a line break, then closes the
                // response. Assert.Single expects exactly one message, which names that version.
                Task.Run(() =>
                {
                    HttpListenerContext c = listener.GetContext();
                    byte[] body = Encoding.ASCII.GetBytes("2.1.0\r\n");
                    c.Response.OutputStream.Write(body, 0, body.Length);
                    c.Response.Close();
                });
                string text = Assert.Single(Start(url));
                Assert.Contains("2.1.0", text);
            }
        }

        [Fact]
        public void SameVersionInFileSaysNothing()
        {
            string file = Path.GetTempFileName();
            try
            {
                // The file holds 2.0.0, which the test name calls the same version, so no message
                // box is expected.
                File.WriteAllText(file, "2.0.0");
                Assert.Empty(Start(new Uri(file).AbsoluteUri));
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void AddressThatDoesNotAnswerSaysNothing()
        {
            Assert.Empty(Start("http://localhost:" + FreePort() + "/version.txt"));
        }
    }
}
