/*
 * Exercises the window's traffic with the update server the fixture sets up: firmware download and
 * write to the RX dongle through the update dialog, the failure prompt for a missing image, advert
 * rotation, the newer-software offer and the repository window. A dialog shown by a click blocks
 * the UI thread, so each test finds it from another thread through Application.OpenForms and acts
 * on it through app.Ui or Invoke. InUpdateDialog sets the order: clear and await the firmware URL,
 * start the helper thread, click the menu while collecting prompts, then wait for the device list
 * to return.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Dap.Tests
{
    [Collection("app")]
    public class ServerTests
    {
        private readonly AppFixture app;

        public ServerTests(AppFixture app)
        {
            this.app = app;
        }

        /// <summary>Opens the 升级 menu's dialog, runs inDialog on a second thread while it shows, returns the prompts.</summary>
        private string[] InUpdateDialog(Action<FirmWareUpdate> inDialog)
        {
            // Cleared first so the wait below sees a URL fetched by this refresh, not one left by
            // an earlier test.
            MainForm.networkurl_r = null;
            app.Refresh();
            app.Until(() => MainForm.networkurl_r != null, "the firmware URL from the server");
            // The menu click below does not return while the dialog is open, so the dialog has to
            // be found and driven from a second thread.
            var user = new Thread(() =>
            {
                FirmWareUpdate dialog = null;
                // Requiring Visible makes inDialog run only once the dialog is actually shown.
                app.Until(() => (dialog = Application.OpenForms.OfType<FirmWareUpdate>().FirstOrDefault()) != null && dialog.Visible, "the update dialog");
                inDialog(dialog);
            });
            user.Start();
            var prompts = app.Prompts(() => app.Menu("升级ToolStripMenuItem").PerformClick());
            // Join makes sure inDialog has finished, and the values it captured are set, before
            // the caller reads them.
            user.Join();
            Thread.Sleep(1500); // the list is refreshed once the dialog is closed
            // Waiting for the APP state keeps the next test from starting while the dongle is
            // still being listed again.
            app.Until(() => app.Find("statusLabel").Text.EndsWith("：APP"), "the list refreshed after the update");
            return prompts.ToArray();
        }

        [Fact]
        public void FirmwareUpdateWritesTheServedImageToTheDongle()
        {
            string versions = null, state = null;
            int progress = 0;
            var log = new StringWriter();
            // The real console is kept so it can be put back once the dialog has closed.
            var console = Console.Out;
            Console.SetOut(TextWriter.Synchronized(log)); // the dongle prints a line for each command
            var prompts = InUpdateDialog(dialog =>
            {
                versions = app.Ui(() => dialog.lab_Ver.Text + " " + dialog.lab_NewVer.Text);
                app.Ui(() => dialog.btn_Netwrk_Update.PerformClick());
                // Allows up to 60 s for the write; the loop ends as soon as the dialog has been
                // disposed.
                var end = DateTime.Now.AddSeconds(60);
                while (!dialog.IsDisposed && DateTime.Now < end)
                {
                    // Keeps the highest value sampled, so the assertion at the end checks that 100
                    // was reached at some point.
                    progress = Math.Max(progress, dialog.progBarSendFile.Value);
                    Thread.Sleep(10);
                }
                if (!dialog.IsDisposed)
                {
                    // On timeout, records the equipment, fileByte count, bootloader flag and
                    // progress so the failing Assert.Null shows where the update stopped, then
                    // closes the dialog so the menu click can return.
                    state = "stuck: " + MainForm._equipment + " " + MainForm.fileByte.Count + " " + app.Dongles.Rx.InBootloader + " " + progress;
                    app.Ui(dialog.Close);
                }
            });
            Console.SetOut(console);
            Assert.Null(state);
            // Installed version 1.0 and served version 1.1, as read from the dialog's two labels
            // before the update.
            Assert.Equal("1.0 1.1", versions);
            Assert.Equal(100, progress);
            Assert.Equal(new[] { CommandClass.MESSAGE_WRITER_S }, prompts);
            // The dongle's image must match the served file byte for byte, and the dongle must end
            // outside its bootloader.
            Assert.Equal(File.ReadAllBytes(AppFixture.Served("BELMEZA-FSDAP-DLoader/firmware/DAP_RX_V1.1.bin")), app.Dongles.Rx.Image);
            Assert.False(app.Dongles.Rx.InBootloader);
            Assert.Single(log.ToString().Split('\n'), line => line.Contains("cmd 7")); // the write ends once
        }

        [Fact]
        public void MissingFirmwareGivesTheFailurePrompt()
        {
            // Keeps the image reference so Assert.Same can show the dongle was never written.
            var image = app.Dongles.Rx.Image;
            var prompts = InUpdateDialog(dialog =>
            {
                // Replaced after the dialog has opened, so the click that follows asks the server
                // for a file it does not have.
                MainForm.networkurl_r = "http://update.example/BELMEZA-Prod/BELMEZA-FSDAP-DLoader/firmware/missing.bin";
                app.Ui(() => dialog.btn_Netwrk_Update.PerformClick());
                app.Ui(dialog.Close);
            });
            Assert.Equal(new[] { CommandClass.MESSAGE_ERROE_GETFIRMWARE }, prompts);
            Assert.Same(image, app.Dongles.Rx.Image);
        }

        [Fact]
        public void AdvertsKeepOnlyTheShownOnesAndRotateInTheLabel()
        {
            var titles = new[] { "BELMEZA DAP 无线调试器", "使用手册与示例" };
            // Waits up to 20 s since adverts come from the server asynchronously; the list must
            // hold exactly these two titles in this order, so adverts not meant to be shown must
            // have been dropped.
            app.Until(() => app.Form.adlist.Select(ad => ad.Title).SequenceEqual(titles), "the advert list", 20000);
            // Either title may be in the label, depending on where the rotation is.
            app.Until(() => titles.Contains(app.Find("lab_AD").Text) && app.Find("panel1").Visible, "an advert in the label", 20000);
        }

        [Fact]
        public void NewerSoftwareIsOfferedWithNotesAndOkOpensTheDownloadPage()
        {
            // The notes the fixture saw in the start-up offer; they are reused below to check the
            // offer's label.
            Assert.Equal(new[] { "1. Shows the progress of a firmware update", "2. Fixes the compatibility mode prompt" }, app.StartOfferNotes);
            Assert.False(app.Form.isPromptUpdate);

            // Set for this test only and reset in finally whatever the outcome.
            app.Form.isPromptUpdate = true;
            try
            {
                // a refresh asks the server again; the offer holds the click until it is answered
                app.Form.BeginInvoke(new Action(((Button)app.Find("btn_refresh")).PerformClick));
                SoftWareUpdatePrompt offer = null;
                app.Until(() => (offer = Application.OpenForms.OfType<SoftWareUpdatePrompt>().FirstOrDefault()) != null && offer.Visible, "the update offer");
                Assert.Equal(string.Join(Environment.NewLine, app.StartOfferNotes), app.Ui(() => offer.lab_UpdateInfo.Text));
                // Read on the UI thread, so false shows the offer belongs to the main window's
                // thread; it is asserted only after OK so a failure cannot leave the offer open.
                bool otherThread = app.Ui(() => offer.InvokeRequired);
                offer.Invoke(new Action(offer.btn_OK.PerformClick));
                Assert.False(otherThread); // shown by the main window's own thread
                // OK must lead to the download page address appearing in the file at app.Opened.
                app.Until(() => File.Exists(app.Opened) && File.ReadAllText(app.Opened).Contains("http://update.example/BELMEZA-Prod/BELMEZA-DAP/download.html"), "the download page in the browser");
                Thread.Sleep(500);

                // an older version with more digits, and a version that is no number, are not offered
                var update = typeof(MainForm).GetMethod("UpdateSoftware", BindingFlags.Instance | BindingFlags.NonPublic);
                foreach (var version in new[] { "1.1.9", "1.3-beta" })
                {
                    Exception error = null;
                    app.Form.newSoftwareVersion = version;
                    app.Form.BeginInvoke(new Action(() =>
                    {
                        // Invoke wraps a thrown exception in TargetInvocationException, so the
                        // inner one is stored for the Null check.
                        try { update.Invoke(app.Form, null); }
                        catch (Exception e) { error = e.InnerException; }
                    }));
                    // A fixed 1 s gives the call time to show an offer; any found are closed
                    // before the assertions so a failure leaves none open.
                    Thread.Sleep(1000);
                    var offers = app.Ui(() => Application.OpenForms.OfType<SoftWareUpdatePrompt>().ToList());
                    offers.ForEach(o => o.Invoke(new Action(o.Close)));
                    Assert.Empty(offers);
                    Assert.Null(error);
                }
            }
            finally
            {
                app.Form.isPromptUpdate = false;
            }
        }

        [Fact]
        public void SoftwareMenuOpensTheRepositoryWindow()
        {
            // BeginInvoke keeps the test thread free while the click holds the UI thread, so the
            // window can be awaited from here.
            app.Form.BeginInvoke(new Action(app.Menu("原子软件仓库ToolStripMenuItem").PerformClick));
            MySSCOM.SoftWareForm window = null;
            app.Until(() => (window = Application.OpenForms.OfType<MySSCOM.SoftWareForm>().FirstOrDefault()) != null && window.Visible, "the repository window");
            app.Ui(window.Close);
        }
    }
}
