/*
 * Writes VRT prescriptions to a card folder for a Trimble machine using an ESRI format writer.
 * Connect stores the card path and creates the writer. Upload starts a new work-order table and
 * exports each prescription's zones to the Prescriptions folder, adding one order row per
 * prescription. Disconnect writes the collected orders as a dbf under Work Orders, so it depends
 * on Connect and Upload having run first.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;

using Fenleza.Common;
using MelviDex;
using Fenleza.Map;
using Fenleza.SmartMachines;

using Fmt.ESRI ;

namespace SM3.Trimble
{
	internal class TrimbleExporter : SMExporter
	{
		public string CardPath ;

		private Fmt.ESRI.FmtESRI Fmt ;

		private CtrlExtra Extra ;

		public SMTrimble Machine ;

		public override UserControl SetupExtra {
			get { return Extra ; }
		}
		
		public TrimbleExporter(SMTrimble AMachine)
		{
			_Progress = new GeneralProcessor(  ) ;
			_Progress.Title = "Trimble VRT Export" ;

			_DevName = "Trimble AgGPS" ;
			_DevDescription = "Trimble AgGPS" ;
			_VRTEditor = new TrimbleVRTEditor( this ) ;

			Extra = new CtrlExtra(  ) ;
			Machine = AMachine ;
			Extra.Machine = Machine ;
		}

		public override bool IsCardCompatible(string ACardPath)
		{
			return true ;
		}

		/// <summary>
		/// Only the five listed capabilities are reported as supported; every other value returns
		/// false.
		/// </summary>
		public override bool IsAble(ExportCaps AFeature)
		{
			switch( AFeature ) {
				case ExportCaps.ExportVrtPrescriptions:
				case ExportCaps.UsePolygonsForVRT:
				case ExportCaps.Connect:
				case ExportCaps.Disconnect:
				case ExportCaps.Initialize:
					return true ;

				default:
				 return false ;
			}
		}

		public override GenericData Connect(string ASource)
		{
			CardPath = ASource ;

			if( Fmt == null )
				Fmt = new FmtESRI(  ) ;
			
			return null ;
		}

		/// <summary>
		/// Upload fills this table and Disconnect reads it. Each Upload replaces it, so orders from
		/// an earlier Upload are lost.
		/// </summary>
		DataTable Orders ;

		public override CmdResult Upload(GenericData ADataModel)
		{
			Orders = WorkOrder.CreateTable(  ) ;

			foreach( VRTProject prj in ADataModel[ "VRT Project" ] ) {
				UploadProject( prj, Orders ) ;
			}
			
			return CmdResult.OK ;
		}

		public override CmdResult Disconnect()
		{
			DateTime dt = DateTime.Now ;
			// The name uses month, then day; 5 March gives "Orders 03-05".
			string fnn = "Orders " + dt.Month.ToString( "D2" ) + "-" + dt.Day.ToString( "D2" ) ;

			if( !Directory.Exists( CardPath + @"\Work Orders" ) )
				Directory.CreateDirectory( CardPath + @"\Work Orders" ) ;
	
			string fname = NameChecker.GetUniqFileName( CardPath + @"\Work Orders\" + NameChecker.FixFile( fnn ) + ".dbf" ) ;

			MapGroup m = new MapGroup(  ) ;
			MapDataTable mdt = new MapDataTable( "Work Orders" ) ;
			mdt.Data = Orders ;
			m.Add( mdt ) ;

			((FormatProvider)Fmt).Export( m, fname ) ;
			m.Dispose(  ) ;
			mdt.Dispose(  ) ;

			// The orders editor opens only when the setup control's checkbox is ticked, and it
			// receives the file just written.
			if( Extra.cbEditOrders.Checked ) {
				FrmOrders frm = new FrmOrders( Machine ) ;
				frm.FileName = fname ;
				frm.ShowDialog(  ) ;
				frm.Dispose(  ) ;
			}
			return CmdResult.OK ;
		}


		private CmdResult UploadProject( VRTProject prj, DataTable AnOrders  )
		{
			for( int j = 0 ; j < prj.Count ; j++ ) {
				SMVRTPrescription pr = prj[ j ] ;
				
				MapGroup m = new MapGroup(  ) ;
				DataTable dt = new DataTable(  ) ;
				dt.Columns.Add( "Rate", typeof(Numeric) ) ;
				dt.Columns.Add( "Yield", typeof( Numeric ) ) ;
				
                // Each zone polygon adds one row in the same order, so row i matches polygon i.
                // The rate is looked up from the polygon's fill colour, and Yield is always 100.
                for (var i = 0; i < ((PolygonLayer)pr.Zones).Count; i++) {
					SpatialObject s = (SpatialObject) ((PolygonLayer)pr.Zones)[ i ] ;
					Numeric val = (Numeric) (double) pr.RateOf( s.Style.FillColor ) ;
					DataRow dr = dt.NewRow(  ) ;
					dr[ 0 ] = val ;
					dr[ 1 ] = new Numeric( 100 ) ;
					dt.Rows.Add( dr ) ;
				}

				((PolygonLayer)pr.Zones).Tag = dt ;
				
				m.Add( pr.Zones ) ;

				// The index is 1-based, so the second prescription for "Urea" is named "Urea2"
				// before FixFile's changes.
				string fn = NameChecker.FixFile( pr.Consumable.Name ) + ( j + 1 ).ToString( ) ;

				if( !Directory.Exists( CardPath + @"\Prescriptions" ) )
					Directory.CreateDirectory( CardPath + @"\Prescriptions" ) ;

				string fnn = NameChecker.GetUniqFileName( CardPath + @"\Prescriptions\" + fn ) ;

				((FormatProvider)Fmt).Export( m, fnn ) ;

				WorkOrder wo = new WorkOrder( prj, pr.UID ) ;
				// Appending ".xxx" means only that dummy extension is stripped, so a dot inside
				// fnn's name is kept.
				wo.Prescription = Path.GetFileNameWithoutExtension( fnn + ".xxx" ) ;
				wo.AddTo( AnOrders ) ;

			}


				// This folder is created once per project after the loop, even though nothing here
				// writes to it.
				if( !Directory.Exists( CardPath + @"\GIS Fields" ) )
					Directory.CreateDirectory( CardPath + @"\GIS Fields" ) ;

			return CmdResult.OK ;
		}

	}
}
