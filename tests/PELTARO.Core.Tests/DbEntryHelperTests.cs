/*
 * Tests dbEntryHelper against SQLite files in a temporary folder. Each test object creates its own
 * folder, points the default and MIDDB connection strings at two files in it, and deletes the
 * folder when disposed, so each test starts from empty databases. Tests insert rows through
 * insertObject and check them through the helper's readers. They cover lookup by condition and by
 * raw SQL, ordering, DataTable results, NOT NULL and unique rules, deletion, update counts and
 * which database each model is stored in.
 */
using Leafing.Data;
using PELTARO.Core.DBEntry;
using PELTARO.Core.DBEntry.DBModels;
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace PELTARO.Core.Tests
{
    // One class, so that the tests, which share the process-wide settings, run one at a time.
    public class DbEntryHelperTests : IDisposable
    {
        private readonly string _folder = Directory.CreateTempSubdirectory().FullName;

        public DbEntryHelperTests()
        {
            // Pooling=False makes a disposed connection release its file, so Dispose can delete
            // the folder; both variables are set before any helper call opens a connection.
            Environment.SetEnvironmentVariable("LEAFING_DATABASE", $"Data Source={_folder}/DEFAULT.db;Pooling=False");
            Environment.SetEnvironmentVariable("LEAFING_MIDDB_DATABASE", $"Data Source={_folder}/MIDDB.db;Pooling=False");
        }

        public void Dispose() => Directory.Delete(_folder, true);

        private static MES_WORKORDER Order(string workorder, decimal qty)
            => new MES_WORKORDER { WORKORDER = workorder, SALENO = "S1", DEF_STR3 = "A", QTY = qty };

        private static void InsertOrders()
        {
            dbEntryHelper.insertObject(Order("W1", 5));
            dbEntryHelper.insertObject(Order("W2", 10));
            dbEntryHelper.insertObject(Order("W3", 20));
        }

        [Fact]
        public void GetObjectFindsTheMatchOrNull()
        {
            InsertOrders();
            Assert.Equal(10m, dbEntryHelper.getObject<MES_WORKORDER>(new Condition("WORKORDER = @p0", "W2")).QTY);
            Assert.Null(dbEntryHelper.getObject<MES_WORKORDER>(new Condition("WORKORDER = @p0", "W9")));
        }

        [Fact]
        public void GetObjectBySqlGivesTheFirstRowOrNull()
        {
            InsertOrders();
            // Only W3 (QTY 20) is above 10; the CR LF inside the SQL checks that a query spanning
            // two lines still works.
            Assert.Equal("W3", dbEntryHelper.getObjectBySql<MES_WORKORDER>("SELECT * FROM MES_WORKORDER\r\nWHERE QTY > 10").WORKORDER);
            Assert.Null(dbEntryHelper.getObjectBySql<MES_WORKORDER>("SELECT * FROM MES_WORKORDER WHERE QTY > 100"));
            // A table that does not exist is expected to give null rather than an exception.
            Assert.Null(dbEntryHelper.getObjectBySql<MES_WORKORDER>("SELECT * FROM NO_SUCH_TABLE"));
        }

        [Fact]
        public void GetObjectsListsMatchesInOrder()
        {
            InsertOrders();
            // This matches W2 (QTY 10) and W3 (QTY 20) but not W1 (QTY 5); "S1" binds as @p0 and
            // 10 as @p1.
            var condition = new Condition("SALENO = @p0 AND QTY >= @p1", "S1", 10);
            Assert.Equal(new[] { "W3", "W2" },
                dbEntryHelper.getObjects<MES_WORKORDER>(condition, "WORKORDER DESC").Select(o => o.WORKORDER));
            Assert.Equal(new[] { "W3", "W2" },
                dbEntryHelper.getObjectsByServer<MES_WORKORDER>("any", condition, "QTY DESC").Select(o => o.WORKORDER));
            // An empty order string fixes no order, so the names are sorted before they are
            // compared.
            Assert.Equal(new[] { "W2", "W3" },
                dbEntryHelper.getObjects<MES_WORKORDER>(condition, "").Select(o => o.WORKORDER).OrderBy(w => w));
        }

        [Fact]
        public void GetObjectsBySqlConvertsEachColumn()
        {
            var due = new DateTime(2026, 12, 31, 8, 30, 0);
            dbEntryHelper.insertObject(new ERP_SALESORDER { ORDERNO = "S1", LINEID = 1, QTY = 2.5m, DUEDATE = due });
            // This row leaves QTY unset, so the read below expects null rather than 0.
            dbEntryHelper.insertObject(new ERP_SALESORDER { ORDERNO = "S2", LINEID = 2 });
            var orders = dbEntryHelper.getObjectsBySql<ERP_SALESORDER>("SELECT * FROM ERP_SALESORDER ORDER BY LINEID");
            Assert.Equal(new[] { "S1", "S2" }, orders.Select(o => o.ORDERNO));
            // Checks that an int, a decimal with a fraction and a DateTime with a time of day all
            // come back unchanged.
            Assert.Equal((1, 2.5m, due), (orders[0].LINEID.Value, orders[0].QTY.Value, orders[0].DUEDATE.Value));
            Assert.Null(orders[1].QTY);
        }

        [Fact]
        public void GetDataTableBySqlReturnsTheRows()
        {
            InsertOrders();
            var table = dbEntryHelper.getDataTableBySql("SELECT WORKORDER, QTY FROM MES_WORKORDER ORDER BY QTY");
            Assert.Equal(new[] { "W1", "W2", "W3" }, table.Rows.Cast<System.Data.DataRow>().Select(r => r["WORKORDER"]));
        }

        [Fact]
        public void InsertObjectWritesTheRowAndKeepsNotNullStrings()
        {
            dbEntryHelper.insertObject(new EIP_USERINFO { USER_ID = "1", USER_ACCOUNT = "ann", USER_NAME = "Ann" });
            Assert.Equal("Ann", dbEntryHelper.getObject<EIP_USERINFO>(new Condition("USER_ACCOUNT = @p0", "ann")).USER_NAME);
            // The second user reuses the account ann and also leaves USER_NAME unset; because any
            // exception passes, either rule may be the one that rejects it.
            Assert.ThrowsAny<Exception>(() => dbEntryHelper.insertObject(new EIP_USERINFO { USER_ID = "2", USER_ACCOUNT = "ann" }));
            // The database is empty in this test, so W1 is no duplicate here; this row leaves
            // SALENO unset and is expected to be refused.
            Assert.ThrowsAny<Exception>(() => dbEntryHelper.insertObject(new MES_WORKORDER { WORKORDER = "W1", DEF_STR3 = "A" }));
        }

        [Fact]
        public void DeleteObjectRemovesTheRowWithItsKey()
        {
            dbEntryHelper.insertObject(new PRM_MATERIAL { P_ID = "1", CODE = "M1" });
            dbEntryHelper.insertObject(new PRM_MATERIAL { P_ID = "1", CODE = "M2" });
            // Both rows share P_ID 1, so for M2 to remain the delete must pick the row by a key
            // that tells them apart, not by P_ID alone.
            dbEntryHelper.deleteObject(new PRM_MATERIAL { P_ID = "1", CODE = "M1" }, "user", "form");
            Assert.Equal(new[] { "M2" }, dbEntryHelper.getObjects<PRM_MATERIAL>(new Condition("P_ID = @p0", "1"), "").Select(m => m.CODE));
        }

        [Fact]
        public void ExcuteSqlCountsChangedRows()
        {
            InsertOrders();
            // QTY >= 10 matches W2 and W3, so two rows change.
            Assert.Equal(2, dbEntryHelper.ExcuteSql("UPDATE MES_WORKORDER SET MESMSG = 'done' WHERE QTY >= 10"));
        }

        [Fact]
        public void ModelsMapToTheirTablesAndDatabases()
        {
            dbEntryHelper.insertObject(new WIS_PLAN { P_ID = "P1" });
            dbEntryHelper.insertObject(new MKM_ORDERS { P_ID = "O1" });
            dbEntryHelper.insertObject(new MKM_ORDERS_DETAIL { P_ID = "D1", ORDER_P_ID = "O1" });
            dbEntryHelper.insertObject(new ERP_SALESORDER { ORDERNO = "S1" });
            Assert.Equal("O1", dbEntryHelper.getObject<MKM_ORDERS_DETAIL>(new Condition("P_ID = @p0", "D1")).ORDER_P_ID);
            Assert.NotNull(dbEntryHelper.getObject<ERP_SALESORDER>(new Condition("ORDERNO = @p0", "S1")));
            // The expected list leaves out ERP_SALESORDER even though the lookup above finds it,
            // so the test expects that table in the MIDDB file.
            var tables = dbEntryHelper.getDataTableBySql("SELECT name FROM sqlite_master WHERE type = 'table' ORDER BY name");
            Assert.Equal(new[] { "MKM_ORDERS", "MKM_ORDERS_DETAIL", "WIS_PLAN" }, tables.Rows.Cast<System.Data.DataRow>().Select(r => r[0]));
        }
    }
}
