/*
 * Collects a description, farm, paddock, season, onboard controller and prescription layer, either
 * for a new project or for the one passed in. The constructor fills the lists from the filtered
 * farms and seasons and preselects the last farm and controller stored in LastFarm and
 * LastController. The chosen Exporter decides which kinds of layer may be picked and supplies the
 * device code on save. OK stays disabled until there is a description and the preview map holds a
 * layer. Clicking it saves the project and its first prescription, builds a rate list and adds the
 * project layer to a shared group on the main map.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MelviDex;
using Fenleza.PDP;
using Fenleza.Common;
using Fenleza.SmartMachines;
using Fenleza.Map;
using Fenleza.MapJet;
using PDPLite.Properties;

namespace Fenleza.VRT
{
	public partial class FrmNewVRTProject : Form
	{
		private RegStr LastFarm;
		RegStr LastController;

		public VRTProject VRT;
		public VRTProjectLayer VRTL;
		private IMapVisibleLayer PrescriptionLayer;
		private MapEditor mainView;
		/// <summary>
		/// True when the constructor received a project. In that case btOK_Click reads VRTL without
		/// assigning it, so the caller must set VRTL before OK is clicked.
		/// </summary>
		private bool bEditMode;
		private ISMExporter Exporter;

		#region Public API functions
		public FrmNewVRTProject(MapEditor AView, VRTProject AProject)
		{
			InitializeComponent();

			bEditMode = AProject != null;

			if (bEditMode)
			{
				Text = Resources.STR_EDIT_VRT_PROJECT;

				if (AProject.Name != null)
					tbxDescription.Text = AProject.Name;

				// Only the first prescription's zones are shown. Putting them in the preview map
				// is also what lets IsCompleted pass.
				if (AProject.Count > 0 && AProject[0].Zones != null)
				{
					// Show the prescription layer
					mvPrescription.Map.Clear();
					mvPrescription.Map.Add(AProject[0].Zones);
					mvPrescription.ZoomTo((AProject[0].Zones as ISpatial).MbrWGS);

					tbxPrescription.Text = AProject[0].Zones.Name;
					PrescriptionLayer = (IMapVisibleLayer)AProject[0].Zones;
				}
			}

			VRT = AProject;
			mainView = AView;
			LastFarm = new RegStr("LastVRTFarm", "");
			LastController = new RegStr("LastVRTController", "");

			#region SMStandard
			IDataModel dm = PDPGlobals.DataModel;
			StrRef selected_farm = null;

			// The farm name is compared after Trim on both sides, so "North " matches "North".
			string strFarm = "";
			if (bEditMode && AProject.Paddock != null)
				strFarm = AProject.Paddock.Farm.Name.Trim();
			else
				strFarm = LastFarm.Val.Trim();

			List<ISetupObject> farms = PDPGlobals.FarmsFiltered;
			foreach (SMFarm farm in farms)
			{
				StrRef osr = new StrRef(farm.Name, farm.UID);
				cbxFarm.Items.Add(osr);
				if (farm.Name.Trim() == strFarm)
				{
					selected_farm = osr;
					LastFarm.Val = farm.Name;
				}
			}

			// With no name match, the first farm is used, so the filtered farm list must not be
			// empty. Setting SelectedIndex already raises SelectedIndexChanged, which refills the
			// paddocks, so FillPdk runs twice here. In the else branch the same event fills them.
			if (selected_farm == null)
			{
				SMFarm farm = farms[0] as SMFarm;
				selected_farm = new StrRef(farm.Name, farm.UID);
				cbxFarm.SelectedIndex = 0;
				FillPdk(farm.UID);
				LastFarm.Val = farm.Name;
			}
			else
				cbxFarm.SelectedItem = selected_farm;

			// The season falls back in this order: the edited project's season, then the only
			// season listed, then the current year. If that year is not among the items, no season
			// is selected.
			int year = DateTime.Now.Year;
			int[] iaSeasons = PDPGlobals.SeasonsFiltered;
			for (int i = 0; i < iaSeasons.Length; i++)
				cbxSeason.Items.Add(iaSeasons[i]);
			if (bEditMode && AProject.Season > 0)
				year = AProject.Season;
			else if (iaSeasons.Length == 1)
				year = iaSeasons[0];
			cbxSeason.SelectedItem = year;

			string sController = "";
			IVRTEditor controller = null;

			if (bEditMode && AProject.DeviceCode.Length > 0)
			{
				controller = PDPGlobals.SmartMachines.GetVRTEditor(AProject.DeviceCode);

				if (controller == null)
				{
					MessageBox.Show("Onboard controller is not supported by PDP. The device code is [" + AProject.DeviceCode + "]", "Unsupported Onboard Device", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}// End if (controller == null)
			}



			// The controller is chosen in this order: the edited project's editor; otherwise, when
			// nothing was remembered, the first device of the first vendor with VRT editor
			// devices, which is then stored; otherwise the remembered name. An edited project with
			// an unsupported code also falls through to the remembered controller.
			if (bEditMode && controller != null)
			{
				Exporter = controller.Exporter;
				sController = Exporter.DeviceName;
			}
			else if (LastController.Val == "")
			{
				foreach (SMDeviceVendor vendor in PDPGlobals.SmartMachines.Vendors.Values)
					if (vendor.VRTEditorDevList.Count > 0)
					{
						sController = (string)vendor.VRTEditorDevList[0];
						Exporter = PDPGlobals.SmartMachines.GetExporter(sController);
						break;
					}
				LastController.Val = sController;
			}
			else
			{
				sController = LastController.Val;
				Exporter = PDPGlobals.SmartMachines.GetExporter(sController);
			}
			tbxController.Text = sController;
			btOK.Enabled = IsCompleted();
			#endregion SMStandard
		}
		#endregion Public API functions

		#region Event handlers
		private void btSelectController_Click(object sender, EventArgs e)
		{
			FrmExportDevices fr = new FrmExportDevices();
			if (fr.ShowDialog() == DialogResult.OK)
			{
				tbxController.Text = fr.Exporter.DeviceName;
				Exporter = fr.Exporter;
			}
			fr.Dispose();
		}

		private void btSelectPrescription_Click(object sender, EventArgs e)
		{
			FrmLayerSelector frm = new FrmLayerSelector();
			ISMExporter exp = Exporter;
			// With UseImageForVRT and UsePolygonsForVRT both supported, polygons and images are allowed.
			// With UseImageForVRT alone, only images are allowed. Otherwise only polygons are allowed.
			if (exp.IsAble(ExportCaps.UseImageForVRT) && exp.IsAble(ExportCaps.UsePolygonsForVRT))
				frm.SelectMode = LayerSelectMode.PolygonAndImage;
			else if (exp.IsAble(ExportCaps.UseImageForVRT))
				frm.SelectMode = LayerSelectMode.Image;
			else
				frm.SelectMode = LayerSelectMode.Polygon;

			if (frm.ShowDialog() == DialogResult.OK)
			{
				mvPrescription.Map.Clear();
				mvPrescription.Map.Add(frm.SelectedLayer);
				mvPrescription.ZoomTo((frm.SelectedLayer as ISpatial).MbrWGS);
				mvPrescription.Invalidate();

				tbxPrescription.Text = frm.SelectedLayer.Name;
				PrescriptionLayer = frm.SelectedLayer;
			}
			frm.Dispose();
			btOK.Enabled = IsCompleted();
		}
		#endregion Event handlers

		#region SMStandard
		private void FillPdk(Guid AFarmUID)
		{
			if (cbxPaddock.Items.Count > 0)
				cbxPaddock.Items.Clear();

			// idxSelect ends as the index of the last added paddock, so a value of at least 0
			// means the list is not empty and the first paddock gets selected.
			int idxSelect = -1;
			List<ISetupObject> Pdks = PDPGlobals.PaddocksFiltered(AFarmUID);
			StrRef osr;
			foreach (SMPaddock pdpPdk in Pdks)
			{
				osr = new StrRef(pdpPdk.Name, pdpPdk.UID);
				idxSelect = cbxPaddock.Items.Add(osr);
			}

			if (idxSelect >= 0)
				cbxPaddock.SelectedIndex = 0;
		}

		private void cbxFarm_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The cast relies on StrRef's own conversion to Guid.
			FillPdk((Guid)(cbxFarm.SelectedItem as StrRef));
		}

		private bool IsCompleted()
		{
			return tbxDescription.Text.Length > 0 && mvPrescription.Map.Count > 0;
		}

		private void tbxDescription_TextChanged(object sender, EventArgs e)
		{
			btOK.Enabled = IsCompleted();
		}

		private void btOK_Click(object sender, EventArgs e)
		{
			// The project and its prescription are saved after the duplicate-name check, so
			// answering No there returns with the dialog still open and nothing saved yet.
			if (cbxPaddock.SelectedItem == null || cbxSeason.SelectedItem == null)
			{
				MessageBox.Show("Please select a paddock and a season.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (!bEditMode)
				VRT = new VRTProject(PDPGlobals.DataModel, Guid.NewGuid());

			ISMExporter exp = Exporter;
			VRT.DeviceCode = exp.VRTEditor.DeviceCode;
			VRT.Name = tbxDescription.Text;
			SMVRTPrescription prescription = null;
			// When editing, the first prescription is reused. Otherwise a new one is created and
			// becomes VRT[0], which the rate list and the layer index 0 depend on.
			if (bEditMode && VRT.Count > 0)
				prescription = VRT[0];
			else
			{
				prescription = new SMVRTPrescription(PDPGlobals.DataModel, Guid.NewGuid());
				VRT.Add(prescription);
			}

			MapGroup fpVRT = mainView[Resources.STR_VRT_PROJECTS] as MapGroup;
			if (fpVRT == null)
			{
				fpVRT = new MapGroup(Resources.STR_VRT_PROJECTS);
				fpVRT.Visible = true;
				mainView.Add(fpVRT);
			}

			if (fpVRT.Contains(VRT.Name) && !bEditMode)
			{
				if (MessageBox.Show(Resources.STR_VRT_PROJECT + " " + VRT.Name + " " + Resources.STR_ALREADY_EXISTS_QUERY, Resources.STR_OVERWRITE_PROMPT, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					fpVRT.Remove(VRT.Name);
				else
					return;
			}

			prescription.Zones = PrescriptionLayer;
			prescription.Save();

			VRT.PdkRef = (cbxPaddock.SelectedItem as StrRef).UID;
			VRT.Season = (int)cbxSeason.SelectedItem;

			RateListMaster.CreateRateList(VRT[0]);

			// Only new projects get a layer. An edited project keeps the caller's VRTL, which is
			// already in the group.
			if (!bEditMode)
			{
				VRTL = new VRTProjectLayer(VRT);
				fpVRT.Add(VRTL);
				VRTL.Visible = true;
			}
			VRTL.ActivePrescriptionIdx = 0;

			mainView.ZoomTo((prescription.Zones as ISpatial).MbrWGS);

			DialogResult = DialogResult.OK;
			Close();
		}

		private void btCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}
		#endregion SMStandard
	}
}
