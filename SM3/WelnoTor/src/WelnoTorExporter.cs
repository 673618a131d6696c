/*
 * Exports VRT projects to WelnoTor map files on a card. Connect only records the target folder and
 * must precede Upload. Upload builds a VRCMapRecord for each project and writes an eight-byte size
 * header, the map header and the grid to a uniquely named .vrc or .vrt file. For .vrt files a
 * larger zero-filled block is laid down first.
 */
using System.IO;
using System.Windows.Forms;
using Fenleza.Common;
using MelviDex;
using Fenleza.Map;
using Fenleza.SmartMachines;

namespace SM3.WelnoTor
{
	internal class WelnoTorExporter : SMExporter
	{
		public WelnoTorExporter()
		{
			_Progress = new GeneralProcessor();
			_Progress.Title = "WelnoTor VRT Export";
			_DevName = "Canlink 3000 (VRC)";
			_DevDescription = "Welnotor Canlink 3000 Controller";
			_VRTEditor = new WelnoTorVRTEditor(this);
			Extra = new CtrlExtra();
		}

		string CardPath;
		CtrlExtra Extra;

		#region ISMExporter Members
		public override UserControl SetupExtra {
			get {
				return Extra;
			}
		}

		/// <summary>
		/// Every card path is accepted.
		/// </summary>
		public override bool IsCardCompatible(string ACardPath)
		{
			return true;
		}

		public override bool IsAble(ExportCaps AFeature)
		{
			switch (AFeature) {
				case ExportCaps.CiDeviceControl:
				case ExportCaps.CiDataModel:
				case ExportCaps.ExportVrtPrescriptions:
				case ExportCaps.CiBackup:
				case ExportCaps.ExportVRT:
				case ExportCaps.CiSetupExtra:
				case ExportCaps.CiCardCheck:
				case ExportCaps.UseImageForVRT:
				case ExportCaps.UsePolygonsForVRT:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// No data model is read back; the source is kept only as the output folder.
		/// </summary>
		public override GenericData Connect(string ASource)
		{
			CardPath = ASource;
			return null;
		}

		/// <summary>
		/// Reports OK once at least one project was written, and Error when the model holds none.
		/// </summary>
		public override CmdResult Upload(GenericData ADataModel)
		{
			int ct = 0;
			foreach (ISetupObject obj in ADataModel["VRT Project"]) {
				VRTProject vrt = (VRTProject)obj;
				VRCMapRecord record = new VRCMapRecord();
				record.Create(vrt);

				string ext;
				if (Extra.IsVRCFormat)
					ext = ".vrc";
				else
					ext = ".vrt";

				string filename = CardPath + "\\" + NameChecker.FixFile(vrt.Name) + ext;
				filename = NameChecker.GetUniqFileName(filename);
				// For .vrt output this many zero bytes are written first, and the stream seeks
				// back so the headers and grid overwrite the start of that block.
				int i_hdr = 2085888; // 10074 + 2075814
				int i_fs = record.Hdr.Length + record.Map.Length;
				// The second header value is the data size plus 11272, matching FSFileHeader; 182
				// bytes of header and grid give 11454.
				int i_bin = 11272+i_fs;
				byte[] fs_hdr = new byte[8];
				ByteInverter.Insert(i_fs, 0, ref fs_hdr);
				ByteInverter.Insert(i_bin, 4, ref fs_hdr);

				using (FileStream fs = new FileStream(filename, FileMode.Create)) {
				if (!Extra.IsVRCFormat) {
					// zero-fill the general binary header
					fs.Write(new byte[i_hdr], 0, i_hdr);
					fs.Flush();
					fs.Seek(0, SeekOrigin.Begin);
				}
				BinaryWriter bw = new BinaryWriter(fs);
				bw.Write(fs_hdr);
				bw.Write(record.Hdr);
				bw.Write(record.Map);
				bw.Close();
				fs.Close();
				}
				ct++;
			}
			if (ct > 0)
				return CmdResult.OK;
			else
				return CmdResult.Error;
		}

		#endregion
	}
}
