/*
 * Builds a second client's list of SQLite schema scripts, with the same shape as the other client
 * lists: TableScript entries carry a table name and its full CREATE TABLE text, and ColumnScript
 * entries carry a table, column, type and length. Table and column entries are interleaved, and
 * the list keeps exactly the order written. A new list is built on every call.
 */
using System;
using System.Collections.Generic;

namespace JALRERO.Frm
{
    public class AutoSQLite_ValroZo : AutoSQLiteBase
    {
        /// <summary>
        /// Column entries for def_Table10 and def_Table11 come after the TableScripts that create
        /// those tables. No TableScript in this list creates def_Table12 through def_Table15 or
        /// def_DanhMucRapEpKinh. Column05 is named for three different tables, and that is allowed
        /// because each entry names its own table. Column06 is DOUBLE but still carries Length 20.
        /// Column12 is INT and sets no Length, so it keeps the type's default value.
        /// </summary>
        public override List<ScriptPatern> GetScriptAutoSQLite()
        {
            // def_DataHangThuocNuoc and def_DataQuocGia quote their identifiers in square brackets
            // and embed \r\n line breaks in the script text. SQLite accepts both, so those scripts
            // create ordinary tables just like the unbracketed single-line scripts.
            return new List<ScriptPatern>()
            {
                new TableScript
                {
                    // The _JALRERO columns sit beside each client code. def_DataTayDiCung's
                    // MaTayDiCung_JALRERO is also part of its CREATE TABLE text and appears again
                    // as a ColumnScript further down, so the two entries describe the same column.
                    TableName = "def_DataTinhTrangKetNguyen",
                    ScriptCreateTable = "CREATE TABLE def_DataTinhTrangKetNguyen (Id INTEGER PRIMARY KEY AUTOINCREMENT, MaTinhTrang VARCHAR(10)    NULL, TenTinhTrang VARCHAR(200)   NULL, MaTinhTrang_JALRERO VARCHAR(10)    NULL)"
                },
                new TableScript
                {
                    TableName = "def_DataHangThuocNuoc",
                    ScriptCreateTable = "CREATE TABLE [def_DataHangThuocNuoc] (\r\n[Id]  INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,\r\n[MaHangThuoc] varchar(10) NULL,\r\n[TenHangThuoc] nvarchar(200) NULL,\r\n[MaQuocGia] varchar(10) NULL,\r\n[MaQuocGia_JALRERO] varchar(10) NULL)"
                },
                new TableScript
                {
                    TableName = "def_DataQuocGia",
                    ScriptCreateTable = "CREATE TABLE [def_DataQuocGia] (\r\n[Id]  INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,\r\n[MaQuocGia] varchar(10) NULL,\r\n[TenQuocGia] nvarchar(128) NULL,\r\n[MaQuocTich] varchar(10) NULL,\r\n[MaQuocGia_JALRERO] varchar(10) NULL)"
                },
                new TableScript
                {
                    TableName = "def_DataTayDiCung",
                    ScriptCreateTable = "CREATE TABLE def_DataTayDiCung (Id INTEGER PRIMARY KEY AUTOINCREMENT, MaTayDiCung VARCHAR(10)    NULL, TenTayDiCung VARCHAR(200)   NULL, MaTayDiCung_JALRERO VARCHAR(10)    NULL)"
                },
                new TableScript
                {
                    TableName = "def_DataCongBo",
                    ScriptCreateTable = "CREATE TABLE def_DataCongBo (Id INTEGER PRIMARY KEY AUTOINCREMENT, MaCongBo     VARCHAR(10)  NULL, TenCongBo     VARCHAR(200) NULL, MaQuanLyThuoc VARCHAR(20)  NULL, MaCongBo_JALRERO VARCHAR(20)  NULL)"
                },
                new ColumnScript{TableName="def_DataTayDiCung", Type= ColumnScript.ColumnType.NVARCHAR,ColumnName="MaTayDiCung_JALRERO", Length= 10},
                new TableScript
                {
                    TableName = "def_Table06",
                    ScriptCreateTable = "CREATE TABLE def_Table06 (Id INTEGER PRIMARY KEY AUTOINCREMENT)"
                },
                new TableScript
                {
                    TableName = "def_Table07",
                    ScriptCreateTable = "CREATE TABLE def_Table07 (Id INTEGER PRIMARY KEY AUTOINCREMENT)"
                },
                new TableScript
                {
                    TableName = "def_Table08",
                    ScriptCreateTable = "CREATE TABLE def_Table08 (Id INTEGER PRIMARY KEY AUTOINCREMENT)"
                },
                new TableScript
                {
                    TableName = "def_Table09",
                    ScriptCreateTable = "CREATE TABLE def_Table09 (Id INTEGER PRIMARY KEY AUTOINCREMENT)"
                },
                new ColumnScript{TableName="def_Table12", Type= ColumnScript.ColumnType.NVARCHAR,ColumnName="Column01", Length= 10},
                new ColumnScript{TableName="def_Table13", Type= ColumnScript.ColumnType.NVARCHAR,ColumnName="Column02", Length= 100},
                new ColumnScript{TableName="def_Table14", Type= ColumnScript.ColumnType.NVARCHAR,ColumnName="Column03", Length= 10},
                new ColumnScript{TableName="def_Table14", Type= ColumnScript.ColumnType.NVARCHAR,ColumnName="Column04", Length= 10},
                new ColumnScript{TableName="def_Table12", Type= ColumnScript.ColumnType.NVARCHAR,ColumnName="Column05", Length= 100},
                new ColumnScript{TableName="def_Table15", Type= ColumnScript.ColumnType.NVARCHAR,ColumnName="Column05", Length= 100},
                new ColumnScript{TableName="def_DanhMucRapEpKinh", Type= ColumnScript.ColumnType.NVARCHAR,ColumnName="Column05", Length= 100},
                new ColumnScript{TableName="def_Table12", Type= ColumnScript.ColumnType.DOUBLE,ColumnName="Column06", Length= 20},
                new ColumnScript{TableName="def_Table12", Type= ColumnScript.ColumnType.NVARCHAR,ColumnName="Column07", Length= 10},
                new ColumnScript{TableName="def_Table12", Type= ColumnScript.ColumnType.NVARCHAR,ColumnName="Column08", Length= 20},
                new ColumnScript{TableName="def_Table12", Type= ColumnScript.ColumnType.NVARCHAR,ColumnName="Column09", Length= 20},
                new ColumnScript{TableName="def_Table12", Type= ColumnScript.ColumnType.NVARCHAR,ColumnName="Column10", Length= 50},
                new ColumnScript{TableName="def_Table12", Type= ColumnScript.ColumnType.NVARCHAR,ColumnName="Column11", Length= 100},
                new TableScript
                {
                    TableName = "def_Table10",
                    ScriptCreateTable = "CREATE TABLE def_Table10 (Id INTEGER PRIMARY KEY AUTOINCREMENT)"
                },
                new TableScript
                {
                    TableName = "def_Table11",
                    ScriptCreateTable = "CREATE TABLE def_Table11 (Id INTEGER PRIMARY KEY AUTOINCREMENT)"
                },
                new ColumnScript{TableName="def_Table11", Type= ColumnScript.ColumnType.INT,ColumnName="Column12"},
                new ColumnScript{TableName="def_Table11", Type= ColumnScript.ColumnType.NVARCHAR,ColumnName="Column13", Length= 3000},
                new ColumnScript{TableName="def_Table10", Type= ColumnScript.ColumnType.NVARCHAR,ColumnName="Column14", Length= 10}
            };
        }
    }
}
