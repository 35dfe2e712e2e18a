/*
 * Drives the running main window through the shared app fixture to check how it lists, opens, sets
 * the mode of and closes the RX and TX dongles, and how Hid.getDevices filters a device list.
 * Tests change fixture dongles (modes, extra devices) and the static MainForm.HidDriver, so they
 * depend on the "app" collection running them one at a time against the same window. UI reads and
 * writes go through app.Ui, and asynchronous results are polled with app.Until, whose text names
 * what was awaited.
 */
using System.Linq;
using System.Windows.Forms;
using DapDevice;
using Xunit;

namespace Dap.Tests
{
    [Collection("app")]
    public class DongleTests
    {
        /// <summary>
        /// Injected by xUnit for the "app" collection, so every test class here shares one window
        /// and one set of dongles, and state left by one test is seen by the next.
        /// </summary>
        private readonly AppFixture app;

        public DongleTests(AppFixture app)
        {
            this.app = app;
        }

        /// <summary>
        /// Looked up by control name on each access rather than cached, so the cast fails at once
        /// if the control is renamed or changes type.
        /// </summary>
        private ComboBox Devices => (ComboBox)app.Find("deviceLists");
        private ComboBox Modes => (ComboBox)app.Find("cmb_Model");

        [Fact]
        public void RefreshListsBothDonglesInAppState()
        {
            // Selects language type 0 (see MainFormTests), whose status text is the one compared
            // below; LanguageMenuRetitlesEveryText ends by selecting English again.
            app.Ui(() => app.Menu("中文ToolStripMenuItem1").PerformClick());
            app.Refresh();
            Assert.Equal("状态：APP", app.Ui(() => app.Find("statusLabel").Text));
            // The list holds HidDeviceInfo objects in RX-then-TX order, so index 0 is RX0001 and
            // index 1 is TX0001, which the next test relies on.
            Assert.Equal(new[] { "RX0001", "TX0001" }, app.Ui(() => Devices.Items.Cast<HidDeviceInfo>().Select(d => d.serialNumber).ToArray()));
            Assert.Equal("1.0", app.Ui(() => app.Find("lab_Ver").Text));
        }

        [Fact]
        public void PickingADongleOpensItAndShowsItsMode()
        {
            // Different modes on the two dongles let the mode combo's index show which dongle was
            // last read.
            app.Dongles.Rx.Mode = 0;
            app.Dongles.Tx.Mode = 1;
            app.Refresh();
            // The mode arrives asynchronously after the refresh, so it is polled rather than
            // asserted at once.
            app.Until(() => Modes.SelectedIndex == 0, "RX's mode");
            app.Ui(() => Devices.SelectedIndex = 1);
            app.Until(() => Modes.SelectedIndex == 1, "TX's mode");
            // Selection also updates the static MainForm.selectedHidDeviceInfo, checked only after
            // the TX mode has arrived.
            Assert.Equal("TX0001", MainForm.selectedHidDeviceInfo.serialNumber);
            // Switching back shows the mode is read again on each selection rather than kept from
            // the first read.
            app.Ui(() => Devices.SelectedIndex = 0);
            app.Until(() => Modes.SelectedIndex == 0, "RX's mode again");
        }

        [Fact]
        public void SetModeReachesTheDongleWithOneSuccessPromptElseFails()
        {
            // Starting RX at mode 0 lets the check after the click see the new mode 1 on the
            // dongle itself.
            app.Dongles.Rx.Mode = 0;
            app.Refresh();
            app.Ui(() => Modes.SelectedIndex = 1);
            // the prompt stays open past the 2 s answer timeout, as a user's would
            var prompts = app.Prompts(() => ((Button)app.Find("btn_SetModel")).PerformClick(), holdMs: 2600, settleMs: 3000);
            // The array must hold exactly one entry, so any further prompt raised while the first
            // stays open fails the test.
            Assert.Equal(new[] { CommandClass.MESSAGE_SET_MODEL_SUSSER }, prompts);
            Assert.Equal(1, app.Dongles.Rx.Mode);

            // Closing the driver directly, without the UI, makes the same click hit a closed
            // device, which must give the failure prompt; the next Refresh opens it again.
            MainForm.HidDriver.closeDeivce();
            prompts = app.Prompts(() => ((Button)app.Find("btn_SetModel")).PerformClick());
            Assert.Equal(new[] { CommandClass.MESSAGE_SET_MODEL_FAIL }, prompts);
        }

        [Fact]
        public void DisconnectClosesTheDongleAndClearsTheList()
        {
            app.Refresh();
            // Refresh must leave the driver open, so the later False check proves the menu item
            // closed it.
            Assert.True(MainForm.HidDriver.isOpened);
            var prompts = app.Prompts(() => app.Menu("断开设备ToolStripMenuItem").PerformClick());
            Assert.Equal(new[] { CommandClass.MESSAGE_CLOSE_DEV }, prompts);
            Assert.False(MainForm.HidDriver.isOpened);
            // Disconnect also empties the device list and disables the set-mode button.
            Assert.Equal(0, app.Ui(() => Devices.Items.Count));
            Assert.False(app.Ui(() => app.Find("btn_SetModel").Enabled));
        }

        /// <summary>
        /// Fixture dongle whose vendor and product IDs are set per instance, so one test can add
        /// devices that differ from the real ones in a single field; the other base arguments are
        /// the same for every instance.
        /// </summary>
        private class OtherDongle : Dongle
        {
            private readonly int vendor, product;

            public OtherDongle(string name, int vendor, int product, int release, string serial)
                : base(name, release, serial, new byte[12], 0)
            {
                this.vendor = vendor;
                this.product = product;
            }

            public override int VendorID => vendor;
            public override int ProductID => product;
        }

        [Fact]
        public void GetDevicesKeepsAskedIdsAndNamesStatesByProduct()
        {
            // Each extra device differs from the asked values in one way: wrong vendor, wrong
            // product, a release (0x0300) outside both asked releases, or a name that matches no
            // known product.
            var others = new Dongle[]
            {
                new OtherDongle("BELMEZA DAP_RX", 0xC251, 0xF001, 0x0100, "OTHER-VID"),
                new OtherDongle("BELMEZA DAP_RX", 0xC259, 0x1234, 0x0100, "OTHER-PID"),
                new OtherDongle("BELMEZA DAP_RX", 0xC259, 0xF001, 0x0300, "OTHER-RELEASE"),
                new OtherDongle("Some HID", 0xC259, 0xF001, 0x0200, "UNKNOWN-PRODUCT"),
            };
            // The extras go into the fixture's shared list, so finally removes them even when an
            // assertion fails; otherwise later tests would list them too.
            app.Dongles.Devices.AddRange(others);
            try
            {
                // A fresh Hid is used rather than MainForm.HidDriver, so the open driver is not
                // touched.
                var found = new Hid().getDevices(0xc259, 0xf001, 0x0100, 0x0200);
                // Each entry prints as serial plus ToString(): the two dongles name their product,
                // the device with matching IDs but an unknown name comes back as ERROR, and the
                // three with a wrong vendor, product or release are dropped.
                Assert.Equal(new[] { "RX0001 BELMEZA-DAP", "TX0001 BELMEZA-DAP-TX", "UNKNOWN-PRODUCT ERROR" },
                    found.Select(d => d.serialNumber + " " + d).ToArray());
            }
            finally
            {
                app.Dongles.Devices.RemoveAll(d => others.Contains(d));
            }
        }
    }
}
