namespace JALRERO.Frm.Module595ToKhai {
    using JALRERO.Core;
    using JALRERO.Core595;
    using JALRERO.Core595.Domain;
    using JALRERO.Core595.Domain.D02_TS;
    using JALRERO.Core595.Domain.TK1_TS;
    using JALRERO.Core595.Model;
    using JALRERO.Frm;
    using JALRERO.Frm.Module595ToKhai;
    using JALRERO.Interfaces595;
    using JALRERO.Interfaces595.Model;
    using JALRERO.Service595;
    using JALRERO.Utils;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;
    using FX.Core;

    public partial class tkD02_HN : UcBase595 {
        protected D02TS_Model_595_HNService model;

        private IContainer components = null;

        protected UltraLabel lbTit;
        protected UltraLabel ultraLabel1;
        protected UltraNumericEditor txtSoTheDRAROLOR;
        protected UltraLabel lbDoiTuongThamGia;
        protected UltraNumericEditor txtSoToBiaSoJALRERO;
        protected UltraLabel lbLuongCoSo;
        protected UltraNumericEditor txtSoToRoiSoJALRERO;
        private LinkLabel linkLabel1;
        private UltraPanel ultraPanel1;
        private LinkLabel linkLabel2;
        protected UltraPanel pnHeader;
        private UltraPanel ultraPanel2;
        private UltraPanel ultraPanel3;
        private UltraPanel ultraPanel4;
        protected UltraGrid ugDanhSach;
        private UltraTextEditor txtSoCMND;
        protected UltraLabel ultraLabel3;
        protected UltraLabel ultraLabel2;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool SaveData() {
            D02TS_ThongTinKhac_595 thongTinKhac;
            List<D02TS_LaoDong_595_HN_Model> items = null;
            InsPhongBan595Service svPhongBan;
            string madvi;

            thongTinKhac = new D02TS_ThongTinKhac_595();
            if ((this.txtSoTheDRAROLOR.Value != null)) {
                thongTinKhac.SoTheDRAROLOR = ((int?)this.txtSoTheDRAROLOR.Value);
            }

            if ((this.txtSoToBiaSoJALRERO.Value != null)) {
                thongTinKhac.SoToBiaSoJALRERO = ((int?)this.txtSoToBiaSoJALRERO.Value);
            }

            if ((this.txtSoToRoiSoJALRERO.Value != null)) {
                thongTinKhac.SoToRoiSoJALRERO = ((int?)this.txtSoToRoiSoJALRERO.Value);
            }

#if D02TS_SOCMND
            thongTinKhac.SoCMND = this.txtSoCMND.Text;
#endif
            items = ((List<D02TS_LaoDong_595_HN_Model>)(this.bindingSource.DataSource));
            svPhongBan = FX.Core.IoC.Resolve<InsPhongBan595Service>();
            foreach (D02TS_LaoDong_595_HN_Model itemModel in items) {
                madvi = ((string)(svPhongBan.TaoPhongBanTheoTen(CurrentContext.ThongTinChung.IdDonVi, CurrentContext.ThongTinChung.TenDangNhap, itemModel.MaPhongBan)));
                if (string.IsNullOrEmpty(madvi)) {
                    continue;
                }

                itemModel.MaPhongBan = madvi;
            }

            string msg = "";
            return ((BaseModel)this.model).Update(this._model.IdDelete, items, thongTinKhac, null, out msg, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool ValidateData() {
            bool result;

            this.ugDanhSach.UpdateData();
            result = false;
            try {
                Cursor.Current = Cursors.WaitCursor;
                foreach (UltraGridRow row in this.ugDanhSach.Rows.GetRowEnumerator(GridRowType.DataRow, null, null)) {
                    string bandKey = row.Band.Key;
                    if (bandKey == _mapName.NameProperty<List<TK1TS_PhuLuc_595_Model>>(x => x.ListTK1TS_PhuLuc_595)) {
                        if (this.ValidateToRow<TK1TS_PhuLuc_595, TK1TS_PhuLuc_595_Model>(row)) {
                            result = true;
                            row.ParentRow.ExpandAll();
                        }
                        continue;
                    }

                    if (bandKey == _mapName_TK1TS_PhuLuc_595_Model.NameProperty<List<TK1TS_ThanhVien_595_Model>>(x => x.ListThanhVien_595)) {
                        if (this.ValidateToRow<TK1TS_ThanhVien_595, TK1TS_ThanhVien_595_Model>(row)) {
                            result = true;
                            row.ParentRow.ParentRow.ExpandAll();
                        }
                        continue;
                    }

                    if (bandKey != typeof(D02TS_LaoDong_595_HN_Model).Name) {
                        continue;
                    }

                    bool coLoi = this.ValidateToRow<D02TS_LaoDong_595, D02TS_LaoDong_595_HN_Model>(row)
                        || this.ValidateToRow<TK1TS_LaoDong_595, D02TS_LaoDong_595_HN_Model>(row);
                    D02TS_LaoDong_595_HN_Model itemObject = (D02TS_LaoDong_595_HN_Model)row.ListObject;
                    itemObject.Dienthoai_LH = itemObject.SoDienThoai;

                    if (itemObject != null
                        && !string.IsNullOrEmpty(itemObject.PA)
                        && ListPhuongAn.GiamHan.Where(x => x != null).Any(x => x.ma == itemObject.PA)) {
                        UltraGridCell cell = row.Cells["SoDienThoai"];
                        Highlight.HighlightGrid_CellClear(this.ugDanhSach, cell);
                        if (string.IsNullOrEmpty(itemObject.SoDienThoai)) {
                            Highlight.HighlightGrid_Cell(this.ugDanhSach, cell, "Không thể để trống!");
                            coLoi = true;
                        }
                        else if (!IsPhoneNumber(itemObject.SoDienThoai)) {
                            Highlight.HighlightGrid_Cell(this.ugDanhSach, cell, "Không phải là số điện thoại!");
                            coLoi = true;
                        }
                    }

                    if (coLoi) {
                        result = true;
                        Highlight.HighlightGrid_Row(UgDanhSach, row, "");
                    }
                    else {
                        Highlight.HighlightGrid_RowClear(UgDanhSach, row);
                    }
                }

                return result;
            }
            catch (Exception exception) {
                ShowLogWinForm.ShowException_MessageBox(exception, false, "");
                return true;
            }
        }

        /// <summary>
        /// Tải thông tin
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void LoadInfo(object data) {
            try {
                D02TS_ThongTinKhac_595 thongtinKhac = (D02TS_ThongTinKhac_595)((data != null) ? data : ((BaseModel)this.model).LoadInfo());
                thongtinKhac = System.ObjectUtil.CloneObject<D02TS_ThongTinKhac_595>(thongtinKhac);

                if ((thongtinKhac != null)) {
                    this.txtSoToBiaSoJALRERO.Value = thongtinKhac.SoToBiaSoJALRERO;
                    this.txtSoTheDRAROLOR.Value = thongtinKhac.SoTheDRAROLOR;
                    this.txtSoToRoiSoJALRERO.Value = thongtinKhac.SoToRoiSoJALRERO;
#if D02TS_SOCMND
                    this.txtSoCMND.Text = thongtinKhac.SoCMND;
#endif
                }
            }
            catch (Exception exception) {
                ShowLogWinForm.ShowException_MessageBox(exception, false, "");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool LoadData() {
            try {
                this.bindingSource.DataSource = ((BaseModel)this.model).LoadData("", false);
                return true;
            }
            catch (Exception exception) {
                LogFile.LogExceptionToFile(exception, LogFileType.Error, "");
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override Dictionary<int, List<string>> GetTeamplate() {
            List<string> templates = new List<string> { Application.StartupPath + string.Format("\\Resources\\binh_quan\\{0}", "tkD02_HN.xlsx") };

            return new Dictionary<int, List<string>> { { 0, templates } };
        }
    }
}
