using System;
using System.IO;
using System.Runtime.CompilerServices;
using Fenleza.Common;
using Xunit;

// Windows Forms under Mono is not safe to drive from several test threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace System.Runtime.CompilerServices
{
    // net48 lacks it; the compiler needs it to make the module initializer below.
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    sealed class ModuleInitializerAttribute : Attribute { }
}

namespace PDPLite.Tests
{
    static class TestFolders
    {
        // Before any test: the program's log (Log, in ApplicationData) and its user settings (in
        // LocalApplicationData) go to a temp folder of this run, for this process and the ones it starts.
        [ModuleInitializer]
        internal static void Init()
        {
            string home = Path.Combine(Path.GetTempPath(), "pdplite-tests-");
            // A pdplite.exe that a test starts (PdpLiteProcess) keeps the folder of its test run.
            if ((Environment.GetEnvironmentVariable("XDG_CONFIG_HOME") ?? "").StartsWith(home)) return;
            home += Guid.NewGuid().ToString("N");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(home, "config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(home, "data"));
        }
    }

    public class CommonTests
    {
        [Fact]
        public void CSVParserSplitsQuotedLine()
        {
            CSVParser p = new CSVParser("12.5,\"Wheat\",,North", ",");
            Assert.Equal(4, p.Count);
            Assert.Equal("12.5", p[0]);
            Assert.Equal("Wheat", p[1]);
            Assert.Equal("", p[2]);
            Assert.Equal("North", p[3]);
        }

        [Fact]
        public void CSVParserKeepsTheFieldsAfterAnEmptyFirstOne()
        {
            CSVParser p = new CSVParser(",Wheat,North", ",");
            Assert.Equal(3, p.Count);
            Assert.Equal("", p[0]);
            Assert.Equal("Wheat", p[1]);
            Assert.Equal("North", p[2]);
        }
    }
}
