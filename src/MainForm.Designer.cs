namespace BraneRen
{
    partial class MainForm
    {
        /// <summary>
        /// Lays out the window: the chat tabs and console on the left, the music player and video
        /// browser on the right, and the panels that the menu opens on top, hidden until used.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.connectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disconnectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.leaveChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshUsersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alertsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stylesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.outputDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addDirToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearPlaylistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.minimizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.button14 = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.ChatPanel = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.labChan1 = new System.Windows.Forms.Label();
            this.chatTextArea = new System.Windows.Forms.RichTextBox();
            this.msgBox = new System.Windows.Forms.TextBox();
            this.smileBtn1 = new System.Windows.Forms.Button();
            this.numUsersLab1 = new System.Windows.Forms.Label();
            this.userList1 = new System.Windows.Forms.ListView();
            this.leaveBtn1 = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.labChan2 = new System.Windows.Forms.Label();
            this.chanBox2 = new System.Windows.Forms.TextBox();
            this.joinChannelBtn2 = new System.Windows.Forms.Button();
            this.chatAreaBox2 = new System.Windows.Forms.RichTextBox();
            this.msgBox2 = new System.Windows.Forms.TextBox();
            this.button11 = new System.Windows.Forms.Button();
            this.numUsersLab2 = new System.Windows.Forms.Label();
            this.userList2 = new System.Windows.Forms.ListView();
            this.button2 = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.labChan3 = new System.Windows.Forms.Label();
            this.chanBox3 = new System.Windows.Forms.TextBox();
            this.joinChannelBtn3 = new System.Windows.Forms.Button();
            this.chatTextArea3 = new System.Windows.Forms.RichTextBox();
            this.msgBox3 = new System.Windows.Forms.TextBox();
            this.sendChatBtn3 = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.numUsersLab3 = new System.Windows.Forms.Label();
            this.userList3 = new System.Windows.Forms.ListView();
            this.button3 = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.labChan4 = new System.Windows.Forms.Label();
            this.channelTextBox4 = new System.Windows.Forms.TextBox();
            this.joinChannelBtn4 = new System.Windows.Forms.Button();
            this.chatTextArea4 = new System.Windows.Forms.RichTextBox();
            this.chatTextBox4 = new System.Windows.Forms.TextBox();
            this.sendChatBtn4 = new System.Windows.Forms.Button();
            this.button13 = new System.Windows.Forms.Button();
            this.numUsersLab4 = new System.Windows.Forms.Label();
            this.userList4 = new System.Windows.Forms.ListView();
            this.button4 = new System.Windows.Forms.Button();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.labChan5 = new System.Windows.Forms.Label();
            this.channelTextBox5 = new System.Windows.Forms.TextBox();
            this.joinChannelBtn5 = new System.Windows.Forms.Button();
            this.chatTextArea5 = new System.Windows.Forms.RichTextBox();
            this.chatTextBox5 = new System.Windows.Forms.TextBox();
            this.sendChatBtn5 = new System.Windows.Forms.Button();
            this.button15 = new System.Windows.Forms.Button();
            this.numUsersLab5 = new System.Windows.Forms.Label();
            this.userList5 = new System.Windows.Forms.ListView();
            this.button5 = new System.Windows.Forms.Button();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.labChan6 = new System.Windows.Forms.Label();
            this.channelTextBox6 = new System.Windows.Forms.TextBox();
            this.joinChannelBtn6 = new System.Windows.Forms.Button();
            this.chatTextArea6 = new System.Windows.Forms.RichTextBox();
            this.chatTextBox6 = new System.Windows.Forms.TextBox();
            this.sendChatBtn6 = new System.Windows.Forms.Button();
            this.numUsersLab6 = new System.Windows.Forms.Label();
            this.userList6 = new System.Windows.Forms.ListView();
            this.button6 = new System.Windows.Forms.Button();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.labChan7 = new System.Windows.Forms.Label();
            this.channelTextBox7 = new System.Windows.Forms.TextBox();
            this.joinChannelBtn7 = new System.Windows.Forms.Button();
            this.chatTextArea7 = new System.Windows.Forms.RichTextBox();
            this.chatTextBox7 = new System.Windows.Forms.TextBox();
            this.sendChatBtn7 = new System.Windows.Forms.Button();
            this.button17 = new System.Windows.Forms.Button();
            this.numUsersLab7 = new System.Windows.Forms.Label();
            this.userList7 = new System.Windows.Forms.ListView();
            this.button7 = new System.Windows.Forms.Button();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.pmNickBox = new System.Windows.Forms.TextBox();
            this.pmChatAreaBox = new System.Windows.Forms.RichTextBox();
            this.pmTextBox = new System.Windows.Forms.TextBox();
            this.button18 = new System.Windows.Forms.Button();
            this.pmUserList = new System.Windows.Forms.ListView();
            this.infoTextArea = new System.Windows.Forms.RichTextBox();
            this.serverTextBox = new System.Windows.Forms.TextBox();
            this.serverBtn = new System.Windows.Forms.Button();
            this.musicList = new System.Windows.Forms.ListView();
            this.nowPlayingText = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.trackLength = new System.Windows.Forms.Label();
            this.timeLab = new System.Windows.Forms.Label();
            this.mediaSlider1 = new System.Windows.Forms.HScrollBar();
            this.playMusicBtn = new System.Windows.Forms.Button();
            this.button22 = new System.Windows.Forms.Button();
            this.stopBtn = new System.Windows.Forms.Button();
            this.speakerIcon = new System.Windows.Forms.PictureBox();
            this.waveVolSlider = new System.Windows.Forms.HScrollBar();
            this.leftBar1 = new System.Windows.Forms.ProgressBar();
            this.middleBar1 = new System.Windows.Forms.ProgressBar();
            this.middle1Bar = new System.Windows.Forms.ProgressBar();
            this.rightBar1 = new System.Windows.Forms.ProgressBar();
            this.right1Bar = new System.Windows.Forms.ProgressBar();
            this.youtubeSearchBox = new System.Windows.Forms.TextBox();
            this.button10 = new System.Windows.Forms.Button();
            this.button21 = new System.Windows.Forms.Button();
            this.youtubeBrowser = new System.Windows.Forms.WebBrowser();
            this.conPanel = new System.Windows.Forms.GroupBox();
            this.serverBox = new System.Windows.Forms.TextBox();
            this.portBox = new System.Windows.Forms.TextBox();
            this.servListBtn = new System.Windows.Forms.Button();
            this.nickBox = new System.Windows.Forms.TextBox();
            this.passBox = new System.Windows.Forms.TextBox();
            this.channelBox = new System.Windows.Forms.TextBox();
            this.conBtn = new System.Windows.Forms.Button();
            this.hideServerPanelBtn = new System.Windows.Forms.Button();
            this.connectingLoader = new System.Windows.Forms.PictureBox();
            this.serListPanel = new System.Windows.Forms.GroupBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.servListTextBox = new System.Windows.Forms.TextBox();
            this.portServListTextBox = new System.Windows.Forms.TextBox();
            this.addSerBtn = new System.Windows.Forms.Button();
            this.editSerBtn = new System.Windows.Forms.Button();
            this.selServBtn = new System.Windows.Forms.Button();
            this.closeServListBtn = new System.Windows.Forms.Button();
            this.alertPanel = new System.Windows.Forms.GroupBox();
            this.alertPath = new System.Windows.Forms.TextBox();
            this.setAlertBtn1 = new System.Windows.Forms.Button();
            this.noAlertCheck = new System.Windows.Forms.CheckBox();
            this.playBtn = new System.Windows.Forms.Button();
            this.saveAlertBtn = new System.Windows.Forms.Button();
            this.closeAlertPanBtn = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.fontsPanel = new System.Windows.Forms.GroupBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.currentFontBox = new System.Windows.Forms.TextBox();
            this.samLab = new System.Windows.Forms.Label();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.button8 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.settingsPanel = new System.Windows.Forms.GroupBox();
            this.hardwareDrop = new System.Windows.Forms.ComboBox();
            this.applyBtn = new System.Windows.Forms.Button();
            this.button20 = new System.Windows.Forms.Button();
            this.smileyList = new System.Windows.Forms.ListView();
            this.AudioTimer = new System.Windows.Forms.Timer(this.components);
            this.trackTimer = new System.Windows.Forms.Timer(this.components);
            this.RefreshUsersTimer = new System.Windows.Forms.Timer(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timerChat2 = new System.Windows.Forms.Timer(this.components);
            this.timerChat5 = new System.Windows.Forms.Timer(this.components);
            this.timerChat3 = new System.Windows.Forms.Timer(this.components);
            this.timerChat4 = new System.Windows.Forms.Timer(this.components);
            this.timerChat6 = new System.Windows.Forms.Timer(this.components);
            this.timerChat7 = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.ChatPanel.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.conPanel.SuspendLayout();
            this.serListPanel.SuspendLayout();
            this.alertPanel.SuspendLayout();
            this.fontsPanel.SuspendLayout();
            this.settingsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Size = new System.Drawing.Size(1180, 24);
            this.menuStrip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectToolStripMenuItem,
            this.disconnectToolStripMenuItem,
            this.leaveChannelToolStripMenuItem,
            this.refreshUsersToolStripMenuItem,
            this.alertsToolStripMenuItem,
            this.stylesToolStripMenuItem,
            this.outputDeviceToolStripMenuItem,
            this.addDirToolStripMenuItem,
            this.addFilesToolStripMenuItem,
            this.clearPlaylistToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.minimizeToolStripMenuItem,
            this.exitToolStripMenuItem});
            // 
            // connectToolStripMenuItem
            // 
            this.connectToolStripMenuItem.Text = "Connect";
            this.connectToolStripMenuItem.Click += new System.EventHandler(this.connectToolStripMenuItem_Click);
            // 
            // disconnectToolStripMenuItem
            // 
            this.disconnectToolStripMenuItem.Text = "Disconnect";
            this.disconnectToolStripMenuItem.Click += new System.EventHandler(this.disconnectToolStripMenuItem_Click);
            // 
            // leaveChannelToolStripMenuItem
            // 
            this.leaveChannelToolStripMenuItem.Text = "Leave Channel";
            this.leaveChannelToolStripMenuItem.Click += new System.EventHandler(this.leaveChannelToolStripMenuItem_Click);
            // 
            // refreshUsersToolStripMenuItem
            // 
            this.refreshUsersToolStripMenuItem.Text = "Refresh Users";
            this.refreshUsersToolStripMenuItem.Click += new System.EventHandler(this.refreshUsersToolStripMenuItem_Click);
            // 
            // alertsToolStripMenuItem
            // 
            this.alertsToolStripMenuItem.Text = "Alerts";
            this.alertsToolStripMenuItem.Click += new System.EventHandler(this.alertsToolStripMenuItem_Click);
            // 
            // stylesToolStripMenuItem
            // 
            this.stylesToolStripMenuItem.Text = "Styles";
            this.stylesToolStripMenuItem.Click += new System.EventHandler(this.stylesToolStripMenuItem_Click);
            // 
            // outputDeviceToolStripMenuItem
            // 
            this.outputDeviceToolStripMenuItem.Text = "Output Device";
            this.outputDeviceToolStripMenuItem.Click += new System.EventHandler(this.outputDeviceToolStripMenuItem_Click);
            // 
            // addDirToolStripMenuItem
            // 
            this.addDirToolStripMenuItem.Text = "Add Folder";
            this.addDirToolStripMenuItem.Click += new System.EventHandler(this.addDirToolStripMenuItem_Click);
            // 
            // addFilesToolStripMenuItem
            // 
            this.addFilesToolStripMenuItem.Text = "Add Files";
            this.addFilesToolStripMenuItem.Click += new System.EventHandler(this.addFilesToolStripMenuItem_Click);
            // 
            // clearPlaylistToolStripMenuItem
            // 
            this.clearPlaylistToolStripMenuItem.Text = "Clear Playlist";
            this.clearPlaylistToolStripMenuItem.Click += new System.EventHandler(this.clearPlaylistToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Text = "Help";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // minimizeToolStripMenuItem
            // 
            this.minimizeToolStripMenuItem.Text = "Minimize";
            this.minimizeToolStripMenuItem.Click += new System.EventHandler(this.minimizeToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // button14
            // 
            this.button14.Location = new System.Drawing.Point(1150, 0);
            this.button14.Size = new System.Drawing.Size(30, 22);
            this.button14.Text = "_";
            this.button14.Name = "button14";
            this.button14.Click += new System.EventHandler(this.button14_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(1120, 2);
            this.pictureBox2.Size = new System.Drawing.Size(20, 20);
            this.pictureBox2.Image = global::BraneRen.Properties.Resources.LoadingCog;
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.Visible = false;
            this.pictureBox2.Name = "pictureBox2";
            // 
            // ChatPanel
            // 
            this.ChatPanel.Location = new System.Drawing.Point(0, 27);
            this.ChatPanel.Size = new System.Drawing.Size(760, 470);
            this.ChatPanel.Name = "ChatPanel";
            this.ChatPanel.Controls.Add(this.tabControl1);
            // 
            // tabControl1
            // 
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl1.Enabled = false;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControl1_DrawItem);
            this.tabControl1.Click += new System.EventHandler(this.tabControl1_Click);
            this.tabControl1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tabControl1_KeyDown);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage8);
            // 
            // tabPage1
            // 
            this.tabPage1.Text = "In-Active";
            this.tabPage1.BackColor = System.Drawing.Color.Gray;
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Click += new System.EventHandler(this.tabPage1_Click);
            this.tabPage1.Controls.Add(this.labChan1);
            this.tabPage1.Controls.Add(this.chatTextArea);
            this.tabPage1.Controls.Add(this.msgBox);
            this.tabPage1.Controls.Add(this.smileBtn1);
            this.tabPage1.Controls.Add(this.numUsersLab1);
            this.tabPage1.Controls.Add(this.userList1);
            this.tabPage1.Controls.Add(this.leaveBtn1);
            // 
            // labChan1
            // 
            this.labChan1.Location = new System.Drawing.Point(6, 6);
            this.labChan1.Size = new System.Drawing.Size(180, 20);
            this.labChan1.Text = "Channel";
            this.labChan1.Name = "labChan1";
            // 
            // chatTextArea
            // 
            this.chatTextArea.Location = new System.Drawing.Point(6, 30);
            this.chatTextArea.Size = new System.Drawing.Size(560, 370);
            this.chatTextArea.BackColor = System.Drawing.Color.DimGray;
            this.chatTextArea.ForeColor = System.Drawing.Color.Gainsboro;
            this.chatTextArea.ReadOnly = true;
            this.chatTextArea.Name = "chatTextArea";
            this.chatTextArea.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.chatTextArea_LinkClicked);
            // 
            // msgBox
            // 
            this.msgBox.Location = new System.Drawing.Point(6, 408);
            this.msgBox.Size = new System.Drawing.Size(440, 20);
            this.msgBox.Name = "msgBox";
            this.msgBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.msgBox_KeyPress);
            // 
            // smileBtn1
            // 
            this.smileBtn1.Location = new System.Drawing.Point(512, 406);
            this.smileBtn1.Size = new System.Drawing.Size(54, 23);
            this.smileBtn1.Text = ":)";
            this.smileBtn1.Name = "smileBtn1";
            this.smileBtn1.Click += new System.EventHandler(this.smileBtn1_Click);
            // 
            // numUsersLab1
            // 
            this.numUsersLab1.Location = new System.Drawing.Point(572, 6);
            this.numUsersLab1.Size = new System.Drawing.Size(175, 20);
            this.numUsersLab1.Text = "No: 0";
            this.numUsersLab1.Name = "numUsersLab1";
            // 
            // userList1
            // 
            this.userList1.Location = new System.Drawing.Point(572, 30);
            this.userList1.Size = new System.Drawing.Size(175, 340);
            this.userList1.View = System.Windows.Forms.View.List;
            this.userList1.HideSelection = false;
            this.userList1.MultiSelect = false;
            this.userList1.Name = "userList1";
            // 
            // leaveBtn1
            // 
            this.leaveBtn1.Location = new System.Drawing.Point(572, 376);
            this.leaveBtn1.Size = new System.Drawing.Size(175, 23);
            this.leaveBtn1.Text = "PM";
            this.leaveBtn1.Name = "leaveBtn1";
            this.leaveBtn1.Click += new System.EventHandler(this.leaveBtn1_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Text = "In-Active";
            this.tabPage2.BackColor = System.Drawing.Color.Gray;
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Click += new System.EventHandler(this.tabPage2_Click);
            this.tabPage2.Controls.Add(this.labChan2);
            this.tabPage2.Controls.Add(this.chanBox2);
            this.tabPage2.Controls.Add(this.joinChannelBtn2);
            this.tabPage2.Controls.Add(this.chatAreaBox2);
            this.tabPage2.Controls.Add(this.msgBox2);
            this.tabPage2.Controls.Add(this.button11);
            this.tabPage2.Controls.Add(this.numUsersLab2);
            this.tabPage2.Controls.Add(this.userList2);
            this.tabPage2.Controls.Add(this.button2);
            // 
            // labChan2
            // 
            this.labChan2.Location = new System.Drawing.Point(6, 6);
            this.labChan2.Size = new System.Drawing.Size(180, 20);
            this.labChan2.Text = "Channel";
            this.labChan2.Name = "labChan2";
            // 
            // chanBox2
            // 
            this.chanBox2.Location = new System.Drawing.Point(200, 3);
            this.chanBox2.Size = new System.Drawing.Size(160, 20);
            this.chanBox2.Name = "chanBox2";
            // 
            // joinChannelBtn2
            // 
            this.joinChannelBtn2.Location = new System.Drawing.Point(366, 2);
            this.joinChannelBtn2.Size = new System.Drawing.Size(120, 23);
            this.joinChannelBtn2.Text = "J o i n";
            this.joinChannelBtn2.Name = "joinChannelBtn2";
            this.joinChannelBtn2.Click += new System.EventHandler(this.joinChannelBtn2_Click);
            // 
            // chatAreaBox2
            // 
            this.chatAreaBox2.Location = new System.Drawing.Point(6, 30);
            this.chatAreaBox2.Size = new System.Drawing.Size(560, 370);
            this.chatAreaBox2.BackColor = System.Drawing.Color.DimGray;
            this.chatAreaBox2.ForeColor = System.Drawing.Color.Gainsboro;
            this.chatAreaBox2.ReadOnly = true;
            this.chatAreaBox2.Name = "chatAreaBox2";
            this.chatAreaBox2.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.chatAreaBox2_LinkClicked);
            // 
            // msgBox2
            // 
            this.msgBox2.Location = new System.Drawing.Point(6, 408);
            this.msgBox2.Size = new System.Drawing.Size(440, 20);
            this.msgBox2.Name = "msgBox2";
            this.msgBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.msgBox2_KeyPress);
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(512, 406);
            this.button11.Size = new System.Drawing.Size(54, 23);
            this.button11.Text = ":)";
            this.button11.Name = "button11";
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // numUsersLab2
            // 
            this.numUsersLab2.Location = new System.Drawing.Point(572, 6);
            this.numUsersLab2.Size = new System.Drawing.Size(175, 20);
            this.numUsersLab2.Text = "No: 0";
            this.numUsersLab2.Name = "numUsersLab2";
            // 
            // userList2
            // 
            this.userList2.Location = new System.Drawing.Point(572, 30);
            this.userList2.Size = new System.Drawing.Size(175, 340);
            this.userList2.View = System.Windows.Forms.View.List;
            this.userList2.HideSelection = false;
            this.userList2.MultiSelect = false;
            this.userList2.Name = "userList2";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(572, 376);
            this.button2.Size = new System.Drawing.Size(175, 23);
            this.button2.Text = "PM";
            this.button2.Name = "button2";
            this.button2.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // tabPage3
            // 
            this.tabPage3.Text = "In-Active";
            this.tabPage3.BackColor = System.Drawing.Color.Gray;
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Click += new System.EventHandler(this.tabPage3_Click);
            this.tabPage3.Controls.Add(this.labChan3);
            this.tabPage3.Controls.Add(this.chanBox3);
            this.tabPage3.Controls.Add(this.joinChannelBtn3);
            this.tabPage3.Controls.Add(this.chatTextArea3);
            this.tabPage3.Controls.Add(this.msgBox3);
            this.tabPage3.Controls.Add(this.sendChatBtn3);
            this.tabPage3.Controls.Add(this.button12);
            this.tabPage3.Controls.Add(this.numUsersLab3);
            this.tabPage3.Controls.Add(this.userList3);
            this.tabPage3.Controls.Add(this.button3);
            // 
            // labChan3
            // 
            this.labChan3.Location = new System.Drawing.Point(6, 6);
            this.labChan3.Size = new System.Drawing.Size(180, 20);
            this.labChan3.Text = "Channel";
            this.labChan3.Name = "labChan3";
            // 
            // chanBox3
            // 
            this.chanBox3.Location = new System.Drawing.Point(200, 3);
            this.chanBox3.Size = new System.Drawing.Size(160, 20);
            this.chanBox3.Name = "chanBox3";
            // 
            // joinChannelBtn3
            // 
            this.joinChannelBtn3.Location = new System.Drawing.Point(366, 2);
            this.joinChannelBtn3.Size = new System.Drawing.Size(120, 23);
            this.joinChannelBtn3.Text = "J o i n";
            this.joinChannelBtn3.Name = "joinChannelBtn3";
            this.joinChannelBtn3.Click += new System.EventHandler(this.joinChannelBtn3_Click);
            // 
            // chatTextArea3
            // 
            this.chatTextArea3.Location = new System.Drawing.Point(6, 30);
            this.chatTextArea3.Size = new System.Drawing.Size(560, 370);
            this.chatTextArea3.BackColor = System.Drawing.Color.DimGray;
            this.chatTextArea3.ForeColor = System.Drawing.Color.Gainsboro;
            this.chatTextArea3.ReadOnly = true;
            this.chatTextArea3.Name = "chatTextArea3";
            this.chatTextArea3.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.chatTextArea3_LinkClicked);
            // 
            // msgBox3
            // 
            this.msgBox3.Location = new System.Drawing.Point(6, 408);
            this.msgBox3.Size = new System.Drawing.Size(440, 20);
            this.msgBox3.Name = "msgBox3";
            this.msgBox3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.msgBox3_KeyPress);
            // 
            // sendChatBtn3
            // 
            this.sendChatBtn3.Location = new System.Drawing.Point(452, 406);
            this.sendChatBtn3.Size = new System.Drawing.Size(56, 23);
            this.sendChatBtn3.Text = "Send";
            this.sendChatBtn3.Name = "sendChatBtn3";
            this.sendChatBtn3.Click += new System.EventHandler(this.sendChatBtn3_Click);
            // 
            // button12
            // 
            this.button12.Location = new System.Drawing.Point(512, 406);
            this.button12.Size = new System.Drawing.Size(54, 23);
            this.button12.Text = ":)";
            this.button12.Name = "button12";
            this.button12.Click += new System.EventHandler(this.button12_Click);
            // 
            // numUsersLab3
            // 
            this.numUsersLab3.Location = new System.Drawing.Point(572, 6);
            this.numUsersLab3.Size = new System.Drawing.Size(175, 20);
            this.numUsersLab3.Text = "No: 0";
            this.numUsersLab3.Name = "numUsersLab3";
            // 
            // userList3
            // 
            this.userList3.Location = new System.Drawing.Point(572, 30);
            this.userList3.Size = new System.Drawing.Size(175, 340);
            this.userList3.View = System.Windows.Forms.View.List;
            this.userList3.HideSelection = false;
            this.userList3.MultiSelect = false;
            this.userList3.Name = "userList3";
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(572, 376);
            this.button3.Size = new System.Drawing.Size(175, 23);
            this.button3.Text = "PM";
            this.button3.Name = "button3";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.Text = "In-Active";
            this.tabPage4.BackColor = System.Drawing.Color.Gray;
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Click += new System.EventHandler(this.tabPage4_Click);
            this.tabPage4.Controls.Add(this.labChan4);
            this.tabPage4.Controls.Add(this.channelTextBox4);
            this.tabPage4.Controls.Add(this.joinChannelBtn4);
            this.tabPage4.Controls.Add(this.chatTextArea4);
            this.tabPage4.Controls.Add(this.chatTextBox4);
            this.tabPage4.Controls.Add(this.sendChatBtn4);
            this.tabPage4.Controls.Add(this.button13);
            this.tabPage4.Controls.Add(this.numUsersLab4);
            this.tabPage4.Controls.Add(this.userList4);
            this.tabPage4.Controls.Add(this.button4);
            // 
            // labChan4
            // 
            this.labChan4.Location = new System.Drawing.Point(6, 6);
            this.labChan4.Size = new System.Drawing.Size(180, 20);
            this.labChan4.Text = "Channel";
            this.labChan4.Name = "labChan4";
            // 
            // channelTextBox4
            // 
            this.channelTextBox4.Location = new System.Drawing.Point(200, 3);
            this.channelTextBox4.Size = new System.Drawing.Size(160, 20);
            this.channelTextBox4.Name = "channelTextBox4";
            // 
            // joinChannelBtn4
            // 
            this.joinChannelBtn4.Location = new System.Drawing.Point(366, 2);
            this.joinChannelBtn4.Size = new System.Drawing.Size(120, 23);
            this.joinChannelBtn4.Text = "J o i n";
            this.joinChannelBtn4.Name = "joinChannelBtn4";
            this.joinChannelBtn4.Click += new System.EventHandler(this.joinChannelBtn4_Click);
            // 
            // chatTextArea4
            // 
            this.chatTextArea4.Location = new System.Drawing.Point(6, 30);
            this.chatTextArea4.Size = new System.Drawing.Size(560, 370);
            this.chatTextArea4.BackColor = System.Drawing.Color.DimGray;
            this.chatTextArea4.ForeColor = System.Drawing.Color.Gainsboro;
            this.chatTextArea4.ReadOnly = true;
            this.chatTextArea4.Name = "chatTextArea4";
            this.chatTextArea4.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.chatTextArea4_LinkClicked);
            // 
            // chatTextBox4
            // 
            this.chatTextBox4.Location = new System.Drawing.Point(6, 408);
            this.chatTextBox4.Size = new System.Drawing.Size(440, 20);
            this.chatTextBox4.Name = "chatTextBox4";
            this.chatTextBox4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chatTextBox4_KeyPress);
            // 
            // sendChatBtn4
            // 
            this.sendChatBtn4.Location = new System.Drawing.Point(452, 406);
            this.sendChatBtn4.Size = new System.Drawing.Size(56, 23);
            this.sendChatBtn4.Text = "Send";
            this.sendChatBtn4.Name = "sendChatBtn4";
            this.sendChatBtn4.Click += new System.EventHandler(this.sendChatBtn4_Click);
            // 
            // button13
            // 
            this.button13.Location = new System.Drawing.Point(512, 406);
            this.button13.Size = new System.Drawing.Size(54, 23);
            this.button13.Text = ":)";
            this.button13.Name = "button13";
            this.button13.Click += new System.EventHandler(this.button13_Click);
            // 
            // numUsersLab4
            // 
            this.numUsersLab4.Location = new System.Drawing.Point(572, 6);
            this.numUsersLab4.Size = new System.Drawing.Size(175, 20);
            this.numUsersLab4.Text = "No: 0";
            this.numUsersLab4.Name = "numUsersLab4";
            // 
            // userList4
            // 
            this.userList4.Location = new System.Drawing.Point(572, 30);
            this.userList4.Size = new System.Drawing.Size(175, 340);
            this.userList4.View = System.Windows.Forms.View.List;
            this.userList4.HideSelection = false;
            this.userList4.MultiSelect = false;
            this.userList4.Name = "userList4";
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(572, 376);
            this.button4.Size = new System.Drawing.Size(175, 23);
            this.button4.Text = "PM";
            this.button4.Name = "button4";
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // tabPage5
            // 
            this.tabPage5.Text = "In-Active";
            this.tabPage5.BackColor = System.Drawing.Color.Gray;
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Click += new System.EventHandler(this.tabPage5_Click);
            this.tabPage5.Controls.Add(this.labChan5);
            this.tabPage5.Controls.Add(this.channelTextBox5);
            this.tabPage5.Controls.Add(this.joinChannelBtn5);
            this.tabPage5.Controls.Add(this.chatTextArea5);
            this.tabPage5.Controls.Add(this.chatTextBox5);
            this.tabPage5.Controls.Add(this.sendChatBtn5);
            this.tabPage5.Controls.Add(this.button15);
            this.tabPage5.Controls.Add(this.numUsersLab5);
            this.tabPage5.Controls.Add(this.userList5);
            this.tabPage5.Controls.Add(this.button5);
            // 
            // labChan5
            // 
            this.labChan5.Location = new System.Drawing.Point(6, 6);
            this.labChan5.Size = new System.Drawing.Size(180, 20);
            this.labChan5.Text = "Channel";
            this.labChan5.Name = "labChan5";
            // 
            // channelTextBox5
            // 
            this.channelTextBox5.Location = new System.Drawing.Point(200, 3);
            this.channelTextBox5.Size = new System.Drawing.Size(160, 20);
            this.channelTextBox5.Name = "channelTextBox5";
            // 
            // joinChannelBtn5
            // 
            this.joinChannelBtn5.Location = new System.Drawing.Point(366, 2);
            this.joinChannelBtn5.Size = new System.Drawing.Size(120, 23);
            this.joinChannelBtn5.Text = "J o i n";
            this.joinChannelBtn5.Name = "joinChannelBtn5";
            this.joinChannelBtn5.Click += new System.EventHandler(this.joinChannelBtn5_Click);
            // 
            // chatTextArea5
            // 
            this.chatTextArea5.Location = new System.Drawing.Point(6, 30);
            this.chatTextArea5.Size = new System.Drawing.Size(560, 370);
            this.chatTextArea5.BackColor = System.Drawing.Color.DimGray;
            this.chatTextArea5.ForeColor = System.Drawing.Color.Gainsboro;
            this.chatTextArea5.ReadOnly = true;
            this.chatTextArea5.Name = "chatTextArea5";
            this.chatTextArea5.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.chatTextArea5_LinkClicked);
            // 
            // chatTextBox5
            // 
            this.chatTextBox5.Location = new System.Drawing.Point(6, 408);
            this.chatTextBox5.Size = new System.Drawing.Size(440, 20);
            this.chatTextBox5.Name = "chatTextBox5";
            this.chatTextBox5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chatTextBox5_KeyPress);
            // 
            // sendChatBtn5
            // 
            this.sendChatBtn5.Location = new System.Drawing.Point(452, 406);
            this.sendChatBtn5.Size = new System.Drawing.Size(56, 23);
            this.sendChatBtn5.Text = "Send";
            this.sendChatBtn5.Name = "sendChatBtn5";
            this.sendChatBtn5.Click += new System.EventHandler(this.sendChatBtn5_Click);
            // 
            // button15
            // 
            this.button15.Location = new System.Drawing.Point(512, 406);
            this.button15.Size = new System.Drawing.Size(54, 23);
            this.button15.Text = ":)";
            this.button15.Name = "button15";
            this.button15.Click += new System.EventHandler(this.button15_Click);
            // 
            // numUsersLab5
            // 
            this.numUsersLab5.Location = new System.Drawing.Point(572, 6);
            this.numUsersLab5.Size = new System.Drawing.Size(175, 20);
            this.numUsersLab5.Text = "No: 0";
            this.numUsersLab5.Name = "numUsersLab5";
            // 
            // userList5
            // 
            this.userList5.Location = new System.Drawing.Point(572, 30);
            this.userList5.Size = new System.Drawing.Size(175, 340);
            this.userList5.View = System.Windows.Forms.View.List;
            this.userList5.HideSelection = false;
            this.userList5.MultiSelect = false;
            this.userList5.Name = "userList5";
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(572, 376);
            this.button5.Size = new System.Drawing.Size(175, 23);
            this.button5.Text = "PM";
            this.button5.Name = "button5";
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // tabPage6
            // 
            this.tabPage6.Text = "In-Active";
            this.tabPage6.BackColor = System.Drawing.Color.Gray;
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Click += new System.EventHandler(this.tabPage6_Click);
            this.tabPage6.Controls.Add(this.labChan6);
            this.tabPage6.Controls.Add(this.channelTextBox6);
            this.tabPage6.Controls.Add(this.joinChannelBtn6);
            this.tabPage6.Controls.Add(this.chatTextArea6);
            this.tabPage6.Controls.Add(this.chatTextBox6);
            this.tabPage6.Controls.Add(this.sendChatBtn6);
            this.tabPage6.Controls.Add(this.numUsersLab6);
            this.tabPage6.Controls.Add(this.userList6);
            this.tabPage6.Controls.Add(this.button6);
            // 
            // labChan6
            // 
            this.labChan6.Location = new System.Drawing.Point(6, 6);
            this.labChan6.Size = new System.Drawing.Size(180, 20);
            this.labChan6.Text = "Channel";
            this.labChan6.Name = "labChan6";
            // 
            // channelTextBox6
            // 
            this.channelTextBox6.Location = new System.Drawing.Point(200, 3);
            this.channelTextBox6.Size = new System.Drawing.Size(160, 20);
            this.channelTextBox6.Name = "channelTextBox6";
            // 
            // joinChannelBtn6
            // 
            this.joinChannelBtn6.Location = new System.Drawing.Point(366, 2);
            this.joinChannelBtn6.Size = new System.Drawing.Size(120, 23);
            this.joinChannelBtn6.Text = "J o i n";
            this.joinChannelBtn6.Name = "joinChannelBtn6";
            this.joinChannelBtn6.Click += new System.EventHandler(this.joinChannelBtn6_Click);
            // 
            // chatTextArea6
            // 
            this.chatTextArea6.Location = new System.Drawing.Point(6, 30);
            this.chatTextArea6.Size = new System.Drawing.Size(560, 370);
            this.chatTextArea6.BackColor = System.Drawing.Color.DimGray;
            this.chatTextArea6.ForeColor = System.Drawing.Color.Gainsboro;
            this.chatTextArea6.ReadOnly = true;
            this.chatTextArea6.Name = "chatTextArea6";
            this.chatTextArea6.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.chatTextArea6_LinkClicked);
            // 
            // chatTextBox6
            // 
            this.chatTextBox6.Location = new System.Drawing.Point(6, 408);
            this.chatTextBox6.Size = new System.Drawing.Size(440, 20);
            this.chatTextBox6.Name = "chatTextBox6";
            this.chatTextBox6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chatTextBox6_KeyPress);
            // 
            // sendChatBtn6
            // 
            this.sendChatBtn6.Location = new System.Drawing.Point(452, 406);
            this.sendChatBtn6.Size = new System.Drawing.Size(56, 23);
            this.sendChatBtn6.Text = "Send";
            this.sendChatBtn6.Name = "sendChatBtn6";
            this.sendChatBtn6.Click += new System.EventHandler(this.sendChatBtn6_Click);
            // 
            // numUsersLab6
            // 
            this.numUsersLab6.Location = new System.Drawing.Point(572, 6);
            this.numUsersLab6.Size = new System.Drawing.Size(175, 20);
            this.numUsersLab6.Text = "No: 0";
            this.numUsersLab6.Name = "numUsersLab6";
            // 
            // userList6
            // 
            this.userList6.Location = new System.Drawing.Point(572, 30);
            this.userList6.Size = new System.Drawing.Size(175, 340);
            this.userList6.View = System.Windows.Forms.View.List;
            this.userList6.HideSelection = false;
            this.userList6.MultiSelect = false;
            this.userList6.Name = "userList6";
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(572, 376);
            this.button6.Size = new System.Drawing.Size(175, 23);
            this.button6.Text = "PM";
            this.button6.Name = "button6";
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // tabPage7
            // 
            this.tabPage7.Text = "In-Active";
            this.tabPage7.BackColor = System.Drawing.Color.Gray;
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Click += new System.EventHandler(this.tabPage7_Click);
            this.tabPage7.Controls.Add(this.labChan7);
            this.tabPage7.Controls.Add(this.channelTextBox7);
            this.tabPage7.Controls.Add(this.joinChannelBtn7);
            this.tabPage7.Controls.Add(this.chatTextArea7);
            this.tabPage7.Controls.Add(this.chatTextBox7);
            this.tabPage7.Controls.Add(this.sendChatBtn7);
            this.tabPage7.Controls.Add(this.button17);
            this.tabPage7.Controls.Add(this.numUsersLab7);
            this.tabPage7.Controls.Add(this.userList7);
            this.tabPage7.Controls.Add(this.button7);
            // 
            // labChan7
            // 
            this.labChan7.Location = new System.Drawing.Point(6, 6);
            this.labChan7.Size = new System.Drawing.Size(180, 20);
            this.labChan7.Text = "Channel";
            this.labChan7.Name = "labChan7";
            // 
            // channelTextBox7
            // 
            this.channelTextBox7.Location = new System.Drawing.Point(200, 3);
            this.channelTextBox7.Size = new System.Drawing.Size(160, 20);
            this.channelTextBox7.Name = "channelTextBox7";
            // 
            // joinChannelBtn7
            // 
            this.joinChannelBtn7.Location = new System.Drawing.Point(366, 2);
            this.joinChannelBtn7.Size = new System.Drawing.Size(120, 23);
            this.joinChannelBtn7.Text = "J o i n";
            this.joinChannelBtn7.Name = "joinChannelBtn7";
            this.joinChannelBtn7.Click += new System.EventHandler(this.joinChannelBtn7_Click);
            // 
            // chatTextArea7
            // 
            this.chatTextArea7.Location = new System.Drawing.Point(6, 30);
            this.chatTextArea7.Size = new System.Drawing.Size(560, 370);
            this.chatTextArea7.BackColor = System.Drawing.Color.DimGray;
            this.chatTextArea7.ForeColor = System.Drawing.Color.Gainsboro;
            this.chatTextArea7.ReadOnly = true;
            this.chatTextArea7.Name = "chatTextArea7";
            this.chatTextArea7.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.chatTextArea7_LinkClicked);
            // 
            // chatTextBox7
            // 
            this.chatTextBox7.Location = new System.Drawing.Point(6, 408);
            this.chatTextBox7.Size = new System.Drawing.Size(440, 20);
            this.chatTextBox7.Name = "chatTextBox7";
            this.chatTextBox7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chatTextBox7_KeyPress);
            // 
            // sendChatBtn7
            // 
            this.sendChatBtn7.Location = new System.Drawing.Point(452, 406);
            this.sendChatBtn7.Size = new System.Drawing.Size(56, 23);
            this.sendChatBtn7.Text = "Send";
            this.sendChatBtn7.Name = "sendChatBtn7";
            this.sendChatBtn7.Click += new System.EventHandler(this.sendChatBtn7_Click);
            // 
            // button17
            // 
            this.button17.Location = new System.Drawing.Point(512, 406);
            this.button17.Size = new System.Drawing.Size(54, 23);
            this.button17.Text = ":)";
            this.button17.Name = "button17";
            this.button17.Click += new System.EventHandler(this.button17_Click);
            // 
            // numUsersLab7
            // 
            this.numUsersLab7.Location = new System.Drawing.Point(572, 6);
            this.numUsersLab7.Size = new System.Drawing.Size(175, 20);
            this.numUsersLab7.Text = "No: 0";
            this.numUsersLab7.Name = "numUsersLab7";
            // 
            // userList7
            // 
            this.userList7.Location = new System.Drawing.Point(572, 30);
            this.userList7.Size = new System.Drawing.Size(175, 340);
            this.userList7.View = System.Windows.Forms.View.List;
            this.userList7.HideSelection = false;
            this.userList7.MultiSelect = false;
            this.userList7.Name = "userList7";
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(572, 376);
            this.button7.Size = new System.Drawing.Size(175, 23);
            this.button7.Text = "PM";
            this.button7.Name = "button7";
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // tabPage8
            // 
            this.tabPage8.Text = "Private-Chat";
            this.tabPage8.BackColor = System.Drawing.Color.Gray;
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Click += new System.EventHandler(this.tabPage8_Click);
            this.tabPage8.Controls.Add(this.pmNickBox);
            this.tabPage8.Controls.Add(this.pmChatAreaBox);
            this.tabPage8.Controls.Add(this.pmTextBox);
            this.tabPage8.Controls.Add(this.button18);
            this.tabPage8.Controls.Add(this.pmUserList);
            // 
            // pmNickBox
            // 
            this.pmNickBox.Location = new System.Drawing.Point(572, 3);
            this.pmNickBox.Size = new System.Drawing.Size(175, 20);
            this.pmNickBox.ReadOnly = true;
            this.pmNickBox.Name = "pmNickBox";
            // 
            // pmChatAreaBox
            // 
            this.pmChatAreaBox.Location = new System.Drawing.Point(6, 30);
            this.pmChatAreaBox.Size = new System.Drawing.Size(560, 370);
            this.pmChatAreaBox.BackColor = System.Drawing.Color.DimGray;
            this.pmChatAreaBox.ForeColor = System.Drawing.Color.Gainsboro;
            this.pmChatAreaBox.ReadOnly = true;
            this.pmChatAreaBox.Name = "pmChatAreaBox";
            this.pmChatAreaBox.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.pmChatAreaBox_LinkClicked);
            // 
            // pmTextBox
            // 
            this.pmTextBox.Location = new System.Drawing.Point(6, 408);
            this.pmTextBox.Size = new System.Drawing.Size(500, 20);
            this.pmTextBox.Name = "pmTextBox";
            this.pmTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pmTextBox_KeyPress);
            // 
            // button18
            // 
            this.button18.Location = new System.Drawing.Point(512, 406);
            this.button18.Size = new System.Drawing.Size(54, 23);
            this.button18.Text = ":)";
            this.button18.Name = "button18";
            this.button18.Click += new System.EventHandler(this.button18_Click);
            // 
            // pmUserList
            // 
            this.pmUserList.Location = new System.Drawing.Point(572, 30);
            this.pmUserList.Size = new System.Drawing.Size(175, 370);
            this.pmUserList.View = System.Windows.Forms.View.List;
            this.pmUserList.HideSelection = false;
            this.pmUserList.MultiSelect = false;
            this.pmUserList.Name = "pmUserList";
            this.pmUserList.SelectedIndexChanged += new System.EventHandler(this.pmUserList_SelectedIndexChanged);
            // 
            // infoTextArea
            // 
            this.infoTextArea.Location = new System.Drawing.Point(0, 500);
            this.infoTextArea.Size = new System.Drawing.Size(760, 172);
            this.infoTextArea.BackColor = System.Drawing.Color.Black;
            this.infoTextArea.ForeColor = System.Drawing.Color.LightGray;
            this.infoTextArea.ReadOnly = true;
            this.infoTextArea.Name = "infoTextArea";
            this.infoTextArea.TextChanged += new System.EventHandler(this.infoTextArea_TextChanged);
            // 
            // serverTextBox
            // 
            this.serverTextBox.Location = new System.Drawing.Point(0, 676);
            this.serverTextBox.Size = new System.Drawing.Size(690, 20);
            this.serverTextBox.Name = "serverTextBox";
            this.serverTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.serverTextBox_KeyPress);
            // 
            // serverBtn
            // 
            this.serverBtn.Location = new System.Drawing.Point(696, 674);
            this.serverBtn.Size = new System.Drawing.Size(64, 23);
            this.serverBtn.Text = "Send";
            this.serverBtn.Name = "serverBtn";
            this.serverBtn.Click += new System.EventHandler(this.serverBtn_Click);
            // 
            // musicList
            // 
            this.musicList.Location = new System.Drawing.Point(766, 27);
            this.musicList.Size = new System.Drawing.Size(410, 258);
            this.musicList.View = System.Windows.Forms.View.Details;
            this.musicList.FullRowSelect = true;
            this.musicList.HideSelection = false;
            this.musicList.MultiSelect = false;
            this.musicList.Name = "musicList";
            this.musicList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.musicList_MouseDoubleClick);
            this.musicList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.musicList_KeyPress);
            // 
            // nowPlayingText
            // 
            this.nowPlayingText.Location = new System.Drawing.Point(766, 290);
            this.nowPlayingText.Size = new System.Drawing.Size(330, 20);
            this.nowPlayingText.Text = "";
            this.nowPlayingText.Name = "nowPlayingText";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(1146, 288);
            this.pictureBox3.Size = new System.Drawing.Size(30, 30);
            this.pictureBox3.Image = global::BraneRen.Properties.Resources.MovingDisc;
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.Visible = false;
            this.pictureBox3.Name = "pictureBox3";
            // 
            // trackLength
            // 
            this.trackLength.Location = new System.Drawing.Point(766, 312);
            this.trackLength.Size = new System.Drawing.Size(60, 20);
            this.trackLength.Text = "00:00";
            this.trackLength.Name = "trackLength";
            // 
            // timeLab
            // 
            this.timeLab.Location = new System.Drawing.Point(830, 312);
            this.timeLab.Size = new System.Drawing.Size(60, 20);
            this.timeLab.Text = "00:00";
            this.timeLab.Name = "timeLab";
            // 
            // mediaSlider1
            // 
            this.mediaSlider1.Location = new System.Drawing.Point(766, 334);
            this.mediaSlider1.Size = new System.Drawing.Size(410, 17);
            this.mediaSlider1.LargeChange = 1;
            this.mediaSlider1.Name = "mediaSlider1";
            this.mediaSlider1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.mediaSlider1_Scroll);
            this.mediaSlider1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.mediaSlider1_Scrolled_1);
            // 
            // playMusicBtn
            // 
            this.playMusicBtn.Location = new System.Drawing.Point(766, 356);
            this.playMusicBtn.Size = new System.Drawing.Size(64, 26);
            this.playMusicBtn.Text = "Play";
            this.playMusicBtn.Image = global::BraneRen.Properties.Resources.PlayBtn;
            this.playMusicBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.playMusicBtn.Name = "playMusicBtn";
            this.playMusicBtn.Click += new System.EventHandler(this.playMusicBtn_Click);
            // 
            // button22
            // 
            this.button22.Location = new System.Drawing.Point(834, 356);
            this.button22.Size = new System.Drawing.Size(64, 26);
            this.button22.Text = "Pause";
            this.button22.Name = "button22";
            this.button22.Click += new System.EventHandler(this.button22_Click);
            // 
            // stopBtn
            // 
            this.stopBtn.Location = new System.Drawing.Point(902, 356);
            this.stopBtn.Size = new System.Drawing.Size(64, 26);
            this.stopBtn.Text = "Stop";
            this.stopBtn.Image = global::BraneRen.Properties.Resources.StopBtn;
            this.stopBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.stopBtn.Name = "stopBtn";
            this.stopBtn.Click += new System.EventHandler(this.stopBtn_Click);
            // 
            // speakerIcon
            // 
            this.speakerIcon.Location = new System.Drawing.Point(972, 356);
            this.speakerIcon.Size = new System.Drawing.Size(26, 26);
            this.speakerIcon.Image = global::BraneRen.Properties.Resources.SpeakerIcon;
            this.speakerIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.speakerIcon.Name = "speakerIcon";
            this.speakerIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.speakerIcon_MouseDoubleClick);
            // 
            // waveVolSlider
            // 
            this.waveVolSlider.Location = new System.Drawing.Point(1004, 361);
            this.waveVolSlider.Size = new System.Drawing.Size(172, 17);
            this.waveVolSlider.LargeChange = 1;
            this.waveVolSlider.Value = 100;
            this.waveVolSlider.Name = "waveVolSlider";
            this.waveVolSlider.Scroll += new System.Windows.Forms.ScrollEventHandler(this.waveVolSlider_Scroll);
            this.waveVolSlider.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.waveVolSlider_KeyPress);
            this.waveVolSlider.KeyDown += new System.Windows.Forms.KeyEventHandler(this.waveVolSlider_KeyDown);
            // 
            // leftBar1
            // 
            this.leftBar1.Location = new System.Drawing.Point(766, 388);
            this.leftBar1.Size = new System.Drawing.Size(78, 10);
            this.leftBar1.Name = "leftBar1";
            // 
            // middleBar1
            // 
            this.middleBar1.Location = new System.Drawing.Point(849, 388);
            this.middleBar1.Size = new System.Drawing.Size(78, 10);
            this.middleBar1.Name = "middleBar1";
            // 
            // middle1Bar
            // 
            this.middle1Bar.Location = new System.Drawing.Point(932, 388);
            this.middle1Bar.Size = new System.Drawing.Size(78, 10);
            this.middle1Bar.Name = "middle1Bar";
            // 
            // rightBar1
            // 
            this.rightBar1.Location = new System.Drawing.Point(1015, 388);
            this.rightBar1.Size = new System.Drawing.Size(78, 10);
            this.rightBar1.Name = "rightBar1";
            // 
            // right1Bar
            // 
            this.right1Bar.Location = new System.Drawing.Point(1098, 388);
            this.right1Bar.Size = new System.Drawing.Size(78, 10);
            this.right1Bar.Name = "right1Bar";
            // 
            // youtubeSearchBox
            // 
            this.youtubeSearchBox.Location = new System.Drawing.Point(766, 406);
            this.youtubeSearchBox.Size = new System.Drawing.Size(250, 20);
            this.youtubeSearchBox.Name = "youtubeSearchBox";
            this.youtubeSearchBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.youtubeSearchBox_KeyPress);
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(1020, 404);
            this.button10.Size = new System.Drawing.Size(76, 23);
            this.button10.Text = "Copy Link";
            this.button10.Name = "button10";
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // button21
            // 
            this.button21.Location = new System.Drawing.Point(1100, 404);
            this.button21.Size = new System.Drawing.Size(76, 23);
            this.button21.Text = "Show / Hide";
            this.button21.Name = "button21";
            this.button21.Click += new System.EventHandler(this.button21_Click);
            // 
            // youtubeBrowser
            // 
            this.youtubeBrowser.Location = new System.Drawing.Point(766, 432);
            this.youtubeBrowser.Size = new System.Drawing.Size(410, 264);
            this.youtubeBrowser.Name = "youtubeBrowser";
            // 
            // conPanel
            // 
            this.conPanel.Location = new System.Drawing.Point(180, 60);
            this.conPanel.Size = new System.Drawing.Size(390, 150);
            this.conPanel.Text = "Connect - server, port / nick, password / channel";
            this.conPanel.BackColor = System.Drawing.Color.Silver;
            this.conPanel.Visible = false;
            this.conPanel.Name = "conPanel";
            this.conPanel.Controls.Add(this.serverBox);
            this.conPanel.Controls.Add(this.portBox);
            this.conPanel.Controls.Add(this.servListBtn);
            this.conPanel.Controls.Add(this.nickBox);
            this.conPanel.Controls.Add(this.passBox);
            this.conPanel.Controls.Add(this.channelBox);
            this.conPanel.Controls.Add(this.conBtn);
            this.conPanel.Controls.Add(this.hideServerPanelBtn);
            this.conPanel.Controls.Add(this.connectingLoader);
            // 
            // serverBox
            // 
            this.serverBox.Location = new System.Drawing.Point(10, 22);
            this.serverBox.Size = new System.Drawing.Size(250, 20);
            this.serverBox.Name = "serverBox";
            // 
            // portBox
            // 
            this.portBox.Location = new System.Drawing.Point(266, 22);
            this.portBox.Size = new System.Drawing.Size(60, 20);
            this.portBox.Name = "portBox";
            // 
            // servListBtn
            // 
            this.servListBtn.Location = new System.Drawing.Point(332, 20);
            this.servListBtn.Size = new System.Drawing.Size(48, 24);
            this.servListBtn.Text = "List";
            this.servListBtn.Image = global::BraneRen.Properties.Resources.listBtn;
            this.servListBtn.Name = "servListBtn";
            this.servListBtn.Click += new System.EventHandler(this.servListBtn_Click);
            // 
            // nickBox
            // 
            this.nickBox.Location = new System.Drawing.Point(10, 50);
            this.nickBox.Size = new System.Drawing.Size(150, 20);
            this.nickBox.Name = "nickBox";
            this.nickBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nickBox_KeyPress);
            // 
            // passBox
            // 
            this.passBox.Location = new System.Drawing.Point(166, 50);
            this.passBox.Size = new System.Drawing.Size(150, 20);
            this.passBox.PasswordChar = '*';
            this.passBox.Name = "passBox";
            // 
            // channelBox
            // 
            this.channelBox.Location = new System.Drawing.Point(10, 78);
            this.channelBox.Size = new System.Drawing.Size(150, 20);
            this.channelBox.Name = "channelBox";
            // 
            // conBtn
            // 
            this.conBtn.Location = new System.Drawing.Point(10, 110);
            this.conBtn.Size = new System.Drawing.Size(150, 30);
            this.conBtn.Text = "C o n n e c t";
            this.conBtn.Name = "conBtn";
            this.conBtn.Click += new System.EventHandler(this.conBtn_Click);
            // 
            // hideServerPanelBtn
            // 
            this.hideServerPanelBtn.Location = new System.Drawing.Point(166, 110);
            this.hideServerPanelBtn.Size = new System.Drawing.Size(80, 30);
            this.hideServerPanelBtn.Text = "Hide";
            this.hideServerPanelBtn.Name = "hideServerPanelBtn";
            this.hideServerPanelBtn.Click += new System.EventHandler(this.hideServerPanelBtn_Click);
            // 
            // connectingLoader
            // 
            this.connectingLoader.Location = new System.Drawing.Point(252, 110);
            this.connectingLoader.Size = new System.Drawing.Size(30, 30);
            this.connectingLoader.Image = global::BraneRen.Properties.Resources.ConnectingLoader;
            this.connectingLoader.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.connectingLoader.Visible = false;
            this.connectingLoader.Name = "connectingLoader";
            // 
            // serListPanel
            // 
            this.serListPanel.Location = new System.Drawing.Point(180, 60);
            this.serListPanel.Size = new System.Drawing.Size(390, 245);
            this.serListPanel.Text = "Servers";
            this.serListPanel.BackColor = System.Drawing.Color.Silver;
            this.serListPanel.Visible = false;
            this.serListPanel.Name = "serListPanel";
            this.serListPanel.Controls.Add(this.listBox1);
            this.serListPanel.Controls.Add(this.servListTextBox);
            this.serListPanel.Controls.Add(this.portServListTextBox);
            this.serListPanel.Controls.Add(this.addSerBtn);
            this.serListPanel.Controls.Add(this.editSerBtn);
            this.serListPanel.Controls.Add(this.selServBtn);
            this.serListPanel.Controls.Add(this.closeServListBtn);
            // 
            // listBox1
            // 
            this.listBox1.Location = new System.Drawing.Point(10, 20);
            this.listBox1.Size = new System.Drawing.Size(370, 150);
            this.listBox1.Name = "listBox1";
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // servListTextBox
            // 
            this.servListTextBox.Location = new System.Drawing.Point(10, 178);
            this.servListTextBox.Size = new System.Drawing.Size(250, 20);
            this.servListTextBox.Name = "servListTextBox";
            // 
            // portServListTextBox
            // 
            this.portServListTextBox.Location = new System.Drawing.Point(266, 178);
            this.portServListTextBox.Size = new System.Drawing.Size(60, 20);
            this.portServListTextBox.Name = "portServListTextBox";
            // 
            // addSerBtn
            // 
            this.addSerBtn.Location = new System.Drawing.Point(10, 208);
            this.addSerBtn.Size = new System.Drawing.Size(70, 26);
            this.addSerBtn.Text = "Add";
            this.addSerBtn.Name = "addSerBtn";
            this.addSerBtn.Click += new System.EventHandler(this.addSerBtn_Click);
            // 
            // editSerBtn
            // 
            this.editSerBtn.Location = new System.Drawing.Point(86, 208);
            this.editSerBtn.Size = new System.Drawing.Size(70, 26);
            this.editSerBtn.Text = "Edit";
            this.editSerBtn.Name = "editSerBtn";
            this.editSerBtn.Click += new System.EventHandler(this.editSerBtn_Click);
            // 
            // selServBtn
            // 
            this.selServBtn.Location = new System.Drawing.Point(162, 208);
            this.selServBtn.Size = new System.Drawing.Size(70, 26);
            this.selServBtn.Text = "Select";
            this.selServBtn.Name = "selServBtn";
            this.selServBtn.Click += new System.EventHandler(this.selServBtn_Click);
            // 
            // closeServListBtn
            // 
            this.closeServListBtn.Location = new System.Drawing.Point(238, 208);
            this.closeServListBtn.Size = new System.Drawing.Size(70, 26);
            this.closeServListBtn.Text = "Close";
            this.closeServListBtn.Name = "closeServListBtn";
            this.closeServListBtn.Click += new System.EventHandler(this.closeServListBtn_Click);
            // 
            // alertPanel
            // 
            this.alertPanel.Location = new System.Drawing.Point(180, 60);
            this.alertPanel.Size = new System.Drawing.Size(390, 120);
            this.alertPanel.Text = "Alerts - sound for new messages";
            this.alertPanel.BackColor = System.Drawing.Color.Silver;
            this.alertPanel.Visible = false;
            this.alertPanel.Name = "alertPanel";
            this.alertPanel.Controls.Add(this.alertPath);
            this.alertPanel.Controls.Add(this.setAlertBtn1);
            this.alertPanel.Controls.Add(this.noAlertCheck);
            this.alertPanel.Controls.Add(this.playBtn);
            this.alertPanel.Controls.Add(this.saveAlertBtn);
            this.alertPanel.Controls.Add(this.closeAlertPanBtn);
            // 
            // alertPath
            // 
            this.alertPath.Location = new System.Drawing.Point(10, 22);
            this.alertPath.Size = new System.Drawing.Size(290, 20);
            this.alertPath.Name = "alertPath";
            // 
            // setAlertBtn1
            // 
            this.setAlertBtn1.Location = new System.Drawing.Point(306, 20);
            this.setAlertBtn1.Size = new System.Drawing.Size(74, 24);
            this.setAlertBtn1.Text = "Choose";
            this.setAlertBtn1.Name = "setAlertBtn1";
            this.setAlertBtn1.Click += new System.EventHandler(this.setAlertBtn1_Click);
            // 
            // noAlertCheck
            // 
            this.noAlertCheck.Location = new System.Drawing.Point(10, 50);
            this.noAlertCheck.Size = new System.Drawing.Size(200, 22);
            this.noAlertCheck.Text = "No alerts";
            this.noAlertCheck.Name = "noAlertCheck";
            this.noAlertCheck.CheckedChanged += new System.EventHandler(this.noAlertCheck_CheckedChanged);
            // 
            // playBtn
            // 
            this.playBtn.Location = new System.Drawing.Point(10, 80);
            this.playBtn.Size = new System.Drawing.Size(70, 26);
            this.playBtn.Text = "Play";
            this.playBtn.Name = "playBtn";
            this.playBtn.Click += new System.EventHandler(this.playBtn_Click);
            // 
            // saveAlertBtn
            // 
            this.saveAlertBtn.Location = new System.Drawing.Point(86, 80);
            this.saveAlertBtn.Size = new System.Drawing.Size(70, 26);
            this.saveAlertBtn.Text = "Save";
            this.saveAlertBtn.Name = "saveAlertBtn";
            this.saveAlertBtn.Click += new System.EventHandler(this.saveAlertBtn_Click);
            // 
            // closeAlertPanBtn
            // 
            this.closeAlertPanBtn.Location = new System.Drawing.Point(162, 80);
            this.closeAlertPanBtn.Size = new System.Drawing.Size(70, 26);
            this.closeAlertPanBtn.Text = "Close";
            this.closeAlertPanBtn.Name = "closeAlertPanBtn";
            this.closeAlertPanBtn.Click += new System.EventHandler(this.closeAlertPanBtn_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Wave files (*.wav)|*.wav";
            this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog1_FileOk);
            // 
            // fontsPanel
            // 
            this.fontsPanel.Location = new System.Drawing.Point(180, 60);
            this.fontsPanel.Size = new System.Drawing.Size(390, 250);
            this.fontsPanel.Text = "Styles - size, font / current font";
            this.fontsPanel.BackColor = System.Drawing.Color.Silver;
            this.fontsPanel.Visible = false;
            this.fontsPanel.Name = "fontsPanel";
            this.fontsPanel.Controls.Add(this.comboBox1);
            this.fontsPanel.Controls.Add(this.comboBox2);
            this.fontsPanel.Controls.Add(this.currentFontBox);
            this.fontsPanel.Controls.Add(this.samLab);
            this.fontsPanel.Controls.Add(this.listBox2);
            this.fontsPanel.Controls.Add(this.button8);
            this.fontsPanel.Controls.Add(this.button9);
            // 
            // comboBox1
            // 
            this.comboBox1.Location = new System.Drawing.Point(10, 22);
            this.comboBox1.Size = new System.Drawing.Size(60, 21);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Items.AddRange(new object[] {
            "8",
            "9",
            "10",
            "11",
            "12",
            "14",
            "16",
            "18",
            "20",
            "24"});
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // comboBox2
            // 
            this.comboBox2.Location = new System.Drawing.Point(76, 22);
            this.comboBox2.Size = new System.Drawing.Size(200, 21);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // currentFontBox
            // 
            this.currentFontBox.Location = new System.Drawing.Point(282, 22);
            this.currentFontBox.Size = new System.Drawing.Size(98, 20);
            this.currentFontBox.ReadOnly = true;
            this.currentFontBox.Name = "currentFontBox";
            // 
            // samLab
            // 
            this.samLab.Location = new System.Drawing.Point(10, 50);
            this.samLab.Size = new System.Drawing.Size(370, 20);
            this.samLab.Text = "Sample Text AaBbCc 123";
            this.samLab.Size = new System.Drawing.Size(370, 50);
            this.samLab.Name = "samLab";
            // 
            // listBox2
            // 
            this.listBox2.Location = new System.Drawing.Point(10, 106);
            this.listBox2.Size = new System.Drawing.Size(370, 95);
            this.listBox2.Name = "listBox2";
            this.listBox2.Items.AddRange(new object[] {
            "All Chat Areas"});
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(10, 212);
            this.button8.Size = new System.Drawing.Size(70, 26);
            this.button8.Text = "Save";
            this.button8.Name = "button8";
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(86, 212);
            this.button9.Size = new System.Drawing.Size(70, 26);
            this.button9.Text = "Close";
            this.button9.Name = "button9";
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // settingsPanel
            // 
            this.settingsPanel.Location = new System.Drawing.Point(786, 60);
            this.settingsPanel.Size = new System.Drawing.Size(380, 95);
            this.settingsPanel.Text = "Output Device";
            this.settingsPanel.BackColor = System.Drawing.Color.Silver;
            this.settingsPanel.Visible = false;
            this.settingsPanel.Name = "settingsPanel";
            this.settingsPanel.Controls.Add(this.hardwareDrop);
            this.settingsPanel.Controls.Add(this.applyBtn);
            this.settingsPanel.Controls.Add(this.button20);
            // 
            // hardwareDrop
            // 
            this.hardwareDrop.Location = new System.Drawing.Point(10, 22);
            this.hardwareDrop.Size = new System.Drawing.Size(360, 21);
            this.hardwareDrop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.hardwareDrop.Name = "hardwareDrop";
            // 
            // applyBtn
            // 
            this.applyBtn.Location = new System.Drawing.Point(10, 56);
            this.applyBtn.Size = new System.Drawing.Size(70, 26);
            this.applyBtn.Text = "Apply";
            this.applyBtn.Name = "applyBtn";
            this.applyBtn.Click += new System.EventHandler(this.applyBtn_Click);
            // 
            // button20
            // 
            this.button20.Location = new System.Drawing.Point(86, 56);
            this.button20.Size = new System.Drawing.Size(70, 26);
            this.button20.Text = "Close";
            this.button20.Name = "button20";
            this.button20.Click += new System.EventHandler(this.button20_Click);
            // 
            // smileyList
            // 
            this.smileyList.Location = new System.Drawing.Point(400, 300);
            this.smileyList.Size = new System.Drawing.Size(150, 170);
            this.smileyList.View = System.Windows.Forms.View.List;
            this.smileyList.HideSelection = false;
            this.smileyList.MultiSelect = false;
            this.smileyList.Visible = false;
            this.smileyList.Name = "smileyList";
            this.smileyList.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            new System.Windows.Forms.ListViewItem(":)"),
            new System.Windows.Forms.ListViewItem(":("),
            new System.Windows.Forms.ListViewItem(":D"),
            new System.Windows.Forms.ListViewItem(";)"),
            new System.Windows.Forms.ListViewItem(":P"),
            new System.Windows.Forms.ListViewItem(":O"),
            new System.Windows.Forms.ListViewItem("<3"),
            new System.Windows.Forms.ListViewItem("CLOSE")});
            this.smileyList.SelectedIndexChanged += new System.EventHandler(this.smileyList_SelectedIndexChanged);
            // 
            // AudioTimer
            // 
            this.AudioTimer.Interval = 100;
            this.AudioTimer.Tick += new System.EventHandler(this.AudioTimer_Tick);
            // 
            // trackTimer
            // 
            this.trackTimer.Interval = 500;
            this.trackTimer.Tick += new System.EventHandler(this.trackTimer_Tick);
            // 
            // RefreshUsersTimer
            // 
            this.RefreshUsersTimer.Interval = 3000;
            this.RefreshUsersTimer.Tick += new System.EventHandler(this.RefreshUsersTimer_Tick);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            // 
            // timerChat2
            // 
            this.timerChat2.Interval = 1500;
            this.timerChat2.Tick += new System.EventHandler(this.timerChat2_Tick);
            // 
            // timerChat5
            // 
            this.timerChat5.Interval = 1500;
            this.timerChat5.Tick += new System.EventHandler(this.timerChat5_Tick);
            // 
            // timerChat3
            // 
            this.timerChat3.Interval = 1500;
            this.timerChat3.Tick += new System.EventHandler(this.timerChat3_Tick);
            // 
            // timerChat4
            // 
            this.timerChat4.Interval = 1500;
            this.timerChat4.Tick += new System.EventHandler(this.timerChat4_Tick);
            // 
            // timerChat6
            // 
            this.timerChat6.Interval = 1500;
            this.timerChat6.Tick += new System.EventHandler(this.timerChat6_Tick);
            // 
            // timerChat7
            // 
            this.timerChat7.Interval = 1500;
            this.timerChat7.Tick += new System.EventHandler(this.timerChat7_Tick);
            // 
            // MainForm
            // 
            this.BackColor = System.Drawing.Color.DimGray;
            this.ClientSize = new System.Drawing.Size(1180, 700);
            this.Controls.Add(this.button14);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.smileyList);
            this.Controls.Add(this.serListPanel);
            this.Controls.Add(this.conPanel);
            this.Controls.Add(this.alertPanel);
            this.Controls.Add(this.fontsPanel);
            this.Controls.Add(this.settingsPanel);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.ChatPanel);
            this.Controls.Add(this.infoTextArea);
            this.Controls.Add(this.serverTextBox);
            this.Controls.Add(this.serverBtn);
            this.Controls.Add(this.musicList);
            this.Controls.Add(this.nowPlayingText);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.trackLength);
            this.Controls.Add(this.timeLab);
            this.Controls.Add(this.mediaSlider1);
            this.Controls.Add(this.playMusicBtn);
            this.Controls.Add(this.button22);
            this.Controls.Add(this.stopBtn);
            this.Controls.Add(this.speakerIcon);
            this.Controls.Add(this.waveVolSlider);
            this.Controls.Add(this.leftBar1);
            this.Controls.Add(this.middleBar1);
            this.Controls.Add(this.middle1Bar);
            this.Controls.Add(this.rightBar1);
            this.Controls.Add(this.right1Bar);
            this.Controls.Add(this.youtubeSearchBox);
            this.Controls.Add(this.button10);
            this.Controls.Add(this.button21);
            this.Controls.Add(this.youtubeBrowser);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.Text = "BraneRen Compact";
            this.settingsPanel.ResumeLayout(false);
            this.fontsPanel.ResumeLayout(false);
            this.alertPanel.ResumeLayout(false);
            this.serListPanel.ResumeLayout(false);
            this.conPanel.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ChatPanel.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem connectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disconnectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem leaveChannelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshUsersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem alertsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stylesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem outputDeviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addDirToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearPlaylistToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem minimizeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.Button button14;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Panel ChatPanel;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label labChan1;
        private System.Windows.Forms.RichTextBox chatTextArea;
        private System.Windows.Forms.TextBox msgBox;
        private System.Windows.Forms.Button smileBtn1;
        private System.Windows.Forms.Label numUsersLab1;
        private System.Windows.Forms.ListView userList1;
        private System.Windows.Forms.Button leaveBtn1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label labChan2;
        private System.Windows.Forms.TextBox chanBox2;
        private System.Windows.Forms.Button joinChannelBtn2;
        private System.Windows.Forms.RichTextBox chatAreaBox2;
        private System.Windows.Forms.TextBox msgBox2;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.Label numUsersLab2;
        private System.Windows.Forms.ListView userList2;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label labChan3;
        private System.Windows.Forms.TextBox chanBox3;
        private System.Windows.Forms.Button joinChannelBtn3;
        private System.Windows.Forms.RichTextBox chatTextArea3;
        private System.Windows.Forms.TextBox msgBox3;
        private System.Windows.Forms.Button sendChatBtn3;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.Label numUsersLab3;
        private System.Windows.Forms.ListView userList3;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Label labChan4;
        private System.Windows.Forms.TextBox channelTextBox4;
        private System.Windows.Forms.Button joinChannelBtn4;
        private System.Windows.Forms.RichTextBox chatTextArea4;
        private System.Windows.Forms.TextBox chatTextBox4;
        private System.Windows.Forms.Button sendChatBtn4;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.Label numUsersLab4;
        private System.Windows.Forms.ListView userList4;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Label labChan5;
        private System.Windows.Forms.TextBox channelTextBox5;
        private System.Windows.Forms.Button joinChannelBtn5;
        private System.Windows.Forms.RichTextBox chatTextArea5;
        private System.Windows.Forms.TextBox chatTextBox5;
        private System.Windows.Forms.Button sendChatBtn5;
        private System.Windows.Forms.Button button15;
        private System.Windows.Forms.Label numUsersLab5;
        private System.Windows.Forms.ListView userList5;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Label labChan6;
        private System.Windows.Forms.TextBox channelTextBox6;
        private System.Windows.Forms.Button joinChannelBtn6;
        private System.Windows.Forms.RichTextBox chatTextArea6;
        private System.Windows.Forms.TextBox chatTextBox6;
        private System.Windows.Forms.Button sendChatBtn6;
        private System.Windows.Forms.Label numUsersLab6;
        private System.Windows.Forms.ListView userList6;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.Label labChan7;
        private System.Windows.Forms.TextBox channelTextBox7;
        private System.Windows.Forms.Button joinChannelBtn7;
        private System.Windows.Forms.RichTextBox chatTextArea7;
        private System.Windows.Forms.TextBox chatTextBox7;
        private System.Windows.Forms.Button sendChatBtn7;
        private System.Windows.Forms.Button button17;
        private System.Windows.Forms.Label numUsersLab7;
        private System.Windows.Forms.ListView userList7;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.TextBox pmNickBox;
        private System.Windows.Forms.RichTextBox pmChatAreaBox;
        private System.Windows.Forms.TextBox pmTextBox;
        private System.Windows.Forms.Button button18;
        private System.Windows.Forms.ListView pmUserList;
        private System.Windows.Forms.RichTextBox infoTextArea;
        private System.Windows.Forms.TextBox serverTextBox;
        private System.Windows.Forms.Button serverBtn;
        private System.Windows.Forms.ListView musicList;
        private System.Windows.Forms.Label nowPlayingText;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label trackLength;
        private System.Windows.Forms.Label timeLab;
        private System.Windows.Forms.HScrollBar mediaSlider1;
        private System.Windows.Forms.Button playMusicBtn;
        private System.Windows.Forms.Button button22;
        private System.Windows.Forms.Button stopBtn;
        private System.Windows.Forms.PictureBox speakerIcon;
        private System.Windows.Forms.HScrollBar waveVolSlider;
        private System.Windows.Forms.ProgressBar leftBar1;
        private System.Windows.Forms.ProgressBar middleBar1;
        private System.Windows.Forms.ProgressBar middle1Bar;
        private System.Windows.Forms.ProgressBar rightBar1;
        private System.Windows.Forms.ProgressBar right1Bar;
        private System.Windows.Forms.TextBox youtubeSearchBox;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Button button21;
        private System.Windows.Forms.WebBrowser youtubeBrowser;
        private System.Windows.Forms.GroupBox conPanel;
        private System.Windows.Forms.TextBox serverBox;
        private System.Windows.Forms.TextBox portBox;
        private System.Windows.Forms.Button servListBtn;
        private System.Windows.Forms.TextBox nickBox;
        private System.Windows.Forms.TextBox passBox;
        private System.Windows.Forms.TextBox channelBox;
        private System.Windows.Forms.Button conBtn;
        private System.Windows.Forms.Button hideServerPanelBtn;
        private System.Windows.Forms.PictureBox connectingLoader;
        private System.Windows.Forms.GroupBox serListPanel;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.TextBox servListTextBox;
        private System.Windows.Forms.TextBox portServListTextBox;
        private System.Windows.Forms.Button addSerBtn;
        private System.Windows.Forms.Button editSerBtn;
        private System.Windows.Forms.Button selServBtn;
        private System.Windows.Forms.Button closeServListBtn;
        private System.Windows.Forms.GroupBox alertPanel;
        private System.Windows.Forms.TextBox alertPath;
        private System.Windows.Forms.Button setAlertBtn1;
        private System.Windows.Forms.CheckBox noAlertCheck;
        private System.Windows.Forms.Button playBtn;
        private System.Windows.Forms.Button saveAlertBtn;
        private System.Windows.Forms.Button closeAlertPanBtn;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.GroupBox fontsPanel;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.TextBox currentFontBox;
        private System.Windows.Forms.Label samLab;
        private System.Windows.Forms.ListBox listBox2;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.GroupBox settingsPanel;
        private System.Windows.Forms.ComboBox hardwareDrop;
        private System.Windows.Forms.Button applyBtn;
        private System.Windows.Forms.Button button20;
        private System.Windows.Forms.ListView smileyList;
        private System.Windows.Forms.Timer AudioTimer;
        private System.Windows.Forms.Timer trackTimer;
        private System.Windows.Forms.Timer RefreshUsersTimer;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timerChat2;
        private System.Windows.Forms.Timer timerChat5;
        private System.Windows.Forms.Timer timerChat3;
        private System.Windows.Forms.Timer timerChat4;
        private System.Windows.Forms.Timer timerChat6;
        private System.Windows.Forms.Timer timerChat7;
    }
}
