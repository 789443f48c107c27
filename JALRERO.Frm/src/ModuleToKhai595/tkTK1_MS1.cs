/*
 * Edits a grid of labourer rows, each with appendix rows that hold member rows, on top of the grid
 * and binding source of tkD02TK1_HN. When a labourer row is committed, empty nationality,
 * ethnicity and NN place codes are filled in. The layout hook attaches province and department
 * drop-down lists, and the district and commune lists are rebuilt from the chosen province and
 * district. ValidateData first commits pending grid edits, then walks every data row: appendix and
 * member rows are validated and their labourer row is expanded, while labourer rows are validated,
 * normalised, padded with an empty appendix when eligible and given a department code from the
 * department service. The base class receives template paths for the payroll workbook, the form
 * workbook and the PDF.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using FX.Core;
using JALRERO.Enum;
using JALRERO.Core595.Model;
using JALRERO.Core595.DanhMuc;
using JALRERO.Core595.Domain;
using JALRERO.Frm.Module595ToKhai;
using JALRERO.Interfaces595.Base;
using JALRERO.Frm.Properties;

namespace JALRERO.Frm.ModuleToKhai595
{
    public partial class tkTK1_MS1 : tkD02TK1_HN
    {
        #region khởi tạo 

        /// <summary>
        /// Resolved once when the form is built and used by ValidateData to turn each labourer's
        /// department entry into a stored code.
        /// </summary>
        InsPhongBan595Service _phongBanService = FX.Core.IoC.Resolve<InsPhongBan595Service>();

        public tkTK1_MS1(JALRERO.Core595.Domain.tkDotKeKhai dotKeKhai, JALRERO.Core595.Domain.tkDotKeKhai_ToKhai tkDotKeKhaiToKhai) : base(dotKeKhai, tkDotKeKhaiToKhai)
        {
            InitializeComponent();
            // Runs the fill-in below whenever a grid row is committed, including the commit that
            // ValidateData forces before validating.
            this.ugDanhSach.AfterRowUpdate += ugDanhSach_AfterRowUpdate;
        }

        #endregion

        #region Private

        private void ugDanhSach_AfterRowUpdate(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
        {
            // Only labourer rows are filled in, so appendix and member rows pass through
            // unchanged.
            if (e.Row.Band.Key != typeof(D02TS_LaoDong_595_HN_Model).Name)
                return;

            D02TS_LaoDong_595_HN_Model laoDong = (D02TS_LaoDong_595_HN_Model)e.Row.ListObject;
            if (laoDong == null)
                return;

            // Only blank values are replaced, so anything the user typed is kept.
            if (string.IsNullOrEmpty(laoDong.QuocTich))
                laoDong.QuocTich = "QUOC_TICH_MAC_DINH";
            if (string.IsNullOrEmpty(laoDong.DanToc))
                laoDong.DanToc = "DAN_TOC_MAC_DINH";

            // Each NN level (province, district, commune) is copied from its KS counterpart on its
            // own, code and name together. For example, an empty Matinh_NN with Matinh_KS "01"
            // becomes "01" and takes TenTinh_KS, while a district already filled in is left alone.
            if (string.IsNullOrEmpty(laoDong.Matinh_NN) && !string.IsNullOrEmpty(laoDong.Matinh_KS))
            {
                laoDong.Matinh_NN = laoDong.Matinh_KS;
                laoDong.TenTinh_NN = laoDong.TenTinh_KS;
            }
            if (string.IsNullOrEmpty(laoDong.Mahuyen_NN) && !string.IsNullOrEmpty(laoDong.Mahuyen_KS))
            {
                laoDong.Mahuyen_NN = laoDong.Mahuyen_KS;
                laoDong.TenHuyen_NN = laoDong.TenHuyen_KS;
            }
            if (string.IsNullOrEmpty(laoDong.Maxa_NN) && !string.IsNullOrEmpty(laoDong.Maxa_KS))
            {
                laoDong.Maxa_NN = laoDong.Maxa_KS;
                laoDong.TenXa_NN = laoDong.TenXa_KS;
            }
        }

        protected override void InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand band0 = e.Layout.Bands[0];
            Infragistics.Win.UltraWinGrid.UltraGrid u = (Infragistics.Win.UltraWinGrid.UltraGrid)sender;

            #region Columns band0

            // Gives the Matinh_HK column a drop-down of every province, holding Ma and showing
            // Ten.
            UIGridColumn.CheckColumn_And_SetData(u, _mapName.NameProperty(s => s.Matinh_HK),
                UIValueList.CreateValueList(
                    ((IBaseDmService<dmTinh, string>)FX.Core.IoC.Resolve<IdmTinhService>()).GetAll(),
                    TinhBaseEntry.MAP_NAME.Ma,
                    TinhBaseEntry.MAP_NAME.Ten,
                    false), 0);

            // The MaTinh_CMND column gets the same province list, though ValidateData later blanks
            // this field on each labourer it processes.
            UIGridColumn.CheckColumn_And_SetData(u, _mapName.NameProperty(s => s.MaTinh_CMND),
                UIValueList.CreateValueList(
                    ((IBaseDmService<dmTinh, string>)FX.Core.IoC.Resolve<IdmTinhService>()).GetAll(),
                    TinhBaseEntry.MAP_NAME.Ma,
                    TinhBaseEntry.MAP_NAME.Ten, false), 0);

            #endregion

            #region phòng ban

            // The department list is read for the current unit every time the layout is built, so
            // new departments appear the next time the grid is laid out.
            band0.Columns[_mapName.NameProperty(s => s.MaPhongBan)].ValueList = UIValueList.CreateValueList(FX.Core.IoC.Resolve<InsPhongBan595Service>().LayDanhSachPhongBan(CurrentContext.ThongTinChung.IdDonVi), TinhBaseEntry.MAP_NAME.Ma, TinhBaseEntry.MAP_NAME.Ten, false);
            #endregion
        }

        /// <summary>
        /// huyện và xã phụ thuộc vào tỉnh
        /// </summary>
        protected override void ValueListToRowByActive(Infragistics.Win.UltraWinGrid.UltraGridRow ultraRow, Infragistics.Win.UltraWinGrid.UltraGridCell activeCell = null)
        {
            //Thông tin người lao động
            if (activeCell == null || activeCell.Column.Key == _mapName.NameProperty(s => s.Matinh_HK))
            {
                // With no active cell both refreshes run. A province change rebuilds the district
                // list, and the commune refresh below is keyed to the district cell. Each refresh
                // is skipped unless UIGrid.CheckRow accepts the listed cells.
                if (UIGrid.CheckRow(ultraRow, _mapName.NameProperty(s => s.Matinh_HK), _mapName.NameProperty(s => s.Mahuyen_HK)))
                    UIValueList.GetVlstAuto(ultraRow.Cells[_mapName.NameProperty(s => s.Matinh_HK)], ultraRow.Cells[_mapName.NameProperty(s => s.Mahuyen_HK)], Cap.Huyen, null, null);
            }
            if (activeCell == null || activeCell.Column.Key == _mapName.NameProperty(s => s.Mahuyen_HK))
            {
                if (UIGrid.CheckRow(ultraRow, _mapName.NameProperty(s => s.Matinh_HK), _mapName.NameProperty(s => s.Mahuyen_HK), _mapName.NameProperty(s => s.Maxa_HK)))
                    UIValueList.GetVlstAuto(ultraRow.Cells[_mapName.NameProperty(s => s.Matinh_HK)], ultraRow.Cells[_mapName.NameProperty(s => s.Mahuyen_HK)], Cap.Xa, ultraRow.Cells[_mapName.NameProperty(s => s.Maxa_HK)], null);
            }
        }

        #endregion


        public override void FileMau()
        {
            // Copies the payroll template workbook out of the folder named by the resource under
            // the startup path, to a location the user picks.
            FilePathProcess.SaveDialogCopyFile(Resources.tkTK1_1_TS_FileMau, "Bảng lương đơn vị.xlsx", System.Windows.Forms.Application.StartupPath + "\\" + Resources.tkTK1_1_TS_FileMau + "\\" + "Bảng lương đơn vị.xlsx");
        }

        public override bool ValidateData()
        {
            // Commits any cell still being edited, so each ListObject holds the latest values
            // before checks and field overwrites run.
            base.ugDanhSach.UpdateData();

            bool result = false;

            try
            {
                Properties.Resources.ratio.ToBitmap().Dispose();
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in this.ugDanhSach.Rows.GetRowEnumerator(Infragistics.Win.UltraWinGrid.GridRowType.DataRow, null, null))
                {
                    if (row.Band.Key == _mapName.NameProperty(s => s.ListTK1TS_PhuLuc_595))
                    {
                        // Validated before the member check, but the result is only used when the
                        // appendix already has member rows.
                        var isValid1 = this.ValidateToRow<TK1TS_PhuLuc_595, TK1TS_PhuLuc_595_Model>(row);

                        // An appendix with no member rows is treated as valid after it receives
                        // one member built from its parent labourer's name, birth, ID and place
                        // data, marked NguoiThamGia = 1.
                        bool isValid = (row.ChildBands[0].Rows.Count) > 0;

                        if (!isValid)
                        {
                            TK1TS_PhuLuc_595_Model pl = (TK1TS_PhuLuc_595_Model)row.ListObject;
                            D02TS_LaoDong_595_HN_Model laoDong = (D02TS_LaoDong_595_HN_Model)row.ParentRow.ListObject;
                            pl.ListThanhVien_595 = new List<TK1TS_ThanhVien_595_Model>
                            {
                                new TK1TS_ThanhVien_595_Model
                                {
                                    HoTen = laoDong.HoTen,
                                    Matinh_KS = laoDong.Matinh_KS,
                                    Mahuyen_KS = laoDong.Mahuyen_KS,
                                    Maxa_KS = laoDong.Maxa_KS,
                                    NguoiThamGia = 1,
                                    NgaySinh = laoDong.NgaySinh,
                                    CMND = laoDong.CMND,
                                    GioiTinh = laoDong.GioiTinh
                                }
                            };
                            // Rebinds so the grid shows the new member row.
                            bindingSource.ResetBindings(false);
                        }
                        else if (!isValid1)
                            continue;

                        // Any one valid row is enough to make the whole method return true; false
                        // only when no row at all passes.
                        result = true;
                        row.ParentRow.ExpandAll();
                        continue;
                    }

                    if (row.Band.Key == _mapName_TK1TS_PhuLuc_595_Model.NameProperty(s => s.ListThanhVien_595))
                    {
                        if (!this.ValidateToRow<TK1TS_ThanhVien_595, TK1TS_ThanhVien_595_Model>(row))
                            continue;
                        result = true;
                        row.ParentRow.ParentRow.ExpandAll();

                        continue;
                    }

                    // Rows from any other band are skipped.
                    if (row.Band.Key != typeof(D02TS_LaoDong_595_HN_Model).Name)
                        continue;

                    // A labourer row passes if either domain type validates it. The second check
                    // is not run when the first passes.
                    bool isValid4 = this.ValidateToRow<JALRERO.Core595.Domain.D02_TS.D02TS_LaoDong_595, JALRERO.Core595.Model.D02TS_LaoDong_595_HN_Model>(row)
                        || this.ValidateToRow<JALRERO.Core595.Domain.TK1_TS.TK1TS_LaoDong_595, JALRERO.Core595.Model.D02TS_LaoDong_595_HN_Model>(row);

                    var d02 = (JALRERO.Core595.Model.D02TS_LaoDong_595_HN_Model)row.ListObject;

                    // Every labourer row that is reached is stamped with Loai 5 and has its note
                    // rebuilt from the phone number, whether or not it validated.
                    d02.Loai = 5;
                    // With the ini key set to "1", a phone of "0901" gives the note "_SD0901";
                    // with any other value the note is just "0901".
                    if (JALRERO.Frm.Utils.IniFile.Instance.Read("LayGetServicesHD", null) == "1")
                        d02.Ghichu = "_SD" + d02.SoDienThoai;
                    else
                        d02.Ghichu = d02.SoDienThoai;

                    // Clears the ID-card issue data, allowance, rate, region and hospital fields
                    // on each labourer before saving.
                    d02.NgayCapCMND = string.Empty;
                    d02.NoiCapCMND = string.Empty;
                    d02.MaTinh_CMND = string.Empty;
                    d02.PhuCapBosung = null;
                    d02.PhuCapCV = null;
                    d02.PhuCapCV_ = null;
                    d02.PhuCapCV_DK = null;
                    d02.PhuCapLuong = null;
                    d02.PhuCapTNNghe = null;
                    d02.PhuCapTNNghe_DK = null;
                    d02.PhuCapTNVK = null;
                    d02.PhuCapTNVK_DK = null;
                    d02.PA = null;
                    d02.TyleDong = null;
                    d02.MavungSS = null;
                    d02.MavungLTT = null;
                    d02.MaTinhBenhVien = null;
                    d02.MaBenhVien = null;

                    // Holds only when StringUtil.IsNull holds for both MasoJALRERO and
                    // Maho_Giadinh and the labourer has no appendix. Such a row counts as valid
                    // even when both validations fail.
                    bool daDuyetKhongcoLuong = StringUtil.IsNull(d02.MasoJALRERO) && d02.ListTK1TS_PhuLuc_595.Count < 1 && StringUtil.IsNull(d02.Maho_Giadinh);
                    if (isValid4 || daDuyetKhongcoLuong)
                    {
                        result = true;
                        if (daDuyetKhongcoLuong)
                        {
                            // The empty appendix added here is not validated in this pass, because
                            // the enumerator's rows were taken before the rebind.
                            d02.ListTK1TS_PhuLuc_595 = new List<TK1TS_PhuLuc_595_Model> { new TK1TS_PhuLuc_595_Model() };
                            bindingSource.ResetBindings(false);
                        }
                    }

                    // Sends the unit, login and current department entry to the service; an empty
                    // reply leaves MaPhongBan unchanged, any other reply replaces it.
                    string ketqua = _phongBanService.TaoPhongBanTheoTen(CurrentContext.ThongTinChung.IdDonVi, CurrentContext.ThongTinChung.TenDangNhap, d02.MaPhongBan);
                    if (string.IsNullOrEmpty(ketqua))
                        continue;

                    d02.MaPhongBan = ketqua;
                }
                return result;
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
                // Any exception is shown to the user in a message box, and the method still
                // returns true.
                return true;
            }
        }

        /// <summary>
        /// Key 0 holds the payroll workbook, key 1 the form workbook and key 2 its PDF, each built
        /// by appending a resource name to the startup path.
        /// </summary>
        protected override Dictionary<int, List<string>> GetTeamplate()
        {
            Dictionary<int, List<string>> list = new Dictionary<int, List<string>>();
            List<string> listTK1_MS1 = new List<string>()
                {
                    Application.StartupPath + $@"{Resources.tkTK1_1_TS_FileMau}/Bảng lương đơn vị.xlsx"
                };
            list.Add(0, listTK1_MS1);
            list.Add(1, new List<string>() { Application.StartupPath + $@"{Resources.TK_1_TS}.xlsx" });
            list.Add(2, new List<string>() { Application.StartupPath + $@"{Resources.TK_1_TS}_ip.pdf" });
            return list;
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on an explicit dispose, then lets the base form
            // release the inherited grid and binding source.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region code tự động sinh

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoTheDRAROLOR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoToBiaSoJALRERO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoToRoiSoJALRERO)).BeginInit();
            this.pnHeader.ClientArea.SuspendLayout();
            this.pnHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // ugDanhSach
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            this.ugDanhSach.DisplayLayout.Appearance = appearance1;
            this.ugDanhSach.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.ugDanhSach.DisplayLayout.BorderStyleCaption = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ugDanhSach.DisplayLayout.CaptionAppearance = appearance2;
            this.ugDanhSach.DisplayLayout.CellHottrackInvalidationStyle = Infragistics.Win.UltraWinGrid.CellHottrackInvalidationStyle.Never;
            this.ugDanhSach.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.White;
            this.ugDanhSach.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.ugDanhSach.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            appearance3.BackColor = System.Drawing.Color.Blue;
            appearance3.BackColor2 = System.Drawing.Color.Blue;
            this.ugDanhSach.DisplayLayout.Override.HeaderAppearance = appearance3;
            this.ugDanhSach.DisplayLayout.UseFixedHeaders = true;
            //
            // tkTK1_MS1
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "tkTK1_MS1";
            ((System.ComponentModel.ISupportInitialize)(this.txtSoTheDRAROLOR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoToBiaSoJALRERO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoToRoiSoJALRERO)).EndInit();
            this.pnHeader.ClientArea.ResumeLayout(false);
            this.pnHeader.ClientArea.PerformLayout();
            this.pnHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #endregion
    }

}
