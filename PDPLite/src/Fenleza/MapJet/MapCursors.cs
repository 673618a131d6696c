/*
 * Loads every .cur file beside the executable once, keyed by file name without extension, and adds
 * the standard arrow as "Selector"; Get returns null for any unknown key.
 */
using System.Windows.Forms;
using System.Collections;
using System.IO;

namespace Fenleza.MapJet
{
    static class MapCursors
    {
        static Hashtable Crs;

        public static Cursor Get(string idx)
        {
            return Crs[idx] as Cursor;
        }


        static MapCursors()
        {
            string appName = Application.ExecutablePath;
            string appDir = Path.GetDirectoryName(appName);

            string[] crslist = Directory.GetFiles(appDir, "*.cur");

            Crs = new Hashtable();

            Cursor c;

            foreach (string s in crslist)
            {
                c = new Cursor(s);
                Crs.Add(Path.GetFileNameWithoutExtension(s), c);
            }

            Crs.Add("Selector", Cursors.Arrow);
        }
    }
}
