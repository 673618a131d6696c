using Fenleza.SmartMachines;

namespace SM3.TopconX20
{
    // A custom VRT editor to accommodate how data is stored for this machine
    class X20VRTEditor : GenericVRTEditor
    {
        public override string DeviceCode { get { return "KEE"; } }

        public X20VRTEditor(ISMExporter AnExporter)
        {
            _VRTEditor = new CtrlGenericVRTEditor(this);
            (_VRTEditor as CtrlGenericVRTEditor).AppControlMode = CtrlGenericVRTEditor.AppControlType.actMultiBin;
            _Exporter = AnExporter;
        }
    }
}
