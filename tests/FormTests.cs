/*
 * Drives the main recording form through its controls: the defaults set on load, the language
 * argument, the device list, and WAV recordings checked sample by sample. The capture devices are
 * the .wav files in the folder each test makes. The capture delivers their audio in real time in
 * 100 ms buffers, converted to the rate and channels the form asks for. Controls are found by
 * their field names, so renaming a control in the form breaks these tests.
 */
using NAudio.Wave;
using RecordVoiceFromDevice.Properties;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace RecordVoiceFromDevice.Tests
{
    public class FormTests
    {
        [Fact]
        public void StartRunsLoad()
        {
            using (var form = Ui.ShowForm(Ui.NewFolder()))
            {
                // Rate index 4 is 44100. The later tests show that rate index 0 is 8000, rate
                // index 5 is 48000, and channel index 0 records mono while index 1 records stereo.
                Assert.Equal(4, Ui.Find<ComboBox>(form, "m_ComboBoxSampleRate").SelectedIndex);
                Assert.Equal("44100", Ui.Find<ComboBox>(form, "m_ComboBoxSampleRate").SelectedItem);
                Assert.Equal(1, Ui.Find<ComboBox>(form, "m_ChannelComboBox").SelectedIndex);
                Assert.Equal(0, Ui.Find<ComboBox>(form, "m_FileKindComboBox").SelectedIndex);
                // File kind index 0 is MP3, and choosing it also gives the output file button its
                // extension.
                Assert.Equal("mp3", Ui.Find<FileButtonClass>(form, "m_OutputFileButtonClass").FileExt);
            }
        }

        [Theory]
        [InlineData("ja", "ja-JP", "エラー", "開始(&S)")]
        [InlineData("zh", "zh", "错误", "开始(&S)")]
        [InlineData("en", "en", "Error", "&Start")]
        public void LanguageArgumentPicksUi(string argument, string culture, string error, string start)
        {
            // The UI culture belongs to the thread and SetLanguage changes it. It is saved here
            // and restored in finally, or later tests on this thread would read translated
            // resources.
            CultureInfo ui = Thread.CurrentThread.CurrentUICulture;
            try
            {
                typeof(Program).GetMethod("SetLanguage", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { argument });
                // Only ja is widened to a full culture, ja-JP; zh and en stay neutral.
                Assert.Equal(culture, Thread.CurrentThread.CurrentUICulture.Name);
                Assert.Equal(error, Resources.Error);
                using (var form = Ui.ShowForm(Ui.NewFolder()))
                {
                    Assert.Equal(start, Ui.Find<Button>(form, "m_StartButton").Text);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = ui;
            }
        }

        [Fact]
        public void DeviceListFillsAndUpdates()
        {
            string folder = Ui.NewFolder();
            // B is written before A, but the enumerator sorts the paths ordinally, so A comes
            // first.
            Ui.WriteDevice(folder, "B speakers", 8000, 0.1, 0.5f);
            Ui.WriteDevice(folder, "A headphones", 8000, 0.1, 0.5f);
            using (var form = Ui.ShowForm(folder))
            {
                var devices = Ui.Find<ComboBox>(form, "m_ComboWasapiLoopbackDevices");
                Assert.Equal(new[] { "A headphones", "B speakers" }, new[] { devices.GetItemText(devices.Items[0]), devices.GetItemText(devices.Items[1]) });
                Assert.Equal(0, devices.SelectedIndex);

                Ui.WriteDevice(folder, "C line out", 8000, 0.1, 0.5f);
                // Update reads the folder again, so the file written after load appears as a third
                // device.
                Ui.Find<Button>(form, "m_UpdateButton").PerformClick();
                Assert.Equal(3, devices.Items.Count);
            }
        }

        [Fact]
        public void RecordsWavAtChosenFormatFromChosenDevice()
        {
            string folder = Ui.NewFolder();
            Ui.WriteDevice(folder, "A loud", 22050, 3, 0.6f, 0.2f);
            Ui.WriteDevice(folder, "B quiet", 8000, 3, 0.05f);
            using (var form = Ui.ShowForm(folder))
            {
                void RecordFrom(int device, int rate, int channels, string file, int milliseconds)
                {
                    Ui.Find<ComboBox>(form, "m_ComboWasapiLoopbackDevices").SelectedIndex = device;
                    Ui.Find<ComboBox>(form, "m_ComboBoxSampleRate").SelectedIndex = rate;
                    Ui.Find<ComboBox>(form, "m_ChannelComboBox").SelectedIndex = channels;
                    Ui.Find<FileButtonClass>(form, "m_OutputFileButtonClass").FileName = file;
                    Ui.Record(form, milliseconds);
                }
                var chart = Ui.Find<System.Windows.Forms.DataVisualization.Charting.Chart>(form, "m_chart");
                Ui.Find<ComboBox>(form, "m_FileKindComboBox").SelectedIndex = 1;
                string first = Path.Combine(folder, "first.wav");
                // Device 0 is A loud at 22050 Hz, recorded here with rate index 5 and channel
                // index 0, which the reader shows as 48000 Hz mono float.
                RecordFrom(0, 5, 0, first, 1300);

                Assert.NotEqual("00:00:00", Ui.Find<Label>(form, "m_DisPlayTimer").Text);
                Assert.True(Ui.Find<Button>(form, "m_StartButton").Enabled);
                Assert.False(Ui.Find<Button>(form, "m_StopButton").Enabled);
                int points = chart.Series["Wave"].Points.Count;
                Assert.True(points > 0);
                using (var reader = new WaveFileReader(first))
                {
                    Assert.Equal(WaveFormat.CreateIeeeFloatWaveFormat(48000, 1), reader.WaveFormat);
                    // The device file lasts 3 s, so 1300 ms of recording gives about 1.3 s; the
                    // range allows for start and stop timing.
                    Assert.InRange(reader.TotalTime.TotalSeconds, 1.0, 2.0);
                    var samples = reader.ToSampleProvider();
                    float[] buffer = new float[48000];
                    samples.Read(buffer, 0, buffer.Length);
                    // Mixing to mono takes 0.6 and 0.2 at half each, giving 0.3 + 0.1 = 0.4.
                    // Sample 24000 lies 0.5 s in, and the range allows for the resampler from
                    // 22050 Hz.
                    Assert.InRange(buffer[24000], 0.39f, 0.41f);
                }

                // A second Start takes the device and format chosen since.
                string second = Path.Combine(folder, "second.wav");
                RecordFrom(1, 0, 1, second, 500);

                Assert.Equal(points, chart.Series["Wave"].Points.Count);
                using (var reader = new WaveFileReader(second))
                {
                    Assert.Equal(WaveFormat.CreateIeeeFloatWaveFormat(8000, 2), reader.WaveFormat);
                    float[] buffer = new float[1000];
                    reader.ToSampleProvider().Read(buffer, 0, buffer.Length);
                    // At 8000 Hz nothing is resampled, and mono to stereo copies each sample to
                    // both channels, so the last value of these 500 frames is exactly 0.05.
                    Assert.Equal(0.05f, buffer[999]);
                }
            }
        }

        [Fact]
        public void RecordingKeepsEachBufferWhileUiIsBusy()
        {
            string folder = Ui.NewFolder();
            using (var writer = new WaveFileWriter(Path.Combine(folder, "Ramp.wav"), WaveFormat.CreateIeeeFloatWaveFormat(8000, 1)))
            {
                for (int i = 0; i < 16000; i++)
                {
                    // Writes a ramp of 16000 samples, 2 s at 8000 Hz, where each sample is its own
                    // index over 16000 and so differs from every other.
                    writer.WriteSample(i / 16000f);
                }
            }
            using (var form = Ui.ShowForm(folder))
            {
                string file = Path.Combine(folder, "ramp.wav");
                Ui.Find<ComboBox>(form, "m_ComboBoxSampleRate").SelectedIndex = 0;
                Ui.Find<ComboBox>(form, "m_ChannelComboBox").SelectedIndex = 0;
                Ui.Find<ComboBox>(form, "m_FileKindComboBox").SelectedIndex = 1;
                Ui.Find<FileButtonClass>(form, "m_OutputFileButtonClass").FileName = file;
                // The UI thread is held while the device delivers several buffers.
                form.BeginInvoke((System.Action)(() => Thread.Sleep(600)));
                Ui.Record(form, 1000);

                using (var reader = new WaveFileReader(file))
                {
                    float[] samples = new float[reader.SampleCount];
                    // About 1 s at 8000 Hz is 8000 samples, ten buffers of 800. The lower bound of
                    // 7000 allows for timing, and 16000 is the whole ramp.
                    Assert.InRange(reader.ToSampleProvider().Read(samples, 0, samples.Length), 7000, 16000);
                    for (int i = 0; i < samples.Length; i++)
                    {
                        // Each delivery overwrites the capture's single buffer, so a buffer
                        // written late from the busy UI thread would hold later samples. An exact
                        // ramp shows every buffer landed once and in order.
                        Assert.Equal(i / 16000f, samples[i]);
                    }
                }
            }
        }
    }
}
