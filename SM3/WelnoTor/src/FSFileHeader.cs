/*
 * Holds an eight-byte file-size header: setting FileSize writes the size at offset 0 and the size
 * plus 11272 at offset 4, and the bytes are then read by index.
 */
using Fenleza.SmartMachines;

namespace SM3.WelnoTor
{
	internal class FSFileHeader 
	{
		static byte[] Bytes;

		int _FileSize;

		public int Count {
			get { return Bytes.Length; }
		}

		public byte this [int ct] {
			get { return Bytes[ct]; }
		}

		public int FileSize {
			get { return this._FileSize; }
			set { 
				this._FileSize = value; 
				ByteInverter.Insert(value, 0, ref Bytes);
				ByteInverter.Insert(value+11272, 4, ref Bytes);
			}
		}

		public FSFileHeader()
		{
			Bytes = new byte[8];
		}
	}
}
