using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace JALRERO.Frm.ModuleNhanSu
{
    public partial class UcNhanSu595 : System.Windows.Forms.UserControl
    {
        private void XuatDanhSachHocSinhSinhVien(System.Collections.Generic.List<DataObject.HocSinh_SinhVien_HN_2018> list, string result2)
        {
            try
            {
                var ListTemp = new List<DataObject.HocSinh_SinhVien_HN_2018_View>();
                foreach (var item in list)
                {
                    var view = new DataObject.HocSinh_SinhVien_HN_2018_View();
                    ConvertProcess.ConvertOneParent<DataObject.HocSinh_SinhVien_HN_2018, DataObject.HocSinh_SinhVien_HN_2018_View>(item, view, new string[0]);
                    view.QuocTich = "840";
                    view.DanToc = "01";
                    view.Matinh_KS = view.ma_tinh_tam_tru;
                    view.Mahuyen_KS = view.ma_huyen_tam_tru;
                    view.Maxa_KS = view.ma_xa_tam_tru;
                    view.MaTinhBenhVien = "01";
                    ListTemp.Add(view);
                }

                System.IO.File.Copy(Application.StartupPath + @"\TeamplateExport\HocSinh_SinhVien_HN_2018.xls", result2, true);

                var prop = new PropertyDefault<DataObject.HocSinh_SinhVien_HN_2018_View>();
                var teamplate = new TeamplateExcel();
                teamplate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = prop.NameProperty(Prop => Prop.so_jalrero), CellIndex = CellExcel.A });
                teamplate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = prop.NameProperty(Prop => Prop.ho_ten), CellIndex = CellExcel.B });
                teamplate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = prop.NameProperty(Prop => Prop.ngay_sinh), CellIndex = CellExcel.C });
                teamplate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = prop.NameProperty(Prop => Prop.gioi_tinh), CellIndex = CellExcel.D });
                teamplate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = prop.NameProperty(Prop => Prop.QuocTich), CellIndex = CellExcel.E });
                teamplate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = prop.NameProperty(Prop => Prop.DanToc), CellIndex = CellExcel.F });
                teamplate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = prop.NameProperty(Prop => Prop.Matinh_KS), CellIndex = CellExcel.G });
                teamplate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = prop.NameProperty(Prop => Prop.Mahuyen_KS), CellIndex = CellExcel.H });
                teamplate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = prop.NameProperty(Prop => Prop.Maxa_KS), CellIndex = CellExcel.I });
                teamplate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = prop.NameProperty(Prop => Prop.dia_chi_tam_tru), CellIndex = CellExcel.J });
                teamplate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = prop.NameProperty(Prop => Prop.ma_tinh_tam_tru), CellIndex = CellExcel.K });
                teamplate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = prop.NameProperty(Prop => Prop.ma_huyen_tam_tru), CellIndex = CellExcel.L });
                teamplate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = prop.NameProperty(Prop => Prop.ma_xa_tam_tru), CellIndex = CellExcel.M });
                teamplate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = prop.NameProperty(Prop => Prop.MaTinhBenhVien), CellIndex = CellExcel.N });
                teamplate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = prop.NameProperty(Prop => Prop.ma_benh_vien), CellIndex = CellExcel.O });
                teamplate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = prop.NameProperty(Prop => Prop.ma_phong_ban), CellIndex = CellExcel.P });
                new JALRERO.Frm.Utils.ExcelWrite().WriteList<DataObject.HocSinh_SinhVien_HN_2018_View>(result2, "Đối tượng", ListTemp, teamplate.DanhSachTeamplateExcel, 2, null, null);
                System.Windows.Forms.Application.DoEvents();
                System.Diagnostics.Process.Start(result2);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
