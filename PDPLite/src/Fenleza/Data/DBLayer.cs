/*
 * Moves map layers between in-memory layer objects and the Layers, LayerGroups, Objects, Points3d
 * and Points3dText tables through DBMan. The save paths find or create a Layers row, delete that
 * layer's Objects rows, and insert one Objects row per polygon plus one Points3d row per vertex,
 * with a (999, 999) separator row before each ring after the boundary. The load paths read a
 * Layers row and rebuild polygons, lines or labelled points from the object and point rows,
 * splitting polygon vertices back into rings at those separator rows. A missing ServerGUID is
 * generated on load and written back to the row. All saves report through one shared progress
 * object, and they renumber from the stored LayerID and ObjectID counters and advance them
 * afterwards.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Data;
using Fenleza.Common;
using Fenleza.Map;

namespace Fenleza.Data 
{	    
	/// <summary>
	/// Layer of polyhons
	/// </summary>
    public static class DBLayer
    {
        /// <summary>
        /// Shared by every save call, so it holds the description and position of whichever save is
        /// running; the polygon loops stop early when its Update returns RequestAbort.
        /// </summary>
        static GeneralProcessor _Progress;

        /// <summary>
        /// Exposes the shared progress object so callers can show or cancel a save while it runs.
        /// </summary>
        public static GeneralProcessor Progress 
        {
            get{ return _Progress; }
        }

        /// <summary>
        /// Sets the fixed progress title once; each save call only changes Description.
        /// </summary>
        static DBLayer()
        {
            _Progress = new GeneralProcessor();
            _Progress.Title = "Saving Layer into Database";
        }

        /// <summary>
        /// Saves a polygon layer whose map is a MapGroup tagged with a DBGroupTag; the group ID and
        /// map ID come from that tag. Returns 0 on success and 1 when the layer is not on such a
        /// map or when any step throws.
        /// </summary>
        public static int Save(PolygonLayer ALayer)
        {
            
            // to be saved, needs to be on a map that is saved in the database:
            bool ok = ALayer.Map != null && ALayer.Map is MapGroup && (ALayer.Map as MapGroup).Tag is DBGroupTag;
            // Returns before any database work, so a layer not attached to a tagged map group
            // leaves the tables untouched.
            if (!ok) return 1;
            
            MapGroup map = ALayer.Map as MapGroup;
            DBGroupTag grouptag = map.Tag as DBGroupTag;

            try
            {
                _Progress.Description = "Polygon Layer " + ALayer.Name ;
                // A layer is matched by group and name, so saving under an existing name replaces
                // that layer's objects instead of adding a second Layers row.
                DataRow rop = DBMan.SelectFirst("Layers", "WHERE LayerGroupID="+grouptag.LayerGroupID 
                    +" AND Description=" + DBMan.Quote(ALayer.Name));
                int op;
                if(rop != null) { //already stored in the DB
                    // Reuses the existing LayerID and deletes its Objects rows so the loop below
                    // can write the polygons afresh under the same ID.
                    op =  (int)new DBInt(rop["LayerID"]);
                    // remove the old tabes from the database
                    DBMan.Delete("Objects", "WHERE LayerID="+op);
                } else {
                    // A new layer gets the stored LayerID counter plus one, and the counter is
                    // advanced after the insert so the next new layer gets a higher ID.
                    InsertQuery qop = new InsertQuery("Layers");
                    op = DBMan.GetLastID("LayerID") + 1;
                    qop.Add("LayerID", op);
                    qop.Add("LayerGroupID", grouptag.LayerGroupID);
                    qop.Add("MapID", grouptag.MapID);
                    qop.Add("Description", ALayer.Name);
                    qop.Add("Visible", -1);
                    qop.Add("Editable", -1);
                    qop.Add("Fixed", 0);
                    qop.Add("HasData", 0);
                    qop.Add("TrackChanges", false);
                    qop.Add("Report", 0);
                    qop.Add("ManualLoading", 0);
                    qop.Add("DataEntry", false);
                    // The layer row's extent comes from the layer's WGS bounding box, with ymax as
                    // North and xmin as West.
                    qop.Add("North", ALayer.MbrWGS.ymax);
                    qop.Add("West", ALayer.MbrWGS.xmin);
                    qop.Add("South", ALayer.MbrWGS.ymin);
                    qop.Add("East", ALayer.MbrWGS.xmax);
                    qop.Add("MinViewSize", 0);
                    qop.Add("MaxViewSize", 0);
                    qop.Add("RestrictedObjectType", 0);
                    qop.Add("Revision", 1);
                    qop.Add("LastEdit", System.DateTime.Now);
                    qop.Add("ServerGUID", ALayer.UID);
                    qop.Add("ClientID", DBMan.ClientID);
                    DBMan.Exec(qop);
                    DBMan.SetLastID("LayerID", op);
                }
                // Polygon layer with boundaries
                int pointid = DBMan.GetLastID("ObjectID") + 1;
                // Numbers the progress steps from 1; pointid, taken from the ObjectID counter plus
                // one, becomes the ID of the first polygon and grows by one per polygon.
                int count = 1;
                foreach (SpatialObject o in ALayer)
                {
                    // Progress is updated before the polygon is written, so an abort at step n
                    // leaves polygons 1 to n-1 saved.
                    UserAction proceed = _Progress.Update(count, ALayer.Count, "Polygon " + count + " of " + ALayer.Count);
                    count++;
                    // Breaking out skips only the remaining polygons; metadata is still saved and
                    // the ObjectID counter is still advanced to the last pointid.
                    if (proceed == UserAction.RequestAbort)
                    {
                        break;
                    }
                    InsertQuery q = new InsertQuery("Objects");
                    q.Add("ObjectID", pointid);
                    q.Add("LayerID", op);
                    q.Add("DataLinkID", 0);
                    q.Add("PointTableID", 1);
                    q.Add("ExtraID", 0);
                    q.Add("ObjectType", (int)DBMapObjectType.otPolygon);
                    // Each element is cast to MapPolygon for its bounding box, boundary and rings,
                    // so the loop expects every object in the layer to be a polygon.
                    q.Add("North", (o as MapPolygon).Mbr.ymax);
                    q.Add("West", (o as MapPolygon).Mbr.xmin);
                    q.Add("South", (o as MapPolygon).Mbr.ymin);
                    q.Add("East", (o as MapPolygon).Mbr.xmax);
                    q.Add("Tag", 0);
                    q.Add("stLineStyle", 0);
                    q.Add("stLineWidth", 1);
                    
                    // Packs the colour with red in the low byte and blue in the high byte, the
                    // order Load unpacks; for R=10, G=20, B=30 the value is 30*65536 + 20*256 + 10
                    // = 1971210.
                    int fillColor = o.Style.FillColor.B * 65536 + o.Style.FillColor.G * 256 + o.Style.FillColor.R;
                    int bndColor = o.Style.BndColor.B * 65536 + o.Style.BndColor.G * 256 + o.Style.BndColor.R;
                    
                    q.Add("stLineColor", bndColor);
                    // Load applies the stored fill colour only when stFillStyle is above 0 and not
                    // 1, so writing 11 keeps the fill on reload.
                    q.Add("stFillStyle", 11);
                    q.Add("stFillColor", fillColor);
                    q.Add("stFillChar", "!");
                    q.Add("stFontID", 69);
                    q.Add("stFontColor", 0);
                    q.Add("stFontHeight", 35);
                    q.Add("stFontUnits", 0);
                    q.Add("stFontOrientation", 0);
                    q.Add("stFontEscapement", 0);
                    q.Add("stFontStyle", 0);
                    q.Add("ClientID", DBMan.ClientID);
                    DBMan.Exec(q);
                    int i = 0;
                    int j;
                    // Writes boundary vertices with PointID 0 to Count-1; the loop leaves i equal
                    // to the boundary count, which the ring rows below continue from.
                    for (i=0; i<(o as MapPolygon).Boundary.Count; i++)
                    {
                        Pt p = (o as MapPolygon).Boundary[i];
                        InsertQuery q2 = new InsertQuery("Points3d");
                        q2.Add("PointID", i);
                        q2.Add("ObjectID", pointid);
                        q2.Add("X", p.x);
                        q2.Add("Y", p.y);
                        q2.Add("Z", 0);
                        q2.Add("ClientID", DBMan.ClientID);
                        DBMan.Exec(q2);
                    }
                    // Each ring the polygon enumerates is written as a (999, 999) separator row
                    // followed by its vertices, all on the same running PointID; with a 4-point
                    // boundary and one 3-point ring the IDs are 0-3, separator 4, ring 5-7.
                    if((o as MapPolygon).HaveHoles)
                    {
                        foreach(Ring r in (o as MapPolygon))
                        {
                            q = new InsertQuery("Points3d");
                            // Load orders points by PointID, so these IDs must keep rising for the
                            // separator to land between the boundary and its ring.
                            q.Add("PointID", i++);
                            q.Add("ObjectID", pointid);
                            q.Add("X", 999);
                            q.Add("Y", 999);
                            q.Add("Z", 0);
                            q.Add("ClientID", DBMan.ClientID);
                            DBMan.Exec(q);
                            for(j=0; j<r.Count; j++)
                            {
                                Pt p = r[j];
                                q = new InsertQuery("Points3d");
                                q.Add("PointID", i++);
                                q.Add("ObjectID", pointid);
                                q.Add("X", p.x);
                                q.Add("Y", p.y);
                                q.Add("Z", 0);
                                q.Add("ClientID", DBMan.ClientID);
                                DBMan.Exec(q);
                            }
                        }
                    }
                    // Moves to the next ObjectID only after all point rows of this polygon are
                    // written under the current one.
                    pointid++;
                }

                // meta data
                if (ALayer.MetaData  != null)
                {
                    // Metadata is stored by the layer's UID rather than by LayerID.
                    DBMetaData.Save(ALayer.UID, ALayer.MetaData);
                }

                // Records the first unused ObjectID; the next save starts its numbering one above
                // this value.
                DBMan.SetLastID("ObjectID", pointid);
             }
            catch (Exception exc)
            {
                // Logs and reports failure; rows already executed before the exception stay in the
                // database.
                Log.Err("Failed to Save Layer Boundaries in DB.", exc);
                return 1;
            }
             
            return 0;
        }

        /// <summary>
        /// Same save as the public overload but with the map and group IDs passed in. New LayerIDs
        /// and ObjectIDs are raised above the current column maximum when the stored counter lags
        /// behind it, the boundary colour is written as 0, and point rows carry no ClientID.
        /// </summary>
        private static int Save(int AMapID, int AGroupID, PolygonLayer ALayer)
        {
            try
            {
                _Progress.Description = "Polygon Layer " + ALayer.Name;
                DataRow rop = DBMan.SelectFirst("Layers", "WHERE LayerGroupID=" + AGroupID
                    + " AND Description=" + DBMan.Quote(ALayer.Name));
                int op;
                if (rop != null)
                { 
                    //already stored in the DB
                    op = (int)new DBInt(rop["LayerID"]);
                    // remove the old tabes from the database
                    DBMan.Delete("Objects", "WHERE LayerID=" + op);
                }
                else
                {
                    // add new layer
                    InsertQuery qop = new InsertQuery("Layers");
                    op = DBMan.GetLastID("LayerID") + 1;
                    // If the counter is behind the table, for example counter 40 and highest
                    // LayerID 57, op becomes 58 instead of 41, so the insert does not collide with
                    // an existing row.
                    int maxID = DBMan.GetMaxInt("Layers", "LayerID");
                    if (maxID >= op) op = maxID + 1;
                    qop.Add("LayerID", op);
                    qop.Add("LayerGroupID", AGroupID);
                    qop.Add("MapID", AMapID);
                    qop.Add("Description", ALayer.Name);
                    qop.Add("Visible", -1);
                    qop.Add("Editable", -1);
                    qop.Add("Fixed", 0);
                    qop.Add("HasData", 0);
                    qop.Add("TrackChanges", false);
                    qop.Add("Report", 0);
                    qop.Add("ManualLoading", 0);
                    qop.Add("DataEntry", false);
                    qop.Add("North", ALayer.MbrWGS.ymax);
                    qop.Add("West", ALayer.MbrWGS.xmin);
                    qop.Add("South", ALayer.MbrWGS.ymin);
                    qop.Add("East", ALayer.MbrWGS.xmax);
                    qop.Add("MinViewSize", 0);
                    qop.Add("MaxViewSize", 0);
                    qop.Add("RestrictedObjectType", 0);
                    qop.Add("Revision", 1);
                    qop.Add("LastEdit", System.DateTime.Now);
                    qop.Add("ServerGUID", ALayer.UID);
                    qop.Add("ClientID", DBMan.ClientID);
                    DBMan.Exec(qop);
                    DBMan.SetLastID("LayerID", op);
                }
                // Polygon layer with boundaries
                int pointid = DBMan.GetLastID("ObjectID") + 1;
                // Same guard for ObjectID: the first new polygon gets one more than the larger of
                // the counter and the highest ObjectID already in Objects.
                int maxObjID = DBMan.GetMaxInt("Objects", "ObjectID");
                if (maxObjID >= pointid) pointid = maxObjID + 1;
                int count = 1;
                foreach (SpatialObject o in ALayer)
                {
                    UserAction proceed = _Progress.Update(count, ALayer.Count, "Polygon " + count + " of " + ALayer.Count);
                    count++;
                    if (proceed == UserAction.RequestAbort)
                    {
                        break;
                    }
                    InsertQuery q = new InsertQuery("Objects");
                    q.Add("ObjectID", pointid);
                    q.Add("LayerID", op);
                    q.Add("DataLinkID", 0);
                    q.Add("PointTableID", 1);
                    q.Add("ExtraID", 0);
                    q.Add("ObjectType", (int)DBMapObjectType.otPolygon);
                    q.Add("North", (o as MapPolygon).Mbr.ymax);
                    q.Add("West", (o as MapPolygon).Mbr.xmin);
                    q.Add("South", (o as MapPolygon).Mbr.ymin);
                    q.Add("East", (o as MapPolygon).Mbr.xmax);
                    q.Add("Tag", 0);
                    q.Add("stLineStyle", 0);
                    q.Add("stLineWidth", 1);
                    // Only the fill colour is taken from the style; every polygon saved here gets
                    // boundary colour 0.
                    q.Add("stLineColor", 0);
                    q.Add("stFillStyle", 11);
                    int fillColor = o.Style.FillColor.B * 65536 + o.Style.FillColor.G * 256 + o.Style.FillColor.R;
                   
                    q.Add("stFillColor", fillColor);
                    q.Add("stFillChar", "!");
                    q.Add("stFontID", 69);
                    q.Add("stFontColor", 0);
                    q.Add("stFontHeight", 35);
                    q.Add("stFontUnits", 0);
                    q.Add("stFontOrientation", 0);
                    q.Add("stFontEscapement", 0);
                    q.Add("stFontStyle", 0);
                    q.Add("ClientID", DBMan.ClientID);
                    DBMan.Exec(q);

                    // Boundary vertices take PointID 0 upward and leave i at the boundary count
                    // for the ring rows that follow.
                    int i = 0;
                    for (i = 0; i < (o as MapPolygon).Boundary.Count; i++)
                    {
                        Pt p = (o as MapPolygon).Boundary[i];
                        InsertQuery q2 = new InsertQuery("Points3d");
                        q2.Add("PointID", i);
                        q2.Add("ObjectID", pointid);
                        q2.Add("X", p.x);
                        q2.Add("Y", p.y);
                        q2.Add("Z", 0);
                        DBMan.Exec(q2);
                    }
                    // Writes each ring as a (999, 999) separator and its vertices, continuing the
                    // running PointID so Load can split the rings back out.
                    if ((o as MapPolygon).HaveHoles)
                    {
                        foreach (Ring r in (o as MapPolygon))
                        {
                            q = new InsertQuery("Points3d");
                            q.Add("PointID", i++);
                            q.Add("ObjectID", pointid);
                            q.Add("X", 999);
                            q.Add("Y", 999);
                            q.Add("Z", 0);
                            DBMan.Exec(q);
                            for (int j = 0; j < r.Count; j++)
                            {
                                Pt p = r[j];
                                q = new InsertQuery("Points3d");
                                q.Add("PointID", i++);
                                q.Add("ObjectID", pointid);
                                q.Add("X", p.x);
                                q.Add("Y", p.y);
                                q.Add("Z", 0);
                                DBMan.Exec(q);
                            }
                        }
                    }
                    pointid++;
                }

                // meta data
                if (ALayer.MetaData != null)
                {
                    DBMetaData.Save(ALayer.UID, ALayer.MetaData);
                }
                // Saves the first unused ObjectID so later saves number above this layer's
                // objects.
                DBMan.SetLastID("ObjectID", pointid);

            }
            catch (Exception exc)
            {
                Log.Err("Failed to Save Layer Boundaries in DB.", exc);
                return 1;
            }

            return 0;
        }


        /// <summary>
        /// Looks up a layer group by description and returns its map ID, group ID and UID, or null
        /// when no row matches.
        /// </summary>
        public static LayerGroupRef GetLayerGroup(string ADescription)
        {
            LayerGroupRef oldGroup = null;
            DataRow rop = null;
            // On MSSQL the group is found through its map, limited to maps of the current
            // ClientID; otherwise the first group with that description is used whatever its map.
            if (DBMan.IsMSSQL)
            {
                DataTable t = DBMan.MapSelect("SELECT Maps.MapID, Maps.ClientID, LayerGroups.LayerGroupID, LayerGroups.ServerGUID FROM LayerGroups INNER JOIN Maps ON LayerGroups.MapID=Maps.MapID WHERE Maps.ClientID=" + DBMan.ClientID.ToString() +
                    " AND LayerGroups.[Description]=" + DBMan.Quote(ADescription));
                if (t.Rows.Count > 0) rop = t.Rows[0];        
            }
            else
                rop = DBMan.SelectFirst("LayerGroups", "WHERE [Description]=" + DBMan.Quote(ADescription));

            // Without a matching row the method returns null, which Save(layer, group) takes as
            // the signal to create the group.
            if (rop != null)
            {
                oldGroup = new LayerGroupRef(ADescription);
                oldGroup.MapID = (int)new DBInt(rop["MapID"]);
                oldGroup.LayerGroupID = (int)new DBInt(rop["LayerGroupID"]);
                // The UID is set only when ServerGUID holds a value; otherwise the reference keeps
                // whatever UID its constructor gave it.
                if (rop["ServerGUID"] != DBNull.Value) oldGroup.UID = new Guid((string)rop["ServerGUID"]);
            }
            return oldGroup;
        }

        /// <summary>
        /// Inserts a new LayerGroups row and returns a reference carrying its map and group IDs.
        /// </summary>
        public static LayerGroupRef CreateLayerGroup(string ADescription, MBR AnMbrRWGS)
        {
            // Takes the larger of the LayerGroup counter plus one and the highest existing
            // LayerGroupID plus one, then stores it back as the counter at the end.
            int op = DBMan.GetLastID("LayerGroup") + 1;
            int maxID = DBMan.GetMaxInt("LayerGroups", "LayerGroupID");
            if (maxID >= op) op = maxID + 1;
            // Outside MSSQL the group goes to this fixed map ID; on MSSQL the first Maps row of
            // the current ClientID supplies it.
            int mapID = 1569;
            if (DBMan.IsMSSQL)
            {
                DataRow mapRop = DBMan.SelectFirst("Maps", "WHERE ClientID=" + DBMan.ClientID.ToString());
                mapID = (int)new DBInt(mapRop["MapID"]);
            }

            MBR mbr = AnMbrRWGS;
            // With no extent given, the group gets a box from -9999999999 to 9999999999 on both
            // axes.
            if (mbr == null)
                mbr = new MBR(new Pt(-9999999999.0, -9999999999.0),
                   new Pt(9999999999.0, 9999999999.0));
            LayerGroupRef newGroup = new LayerGroupRef(ADescription);
            newGroup.MapID = mapID;
            newGroup.LayerGroupID = op;
            InsertQuery q = new InsertQuery("LayerGroups");
            q.Add("LayerGroupID", op);
            q.Add("MapID", mapID);
            q.Add("CustomID", 0);
            q.Add("Description", ADescription);
            q.Add("HasData", 0);
            q.Add("Report", 0);
            q.Add("ManualLoading", 0);
            q.Add("LayersLocked", false);
            q.Add("North", mbr.ymax);
            q.Add("West", mbr.xmin);
            q.Add("South", mbr.ymin);
            q.Add("East", mbr.xmax);
            q.Add("ClientID", DBMan.ClientID);
            DBMan.Exec(q);
            // Advances the counter only after the insert has run, so a failed insert leaves the
            // counter unchanged.
            DBMan.SetLastID("LayerGroup", op);
            return newGroup;
        }


        /// <summary>
        /// Saves a layer into the named group, creating the group from the layer's WGS extent when
        /// GetLayerGroup finds none; returns 0 on success and 1 on failure as the private Save
        /// does.
        /// </summary>
        public static int Save(PolygonLayer ALayer, string ALayerGroup)
        {
            LayerGroupRef oldGroup = GetLayerGroup(ALayerGroup);
            if (oldGroup == null)
                oldGroup = CreateLayerGroup(ALayerGroup, ALayer.MbrWGS);

            // Goes through the private overload, so the layer's own map and tag are not consulted
            // here.
            return Save(oldGroup.MapID, oldGroup.LayerGroupID, ALayer);
        }


        /// <summary>
        /// Rebuilds a polygon layer from its Layers row and its polygon Objects rows, or returns
        /// null when the LayerID does not exist.
        /// </summary>
        public static PolygonLayer Load(int ALayerID)
        {
            DataRow rLayer = DBMan.Select("Layers", "LayerID", ALayerID);
            
            if (rLayer == null) return null;
            PolygonLayer layer = new PolygonLayer();
            int opLayer = (int)new DBInt(rLayer["LayerID"]);
            layer.Name = (string)rLayer["Description"];
            // A null ServerGUID gets a new GUID that is written back to the row, so later loads
            // keep the same UID.
            if (rLayer["ServerGUID"] != DBNull.Value)
                layer.UID = new Guid((string)rLayer["ServerGUID"]);
            else
            {
                layer.UID = Guid.NewGuid();
                UpdateQuery qLayer = new UpdateQuery("Layers", "WHERE [LayerID]=" + opLayer);
                qLayer.Add("ServerGUID", layer.UID);
                DBMan.Exec(qLayer);
            }
        
            // select polygons from the DB
            DataTable tPoly = DBMan.Select("Objects", "WHERE [LayerID]="+opLayer+" AND [ObjectType]="+(int)DBMapObjectType.otPolygon+" ORDER BY [ObjectID]");
            // Polygons come in ObjectID order, the order in which a save inserted them.
            foreach(DataRow rPoly in tPoly.Rows)
            {
                int opPoly = (int)new DBInt(rPoly["ObjectID"]);
                // Points are fetched per polygon in PointID order, which puts the boundary first
                // and each separator before its ring.
                DataTable tPoints = DBMan.Select("Points3d", "WHERE [ObjectID]="+opPoly+" ORDER BY [PointID]");
                
                // Fewer than three points cannot form a polygon, so such objects are skipped.
                if(tPoints.Rows.Count < 3) {
                    continue;
                }
                Pt[] points = new Pt[tPoints.Rows.Count];
                ArrayList iHolesStart = new ArrayList();
                for (int i=0; i<points.Length; i++)
                {
                    // Reads X and Y by column position 2 and 3, so this depends on the column
                    // order of Points3d.
                    points[i] = new Pt((double)tPoints.Rows[i][2], (double)tPoints.Rows[i][3]);
                    // Records the index of every (999, 999) separator; these indices split the
                    // array into the boundary and the rings.
                    if(points[i].x == 999 && points[i].y == 999) iHolesStart.Add(i);
                }

                SpatialObject obj = null;
                Ring ring;
                // With separators, the boundary is the points before the first one; without any,
                // all points form a single ring.
                if(iHolesStart.Count > 0)
                {
                    ring = new Ring((int)iHolesStart[0]);
                    // A boundary of fewer than three points before the first separator drops the
                    // whole polygon, rings included.
                    if(ring.Count < 3)
                    {
                        continue;
                    }
                    for(int iPoint=0; iPoint<ring.Count; iPoint++) ring[iPoint] = points[iPoint];
                    ring.UpdateMBR();
                    obj = new SpatialObject(ring);
                    int i=0;
                    // Each ring starts just after its separator and ends before the next one, or
                    // at the end of the array for the last; with 8 points and one separator at
                    // index 4, the ring is points 5 to 7.
                    int iStart = (int)iHolesStart[i]+1;
                    for (; i<iHolesStart.Count; i++)
                    {
                        int iEnd;
                        if (i+1 >= iHolesStart.Count && iStart < points.Length ) {
                            iEnd = points.Length;
                        } else {
                            iEnd = (int)iHolesStart[i+1];
                        }
                        int iCount = iEnd-iStart;
                        // A ring needs at least three points; shorter ones are skipped, but iStart
                        // still moves past them.
                        if(iCount > 2)
                        {
                            Ring ringHole = new Ring(iCount);
                            for (int iCopy=0; iCopy<iCount; iCopy++)
                            {
                                ringHole[iCopy] = points[iCopy+iStart];
                            }
                            ringHole.UpdateMBR();
                            ((MapPolygon)obj).AddHole(ringHole);
                        }
                        // Skips the separator so the next ring starts at its first real vertex.
                        iStart = iEnd+1;
                    }
                } else {
                    ring = new Ring(points);
                    ring.UpdateMBR();
                    obj = new SpatialObject(ring);
                }
                // Each polygon gets a fresh default style, which the stored fill and boundary
                // colours then override.
                obj.Style = new StdPolygonStyle();
                object stFillStyleO = rPoly["stFillStyle"];
                int stFillStyle = -1;
                if (stFillStyleO != DBNull.Value) stFillStyle = (int)new DBInt(stFillStyleO);
                object stFillColorO = rPoly["stFillColor"];
                object stLineColorO = rPoly["stLineColor"];
                // Fill is turned on only for a fill style above 0 other than 1 with a stored
                // colour; otherwise the default style's fill settings stay.
                if (stFillStyle > 0 && stFillStyle != 1 && stFillColorO != DBNull.Value)
                {
                    int stFillColor = (int)new DBInt(stFillColorO);
                    // Unpacks red from the low byte and blue from the high byte, the reverse of
                    // the save packing: 1971210 gives red 10, green 20, blue 30.
                    obj.Style.FillColor = Color.FromArgb(stFillColor & 0xFF, (stFillColor & 0xFF00) >> 8, (stFillColor & 0xFF0000) >> 16);
                    obj.Style.UseFill = true;
               }
               if (stLineColorO != DBNull.Value)
               {
                   // Any stored line colour turns the boundary on, including the 0 written by the
                   // private save.
                   obj.Style.ShowBnd = true;
                   int stLineColor = (int)new DBInt(stLineColorO);
                   obj.Style.BndColor = Color.FromArgb(stLineColor & 0xFF, (stLineColor & 0xFF00) >> 8, (stLineColor & 0xFF0000) >> 16);
               }
               layer.Add((MapPolygon)obj);
            }
            // Metadata is looked up by the layer's UID, which may just have been generated above.
            layer.MetaData = DBMetaData.Load(layer.UID);
            return layer;
        }


        /// <summary>
        /// Builds a point layer from otLabel objects stored with PointTableID 1, taking each
        /// object's position from Points3d and its text from Points3dText.
        /// </summary>
        public static PointLayer LoadPointLayer(int ALayerID)
        {
            DataRow rLayer = DBMan.Select("Layers", "LayerID", ALayerID);
            
            if (rLayer == null) return null;

            PointLayer layer = new PointLayer();
            int opLayer = (int)new DBInt(rLayer["LayerID"]);
            layer.Name = (string)rLayer["Description"];
            
            if(rLayer["ServerGUID"] != DBNull.Value)
                layer.UID = new Guid((string)rLayer["ServerGUID"]);
            else
            {
                layer.UID = Guid.NewGuid();
                UpdateQuery qLayer = new UpdateQuery("Layers", "WHERE [LayerID]="+opLayer);
                qLayer.Add("ServerGUID", layer.UID);
                DBMan.Exec(qLayer);
            }

            // The text row is joined on Objects.ExtraID, not ObjectID; the LEFT JOINs keep objects
            // that have no text row, leaving Txt as DBNull.
            string ss = "SELECT Objects.ObjectID AS [ObjID], Objects.ExtraID AS [ExtraID], Points3d.X AS [X], Points3d.Y AS [Y], Points3d.Z as [Z], Points3dText.Text as [Txt], Objects.stLineWidth AS [LineWidth], Objects.stLineColor AS [LineColor], Objects.stFillStyle AS [FillStyle], Objects.stFillColor AS [FillColor], Objects.stFontColor AS [FontColor] FROM (Objects LEFT JOIN Points3d ON Objects.ObjectID=Points3d.ObjectID) LEFT JOIN Points3dText ON Objects.ExtraID = Points3dText.ObjectID WHERE Objects.LayerID=" + opLayer + " AND Objects.PointTableID=1 AND Objects.ObjectType=" + (int)DBMapObjectType.otLabel;
            DataTable pointsTable = DBMan.MapSelect(ss);
        
            foreach (DataRow r in pointsTable.Rows)
            {
                string sText = "";
                if (r["Txt"] != DBNull.Value)
                    sText = (string)r["Txt"];
                // A missing text becomes an empty string rather than null.
                Pt3Text p = new Pt3Text((double)r["X"], (double)r["Y"], sText);
                if (r["LineWidth"] != DBNull.Value) p.Style.LineWidth = (double)new DBInt(r["LineWidth"]);
                if (r["LineColor"] != DBNull.Value) p.Style.BndColor = (Color)new DBColor(r["LineColor"]);
                if (r["FillColor"] != DBNull.Value) p.Style.FillColor = (Color)new DBColor(r["FillColor"]);
                // Runs after the fill colour line, so when both are stored the font colour is what
                // FillColor ends up holding.
                if (r["FontColor"] != DBNull.Value) p.Style.FillColor = (Color)new DBColor(r["FontColor"]);
                int pID = (int)new DBInt(r["ObjID"]);
                layer.Add(p);
            }
            // Loaded point layers are always made visible, whatever the row's Visible column
            // holds.
            layer.Visible = true;
            return layer;
        }
        
        /// <summary>
        /// Builds one point layer from two kinds of objects: ObjectType 6 with PointTableID 2,
        /// positioned and labelled from Points3dText, and ObjectType 5 with PointTableID 1,
        /// positioned from Points3d with no text.
        /// </summary>
        public static PointLayer LoadPointTextLayer(int ALayerID)
        {
            DataRow rLayer = DBMan.Select("Layers", "LayerID", ALayerID);

            if (rLayer == null) return null;

            PointLayer layer = new PointLayer();
            int opLayer = (int)new DBInt(rLayer["LayerID"]);
            layer.Name = (string)rLayer["Description"];

            if (rLayer["ServerGUID"] != DBNull.Value)
                layer.UID = new Guid((string)rLayer["ServerGUID"]);
            else
            {
                layer.UID = Guid.NewGuid();
                UpdateQuery qLayer = new UpdateQuery("Layers", "WHERE [LayerID]=" + opLayer);
                qLayer.Add("ServerGUID", layer.UID);
                DBMan.Exec(qLayer);
            }

            // The UNION gives both branches the same columns so one loop can read them; the second
            // branch supplies NULL as Txt.
            string ss = "SELECT Objects.ObjectID AS ObjID, Points3dText.X, Points3dText.Y, Points3dText.Z, Points3dText.Text AS Txt, Objects.stLineWidth AS LineWidth, Objects.stLineColor AS LineColor, Objects.stFillStyle AS FillStyle, Objects.stFillColor AS FillColor, Objects.stFontColor AS FontColor, Objects.PointTableID, Objects.ObjectType FROM   Objects LEFT OUTER JOIN Points3dText ON Objects.ObjectID = Points3dText.ObjectID WHERE        (Objects.LayerID=" + opLayer + ") AND (Objects.PointTableID = 2) AND (Objects.ObjectType = 6) " + 
                        "UNION " +
                        "SELECT Objects_1.ObjectID AS ObjID, Points3d.X, Points3d.Y, Points3d.Z, NULL AS Txt, Objects_1.stLineWidth AS LineWidth, Objects_1.stLineColor AS LineColor, Objects_1.stFillStyle AS FillStyle, Objects_1.stFillColor AS FillColor, Objects_1.stFontColor AS FontColor, Objects_1.PointTableID, Objects_1.ObjectType " +
                        "FROM Objects AS Objects_1 LEFT OUTER JOIN Points3d ON Objects_1.ObjectID = Points3d.ObjectID WHERE (Objects_1.LayerID=" + opLayer + ") AND (Objects_1.PointTableID = 1) AND (Objects_1.ObjectType = 5)";
            DataTable pointsTable = DBMan.MapSelect(ss);

            foreach (DataRow r in pointsTable.Rows)
            {
                string sText = "";
                if (r["Txt"] != DBNull.Value)
                    sText = (string)r["Txt"];
                Pt3Text p = new Pt3Text((double)r["X"], (double)r["Y"], sText);
                if (r["LineWidth"] != DBNull.Value) p.Style.LineWidth = (double)new DBInt(r["LineWidth"]);
                if (r["LineColor"] != DBNull.Value) p.Style.BndColor = (Color)new DBColor(r["LineColor"]);
                if (r["FillColor"] != DBNull.Value) p.Style.FillColor = (Color)new DBColor(r["FillColor"]);
                if (r["FontColor"] != DBNull.Value) p.Style.FillColor = (Color)new DBColor(r["FontColor"]);
                // ObjectType 6 rows draw neither fill nor boundary; all other rows draw both.
                if ((int)new DBInt(r["ObjectType"]) == 6)
                {
                    p.Style.UseFill = false;
                    p.Style.ShowBnd = false;
                }
                else
                {
                    p.Style.UseFill = true;
                    p.Style.ShowBnd = true;
                }
                // The label is shown only when the point has text, so rows from the Points3d
                // branch show none.
                p.Style.ShowLabel = p.Text.Length > 0;
                int pID = (int)new DBInt(r["ObjID"]);
                layer.Add(p);
            }
            layer.Visible = true;
            return layer;
        }

        /// <summary>
        /// Rebuilds a line layer from otLine objects the same way Load rebuilds polygons, but
        /// without rings or metadata; returns null when the LayerID does not exist.
        /// </summary>
        public static LineLayer LoadLineLayer(int ALayerID)
        {
            DataRow rLayer = DBMan.Select("Layers", "LayerID", ALayerID);

            if (rLayer == null) return null;
            LineLayer layer = new LineLayer();
            int opLayer = (int)new DBInt(rLayer["LayerID"]);
            layer.Name = (string)rLayer["Description"];
            if (rLayer["ServerGUID"] != DBNull.Value)
                layer.UID = new Guid((string)rLayer["ServerGUID"]);
            else
            {
                layer.UID = Guid.NewGuid();
                UpdateQuery qLayer = new UpdateQuery("Layers", "WHERE [LayerID]=" + opLayer);
                qLayer.Add("ServerGUID", layer.UID);
                DBMan.Exec(qLayer);
            }

            // select polylines from the DB
            DataTable tPoly = DBMan.Select("Objects", "WHERE [LayerID]=" + opLayer + " AND [ObjectType]=" + (int)DBMapObjectType.otLine + " ORDER BY [ObjectID]");
            // Lines come in ObjectID order, with each line's points in PointID order.
            foreach (DataRow rPoly in tPoly.Rows)
            {
                int opPoly = (int)new DBInt(rPoly["ObjectID"]);
                DataTable tPoints = DBMan.Select("Points3d", "WHERE [ObjectID]=" + opPoly + " ORDER BY [PointID]");

                // A line needs at least two points, so shorter objects are skipped.
                if (tPoints.Rows.Count < 2)
                {
                    continue;
                }
                Line l = new Line();
                for (int i = 0; i < tPoints.Rows.Count; i++)
                {
                    // Like Load, reads X and Y by column position 2 and 3 of Points3d.
                    Pt p = new Pt((double)tPoints.Rows[i][2], (double)tPoints.Rows[i][3]);
                    l.Add(p);
                }
                l.UpdateMBR();
                l.Style = new StdPolygonStyle();
                object stFillStyleO = rPoly["stFillStyle"];
                int stFillStyle = -1;
                if (stFillStyleO != DBNull.Value) stFillStyle = (int)new DBInt(stFillStyleO);
                object stFillColorO = rPoly["stFillColor"];
                object stLineColorO = rPoly["stLineColor"];
                // The same fill rule as polygons: a fill style above 0 other than 1 with a stored
                // colour turns fill on.
                if (stFillStyle > 0 && stFillStyle != 1 && stFillColorO != DBNull.Value)
                {
                    int stFillColor = (int)new DBInt(stFillColorO);
                    l.Style.FillColor = Color.FromArgb(stFillColor & 0xFF, (stFillColor & 0xFF00) >> 8, (stFillColor & 0xFF0000) >> 16);
                    l.Style.UseFill = true;
                }
                if (stLineColorO != DBNull.Value)
                {
                    l.Style.ShowBnd = true;
                    int stLineColor = (int)new DBInt(stLineColorO);
                    l.Style.BndColor = Color.FromArgb(stLineColor & 0xFF, (stLineColor & 0xFF00) >> 8, (stLineColor & 0xFF0000) >> 16);
                }
                layer.Add(l);
            }
            // Unlike the point loaders, Visible is left as the new LineLayer sets it.
            return layer;
        }
    }
}
