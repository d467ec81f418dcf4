/*
 * Declares five entity classes that map rows of the WIS_PLAN, PRM_MATERIAL, MKM_ORDERS_DETAIL,
 * MKM_ORDERS and EIP_USERINFO tables through Leafing.Data attributes. Each class implements
 * IDbObject and has a public parameterless constructor, so it meets the class, IDbObject, new()
 * constraint of the generic query, insert and delete helpers in dbEntryHelper. Every key is an
 * application-assigned string (IsDbGenerate = false) with a unique index, so the caller must fill
 * it in before inserting. Columns that hold ids of other rows are plain strings with no relation
 * attribute, so the mapping does not check links between tables.
 */
using Leafing.Data.Definition;
using System;
using System.Xml.Serialization;

namespace PELTARO.Core.DBEntry.DBModels
{
    #region WIS_PLAN
    /// <summary>
    /// Plan row keyed by P_ID; since the database does not generate it, a row inserted without P_ID
    /// set has no key value, and a repeated P_ID collides with the unique index.
    /// </summary>
    [DbTable("WIS_PLAN")]
    [Serializable]
    public class WIS_PLAN : IDbObject
    {
        [DbKey(IsDbGenerate = false), Length(12), Index(UNIQUE = true)]
        public string P_ID { get; set; }
        /// <summary>
        /// Stores another row's id as text; Length(12) matches the key columns in this file, so
        /// such an id fits without being cut.
        /// </summary>
        [AllowNull, Length(12)]
        public string MATERIAL_ORDER_ID { get; set; }
        [AllowNull, Length(12)]
        public string BOMVERSION_ID { get; set; }
        [AllowNull, Length(12)]
        public string MATERIAL_ID { get; set; }
        [AllowNull, Length(12)]
        public string MATERIAL_CODE { get; set; }
        [AllowNull, Length(12)]
        public string MATERIAL_NAME { get; set; }
        /// <summary>
        /// Quantities are decimal? rather than decimal, so null (never set) stays distinct from an
        /// explicit zero.
        /// </summary>
        public decimal? MATERIAL_NUM { get; set; }
        public decimal? MATERIAL_SURE_NUM { get; set; }
        public DateTime? MATERIAL_DATE { get; set; }
        /// <summary>
        /// Length(50) gives remarks room that the 12-character columns around them lack; longer
        /// text does not fit the column.
        /// </summary>
        [AllowNull, Length(50)]
        public string REMARK { get; set; }
        [AllowNull, Length(12)]
        public string STATUS { get; set; }
        [AllowNull, Length(12)]
        public string TYPE { get; set; }
        [AllowNull, Length(12)]
        public string STATUS2 { get; set; }
        /// <summary>
        /// Numeric flag kept as decimal?; this class applies no meaning or range to it.
        /// </summary>
        public decimal? DIRECT_PASS { get; set; }
        [AllowNull, Length(12)]
        public string PROCESS_METHOD { get; set; }
        /// <summary>
        /// Text reference whose 12-character length equals that of the P_ID key in
        /// MKM_ORDERS_DETAIL.
        /// </summary>
        [AllowNull, Length(12)]
        public string MKM_ORDER_DETAIL_ID { get; set; }
        [AllowNull, Length(12)]
        public string PLAN_BILL { get; set; }
        /// <summary>
        /// Start and end dates are independently nullable, and nothing here requires the end to
        /// follow the start.
        /// </summary>
        public DateTime? PLAN_START_DATE { get; set; }
        public DateTime? PLAN_END_DATE { get; set; }
        /// <summary>
        /// Submit, check, create, MRP and produce-ready steps each pair a user string with a
        /// nullable timestamp, and each pair is set or left null on its own.
        /// </summary>
        public DateTime? SUBMIT_TIME { get; set; }
        [AllowNull, Length(12)]
        public string SUBMIT_USER { get; set; }
        public DateTime? CHECK_TIME { get; set; }
        [AllowNull, Length(12)]
        public string CHECK_USER { get; set; }
        [AllowNull, Length(12)]
        public string CREATE_USER { get; set; }
        public DateTime? CREATE_DATE { get; set; }
        [AllowNull, Length(12)]
        public string MRP_USER { get; set; }
        public DateTime? MRP_DATE { get; set; }
        [AllowNull, Length(12)]
        public string PRODUCEREADY { get; set; }
        public DateTime? PRODUCEREADY_DATE { get; set; }
        [AllowNull, Length(12)]
        public string PROCESSROUTE_ID { get; set; }
        [AllowNull, Length(12)]
        public string PROCESSROUTE_NAME { get; set; }
        /// <summary>
        /// Model and spec use Length(125), the same as the matching columns of PRM_MATERIAL, so
        /// values copied between the two classes fit.
        /// </summary>
        [AllowNull, Length(125)]
        public string MATERIAL_MODEL { get; set; }
        [AllowNull, Length(125)]
        public string MATERIAL_SPEC { get; set; }
        [AllowNull, Length(12)]
        public string MATERIAL_DRAWNO { get; set; }
        [AllowNull, Length(12)]
        public string MATERIAL_TEXTURE { get; set; }
        [AllowNull, Length(12)]
        public string UNIT_CODE { get; set; }
        [AllowNull, Length(12)]
        public string UNIT_NAME { get; set; }

    }
    #endregion

    #region PRM_MATERIAL
    /// <summary>
    /// Material master row; unlike the other classes its key is CODE, not P_ID.
    /// </summary>
    [DbTable("PRM_MATERIAL")]
    [Serializable]
    public class PRM_MATERIAL : IDbObject
    {
        /// <summary>
        /// P_ID here is neither key nor unique, and it has no AllowNull attribute, unlike most
        /// string columns in this file.
        /// </summary>
        [Length(12)]
        public string P_ID { get; set; }
        /// <summary>
        /// CODE is the caller-supplied key with a unique index, so two materials cannot share a
        /// code.
        /// </summary>
        [DbKey(IsDbGenerate = false)]
        [AllowNull, Length(12), Index(UNIQUE = true)]
        public string CODE { get; set; }
        [AllowNull, Length(12)]
        public string NAME { get; set; }
        [AllowNull, Length(12)]
        public string DSCR { get; set; }
        [AllowNull, Length(12)]
        public string TYPE { get; set; }
        [AllowNull, Length(12)]
        public string PARENT_ID { get; set; }
        /// <summary>
        /// SEQ and ENABLE are stored as decimal?, and this class attaches no fixed set of values to
        /// them.
        /// </summary>
        public Decimal? SEQ { get; set; }
        public Decimal? ENABLE { get; set; }
        [AllowNull, Length(50)]
        public string REMARK { get; set; }
        [AllowNull, Length(12)]
        public string SHORT_NAME { get; set; }
        [AllowNull, Length(12)]
        public string TYPE_NAME { get; set; }
        [AllowNull, Length(12)]
        public string FORM { get; set; }
        [AllowNull, Length(50)]
        public string FORM_NAME { get; set; }
        /// <summary>
        /// Density and volume figures are kept as separate nullable decimals; no value is derived
        /// from the others in this class.
        /// </summary>
        public Decimal? DENSITY_TEMP { get; set; }
        public Decimal? VOLUME_TEMP { get; set; }
        public Decimal? STANDARD_DENSITY { get; set; }
        [AllowNull, Length(12)]
        public string ERP_MATERIAL_CODE { get; set; }
        [AllowNull, Length(12)]
        public string ERP_MATERIAL_NAME { get; set; }
        [AllowNull, Length(12)]
        public string DB_MATERIAL_CODE { get; set; }
        [AllowNull, Length(12)]
        public string DB_MATERIAL_NAME { get; set; }
        [AllowNull, Length(125)]
        public string MATERIAL_MODEL { get; set; }
        [AllowNull, Length(125)]
        public string MATERIAL_SPEC { get; set; }
        [AllowNull, Length(12)]
        public string MATERIAL_DRAWNO { get; set; }
        [AllowNull, Length(12)]
        public string MATERIAL_DSCR { get; set; }
        [AllowNull, Length(12)]
        public string MATERIAL_TEXTURE { get; set; }
        /// <summary>
        /// Flag stored as decimal?, like the other numeric flags in this class.
        /// </summary>
        public Decimal? INSTOCK_FLAG { get; set; }
        [AllowNull, Length(12)]
        public string MATERIAL_RESOURCE { get; set; }
        [AllowNull, Length(12)]
        public string MATERIAL_RESOURCE_DSCR { get; set; }
        public Decimal? MATERIAL_TYPE { get; set; }
        [AllowNull, Length(12)]
        public string MATERIAL_TYPE_DSCR { get; set; }
        [AllowNull, Length(12)]
        public string MATERIAL_STATUS { get; set; }
        [AllowNull, Length(12)]
        public string MATERIAL_STATUS_DSCR { get; set; }
        [AllowNull, Length(12)]
        public string UNIT { get; set; }
        [AllowNull, Length(12)]
        public string WAREHOUSE_ID { get; set; }
        [AllowNull, Length(12)]
        public string POSITION_ID { get; set; }
        /// <summary>
        /// Minimum and maximum stock are separate nullable values, and this class does not require
        /// the minimum to stay at or below the maximum.
        /// </summary>
        public Decimal? INVENTORY_MIN { get; set; }
        public Decimal? INVENTORY_MAX { get; set; }
        public Decimal? DIRECT_PASS { get; set; }
        [AllowNull, Length(12)]
        public string GROUP_TYPE { get; set; }
        [AllowNull, Length(12)]
        public string MODIFY_USER_ID { get; set; }
        public DateTime? MODIFY_DATE { get; set; }
        public Decimal? MINNUM { get; set; }
        [AllowNull, Length(12)]
        public string CREATE_USER_NAME { get; set; }
        [AllowNull, Length(12)]
        public string CREATE_USER { get; set; }
        public DateTime? CREATE_DATE { get; set; }
        [AllowNull, Length(12)]
        public string ISCHECK { get; set; }
        [AllowNull, Length(12)]
        public string OUTWAREHOUSE_ID { get; set; }
        /// <summary>
        /// Each unit string is followed by a decimal? proportion (base, supply, then units 1 to 3);
        /// no conversion between units happens in this class.
        /// </summary>
        [AllowNull, Length(12)]
        public string BASICUNIT { get; set; }
        public Decimal? UNITPROPORTION { get; set; }
        [AllowNull, Length(12)]
        public string SUPPLYUNIT { get; set; }
        public Decimal? SUPPLYPROPORTION { get; set; }
        [AllowNull, Length(12)]
        public string UNIT1 { get; set; }
        public Decimal? PROPORTION1 { get; set; }
        [AllowNull, Length(12)]
        public string UNIT2 { get; set; }
        public Decimal? PROPORTION2 { get; set; }
        [AllowNull, Length(12)]
        public string UNIT3 { get; set; }
        public Decimal? PROPORTION3 { get; set; }
    }
    #endregion

    #region MKM_ORDERS_DETAIL
    /// <summary>
    /// Order line keyed by a caller-assigned P_ID with a unique index.
    /// </summary>
    [DbTable("MKM_ORDERS_DETAIL")]
    [Serializable]
    public class MKM_ORDERS_DETAIL : IDbObject
    {
        [DbKey(IsDbGenerate = false)]
        [Length(12), Index(UNIQUE = true)]
        public string P_ID { get; set; }
        /// <summary>
        /// Both references are 12-character strings, the same length as the P_ID key of MKM_ORDERS.
        /// </summary>
        [AllowNull, Length(12)]
        public string ORDER_P_ID { get; set; }
        [AllowNull, Length(12)]
        public string ORDER_CODE { get; set; }
        [AllowNull, Length(12)]
        public string MATERIAL_ORDER_ID { get; set; }
        [AllowNull, Length(12)]
        public string MATERIAL_ID { get; set; }
        [AllowNull, Length(12)]
        public string MATERIAL_CODE { get; set; }
        [AllowNull, Length(12)]
        public string MATERIAL_NAME { get; set; }
        [AllowNull, Length(12)]
        public string PROCESSOROUTEVERSION_ID { get; set; }
        /// <summary>
        /// Original and changed quantity and date are stored side by side, so a change does not
        /// overwrite the first values.
        /// </summary>
        public decimal? MATERIAL_NUM { get; set; }
        public decimal? MATERIAL_CHANGE_NUM { get; set; }
        public DateTime? MATERIAL_DATE { get; set; }
        public DateTime? MATERIAL_CHANGE_DATE { get; set; }
        [AllowNull, Length(12)]
        public string REMARK { get; set; }
        /// <summary>
        /// Price columns are independent nullable decimals, and nothing here computes TOTAL_PRICE
        /// from the others.
        /// </summary>
        public decimal? MATERIAL_PRICE { get; set; }
        public decimal? SINGLE_PRICE { get; set; }
        public decimal? TAX_PRICE { get; set; }
        public decimal? TOTAL_PRICE { get; set; }
        /// <summary>
        /// STATUS allows only two characters, far shorter than the 12 of most other columns here.
        /// </summary>
        [AllowNull, Length(2)]
        public string STATUS { get; set; }
        [AllowNull, Length(12)]
        public string CREATE_USER { get; set; }
        public DateTime? CREATE_DATE { get; set; }
        [AllowNull, Length(12)]
        public string UPDATE_USER { get; set; }
        public DateTime? UPDATE_DATE { get; set; }
        [AllowNull, Length(12)]
        public string TRANSPORT_TYPE { get; set; }
        [AllowNull, Length(12)]
        public string PACKAGING_TYPE { get; set; }
        [AllowNull, Length(12)]
        public string PACKAGING_NAME { get; set; }
        [AllowNull, Length(12)]
        public string TRANSPORT_NAME { get; set; }
        [AllowNull, Length(12)]
        public string PROJECT_NAME { get; set; }
        [AllowNull, Length(0)]
        public string ISDELIVER { get; set; }
        /// <summary>
        /// Delivered quantity is a nullable decimal, separate from the ordered MATERIAL_NUM.
        /// </summary>
        public decimal? DELIVER_NUM { get; set; }
        [AllowNull, Length(2)]
        public string ISTOPRODUCE { get; set; }
        [AllowNull, Length(12)]
        public string UNIT { get; set; }
    }

    #endregion

    #region MKM_ORDERS
    /// <summary>
    /// Order header keyed by a caller-assigned P_ID with a unique index.
    /// </summary>
    [DbTable("MKM_ORDERS")]
    [Serializable]
    public class MKM_ORDERS : IDbObject
    {
        [DbKey(IsDbGenerate = false)]
        [Length(12), Index(UNIQUE = true)]
        public string P_ID { get; set; }
        [AllowNull, Length(12)]
        public string ORDER_CODE { get; set; }
        [AllowNull, Length(12)]
        public string CUSTOMER_ID { get; set; }
        /// <summary>
        /// Customer and project names allow 64 characters, wider than the 12 that MKM_ORDERS_DETAIL
        /// gives its PROJECT_NAME.
        /// </summary>
        [AllowNull, Length(64)]
        public string CUSTOMER_NAME { get; set; }
        [AllowNull, Length(12)]
        public string ARCHIVES_CODE { get; set; }
        [AllowNull, Length(64)]
        public string PROJECT_NAME { get; set; }
        [AllowNull, Length(12)]
        public string VOLTAGE_POWER { get; set; }
        [AllowNull, Length(12)]
        public string UNIT { get; set; }
        [AllowNull, Length(12)]
        public string CONTRACT_CODE { get; set; }
        [AllowNull, Length(12)]
        public string REMARK { get; set; }
        [AllowNull, Length(12)]
        public string PACKAGING_TYPE { get; set; }
        [AllowNull, Length(12)]
        public string TRANSPORT_TYPE { get; set; }
        [AllowNull, Length(12)]
        public string PACKAGING_NAME { get; set; }
        [AllowNull, Length(12)]
        public string TRANSPORT_NAME { get; set; }
        /// <summary>
        /// Tax rate, discount, total and other price are stored as given, and this class runs no
        /// calculation between them.
        /// </summary>
        public decimal? TAX_RATE { get; set; }
        public decimal? DISCOUNT { get; set; }
        public decimal? TOTAL_PRICE { get; set; }
        [AllowNull, Length(0)]
        public string STATUS { get; set; }
        [AllowNull, Length(12)]
        public string CREATE_USER { get; set; }
        public DateTime? CREATE_DATE { get; set; }
        [AllowNull, Length(12)]
        public string UPDATE_USER { get; set; }
        public DateTime? UPDATE_DATE { get; set; }
        public decimal? OTHER_PRICE { get; set; }
    }

    #endregion



    #region EIP_USERINFO
    /// <summary>
    /// User row keyed by USER_ACCOUNT, so account names must be unique and set before insert.
    /// </summary>
    [DbTable("EIP_USERINFO")]
    [Serializable]
    public class EIP_USERINFO : IDbObject
    {
        /// <summary>
        /// USER_ID is not the key here and has no unique index.
        /// </summary>
        [Length(12)]
        public string USER_ID { get; set; }
        public decimal? USER_NUM { get; set; }
        [DbKey(IsDbGenerate = false)]
        [AllowNull, Length(12), Index(UNIQUE = true)]
        public string USER_ACCOUNT { get; set; }
        [AllowNull, Length(12)]
        public string USER_PWD { get; set; }
        [AllowNull, Length(12)]
        public string USER_NAME { get; set; }
        /// <summary>
        /// Sex, enable and online state are held as decimal? codes, and this class does not define
        /// their values.
        /// </summary>
        public decimal? USER_SEX { get; set; }
        [AllowNull, Length(5)]
        public string MOBILE { get; set; }
        [AllowNull, Length(12)]
        public string EMAIL { get; set; }
        public decimal? ENABLE { get; set; }
        [AllowNull, Length(5)]
        public string USER_LANGUAGE { get; set; }
        [AllowNull, Length(5)]
        public string THEME { get; set; }
        public DateTime? CREATE_DATE { get; set; }
        [AllowNull, Length(12)]
        public string CREATE_USERID { get; set; }
        public DateTime? MODIFY_DATE { get; set; }
        [AllowNull, Length(12)]
        public string MODIFY_USERID { get; set; }
        [AllowNull, Length(50)]
        public string USER_REMARK { get; set; }
        public decimal? ONLINE_STATE { get; set; }
        public DateTime? LOGIN_DATE { get; set; }
        [AllowNull, Length(12)]
        public string USER_TAG { get; set; }
    }
    #endregion
}
