/*
 * Empty Windows Forms dialog with no controls or handlers; its constructor only creates the
 * component container and sets the caption.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PDPLite.Configuration
{
    public class FrmRditVariety : Form
    {
        private IContainer components;

        public FrmRditVariety()
        {
            InitializeComponent();
        }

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
            this.components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "FrmRditVariety";
        }
    }
}
