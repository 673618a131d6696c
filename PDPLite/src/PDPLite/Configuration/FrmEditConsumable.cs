/*
 * Names a new consumable or edits one: its name, its type and its default application rate with
 * the rate's unit, picked from UnitMan's mass and volume rate lists. The dialog is built with the
 * data model, the consumable (null for a new one), the type a new one starts with and the editing
 * flag; OK hands the consumable back through Consumable and the caller writes it to the database.
 * OK stays disabled while the name is empty, and a name another consumable of the data model
 * already has is refused.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Fenleza.Common;
using MelviDex;
using PDPLite.Properties;

namespace PDPLite.Configuration
{
    public class FrmEditConsumable : Form
    {
        private GenericData GD;
        /// <summary>
        /// The consumable being edited. It is null for a new one until OK creates it, and
        /// Consumable returns it afterwards.
        /// </summary>
        private SMConsumable _Consumable;

        private IContainer components = null;
        private Label lbName;
        private TextBox tbxName;
        private Label lbType;
        private ComboBox cbxType;
        private Label lbRate;
        private NumericUpDown nudRate;
        private ComboBox cbxUnits;
        private Button btOK;
        private Button btCancel;

        /// <summary>
        /// A unit of the rate list, shown by its label: kg1ha-1 as kg/ha.
        /// </summary>
        private class UOMRef
        {
            public string UOM;
            public UOMRef(string AnUOM) { UOM = AnUOM; }
            /// <summary>
            /// The combo box shows each item's ToString, so the list shows labels while UOM keeps
            /// the stored code.
            /// </summary>
            public override string ToString() { return UnitMan.LabelOf(UOM); }
        }

        public SMConsumable Consumable { get { return _Consumable; } }

        public FrmEditConsumable(GenericData AGD, SMConsumable AConsumable, StdConType AConType, bool AnIsEditing)
        {
            InitializeComponent();
            ActiveControl = tbxName;
            GD = AGD;
            _Consumable = AConsumable;
            // An existing consumable's own type wins over AConType, which only seeds a new one.
            // The same type picks both the title and the preselected entry.
            StdConType conType = _Consumable != null ? _Consumable.ConType.ConType : AConType;
            switch (conType)
            {
                case StdConType.Chemical: Text = AnIsEditing ? Resources.STR_EDIT_CHEMICAL : Resources.STR_NEW_CHEMICAL; break;
                case StdConType.Fertilizer: Text = AnIsEditing ? Resources.STR_EDIT_FERTILIZER : Resources.STR_NEW_FERTILIZER; break;
                default: Text = AnIsEditing ? Resources.STR_EDIT_CONSUMABLE : Resources.STR_NEW_CONSUMABLE; break;
            }
            // The items are the enum values themselves, so SelectedItem can be set from conType
            // here and cast straight back to StdConType on OK.
            foreach (StdConType t in Enum.GetValues(typeof(StdConType)))
                cbxType.Items.Add(t);
            cbxType.SelectedItem = conType;
            SMValue rate = _Consumable != null ? _Consumable.DefAppRate : null;
            // Mass rates come before volume rates, and a list that GetList returns as null adds
            // nothing. The stored unit's item is selected as soon as it is added.
            foreach (string list in new string[] { "AppMassRate", "AppVolRate" })
                foreach (string uom in UnitMan.GetList(list) ?? new string[0])
                {
                    cbxUnits.Items.Add(new UOMRef(uom));
                    if (rate != null && rate.UOM == uom)
                        cbxUnits.SelectedIndex = cbxUnits.Items.Count - 1;
                }
            // A stored unit the lists don't hold stays as it is.
            if (rate != null && cbxUnits.SelectedIndex < 0)
                cbxUnits.SelectedIndex = cbxUnits.Items.Add(new UOMRef(rate.UOM));
            // Only reached without a stored rate: the first listed unit is taken, and nothing is
            // selected if both lists were empty.
            if (cbxUnits.SelectedIndex < 0 && cbxUnits.Items.Count > 0)
                cbxUnits.SelectedIndex = 0;
            // The stored value is clamped to 0 through Maximum (1,000,000) before it is assigned.
            // For example, -5 shows as 0 and 2,000,000 shows as 1,000,000.
            if (rate != null)
                nudRate.Value = (decimal)Math.Max(0, Math.Min((double)nudRate.Maximum, rate.Val));
            if (_Consumable != null)
                tbxName.Text = _Consumable.Name;
            // Sets OK's starting state the same way the TextChanged handler does. A new
            // consumable's box stays empty, so OK starts disabled.
            btOK.Enabled = tbxName.Text.Trim().Length > 0;
        }

        private void tbxName_TextChanged(object sender, EventArgs e)
        {
            // A name of only spaces counts as empty, matching the trimmed name that OK saves.
            btOK.Enabled = tbxName.Text.Trim().Length > 0;
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            string name = tbxName.Text.Trim();
            // The check ignores case and skips the edited consumable itself. Renaming "Urea" to
            // "urea" passes, but a second "UREA" is refused and the dialog stays open.
            if (GD["Consumable"] != null && GD["Consumable"].Any(c => c != _Consumable && String.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase)))
            {
                MessageBox.Show(String.Format(Resources.MSG_CONSUMABLE_ALREADY_EXISTS, name), Resources.STR_CONSUMABLE_ALREADY_EXISTS, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            StdConType conType = (StdConType)cbxType.SelectedItem;
            // A new consumable gets a fresh GUID. An existing one is retyped by pointing
            // ConTypeRef at its master's standard record for the chosen type.
            if (_Consumable == null)
                _Consumable = new SMConsumable(GD, conType, Guid.NewGuid());
            else
                _Consumable.ConTypeRef = _Consumable.Master.Std(conType).UID;
            _Consumable.Name = name;
            UOMRef unit = cbxUnits.SelectedItem as UOMRef;
            // With no unit selected, the previous UOM is reused.
            _Consumable.DefAppRate = new SMValue((double)nudRate.Value, unit != null ? unit.UOM : _Consumable.DefAppRate.UOM);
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
            this.lbType = new Label();
            this.cbxType = new ComboBox();
            this.lbRate = new Label();
            this.nudRate = new NumericUpDown();
            this.cbxUnits = new ComboBox();
            this.btOK = new Button();
            this.btCancel = new Button();
            ((ISupportInitialize)(this.nudRate)).BeginInit();
            this.SuspendLayout();
            this.lbName.AutoSize = true;
            this.lbName.Location = new Point(12, 15);
            this.lbName.Name = "lbName";
            this.lbName.Text = "Name:";
            this.tbxName.Location = new Point(100, 12);
            this.tbxName.MaxLength = 60;
            this.tbxName.Name = "tbxName";
            this.tbxName.Size = new Size(242, 20);
            this.tbxName.TextChanged += new EventHandler(this.tbxName_TextChanged);
            this.lbType.AutoSize = true;
            this.lbType.Location = new Point(12, 42);
            this.lbType.Name = "lbType";
            this.lbType.Text = "Type:";
            this.cbxType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxType.Location = new Point(100, 39);
            this.cbxType.Name = "cbxType";
            this.cbxType.Size = new Size(242, 21);
            this.lbRate.AutoSize = true;
            this.lbRate.Location = new Point(12, 69);
            this.lbRate.Name = "lbRate";
            this.lbRate.Text = "Default rate:";
            this.nudRate.DecimalPlaces = 2;
            this.nudRate.Location = new Point(100, 66);
            this.nudRate.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.nudRate.Name = "nudRate";
            this.nudRate.Size = new Size(120, 20);
            this.nudRate.TextAlign = HorizontalAlignment.Right;
            this.cbxUnits.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxUnits.Location = new Point(226, 66);
            this.cbxUnits.Name = "cbxUnits";
            this.cbxUnits.Size = new Size(116, 21);
            this.btOK.Location = new Point(186, 100);
            this.btOK.Name = "btOK";
            this.btOK.Size = new Size(75, 23);
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new EventHandler(this.btOK_Click);
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Location = new Point(267, 100);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(75, 23);
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.AcceptButton = this.btOK;
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new Size(354, 135);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.cbxUnits);
            this.Controls.Add(this.nudRate);
            this.Controls.Add(this.lbRate);
            this.Controls.Add(this.cbxType);
            this.Controls.Add(this.lbType);
            this.Controls.Add(this.tbxName);
            this.Controls.Add(this.lbName);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEditConsumable";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            ((ISupportInitialize)(this.nudRate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
