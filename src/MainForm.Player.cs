/*
 * Plays audio files chosen in musicList through NAudio, and handles the player's volume, seek,
 * pause, device and panel buttons. JamSong and playMusicBtn_Click run the same steps: they dispose
 * the previous output and reader, open the selected file's path with MediaFoundationReader, wrap
 * it in a VolumeWaveProvider16 held in pcm, and play it on a DirectSoundOut for the saved device
 * id. The form fields output, reader, pcm, paused, prevSongIndex and currentIndex are shared by
 * these methods, so pause, seek and volume act on whichever track was built last. The four volume
 * methods map the slider value to pcm.Volume in the same way.
 */
namespace BraneRen
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    using NAudio.Wave;

    using BraneRen.Settings_Classes;

    public partial class MainForm : Form
    {
        /// <summary>
        /// Starts the first selected track, or resumes the paused one, with the same steps as
        /// playMusicBtn_Click; it is reached from Enter in musicList.
        /// </summary>
        private void JamSong()
        {
            // With no selection nothing happens, not even a resume from pause.
            if (this.musicList.SelectedItems.Count > 0)
            {
                // A paused track is resumed on its existing output rather than rebuilt, so it
                // keeps its position.
                if (this.paused)
                {
                    this.output.Play();
                    this.paused = false;
                }
                else
                {
                    // The device volume is read before the old output is torn down.
                    this.origSystemVol = this.auds.getOriginalvolume(this.hardwareDrop);

                    // Any exception from disposing the previous output and reader is dropped so
                    // that the new track still starts.
                    try
                    {
                        this.auds.DisposeMusic(this.output, this.reader);
                    }
                    catch
                    {
                    }

                    string timeToEnd = string.Empty;

                    // The output is created on the device id in outputDeviceGuid with 300 ms latency,
                    // so a device saved through applyBtn_Click applies from the next new track on.
                    this.output = new DirectSoundOut(this.outputDeviceGuid, 300);

                    ListViewItem itm = this.musicList.SelectedItems[0];

                    // The first subitem holds the file path, and the third (index 2) holds the
                    // title shown in nowPlayingText.
                    string filePath = itm.SubItems[0].Text;
                    this.reader = new MediaFoundationReader(filePath);

                    this.pcm = new VolumeWaveProvider16(this.reader);
                    this.duration = this.reader.TotalTime;

                    // Minutes come from the floor of TotalMinutes, so tracks over an hour show
                    // total minutes: 1 h 5 min 10 s gives "65", and 3 min 7 s gives "3".
                    string min = Convert.ToInt32(Math.Floor(this.duration.TotalMinutes)).ToString();
                    string sec = this.duration.Seconds.ToString();

                    // A one-digit minute is padded: for 3 min 7 s, Minutes is 3 and min becomes
                    // "03". Below an hour, Minutes equals the floored total.
                    if (min.Length < 2)
                    {
                        min = "0" + this.duration.Minutes.ToString();
                    }

                    // Seconds are padded the same way, so 7 becomes "07" and the label reads
                    // "03:07".
                    if (sec.Length < 2)
                    {
                        sec = "0" + sec;
                    }

                    timeToEnd = min + ":" + sec;

                    // The slider runs in whole seconds, and Convert.ToInt32 rounds to the nearest
                    // value, so 187.6 s gives a maximum of 188.
                    int dur = Convert.ToInt32(this.duration.TotalSeconds);
                    this.mediaSlider1.Maximum = dur;

                    // The time and title are joined with '$' and split again below at the first '$'
                    // only, so a title containing '$' shows whole.
                    timeToEnd += "$" + itm.SubItems[2].Text;

                    // Init must come before Play, and pcm is the provider that later volume
                    // changes act on.
                    this.output.Init(this.pcm);

                    // Applies the current slider volume to the new provider before any sound is
                    // played.
                    this.volWaveSet();

                    this.output.Play();
                    // Both timers are started only once playback has begun.
                    this.trackTimer.Enabled = true;
                    this.AudioTimer.Enabled = true;

                    this.pictureBox3.Visible = true;

                    // prevSongIndex is -1 when no row has been highlighted yet; otherwise the
                    // previous row's colour is reset to the list background.
                    if (this.prevSongIndex > -1)
                    {
                        ListViewItem previousItem = this.musicList.Items[this.prevSongIndex];
                        previousItem.BackColor = this.musicList.BackColor;
                    }

                    // The playing row is remembered and marked black, so the next start can undo
                    // the highlight.
                    this.prevSongIndex = itm.Index;

                    itm.BackColor = Color.Black;

                    // currentIndex points one past the playing row, so row 4 gives 5.
                    this.currentIndex = itm.Index + 1;

                    // A split count of 2 gives exactly two parts: the time, then the title.
                    string[] display = timeToEnd.Split(new[] { '$' }, 2);

                    this.timeLab.Text = display[0];
                    this.nowPlayingText.Text = display[1];

                    // Resets the static hourYes string to empty for the new track.
                    MainForm.hourYes = string.Empty;
                }
            }
        }

        /// <summary>
        /// Runs from the play button with the same steps as JamSong: it resumes if paused, and
        /// otherwise builds and starts the selected track.
        /// </summary>
        private void playMusicBtn_Click(object sender, EventArgs e)
        {
            if (this.musicList.SelectedItems.Count > 0)
            {
                if (this.paused)
                {
                    this.output.Play();
                    this.paused = false;
                }
                else
                {
                    this.origSystemVol = this.auds.getOriginalvolume(this.hardwareDrop);

                    try
                    {
                        this.auds.DisposeMusic(this.output, this.reader);
                    }
                    catch
                    {
                    }

                    string timeToEnd = string.Empty;

                    this.output = new DirectSoundOut(this.outputDeviceGuid, 300);

                    ListViewItem itm = this.musicList.SelectedItems[0];

                    string filePath = itm.SubItems[0].Text;

                    this.reader = new MediaFoundationReader(filePath);

                    this.pcm = new VolumeWaveProvider16(this.reader);
                    this.duration = this.reader.TotalTime;

                    string min = Convert.ToInt32(Math.Floor(this.duration.TotalMinutes)).ToString();
                    string sec = this.duration.Seconds.ToString();

                    if (min.Length < 2)
                    {
                        min = "0" + this.duration.Minutes.ToString();
                    }

                    if (sec.Length < 2)
                    {
                        sec = "0" + sec;
                    }

                    timeToEnd = min + ":" + sec;

                    int dur = Convert.ToInt32(this.duration.TotalSeconds);
                    this.mediaSlider1.Maximum = dur;

                    timeToEnd += "$" + itm.SubItems[2].Text;

                    this.output.Init(this.pcm);

                    this.volWaveSet();

                    this.output.Play();
                    this.trackTimer.Enabled = true;
                    this.AudioTimer.Enabled = true;

                    this.pictureBox3.Visible = true;

                    // Moves the black highlight from the previous row to the new one, as in
                    // JamSong.
                    if (this.prevSongIndex > -1)
                    {
                        ListViewItem previousItem = this.musicList.Items[this.prevSongIndex];
                        previousItem.BackColor = this.musicList.BackColor;
                    }

                    this.prevSongIndex = itm.Index;

                    itm.BackColor = Color.Black;

                    this.currentIndex = itm.Index + 1;

                    string[] display = timeToEnd.Split(new[] { '$' }, 2);

                    this.timeLab.Text = display[0];
                    this.nowPlayingText.Text = display[1];

                    MainForm.hourYes = string.Empty;
                }
            }
        }

        /// <summary>
        /// Saves the chosen output device and closes the settings panel on success.
        /// </summary>
        private void applyBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Saves both the device name and the id in outputDeviceGuid. HardwareValidate then
                // runs only after both saves succeed; a failure on either shows the message and
                // keeps the panel open.
                this.settingsMethod.UpdateSetting(
                    "SetAudioDeviceName",
                    this.hardwareDrop.SelectedItem.ToString());
                // The Guid is stored as text in its default hyphenated form.
                this.settingsMethod.UpdateSetting("SetAudioDevice", this.outputDeviceGuid.ToString());

                MessageBox.Show("Settings saved successfully");
                this.HardwareValidate();
                this.settingsPanel.Visible = false;
            }
            catch (Exception ex)
            {
                // The error text carries the exception message, and the settings panel stays
                // visible.
                MessageBox.Show("Error saving settings - " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Maps the slider value to pcm.Volume on each scroll as value / 100, so 50 gives 0.5 and
        /// 150 gives 1.5.
        /// </summary>
        private void waveVolSlider_Scrolled(object sender, EventArgs e)
        {
            if (this.pcm != null)
            {
                // A volume in (0, 1] or above 1 is updated; a volume of 0 or below is left as it
                // is.
                if (this.pcm.Volume <= 1.0f && this.pcm.Volume > 0f)
                {
                    this.val = (float)(Convert.ToDouble(this.waveVolSlider.Value) / 100);

                    // A slider value of 0 or 1 gives 0.001 instead of 0 or 0.01, which keeps
                    // Volume above zero so later calls still pass the checks above.
                    if (this.val <= 0.01f)
                    {
                        this.val = 0.001f;
                    }

                    this.pcm.Volume = this.val;
                }

                // Both checks read the live volume, so when the first block sets a value above 1,
                // this block sets the same value again.
                if (this.pcm.Volume > 1.0f)
                {
                    this.val = (float)(Convert.ToDouble(this.waveVolSlider.Value) / 100);

                    if (this.val <= 0.01f)
                    {
                        this.val = 0.001f;
                    }

                    this.pcm.Volume = this.val;
                }
            }
        }

        /// <summary>
        /// Applies the same mapping as waveVolSlider_Scrolled, for the Scroll event.
        /// </summary>
        private void waveVolSlider_Scroll_1(object sender, ScrollEventArgs e)
        {
            if (this.pcm != null)
            {
                if (this.pcm.Volume <= 1.0f && this.pcm.Volume > 0f)
                {
                    this.val = (float)(Convert.ToDouble(this.waveVolSlider.Value) / 100);

                    if (this.val <= 0.01f)
                    {
                        this.val = 0.001f;
                    }

                    this.pcm.Volume = this.val;
                }

                if (this.pcm.Volume > 1.0f)
                {
                    this.val = (float)(Convert.ToDouble(this.waveVolSlider.Value) / 100);

                    if (this.val <= 0.01f)
                    {
                        this.val = 0.001f;
                    }

                    this.pcm.Volume = this.val;
                }
            }
        }

        /// <summary>
        /// Applies the same slider-to-volume mapping as the slider handlers.
        /// </summary>
        private void waveVolumeControl()
        {
            if (this.pcm != null)
            {
                if (this.pcm.Volume <= 1.0f && this.pcm.Volume > 0f)
                {
                    this.val = (float)(Convert.ToDouble(this.waveVolSlider.Value) / 100);

                    if (this.val <= 0.01f)
                    {
                        this.val = 0.001f;
                    }

                    this.pcm.Volume = this.val;
                }

                if (this.pcm.Volume > 1.0f)
                {
                    this.val = (float)(Convert.ToDouble(this.waveVolSlider.Value) / 100);

                    if (this.val <= 0.01f)
                    {
                        this.val = 0.001f;
                    }

                    this.pcm.Volume = this.val;
                }
            }
        }

        /// <summary>
        /// Seeks the track to the slider position in seconds by turning it into a byte offset: with
        /// 176400 bytes per second, position 10 seeks to byte 1,764,000 from the start.
        /// </summary>
        private void mediaSlider1_Scrolled_1(object sender, EventArgs e)
        {
            int currentPosition = this.mediaSlider1.Value;

            // With no track loaded, only the flag below is reset.
            if (this.reader != null)
            {
                this.reader.Seek(this.reader.WaveFormat.AverageBytesPerSecond * currentPosition, SeekOrigin.Begin);
            }

            // The static sliderWorking flag is cleared after the seek.
            MainForm.sliderWorking = false;
        }

        /// <summary>
        /// Called by JamSong and playMusicBtn_Click right after Init; a new VolumeWaveProvider16
        /// starts at volume 1.0, so the first branch applies the slider value.
        /// </summary>
        private void volWaveSet()
        {
            if (this.pcm != null)
            {
                if (this.pcm.Volume <= 1.0f && this.pcm.Volume > 0f)
                {
                    this.val = (float)(Convert.ToDouble(this.waveVolSlider.Value) / 100);

                    if (this.val <= 0.01f)
                    {
                        this.val = 0.001f;
                    }

                    this.pcm.Volume = this.val;
                }

                if (this.pcm.Volume > 1.0f)
                {
                    this.val = (float)(Convert.ToDouble(this.waveVolSlider.Value) / 100);

                    if (this.val <= 0.01f)
                    {
                        this.val = 0.001f;
                    }

                    this.pcm.Volume = this.val;
                }
            }
        }

        /// <summary>
        /// Hides the settings panel without saving anything.
        /// </summary>
        private void button20_Click(object sender, EventArgs e)
        {
            this.settingsPanel.Visible = false;
        }

        /// <summary>
        /// Toggles the browser's visibility and forces a full garbage collection after either
        /// change.
        /// </summary>
        private void button21_Click(object sender, EventArgs e)
        {
            if (this.youtubeBrowser.Visible)
            {
                this.youtubeBrowser.Visible = false;
                GC.Collect();
            }
            else if (!this.youtubeBrowser.Visible)
            {
                this.youtubeBrowser.Visible = true;
                GC.Collect();
            }
        }
        
        /// <summary>
        /// Toggles pause, but only once an output exists; it shares paused with JamSong, so
        /// starting play while paused resumes the track instead of loading a new one.
        /// </summary>
        private void button22_Click(object sender, EventArgs e)
        {
            if (this.output != null)
            {
                if (!this.paused)
                {
                    this.output.Pause();
                    this.paused = true;
                }
                else
                {
                    this.paused = false;
                    this.output.Play();
                }
            }
        }

        /// <summary>
        /// Opens the settings panel whose apply button is handled by applyBtn_Click.
        /// </summary>
        private void outputDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.settingsPanel.Visible = true;
        }

        private void musicList_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter on the list plays the selected track.
            if (e.KeyChar == (char)Keys.Enter)
            {
                this.JamSong();
            }
        }

        /// <summary>
        /// Key presses on the volume slider get no handling here.
        /// </summary>
        private void waveVolSlider_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Key-down events on the volume slider get no handling here.
        /// </summary>
        private void waveVolSlider_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Disposes the components container when disposing is true, then lets the base form
        /// dispose itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
