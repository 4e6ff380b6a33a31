/*
 * Handles link clicks in the chat boxes, YouTube searches and URL copying, the raw server command
 * console, the smiley picker, and a music playlist with playback, progress tracking and volume.
 * The chat link handlers send links that settingsMethod.IsYoutubeLink accepts to the embedded
 * browser. Any other link is passed through ToWebAddress and opened by the system only after the
 * user confirms. The two import handlers build playlist rows with the file path in column 0, then
 * a running number, the name and the length. The play paths, musicList_MouseDoubleClick and
 * autoNextTrackPlay, read the path and name back from those positions. Playback state is shared
 * through the output, reader and pcm fields, prevSongIndex marks the highlighted row, and
 * trackTimer_Tick compares the elapsed time with timeLab to start the next row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Media;
using System.IO;
using System.Threading;
using System.Diagnostics;
using BraneRen.IRC_Classes;
using BraneRen.Settings_Classes;
using NAudio.Wave;
using NAudio.CoreAudioApi;
using NAudio.FileFormats;
using NAudio.CoreAudioApi.Interfaces;


namespace BraneRen
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Every chat area's link handler follows this pattern. A link that
        /// settingsMethod.IsYoutubeLink accepts opens in youtubeBrowser inside the form. Any other
        /// link is opened externally, and only after the user answers Yes.
        /// </summary>
        private void chatTextArea_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            bool chck = settingsMethod.IsYoutubeLink(e.LinkText);
            
                if (chck == true)
                {
                    youtubeBrowser.Navigate(e.LinkText);
                    
                    // The browser is shown if it was hidden; if it is already visible, only the
                    // page changes.
                    if (!youtubeBrowser.Visible)
                    {
                        youtubeBrowser.Visible = true;
                    }

                }

                else
                {

                // The try covers both ToWebAddress and Process.Start. ToWebAddress throws
                // ArgumentException for text it cannot turn into an allowed address, so a failure
                // in either call ends in the Invalid Url message.
                try
                {

                    DialogResult dialogResult = MessageBox.Show("Do you want to open this link ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    // Choosing No does nothing, so the link is simply not opened.
                    if (dialogResult == DialogResult.Yes)
                    {
                        // The text is normalised first, so the shell receives an absolute address
                        // rather than the raw link text.
                        Process.Start(ToWebAddress(e.LinkText));
                    }
                    else if (dialogResult == DialogResult.No)
                    {

                       
                    }
                   
                
                }
                catch
                {
                    // Any exception, not only a rejected address, is reported with this same
                    // message.
                    MessageBox.Show("Invalid Url Selected", "Invalid Url", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                }

            
                }
        }

       

        /// <summary>
        /// Turns link text into an absolute address string limited to the http, https, ftp and
        /// mailto schemes, and throws ArgumentException for anything else.
        /// </summary>
        private static string ToWebAddress(string linkText)
        {
            Uri uri;
            if (!Uri.TryCreate(linkText, UriKind.Absolute, out uri))
            {
                Uri.TryCreate("http://" + linkText, UriKind.Absolute, out uri);
            }
            // uri is null when both parses failed. A parse that succeeded with another scheme,
            // such as a local file path that parses as file:, is rejected as well.
            if (uri == null || (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps
                && uri.Scheme != Uri.UriSchemeFtp && uri.Scheme != Uri.UriSchemeMailto))
            {
                throw new ArgumentException("Not a web address", "linkText");
            }
            return uri.AbsoluteUri;
        }

        /// <summary>
        /// Same routing as chatTextArea_LinkClicked, for the second chat area. Setting Visible
        /// without a check has the same effect as the check there.
        /// </summary>
        private void chatAreaBox2_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            bool chck = settingsMethod.IsYoutubeLink(e.LinkText);

            if (chck == true)
            {
                youtubeBrowser.Navigate(e.LinkText);
                youtubeBrowser.Visible = true;
            }
            else
            {
                try
                {
                    DialogResult dialogResult = MessageBox.Show("Do you want to open this link ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dialogResult == DialogResult.Yes)
                    {
                        Process.Start(ToWebAddress(e.LinkText));
                    }
                    else if (dialogResult == DialogResult.No)
                    {


                    }

                }
                catch
                {
                    MessageBox.Show("Invalid Url Selected", "Invalid Url", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                }

                
            }
        }

        /// <summary>
        /// Same link routing, for the third chat area.
        /// </summary>
        private void chatTextArea3_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            bool chck = settingsMethod.IsYoutubeLink(e.LinkText);

            if (chck == true)
            {
                youtubeBrowser.Navigate(e.LinkText);
                youtubeBrowser.Visible = true;
            }
            else
            {
                try
                {
                    DialogResult dialogResult = MessageBox.Show("Do you want to open this link ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dialogResult == DialogResult.Yes)
                    {
                        Process.Start(ToWebAddress(e.LinkText));
                    }
                    else if (dialogResult == DialogResult.No)
                    {


                    }

                }
                catch
                {
                    MessageBox.Show("Invalid Url Selected", "Invalid Url", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                }

                
            }
        }

        /// <summary>
        /// Same link routing, for the fourth chat area.
        /// </summary>
        private void chatTextArea4_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            bool chck = settingsMethod.IsYoutubeLink(e.LinkText);

            if (chck == true)
            {
                youtubeBrowser.Navigate(e.LinkText);
                youtubeBrowser.Visible = true;
            }
            else
            {
                try
                {
                    DialogResult dialogResult = MessageBox.Show("Do you want to open this link ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dialogResult == DialogResult.Yes)
                    {
                        Process.Start(ToWebAddress(e.LinkText));
                    }
                    else if (dialogResult == DialogResult.No)
                    {


                    }

                }
                catch
                {
                    MessageBox.Show("Invalid Url Selected", "Invalid Url", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                }

                
            }
        }

        /// <summary>
        /// Same link routing, for the fifth chat area.
        /// </summary>
        private void chatTextArea5_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            bool chck = settingsMethod.IsYoutubeLink(e.LinkText);

            if (chck == true)
            {
                youtubeBrowser.Navigate(e.LinkText);
                youtubeBrowser.Visible = true;
            }
            else
            {
                try
                {
                    DialogResult dialogResult = MessageBox.Show("Do you want to open this link ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dialogResult == DialogResult.Yes)
                    {
                        Process.Start(ToWebAddress(e.LinkText));
                    }
                    else if (dialogResult == DialogResult.No)
                    {


                    }

                }
                catch
                {
                    MessageBox.Show("Invalid Url Selected", "Invalid Url", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                }

                
            }
        }

        /// <summary>
        /// Same link routing, for the sixth chat area.
        /// </summary>
        private void chatTextArea6_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            bool chck = settingsMethod.IsYoutubeLink(e.LinkText);

            if (chck == true)
            {
                youtubeBrowser.Navigate(e.LinkText);
                youtubeBrowser.Visible = true;
            }
            else
            {
                try
                {
                    DialogResult dialogResult = MessageBox.Show("Do you want to open this link ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dialogResult == DialogResult.Yes)
                    {
                        Process.Start(ToWebAddress(e.LinkText));
                    }
                    else if (dialogResult == DialogResult.No)
                    {


                    }

                }
                catch
                {
                    MessageBox.Show("Invalid Url Selected", "Invalid Url", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                }

                
            }
        }

        /// <summary>
        /// Same link routing, for the seventh chat area.
        /// </summary>
        private void chatTextArea7_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            bool chck = settingsMethod.IsYoutubeLink(e.LinkText);

            if (chck == true)
            {
                youtubeBrowser.Navigate(e.LinkText);
                youtubeBrowser.Visible = true;
            }
            else
            {
                try
                {
                    DialogResult dialogResult = MessageBox.Show("Do you want to open this link ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dialogResult == DialogResult.Yes)
                    {
                        Process.Start(ToWebAddress(e.LinkText));
                    }
                    else if (dialogResult == DialogResult.No)
                    {


                    }

                }
                catch
                {
                    MessageBox.Show("Invalid Url Selected", "Invalid Url", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                }

                
            }
        }

        /// <summary>
        /// Same link routing, for links clicked in the private message area.
        /// </summary>
        private void pmChatAreaBox_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            bool chck = settingsMethod.IsYoutubeLink(e.LinkText);

            if (chck == true)
            {
                youtubeBrowser.Navigate(e.LinkText);
                youtubeBrowser.Visible = true;
            }
            else
            {


                try
                {
                    DialogResult dialogResult = MessageBox.Show("Do you want to open this link ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dialogResult == DialogResult.Yes)
                    {
                        Process.Start(ToWebAddress(e.LinkText));
                    }
                    else if (dialogResult == DialogResult.No)
                    {


                    }

                }
                catch
                {
                    MessageBox.Show("Invalid Url Selected", "Invalid Url", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                }



            }
        }

       

        

        /// <summary>
        /// Runs a YouTube search in the embedded browser when Enter is pressed; any other key
        /// passes through untouched.
        /// </summary>
        private void youtubeSearchBox_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (e.KeyChar == (char)Keys.Enter)
            {

                // Blank or whitespace-only text does nothing, so no empty search is loaded.
                if (!string.IsNullOrWhiteSpace(youtubeSearchBox.Text))
                {
                    timer1.Enabled = true;
                    timer1.Start();

                    GC.Collect();

                    if (!youtubeBrowser.Visible)
                    {
                        youtubeBrowser.Visible = true;

                    }

                    // The query text is appended to the search URL, escaped.
                    youtubeBrowser.Navigate("https://www.youtube.com/results?search_query=" + Uri.EscapeDataString(youtubeSearchBox.Text));


                }

            }

        }



        /// <summary>
        /// Copies the address of the page shown in youtubeBrowser to the clipboard. Nothing happens
        /// while Url is still null, before any page has loaded.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {

            if (youtubeBrowser.Url != null && !string.IsNullOrWhiteSpace(youtubeBrowser.Url.AbsoluteUri))
            {
                Clipboard.SetText(youtubeBrowser.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Handles the server console on Enter. The typed text is handled locally, refused, or sent
        /// raw to the IRC server, and the box is cleared at the end.
        /// </summary>
        private void serverTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                try
                {
                    // client.Connected is read inside the try, so an exception here, such as
                    // client being null, lands in the catch and shows the same not-connected
                    // message.
                    if (client.Connected)
                    {
                        if (!string.IsNullOrWhiteSpace(serverTextBox.Text))
                        {
                            // Spaces are removed only for matching: check chooses the branch,
                            // while serverTextBox.Text is what gets sent. Matching is by prefix on
                            // the lowercased text, so 'Exit now' also quits and 'joinme' is
                            // refused as a join.
                            string check = serverTextBox.Text.Replace(" ", "");

                            if (check.ToLower().StartsWith("exit"))
                            {

                                Application.Exit();

                            }
                            else if (check.ToLower().StartsWith("clear"))
                            {
                                infoTextArea.Text = "";

                            }
                            else if (check.ToLower().StartsWith("join"))
                            {

                                MessageBox.Show("You can't join channels from this console");
                            }
                            else if (check.ToLower().StartsWith("part"))
                            {
                                MessageBox.Show("You can't part channels from this console");
                            }
                            else if (check.ToLower().StartsWith("nick"))
                            {

                                MessageBox.Show("You can't change your nickname here. Disconnect and change it in the server details window.");

                            }
                            else if (check.ToLower().StartsWith("list") && check.Length == 4)
                            {
                                // A bare list, exactly four characters once spaces are removed, is
                                // replaced by a bounded list request. This keeps the server from
                                // returning every channel.
                                infoTextArea.AppendText(Environment.NewLine + "CMD : " + serverTextBox.Text);
                                client.SendServer("list >5,<251");
                                serverTextBox.Text = "";

                            }
                            else if (check.ToLower().StartsWith("list") && check.Length > 4 && !check.Contains("#") && !check.Contains(">") && !check.Contains("<"))
                            {

                                // This branch is reached by a list with extra text but no #, > or
                                // <, such as 'list all', and nothing is sent. 'list >5,<250'
                                // contains '>', so it skips this branch and is sent as typed by
                                // the branch below.
                                MessageBox.Show("You can't list every channel as there are too many to call. Please specify a filter eg: list >5,<250");

                            }
                            else if (check.Length > 2)
                            {

                                // Any other command longer than two characters, spaces excluded,
                                // is echoed to infoTextArea and sent as typed. Shorter input is
                                // dropped silently and only cleared.
                                if (RefreshUsersTimer.Enabled == true)
                                {
                                    // RefreshUsersTimer is paused around the send and then
                                    // restarted. Both branches leave it enabled and running after
                                    // a command.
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
                        // The connection panel is shown and the chat panel disabled only when the
                        // panel was hidden, so repeated attempts leave it as it is.
                        if (!conPanel.Visible)
                        {
                            conPanel.Visible = true;
                            ChatPanel.Enabled = false;
                        }
                    }

                }
                catch
                {
                    // Any exception raised in the command handling is reported as not connected.
                    MessageBox.Show("You are not connected to a server. Please connect to a irc server first");


                }





                // Clearing runs after every Enter, including refused commands, short input and
                // errors.
                serverTextBox.Text = "";


            }
        }

        



        /// <summary>
        /// Appends the item picked in smileyList to the text box named by TextBoxCurrent. That box
        /// is found by searching all child controls for the name.
        /// </summary>
        private void UseSmilies()
        {

            if (TextBoxCurrent != null)
            {
                TextBox currentBox = (TextBox)(this.Controls.Find(TextBoxCurrent, true).FirstOrDefault());
                string msg = currentBox.Text;

                string check = "";
                try
                {
                    // SelectedIndices[0] throws when the event fires with no selected item. The
                    // empty catch then leaves the text box unchanged.
                    int indexCount = smileyList.SelectedIndices[0];
                    if (indexCount >= 0)
                    {
                        check = smileyList.Items[indexCount].Text;
                        smileyList.Visible = false;
                    }

                    // The CLOSE item only hides the list. Any other item's text is appended after
                    // a space, so box text 'hi' and item ':)' give 'hi :)'.
                    if (check != "CLOSE")
                    {
                        currentBox.Text = msg + " " + check;
                    }

                    if (check == "CLOSE")
                    {
                        smileyList.Visible = false;
                    }
                }
                catch
                {

                }


            }


        }


        /// <summary>
        /// Each smiley button records, by control name, which text box should receive the smiley
        /// and then shows the picker. UseSmilies reads that name when an item is chosen.
        /// </summary>
        private void smileBtn1_Click(object sender, EventArgs e)
        {
            TextBoxCurrent = "msgBox";
            smileyList.Visible = true;




        }



        /// <summary>
        /// After the smiley is added, focus returns to the target box so typing can continue there.
        /// </summary>
        private void smileyList_SelectedIndexChanged(object sender, EventArgs e)
        {

            UseSmilies();

            if (TextBoxCurrent != null)
            {
                TextBox currentBox = (TextBox)(this.Controls.Find(TextBoxCurrent, true).FirstOrDefault());
                currentBox.Focus();
            }
        }



        /// <summary>
        /// Targets the second channel's message box.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            TextBoxCurrent = "msgBox2";
            smileyList.Visible = true;



        }

        /// <summary>
        /// Targets the third channel's message box.
        /// </summary>
        private void button12_Click(object sender, EventArgs e)
        {
            TextBoxCurrent = "msgBox3";
            smileyList.Visible = true;

        }

        private void button13_Click(object sender, EventArgs e)
        {
            TextBoxCurrent = "chatTextBox4";
            smileyList.Visible = true;

        }



        private void button15_Click(object sender, EventArgs e)
        {
            TextBoxCurrent = "chatTextBox5";
            smileyList.Visible = true;

        }

        private void button17_Click(object sender, EventArgs e)
        {
            TextBoxCurrent = "chatTextBox7";
            smileyList.Visible = true;

        }

        private void button18_Click(object sender, EventArgs e)
        {
            // Targets the private message box.
            TextBoxCurrent = "pmTextBox";
            smileyList.Visible = true;
        }

        /// <summary>
        /// Ctrl+O opens the smiley picker for the selected tab's message box. It uses the same
        /// control names as the smiley buttons, plus chatTextBox6.
        /// </summary>
        private void tabControl1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.O)
            {

                if (tabControl1.SelectedTab == tabPage1)
                {
                    TextBoxCurrent = "msgBox";
                }
                else if (tabControl1.SelectedTab == tabPage2)
                {
                    TextBoxCurrent = "msgBox2";
                }
                else if (tabControl1.SelectedTab == tabPage3)
                {
                    TextBoxCurrent = "msgBox3";
                }
                else if (tabControl1.SelectedTab == tabPage4)
                {
                    TextBoxCurrent = "chatTextBox4";
                }
                else if (tabControl1.SelectedTab == tabPage5)
                {
                    TextBoxCurrent = "chatTextBox5";
                }
                else if (tabControl1.SelectedTab == tabPage6)
                {
                    TextBoxCurrent = "chatTextBox6";
                }
                else if (tabControl1.SelectedTab == tabPage7)
                {
                    TextBoxCurrent = "chatTextBox7";
                }
                else if (tabControl1.SelectedTab == tabPage8)
                {
                    TextBoxCurrent = "pmTextBox";
                }

                // If none of the listed tabs is selected, TextBoxCurrent keeps whatever target it
                // held before.
                smileyList.Visible = true;


                // Focus moves to the list so a smiley can be chosen from the keyboard.
                smileyList.Focus();

            }
        }

        /// <summary>
        /// Enter in the nickname box acts like the connect button. The caption 'C o n n e c t'
        /// leads to DoConnect, and any other caption leads to DoDisconnect.
        /// </summary>
        private void nickBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                connectingLoader.Visible = true;

                if (conBtn.Text == "C o n n e c t")
                {
                    connectingLoader.Visible = true;
                    disconnectToolStripMenuItem.Enabled = false;
                    DoConnect();
                }
                else
                {
                    DoDisconnect();
                    connectingLoader.Visible = false;
                }


            }
        }


        /// <summary>
        /// Adds each file that auds.GetAllFilesInDirectory returns for the chosen folder as a
        /// playlist row. Each file's length is read through MediaFoundationReader.
        /// </summary>
        private void addDirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog browserDialog = new FolderBrowserDialog();

            // Columns are built only when the list has fewer than two. This covers a new list and
            // one emptied by musicList.Clear in clearPlaylistToolStripMenuItem_Click.
            if (musicList.Columns.Count < 2)
            {
                musicList.Columns.Clear();
                musicList.View = View.Details;

                // Header names do not match what the rows store. Column 0 holds the full path as
                // the item text, column 1 the running number, column 2 the name and column 3 the
                // length. Playback reads SubItems[0] and SubItems[2] by these positions.
                musicList.Columns.Add("SongNumb");
                musicList.Columns.Add("Path");
                musicList.Columns.Add("Song");
                musicList.Columns.Add("length");

                // Width 0 hides the path column while the path stays on the row.
                musicList.Columns[0].Width = 0;
                musicList.Columns[1].Width = 30;
                musicList.Columns[2].Width = 120;
                musicList.Columns[3].Width = 50;
            }
            
                browserDialog.ShowDialog();

            // A cancelled dialog leaves SelectedPath empty, so nothing is added.
            if (browserDialog.SelectedPath.Length > 0)
            {

                List<String> newResults = auds.GetAllFilesInDirectory(browserDialog.SelectedPath);

                // Numbering continues from the current row count: with 3 rows, the first new file
                // is numbered 4. The counter advances before the empty-path and error checks, so a
                // skipped file still uses up a number.
                int newNumbCount = musicList.Items.Count;
                foreach (string filePath in newResults)
                {
                    newNumbCount++;
                    if (filePath != "")
                    {


                        // A file that MediaFoundationReader cannot open or read throws, and the
                        // empty catch skips that file without a message.
                        try
                        {
                            string song = Path.GetFileNameWithoutExtension(filePath);

                            List<string> allSongInfo = new List<string>();
                            allSongInfo.Add(filePath);


                            
                            MediaFoundationReader testStream = new MediaFoundationReader(filePath);

                            TimeSpan testSong = testStream.TotalTime;

                            // TimeSpan.ToString gives hh:mm:ss, followed by a fraction when one is
                            // present. The first eight characters keep only hh:mm:ss, so 3 min
                            // 25.4 s gives '00:03:25'.
                            allSongInfo.Add(testSong.ToString().Substring(0, 8));

                            string[] allSongInfoString = allSongInfo.ToArray();
                            if (song != "" || song != null)
                            {
                                ListViewItem l = new ListViewItem(allSongInfoString[0]);
                                l.SubItems.Add(newNumbCount.ToString());
                                l.SubItems.Add(song);
                                l.SubItems.Add(allSongInfoString[1]);
                                musicList.Items.Add(l);
                            }

                            // The reader is used only for the length and is closed once the row is
                            // added.
                            testStream.Close();
                        }
                        catch
                        {

                        }

                    }


                }
            }

            GC.Collect();
        }

        /// <summary>
        /// Same import as the folder version, but for files picked in a multi-select dialog.
        /// </summary>
        private void addFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog openDialog = new OpenFileDialog();

            if (musicList.Columns.Count < 2)
            {
                musicList.Columns.Clear();
                musicList.View = View.Details;

                musicList.Columns.Add("SongNumb");
                musicList.Columns.Add("Path");
                musicList.Columns.Add("Song");
                musicList.Columns.Add("length");

                musicList.Columns[0].Width = 0;
                musicList.Columns[1].Width = 30;
                musicList.Columns[2].Width = 120;
                musicList.Columns[3].Width = 50;
            }


            // The filter has four entries with one extension each; the dialog shows one type at a
            // time, starting with mp3.
            openDialog.Filter = "File (*.mp3)|*.mp3|(*.wma)|*.wma|(*.mp4)|*.mp4|(*.m4a)|*.m4a";

            openDialog.Multiselect = true;


            // Rows are added only when the dialog returns OK.
            if (openDialog.ShowDialog() == DialogResult.OK)
            {
                int newNumbCount = musicList.Items.Count;
                foreach (string filePath in openDialog.FileNames)
                {
                    newNumbCount++;

                    if (filePath != "")
                    {


                        try
                        {
                            string song = Path.GetFileNameWithoutExtension(filePath);

                            List<string> allSongInfo = new List<string>();
                            allSongInfo.Add(filePath);

                            MediaFoundationReader reader = new MediaFoundationReader(filePath);

                            TimeSpan testSong = reader.TotalTime;

                            allSongInfo.Add(testSong.ToString().Substring(0, 8));

                            string[] allSongInfoString = allSongInfo.ToArray();
                            if (song != "" || song != null)
                            {
                                ListViewItem l = new ListViewItem(allSongInfoString[0]);
                                l.SubItems.Add(newNumbCount.ToString());
                                l.SubItems.Add(song);
                                l.SubItems.Add(allSongInfoString[1]);
                                musicList.Items.Add(l);
                            }

                            reader.Close();

                        }
                        catch
                        {

                        }

                    }


                }
            }

            GC.Collect();
        }

        /// <summary>
        /// Clear removes the columns as well as the rows, so the next import rebuilds them. Setting
        /// prevSongIndex to -1 means no row is marked as playing.
        /// </summary>
        private void clearPlaylistToolStripMenuItem_Click(object sender, EventArgs e)
        {
            musicList.Clear();
            prevSongIndex = -1;
        }



        /// <summary>
        /// Maps the slider to pcm's playback volume as value / 100, so 50 gives 0.5.
        /// </summary>
        private void waveVolSlider_Scroll(object sender, ScrollEventArgs e)
        {
            if (pcm != null)
            {
                if (pcm.Volume <= 1.0f && pcm.Volume > 0)
                {
                    val = (float)(Convert.ToDouble((waveVolSlider.Value)) / 100);
                    // Values of 0.01 or less are raised to 0.001. This keeps the volume above
                    // zero, so the first branch still matches on later scrolls.
                    if (val <= 0.01f)
                    {
                        val = 0.001f;
                    }

                    pcm.Volume = val;
                }

                if (pcm.Volume > 1.0f)
                {
                    val = (float)(Convert.ToDouble((waveVolSlider.Value)) / 100);
                    if (val <= 0.01f)
                    {
                        val = 0.001f;
                    }



                    pcm.Volume = val;
                }
            }
        }

        /// <summary>
        /// Polls auds.MeterReadings for the selected device and drives the five level bars from its
        /// '$'-separated middle, left and right values, for example '40$35$45'.
        /// </summary>
        private void AudioTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                string meterVals;
                meterVals = auds.MeterReadings(hardwareDrop);
                string[] splits;
                splits = meterVals.Split('$');

                // A malformed string, or any exception while setting a bar, ends in the empty
                // catch. That tick is then skipped and the bars keep their last values.
                int middle = Convert.ToInt32(splits[0]);
                int left = Convert.ToInt32(splits[1]);
                int right = Convert.ToInt32(splits[2]);


                middle1Bar.Value = middle;
                middleBar1.Value = middle;

                leftBar1.Value = left;

                right1Bar.Value = right;
                rightBar1.Value = right;

            }
            catch
            {

            }


        }

        /// <summary>
        /// Both timers are turned off before disposal, so no tick runs against the disposed output
        /// and reader.
        /// </summary>
        private void stopBtn_Click(object sender, EventArgs e)
        {
            AudioTimer.Enabled = false;
            trackTimer.Enabled = false;
            // paused is cleared so a later double-click starts the selected row instead of
            // resuming.
            paused = false;

            auds.DisposeMusic(output, reader);


            pictureBox3.Visible = false;

        }

        /// <summary>
        /// Plays the row after prevSongIndex, or the first row when prevSongIndex is -1, through a
        /// new DirectSoundOut on outputDeviceGuid with 300 ms latency. Past the last row it only
        /// hides pictureBox3, and nothing starts.
        /// </summary>
        private void autoNextTrackPlay()
        {
            origSystemVol = auds.getOriginalvolume(hardwareDrop);


            // Any error from DisposeMusic is ignored, so starting the next track goes ahead
            // regardless.
            try
            {
                auds.DisposeMusic(output, reader);
            }
            catch
            {

            }

            string trackTimeAndName = "";
            output = new DirectSoundOut(outputDeviceGuid, 300);


            if (prevSongIndex + 1 < musicList.Items.Count)
            {

                var trackItem = musicList.Items[prevSongIndex + 1];


                var path = trackItem.SubItems[0].Text;

               reader = new MediaFoundationReader(path);


                pcm = new VolumeWaveProvider16(reader);

                duration = reader.TotalTime;

                // minutes is the whole number of total minutes. Below ten it is rebuilt from
                // duration.Minutes with a leading 0, so 3:25 shows '03:25' while 65:09 stays
                // '65:09'.
                string minutes = Convert.ToInt32(Math.Floor(duration.TotalMinutes)).ToString();
                string seconds = duration.Seconds.ToString();

                if(minutes.Length < 2)
                {
                    minutes = "0" + duration.Minutes.ToString();
                }

                if (seconds.Length < 2)
                {
                    seconds = "0" + seconds;
                }

                trackTimeAndName = minutes + ":" + seconds;

                // Slider range in whole seconds. For example, 3:25 gives 205, and 1:10:05 gives 4205.
                int totalRange = Convert.ToInt32(Math.Floor(duration.TotalMinutes)) * 60 + duration.Seconds;

                mediaSlider1.Maximum = totalRange;


                // Time and song name are joined with '$' and split again below at the first '$'
                // only, so a name containing '$' shows whole.
                trackTimeAndName += "$" + trackItem.SubItems[2].Text;

                // The output plays pcm, which wraps reader, so volume changes from
                // waveVolSlider_Scroll reach playback.
                output.Init(pcm);
                // The previously playing row gets the list's background back before the new row is
                // marked black.
                if (prevSongIndex > -1)
                {
                    var prevMuItem = musicList.Items[prevSongIndex];
                    prevMuItem.BackColor = musicList.BackColor;

                }
                prevSongIndex = trackItem.Index;
                trackItem.BackColor = System.Drawing.Color.Black;

                volWaveSet();

               output.Play();

                // Both timers start after Play: trackTimer follows progress and the end of the
                // track, and AudioTimer updates the meters.
                trackTimer.Enabled = true;
                AudioTimer.Enabled = true;

                string[] splits;
                splits = trackTimeAndName.Split(new[] { '$' }, 2);

                // timeLab keeps the total length in the same mm:ss form that trackTimer_Tick
                // builds, which is how the end of the track is detected.
                timeLab.Text = splits[0];

                nowPlayingText.Text = splits[1];

            }
            else
            {
                pictureBox3.Visible = false;
            }




        }

        /// <summary>
        /// Runs while a track plays. It turns auds.trackTimeSofar into mm:ss for trackLength, moves
        /// the slider, and starts the next row when the elapsed time reaches timeLab.
        /// </summary>
        private void trackTimer_Tick(object sender, EventArgs e)
        {

            // Both stay empty when reader is null, so only the direct timeLab and trackLength
            // comparison can trigger then.
            string plusOne = "";
            string minusOne = "";

            if (reader != null)
            {
                string[] splits;

                splits = auds.trackTimeSofar(reader).Split(',');



                // splits[0] holds the elapsed time as "m:s", the minutes counted past the hour
                // once hourYes is set. Only the part before the first comma is used.
                string[] getMin = splits[0].Split(':');

                int total = 0;
                string getRealTime = "";



                if (hourYes == "yes")
                {
                    // Past the first hour, 60 is added to the reported minutes so the text matches
                    // timeLab's total-minute form. For example, '5:12' becomes '65:12' with a
                    // total of 3912 seconds.
                    int hours = Convert.ToInt32(getMin[0]) + 60;
                    if (hours > 59)
                    {
                        getRealTime = hours + ":" + getMin[1].PadLeft(2, '0');
                        total = hours * 60 + Convert.ToInt32(getMin[1]);
                    }




                    // plusOne holds the elapsed seconds minus one and minusOne holds them plus
                    // one, both without zero padding.
                    plusOne = hours + ":" + (Convert.ToInt32(getMin[1]) - 1);
                    minusOne = hours + ":" + (Convert.ToInt32(getMin[1]) + 1);
                }

                else
                {
                    string mins = getMin[0];
                    string secs = getMin[1];


                    if (getMin[0].Length == 1)
                    {
                        // Here 0 + mins is string concatenation that pads a single digit. For
                        // example, '3:5' becomes '03:05', with a total of 3 * 60 + 5 = 185.
                        mins = 0 + mins;
                    }

                    if (getMin[1].Length == 1)
                    {
                        secs = 0 + secs;
                    }


                    getRealTime = mins + ":" + secs;
                    plusOne = mins + ":" + (Convert.ToInt32(getMin[1]) - 1);
                    minusOne = mins + ":" + (Convert.ToInt32(getMin[1]) + 1);
                    total = (Convert.ToInt32(getMin[0])) * (60) + Convert.ToInt32(getMin[1]);
                }

                // hourYes is set at 59:59 so the following ticks take the hour branch; it is
                // cleared when the next track starts.
                if (getRealTime == "59:59")
                {
                    hourYes = "yes";
                }


                // Falls back to the raw elapsed text when no formatted time was built.
                if (getRealTime != "")
                {
                    trackLength.Text = getRealTime;
                }
                else
                {
                    trackLength.Text = splits[0];
                }
                currentTrackVal = total;

                // While sliderWorking is set, the timer leaves the slider alone, so a drag is not
                // overwritten.
                if (!sliderWorking)
                {
                    mediaSlider1.Value = currentTrackVal;
                }


            }


            // There are three end checks: elapsed equals timeLab, or it is one second short of or
            // past it. With timeLab '03:25', elapsed 3:24 gives minusOne '03:25' and 3:26 gives
            // plusOne '03:25', so a tick that lands a second off still moves on.
            if (timeLab.Text == trackLength.Text)
            {

                // The timers are stopped and the slider reset first. autoNextTrackPlay then starts
                // the next row and re-enables the timers if a row remains.
                auds.DisposeMusic(output, reader);

                trackTimer.Enabled = false;
                AudioTimer.Enabled = false;
                currentTrackVal = 0;
                mediaSlider1.Value = 0;

                autoNextTrackPlay();
                // Clearing hourYes makes the next track's ticks start in the under-an-hour branch.
                hourYes = "";
            }
            else if (minusOne == timeLab.Text)
            {



                auds.DisposeMusic(output, reader);

                trackTimer.Enabled = false;
                AudioTimer.Enabled = false;

                currentTrackVal = 0;
                mediaSlider1.Value = 0;

                autoNextTrackPlay();
                hourYes = "";
            }
            else if (plusOne == timeLab.Text)
            {

                auds.DisposeMusic(output, reader);

                trackTimer.Enabled = false;
                AudioTimer.Enabled = false;

                currentTrackVal = 0;
                mediaSlider1.Value = 0;


                autoNextTrackPlay();
                hourYes = "";
                // Sleep blocks the UI thread for one second after the next track starts.
                Thread.Sleep(1000);
            }

        }

        private void speakerIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            settingsPanel.Visible = true;
        }

        /// <summary>
        /// Double-clicking a row resumes a paused track without changing rows. Otherwise it starts
        /// the selected row from the beginning.
        /// </summary>
        private void musicList_MouseDoubleClick(object sender, MouseEventArgs e)
        {

            if (musicList.SelectedItems.Count > 0)
            {

                if (paused == true)
                {
                    output.Play();
                    paused = false;
                    
                   
                }
                else
                {

                    origSystemVol = auds.getOriginalvolume(hardwareDrop);

                    try
                    {
                        auds.DisposeMusic(output, reader);
                    }
                    catch
                    {


                    }
                    string trackTimeAndName = "";
                    // A new DirectSoundOut on the device that HardwareValidate chose, with 300 ms
                    // latency.
                    output = new DirectSoundOut(outputDeviceGuid, 300);

                    var trackItem = musicList.SelectedItems[0];


                    var path = trackItem.SubItems[0].Text;

                    reader = new MediaFoundationReader(path);


                    pcm = new VolumeWaveProvider16(reader);

                    duration = reader.TotalTime;

                    // The whole total minutes, so 10:45 stays "10" and 1:05:09 gives "65".
                    string minutes = Convert.ToInt32(Math.Floor(duration.TotalMinutes)).ToString();
                    string seconds = duration.Seconds.ToString();

                    if (minutes.Length < 2)
                    {
                        minutes = "0" + duration.Minutes.ToString();
                    }

                    if (seconds.Length < 2)
                    {
                        seconds = "0" + seconds;
                    }

                    trackTimeAndName = minutes + ":" + seconds;

                    // Here the slider range is the total seconds rounded by Convert.ToInt32, so
                    // 205.6 seconds gives 206, whereas autoNextTrackPlay drops the fraction.
                    int totalRange = Convert.ToInt32(duration.TotalSeconds);

                    mediaSlider1.Maximum = totalRange;

                    trackTimeAndName += "$" + trackItem.SubItems[2].Text;
                    // The output is initialised with pcm rather than reader, so slider volume
                    // changes reach playback.
                    output.Init(pcm);


                    volWaveSet();
                    output.Play();

                    trackTimer.Enabled = true;
                    AudioTimer.Enabled = true;


                    pictureBox3.Visible = true;


                    
                    string[] splits;
                    // The previous row's highlight is removed before the selected row is marked
                    // black and stored as prevSongIndex for autoNextTrackPlay.
                    if (prevSongIndex > -1)
                    {
                        var prevMuItem = musicList.Items[prevSongIndex];
                        prevMuItem.BackColor = musicList.BackColor;
                      
                    }
                    prevSongIndex = trackItem.Index;
                    trackItem.BackColor = System.Drawing.Color.Black;
                    // currentIndex is set to the row after the one now playing.
                    currentIndex = trackItem.Index + 1;
                    


                    splits = trackTimeAndName.Split(new[] { '$' }, 2);

                    timeLab.Text = splits[0];

                    nowPlayingText.Text = splits[1];
                    // Clearing hourYes makes trackTimer_Tick start in the under-an-hour branch for
                    // this track.
                    hourYes = "";

                }


            }
        }



        private void mediaSlider1_Scroll(object sender, ScrollEventArgs e)
        {
            // sliderWorking stops trackTimer_Tick from moving the slider back while it is set.
            sliderWorking = true;
            int currentPosition = mediaSlider1.Value;

            if (reader != null)
            {

                // Seconds are turned into a byte offset through AverageBytesPerSecond: at 176400
                // bytes per second, slider value 10 seeks to byte 1764000.
                reader.Seek(reader.WaveFormat.AverageBytesPerSecond * currentPosition, SeekOrigin.Begin);

            }
        }

        /// <summary>
        /// Finds the DirectSound device whose description equals the selected endpoint's friendly
        /// name and stores its Guid for new outputs. If none matches, outputDeviceGuid keeps its
        /// previous value.
        /// </summary>
        private void HardwareValidate()
        {

            // The selected index is read here and written back after a match.
            int hardwareDrSelect = hardwareDrop.SelectedIndex;
        
            var selectedDevice = (MMDevice)hardwareDrop.SelectedItem;

            foreach (DirectSoundDeviceInfo device in DirectSoundOut.Devices)
            {
                // Endpoints and DirectSound devices are paired by name, and break keeps the first
                // match when several share a description.
                if (selectedDevice.FriendlyName == device.Description)
                {

                    this.outputDeviceGuid = device.Guid;

                    hardwareDrop.SelectedIndex = hardwareDrSelect;

                    break;
                }
            }
        }

       
    }


}
