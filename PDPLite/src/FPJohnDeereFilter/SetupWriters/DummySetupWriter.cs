/*
 * Describes a setup writer that writes nothing. It reports fixed display and internal names and a
 * wildcard native extension. WriteSetup only logs the attempt and returns 1. RegisterDevices adds
 * two device types, each with five bins, through the base class's RegisterDevice.
 */
#region Using Directives

using System;
using System.Collections.Specialized;

using Fenleza.Common;
using MelviDex;

#endregion ''' Using Directives

namespace FPJohnDeereFilter.SetupWriters
{

	internal class DummySetupWriter : FPSetupWriter
	{

        #region Properties

        public override string DisplayName
        {
            get { return "Universal Dummy Setup Writer"; }
        }

        public override string Name
        {
            get { return "Dummy Setup Writer"; }
        }

        public override string NativeExt
        {
            // Returns the wildcard pattern instead of one specific extension.
            get { return "*"; }
        }

        protected override NameValueCollection Properties
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }
                
        #endregion ''' Properties

        #region Method

        /// <summary>
        /// FPG is never read, so every call, even with null, logs a message built from Name and
        /// returns 1.
        /// </summary>
        public override int WriteSetup(FPGeneric FPG)
        {
            Log.Msg("Attempt to write setup using the " + Name);

            return 1;
        }

        protected override void RegisterDevices()
        {
            // One variable is reused: each FPDevType is created, given five bins and registered
            // before the next assignment replaces it.
            FPDevType devType = null;

            devType = new FPDevType(this, "Topcon (Kee)", "KEE", "Zynx x20", "Topcon (Kee) Zynx");
            devType.NumberOfBins = 5;
            RegisterDevice(devType);

            devType = new FPDevType(this, "RDS", "KEE", "Zynx x20", "RDS Zynx");
            devType.NumberOfBins = 5;
            RegisterDevice(devType);
        }

        #endregion ''' Method
    }

}
