/*
 * Drives MainForm through the Ui helper, clicking buttons and menu items by field name and
 * comparing the texts of message boxes Ui has answered, the contents of Servers.txt and the values
 * saved in the config file. WithServers sets what Servers.txt holds before the form starts and
 * puts the file back afterwards, so the server list tests see a known list. Said empties
 * Ui.Messages each time it reads them, so each check covers only the boxes shown since the one
 * before. Each Ui.Run starts from the shipped settings, which the refusal tests rely on when they
 * expect the saved values to be unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BraneRen.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Servers.txt sits beside the program, and the server list panel reads it and writes it
        /// back.
        /// </summary>
        private static readonly string Servers = Path.Combine(Application.StartupPath, "Servers.txt");

        /// <summary>
        /// The tests need this file to exist; adding ".missing" to it gives the path of a file that
        /// does not.
        /// </summary>
        private static readonly string Alert = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "alert.wav");

        /// <summary>
        /// Runs the body on a form with Servers.txt beside the program holding the given text, and
        /// puts the old file back afterwards.
        /// </summary>
        private static void WithServers(string text, Action<Ui> body)
        {
            // A null here means no file existed, so the finally block deletes the file instead of
            // restoring it.
            string old = File.Exists(Servers) ? File.ReadAllText(Servers) : null;
            try
            {
                // Written before Ui.Run makes the form and opens the list, so the list shows this
                // text.
                File.WriteAllText(Servers, text);
                Ui.Run(ui =>
                {
                    // The server list button sits on the Connect panel, so the menu item has to
                    // open that panel first.
                    ui.Menu("connectToolStripMenuItem");
                    ui.Click("servListBtn");
                    body(ui);
                });
            }
            finally
            {
                // Without MONO_IOMAP, a path written with '\\' names a stray file.
                File.Delete(Application.StartupPath + @"\Servers.txt");
                if (old == null)
                {
                    File.Delete(Servers);
                }
                else
                {
                    File.WriteAllText(Servers, old);
                }
            }
        }

        /// <summary>
        /// The texts are joined with " | ", so an exact match against one message also proves that
        /// only one box was shown.
        /// </summary>
        private static string Said(Ui ui)
        {
            string said = string.Join(" | ", ui.Messages);
            ui.Messages.Clear();
            return said;
        }

        [Fact]
        public void ServerListAddsPicksSelectsAndEditsEntries()
        {
            WithServers("127.0.0.1 - 6667", ui =>
            {
                ListBox list = ui.Get<ListBox>("listBox1");
                TextBox host = ui.Get<TextBox>("servListTextBox");
                TextBox port = ui.Get<TextBox>("portServListTextBox");
                GroupBox panel = ui.Get<GroupBox>("serListPanel");
                Assert.True(panel.Visible);
                // The list is drawn over the Connect panel that opened it.
                Assert.True(ui.Form.Controls.GetChildIndex(panel) < ui.Form.Controls.GetChildIndex(ui.Get<GroupBox>("conPanel")));
                Assert.Equal(new[] { "127.0.0.1 - 6667" }, list.Items.Cast<string>());

                // A host name may hold dashes.
                host.Text = "irc.ex-ample.org";
                port.Text = "6669";
                // Entries are stored with a comma and a newline between them, but the list shows
                // them without the comma: "a - 1,\r\nb - 2" gives the items "a - 1" and "b - 2".
                ui.Click("addSerBtn");
                Assert.Equal("Server List Was modified = True", Said(ui));
                Assert.Equal("127.0.0.1 - 6667," + Environment.NewLine + "irc.ex-ample.org - 6669", File.ReadAllText(Servers));
                Assert.Equal(new[] { "127.0.0.1 - 6667", "irc.ex-ample.org - 6669" }, list.Items.Cast<string>());

                // Picking an entry splits it back into the host and port boxes; the host is
                // trimmed because the box may hold padding around the name.
                list.SelectedIndex = 1;
                Assert.Equal("irc.ex-ample.org", host.Text.Trim());
                Assert.Equal("6669", port.Text);
                // Selecting copies host and port into the Connect panel's boxes and hides the
                // list.
                ui.Click("selServBtn");
                Assert.Equal("irc.ex-ample.org", ui.Get<TextBox>("serverBox").Text.Trim());
                Assert.Equal("6669", ui.Get<TextBox>("portBox").Text);
                Assert.False(panel.Visible);

                ui.Click("servListBtn");
                Assert.True(panel.Visible);
                ui.Click("closeServListBtn");
                Assert.False(panel.Visible);

                ui.Click("servListBtn");
                list.SelectedIndex = 1;
                host.Text = "irc.changed.org";
                port.Text = "7000";
                // Editing replaces the selected entry in place, in both the file and the list; its
                // message is worded differently from the one for adding.
                ui.Click("editSerBtn");
                Assert.Equal("Server List Was Updated =True", Said(ui));
                Assert.Equal("127.0.0.1 - 6667," + Environment.NewLine + "irc.changed.org - 7000", File.ReadAllText(Servers));
                Assert.Equal(new[] { "127.0.0.1 - 6667", "irc.changed.org - 7000" }, list.Items.Cast<string>());
            });
        }

        [Fact]
        public void ServerListRefusesBadEntriesAndAnEditWithoutSelection()
        {
            WithServers("127.0.0.1 - 6667", ui =>
            {
                TextBox host = ui.Get<TextBox>("servListTextBox");
                TextBox port = ui.Get<TextBox>("portServListTextBox");
                host.Text = "irc.example.org";
                // Each refusal is checked in turn: a port with a letter, then a blank port, then a
                // host too short to be valid.
                port.Text = "66a9";
                ui.Click("addSerBtn");
                Assert.Equal("Ports can only be numbers...", Said(ui));
                port.Text = "";
                ui.Click("addSerBtn");
                Assert.Equal("Port number blank, please add a port number", Said(ui));
                host.Text = "ab";
                port.Text = "6669";
                ui.Click("addSerBtn");
                Assert.Equal("Server URL cannot be blank or invalid...", Said(ui));

                // Nothing in the list was selected in this test, so the edit is refused, and the
                // file still holds only its first entry.
                ui.Click("editSerBtn");
                Assert.Equal("No Server Selected, please select the server you want to update", Said(ui));
                Assert.Equal("127.0.0.1 - 6667", File.ReadAllText(Servers));
            });
        }

        [Fact]
        public void AnEmptyServerFileShowsTheBuiltInListAndAddStartsIt()
        {
            WithServers("", ui =>
            {
                string[] items = ui.Get<ListBox>("listBox1").Items.Cast<string>().ToArray();
                // An empty file makes the list show 16 built-in entries; the first and last are
                // checked.
                Assert.Equal(16, items.Length);
                Assert.Equal("irc.quakenet.org - 6667", items[0]);
                Assert.Equal("irc.cyberarmy.net - 6667", items[15]);

                // The new entry is the file's first: no separator goes before it.
                ui.Get<TextBox>("servListTextBox").Text = "irc.new.example";
                ui.Get<TextBox>("portServListTextBox").Text = "6680";
                ui.Click("addSerBtn");
                Assert.Equal("irc.new.example - 6680", File.ReadAllText(Servers));
                // After the add, the list holds only what the file holds, so the built-in entries
                // are gone.
                Assert.Equal(new[] { "irc.new.example - 6680" }, ui.Get<ListBox>("listBox1").Items.Cast<string>());
            });
        }

        [Fact]
        public void AlertPanelChoosesSavesAndTurnsOffTheSound()
        {
            // Ui.Run restores the shipped settings, so the alert setting starts as "NONE" and the
            // check box starts ticked.
            Ui.Run(ui =>
            {
                TextBox path = ui.Get<TextBox>("alertPath");
                CheckBox none = ui.Get<CheckBox>("noAlertCheck");
                // The path box and both buttons are enabled only while the no-alert box is
                // unticked.
                Control[] controls = { path, ui.Get<Button>("setAlertBtn1"), ui.Get<Button>("playBtn") };
                ui.Menu("alertsToolStripMenuItem");
                Assert.True(ui.Get<GroupBox>("alertPanel").Visible);
                Assert.True(none.Checked);
                Assert.All(controls, c => Assert.False(c.Enabled));

                none.Checked = false;
                Assert.All(controls, c => Assert.True(c.Enabled));
                // Ui answers the dialog that setAlertBtn1 opens with this file name.
                ui.Chosen = Alert;
                ui.Click("setAlertBtn1");
                OpenFileDialog dialog = ui.Get<OpenFileDialog>("openFileDialog1");
                // Calling the FileOk handler copies the dialog's file name into alertPath.
                ui.Call("openFileDialog1_FileOk", dialog, new CancelEventArgs());
                Assert.Equal(Alert, path.Text);
                ui.Click("saveAlertBtn");
                Assert.Equal("Settings Updated Successfully", Said(ui));
                // The full path of the sound file is stored under NewMessage.
                Assert.Equal(Alert, Ui.Saved("NewMessage"));

                none.Checked = true;
                ui.Click("saveAlertBtn");
                Assert.Equal("Settings Updated Successfully", Said(ui));
                // With the box ticked, saving stores "NONE" even though alertPath still holds a
                // path.
                Assert.Equal("NONE", Ui.Saved("NewMessage"));
            });
        }

        [Fact]
        public void AlertPanelRefusesMissingFiles()
        {
            Ui.Run(ui =>
            {
                ui.Menu("alertsToolStripMenuItem");
                ui.Get<CheckBox>("noAlertCheck").Checked = false;
                TextBox path = ui.Get<TextBox>("alertPath");
                // An empty path and a missing file get different messages, and saving with a
                // missing file leaves the setting at its default.
                path.Text = "";
                ui.Click("playBtn");
                Assert.Equal("No file selected", Said(ui));
                path.Text = Alert + ".missing";
                ui.Click("playBtn");
                Assert.Equal("File does not exist", Said(ui));
                ui.Click("saveAlertBtn");
                Assert.Equal("File selected does not exist and therefore we can't update your settings", Said(ui));
                Assert.Equal("NONE", Ui.Saved("NewMessage"));

                // The FileOk handler checks the dialog's file name too and refuses a missing file.
                OpenFileDialog dialog = ui.Get<OpenFileDialog>("openFileDialog1");
                dialog.FileName = Alert + ".missing";
                ui.Call("openFileDialog1_FileOk", dialog, new CancelEventArgs());
                Assert.Equal("File selected does not exist", Said(ui));
            });
        }

        [Fact]
        public void StylesPanelPreviewsSavesAndAppliesTheFont()
        {
            Ui.Run(ui =>
            {
                ComboBox sizes = ui.Get<ComboBox>("comboBox1");
                ComboBox fonts = ui.Get<ComboBox>("comboBox2");
                ui.Menu("stylesToolStripMenuItem");
                Assert.True(ui.Get<GroupBox>("fontsPanel").Visible);
                // The font box lists the installed families in FontFamily.Families order, and the
                // size box starts at "10".
                Assert.Equal(FontFamily.Families.Select(f => f.Name), fonts.Items.Cast<string>());
                Assert.Equal("10", sizes.Text);

                // The test needs this font to be installed on the machine.
                Assert.Contains("DejaVu Sans", fonts.Items.Cast<string>());
                // Choosing a font and a size updates the sample label straight away, before
                // anything is saved.
                fonts.SelectedItem = "DejaVu Sans";
                sizes.SelectedItem = "12";
                Label sample = ui.Get<Label>("samLab");
                Assert.Equal("DejaVu Sans", sample.Font.Name);
                Assert.Equal(12f, sample.Font.Size);

                // The area list must have an entry selected before saving; with the first one
                // picked, every chat box listed below gets the font.
                ui.Get<ListBox>("listBox2").SelectedIndex = 0;
                ui.Click("button8");
                Assert.Equal("Settings Updated Successfully", Said(ui));
                Assert.False(ui.Get<GroupBox>("fontsPanel").Visible);
                // Both values are saved as strings, and saving closes the panel.
                Assert.Equal("12", Ui.Saved("FontSize"));
                Assert.Equal("DejaVu Sans", Ui.Saved("CurrentFont"));
                foreach (string box in new[] { "chatTextArea", "chatAreaBox2", "chatTextArea3", "chatTextArea4", "chatTextArea5", "chatTextArea6", "chatTextArea7", "pmChatAreaBox" })
                {
                    Font font = ui.Get<RichTextBox>(box).Font;
                    Assert.Equal("DejaVu Sans 12", font.Name + " " + font.Size);
                }
            });
        }

        [Fact]
        public void StylesPanelRefusesAMissingAreaABadSizeAndAnUnknownFont()
        {
            Ui.Run(ui =>
            {
                ComboBox sizes = ui.Get<ComboBox>("comboBox1");
                ComboBox fonts = ui.Get<ComboBox>("comboBox2");
                ui.Menu("stylesToolStripMenuItem");
                // Setting Text rather than SelectedItem leaves the preview alone; the missing area
                // is refused before the size or font is looked at.
                fonts.Text = "DejaVu Sans";
                sizes.Text = "12";
                ui.Click("button8");
                Assert.Equal("No Font Area Selected. Cannot Update Your Font Settings !", Said(ui));

                ui.Get<ListBox>("listBox2").SelectedIndex = 0;
                sizes.Text = "big";
                ui.Click("button8");
                Assert.Equal("Cannot update your font settings as the size specified is not a number or is blank.", Said(ui));
                // The size handler, called with the bad size still in place, answers with a
                // message of its own.
                ui.Call("comboBox1_SelectedIndexChanged", sizes, EventArgs.Empty);
                Assert.Equal("You havent specified all the necessary criteria", Said(ui));

                sizes.Text = "12";
                fonts.Text = "No Such Font";
                ui.Click("button8");
                Assert.Equal("The font selected is not available", Said(ui));
                // None of the refusals saved anything, so the defaults of 10 and Arial remain and
                // the panel stays open.
                Assert.Equal("10", Ui.Saved("FontSize"));
                Assert.Equal("Arial", Ui.Saved("CurrentFont"));
                Assert.True(ui.Get<GroupBox>("fontsPanel").Visible);
            });
        }
    }
}
