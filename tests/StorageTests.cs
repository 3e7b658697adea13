using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace BackUpAnyWhere.Tests
{
    // The ini file and autorun.inf, through the program's own classes and the kernel32 stand-in.
    // Their file names are pointed into a folder of the test's, in place of the program folder
    // and the drive root.
    public class StorageTests : IDisposable
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        public StorageTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        static void PointAt(Type type, string field, string file)
        {
            // The field is static, so the target is null and the new path stays until a test sets
            // it again.
            type.GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, file);
        }

        [Fact]
        public void IniFileHoldsWhatTheStartFlowReads()
        {
            PointAt(typeof(IniFileHandle), "iniFileName", Path.Combine(folder, "BackUpAnyWhere.ini"));
            Assert.False(IniFileHandle.isIniExist());

            IniFileHandle.iniFileCreate();
            IniFileHandle.addNewServer();
            Assert.True(IniFileHandle.isIniExist());
            // A new server section has no Path, and automation starts as "false".
            Assert.Null(IniFileHandle.readKey("Path"));
            Assert.Equal("false", IniFileHandle.readKey("automation"));
            Assert.False(IniFileHandle.isServerExist());
            Assert.False(IniFileHandle.isAutomated());

            IniFileHandle.addKey("Path", folder);
            Assert.True(IniFileHandle.isServerExist());
            Assert.True(IniFileHandle.isPathAvailable());
            // The lowercase key must reach the value that isPathAvailable reads.
            IniFileHandle.addKey("path", Path.Combine(folder, "gone"));
            Assert.False(IniFileHandle.isPathAvailable());

            // true.ToString() gives "True", so isAutomated must accept that casing.
            IniFileHandle.addKey("Automation", true.ToString());
            Assert.True(IniFileHandle.isAutomated());
            IniFileHandle.addKey("Automation", false.ToString());
            Assert.False(IniFileHandle.isAutomated());

            string text = File.ReadAllText(Path.Combine(folder, "BackUpAnyWhere.ini"));
            Assert.Contains("[" + Environment.MachineName + "]", text);
            // Splitting on "Path=" gives one more part than the number of matches. One match means
            // the key was never written twice.
            Assert.Equal(1, text.Split(new[] { "Path=" }, StringSplitOptions.None).Length - 1);
        }

        [Fact]
        public void AutorunCreateWritesTheAutoRunSection()
        {
            string autorun = Path.Combine(folder, "autorun.inf");
            PointAt(typeof(Autorun), "AutorunFileName", autorun);
            Assert.False(Autorun.isAutorunExist());

            Autorun.AutorunCreate();

            Assert.True(Autorun.isAutorunExist());
            string[] lines = File.ReadAllLines(autorun);
            Assert.Equal("[AutoRun]", lines[0]);
            Assert.Contains(lines, l => l.StartsWith("action="));
            Assert.Contains(lines, l => l.StartsWith("open="));
            Assert.Contains(lines, l => l.StartsWith("icon=") && l.EndsWith(",0"));
        }
    }
}
