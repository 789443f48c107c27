/*
 * Builds one client's list of SQLite schema scripts in the order written. Each TableScript pairs a
 * table name with its full CREATE TABLE text. Each ColumnScript names a table, a column, a type
 * and a length for one column. A new list is built on every call, so changing a returned list does
 * not affect later results.
 */
using System;
using System.Collections.Generic;

namespace JALRERO.Frm
{
    public class AutoSQLite_RalveLia : AutoSQLiteBase
    {
        /// <summary>
        /// Both kinds of script are held as the shared ScriptPatern type, so table and column
        /// entries sit in one list and keep their order. The def_DanhMucRapEpKinh column entry
        /// names a table that has no TableScript in this list.
        /// </summary>
        public override List<ScriptPatern> GetScriptAutoSQLite()
        {
            return new List<ScriptPatern>()
            {
                new TableScript
                {
                    // MaKhoaJALRERO is already part of this CREATE TABLE text and is listed again
                    // as a ColumnScript at the end, so both entries describe the same column.
                    // SQLite does not enforce the VARCHAR lengths; they only give the column text
                    // affinity.
                    TableName = "def_MaKhoa",
                    ScriptCreateTable = "CREATE TABLE def_MaKhoa (Id INTEGER PRIMARY KEY AUTOINCREMENT, MaKhoaBV VARCHAR(10) NULL, MaKhoaJALRERO VARCHAR(10) NULL, TenKhoa VARCHAR(200) NULL)"
                },
                new TableScript
                {
                    TableName = "def_MaKhoThuoc",
                    ScriptCreateTable = "CREATE TABLE def_MaKhoThuoc (Id INTEGER PRIMARY KEY AUTOINCREMENT, MaKhoa    VARCHAR   NULL, TenKho   VARCHAR   NULL, STT      INTEGER   NULL)"
                },
                new TableScript
                {
                    TableName = "def_DanhMucDungMoChiTiet",
                    ScriptCreateTable = "CREATE TABLE [def_DanhMucDungMoChiTiet](" +
                                          "[Id] [INTEGER] NOT NULL PRIMARY KEY AUTOINCREMENT," +
                                          "[MaMaySeri][varchar](100) NULL," +
                                          "[NgaySua][datetime] NULL," +
                                          "[NgayLap][datetime] NULL," +
                                          "[NgaySuDung][datetime] NULL," +
                                          "[NguoiSuDung][nvarchar](100) NULL," +
                                          "[HoTen][varchar](50) NOT NULL," +
                                          "[HanBaoDuong][datetime] NULL," +
                                          "[DaBaoDuong][bit] NULL" +
                                          ")"
                },
                new TableScript
                {
                    TableName = "def_MucPhuChiNTNB",
                    ScriptCreateTable = "CREATE TABLE [def_MucPhuChiNTNB](" +
                                          "[Id] [INTEGER] NOT NULL PRIMARY KEY AUTOINCREMENT," +
                                          "[MaTuyenTren][NVARCHAR](10) NULL," +
                                          "[MaTuyenDuoi][NVARCHAR](10) NULL," +
                                          "[TyLeBHTT][float] NULL" +
                                          ")"
                },
                new TableScript
                {
                    TableName = "def_Table05",
                    ScriptCreateTable = "CREATE TABLE def_Table05 (Id INTEGER PRIMARY KEY AUTOINCREMENT)"
                },
                new ColumnScript{TableName="def_DanhMucRapEpKinh", Type= ColumnScript.ColumnType.NVARCHAR,ColumnName="MaTuyenTren", Length= 10},
                new ColumnScript{TableName="def_MaKhoa", Type= ColumnScript.ColumnType.NVARCHAR,ColumnName="MaKhoaJALRERO", Length= 10}
            };
        }
    }
}
