using System;
using Fenleza.Data;

namespace PDPLite.Data
{
	/// <summary>
	/// Summary description for DBSafeName.
	/// </summary>
	internal static class DBSafeName
	{
        private static int GetCount(string ATableName, string ANameColumn, string AName)
        {
            return DBMan.Count(ATableName, "WHERE [" + ANameColumn + "]=" + DBMan.Quote(AName));
        }
        /// <summary>
        /// Gets the safe name for the table.
        /// </summary>
        /// <param name="ATableName">Table name</param>
        /// <param name="ANameColumn">Name column in the table</param>
        /// <param name="AnUnsafeName">Unsafe name</param>
        /// <returns>Safe name</returns>
        public static string Get(string ATableName, string ANameColumn, string AnUnsafeName)
        {
            string result = AnUnsafeName;
            int number = 0;
            while (GetCount(ATableName, ANameColumn, result) > 0)
            {
                result = AnUnsafeName + " (" + (++number).ToString() + ")";
            }
            return result;
        }

        /// <summary>
        /// Gets farm safe name.
        /// </summary>
        /// <param name="AnUnsafeName">Unsafe name</param>
        /// <param name="AClientID">Client ID</param>
        /// <returns>Safe name</returns>
        public static string GetFarmName(string AnUnsafeName, int AClientID)
        {
            string result = AnUnsafeName;
            int number = 0;
            while (DBMan.Count("DataGroups", "WHERE [Group]=" + DBMan.Quote(result) + " AND ClientID=" + AClientID.ToString()) > 0)
                result = AnUnsafeName + " (" + (++number).ToString() + ")";
            return result;
        }

        /// <summary>
        /// Gets paddock safe name.
        /// </summary>
        /// <param name="AnUnsafeName">Unsafe name</param>
        /// <param name="AClientID">Client ID</param>
        /// <param name="AFarmName">Farm name</param>
        /// <returns>Safe name</returns>
        public static string GetPdkName(string AnUnsafeName, string AFarmName, int AClientID)
        {
            string result = AnUnsafeName;
            int number = 0;
            while (DBMan.Count("DataAreas", "WHERE [Group]=" + DBMan.Quote(AFarmName) + " AND ClientID=" + AClientID.ToString() + " AND [Area]=" + DBMan.Quote(result)) > 0)
                result = AnUnsafeName + " (" + (++number).ToString() + ")";
            return result;
        }


	}
}
