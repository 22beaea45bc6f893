/*
 * Checks recording end to end through the main form. It covers MP3 output decoded frame by frame
 * against the chosen format, the auto-stop time, the checks Start makes before recording, dropping
 * and choosing the output file, the play button, the version window, and closing while recording.
 * Each device is a .wav file in the test's folder. The capture stops delivering when that file
 * runs out, but recording goes on until it is stopped, and several duration checks depend on this.
 */
using NAudio.Wave;
using RecordVoiceFromDevice.Properties;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace RecordVoiceFromDevice.Tests
{
    public class JobTests
    {
        [Fact]
        public void RecordsMp3AtRecordingFormat()
        {
            string folder = Ui.NewFolder();
            Ui.WriteDevice(folder, "Speakers", 44100, 1, 0.5f, -0.5f);
            using (var form = Ui.ShowForm(folder))
            {
                // Stereo, then mono: both of the writer's encoding calls.
                foreach (int channels in new[] { 1, 0 })
                {
                    Ui.Find<ComboBox>(form, "m_ChannelComboBox").SelectedIndex = channels;
                    // The rate is read back from the form rather than fixed, so the frame checks
                    // follow whatever the form selected on load.
                    int rate = int.Parse((string)Ui.Find<ComboBox>(form, "m_ComboBoxSampleRate").SelectedItem);
                    string file = Path.Combine(folder, channels + ".mp3");
                    Ui.Find<FileButtonClass>(form, "m_OutputFileButtonClass").FileName = file;
                    // Recording runs for 1.5 s but the device file holds only 1 s, and nothing is
                    // delivered after it ends, so the MP3 should contain one second of samples.
                    Ui.Record(form, 1500);

                    long samples = 0;
                    Mp3Frame frame = null;
                    using (var stream = File.OpenRead(file))
                    {
                        // The first frame holds LAME's tag: the encoder's delay and padding,
                        // 12 bits each, 21 bytes after "LAME".
                        Mp3Frame tag = Mp3Frame.LoadFromStream(stream);
                        // ASCII decoding turns each byte into one character, so the index of LAME
                        // is also its byte offset in the frame.
                        int at = Encoding.ASCII.GetString(tag.RawData).IndexOf("LAME") + 21;
                        // Delay is the first 12 bits and padding the next 12. For example, bytes
                        // 0x12, 0x34, 0x56 give 0x123 = 291 and 0x456 = 1110. Both are subtracted
                        // because neither is recorded audio.
                        samples -= (tag.RawData[at] << 4 | tag.RawData[at + 1] >> 4) + ((tag.RawData[at + 1] & 0xF) << 8 | tag.RawData[at + 2]);
                        // The tag frame has already been read, so only audio frames are counted,
                        // and frame ends up as the last of them.
                        for (Mp3Frame next; (next = Mp3Frame.LoadFromStream(stream)) != null; frame = next)
                        {
                            samples += next.SampleCount;
                            Assert.Equal(rate, next.SampleRate);
                            Assert.Equal(channels == 0, next.ChannelMode == ChannelMode.Mono);
                        }
                    }
                    // At 44100 Hz with frames of 1152 samples, the range is 41796 to 46404. That
                    // is one second of samples with two frames of slack either way.
                    Assert.InRange(samples, rate - 2 * frame.SampleCount, rate + 2 * frame.SampleCount);
                }
            }
        }

        [Fact]
        public void AutoStopEndsRecordingAfterSetTime()
        {
            string folder = Ui.NewFolder();
            // The device file lasts 4 s, longer than the 2 s auto-stop, so audio is still arriving
            // when the stop is due.
            Ui.WriteDevice(folder, "Speakers", 8000, 4, 0.5f);
            using (var form = Ui.ShowForm(folder))
            {
                string file = Path.Combine(folder, "auto.wav");
                Ui.Find<ComboBox>(form, "m_FileKindComboBox").SelectedIndex = 1;
                Ui.Find<FileButtonClass>(form, "m_OutputFileButtonClass").FileName = file;
                Ui.Find<CheckBox>(form, "m_AutoStopCheckBox").Checked = true;
                Ui.Find<NumericUpDown>(form, "m_SecNumericUpDown").Value = 2;
                var watch = Stopwatch.StartNew();
                Ui.Find<Button>(form, "m_StartButton").PerformClick();
                Ui.Pump(() => Ui.Find<Button>(form, "m_StartButton").Enabled, 6000);

                // The run has to last close to the 2 s that was set: at least 1.8 s and under 4 s,
                // which is also the length of the whole device file.
                Assert.InRange(watch.Elapsed.TotalSeconds, 1.8, 4);
                using (var reader = new WaveFileReader(file))
                {
                    Assert.InRange(reader.TotalTime.TotalSeconds, 1.6, 2.6);
                }
            }
        }

        [Fact]
        public void StartChecksFileDeviceAndZeroTime()
        {
            string folder = Ui.NewFolder();
            using (var form = Ui.ShowForm(folder))
            {
                var start = Ui.Find<Button>(form, "m_StartButton");
                var stop = Ui.Find<Button>(form, "m_StopButton");
                var output = Ui.Find<FileButtonClass>(form, "m_OutputFileButtonClass");
                string file = Path.Combine(folder, "checked.mp3");

                output.FileName = file;
                // The empty folder lists no device yet, so Start shows the Error box even with a
                // file name, and recording never begins.
                Assert.Equal(Resources.Error, Ui.Answer(start.PerformClick, "OK"));
                Assert.False(stop.Enabled);

                Ui.WriteDevice(folder, "Speakers", 8000, 1, 0.5f);
                Ui.Find<Button>(form, "m_UpdateButton").PerformClick();
                // Now that a device exists, the empty file name is the fault that brings the Error
                // box.
                output.FileName = "";
                Assert.Equal(Resources.Error, Ui.Answer(start.PerformClick, "OK"));
                Assert.False(stop.Enabled);

                output.FileName = file;
                Ui.Find<CheckBox>(form, "m_AutoStopCheckBox").Checked = true;
                // Auto-stop with the seconds left as loaded brings a Warning instead. Answering No
                // cancels before the output file is created.
                Assert.Equal(Resources.Warning, Ui.Answer(start.PerformClick, "No"));
                Assert.False(stop.Enabled);
                Assert.False(File.Exists(file));

                Assert.Equal(Resources.Warning, Ui.Answer(start.PerformClick, "Yes"));
                Assert.True(stop.Enabled);
                stop.PerformClick();
                Ui.Pump(() => start.Enabled, 3000);
                Assert.True(File.Exists(file));
            }
        }

        [Fact]
        public void OutputFileTakesFirstDroppedPathAndDialogCancelKeepsIt()
        {
            using (var form = Ui.ShowForm(Ui.NewFolder()))
            {
                var output = Ui.Find<FileButtonClass>(form, "m_OutputFileButtonClass");
                var box = Ui.Find<Drop_DragTextBox>(output, "m_File_drop_DragTextBox");
                MethodInfo dragEnter = typeof(Control).GetMethod("OnDragEnter", BindingFlags.NonPublic | BindingFlags.Instance);
                MethodInfo dragDrop = typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance);

                // The arguments are data, key state, x, y, allowed effects and current effect.
                // Text starts at Copy, so the None check shows the handler rejected it.
                var text = new DragEventArgs(new DataObject(DataFormats.Text, "x"), 0, 0, 0, DragDropEffects.All, DragDropEffects.Copy);
                dragEnter.Invoke(box, new object[] { text });
                Assert.Equal(DragDropEffects.None, text.Effect);

                var files = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { "/tmp/a.mp3", "/tmp/b.mp3" }), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
                dragEnter.Invoke(box, new object[] { files });
                Assert.Equal(DragDropEffects.Copy, files.Effect);
                // Of the two paths dropped, the first becomes the output file name.
                dragDrop.Invoke(box, new object[] { files });
                Assert.Equal("/tmp/a.mp3", output.FileName);

                // The file button opens the save dialog titled FileSaveTitle; Cancel must leave
                // the dropped name unchanged.
                Assert.Equal(Resources.FileSaveTitle, Ui.Answer(Ui.Find<Button>(output, "m_FileButton").PerformClick, "Cancel"));
                Assert.Equal("/tmp/a.mp3", output.FileName);
            }
        }

        [Fact]
        public void FileKindSetsExtensionAndFilter()
        {
            using (var form = Ui.ShowForm(Ui.NewFolder()))
            {
                var output = Ui.Find<FileButtonClass>(form, "m_OutputFileButtonClass");
                Ui.Find<ComboBox>(form, "m_FileKindComboBox").SelectedIndex = 1;
                Assert.Equal("wav", output.FileExt);
                Assert.Contains("*.wav", output.FileType);
                Ui.Find<ComboBox>(form, "m_FileKindComboBox").SelectedIndex = 0;
                Assert.Equal("mp3", output.FileExt);
                Assert.Contains("*.mp3", output.FileType);
            }
        }

        [Fact]
        public void PlayOpensOnlyAnExistingFile()
        {
            string folder = Ui.NewFolder();
            Ui.WriteDevice(folder, "Speakers", 8000, 1, 0.5f);
            using (var form = Ui.ShowForm(folder))
            {
                var output = Ui.Find<FileButtonClass>(form, "m_OutputFileButtonClass");
                var play = Ui.Find<Button>(form, "m_PlayButton");
                output.FileName = Path.Combine(folder, "missing.wav");
                Assert.Null(Ui.Answer(play.PerformClick, "OK"));

                // Debian's Mono 6.8 finds xdg-open but never runs it, so its shell execute
                // fails, and the form shows that failure and goes on.
                output.FileName = Path.Combine(folder, "Speakers.wav");
                Assert.Equal(Resources.Error, Ui.Answer(play.PerformClick, "OK"));
                Assert.True(play.Enabled);
            }
        }

        [Fact]
        public void VersionMenuShowsVersionAndMaker()
        {
            using (var form = Ui.ShowForm(Ui.NewFolder()))
            {
                ((ToolStripMenuItem)form.MainMenuStrip.Items[0]).DropDownItems[0].PerformClick();
                // PerformClick has returned while the window is still open, so the window was
                // shown without blocking and appears among the open forms.
                VersionForm version = Application.OpenForms.OfType<VersionForm>().Single();
                // The texts are collected before Close, which disposes the window.
                string texts = string.Join("\n", version.Controls.Cast<Control>().Select(o => o.Text));
                version.Close();
                // The label reads "Version " followed by the version, so the test checks that the
                // text contains the version rather than equals it.
                Assert.Contains(typeof(VersionForm).Assembly.GetName().Version.ToString(), texts);
                Assert.Contains(Resources.Maker, texts);
            }
        }

        [Fact]
        public void ClosingWhileRecordingCompletesFile()
        {
            string folder = Ui.NewFolder();
            Ui.WriteDevice(folder, "Speakers", 8000, 3, 0.5f);
            string file = Path.Combine(folder, "closed.wav");
            // This form is built directly, so the device folder variable is set here, before the
            // form lists devices on load.
            Environment.SetEnvironmentVariable("STUB_RENDER_DEVICES", folder);
            // The form runs in its own message loop, as Program.Main runs it, so that what is left
            // queued when it closes goes with the loop.
            var thread = new Thread(() =>
            {
                var form = new RecordVoiceFromDeviceForm();
                // A Windows Forms timer ticks on this thread's message loop. It fires 700 ms after
                // recording starts and closes the form while recording is still running.
                var timer = new System.Windows.Forms.Timer { Interval = 700 };
                timer.Tick += (s, e) => { timer.Stop(); form.Close(); };
                form.Shown += (s, e) =>
                {
                    Ui.Find<ComboBox>(form, "m_FileKindComboBox").SelectedIndex = 1;
                    Ui.Find<FileButtonClass>(form, "m_OutputFileButtonClass").FileName = file;
                    Ui.Find<Button>(form, "m_StartButton").PerformClick();
                    timer.Start();
                };
                Application.Run(form);
            });
            thread.Start();
            Assert.True(thread.Join(10000));
            using (var reader = new WaveFileReader(file))
            {
                // The file opens as WAV and lasts 0.3 to 1.5 s, near the 0.7 s recorded. This
                // shows that closing the form finished the file.
                Assert.InRange(reader.TotalTime.TotalSeconds, 0.3, 1.5);
            }
        }
    }
}
