/*
 * Builds a BrateRel yield-monitor setup card file from the paddocks of an FPGeneric model.
 * RegisterDevices declares the monitors this writer serves, and ties each one to a file type.
 * WriteSetup later reads that file type back from the selected target device and creates the
 * licensed file-creation component. It starts a grain-harvest file in English and metric units,
 * stamps the monitor serial, adds one field per paddock and writes the file to the card path.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using MiteTra;
using AgLLicenseContext = Fenleza.AgLInsight.AgInsightLicenseContext;
using MelviDex;

namespace Fenleza.BrateRel
{
    class BrateRelSetupWriter : FPSetupWriter
    {
        /// <summary>
        /// Backing store for the Properties override, read and written through the base class's
        /// GetProp and SetProp.
        /// </summary>
        private NameValueCollection _Properties;

        #region Properties
        public override string Name
        {
            get { return ("BrateRel Setup Writer"); }
        }

        public override string DisplayName
        {
            get { return ("BrateRel"); }
        }

        public override string NativeExt
        {
            get { return "YLD"; }
        }

        protected override NameValueCollection Properties
        {
            get
            {
                return _Properties;
            }
            set
            {
                _Properties = value;
            }
        }
        #endregion //Properties

        public override int WriteSetup(FPGeneric FPG)
        {
            LicenseContext lctxt = new AgLLicenseContext();
            IAgLFCreateYLDFile aglFile;
            // The component is created through LicenseManager with the AgInsight license context.
            // The same object is then used both as the class and through its interface.
            AgLFCreateYLDFileClass aglField = LicenseManager.CreateWithContext(typeof(AgLFCreateYLDFileClass), lctxt) as AgLFCreateYLDFileClass;
            aglFile = (IAgLFCreateYLDFile)aglField;

            DateTime dt = DateTime.Now;
            // The name is built as the card path, then "\S", then three two-digit values in turn:
            // the year minus 2000, the month and the day. A trailing "0" and the native extension
            // follow.
            string FileName = CardPath + "\\S" + (dt.Year - 2000).ToString("D2") + dt.Month.ToString("D2") + dt.Day.ToString("D2") + "0." + NativeExt;
            
            string SN = GetProp("SerialNo");
            // When the client supplies no SerialNo, a fixed fallback serial is used and the
            // substitution is logged.
            if (SN == null)
            {
                SN = "2000710934";
                Fenleza.Common.Log.Msg(Name + ": Serial No is not provided by client. The default will be used");
            }
            
            AgLFFileType FT = GetFileType();

            // StartCreation must run before SetMonitorSN and AddField. A failure here is logged
            // with the writer name and rethrown, so the caller still sees it.
            try
            {
                aglFile.StartCreation(FT, AgLFYLDDataType.AgLFYLDDataTypeHarvGrain, AgLFGeneralLanguageType.AgLFGeneralLanguageTypeEnglish, AgLFGeneralUnitSystemType.AgLFGeneralUnitSystemTypeMetric);
                aglField.SetMonitorSN(SN);
            }
            catch (Exception x)
            {
                Fenleza.Common.Log.Msg(Name + ": " + x);
                throw;
            }

            int index;
            string name;
            foreach(FPPaddock pad in FPG.Paddocks.Values)
            {
                // Each paddock becomes one field, named after the paddock. The index and name
                // returned by the component are overwritten on each pass and not used.
                aglField.AddField(pad.Name, out index, out name);
            }

            aglField.WriteFile(FileName);
            // Zero is returned whenever WriteFile completes; failures from AddField or WriteFile
            // surface as exceptions rather than codes.
            return 0;//no errors so far
        }

        /// <summary>
        /// Six device types are registered, each carrying the AgLFFileType that WriteSetup later
        /// uses through GetFileType.
        /// </summary>
        protected override void RegisterDevices()
        {
            //BrateRel YM2000
            AgDevType AGM = new AgDevType(this, "BrateRel", "YM2K", "YM 2000", "BrateRel Yield Monitor YM 2000", AgLFFileType.AgLFFileTypeYLDYM);
            RegisterDevice(AGM);

            //BrateRel PF3000
            AGM = new AgDevType(this, "BrateRel", "PF3K", "PF 3000", "BrateRel Precision Farming Monitor PF3000", AgLFFileType.AgLFFileTypeYLDPF);
            RegisterDevice(AGM);

            //BrateRel PF3000 Pro
            AGM = new AgDevType(this, "BrateRel", "PF3KPro", "PF 3000 Pro", "BrateRel Precision Farming Monitor PF3000 Pro", AgLFFileType.AgLFFileTypeYLDPF);
            RegisterDevice(AGM);

            //BrateRel Advantage
            AGM = new AgDevType(this, "BrateRel", "PFAdv", "PF Advantage", "BrateRel Precision Farming Advantage Monitor", AgLFFileType.AgLFFileTypeYLDPF);
            RegisterDevice(AGM);

            //Case IH Advanced Farming System
            AGM = new AgDevType(this, "Case IH", "CaseAFS", "Case AFS", "Case Advanced Farming System", AgLFFileType.AgLFFileTypeYLDCASE);
            RegisterDevice(AGM);

            //CASE IH Universal
            AGM = new AgDevType(this, "Case IH", "CaseUni", "Case Universal", "Case Universal", AgLFFileType.AgLFFileTypeYLDCASEG13);
            RegisterDevice(AGM);

            // These properties tell clients that this writer handles paddocks only, requires a
            // serial number and has no VRT support.
            SetProp("SupportedObjects", "Paddocks");
            SetProp("NeedSerialNo", "Yes");
            SetProp("VRTSupport", "No");
        }

        private AgLFFileType GetFileType()
        {
            // This assumes TargetDevice is one of the AgDevType instances registered above. Any
            // other type gives null from the cast and throws on the FileType read.
            return ((TargetDevice as AgDevType).FileType);
        }
    }
}
