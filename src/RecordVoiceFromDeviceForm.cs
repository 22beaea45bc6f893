/*
 * Records whatever a chosen output device is playing, through WASAPI loopback capture, into an MP3
 * or WAV file, and shows a coarse waveform and the elapsed time while it runs. Form_Load fills the
 * device list and default choices. StartButton_Click checks the inputs, can arm the auto-stop
 * timer, then creates the capture device and one writer and starts capture. Each captured buffer
 * reaches OnDataAvailable on the UI thread, where it is written to the writer picked by the
 * file-kind combo and reduced to min/max chart points. The Stop button or the timer calls
 * StopRecording, and OnRecordingStopped stops the timer, disposes the writers and re-enables the
 * controls.
 */
using NAudio.CoreAudioApi;
using NAudio.Lame;
using NAudio.Wave;
using RecordVoiceFromDevice.Properties;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;

namespace RecordVoiceFromDevice
{
    public partial class RecordVoiceFromDeviceForm : Form
    {
        #region Private Members

        /// <summary>
        /// Replaced at each start and disposed when the form closes.
        /// </summary>
        private IWaveIn CaptureDevice;
        /// <summary>
        /// Only the writer that matches the file kind is created at each start, and OnDataAvailable
        /// uses the same combo index to choose which one to write to.
        /// </summary>
        private WaveFileWriter WriterToFile;
        private LameMP3FileWriter WriterToMp3File;
        /// <summary>
        /// Number of samples reduced to one min/max pair, and also the chart point count above
        /// which the chart is cleared at the next buffer.
        /// </summary>
        private const int SAMPLENUM_FOR_GRAPH = 1000;
        /// <summary>
        /// Once the chart holds more points than this, the rest of the current buffer is not drawn.
        /// </summary>
        private const int MAX_GRAPH_X = 1000;
        /// <summary>
        /// A min or max whose magnitude is at or below 0.1 is not plotted, so near-silence adds no
        /// points.
        /// </summary>
        private const float CAN_DRAW_NUM = 0.1f;
        /// <summary>
        /// Set just before StartRecording, and read by OnDataAvailable for the elapsed-time label.
        /// </summary>
        private DateTime m_RecordTime;
        /// <summary>
        /// Scratch block reused across buffers, and refilled from index 0 for each block.
        /// </summary>
        private float[] DrawPoint = new float[SAMPLENUM_FOR_GRAPH];

        #endregion

        /// <summary>
        /// Values double as indexes into m_FileKindComboBox, so MP3 is item 0 and WAV is item 1, in
        /// the order of the combo's items.
        /// </summary>
        private enum SaveFileType
        {
            SaveFileTypeMP3,
            SaveFileTypeWAV,
        };

        public RecordVoiceFromDeviceForm()
        {
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            LoadWasapiDevicesCombo();

            // Picks the fifth sample-rate item and the second channel item, and CreateWaveInDevice
            // turns channel index 1 into 2 channels.
            m_ComboBoxSampleRate.SelectedIndex = 4;
            m_ChannelComboBox.SelectedIndex = 1;
            // The change from the initial -1 fires FileKindComboBox_SelectedIndexChanged, which sets
            // the mp3 extension and filter.
            m_FileKindComboBox.SelectedIndex = (int)SaveFileType.SaveFileTypeMP3;

            m_ToolTip.SetToolTip(m_ComboWasapiLoopbackDevices, Resources.ToolTipDevice);
            m_ToolTip.SetToolTip(m_FileKindComboBox, Resources.ToolTipSaveTo);
            m_ToolTip.SetToolTip(m_PlayButton, Resources.ToolTipPlay);
            m_ToolTip.SetToolTip(m_StartButton, Resources.ToolTipStart);
            m_ToolTip.SetToolTip(m_StopButton, Resources.ToolTipStop);
            m_ToolTip.SetToolTip(m_UpdateButton, Resources.ToolTipUpdate);

            // These resource texts replace the title and button texts the designer set on the file
            // button.
            m_OutputFileButtonClass.ToolTip = Resources.ToolTipFile;
            m_OutputFileButtonClass.Title = Resources.FileSaveTitle;
            m_OutputFileButtonClass.TitleText = Resources.FileSaveBoxTitle;
            m_OutputFileButtonClass.ButtonText = Resources.File;
            m_ToolTip.SetToolTip(m_chart, Resources.ToolTipChart);

            m_ToolTip.SetToolTip(m_AutoStopCheckBox, Resources.ToolTipAutoStopCheck);
            m_ToolTip.SetToolTip(m_MinNumericUpDown, Resources.ToolTipAutoStopMin);
            m_ToolTip.SetToolTip(m_SecNumericUpDown, Resources.ToolTipAutoStopSec);
        }

        /// <summary>
        /// Lists active render endpoints, because loopback records what an output plays. Binding
        /// the list as DataSource makes SelectedItem an MMDevice, which CreateWaveInDevice casts.
        /// With no devices nothing is selected, and StartButton_Click refuses to start.
        /// </summary>
        private void LoadWasapiDevicesCombo()
        {
            var deviceEnum = new MMDeviceEnumerator();
            List<MMDevice> devices = deviceEnum.EnumerateAudioEndPoints(DataFlow.Render, DeviceState.Active).ToList();
            // Only the enumerator is disposed here, while the listed devices stay in the combo's
            // data source.
            deviceEnum.Dispose();
            m_ComboWasapiLoopbackDevices.DataSource = devices;
            m_ComboWasapiLoopbackDevices.DisplayMember = "FriendlyName";
            if (m_ComboWasapiLoopbackDevices.Items.Count > 0)
            {
                m_ComboWasapiLoopbackDevices.SelectedIndex = 0;
            }
        }

        private void UpdateButton_Click(object sender, EventArgs e)
        {
            try
            {
                LoadWasapiDevicesCombo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Checks run in order: at least one device, then a file name, then the auto-stop time. Any
        /// exception from device or writer creation is shown in the catch, and the controls stay
        /// enabled.
        /// </summary>
        private void StartButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_ComboWasapiLoopbackDevices.Items.Count > 0)
                {
                    if (!string.IsNullOrEmpty(m_OutputFileButtonClass.FileName))
                    {
                        bool ContinueFlag = true;

                        if (m_AutoStopCheckBox.Checked)
                        {
                            int wMin = (int)m_MinNumericUpDown.Value;
                            int wSec = (int)m_SecNumericUpDown.Value;

                            // For example, 1 min and 30 s give 90 s, so the timer interval is
                            // 90000 ms and its first tick stops the recording.
                            int wSecond = wMin * 60 + wSec;
                            if (wSecond > 0)
                            {
                                m_Timer.Interval = wSecond * 1000;
                                m_Timer.Enabled = true;
                            }
                            else
                            {
                                // A zero duration asks the user. Yes records with no timer, and No
                                // skips the start and moves focus to the minutes box.
                                DialogResult wResult = MessageBox.Show(
                                                       Resources.NoTimersetting,
                                                       Resources.Warning,
                                                       MessageBoxButtons.YesNo,
                                                       MessageBoxIcon.Warning);

                                ContinueFlag = wResult == DialogResult.Yes;
                            }

                        }

                        if (ContinueFlag)
                        {
                            // Created at each start, so the device and format chosen now are used.
                            CaptureDevice?.Dispose();
                            CaptureDevice = CreateWaveInDevice();

                            if (m_FileKindComboBox.SelectedIndex == (int)SaveFileType.SaveFileTypeMP3)
                            {
                                // The writer takes the capture's IEEE float format, so the file
                                // receives the samples exactly as captured.
                                WriterToMp3File = new LameMP3FileWriter(m_OutputFileButtonClass.FileName, CaptureDevice.WaveFormat, LAMEPreset.V1, null);
                            }
                            else
                            {
                                WriterToFile = new WaveFileWriter(m_OutputFileButtonClass.FileName, CaptureDevice.WaveFormat);
                            }
                            // Stamped before StartRecording so that the first buffer shows the
                            // time from this point.
                            m_RecordTime = DateTime.Now;
                            CaptureDevice.StartRecording();
                            SetControlStates(true);
                        }
                        else
                        {
                            m_MinNumericUpDown.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show(Resources.ErrNoFile, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        m_OutputFileButtonClass.Focus();
                    }
                }
                else
                {
                    MessageBox.Show(Resources.ErrNodevice, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// While recording only Stop is usable. Disabling m_OutPutgroupBox also disables the
        /// file-kind combo inside it, which keeps the writer choice in OnDataAvailable fixed during
        /// a recording.
        /// </summary>
        private void SetControlStates(bool isRecording)
        {

            Button[] buttons = { m_PlayButton };
            buttons.ToList().ForEach(o => o.Enabled = !isRecording);

            GroupBox[] groupBoxes = { m_SelectRecordSrcGroupBox, m_OutPutgroupBox };
            groupBoxes.ToList().ForEach(o => o.Enabled = !isRecording);
            // As AutoStopCheckBox_CheckedChanged sets it, minutes and seconds only while checked.
            m_AutoStopGroupBox.Enabled = !isRecording && m_AutoStopCheckBox.Checked;

            m_AutoStopCheckBox.Enabled = !isRecording;
            m_StartButton.Enabled = !isRecording;

            m_StopButton.Enabled = isRecording;
        }

        /// <summary>
        /// The sample rate is parsed from the combo item's text, so every item must be an integer
        /// string. The channel count is index plus one, so index 0 gives 1 channel and index 1
        /// gives 2. The 32-bit float format is what OnDataAvailable relies on when it reads 4 bytes
        /// per sample. Handlers are attached to each new device.
        /// </summary>
        private IWaveIn CreateWaveInDevice()
        {
            var captureDevice = new WasapiLoopbackCapture((MMDevice)m_ComboWasapiLoopbackDevices.SelectedItem);
            int sampleRate = int.Parse((string)m_ComboBoxSampleRate.SelectedItem);
            int channelNumber = m_ChannelComboBox.SelectedIndex + 1;
            captureDevice.WaveFormat = WaveFormat.CreateIeeeFloatWaveFormat(sampleRate, channelNumber);

            captureDevice.DataAvailable += OnDataAvailable;
            captureDevice.RecordingStopped += OnRecordingStopped;
            return captureDevice;
        }

        private void OnDataAvailable(object sender, WaveInEventArgs e)
        {
            // DataAvailable is raised off the UI thread, and controls and writers are touched only
            // on the UI thread. The capture overwrites its buffer with the next delivery, so the
            // UI thread gets a copy.
            if (InvokeRequired)
            {
                // Take(BytesRecorded).ToArray() copies only the valid bytes, so the re-posted call
                // sees a buffer exactly BytesRecorded long.
                BeginInvoke(new EventHandler<WaveInEventArgs>(OnDataAvailable), sender, new WaveInEventArgs(e.Buffer.Take(e.BytesRecorded).ToArray(), e.BytesRecorded));
            }
            else
            {
                try
                {
                    // The raw bytes go to the file before any drawing, so the break below limits
                    // only the chart and never the saved audio.
                    if (m_FileKindComboBox.SelectedIndex == (int)SaveFileType.SaveFileTypeMP3)
                    {
                        WriterToMp3File.Write(e.Buffer, 0, e.BytesRecorded);
                    }
                    else
                    {
                        WriterToFile.Write(e.Buffer, 0, e.BytesRecorded);
                    }
                    if (m_chart.Series["Wave"].Points.Count > SAMPLENUM_FOR_GRAPH)
                    {
                        m_chart.Series["Wave"].Points.Clear();
                    }

                    int DrawPointIndex = 0;
                    // Each 4 bytes are one float sample. With 2 channels the samples alternate, so
                    // both channels fall into the same block.
                    for (int i = 0; i < e.BytesRecorded; i += 4)
                    {

                        DrawPoint[DrawPointIndex] = BitConverter.ToSingle(e.Buffer, i);
                        DrawPointIndex++;

                        float wMax = float.MinValue;
                        float wMin = float.MaxValue;

                        // A block closes when 1000 samples are gathered or at the buffer's last
                        // sample. For example, 4800 bytes hold 1200 floats, which close as a block
                        // of 1000 and then a block of 200 at i = 4796, since 4796 + 4 >= 4800.
                        if (DrawPointIndex >= DrawPoint.Length || i + 4 >= e.BytesRecorded)
                        {
                            for (int wCnt = 0; wCnt < DrawPointIndex; wCnt++)
                            {
                                if (DrawPoint[wCnt] > wMax)
                                {
                                    wMax = DrawPoint[wCnt];
                                }
                                if (DrawPoint[wCnt] < wMin)
                                {
                                    wMin = DrawPoint[wCnt];
                                }

                            }

                            DrawPointIndex = 0;

                            // Each block adds at most two points, its min and then its max.
                            if (Math.Abs(wMin) > CAN_DRAW_NUM)
                            {
                                m_chart.Series["Wave"].Points.Add(wMin);
                            }
                            if (Math.Abs(wMax) > CAN_DRAW_NUM)
                            {
                                m_chart.Series["Wave"].Points.Add(wMax);
                            }
                            if (m_chart.Series["Wave"].Points.Count > MAX_GRAPH_X)
                            {
                                // This leaves the chart above 1000 points, so the next buffer
                                // starts by clearing it.
                                break;
                            }
                        }

                    }

                    TimeSpan wTime = DateTime.Now - m_RecordTime;
                    m_DisPlayTimer.Text = DeleteDot(wTime.ToString());
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Cuts everything from the last '.' onward, so "00:01:23.4567890" becomes "00:01:23", and
        /// a string with no '.' comes back unchanged.
        /// </summary>
        private string DeleteDot(string Str)
        {
            string wStr = Str;

            int index = Str.LastIndexOf('.');
            if (index >= 0)
            {
                wStr = Str.Remove(index);
            }

            return wStr;
        }

        /// <summary>
        /// The Forms timer repeats, so it is stopped here. Disposing both writers finishes the
        /// file, and a non-null Exception means capture ended because of an error.
        /// </summary>
        private void OnRecordingStopped(object sender, StoppedEventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler<StoppedEventArgs>(OnRecordingStopped), sender, e);
            }
            else
            {
                m_Timer.Enabled = false;

                WriterToFile?.Dispose();
                WriterToMp3File?.Dispose();
                if (e.Exception != null)
                {
                    MessageBox.Show(
                        string.Format("{0}{1}", Resources.ErrorOnRecord, e.Exception.Message), 
                        Resources.Error, 
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Error);
                }

                SetControlStates(false);
            }
        }

        /// <summary>
        /// Only asks the capture to stop, and all cleanup waits for its RecordingStopped event in
        /// OnRecordingStopped.
        /// </summary>
        private void OnButtonStopRecordingClick(object sender, EventArgs e)
        {
            CaptureDevice?.StopRecording();
        }

        private void RecordVoiceFromDeviceForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (CaptureDevice != null)
            {
                CaptureDevice.Dispose();
            }
            WriterToFile?.Dispose();
            WriterToMp3File?.Dispose();
        }

        /// <summary>
        /// Does nothing when no file is set or the file does not exist yet, and otherwise hands the
        /// path to Process.Start.
        /// </summary>
        private void PlayButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(m_OutputFileButtonClass.FileName)
                    && File.Exists(m_OutputFileButtonClass.FileName))
                {
                    Process.Start(m_OutputFileButtonClass.FileName);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs once from Form_Load and then on each user change, replacing the WAV filter the
        /// designer put on the file button.
        /// </summary>
        private void FileKindComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_FileKindComboBox.SelectedIndex == (int)SaveFileType.SaveFileTypeMP3)
            {
                m_OutputFileButtonClass.FileExt = "mp3";
                m_OutputFileButtonClass.FileType = "MP3 File| *.mp3";
            }
            else
            {
                m_OutputFileButtonClass.FileExt = "wav";
                m_OutputFileButtonClass.FileType = "WAV File| *.wav";
            }
        }

        /// <summary>
        /// Opens a new non-modal window on each click.
        /// </summary>
        private void VersionToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            VersionForm form = new VersionForm();
            form.Show();
        }

        /// <summary>
        /// The minutes and seconds boxes can be used only while auto-stop is checked.
        /// </summary>
        private void AutoStopCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            m_AutoStopGroupBox.Enabled = m_AutoStopCheckBox.Checked;
        }

        /// <summary>
        /// The interval equals the auto-stop duration, so the first tick ends the recording, and
        /// OnRecordingStopped then disables the timer.
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            CaptureDevice?.StopRecording();
        }
    }

}
