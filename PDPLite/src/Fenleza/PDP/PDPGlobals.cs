/*
 * Holds application-wide state in static fields, such as the active DataFilter DF, the data model
 * and the loaded smart machines. FarmsFiltered, PaddocksFiltered and SeasonsFiltered turn DF into
 * the choices the forms offer. A filter id above zero narrows the list to that one item. Otherwise
 * the list holds every farm, every paddock of the given farm, or twelve recent seasons. DropFilter
 * resets DF so that these lists come back unfiltered. DF and DataModel must be set before any of
 * these members is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Fenleza;
using Fenleza.Common;
using Fenleza.Data;
using MelviDex;
using Fenleza.SmartMachines;
using Fenleza.MapJet;
namespace Fenleza.PDP
{
    internal static class PDPGlobals
    {
        /// <summary>
        /// Filter used.
        /// </summary>
        public static DataFilter DF;
        /// <summary>
        /// Provides name of objects in the application.
        /// </summary>
        public static NameComposer Composer = null;
        /// <summary>
        /// Data model.
        /// </summary>
        public static GenericData DataModel = null;
        /// <summary>
        /// Search radius.
        /// </summary>
        public static RegDouble SearchRadius = null;
        /// <summary>
        /// Target resolution.
        /// </summary>
        public static RegDouble TargetResolution = null;

        /// <summary>
        /// Starts false; nothing shown in this class changes it.
        /// </summary>
        public static bool IsServiceMode = false;

        public static Fenleza.SmartMachines.SM3 SmartMachines = null;

        /// <summary>
        /// -1 until a client is chosen elsewhere.
        /// </summary>
        public static int SelectedClientID = -1;

        public static ZenbeVel.DALNOTIX_License lc = new ZenbeVel.DALNOTIX_License();

        public static List<ISetupObject> FarmsFiltered
        {
            get
            {
                List<ISetupObject> ll = new List<ISetupObject>();
                // With no Farm table, or an empty one, the list is empty.
                if ((DataModel["Farm"] == null) || (DataModel["Farm"].Count == 0))
                    return ll;
                ISetupTable st = DataModel["Farm"];
                if (DF.FarmID > 0)
                {
                    // The filter holds a numeric DataGroups id; it is mapped to the Guid that keys
                    // the setup table, and that single farm is returned.
                    Guid gf = DBMan.GuidOf("DataGroups", "GroupID", DF.FarmID);
                    ll.Add(st[gf] as SMFarm);
                    return ll;
                }
                return new List<ISetupObject>(from ISetupObject o in st select o);
            }
        }

        public static List<ISetupObject> PaddocksFiltered(Guid AFarmUID)
        {
            if ((DataModel["Paddock"] == null) || (DataModel["Paddock"].Count == 0))
                return new List<ISetupObject>();
            ISetupTable st = DataModel["Paddock"];
            // A paddock filter wins over the farm argument: the one filtered paddock is returned
            // whichever farm is passed.
            if (DF.PdkID > 0)
            {
                List<ISetupObject> ll = new List<ISetupObject>();
                Guid gf = DBMan.GuidOf("DataAreas", "AreaID", DF.PdkID);
                ll.Add(st[gf] as SMPaddock);
                return ll;
            }
            // Without a filter, only paddocks whose FarmRef equals the given farm UID are
            // returned.
            return new List<ISetupObject>(from ISetupObject p in st where (p as SMPaddock).FarmRef == AFarmUID select p);
        }

        public static void DropFilter()
        {
            // IDs go to -1 because each filtered getter tests for a value above zero.
            DF.FarmID = -1;
            DF.CropID = -1;
            DF.PdkID = -1;
            DF.Season = -1;

            DF.Farm = "";
            DF.Crop = "";
            DF.Pdk = "";
        }

        public static int[] SeasonsFiltered
        {
            get
            {
                int[] seasons;
                if (DF.Season > 0)
                {
                    seasons = new int[1] { DF.Season };
                } else {
                    // Starts at next year and counts down twelve years: for a current year Y the
                    // list is Y+1 down to Y-10, newest first.
                    int CurYear = DateTime.Now.Year + 1;
                    seasons = new int[12];
                    int k = 0;
                    for (int i = CurYear; i > CurYear - 12; i--)
                    {
                        seasons[k++] = i;
                    }
                }
                return seasons;
            }
        }

        public static bool CheckForInternetConnection()
        {
            try
            {
                // Opens a stream to a public web address and closes it at once; any exception,
                // such as no network, gives false.
                using (var client = new System.Net.WebClient())
                using (client.OpenRead("http://www.google.com"))
                    return true;
            }
            catch
            {
                return false;
            }
        }


    }
}
