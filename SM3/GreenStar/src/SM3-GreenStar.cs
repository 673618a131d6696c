/*
 * Declares a smart-machine type whose importer recognizes memory cards holding .gsd field
 * documentation. The machine class fills in its identity strings and passes an importer to the
 * base class. The importer advertises log import and judges a card by its directory layout. It
 * also connects through the base class with a fixed source label.
 */
using MelviDex;
using Fenleza.SmartMachines;
using Fenleza.SM2;
using System.IO;

namespace SM3.GreenStar
{
    public class SMGreenStar : SM2Base
    {
        public SMGreenStar() : base()
        {
            _Signature = "Original GreenStar Field Documentation";
            _Vendor = "John Deere";
            _Description = "GreenStar Field Documentation (*.gsd)";
            // The base class receives this importer and uses it for card detection and import.
            _Importer = new GreenStarImporter();
        }
    }

    internal class GreenStarImporter : SM2Importer
    {
        public override string DeviceName
        {
            get
            {
                return "GreenStar Field Documentation (*.gsd)";
            }
        }

        public override string DeviceDescription
        {
            get
            {
                return "Original GreenStar Onboard Controller";
            }
        }

        public override string FileFilter
        {
            get
            {
                return "GreenStar Field Documentation (*.gsd)|*.gsd";
            }
        }

        /// <summary>
        /// According to docs the card can hold the following information: 
        /// * field docs
        /// * map
        /// * points
        /// * guidance paths
        /// </summary>
        public override bool IsAble(MachineCaps AFeature)
        {
            // Log import is claimed here; every other capability is answered by the base class.
            if (AFeature == MachineCaps.ImportLog)
                return true;
            return base.IsAble(AFeature);
        }

        public override bool IsCardCompatible(string ACardPath)
        {
            // Layouts 1 and 0 both count as compatible; only -1 rejects the card.
            return (CheckGSDStructure(ACardPath) >= 0);
        }

        public override GenericData Connect(string ASource)
        {
            return base.Connect(ASource, "GreenStar FieldDoc", DeviceName);
        }

        /// <summary>
        /// Returns 1 when a .gsd file sits directly in ACardPath. Returns 0 when .gsd files are
        /// only in subfolders and the top level holds at least one .gsx and one .rec file.
        /// Otherwise returns -1. Directory.GetFiles throws on a missing or inaccessible path, so
        /// that case never yields -1.
        /// </summary>
        private int CheckGSDStructure(string ACardPath)
        {
            // 1st structure, top directory
            var gsdFiles = Directory.GetFiles(ACardPath, "*.gsd", SearchOption.TopDirectoryOnly);
            if (gsdFiles.Length > 0)
                return 1; // just the top directory

            // alternatively
            gsdFiles = Directory.GetFiles(ACardPath, "*.gsd", SearchOption.AllDirectories);
            if (gsdFiles.Length > 0)
            {
                var dat2Files = Directory.GetFiles(ACardPath, "*.gsx", SearchOption.TopDirectoryOnly);
                // Example: sub/a.gsd plus a top-level x.gsx but no .rec file still gives -1 at the
                // next check.
                if (dat2Files.Length == 0)
                    return -1;
                var dat1Files = Directory.GetFiles(ACardPath, "*.rec", SearchOption.TopDirectoryOnly);
                if (dat1Files.Length == 0)
                    return -1;
                return 0;
            }
            return -1;
        }
    }
}
