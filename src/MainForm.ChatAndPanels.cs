/*
 * Drives the IRC client's main-window menus, side panels and per-tab chat actions. The connect,
 * server-list, alert and font panels read and write app settings through settingsMethod. The
 * server list is kept as text lines, and each line is split on its last "-" into host and port.
 * Chat tabs send text and join channels through uIfunctions with the shared client. Tab headers
 * are painted by hand from the TabColors map that SetTabHeader fills. User-list refreshes send
 * NAMES for every channel tab, and they share the running and InitialConnection fields with
 * RefreshUsersTimer and the loader picture.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Internal;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.IO;


namespace BraneRen
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Prefills the connection panel from saved settings, and only when the panel is hidden, so
        /// edits already in the boxes are not overwritten while it is open.
        /// </summary>
        private void connectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (conPanel.Visible == false)
            {
                // Get Past Nick Name
                string past_nick_name = settingsMethod.GetAppsettings("PastNickName");
                // The nick check skips only an empty string, so a nick made of spaces is still
                // copied. The port, server and channel checks below skip any blank or whitespace
                // value and keep whatever the box already holds.
                if (past_nick_name != "")
                {
                    nickBox.Text = past_nick_name;
                }
                //get last used port
                string port = settingsMethod.GetAppsettings("CurrentIRCPort");
                if (!string.IsNullOrWhiteSpace(port))
                {
                    portBox.Text = port;
                }
                // get last used server
                string past_server = settingsMethod.GetAppsettings("CurrentServerUrl");
                if (!string.IsNullOrWhiteSpace(past_server))
                {
                    serverBox.Text = past_server;
                }
                // get last used channel
                string curr_chan = settingsMethod.GetAppsettings("CurrentChannel");
                if (!string.IsNullOrWhiteSpace(curr_chan))
                {
                    channelBox.Text = curr_chan;
                }

                // Opening the panel disables ChatPanel, so chat input stays off until the
                // connection details are dealt with.
                conPanel.Visible = true;
                passBox.Enabled = true;
                ChatPanel.Enabled = false;
              
            }

        }


        /// <summary>
        /// Disables the tabs and chat panel and clears the server log before DoDisconnect runs. It
        /// then hides the connecting loader and re-enables Connect so a new session can be started.
        /// </summary>
        private void disconnectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControl1.Enabled = false;

            ChatPanel.Enabled = false;
            infoTextArea.Text = "";
            DoDisconnect();
            connectingLoader.Visible = false;
            connectToolStripMenuItem.Enabled = true;
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void hideServerPanelBtn_Click(object sender, EventArgs e)
        {
            conPanel.Visible = false;
        }

        /// <summary>
        /// Records the header colour for a page and invalidates the tab control, so
        /// tabControl1_DrawItem repaints every header with the colours now in TabColors.
        /// </summary>
        private void SetTabHeader(TabPage page, Color color)
        {
            TabColors[page] = color;
            tabControl1.Invalidate();
        }

        /// <summary>
        /// Owner-draw handler: fills the tab bounds with the colour stored in TabColors for that
        /// page, then centres the title. For example, bounds 100 wide with a title 60 wide start
        /// the text at Left + 20; the vertical centre is nudged down 1 pixel.
        /// </summary>
        private void tabControl1_DrawItem(object sender, DrawItemEventArgs e)
        {

            using (Brush br = new SolidBrush(TabColors[tabControl1.TabPages[e.Index]]))
            {
                e.Graphics.FillRectangle(br, e.Bounds);
                SizeF sz = e.Graphics.MeasureString(tabControl1.TabPages[e.Index].Text, e.Font);
                e.Graphics.DrawString(tabControl1.TabPages[e.Index].Text, e.Font, Brushes.Black, e.Bounds.Left + (e.Bounds.Width - sz.Width) / 2, e.Bounds.Top + (e.Bounds.Height - sz.Height) / 2 + 1);

                // The border rectangle is moved down 1 and then shrunk by 1 at top and bottom. For
                // bounds with top 0 and height 20, the border runs from 2 to 20, so the bottom
                // edge stays and the top drops by 2 pixels.
                Rectangle rect = e.Bounds;
                rect.Offset(0, 1);
                rect.Inflate(0, -1);
                e.Graphics.DrawRectangle(Pens.DarkGray, rect);
                e.DrawFocusRectangle();
            }

        }

        /// <summary>
        /// Each tab page click resets that page's header to DarkGray, the same colour
        /// tabControl1_Click gives the selected page.
        /// </summary>
        private void tabPage1_Click(object sender, EventArgs e)
        {
            SetTabHeader(tabPage1, Color.DarkGray);
        }

        private void tabPage3_Click(object sender, EventArgs e)
        {
            SetTabHeader(tabPage3, Color.DarkGray);
        }

        private void tabPage4_Click(object sender, EventArgs e)
        {
            SetTabHeader(tabPage4, Color.DarkGray);
        }

        private void tabPage5_Click(object sender, EventArgs e)
        {
            SetTabHeader(tabPage5, Color.DarkGray);
        }

        private void tabPage6_Click(object sender, EventArgs e)
        {
            SetTabHeader(tabPage6, Color.DarkGray);
        }

        private void tabPage7_Click(object sender, EventArgs e)
        {
            SetTabHeader(tabPage7, Color.DarkGray);
        }

        private void tabPage8_Click(object sender, EventArgs e)
        {
            SetTabHeader(tabPage8, Color.DarkGray);
        }

        private void tabPage2_Click(object sender, EventArgs e)
        {
            SetTabHeader(tabPage2, Color.DarkGray);
        }

        /// <summary>
        /// SelectedTab is a single page, so at most one branch below matches. Pages other than
        /// tabPage1 to tabPage8 keep their colour.
        /// </summary>
        private void tabControl1_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == tabPage1)
            {
                SetTabHeader(tabPage1, Color.DarkGray);
            }
            if (tabControl1.SelectedTab == tabPage2)
            {
                SetTabHeader(tabPage2, Color.DarkGray);
            }
            if (tabControl1.SelectedTab == tabPage3)
            {
                SetTabHeader(tabPage3, Color.DarkGray);
            }
            if (tabControl1.SelectedTab == tabPage4)
            {
                SetTabHeader(tabPage4, Color.DarkGray);
            }
            if (tabControl1.SelectedTab == tabPage5)
            {
                SetTabHeader(tabPage5, Color.DarkGray);
            }
            if (tabControl1.SelectedTab == tabPage7)
            {
                SetTabHeader(tabPage7, Color.DarkGray);
            }
            if (tabControl1.SelectedTab == tabPage6)
            {
                SetTabHeader(tabPage6, Color.DarkGray);
            }
            if (tabControl1.SelectedTab == tabPage8)
            {
                SetTabHeader(tabPage8, Color.DarkGray);
            }
        }


        /// <summary>
        /// Rebuilds listBox1 from the server-list text at the app path each time the panel opens.
        /// Clearing first keeps entries from doubling up on repeated opens.
        /// </summary>
        private void servListBtn_Click(object sender, EventArgs e)
        {
            listBox1.Items.Clear();
            string[] list = settingsMethod.GetTextStream(settingsMethod.GetAppPath());
            if (list.Any() == true)
            {
                foreach (var item in list)
                {
                    listBox1.Items.Add(item);
                }
            }


            serListPanel.Visible = true;
        }

        private void closeServListBtn_Click(object sender, EventArgs e)
        {
            serListPanel.Visible = false;
        }

        /// <summary>
        /// Moves the caret to the end and scrolls to it, so the server log always shows its newest
        /// line after any change.
        /// </summary>
        private void infoTextArea_TextChanged(object sender, EventArgs e)
        {
            infoTextArea.SelectionStart = infoTextArea.Text.Length;
            infoTextArea.ScrollToCaret();
            infoTextArea.Refresh();
        }

        /// <summary>
        /// The three checks run one after another, and each failing check shows its own message. An
        /// empty port passes the digit check, because All is true on an empty string, so only the
        /// blank message appears. A port of "  " fails both the digit check and the blank check and
        /// shows two messages.
        /// </summary>
        private void addSerBtn_Click(object sender, EventArgs e)
        {

            bool Ready = true;
            // Count() counts characters here, so any host shorter than 3 characters is refused.
            if (servListTextBox.Text.Count() < 3)
            {
                    Ready = false;
                    MessageBox.Show("Server URL cannot be blank or invalid...", "Invalid Server URL");
                    servListTextBox.Focus();
            }
            if (!portServListTextBox.Text.All(Char.IsDigit))
            {
                Ready = false;
                MessageBox.Show("Ports can only be numbers...", "Invalid port");
                portServListTextBox.Focus();
            }
            if (string.IsNullOrWhiteSpace(portServListTextBox.Text))
            {
                Ready = false;
                MessageBox.Show("Port number blank, please add a port number", "Invalid port");
                portServListTextBox.Focus();
            }

            if (Ready == true)
            {

                // Convert.ToInt32 throws on digit strings too large for an int, for example
                // "99999999999". The catch below turns that into the error message.
                try
                {
                    // The list is cleared before the update and then reloaded from the file, so it
                    // shows the saved result and not the old items.
                    listBox1.Items.Clear();
                    bool result = settingsMethod.UpdateServerList(servListTextBox.Text, Convert.ToInt32(portServListTextBox.Text));

                    MessageBox.Show("Server List Was modified = " + result);

                    string[] list = settingsMethod.GetTextStream(settingsMethod.GetAppPath());
                    if (list.Any() == true)
                    {
                        foreach (var item in list)
                        {
                            listBox1.Items.Add(item);
                        }
                    }
                }
                catch { MessageBox.Show("ERROR, Please check you have filled in both the url and port number. If this persists contact dalnemex via www.dalnemex.example", "Error"); }
            }
        }

        /// <summary>
        /// Entries are split on the last "-" into host and port, with the port's spaces removed.
        /// "irc.net - 6667" gives host "irc.net " (trailing space kept) and port "6667".
        /// </summary>
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex > -1)
            {
                string value = listBox1.SelectedItem.ToString();
                // Every entry must contain a "-" for serlist[1] to exist. The lookahead picks the
                // last "-", so hosts that contain hyphens stay whole.
                String[] serlist = Regex.Split(value.Trim(), "-(?=[^-]*$)");
                servListTextBox.Text = serlist[0];
                portServListTextBox.Text = serlist[1].Replace(" ", "");
            }
        }

        /// <summary>
        /// Uses the same last-"-" split as the selection handler, but writes the host and port into
        /// the connection panel's server and port boxes, then closes the list panel.
        /// </summary>
        private void selServBtn_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex > -1)
            {
                string value = listBox1.SelectedItem.ToString();
                String[] serlist = Regex.Split(value.Trim(), "-(?=[^-]*$)");
                serverBox.Text = serlist[0];
                portBox.Text = serlist[1].Replace(" ", "");
                serListPanel.Visible = false;
            }
        }

        /// <summary>
        /// Sends the edited host and port from the text boxes together with the selected entry's
        /// old values to UpdateServerSelected. The old port is not stripped of spaces here. For the
        /// entry "irc.net - 6667", the old pair passed is "irc.net " and " 6667".
        /// </summary>
        private void editSerBtn_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex > -1)
            {
                string value = listBox1.SelectedItem.ToString();
                String[] serlist = Regex.Split(value.Trim(), "-(?=[^-]*$)");
                bool result = settingsMethod.UpdateServerSelected(servListTextBox.Text, portServListTextBox.Text, serlist[0], serlist[1]);

                listBox1.Items.Clear();
                // Reloads the list from the file after the update, so the listbox matches what was
                // written.
                string[] list = settingsMethod.GetTextStream(settingsMethod.GetAppPath());
                if (list.Any() == true)
                {
                    foreach (var item in list)
                    {
                        listBox1.Items.Add(item);
                    }
                }
                MessageBox.Show("Server List Was Updated =" + result);
            }
            else
            {
                MessageBox.Show("No Server Selected, please select the server you want to update");
            }
        }

        private void button14_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void closeAlertPanBtn_Click(object sender, EventArgs e)
        {
            alertPanel.Visible = false;
        }

        /// <summary>
        /// A stored "NONE" or a blank value means no alert sound. In that case the path, browse and
        /// play controls are disabled and the no-alert box is ticked. Otherwise the controls are
        /// enabled and the stored path is shown, but noAlertCheck is left as it was.
        /// </summary>
        private void alertsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string sound = settingsMethod.GetAppsettings("NewMessage");
            if (sound == "NONE" || string.IsNullOrWhiteSpace(sound))
            {
                alertPath.Enabled = false;
                setAlertBtn1.Enabled = false;
                playBtn.Enabled = false;
                noAlertCheck.Checked = true;
            }
            else
            {
                alertPath.Enabled = true;
                setAlertBtn1.Enabled = true;
                playBtn.Enabled = true;
                alertPath.Text = sound; // assisigns any sound in app.config to the alertbox
            }
            alertPanel.Visible = true;
        }

        /// <summary>
        /// Starts the file dialog in the Alerts folder under the app path when that path exists,
        /// and in C:\ otherwise. Clearing FileName stops the last choice from being preselected.
        /// The chosen file is picked up by openFileDialog1_FileOk.
        /// </summary>
        private void setAlertBtn1_Click(object sender, EventArgs e)
        {
            string path = settingsMethod.GetAppPath();
            if (Directory.Exists(path))
            {
                openFileDialog1.InitialDirectory = path + "\\Alerts\\";
            }
            else
            {
               openFileDialog1.InitialDirectory = "C:\\";
            }
            
            openFileDialog1.FileName = "";
            openFileDialog1.ShowDialog();
        }

        /// <summary>
        /// Copies the chosen path into alertPath only when the file exists on disk, so alertPath
        /// holds either typed text or an existing file.
        /// </summary>
        private void openFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (System.IO.File.Exists(openFileDialog1.FileName))
            {
                alertPath.Text = openFileDialog1.FileName;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("File selected does not exist");
            }
        }

        /// <summary>
        /// With alerts on, a path is saved only if the file exists. With alerts off, "NONE" is
        /// saved, which alertsToolStripMenuItem_Click reads back as no alert. The message box shows
        /// the string UpdateSetting returns.
        /// </summary>
        private void saveAlertBtn_Click(object sender, EventArgs e)
        {
            if (noAlertCheck.Checked == false)
            {
                if (File.Exists(alertPath.Text))
                {
                    string serverResult = settingsMethod.UpdateSetting("NewMessage", alertPath.Text);
                    MessageBox.Show(serverResult);
                }
                else
                {
                    MessageBox.Show("File selected does not exist and therefore we can't update your settings", "Error",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                
            }else{
       
                
                 string serverResult = settingsMethod.UpdateSetting("NewMessage", "NONE");
                 MessageBox.Show(serverResult);     
            }
        }

        /// <summary>
        /// Previews the alert file. SoundPlayer.Play plays the WAV on another thread, so the UI
        /// keeps responding. Blank and missing paths each get their own message.
        /// </summary>
        private void playBtn_Click(object sender, EventArgs e)
        {
            string sound_file = alertPath.Text;
            if (string.IsNullOrWhiteSpace(sound_file) == false){
                if (File.Exists(sound_file))
                {
                    System.Media.SoundPlayer player = new System.Media.SoundPlayer(sound_file);
                    player.Play();
                }
            else{
                MessageBox.Show("File does not exist");
            }
            }
            else
            {
                MessageBox.Show("No file selected");
            }
          

        }

        /// <summary>
        /// The two ifs together cover both states: ticking disables the alert path, browse and play
        /// controls, and unticking enables them.
        /// </summary>
        private void noAlertCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (noAlertCheck.Checked)
            {
                alertPath.Enabled = false;
                setAlertBtn1.Enabled = false;
                playBtn.Enabled = false;
            }
            if (noAlertCheck.Checked == false)
            {
                alertPath.Enabled = true;
                setAlertBtn1.Enabled = true;
                playBtn.Enabled = true;
            }
        }

        /// <summary>
        /// Console box for raw server commands. The command is matched after all spaces are removed
        /// and it is lower-cased, but the original text is what gets sent. For example, "  JOIN #x"
        /// hits the join branch. Whatever happens, the box is cleared at the end.
        /// </summary>
        private void serverBtn_Click(object sender, EventArgs e)
        {

            try
            {
                if (client.Connected)
                {
                    if (string.IsNullOrWhiteSpace(serverTextBox.Text) == false)
                    {
                        string sendCommand = serverTextBox.Text.Replace(" ", "");
                        // When the client is not connected, this branch is never reached, and the
                        // else further down opens the connection panel instead.
                        if (sendCommand.ToLower().StartsWith("exit"))
                        {
                            Application.Exit();
                        }
                        else if (sendCommand.ToLower().StartsWith("clear"))
                        {
                            infoTextArea.Text = "";
                        }
                        else if (sendCommand.ToLower().StartsWith("join"))
                        {
                            MessageBox.Show("You can't join channels from this console");
                        }
                        else if (sendCommand.ToLower().StartsWith("part"))
                        {
                            MessageBox.Show("You can't part channels from this console");
                        }

                        else if (sendCommand.ToLower().StartsWith("nick"))
                        {
                            MessageBox.Show("You can't change your nickname here. Disconnect and change it in the server details window.");
                        }
                        else if (sendCommand.ToLower().StartsWith("list") && sendCommand.Length == 4)
                        {
                            infoTextArea.AppendText(Environment.NewLine + "CMD : " + serverTextBox.Text);
                            client.SendServer("list >5,<251"); // default catch, if user just sends List
                            serverTextBox.Text = "";  // default catch, if user just sends List, so user doesnt have to do it himself
                        }
                        else if (sendCommand.ToLower().StartsWith("list") && sendCommand.Length > 4 && !sendCommand.Contains("#") && !sendCommand.Contains(">") && !sendCommand.Contains("<"))
                        {
                            MessageBox.Show("You can't list every channel as there are too many to call. Please specify a filter eg: list >5,<250");
                        }
                        else if (sendCommand.Length > 2)  // this catches all other commands if they are greater then 2 in length. It sends the commands to the server
                        {
                            // If the refresh timer is already running, it is stopped before being
                            // started again. Setting Enabled to true on a running Windows Forms
                            // timer does not reset its countdown. In both branches the user-list
                            // refresh fires one interval after the last command sent.
                            if (RefreshUsersTimer.Enabled == true)
                            {
                                RefreshUsersTimer.Stop();
                                RefreshUsersTimer.Enabled = false;
                                infoTextArea.AppendText(Environment.NewLine + "CMD : " + serverTextBox.Text);
                                client.SendServer(serverTextBox.Text);
                                RefreshUsersTimer.Enabled = true;
                                RefreshUsersTimer.Start();
                            }
                            else
                            {
                                infoTextArea.AppendText(Environment.NewLine + "CMD : " + serverTextBox.Text);
                                client.SendServer(serverTextBox.Text);
                                RefreshUsersTimer.Enabled = true;
                                RefreshUsersTimer.Start();
                            }

                        }
                    }
                    else
                    {
                        MessageBox.Show("You can't send blank commands to the irc server you are connected to");
                    }
                }

                else
                {
                    MessageBox.Show("You are not connected to a server. Please connect to a irc server first");
                    if (conPanel.Visible == false)
                    {
                        conPanel.Visible = true;
                        ChatPanel.Enabled = false;
                    }
                }
            }
            catch
            {
                MessageBox.Show("You are not connected to a server. Please connect to a irc server first");
            }

            serverTextBox.Text = "";

        }

        /// <summary>
        /// Copies the first selected private-chat user into pmNickBox, which pmTextBox_KeyPress
        /// uses as the message recipient.
        /// </summary>
        private void pmUserList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (pmUserList.SelectedIndices.Count <= 0)
            {
                return;
            }
            int intselectedindex = pmUserList.SelectedIndices[0];
            if (intselectedindex >= 0)
            {
                string userName = pmUserList.Items[intselectedindex].Text;
                pmNickBox.Text = userName;
            }
        }

        private void msgBox_KeyPress(object sender, KeyPressEventArgs e)
        {

            // Enter sends the line. Blank lines are not sent.
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (!string.IsNullOrWhiteSpace(msgBox.Text))
                {
                   // Channel 1's target is whatever labChan1 currently shows.
                   string current_channel = labChan1.Text;
                   uIfunctions.SendMsgToChannel(current_channel, msgBox, chatTextArea, client);
                }
            }

        }

        /// <summary>
        /// Channels 2 and 3 treat the join button caption as their state. While it reads "J o i n",
        /// no channel is joined and nothing is sent. Unlike channel 1, this handler does not skip
        /// blank text.
        /// </summary>
        private void msgBox2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (joinChannelBtn2.Text != "J o i n")
                {
                    uIfunctions.SendMsgToChannel(labChan2.Text, msgBox2, chatAreaBox2, client);
                }
                else
                {
                    MessageBox.Show("You are not in a chat channel...");
                }
            }
        }

        private void msgBox3_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (e.KeyChar == (char)Keys.Enter)
            {
                if (joinChannelBtn3.Text != "J o i n")
                {
                    uIfunctions.SendMsgToChannel(labChan3.Text, msgBox3, chatTextArea3, client);
                }
                else
                {
                    MessageBox.Show("You are not in a chat channel...");
                }

            }
        }

        /// <summary>
        /// Join handlers for tabs 3 to 7 refuse a channel name that CheckChannelAlreadyIn finds
        /// already joined. Otherwise they pass the tab's button, label, text box, page and timer to
        /// JoinRoom.
        /// </summary>
        private void joinChannelBtn3_Click(object sender, EventArgs e)
        {
            bool AlreadyInChannel = CheckChannelAlreadyIn(chanBox3.Text);
            if (AlreadyInChannel == false)
            {
                uIfunctions.JoinRoom(joinChannelBtn3, labChan3, chanBox3, tabPage3, client, timerChat3);
            }
            else
            {
                MessageBox.Show("You are already in this channel");
            }
        }

        private void joinChannelBtn4_Click(object sender, EventArgs e)
        {
            bool AlreadyInChannel = CheckChannelAlreadyIn(channelTextBox4.Text);
            if (AlreadyInChannel == false)
            {
                uIfunctions.JoinRoom(joinChannelBtn4, labChan4, channelTextBox4, tabPage4, client, timerChat4);
            }
            else
            {
                MessageBox.Show("You are already in this channel");
            }
        }

        private void joinChannelBtn5_Click(object sender, EventArgs e)
        {
            bool AlreadyInChannel = CheckChannelAlreadyIn(channelTextBox5.Text);
            if (AlreadyInChannel == false)
            {
                uIfunctions.JoinRoom(joinChannelBtn5, labChan5, channelTextBox5, tabPage5, client, timerChat5);
            }
            else
            {
                MessageBox.Show("You are already in this channel");
            }
        }

        private void joinChannelBtn6_Click(object sender, EventArgs e)
        {
            bool AlreadyInChannel = CheckChannelAlreadyIn(channelTextBox6.Text);
            if (AlreadyInChannel == false)
            {
                uIfunctions.JoinRoom(joinChannelBtn6, labChan6, channelTextBox6, tabPage6, client, timerChat6);
            }
            else
            {
                MessageBox.Show("You are already in this channel");
            }
        }

        private void joinChannelBtn7_Click(object sender, EventArgs e)
        {
            bool AlreadyInChannel = CheckChannelAlreadyIn(channelTextBox7.Text);
            if (AlreadyInChannel == false)
            {
                uIfunctions.JoinRoom(joinChannelBtn7, labChan7, channelTextBox7, tabPage7, client, timerChat7);
            }
            else
            {
                MessageBox.Show("You are already in this channel");
            }
        }


        /// <summary>
        /// The button send for tab 3 reads the channel from labChan3 and does not check the join
        /// caption that msgBox3_KeyPress checks.
        /// </summary>
        private void sendChatBtn3_Click(object sender, EventArgs e)
        {
            string current_channel = labChan3.Text;
            uIfunctions.SendMsgToChannel(current_channel, msgBox3, chatTextArea3, client);
        }

        /// <summary>
        /// Manual refresh: it is refused while running is 1, which is set by RefreshUsersTimer_Tick
        /// until hideLoader clears it. Every tab except "In-Active" and "Private-Chat" is treated
        /// as a channel. Each NAMES request is awaited in turn, so requests go out in tab order
        /// without blocking the UI.
        /// </summary>
        private async void refreshUsersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (running == 0)
            {
                InitialConnection = 1;
                List<string> channels = new List<string>();

                foreach (TabPage tabs in tabControl1.TabPages)
                {
                    if (tabs.Text != "In-Active")
                    {
                        if (tabs.Text != "Private-Chat")
                        {
                            channels.Add(tabs.Text);
                        }
                    }

                }

                if (channels.Count > 0)
                {
                    foreach (string channel in channels)
                    {
                        await client.SendServerAsync("NAMES #" + channel.TrimStart('#'));
                    }



                }
            }
            else
            {
                MessageBox.Show("Already running ;)");
            }
        }

        /// <summary>
        /// The loader picture marks a refresh in progress.
        /// </summary>
        private void showLoader()
        {
            pictureBox2.Visible = true;
        }

        /// <summary>
        /// Hiding the loader also resets running, so a refresh counts as in progress exactly while
        /// the loader is shown by these methods.
        /// </summary>
        private void hideLoader()
        {
            pictureBox2.Visible = false;

            runningNo();
        }

        /// <summary>
        /// Sets the flag that makes refreshUsersToolStripMenuItem_Click refuse a second refresh.
        /// </summary>
        private void runningYo()
        {
            running = 1;
        }

        private void runningNo()
        {
            running = 0;
        }

        /// <summary>
        /// One-shot refresh: the timer stops itself on its first tick and is started again by
        /// serverBtn_Click after a console command. The tick sets running and shows the loader
        /// before sending NAMES for every channel tab. Clearing them is left to hideLoader.
        /// </summary>
        private void RefreshUsersTimer_Tick(object sender, EventArgs e)
        {
            runningYo();
            showLoader();
            InitialConnection = 1;
            RefreshUsersTimer.Stop();
            RefreshUsersTimer.Enabled = false;
            InitialConnection = 1;
            List<string> channels = new List<string>();

            // Tab titles double as channel names. The two fixed titles "In-Active" and
            // "Private-Chat" are skipped because they are not channels.
            foreach (TabPage tabs in tabControl1.TabPages)
            {
                if (tabs.Text != "In-Active")
                {
                    if (tabs.Text != "Private-Chat")
                    {
                        channels.Add(tabs.Text);
                    }
                }

            }

            if (channels.Count > 0)
            {
                foreach (string channel in channels)
                {
                    // Tab titles hold channel names as typed, with or without "#": a tab "help" or
                    // "#help" asks for "NAMES #help".
                    client.SendServer("NAMES #" + channel.TrimStart('#'));
                }

                GC.Collect();
            }
        }

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HelpWindow helpw = new HelpWindow();
            helpw.Show();
        }

        /// <summary>
        /// Each tab timer for tabs 4 to 7 hands its own tab's controls to TimerJoinFunction.
        /// </summary>
        private void timerChat4_Tick(object sender, EventArgs e)
        {
            uIfunctions.TimerJoinFunction(timerChat4, channelTextBox4, client, tabPage4, userList4, labChan4);
        }

        private void sendChatBtn4_Click(object sender, EventArgs e)
        {
            string current_channel = labChan4.Text;
            uIfunctions.SendMsgToChannel(current_channel, chatTextBox4, chatTextArea4, client);
        }

        private void timerChat5_Tick(object sender, EventArgs e)
        {
            uIfunctions.TimerJoinFunction(timerChat5, channelTextBox5, client, tabPage5, userList5, labChan5);
        }

        private void sendChatBtn5_Click(object sender, EventArgs e)
        {
            string current_channel = labChan5.Text;
            uIfunctions.SendMsgToChannel(current_channel, chatTextBox5, chatTextArea5, client);
        }

        private void sendChatBtn6_Click(object sender, EventArgs e)
        {
            string current_channel = labChan6.Text;
            uIfunctions.SendMsgToChannel(current_channel, chatTextBox6, chatTextArea6, client);
        }

        private void timerChat6_Tick(object sender, EventArgs e)
        {
            uIfunctions.TimerJoinFunction(timerChat6, channelTextBox6, client, tabPage6, userList6, labChan6);
        }

        private void timerChat7_Tick(object sender, EventArgs e)
        {
            uIfunctions.TimerJoinFunction(timerChat7, channelTextBox7, client, tabPage7, userList7, labChan7);
        }

        private void AdduserToPrivateChat(ListView userList)
        {
            string userName = "";
            bool AlreadyInChat = false;
            if (userList.SelectedIndices.Count <= 0)
            {
                MessageBox.Show("No User Selected");
                return;
            }
            int intselectedindex = userList.SelectedIndices[0];
            // If nothing was selected, the method has already returned above, so userName is
            // always set before the prefix checks.
            if (intselectedindex >= 0)
            {
                userName = userList.Items[intselectedindex].Text;
            }
            if (userName.StartsWith("@")) {
                userName = userName.Remove(0, 1);
            }
            if (userName.StartsWith("+"))
            {
                userName = userName.Remove(0, 1);
            }
            // stop user from adding duplicate users
            foreach (ListViewItem item in pmUserList.Items)
            {
                if (item.Text.ToLower() == userName.ToLower())
                {
                    AlreadyInChat = true;
                    break;
                }

            }


            if (AlreadyInChat == false)
            {
                pmUserList.Items.Add(userName);
                MessageBox.Show("User Added To Private Chat");
               
            }
            if (AlreadyInChat == true)
            {
                MessageBox.Show("User Already In Private Chat");
                
            }
        }

        private void sendChatBtn7_Click(object sender, EventArgs e)
        {
            string current_channel = labChan7.Text;
            uIfunctions.SendMsgToChannel(current_channel, chatTextBox7, chatTextArea7, client);
        }

        #region LeaveButtons

        /// <summary>
        /// Each button in this region passes its own tab's user list to AdduserToPrivateChat.
        /// </summary>
        private void leaveBtn1_Click(object sender, EventArgs e)
        {
            AdduserToPrivateChat(userList1);
        }

        private void button2_Click_1(object sender, EventArgs e)
        {
            AdduserToPrivateChat(userList2);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            AdduserToPrivateChat(userList3);
        }

        private void button4_Click(object sender, EventArgs e)
        {
            AdduserToPrivateChat(userList4);
        }

        private void button5_Click(object sender, EventArgs e)
        {
            AdduserToPrivateChat(userList5);
        }

        private void button6_Click(object sender, EventArgs e)
        {
            AdduserToPrivateChat(userList6);
        }

        private void button7_Click(object sender, EventArgs e)
        {
            AdduserToPrivateChat(userList7);
        }

        #endregion LeaveButtons

        /// <summary>
        /// Enter in the chat boxes for tabs 4 to 7 sends to the channel shown on that tab's label
        /// and skips blank text.
        /// </summary>
        private void chatTextBox4_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (!string.IsNullOrWhiteSpace(chatTextBox4.Text))
                {
                    string current_channel = labChan4.Text;
                    uIfunctions.SendMsgToChannel(current_channel, chatTextBox4, chatTextArea4, client);
                }
            }
        }

        private void chatTextBox5_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (!string.IsNullOrWhiteSpace(chatTextBox5.Text))
                {
                    string current_channel = labChan5.Text;
                    uIfunctions.SendMsgToChannel(current_channel, chatTextBox5, chatTextArea5, client);
                }
            }
        }

        private void chatTextBox6_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (!string.IsNullOrWhiteSpace(chatTextBox6.Text))
                {
                    string current_channel = labChan6.Text;
                    uIfunctions.SendMsgToChannel(current_channel, chatTextBox6, chatTextArea6, client);
                }
            }
        }

        private void chatTextBox7_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (!string.IsNullOrWhiteSpace(chatTextBox7.Text))
                {
                    string current_channel = labChan7.Text;
                    uIfunctions.SendMsgToChannel(current_channel, chatTextBox7, chatTextArea7, client);
                }
            }
        }

        /// <summary>
        /// SendPm gets only the text, so this handler clears and refocuses the box itself after
        /// sending to the nick in pmNickBox.
        /// </summary>
        private void pmTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (!string.IsNullOrWhiteSpace(pmTextBox.Text))
                {
                    uIfunctions.SendPm(pmTextBox.Text, pmNickBox.Text, client, pmChatAreaBox);
                    pmTextBox.Text = "";
                    pmTextBox.Focus();
                }
            }
        }

        /// <summary>
        /// Opens the font panel only when it is hidden. The saved size always goes into the size
        /// box. If the main chat area already uses the saved family, that name is shown and the
        /// font is reapplied at the saved size. Otherwise Arial is applied at that size. The family
        /// list is cleared and refilled from the installed fonts on each open.
        /// </summary>
        private void stylesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (fontsPanel.Visible == false)
            {
                string font_now = settingsMethod.GetAppsettings("CurrentFont");
                int fontSize = Convert.ToInt32(settingsMethod.GetAppsettings("FontSize"));
                comboBox1.Text = fontSize.ToString();
                if (chatTextArea.Font.FontFamily.Name == font_now)
                {
                    currentFontBox.Text = font_now;
                    chatTextArea.Font = new Font(font_now, fontSize, FontStyle.Regular);
                }
                else
                {
                    font_now = "Arial";
                    chatTextArea.Font = new Font("Arial", fontSize, FontStyle.Regular);
                }

                comboBox2.Items.Clear();

                foreach (FontFamily fontFamily in FontFamily.Families)
                {
                    comboBox2.Items.Add(fontFamily.Name);
                }


                fontsPanel.Visible = true;
            }

        }

        /// <summary>
        /// Both combo handlers build the same preview on samLab from the family and size boxes, so
        /// changing either one refreshes it. A non-numeric size makes Convert.ToInt32 throw, and
        /// the catch reports it.
        /// </summary>
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string windows_font = comboBox2.Text;
                int fontSize = Convert.ToInt32(comboBox1.Text);
                samLab.Font = new Font(windows_font, fontSize, FontStyle.Regular);
            }
            catch { MessageBox.Show("You havent specified all the necessary criteria"); }

        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string windows_font = comboBox2.Text;
                int fontSize = Convert.ToInt32(comboBox1.Text);
                samLab.Font = new Font(windows_font, fontSize, FontStyle.Regular);
            }
            catch { MessageBox.Show("You havent specified all the necessary criteria"); }
        }

        /// <summary>
        /// Applies the chosen font only if an area is selected in listBox2, the size parses as an
        /// int, and the family is installed. The size is saved first, and the font is saved only if
        /// that call returns exactly "Settings Updated Successfully". The same settings are then
        /// applied to all eight chat areas listed below. Any result other than "Fonts Set" asks for
        /// a restart.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            string actionSelected = "";
            if (listBox2.SelectedIndices.Count <= 0)
            {
                MessageBox.Show("No Font Area Selected. Cannot Update Your Font Settings !", "Error",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            int temp;

            bool parsed = Int32.TryParse(comboBox1.Text, out temp);

            if (!parsed)
            {
                MessageBox.Show("Cannot update your font settings as the size specified is not a number or is blank.", "Error",
                 MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }
            bool installed = settingsMethod.IsFontInstalled(comboBox2.Text);
            if (installed == true)
            {
                int intselectedindex = listBox2.SelectedIndices[0];
                if (intselectedindex >= 0)
                {
                    actionSelected = listBox2.GetItemText(listBox2.SelectedItem);
                    string windows_font = comboBox2.Text;
                    string Ssize = comboBox1.Text;
                    // The size is stored as the text typed, which TryParse has already accepted as
                    // an int.
                    string serverResult = settingsMethod.UpdateSetting("FontSize", Ssize);
                    if (serverResult == "Settings Updated Successfully")
                    {
                        string serverResult2 = settingsMethod.UpdateSetting("CurrentFont", windows_font);
                        MessageBox.Show(serverResult2);
                        List<RichTextBox> boxes = new List<RichTextBox>();
                        boxes.Add(chatTextArea);
                        boxes.Add(chatAreaBox2);
                        boxes.Add(chatTextArea3);
                        boxes.Add(chatTextArea4);
                        boxes.Add(chatTextArea5);
                        boxes.Add(chatTextArea6);
                        boxes.Add(chatTextArea7);
                        boxes.Add(pmChatAreaBox);
                        string serverResult3 = settingsMethod.setFontsForTextChatAreas(boxes);
                        if (serverResult3 != "Fonts Set")
                        {
                            MessageBox.Show("For these settings to take effect, please restart BraneRen Compact");
                        }
                        fontsPanel.Visible = false;
                    }
                    else
                    {
                        MessageBox.Show(serverResult);
                    }

                }

            }
            else { MessageBox.Show("The font selected is not available", "Error",
                 MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }


        /// <summary>
        /// Closes the font panel without saving anything.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            if (fontsPanel.Visible)
            {
                fontsPanel.Visible = false;
            }
        }

        /// <summary>
        /// Same effect as button14_Click, which minimizes the window.
        /// </summary>
        private void minimizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }
    }
}
