/*
 * A user control shows two checkboxes whose states are loaded from application settings when it is
 * built. Each state is written back and saved as soon as the user changes it. The bInit flag stops
 * the constructor's own loading from counting as a user change. Read-only properties expose the
 * current checkbox states.
 */
using System;
using System.Windows.Forms;
using SM3.TopconX20.Properties;

namespace SM3.TopconX20
{

    public class CtrlExtraImport : UserControl
    {
        public bool bMerge
        {
            get { return cbMerge.Checked; }
        }

        public bool bWeather
        {
            get { return cbWeather.Checked; }
        }


        /// <summary>
        /// True only inside the constructor, because setting Checked there raises CheckedChanged
        /// and the handlers must then skip saving and messaging.
        /// </summary>
        bool bInit = false;

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private CheckBox cbMerge;
        private CheckBox cbWeather;

        public CtrlExtraImport()
        {
            InitializeComponent();

            // Without this flag, a stored true merge value would be saved again and would show the
            // reopen message at startup.
            bInit = true;
            cbMerge.Checked = Settings.Default.bMerge;
            cbWeather.Checked = Settings.Default.bWeather;
            bInit = false;

        }

        private void cbMerge_CheckedChanged(object sender, EventArgs e)
        {
            if (bInit == false)
            {
                Settings.Default.bMerge = cbMerge.Checked;
                Settings.Default.Save();
                MessageBox.Show(Resources.MSG_REOPEN_CARD,
                                Resources.STR_REOPEN_DEVICE_CARD,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
            }
        }

        private void cbWeather_CheckedChanged(object sender, EventArgs e)
        {
            if (bInit == false)
            {
                Settings.Default.bWeather = cbWeather.Checked;
                Settings.Default.Save();
            }
        }

        /// <summary>
        /// Releases the component container only on explicit disposal, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlExtraImport));
            this.groupBox1 = new GroupBox();
            this.cbWeather = new CheckBox();
            this.cbMerge = new CheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbWeather);
            this.groupBox1.Controls.Add(this.cbMerge);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // cbWeather
            // 
            resources.ApplyResources(this.cbWeather, "cbWeather");
            this.cbWeather.Name = "cbWeather";
            this.cbWeather.UseVisualStyleBackColor = true;
            this.cbWeather.CheckedChanged += new EventHandler(this.cbWeather_CheckedChanged);
            // 
            // cbMerge
            // 
            resources.ApplyResources(this.cbMerge, "cbMerge");
            this.cbMerge.Name = "cbMerge";
            this.cbMerge.UseVisualStyleBackColor = true;
            this.cbMerge.CheckedChanged += new EventHandler(this.cbMerge_CheckedChanged);
            // 
            // CtrlExtraImport
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "CtrlExtraImport";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
