/*
 * Exports VRT data to the ESRI shape model without any real transfer. It accepts any card path and
 * reports support only for VRT prescriptions, polygon zones and variable queries. Connect stores
 * the path and returns null, while Upload and Disconnect just report OK.
 */
using Fenleza;
using MelviDex;
using Fenleza.Map;
using Fenleza.MapJet;
using Fenleza.SmartMachines;
using System.Windows.Forms;
using Fenleza.Common;
using Fmt.ESRI;

namespace PDPLite.VRT
{
    /// <summary>
    /// Generic ESRI Shape files VRT exporter
    /// </summary>
    class GenericESRIVRTExporter : SMExporter
    {
        public string CardPath;
        FmtESRI Fmt;

        public override bool IsCardCompatible(string ACardPath)
        { // Always OK for ESRI Shape model
            return true;
        }

        public override bool IsAble(ExportCaps AFeature)
        {
            switch (AFeature)
            {
                case ExportCaps.ExportVrtPrescriptions:
                case ExportCaps.UsePolygonsForVRT:
                case ExportCaps.GetVariables:
                case ExportCaps.GetVariable:
                case ExportCaps.GetVariableRef:
                case ExportCaps.GetVariableRefs:
                    return true;
                // GetCardInfo falls through to default, so it reports false like any capability
                // not listed above.
                case ExportCaps.GetCardInfo:
                default:
                    return false;
            }
        }

        public override GenericData Connect(string  ASource)
        {
            CardPath = ASource;
            // The format object is created on the first Connect and kept for later calls.
            if (Fmt == null)
                Fmt = new FmtESRI();
            return null;
        }

        public override CmdResult Upload(GenericData ADataModel)
        {
            return CmdResult.OK;
        }

        public override CmdResult Disconnect()
        {
            return CmdResult.OK;
        }
    }
}
