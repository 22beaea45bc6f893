// Stand-in for the sound device, which these machines lack: NAudio's WASAPI classes
// (NAudio.CoreAudioApi and WasapiLoopbackCapture). The render devices are the .wav files of the
// folder that the environment variable STUB_RENDER_DEVICES names, and capturing from one delivers
// what that file plays, paced in real time, as loopback capture would, in one buffer that each
// delivery overwrites.
using NAudio.Wave;
using NAudio.Wave.SampleProviders;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace NAudio.CoreAudioApi
{
    public enum DataFlow
    {
        Render,
    }

    public enum DeviceState
    {
        Active = 1,
    }

    public class MMDevice
    {
        internal MMDevice(string path)
        {
            FilePath = path;
        }

        internal string FilePath { get; }

        public string FriendlyName
        {
            get { return Path.GetFileNameWithoutExtension(FilePath); }
        }
    }

    public class MMDeviceEnumerator : IDisposable
    {
        /// <summary>
        /// A folder holds nothing to release.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Every device here renders and is active, so the flow and state pick nothing out.
        /// </summary>
        public IEnumerable<MMDevice> EnumerateAudioEndPoints(DataFlow dataFlow, DeviceState state)
        {
            string folder = Environment.GetEnvironmentVariable("STUB_RENDER_DEVICES");
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
            {
                return Enumerable.Empty<MMDevice>();
            }
            return Directory.GetFiles(folder, "*.wav").OrderBy(o => o, StringComparer.Ordinal)
                .Select(o => new MMDevice(o)).ToList();
        }
    }
}

namespace NAudio.Wave
{
    using NAudio.CoreAudioApi;

    public class WasapiLoopbackCapture : IWaveIn
    {
        private readonly MMDevice m_Device;
        private Thread m_Thread;
        private volatile bool m_Stop;

        /// <summary>
        /// The format defaults to the device's own rate and channels, in 32-bit float.
        /// </summary>
        public WasapiLoopbackCapture(MMDevice device)
        {
            m_Device = device;
            using (var reader = new WaveFileReader(device.FilePath))
            {
                WaveFormat = WaveFormat.CreateIeeeFloatWaveFormat(reader.WaveFormat.SampleRate, reader.WaveFormat.Channels);
            }
        }

        public WaveFormat WaveFormat { get; set; }

        public event EventHandler<WaveInEventArgs> DataAvailable;
        public event EventHandler<StoppedEventArgs> RecordingStopped;

        public void StartRecording()
        {
            m_Stop = false;
            m_Thread = new Thread(CaptureThread) { IsBackground = true };
            m_Thread.Start();
        }

        public void StopRecording()
        {
            m_Stop = true;
        }

        public void Dispose()
        {
            StopRecording();
            m_Thread?.Join();
            m_Thread = null;
        }

        private void CaptureThread()
        {
            Exception error = null;
            try
            {
                using (var reader = new WaveFileReader(m_Device.FilePath))
                {
                    ISampleProvider source = ToCaptureFormat(reader.ToSampleProvider());
                    // 100 ms a buffer, as a shared-mode device delivers.
                    float[] samples = new float[WaveFormat.SampleRate / 10 * WaveFormat.Channels];
                    byte[] buffer = new byte[samples.Length * 4];
                    DateTime start = DateTime.Now;
                    long delivered = 0;
                    bool ended = false;
                    while (!m_Stop)
                    {
                        double due = (double)delivered / samples.Length / 10;
                        if (ended || (DateTime.Now - start).TotalSeconds < due)
                        {
                            Thread.Sleep(10);
                            continue;
                        }
                        int count = source.Read(samples, 0, samples.Length);
                        ended = count == 0;
                        if (!ended)
                        {
                            Buffer.BlockCopy(samples, 0, buffer, 0, count * 4);
                            DataAvailable?.Invoke(this, new WaveInEventArgs(buffer, count * 4));
                            delivered += count;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                error = ex;
            }
            RecordingStopped?.Invoke(this, new StoppedEventArgs(error));
        }

        /// <summary>
        /// Converts the file's samples to the capture's rate and channel count (1 or 2).
        /// </summary>
        private ISampleProvider ToCaptureFormat(ISampleProvider source)
        {
            if (source.WaveFormat.Channels == 2 && WaveFormat.Channels == 1)
            {
                source = new StereoToMonoSampleProvider(source);
            }
            else if (source.WaveFormat.Channels == 1 && WaveFormat.Channels == 2)
            {
                source = new MonoToStereoSampleProvider(source);
            }
            if (source.WaveFormat.SampleRate != WaveFormat.SampleRate)
            {
                source = new WdlResamplingSampleProvider(source, WaveFormat.SampleRate);
            }
            return source;
        }
    }
}
