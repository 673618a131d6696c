using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using Fenleza.Common;
using Fenleza.SmartMachines.Properties;
using System.Runtime.CompilerServices;
using System.Diagnostics;

namespace Fenleza.SmartMachines
{
    /// <summary>
    /// The Third Generation Fenleza Smart Machines Loader
    /// Matches the Smart Machines Element for type and property access.
    /// ReLoad must be called to get current folder machines
    /// </summary>
    public class SM3 : IEnumerable<SmartMachine>
    {
        // The Version Object for this SM Generation.
        private SMVersion _Version;

        // List of Datas for Device Names
        private Hashtable Machines; ///< The collection of Smart Machines in this library version

        // the collection of Machine Vendor Associations
        private VendorList _Vendors;

        // the collection of Machine Importors by Device Name
        private Hashtable Importers;

        // The Collection of Machine Exporters by Device Name
        private Hashtable Exporters;

        // The Collection of VRTEditors by Device Name.
        private Hashtable VRTEditors;

        // Resolution Event Handler
        private ResolveEventHandler ResolveHandler;

        /// <summary>
        /// Considered Static within a Run
        /// Retruns the version of SM3 Library based upon the most
        /// recent relase
        /// </summary>
        public string Version
        {
            get { return (string)_Version; }
        }

        // Returns Number of Smart Machines contained at index
        private int Count
        {
            get { return Machines.Count; }
        }

        /// <summary>
        /// Given a specific index, returns the machines at that entry.
        /// </summary>
        /// <param name="ASignature">Machine Signature</param>
        /// <returns></returns>
        public SmartMachine this[string ASignature]
        {
            get { return Machines[ASignature] as SmartMachine; }
        }

        /// <summary>
        /// Returns the Vendor Machine Types available in the SMs 
        /// </summary>
        public VendorList Vendors
        {
            get { return _Vendors; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public SM3()
        {
            Machines = new System.Collections.Hashtable();

            // Set the version number of this library
            _Version = new SMVersion("3.5.0");

            // Give the assembly information to the log
            Log.Msg("Smart Machines: Generation 3, Core Version " + _Version.Description);

            // Initialize the assemlby resolution handler
            ResolveHandler = new ResolveEventHandler(AssResolve);
        }

        /// <summary>
        /// Called by Assembly Loader, if there is a missing reference.
        /// This version only tries to resolve the EIC3x Library
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        private Assembly AssResolve(Object sender, ResolveEventArgs args)
        {
            string name = args.Name;
            CSVParser csv = new CSVParser(name, ",");

            string asm = RegMan.InstallFolder + "\\" + csv[0] + ".dll";
            Log.Msg("Resolve: " + args.Name);

            if (File.Exists(asm))
            {
                Log.Msg("Resolved - " + asm);
                return Assembly.LoadFrom(asm);
            }

            // Try to find the assembly to resolve this issue
            string sid = csv[1];
            CSVParser scsv = new CSVParser(sid, "=");
            string id = scsv[1].Substring(0, 1);
            switch (id)
            {
                case "3":
                    asm = RegMan.InstallFolder + "\\SM3\\EIC3x\\" + csv[0] + ".dll";
                    if (File.Exists(asm))
                    {
                        Log.Msg("Resolved - " + asm + " [" + sid + "]");
                        return Assembly.LoadFrom(asm);
                    }
                    break;
                case "4":
                    asm = RegMan.InstallFolder + "\\SM3\\EIC3x\\" + csv[0] + ".dll";
                    {
                        if (File.Exists(asm))
                        {
                            Log.Msg("Resolved - " + asm + " [" + sid + "]");
                            return Assembly.LoadFrom(asm);
                        }
                    }
                    return null;
                default:
                    return null;
            }
            Log.Msg("NOT RESOLVED");
            return Assembly.LoadFrom(RegMan.InstallFolder + "\\SM3\\EIC3x\\" + "JohnDeere.EIC.ModelsImpl.dll");        
        }

        /// <summary>
        /// Called to rebuild the collections based upon a new folder path
        /// </summary>
        /// <param name="AFolder"></param>
        /// <returns></returns>
        public int ReLoadMachines(string AFolder)
        {
            string[] dlls = Directory.GetFiles(AFolder, "SM3-*.DLL");

            AppDomain.CurrentDomain.AssemblyResolve += ResolveHandler;
            Log.Msg("Re-load Smart Machines:");

            // make sure we clear out the old signatures
            // this keeps us from loading things more than once
            _Vendors = new VendorList();
            Importers = new Hashtable();
            Exporters = new Hashtable();
            VRTEditors = new Hashtable();

            // open the status dialog to display for a startup
            var dlg = new DlgSimpleProgress
            {
                Title = Resources.MSG_PDP + " 3.5.0",
                Description = Resources.MSG_INIT,
                AbortButtonVisible = false
            };
            
            int pg = 1;

            // hold onto this for a second
            string oldDir = Environment.CurrentDirectory;

            // if a dll fails, the program does not fail, but rather that dll will not work.
            foreach (string sdll in dlls)
            {
                try
                {
                    dlg.Update(pg++, dlls.Length);

                    // This allows the assemly to look elsewhere for a reference that it might need that is not in the PDP directory
                    Environment.CurrentDirectory = Path.GetDirectoryName(sdll);

                    // extract the signature from the filename
                    Assembly asmdll = Assembly.LoadFile(sdll);
                    string fname = Path.GetFileNameWithoutExtension(sdll);
                    // get the type signatures from this assemly
                    string partName = fname.Substring(4);

                    // get a type refereence 
                    Type type = asmdll.GetType("SM3." + partName + ".SM" + partName);

                    // create an instance
                    SmartMachine inst = Activator.CreateInstance(type) as SmartMachine;

                    if (Machines.Contains(inst.Signature)) Machines.Remove(inst.Signature);
                    Machines.Add(inst.Signature, inst);
                    
                    // handle lists
                    SMDeviceVendor vend = null;
                    if (_Vendors.Contains(inst.Vendor))
                        vend = _Vendors[inst.Vendor];
                    else
                    {
                        vend = new SMDeviceVendor(inst.Vendor);
                        Vendors.Add(vend);
                    }
                    // add the machine to the vendor data list
                    if (inst.CanImport)
                    {
                        vend.ImportDevList.Add(inst.Importer.DeviceName);
                        Importers.Add(inst.Importer.DeviceName, inst.Importer);
                    }

                    if (inst.CanExport)
                    {
                        Exporters.Add(inst.Exporter.DeviceName, inst.Exporter);

                        if (inst.CanEditVRT)
                        {
                            vend.VRTEditorDevList.Add(inst.Exporter.DeviceName);
                            VRTEditors.Add(inst.Exporter.VRTEditor.DeviceCode, inst.Exporter.VRTEditor);
                        }

                        if (inst.CanEditVRT && inst.Exporter.VRTEditor.DeviceCode == "KEE")
                        {
                            VRTEditors.Add("XMLBM", inst.Exporter.VRTEditor);
                        }
                    }
                    Log.Msg("..." + inst.Description + " v" + inst.Version);


                    if (inst.Signature == "GreenStar 1800/2600")
                    {
                        inst.Importer.Connect("x1x2x3");
                        inst.Importer.Disconnect();
                    }
                }
                catch (Exception ex)
                {
                    Log.Msg("Failed to Instantiate Smart Machine " + sdll + "\r\n" + ex.Message + "\r\n" + ex.StackTrace);
                    Log.Warn("Bad Smart Machine", "Smart Machines failed to Instantiate Onboard Device Driver:\r\n" + sdll + "\r\nPlease check Fenleza Web Site for updates or reinstall Smart Machines");
                }
            }

            Environment.CurrentDirectory = oldDir;

            // oK, get rid of the progress dialog
            AppDomain.CurrentDomain.AssemblyResolve -= ResolveHandler;
            dlg.Close();

            // Now, we need to sort the vendors
            _Vendors.Sort();
            foreach (SMDeviceVendor vend in Vendors.Values) vend.Sort();

            return 0;
        }

        /// <summary>
        /// Clears out internal data containers, so that the SM3 is not Connected anywhere
        /// </summary>
        public void Clear()
        {
            Machines.Clear();
            _Vendors.Clear();
            Importers.Clear();
            Exporters.Clear();
            VRTEditors.Clear();

            return;
        }

        /// <summary>
        /// Returns the ISmartMachine Importor of a particular name
        /// </summary>
        /// <param name="ADeviceName"></param>
        /// <returns></returns>
        public ISMImporter GetImporter(string ADeviceName)
        {
            return Importers[ADeviceName] as ISMImporter;
        }

        /// <summary>
        /// Returns the ISmartMachine Exporter of a particular name
        /// </summary>
        /// <param name="ADeviceName"></param>
        /// <returns></returns>
        public ISMExporter GetExporter(string ADeviceName)
        {
            return Exporters[ADeviceName] as ISMExporter;
        }

        /// <summary>
        /// Returns the VRT Editor of a particular device code
        /// </summary>
        /// <param name="ADeviceCode"></param>
        /// <returns></returns>
        public IVRTEditor GetVRTEditor(string ADeviceCode)
        {
            return VRTEditors[ADeviceCode] as IVRTEditor;
        }

        /// <summary>
        /// Collection Enumerator for this class
        /// </summary>
        /// <returns></returns>
        IEnumerator<SmartMachine> IEnumerable<SmartMachine>.GetEnumerator()
        {
            return new SM3Enum(this);
        }
        // Non-generic enumerator required by IEnumerable
        public System.Collections.IEnumerator GetEnumerator()
        {
            return new SM3Enum(this);
        }

        /// <summary>
        /// Inner Class that Provides Enumeration capabilities
        /// </summary>
        public class SM3Enum : IEnumerator<SmartMachine>
        {
            SM3 sm3;
            IEnumerator smenum;

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="sm"></param>
            public SM3Enum(SM3 sm)
            {
                sm3 = sm;
                smenum = sm3.Machines.Values.GetEnumerator();
            }

            /// <summary>
            /// Move the Enumerator Forward.
            /// </summary>
            /// <returns></returns>
            public bool MoveNext()
            {
                return smenum.MoveNext();
            }

            /// <summary>
            /// Returns the Current Object in the Enum
            /// </summary>
            public object Current
            {
                get { return smenum.Current; }
            }
            SmartMachine IEnumerator<SmartMachine>.Current
            {
                get { return smenum.Current as SmartMachine; }
            }

            /// <summary>
            /// Resets the Enumerator
            /// </summary>
            public void Reset()
            {
                smenum.Reset();
            }

            /// <summary>
            /// Disposing of the Enumerator.
            /// </summary>
            public void Dispose()
            {
                sm3 = null;
                smenum = null;
            }

        } // end of innner class

    }
}
