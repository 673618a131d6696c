/*
 * Registers the device with the host: it sets the signature, vendor and description and creates
 * the exporter, which in turn creates the editor.
 */
using System;

namespace SM3.GS2ESRI
{
    public class SMGS2ESRI : Fenleza.SmartMachines.SmartMachine
    {
        public override string Version
        {
            get
            {
                return "2.1.0";
            }
        }
        public SMGS2ESRI()
        {
            _Signature = "GS2ESRI";
            _Vendor = "John Deere";
            _Description = "VRT Prescriptions for Green Star II";
            _Exporter = new GS2ESRIExporter();
        }
    }
}
