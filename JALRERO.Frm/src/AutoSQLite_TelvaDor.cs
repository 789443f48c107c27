/*
 * Supplies a fixed list of SQLite schema scripts by overriding GetScriptAutoSQLite from
 * AutoSQLiteBase. The list mixes TableScript entries, which carry a full CREATE TABLE statement,
 * and ColumnScript entries, which describe one column by table, name, type and, for text types, a
 * length. The class holds no state and only returns data. Applying the scripts to a database
 * happens outside this file.
 */
using JALRERO.Utils;
using System;
using System.Collections.Generic;

namespace JALRERO.Frm
{
    /// <summary>
    /// Adds no members beyond the override, so any schema change for this form set means editing
    /// the list returned below.
    /// </summary>
    public class AutoSQLite_TelvaDor : AutoSQLiteBase
    {
        /// <summary>
        /// Builds a new list on every call, so callers can change the result without affecting
        /// later calls. The entries run in source order, and each TableScript for a DRAROLOR table
        /// appears before the ColumnScript entries that target it. INT columns leave Length unset,
        /// while VARCHAR and NVARCHAR columns give it, for example 10 for the HINHTHUC_DIEUCHINH
        /// columns and 1000 for CHUC_VU.
        /// </summary>
        public override List<ScriptPatern> GetScriptAutoSQLite()
        {
            // Both TableScript and ColumnScript are stored as ScriptPatern. The numbered comments
            // group entries into batches: one table plus HINHTHUC_DIEUCHINH on eleven tables,
            // three columns on the IN_HO_SO tables, and then the DRAROLOR tables with their
            // related columns.
            return new List<ScriptPatern>
            {
                // #17348
                new TableScript
                {
                    // TableName repeats the name inside the CREATE TABLE text, so the two must be
                    // changed together. The SQL is a verbatim string, so its line breaks and
                    // indentation are part of the statement text. MA_HO_SO is the only NOT NULL
                    // column in this table, and every row inserted into it needs a value for
                    // MA_HO_SO.
                    TableName = "BIEU_MAU_SO_KEM",
                    ScriptCreateTable = @"
                        CREATE TABLE BIEU_MAU_SO_KEM (
                          HINHTHUC_DIEUCHINH varchar(10) NULL,
                          MA_HO_SO varchar(10) NOT NULL,
                          LOAI_SO_KEM varchar(10) NULL
                        )
                    "
                },
                new ColumnScript {TableName = "CHI_TIEU_HO_SO_THU", ColumnName = "HINHTHUC_DIEUCHINH", Length = 10, Type = ColumnScript.ColumnType.VARCHAR},
                new ColumnScript {TableName = "CHI_TIEU_HO_SO_BAO_TANG", ColumnName = "HINHTHUC_DIEUCHINH", Length = 10, Type = ColumnScript.ColumnType.VARCHAR},
                new ColumnScript {TableName = "CHI_TIEU_HO_SO_CHO_UY_QUYEN", ColumnName = "HINHTHUC_DIEUCHINH", Length = 10, Type = ColumnScript.ColumnType.VARCHAR},
                new ColumnScript {TableName = "CHI_TIEU_HO_SO_DIEU_CHINH", ColumnName = "HINHTHUC_DIEUCHINH", Length = 10, Type = ColumnScript.ColumnType.VARCHAR},
                new ColumnScript {TableName = "CHI_TIEU_HO_SO_THAM_GIA_MOI", ColumnName = "HINHTHUC_DIEUCHINH", Length = 10, Type = ColumnScript.ColumnType.VARCHAR},
                new ColumnScript {TableName = "PHU_LUC_04_DKTHAM_GIA", ColumnName = "HINHTHUC_DIEUCHINH", Length = 10, Type = ColumnScript.ColumnType.VARCHAR},
                new ColumnScript {TableName = "PHU_LUC_04_DTTHU_TIEP_QUAN", ColumnName = "HINHTHUC_DIEUCHINH", Length = 10, Type = ColumnScript.ColumnType.VARCHAR},
                new ColumnScript {TableName = "PHU_LUC_04_GIAN_DOAN", ColumnName = "HINHTHUC_DIEUCHINH", Length = 10, Type = ColumnScript.ColumnType.VARCHAR},
                new ColumnScript {TableName = "PHU_LUC_04_TAI_SAN", ColumnName = "HINHTHUC_DIEUCHINH", Length = 10, Type = ColumnScript.ColumnType.VARCHAR},
                new ColumnScript {TableName = "PHU_LUC_04A_THU", ColumnName = "HINHTHUC_DIEUCHINH", Length = 10, Type = ColumnScript.ColumnType.VARCHAR},
                new ColumnScript {TableName = "PH_HO_GD", ColumnName = "HINHTHUC_DIEUCHINH", Length = 10, Type = ColumnScript.ColumnType.VARCHAR},

                // #17253
                new ColumnScript {TableName = "IN_HO_SO_THU",      ColumnName = "IsDetailed", Type = ColumnScript.ColumnType.INT},
                new ColumnScript {TableName = "IN_HO_SO_XML_CU",   ColumnName = "MaToaCuaHuyen",   Length = 1000,  Type = ColumnScript.ColumnType.NVARCHAR},
                new ColumnScript {TableName = "IN_HO_SO_XML_CU",   ColumnName = "MaToaCuaTinh",    Length = 20,    Type = ColumnScript.ColumnType.NVARCHAR},

                // TR #43919
                new TableScript
                {
                    TableName = "TO_KHAI_DRAROLOR_CHUNG",
                    ScriptCreateTable = @"
                        CREATE TABLE TO_KHAI_DRAROLOR_CHUNG (
                          MA_DVQL varchar(10) NULL,
                          TABLE_NAME varchar(20) NULL
                        )
                    "
                },
                new TableScript
                {
                    TableName = "BIEU_MAU_TO_KHAI_DRAROLOR_CHUNG",
                    ScriptCreateTable = @"
                        CREATE TABLE BIEU_MAU_TO_KHAI_DRAROLOR_CHUNG (
                          CHUC_VU varchar(10) NULL,
                          DIEN_THEO varchar(10) NULL,
                          NGAY_KY varchar(10) NULL
                        )
                    "
                },
                new TableScript
                {
                    TableName = "PHU_LUC_01_TO_KHAI_DRAROLOR",
                    ScriptCreateTable = @"
                        CREATE TABLE PHU_LUC_01_TO_KHAI_DRAROLOR (
                          MA_DONVI varchar(10) NULL,
                          TABLE_NAME varchar(30) NULL
                        )
                    "
                },
                new ColumnScript {TableName = "TO_KHAI_DRAROLOR_CHUNG", ColumnName = "TABLE_NAME", Type = ColumnScript.ColumnType.NVARCHAR, Length = 20},
                new ColumnScript {TableName = "CHI_TIEU_HO_SO_THU", ColumnName = "CHUC_VU", Type = ColumnScript.ColumnType.NVARCHAR, Length = 1000},
                new ColumnScript {TableName = "CHI_TIEU_HO_SO_DIEU_CHINH", ColumnName = "CHUC_VU", Type = ColumnScript.ColumnType.NVARCHAR, Length = 1000},
                new ColumnScript {TableName = "CHI_TIEU_HO_SO_DIEU_CHINH", ColumnName = "CHUC_VU", Type = ColumnScript.ColumnType.NVARCHAR, Length = 1000},
                new ColumnScript {TableName = "CHI_TIEU_HO_SO_DANG_KY", ColumnName = "MA_DONVI", Type = ColumnScript.ColumnType.NVARCHAR, Length = 1000},
                new ColumnScript {TableName = "CHI_TIEU_HO_SO_DANG_KY", ColumnName = "TABLE_NAME", Type = ColumnScript.ColumnType.NVARCHAR, Length = 1000},

            };
            
        }
    }
}
