using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using JALRERO.Data.Validate;
using Infragistics.Win.Misc;
using JALRERO.Core595;
using JALRERO.Core595.Domain.D03_TS;
using JALRERO.Core595.Model;
using System.Data;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using FX.Core;
using JALRERO.Interfaces595.Model;
using System.Linq;


namespace JALRERO.Frm.Module595ToKhai
{
    public partial class tkD03 : JALRERO.Frm.UcBase595
    {
        public tkD03(JALRERO.Core595.Domain.tkDotKeKhai dotKeKhai, JALRERO.Core595.Domain.tkDotKeKhai_ToKhai tkDotKeKhaiToKhai) : base(dotKeKhai, tkDotKeKhaiToKhai)
        {
            InitializeComponent();
            _model = new D03TS_Model_595_Service(dotKeKhai);
            base._model = _model;
            UgDanhSach = ugDanhSach;
            LoadEvenGrid();
        }

        private D03TS_Model_595_Service _model = new D03TS_Model_595_Service();
        private System.ComponentModel.IContainer components;
        protected Infragistics.Win.Misc.UltraPanel ultraPanel2;
        protected Infragistics.Win.Misc.UltraLabel lbTit;
        protected Infragistics.Win.Misc.UltraLabel ultraLabel1;
        protected Infragistics.Win.UltraWinEditors.UltraNumericEditor txtSoTheDRAROLOR;
        protected Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;
        protected Infragistics.Win.UltraWinGrid.UltraCombo cbbLuongCoSo;
        protected Infragistics.Win.Misc.UltraLabel lbLuongCoSo;
        protected Infragistics.Win.Misc.UltraLabel ultraLabel2;
        protected Infragistics.Win.UltraWinEditors.UltraComboEditor cbbLoaiDoiTuong;
        protected System.Windows.Forms.Label lb_ghichu;
        private PropertyDefault<D03TS_LaoDong_595_Model> _propertyDefLaoDong595Model = new PropertyDefault<D03TS_LaoDong_595_Model>();

        private Infragistics.Win.Misc.UltraButton btnCheckError;
        private System.Windows.Forms.CheckBox chkAutoErrorNumber;

        protected Infragistics.Win.Misc.UltraLabel ultraLabel3;
        protected Infragistics.Win.UltraWinEditors.UltraComboEditor cbbHinhThucTinh;

        /// <summary>
        /// File mẫu
        /// </summary>
        public override void FileMau()
        {
            FilePathProcess.FileMau("Mau_D03TS.xlsm", "D03");
        }

        /// <summary>
        /// Thực hiện bộ lỗi tự tạo
        /// </summary>
        public override bool SaveData()
        {
            D03TS_ThongTinKhac_595 tt = new JALRERO.Core595.Domain.D03_TS.D03TS_ThongTinKhac_595();
            tt.SoTheDRAROLOR = Convert.ToInt32(this.txtSoTheDRAROLOR.Value);
            tt.LuongCoSo = (this.cbbLuongCoSo.Value == null) ? 0 : (ulong)decimal.Parse(this.cbbLuongCoSo.Value.ToString());
            tt.LoaiDoiTuong = (this.cbbLoaiDoiTuong.Value == null) ? "" : this.cbbLoaiDoiTuong.Value.ToString();
            tt.HinhThucTinh = (this.cbbHinhThucTinh.Value == null) ? "" : this.cbbHinhThucTinh.Value.ToString();
            var listModel = (List<D03TS_LaoDong_595_Model>)this.bindingSource.List;

#if NO_JALRERO_DEBT_LIST
            // The debt check (InsPhongBan595Service.LayMaLoi_NoJALRERO, the row's MaLoiTen) exists in no file: left out.
            var service = FX.Core.IoC.Resolve<InsPhongBan595Service>();
            string maloi;
            // loại lỗi 1) thuộc đối tượng nợ JALRERO
            foreach (var item in listModel)
            {
                maloi = service.LayMaLoi_NoJALRERO(MyUCBase.MA_DON_VI, MyUCBase.MaPhongBanHienTai, item);
                if (!string.IsNullOrEmpty(maloi)) item.MaLoiTen = maloi;
            }
#endif
            string error = "";
            return this._model.Update(_model.IdDelete, listModel, tt, null, out error, null);
        }

        #region Validate
        public override bool ValidateData()
        {
            bool result = false;
            if (bindingSource.List == null)
                return false;

            this.ugDanhSach.UpdateData();

            IDictionary<Control, InputType> input = new Dictionary<Control, InputType>(){
                {cbbLoaiDoiTuong, InputType.Empty},
                {cbbHinhThucTinh,InputType.Empty},
            };
            if (Highlight.TextBox(input, true))
            {
                result = true;
            }

            try
            {
                var dataRows = this.ugDanhSach.Rows.GetRowEnumerator(GridRowType.DataRow, null, null);
                foreach (UltraGridRow item in dataRows)
                {
                    if (item.ListObject.GetType() != typeof(D03TS_LaoDong_595_Model))
                        continue;
                    if (!ValidateToRow<D03TS_LaoDong_595, D03TS_LaoDong_595_Model>(item))
                        continue;
                    result = true;
                }
                return result;
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
                return true;
            }
        }
        #endregion

        protected override void LoadInfo(object data)
        {
            try
            {
                var info = ObjectUtil.CloneObject<D03TS_ThongTinKhac_595>((D03TS_ThongTinKhac_595)(data ?? this._model.LoadInfo()));
                if (info != null)
                {
                    this.txtSoTheDRAROLOR.Value = info.SoTheDRAROLOR;
                    this.cbbLoaiDoiTuong.Value = info.LoaiDoiTuong;
                    if (info.LuongCoSo != 0)
                        this.cbbLuongCoSo.Value = (double)info.LuongCoSo;
                    this.KiemTraCapNhatLaiGiaTriLoai(info.LoaiDoiTuong);

                    //Hình thức tính DSNNL
                    this.cbbHinhThucTinh.Value = info.HinhThucTinh;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
            }
        }
        #region LoadData
        protected override bool LoadData()
        {
            try
            {
                this.bindingSource.DataSource = this._model.LoadData(string.Empty, false);
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
                return false;
            }
        }
        protected override void AfterBindingData()
        {
            if (this.cbbLoaiDoiTuong.Value != null)
                this.KiemTraCapNhatLaiGiaTriLoai(this.cbbLoaiDoiTuong.Value.ToString());
        }
        protected override Dictionary<int, List<string>> GetTeamplate()
        {
            return new Dictionary<int, List<string>>()
            {
                { 0,new  List<string>{Application.StartupPath + string.Format(@"\Template\Export{0}.xlsx", "D03")}},
            };
        }
        #endregion

        #region Grid helper
        protected override void InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            try
            {
                var band = e.Layout.Bands[0];
                var propertyDef = new PropertyDefault<D03TS_LaoDong_595_Model>();
                band.Columns[propertyDef.NameProperty(x => x.MaTinh_CMND)].ValueList = UIValueList.CreateValueList(FX.Core.IoC.Resolve<IdmTinhService>().GetAll(), "ma", "ten", false);
                band.Columns[propertyDef.NameProperty(x => x.MavungSS)].ValueList = UIValueList.CreateValueList(ma_vung_ss_type.GetEnums().ToList(), "value", "name", false);
                band.Columns[propertyDef.NameProperty(x => x.Loai)].ValueList = UIValueList.CreateValueList(FX.Core.IoC.Resolve<IdmLoaiService>().GetAll().Where(l=>l.ma=="01" || l.ma == "10" || l.ma =="05"|| l.ma =="42").ToList(), "ma", "ten", false);
                band.Columns[propertyDef.NameProperty(x => x.MaPhongBan)].ValueList = UIValueList.CreateValueList(FX.Core.IoC.Resolve<InsPhongBan595Service>().LayDanhSachPhongBan(CurrentContext.ThongTinChung.IdDonVi), "ma", "ten", false);
                band.Columns[propertyDef.NameProperty(x => x.NguoiThamGiaDRAROLORSo)].ValueList = UIValueList.GetValueListEnum<JALRERO.Enum.NguoiThamGiaSo>();
                this.InitializeLayout_D03(sender, e);
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
            }
        }
        protected virtual void InitializeLayout_D03(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
           
        }
       
        #endregion
    }
}
