using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using NAudio.Wave;
using BraneRen.IRC_Classes;
using BraneRen.Settings_Classes;
using BraneRen.Tool_Functions;

namespace BraneRen
{
    public partial class MainForm : Form
    {
        private IrcClient client;
        private SettingsMethods settingsMethod = new SettingsMethods();
        private UIfunctions uIfunctions = new UIfunctions();
        private AudioHelper auds = new AudioHelper();
        private Dictionary<TabPage, Color> TabColors = new Dictionary<TabPage, Color>();
        private int runOnce = 0;
        private int running = 0;
        private int InitialConnection = 0;
        private Thread serverResp;
        private DirectSoundOut output;
        private MediaFoundationReader reader;
        private VolumeWaveProvider16 pcm;
        private TimeSpan duration;
        private Guid outputDeviceGuid;
        private float origSystemVol;
        private float val;
        private bool paused = false;
        private int prevSongIndex = -1;
        private int currentIndex = 0;
        private int currentTrackVal = 0;
        private string TextBoxCurrent;

        public MainForm()
        {
            InitializeComponent();

            // Made after the first control, so its events come back on this (the UI) thread.
            client = new IrcClient();
            client.OnConnect += client_OnConnect;
            client.UpdateUsers += client_UpdateUsers;
            client.UserJoined += client_UserJoined;
            client.UserLeft += client_UserLeft;
            client.UserNickChange += client_UserNickChange;
            client.ChannelMessage += client_ChannelMessage;
            client.PrivateMessage += client_PrivateMessage;
            client.NoticeMessage += client_NoticeMessage;
            client.ServerMessage += client_ServerMessage;
            client.ExceptionThrown += client_ExceptionThrown;

            // tabControl1_DrawItem reads a colour for every page.
            foreach (TabPage page in tabControl1.TabPages)
            {
                TabColors[page] = Color.DarkGray;
            }

            // The saved output device is chosen by name, otherwise the first one listed.
            auds.formLoading(hardwareDrop);
            string deviceName = settingsMethod.GetAppsettings("SetAudioDeviceName");
            foreach (object device in hardwareDrop.Items)
            {
                if (device.ToString() == deviceName)
                {
                    hardwareDrop.SelectedItem = device;
                }
            }
            if (hardwareDrop.SelectedIndex < 0 && hardwareDrop.Items.Count > 0)
            {
                hardwareDrop.SelectedIndex = 0;
            }
            Guid.TryParse(settingsMethod.GetAppsettings("SetAudioDevice"), out outputDeviceGuid);
            if (hardwareDrop.SelectedIndex > -1)
            {
                HardwareValidate();
            }

            settingsMethod.setFontsForTextChatAreas(new List<RichTextBox> { chatTextArea, chatAreaBox2, chatTextArea3, chatTextArea4, chatTextArea5, chatTextArea6, chatTextArea7, pmChatAreaBox });
        }

        /// <summary>
        /// Connects to the server, port, nick and password typed and saves them as the last used.
        /// The channel typed is joined in the first tab once the server has welcomed us.
        /// </summary>
        private void DoConnect()
        {
            client.Nick = nickBox.Text.Trim();
            client.ServerPass = passBox.Text;
            client.Connect(serverBox.Text.Trim(), Convert.ToInt32(portBox.Text.Trim()));

            settingsMethod.UpdateSetting("PastNickName", nickBox.Text);
            settingsMethod.UpdateSetting("CurrentIRCPort", portBox.Text);
            settingsMethod.UpdateSetting("CurrentServerUrl", serverBox.Text);
            settingsMethod.UpdateSetting("CurrentChannel", channelBox.Text);
        }

        private void client_OnConnect(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(channelBox.Text))
            {
                string channel = channelBox.Text.Trim();
                client.JoinChannel(channel.StartsWith("#") ? channel : "#" + channel);
                tabPage1.Text = channel;
                labChan1.Text = channel;
            }
            conBtn.Text = "D i s c o n n e c t";
            connectingLoader.Visible = false;
            ChatPanel.Enabled = true;
            tabControl1.Enabled = true;
            connectToolStripMenuItem.Enabled = false;
            disconnectToolStripMenuItem.Enabled = true;
        }

        private void DoDisconnect()
        {
            client.Disconnect();
            RefreshUsersTimer.Stop();
            conBtn.Text = "C o n n e c t";
            ChatPanel.Enabled = false;
            tabControl1.Enabled = false;
            connectToolStripMenuItem.Enabled = true;
            disconnectToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// Runs on a background thread for each server line, LIST replies among them, and shows it
        /// in the console on the UI thread.
        /// </summary>
        private void GetListChannels(string line)
        {
            try
            {
                infoTextArea.BeginInvoke((MethodInvoker)delegate { infoTextArea.AppendText(line + Environment.NewLine); });
            }
            catch (InvalidOperationException)
            {
                // The window is closing.
            }
        }

        /// <summary>
        /// True when a tab already shows the channel, compared lower-cased with a leading "#".
        /// </summary>
        private bool CheckChannelAlreadyIn(string channel)
        {
            string wanted = channel.Trim().ToLower();
            if (!wanted.StartsWith("#")) { wanted = "#" + wanted; }
            foreach (Label label in new[] { labChan1, labChan2, labChan3, labChan4, labChan5, labChan6, labChan7 })
            {
                string current = label.Text.ToLower();
                if (!current.StartsWith("#")) { current = "#" + current; }
                if (current == wanted)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The same as Enter in the nick box: connects, or disconnects once connected.
        /// </summary>
        private void conBtn_Click(object sender, EventArgs e)
        {
            nickBox_KeyPress(nickBox, new KeyPressEventArgs((char)Keys.Enter));
        }

        private void joinChannelBtn2_Click(object sender, EventArgs e)
        {
            bool AlreadyInChannel = CheckChannelAlreadyIn(chanBox2.Text);
            if (AlreadyInChannel == false)
            {
                uIfunctions.JoinRoom(joinChannelBtn2, labChan2, chanBox2, tabPage2, client, timerChat2);
            }
            else
            {
                MessageBox.Show("You are already in this channel");
            }
        }

        private void timerChat2_Tick(object sender, EventArgs e)
        {
            uIfunctions.TimerJoinFunction(timerChat2, chanBox2, client, tabPage2, userList2, labChan2);
        }

        private void timerChat3_Tick(object sender, EventArgs e)
        {
            uIfunctions.TimerJoinFunction(timerChat3, chanBox3, client, tabPage3, userList3, labChan3);
        }

        /// <summary>
        /// Leaves the channel of the selected tab. The first tab has no join button: its channel
        /// is left by disconnecting.
        /// </summary>
        private void leaveChannelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TabPage page = tabControl1.SelectedTab;
            if (page == tabPage2) { LeaveTab(tabPage2, labChan2, chanBox2, userList2, chatAreaBox2, joinChannelBtn2); }
            if (page == tabPage3) { LeaveTab(tabPage3, labChan3, chanBox3, userList3, chatTextArea3, joinChannelBtn3); }
            if (page == tabPage4) { LeaveTab(tabPage4, labChan4, channelTextBox4, userList4, chatTextArea4, joinChannelBtn4); }
            if (page == tabPage5) { LeaveTab(tabPage5, labChan5, channelTextBox5, userList5, chatTextArea5, joinChannelBtn5); }
            if (page == tabPage6) { LeaveTab(tabPage6, labChan6, channelTextBox6, userList6, chatTextArea6, joinChannelBtn6); }
            if (page == tabPage7) { LeaveTab(tabPage7, labChan7, channelTextBox7, userList7, chatTextArea7, joinChannelBtn7); }
        }

        private void LeaveTab(TabPage page, Label labelChannel, TextBox channelTextBox, ListView userList, RichTextBox chatArea, Button joinBtn)
        {
            // The label shows the name as typed; the server needs its "#". The idle text
            // "Channel" is passed unchanged, so ManualPart leaves that tab alone.
            string channel = labelChannel.Text;
            if (channel.ToLower() != "channel" && !channel.StartsWith("#"))
            {
                channel = "#" + channel;
            }
            uIfunctions.ManualPart(channel, client, page, labelChannel, channelTextBox, userList, chatArea, joinBtn);
        }
    }
}
