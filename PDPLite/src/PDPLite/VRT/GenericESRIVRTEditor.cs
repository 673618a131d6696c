/*
 * Builds the VRT editor for the "ESRI" device code, giving it an editing control bound to itself
 * and keeping the exporter it is passed.
 */
using MelviDex;
using Fenleza.SmartMachines;

namespace PDPLite.VRT
{
    /// <summary>
    /// Generic ESRI Shape file VRT Editor
    /// </summary>
    class GenericESRIVRTEditor : GenericVRTEditor
    {
        public override string DeviceCode
        { get { return "ESRI"; } }

        public GenericESRIVRTEditor(ISMExporter AnExporter)
        {
            _VRTEditor = new CtrlGenericVRTEditor(this);
            _Exporter = AnExporter;
        }
    }
}
