/*
 * Maps one row of the MES_WORKORDER table to a serializable object. It names no DbContext, unlike
 * ERP_SALESORDER, which is bound to MIDDB. Besides item, quantity and date columns, it keeps
 * separate status, last-processing-date and message columns for the ERP side and the MES side.
 */
using Leafing.Data.Definition;
using System;

namespace PELTARO.Core.DBEntry.DBModels
{
    /// <summary>
    /// Class representing the MES Work Order table.
    /// </summary>
    [Serializable, DbTable("MES_WORKORDER")]
    public class MES_WORKORDER : IDbObject
    {
        /// <summary>
        /// WORKORDER is a caller-assigned key of up to fifteen characters, because the database
        /// does not generate it.
        /// </summary>
        [DbKey(IsDbGenerate = false), Length(15)]
        public string WORKORDER { get; set; }

        [AllowNull, Length(7)]
        public string ITEMNO { get; set; }

        [AllowNull, Length(20)]
        public string ITEMNAME { get; set; }

        [AllowNull, Length(15)]
        public string SPEC { get; set; }

        public DateTime? CR_DATE { get; set; }

        public DateTime? REL_DATE { get; set; }

        public DateTime? DUE_DATE { get; set; }

        public decimal? QTY { get; set; }

        public decimal? SALEQTY { get; set; }

        public decimal? BOMQTY { get; set; }

        [AllowNull, Length(2)]
        public string MSUNIT { get; set; }

        /// <summary>
        /// SALENO and DEF_STR3 lack AllowNull, so they map as non-null columns, and SALENO has the
        /// same five-character limit as ERP_SALESORDER.ORDERNO.
        /// </summary>
        [Length(5)]
        public string SALENO { get; set; }

        public decimal? QTY_COMP { get; set; }

        [Length(5)]
        public string DEF_STR3 { get; set; }

        [AllowNull, Length(5)]
        public string OKPSN { get; set; }

        public DateTime? OKDATE { get; set; }

        [AllowNull, Length(0)]
        public string EXAFLAG { get; set; }

        [AllowNull, Length(5)]
        public string APPROVER { get; set; }

        public DateTime? APPROVALDATE { get; set; }

        [AllowNull, Length(0)]
        public string ISFINAL { get; set; }

        [AllowNull, Length(0)]
        public string ERPSTATUS { get; set; }

        public DateTime? ERPLASTPRCDATE { get; set; }

        /// <summary>
        /// ERPMSG and MESMSG each allow up to fifty characters.
        /// </summary>
        [AllowNull, Length(50)]
        public string ERPMSG { get; set; }

        [AllowNull, Length(0)]
        public string MESSTATUS { get; set; }

        public DateTime? MESLASTPRCDATE { get; set; }

        [AllowNull, Length(50)]
        public string MESMSG { get; set; }
    }
}
