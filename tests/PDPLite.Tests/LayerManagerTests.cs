/*
 * Checks how the layer manager builds its tree: the project tree from database rows, and the layer
 * tree from a map. Each Fact passes the name of a static body to Run, which runs that body inside
 * pdplite.exe against a new folder and then deletes the folder. Project bodies insert farm,
 * paddock and project rows with InsertQuery and DBMan.Exec. They then set the farm filter in
 * PDPGlobals.DF, rebuild the tree and walk the SmartTreeView level by level: root, farm, paddock,
 * season, project. The last body uses no database: it gives the manager a MapGroup and checks
 * which node SelectedLayer selects and bolds.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Fenleza.Data;
using Fenleza.Map;
using Fenleza.PDP;
using Fenleza.VRT;
using Xceed.SmartUI.Controls.TreeView;
using Xunit;

namespace PDPLite.Tests
{
    // The layer manager's project tree, built in pdplite.exe (PdpLiteProcess) on a fresh database.
    public class LayerManagerTests
    {
        // A farm and a paddock of the first client, the first of each in the fresh database
        // (the tree lists only projects whose farm and paddock IDs are above 0).
        static int AddFarmAndPaddock(string farm, string paddock, out int pdkID)
        {
            // The database check must pass before the inserts below, which write to that database.
            Assert.True(global::PDPLite.Data.DBStartCheck.Check());
            // The farm and paddock IDs are fixed at 1, so this helper can be called only once per
            // body.
            int farmID = 1;
            InsertQuery q = new InsertQuery("DataGroups");
            q.Add("GroupID", farmID);
            q.Add("Group", farm);
            q.Add("ClientID", DBMan.ClientID);
            q.Add("GUID", Guid.NewGuid());
            DBMan.Exec(q);

            pdkID = 1;
            q = new InsertQuery("DataAreas");
            q.Add("AreaID", pdkID);
            q.Add("GroupID", farmID);
            // The paddock row repeats the farm name in its Group column; NoFarmNameBody leaves
            // that column out to get a farm node with no name.
            q.Add("Group", farm);
            q.Add("Area", paddock);
            q.Add("ClientID", DBMan.ClientID);
            q.Add("GUID", Guid.NewGuid());
            DBMan.Exec(q);
            return farmID;
        }

        static void AddProject(int farmID, int pdkID, string name, int year)
        {
            InsertQuery q = new InsertQuery("VRTProjects");
            // The next ID is the table's current maximum plus one, so several calls in one body
            // give each project its own ID.
            q.Add("ProjectID", DBMan.GetMaxInt("VRTProjects", "ProjectID") + 1);
            q.Add("ClientID", DBMan.ClientID);
            q.Add("FarmID", farmID);
            q.Add("FieldID", pdkID);
            q.Add("ProjectName", name);
            // The date and the Year column carry the same year, so the season node reads "2024"
            // whichever of the two the tree groups by.
            q.Add("TheDate", new DateTime(year, 9, 1));
            q.Add("VRTType", "SM3");
            q.Add("Year", year);
            q.Add("GUID", Guid.NewGuid());
            DBMan.Exec(q);
        }

        // The project tree of a layer manager whose filter shows every project of the farm.
        static SmartTreeView ProjectTree(LayerManager lm, int farmID)
        {
            // The filter lives in process-wide state that RefreshTree reads, so it must be set
            // first; -1 for paddock and season keeps every paddock and season of the farm.
            PDPGlobals.DF.FarmID = farmID;
            PDPGlobals.DF.PdkID = -1;
            PDPGlobals.DF.Season = -1;
            lm.RefreshTree();
            // The tree is a child control, found by name with a search of all children; the cast
            // fails if that control is not a SmartTreeView.
            return (SmartTreeView)lm.Controls.Find("svTreeView", true)[0];
        }

        static void ListBody()
        {
            string farm = "Farm " + Guid.NewGuid().ToString("N");
            int pdkID;
            int farmID = AddFarmAndPaddock(farm, "Home Paddock", out pdkID);
            AddProject(farmID, pdkID, "Spring urea", 2024);

            SmartTreeView tv = ProjectTree(new LayerManager(), farmID);
            // One project yields exactly one root, labelled with the plural farm name, and one
            // node at each level below it.
            Assert.Equal(1, tv.Items.Count);
            Node root = tv.Items[0];
            Assert.Equal(DBMan.FarmNamePlural, root.Text);
            Node farmNode = root.Items[0];
            Assert.Equal(farm, farmNode.Text);
            Node pdkNode = farmNode.Items[0];
            Assert.Equal("Home Paddock", pdkNode.Text);
            Node seasonNode = pdkNode.Items[0];
            Assert.Equal("2024", seasonNode.Text);
            Node project = seasonNode.Items[0];
            Assert.Equal("Spring urea", project.Text);
            // The project is a leaf with no children of its own.
            Assert.Equal(0, project.Items.Count);
            // IsType requires the tag to be exactly a VRTRef and returns it typed.
            VRTRef vref = Assert.IsType<VRTRef>(project.Tag);
            Assert.Equal(farmID, vref.FarmID);
            Assert.Equal(pdkID, vref.PdkID);
            // Only the project leaf carries a tag; the grouping nodes carry none.
            Assert.Null(root.Tag);
            Assert.Null(farmNode.Tag);
            Assert.Null(pdkNode.Tag);
            Assert.Null(seasonNode.Tag);
        }

        [Fact]
        public void ProjectTreeListsFarmPaddockSeasonProject()
        {
            // nameof keeps the string passed to the other process in step with the body's name.
            Run(nameof(ListBody));
        }

        static void SeasonsBody()
        {
            string farm = "Farm " + Guid.NewGuid().ToString("N");
            int pdkID;
            int farmID = AddFarmAndPaddock(farm, "Back Paddock", out pdkID);
            AddProject(farmID, pdkID, "Seed B", 2024);
            AddProject(farmID, pdkID, "Seed A", 2024);
            AddProject(farmID, pdkID, "Lime", 2023);

            SmartTreeView tv = ProjectTree(new LayerManager(), farmID);

            // The path is root, then the only farm, then the only paddock.
            Node pdkNode = tv.Items[0].Items[0].Items[0];
            // Two seasons come from three projects. 2023 is listed before 2024 although it was
            // added last, and Seed A comes before Seed B although Seed B was inserted first.
            Assert.Equal(2, pdkNode.Items.Count);
            Assert.Equal("2023", pdkNode.Items[0].Text);
            Assert.Equal("Lime", pdkNode.Items[0].Items[0].Text);
            Node season2024 = pdkNode.Items[1];
            Assert.Equal("2024", season2024.Text);
            Assert.Equal(2, season2024.Items.Count);
            Assert.Equal("Seed A", season2024.Items[0].Text);
            Assert.Equal("Seed B", season2024.Items[1].Text);
        }

        [Fact]
        public void ProjectsOfOnePaddockAreGroupedBySeason()
        {
            Run(nameof(SeasonsBody));
        }

        // A paddock row that names no farm: its project is listed under a farm node with no name.
        static void NoFarmNameBody()
        {
            Assert.True(global::PDPLite.Data.DBStartCheck.Check());
            // Only a paddock row is inserted, with no DataGroups row and no Group column; farm 1
            // and paddock 1 match the AddProject call below.
            InsertQuery q = new InsertQuery("DataAreas");
            q.Add("AreaID", 1);
            q.Add("GroupID", 1);
            q.Add("Area", "Lone Paddock");
            q.Add("ClientID", DBMan.ClientID);
            q.Add("GUID", Guid.NewGuid());
            DBMan.Exec(q);
            AddProject(1, 1, "Gypsum", 2024);

            SmartTreeView tv = ProjectTree(new LayerManager(), 1);

            Node farmNode = tv.Items[0].Items[0];
            // The farm node exists but has an empty caption.
            Assert.Equal("", farmNode.Text);
            Assert.Equal("Lone Paddock", farmNode.Items[0].Text);
            // The path runs farm, paddock, season, project.
            Assert.Equal("Gypsum", farmNode.Items[0].Items[0].Items[0].Text);
        }

        [Fact]
        public void ProjectOfAPaddockWithNoFarmNameIsListed()
        {
            Run(nameof(NoFarmNameBody));
        }

        static void DoubleClickBody()
        {
            int pdkID;
            int farmID = AddFarmAndPaddock("Farm " + Guid.NewGuid().ToString("N"), "Creek Paddock", out pdkID);
            AddProject(farmID, pdkID, "Autumn spray", 2025);
            LayerManager lm = new LayerManager();
            List<object> opened = new List<object>();
            // Every raised reference is collected, so the test can later require exactly one.
            lm.VRTProjectDoubleClicked += r => opened.Add(r);
            SmartTreeView tv = ProjectTree(lm, farmID);
            // Five levels down: root, farm, paddock, season, project.
            Node project = tv.Items[0].Items[0].Items[0].Items[0].Items[0];

            // The user's double click on the project leaf, as the tree control receives it.
            project.Select();
            // OnNodeMouseDoubleClick is a protected method of the WinForms TreeView, so reflection
            // calls it on tv. This needs tv to be a TreeView and the project node to be a
            // TreeNode. The event args give the left button, two clicks and position 0,0.
            typeof(TreeView).GetMethod("OnNodeMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(tv, new object[] { new TreeNodeMouseClickEventArgs(project, MouseButtons.Left, 2, 0, 0) });

            Assert.Single(opened);
            // The raised object is the same VRTRef instance that is tagged on the leaf.
            Assert.Same(project.Tag, opened[0]);
        }

        [Fact]
        public void DoubleClickOnProjectRaisesItsReference()
        {
            Run(nameof(DoubleClickBody));
        }

        // The host picks a layer of the map, at the top level or in a group: its node is selected
        // and bolded, and the one picked before goes back to the plain font.
        static void SelectLayerBody()
        {
            PolygonLayer boundary = new PolygonLayer();
            boundary.Name = "Boundary";
            PolygonLayer zones = new PolygonLayer();
            zones.Name = "Zones";
            MapGroup group = new MapGroup("Prescriptions");
            group.Add(zones);
            group.Add(new MapDataTable("Work Orders")); // a member with no lamp: listed, not visible-capable
            MapGroup map = new MapGroup("Map");
            map.Add(boundary);
            map.Add(group);
            LayerManager lm = new LayerManager();
            // Assigning Map builds the layer tree from the group, with no RefreshTree or database.
            lm.Map = map;
            SmartTreeView tv = (SmartTreeView)lm.Controls.Find("svTreeView", true)[0];

            // The map root's second child is the group. Inside it, Work Orders is listed first
            // although it was added after Zones.
            Assert.Equal("Work Orders", tv.Items[0].Items[1].Items[0].Text);
            // A layer nested in a group is reached and selected through SelectedLayer.
            lm.SelectedLayer = zones;
            Node zonesNode = tv.SelectedItem;
            Assert.Same(zones, zonesNode.Tag);
            Assert.True(zonesNode.Font.Bold);

            lm.SelectedLayer = boundary;
            Assert.Same(boundary, tv.SelectedItem.Tag);
            Assert.True(tv.SelectedItem.Font.Bold);
            // Selecting another layer returns the previously bolded node to the plain font.
            Assert.False(zonesNode.Font.Bold);
        }

        [Fact]
        public void SelectedLayerSelectsAndBoldsItsNode()
        {
            Run(nameof(SelectLayerBody));
        }

        static void Run(string ABody)
        {
            // Each body gets its own new folder, so runs do not share a database.
            string dir = PdpLiteProcess.NewFolder();
            PdpLiteProcess.Run(dir, typeof(LayerManagerTests), ABody);
            // The folder is deleted recursively, with everything the run wrote to it.
            System.IO.Directory.Delete(dir, true);
        }
    }
}
