/*
 * Describes the column layout of the appendix Excel sheet as an ordered list of
 * DictonaryWriteExcel entries. Each entry names the PhuLuc_TK1TS_Model property whose value fills
 * that column. A column's position comes only from the order of the Add calls, because Index is
 * assigned afterwards by counting from zero.
 */
using System;
using JALRERO.Utils;
using FX.Core;
using JALRERO.Core.Domain;
using JALRERO.Enum;
using JALRERO.Service595;

namespace JALRERO.Interfaces595.Model
{
    public partial class D05TS_Model_595_Service : BaseModel
    {
        #region -Teamplate Excel-
        public D05Excel Teamplate_PhuLuc()
        {
           
            D05Excel model = new D05Excel();
            int value = 0;
            // The first two entries have no property and an empty value, so columns 0 and 1 carry
            // no bound data. Property columns start at index 2 with Hoten_Chuho.
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = null, Value = "" });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = null, Value = "" });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = phuLucPropertyDefault.NameProperty(x => x.Hoten_Chuho) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = phuLucPropertyDefault.NameProperty(x => x.DienThoai) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = phuLucPropertyDefault.NameProperty(x => x.LoaiGiayTo) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = phuLucPropertyDefault.NameProperty(x => x.SoGiayTo) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = phuLucPropertyDefault.NameProperty(x => x.MaTinh) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = phuLucPropertyDefault.NameProperty(x=>x.MaHuyen) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = phuLucPropertyDefault.NameProperty(x => x.MaXa) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = phuLucPropertyDefault.NameProperty(x => x.MaThon) });
            // HoTen is column 10, after the four location codes MaTinh to MaThon at 6 to 9.
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = phuLucPropertyDefault.NameProperty(x => x.HoTen) });
            // MasoJALRERO is added twice, so columns 11 and 12 are both bound to the same
            // property.
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = phuLucPropertyDefault.NameProperty(x => x.MasoJALRERO) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = phuLucPropertyDefault.NameProperty(x => x.MasoJALRERO) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = phuLucPropertyDefault.NameProperty(x => x.NgaySinh) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = phuLucPropertyDefault.NameProperty(x => x.CCNS) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = phuLucPropertyDefault.NameProperty(x => x.GioiTinh) });
            // The three _KS codes take columns 16 to 18, separate from the location codes above.
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = phuLucPropertyDefault.NameProperty(x => x.Matinh_KS) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = phuLucPropertyDefault.NameProperty(x => x.Mahuyen_KS) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = phuLucPropertyDefault.NameProperty(x => x.Maxa_KS) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = phuLucPropertyDefault.NameProperty(x => x.MoiQuanHe) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = phuLucPropertyDefault.NameProperty(x => x.CMND) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = phuLucPropertyDefault.NameProperty(x => x.Ghichu) });
            
               
            // Index runs 0 to 21 over the 22 entries. Inserting or removing an Add shifts every
            // later column; for example, Ghichu is column 21 only while all entries above it stay.
            foreach(var item in model.DanhSachTeamplateExcel)
            { item.Index = value++; }

            return model;
        }
        #endregion
    }
}
