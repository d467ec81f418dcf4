/*
 * Walks through dbEntryHelper from start to finish and prints each result to the console. It
 * inserts two work orders under sale S1 and one sales order, then reads them back in several ways:
 * by condition, with an ordering, by raw SQL and as a DataTable. It then updates both orders with
 * raw SQL and finally deletes the same three objects it inserted. The reads depend on the inserts
 * made first.
 */
using Leafing.Data;
using PELTARO.Core.DBEntry;
using PELTARO.Core.DBEntry.DBModels;
using System;
using System.Data;

namespace PELTARO.Core.Example
{
    public static class Program
    {
        public static void Main()
        {
            var first = new MES_WORKORDER { WORKORDER = "W1", SALENO = "S1", DEF_STR3 = "A", QTY = 5 };
            var second = new MES_WORKORDER { WORKORDER = "W2", SALENO = "S1", DEF_STR3 = "A", QTY = 10 };
            var sale = new ERP_SALESORDER { ORDERNO = "S1", CCUSCODE = "C1", QTY = 15 };
            dbEntryHelper.insertObject(first);
            dbEntryHelper.insertObject(second);
            dbEntryHelper.insertObject(sale);

            var one = dbEntryHelper.getObject<MES_WORKORDER>(new Condition("WORKORDER = @p0", "W1"));
            Console.WriteLine($"getObject: {one.WORKORDER} QTY {one.QTY}");
            // Both orders carry SALENO S1, so with WORKORDER DESC this prints W2 and then W1.
            foreach (var order in dbEntryHelper.getObjects<MES_WORKORDER>(new Condition("SALENO = @p0", "S1"), "WORKORDER DESC"))
            {
                Console.WriteLine($"getObjects: {order.WORKORDER}");
            }
            // QTY > 5 leaves out W1 (QTY 5) and keeps W2 (QTY 10) from the rows inserted above.
            foreach (var order in dbEntryHelper.getObjectsBySql<MES_WORKORDER>("SELECT * FROM MES_WORKORDER WHERE QTY > 5"))
            {
                Console.WriteLine($"getObjectsBySql: {order.WORKORDER}");
            }
            // W9 is never inserted, so this line shows the null case, printed as the text null.
            var missing = dbEntryHelper.getObjectBySql<MES_WORKORDER>("SELECT * FROM MES_WORKORDER WHERE WORKORDER = 'W9'");
            Console.WriteLine($"getObjectBySql W9: {(missing == null ? "null" : missing.WORKORDER)}");
            foreach (DataRow row in dbEntryHelper.getDataTableBySql("SELECT WORKORDER, QTY FROM MES_WORKORDER ORDER BY WORKORDER").Rows)
            {
                Console.WriteLine($"getDataTableBySql: {row["WORKORDER"]} {row["QTY"]}");
            }
            Console.WriteLine($"ExcuteSql: {dbEntryHelper.ExcuteSql("UPDATE MES_WORKORDER SET MESMSG = 'done' WHERE SALENO = 'S1'")} rows");
            var middb = dbEntryHelper.getObject<ERP_SALESORDER>(new Condition("ORDERNO = @p0", "S1"));
            Console.WriteLine($"MIDDB: {middb.ORDERNO} {middb.CCUSCODE} QTY {middb.QTY}");

            dbEntryHelper.deleteObject(first, "admin", "Example");
            dbEntryHelper.deleteObject(second, "admin", "Example");
            dbEntryHelper.deleteObject(sale, "admin", "Example");
        }
    }
}
