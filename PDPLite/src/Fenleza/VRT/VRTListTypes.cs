/*
 * Holds the identifying fields of one VRT record and orders such records by comparing one joined
 * text key per record.
 */
using System;
using System.Collections.Generic;

namespace Fenleza.VRT
{
    // Class VRT reference
    public class VRTRef
    {
        public string StrSeason
        {
            get
            {
                return Season.ToString();
            }
        }
        public int ID;
        public int FarmID;
        public int PdkID;
        public int Season;
        public string Farm;
        public string Pdk;
        public string Name;
        public string VRTType;
        public Guid UID;

        override public string ToString()
        {
            // Example: Farm "A", Pdk "B", Season 2, Name "N" and VRTType "T" give "A-B-2-N-T".
            return Farm + '-' + Pdk + '-' + Season + '-' + Name + '-'+ VRTType;
        }


    }

    // implement comparison
    class VRTComparer : System.Collections.IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y)
        {
            VRTRef p1 = x as VRTRef;
            VRTRef p2 = y as VRTRef;
            // Parts are joined without separators and Season adds its decimal text, so the order
            // is that of the whole string, not field by field. VRTType is not part of the key.
            string s1 = p1.Farm + p1.Pdk + p1.Season + p1.Name;
            string s2 = p2.Farm + p2.Pdk + p2.Season + p2.Name;
            return s1.CompareTo(s2);
        }

        #endregion
    }
}
