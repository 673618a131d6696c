using System;
using System.CodeDom.Compiler;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using Fenleza.Common;
using Fenleza.Data;
using Xunit;

namespace PDPLite.Tests
{
    /// <summary>
    /// DBMan works in its PDPLite mode (one Mapping.mdb beside the program) only in a program named
    /// pdplite.exe: it reads Application.ExecutablePath, which Mono takes from the process's command line.
    /// So a test body that needs that mode runs in a small process named pdplite.exe, in a folder of its
    /// own that holds a database made from the schema the build uses.
    /// </summary>
    public static class PdpLiteProcess
    {
        const string HostSource = @"
using System; using System.IO; using System.Reflection;
static class Host {
  [STAThread] static int Main(string[] a) {
    string bin = Path.GetDirectoryName(a[0]);
    AppDomain.CurrentDomain.AssemblyResolve += (s, e) => {
      foreach (string x in new[] { "".dll"", "".exe"" }) {
        string f = Path.Combine(bin, new AssemblyName(e.Name).Name + x);
        if (File.Exists(f)) return Assembly.LoadFrom(f);
      }
      return null;
    };
    try { Assembly.LoadFrom(a[0]).GetType(a[1], true).GetMethod(a[2], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, null); return 0; }
    catch (TargetInvocationException e) { Console.Error.WriteLine(e.InnerException); return 1; }
  }
}";

        /// <summary>Errors go to the log, not to a dialog: Log reads Log_ErrorMode from the registry.</summary>
        public static void DumpErrors()
        {
            RegMan.SetVal("Log_ErrorMode", "Dump");
            Log.ErrMode = Log.Mode.Dump;
        }

        /// <summary>A new folder with an empty mapping database, made as the build makes it.</summary>
        public static string NewFolder([CallerFilePath] string AThisFile = "")
        {
            string dir = Path.Combine(Path.GetTempPath(), "pdplite-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string schema = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(AThisFile), "../../PDPLite/Data/mapping.sql"));
            Assert.Equal(0, Exec("sh", "-c \"sqlite3 Mapping.mdb < '" + schema + "'\"", dir, out string output, out string errors));

            var compiled = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(
                new CompilerParameters { OutputAssembly = Path.Combine(dir, "host.exe"), GenerateExecutable = true }, HostSource);
            Assert.False(compiled.Errors.HasErrors);
            // The file is named pdplite.exe; the assembly keeps its own name, so it is never taken for PDPLite.
            File.Move(Path.Combine(dir, "host.exe"), Path.Combine(dir, "pdplite.exe"));
            return dir;
        }

        /// <summary>Runs the static method AType.AMethod in pdplite.exe of ADir; returns what it wrote.</summary>
        public static string Run(string ADir, Type AType, string AMethod)
        {
            DumpErrors();
            string tests = new Uri(AType.Assembly.CodeBase).LocalPath;
            int rc = Exec("mono", "--debug pdplite.exe \"" + tests + "\" " + AType.FullName + " " + AMethod, ADir, out string output, out string errors);
            Assert.True(rc == 0, output + errors);
            return output.Trim();
        }

        static int Exec(string AFile, string AArgs, string ADir, out string AOutput, out string AErrors)
        {
            var psi = new ProcessStartInfo(AFile, AArgs)
            {
                WorkingDirectory = ADir,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (Process p = Process.Start(psi))
            {
                var output = p.StandardOutput.ReadToEndAsync();
                var errors = p.StandardError.ReadToEndAsync();
                bool done = p.WaitForExit(120000);
                if (!done) p.Kill();
                AOutput = output.Result;
                AErrors = errors.Result + (done ? "" : "\n(timed out)");
                return done ? p.ExitCode : -1;
            }
        }
    }

    public class DatabaseTests
    {
        // Runs in pdplite.exe: the start check, then what it left in the database.
        internal static void StartCheckBody()
        {
            bool ok = global::PDPLite.Data.DBStartCheck.Check();
            Console.WriteLine(ok + " " + DBMan.MasterVersion + " " + DBMan.ClientID + " " + (DBMan.Client.Length > 0)
                + " " + DBMan.Count("ClientBudget", "") + " " + DBMan.Count("Formulae", ""));
        }

        [Fact]
        public void StartCheckMakesFirstClientAndFormulaeOnceOnly()
        {
            string dir = PdpLiteProcess.NewFolder();
            Assert.Equal("True PDPLite 3 True 1 1", PdpLiteProcess.Run(dir, typeof(DatabaseTests), nameof(StartCheckBody)));
            Assert.Equal("True PDPLite 3 True 1 1", PdpLiteProcess.Run(dir, typeof(DatabaseTests), nameof(StartCheckBody)));
            Directory.Delete(dir, true);
        }

        // Runs in pdplite.exe: a layer's data table, named after its GUID, is made and then found.
        internal static void LayerDataTableBody()
        {
            Assert.True(global::PDPLite.Data.DBStartCheck.Check());
            Guid layer = Guid.NewGuid();
            DataTable data = new DataTable();
            data.Columns.Add("Rate", typeof(double));
            typeof(DBMan).GetMethod("CreateLayerDataTable", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { layer, data });
            Console.WriteLine(DBMan.MDExists(layer));
        }

        [Fact]
        public void LayerDataTableIsMadeForALayerGuid()
        {
            string dir = PdpLiteProcess.NewFolder();
            Assert.Equal("True", PdpLiteProcess.Run(dir, typeof(DatabaseTests), nameof(LayerDataTableBody)));
            Directory.Delete(dir, true);
        }

        // Runs in pdplite.exe: two Config rows written by DBMan, then DBConfig's "[Domain]=?" statement.
        internal static void ParameterBody()
        {
            Assert.True(global::PDPLite.Data.DBStartCheck.Check());
            DBMan.SetConfigStr("Divide", "7");
            DBMan.SetConfigStr("Spread", "3");
            var con = global::PDPLite.Data.DBClients.GetConnection();
            Console.WriteLine(DBConfig.IsEquals(con, "Divide", 7) + " " + DBConfig.IsEquals(con, "Divide", 3)
                + " " + DBConfig.IsEquals(con, "Spread", 3) + " " + DBConfig.IsEquals(con, "None", 3));
        }

        [Fact]
        public void JetStatementWithParameterFindsItsRow()
        {
            string dir = PdpLiteProcess.NewFolder();
            Assert.Equal("True False True False", PdpLiteProcess.Run(dir, typeof(DatabaseTests), nameof(ParameterBody)));
            Directory.Delete(dir, true);
        }

        // Runs in pdplite.exe: a date written by InsertQuery in the code's own form reads back as written.
        internal static void DateBody()
        {
            Assert.True(global::PDPLite.Data.DBStartCheck.Check());
            var when = new DateTime(2026, 3, 14, 15, 9, 26);
            var q = new InsertQuery("VRTProjects");
            q.Add("ProjectID", 1);
            q.Add("TheDate", when);
            DBMan.Exec(q);
            Console.WriteLine((DateTime)DBMan.Select("VRTProjects", "ProjectID", 1)["TheDate"] == when);
        }

        [Fact]
        public void DateReadsBackAsWritten()
        {
            string dir = PdpLiteProcess.NewFolder();
            Assert.Equal("True", PdpLiteProcess.Run(dir, typeof(DatabaseTests), nameof(DateBody)));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void MemoWithoutANameReadsBackEveryEntry()
        {
            DBMemo memo = new DBMemo();
            memo.Add("Rate", 42);
            DBMemo back = new DBMemo();
            back.Create(memo.GetMemoStr());
            Assert.Equal("42", back["Rate"]);
            new DBMemo().Create(new DBMemo().GetMemoStr());
        }
    }
}
