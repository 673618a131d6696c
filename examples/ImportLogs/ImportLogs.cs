// Imports the logs of a card folder through a plug-in's importer, as the host does: loads the smart
// machines from this program's folder, connects the importer named on the command line to the card,
// loads each log and prints its name, operation, columns and record count.
//   ImportLogs.exe "<importer name>" <card folder>      (no arguments: lists the importer names)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Fenleza.Common;
using Fenleza.Map;
using Fenleza.SmartMachines;
using MelviDex;

static class ImportLogs
{
    [STAThread]
    static int Main(string[] args)
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        Log.ErrMode = Log.Mode.Dump; // reader errors go to the log file, not to a dialog
        CSMan.Load(Path.Combine(dir, "CoordSystems.xml"));
        SM3 sm = new SM3();
        sm.ReLoadMachines(dir);
        ISMImporter imp = args.Length == 2 ? sm.GetImporter(args[0]) : null;
        if (imp == null)
        {
            Console.WriteLine("Usage: ImportLogs.exe \"<importer>\" <card folder>; importers:");
            foreach (SmartMachine m in sm.Cast<SmartMachine>().Where(m => m.CanImport))
                Console.WriteLine("  " + m.Importer.DeviceName);
            return 1;
        }
        GenericData gd = imp.Connect(args[1]);
        List<SMLog> logs = gd == null || gd.CountOf("Processing Log") == 0 ? new List<SMLog>() : gd["Processing Log"].Cast<SMLog>().ToList();
        Console.WriteLine(imp.DeviceDescription + ": " + logs.Count + " log(s) at " + args[1]);
        foreach (SMLog log in logs)
        {
            int result = imp.Load(gd, log.Name);
            Console.WriteLine(log.Name + " | " + (log.OperationType == null ? "" : log.OperationType.Name) + " | "
                + string.Join(", ", log.Records.Columns.Cast<System.Data.DataColumn>().Select(c => c.ColumnName))
                + " | " + log.Count + " records" + (result == 0 ? "" : " (load result " + result + ")"));
        }
        if (gd != null)
            imp.Disconnect();
        return 0;
    }
}
