using System;
using MelviDex;

namespace Fenleza.Data
{
    internal static class DBFS
    {
        /// <summary>
        /// Gets GUID of paddock by its ID. Returns Guid.Empty if paddock was not found.
        /// </summary>
        /// <param name="APaddockID">Paddock ID</param>
        /// <returns>Paddock's GUID</returns>
        public static Guid GuidOfPdk(int APaddockID)
        {
            if (DBMan.IsPAM)
                return DBMan.GuidOf("PdkStats", "PdkID", APaddockID);
            Guid pdkGuid = DBMan.GuidOf("DataAreas", "AreaID", APaddockID);
            if (pdkGuid != Guid.Empty) return pdkGuid;
            pdkGuid = Guid.NewGuid();
            UpdateQuery nguid = new UpdateQuery("DataAreas", "WHERE AreaID=" + APaddockID);
            nguid.Add("GUID", pdkGuid);
            DBMan.Exec(nguid);
            return pdkGuid;
        }
    }
}
