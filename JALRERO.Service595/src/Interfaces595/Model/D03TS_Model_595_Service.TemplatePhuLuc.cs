/*
 * Builds the column layout of the PhuLucTK1 sheet, which ExportExcel fills with appendix rows.
 * Each entry names a PhuLuc_TK1TS_Model property through _PhuLuc_TK1TS_ModelIndex. The closing
 * loop numbers the entries 0, 1, 2 … in the order they were added, so the Add calls give the
 * column order. A new D03Excel is built on every call.
 */
using System;
using System.Runtime.CompilerServices;
using JALRERO.Core595.Model;
using JALRERO.Service595;

namespace JALRERO.Interfaces595.Model
{

    public partial class D03TS_Model_595_Service : BaseModel
    {
        /// <summary>
        /// NoInlining stops the JIT from inlining this method into its callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public D03Excel Teamplate_PhuLuc()
        {
            // The entries are added to the DanhSachTeamplateExcel list of the new D03Excel, which
            // this method does not create itself.
            D03Excel mvp = new D03Excel();
            // These entries use ColumnName and ColumnIndex, while the SMS template uses
            // NameProperty and Index.
            mvp.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = _PhuLuc_TK1TS_ModelIndex.NameProperty(t => t.STT) });
            mvp.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = _PhuLuc_TK1TS_ModelIndex.NameProperty(t => t.NguoiThamGia) });
            mvp.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = _PhuLuc_TK1TS_ModelIndex.NameProperty(t => t.Hoten_Chuho) });
            mvp.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = _PhuLuc_TK1TS_ModelIndex.NameProperty(t => t.Maho_Giadinh) });
            mvp.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = _PhuLuc_TK1TS_ModelIndex.NameProperty(t => t.DienThoai) });
            mvp.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = _PhuLuc_TK1TS_ModelIndex.NameProperty(t => t.LoaiGiayTo) });
            mvp.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = _PhuLuc_TK1TS_ModelIndex.NameProperty(t => t.SoGiayTo) });
            mvp.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = _PhuLuc_TK1TS_ModelIndex.NameProperty(t => t.MaTinh) });
            mvp.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = _PhuLuc_TK1TS_ModelIndex.NameProperty(t => t.MaHuyen) });
            mvp.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = _PhuLuc_TK1TS_ModelIndex.NameProperty(t => t.MaXa) });
            mvp.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = _PhuLuc_TK1TS_ModelIndex.NameProperty(t => t.MaThon) });
            mvp.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = _PhuLuc_TK1TS_ModelIndex.NameProperty(t => t.HoTen) });
            mvp.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = _PhuLuc_TK1TS_ModelIndex.NameProperty(t => t.MasoJALRERO) });
            mvp.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = _PhuLuc_TK1TS_ModelIndex.NameProperty(t => t.MasoJALRERO) });
            mvp.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = _PhuLuc_TK1TS_ModelIndex.NameProperty(t => t.NgaySinh) });
            mvp.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = _PhuLuc_TK1TS_ModelIndex.NameProperty(t => t.CCNS_) });
            mvp.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = _PhuLuc_TK1TS_ModelIndex.NameProperty(t => t.GioiTinh_) });
            mvp.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = _PhuLuc_TK1TS_ModelIndex.NameProperty(t => t.Matinh_KS) });
            mvp.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = _PhuLuc_TK1TS_ModelIndex.NameProperty(t => t.Mahuyen_KS) });
            mvp.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = _PhuLuc_TK1TS_ModelIndex.NameProperty(t => t.Maxa_KS) });
            mvp.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = _PhuLuc_TK1TS_ModelIndex.NameProperty(t => t.MoiQuanHe) });
            mvp.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = _PhuLuc_TK1TS_ModelIndex.NameProperty(t => t.CMND) });
            mvp.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = _PhuLuc_TK1TS_ModelIndex.NameProperty(t => t.Ghichu) });
            // Indices start at 0 and follow list order, so the 23 entries get 0 to 22. Inserting
            // an Add call shifts every later column by one.
            int index = 0;
            foreach (var item in mvp.DanhSachTeamplateExcel)
            {
                item.ColumnIndex = index++;
            }
            return mvp;
        }
    }
}
