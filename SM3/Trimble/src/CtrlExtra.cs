/*
 * Shows a small panel with a button that opens the work-order list for Machine, and a public check
 * box that starts checked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SM3.Trimble
{
    public class CtrlExtra : UserControl
    {
        /// <summary>
        /// Must be set before the orders button is clicked, because FrmOrders reads this machine's
        /// exporter for the card folder.
        /// </summary>
        public SMTrimble Machine;

        public CtrlExtra()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Calls the form's load handler with null arguments before ShowDialog, so the list is
        /// already filled when the modal dialog appears.
        /// </summary>
        private void btOrders_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog once ShowDialog returns, however it was closed.
            using (FrmOrders F = new FrmOrders(Machine))
            {
                F.btLoad_Click(null, null);
                F.ShowDialog();
            }
        }

        #region Auto generated. Hand adjusted.
        private IContainer components;
        private System.Windows.Forms.Button btOrders;
        /// <summary>
        /// Public, unlike the button, so code outside the control can read the box;
        /// InitializeComponent starts it checked.
        /// </summary>
        public System.Windows.Forms.CheckBox cbEditOrders;

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only the base
            // Dispose runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ApplyResources sets each control's localised properties first; the minimum sizes written
        /// after it override any the resources hold.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlExtra));
            this.btOrders = new System.Windows.Forms.Button();
            this.cbEditOrders = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // btOrders
            // 
            resources.ApplyResources(this.btOrders, "btOrders");
            this.btOrders.MinimumSize = new System.Drawing.Size(160, 23);
            this.btOrders.Name = "btOrders";
            this.btOrders.UseVisualStyleBackColor = true;
            this.btOrders.Click += new System.EventHandler(this.btOrders_Click);
            // 
            // cbEditOrders
            // 
            resources.ApplyResources(this.cbEditOrders, "cbEditOrders");
            this.cbEditOrders.Checked = true;
            this.cbEditOrders.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbEditOrders.Name = "cbEditOrders";
            this.cbEditOrders.UseVisualStyleBackColor = true;
            // 
            // CtrlExtra
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbEditOrders);
            this.Controls.Add(this.btOrders);
            this.MinimumSize = new System.Drawing.Size(280, 50);
            this.Name = "CtrlExtra";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
