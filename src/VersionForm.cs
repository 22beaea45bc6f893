/*
 * Fills a fixed dialog's title and three labels at construction from the running assembly's name
 * and version and the Maker resource. InitializeComponent has to run first, because it creates the
 * labels that these lines write to.
 */
using RecordVoiceFromDevice.Properties;
using System.Reflection;
using System.Windows.Forms;

namespace RecordVoiceFromDevice
{
    /// <summary>
    /// Shows the program's name, its assembly version and its maker. The texts come from the
    /// assembly and Resources.Maker, so the window needs no resources of its own.
    /// </summary>
    public class VersionForm : Form
    {
        private Label m_NameLabel;
        private Label m_VersionLabel;
        private Label m_MakerLabel;

        public VersionForm()
        {
            InitializeComponent();

            AssemblyName assembly = Assembly.GetExecutingAssembly().GetName();
            Text = assembly.Name;
            m_NameLabel.Text = assembly.Name;
            m_VersionLabel.Text = "Version " + assembly.Version;
            m_MakerLabel.Text = Resources.Maker;
        }

        private void InitializeComponent()
        {
            this.m_NameLabel = new System.Windows.Forms.Label();
            this.m_VersionLabel = new System.Windows.Forms.Label();
            this.m_MakerLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_NameLabel
            // 
            this.m_NameLabel.AutoSize = true;
            this.m_NameLabel.Location = new System.Drawing.Point(20, 20);
            this.m_NameLabel.Name = "m_NameLabel";
            // 
            // m_VersionLabel
            // 
            this.m_VersionLabel.AutoSize = true;
            this.m_VersionLabel.Location = new System.Drawing.Point(20, 45);
            this.m_VersionLabel.Name = "m_VersionLabel";
            // 
            // m_MakerLabel
            // 
            this.m_MakerLabel.AutoSize = true;
            this.m_MakerLabel.Location = new System.Drawing.Point(20, 70);
            this.m_MakerLabel.Name = "m_MakerLabel";
            // 
            // VersionForm
            // 
            this.ClientSize = new System.Drawing.Size(300, 105);
            this.Controls.Add(this.m_NameLabel);
            this.Controls.Add(this.m_VersionLabel);
            this.Controls.Add(this.m_MakerLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VersionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
