namespace RecordVoiceFromDevice
{
    partial class RecordVoiceFromDeviceForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordVoiceFromDeviceForm));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.m_SelectRecordSrcGroupBox = new System.Windows.Forms.GroupBox();
            this.m_UpdateButton = new System.Windows.Forms.Button();
            this.m_ChannelLabel = new System.Windows.Forms.Label();
            this.m_ChannelComboBox = new System.Windows.Forms.ComboBox();
            this.m_ComboBoxSampleRate = new System.Windows.Forms.ComboBox();
            this.m_SampleLabel = new System.Windows.Forms.Label();
            this.m_ComboWasapiLoopbackDevices = new System.Windows.Forms.ComboBox();
            this.m_DeviceLabel = new System.Windows.Forms.Label();
            this.m_OutPutgroupBox = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_FileKindComboBox = new System.Windows.Forms.ComboBox();
            this.m_OutputFileButtonClass = new FileButtonClass();
            this.m_StartButton = new System.Windows.Forms.Button();
            this.m_ControlGroupBox = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_DisPlayTimer = new System.Windows.Forms.Label();
            this.m_AutoStopCheckBox = new System.Windows.Forms.CheckBox();
            this.m_AutoStopGroupBox = new System.Windows.Forms.GroupBox();
            this.m_SecLabel = new System.Windows.Forms.Label();
            this.m_SecNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.m_MinLabel = new System.Windows.Forms.Label();
            this.m_MinNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.m_PlayButton = new System.Windows.Forms.Button();
            this.m_StopButton = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.versionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versionToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_Timer = new System.Windows.Forms.Timer(this.components);
            this.m_SelectRecordSrcGroupBox.SuspendLayout();
            this.m_OutPutgroupBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.m_ControlGroupBox.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.m_AutoStopGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_SecNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_MinNumericUpDown)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_chart)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_SelectRecordSrcGroupBox
            // 
            this.m_SelectRecordSrcGroupBox.Controls.Add(this.m_UpdateButton);
            this.m_SelectRecordSrcGroupBox.Controls.Add(this.m_ChannelLabel);
            this.m_SelectRecordSrcGroupBox.Controls.Add(this.m_ChannelComboBox);
            this.m_SelectRecordSrcGroupBox.Controls.Add(this.m_ComboBoxSampleRate);
            this.m_SelectRecordSrcGroupBox.Controls.Add(this.m_SampleLabel);
            this.m_SelectRecordSrcGroupBox.Controls.Add(this.m_ComboWasapiLoopbackDevices);
            this.m_SelectRecordSrcGroupBox.Controls.Add(this.m_DeviceLabel);
            resources.ApplyResources(this.m_SelectRecordSrcGroupBox, "m_SelectRecordSrcGroupBox");
            this.m_SelectRecordSrcGroupBox.Name = "m_SelectRecordSrcGroupBox";
            this.m_SelectRecordSrcGroupBox.TabStop = false;
            // 
            // m_UpdateButton
            // 
            resources.ApplyResources(this.m_UpdateButton, "m_UpdateButton");
            this.m_UpdateButton.Name = "m_UpdateButton";
            this.m_UpdateButton.UseVisualStyleBackColor = true;
            this.m_UpdateButton.Click += new System.EventHandler(this.UpdateButton_Click);
            // 
            // m_ChannelLabel
            // 
            resources.ApplyResources(this.m_ChannelLabel, "m_ChannelLabel");
            this.m_ChannelLabel.Name = "m_ChannelLabel";
            // 
            // m_ChannelComboBox
            // 
            this.m_ChannelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ChannelComboBox.FormattingEnabled = true;
            this.m_ChannelComboBox.Items.AddRange(new object[] {
            resources.GetString("m_ChannelComboBox.Items"),
            resources.GetString("m_ChannelComboBox.Items1")});
            resources.ApplyResources(this.m_ChannelComboBox, "m_ChannelComboBox");
            this.m_ChannelComboBox.Name = "m_ChannelComboBox";
            // 
            // m_ComboBoxSampleRate
            // 
            this.m_ComboBoxSampleRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxSampleRate.FormattingEnabled = true;
            this.m_ComboBoxSampleRate.Items.AddRange(new object[] {
            resources.GetString("m_ComboBoxSampleRate.Items"),
            resources.GetString("m_ComboBoxSampleRate.Items1"),
            resources.GetString("m_ComboBoxSampleRate.Items2"),
            resources.GetString("m_ComboBoxSampleRate.Items3"),
            resources.GetString("m_ComboBoxSampleRate.Items4"),
            resources.GetString("m_ComboBoxSampleRate.Items5")});
            resources.ApplyResources(this.m_ComboBoxSampleRate, "m_ComboBoxSampleRate");
            this.m_ComboBoxSampleRate.Name = "m_ComboBoxSampleRate";
            // 
            // m_SampleLabel
            // 
            resources.ApplyResources(this.m_SampleLabel, "m_SampleLabel");
            this.m_SampleLabel.Name = "m_SampleLabel";
            // 
            // m_ComboWasapiLoopbackDevices
            // 
            this.m_ComboWasapiLoopbackDevices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboWasapiLoopbackDevices.FormattingEnabled = true;
            resources.ApplyResources(this.m_ComboWasapiLoopbackDevices, "m_ComboWasapiLoopbackDevices");
            this.m_ComboWasapiLoopbackDevices.Name = "m_ComboWasapiLoopbackDevices";
            // 
            // m_DeviceLabel
            // 
            resources.ApplyResources(this.m_DeviceLabel, "m_DeviceLabel");
            this.m_DeviceLabel.Name = "m_DeviceLabel";
            // 
            // m_OutPutgroupBox
            // 
            this.m_OutPutgroupBox.Controls.Add(this.groupBox1);
            this.m_OutPutgroupBox.Controls.Add(this.m_OutputFileButtonClass);
            resources.ApplyResources(this.m_OutPutgroupBox, "m_OutPutgroupBox");
            this.m_OutPutgroupBox.Name = "m_OutPutgroupBox";
            this.m_OutPutgroupBox.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_FileKindComboBox);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // m_FileKindComboBox
            // 
            resources.ApplyResources(this.m_FileKindComboBox, "m_FileKindComboBox");
            this.m_FileKindComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_FileKindComboBox.FormattingEnabled = true;
            this.m_FileKindComboBox.Items.AddRange(new object[] {
            resources.GetString("m_FileKindComboBox.Items"),
            resources.GetString("m_FileKindComboBox.Items1")});
            this.m_FileKindComboBox.Name = "m_FileKindComboBox";
            this.m_FileKindComboBox.SelectedIndexChanged += new System.EventHandler(this.FileKindComboBox_SelectedIndexChanged);
            // 
            // m_OutputFileButtonClass
            // 
            this.m_OutputFileButtonClass.ButtonText = "ファイル(&F)";
            this.m_OutputFileButtonClass.FileExt = "";
            this.m_OutputFileButtonClass.FileName = "";
            this.m_OutputFileButtonClass.FileType = "WAV File|*.wav";
            this.m_OutputFileButtonClass.IsSaveFile = true;
            resources.ApplyResources(this.m_OutputFileButtonClass, "m_OutputFileButtonClass");
            this.m_OutputFileButtonClass.Name = "m_OutputFileButtonClass";
            this.m_OutputFileButtonClass.TitleText = "保存ファイル設定";
            this.m_OutputFileButtonClass.Title = "请选择保存录音结果的文件";
            this.m_OutputFileButtonClass.ToolTip = "";
            // 
            // m_StartButton
            // 
            this.m_StartButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.m_StartButton, "m_StartButton");
            this.m_StartButton.Name = "m_StartButton";
            this.m_StartButton.UseVisualStyleBackColor = true;
            this.m_StartButton.Click += new System.EventHandler(this.StartButton_Click);
            // 
            // m_ControlGroupBox
            // 
            this.m_ControlGroupBox.Controls.Add(this.groupBox2);
            this.m_ControlGroupBox.Controls.Add(this.m_AutoStopCheckBox);
            this.m_ControlGroupBox.Controls.Add(this.m_AutoStopGroupBox);
            this.m_ControlGroupBox.Controls.Add(this.m_PlayButton);
            this.m_ControlGroupBox.Controls.Add(this.m_StopButton);
            this.m_ControlGroupBox.Controls.Add(this.m_StartButton);
            resources.ApplyResources(this.m_ControlGroupBox, "m_ControlGroupBox");
            this.m_ControlGroupBox.Name = "m_ControlGroupBox";
            this.m_ControlGroupBox.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_DisPlayTimer);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // m_DisPlayTimer
            // 
            resources.ApplyResources(this.m_DisPlayTimer, "m_DisPlayTimer");
            this.m_DisPlayTimer.Name = "m_DisPlayTimer";
            // 
            // m_AutoStopCheckBox
            // 
            resources.ApplyResources(this.m_AutoStopCheckBox, "m_AutoStopCheckBox");
            this.m_AutoStopCheckBox.Name = "m_AutoStopCheckBox";
            this.m_AutoStopCheckBox.UseVisualStyleBackColor = true;
            this.m_AutoStopCheckBox.CheckedChanged += new System.EventHandler(this.AutoStopCheckBox_CheckedChanged);
            // 
            // m_AutoStopGroupBox
            // 
            this.m_AutoStopGroupBox.Controls.Add(this.m_SecLabel);
            this.m_AutoStopGroupBox.Controls.Add(this.m_SecNumericUpDown);
            this.m_AutoStopGroupBox.Controls.Add(this.m_MinLabel);
            this.m_AutoStopGroupBox.Controls.Add(this.m_MinNumericUpDown);
            resources.ApplyResources(this.m_AutoStopGroupBox, "m_AutoStopGroupBox");
            this.m_AutoStopGroupBox.Name = "m_AutoStopGroupBox";
            this.m_AutoStopGroupBox.TabStop = false;
            // 
            // m_SecLabel
            // 
            resources.ApplyResources(this.m_SecLabel, "m_SecLabel");
            this.m_SecLabel.Name = "m_SecLabel";
            // 
            // m_SecNumericUpDown
            // 
            resources.ApplyResources(this.m_SecNumericUpDown, "m_SecNumericUpDown");
            this.m_SecNumericUpDown.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.m_SecNumericUpDown.Name = "m_SecNumericUpDown";
            // 
            // m_MinLabel
            // 
            resources.ApplyResources(this.m_MinLabel, "m_MinLabel");
            this.m_MinLabel.Name = "m_MinLabel";
            // 
            // m_MinNumericUpDown
            // 
            resources.ApplyResources(this.m_MinNumericUpDown, "m_MinNumericUpDown");
            this.m_MinNumericUpDown.Name = "m_MinNumericUpDown";
            // 
            // m_PlayButton
            // 
            resources.ApplyResources(this.m_PlayButton, "m_PlayButton");
            this.m_PlayButton.Name = "m_PlayButton";
            this.m_PlayButton.UseVisualStyleBackColor = true;
            this.m_PlayButton.Click += new System.EventHandler(this.PlayButton_Click);
            // 
            // m_StopButton
            // 
            resources.ApplyResources(this.m_StopButton, "m_StopButton");
            this.m_StopButton.Name = "m_StopButton";
            this.m_StopButton.UseVisualStyleBackColor = true;
            this.m_StopButton.Click += new System.EventHandler(this.OnButtonStopRecordingClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_chart);
            this.panel1.Controls.Add(this.m_ControlGroupBox);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // m_chart
            // 
            chartArea1.Name = "ChartArea1";
            this.m_chart.ChartAreas.Add(chartArea1);
            resources.ApplyResources(this.m_chart, "m_chart");
            legend1.Name = "Legend1";
            this.m_chart.Legends.Add(legend1);
            this.m_chart.Name = "m_chart";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series1.Legend = "Legend1";
            series1.Name = "Wave";
            this.m_chart.Series.Add(series1);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.versionToolStripMenuItem});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // versionToolStripMenuItem
            // 
            this.versionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.versionToolStripMenuItem1});
            this.versionToolStripMenuItem.Name = "versionToolStripMenuItem";
            resources.ApplyResources(this.versionToolStripMenuItem, "versionToolStripMenuItem");
            // 
            // versionToolStripMenuItem1
            // 
            this.versionToolStripMenuItem1.Name = "versionToolStripMenuItem1";
            resources.ApplyResources(this.versionToolStripMenuItem1, "versionToolStripMenuItem1");
            this.versionToolStripMenuItem1.Click += new System.EventHandler(this.VersionToolStripMenuItem1_Click);
            // 
            // m_Timer
            // 
            this.m_Timer.Tick += new System.EventHandler(this.Timer_Tick);
            // 
            // RecordVoiceFromDeviceForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.m_OutPutgroupBox);
            this.Controls.Add(this.m_SelectRecordSrcGroupBox);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "RecordVoiceFromDeviceForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.RecordVoiceFromDeviceForm_FormClosed);
            this.Load += new System.EventHandler(this.Form_Load);
            this.m_SelectRecordSrcGroupBox.ResumeLayout(false);
            this.m_SelectRecordSrcGroupBox.PerformLayout();
            this.m_OutPutgroupBox.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.m_ControlGroupBox.ResumeLayout(false);
            this.m_ControlGroupBox.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.m_AutoStopGroupBox.ResumeLayout(false);
            this.m_AutoStopGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_SecNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_MinNumericUpDown)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_chart)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox m_SelectRecordSrcGroupBox;
        private System.Windows.Forms.Button m_UpdateButton;
        private System.Windows.Forms.Label m_ChannelLabel;
        private System.Windows.Forms.ComboBox m_ChannelComboBox;
        private System.Windows.Forms.ComboBox m_ComboBoxSampleRate;
        private System.Windows.Forms.Label m_SampleLabel;
        private System.Windows.Forms.ComboBox m_ComboWasapiLoopbackDevices;
        private System.Windows.Forms.Label m_DeviceLabel;
        private System.Windows.Forms.GroupBox m_OutPutgroupBox;
        private FileButtonClass m_OutputFileButtonClass;
        private System.Windows.Forms.Button m_StartButton;
        private System.Windows.Forms.GroupBox m_ControlGroupBox;
        private System.Windows.Forms.Button m_StopButton;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button m_PlayButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox m_FileKindComboBox;
        private System.Windows.Forms.DataVisualization.Charting.Chart m_chart;
        private System.Windows.Forms.ToolTip m_ToolTip;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem versionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem versionToolStripMenuItem1;
        private System.Windows.Forms.CheckBox m_AutoStopCheckBox;
        private System.Windows.Forms.GroupBox m_AutoStopGroupBox;
        private System.Windows.Forms.Label m_SecLabel;
        private System.Windows.Forms.NumericUpDown m_SecNumericUpDown;
        private System.Windows.Forms.Label m_MinLabel;
        private System.Windows.Forms.NumericUpDown m_MinNumericUpDown;
        private System.Windows.Forms.Timer m_Timer;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label m_DisPlayTimer;
    }
}
