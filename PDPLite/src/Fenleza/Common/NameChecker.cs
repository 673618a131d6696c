/*
 * Makes names safe for the files and XML the exporters write: FixFile replaces the characters a
 * file name can't hold, FixFolder drops a trailing separator (callers append "\" and a name),
 * FixXml drops the characters XML can't hold, GetUniqFileName numbers a name whose file exists:
 * "Rx.vrt" gives "Rx_1.vrt", then "Rx_2.vrt"; "Rx" gives "Rx_1" when any "Rx.*" exists.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;

namespace Fenleza.Common
{
    public static class NameChecker
    {
        private static readonly char[] BadFileChars = "\\/:*?\"<>|".ToCharArray();

        public static string FixFile(string AName)
        {
            StringBuilder sb = new StringBuilder(AName.Trim());
            for (int i = 0; i < sb.Length; i++)
                if (sb[i] < ' ' || Array.IndexOf(BadFileChars, sb[i]) >= 0) sb[i] = '_';
            return sb.ToString();
        }

        public static string FixFolder(string APath)
        {
            return APath.Trim().TrimEnd('\\', '/');
        }

        public static string FixXml(string AText)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in AText)
                if (XmlConvert.IsXmlChar(c)) sb.Append(c);
            return sb.ToString();
        }

        public static string GetUniqFileName(string AFileName)
        {
            int sep = AFileName.LastIndexOfAny(new char[] { '\\', '/' });
            int dot = AFileName.LastIndexOf('.');
            bool bare = dot <= sep;
            if (bare) dot = AFileName.Length;
            if (!Taken(AFileName, bare)) return AFileName;
            string stem = AFileName.Substring(0, dot);
            string ext = AFileName.Substring(dot);
            string name;
            int n = 1;
            do
            {
                name = stem + "_" + n + ext;
                n++;
            } while (Taken(name, bare));
            return name;
        }

        // A name given without an extension (the format adds it) is taken by a file of that name with any extension.
        static bool Taken(string AFileName, bool ABare)
        {
            return File.Exists(AFileName) || ABare && Directory.GetFiles(Path.GetDirectoryName(Path.GetFullPath(AFileName)), Path.GetFileName(AFileName) + ".*").Length > 0;
        }
    }
}
