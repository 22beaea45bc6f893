// Replacement for NAudio.Lame's MP3 writer, which NuGet does not serve. It hands the encoding on to
// Debian's LAME library (libmp3lame.so.0, package libmp3lame0) and holds only the members that the
// main form calls.
using NAudio.Wave;
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace NAudio.Lame
{
    /// <summary>
    /// LAME's own numbers for its presets.
    /// </summary>
    public enum LAMEPreset
    {
        V1 = 490,
    }

    public class LameMP3FileWriter : IDisposable
    {
        private const string LAME = "libmp3lame.so.0";

        [DllImport(LAME)] private static extern IntPtr lame_init();
        [DllImport(LAME)] private static extern int lame_set_in_samplerate(IntPtr gfp, int rate);
        [DllImport(LAME)] private static extern int lame_set_out_samplerate(IntPtr gfp, int rate);
        [DllImport(LAME)] private static extern int lame_set_num_channels(IntPtr gfp, int channels);
        [DllImport(LAME)] private static extern int lame_set_preset(IntPtr gfp, int preset);
        [DllImport(LAME)] private static extern int lame_init_params(IntPtr gfp);
        [DllImport(LAME)] private static extern int lame_encode_buffer_ieee_float(IntPtr gfp, float[] left, float[] right, int samples, byte[] mp3buf, int size);
        [DllImport(LAME)] private static extern int lame_encode_buffer_interleaved_ieee_float(IntPtr gfp, float[] pcm, int samples, byte[] mp3buf, int size);
        [DllImport(LAME)] private static extern int lame_encode_flush(IntPtr gfp, byte[] mp3buf, int size);
        [DllImport(LAME)] private static extern UIntPtr lame_get_lametag_frame(IntPtr gfp, byte[] buffer, UIntPtr size);
        [DllImport(LAME)] private static extern int lame_close(IntPtr gfp);

        private readonly int m_Channels;
        private FileStream m_File;
        private IntPtr m_Lame;
        private byte[] m_Mp3Buffer = new byte[8192];

        /// <summary>
        /// The format must be 32-bit float with one or two channels, as the capture delivers; no
        /// ID3 tag is written.
        /// </summary>
        public LameMP3FileWriter(string outFileName, WaveFormat format, LAMEPreset quality, object id3)
        {
            m_Channels = format.Channels;
            m_Lame = lame_init();
            lame_set_in_samplerate(m_Lame, format.SampleRate);
            lame_set_out_samplerate(m_Lame, format.SampleRate);
            lame_set_num_channels(m_Lame, m_Channels);
            lame_set_preset(m_Lame, (int)quality);
            if (lame_init_params(m_Lame) < 0)
            {
                lame_close(m_Lame);
                throw new ArgumentException("LAME cannot encode this format.", nameof(format));
            }
            m_File = new FileStream(outFileName, FileMode.Create, FileAccess.Write);
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            float[] pcm = new float[count / 4];
            Buffer.BlockCopy(buffer, offset, pcm, 0, pcm.Length * 4);
            int samples = pcm.Length / m_Channels;
            // LAME's worst case is 1.25 times the samples plus 7200 bytes.
            int size = samples * 5 / 4 + 7200;
            if (m_Mp3Buffer.Length < size)
            {
                m_Mp3Buffer = new byte[size];
            }
            int written = m_Channels == 1
                ? lame_encode_buffer_ieee_float(m_Lame, pcm, pcm, samples, m_Mp3Buffer, m_Mp3Buffer.Length)
                : lame_encode_buffer_interleaved_ieee_float(m_Lame, pcm, samples, m_Mp3Buffer, m_Mp3Buffer.Length);
            if (written < 0)
            {
                throw new IOException("LAME failed to encode: " + written);
            }
            m_File.Write(m_Mp3Buffer, 0, written);
        }

        /// <summary>
        /// Writes the last frames and the VBR header into the first frame; a second call does nothing.
        /// </summary>
        public void Dispose()
        {
            if (m_File == null)
            {
                return;
            }
            int written = lame_encode_flush(m_Lame, m_Mp3Buffer, m_Mp3Buffer.Length);
            if (written > 0)
            {
                m_File.Write(m_Mp3Buffer, 0, written);
            }
            int tagSize = (int)lame_get_lametag_frame(m_Lame, m_Mp3Buffer, (UIntPtr)m_Mp3Buffer.Length);
            if (tagSize > 0 && tagSize <= m_Mp3Buffer.Length)
            {
                m_File.Seek(0, SeekOrigin.Begin);
                m_File.Write(m_Mp3Buffer, 0, tagSize);
            }
            lame_close(m_Lame);
            m_File.Dispose();
            m_File = null;
        }
    }
}
