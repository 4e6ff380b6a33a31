/*
 * Holds the Windows Forms entry point, a compact help window and two helper classes for audio
 * playback and IRC chat controls. Program.Main starts MainForm, and HelpWindow shows one of three
 * overlapping help texts at a time. AudioHelper wraps NAudio: formLoading fills a combo box with
 * MMDevice output endpoints, and most of its other methods read the selected MMDevice back out of
 * that combo to change endpoint volume or channel balance or to read meters. playFile opens a
 * chosen file through MediaFoundationReader into a volume provider and DirectSoundOut, and hands
 * the new objects back through ref parameters. UIfunctions drives IRC channel changes through
 * IrcClient and updates the labels, tab pages, lists and rich text boxes passed in, with the join
 * button's text serving as its state. Neither helper class has fields; all state lives in the
 * controls and objects the caller supplies.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BraneRen.IRC_Classes;
using NAudio.CoreAudioApi;
using NAudio.Wave;
using BraneRen.Settings_Classes;
using BraneRen.Tool_Functions;
using BraneRen.Properties;

namespace BraneRen
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// These fields are static, so one value is shared by every MainForm instance; being
        /// public, any code can read and write them.
        /// </summary>
        public static bool sliderWorking = false;
        public static string hourYes = "";
        public static string Clickpath = "";
    }

    /// <summary>
    /// A fixed-size tool window with three buttons, each showing one of three read-only rich text
    /// boxes placed at the same spot, plus a clickable image that opens a website.
    /// </summary>
    public class HelpWindow : Form
    {
        private Button AboutBtn;
        private Button button1;
        private Button button2;
        private PictureBox pictureBox1;
        private ToolTip toolTip1;
        private RichTextBox richTextBox1;
        private RichTextBox richTextBox2;
        private RichTextBox richTextBox3;
        /// <summary>
        /// Holds components such as the tooltip, which Dispose releases together with the form.
        /// </summary>
        private IContainer components = null;

        public HelpWindow()
        {
            this.InitializeComponent();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            try
            {
                // Passing a web address to Process.Start depends on the shell opening it with the
                // default browser; if that throws, the catch asks the user to browse there by
                // hand.
                Process.Start("http://www.dalnemex.example");
            }
            catch
            {
            MessageBox.Show("Oh no, we couldn't contact your web browser. Just open your favorite web browser and browse to http://www.dalnemex.example/");
            }
        }

        /// <summary>
        /// The three buttons work like tabs: each shows its own box and hides the other two, so
        /// only one help text is visible, since all three share one position and size.
        /// </summary>
        private void AboutBtn_Click(object sender, EventArgs e)
        {
            if (!this.richTextBox1.Visible)
            {
                this.richTextBox1.Visible = true;
            }
            if (this.richTextBox2.Visible)
            {
                this.richTextBox2.Visible = false;
            }
            if (this.richTextBox3.Visible)
            {
                this.richTextBox3.Visible = false;
            }
        }

        /// <summary>
        /// Shows richTextBox2 and hides the other two; the Visible checks only skip assignments
        /// that would change nothing.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (this.richTextBox1.Visible)
            {
                this.richTextBox1.Visible = false;
            }
            if (!this.richTextBox2.Visible)
            {
                this.richTextBox2.Visible = true;
            }
            if (this.richTextBox3.Visible)
            {
                this.richTextBox3.Visible = false;
            }
        }

        /// <summary>
        /// Shows richTextBox3 and hides the other two.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (!this.richTextBox3.Visible)
            {
                this.richTextBox3.Visible = true;
            }
            if (this.richTextBox1.Visible)
            {
                this.richTextBox1.Visible = false;
            }
            if (this.richTextBox2.Visible)
            {
                this.richTextBox2.Visible = false;
            }
        }

        /// <summary>
        /// Standard dispose pattern: the components container is released only when disposing is
        /// true, not from the finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Minimum and maximum size are both 325 by 400, so the sizable tool-window border never
        /// actually resizes the form. All three text boxes start hidden until a button is pressed.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HelpWindow));
            this.AboutBtn = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.richTextBox2 = new System.Windows.Forms.RichTextBox();
            this.richTextBox3 = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // AboutBtn
            // 
            this.AboutBtn.Location = new System.Drawing.Point(3, 2);
            this.AboutBtn.Name = "AboutBtn";
            this.AboutBtn.Size = new System.Drawing.Size(75, 43);
            this.AboutBtn.TabIndex = 0;
            this.AboutBtn.Text = "About";
            this.AboutBtn.UseVisualStyleBackColor = true;
            this.AboutBtn.Click += new System.EventHandler(this.AboutBtn_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(3, 48);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 43);
            this.button1.TabIndex = 1;
            this.button1.Text = "Basic IRC Commands";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(3, 97);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 43);
            this.button2.TabIndex = 2;
            this.button2.Text = "BraneRen Help";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 100;
            this.toolTip1.AutoPopDelay = 2500;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.ReshowDelay = 20;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::BraneRen.Properties.Resources.AdvertDalnemex;
            this.pictureBox1.Location = new System.Drawing.Point(80, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(227, 138);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox1, "Click Me To Go To Dalnemexs website ;)");
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.SystemColors.WindowFrame;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox1.ForeColor = System.Drawing.Color.White;
            this.richTextBox1.Location = new System.Drawing.Point(3, 143);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(304, 215);
            this.richTextBox1.TabIndex = 4;
            this.richTextBox1.Text = resources.GetString("richTextBox1.Text");
            this.richTextBox1.Visible = false;
            // 
            // richTextBox2
            // 
            this.richTextBox2.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.richTextBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox2.ForeColor = System.Drawing.Color.Black;
            this.richTextBox2.Location = new System.Drawing.Point(3, 143);
            this.richTextBox2.Name = "richTextBox2";
            this.richTextBox2.ReadOnly = true;
            this.richTextBox2.Size = new System.Drawing.Size(304, 215);
            this.richTextBox2.TabIndex = 5;
            this.richTextBox2.Text = resources.GetString("richTextBox2.Text");
            this.richTextBox2.Visible = false;
            // 
            // richTextBox3
            // 
            this.richTextBox3.BackColor = System.Drawing.Color.Black;
            this.richTextBox3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox3.ForeColor = System.Drawing.Color.OrangeRed;
            this.richTextBox3.Location = new System.Drawing.Point(3, 143);
            this.richTextBox3.Name = "richTextBox3";
            this.richTextBox3.ReadOnly = true;
            this.richTextBox3.Size = new System.Drawing.Size(304, 215);
            this.richTextBox3.TabIndex = 6;
            this.richTextBox3.Text = resources.GetString("richTextBox3.Text");
            this.richTextBox3.Visible = false;
            // 
            // HelpWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(309, 361);
            this.Controls.Add(this.richTextBox3);
            this.Controls.Add(this.richTextBox2);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.AboutBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(325, 400);
            this.MinimumSize = new System.Drawing.Size(325, 400);
            this.Name = "HelpWindow";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "BraneRen Compact Help";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

namespace BraneRen
{
    static class Program
    {
        /// <summary>
        /// Windows Forms and common dialogs such as the OpenFileDialog used below need a
        /// single-threaded apartment.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This must run before any window is created, which is why it comes before
            // Application.Run.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}

namespace BraneRen.Settings_Classes
{
    /// <summary>
    /// Methods that take a ComboBox cast its SelectedItem to MMDevice, so formLoading must have
    /// filled the combo and an item must be selected.
    /// </summary>
    public class AudioHelper
    {
        /// <summary>
        /// Stops playback if it is running, then disposes the device and the reader; exceptions
        /// from either are caught and ignored, and GC.Collect runs in every case.
        /// </summary>
        public void DisposeMusic(DirectSoundOut outputDevice, MediaFoundationReader mp3FileReader)
        {
            try
            {
                if (outputDevice != null)
                {
                    if (outputDevice.PlaybackState == PlaybackState.Playing) outputDevice.Stop();
                    outputDevice.Dispose();
                    outputDevice = null;
                }

                if (mp3FileReader != null)
                {
                    try
                    {
                        mp3FileReader.Flush();
                        mp3FileReader.Dispose();
                    }
                    catch{}
                    mp3FileReader = null;
                }
            }
            catch{}
            GC.Collect();
        }

        /// <summary>
        /// Returns "minutes : seconds$filename" for a started track, or an empty string when the
        /// dialog is cancelled or any step throws. The new device, reader, volume provider and
        /// duration replace the caller's variables through the ref parameters.
        /// </summary>
        public string playFile(ref DirectSoundOut outputDevice, ref MediaFoundationReader mp3FileReader, ref VolumeWaveProvider16 VolWaveProv, ref TimeSpan duration, Timer timerTrackMonitor, Guid deviceGuid)
        {
            string ReturnedData = "";
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();

                openFileDialog.Filter = "(mp3,wav,mp4,mov,wmv,m4a,mpg)|*.mp3;*.wav;*.mp4;*.mov;*.wmv;*.m4a*;*.mpg|all files|*.*";

                // The caller's device and reader are released either way; a cancelled dialog plays
                // nothing.
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    this.DisposeMusic(outputDevice, mp3FileReader);
                }
                else
                {
                    this.DisposeMusic(outputDevice, mp3FileReader);
                    return ReturnedData;
                }

                // 200 is the DirectSound latency in milliseconds; deviceGuid is expected from
                // DeviceGuid below.
                outputDevice = new DirectSoundOut(deviceGuid, 200);
                mp3FileReader = new MediaFoundationReader(openFileDialog.FileName);
                // Playback runs through this volume provider, so WaveVolumeUp and WaveVolumeDown
                // change this track's level without touching the system volume.
                VolWaveProv = new VolumeWaveProvider16(mp3FileReader);
                duration = mp3FileReader.TotalTime;

                // Whole total minutes and seconds, not zero-padded, so 3:07 reads "3 : 7". The file
                // name is appended after a '$' separator.
                ReturnedData = (int)duration.TotalMinutes + " : " + duration.Seconds;


                // The monitor timer is enabled before Init and Play, so it is already running if
                // either of them throws.
                timerTrackMonitor.Enabled = true;

                ReturnedData = ReturnedData + "$" + openFileDialog.SafeFileName;

                // Init must come before Play.
                outputDevice.Init(VolWaveProv);
                outputDevice.Play();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please make sure you have selected a valid output audio device - " + ex.Message);
            }

            return ReturnedData;

        }

        /// <summary>
        /// Lists every output endpoint in any state, including disabled or unplugged ones; each
        /// item is the MMDevice itself, which the other methods cast back.
        /// </summary>
        public void formLoading(ComboBox deviceComboList)
        {
            var enumerator = new MMDeviceEnumerator();

            var devices = enumerator.EnumerateAudioEndPoints(DataFlow.Render, DeviceState.All);

            foreach (var d in devices)
            {
                try
                {
                    deviceComboList.Items.Add(d);
                }
                catch { }
            }
        }

        /// <summary>
        /// Maps the selected MMDevice to a DirectSound device by comparing its friendly name with
        /// each DirectSound description. The last match wins; if none matches, the
        /// default-constructed Guid is returned.
        /// </summary>
        public Guid DeviceGuid(ComboBox deviceComboList)
        {
            Guid dev_guid = new Guid();

            MMDevice device = ((MMDevice)deviceComboList.SelectedItem);

            foreach (DirectSoundDeviceInfo d in DirectSoundOut.Devices)
            {
                if (device.FriendlyName == d.Description.ToString())
                {
                    dev_guid = d.Guid;
                }
            }

            return dev_guid;
        }

        /// <summary>
        /// Master level as a scalar from 0 to 1, e.g. 0.5 for half volume.
        /// </summary>
        public float getOriginalvolume(ComboBox comboBoxSelectedDevice)
        {
            MMDevice device = ((MMDevice)comboBoxSelectedDevice.SelectedItem);

            return device.AudioEndpointVolume.MasterVolumeLevelScalar;
        }

        /// <summary>
        /// Sets channel 0, channel 1 and the master level all to originalVal, undoing either
        /// one-sided mute below; originalVal is a 0 to 1 scalar, such as the one getOriginalvolume
        /// returns.
        /// </summary>
        public string PCSpeakerCenterUnMuted(ComboBox comboBoxSelectedDevice, float originalVal)
        {
            MMDevice device = ((MMDevice)comboBoxSelectedDevice.SelectedItem);

            device.AudioEndpointVolume.Channels[1].VolumeLevelScalar = originalVal;
            device.AudioEndpointVolume.Channels[0].VolumeLevelScalar = originalVal;
            device.AudioEndpointVolume.MasterVolumeLevelScalar = originalVal;

            return "CENTER PLAYBACK";
        }

        /// <summary>
        /// Channel 0 takes the master level and channel 1 drops to zero, so sound comes only from
        /// channel 0; the device needs at least two channels.
        /// </summary>
        public string PCSpeakerRightMute(ComboBox comboBoxSelectedDevice)
        {
            MMDevice device = ((MMDevice)comboBoxSelectedDevice.SelectedItem);

            device.AudioEndpointVolume.Channels[0].VolumeLevelScalar = device.AudioEndpointVolume.MasterVolumeLevelScalar;
            device.AudioEndpointVolume.Channels[1].VolumeLevelScalar = 0;

            return "Right Muted";
        }

        /// <summary>
        /// Mirror of PCSpeakerRightMute: channel 1 keeps the master level and channel 0 is
        /// silenced.
        /// </summary>
        public string PCSpeakerLeftMute(ComboBox comboBoxSelectedDevice)
        {
            MMDevice device = ((MMDevice)comboBoxSelectedDevice.SelectedItem);

            device.AudioEndpointVolume.Channels[1].VolumeLevelScalar = device.AudioEndpointVolume.MasterVolumeLevelScalar;
            device.AudioEndpointVolume.Channels[0].VolumeLevelScalar = 0;

            return "Left Muted";
        }

        /// <summary>
        /// Raises the endpoint volume by one system step, then reports the new level as a whole
        /// percent with a '%' sign, e.g. 0.62 becomes "62%".
        /// </summary>
        public string PCVolumeUp(ComboBox comboBoxSelectedDevice)
        {
            MMDevice device = ((MMDevice)comboBoxSelectedDevice.SelectedItem);

            device.AudioEndpointVolume.VolumeStepUp();
            string trunc_vol = Math.Round(device.AudioEndpointVolume.MasterVolumeLevelScalar * 100).ToString();
            // The level is rounded to a whole percent: 0.5600001 comes back as "56".
            if (trunc_vol.Length > 3)
            {
                trunc_vol = trunc_vol.Substring(0, 1);
            }
            return trunc_vol + "%";
        }

        /// <summary>
        /// Same as PCVolumeUp but one step down.
        /// </summary>
        public string PCVolumeDown(ComboBox comboBoxSelectedDevice)
        {
            MMDevice device = ((MMDevice)comboBoxSelectedDevice.SelectedItem);

            device.AudioEndpointVolume.VolumeStepDown();
            string trunc_vol = Math.Round(device.AudioEndpointVolume.MasterVolumeLevelScalar * 100).ToString();
            if (trunc_vol.Length > 3)
            {
                trunc_vol = trunc_vol.Substring(0, 1);
            }
            return trunc_vol + "%";
        }

        /// <summary>
        /// Reports the level in the same format without changing it.
        /// </summary>
        public string CurrentSysVol(ComboBox comboBoxSelectedDevice)
        {
            MMDevice device = ((MMDevice)comboBoxSelectedDevice.SelectedItem);

            string trunc_vol = Math.Round(device.AudioEndpointVolume.MasterVolumeLevelScalar * 100).ToString();
            if (trunc_vol.Length > 3)
            {
                trunc_vol = trunc_vol.Substring(0, 1);
            }
            return trunc_vol + "%";
        }

        /// <summary>
        /// Lowers the track volume by 0.1 only while it is above zero; otherwise it returns "0.0"
        /// and leaves it alone. Returned strings use the current culture's number format.
        /// </summary>
        public string WaveVolumeDown(VolumeWaveProvider16 VolWaveProv)
        {
            string variableReturned = "";

            if (VolWaveProv.Volume > 0)
            {
                VolWaveProv.Volume = VolWaveProv.Volume - 0.1f;
                variableReturned = VolWaveProv.Volume.ToString();
            }
            else
            {
                variableReturned = "0.0";
            }

            return variableReturned;
        }

        /// <summary>
        /// Raises the track volume by 0.1 only while it is below 1.0, e.g. 0.8 becomes 0.9.
        /// </summary>
        public string WaveVolumeUp(VolumeWaveProvider16 VolWaveProv)
        {
            string variableReturned = "";

            // At 1.0 or above the volume is left unchanged, and that volume is returned.
            if (VolWaveProv.Volume < 1.0)
            {
                VolWaveProv.Volume = VolWaveProv.Volume + 0.1f;
                variableReturned = VolWaveProv.Volume.ToString();
            }
            else
            {
                variableReturned = VolWaveProv.Volume.ToString();
            }

            return variableReturned;
        }

        /// <summary>
        /// Builds "R$L$C" from the master peak and the peaks of channels 0 and 1, each scaled to 0
        /// to 100 minus a random offset: 1 to 6 for the master, 3 to 7 for each channel. A master
        /// peak of 0.42 gives 42 minus 1 to 6, so 36 to 41; a silent device yields negative
        /// numbers. PeakValues[1] needs at least two channels.
        /// </summary>
        public string MeterReadings(ComboBox deviceComboList)
        {
            MMDevice device = ((MMDevice)deviceComboList.SelectedItem);

            Random rnd = new Random();
            int i = rnd.Next(1, 7);
            int j = rnd.Next(3, 8);
            int k = rnd.Next(3, 8);

            int R = ((int)Math.Round(device.AudioMeterInformation.MasterPeakValue * 100)) - i;
            int L = ((int)Math.Round(device.AudioMeterInformation.PeakValues[0] * 100)) - j;
            int C = ((int)Math.Round(device.AudioMeterInformation.PeakValues[1] * 100)) - k;

            return R + "$" + L + "$" + C;
        }

        /// <summary>
        /// Same computation as MeterReadings, on a device passed in directly instead of the combo
        /// selection.
        /// </summary>
        public string MeterRead(MMDevice dev)
        {
            Random rnd = new Random();
            int i = rnd.Next(1, 7);
            int j = rnd.Next(3, 8);
            int k = rnd.Next(3, 8);

            int R = ((int)Math.Round(dev.AudioMeterInformation.MasterPeakValue * 100)) - i;
            int L = ((int)Math.Round(dev.AudioMeterInformation.PeakValues[0] * 100)) - j;
            int C = ((int)Math.Round(dev.AudioMeterInformation.PeakValues[1] * 100)) - k;

            return R + "$" + L + "$" + C;
        }

        /// <summary>
        /// Returns "minutes:seconds,totalMilliseconds"; minutes and seconds are TimeSpan components
        /// and are not zero-padded, so 2:05 reads "2:5".
        /// </summary>
        public string trackTimeSofar(MediaFoundationReader mp3FileReader)
        {
            string TrackTime = mp3FileReader.CurrentTime.Minutes + ":" + mp3FileReader.CurrentTime.Seconds;

            // The elapsed time in whole milliseconds: at 2:45 the result string reads "2:45,165000".
            int TrackTimeMilliseconds = Convert.ToInt32(mp3FileReader.CurrentTime.TotalMilliseconds);

            TrackTime = TrackTime + "," + TrackTimeMilliseconds;

            return TrackTime;
        }

        /// <summary>
        /// Moves the reader back by the given seconds converted to bytes at the average rate; at
        /// 176,400 bytes per second, 5 seconds is 882,000 bytes.
        /// </summary>
        public void audioSeekBack(MediaFoundationReader mp3FileReader, int seconds)
        {
            mp3FileReader.Seek(mp3FileReader.WaveFormat.AverageBytesPerSecond * seconds * -1, SeekOrigin.Current);
        }

        /// <summary>
        /// Forward counterpart of audioSeekBack, using the same byte arithmetic.
        /// </summary>
        public void audioSeekForward(MediaFoundationReader mp3FileReader, int seconds)
        {
            mp3FileReader.Seek(mp3FileReader.WaveFormat.AverageBytesPerSecond * seconds, SeekOrigin.Current);
        }

        /// <summary>
        /// Every file under the directory, searched recursively.
        /// </summary>
        public List<string> GetAllFiles(string directory)
        {
            return Directory.GetFiles(directory, "*.*", SearchOption.AllDirectories).ToList();
        }

        /// <summary>
        /// Recursive search kept to paths ending with one of the listed suffixes; the comparison is
        /// case-sensitive, so "song.MP3" is left out.
        /// </summary>
        public List<string> GetAllFilesInDirectory(string dir)
        {
            var extensions = new List<string> { ".mp3", ".wma" , ".m4a", "mp4" };
            return Directory.GetFiles(dir, "*.*", SearchOption.AllDirectories).Where(s => extensions.Any(e => s.EndsWith(e))).ToList();
        }
    }

    /// <summary>
    /// A server address and port, both kept as text.
    /// </summary>
    public class ServerDetail
    {
        public string serverUrl { get; set; }
        public string serverPort { get; set; }
    }

    /// <summary>
    /// A named list of ServerDetail entries with no members of its own.
    /// </summary>
    public class ServerDetails : List<ServerDetail>
    {
    }
}

namespace BraneRen.Tool_Functions
{
    /// <summary>
    /// Runs IRC actions through IrcClient and mirrors them in the caller's controls; nothing is
    /// kept between calls.
    /// </summary>
    public class UIfunctions
    {
        /// <summary>
        /// The join button's text acts as state. With "J o i n" it joins at once and switches the
        /// text to "Change Channel". With "Change" it parts the current channel and only enables
        /// the timer, leaving the join to the timer step, as in TimerJoinFunction. Input containing
        /// spaces or an empty box is rejected with a message first.
        /// </summary>
        public void JoinRoom(Button buttonName, Label labelChannel, TextBox channelTextBox, TabPage chatTabPage, IrcClient client, Timer timer)
        {
            // 0 means the input passed both checks; 1 blocks the join.
            int canJoin = 0;

            if (channelTextBox.Text.Contains(" "))
            {
                canJoin = 1;
                MessageBox.Show("Chat channel names cannot contain spaces...");
            }
            else if (channelTextBox.Text == "")
            {
                canJoin = 1;
                MessageBox.Show("No Chat Room Supplied");
            }

            if (canJoin == 0)
            {
                //// Join the selected channel.
                if (buttonName.Text.Contains("J o i n"))
                {
                    // The '#' prefix and Trim apply only to the name sent to the server; the tab
                    // page and label show the text as typed.
                    if (channelTextBox.Text.StartsWith("#"))
                    {
                        client.JoinChannel(channelTextBox.Text.Trim());
                        chatTabPage.Text = channelTextBox.Text;
                        labelChannel.Text = channelTextBox.Text;
                        buttonName.Text = "Change Channel";
                    }
                    else
                    {
                        client.JoinChannel("#" + channelTextBox.Text.Trim());
                        chatTabPage.Text = channelTextBox.Text;
                        labelChannel.Text = channelTextBox.Text;
                        buttonName.Text = "Change Channel";
                    }
                }
                else if (buttonName.Text.Contains("Change"))
                {
                    bool commitChange=false;

                    // The label names the channel being left. E.g. label "General" is lowercased
                    // to "general", lacks '#', and is rebuilt from the label as "#General".
                    string currentChannel = labelChannel.Text.ToLower();

                    if (!currentChannel.StartsWith("#"))
                    {
                        currentChannel = "#" + labelChannel.Text;
                    }

                    # region Leave the current channel and join the selected channel.
                    if (!string.IsNullOrWhiteSpace(channelTextBox.Text))
                    {
                        this.PartThis(currentChannel, client, labelChannel, channelTextBox);
                        commitChange = true;
                    }
                    else
                    {
                        MessageBox.Show("No chat room specified to join...");
                    }
                    # endregion

                    if (commitChange)
                    {
                        timer.Enabled = true;
                        timer.Start();
                    }
                }
            }
        }

        /// <summary>
        /// Parts channelName, then switches the label to the requested channel only if the label
        /// still names the channel just left, compared case-insensitively.
        /// </summary>
        public void PartThis(string channelName, IrcClient client, Label labelChannel, TextBox channelTextBox)
        {
            // Leave the current channel.
            client.PartChannel(channelName);
            if (labelChannel.Text.ToLower().Contains(channelName.ToLower()))
            {
                labelChannel.Text = channelTextBox.Text;
            }
        }

        /// <summary>
        /// Typing /clear in any case empties the chat area instead of sending. Other text goes out
        /// only when the client is connected and the message is not blank; the input box is cleared
        /// and refocused either way, so unsent text is discarded.
        /// </summary>
        public void SendMsgToChannel(string channel, TextBox msgBoxName, RichTextBox richTextBoxName, IrcClient client)
        {
            string message = msgBoxName.Text;

            if (message.ToLower() != "/clear")
            {
                // Send the entered message to the current channel.
                if (client.Connected && !string.IsNullOrEmpty(message.Trim()))
                {
                    if (channel.StartsWith("#"))
                     {
                         client.SendMessage(channel.Trim(), message.Trim());
                         // The local echo starts with "Me:" so AddToChatWindow colours it, e.g.
                         // "Me:  [ 14:05 ] hello".
                         this.AddToChatWindow("Me:  [ " + DateTime.Now.ToShortTimeString() + " ] " + message.Trim(), richTextBoxName);
                     
                     }
                     else
                     {
                        client.SendMessage("#" + channel.Trim(), message.Trim());
                        this.AddToChatWindow("Me:  [ " + DateTime.Now.ToShortTimeString() + " ] " + message.Trim(), richTextBoxName);
                     }
                }
                msgBoxName.Clear();
                msgBoxName.Focus();
            }
            else
            {
                richTextBoxName.Clear();
                msgBoxName.Clear();
                msgBoxName.Focus();
            }
        }

        /// <summary>
        /// Appends a line and scrolls to it. For lines starting with "Me:", the selection runs from
        /// the old end of the text for the message's length, so only the message, not the trailing
        /// " \n", is recoloured.
        /// </summary>
        public void AddToChatWindow(string message, RichTextBox richTextBoxName)
        {
            if (message.StartsWith("Me:"))
            {
                int startIndex = richTextBoxName.TextLength;
                richTextBoxName.AppendText(message + " \n");
                richTextBoxName.SelectionStart = startIndex;
                richTextBoxName.SelectionLength = message.Length;
                // if colour changed - the message that starts with "Me:" - users will now be able to see the message they typed
                richTextBoxName.SelectionColor = Color.White;
                richTextBoxName.ScrollToCaret();
            }
            else
            {
                richTextBoxName.AppendText(message + " \n");
                richTextBoxName.ScrollToCaret();
            }
        }

        /// <summary>
        /// Sends a private message to the nick, then echoes it as "TO - NICK - [ time ]  : text" in
        /// yellow, using the same select-and-colour steps as AddToChatWindow.
        /// </summary>
        public void SendPm(string message, string userNick, IrcClient client, RichTextBox richTextBoxName)
        {
            client.SendMessage(userNick, message);
            message = "TO - " + userNick.ToUpper() + " - [ " + DateTime.Now.ToShortTimeString() + " ]  : " + message;
            if (message.StartsWith("TO - "))
            {
                int startIndex = richTextBoxName.TextLength;
                richTextBoxName.AppendText(message + "\n");
                richTextBoxName.SelectionStart = startIndex;
                richTextBoxName.SelectionLength = message.Length;
                richTextBoxName.SelectionColor = Color.Yellow;
                richTextBoxName.ScrollToCaret();
            }
            else
            {
                richTextBoxName.AppendText(message + "\n");
                richTextBoxName.ScrollToCaret();
            }
        }

        /// <summary>
        /// Second half of a channel change: stops the timer first so it fires once, joins the typed
        /// name the same way JoinRoom does, clears the user list and leaves the timer disabled.
        /// </summary>
        public void TimerJoinFunction(Timer timername, TextBox channelJoinTextBox, IrcClient client, TabPage tabpageName, ListView userlistName, Label labelChannel)
        {
            timername.Stop();

            //// Join the selected channel.
            if (channelJoinTextBox.Text.StartsWith("#"))
            {
                client.JoinChannel(channelJoinTextBox.Text.Trim());
                tabpageName.Text = channelJoinTextBox.Text;
                labelChannel.Text = channelJoinTextBox.Text;
            }
            else
            {
                client.JoinChannel("#"+channelJoinTextBox.Text.Trim());
                tabpageName.Text = channelJoinTextBox.Text;
                labelChannel.Text = channelJoinTextBox.Text;
            }
            userlistName.Clear();
            timername.Enabled = false;
        }

        /// <summary>
        /// Parts the channel unless its name is the placeholder "channel" in any case, which is the
        /// label text this method restores. It then resets the label, tab, box, user list and join
        /// button to the not-joined state, so JoinRoom will join directly again.
        /// </summary>
        public void ManualPart(string channelName, IrcClient client, TabPage tabpageName, Label labelChannel, TextBox channelTextBox, ListView userList, RichTextBox chatArea, Button joinBtn)
        {
            bool canLeave = false;
            if (channelName.ToLower() != "channel")
            {
                // Leave the current channel.
                client.PartChannel(channelName);
                canLeave = true;
            }
            if (canLeave)
            {
                labelChannel.Text = "Channel";
                tabpageName.Text = "In-Active";
                channelTextBox.Text = "";
                userList.Clear();
                // Replaces the whole chat history with the notice rather than appending to it.
                chatArea.Text = "Chatroom " + channelName  + " Left";
                joinBtn.Text = "J o i n";
            }
        }
    }
}
