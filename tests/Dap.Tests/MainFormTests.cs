/*
 * Checks the window's start-up state kept by the fixture (saved language 1, English title and
 * device label, a 16-pixel icon), and that each language menu item sets MainForm.LanguageType and
 * rewrites the button, group box and menu texts.
 */
using Xunit;

namespace Dap.Tests
{
    [Collection("app")]
    public class MainFormTests
    {
        private readonly AppFixture app;

        public MainFormTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void StartsInSavedLanguageWithIcon()
        {
            // Saved language 1 is the type the English menu item sets in the next test, which is
            // why the start texts are English.
            Assert.Equal(1, AppFixture.SavedLanguage);
            Assert.Equal("Unlimited debugger V1.2", app.StartTitle);
            Assert.Equal("Equipment", app.StartDeviceLabel);
            Assert.NotNull(app.StartIcon);
            Assert.Equal(16, app.StartIcon.Width);
        }

        [Fact]
        public void LanguageMenuRetitlesEveryText()
        {
            // Cases run as types 2, 1 and 0, each checking five texts against the type its item
            // set; the type 0 disconnect text starts with a space, exactly as the form sets it.
            var cases = new[]
            {
                new { Item = "中文繁体ToolStripMenuItem", Type = 2, Refresh = "刷新", Group = "設備選擇", Mode = "設置模式", Menu = "語言設置", Disconnect = "斷開設備" },
                new { Item = "英文ToolStripMenuItem", Type = 1, Refresh = "Refresh", Group = "Equipment selection", Mode = "Setup mode", Menu = "Language", Disconnect = "Disconnect device" },
                new { Item = "中文ToolStripMenuItem1", Type = 0, Refresh = "刷新", Group = "设备选择", Mode = "设置模式", Menu = "语言设置", Disconnect = " 断开设备" },
            };
            foreach (var c in cases)
            {
                app.Ui(() => app.Menu(c.Item).PerformClick());
                Assert.Equal(c.Type, MainForm.LanguageType);
                Assert.Equal(c.Refresh, app.Ui(() => app.Find("btn_refresh").Text));
                Assert.Equal(c.Group, app.Ui(() => app.Find("groupBox3").Text));
                Assert.Equal(c.Mode, app.Ui(() => app.Find("btn_SetModel").Text));
                Assert.Equal(c.Menu, app.Ui(() => app.Menu("语言ToolStripMenuItem").Text));
                Assert.Equal(c.Disconnect, app.Ui(() => app.Menu("断开设备ToolStripMenuItem").Text));
            }
            // Ends on English again so later tests in the shared window see the start language.
            app.Ui(() => app.Menu("英文ToolStripMenuItem").PerformClick());
        }
    }
}
