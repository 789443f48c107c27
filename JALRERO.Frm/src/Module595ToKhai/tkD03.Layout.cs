/*
 * Builds the form's controls in code: a header panel of labels, combos, check boxes and a
 * check-error button above the editable grid. The combo data sources are loaded while the controls
 * are created. The household helpers turn the object-type code into column visibility, and
 * BoLocPhuongAn narrows the plans to those a row's type allows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Core595.DanhMuc;
using JALRERO.Core595.Model;
using JALRERO.Interfaces595;
using JALRERO.Service595.Model;

namespace JALRERO.Frm.Module595ToKhai
{
    /// <summary>
    /// The layout of the D03-TS form and the members its pieces use that no piece holds: the header (card count, base
    /// salary, object type, way of computing), the grid, and the object-type rules of the household contribution.
    /// </summary>
    public partial class tkD03
    {
        /// <summary>Object type "Hộ gia đình": its members pay by their order in the household.</summary>
        public const string LoaiDoiTuongHoGiaDinh = "05";

        protected System.Windows.Forms.CheckBox chkTinhTienTheoNguoiThu;
        /// <summary>
        /// Turns lambdas on the D03 row model into the column keys used across the form.
        /// </summary>
        private readonly PropertyDefault<D03TS_LaoDong_595_Model> _mapNameD03 = new PropertyDefault<D03TS_LaoDong_595_Model>();

        /// <summary>
        /// The grid is added to Controls before the header panel; WinForms docks in reverse
        /// z-order, so the panel takes the top 96 pixels first and the grid fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.lbTit = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtSoTheDRAROLOR = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lbLuongCoSo = new Infragistics.Win.Misc.UltraLabel();
            this.cbbLuongCoSo = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.cbbLoaiDoiTuong = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.cbbHinhThucTinh = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.chkTinhTienTheoNguoiThu = new System.Windows.Forms.CheckBox();
            this.chkAutoErrorNumber = new System.Windows.Forms.CheckBox();
            this.btnCheckError = new Infragistics.Win.Misc.UltraButton();
            this.lb_ghichu = new System.Windows.Forms.Label();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel2.SuspendLayout();
            this.SuspendLayout();

            this.lbTit.Dock = DockStyle.Top;
            this.lbTit.Size = new System.Drawing.Size(900, 30);
            this.lbTit.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 14F, System.Drawing.FontStyle.Bold);
            this.lbTit.Text = "DANH SÁCH NGƯỜI CHỈ THAM GIA BẢO HIỂM Y TẾ";
            this.lbTit.Name = "lbTit";

            this.ultraLabel1.Location = new System.Drawing.Point(10, 40);
            this.ultraLabel1.Size = new System.Drawing.Size(90, 22);
            this.ultraLabel1.Text = "Số thẻ BHYT";
            this.txtSoTheDRAROLOR.Location = new System.Drawing.Point(100, 40);
            this.txtSoTheDRAROLOR.Size = new System.Drawing.Size(50, 22);
            this.txtSoTheDRAROLOR.Value = 0;
            this.txtSoTheDRAROLOR.Name = "txtSoTheDRAROLOR";

            this.lbLuongCoSo.Location = new System.Drawing.Point(160, 40);
            this.lbLuongCoSo.Size = new System.Drawing.Size(90, 22);
            this.lbLuongCoSo.Text = "Lương cơ sở";
            this.cbbLuongCoSo.Location = new System.Drawing.Point(250, 40);
            this.cbbLuongCoSo.Size = new System.Drawing.Size(110, 22);
            this.cbbLuongCoSo.Name = "cbbLuongCoSo";
            this.cbbLuongCoSo.DisplayMember = LuongCoSoModel.mapTLD.NameProperty(p => p.SoTien);
            this.cbbLuongCoSo.ValueMember = LuongCoSoModel.mapTLD.NameProperty(p => p.SoTien);
            this.cbbLuongCoSo.DataSource = LuongCoSoModel.LstTyLeDongModels;
            if (LuongCoSoModel.LstTyLeDongModels.Count > 0)
                this.cbbLuongCoSo.Value = LuongCoSoModel.LstTyLeDongModels[0].SoTien;

            this.ultraLabel2.Location = new System.Drawing.Point(370, 40);
            this.ultraLabel2.Size = new System.Drawing.Size(90, 22);
            this.ultraLabel2.Text = "Loại đối tượng";
            this.cbbLoaiDoiTuong.Location = new System.Drawing.Point(460, 40);
            this.cbbLoaiDoiTuong.Size = new System.Drawing.Size(150, 22);
            this.cbbLoaiDoiTuong.Name = "cbbLoaiDoiTuong";
            this.cbbLoaiDoiTuong.DisplayMember = "ten";
            this.cbbLoaiDoiTuong.ValueMember = "ma";
            this.cbbLoaiDoiTuong.DataSource = FX.Core.IoC.Resolve<IdmLoaiDoiTuongService>().GetAll();
            this.cbbLoaiDoiTuong.ValueChanged += new EventHandler(this.CbbLoaiDoiTuong_KhoiHanh_ValueChanged);

            this.ultraLabel3.Location = new System.Drawing.Point(620, 40);
            this.ultraLabel3.Size = new System.Drawing.Size(110, 22);
            this.ultraLabel3.Text = "Hình thức tính";
            this.cbbHinhThucTinh.Location = new System.Drawing.Point(730, 40);
            this.cbbHinhThucTinh.Size = new System.Drawing.Size(150, 22);
            this.cbbHinhThucTinh.Name = "cbbHinhThucTinh";
            this.cbbHinhThucTinh.DisplayMember = "Name";
            this.cbbHinhThucTinh.ValueMember = "ID";
            this.cbbHinhThucTinh.DataSource = new List<HinhThucTinh>
            {
                new HinhThucTinh { ID = "1", Name = "Tính theo tháng" },
                new HinhThucTinh { ID = "2", Name = "Tính theo năm" }
            };

            this.chkTinhTienTheoNguoiThu.Location = new System.Drawing.Point(10, 68);
            this.chkTinhTienTheoNguoiThu.Size = new System.Drawing.Size(260, 22);
            this.chkTinhTienTheoNguoiThu.Text = "Tính tiền đóng theo người tham gia thứ";
            this.chkTinhTienTheoNguoiThu.Checked = true;
            this.chkTinhTienTheoNguoiThu.Name = "chkTinhTienTheoNguoiThu";
            this.chkAutoErrorNumber.Location = new System.Drawing.Point(280, 68);
            this.chkAutoErrorNumber.Size = new System.Drawing.Size(160, 22);
            this.chkAutoErrorNumber.Text = "Tự đánh mã lỗi";
            this.chkAutoErrorNumber.Name = "chkAutoErrorNumber";
            this.btnCheckError.Location = new System.Drawing.Point(450, 66);
            this.btnCheckError.Size = new System.Drawing.Size(110, 24);
            this.btnCheckError.Text = "Kiểm tra lỗi";
            this.btnCheckError.Name = "btnCheckError";
            this.btnCheckError.Click += (s, e) => this.ValidateData();
            this.lb_ghichu.Location = new System.Drawing.Point(570, 70);
            this.lb_ghichu.Size = new System.Drawing.Size(320, 20);
            this.lb_ghichu.Text = "Số tiền đóng = mức đóng × 4,5% × số tháng, trừ phần NSNN hỗ trợ.";

            this.ultraPanel2.ClientArea.Controls.Add(this.lb_ghichu);
            this.ultraPanel2.ClientArea.Controls.Add(this.btnCheckError);
            this.ultraPanel2.ClientArea.Controls.Add(this.chkAutoErrorNumber);
            this.ultraPanel2.ClientArea.Controls.Add(this.chkTinhTienTheoNguoiThu);
            this.ultraPanel2.ClientArea.Controls.Add(this.cbbHinhThucTinh);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel3);
            this.ultraPanel2.ClientArea.Controls.Add(this.cbbLoaiDoiTuong);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel2);
            this.ultraPanel2.ClientArea.Controls.Add(this.cbbLuongCoSo);
            this.ultraPanel2.ClientArea.Controls.Add(this.lbLuongCoSo);
            this.ultraPanel2.ClientArea.Controls.Add(this.txtSoTheDRAROLOR);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanel2.ClientArea.Controls.Add(this.lbTit);
            this.ultraPanel2.Dock = DockStyle.Top;
            this.ultraPanel2.Size = new System.Drawing.Size(900, 96);
            this.ultraPanel2.Name = "ultraPanel2";

            this.ugDanhSach.Dock = DockStyle.Fill;
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.DisplayLayout.Override.AllowAddNew = AllowAddNew.FixedAddRowOnTop;
            this.ugDanhSach.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.UpdateMode = UpdateMode.OnCellChangeOrLostFocus;

            this.Controls.Add(this.ugDanhSach);
            this.Controls.Add(this.ultraPanel2);
            this.Name = "tkD03";
            this.Size = new System.Drawing.Size(900, 700);
            this.ultraPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>Whether the object type pays by the member's order in the household.</summary>
        private static bool KiemTraLoaiDoiTuong(string loaiDoiTuong)
        {
            return loaiDoiTuong == LoaiDoiTuongHoGiaDinh;
        }

        /// <summary>Shows the household columns (member order, amount to pay) only for a household object type.</summary>
        private void KiemTraCapNhatLaiGiaTriLoai(string loaiDoiTuong)
        {
            // Before the grid has a layout band there are no columns to toggle.
            if (ugDanhSach.DisplayLayout.Bands.Count == 0) return;
            UltraGridBand band = ugDanhSach.DisplayLayout.Bands[0];
            bool hoGiaDinh = KiemTraLoaiDoiTuong(loaiDoiTuong);
            foreach (string key in new[] { _mapNameD03.NameProperty(p => p.NguoiThamGiaDRAROLORSo), _mapNameD03.NameProperty(p => p.TiendongHienThi) })
            {
                if (band.Columns.Exists(key)) band.Columns[key].Hidden = !hoGiaDinh;
            }
        }

        private static void ShowLog(Exception ex, LogFileType type, string message)
        {
            LogFile.LogExceptionToFile(ex, type, message);
        }

        /// <summary>The plans (dmPhuongAnDRAROLOR) a row's object type (dmLoai, by code) allows.</summary>
        private class BoLocPhuongAn
        {
            public string value;
            public dmLoai dmLoai;

            public bool KhopLoai(dmLoai loai)
            {
                // The row's code is left-padded to two digits before comparing, so "5" matches
                // type "05".
                return loai.ma == value.PadLeft(2, '0');
            }

            public bool KhopPhuongAn(dmPhuongAnDRAROLOR phuongAn)
            {
                // No matching type, or a type with no plan codes, lets every plan through.
                return dmLoai == null || dmLoai.ma_phuong_an == null || dmLoai.ma_phuong_an.Contains(phuongAn.ma);
            }
        }
    }
}
