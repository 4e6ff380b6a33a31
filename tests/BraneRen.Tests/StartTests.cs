/*
 * Checks the state MainForm is in right after Ui.Run shows it: eight tabs, a selected hardwareDrop
 * entry and the saved font size.
 */
using System.Windows.Forms;
using Xunit;

namespace BraneRen.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainFormOpensWithItsTabsDeviceAndSavedFont()
        {
            Ui.Run(ui =>
            {
                TabControl tabs = ui.Get<TabControl>("tabControl1");
                Assert.Equal(8, tabs.TabPages.Count);
                Assert.Equal("Private-Chat", tabs.TabPages[7].Text);
                Assert.Equal("In-Active", tabs.TabPages[0].Text);
                ComboBox devices = ui.Get<ComboBox>("hardwareDrop");
                // SelectedIndex is -1 when nothing is picked, so this requires an entry to be
                // chosen at start.
                Assert.True(devices.SelectedIndex >= 0);
                Assert.Equal(10f, ui.Get<RichTextBox>("chatTextArea").Font.Size);
            });
        }
    }
}
