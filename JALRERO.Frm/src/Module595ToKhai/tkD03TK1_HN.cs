using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.D03_TS;
using JALRERO.Core595.Domain.TK1_TS;
using JALRERO.Core595.Model;
using JALRERO.Data.Validate;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using JALRERO.Frm.Properties;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace JALRERO.Frm.Module595ToKhai
{
    public class tkD03TK1_HN : tkD03_HN
    {
        public tkD03TK1_HN(tkDotKeKhai dotKeKhai, tkDotKeKhai_ToKhai tkDotKeKhaiToKhai) : base(dotKeKhai, tkDotKeKhaiToKhai)
        {
            InitializeComponent();
        }

        #region Khai báo
        //Service
        IdmTinhService _idmTinhService;
        IdmHuyenService _idmHuyenService;
        IdmXaService _idmXaService;

        private System.ComponentModel.IContainer components;

        #endregion

        #region Sự kiện
        /// <summary>
        /// Kiểm tra dữ liệu nhập
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool ValidateData()
        {
            ugDanhSach.UpdateData();

            //Check TextBox
            bool isError = false;

            #region Control

            var controlInputs = new Dictionary<Control, InputType>
            {
                { cbbLoaiDoiTuong, InputType.CBBGrid}
            };

            if (Highlight.TextBox(controlInputs, true) && !CurrentContext.ThongTinChung.DiaBanHN)
                isError = true;

            #endregion
            try
            {
                Properties.Resources.IconError.ToBitmap().Dispose();
                //Validate Grid
                foreach (UltraGridRow row in ugDanhSach.Rows.GetRowEnumerator(GridRowType.DataRow, null, null))
                {
                    bool rowError = false;
                    if (row.Band.Key == typeof(D03TS_LaoDong_595_Model).Name)
                    {
                        bool errorD03 = this.ValidateToRow<D03TS_LaoDong_595, D03TS_LaoDong_595_Model>(row);
                        var laoDong = (D03TS_LaoDong_595_Model)row.ListObject;
                        if (string.IsNullOrEmpty(laoDong.MasoJALRERO))
                            laoDong.Tk1_Save = true;
                        bool errorTK1 = false;
                        if (laoDong.Tk1_Save)
                            errorTK1 = this.ValidateToRow<TK1TS_LaoDong_595, D03TS_LaoDong_595_Model>(row);
                        if (errorD03 | errorTK1)
                        {
                            rowError = true;
                            isError = true;
                        }
                    }
                    else if (row.Band.Key == _mapName.NameProperty(t => t.ListTK1TS_PhuLuc_595))
                    {
                        var laoDong = (D03TS_LaoDong_595_Model)row.ParentRow.ListObject;
                        if (laoDong.Tk1_Save && !string.IsNullOrEmpty(laoDong.MasoJALRERO))
                        {
                            rowError = this.ValidateToRow<TK1TS_PhuLuc_595, TK1TS_PhuLuc_595_Model>(row);
                            var control = new Dictionary<string, CauHinhCotGrid>();
                            control.Add(_mapName.NameProperty(t => t.Matinh_HK), new CauHinhCotGrid { KeyCot = _mapName.NameProperty(t => t.Matinh_HK), CheckNotNull = true, CheckNotInList = true });
                            control.Add(_mapName.NameProperty(t => t.Mahuyen_HK), new CauHinhCotGrid { KeyCot = _mapName.NameProperty(t => t.Mahuyen_HK), CheckNotNull = true, CheckNotInList = true });
                            control.Add(_mapName.NameProperty(t => t.Maxa_HK), new CauHinhCotGrid { KeyCot = _mapName.NameProperty(t => t.Maxa_HK), CheckNotNull = true, CheckNotInList = true });
                            var controlBand = new Dictionary<int, Dictionary<string, CauHinhCotGrid>>();
                            controlBand.Add(0, control);
                            rowError |= Highlight.ValidateToRow<TK1TS_PhuLuc_595, TK1TS_PhuLuc_595_Model>(ugDanhSach, row, controlBand);
                            if (rowError)
                            {
                                isError = true;
                                row.ParentRow.ExpandAll();
                            }
                        }
                    }
                    else if (row.Band.Key == _mapName_TK1TS_PhuLuc_595_Model.NameProperty(t => t.ListThanhVien_595))
                    //PL02
                    {
                        var laoDong = (D03TS_LaoDong_595_Model)row.ParentRow.ParentRow.ListObject;
                        if (laoDong.Tk1_Save && !string.IsNullOrEmpty(laoDong.MasoJALRERO))
                        {
                            rowError = this.ValidateToRow<TK1TS_ThanhVien_595, TK1TS_ThanhVien_595_Model>(row);
                            if (rowError)
                            {
                                isError = true;
                                row.ParentRow.ParentRow.ExpandAll();
                            }
                        }
                    }

                    if (rowError)
                        Highlight.HighlightGrid_Row(UgDanhSach, row, "");
                    else
                        Highlight.HighlightGrid_RowClear(UgDanhSach, row);
                }
                return isError;
            }
            catch (Exception ex)
            {

                LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
                return true;
            }
        }
        #endregion

        #region Phương thức
        /// <summary>
        /// Lưu dữ liệu
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool SaveData()
        {
            List<D03TS_LaoDong_595_Model> lstPhuLuc2 = (List<D03TS_LaoDong_595_Model>)this.bindingSource.DataSource;
#if WHO04001HN
            if ((int)txtSoTheDRAROLOR.Value == 0)
            {
                int soTheDRAROLOR = lstPhuLuc2.Where(t => t.PA == who04001HN.Model.ModelDanhMucCauHinh.KieuLoaiHoGiaDinh
                                                      || t.PA == who04001HN.Model.ModelDanhMucCauHinh.KieuLoaiHoNhanhNha).Count();
                txtSoTheDRAROLOR.Value = soTheDRAROLOR;
            }
#endif
            string message = "";
            double dLuongCoSo = 0;
            if (double.TryParse(cbbLuongCoSo.Text, out dLuongCoSo))
            {
                foreach (var item in lstPhuLuc2)
                {
                    if (item.Tiendong == 0)
                        item.Tiendong = dLuongCoSo;
                }
            }
            var ttk = new D03TS_ThongTinKhac_595();
            ttk.SoTheDRAROLOR = (int)txtSoTheDRAROLOR.Value;
            ttk.LuongCoSo = cbbLuongCoSo.Value == null ? 0 : (ulong)cbbLuongCoSo.Value.ToString().ConvertStringToDoubleVN();
            ttk.LoaiDoiTuong = this.cbbLoaiDoiTuong.Value == null ? "" : this.cbbLoaiDoiTuong.Value.ToString();
            //Add phòng ban
            var _PhongBan = FX.Core.IoC.Resolve<InsPhongBan595Service>();

            foreach (var item in lstPhuLuc2)
            {
                var structCode = (string)_PhongBan.TaoPhongBanTheoTen(CurrentContext.ThongTinChung.IdDonVi, CurrentContext.ThongTinChung.TenDangNhap, item.MaPhongBan);
                if (string.IsNullOrEmpty(structCode))
                    continue;
                item.MaPhongBan = structCode;
            }
            return model.Update(_model.IdDelete, lstPhuLuc2, ttk, null, out message, null);
        }
        /// <summary>
        /// Danh sách template
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override Dictionary<int, List<string>> GetTeamplate()
        {
            return new Dictionary<int, List<string>>
            {
                { 0, new List<string>{ Application.StartupPath + $@"{Resources.XML_Template_D03_MD05_JALRERO}"} },
                { 1, new List<string>{ Application.StartupPath + $@"{Resources.XML_Template_Upload_MD05_JALRERO}" } },
                { 2, new List<string>{ Application.StartupPath + $@"{Resources.XML_Template_Upload_MD07_JALRERO}" } },
            };
        }
        /// <summary>
        /// Hủy đối tượng
        /// </summary>
        /// <param name="disposing"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Code generate
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
        #endregion
    }
}
