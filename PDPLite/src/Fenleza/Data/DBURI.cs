/*
 * Builds a random "NNNNN.NNNNNNNNNN" string from bytes of a new GUID.
 */
using System;

namespace Fenleza.Data
{
    internal static class DBURI
    {
        private static int Shift = 0;
        public static string Val 
        {
            get
            {
                // Shift cycles 0 to 5, so the highest byte index read (5 + Shift) stays within the
                // GUID's 16 bytes.
                if (Shift > 5) Shift = 0;
                Guid guid = Guid.NewGuid();
                byte[] b = guid.ToByteArray();
                int v1 = (b[0 + Shift] << 8) | b[1 + Shift];
                uint v2 = (uint)(
                               (b[2 + Shift] << 24) | 
                               (b[3 + Shift] << 16) | 
                               (b[4 + Shift] << 8) | 
                               (b[5 + Shift])  );
                // Two bytes fit five digits and four fit ten, so zero padding keeps the length
                // fixed.
                string val = String.Format("{0:D5}.{1:D10}", v1, v2);
                Shift++;
                return val;
            }
        }
    }
}
