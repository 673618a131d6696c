/*
 * Editor for this device's variable-rate prescriptions. It reuses the generic editor control and
 * keeps a link back to the exporter that created it.
 */
using Fenleza.SmartMachines;

namespace SM3.GS2ESRI
{
    class GS2ESRIVRTEditor : GenericVRTEditor
    {
        public override string DeviceCode
        {
            get
            {
                return "ESRI";
            }
        }
        public GS2ESRIVRTEditor(ISMExporter AnExporter)
        {
            _VRTEditor = new CtrlGenericVRTEditor(this);
            _Exporter = AnExporter;
        }
    }
}
