using System.Data;
using QuaraVexBal;
using QuaraVexPal;
using Xunit;

namespace QuaraVex.Tests
{
    /// <summary>
    /// connect.cs and SelectFromMasterList against the SQL Server stand-in.
    /// </summary>
    [Collection("database")]
    public class ConnectTests
    {
        public ConnectTests(SqlServerFixture server)
        {
            // xUnit builds the class anew for every test, so each test starts on an empty database
            // with only the ADMIN login.
            server.StartFresh();
            connect.ddlOperation("CREATE TABLE LOGINMASTER (USERID varchar(10) NOT NULL, USERNAME varchar(50) NULL)");
            connect.ddlOperation("INSERT INTO LOGINMASTER VALUES ('ADMIN', 'Administrator')");
        }

        [Fact]
        public void DdlOperationCommitsItsStatementAndRollsBackOnFailure()
        {
            // The result is the number of rows the statement affected.
            Assert.Equal(1, connect.ddlOperation("INSERT INTO LOGINMASTER VALUES ('CLERK', 'Counter clerk')"));
            // The second statement fails, so the first one is rolled back with it.
            Assert.Equal(0, connect.ddlOperation("INSERT INTO LOGINMASTER VALUES ('GUEST', 'Guest') INSERT INTO NOSUCHTABLE VALUES (1)"));

            // ADMIN and CLERK remain. Ordered by USERID, CLERK is second, and GUEST went with the
            // failed batch.
            DataTable dt = connect.selectQryDt("SELECT USERID FROM LOGINMASTER ORDER BY USERID");
            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal("CLERK", dt.Rows[1]["USERID"]);
        }

        [Fact]
        public void SelectQueriesReturnTheRowsOrNothingOnError()
        {
            // The lower-case 'admin' still finds ADMIN, so the lookup is expected to ignore case.
            DataSet ds = connect.selectSqlQuery("SELECT USERNAME FROM LOGINMASTER WHERE USERID = 'admin'");
            Assert.Equal("Administrator", ds.Tables[0].Rows[0]["USERNAME"]);
            // An error gives a DataSet with no tables, or a DataTable with no rows, rather than an
            // exception.
            Assert.Empty(connect.selectSqlQuery("SELECT * FROM NOSUCHTABLE").Tables);
            Assert.Equal(0, connect.selectQryDt("SELECT * FROM NOSUCHTABLE").Rows.Count);
        }

        [Fact]
        public void CheckUserAvaliableLooksUpItsParameter()
        {
            Assert.True(connect.CheckUserAvaliable("ADMIN"));
            Assert.False(connect.CheckUserAvaliable("NOBODY"));
        }

        [Fact]
        public void SelectFromMasterListCallsTheProcedureWithItsParameters()
        {
            // Two SELECTs, so the DataSet gets two tables. @P_Billno falls back to 'D1' when it is
            // not sent.
            connect.ddlOperation("CREATE PROCEDURE Dmg_Details @P_FY varchar(2), @P_Billno varchar(20) = 'D1' AS " +
                                 "SELECT @P_FY AS FY, @P_Billno AS BILLNO " +
                                 "SELECT USERID FROM LOGINMASTER ORDER BY USERID");
            PropertyCls Property = new PropertyCls();
            Property.FY = "20";

            // BILLNO is null, so the parameter is not sent and the procedure's default applies.
            DataSet ds = new SelectFromMasterList().Dmg_Details(Property);
            Assert.Equal(2, ds.Tables.Count);
            Assert.Equal("20", ds.Tables[0].Rows[0]["FY"]);
            Assert.Equal("D1", ds.Tables[0].Rows[0]["BILLNO"]);
            Assert.Equal("ADMIN", ds.Tables[1].Rows[0]["USERID"]);

            // Once the property is set, the parameter is sent and overrides the default.
            Property.BILLNO = "D7";
            Assert.Equal("D7", new SelectFromMasterList().Dmg_Details(Property).Tables[0].Rows[0]["BILLNO"]);
        }
    }
}
