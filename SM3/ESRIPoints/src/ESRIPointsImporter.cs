/*
 * Imports point shapefiles of any name (*.shp) as application logs. The reading is the Trimble
 * importer's (its source is compiled into this plug-in too, see the project file); this importer
 * takes every point shapefile of the folder, and its logs keep the points in the coordinate system
 * picked on CtrlPicCS (CS).
 */
using System.Windows.Forms;
using Fenleza.Map;
using MelviDex;
using SM3.Trimble;

namespace SM3.ESRIPoints
{
    internal class ESRIPointsImporter : TrimbleImporter
    {
        public CoordSystem CS;
        CtrlPicCS PicCS;

        public override UserControl SetupExtra { get { return PicCS; } }
        public override string DeviceName { get { return "ESRI Point Shapefiles (*.shp)"; } }
        public override string DeviceDescription { get { return "ESRI Point Shapefiles (*.shp)"; } }
        public override string FileFilter { get { return "ESRI Shapefiles (*.shp)|*.shp"; } }
        protected override string FileMask { get { return "*.shp"; } }
        protected override CoordSystem LogCS { get { return CS; } }

        public ESRIPointsImporter()
        {
            PicCS = new CtrlPicCS(this);
        }

        public override GenericData Connect(string ASource)
        {
            // The stored system, unless one was picked already.
            PicCS.Init();
            return base.Connect(ASource);
        }
    }
}
