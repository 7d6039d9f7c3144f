/*
 * Checks that a DBMClass built while its connection file lacks the expected settings element
 * reports this in exactly one message and keeps its defaults (empty DB type, timeout 100). The
 * real file's text is saved first.
 */
using System.IO;
using SOLLEVO._2RCS_DB;
using Xunit;

namespace SOLLEVO.Tests
{
    [Collection("db")]
    public class DbConTests
    {
        [Fact]
        public void ReadDBCon_OfAFileWithoutSettings_SaysSoAndKeepsTheDefaults()
        {
            DBMClass dbc = new DBMClass();
            string saved = File.ReadAllText(dbc.DBCon_file);
            try
            {
                File.WriteAllText(dbc.DBCon_file, "<root><Other DBType=\"MSSQL\" /></root>");
                DBMClass bad = null;
                var seen = Ui.Run(() => bad = new DBMClass());
                Assert.Single(seen);
                Assert.Equal("", bad._DBType);
                Assert.Equal(100, bad._TimeOut);
            }
            finally
            {
                // Restoring the saved text in finally keeps the other database tests connecting
                // even when an assertion fails.
                File.WriteAllText(dbc.DBCon_file, saved);
            }
        }
    }
}
