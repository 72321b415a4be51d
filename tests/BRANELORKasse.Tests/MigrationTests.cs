using System;
using System.IO;
using BRANELOR.Kasse;
using Xunit;
using static Valnezo.Configuration;

namespace BRANELORKasse.Tests
{
    /// <summary>
    /// Settings migration from the old user.config files. The local application data folder is
    /// pointed at a temporary folder; the settings changed are put back afterwards.
    /// </summary>
    [Collection("Kasse")]
    public class MigrationTests : IDisposable
    {
        private readonly string dataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
        private readonly string folder = Path.Combine(Path.GetTempPath(), "migration-" + Guid.NewGuid().ToString("N"));
        private readonly bool migrated = Core.migrated;
        private readonly string terminalName = Terminal.terminalName;
        private readonly int waitTime = Core.FailedLoginWaitTime;
        private readonly byte[] keyFile = Terminal.keyFile;

        public MigrationTests()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", folder);
            Terminal.terminalName = "vorher";
            Core.FailedLoginWaitTime = 5;
            Terminal.keyFile = new byte[] { 9 };
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
            Core.migrated = migrated;
            Terminal.terminalName = terminalName;
            Core.FailedLoginWaitTime = waitTime;
            Terminal.keyFile = keyFile ?? new byte[0];
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
        }

        private void UserConfig(string subFolder, DateTime written, string settings)
        {
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "BRANELOR", "Kasse.exe_Url_test", subFolder);
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "user.config");
            File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><userSettings><Valnezo.Properties.Settings>" + settings + "</Valnezo.Properties.Settings></userSettings></configuration>");
            File.SetLastWriteTime(file, written);
        }

        [Fact]
        public void Settings_of_the_newest_user_config_are_copied_once()
        {
            UserConfig("3.1.6.0", DateTime.Now.AddDays(-10), "<setting name=\"terminalName\" serializeAs=\"String\"><value>Alt</value></setting>");
            UserConfig("3.1.7.0", DateTime.Now.AddDays(-1),
                "<setting name=\"terminalName\" serializeAs=\"String\"><value>Werk Nord</value></setting>" +
                "<setting name=\"unbekannt\" serializeAs=\"String\"><value>1</value></setting>" +
                "<setting name=\"FailedLoginWaitTime\" serializeAs=\"String\"><value>7</value></setting>" +
                "<setting name=\"keyFile\" serializeAs=\"Xml\"><value><base64Binary>AQID</base64Binary></value></setting>");
            Core.migrated = false;

            Program.MigrateProperties();

            Assert.True(Core.migrated);
            Assert.Equal("Werk Nord", Terminal.terminalName);
            Assert.Equal(7, Core.FailedLoginWaitTime);
            Assert.Equal(new byte[] { 1, 2, 3 }, Terminal.keyFile);
        }

        [Theory]
        [InlineData(true, true)]
        [InlineData(false, false)]
        public void Nothing_is_copied_when_already_migrated_or_without_user_config(bool alreadyMigrated, bool withFile)
        {
            if (withFile)
                UserConfig("3.1.7.0", DateTime.Now, "<setting name=\"terminalName\" serializeAs=\"String\"><value>Werk Nord</value></setting>");
            else
                Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "BRANELOR"));
            Core.migrated = alreadyMigrated;

            Program.MigrateProperties();

            Assert.Equal(alreadyMigrated, Core.migrated);
            Assert.Equal("vorher", Terminal.terminalName);
        }
    }
}
