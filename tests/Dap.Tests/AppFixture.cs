using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DapDevice;
using Xunit;

namespace Dap.Tests
{
    /// <summary>
    /// One MainForm for the whole run, started as Program.Main starts it, on its own UI thread,
    /// as the README's start command starts it: the two stand-in dongles plugged in, the stand-in
    /// update server reached through http_proxy, and a browser on PATH that notes the URLs it opens.
    /// The update offer shown at start is noted, then answered "don't ask again".
    /// Every test class joins this one collection, so that its end, which closes MainForm and so
    /// ends the process (FormClosing calls Environment.Exit), comes after all tests.
    /// </summary>
    public class AppFixture : IDisposable
    {
        public const int SavedLanguage = 1;
        public readonly DongleList Dongles = new DongleList().Install();
        public MainForm Form;
        public string StartTitle, StartDeviceLabel;
        public Icon StartIcon;
        public string[] StartOfferNotes;
        public readonly string Opened = Path.Combine(Path.GetTempPath(), "dap-tests-" + Guid.NewGuid(), "opened.txt");
        private Thread ui;
        private Process server;

        public static string Served(string path) => Path.Combine(Repo, "stubs", "update-server", "files", "BELMEZA-Prod", path);

        private static readonly string Repo = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", ".."));

        public AppFixture()
        {
            server = Process.Start(new ProcessStartInfo("python3", Path.Combine(Repo, "stubs", "update-server", "server.py") + " 0")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            Environment.SetEnvironmentVariable("http_proxy", "http://" + server.StandardOutput.ReadLine().Split(' ').Last());
            string bin = Path.GetDirectoryName(Opened);
            Directory.CreateDirectory(bin);
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" >> '" + Opened + "'\n");
            Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
            Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));

            Properties.Settings.Default.LanguageType = SavedLanguage;
            var shown = new ManualResetEvent(false);
            ui = new Thread(() =>
            {
                Form = new MainForm();
                Form.Shown += (s, e) =>
                {
                    StartTitle = Form.Text;
                    StartDeviceLabel = Find("label1").Text;
                    StartIcon = Form.Icon;
                    shown.Set();
                };
                Application.Run(Form);
            }) { IsBackground = true };
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert.True(shown.WaitOne(30000), "main window did not show");

            SoftWareUpdatePrompt offer = null;
            Until(() => (offer = Application.OpenForms.OfType<SoftWareUpdatePrompt>().FirstOrDefault()) != null && offer.Visible, "the update offer", 30000);
            offer.Invoke(new Action(() =>
            {
                StartOfferNotes = offer.lab_UpdateInfo.Text.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                offer.chk_NoPrompt.Checked = true;
                offer.btn_Cancel.PerformClick();
            }));
            Until(() => !Form.isPromptUpdate, "the answer to the offer");
        }

        public void Ui(Action action) => Form.Invoke(action);

        public T Ui<T>(Func<T> func) => (T)Form.Invoke(func);

        public Control Find(string name) => Field<Control>(name);

        public ToolStripMenuItem Menu(string name) => Field<ToolStripMenuItem>(name);

        public T Field<T>(string name) => (T)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form);

        /// <summary>Clicks 刷新 and waits until the RX dongle is listed, selected and in APP.</summary>
        public void Refresh()
        {
            Ui(() => ((Button)Find("btn_refresh")).PerformClick());
            Until(() => Find("statusLabel").Text.EndsWith("：APP") && ((ComboBox)Find("deviceLists")).SelectedIndex == 0, "the refreshed list");
        }

        public void Until(Func<bool> condition, string what, int timeoutMs = 10000)
        {
            var end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!Ui(condition))
            {
                Assert.True(DateTime.Now < end, "timed out waiting for " + what);
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Runs action on the UI thread; each MessageProMpt that shows until settleMs after it is
        /// left open for holdMs, as a user reading it would, then closed. Returns their messages.
        /// </summary>
        public List<string> Prompts(Action action, int holdMs = 200, int settleMs = 500)
        {
            var seen = new Dictionary<Form, DateTime>();
            var texts = new List<string>();
            var timer = Ui(() => new System.Windows.Forms.Timer { Interval = 50 });
            timer.Tick += (s, e) =>
            {
                foreach (var prompt in Application.OpenForms.OfType<MessageProMpt>().ToList())
                {
                    if (!seen.ContainsKey(prompt))
                    {
                        seen[prompt] = DateTime.Now;
                        lock (texts) texts.Add(prompt.lab_Info.Text);
                    }
                    else if (DateTime.Now - seen[prompt] > TimeSpan.FromMilliseconds(holdMs) && prompt.Visible)
                    {
                        prompt.BeginInvoke(new Action(prompt.Close));
                    }
                }
            };
            Ui(timer.Start);
            Ui(action);
            Thread.Sleep(settleMs);
            Until(() => !Application.OpenForms.OfType<MessageProMpt>().Any(), "the prompts to close");
            Ui(timer.Dispose);
            lock (texts) return texts.ToList();
        }

        public void Dispose()
        {
            server.Kill();
            Ui(Application.ExitThread);
            ui.Join(10000);
        }
    }

    [CollectionDefinition("app")]
    public class AppCollection : ICollectionFixture<AppFixture> { }
}
