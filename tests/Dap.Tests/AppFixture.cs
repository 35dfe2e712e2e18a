using System;
using System.Collections.Generic;
using System.Drawing;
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
    /// with the two stand-in dongles plugged in first, as the launcher does.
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
        private Thread ui;

        public AppFixture()
        {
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
        }

        public void Ui(Action action) => Form.Invoke(action);

        public T Ui<T>(Func<T> func) => (T)Form.Invoke(func);

        public Control Find(string name) => Field<Control>(name);

        public ToolStripMenuItem Menu(string name) => Field<ToolStripMenuItem>(name);

        public T Field<T>(string name) => (T)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form);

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
            Ui(Application.ExitThread);
            ui.Join(10000);
        }
    }

    [CollectionDefinition("app")]
    public class AppCollection : ICollectionFixture<AppFixture> { }
}
