/*
 * Base for VRT importers. Subclasses set the protected result code and message, and callers read
 * them through ImportResult and ErrorMessage after Connect or Import.
 */
using Fenleza;
using MelviDex;

namespace PDPLite.VRTImport
{
    // Verifies and imports VRT map from any file format
    abstract class VRTImporter
    {
        protected string _ErrorMessage = "";
        public string ErrorMessage
        { get { return _ErrorMessage; } }

        protected VRTImportResult _ImportResult;
        public VRTImportResult ImportResult
        { get { return _ImportResult; } }

        public abstract string FormatName { get; }

        public abstract VRTImportResult Connect(string APath);

        public abstract VRTProject Import(GenericData AData);

    }
}
