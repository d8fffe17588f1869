/*
 * Smoke tests for the main window: its shared log box and log check box are visible, two menu
 * items open their pages, and the About dialog's text opens with the tool's title.
 */
using System.Linq;
using System.Windows.Forms;
using Charger_IOT_Tools.page.Code;
using Charger_IOT_Tools.page.Help;
using Charger_IOT_Tools.page.Log_Hunt;
using Xunit;

namespace Charger_IOT_Tools.Tests
{
    public class MainWindowTests : Ui
    {
        [Fact]
        public void Main_window_shows_its_log_and_opens_each_page()
        {
            Assert.True(ToolWare.log_tBox.Visible && ToolWare.log_tBox.Multiline);
            Assert.True(Field<CheckBox>(Main, "Log_Enable_checkBox").Visible);
            Assert.True(Open<AppForm>("BLE_ToolStripMenuItem").Visible);
            Assert.True(Open<MCU_Log_Form>("MCU_Log_ToolStripMenuItem").Visible);
        }

        [Fact]
        public void About_dialog_shows_its_text()
        {
            // Single() fails the test unless the dialog holds exactly one RichTextBox.
            string text = OpenDialog<AboutForm>("About_ToolStripMenuItem", about => about.Visible,
                about => about.Controls.OfType<RichTextBox>().Single().Text);
            Assert.StartsWith("示例科技 IOT 功能充电器调试工具", text);
        }
    }
}
