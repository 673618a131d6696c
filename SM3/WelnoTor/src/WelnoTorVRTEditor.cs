/*
 * Binds the generic VRT editor to the WelnoTor exporter under device code VRTVRC, creating its
 * editor control with itself as owner.
 */
using Fenleza.SmartMachines;

namespace SM3.WelnoTor
{
	internal class WelnoTorVRTEditor : GenericVRTEditor
	{
		public override string DeviceCode {
			get { return "VRTVRC"; }
		}

		public WelnoTorVRTEditor(ISMExporter AnExporter)
		{
			_VRTEditor = new CtrlGenericVRTEditor (this);
			_Exporter = AnExporter;
		}
	}
}
