using NAudio.Wave;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// Mono's Windows Forms is not thread-safe: the tests that create controls run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RecordVoiceFromDevice.Tests
{
    /// <summary>
    /// Drives the main form as a user does: a folder of .wav files as the stand-in devices, clicks,
    /// and message boxes answered from a timer so that no test hangs on one.
    /// </summary>
    internal static class Ui
    {
        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "rvfd-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// A float WAV whose channels hold the constant levels given, one a channel.
        /// </summary>
        public static void WriteDevice(string folder, string name, int rate, double seconds, params float[] levels)
        {
            using (var writer = new WaveFileWriter(Path.Combine(folder, name + ".wav"), WaveFormat.CreateIeeeFloatWaveFormat(rate, levels.Length)))
            {
                for (int i = 0; i < (int)(rate * seconds); i++)
                {
                    writer.WriteSamples(levels, 0, levels.Length);
                }
            }
        }

        public static RecordVoiceFromDeviceForm ShowForm(string deviceFolder)
        {
            Environment.SetEnvironmentVariable("STUB_RENDER_DEVICES", deviceFolder);
            var form = new RecordVoiceFromDeviceForm();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static void Pump(Func<bool> until, int timeoutMs)
        {
            var watch = Stopwatch.StartNew();
            while (!until() && watch.ElapsedMilliseconds < timeoutMs)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Records for the time given with the Start and Stop buttons and waits until the form
        /// has enabled its controls again.
        /// </summary>
        public static void Record(Form form, int milliseconds)
        {
            Find<Button>(form, "m_StartButton").PerformClick();
            Assert.True(Find<Button>(form, "m_StopButton").Enabled);
            Pump(() => false, milliseconds);
            Find<Button>(form, "m_StopButton").PerformClick();
            Pump(() => Find<Button>(form, "m_StartButton").Enabled, 3000);
        }

        /// <summary>
        /// Runs the action and answers the first modal box it opens with the button whose text
        /// holds the answer; returns the box's caption, or null if none opened.
        /// </summary>
        public static string Answer(Action action, string answer)
        {
            string caption = null;
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.Modal);
                if (box != null)
                {
                    timer.Stop();
                    caption = box.Text;
                    Button button = box.Controls.OfType<Button>().FirstOrDefault(o => o.Text.Replace("&", "").Contains(answer));
                    if (button != null)
                    {
                        button.PerformClick();
                    }
                    else
                    {
                        box.Close();
                    }
                }
            };
            timer.Start();
            action();
            timer.Dispose();
            return caption;
        }
    }
}
