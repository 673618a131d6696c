/*
 * Exports VRT projects to a card folder as one XML file per project. Connect fetches the UTM
 * projected system once and records the folder. Upload must come after Connect, because it sets
 * that system's zone from each project's first layer, and every coordinate written afterwards is
 * converted through it. Each file holds a General section with per-layer controller settings, then
 * a Layers section. There every layer becomes rows of cell values, either rendered from polygons
 * at 10 m per cell or read from a palette image; the values index the listed rates and colours.
 */
using System;
using System.Text;
using Fenleza.Common;
using MelviDex;
using Fenleza.Map;
using Fenleza.SmartMachines;
using System.Xml;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace SM3.TopconX20
{
    class X20Exporter: SMExporter
    {
        /// <summary>
        /// Shared by all instances: the first constructor moves it from -1 to 1000 and later ones
        /// leave it alone, so IDs written by AppPoly keep counting up across exports.
        /// </summary>
        static int PolygonID = -1;

        string CardPath;
        /// <summary>
        /// Set by Connect and re-zoned by Upload for each project; AppPolyRaster, AppImage and
        /// AppPoly convert through it in whatever zone was last set.
        /// </summary>
        ProjectedSystem MGA;

        public X20Exporter()
        {
            if (PolygonID < 0)
                PolygonID = 1000;
            _Progress = new GeneralProcessor();
            _Progress.Title = "X20 VRT Export";
            _DevName = "Topcon X-20 Control Console";
            _DevDescription = "Topcon X-20 Control Console";
            _VRTEditor = new X20VRTEditor(this);
            MGA = null;
        }

        public override bool IsCardCompatible(string ACardPath) { return true;  }

        public override bool IsAble(ExportCaps AFeature)
        {
            switch (AFeature)
            {
                case ExportCaps.ExportVrtPrescriptions:
                case ExportCaps.ExportVRT:
                case ExportCaps.ECVRTMultiClient:
                case ExportCaps.ECVRTMultiClientProject:
                case ExportCaps.ECVRTMultiFarm:
                case ExportCaps.ECWSCoverage:
                case ExportCaps.ECWSCoverageMP:
                case ExportCaps.ECWSCoverageMultiClient:
                case ExportCaps.ECWSCoverageMultiClientProject:
                case ExportCaps.ECWSCoverageMultiFarm:
                case ExportCaps.UseImageForVRT:
                case ExportCaps.UsePolygonsForVRT:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// An existing MGA is kept, so the UTM system is looked up only on the first connect; null
        /// is returned as nothing is read from the card.
        /// </summary>
        public override GenericData Connect(string ASource)
        {
            if (MGA == null)
                MGA = CSMan.GetCS("UTM") as ProjectedSystem;
            CardPath = ASource;
            return null;
        }

        public override CmdResult Upload(GenericData ADataModel)
        {
            bool YesToAll = false;
            int Ctr = 0;
            // A project skipped at the overwrite prompt is not counted, so NothingToDo is returned
            // only when no file was written.
            foreach (GenericObject aGO in ADataModel["VRT Project"])
            {
                VRTProject prj = (VRTProject)aGO;
                string sFullName = NameChecker.FixFolder(CardPath) + @"\" + NameChecker.FixFile(prj.Name + ".xml");
                // Once OverWriteAll is chosen the prompt no longer appears and each later existing
                // file is deleted silently. A choice outside the three handled cases deletes
                // nothing, and the writer below, opened with append false, replaces the file's
                // contents.
                if (File.Exists(sFullName))
                {
                    if (YesToAll)
                        File.Delete(sFullName);
                    else
                    {
                        FrmOverWriteAllQry box = new FrmOverWriteAllQry(sFullName);
                        box.ShowDialog();
                        box.Dispose();
                        switch (box.Choice)
                        {
                            case OverWriteChoice.Skip:
                                continue;
                            case OverWriteChoice.OverWrite:
                                File.Delete(sFullName);
                                break;
                            case OverWriteChoice.OverWriteAll:
                                File.Delete(sFullName);
                                YesToAll = true;
                                break;
                        }
                    }
                }

                // The zone comes from the centre of the first layer's WGS bounds and applies to
                // every layer in this file; the Zone element records it.
                VisibleLayer ly = prj[0].Zones as VisibleLayer;
                Pt ctr = ly.MbrWGS.Center;
                int zone = MGA.ZoneOf(ctr);
                MGA.Zone = zone;

                // Only the first layer is checked, and every layer in the project is then written
                // as raster or as polygons to match it.
                bool IsRaster = !(ly is PolygonLayer);

                XmlDocument xd = new XmlDocument();
                xd.LoadXml(@"<?xml version=""1.0"" encoding=""utf-8"" ?><Vrt></Vrt>");
                XmlNode xnRoot = xd.DocumentElement;
                XmlNode xnGeneral = xd.CreateNode(XmlNodeType.Element, "General", null);
                xnRoot.AppendChild(xnGeneral);
                AppChild(xd, xnGeneral, "Format", "Bitmap");
                AppChild(xd, xnGeneral, "Version", "1.0");
                AppChild(xd, xnGeneral, "CoordSystem", "MGA94");
                AppChild(xd, xnGeneral, "Zone", zone.ToString());
                // Raster files get year/month/day and polygon files day/month/year, with only the
                // month zero-padded: day 5 of month 3 gives Y/03/5 or 5/03/Y.
                if (IsRaster)
                    AppChild(xd, xnGeneral, "CreateDate", DateTime.Now.Year + "/" + DateTime.Now.Month.ToString("D2") + "/" + DateTime.Now.Day);
                else
                    AppChild(xd, xnGeneral, "CreateDate", DateTime.Now.Day + "/" + DateTime.Now.Month.ToString("D2") + "/" + DateTime.Now.Year);
                AppChild(xd, xnGeneral, "Creator", "Fenleza PDP v3.5.0");
                AppChild(xd, xnGeneral, "CustomerName", NameChecker.FixXml(prj.Paddock.Farm.Client.Name));
                AppChild(xd, xnGeneral, "FarmName", NameChecker.FixXml(prj.Paddock.Farm.Name));
                AppChild(xd, xnGeneral, "FieldName", NameChecker.FixXml(prj.Paddock.Name));
                AppChild(xd, xnGeneral, "Note", "");
                AppChild(xd, xnGeneral, "AreaUnit", "Ha");
                XmlNode xnMapLayers = AppChild(xd, xnGeneral, "Layers");
                // IDs and bin names count from 1 in project order and match the IDs of the data
                // layers written below.
                for (int i = 0; i < prj.Count; i++)
                {
                    XmlNode xnLayer = AppChild(xd, xnMapLayers, "Layer");
                    SMVRTPrescription prx = prj[i];
                    AppChild(xd, xnLayer, "ID", (i + 1).ToString());
                    AppChild(xd, xnLayer, "Name", "Bin " + (i + 1));
                    GenericObject cns = prx.Consumable;
                    // A consumable that is not an SMConsumable is treated as mass. A domain other
                    // than Volume, Mass or Count adds no controller elements, which leaves only
                    // the ID, the name and the DefaultRate.
                    string domain = "Mass";
                    if (cns is SMConsumable)
                        domain = (cns as SMConsumable).DefAppRate.Domain;
                    switch (domain)
                    {
                        case "Volume":
                            AppChild(xd, xnLayer, "Controller", "SprayRate");
                            AppChild(xd, xnLayer, "Resource", (i + 1).ToString());
                            AppChild(xd, xnLayer, "Applicant", NameChecker.FixXml(cns.Name));
                            AppChild(xd, xnLayer, "Target", "Volume");
                            AppChild(xd, xnLayer, "TargetUnit", "L");
                            break;
                        case "Mass":
                        case "Count":
                            AppChild(xd, xnLayer, "Controller", "SeedRate");
                            AppChild(xd, xnLayer, "Resource", (i + 1).ToString());
                            AppChild(xd, xnLayer, "Applicant", NameChecker.FixXml(cns.Name));
                            AppChild(xd, xnLayer, "Target", "Weight");
                            AppChild(xd, xnLayer, "TargetUnit", "Kg");
                            break;
                    }
                    AppChild(xd, xnLayer, "DefaultRate", prx.DefaultRate.ToString());
                }
                XmlNode xnMapData = AppChild(xd, xnRoot, "Layers");
                for (int i = 0; i < prj.Count; i++)
                {
                    XmlNode xnLayer = AppChild(xd, xnMapData, "Layer");
                    SMVRTPrescription prx = prj[i];
                    AppChild(xd, xnLayer, "ID", (i + 1).ToString());
                    if (IsRaster)
                        AppImage(xd, xnLayer, prx);
                    else
                        AppPolyRaster(xd, xnLayer, prx);
                }
                UTF8Encoding ASCII = new UTF8Encoding(false);
                string sXml = xd.OuterXml;
                // Splitting adjacent tags puts one element per line; the encoding writes UTF-8
                // with no byte order mark.
                sXml = sXml.Replace("><", ">\r\n<");
                TextWriter tw = new StreamWriter(sFullName, false, ASCII);
                tw.WriteLine(sXml);
                tw.Close();
                Ctr++;
            }
            if (Ctr > 0)
                return CmdResult.OK;
            return CmdResult.NothingToDo;
        }

       /// <summary>
       /// Creates an element named AChildName under ARoot holding the given text; used for leaf
       /// values.
       /// </summary>
       void AppChild(XmlDocument xd, XmlNode ARoot, string AChildName, string AChildValue)
       {
           XmlNode xn = xd.CreateNode(XmlNodeType.Element, AChildName, null);
           xn.InnerText = AChildValue;
           ARoot.AppendChild(xn);
       }

       XmlNode AppChild(XmlDocument xd, XmlNode ARoot, string AChildName)
       {
           XmlNode xn =  xd.CreateNode(XmlNodeType.Element, AChildName, null);
           ARoot.AppendChild(xn);
           return xn;
       }

       /// <summary>
       /// Writes one polygon element with the next global PolygonID, the fill colour in DelphiColor
       /// form and the target rate. It then adds a Points element for each ring, listing every
       /// vertex in the current MGA zone to three decimals with Z fixed at 0.
       /// </summary>
       void AppPoly(XmlDocument xd, XmlNode xnLayer, SpatialObject APoly, double ARate)
       {
           XmlNode poly = AppChild(xd, xnLayer, "Polygon");
          AppChild(xd, poly, "ID", PolygonID.ToString());
          PolygonID++;
          AppChild(xd, poly, "RGBColor", DelphiColor(APoly.Style.FillColor)); 
           AppChild(xd, poly, "TargetRate", ARate.ToString());
           for (int R = 0; R < ((MapPolygon)APoly).AllRings.Count; R++)
           {
               XmlNode points = AppChild(xd, poly, "Points");
               Ring rng = ((MapPolygon)APoly).AllRings[R];
               for (int i = 0; i < rng.Count; i++)
               {
                   Pt3 pt = MGA.FromWGS84(new Pt3(rng[i]));
                   XmlNode pnt = AppChild(xd, points, "Point");
                   AppChild(xd, pnt, "X", pt.x.ToString("F3"));
                   AppChild(xd, pnt, "Y", pt.y.ToString("F3"));
                   AppChild(xd, pnt, "Z", "0");
               }
           }
       }

       /// <summary>
       /// Rasterises one polygon layer on its own 10 m grid, anchored at that layer's minimum
       /// corner, then writes the grid. The rate list starts with the default rate and the colour
       /// list with white, so cell value 0 stands for the default and value k+1 for rate and colour
       /// k.
       /// </summary>
       void AppPolyRaster(XmlDocument xd, XmlNode xnLayer, SMVRTPrescription APrescription)
       {
           MBR mbr = (APrescription.Zones as PolygonLayer).MbrWGS.Clone() as MBR;
           Transform t = ReferenceEllipsoid.GetTransform(mbr.Min);
           MBR mbrMetres = t.Direct(mbr);
           double ImageRes = 10.0; // metres per pixel
           Pt res = new Pt((1 / ImageRes), (1 / ImageRes));
           TrSS xf = new TrSS(new Pt(), res);
           // Cells round up to cover the whole envelope: a width of 95 m becomes 10 cells.
           int Width = (int)Math.Ceiling(mbrMetres.Width / ImageRes);
           int Height = (int)Math.Ceiling(mbrMetres.Height / ImageRes);
           mbrMetres = new MBR(Width * ImageRes, Height * ImageRes);
           Bitmap bm = new Bitmap(Width, Height);
            Graphics g = Graphics.FromImage(bm);
            foreach (SpatialObject poly in APrescription.Zones as PolygonLayer)
            {
                StdPolygonStyle style = poly.Style;
                Color c = style.FillColor;
                RenderPolygon(g, c, poly, t, xf);
            }
            g.Dispose();
		    // North and West come from the WGS top-left corner of the bounds, converted in the
		    // zone Upload set.
		    Pt3 nw = MGA.FromWGS84(new Pt3(mbr.TopLeft));
           AppChild(xd, xnLayer, "North", nw.y.ToString());
           AppChild(xd, xnLayer, "West", nw.x.ToString());
           AppChild(xd, xnLayer, "MetresPerCellX", ImageRes.ToString("F3"));
           AppChild(xd, xnLayer, "MetresPerCellY", ImageRes.ToString("F3"));
           AppChild(xd, xnLayer, "CellsX", Width.ToString());
           AppChild(xd, xnLayer, "CellsY", Height.ToString());
           XmlNode Rates = AppChild(xd, xnLayer, "Rates");
           AppChild(xd, Rates, "Rate", APrescription.DefaultRate.ToString());
           {
               for (int i = 0; i < APrescription.RateCount; i++)
                   AppChild(xd, Rates, "Rate", APrescription.GetRate(i).ToString());
               XmlNode Colors = AppChild(xd, xnLayer, "Colors");
               AppChild(xd, Colors, "RGBColor", "$FFFFFF");
               {
                   for (int i = 0; i < APrescription.RateCount; i++)
                   {
                       Color c = APrescription.GetColor(i);
                       AppChild(xd, Colors, "RGBColor", DelphiColor(c));
                   }
                   XmlNode Rows = AppChild(xd, xnLayer, "Rows");
                   // Rows are emitted starting from the bitmap's bottom row. Each cell is two
                   // digits: a pixel whose colour is at position 2 of the prescription gives 03,
                   // and a -1 from IndexOf for an unmatched or unpainted pixel gives 00, the
                   // default.
                   for (int R = 0; R < bm.Height; R++)
                   {
                       string sRow = "";
                       for (int C = 0; C < bm.Width; C++)
                       {
                           Color c = bm.GetPixel(C, bm.Height - R - 1);
                           int ix = APrescription.IndexOf(c) + 1;
                           sRow += ix.ToString("D02");
                       }
                       AppChild(xd, Rows, "Row", sRow);
                   }
               }
           }
           bm.Dispose();

       }
        /// <summary>
        /// Returns the byte at column x of row y in locked bitmap data, which for an 8-bit indexed
        /// format is the palette index; Stride allows for row padding.
        /// </summary>
        int GetPixel(System.Drawing.Imaging.BitmapData data, int x, int y)
        {
            IntPtr pAddr = (new IntPtr(data.Scan0.ToInt64() + (y * data.Stride + x)));
            byte[] b = new byte[1];
            System.Runtime.InteropServices.Marshal.Copy(pAddr, b, 0, 1);
            return b[0];
        }

        /// <summary>
        /// Same drawing as ReRasterizer.RenderPolygon: vertices go to metres and then to pixels,
        /// the outer ring and any hole rings go into one path, and even-odd filling leaves the
        /// holes unpainted. Rings or polygons that fail are logged and skipped.
        /// </summary>
        void RenderPolygon(Graphics g, Color AFillColor, SpatialObject APolygon, Transform FromWGS, Transform toPix)
        {
            PointF[] Pts = new PointF[((MapPolygon)APolygon).Boundary.Count];
            for (int i = 0; i < ((MapPolygon)APolygon).Boundary.Count; i++)
            {
                Pt pp = FromWGS.Direct(((MapPolygon)APolygon).Boundary[i]);
                Pts[i] = (PointF)toPix.Direct(pp);
            }
            System.Drawing.Drawing2D.GraphicsPath mbr = new System.Drawing.Drawing2D.GraphicsPath();
            try
            {
                mbr.StartFigure();
                mbr.AddPolygon(Pts);
                
                if (((MapPolygon)APolygon).HaveHoles)
                {
                    foreach (Ring rng in (MapPolygon)APolygon)
                    {
                        Pts = new PointF[rng.Count];
                        for (int i = 0; i < rng.Count; i++)
                        {
                            Pt pp = FromWGS.Direct(rng[i]);
                            Pts[i] = (PointF)toPix.Direct(pp);
                        }
                        try
                        {
                            mbr.AddPolygon(Pts);
                        }
                        catch (Exception e)
                        {
                            Log.Msg("Bad Polygon Hole: " + e.Message + "\r\n" + e.StackTrace);
                        }
                    }
                }
                mbr.CloseFigure();
                mbr.FillMode = System.Drawing.Drawing2D.FillMode.Alternate;
                using (Brush b = new SolidBrush(AFillColor))
                    g.FillPath(b, mbr);
            }
            catch (Exception e)
            {
                Log.Msg("Bad Polygon: " + e.Message + "\r\n" + e.StackTrace);
            }
            finally
            {
                mbr.Dispose();
            }
        }

        void AppImage(XmlDocument xd, XmlNode xnLayer, SMVRTPrescription psc)
       {
            // Resample if too small
           MapImage img = null;
           // Taking Norm as the length of the resolution vector, 10 by 10 m cells give about
           // 14.14, under 14.2, so even those are resampled to 10 m; 12 by 12 m cells give about
           // 16.97 and are kept.
           if ((psc.Zones as MapImage).Resolution.Norm < 14.2)
                img = MapImageResampler.Resample(psc.Zones as MapImage, new Pt(10, 10));
           else
               img = psc.Zones as MapImage;
           // Unlike AppPolyRaster, the bounds and cell counts here come from the image itself,
           // resampled or not.
           Pt3 nw = MGA.FromWGS84(new Pt3(img.MbrWGS.TopLeft));
           AppChild(xd, xnLayer, "North", nw.y.ToString());
           AppChild(xd, xnLayer, "West", nw.x.ToString());
           AppChild(xd, xnLayer, "MetresPerCellX", img.Resolution.x.ToString("F3"));
           AppChild(xd, xnLayer, "MetresPerCellY", img.Resolution.y.ToString("F3"));
           AppChild(xd, xnLayer, "CellsX", img.Img.Width.ToString());
           AppChild(xd, xnLayer, "CellsY", img.Img.Height.ToString());
           XmlNode Rates = AppChild(xd, xnLayer, "Rates");
           AppChild(xd, Rates, "Rate", psc.DefaultRate.ToString());
           for (int i = 0; i < psc.RateCount; i++)
           AppChild(xd, Rates, "Rate", psc.GetRate(i).ToString());
           XmlNode Colors = AppChild(xd, xnLayer, "Colors");
           AppChild(xd, Colors, "RGBColor", "$FFFFFF");
           for (int i = 0; i < psc.RateCount; i++)
           {
               Color c = psc.GetColor(i);
               AppChild(xd, Colors, "RGBColor", DelphiColor(c));
           }
           XmlNode Rows = AppChild(xd, xnLayer, "Rows");
           // Bits are locked in the image's own pixel format, so img.GetPixel yields the palette
           // index used below; they are unlocked after the last row.
           System.Drawing.Imaging.BitmapData data = img.Img.LockBits(new Rectangle(0, 0, img.Img.Width, img.Img.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, img.Img.PixelFormat);
           // Rows go out in bitmap order, top row first, with no flip.
           for (int R = 0; R < img.Img.Height; R++)
           {
               string sr = "";
               for (int C = 0; C < img.Img.Width; C++)
               {
                   int p = img.GetPixel(data, C, R);
                   // The palette entry gives the colour, and that colour's position in the
                   // prescription plus 1 gives the cell value, as in AppPolyRaster.
                   Color c = img.Img.Palette.Entries[p];
                   int ix = psc.IndexOf(c) + 1;
                   sr += ix.ToString("D02");
               }
               AppChild(xd, Rows, "Row", sr);
           }
           img.Img.UnlockBits(data);
       }

       /// <summary>
       /// Formats blue, green and red as two hex digits each after a $ and drops alpha: red 0x12,
       /// green 0x34 and blue 0x56 give $563412.
       /// </summary>
       string DelphiColor(Color c)
       {
           string b, g, r, t;
           b = c.B.ToString("X2");
           g = c.G.ToString("X2");
           r = c.R.ToString("X2");
           t = "$" + b + g + r;
           return t;
       }


    }
}
