/*
 * A user control in which a path can be typed, dropped onto the text box, or picked with a file
 * dialog opened by the button. FileName reads and writes that text box directly. FileType, FileExt
 * and Title are only stored until a click, when they configure a new dialog. IsSaveFile chooses
 * whether that dialog is a save or an open dialog.
 */
using System;
using System.Windows.Forms;

namespace RecordVoiceFromDevice
{
    public class FileButtonClass : UserControl
    {
        /// <summary>
        /// Set through IsSaveFile: true gives a SaveFileDialog, false (the default) an
        /// OpenFileDialog.
        /// </summary>
        private bool m_IsSave_OpenFile;

        private System.ComponentModel.IContainer components;
        private GroupBox m_TitleGroupBox;
        private Drop_DragTextBox m_File_drop_DragTextBox;
        private Label label1;
        private Button m_FileButton;
        private ToolTip m_toolTip;

        public FileButtonClass()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Dialog filter in pairs of description and pattern separated by '|', for example "All
        /// File|*.*".
        /// </summary>
        private string m_FileType="All File|*.*";
        private string m_FileExt=string.Empty;
        private string m_Title="Select the file";

        /// <summary>
        /// The tooltip is attached to the text box only, not to the button or group box.
        /// </summary>
        public string ToolTip
        {
            get { return m_toolTip.GetToolTip(this.m_File_drop_DragTextBox);  }
            set { m_toolTip.SetToolTip(this.m_File_drop_DragTextBox,value);   }
        }

        public string TitleText
        {
            get { return m_TitleGroupBox.Text;  }
            set { m_TitleGroupBox.Text=value;   }
        }

        public string FileName
        {
            get { return m_File_drop_DragTextBox.Text;  }
            set { m_File_drop_DragTextBox.Text=value;   }
        }

        public bool IsSaveFile
        {
            get { return m_IsSave_OpenFile;     }
            set { m_IsSave_OpenFile=value;  }
        }

        public string FileType
        {
            get { return m_FileType;    }
            set { m_FileType=value;     }
        }

        public string FileExt
        {
            get { return m_FileExt;     }
            set { m_FileExt=value;      }
        } 

        public string Title
        {
            get { return m_Title;       }
            set { m_Title=value;        }
        }

        public string ButtonText
        {
            get { return m_FileButton.Text;  }
            set { m_FileButton.Text=value;   }
        }

        private void m_FileButton_Click(object sender, EventArgs e)
        {
            // Typed as the common FileDialog base so the filter, extension and title setup below
            // serves both dialog kinds.
            FileDialog FileDlg;
            if ( m_IsSave_OpenFile )
            {
                FileDlg=new SaveFileDialog();
            }
            else
            {
                FileDlg=new OpenFileDialog();
            }      
            FileDlg.Filter=m_FileType;
            FileDlg.DefaultExt=m_FileExt;
            FileDlg.Title=m_Title;
            // If the dialog is cancelled, the current text stays unchanged.
            if ( FileDlg.ShowDialog()==DialogResult.OK )
            {
                m_File_drop_DragTextBox.Text=FileDlg.FileName;
            }
            // A new dialog is built on each click and disposed here, so property changes made
            // between clicks take effect on the next click.
            FileDlg.Dispose();
        }

        /// <summary>
        /// Disposing components also disposes the tooltip, which was created inside that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The button is docked to the right, label1 acts as a 12-pixel gap, and the text box fills
        /// the rest; AllowDrop true lets the text box receive drops.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_TitleGroupBox = new System.Windows.Forms.GroupBox();
            this.m_File_drop_DragTextBox = new RecordVoiceFromDevice.Drop_DragTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.m_FileButton = new System.Windows.Forms.Button();
            this.m_toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_TitleGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TitleGroupBox
            // 
            this.m_TitleGroupBox.Controls.Add(this.m_File_drop_DragTextBox);
            this.m_TitleGroupBox.Controls.Add(this.label1);
            this.m_TitleGroupBox.Controls.Add(this.m_FileButton);
            this.m_TitleGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TitleGroupBox.Location = new System.Drawing.Point(0, 0);
            this.m_TitleGroupBox.Name = "m_TitleGroupBox";
            this.m_TitleGroupBox.Size = new System.Drawing.Size(485, 44);
            this.m_TitleGroupBox.TabIndex = 0;
            this.m_TitleGroupBox.TabStop = false;
            this.m_TitleGroupBox.Text = "groupBox1";
            // 
            // m_File_drop_DragTextBox
            // 
            this.m_File_drop_DragTextBox.AllowDrop = true;
            this.m_File_drop_DragTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_File_drop_DragTextBox.Location = new System.Drawing.Point(3, 15);
            this.m_File_drop_DragTextBox.Name = "m_File_drop_DragTextBox";
            this.m_File_drop_DragTextBox.Size = new System.Drawing.Size(392, 19);
            this.m_File_drop_DragTextBox.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Right;
            this.label1.Location = new System.Drawing.Point(395, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(12, 26);
            this.label1.TabIndex = 1;
            // 
            // m_FileButton
            // 
            this.m_FileButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_FileButton.Location = new System.Drawing.Point(407, 15);
            this.m_FileButton.Name = "m_FileButton";
            this.m_FileButton.Size = new System.Drawing.Size(75, 26);
            this.m_FileButton.TabIndex = 0;
            this.m_FileButton.Text = "button1";
            this.m_FileButton.UseVisualStyleBackColor = true;
            this.m_FileButton.Click += new System.EventHandler(this.m_FileButton_Click);
            // 
            // FileButtonClass
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_TitleGroupBox);
            this.Name = "FileButtonClass";
            this.Size = new System.Drawing.Size(485, 44);
            this.m_TitleGroupBox.ResumeLayout(false);
            this.m_TitleGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
