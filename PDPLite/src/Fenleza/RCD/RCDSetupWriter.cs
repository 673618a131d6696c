/*
 * Converts an in-memory planning model (FPGeneric) into an RCD export model and writes it to a
 * card through the equipment-interface engine's export provider. WriteSetup loads the model and
 * switches the working directory. It then initialises the engine and either starts from an empty
 * Setup or imports an existing card's setup as a template. FP2JD fills the setup, and the engine
 * exports it. FP2JD maps clients, farms, paddocks, crops, consumables, operators, jobs and
 * prescriptions in that order, because each section looks up already-mapped parents in SyncDic by
 * source Erid. The Find helpers reuse template entries that match by name. The shared static model
 * is created on first use and discarded after every write.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using System.Runtime.InteropServices;
using System.Collections.Specialized;

using Fenleza.Map;
using Fenleza;
using Fenleza.Common;
using MelviDex;

using JohnDeere.UnitSystem;
using JohnDeere.RepresentationSystem;
using JohnDeere.EquipmentInterface;
using JohnDeere.EquipmentInterface.Domain;
using JohnDeere.EquipmentInterface.RCD.Common;
using JohnDeere.EquipmentInterface.RCD.ExportData;
using JohnDeere.EquipmentInterface.RCD.ImportData;
using JohnDeere.EquipmentInterface.SpatialCatalog;
using SpatialII = JohnDeere.SpatialII;
using MBR = JohnDeere.EquipmentInterface.SpatialCatalog.MBR;

namespace Fenleza.RCD
{
	//------------- Writing in RCD Format ---------------------
	internal class RCDSetupWriter : FPSetupWriter
	{
		public override string Name
		{
			get { return "RCD Setup Writer"; }
		}

		public override string DisplayName
		{
			get { return "John Deere Green Star II"; }
		}

		public override string NativeExt
		{
			get { return "FDS"; } 
		}

        /// <summary>
        /// Backing store for the Properties override, read through the base class's GetProp and
        /// written by SetProp.
        /// </summary>
        private NameValueCollection _Properties;

		protected override System.Collections.Specialized.NameValueCollection Properties 
		{
			get { return _Properties; }
			set { _Properties = value; }
		}

		/// <summary>
		/// Fixed Guid strings that CreateJDDefaults parses, so the default types and the carrier
		/// chemical get the same Erid on every export run; Guid parsing accepts both the braced and
		/// unbraced forms used here.
		/// </summary>
		private const string ctCarier    = "{3C6CB8E5-3416-40DA-AE1F-E683A028AC0E}";
		private const string ctAdditive  = "{CDD99744-8A85-4215-8756-215A45A554C8}";
		private const string ctChemical  = "{7C1D277E-C1B0-4a76-94E1-AC53A630F4B1}";
		private const string ctFertilizer= "fd2bfe9d-51c6-46f4-98ef-d2a02d7859ea";
		private const string ctWater     = "{32A48528-BB1C-4327-8A79-0ADE4D2751F9}";
		private const string ctAnyCrop   = "{71A80492-1A0E-439a-AAB8-FBB6208E4F30}";
		private const string ctAnyVariety= "{A1968D1C-C43B-4c43-A09A-3F3ACB394CB0}";
		private const string ctUniMachine= "{65A69C68-36BA-4f11-8034-91F3D30CC096}";
		private const string ctUniImplement= "{43E0B5A7-2FD2-4d2d-AAB1-09FAB327B80D}";

		/// <summary>
		/// When non-empty and the folder holds RCD\Setup.fds, WriteSetup imports that setup and
		/// builds on it instead of starting from an empty Setup.
		/// </summary>
		public string TemplateCardPath = "";
		/// <summary>
		/// Appended to RegMan.InstallFolder by SwitchToHomeDir; nothing in this class assigns it,
		/// so the working directory becomes the install folder itself.
		/// </summary>
		private string EICPath = "";
		
		/// <summary>
		/// Static, so every writer instance shares one model; JDM creates it on first access and
		/// WriteSetup nulls it in its finally block, so each write starts fresh.
		/// </summary>
		private static RcdExportModelRoot _rcdExportModel;  
		private static RcdExportModelRoot JDM
		{
			get 
			{ 
				if ( _rcdExportModel == null ) { _rcdExportModel = new RcdExportModelRoot(); }
				return _rcdExportModel;
			}
		}
		
		/// <summary>
		/// Returns 0 on success, or FP2JD's code (1 for consumables, 2 for a prescription) when a
		/// section failed but the export still ran. It returns 15 when anything thrown outside
		/// FP2JD's own catch blocks, including the export itself, reaches the outer catch.
		/// </summary>
		public override int WriteSetup( FPGeneric FPG )
		{
			int result = 0;
			// An empty TempFileName leaves FPG as the caller passed it.
			string FPGFile = GetProp("TempFileName");
			// A new source node per write; every entity created below is stamped with it as
			// SourceNode.
			srcNode = Guid.NewGuid();

			if ( FPGFile.Length > 0 ) { FPG.Load( FPGFile ); };
			// Erid mappings from a previous write must not leak into this one.
			SyncDic = new Hashtable();
			// The directory change happens before the engine initialises and is undone in the
			// finally block whatever the outcome.
			SwitchToHomeDir();
			Engine EIC = Engine.Instance;
			EIC.Initialize();
			try
			{
				EIC.GetAvailableProviders(OperationType.Export);
				NameValueCollection arguments = Engine.Instance.GetProviderProperties("GreenStar 2");

				// In this branch the provider's CardPath briefly points at the template card so
				// its setup can be imported; the setup is then reassigned to the output CardPath.
				if ( TemplateCardPath.Length > 0 && File.Exists( TemplateCardPath + @"\RCD\Setup.fds" ) ) // read the farm setup and use it as template
				{
					arguments.Set("CardPath", TemplateCardPath);
					EIC.SetProviderProperties("GreenStar 2", arguments);
					TargetStreams streams = new TargetStreams();
					streams = EIC.GetAvailableStreams("GreenStar 2");
					// The first available stream does the import, and the imported Setup becomes
					// the model's Setup, so later name matches find template clients, farms,
					// fields and consumables.
					RcdImportModelRoot ExistingJDM = streams[0].Import(arguments) as RcdImportModelRoot;
					JDM.Setup = ExistingJDM.SetupFile.Setup;
				} 
				else
				{
					JDM.Setup = new Setup();
				}
				// The target card is set after any template import, so the export writes to
				// CardPath rather than over the template.
				arguments.Set("CardPath", CardPath);
				EIC.SetProviderProperties("GreenStar 2", arguments);
				result = FP2JD(FPG);
				EIC.Export("GreenStar 2", JDM, true); // write the farm setup
			}
			catch (Exception eEicExport )
			{
				result = 15;
				Log.Err("Error while writing EIC Setup", eEicExport);
			}
			finally
			{
				SwitchDirBack();
				_rcdExportModel = null;
				GC.Collect();
			}
			return result;
		}

		private static Guid srcNode;
		private Engine EICEngine; 
		/// <summary>
		/// Maps a source Erid (Guid) to the object it was mapped to: Client, Farm, Field, Crop,
		/// CropVariety, Chemical or Fertilizer. Hashtable's indexer returns null for a missing key,
		/// so a later "as" lookup yields null instead of throwing.
		/// </summary>
		private Hashtable SyncDic;

		/// <summary>
		/// Filled by CreateJDDefaults. New chemicals get defChemical, new fertilizers get
		/// defFertilizer, and the water chemical gets defCarier.
		/// </summary>
		private ChemicalType defCarier;
		private ChemicalType defAdditive;
		private ChemicalType defChemical;
		
		private FertilizerType defFertilizer;
		
		private Chemical defWater;

		private Crop defCrop;
		private CropVariety defVariety;

		private MachineType defMachine;
		private ImplementType defImplement;

		/// <summary>
		/// Declares one device type with five operations and advertises the object kinds this
		/// writer exports, with no serial number needed and VRT supported.
		/// </summary>
		protected override void RegisterDevices() 
        {
            FPDevType JD = new FPDevType(this, "John Deere", "GS2", "Green Star II", "John Deere Green Star II");
            JD.AddOperation("Seeding"); 
			JD.AddOperation("Fertilizing");
			JD.AddOperation("Tillage");
			JD.AddOperation("Spraying"); 
			JD.AddOperation("MultipleVRT");
            RegisterDevice(JD);
			SetProp("SupportedObjects","Clients,Farms,Paddocks,Machines,Chemicals,Fertilizers,Crops,Operators,Jobs");
            SetProp("NeedSerialNo", "No");
            SetProp("VRTSupport","Yes");
        }

		/// <summary>
		/// Returns 0, or 1 if the consumables section threw, or 2 if the last prescription failed.
		/// Sections run in dependency order, so farms find clients and fields find farms through
		/// SyncDic.
		/// </summary>
		private int FP2JD( FPGeneric FPM )
		{
			int nErr = 0;

			GC.Collect();

			FPClient fpcl;
			Client jdc;
			foreach( DictionaryEntry de in FPM.Clients )
			{
				fpcl = (FPClient)de.Value;
				jdc = FindJDClient( fpcl );
				if ( jdc == null )
				{
					jdc = new Client();
					jdc.Erid = fpcl.Erid;
					jdc.LastModified = System.DateTime.Now;
					jdc.Name = fpcl.Name;
					jdc.SourceNode = srcNode;
					jdc.Active = true;
					JDM.Setup.Clients.Add( jdc );
				}
				else
				{
					JDM.Setup.Clients.IndexOf( jdc );
				}
				// FindJDClient already registers a name match, so the guard keeps Hashtable.Add
				// from throwing on a duplicate key.
				if ( SyncDic.ContainsKey( fpcl.Erid ) == false ) { SyncDic.Add( fpcl.Erid, jdc ); }
			}
			
			FPFarm fpf;
			Farm jdf;
			foreach( DictionaryEntry de in FPM.Farms )
			{
				fpf = (FPFarm)de.Value;
				jdf = FindJDFarm( fpf );
				// A name match with a different Erid is not reused. Example: template farm "North"
				// has Erid A and source farm "North" has Erid B. A new farm with Erid B is added,
				// and the indexer assignment below replaces the mapping FindJDFarm made to farm A.
				if ( jdf == null || jdf.Erid != fpf.Erid )
				{
					jdf = new Farm();
					jdf.Erid = fpf.Erid;
					// Null when the farm's client was not mapped.
					jdf.Client = SyncDic[ fpf.ClientErid ]	as Client;
					jdf.LastModified = System.DateTime.Now;
					jdf.Name = fpf.Name;
					jdf.SourceNode = srcNode;
					jdf.Active = true;
					JDM.Setup.Farms.Add( jdf );
				}
				SyncDic[ fpf.Erid ] = jdf;
			}

			FPPaddock fpk;
			Field jdk;
			foreach( DictionaryEntry de in FPM.Paddocks )
			{
				fpk = (FPPaddock)de.Value;
				jdk = FindJDField( fpk );
				if ( jdk == null || jdk.Erid != fpk.Erid )
				{
					// The field's reported area is ArableArea in hectares, and its farm comes from
					// the mapping made in the farm loop.
					jdk = new Field(fpk.Name, fpk.Erid, System.DateTime.Now, srcNode,
						new VariableNumber( "vrReportedFieldArea",
						new BaseNumber( fpk.ArableArea, UnitSystemManager.Instance.UnitOfMeasures["ha"]) ),
						true, SyncDic[ fpk.FarmErid ] as Farm );
					JDM.Setup.Fields.Add( jdk );
				}
				if ( SyncDic.ContainsKey( fpk.Erid ) == false ) { SyncDic.Add( fpk.Erid, jdk ); }
			}

//--------------------------------------------------------
			CreateJDDefaults();
			
			Crop jdcrop;
			// Every source crop is appended without a name check and without a SyncDic entry; the
			// seed loop below finds crops by name.
			foreach( FPCrop fpcr in FPM.Crops.Values )
			{
				jdcrop = new Crop();
				jdcrop.Name = fpcr.Name;
				jdcrop.Id = fpcr.ID;
				jdcrop.Active = true;
				jdcrop.SourceNode =  srcNode;
				JDM.Setup.Crops.Add( jdcrop );
			}

			FPConType	fpt;
			Crop jdcr;
			CropVariety jdcv;
			object TheCons;
			try
			{

				foreach( FPConsumable fpc in FPM.Consumables.Values )
				{
					// Only "Seeds" consumables map their type to a Crop, and each type is mapped
					// once because of the TypeErid guard.
					if ( SyncDic.ContainsKey( fpc.TypeErid ) == false &&
						fpc.Class == "Seeds" )
					{
						fpt = (FPConType)FPM.ConsumableTypes[ fpc.TypeErid ];
						jdcr = null;
						foreach( Crop cr in JDM.Setup.Crops )
						{
							// An exact name match on an existing crop, including one appended just
							// above or from the template, is reused before a new crop is created.
							if ( cr.Name == fpt.Name ) { jdcr = cr; break; }
						}
						if ( jdcr == null )
						{
							jdcr = new Crop();
							jdcr.Name = fpt.Name;
							jdcr.Id = fpt.ID;
							jdcr.Active = true;
							jdcr.SourceNode =  srcNode;
							JDM.Setup.Crops.Add( jdcr );
						}
						if ( SyncDic.ContainsKey( fpc.TypeErid ) == false ) 
						{ SyncDic.Add( fpc.TypeErid, jdcr ); }
					}
					if ( SyncDic.ContainsKey( fpc.Erid ) == false )
					{
						if ( fpc.Class == "Seeds" )
						{
							jdcv = null;
							foreach( CropVariety cv in JDM.Setup.CropVarieties )
							{
								if ( cv.Name == fpc.Name ) { jdcv = cv; break; }
							}
							if ( jdcv == null )
							{
								jdcv = new CropVariety();
								jdcv.Crop = SyncDic[ fpc.TypeErid ] as Crop;
								jdcv.Name = fpc.Name;
								jdcv.Erid = fpc.Erid;
								jdcv.Active = true;
								jdcv.SourceNode = srcNode;
								// The variety is linked both under its crop and in the setup's
								// flat variety list.
								jdcv.Crop.CropVarieties.Add( jdcv );
								JDM.Setup.CropVarieties.Add( jdcv );
							}
							// Unguarded Add is safe here because the enclosing check already
							// ensured fpc.Erid is absent.
							SyncDic.Add( fpc.Erid, jdcv );
						}
						else
						{
							// FindJDConsumable registers its match in SyncDic itself; the guarded
							// Add in the else branch covers the same key.
							TheCons = FindJDConsumable( fpc );
							if ( TheCons == null )
							{
								fpt = (FPConType)FPM.ConsumableTypes[ fpc.TypeErid ];
								// Type names outside these cases create nothing and leave the
								// consumable unmapped in SyncDic.
								switch ( fpt.Name )
								{
								case "Chemical" :
								case "Other" :
								case "Herbicide" :
								case "Fungicide" :
								case "Additive" :
									Chemical jdch = new Chemical();
									jdch.Name = fpc.Name;
									jdch.Erid = fpc.Erid;
									jdch.Active = true;
									jdch.ChemicalType = defChemical;
									// Only the class "Liquid" maps to Liquid; every other class
									// becomes Solid.
									if ( fpc.Class == "Liquid" )
									{
										jdch.MaterialClassification = MaterialClassification.Liquid;
									}
									else
									{
										jdch.MaterialClassification = MaterialClassification.Solid;
									}
									jdch.SourceNode = srcNode;
									JDM.Setup.Chemicals.Add( jdch );
									SyncDic.Add( fpc.Erid, jdch );
									break;
								case "Fertilizer" :
									Fertilizer jdfr = new Fertilizer();
									jdfr.Name = fpc.Name;
									jdfr.Erid = fpc.Erid;
									jdfr.FertilizerType = defFertilizer;
									if ( fpc.Class == "Liquid" )
									{
										jdfr.MaterialClassification = MaterialClassification.Liquid;
									}
									else
									{
										jdfr.MaterialClassification = MaterialClassification.Solid;
									}
									jdfr.SourceNode = srcNode;
									JDM.Setup.Fertilizers.Add( jdfr );
									SyncDic.Add( fpc.Erid, jdfr );
									break;
								}
							}
							else
							{
								if ( SyncDic.ContainsKey( fpc.Erid ) == false )
								{ SyncDic.Add( fpc.Erid, TheCons ); }
							}
						}
					}
				}
			}
			catch (Exception eCount) 
			{
				nErr = 1;
				Log.Err("Failed to Export consumable",eCount);
			}

			Operator jdo;
			// Operators are appended without matching against template operators.
			foreach( FPOperator fop in FPM.Operators.Values )
			{
				jdo = new Operator();
				jdo.Name = fop.Name;
				jdo.Erid = fop.Erid;
				jdo.SourceNode = srcNode;
				jdo.Active = true;
				JDM.Setup.Operators.Add( jdo );
			}
//--------------------------------------------------------------
// 3. Jobs
			Task jdt, jdtp;
		   	RepresentationManager manager = RepresentationManager.Instance;
		   	DefinedRepresentation jdOpClass = manager.Representations["dtOperationClass"] as DefinedRepresentation;
			ArrayList vr;
			Hashtable JobTasks;
			Operation jdop;
			OperationalInfo jdoi;
			FPOperation fpop;
			string JobName;
			NamedValue NV;
			UnitOfMeasure jdUOM;
	

				foreach(FPJob fj in FPM.Jobs.Values)
				{
					// Each job gets one task per paddock, keyed by paddock Guid, and each
					// operation is attached to the task of its own paddock.
					JobTasks = new Hashtable();
					foreach( Guid pdkFJ in fj.Paddocks )
					{
						jdt = new Task();
						jdt.Erid = System.Guid.NewGuid();
						jdt.SourceNode = srcNode; 
							// Day and month are not zero-padded. Example: job "Spray" on 5 March
							// for paddock "Top" gives "5/3 TopSpray".
							jdt.Name = fj.Date.Day.ToString() + "/" + fj.Date.Month.ToString() + " " + FPM.Paddocks[pdkFJ].Name 
							+ fj.Name;
							jdt.Comment = fj.Date.Date.ToShortDateString() + ", Paddock " + FPM.Paddocks[pdkFJ].Name;
						JobTasks.Add( pdkFJ, jdt );
					}

					foreach( Guid g in fj.Operations )
					{
						jdop = new Operation();
						fpop = (FPOperation)FPM.Operations[g];
						jdop.Id = fpop.ID;

						// the task class of operation
						jdop.OperationClass = 
							new DefinedTypeValue(jdOpClass);


						// setup consumables
                        jdop.Product = new CropInput();

						// Classes other than these three leave the operation class member and the
						// product name unset.
						switch ( fpop.Class )
						{
							case "Spraying":
							case "Fertilizing": // Sprayer may be used as a fertilizer and vice versa
								jdop.OperationClass.EnumerationMember = 
									jdOpClass.EnumerationMembers[ "dtiApplication" ];
								// Spraying and fertilizing read the product name from Consumables,
								// while seeding and tillage read it from Crops with the same
								// ConErid.
								jdop.Product.Name = FPM.Consumables[fpop.ConErid].Name;
							break;

							case "Seeding": // seeder
								jdop.OperationClass.EnumerationMember = 
									jdOpClass.EnumerationMembers[ "dtiSeeding" ];
								jdop.Product.Name = FPM.Crops[fpop.ConErid].Name;
							break;

							case "Tillage": // tiller
								// tillage in JD
								jdop.OperationClass.EnumerationMember = 
									jdOpClass.EnumerationMembers[ "dtiTillage" ];
								jdop.Product.Name = FPM.Crops[fpop.ConErid].Name;
							break;
						}

                        jdop.Product.SourceNode = srcNode;
						// The product carries the source consumable Erid directly, not the Erid of
						// a mapped object.
						jdop.Product.Erid =  fpop.ConErid;

						// configure operation additional tags
						jdoi = new OperationalInfo();
						if ( fpop.Params != null )
						{
						// Every parameter adds an application-method entry (spraying, fertilizing,
						// seeding) and then a rate entry. Example: a spraying operation with two
						// parameters gets four entries: broadcast, rate, broadcast, rate.
						foreach ( NamedValue v in fpop.Params.Values ) 
						{
							NV = v;
							// NV is passed by ref so a unit conversion made by GetJDUnitSafe
							// changes both the value and the unit used in the rate entry below.
							jdUOM = GetJDUnitSafe(ref NV );
							string vr2 = GetRateType( fpop, NV );

							if ( fpop.Class == "Fertilizing" ||
								fpop.Class == "Spraying" )
							{
								jdoi = new OperationalInfo();

								jdoi.DataElement = 
									new DefinedTypeValue(
									manager.Representations["dtApplicationMethod"] as DefinedRepresentation);
								( jdoi.DataElement as DefinedTypeValue ).EnumerationMember = 
									(manager.Representations["dtApplicationMethod"] as DefinedRepresentation).EnumerationMembers["dtiBroadcast"];
								jdop.OperationalInfoCollection.Add(jdoi);
							}
							if ( fpop.Class == "Seeding" )
							{
								jdoi = new OperationalInfo();

								jdoi.DataElement = 
									new DefinedTypeValue(
									manager.Representations["dtApplicationMethod"] as DefinedRepresentation);
								( jdoi.DataElement as DefinedTypeValue ).EnumerationMember = 
									(manager.Representations["dtApplicationMethod"] as DefinedRepresentation).EnumerationMembers["dtiGround"];
								jdop.OperationalInfoCollection.Add(jdoi);
							}

							jdoi = new OperationalInfo();

							BaseNumber jdBR = new BaseNumber(NV.Val, jdUOM);
							jdoi.DataElement = new VariableNumber(
								manager.Representations[vr2] as VariableRepresentation, jdBR );
							jdop.OperationalInfoCollection.Add(jdoi);
						}
						}
						// Null when the operation's paddock is not one of the job's paddocks. The
						// Comment access then throws, and that is not caught in FP2JD, so
						// WriteSetup returns 15.
						jdtp = (Task)JobTasks[fpop.PdkErid];
						jdtp.Comment += " " 
							+ fpop.Class + "-" + jdop.Product.Name; 
						jdtp.Operations.Add(jdop);
					}
					foreach( Task jDt in JobTasks.Values )
					{
						// A task with any validation message is left out of the setup, and all of
						// its messages are logged in one text.
						vr = jDt.Validate();
						JobName = "GreenStar Setup Writer error(s):\r\n\r\n";
						foreach( ValidationMessage vm in vr )
						{
							JobName += vm.Message + "\r\nThe " + fj.Name
								+ " " + fj.SmartName + " will be ignored.\r\n\r\n";
						}
						if ( vr.Count == 0 ) { JDM.Setup.Tasks.Add( jDt ); }
						else { Log.Msg( JobName ); }
					}
				}

				FieldExportCatalog fec;
				PrescriptionLayer[] tLayers;
				// Each project yields one task and one field catalog, with one prescription layer
				// and one operation per layer.
				foreach( FPVRTProject fpp in FPM.Prescriptions.Values )
				{
					fec = new FieldExportCatalog( fpp.PaddockErid );
					tLayers = new PrescriptionLayer[fpp.nLayers];
					jdt = new Task();
					jdt.Erid = System.Guid.NewGuid();
					jdt.SourceNode = srcNode;
					jdt.Name = fpp.Name;
					jdt.Comment = fpp.Paddock;

					try
					{
						for ( int ni = 0; ni < fpp.nLayers; ni++ )
						{
							FPLayer l = fpp.Layers[ni];
							PrescriptionLayer jdl = CreateRCDPrescription( fpp, ni );
							fec.PrescriptionLayers.Add(jdl);
							jdop = new Operation();
							// Operation Ids are 1-based, matching the layer order.
							jdop.Id = ni+1;
							jdop.OperationClass = 
								new DefinedTypeValue(jdOpClass);
							// The consumable must have been mapped in the consumables section;
							// otherwise CreateRCDPrescription's cast and Erid read throw first and
							// the project is dropped.
							jdop.Product = SyncDic[ l.ConsumableErid ] as CropInput;

							jdoi = new OperationalInfo();
		    				// Only "Seeding" gives a seeding operation with ground application;
		    				// any other layer operation becomes an application with broadcast.
		    				if ( l.Operation == "Seeding" )
							{
								jdop.OperationClass.EnumerationMember = 
									jdOpClass.EnumerationMembers[ "dtiSeeding" ];
								jdoi.DataElement = 
									new DefinedTypeValue(
									manager.Representations["dtApplicationMethod"] as DefinedRepresentation);
								( jdoi.DataElement as DefinedTypeValue ).EnumerationMember = 
									(manager.Representations["dtApplicationMethod"] as DefinedRepresentation).EnumerationMembers["dtiGround"];
								jdop.OperationalInfoCollection.Add(jdoi);
							}
							else
							{
								jdop.OperationClass.EnumerationMember = 
											jdOpClass.EnumerationMembers[ "dtiApplication" ];
								jdoi.DataElement = 
									new DefinedTypeValue(
									manager.Representations["dtApplicationMethod"] as DefinedRepresentation);
								( jdoi.DataElement as DefinedTypeValue ).EnumerationMember = 
									(manager.Representations["dtApplicationMethod"] as DefinedRepresentation).EnumerationMembers["dtiBroadcast"];
								jdop.OperationalInfoCollection.Add(jdoi);
							}
							jdt.Comment += " " + l.Operation + "-" + jdop.Product.Name;
							jdt.Operations.Add(jdop);
							tLayers[ni] = jdl;
						}

						JDM.FieldExportCatalogs.Add(fec);
						JDM.Setup.Tasks.Add(jdt);
					}
					catch(Exception eRCDExport)
					{
						nErr = 2;
						Log.Err("RCD Exporter Failed to Export VRT Prescription",eRCDExport);
					}
				}

			return nErr;
		}

		/// <summary>
		/// Builds new default objects on each call and adds each only when the setup collection's
		/// Contains does not already report it. The water chemical is typed as the carrier.
		/// </summary>
		private void CreateJDDefaults()
		{
			// Default Chemical Types
			defCarier = new ChemicalType();
			defCarier.Erid = new Guid( ctCarier );
			defCarier.LastModified = System.DateTime.Now;
			defCarier.Name = "Carrier";
			defCarier.SourceNode = srcNode;
			if ( !JDM.Setup.ChemicalTypes.Contains( defCarier ) ) 
			{ JDM.Setup.ChemicalTypes.Add( defCarier ); }

			defAdditive = new ChemicalType();
			defAdditive.Erid = new Guid( ctAdditive );
			defAdditive.LastModified = System.DateTime.Now;
			defAdditive.Name = "Additive";
			defAdditive.SourceNode = srcNode;
			if ( !JDM.Setup.ChemicalTypes.Contains( defAdditive ) ) 
			{ JDM.Setup.ChemicalTypes.Add( defAdditive ); }
			
			defChemical = new ChemicalType();
			defChemical.Erid = new Guid( ctChemical );
			defChemical.LastModified = System.DateTime.Now;
			defChemical.Name = "Chemical";
			defChemical.SourceNode = srcNode;
			if ( !JDM.Setup.ChemicalTypes.Contains( defChemical ) ) 
			{ JDM.Setup.ChemicalTypes.Add( defChemical ); }
			
			// Default Fertilizer Type
			defFertilizer = new FertilizerType();
			defFertilizer.Erid = new Guid( ctFertilizer );
			defFertilizer.LastModified = System.DateTime.Now;
			defFertilizer.Name = "Fertilizer";
			defFertilizer.SourceNode = srcNode;
			if ( !JDM.Setup.FertilizerTypes.Contains( defFertilizer ) ) 
			{ JDM.Setup.FertilizerTypes.Add( defFertilizer ); }
			
			defWater = new Chemical();
			defWater.Erid = new Guid( ctWater );
			defWater.LastModified = System.DateTime.Now;
			defWater.Name = "Water";
			defWater.SourceNode = srcNode;
			defWater.Active = true;
			defWater.ChemicalType = defCarier;
			if ( !JDM.Setup.Chemicals.Contains( defWater ) ) { JDM.Setup.Chemicals.Add( defWater ); }
		}

		/// <summary>
		/// Builds one grid prescription layer for layer nLayer of the project. The consumable Erid
		/// comes from the object mapped in SyncDic, and the bounding box and grid extent come from
		/// the project's four edges in arc degrees.
		/// </summary>
		private PrescriptionLayer CreateRCDPrescription(FPVRTProject FPP, int nLayer)
		{
			FPLayer l = FPP.Layers[nLayer];
			Guid cnErid = ((CropInput)SyncDic[l.ConsumableErid]).Erid;

			PrescriptionLayer Result = new PrescriptionLayer();
			Result.Erid = l.Erid;
			Result.SourceNode = srcNode;
			Result.LastModified = System.DateTime.Now;
			Result.Name = l.Name + l.Consumable;
			Result.GeometryType = GeometryType.Grid;
			// The file name is "Prescription" followed by the layer Erid in lower case.
			Result.FileName = "Prescription" + Result.Erid.ToString().ToLower();
			Result.MBR = new MBR("vrLatitude",
				"arcdeg", "arcdeg",
				FPP.North, FPP.South, FPP.East, FPP.West);
			PrescriptionDataValue	jdpdv = new
				PrescriptionDataValue();

				string vr = l.VariableRepresentation;
				string uom = l.UOM;
				// Source and target units are the layer's own unit, so no conversion is requested.
				jdpdv.SourceUOM = uom;
				jdpdv.TargetUOM = uom;
				jdpdv.VariableRepresentation = vr;
				jdpdv.DataPlaneID = l.DataPlaneId;
				jdpdv.CropInput = cnErid;
				jdpdv.OutOfFieldRate = new VariableNumber(
					vr,	new BaseNumber( l.OutOfFieldRate,
					UnitSystemManager.Instance.UnitOfMeasures[uom] ));
				jdpdv.LossOfGPSRate = new VariableNumber(
					vr,	new BaseNumber( FPP.Layers[nLayer].LossOfGPSRate,
					UnitSystemManager.Instance.UnitOfMeasures[uom] ));
					// Tracks the rate table's range. Example: rates 80, 120, 100 give minimum 80
					// and maximum 120. With no rate values, both stay 0.
					Double dHigh = 0;
					Double dLow = 0;
					for ( int i=0; i < l.nRateValues; i++ )
					{
						Double dVal = l.RateValues[i];
						if ( i == 0 ) { dHigh = dVal; dLow = dVal; }
						else
						{
							if ( dVal < dLow ) { dLow = dVal; }
							if ( dVal > dHigh ) { dHigh = dVal; }
						}
						// The index is cast to byte, so only indices 0 to 255 keep their own
						// number.
						jdpdv.AddRateValue( (byte)i, dVal );
					}
					jdpdv.MinimumRate = new VariableNumber(
						vr,	new BaseNumber( dLow,
						UnitSystemManager.Instance.UnitOfMeasures[uom] ));
					jdpdv.MaximumRate = new VariableNumber(
						vr,	new BaseNumber( dHigh,
						UnitSystemManager.Instance.UnitOfMeasures[uom] ));
//	Create spatial catalog
			SpatialII.DefaultImplementation.DefSpatialExtent SpatialExt = new SpatialII.DefaultImplementation.DefSpatialExtent();
			UnitOfMeasure arcdeg = UnitSystemManager.Instance.UnitOfMeasures["arcdeg"];
			SpatialExt.South = new BaseNumber( FPP.South, arcdeg );
			SpatialExt.West = new BaseNumber( FPP.West, arcdeg );
			SpatialExt.North = new BaseNumber( FPP.North, arcdeg );
			SpatialExt.East = new BaseNumber( FPP.East, arcdeg );
			int nColumns = l.nColumns;
			int nRows = l.nRows;
			SpatialII.DefaultImplementation.DefRasterGridLayer gridLayer = new SpatialII.DefaultImplementation.DefRasterGridLayer( SpatialExt, nColumns, nRows );
			
			// The bitmap is indexed [column, row]; negative cells are skipped and keep no value,
			// while other cells store their integer value.
			jdpdv.SpatialValue = gridLayer.AddSpatialValueInt32();
			for (int i = 0; i < nRows; i++)
			{
				for (int j = 0; j < nColumns; j++)
				{
					int val = FPP.Layers[nLayer].Bitmap[j,i];
					if ( val >= 0 )
					{
						gridLayer.SetCurrentCell(j,i);
						(jdpdv.SpatialValue as global::JohnDeere.GISGeneral.Interfaces.ISpatialValueInt32).Value = val;
					}
				}
			}

			Result.PrescriptionDataValue = jdpdv;
			Result.PrescriptionRasterLayer = gridLayer;

			return Result;
		}

		private DefinedTypeValue GetOpClass( FPOperation o )
		{
			return null;
		}

		/// <summary>
		/// Chooses the rate representation from the unit's type domain, and mass per area splits by
		/// seeding. An unknown unit or domain is logged and yields "". The trimmed first unit part
		/// is used only in that log message.
		/// </summary>
		private string GetRateType( FPOperation op, Fenleza.Map.NamedValue v )
		{
			string uom = v.GetPartOfUOM(0);
			if ( uom.Length == 0 ) { return ""; }
			uom = uom.Substring(0, uom.Length-1);

			UnitSystemManager UO = UnitSystemManager.Instance;
			UnitSystemManager.UnitOfMeasureCollection uomc = UO.UnitOfMeasures;
			UnitOfMeasure u = uomc[v.UOM];
			switch ( u == null ? null : u.UnitType.DomainID )
			{
			case "utMassPerArea":
				if ( op.Class == "Seeding" ) { return "vrSeedRateMassTarget"; }
				else { return "vrAppRateMassTarget"; }
			case "utVolumePerArea":
				return "vrAppRateVolumeTarget";
			case "utSeedsPerArea":
				return "vrSeedRateSeedsTarget";
			case "utDistance":
				return "vrTillageDepthTarget";
			}
			Log.Msg( "Unsupported UOM in the application rate value: " + uom );
			return "";

		}

		/// <summary>
		/// Returns the unit for v.UOM. Failing that, it converts "g1ha-1" to kilograms. Example:
		/// 2500 g1ha-1 becomes 2.5 kg1ha-1. Any unit still unknown is logged and null is returned.
		/// </summary>
		private UnitOfMeasure GetJDUnitSafe( ref Fenleza.Map.NamedValue v )
		{
			UnitSystemManager UO = UnitSystemManager.Instance;
			UnitSystemManager.UnitOfMeasureCollection uomc = UO.UnitOfMeasures;
			UnitOfMeasure u = uomc[v.UOM];
			if ( u != null ) { return u; }
			/*
			The John Deere UnitOfMeasures collection does not define
			the unit of "g1ha-1".
			*/
			switch ( v.UOM )
			{
			case "g1ha-1":
				v.Val /= 1000;
				v.UOM = "kg1ha-1";
				u = uomc[v.UOM];
				break;
			}
			if ( u == null )
			{
				Log.Msg("The new unsupported UOM "+v.UOM+" is discovered inside the Johne Deere world!\r\nPlease, contact Fenleza for support."); 
			}
			return u;
		}

		private string LastPath;
		/// <summary>
		/// Must be paired with SwitchDirBack; a second call before switching back would overwrite
		/// the saved directory.
		/// </summary>
		private void SwitchToHomeDir()
		{	
			LastPath = Environment.CurrentDirectory;
			Environment.CurrentDirectory = RegMan.InstallFolder + EICPath;
		}

		private void SwitchDirBack()
		{
			Environment.CurrentDirectory = LastPath;
		}

		/// <summary>
		/// Matches by exact, case-sensitive name, returns the first match and maps the source Erid
		/// to it if not already mapped.
		/// </summary>
		private Client FindJDClient( FPClient AClient )
		{
			foreach( Client jc in JDM.Setup.Clients )
			{
				if ( jc.Name == AClient.Name ) 
				{ 
					if ( SyncDic.ContainsKey( AClient.Erid ) == false ) { SyncDic.Add( AClient.Erid, jc ); }
					return jc; 
				}
			}
			return null;
		}

		private Farm FindJDFarm( FPFarm AFarm )
		{
			foreach( Farm jf in JDM.Setup.Farms )
			{
				if ( jf.Name == AFarm.Name ) 
				{ 
					if ( SyncDic.ContainsKey( AFarm.Erid ) == false ) { SyncDic.Add( AFarm.Erid, jf ); }
					return jf; 
				}
			}
			return null;
		}

		private Field FindJDField( FPPaddock APdk )
		{
			foreach( Field jk in JDM.Setup.Fields )
			{
				if ( jk.Name == APdk.Name ) 
				{ 
					if ( SyncDic.ContainsKey( APdk.Erid ) == false ) { SyncDic.Add( APdk.Erid, jk ); }
					return jk; 
				}
			}
			return null;
		}

		/// <summary>
		/// Fertilizers are searched before chemicals. The unguarded Add relies on the caller having
		/// checked that the Erid is unmapped. A consumable named "Water" matches the default water
		/// chemical.
		/// </summary>
		private object FindJDConsumable( FPConsumable ACons )
		{
			foreach( Fertilizer jf in JDM.Setup.Fertilizers )
			{
				if ( jf.Name == ACons.Name ) 
				{ 
					SyncDic.Add( ACons.Erid, jf ); 
					return jf;
				}
			}
			foreach( Chemical jc in JDM.Setup.Chemicals )
			{
				if ( jc.Name == ACons.Name ) 
				{ 
					SyncDic.Add( ACons.Erid, jc ); 
					return jc;
				}
			}
			return null;
		}

		}
}
