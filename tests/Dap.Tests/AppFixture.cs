using System;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Dap.Tests
{
    /// <summary>
    /// One MainForm for the whole run, started as Program.Main starts it, on its own UI thread.
    /// Every test class joins this one collection, so that its end, which closes MainForm and so
    /// ends the process (FormClosing calls Environment.Exit), comes after all tests.
    /// </summary>
    public class AppFixture : IDisposable
    {
        public const int SavedLanguage = 1;
        public MainForm Form;
        public string StartTitle, StartDeviceLabel;
        public Icon StartIcon;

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

        private Thread ui;

        public Control Find(string name) => Field<Control>(name);

        public ToolStripMenuItem Menu(string name) => Field<ToolStripMenuItem>(name);

        public T Field<T>(string name) => (T)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form);

        public void Dispose()
        {
            Ui(Application.ExitThread);
            ui.Join(10000);
        }
    }

    [CollectionDefinition("app")]
    public class AppCollection : ICollectionFixture<AppFixture> { }
}
