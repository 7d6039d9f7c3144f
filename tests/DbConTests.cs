using System.IO;
using SOLLEVO._2RCS_DB;
using Xunit;

namespace SOLLEVO.Tests
{
    [Collection("db")]
    public class DbConTests
    {
        [Fact]
        public void WriteDBCon_IsReadBackByANewDBMClass()
        {
            DBMClass dbc = new DBMClass();
            string saved = File.ReadAllText(dbc.DBCon_file);
            try
            {
                dbc._DBType = "MSSQL"; dbc._DataSource = "srv"; dbc._Port = "1444"; dbc._InitialCatalog = "cat";
                dbc._UserID = "u"; dbc._Password = "p"; dbc._IntegratedSecurity = true; dbc._TimeOut = 7; dbc._DefUser = "pu";
                dbc.WriteDBCon();
                DBMClass back = new DBMClass();
                Assert.Equal(new object[] { "MSSQL", "srv", "1444", "cat", "u", "p", true, 7, "pu" },
                    new object[] { back._DBType, back._DataSource, back._Port, back._InitialCatalog, back._UserID, back._Password, back._IntegratedSecurity, back._TimeOut, back._DefUser });
                File.WriteAllText(dbc.DBCon_file, "<root><Other DBType=\"MSSQL\" /></root>");
                DBMClass bad = null;
                var seen = Ui.Run(() => bad = new DBMClass());
                Assert.Single(seen);
                Assert.Equal("", bad._DBType);
                Assert.Equal(100, bad._TimeOut);
            }
            finally
            {
                File.WriteAllText(dbc.DBCon_file, saved);
            }
        }
    }
}
