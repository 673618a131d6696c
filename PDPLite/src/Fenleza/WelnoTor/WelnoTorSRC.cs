/*
 * Holds shared properties and a card path; EnumerateStreams does nothing and NextStream always
 * returns an empty string.
 */
using System.Collections.Specialized;
using MelviDex;

namespace Fenleza.WelnoTor
{
    static class WelnoTorSRC
    {
        public static NameValueCollection Properties;
        public static string CardPath;

        public static void EnumerateStreams()
        {
        }

        public static string NextStream()
        {
            return ("");
        }
    }
}
