/*
 * Thin static wrappers send reads and writes for IDbObject entity classes through DbEntry:
 * condition-based reads go through GetObject or From<T>().Where, raw SQL through ExecuteList,
 * ExecuteDataset or ExecuteNonQuery, and writes through Insert and Delete. Every method calls
 * DbEntry directly and keeps no state of its own.
 */
using Leafing.Data;
using Leafing.Data.Definition;
using System;
using System.Collections;
using System.Data;
using System.Collections.Generic;

namespace PELTARO.Core.DBEntry
{
    public static class dbEntryHelper
    {
        public static T getObject<T>(Condition sWhereClause) where T : class, IDbObject, new()
        {
            return DbEntry.GetObject<T>(sWhereClause);
        }

        public static T getObjectBySql<T>(string sql) where T : class, IDbObject, new()
        {
            T dataline = null;
            try
            {
                sql = sql.Replace("\r\n", " ");
                // Each \r\n becomes a space; if the query returns no rows, the [0] index throws,
                // and the catch turns that, like any other failure, into a null result.
                dataline = DbEntry.ExecuteList<T>(sql)[0];
            }
            catch (Exception)
            {
                dataline = null;
            }
            return dataline;
        }

        public static IList<T> getObjects<T>(Condition sWhereClause, string sorderby) where T : class, IDbObject, new()
        {
            // An empty sorderby skips OrderBy; a null one throws on .Length.
            if (sorderby.Length > 0)
            {
                return DbEntry.From<T>().Where(sWhereClause).OrderBy(new OrderBy(sorderby)).Select();
            }
            else
            {
                return DbEntry.From<T>().Where(sWhereClause).Select();
            }
        }

        public static IList<T> getObjectsByServer<T>(string Server, Condition sWhereClause, string sorderby) where T : class, IDbObject, new()
        {

            if (sorderby.Length > 0)
            {
                return DbEntry.From<T>().Where(sWhereClause).OrderBy(new OrderBy(sorderby)).Select();
            }
            else
            {
                return DbEntry.From<T>().Where(sWhereClause).Select();
            }
        }

        public static List<T> getObjectsBySql<T>(string sql) where T : class, IDbObject, new()
        {
            sql = sql.Replace("\r\n", " ");
            return DbEntry.ExecuteList<T>(sql);
        }

        public static DataTable getDataTableBySql(string sql)
        {
            // Only the first table of the result set is returned.
            return DbEntry.Provider.ExecuteDataset(sql).Tables[0];
        }

        public static void insertObject<T>(T obj) where T : class, IDbObject, new()
        {
            DbEntry.Insert(obj);
        }

        public static void deleteObject<T>(T obj, string userid, string formname) where T : class, IDbObject, new()
        {
            DbEntry.Delete(obj);
        }

        public static int ExcuteSql(string sql)
        {
            return DbEntry.Provider.ExecuteNonQuery(sql);
        }
    }
}
