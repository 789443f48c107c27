/*
 * Attaches lookup lists to columns of the ugDanhSach grid when its layout is initialized. Each
 * column is named through NameProperty on a model property expression, so the column key follows
 * the property name rather than a hand-typed string. Two lists are built from enums; the rest come
 * from data services resolved through IoC and read in full with GetAll.
 */
using JALRERO.Enum;
using JALRERO.Frm.ModuleToKhai595;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using FX.Core;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.Windows.Forms;

namespace JALRERO.Frm.ModuleToKhai595
{
    public partial class tkM01BHSB : UcBase595
    {
        /// <summary>
        /// Handles the grid's InitializeLayout event and makes fifteen CheckColumn_And_SetData
        /// calls in sequence, each with the same trailing argument 0. Each call pairs one column
        /// with one value list. Nothing here runs between the calls, so their order only matters if
        /// CheckColumn_And_SetData depends on it.
        /// </summary>
        protected override void InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // LoaiCheDo takes its choices from the LoaiCheDo enum through GetValueListEnum, so
            // adding an enum member changes this list with no database read.
            UIGridColumn.CheckColumn_And_SetData(ugDanhSach, _property_M01BHSB_595_Model.NameProperty(x => x.LoaiCheDo), UIValueList.GetValueListEnum<LoaiCheDo>(), 0);
            // Services are resolved and GetAll is called again each time this handler runs, so
            // every layout initialization reloads all thirteen service-backed lists.
            UIGridColumn.CheckColumn_And_SetData(ugDanhSach, _property_M01BHSB_595_Model.NameProperty(x => x.MangThaiHo), UIValueList.CreateValueList(IoC.Resolve<IdmMangThaiHoService>().GetAll()), 0);
            UIGridColumn.CheckColumn_And_SetData(ugDanhSach, _property_M01BHSB_595_Model.NameProperty(x => x.MaTinhNganHang), UIValueList.CreateValueList(IoC.Resolve<IdmTinhService>().GetAll()), 0);
            UIGridColumn.CheckColumn_And_SetData(ugDanhSach, _property_M01BHSB_595_Model.NameProperty(x => x.MaNhomHuong), UIValueList.CreateValueList(IoC.Resolve<IdmNhomHuongService>().GetAll()), 0);
            // LoaiDeNghi is the only other enum-based column.
            UIGridColumn.CheckColumn_And_SetData(ugDanhSach, _property_M01BHSB_595_Model.NameProperty(x => x.LoaiDeNghi), UIValueList.GetValueListEnum<LoaiDeNghi>(), 0);
            UIGridColumn.CheckColumn_And_SetData(ugDanhSach, _property_M01BHSB_595_Model.NameProperty(x => x.NghiDuongThai), UIValueList.CreateValueList(IoC.Resolve<IdmNghiDuongThaiService>().GetAll()), 0);
            UIGridColumn.CheckColumn_And_SetData(ugDanhSach, _property_M01BHSB_595_Model.NameProperty(x => x.DieuKienSinhCon), UIValueList.CreateValueList(IoC.Resolve<IdmDieuKienSinhConService>().GetAll()), 0);
            UIGridColumn.CheckColumn_And_SetData(ugDanhSach, _property_M01BHSB_595_Model.NameProperty(x => x.DieuKienLamViec), UIValueList.CreateValueList(IoC.Resolve<IdmDieuKienLamViecService>().GetAll()), 0);
            UIGridColumn.CheckColumn_And_SetData(ugDanhSach, _property_M01BHSB_595_Model.NameProperty(x => x.ChaNghiChamCon), UIValueList.CreateValueList(IoC.Resolve<IdmChaNghiChamConService>().GetAll()), 0);
            UIGridColumn.CheckColumn_And_SetData(ugDanhSach, _property_M01BHSB_595_Model.NameProperty(x => x.TuyenBenhVien), UIValueList.CreateValueList(IoC.Resolve<IdmTuyenBenhVienService>().GetAll()), 0);
            UIGridColumn.CheckColumn_And_SetData(ugDanhSach, _property_M01BHSB_595_Model.NameProperty(x => x.DieuKienKhamThai), UIValueList.CreateValueList(IoC.Resolve<IdmDieuKienKhamThaiService>().GetAll()), 0);
            UIGridColumn.CheckColumn_And_SetData(ugDanhSach, _property_M01BHSB_595_Model.NameProperty(x => x.BienPhapKHHGD), UIValueList.CreateValueList(IoC.Resolve<IdmBienPhapKHHGDService>().GetAll()), 0);
            UIGridColumn.CheckColumn_And_SetData(ugDanhSach, _property_M01BHSB_595_Model.NameProperty(x => x.PhauThuatThai32), UIValueList.CreateValueList(IoC.Resolve<IdmPhauThuatThai32Service>().GetAll()), 0);
            UIGridColumn.CheckColumn_And_SetData(ugDanhSach, _property_M01BHSB_595_Model.NameProperty(x => x.MaBenhDaiNgay), UIValueList.CreateValueList(IoC.Resolve<IdmBenhDaiNgayService>().GetAll()), 0);
            // HinhThucNhan is the last column; to add another lookup column, repeat this pattern
            // with its property and its source.
            UIGridColumn.CheckColumn_And_SetData(ugDanhSach, _property_M01BHSB_595_Model.NameProperty(x => x.HinhThucNhan), UIValueList.CreateValueList(IoC.Resolve<IdmHinhThucNhanService>().GetAll()), 0);
        }
    }
}
