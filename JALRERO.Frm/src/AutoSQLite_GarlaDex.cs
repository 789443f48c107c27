/*
 * Supplies the SQLite schema scripts this AutoSQLiteBase subclass contributes. These are one
 * script that creates the DIEU_CHINH_DIEU_CHUYEN table, and column entries for
 * CHI_TIEU_HO_SO_DANG_KY, CHI_TIEU_HO_SO_TK23A_23B, PHU_LUC_04_DKTHAM_GIA and
 * CHI_TIEU_HO_SO_DIEU_CHUYEN, listed in the order written.
 */
using JALRERO.Utils;
using System;
using System.Collections.Generic;

namespace JALRERO.Frm
{
    public class AutoSQLite_GarlaDex : AutoSQLiteBase
    {
        /// <summary>
        /// Builds a fresh list on each call, so a caller may change it without affecting later
        /// calls.
        /// </summary>
        public override List<ScriptPatern> GetScriptAutoSQLite()
        {
            // The TableScript carries a whole CREATE TABLE text. Each ColumnScript names a table,
            // a column and a type, and gives a Length only for VARCHAR and NVARCHAR; the BOOL,
            // Guid and INT entries leave Length unset.
            return new List<ScriptPatern>
            {
                new TableScript
                {
                    // Only MA_HO_SO is NOT NULL; the four CHK_DIN_KEM bit columns and every other
                    // column accept null. NGAY_BIEN_BAN is text of at most 10 characters.
                    TableName = "DIEU_CHINH_DIEU_CHUYEN",
                    ScriptCreateTable = @"
                        CREATE TABLE DIEU_CHINH_DIEU_CHUYEN (
                          MA_HO_SO varchar(10) NOT NULL,
                          CHK_DIN_KEM_DT01 bit NULL,
                          CHK_DIN_KEM_DT02 bit NULL,
                          CHK_DIN_KEM_DT03 bit NULL,
                          CHK_DIN_KEM_DM01A bit NULL,
                          NGAY_BIEN_BAN varchar(10) NULL,
                          MA_DON_VI_DIEU_CHUYEN nvarchar(10) NULL,
                          TEN_DON_VI_DIEU_CHUYEN nvarchar(200) NULL,
                          MA_DON_VI_NHAN_CHUYEN nvarchar(10) NULL,
                          TEN_DON_VI_NHAN_CHUYEN nvarchar(150) NULL
                        )
                    "
                },
                new ColumnScript {TableName = "CHI_TIEU_HO_SO_DANG_KY", ColumnName = "HINHTHUC_DIEUCHINH", Type = ColumnScript.ColumnType.VARCHAR, Length=10},
                new ColumnScript {TableName = "CHI_TIEU_HO_SO_DANG_KY", ColumnName = "MA_DON_VI", Type = ColumnScript.ColumnType.VARCHAR, Length=10},
                new ColumnScript {TableName = "CHI_TIEU_HO_SO_DANG_KY", ColumnName = "IsOnlyUseMobilize", Type = ColumnScript.ColumnType.BOOL},
                new ColumnScript {TableName = "CHI_TIEU_HO_SO_TK23A_23B", ColumnName = "LoaiTo", Type = ColumnScript.ColumnType.Guid},
                new ColumnScript {TableName = "CHI_TIEU_HO_SO_DANG_KY", ColumnName = "MA_THE_DRAROLOR_MOI_KIEM_TRA_MA_SO", Type = ColumnScript.ColumnType.VARCHAR, Length=10},

                new ColumnScript {TableName = "CHI_TIEU_HO_SO_DANG_KY", ColumnName = "MA_DON_VI", Type = ColumnScript.ColumnType.NVARCHAR, Length=10},
                new ColumnScript {TableName = "CHI_TIEU_HO_SO_DANG_KY", ColumnName = "DON_VI_DIEU_CHUYEN", Type = ColumnScript.ColumnType.NVARCHAR, Length=100},
                new ColumnScript {TableName = "CHI_TIEU_HO_SO_DANG_KY", ColumnName = "NGAY_BIEN_BAN_DIEU_CHUYEN", Type = ColumnScript.ColumnType.NVARCHAR, Length=10},
                new ColumnScript {TableName = "PHU_LUC_04_DKTHAM_GIA", ColumnName = "TEN_DON_VI_DIEU_CHUYEN", Type = ColumnScript.ColumnType.NVARCHAR, Length=50},
                new ColumnScript {TableName = "CHI_TIEU_HO_SO_DANG_KY", ColumnName = "MA_DON_VI_NHAN_CHUYEN", Type = ColumnScript.ColumnType.NVARCHAR, Length=10},
                new ColumnScript {TableName = "CHI_TIEU_HO_SO_DANG_KY", ColumnName = "TEN_DON_VI_NHAN_CHUYEN", Type = ColumnScript.ColumnType.NVARCHAR, Length=250},
                new ColumnScript {TableName = "CHI_TIEU_HO_SO_DIEU_CHUYEN", ColumnName = "CHUC_VU_NGUOI_DAI_DIEN", Type = ColumnScript.ColumnType.INT},

            };

        }
    }
}
