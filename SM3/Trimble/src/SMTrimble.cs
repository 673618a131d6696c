using Fenleza.SmartMachines;

namespace SM3.Trimble
{
    // The entry point of this assembly, created by the host (SM3.ReLoadMachines) from SM3-Trimble.DLL.
    public class SMTrimble : SmartMachine
    {
        public override string Version { get { return "2.1.0"; } }

        public SMTrimble()
        {
            _Signature = "Trimble";
            _Vendor = "Trimble";
            _Description = "Trimble AgGPS";
            _Importer = new TrimbleImporter();
            _Exporter = new TrimbleExporter(this);
        }
    }
}
