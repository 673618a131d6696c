/*
 * The import options of the Trimble importer: one check box. When it is checked, TrimbleImporter.Load
 * keeps one point per second and drops the points logged less than a second after the last kept one.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SM3.Trimble
{
    internal class CtrlExtraImport : UserControl
    {
        private CheckBox cbMerge;

        public bool IsMergeMode
        {
            get { return cbMerge.Checked; }
        }

        public CtrlExtraImport()
        {
            cbMerge = new CheckBox();
            cbMerge.Text = "Merge points logged less than a second apart";
            cbMerge.Location = new Point(3, 3);
            cbMerge.Size = new Size(274, 20);
            Controls.Add(cbMerge);
            Size = new Size(280, 28);
        }
    }
}
