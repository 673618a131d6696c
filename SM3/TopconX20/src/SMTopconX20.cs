using Fenleza.SmartMachines;

namespace SM3.TopconX20
{
    // This is the entry point to this assembly - the rest of the assembly is mostly single purpose
    // classes that are not visible outside this assembly.
    public class SMTopconX20: SmartMachine
    {
        public override string Version { get { return "2.1.0"; } }

        public SMTopconX20()
        {
            _Signature = "TopconX20";
            _Vendor = "Topcon (Kee)";
            _Description = "Topcon (Kee) X-20 Control Console";
            _Importer = new X20Importer();
            _Exporter = new X20Exporter();
        }
    }
}
