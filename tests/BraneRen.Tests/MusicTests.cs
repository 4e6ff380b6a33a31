/*
 * Drives the music player side of MainForm through Ui. It uses two short mp3 tracks in data/music
 * beside the test assembly and, in one test, a long silent wav written to the temp folder.
 * ui.Chosen supplies what a file or folder dialog returns, so AddFiles adds tracks by setting it
 * and invoking the menu item; Scroll sets a slider and raises its Scroll event as a drag would.
 * Playback is checked through the window's reader and pcm fields and its time labels. AudioHelper
 * and SettingsMethods are also called directly, some tests running outside the window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BraneRen.Settings_Classes;
using NAudio.CoreAudioApi;
using NAudio.Wave;
using Xunit;

namespace BraneRen.Tests
{
    public class MusicTests
    {
        /// <summary>
        /// The name the device list must show as its only entry.
        /// </summary>
        private const string Device = "Stand-in Output (no sound device)";

        /// <summary>
        /// Built from the test assembly's folder, so the tracks are found wherever the tests run
        /// from.
        /// </summary>
        private static readonly string Music = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "music");

        private static string Track(string title)
        {
            // A title is the file name without ".mp3"; the list shows the title and keeps the full
            // path as the item text.
            return Path.Combine(Music, title + ".mp3");
        }

        /// <summary>
        /// Each row as "number title length".
        /// </summary>
        private static List<string> Rows(Ui ui)
        {
            // SubItems 1 to 3 are the number, the title and the length; SubItems[0] is the item
            // text, which holds the path.
            return ui.Get<ListView>("musicList").Items.Cast<ListViewItem>()
                .Select(i => i.SubItems[1].Text + " " + i.SubItems[2].Text + " " + i.SubItems[3].Text)
                .ToList();
        }

        private static void AddFiles(Ui ui, params string[] files)
        {
            // Several files are passed as one string joined by "|".
            ui.Chosen = string.Join("|", files);
            ui.Menu("addFilesToolStripMenuItem");
        }

        /// <summary>
        /// Sets a scroll bar's value and raises its Scroll event, which runs every handler wired.
        /// </summary>
        private static void Scroll(Ui ui, string bar, int value)
        {
            HScrollBar slider = ui.Get<HScrollBar>(bar);
            slider.Value = value;
            // OnScroll is protected, so it is invoked through reflection; setting Value alone
            // raises no Scroll event.
            typeof(ScrollBar).GetMethod("OnScroll", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(slider, new object[] { new ScrollEventArgs(ScrollEventType.ThumbPosition, value) });
        }

        private static string Text(Ui ui, string label)
        {
            return ui.Get<Label>(label).Text;
        }

        [Fact]
        public void PlaylistAddsAFolderAndFilesAndClears()
        {
            Ui.Run(ui =>
            {
                ui.Chosen = Music;
                // The dialog returns the music folder, and both of its tracks are added.
                ui.Menu("addDirToolStripMenuItem");
                // The folder's order is the file system's.
                Assert.Equal(new[] { "1", "2" }, Rows(ui).Select(r => r.Substring(0, 1)));
                Assert.Equal(new[] { "First Tone 00:00:03", "Second Tone 00:00:04" }, Rows(ui).Select(r => r.Substring(2)).OrderBy(r => r));
                // The item text is the full path that playback opens.
                Assert.All(ui.Get<ListView>("musicList").Items.Cast<ListViewItem>(), i => Assert.Equal(Track(i.SubItems[2].Text), i.Text));

                // A file that is not audio is skipped.
                AddFiles(ui, Track("Second Tone"), Assembly.GetExecutingAssembly().Location, Track("First Tone"));
                Assert.Equal(new[] { "Second Tone 00:00:04", "First Tone 00:00:03" }, Rows(ui).Skip(2).Select(r => r.Substring(2)));

                // Clearing forgets the row that played: a shorter new list still plays.
                ListView list = ui.Get<ListView>("musicList");
                // Row 3 is the last of four rows, an index past the end of the one-row list added
                // after clearing.
                list.Items[3].Selected = true;
                ui.Call("musicList_MouseDoubleClick", list, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                ui.Menu("clearPlaylistToolStripMenuItem");
                Assert.Empty(list.Items);
                AddFiles(ui, Track("Second Tone"));
                list.Items[0].Selected = true;
                ui.Call("musicList_MouseDoubleClick", list, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                Assert.Equal("Second Tone", Text(ui, "nowPlayingText"));
            });
        }

        [Fact]
        public void PlaysPausesSeeksMovesToTheNextTrackAndStops()
        {
            Ui.Run(ui =>
            {
                AddFiles(ui, Track("First Tone"), Track("Second Tone"));
                ListView list = ui.Get<ListView>("musicList");
                list.Items[0].Selected = true;
                // '\r' is the char the Enter key sends, which plays the selected row.
                ui.Call("musicList_KeyPress", list, new KeyPressEventArgs('\r'));
                Assert.Equal("First Tone", Text(ui, "nowPlayingText"));
                // timeLab shows the whole length and trackLength the time played, as the checks in
                // this test show.
                Assert.Equal("00:03", Text(ui, "timeLab"));
                // The played time must reach one second while the track runs.
                Assert.True(ui.Pump(() => Text(ui, "trackLength") == "00:01", 2000));
                // Every meter bar must show a level above zero while the tone plays.
                foreach (string bar in new[] { "leftBar1", "middleBar1", "middle1Bar", "rightBar1", "right1Bar" })
                {
                    Assert.True(ui.Get<ProgressBar>(bar).Value > 0, bar);
                }

                // Paused, the track holds its place; the seek slider moves it to the second chosen.
                ui.Click("button22");
                MediaFoundationReader reader = ui.Get<MediaFoundationReader>("reader");
                long held = reader.Position;
                // A condition that is never true makes Pump simply run the loop for the wait; the
                // position must not move meanwhile.
                ui.Pump(() => false, 600);
                Assert.Equal(held, reader.Position);
                // The slider counts whole seconds. AverageBytesPerSecond is the sample rate times
                // BlockAlign, so the reader's rounding down to whole frames leaves 2 seconds'
                // worth of bytes exact.
                Scroll(ui, "mediaSlider1", 2);
                Assert.Equal(2 * reader.WaveFormat.AverageBytesPerSecond, reader.Position);
                Assert.True(ui.Pump(() => Text(ui, "trackLength") == "00:02", 1500));

                // The volume slider maps 0..100 to 0..1, with a floor that keeps it above 0.
                Scroll(ui, "waveVolSlider", 0);
                Assert.Equal(0.001f, ui.Get<VolumeWaveProvider16>("pcm").Volume);
                Scroll(ui, "waveVolSlider", 30);
                Assert.Equal(0.3f, ui.Get<VolumeWaveProvider16>("pcm").Volume);
                // A key press on the slider goes through its own handler and must show no message.
                ui.Call("waveVolSlider_KeyDown", ui.Get<HScrollBar>("waveVolSlider"), new KeyEventArgs(Keys.Right));
                Assert.Empty(ui.Messages);

                // Resumed, the track plays to its end and the next one starts by itself.
                ui.Click("button22");
                // First Tone is 3 seconds long and resumes from second 2, so Second Tone should
                // start within this wait.
                Assert.True(ui.Pump(() => Text(ui, "nowPlayingText") == "Second Tone", 3000));
                Assert.Equal("00:04", Text(ui, "timeLab"));
                // The volume set while the first track played carries over to the next.
                Assert.Equal(0.3f, ui.Get<VolumeWaveProvider16>("pcm").Volume);

                ui.Click("stopBtn");
                // Read again, because moving to the next track made a new reader.
                reader = ui.Get<MediaFoundationReader>("reader");
                held = reader.Position;
                ui.Pump(() => false, 600);
                Assert.Equal(held, reader.Position);
                // pictureBox3 is hidden on stop.
                Assert.False(ui.Get<PictureBox>("pictureBox3").Visible);

                // Stopped while paused, play starts the selected track anew.
                ui.Click("playMusicBtn");
                ui.Click("button22");
                ui.Click("stopBtn");
                ui.Click("playMusicBtn");
                // A different reader shows the track was opened again, not resumed.
                Assert.NotSame(reader, ui.Get<MediaFoundationReader>("reader"));
                Assert.True(ui.Pump(() => Text(ui, "trackLength") == "00:01", 2000));
            });
        }

        [Fact]
        public void DoubleClickAndPlayButtonStartTheSelectedTrackOrResumeThePausedOne()
        {
            Ui.Run(ui =>
            {
                AddFiles(ui, Track("First Tone"), Track("Second Tone"));
                ListView list = ui.Get<ListView>("musicList");
                list.Items[1].Selected = true;
                ui.Call("musicList_MouseDoubleClick", list, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                Assert.Equal("Second Tone", Text(ui, "nowPlayingText"));
                Assert.Equal("00:04", Text(ui, "timeLab"));

                list.Items[0].Selected = true;
                // With nothing paused, play starts the selected row and replaces what is playing.
                ui.Click("playMusicBtn");
                Assert.Equal("First Tone", Text(ui, "nowPlayingText"));

                // While paused, play resumes the paused track rather than the selected one.
                ui.Click("button22");
                list.Items[1].Selected = true;
                MediaFoundationReader reader = ui.Get<MediaFoundationReader>("reader");
                long held = reader.Position;
                ui.Click("playMusicBtn");
                // The held reader's position grows again, so the paused track resumed and the new
                // selection was ignored.
                Assert.True(ui.Pump(() => reader.Position > held, 1000));
                Assert.Equal("First Tone", Text(ui, "nowPlayingText"));
            });
        }

        [Fact]
        public void TracksPastTheHourShowWholeMinutesAndKeepTheSliderInRange()
        {
            string file = Path.Combine(Path.GetTempPath(), "Long Tone.wav");
            // At 8-bit mono and 1000 Hz, a second is 1000 bytes, so 4,300,000 bytes are 4300
            // seconds: 71 minutes 40 seconds.
            using (WaveFileWriter writer = new WaveFileWriter(file, new WaveFormat(1000, 8, 1)))
            {
                // 1:11:40 of silence.
                writer.Write(new byte[4300 * 1000], 0, 4300 * 1000);
            }
            try
            {
                Ui.Run(ui =>
                {
                    AddFiles(ui, file);
                    ListView list = ui.Get<ListView>("musicList");
                    HScrollBar slider = ui.Get<HScrollBar>("mediaSlider1");
                    list.Items[0].Selected = true;
                    ui.Call("musicList_MouseDoubleClick", list, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                    // Past 60 minutes the length keeps counting minutes, 4300 s giving 71:40 with
                    // no hour part.
                    Assert.Equal("71:40", Text(ui, "timeLab"));

                    // Past the hour, the elapsed minutes count on from 60.
                    ui.Click("button22");
                    MediaFoundationReader reader = ui.Get<MediaFoundationReader>("reader");
                    // 4205 s is 70 minutes and 5 seconds; for this file the reader's format gives
                    // 2000 bytes a second, so the position is 8,410,000 bytes.
                    reader.Position = 4205L * reader.WaveFormat.AverageBytesPerSecond;
                    MainForm.hourYes = "yes";
                    // The tick is called once by hand, so the labels and the slider update for
                    // exactly this position, with hourYes set to "yes" beforehand.
                    ui.Call("trackTimer_Tick", null, EventArgs.Empty);
                    Assert.Equal("70:05", Text(ui, "trackLength"));
                    // The slider value is in seconds and stays within the 4300 maximum.
                    Assert.Equal(4205, slider.Value);

                    // The same track reached by moving on to the next one.
                    ui.Click("button22");
                    ui.Menu("clearPlaylistToolStripMenuItem");
                    AddFiles(ui, file);
                    // autoNextTrackPlay is called by name with no arguments, so the long track is
                    // reached by the next-track path instead of a double click.
                    ui.Call("autoNextTrackPlay");
                    Assert.Equal("71:40", Text(ui, "timeLab"));
                    // The slider's maximum is the length in seconds, and this path sets it too.
                    Assert.Equal(4300, slider.Maximum);
                });
            }
            finally
            {
                // Runs even if the test fails, so the 4.3 MB file does not stay in the temp
                // folder.
                File.Delete(file);
            }
        }

        [Fact]
        public void OutputDevicePanelSavesTheDeviceForTheNextStart()
        {
            Ui.Run(ui =>
            {
                GroupBox panel = ui.Get<GroupBox>("settingsPanel");
                // A double click on the speaker icon opens the settings panel.
                ui.Call("speakerIcon_MouseDoubleClick", ui.Get<PictureBox>("speakerIcon"), new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                Assert.True(panel.Visible);
                ComboBox devices = ui.Get<ComboBox>("hardwareDrop");
                Assert.Equal(new[] { Device }, devices.Items.Cast<object>().Select(d => d.ToString()));

                ui.Click("applyBtn");
                Assert.Equal(new[] { "Settings saved successfully" }, ui.Messages);
                Assert.False(panel.Visible);
                Assert.Equal(Device, Ui.Saved("SetAudioDeviceName"));
                // The GUID is saved as text; it must not be empty and must match the window's
                // field.
                Guid saved = Guid.Parse(Ui.Saved("SetAudioDevice"));
                Assert.NotEqual(Guid.Empty, saved);
                Assert.Equal(ui.Get<Guid>("outputDeviceGuid"), saved);

                // A new window reads the saved settings when it starts, so the saved device comes
                // back selected.
                ui.Form.Dispose();
                ui.Form = new MainForm();
                Assert.Equal(Device, ui.Get<ComboBox>("hardwareDrop").SelectedItem.ToString());
                Assert.Equal(saved, ui.Get<Guid>("outputDeviceGuid"));
            });
        }

        [Fact]
        public void PcVolumeAndSpeakerHelpersActOnTheSelectedDevice()
        {
            Ui.Run(ui =>
            {
                AudioHelper auds = new AudioHelper();
                ComboBox devices = ui.Get<ComboBox>("hardwareDrop");
                // The endpoint of the selected device, the same one the helpers change, so the
                // test can set and read its levels.
                AudioEndpointVolume volume = ((MMDevice)devices.SelectedItem).AudioEndpointVolume;
                Func<string> channels = () => volume.Channels[0].VolumeLevelScalar + " " + volume.Channels[1].VolumeLevelScalar;
                float[] before = { volume.MasterVolumeLevelScalar, volume.Channels[0].VolumeLevelScalar, volume.Channels[1].VolumeLevelScalar };
                try
                {
                    // Readings are whole percents, however many digits the level prints with.
                    volume.MasterVolumeLevelScalar = 0.54f;
                    // Up adds two points: 0.54 becomes 0.56, shown as "56%". The next up makes
                    // 0.58, and down brings it back to 0.56.
                    Assert.Equal("56%", auds.PCVolumeUp(devices));
                    auds.PCVolumeUp(devices);
                    Assert.Equal("56%", auds.PCVolumeDown(devices));
                    // 0.333 shows as "33%", cut to a whole percent.
                    volume.MasterVolumeLevelScalar = 0.333f;
                    Assert.Equal("33%", auds.CurrentSysVol(devices));

                    volume.MasterVolumeLevelScalar = 1f;
                    // At 1, up stays at 100%; down then gives 98%.
                    Assert.Equal("100%", auds.PCVolumeUp(devices));
                    Assert.Equal("98%", auds.PCVolumeDown(devices));
                    Assert.Equal("98%", auds.CurrentSysVol(devices));
                    // Left mute sets channel 0 to 0 and leaves channel 1 at the master's 0.98.
                    Assert.Equal("Left Muted", auds.PCSpeakerLeftMute(devices));
                    Assert.Equal("0 0.98", channels());
                    // Right mute brings the left back to 0.98 and silences the right.
                    Assert.Equal("Right Muted", auds.PCSpeakerRightMute(devices));
                    Assert.Equal("0.98 0", channels());
                    // The original level is the master's 0.98, which the center call uses to set
                    // both channels back.
                    float original = auds.getOriginalvolume(devices);
                    Assert.Equal(0.98f, original);
                    Assert.Equal("CENTER PLAYBACK", auds.PCSpeakerCenterUnMuted(devices, original));
                    Assert.Equal("0.98 0.98", channels());

                    // From 98%, 49 steps of two points reach 0, so 60 steps are plenty; the level
                    // must stop at 0% and then come back up to 2%.
                    for (int i = 0; i < 60; i++)
                    {
                        auds.PCVolumeDown(devices);
                    }
                    Assert.Equal("0%", auds.PCVolumeDown(devices));
                    Assert.Equal("2%", auds.PCVolumeUp(devices));
                }
                finally
                {
                    // The stand-in device is one for the whole run.
                    volume.MasterVolumeLevelScalar = before[0];
                    volume.Channels[0].VolumeLevelScalar = before[1];
                    volume.Channels[1].VolumeLevelScalar = before[2];
                }
            });
        }

        [Fact]
        public void WaveVolumeStepsStayBetweenSilenceAndFullVolume()
        {
            AudioHelper auds = new AudioHelper();
            using (MediaFoundationReader reader = new MediaFoundationReader(Track("First Tone")))
            {
                VolumeWaveProvider16 pcm = new VolumeWaveProvider16(reader);
                // The helper returns the volume as the float's ToString, so the expected text is
                // built the same way and holds in any culture.
                Assert.Equal(1f.ToString(), auds.WaveVolumeUp(pcm));
                Assert.Equal(1f, pcm.Volume);
                Assert.Equal(0.9f.ToString(), auds.WaveVolumeDown(pcm));
                // From 0.9, twelve down steps would pass 0 by three steps, and twelve up steps
                // would pass 1, so the ranges check that the helper stops at both ends.
                for (int i = 0; i < 12; i++)
                {
                    auds.WaveVolumeDown(pcm);
                }
                // Steps of 0.1 in float land a hair off 0 and 1; they must stop there.
                Assert.InRange(pcm.Volume, -0.0001f, 0.0001f);
                for (int i = 0; i < 12; i++)
                {
                    auds.WaveVolumeUp(pcm);
                }
                Assert.InRange(pcm.Volume, 0.9999f, 1.0001f);
            }
        }

        [Fact]
        public void MeterSeekAndTimeHelpersFollowThePlayingTrack()
        {
            Ui.Run(ui =>
            {
                AudioHelper auds = new AudioHelper();
                AddFiles(ui, Track("First Tone"));
                ui.Get<ListView>("musicList").Items[0].Selected = true;
                ui.Click("playMusicBtn");
                // Lets the track play briefly so the meter has a level to read.
                ui.Pump(() => false, 300);
                // The meter returns three levels joined by "$", each between 1 and 100 while the
                // tone plays.
                string[] meter = auds.MeterReadings(ui.Get<ComboBox>("hardwareDrop")).Split('$');
                Assert.Equal(3, meter.Length);
                Assert.All(meter, m => Assert.InRange(int.Parse(m), 1, 100));

                ui.Click("button22");
                MediaFoundationReader reader = ui.Get<MediaFoundationReader>("reader");
                int second = reader.WaveFormat.AverageBytesPerSecond;
                // Starting one second in, one second forward gives two seconds' worth of bytes.
                reader.Position = second;
                auds.audioSeekForward(reader, 1);
                Assert.Equal(2 * second, reader.Position);
                // At two seconds the text reads "0:2", then "2000" after a comma.
                Assert.Equal("0:2,2000", auds.trackTimeSofar(reader));
                auds.audioSeekBack(reader, 1);
                Assert.Equal(second, reader.Position);
            });
        }

        [Fact]
        public void PlayFilePlaysThePickedFileAndCancellingPlaysNothing()
        {
            Ui.Run(ui =>
            {
                AudioHelper auds = new AudioHelper();
                Timer monitor = new Timer();
                // DirectSoundOut is also a type of NAudio.Core here, so the call goes through
                // reflection; its ref arguments come back in the array.
                object[] args = { null, null, null, TimeSpan.Zero, monitor, ui.Get<Guid>("outputDeviceGuid") };
                Func<string> play = () => (string)typeof(AudioHelper).GetMethod("playFile").Invoke(auds, args);
                Func<object, PlaybackState> state = o => (PlaybackState)o.GetType().GetProperty("PlaybackState").GetValue(o);
                ui.Chosen = Track("First Tone");
                // The result joins the length as "minutes : seconds" and the file name with "$".
                Assert.Equal("0 : 3$First Tone.mp3", play());
                Assert.True(monitor.Enabled);
                // Disposed so its ticks do not go on for the rest of the test.
                monitor.Dispose();
                Assert.Empty(ui.Messages);
                // The caller holds what plays, and a second file releases the first.
                object first = args[0];
                Assert.Equal(PlaybackState.Playing, state(first));
                Assert.Equal(3, (int)((TimeSpan)args[3]).TotalSeconds);
                ui.Chosen = Track("Second Tone");
                Assert.Equal("0 : 4$Second Tone.mp3", play());
                // The second call stops the first output.
                Assert.Equal(PlaybackState.Stopped, state(first));
                Assert.Equal(PlaybackState.Playing, state(args[0]));

                // Cancelled, the dialog releases what played and plays nothing.
                ui.Chosen = null;
                Assert.Equal("", play());
                Assert.Empty(ui.Messages);
                // After the cancel, the output left in args[0] is stopped.
                Assert.Equal(PlaybackState.Stopped, state(args[0]));
            });
        }

        [Fact]
        public void FileHelpersFindFilesByExtension()
        {
            AudioHelper auds = new AudioHelper();
            // A unique folder under temp. The alerts folder sits under the startup path because
            // GetFiles takes a folder name, not a path.
            string root = Path.Combine(Path.GetTempPath(), "braneren-" + Guid.NewGuid().ToString("N"));
            string alerts = Path.Combine(Application.StartupPath, "braneren-" + Guid.NewGuid().ToString("N"));
            // Paths are made relative to their folder and sorted, so the comparison ignores
            // enumeration order.
            Func<string, IEnumerable<string>, string> names = (dir, paths) => string.Join(" ", paths.Select(p => p.Substring(dir.Length + 1)).OrderBy(p => p));
            Action<string, string> make = (dir, files) =>
            {
                foreach (string file in files.Split(' '))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(dir, file)));
                    File.WriteAllText(Path.Combine(dir, file), "");
                }
            };
            try
            {
                make(root, "a.mp3 b.wma c.m4a d.mp4 e.txt f.wav sub/g.mp3");
                make(alerts, "x.wav y.WAV z.txt sub/w.wav");
                // GetAllFiles returns every file, nested ones too; GetAllFilesInDirectory keeps
                // only the four audio extensions, leaving out e.txt and f.wav.
                Assert.Equal("a.mp3 b.wma c.m4a d.mp4 e.txt f.wav sub/g.mp3", names(root, auds.GetAllFiles(root)));
                Assert.Equal("a.mp3 b.wma c.m4a d.mp4 sub/g.mp3", names(root, auds.GetAllFilesInDirectory(root)));
                // Only the folder itself, in any letter case.
                Assert.Equal("x.wav y.WAV", names(alerts, new SettingsMethods().GetFiles(".wav", Path.GetFileName(alerts))));
            }
            finally
            {
                // Both folders are deleted with their contents, even after a failed assert.
                foreach (string dir in new[] { root, alerts })
                {
                    if (Directory.Exists(dir))
                    {
                        Directory.Delete(dir, true);
                    }
                }
            }
        }
    }
}
