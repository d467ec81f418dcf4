/*
 * Maps one row of the ERP_SALESORDER table in the MIDDB database context to a serializable object,
 * where each property is a column whose attributes set the key, nullability and maximum length.
 */
using Leafing.Data.Definition;
using System;

namespace PELTARO.Core.DBEntry.DBModels
{
    /// <summary>
    /// Class representing the ERP Sales Order table.
    /// </summary>
    [Serializable, DbTable("ERP_SALESORDER")]
    [DbContext("MIDDB")]
    public class ERP_SALESORDER : IDbObject
    {
        /// <summary>
        /// The database does not generate this key, so ORDERNO must be set before insert, and it
        /// holds at most five characters.
        /// </summary>
        [DbKey(IsDbGenerate = false), Length(5)]
        public string ORDERNO { get; set; }

        [AllowNull, Length(25)]
        public string CCUSCODE { get; set; }

        [AllowNull, Length(25)]
        public string BILLTO { get; set; }

        public DateTime? DUEDATE { get; set; }

        public int? LINEID { get; set; }

        [AllowNull, Length(5)]
        public string MATERIALNO { get; set; }

        [AllowNull, Length(20)]
        public string MATERIALNAME { get; set; }

        [AllowNull, Length(15)]
        public string SPEC { get; set; }

        public decimal? QTY { get; set; }

        public DateTime? CHANGEDATE { get; set; }

        public DateTime? APPROVEDATE { get; set; }
    }
}
