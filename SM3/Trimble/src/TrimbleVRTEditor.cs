/*
 * Gives the generic VRT editor the Trimble device code and wires a new editor control and the
 * given exporter into it.
 */
using Fenleza;
using MelviDex;
using Fenleza.Map;
using Fenleza.SmartMachines;

namespace SM3.Trimble
{
	class TrimbleVRTEditor : GenericVRTEditor
	{
    public override string DeviceCode { get { return "Trimble"; } }
    public TrimbleVRTEditor(ISMExporter AnExporter)
    {
      _VRTEditor = new CtrlGenericVRTEditor(this);
      _Exporter = AnExporter;
    }
	}
}
