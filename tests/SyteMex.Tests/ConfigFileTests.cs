/*
 * Round-trips the user config and the send-data settings through FileHelp and Function in a fresh
 * temporary folder. xUnit builds a new instance for each test. The constructor points
 * GlobalParas.CalrebexDebugPath at that instance's folder so SettingPath resolves inside it, and
 * Dispose deletes the folder. GlobalParas is static, so this path is shared by all code running in
 * the process.
 */
using System;
using System.IO;
using System.Linq;
using Calrebex.Debugging.Common;
using Calrebex.Debugging.Common.Enum;
using Calrebex.Debugging.Common.Help;
using Calrebex.Debugging.Common.Model;
using Xunit;

namespace SyteMex.Tests
{
    /// <summary>
    /// DebugHelper.xml and the send-data settings file, written and read as MainViewModel and
    /// SendDataSetWin do.
    /// </summary>
    public class ConfigFileTests : IDisposable
    {
        /// <summary>
        /// A Guid in N format (32 hex digits, no dashes) gives each test instance its own folder.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "SyteMexTests" + Guid.NewGuid().ToString("N"));

        public ConfigFileTests()
        {
            Directory.CreateDirectory(folder);
            // Must be set before SettingPath is called, because SettingPath combines it with
            // SendDataSet.xml.
            GlobalParas.CalrebexDebugPath = folder;
        }

        public void Dispose()
        {
            // The recursive delete also removes the files the tests wrote.
            Directory.Delete(folder, true);
        }

        [Fact]
        public void DebugHelperXml_SavedAndReadBack_KeepsLanguageAndTool()
        {
            string confFile = Path.Combine(folder, "DebugHelper.xml");
            var conf = new ConfigDataModel { Language = LanguageType.En_us, ToolType = ToolType.CAT1 };

            FileHelp.SaveFile(conf.XmlSerialize(), confFile);
            // ReadConfig is an extension method, called here in its static form.
            var read = Function.ReadConfig<ConfigDataModel>(confFile);

            Assert.Equal(LanguageType.En_us, read.Language);
            Assert.Equal(ToolType.CAT1, read.ToolType);
        }

        [Fact]
        public void ReadConfig_MissingEmptyOrBrokenFile_ReturnsNull()
        {
            string missing = Path.Combine(folder, "missing.xml");
            string empty = Path.Combine(folder, "empty.xml");
            string broken = Path.Combine(folder, "broken.xml");
            // The empty file and the truncated XML both make deserialization throw, which
            // exercises ReadConfig's catch. The missing file exercises its File.Exists check.
            File.WriteAllText(empty, "");
            File.WriteAllText(broken, "<ConfigDataModel><Language>En_us");

            Assert.Null(missing.ReadConfig<ConfigDataModel>());
            Assert.Null(empty.ReadConfig<ConfigDataModel>());
            Assert.Null(broken.ReadConfig<ConfigDataModel>());
        }

        [Fact]
        public void SendDataSettings_SavedThroughSaveSettingFile_ReadBackFromSettingPath()
        {
            var model = new SendDataSetModel();
            model.SendDatas.Add(new SendDataModel { ToolType = ToolType.Gateway, Name = "查询版本", Data = "55 AA 00 01" });
            model.SendDatas.Add(new SendDataModel { ToolType = ToolType.NB, Name = "AT", Data = "AT+CSQ" });

            FileHelp.SaveSettingFile(model.XmlSerialize());
            var read = FileHelp.SettingPath().ReadConfig<SendDataSetModel>();

            // Confirms the settings file was written in the folder set by the constructor.
            Assert.Equal(folder, Path.GetDirectoryName(FileHelp.SettingPath()));
            // Each entry flattens to tool, Name and Data in insertion order. The Chinese name
            // checks that non-ASCII text survives the round trip.
            Assert.Equal(new[] { "Gateway 查询版本 55 AA 00 01", "NB AT AT+CSQ" },
                read.SendDatas.Select(p => p.ToolType + " " + p.Name + " " + p.Data));
        }
    }
}
