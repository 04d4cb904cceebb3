using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RenameMe.Tests
{
    /// <summary>Helpers that drive the program's windows as a user would.</summary>
    static class Ui
    {
        /// <summary>
        /// Runs the action; each modal window (message box or dialog) that opens meanwhile is handed to the next
        /// handler, the last one serving all that follow. Returns the texts of the message boxes seen.
        /// </summary>
        public static List<string> Answer(Action action, params Action<Form>[] handlers)
        {
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var texts = new List<string>();
            int next = 0;
            Exception failure = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.Modal && form.Visible && seen.Add(form))
                    {
                        string text = MessageText(form);
                        if (text != null) texts.Add(text);
                        Action<Form> handler = handlers[Math.Min(next++, handlers.Length - 1)];
                        // Run from the message loop, not inside the tick, so that a window the handler opens is
                        // answered too.
                        form.BeginInvoke(new Action(() =>
                        {
                            try { handler(form); }
                            catch (Exception ex)
                            {
                                failure = failure ?? ex;
                                form.DialogResult = DialogResult.Cancel;
                            }
                        }));
                    }
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            if (failure != null) throw new Exception("A window's handler failed", failure);
            return texts;
        }

        /// <summary>Closes a message box or dialog with the given result.</summary>
        public static Action<Form> Result(DialogResult result) => form => form.DialogResult = result;

        public static Action<Form> OK => Result(DialogResult.OK);

        /// <summary>The text of a message box, or null for any other window.</summary>
        public static string MessageText(Form form)
        {
            FieldInfo field = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return (string)field?.GetValue(form);
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>Raises a control's protected On... event method, as the user's click or drop does.</summary>
        public static void Raise(Control control, string onEvent, EventArgs e)
        {
            MethodInfo method = null;
            for (Type t = control.GetType(); method == null; t = t.BaseType)
            {
                method = t.GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null);
            }
            method.Invoke(control, new object[] { e });
        }

        public static void ClickCell(DataGridView grid, int column, int row) =>
            Raise(grid, "OnCellClick", new DataGridViewCellEventArgs(column, row));

        /// <summary>Puts every setting back to its default (Mono's Settings.Reset keeps the saved values).</summary>
        public static void DefaultSettings()
        {
            foreach (System.Configuration.SettingsProperty p in Properties.Settings.Default.Properties)
            {
                Properties.Settings.Default[p.Name] = System.ComponentModel.TypeDescriptor.GetConverter(p.PropertyType)
                    .ConvertFromInvariantString((string)p.DefaultValue);
            }
        }

        /// <summary>Lets the window handle its pending events.</summary>
        public static void Pump()
        {
            for (int i = 0; i < 5; i++) Application.DoEvents();
        }
    }

    /// <summary>A new folder for one test, filled with copies of files from tests/data; deleted afterwards.</summary>
    sealed class TestFolder : IDisposable
    {
        public string Path { get; }

        public TestFolder(params string[] dataFiles)
        {
            Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "RenameMeTest_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path);
            foreach (string name in dataFiles) Copy(name, name);
        }

        public string Copy(string dataFile, string asName)
        {
            string path = File(asName);
            System.IO.File.Copy(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", dataFile), path);
            return path;
        }

        public string File(string name) => System.IO.Path.Combine(Path, name);

        public string[] Names() => Directory.GetFiles(Path).Select(System.IO.Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray();

        public void Dispose()
        {
            try { Directory.Delete(Path, true); } catch (IOException) { }
        }
    }

    /// <summary>The main window, opened as the program opens it, under the default settings.</summary>
    sealed class MainWindow : IDisposable
    {
        public FormMain Form { get; }

        public MainWindow(bool resetSettings = true)
        {
            if (resetSettings) Ui.DefaultSettings();
            Form = new FormMain();
            Form.Show();
            Ui.Pump();
        }

        public DataGridView Grid => Ui.Find<DataGridView>(Form, "dataGridView1");

        public T Get<T>(string name) where T : Control => Ui.Find<T>(Form, name);

        /// <summary>Lists a folder as typing its path and clicking 再表示 does.</summary>
        public List<string> List(string folder, params Action<Form>[] handlers)
        {
            Get<TextBox>("txFolderPath").Text = folder;
            return Ui.Answer(() => Get<Button>("btnRefresh").PerformClick(), handlers.Length > 0 ? handlers : new[] { Ui.OK });
        }

        public DataGridViewRow Row(string fileName) =>
            Grid.Rows.Cast<DataGridViewRow>().Single(r => ((MediaItem)r.Tag).FileName == fileName);

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
            Ui.Pump();
        }
    }
}
