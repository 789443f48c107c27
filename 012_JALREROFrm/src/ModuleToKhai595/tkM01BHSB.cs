using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.M01BHSB;
using JALRERO.Core595.Model;
using JALRERO.Frm.ModuleToKhai595.HoSoHuongCheDo;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using JALRERO.Service595.Model;
using FX.Core;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace JALRERO.Frm.ModuleToKhai595
{
    public partial class tkM01BHSB : UcBase595
    {
        protected M01BHSB_Model_595_Service model;
        #region[Khai báo biến]

        public PropertyDefault<M01BHSB_595_Model> _property_M01BHSB_595_Model;
        M01BHSB_ThongTinKhac_595 _thongTinKhac;
        IcfgThongTinChungService _icfgThongTinChungService;
        bool _dataChanging = false;
        #endregion

        #region[Khai báo control]
        private Panel pan_DSKhamBenh;
        private UltraLabel lab_ParentTerm;
        private UltraTextEditor txt_ParentTerm;
        private UltraLabel lab_ParentDate;
        private UltraTextEditor txt_ParentDate;
        private UltraLabel lab_ParentObject;
        private UltraLabel lab_ParentCorpName;
        private UltraTextEditor txt_ParentCorpName;
        private UltraFlowLayoutManager ultraFlowLayoutManager3;
        private UltraFlowLayoutManager ultraFlowLayoutManager6;
        private UltraPanel ultraPanel5;
        private UltraLabel ultraLabel6;
        private UltraLabel ultraLabel8;
        private UltraLabel ultraLabel9;
        private UltraPanel pan_BHTaiNan;
        private UltraPanel pan_BenhNgheNghiep;
        private UltraTextEditor txt_DcCuTru;
        private UltraTextEditor txt_DienThoai;
        private UltraLabel ultraLabel5;
        private LinkLabel link_XemTruoc;
        private CheckBox chk_BoSungChiTietGiamDinh;
        private UltraTextEditor txt_Benh;
        private UltraLabel ultraLabel1;
        private CheckBox chk_HueDieuTri;

        #endregion

        private bool DefaulSaveNoUpdateInfo
        {
            get
            {
                return _dataChanging;
            }
            set
            {
                _dataChanging = value;
            }
        }

        protected override Dictionary<string, int> DefaulNameSheetExcel()
        {
            return model.GetNameSheet().ToDictionary(k => k.Name, v => v.Position);
        }

        private void NumberOfDaysAbsent_ValueChanged(object sender, EventArgs e)
        {
            var lstSource = (sender as List<M01BHSB_595_Model>);
            if (lstSource == null) return;
            for (int i = 0; i < lstSource.Count; i++)
            {
                if (lstSource[i] == null) continue;
                int? slNghiWork = lstSource[i].TongSoNgay;
                if (slNghiWork.HasValue && slNghiWork.GetValueOrDefault() != 0) continue;
                AppMessageBox.MessageWarning(MsgKey.MsgTongSLNghioVuotQuaQuyDinh);
            }
        }

        private void ugDanhSach_ClickCell(object sender, CellEventArgs e)
        {
            ControlUtils.SetSelectionStyle(sender as UltraGrid);
        }

        private void ugDanhSach_DoubleClickCell(object sender, CellEventArgs e)
        {
            if (e.Cell == null)
                return;
            var name = e.Cell.Column.Tag.ToString();
            var actions = GetTypesInNamespace(Assembly.GetExecutingAssembly(), name);
            for (var i = 0; i < actions.Length; i++)
            {
                if (actions[i].BaseType == typeof(FormDialogBase))
                {
                    var detailType = (M01BHSB_595_Model)e.Cell.Row.ListObject;
                    FormDialogBase action = (FormDialogBase)Activator.CreateInstance(actions[i], new object[] { detailType });
                    action.ShowDialog();
                    e.Cell.Row.Refresh(RefreshRow.FireInitializeRow);
                }
            }
        }

        private Type[] GetTypesInNamespace(Assembly assembly, string nameSpace)
        {
            return assembly.GetTypes().Where(t => String.Equals(t.Namespace, nameSpace, StringComparison.Ordinal)).ToArray();
        }

        protected override bool LoadData()
        {
            try
            {
                bindingSource.DataSource = model.Load2();
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.LogException(ex, LogFileType.TEXT, "");
                return false;
            }
        }

        protected override void LoadInfo(object data)
        {
            cfgThongTinChung org = null;
            try
            {
                _thongTinKhac = (M01BHSB_ThongTinKhac_595)(data ?? model.LoadThongTinKhac());
                _thongTinKhac = _thongTinKhac ?? new M01BHSB_ThongTinKhac_595();
                if (string.IsNullOrWhiteSpace(_thongTinKhac.TenDonVi))
                    _thongTinKhac.TenDonVi = model.GetHoSoLoad().TenDonVi;
                _icfgThongTinChungService = IoC.Resolve<IcfgThongTinChungService>();
                org = _icfgThongTinChungService.GetByMaDonVi(model.GetMaDonVi());
                if (org != null)
                {

                    _thongTinKhac.DienThoai = string.IsNullOrWhiteSpace(_thongTinKhac.DienThoai) ? org.DienThoai : _thongTinKhac.DienThoai;
                    _thongTinKhac.MaDonVi = string.IsNullOrWhiteSpace(_thongTinKhac.MaDonVi) ? org.MaDonVi : _thongTinKhac.MaDonVi;
                    _thongTinKhac.MaTinh = string.IsNullOrWhiteSpace(_thongTinKhac.MaTinh) ? org.MaTinh : _thongTinKhac.MaTinh;
                    _thongTinKhac.MaHuyen = string.IsNullOrWhiteSpace(_thongTinKhac.MaHuyen) ? model.GetHoSoLoad().MaHuyen : _thongTinKhac.MaHuyen;
                }
                ControlUtils.DayDuLieuLenControl(this, _thongTinKhac);
                if (BaseImportHelper.Instance.CheckStatus(_thongTinKhac.RowState) == 1)
                { chk_HueDieuTri.Checked = true; }
                else
                {
                    chk_HueDieuTri.Checked = false;
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogException(ex, LogFileType.TEXT, "");
            }
        }

        bool CheckRequiredCell(UltraGridCell cell)
        {
            string invalidState = "Không được phép trống!";
            var result = false;
            if (String.IsNullOrWhiteSpace(cell.Value.ToString()) && cell.Activation == Activation.AllowEdit)
            {
                ControlUtils.SetHighlightCell(Highlight, UgDanhSach, cell, invalidState);
                result = true;
            }
            else
            {
                ControlUtils.UnSetHighlightCell(Highlight, UgDanhSach, cell);
            }
            return result;
        }

        private bool CheckRegexCell(UltraGridCell cell, string reg, bool isrequire = true)
        {
            bool ret = false;
            string invalidState = "Không hợp lệ!";
            if (isrequire && String.IsNullOrWhiteSpace(cell.Value.ToString()))
            {
                return true;
            }
            if (!Utils.Utility.Common.RegularCheck(cell.Value.ToString(), reg) && cell.Activation == Activation.AllowEdit)
            {
                ControlUtils.SetHighlightCell(Highlight, UgDanhSach, cell, invalidState);
                ret = false;
            }
            else
            {
                ControlUtils.UnSetHighlightCell(Highlight, UgDanhSach, cell);
                ret = true;
            }
            return ret;
        }
    }
}
