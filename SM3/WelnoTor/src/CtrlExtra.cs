/*
 * The export options of the WelnoTor exporter: the file kind Upload writes, a .vrc card file
 * (IsVRCFormat, the default) or a .vrt file, which Upload writes behind a zero-filled header.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SM3.WelnoTor
{
    public class CtrlExtra : UserControl
    {
        private RadioButton rbVRC;
        private RadioButton rbVRT;

        public bool IsVRCFormat
        {
            get { return rbVRC.Checked; }
        }

        public CtrlExtra()
        {
            rbVRC = new RadioButton();
            rbVRC.Text = "VRC file (*.vrc)";
            rbVRC.Location = new Point(3, 3);
            rbVRC.Size = new Size(200, 20);
            rbVRC.Checked = true;
            rbVRT = new RadioButton();
            rbVRT.Text = "VRT file (*.vrt)";
            rbVRT.Location = new Point(3, 25);
            rbVRT.Size = new Size(200, 20);
            Controls.Add(rbVRC);
            Controls.Add(rbVRT);
            Size = new Size(280, 50);
        }
    }
}
