/*
 * Exercises the chat window by its handlers and controls, each looked up by name as a string, and
 * checks visible state, message text, drawn pixels and stored colours after each step. Every test
 * except the link test works only inside the callback it hands to Ui.Run. The link test also
 * starts a local HTTP listener and closes it in a finally block, even when an assertion fails.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Xunit;

namespace BraneRen.Tests
{
    public class WindowTests
    {
        [Fact]
        public void SmileysGoToTheBoxOfTheirTabAndCloseHidesTheList()
        {
            Ui.Run(ui =>
            {
                ListView smileys = ui.Get<ListView>("smileyList");
                ui.Get<TextBox>("msgBox").Text = "hi";
                // The message box is filled first so the test can see what the smiley choice adds:
                // "hi" becomes "hi :)".
                ui.Call("smileBtn1_Click", null, EventArgs.Empty);
                Assert.True(smileys.Visible);
                // Choosing the first item is the step expected both to append the smiley and to
                // hide the list again.
                smileys.Items[0].Selected = true;
                Assert.Equal("hi :)", ui.Get<TextBox>("msgBox").Text);
                Assert.False(smileys.Visible);

                // Ctrl+O on the Private-Chat tab opens the list for the PM box.
                smileys.SelectedItems.Clear();
                // The key press is sent only after the tab is switched, so the handler sees the
                // Private-Chat tab as the current one.
                ui.Get<TabControl>("tabControl1").SelectedTab = ui.Get<TabPage>("tabPage8");
                ui.Call("tabControl1_KeyDown", null, new KeyEventArgs(Keys.Control | Keys.O));
                Assert.True(smileys.Visible);
                // The last item is chosen here, so this step does not repeat the first item's
                // choice from the main-box check.
                smileys.Items.Cast<ListViewItem>().Last().Selected = true;
                Assert.False(smileys.Visible);
                Assert.Equal("", ui.Get<TextBox>("pmTextBox").Text);
            });
        }

        [Fact]
        public void LinksOpenInTheBrowserAskOrAreReportedInvalid()
        {
            // A local page whose address holds "youtube.com" stands for a video link.
            HttpListener site = new HttpListener();
            site.Prefixes.Add("http://127.0.0.1:18089/");
            site.Start();
            site.BeginGetContext(Answer, site);
            try
            {
                Ui.Run(ui =>
                {
                    WebBrowser browser = ui.Get<WebBrowser>("youtubeBrowser");
                    // The browser is hidden first, so Visible being true afterwards can only come
                    // from the link handler.
                    browser.Visible = false;
                    ui.Call("chatTextArea_LinkClicked", null, new LinkClickedEventArgs("http://127.0.0.1:18089/youtube.com/watch"));
                    Assert.True(browser.Visible);
                    // A video link opens without any message box.
                    Assert.Empty(ui.Messages);

                    ui.Answer = DialogResult.No;
                    // Port 18090 has no listener here. With the answer No, the only expected
                    // effect is the question itself, and Single fails if any other message
                    // appeared.
                    ui.Call("chatAreaBox2_LinkClicked", null, new LinkClickedEventArgs("http://127.0.0.1:18090/page"));
                    Assert.Equal("Do you want to open this link ?", ui.Messages.Single());

                    ui.Answer = DialogResult.Yes;
                    // Even with Yes chosen, a file URL is expected to end in the invalid-URL
                    // message as the newest message.
                    ui.Call("pmChatAreaBox_LinkClicked", null, new LinkClickedEventArgs("file:///etc/passwd"));
                    Assert.Equal("Invalid Url Selected", ui.Messages.Last());
                });
            }
            finally
            {
                site.Close();
            }
        }

        /// <summary>
        /// Answers each request with status 200 and closes the response, then asks for the next
        /// request so later requests are answered too. Once the test closes the listener, the
        /// pending call fails with one of the two caught exceptions, and they are ignored.
        /// </summary>
        private static void Answer(IAsyncResult result)
        {
            try
            {
                HttpListener site = (HttpListener)result.AsyncState;
                HttpListenerContext request = site.EndGetContext(result);
                request.Response.StatusCode = 200;
                request.Response.Close();
                site.BeginGetContext(Answer, site);
            }
            catch (ObjectDisposedException)
            {
            }
            catch (HttpListenerException)
            {
            }
        }

        [Fact]
        public void VideoSearchShowsTheBrowserAndItsButtonHidesIt()
        {
            Ui.Run(ui =>
            {
                WebBrowser browser = ui.Get<WebBrowser>("youtubeBrowser");
                browser.Visible = false;
                // Copying before any page has loaded does nothing.
                ui.Click("button10");
                // A query of only spaces leaves the browser hidden. The same handler then runs
                // with "cats" to show that a real query does show it.
                ui.Enter("youtubeSearchBox", "  ", "youtubeSearchBox_KeyPress");
                Assert.False(browser.Visible);
                ui.Enter("youtubeSearchBox", "cats", "youtubeSearchBox_KeyPress");
                Assert.True(browser.Visible);
                Assert.True(ui.Get<Timer>("timer1").Enabled);
                // Two clicks on the same button check that it toggles the browser off and then
                // back on.
                ui.Click("button21");
                Assert.False(browser.Visible);
                ui.Click("button21");
                Assert.True(browser.Visible);
            });
        }

        [Fact]
        public void TabHeadersAreDrawnInTheirColourAndClickingResetsThem()
        {
            Ui.Run(ui =>
            {
                TabControl tabs = ui.Get<TabControl>("tabControl1");
                TabPage page = ui.Get<TabPage>("tabPage5");
                // The page is given a colour before drawing, so the header is expected to be
                // filled with LimeGreen.
                ui.Call("SetTabHeader", page, Color.LimeGreen);
                using (Bitmap picture = new Bitmap(200, 40))
                using (Graphics g = Graphics.FromImage(picture))
                {
                    // Item index 4 is drawn into a 200 by 40 bitmap. Pixel (5, 20) lies inside
                    // that rectangle and is compared by ARGB value so the colour's name does not
                    // matter.
                    ui.Call("tabControl1_DrawItem", tabs, new DrawItemEventArgs(g, tabs.Font, new Rectangle(0, 0, 200, 40), 4, DrawItemState.None));
                    Assert.Equal(Color.LimeGreen.ToArgb(), picture.GetPixel(5, 20).ToArgb());
                }
                ui.Call("tabPage5_Click", page, EventArgs.Empty);
                // Clicking the page is expected to store DarkGray for it in the TabColors
                // dictionary, replacing LimeGreen.
                Assert.Equal(Color.DarkGray, ui.Get<System.Collections.Generic.Dictionary<TabPage, Color>>("TabColors")[page]);
            });
        }

        [Fact]
        public void HelpShowsItsThreeTextsAndTheWindowMinimizes()
        {
            Ui.Run(ui =>
            {
                ui.Menu("helpToolStripMenuItem");
                Form help = Application.OpenForms.Cast<Form>().Single(f => f is HelpWindow);
                // Sorting by name fixes which text is texts[2], the one expected to be visible
                // after the last button.
                RichTextBox[] texts = help.Controls.OfType<RichTextBox>().OrderBy(r => r.Name).ToArray();
                Assert.All(texts, t => Assert.False(string.IsNullOrWhiteSpace(t.Text)));
                foreach (string button in new[] { "AboutBtn", "button1", "button2" })
                {
                    ((Button)help.Controls[button]).PerformClick();
                    // After every button, exactly one of the texts must be visible.
                    Assert.Single(texts, t => t.Visible);
                }
                Assert.True(texts[2].Visible);
                help.Close();

                // Xvfb has no window manager to minimize a shown window: windows not yet shown
                // keep the state they are given.
                foreach (string minimize in new[] { "button14", "minimizeToolStripMenuItem" })
                {
                    // Each minimize handler gets a new form that has never been shown, so the
                    // state checked comes only from that handler and not from the previous one.
                    ui.Form.Dispose();
                    ui.Form = new MainForm();
                    ui.Call(minimize + "_Click", null, EventArgs.Empty);
                    Assert.Equal(FormWindowState.Minimized, ui.Form.WindowState);
                }
            });
        }
    }
}
