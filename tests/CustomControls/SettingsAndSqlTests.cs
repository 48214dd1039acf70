/*
 * CustomControls settings file (Settings.ini beside the program) and data access without a
 * database: a saved value reads back and replaces the earlier one, DBConnections and the feature
 * switches follow the file, RunSQL splits scripts on GO lines, and SQLCtrl's parameter forms.
 */
using System;
using System.Data;
using System.IO;
using CustomControls;
using Xunit;

namespace Tests.CustomControls
{
    // Not beside MailTests, which rewrites the settings file while this test reads it.
    [Collection("Comic forms")]
    public class SettingsAndSqlTests
    {
        private static string SettingsFile => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Settings.ini");

        [Fact]
        public void SavedSettingReadsBackIgnoringCaseAndReplacesTheOldLine()
        {
            HelperMethods.setLocalSettings("CcTestKey", "first");
            HelperMethods.setLocalSettings("cctestkey", "second = value");
            Assert.Equal("second = value", HelperMethods.getLocalSettings("CCTESTKEY"));
            Assert.Single(File.ReadAllLines(SettingsFile), l => l.StartsWith("CcTestKey=", StringComparison.OrdinalIgnoreCase));
            Assert.Equal("", HelperMethods.getLocalSettings("CcTestKeyNeverSaved"));
        }

        [Fact]
        public void FeatureSwitchReadsTheSettingElseTheDefault()
        {
            Assert.True(Defaults.Switch(98761, true));
            HelperMethods.setLocalSettings("Switch98762", "1");
            Assert.True(Defaults.Switch(98762, false));
            HelperMethods.setLocalSettings("Switch98762", "false");
            Assert.False(Defaults.Switch(98762, true));
        }

        [Fact]
        public void RunSqlSplitsOnlyOnLinesHoldingGo()
        {
            string script = "create table a (x int)\r\nGO\r\n\r\n  go  \nselect 'GO' as g\nGOTO_LABEL:\nGO;\n";
            var batches = RunSQL.SplitBatches(script);
            Assert.Equal(2, batches.Count);
            Assert.Equal("create table a (x int)", batches[0]);
            Assert.Equal("select 'GO' as g\nGOTO_LABEL:", batches[1]);
        }

        [Fact]
        public void SqlCtrlParameterFormsSendNullAsDbNullAndKeepTheirDirection()
        {
            using (var sql = new SQLCtrl("127.0.0.1,1", "u", "p", "db"))
            {
                Assert.Equal(DBNull.Value, sql.AddParam(null, "@a", SqlDbType.NVarChar).Value);
                Assert.Equal(ParameterDirection.Output, sql.AddParam("", "@b", SqlDbType.NVarChar, ParameterDirection.Output).Direction);
                Assert.Equal(ParameterDirection.ReturnValue, sql.AddParam("RETURN_VALUE", SqlDbType.Int, ParameterDirection.ReturnValue).Direction);
                Assert.Equal(7, sql.AddParam(7, "@c").Value);
                Assert.Equal(4, sql.Parameters.Count);
                Assert.Same(sql.Parameters["@b"], sql.Parameters[1]);
            }
        }
    }
}
