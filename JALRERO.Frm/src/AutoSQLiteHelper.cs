/*
 * Keeps the SQLite database file beside the program in line with the schema the application
 * expects, and makes timed copies of that file. One shared instance, built by the static
 * constructor, gathers a list of scripts: table creations and single-column additions written
 * here, plus those returned by four provider classes. It then reorders that list so every
 * TableScript comes before every other entry. RunExcuteAutoSQLScript runs the whole list on one
 * connection and turns any failure into a single ArgumentException.
 * UpdateColumnToSelectColumnTable_DotKeKhai runs one guarded statement on its own connection, and
 * BackupDatabase trims old backup folders before copying the file into a folder named for today.
 */
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.TK1_TS;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace JALRERO.Frm
{
    /// <summary>
    /// Singleton holder of the schema script list and the backup routine. The constructor is
    /// private and the static constructor makes the only instance, so callers go through Instance.
    /// </summary>
    public class AutoSQLiteHelper
    {
        /// <summary>
        /// Assigned once by the static constructor and never replaced, so every caller of Instance
        /// shares the same script list.
        /// </summary>
        private static AutoSQLiteHelper _instance;
        /// <summary>
        /// Ordered list of schema scripts, filled and reordered only in the constructor and then
        /// read by RunExcuteAutoSQLScript in list order. Entries are TableScript or ColumnScript
        /// objects from this file, plus whatever ScriptPatern objects the four providers return.
        /// </summary>
        private List<ScriptPatern> lstScript;

        /// <summary>
        /// CSDL nghiệp vụ cạnh chương trình
        /// </summary>
        public static string DatabasePath
        {
            // Built fresh on each read from Application.StartupPath, so the database file is
            // always expected in the program's own folder. RunExcuteAutoSQLScript and
            // UpdateColumnToSelectColumnTable_DotKeKhai open connections to this path, and
            // BackupDatabase copies this same file.
            get { return Path.Combine(Application.StartupPath, "bhxh595.v6"); }
        }

        /// <summary>
        /// Exposes the single instance. Because the class has a static constructor, the first
        /// reference to any static member, this one or DatabasePath, builds the instance and its
        /// whole script list first. If that construction throws, the type becomes unusable for the
        /// rest of the process through a TypeInitializationException.
        /// </summary>
        public static AutoSQLiteHelper Instance
        {
            // Never null once the static constructor has finished.
            get { return _instance; }
        }

        /// <summary>
        /// Runs once per process, before the first use of any static member of the class.
        /// </summary>
        static AutoSQLiteHelper()
        {
            // Creating the instance here runs the private constructor, which builds lstScript and
            // calls the four script providers.
            _instance = new AutoSQLiteHelper();
        }

        /// <summary>
        /// Builds lstScript in three steps, in this order: the literal list below, then the
        /// provider scripts appended after it, then a reordering pass that moves table creations
        /// ahead of everything else. Nothing is executed against the database here; execution waits
        /// for RunExcuteAutoSQLScript.
        /// </summary>
        private AutoSQLiteHelper()
        {
            // Its NameProperty results, taken from property selectors on TK1TS_LaoDong_595, become
            // the ColumnName of many ColumnScript entries below. Renaming one of those properties
            // therefore changes the column name that the script adds.
            var df__PropWrapper = new PropertyDefault<TK1TS_LaoDong_595>();
            new PropertyDefault<nsLaoDong>();

            // Each TableScript carries a table name and a full CREATE TABLE statement. Each
            // ColumnScript carries a table name, a column name, a ColumnType and, for most types,
            // a Length. Several ColumnScripts target tables that a TableScript in this same list
            // creates, such as BC_SoLuongThamGiaBaoHiem, TS_Bang16 and TS_Bang18. The reordering
            // pass at the end of the constructor is what puts those creations first. The written
            // order here is not the order in which the scripts run.
            lstScript = new List<ScriptPatern>()
            {
                new TableScript
                {
                    // In these definitions ID is declared integer and named as the single-column
                    // table primary key. SQLite treats such a column as an alias for the rowid.
                    // Most TS_Bang tables are created with only this ID column, and any further
                    // columns must come from ColumnScript entries in this list or from the
                    // providers.
                    TableName = "NC_DotKeKhai",
                    ScriptCreateTable = @"CREATE TABLE [NC_DotKeKhai] (
                                            [ID] integer NOT NULL 
                                          , [STT] NVARCHAR(50) NOT NULL 
                                          , [GhiTang] NVARCHAR(50) NOT NULL 
                                          ,[MaDotKeKhai] int NULL 
                                          , [GhiChu] NVARCHAR(1000) NULL 
                                          , [MaDonVi] VARCHAR(10) NULL 
                                          , [Nam] VARCHAR(20) NULL 
                                          , [Quy] VARCHAR(20) NULL 
                                          ,  PRIMARY KEY ([ID])
                                        )"
                },
                new TableScript
                {
                    TableName = "NC_DotKeKhai_ChiTiet",
                    ScriptCreateTable = @"CREATE TABLE [NC_DotKeKhai_ChiTiet] (
                                          [ID] integer NOT NULL 
                                          ,[IDDotKeKhai] int NOT NULL 
                                          ,[STT] NVARCHAR(50) NOT NULL 
                                          ,[GhiTang] NVARCHAR(50) NOT NULL 
                                          ,[MaDotKeKhai] int NULL
                                        ,  PRIMARY KEY ([ID])
                                        )"
                },
                new TableScript
                {
                    TableName = "NC_TachDanhSach",
                    ScriptCreateTable = @"CREATE TABLE [NC_TachDanhSach] (
                                          [ID] integer NOT NULL 
                                          , [Ten] NVARCHAR(250) NOT NULL 
                                          , [TuNgayDenNgay] NVARCHAR(1000) NOT NULL 
                                          , [CheckDB] NVARCHAR(50) NOT NULL 
                                          ,[GhiChu] NVARCHAR(1000) NULL 
                                          , [CheckPQDatabase] NVARCHAR(1000) NULL 
                                          
                                        , [CheckPQALLFile] NVARCHAR(1000) NULL 
                                        , [Thang] NVARCHAR(20) NULL 
                                        , [Nam] NVARCHAR(36) NULL
                                        ,  PRIMARY KEY ([ID])
                                        )"
                },
                new TableScript
                {
                    TableName = "TS_Bang01",
                    ScriptCreateTable = @"CREATE TABLE [TS_Bang01] ([ID] integer NOT NULL, PRIMARY KEY ([ID]))"
                },
                new ColumnScript
                {
                    TableName = "BH_CapSoJALRERO",
                    ColumnName = "MaXaHienNay",
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 50
                },
                new ColumnScript
                {
                    TableName = "BH_CapSoJALRERO",
                    ColumnName = "MaHuyenHienNay",
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 50
                },
                new ColumnScript
                {
                    TableName = "BH_CapSoJALRERO",
                    ColumnName = "MaTinhHienNay",
                    Type = ColumnScript.ColumnType.INT
                },
                new ColumnScript
                {
                    TableName = "TK1_PhuLuc",
                    ColumnName = "LoaiPhuLuc",
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 1000
                },
                new ColumnScript
                {
                    TableName = "DM_Xa",
                    ColumnName = "MaTinh_CMND",
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 10
                },
                new ColumnScript
                {
                    TableName = "DM_Xa",
                    ColumnName = "MaHuyen_CMND",
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 20
                },
                new ColumnScript
                {
                    TableName = "DM_Xa",
                    ColumnName = "MaXa_CMND",
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 20
                },
                new TableScript
                {
                    TableName = "TK1_NguoiThan",
                    ScriptCreateTable = @"CREATE TABLE [TK1_NguoiThan] (
                                          [ID] integer NOT NULL 
                                          , [MaSoJALRERO] NVARCHAR(10) NOT NULL 
                                          , [HoTen] NVARCHAR(50) NOT NULL 
                                          , [NgaySinh] NVARCHAR(8) NOT NULL 
                                          ,[GioiTinh] int NOT NULL 
                                          , [SoNha] NVARCHAR(30) NOT NULL 
                                          , [DuongPho] NVARCHAR(40) NOT NULL 
                                          , [PhuongXa] NVARCHAR(40) NOT NULL 
                                          , [QuanHuyen] NVARCHAR(40) NOT NULL 
                                          , [DanToc] NVARCHAR(30) NOT NULL 
                                          , [QuocTich] NVARCHAR(30) NOT NULL 
                                          , [MoTa] NVARCHAR(1000) NULL 
                                          , [CongViec] NVARCHAR(1000) NULL 
                                          , [NoiLamViec] NVARCHAR(1000) NULL 
                                          , [TenDonVi] NVARCHAR(1000) NULL 
                                          , [Phone] VARCHAR(20) NULL 
                                          , [MaDonVi] NVARCHAR(36) NULL
                                          ,  PRIMARY KEY ([ID])
                                        )"
                },
                new TableScript
                {
                    TableName = "TS_Bang02",
                    ScriptCreateTable = @"CREATE TABLE [TS_Bang02] ([ID] integer NOT NULL, PRIMARY KEY ([ID]))"
                },
                new TableScript
                {
                    TableName = "TS_Bang03",
                    ScriptCreateTable = @"CREATE TABLE [TS_Bang03] ([ID] integer NOT NULL, PRIMARY KEY ([ID]))"
                },
                new TableScript
                {
                    TableName = "TS_Bang04",
                    ScriptCreateTable = @"CREATE TABLE [TS_Bang04] ([ID] integer NOT NULL, PRIMARY KEY ([ID]))"
                },
                new ColumnScript
                {
                    TableName = "DM_Xa",
                    ColumnName = "MaXa_CMND",
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 20
                },
                new ColumnScript
                {
                    TableName = "NC_DotKeKhai",
                    ColumnName = "Cot01",
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 100
                },
                new TableScript
                {
                    TableName = "TS_Bang05",
                    ScriptCreateTable = @"CREATE TABLE [TS_Bang05] ([ID] integer NOT NULL, PRIMARY KEY ([ID]))"
                },
                new TableScript
                {
                    TableName = "TS_Bang06",
                    ScriptCreateTable = @"CREATE TABLE [TS_Bang06] ([ID] integer NOT NULL, PRIMARY KEY ([ID]))"
                },
                new TableScript
                {
                    TableName = "TS_Bang07",
                    ScriptCreateTable = @"CREATE TABLE [TS_Bang07] ([ID] integer NOT NULL, PRIMARY KEY ([ID]))"
                },
                new TableScript
                {
                    TableName = "TS_Bang08",
                    ScriptCreateTable = @"CREATE TABLE [TS_Bang08] ([ID] integer NOT NULL, PRIMARY KEY ([ID]))"
                },
                new TableScript
                {
                    TableName = "TS_Bang09",
                    ScriptCreateTable = @"CREATE TABLE [TS_Bang09] ([ID] integer NOT NULL, PRIMARY KEY ([ID]))"
                },
                new TableScript
                {
                    TableName = "TS_Bang10",
                    ScriptCreateTable = @"CREATE TABLE [TS_Bang10] ([ID] integer NOT NULL, PRIMARY KEY ([ID]))"
                },
                new TableScript
                {
                    TableName = "TS_Bang11",
                    ScriptCreateTable = @"CREATE TABLE [TS_Bang11] ([ID] integer NOT NULL, PRIMARY KEY ([ID]))"
                },
                new TableScript
                {
                    TableName = "TS_Bang12",
                    ScriptCreateTable = @"CREATE TABLE [TS_Bang12] ([ID] integer NOT NULL, PRIMARY KEY ([ID]))"
                },
                new TableScript
                {
                    TableName = "TS_Bang13",
                    ScriptCreateTable = @"CREATE TABLE [TS_Bang13] ([ID] integer NOT NULL, PRIMARY KEY ([ID]))"
                },
                new TableScript
                {
                    TableName = "TS_Bang14",
                    ScriptCreateTable = @"CREATE TABLE [TS_Bang14] ([ID] integer NOT NULL, PRIMARY KEY ([ID]))"
                },
                new TableScript
                {
                    TableName = "TS_Bang15",
                    ScriptCreateTable = @"CREATE TABLE [TS_Bang15] ([ID] integer NOT NULL, PRIMARY KEY ([ID]))"
                },
                new TableScript
                {
                    TableName = "TS_Bang16",
                    ScriptCreateTable = @"CREATE TABLE [TS_Bang16] ([ID] integer NOT NULL, PRIMARY KEY ([ID]))"
                },
                new TableScript
                {
                    TableName = "TS_Bang17",
                    ScriptCreateTable = @"CREATE TABLE [TS_Bang17] ([ID] integer NOT NULL, PRIMARY KEY ([ID]))"
                },
                new TableScript
                {
                    TableName = "TS_Bang18",
                    ScriptCreateTable = @"CREATE TABLE [TS_Bang18] ([ID] integer NOT NULL, PRIMARY KEY ([ID]))"
                },
                new TableScript
                {
                    TableName = "TS_Bang19",
                    ScriptCreateTable = @"CREATE TABLE [TS_Bang19] ([ID] integer NOT NULL, PRIMARY KEY ([ID]))"
                },
                new TableScript
                {
                    TableName = "TS_Bang20",
                    ScriptCreateTable = @"CREATE TABLE [TS_Bang20] ([ID] integer NOT NULL, PRIMARY KEY ([ID]))"
                },
                new TableScript
                {
                    TableName = "TS_Bang21",
                    ScriptCreateTable = @"CREATE TABLE [TS_Bang21] ([ID] integer NOT NULL, PRIMARY KEY ([ID]))"
                },
                new TableScript
                {
                    TableName = "TK1_NhanSu",
                    ScriptCreateTable = @"CREATE TABLE [TK1_NhanSu] ([ID] integer NOT NULL, PRIMARY KEY ([ID]))"
                },
                new TableScript
                {
                    TableName = "TS_Bang22",
                    ScriptCreateTable = @"CREATE TABLE [TS_Bang22] ([ID] integer NOT NULL, PRIMARY KEY ([ID]))"
                },
                new ColumnScript
                {
                    TableName = "TK1_LaoDong",
                    ColumnName = "MaPhuongThuc",
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 10
                },
                new ColumnScript
                {
                    TableName = "TK1_HoSo",
                    ColumnName = "Cot02",
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 10
                },
                new ColumnScript
                {
                    TableName = "Nguoi",
                    ColumnName = "Cot02",
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 10
                },
                new ColumnScript
                {
                    TableName = "TS_DuyetPhanBo",
                    ColumnName = "MaCT",
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 10
                },
                new ColumnScript
                {
                    TableName = "TS_Bang23",
                    ColumnName = "Cot03",
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 10
                },
                new ColumnScript
                {
                    TableName = "TK1_LaoDong",
                    ColumnName = "Cot04",
                    Type = ColumnScript.ColumnType.Guid,
                    Length = 10
                },
                new ColumnScript
                {
                    TableName = "TK1_HoSo",
                    ColumnName = "Cot04",
                    Type = ColumnScript.ColumnType.Guid,
                    Length = 10
                },
                new ColumnScript
                {
                    TableName = "Nguoi",
                    ColumnName = "Cot04",
                    Type = ColumnScript.ColumnType.Guid,
                    Length = 10
                },
                new ColumnScript
                {
                    TableName = "TS_DuyetPhanBo",
                    ColumnName = "Cot04",
                    Type = ColumnScript.ColumnType.Guid,
                    Length = 10
                },
                new ColumnScript
                {
                    TableName = "TS_Bang23",
                    ColumnName = "Cot04",
                    Type = ColumnScript.ColumnType.Guid,
                    Length = 10
                },
                new ColumnScript
                {
                    TableName = "TS_Bang16",
                    ColumnName = "IDLoai",
                    Type = ColumnScript.ColumnType.INT
                },
                new ColumnScript
                {
                    TableName = "TS_Bang16",
                    ColumnName = "Cot04",
                    Type = ColumnScript.ColumnType.Guid,
                    Length = 10
                },
                new ColumnScript
                {
                    TableName = "TK1_LaoDong",
                    ColumnName = df__PropWrapper.NameProperty(x => x.SoSoJALREROHienCo),
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 20
                },
                new ColumnScript
                {
                    TableName = "TK1_LaoDong",
                    ColumnName = df__PropWrapper.NameProperty(x => x.NgayCapCMND),
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 15
                },
                new ColumnScript
                {
                    TableName = "TK1_LaoDong",
                    ColumnName = df__PropWrapper.NameProperty(x => x.NoiCapCMND),
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 40
                },
                new ColumnScript
                {
                    TableName = "TK1_LaoDong",
                    ColumnName = df__PropWrapper.NameProperty(x => x.MaTinh_CMND),
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 20
                },
                new ColumnScript
                {
                    TableName = "TK1_LaoDong",
                    ColumnName = df__PropWrapper.NameProperty(x => x.NoiKhaiSinh),
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 500
                },
                new ColumnScript
                {
                    TableName = "TK1_LaoDong",
                    ColumnName = df__PropWrapper.NameProperty(x => x.DiaChiHoKhau),
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 500
                },
                new ColumnScript
                {
                    TableName = "TK1_LaoDong",
                    ColumnName = df__PropWrapper.NameProperty(x => x.NangNhocDocHai),
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 50
                },
                new ColumnScript
                {
                    TableName = "TK1_LaoDong",
                    ColumnName = df__PropWrapper.NameProperty(x => x.MaDonViDC),
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 500
                },
                new ColumnScript
                {
                    TableName = "TK1_LaoDong",
                    ColumnName = df__PropWrapper.NameProperty(x => x.TraThe),
                    Type = ColumnScript.ColumnType.BOOL
                },
                new ColumnScript
                {
                    TableName = "TK1_LaoDong",
                    ColumnName = df__PropWrapper.NameProperty(x => x.MaPhongBan),
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 50
                },
                new ColumnScript
                {
                    TableName = "TK1_LaoDong",
                    ColumnName = df__PropWrapper.NameProperty(x => x.Matinh_HK),
                    Type = ColumnScript.ColumnType.VARCHAR,
                    Length = 5
                },
                new ColumnScript
                {
                    TableName = "TK1_LaoDong",
                    ColumnName = df__PropWrapper.NameProperty(x => x.Mahuyen_HK),
                    Type = ColumnScript.ColumnType.VARCHAR,
                    Length = 5
                },
                new ColumnScript
                {
                    TableName = "TK1_LaoDong",
                    ColumnName = df__PropWrapper.NameProperty(x => x.Maxa_HK),
                    Type = ColumnScript.ColumnType.VARCHAR,
                    Length = 5
                },
                new ColumnScript
                {
                    TableName = "TK1_LaoDong",
                    ColumnName = df__PropWrapper.NameProperty(x => x.SoTheDRAROLOR),
                    Type = ColumnScript.ColumnType.VARCHAR,
                    Length = 20
                },
                new ColumnScript
                {
                    TableName = "TK1_NhanSu",
                    ColumnName = df__PropWrapper.NameProperty(x => x.SoSoJALREROHienCo),
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 20
                },
                new ColumnScript
                {
                    TableName = "TK1_NhanSu",
                    ColumnName = df__PropWrapper.NameProperty(x => x.NgayCapCMND),
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 15
                },
                new ColumnScript
                {
                    TableName = "TK1_NhanSu",
                    ColumnName = df__PropWrapper.NameProperty(x => x.NoiCapCMND),
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 40
                },
                new ColumnScript
                {
                    TableName = "TK1_NhanSu",
                    ColumnName = df__PropWrapper.NameProperty(x => x.MaTinh_CMND),
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 20
                },
                new ColumnScript
                {
                    TableName = "TK1_NhanSu",
                    ColumnName = df__PropWrapper.NameProperty(x => x.NoiKhaiSinh),
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 500
                },
                new ColumnScript
                {
                    TableName = "TK1_NhanSu",
                    ColumnName = df__PropWrapper.NameProperty(x => x.DiaChiHoKhau),
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 500
                },
                new ColumnScript
                {
                    TableName = "TK1_NhanSu",
                    ColumnName = df__PropWrapper.NameProperty(x => x.NangNhocDocHai),
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 50
                },
                new ColumnScript
                {
                    TableName = "TK1_NhanSu",
                    ColumnName = df__PropWrapper.NameProperty(x => x.MaDonViDC),
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 500
                },
                new ColumnScript
                {
                    TableName = "TK1_NhanSu",
                    ColumnName = df__PropWrapper.NameProperty(x => x.TraThe),
                    Type = ColumnScript.ColumnType.BOOL
                },
                new ColumnScript
                {
                    TableName = "TK1_NhanSu",
                    ColumnName = df__PropWrapper.NameProperty(x => x.MaPhongBan),
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 50
                },
                new ColumnScript
                {
                    TableName = "TK1_NhanSu",
                    ColumnName = df__PropWrapper.NameProperty(x => x.Matinh_HK),
                    Type = ColumnScript.ColumnType.VARCHAR,
                    Length = 5
                },
                new ColumnScript
                {
                    TableName = "TK1_NhanSu",
                    ColumnName = df__PropWrapper.NameProperty(x => x.Mahuyen_HK),
                    Type = ColumnScript.ColumnType.VARCHAR,
                    Length = 5
                },
                new ColumnScript
                {
                    TableName = "TK1_NhanSu",
                    ColumnName = df__PropWrapper.NameProperty(x => x.Maxa_HK),
                    Type = ColumnScript.ColumnType.VARCHAR,
                    Length = 5
                },
                new ColumnScript
                {
                    TableName = "TK1_NhanSu",
                    ColumnName = df__PropWrapper.NameProperty(x => x.SoTheDRAROLOR),
                    Type = ColumnScript.ColumnType.VARCHAR,
                    Length = 20
                },
                new ColumnScript
                {
                    TableName = "TK1_HoSo",
                    ColumnName = "Cot05",
                    Type = ColumnScript.ColumnType.FLOAT
                },
                new ColumnScript
                {
                    TableName = "TK1_HoSo",
                    ColumnName = "Cot06",
                    Type = ColumnScript.ColumnType.FLOAT
                },
                new ColumnScript
                {
                    TableName = "TK1_HoSo",
                    ColumnName = "TH_DIEUCHINH1",
                    Type = ColumnScript.ColumnType.INT
                },
                new ColumnScript
                {
                    TableName = "TK1_HoSo",
                    ColumnName = "TH_DIEUCHINH2",
                    Type = ColumnScript.ColumnType.INT
                },
                new ColumnScript
                {
                    TableName = "TK1_LaoDong",
                    ColumnName = "Cot07",
                    Type = ColumnScript.ColumnType.Guid
                },
                new ColumnScript
                {
                    TableName = "TS_Bang16",
                    ColumnName = "Cot08",
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 10
                },
                new ColumnScript
                {
                    TableName = "TS_Bang18",
                    ColumnName = "DaDuyetPM",
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 500
                },
                new ColumnScript
                {
                    TableName = "Nguoi",
                    ColumnName = "DaGuiCQBH",
                    Type = ColumnScript.ColumnType.BOOL
                },
                new ColumnScript
                {
                    TableName = "Nguoi",
                    ColumnName = "Cot09",
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 20
                },
                new ColumnScript
                {
                    TableName = "TK1_HoSo",
                    ColumnName = "DaGuiCQBH",
                    Type = ColumnScript.ColumnType.BOOL
                },
                new ColumnScript
                {
                    TableName = "TK1_HoSo",
                    ColumnName = "Cot09",
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 20
                },
                new ColumnScript
                {
                    TableName = "TK1_LaoDong",
                    ColumnName = df__PropWrapper.NameProperty(x => x.StrPhuongthuc),
                    Type = ColumnScript.ColumnType.VARCHAR,
                    Length = 10
                },
                new ColumnScript
                {
                    TableName = "TS_DuyetPhanBo",
                    ColumnName = "MaSoJALRERO",
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 7
                },
                new ColumnScript
                {
                    TableName = "TS_DuyetPhanBo",
                    ColumnName = "MaDonVi",
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 7
                },
                new ColumnScript
                {
                    TableName = "TS_DuyetPhanBo",
                    ColumnName = "SoLanThieu",
                    Type = ColumnScript.ColumnType.FLOAT
                },
                new ColumnScript
                {
                    TableName = "NguoiChiTra",
                    ColumnName = "TenNguoiLM",
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 100
                },
                new ColumnScript
                {
                    TableName = "TS_DuyetPhanBo",
                    ColumnName = "SoCT",
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 100
                },
                new ColumnScript
                {
                    TableName = "TK1_NguoiThan",
                    ColumnName = "DanToc",
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 100
                },
                new ColumnScript
                {
                    TableName = "TK1_NguoiThan",
                    ColumnName = "QuocTich",
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 200
                },
                new ColumnScript
                {
                    TableName = "DM_Xa",
                    ColumnName = "TuNgayDenNgay",
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 100
                },
                new ColumnScript
                {
                    TableName = "DM_Xa",
                    ColumnName = "CheckDB",
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 200
                },
                new ColumnScript
                {
                    TableName = "DM_Xa",
                    ColumnName = "CheckPQDatabase",
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 200
                },

                // Them moi cap nhat so luong tham gia bao hiem
                new TableScript
                {
                    TableName = "BC_SoLuongThamGiaBaoHiem",
                    ScriptCreateTable = @"CREATE TABLE [BC_SoLuongThamGiaBaoHiem]([ID] [integer] PRIMARY KEY AUTOINCREMENT NOT NULL, [STT] [integer] NULL, [MaDonVi] [nvarchar](10) NOT NULL, [Nam] [nvarchar](20) NOT NULL)",
                },
                new ColumnScript
                {
                    TableName = "BC_SoLuongThamGiaBaoHiem",
                    ColumnName = "TenDonVi",
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 250
                },
                new ColumnScript
                {
                    TableName = "BC_SoLuongThamGiaBaoHiem",
                    ColumnName = "Thang",
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 1000
                },
                new ColumnScript
                {
                    TableName = "BC_SoLuongThamGiaBaoHiem",
                    ColumnName = "Quy",
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 1000
                },
                new ColumnScript
                {
                    TableName = "BC_SoLuongThamGiaBaoHiem",
                    ColumnName = "TenNguon",
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 1000
                },
                new ColumnScript
                {
                    TableName = "BC_SoLuongThamGiaBaoHiem",
                    ColumnName = "NamThongKe",
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 20
                },
                new ColumnScript
                {
                    TableName = "BC_SoLuongThamGiaBaoHiem",
                    ColumnName = "Cot10",
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 36
                },
                new ColumnScript
                {
                    TableName = "TK1_HoSo",
                    ColumnName = "SoHoSo",
                    Length = 20,
                    Type = ColumnScript.ColumnType.NVARCHAR
                },
                new ColumnScript
                {
                    TableName = "TK1_LaoDong",
                    ColumnName = "ID",
                    Type = ColumnScript.ColumnType.INT
                },
                new ColumnScript
                {
                    TableName = "TK1_NhanSu",
                    ColumnName = "SoHoSo",
                    Length = 20,
                    Type = ColumnScript.ColumnType.NVARCHAR
                },
                new ColumnScript
                {
                    TableName = "TK1_HoSo",
                    ColumnName = "DaNhanTien",
                    Type = ColumnScript.ColumnType.BOOL
                },
                new ColumnScript
                {
                    TableName = "TS_NguonThu",
                    ColumnName = "Uid",
                    Type = ColumnScript.ColumnType.Guid
                },
                new ColumnScript
                {
                    TableName = "TS_NguonThu",
                    ColumnName = "TrichNamTruoc",
                    Type = ColumnScript.ColumnType.BOOL
                },
                new ColumnScript
                {
                    TableName = "TS_Bang24",
                    ColumnName = "Uid",
                    Type = ColumnScript.ColumnType.Guid
                },
                new ColumnScript
                {
                    TableName = "TK1_LaoDong",
                    ColumnName = "DaXacNhanBoSung",
                    Type = ColumnScript.ColumnType.BOOL,
                    Length = 10
                },
                new ColumnScript
                {
                    TableName = "TK1_LaoDong",
                    ColumnName = "DaKiemTraBoSung",
                    Type = ColumnScript.ColumnType.BOOL,
                    Length = 10
                },
                new ColumnScript
                {
                    TableName = "TK1_LaoDong",
                    ColumnName = "TrichNamTruoc",
                    Type = ColumnScript.ColumnType.BOOL,
                    Length = 10
                },
                new ColumnScript
                {
                    TableName = "TK1_LaoDong",
                    ColumnName = "DaDuyetTraThe",
                    Type = ColumnScript.ColumnType.BOOL,
                    Length = 10
                },
                new ColumnScript
                {
                    TableName = "DM_Xa",
                    ColumnName = "KH_MaSoJALRERO",
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 10
                },
                new ColumnScript
                {
                    TableName = "TS_DuyetPhanBo",
                    ColumnName = "LoaiDoiTuong",
                    Type = ColumnScript.ColumnType.INT
                },
                new ColumnScript
                {
                    TableName = "TS_Bang25",
                    ColumnName = "NgayChungTu",
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 50
                },
                new ColumnScript
                {
                    TableName = "TS_Bang26",
                    ColumnName = "SoChungTu",
                    Type = ColumnScript.ColumnType.NVARCHAR,
                    Length = 50
                },
            };

            // Provider scripts are appended after the literal list. Because the reordering pass
            // below runs afterwards, a table created by a provider still ends up ahead of every
            // ColumnScript, including the literal ones above.
            lstScript.AddRange(new AutoSQLite_GarlaDex().GetScriptAutoSQLite());
            // Added after the previous provider's scripts, but the reordering pass below can still
            // change where each entry ends up.
            lstScript.AddRange(new AutoSQLite_ValroZo().GetScriptAutoSQLite());
            // Appended in the same way. A provider that returns no scripts adds nothing.
            lstScript.AddRange(new AutoSQLite_RalveLia().GetScriptAutoSQLite());
            // Last provider. Its scripts join the list before the reordering pass below runs.
            lstScript.AddRange(new AutoSQLite_TelvaDor().GetScriptAutoSQLite());

            // Reordering pass that moves every TableScript ahead of every other entry. The outer
            // index stops at Count - 1 because the last slot has nothing after it to compare. An
            // empty or one-item list skips the loop entirely. The pass does not keep the order
            // within each group. For example, [C, T1, T2] becomes [T2, T1, C], and [C1, C2, T]
            // becomes [T, C2, C1].
            for (int i = 0; i < lstScript.Count - 1; i++)
            {
                // A slot that already holds a TableScript stays as it is. Once the outer index
                // reaches a TableScript, every earlier slot holds one too.
                if (lstScript[i] is TableScript) continue;
                // Scans every later entry. After the first swap slot i holds a table, and any
                // later table swaps in again, so slot i ends up with the last table found after
                // it.
                for (int j = i + 1; j < lstScript.Count; j++)
                {
                    // The only test is the TableScript type. Any other ScriptPatern subtype, from
                    // this file or a provider, is treated like a column script and pushed back.
                    if (lstScript[j] is TableScript)
                    {
                        // Plain three-step swap. The non-table entry that was at i moves to j,
                        // where it stays unless a later outer pass reaches it.
                        ScriptPatern temp = lstScript[i];
                        lstScript[i] = lstScript[j];
                        lstScript[j] = temp;
                    }
                }
            }
        }

        /// <summary>
        /// Runs every script in lstScript, in its reordered order, on one shared connection. The
        /// foreach sits inside the try, so the first script that throws stops the loop and the rest
        /// do not run. This method opens no transaction of its own, so scripts that ran before the
        /// failure are not undone here. Whatever went wrong, the caller only ever sees the same
        /// ArgumentException, and the original exception reaches only the log file.
        /// </summary>
        public void RunExcuteAutoSQLScript()
        {
            // Records the failure so the exception can be raised after the finally block has
            // closed the connection, instead of from inside the catch.
            bool isException = false;
            // Connection string made of just the data source. The path comes from DatabasePath, so
            // it points at the database file in the program folder.
            SQLiteConnection sqlLite = new SQLiteConnection("Data Source=" + DatabasePath);
            // Opening happens before the try. A failure here therefore leaves this method
            // directly, with its own exception type, not the ArgumentException below.
            SQLiteConnect.OpenConnection(sqlLite);
            try
            {
                // Follows lstScript order, so every TableScript runs before every ColumnScript,
                // because of the reordering in the constructor.
                foreach (var SQLScript in lstScript)
                {
                    // Each script receives the already opened connection and handles its own
                    // checks and statements against it.
                    SQLScript.ExcuteScript(sqlLite);
                }
            }
            catch (Exception ex)
            {
                // Only sets the flag. The throw waits until the connection is closed.
                isException = true;
                // Writes the original exception to the log file through an extension method. This
                // is the only place its details are kept.
                ex.LogExceptionToFile();
            }
            finally
            {
                // Closes the connection whether the loop finished or failed.
                SQLiteConnect.CloseConnection(sqlLite);
            }
            // True only when one of the scripts threw. A failure to open the connection never
            // reaches this check.
            if (isException)
            {
                // Replaces the logged exception with one carrying a fixed user-facing message and
                // no inner exception. Callers can rely only on this type and text.
                throw new ArgumentException("Không thể cập nhật cấu trúc cơ sở dữ liệu!");
            }
        }

        /// <summary>
        /// Works on a separate connection from RunExcuteAutoSQLScript. It runs its statement only
        /// when table TK1_NguoiThan and its DanToc column both exist. Failures never reach the
        /// caller: they are logged and shown in a message box, so this method needs a UI thread
        /// able to show one.
        /// </summary>
        public void UpdateColumnToSelectColumnTable_DotKeKhai()
        {
            // Same connection string form as in RunExcuteAutoSQLScript, aimed at the same file.
            SQLiteConnection sqlLite = new SQLiteConnection("Data Source=" + DatabasePath);
            // Opened outside the try, so an open failure propagates to the caller and skips the
            // message box.
            SQLiteConnect.OpenConnection(sqlLite);
            try
            {
                // This ColumnScript is built only to reach its existence checks and
                // ExecuteNonQuery helper. Type and Length are left unset, and it is never added to
                // lstScript.
                var sci = new ColumnScript()
                {
                    TableName = "TK1_NguoiThan",
                    ColumnName = "DanToc"
                };

                // Short-circuit order matters: the column check runs only once the table is known
                // to exist.
                if (sci.CheckTableExist(sqlLite) && sci.CheckColumnExist(sqlLite))
                {
                    string script = @"";
                    // Reuses the connection opened above through the ColumnScript helper.
                    sci.ExecuteNonQuery(sqlLite, script);
                }
            }
            catch (Exception ex)
            {
                // Logs before showing the dialog, so the details are saved even if the user closes
                // the message at once.
                ex.LogExceptionToFile();
                // The error is swallowed after the dialog. Callers carry on as if the method had
                // succeeded.
                MessageBox.Show("Không thể cập nhật được số tham gia đang đóng hoặc hưởng bảo hiểm xã hội hiện tại!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closes the connection on both the success and the failure path.
                SQLiteConnect.CloseConnection(sqlLite);
            }
        }

        /// <summary>
        /// Two independent steps. First it trims the BackUp folder under the program directory to
        /// its 30 newest subfolders, then it copies the database into BackUp\&lt;date&gt;\&lt;time
        /// name&gt;. isLogin only changes the file name prefix. No exception leaves this method:
        /// every failure is logged and ignored, so callers get no signal that the backup failed.
        /// </summary>
        public void BackupDatabase(bool isLogin)
        {
            // Hard-coded backslash separator under the startup folder. The date folders used for
            // copies are created inside it.
            string strBackupFolderPath = Application.StartupPath + @"\BackUp";

            // Pruning runs only if BackUp already exists. The first backup ever creates the folder
            // later, through CreateDirectory, with nothing to prune.
            if (Directory.Exists(strBackupFolderPath))
            {
                // Only subdirectories are listed, so files lying directly in BackUp are never
                // pruned. Sorting newest first by creation time puts the folders to keep at
                // indexes 0 to 29.
                var dirs = new DirectoryInfo(strBackupFolderPath)
                    .GetDirectories()
                    .OrderByDescending(p => p.CreationTime)
                    .ToArray();

                // Starting at index 30 keeps the 30 newest folders. For example, with 35 folders,
                // indexes 30 to 34 are deleted, which are the 5 oldest. With 30 or fewer folders
                // the loop does not run. Each folder holds one day's copies, so this keeps 30 days
                // that have backups, not the last 30 calendar days.
                for (int i = 30; i < dirs.Count(); i++)
                {
                    // A separate try for each folder, so one folder that cannot be deleted does
                    // not stop the others from being removed.
                    try
                    {
                        // Deletes recursively, removing every copy for that day.
                        dirs[i].Delete(true);
                    }
                    catch (Exception ex)
                    {
                        // Logged and skipped. The backup itself still goes ahead.
                        ex.LogExceptionToFile();
                    }
                }
            }

            // A single clock reading feeds both the folder name and the file name, so the two
            // always agree.
            DateTime dt = DateTime.Now;
            // Hour, minute and second are not zero-padded, so 9:05:07 gives TT59_9-5-7, or
            // TT59_Auto_9-5-7 when isLogin is false. The name has no extension. Two copies with
            // the same prefix made within the same second share a name, and the later one
            // overwrites the earlier.
            string fileNameBackUpTime = isLogin
                ? $"TT59_{dt.Hour}-{dt.Minute}-{dt.Second}"
                : $"TT59_Auto_{dt.Hour}-{dt.Minute}-{dt.Second}";
            // Year, then month and day padded to two digits, so month 3 and day 7 give the year
            // followed by "0307". Names sort by date, which makes one folder per calendar day.
            string fileNameDate = $"{dt.Year}{dt.Month.ToString( "00")}{dt.Day.ToString( "00")}";
            // Full target path is StartupPath\BackUp\<yyyyMMdd>\<time name>. The file goes
            // straight into the date folder.
            string fileName = $@"{strBackupFolderPath}\{fileNameDate}\{fileNameBackUpTime}";

            // Everything from here to the copy shares one try, so a failure while creating the
            // folder or copying the file is treated the same way.
            try
            {
                // Writes a marker to the bug report log before each backup attempt, even when the
                // copy later fails.
                LogFile.LogToFile(LogFileType.BugReport, "Sao lưu CSDL", "");

                // Strips the file name off to leave the date folder, which must exist before
                // File.Copy.
                string path = Path.GetDirectoryName(fileName);
                // Only the first backup of a day creates the folder. Later backups that day reuse
                // it.
                if (!Directory.Exists(path))
                {
                    // Also creates BackUp itself when it is missing, since CreateDirectory builds
                    // every missing parent.
                    Directory.CreateDirectory(path);
                }
                // Logs the exact target path, so a failed copy can be matched to the folder it was
                // aimed at.
                LogFile.LogToFile(LogFileType.BugReport, $@"fileName: {fileName}", "");
                // The last argument allows overwriting, so a same-named copy in the same date
                // folder is replaced instead of raising an error.
                File.Copy(DatabasePath, fileName, true);
            }
            catch (Exception ex)
            {
                // Copy or folder-creation failures end here: they are logged and the method
                // returns normally.
                ex.LogExceptionToFile();
            }
        }
    }
}
