/*
 * Skips a variable-length map record by reading its four-byte size and seeking past the rest. The
 * subtracted 5 covers the type byte and the size field already consumed, and no data is kept.
 */
using System.IO;

namespace SM3.WelnoTor
{
	internal class LRVRCMap: LogRecord
	{
		public LRVRCMap(FileStream fs)
		{
			RecordType = LogRecordType.Map;
			byte[] size = new byte[4];
			fs.Read(size, 0, 4);
			int n1 = GetInt32(size, 0);
			fs.Seek(n1 - 5, SeekOrigin.Current);
		}
	}
}
