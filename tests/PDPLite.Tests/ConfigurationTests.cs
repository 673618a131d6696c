using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Fenleza.Common;
using Fenleza.Data;
using MelviDex;
using Xunit;

namespace PDPLite.Tests
{
    /// <summary>
    /// The Configuration menu's dialogs, driven through the handlers of their buttons in pdplite.exe
    /// (PdpLiteProcess) on a fresh database. A dialog or message box they open is answered by the
    /// next action queued with Answer, as a user would: fill in and press OK, or close.
    /// </summary>
    public class ConfigurationTests
    {
        static readonly Queue<Action<Form>> Answers = new Queue<Action<Form>>();
        static readonly List<string> Shown = new List<string>();
        static readonly List<Form> Busy = new List<Form>();

        static void Answer(params Action<Form>[] AnActions)
        {
            if (Answers.Count == 0 && Shown.Count == 0)
                Application.Idle += (s, e) =>
                {
                    Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal && f.DialogResult == DialogResult.None);
                    if (top == null || Busy.Contains(top) || Answers.Count == 0) return;
                    Shown.Add(top.GetType().Name + ": " + top.Text + (top.GetType().Name == "MessageBoxForm" ? " " + Get(top, "msgbox_text") : ""));
                    Busy.Add(top);
                    try { Answers.Dequeue()(top); } finally { Busy.Remove(top); }
                };
            foreach (Action<Form> a in AnActions) Answers.Enqueue(a);
        }

        static void Ok(Form f) { f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick(); }
        static void Cancel(Form f) { f.Close(); }

        /// <summary>Types the name into the dialog's name box and presses OK.</summary>
        static Action<Form> Named(string AName)
        {
            return f =>
            {
                ((TextBox)Get(f, f is global::PDPLite.FrmNewClient ? "tbxClientName" : "tbxName")).Text = AName;
                Press(f, "btOK_Click");
            };
        }

        static object Get(object AnObject, string AField)
        {
            return AnObject.GetType().GetField(AField, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(AnObject);
        }

        static void Press(object AForm, string AHandler)
        {
            AForm.GetType().GetMethod(AHandler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(AForm, new object[] { null, EventArgs.Empty });
        }

        /// <summary>The user's click on the tree node whose text is AText.</summary>
        static void Click(Form AForm, string ATree, string AText)
        {
            TreeView tv = (TreeView)Get(AForm, ATree);
            TreeNode n = tv.Nodes.Cast<TreeNode>().SelectMany(c => new[] { c }.Concat(c.Nodes.Cast<TreeNode>())).First(x => x.Text == AText);
            AForm.GetType().GetMethod(ATree + "_NodeMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(AForm, new object[] { tv, new TreeNodeMouseClickEventArgs(n, MouseButtons.Left, 1, 0, 0) });
            tv.SelectedNode = n;
        }

        static void Pick(Form AForm, string AList, string AText)
        {
            ListBox lb = (ListBox)Get(AForm, AList);
            lb.SelectedItem = lb.Items.Cast<object>().First(i => i.ToString() == AText);
        }

        static string[] Column(string ATable, string AColumn, string AFilter = "")
        {
            return DBMan.Select(ATable, AFilter).Rows.Cast<DataRow>().Select(r => r[AColumn].ToString()).OrderBy(s => s).ToArray();
        }

        static void Start()
        {
            Assert.True(global::PDPLite.Data.DBStartCheck.Check());
            // As the main window's SelectClient leaves it.
            Fenleza.PDP.PDPGlobals.SelectedClientID = DBMan.ClientID;
            if (!UnitMan.IsLoaded)
                UnitMan.Load(Path.Combine(Path.GetDirectoryName(typeof(ConfigurationTests).Assembly.Location), "UnitSystem.xml"));
        }

        static int AddProject(int AFieldID)
        {
            int id = DBMan.GetMaxInt("VRTProjects", "ProjectID") + 1;
            InsertQuery q = new InsertQuery("VRTProjects");
            q.Add("ProjectID", id);
            q.Add("ClientID", DBMan.ClientID);
            q.Add("FieldID", AFieldID);
            q.Add("ProjectName", "Spring urea");
            q.Add("GUID", Guid.NewGuid());
            DBMan.Exec(q);
            return id;
        }

        public static void ClientsBody()
        {
            Start();
            var fc = new global::PDPLite.FrmClients();
            Answer(Named("acme farm"));
            Press(fc, "btAdd_Click");
            Answer(Named("Bell Estate"));
            Press(fc, "btAdd_Click");
            Assert.Equal(new[] { "Acme Farm", "Bell Estate", "New Client" }, Column("ClientBudget", "TradingName"));

            // A taken name, in any case, is refused with a message; the dialog stays until it is cancelled.
            Answer(Named("bell estate"), Ok, Cancel);
            Press(fc, "btAdd_Click");
            Assert.Contains("already exists", Shown[Shown.Count - 2]);
            Assert.Equal(3, DBMan.Count("ClientBudget", ""));

            Pick(fc, "lbxClients", "Bell Estate");
            Answer(Named("Bellvue"));
            Press(fc, "btEdit_Click");
            Assert.Equal(new[] { "Acme Farm", "Bellvue", "New Client" }, Column("ClientBudget", "TradingName"));

            // Deleting Acme Farm takes its farm, paddock and project with it.
            int acme = int.Parse(Column("ClientBudget", "ClientID", "WHERE TradingName='Acme Farm'")[0]);
            Guid farm = Guid.NewGuid();
            InsertQuery q = new InsertQuery("DataGroups");
            q.Add("GroupID", 50); q.Add("Group", "Home"); q.Add("ClientID", acme); q.Add("GUID", farm);
            DBMan.Exec(q);
            q = new InsertQuery("DataAreas");
            q.Add("AreaID", 51); q.Add("GroupID", 50); q.Add("Group", "Home"); q.Add("Area", "Creek"); q.Add("ClientID", acme); q.Add("GUID", Guid.NewGuid());
            DBMan.Exec(q);
            AddProject(51);
            Pick(fc, "lbxClients", "Acme Farm");
            Answer(Ok);
            Press(fc, "btDelete_Click");
            Assert.Equal(new[] { "Bellvue", "New Client" }, Column("ClientBudget", "TradingName"));
            Assert.Equal(0, DBMan.Count("DataGroups", "") + DBMan.Count("DataAreas", "") + DBMan.Count("VRTProjects", ""));

            // Select leaves DBMan on the client picked, and the dialog tells its ID.
            Pick(fc, "lbxClients", "Bellvue");
            Press(fc, "btSelect_Click");
            int bellvue = int.Parse(Column("ClientBudget", "ClientID", "WHERE TradingName='Bellvue'")[0]);
            Assert.True(fc.IsClientChanged);
            Assert.Equal(bellvue, fc.ClientID);
            Assert.Equal(bellvue, DBMan.ClientID);

            // Deleting the last client asks for a new one.
            fc = new global::PDPLite.FrmClients();
            Pick(fc, "lbxClients", "New Client");
            Answer(Ok);
            Press(fc, "btDelete_Click");
            Pick(fc, "lbxClients", "Bellvue");
            Answer(Ok, Ok, Named("Carlton"));
            Press(fc, "btDelete_Click");
            Assert.Equal(new[] { "Carlton" }, Column("ClientBudget", "TradingName"));
        }

        [Fact]
        public void ClientsAddRenameDeleteSelect()
        {
            PdpLiteProcess.Run(PdpLiteProcess.NewFolder(), typeof(ConfigurationTests), nameof(ClientsBody));
        }

        public static void FarmsBody()
        {
            Start();
            var fp = new global::PDPLite.FrmFarmPaddocks();
            // An empty name leaves OK disabled.
            Answer(f => { Assert.False(((Button)Get(f, "btOK")).Enabled); Cancel(f); });
            Press(fp, "btAddFarm_Click");
            Answer(Named("North"));
            Press(fp, "btAddFarm_Click");
            Answer(Named("South"));
            Press(fp, "btAddFarm_Click");
            Answer(Named("north"), Ok, Cancel);
            Press(fp, "btAddFarm_Click");
            Assert.Equal(new[] { "North", "South" }, Column("DataGroups", "Group"));

            Click(fp, "tvFarmsPaddocks", "North");
            Answer(Named("Creek"));
            Press(fp, "btAddPaddock_Click");
            DataRow pdk = DBMan.SelectFirst("DataAreas", "WHERE Area='Creek'");
            Assert.Equal(Column("DataGroups", "GroupID", "WHERE [Group]='North'")[0], pdk["GroupID"].ToString());
            Assert.Equal("North", pdk["Group"]);
            AddProject((int)pdk["AreaID"]);

            Click(fp, "tvFarmsPaddocks", "Creek");
            Answer(Named("Creek Flat"));
            Press(fp, "btEdit_Click");
            // The farm's new name reaches its paddocks, where the project tree reads it.
            Click(fp, "tvFarmsPaddocks", "North");
            Answer(Named("Northern"));
            Press(fp, "btEdit_Click");
            Assert.Equal(new[] { "Creek Flat" }, Column("DataAreas", "Area"));
            Assert.Equal(new[] { "Northern" }, Column("DataAreas", "Group"));
            Assert.Equal(new[] { "Northern", "South" }, Column("DataGroups", "Group"));

            // Deleting the paddock takes its VRT project with it.
            Click(fp, "tvFarmsPaddocks", "Creek Flat");
            Answer(Ok);
            Press(fp, "btDelete_Click");
            Assert.Equal(0, DBMan.Count("DataAreas", "") + DBMan.Count("VRTProjects", ""));
            Click(fp, "tvFarmsPaddocks", "South");
            Answer(Ok);
            Press(fp, "btDelete_Click");
            Assert.Equal(new[] { "Northern" }, Column("DataGroups", "Group"));
        }

        [Fact]
        public void FarmsAndPaddocksAddEditDelete()
        {
            PdpLiteProcess.Run(PdpLiteProcess.NewFolder(), typeof(ConfigurationTests), nameof(FarmsBody));
        }

        public static void CropsBody()
        {
            Start();
            var cv = new global::PDPLite.FrmCropsVarieties();
            Answer(Named("Wheat"));
            Press(cv, "btAddCrop_Click");
            Answer(Named("wheat"), Ok, Cancel);
            Press(cv, "btAddCrop_Click");
            Click(cv, "tvCrops", "Wheat");
            Answer(Named("Gladius"));
            Press(cv, "btAddVariety_Click");
            Click(cv, "tvCrops", "Wheat");
            Answer(Named("Mace"));
            Press(cv, "btAddVariety_Click");
            // The reloaded crop knows Mace without a click between the two adds.
            Answer(Named("mace"), Ok, Cancel);
            Press(cv, "btAddVariety_Click");
            Assert.Equal(new[] { "Wheat" }, Column("CropNames", "CropName"));
            Assert.Equal(new[] { "Gladius", "Mace" }, Column("CropVarieties", "Variety"));

            Click(cv, "tvCrops", "Wheat");
            Answer(Named("Bread Wheat"));
            Press(cv, "btEdit_Click");
            Click(cv, "tvCrops", "Mace");
            Answer(Named("Mace 2"));
            Press(cv, "btEdit_Click");

            // The VRT code reads a variety the dialog wrote, with its crop.
            int id = int.Parse(Column("CropVarieties", "VarietyID", "WHERE Variety='Mace 2'")[0]);
            SMVariety v = DBCrop.LoadVariety(new GenericData(), id);
            Assert.Equal("Mace 2", v.Name);
            Assert.Equal("Bread Wheat", v.Crop.Name);

            Click(cv, "tvCrops", "Gladius");
            Press(cv, "btDelete_Click");
            Assert.Equal(new[] { "Mace 2" }, Column("CropVarieties", "Variety"));
            Click(cv, "tvCrops", "Bread Wheat");
            Answer(Ok);
            Press(cv, "btDelete_Click");
            Assert.Equal(0, DBMan.Count("CropNames", "") + DBMan.Count("CropVarieties", ""));

            // After one of two crops is deleted, Edit works on the crop that is left.
            Answer(Named("Barley"));
            Press(cv, "btAddCrop_Click");
            Answer(Named("Oats"));
            Press(cv, "btAddCrop_Click");
            Click(cv, "tvCrops", "Barley");
            Answer(Ok);
            Press(cv, "btDelete_Click");
            Answer(Named("Wild Oats"));
            Press(cv, "btEdit_Click");
            Assert.Equal(new[] { "Wild Oats" }, Column("CropNames", "CropName"));
        }

        [Fact]
        public void CropsAndVarietiesAddEditDelete()
        {
            PdpLiteProcess.Run(PdpLiteProcess.NewFolder(), typeof(ConfigurationTests), nameof(CropsBody));
        }

        /// <summary>Fills in the consumable dialog: name, type, default rate and its unit, then OK.</summary>
        static Action<Form> Consumable(string AName, StdConType AType, decimal ARate, string AnUOM)
        {
            return f =>
            {
                ((ComboBox)Get(f, "cbxType")).SelectedItem = AType;
                ((NumericUpDown)Get(f, "nudRate")).Value = ARate;
                ComboBox units = (ComboBox)Get(f, "cbxUnits");
                units.SelectedItem = units.Items.Cast<object>().First(u => u.ToString() == UnitMan.LabelOf(AnUOM));
                Named(AName)(f);
            };
        }

        public static void ConsumablesBody()
        {
            Start();
            var fc = new global::PDPLite.FrmConsumables(null);
            Answer(Consumable("Roundup", StdConType.Chemical, 2.5m, "l1ha-1"));
            Press(fc, "btAdd_Click");
            Answer(Consumable("Urea", StdConType.Fertilizer, 100, "kg1ha-1"));
            Press(fc, "btAdd_Click");
            Answer(Named("urea"), Ok, Cancel);
            Press(fc, "btAdd_Click");
            DataRow urea = DBMan.SelectFirst("Consumables", "WHERE ConsumableName='Urea'");
            Assert.Equal((int)StdConType.Fertilizer, (int)urea["ConType"]);
            Assert.Equal(100.0, (double)urea["DefAppRate"]);
            Assert.Equal("kg1ha-1", urea["AppUOM"]);
            Assert.Equal(2, DBMan.Count("Consumables", ""));

            Pick(fc, "lbxChem", "Roundup");
            Answer(Consumable("Roundup 450", StdConType.Herbicide, 1.8m, "l1ha-1"));
            Press(fc, "btEdit_Click");
            DataRow r = DBMan.SelectFirst("Consumables", "WHERE ConsumableName='Roundup 450'");
            Assert.Equal((int)StdConType.Herbicide, (int)r["ConType"]);
            Assert.Equal(1.8, (double)r["DefAppRate"], 9);

            // Used by a VRT project, Urea stays; Roundup 450 goes.
            InsertQuery q = new InsertQuery("VRTApplicant");
            q.Add("ProjectID", AddProject(1));
            q.Add("ConID", (int)urea["ConID"]);
            DBMan.Exec(q);
            Pick(fc, "lbxChem", "Urea");
            Answer(Ok);
            Press(fc, "btDelete_Click");
            Assert.Contains("cannot be deleted", Shown[Shown.Count - 1]);
            Pick(fc, "lbxChem", "Roundup 450");
            Press(fc, "btDelete_Click");
            Assert.Equal(new[] { "Urea" }, Column("Consumables", "ConsumableName"));
        }

        [Fact]
        public void ConsumablesAddEditDeleteUnlessUsed()
        {
            PdpLiteProcess.Run(PdpLiteProcess.NewFolder(), typeof(ConfigurationTests), nameof(ConsumablesBody));
        }
    }
}
