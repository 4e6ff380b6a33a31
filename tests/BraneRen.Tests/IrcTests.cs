/*
 * Drives the chat side of the program's window through Ui. Every test runs inside Ui.Run, fills
 * text boxes, clicks buttons or presses Enter by handler name, then polls with ui.Pump until the
 * server's reply shows in a control. Connect goes through the panel as a user would. Other adds a
 * second IrcClient to the same channel; its events are recorded as strings in a list, so a test
 * can check what the other side received. Nicks get a random four-digit suffix, so repeated runs
 * against the same local server are unlikely to clash.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BraneRen.IRC_Classes;
using Xunit;

namespace BraneRen.Tests
{
    /// <summary>
    /// The chat jobs against ngircd on 127.0.0.1:6667 (started by .ci/run), with a second user
    /// made from the program's own IrcClient.
    /// </summary>
    public class IrcTests
    {
        /// <summary>
        /// Shared by all tests, so nicks made in quick succession get different suffixes; a fresh
        /// Random for each call could repeat its seed.
        /// </summary>
        private static readonly Random random = new Random();

        private static string Nick(string start)
        {
            // Next(1000, 9999) gives 1000 to 9998, so a nick is always the prefix plus exactly
            // four digits: "con" becomes, for example, "con4821".
            return start + random.Next(1000, 9999);
        }

        /// <summary>
        /// Connects as a user would: the Connect menu, then Enter in the nick box.
        /// </summary>
        private static void Connect(Ui ui, string nick, string channel)
        {
            // The menu item opens the connection panel, whose boxes are filled below.
            ui.Menu("connectToolStripMenuItem");
            ui.Get<TextBox>("serverBox").Text = "127.0.0.1";
            ui.Get<TextBox>("portBox").Text = "6667";
            ui.Get<TextBox>("channelBox").Text = channel;
            // Enter sets the nick box and calls nickBox_KeyPress as if Enter were pressed, which
            // starts the connection.
            ui.Enter("nickBox", nick, "nickBox_KeyPress");
            // The caption leaves "C o n n e c t" only once the connection is up; if Pump's wait
            // runs out, the assert fails with this message.
            Assert.True(ui.Pump(() => ui.Get<Button>("conBtn").Text != "C o n n e c t"), "no welcome from 127.0.0.1:6667");
            // The server may hold the JOIN back a little: wait until the list shows us.
            Assert.True(ui.Pump(() => Has(ui.Get<ListView>("userList1"), "@" + nick)));
        }

        private static IrcClient Other(Ui ui, string nick, string channel, List<string> seen)
        {
            // A separate client acting as a second user; it joins in its OnConnect handler, so the
            // join is sent after registration.
            IrcClient other = new IrcClient();
            other.Nick = nick;
            other.OnConnect += (s, e) => other.JoinChannel(channel);
            // Each event becomes one string in seen, in the exact forms the tests look for: "#chan
            // from: text", "PM from: text" and "JOIN user".
            other.ChannelMessage += (s, e) => seen.Add(e.Channel + " " + e.From + ": " + e.Message);
            other.PrivateMessage += (s, e) => seen.Add("PM " + e.From + ": " + e.Message);
            other.UserJoined += (s, e) => seen.Add("JOIN " + e.User);
            other.Connect("127.0.0.1", 6667);
            // Waits for this client's own JOIN to come back, so the caller knows it is in the
            // channel before it sends anything.
            Assert.True(ui.Pump(() => seen.Contains("JOIN " + nick)));
            return other;
        }

        private static bool Has(ListView list, string text)
        {
            // Matches the item text exactly, so "@nick" and "nick" count as different entries; the
            // tests rely on this to tell an operator from a plain user.
            return list.Items.Cast<ListViewItem>().Any(i => i.Text == text);
        }

        /// <summary>
        /// Covers the whole connect and disconnect cycle on the first tab, and checks that the nick
        /// and channel are stored in the settings.
        /// </summary>
        [Fact]
        public void ConnectJoinsThePanelsChannelSavesItAndDisconnectUndoesIt()
        {
            Ui.Run(ui =>
            {
                string me = Nick("con");
                Connect(ui, me, "#start");
                Assert.Equal("#start", ui.Get<TabPage>("tabPage1").Text);
                Assert.Equal("#start", ui.Get<Label>("labChan1").Text);
                Assert.True(ui.Get<TabControl>("tabControl1").Enabled);
                // The console shows raw server lines; " 001 nick" is the welcome numeric addressed
                // to this nick.
                Assert.True(ui.Pump(() => ui.Get<RichTextBox>("infoTextArea").Text.Contains(" 001 " + me)));
                // Ui.Saved reads a value the window has stored; both values here are written by
                // the connect.
                Assert.Equal(me, Ui.Saved("PastNickName"));
                Assert.Equal("#start", Ui.Saved("CurrentChannel"));

                ui.Menu("disconnectToolStripMenuItem");
                Assert.Equal("C o n n e c t", ui.Get<Button>("conBtn").Text);
                // The client is read straight from the window's field. The disconnect takes effect
                // at once, with no Pump.
                Assert.False(ui.Get<IrcClient>("client").Connected);
                Assert.False(ui.Get<TabControl>("tabControl1").Enabled);

                // Opening the panel again fills it from the saved settings.
                ui.Get<TextBox>("nickBox").Text = "";
                // The nick is cleared and the panel hidden, so the nick that reappears can only
                // come from opening the panel again.
                ui.Get<GroupBox>("conPanel").Visible = false;
                ui.Menu("connectToolStripMenuItem");
                Assert.Equal(me, ui.Get<TextBox>("nickBox").Text);
            });
        }

        /// <summary>
        /// The same button connects or disconnects, depending on its caption. The server and port
        /// boxes are left as the panel fills them.
        /// </summary>
        [Fact]
        public void ConnectButtonConnectsAndOnceConnectedDisconnects()
        {
            Ui.Run(ui =>
            {
                ui.Menu("connectToolStripMenuItem");
                ui.Get<TextBox>("nickBox").Text = Nick("btn");
                ui.Get<TextBox>("channelBox").Text = "#button";
                ui.Click("conBtn");
                // Waits for the disconnect caption, which shows the click took the connect path.
                Assert.True(ui.Pump(() => ui.Get<Button>("conBtn").Text == "D i s c o n n e c t"));
                ui.Click("conBtn");
                // The second click disconnects at once, so no Pump is needed before the checks.
                Assert.Equal("C o n n e c t", ui.Get<Button>("conBtn").Text);
                Assert.False(ui.Get<IrcClient>("client").Connected);
            });
        }

        /// <summary>
        /// Two users in one channel: user lists, colours, tab highlighting, sending, /clear,
        /// private messages, and list updates on nick change and part.
        /// </summary>
        [Fact]
        public void ChannelChatUserListsAndPrivateChatReachTheirTabs()
        {
            Ui.Run(ui =>
            {
                string me = Nick("me");
                string bob = Nick("bob");
                List<string> seen = new List<string>();
                Connect(ui, me, "#talk");
                IrcClient other = Other(ui, bob, "#talk", seen);
                try
                {
                    ListView users = ui.Get<ListView>("userList1");
                    // bob joined later, so his entry carries no operator "@".
                    Assert.True(ui.Pump(() => Has(users, bob)));
                    // The user's own entry is drawn in LimeGreen; it is found by its "@" text.
                    Assert.Equal(Color.LimeGreen, users.Items.Cast<ListViewItem>().First(i => i.Text == "@" + me).ForeColor);
                    Assert.True(ui.Pump(() => ui.Get<Label>("numUsersLab1").Text == "No: 2"));

                    // A message in a background tab turns its header green; clicking it resets it.
                    TabControl tabs = ui.Get<TabControl>("tabControl1");
                    // tabPage8 is a tab other than the channel's, so the message arrives while the
                    // channel tab is in the background.
                    tabs.SelectedTab = ui.Get<TabPage>("tabPage8");
                    other.SendMessage("#talk", "hello there");
                    RichTextBox chat = ui.Get<RichTextBox>("chatTextArea");
                    // A chat line reads "nick [ … ]  : text"; the part between the brackets is not
                    // matched.
                    Assert.True(ui.Pump(() => chat.Text.Contains(bob + " [ ") && chat.Text.Contains(" ]  : hello there")));
                    // TabColors is the window's own dictionary, held by reference, so the later
                    // asserts see its updates.
                    Dictionary<TabPage, Color> colors = ui.Get<Dictionary<TabPage, Color>>("TabColors");
                    Assert.Equal(Color.LimeGreen, colors[ui.Get<TabPage>("tabPage1")]);
                    tabs.SelectedTab = ui.Get<TabPage>("tabPage1");
                    // The click handler is called directly, after selecting the tab, as a real
                    // click would do both.
                    ui.Call("tabControl1_Click", tabs, EventArgs.Empty);
                    Assert.Equal(Color.DarkGray, colors[ui.Get<TabPage>("tabPage1")]);

                    ui.Enter("msgBox", "hi bob", "msgBox_KeyPress");
                    // The user's own line is written at once, before any server round trip, so it
                    // is checked without Pump.
                    Assert.Contains("Me:  [ ", chat.Text);
                    // The other client sees the message under our nick, which proves it went
                    // through the server.
                    Assert.True(ui.Pump(() => seen.Contains("#talk " + me + ": hi bob")));
                    // /clear empties the chat box locally.
                    ui.Enter("msgBox", "/clear", "msgBox_KeyPress");
                    Assert.Equal("", chat.Text);

                    // Private chat: an incoming PM adds the sender; Enter in the PM box answers.
                    other.SendMessage(me, "psst");
                    ListView pmUsers = ui.Get<ListView>("pmUserList");
                    Assert.True(ui.Pump(() => Has(pmUsers, bob)));
                    Assert.Contains("PM FROM " + bob + ": psst", ui.Get<RichTextBox>("pmChatAreaBox").Text);
                    other.SendMessage(me, "still there?");
                    Assert.True(ui.Pump(() => ui.Get<RichTextBox>("pmChatAreaBox").Text.Contains("still there?")));
                    // A second PM from the same sender must not add a second list entry.
                    Assert.Single(pmUsers.Items.Cast<ListViewItem>(), i => i.Text == bob);
                    // Selecting the entry fills the PM nick box, which is where the reply is
                    // addressed.
                    pmUsers.Items[0].Selected = true;
                    Assert.Equal(bob, ui.Get<TextBox>("pmNickBox").Text);
                    ui.Enter("pmTextBox", "back at you", "pmTextBox_KeyPress");
                    // The echo names the recipient in upper case.
                    Assert.Contains("TO - " + bob.ToUpper(), ui.Get<RichTextBox>("pmChatAreaBox").Text);
                    Assert.True(ui.Pump(() => seen.Contains("PM " + me + ": back at you")));

                    // Adding a channel user to private chat strips "@" and refuses a second copy.
                    users.Items.Cast<ListViewItem>().First(i => i.Text == "@" + me).Selected = true;
                    // This handler adds the selected channel user to private chat; the user's own
                    // entry is added without its "@".
                    ui.Call("leaveBtn1_Click", null, EventArgs.Empty);
                    users.Items.Cast<ListViewItem>().First(i => i.Text == bob).Selected = true;
                    // bob is already listed from his PM, so this call is refused; ui.Messages
                    // holds the shown messages in order.
                    ui.Call("leaveBtn1_Click", null, EventArgs.Empty);
                    Assert.True(Has(pmUsers, me));
                    Assert.Equal(new[] { "User Added To Private Chat", "User Already In Private Chat" }, ui.Messages);

                    // Nick changes and parts update the list.
                    other.SendServer("NICK " + bob + "x");
                    Assert.True(ui.Pump(() => Has(users, bob + "x")));
                    // An operator keeps the "@"; no NAMES refresh comes in between.
                    ui.Get<System.Windows.Forms.Timer>("RefreshUsersTimer").Stop();
                    // Our own rename is sent raw through the window's client.
                    ui.Get<IrcClient>("client").SendServer("NICK " + me + "x");
                    // Passes only when the renamed entry keeps its "@" and the old entry is gone.
                    Assert.True(ui.Pump(() => Has(users, "@" + me + "x") && !Has(users, "@" + me), 2000));
                    other.PartChannel("#talk");
                    Assert.True(ui.Pump(() => !Has(users, bob + "x")));
                    // A part is also logged to the console, with the nick and the channel.
                    Assert.Contains("ALERT : USER LEFT " + bob + "x #talk", ui.Get<RichTextBox>("infoTextArea").Text);
                }
                finally
                {
                    // Runs even if an assert fails, so the second user does not stay on the
                    // server.
                    other.Disconnect();
                }
            });
        }

        /// <summary>
        /// Uses tabs 3 and 2 as extra channel slots: refused names, join, change, send, leave and
        /// refresh.
        /// </summary>
        [Fact]
        public void TabsJoinChangeAndLeaveChannelsAndRefuseBadNames()
        {
            Ui.Run(ui =>
            {
                string me = Nick("tab");
                Connect(ui, me, "#home");
                ui.Get<TabControl>("tabControl1").SelectedTab = ui.Get<TabPage>("tabPage3");

                // "#HOME" is refused as already joined, although the joined channel is "#home", so
                // the check ignores letter case.
                foreach (string refused in new[] { "two words", "", "#HOME" })
                {
                    ui.Get<TextBox>("chanBox3").Text = refused;
                    ui.Click("joinChannelBtn3");
                }
                Assert.Equal(new[] { "Chat channel names cannot contain spaces...", "No Chat Room Supplied", "You are already in this channel" }, ui.Messages);
                // After the refusals the button still reads "J o i n", so no join took place.
                Assert.Equal("J o i n", ui.Get<Button>("joinChannelBtn3").Text);

                ui.Get<TextBox>("chanBox3").Text = "#third";
                ui.Click("joinChannelBtn3");
                // A successful join turns the button into "Change Channel"; the next click on it
                // changes the channel instead of joining another.
                Assert.Equal("Change Channel", ui.Get<Button>("joinChannelBtn3").Text);
                Assert.Equal("#third", ui.Get<TabPage>("tabPage3").Text);
                Assert.True(ui.Pump(() => Has(ui.Get<ListView>("userList3"), "@" + me)));

                // Change Channel parts the old one; the tab's timer joins the new one.
                ui.Get<TextBox>("chanBox3").Text = "#fourth";
                ui.Click("joinChannelBtn3");
                // The tab's text changes only once the timer has joined the new channel, hence the
                // Pump.
                Assert.True(ui.Pump(() => ui.Get<TabPage>("tabPage3").Text == "#fourth"));
                Assert.True(ui.Pump(() => ui.Get<RichTextBox>("infoTextArea").Text.Contains("ALERT : USER LEFT " + me + " #third")));
                Assert.True(ui.Pump(() => Has(ui.Get<ListView>("userList3"), "@" + me)));

                ui.Enter("msgBox3", "anyone?", "msgBox3_KeyPress");
                Assert.Contains("anyone?", ui.Get<RichTextBox>("chatTextArea3").Text);

                ui.Menu("leaveChannelToolStripMenuItem");
                // Leaving from the menu acts on the selected tab, which is tabPage3 from above,
                // and resets its texts.
                Assert.Equal("In-Active", ui.Get<TabPage>("tabPage3").Text);
                Assert.Equal("Channel", ui.Get<Label>("labChan3").Text);
                Assert.Equal("J o i n", ui.Get<Button>("joinChannelBtn3").Text);
                // The chat box is replaced by this single line, not appended to.
                Assert.Equal("Chatroom #fourth Left", ui.Get<RichTextBox>("chatTextArea3").Text);
                Assert.True(ui.Pump(() => ui.Get<RichTextBox>("infoTextArea").Text.Contains("ALERT : USER LEFT " + me + " #fourth")));

                // Tab 2 joins a name typed without "#", and refuses to send once left.
                ui.Get<TabControl>("tabControl1").SelectedTab = ui.Get<TabPage>("tabPage2");
                // No "#" is typed; the leave alert below shows the channel was joined as
                // "#second".
                ui.Get<TextBox>("chanBox2").Text = "second";
                ui.Click("joinChannelBtn2");
                ListView users = ui.Get<ListView>("userList2");
                Assert.True(ui.Pump(() => Has(users, "@" + me)));

                // Refresh Users asks for every joined tab's NAMES again, named with or without "#".
                users.Items.Clear();
                // Both lists are emptied, so only a fresh NAMES reply can fill them again.
                ui.Get<ListView>("userList1").Items.Clear();
                ui.Menu("refreshUsersToolStripMenuItem");
                Assert.True(ui.Pump(() => Has(users, "@" + me) && Has(ui.Get<ListView>("userList1"), "@" + me)));
                ui.Menu("leaveChannelToolStripMenuItem");
                Assert.True(ui.Pump(() => ui.Get<RichTextBox>("infoTextArea").Text.Contains("ALERT : USER LEFT " + me + " #second")));
                ui.Enter("msgBox2", "nobody", "msgBox2_KeyPress");
                // Last, because the earlier refusals are still in the list.
                Assert.Equal("You are not in a chat channel...", ui.Messages.Last());
            });
        }

        /// <summary>
        /// The server console sends raw commands and echoes them as "CMD : …". Some commands are
        /// refused with a message, and clear empties the console.
        /// </summary>
        [Fact]
        public void ConsoleSendsRawCommandsRefusesOthersAndShowsReplies()
        {
            Ui.Run(ui =>
            {
                RichTextBox console = ui.Get<RichTextBox>("infoTextArea");
                ui.Click("serverBtn");
                // Before a connection exists, the button only warns and opens the connection
                // panel.
                Assert.Equal("You are not connected to a server. Please connect to a irc server first", ui.Messages.Single());
                Assert.True(ui.Get<GroupBox>("conPanel").Visible);

                string me = Nick("cmd");
                Connect(ui, me, "#console");
                ui.Enter("serverTextBox", "version", "serverTextBox_KeyPress");
                Assert.Contains("CMD : version", console.Text);
                // 351 is the server's version reply, addressed to our nick.
                Assert.True(ui.Pump(() => console.Text.Contains(" 351 " + me)));
                // Sending a command clears the command box.
                Assert.Equal("", ui.Get<TextBox>("serverTextBox").Text);

                ui.Get<TextBox>("serverTextBox").Text = "list";
                ui.Click("serverBtn");
                Assert.Contains("CMD : list", console.Text);
                // 323 ends a channel list reply.
                Assert.True(ui.Pump(() => console.Text.Contains(" 323 " + me)));
                // A list with a user-count filter goes to the server as typed.
                ui.Get<TextBox>("serverTextBox").Text = "list >5,<250";
                ui.Click("serverBtn");
                Assert.Contains("CMD : list >5,<250", console.Text);
                // Single: only the warning from before connecting is there, so no command here was
                // refused.
                Assert.Single(ui.Messages);

                // Each of these is refused before it is sent, including "list *", unlike the
                // filtered list above.
                foreach (string refused in new[] { "join #x", "part #x", "nick other", "list *", "" })
                {
                    ui.Enter("serverTextBox", refused, "serverTextBox_KeyPress");
                }
                // Skip(1) drops the earlier not-connected warning; the rest must come in the order
                // typed.
                Assert.Equal(new[] { "You can't join channels from this console", "You can't part channels from this console",
                    "You can't change your nickname here. Disconnect and change it in the server details window.",
                    "You can't list every channel as there are too many to call. Please specify a filter eg: list >5,<250",
                    "You can't send blank commands to the irc server you are connected to" }, ui.Messages.Skip(1));

                // clear is handled locally and empties the console.
                ui.Enter("serverTextBox", "clear", "serverTextBox_KeyPress");
                Assert.Equal("", console.Text);
            });
        }

        [Fact]
        public void NoticesReachTheConsoleAndALostConnectionDisconnects()
        {
            Ui.Run(ui =>
            {
                string me = Nick("ntc");
                List<string> seen = new List<string>();
                Connect(ui, me, "#notice");
                // The second user is there only to send a NOTICE with a known sender nick.
                IrcClient other = Other(ui, Nick("amy"), "#notice", seen);
                RichTextBox console = ui.Get<RichTextBox>("infoTextArea");
                // A server line and the notice after it each stand on a line of their own.
                ui.Enter("serverTextBox", "version", "serverTextBox_KeyPress");
                Assert.True(ui.Pump(() => console.Text.Contains(" 351 " + me)));
                other.SendServer("NOTICE " + me + " :mind the gap");
                // Lines rather than Text: the notice must be a whole line of its own, trailing
                // space included, and not run on from the 351 line.
                Assert.True(ui.Pump(() => console.Lines.Contains("NOTICE FROM " + other.Nick + ": mind the gap ")));
                // The second user leaves before the QUIT, so only our own link is left to close.
                other.Disconnect();

                // The server closes the link after QUIT: the client reports it and the window disconnects.
                ui.Enter("serverTextBox", "quit", "serverTextBox_KeyPress");
                // The window goes back to the connect caption without any action from the test; it
                // is driven only by the closed link.
                Assert.True(ui.Pump(() => ui.Get<Button>("conBtn").Text == "C o n n e c t"));
                Assert.True(ui.Pump(() => ui.Messages.Any(m => m.StartsWith("ERROR ALERT"))));
                Assert.False(ui.Get<IrcClient>("client").Connected);
            });
        }

        [Fact]
        public void AServerThatDropsTheRegistrationIsReportedAndConnectingAgainWorks()
        {
            Ui.Run(ui =>
            {
                // Under the program an exception on the reading thread ends the process; the test
                // host only reports it.
                List<object> crashes = new List<object>();
                // Collects exceptions from any thread; the handler is removed before the asserts,
                // so it does not outlive this test.
                UnhandledExceptionEventHandler crashed = (s, e) => crashes.Add(e.ExceptionObject);
                AppDomain.CurrentDomain.UnhandledException += crashed;
                // Port 0 lets the system pick a free port, which is read back from LocalEndpoint
                // below.
                TcpListener full = new TcpListener(IPAddress.Loopback, 0);
                full.Start();
                // Holding the client's lock keeps its registration back until the server has hung up.
                object sendLock = typeof(IrcClient).GetField("sendLock", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ui.Get<IrcClient>("client"));
                Monitor.Enter(sendLock);
                try
                {
                    ui.Menu("connectToolStripMenuItem");
                    ui.Get<TextBox>("serverBox").Text = "127.0.0.1";
                    ui.Get<TextBox>("portBox").Text = ((IPEndPoint)full.LocalEndpoint).Port.ToString();
                    ui.Enter("nickBox", Nick("full"), "nickBox_KeyPress");
                    // AcceptTcpClient blocks until the window's client connects; the using block
                    // closes the socket right after the ERROR line.
                    using (TcpClient peer = full.AcceptTcpClient())
                    {
                        byte[] refusal = Encoding.ASCII.GetBytes("ERROR :Connection refused, too many connections from your IP address\r\n");
                        peer.GetStream().Write(refusal, 0, refusal.Length);
                    }
                    // Gives the client time to read the ERROR line and the close while its sends
                    // are still held back.
                    Thread.Sleep(200);
                }
                finally
                {
                    Monitor.Exit(sendLock);
                    full.Stop();
                }
                // Once the lock is free, the client goes on against a closed connection; the ERROR
                // must still be reported as a message.
                Assert.True(ui.Pump(() => ui.Messages.Any(m => m.StartsWith("ERROR ALERT"))));
                // A condition that is never true makes Pump run the message loop for the whole
                // wait, so a late exception on the reading thread can arrive before the handler is
                // removed.
                ui.Pump(() => false, 200);
                AppDomain.CurrentDomain.UnhandledException -= crashed;
                // No exception may have escaped the reading thread.
                Assert.Empty(crashes);
                Assert.Equal("C o n n e c t", ui.Get<Button>("conBtn").Text);
                // A normal connect afterwards shows that the window and the client recovered.
                Connect(ui, Nick("again"), "#again");
            });
        }

        [Fact]
        public void ARefusedConnectionIsReported()
        {
            Ui.Run(ui =>
            {
                ui.Menu("connectToolStripMenuItem");
                ui.Get<TextBox>("serverBox").Text = "127.0.0.1";
                // The test expects nothing to listen on 6669, so the connection is refused.
                ui.Get<TextBox>("portBox").Text = "6669";
                ui.Enter("nickBox", Nick("no"), "nickBox_KeyPress");
                Assert.True(ui.Pump(() => ui.Messages.Any(m => m.StartsWith("ERROR ALERT"))));
                // After the failure the caption stays on connect.
                Assert.Equal("C o n n e c t", ui.Get<Button>("conBtn").Text);
            });
        }
    }
}
