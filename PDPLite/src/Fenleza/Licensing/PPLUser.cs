/*
 * Persists a character buffer and an integer in the first row of the Formulae table. LoadUser
 * copies the SystemFlags text into p and reports its length, and SaveUser writes the first ASize
 * characters of p back. GetValue and SetValue read and write SundID. Each call goes straight to
 * DBMan, with no state kept between calls.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using Fenleza;
using Fenleza.Compatibility;
using Fenleza.Data;

namespace Fenleza.Licensing
{
    internal static class PPLUser
    {
        //Loads the user from the system table
        public static void LoadUser(PCHAR p, out int ASize)
        {
            //Load from system table
            DataRow AFormulae = DBMan.SelectFirst("Formulae", "");
            // A null column leaves ASize at zero, so callers see an empty buffer.
            ASize = 0;
            if (AFormulae["SystemFlags"] != System.DBNull.Value)
            {
                String DataString = AFormulae["SystemFlags"].ToString();
                ASize = DataString.Length;
                // p must hold at least the text's length; "ABC" fills p[0] to p[2] and gives ASize
                // 3.
                for (int i = 0; i < ASize; i++)
                {
                    p[i] = DataString[i];
                }
            }
        }
        public static void SaveUser(TUserDetail AUser, PCHAR p, int ASize)
        {
            StringBuilder DataString = new StringBuilder();
            for (int i = 0; i < ASize; i++)
            {
                DataString.Append(p[i]);
            }
            //Save to system table
            UpdateQuery Q = new UpdateQuery("Formulae");
            Q.Add("SystemFlags", DataString.ToString());
            DBMan.Exec(Q);
        }
        public static void GetValue(ref int AValue)
        {
            DataRow AFormulae = DBMan.SelectFirst("Formulae", "");
            // A null SundID leaves AValue untouched, which is why it is passed by ref.
            if (AFormulae["SundID"] != System.DBNull.Value)
            {
                AValue = (int)new DBInt(AFormulae["SundID"]);
            }
        }
        public static void SetValue(int AValue)
        {
            UpdateQuery Q = new UpdateQuery("Formulae");
            Q.Add("SundID", AValue);
            DBMan.Exec(Q);
        }
    }
}
