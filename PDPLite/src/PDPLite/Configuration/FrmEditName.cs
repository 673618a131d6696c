/*
 * Names a new object of one type of the data model (a farm, a crop, a paddock, a variety) or renames
 * one. The dialog is built with the data model the list shows, the object (null for a new one), the
 * type's name and its texts; OK hands the object back and the caller writes it to the database. OK
 * stays disabled while the name is empty, and a name another object of that type (of the same farm or
 * crop, where Competes says so) already has is refused.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using MelviDex;

namespace PDPLite.Configuration
{
    public abstract class FrmEditName : Form
    {
        protected GenericData GD;
        protected GenericObject Edited;
        private string TypeName;
        private string MsgAlreadyExists;
        private string StrAlreadyExists;

        private IContainer components = null;
        protected Label lbName;
        protected TextBox tbxName;
        protected Button btOK;
        protected Button btCancel;

        protected FrmEditName(GenericData AGD, GenericObject AnObject, string ATypeName, string ATitle, string AMsgAlreadyExists, string AStrAlreadyExists)
        {
            InitializeComponent();
            ActiveControl = tbxName;
            GD = AGD;
            Edited = AnObject;
            TypeName = ATypeName;
            MsgAlreadyExists = AMsgAlreadyExists;
            StrAlreadyExists = AStrAlreadyExists;
            Text = ATitle;
            if (Edited != null)
                tbxName.Text = Edited.Name;
            btOK.Enabled = tbxName.Text.Trim().Length > 0;
        }

        /// <summary>The new object OK makes when the dialog was given none.</summary>
        protected abstract GenericObject Create();

        /// <summary>False while a field other than the name lacks a value; OK then does nothing.</summary>
        protected virtual bool CanSave() { return true; }

        /// <summary>Whether AnOther's name is taken for the edited object; all of the type by default.</summary>
        protected virtual bool Competes(ISetupObject AnOther) { return true; }

        protected void tbxName_TextChanged(object sender, EventArgs e)
        {
            btOK.Enabled = tbxName.Text.Trim().Length > 0;
        }

        protected void btOK_Click(object sender, EventArgs e)
        {
            if (!CanSave())
                return;
            string name = tbxName.Text.Trim();
            if (GD[TypeName] != null && GD[TypeName].Any(o => o != Edited && Competes(o) && String.Equals(o.Name, name, StringComparison.OrdinalIgnoreCase)))
            {
                MessageBox.Show(String.Format(MsgAlreadyExists, name), StrAlreadyExists, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (Edited == null)
                Edited = Create();
            Edited.Name = name;
            DialogResult = DialogResult.OK;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbName = new Label();
            this.tbxName = new TextBox();
            this.btOK = new Button();
            this.btCancel = new Button();
            this.SuspendLayout();
            this.lbName.AutoSize = true;
            this.lbName.Location = new Point(12, 15);
            this.lbName.Name = "lbName";
            this.lbName.Text = "Name:";
            this.tbxName.Location = new Point(70, 12);
            this.tbxName.MaxLength = 60;
            this.tbxName.Name = "tbxName";
            this.tbxName.Size = new Size(242, 20);
            this.tbxName.TextChanged += new EventHandler(this.tbxName_TextChanged);
            this.btOK.Location = new Point(156, 46);
            this.btOK.Name = "btOK";
            this.btOK.Size = new Size(75, 23);
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new EventHandler(this.btOK_Click);
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Location = new Point(237, 46);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(75, 23);
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.AcceptButton = this.btOK;
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new Size(324, 81);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.tbxName);
            this.Controls.Add(this.lbName);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
