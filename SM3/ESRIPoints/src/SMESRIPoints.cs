using Fenleza.SmartMachines;

namespace SM3.ESRIPoints
{
    // The entry point of this assembly, created by the host (SM3.ReLoadMachines) from SM3-ESRIPoints.DLL.
    public class SMESRIPoints : SmartMachine
    {
        public override string Version { get { return "2.1.0"; } }

        public SMESRIPoints()
        {
            _Signature = "ESRIPoints";
            _Vendor = "ESRI";
            _Description = "ESRI Point Shapefile Importer";
            _Importer = new ESRIPointsImporter();
        }
    }
}
