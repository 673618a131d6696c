/*
 * Reads a Windows volume's serial number through the Kernel32 GetVolumeInformation call, asking
 * for no volume name and no file-system name.
 */
using System.Runtime.InteropServices;
using Fenleza.Compatibility;

namespace Fenleza.Licensing
{
	public static class HDDSerial
	{
		[DllImport("Kernel32.dll", SetLastError = true)]
		private static extern bool GetVolumeInformation
		(
		   string vol,
		   System.Text.StringBuilder name, int nameSize,
		   out uint serialNum,
		   out uint maxNameLen, out uint flags,
		   System.Text.StringBuilder fileSysName, int fileSysNameSize
		);

		public static uint NoOf(string ADriveLetter)
		{
			uint result, w, fs;
			// A drive such as "C:" is turned into the root path "C:\" that the call expects.
			GetVolumeInformation(ADriveLetter + "\\", null, 0, out result, out w, out fs, null, 0);
			return result;
		}

	}
}
