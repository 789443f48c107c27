/*
 * Hosts a declaration grid whose rows are M01BHSB_595_Model objects. LoadData fills the binding
 * source from the model service. LoadInfo fills the header controls from stored extra information
 * and tops up blank fields from the organisation's configuration. Double-clicking a cell opens
 * each dialog class found in the namespace that the cell's column tag names, passing it the row
 * object. Two cell checkers highlight invalid editable cells but return opposite senses:
 * CheckRequiredCell gives true for a violation, CheckRegexCell gives true for a valid value.
 */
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
        /// <summary>
        /// Model service used by LoadData, LoadInfo and DefaulNameSheetExcel, each without a null
        /// check, so it has to be assigned before any of them runs.
        /// </summary>
        protected M01BHSB_Model_595_Service model;
        #region[Khai báo biến]

        /// <summary>
        /// Subclasses pass property expressions to NameProperty on this object to get the key of
        /// the matching grid column.
        /// </summary>
        public PropertyDefault<M01BHSB_595_Model> _property_M01BHSB_595_Model;
        /// <summary>
        /// Header data that LoadInfo builds and pushes into the controls; once LoadInfo has passed
        /// its first two statements this is never null.
        /// </summary>
        M01BHSB_ThongTinKhac_595 _thongTinKhac;
        IcfgThongTinChungService _icfgThongTinChungService;
        /// <summary>
        /// Backing field of DefaulSaveNoUpdateInfo; it stays false until something sets that
        /// property.
        /// </summary>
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

        /// <summary>
        /// ToDictionary throws on a repeated sheet name, so GetNameSheet must give distinct
        /// nameShetExcel values; entries ("A",0) and ("B",1) give {A:0, B:1}.
        /// </summary>
        protected override Dictionary<string, int> DefaulNameSheetExcel()
        {
            return model.GetNameSheet().ToDictionary(k => k.nameShetExcel, v => v.numberSheetExcel);
        }

        /// <summary>
        /// Treats the sender as a list of rows and shows one warning box for each non-null row
        /// whose TongSoNgay is null or zero; a sender that is not such a list does nothing. For
        /// example, rows with totals 3, null and 0 show two boxes.
        /// </summary>
        private void NumberOfDaysAbsent_ValueChanged(object sender, EventArgs e)
        {
            var lstSource = (sender as List<M01BHSB_595_Model>);
            if (lstSource == null) return;
            for (int i = 0; i < lstSource.Count; i++)
            {
                if (lstSource[i] == null) continue;
                int? slNghiWork = lstSource[i].TongSoNgay;
                if (slNghiWork.HasValue && slNghiWork.GetValueOrDefault() != 0) continue;
                MessageBox.Show("Tổng số ngày nghỉ vượt quá quy định!", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Selects the active row on a single click, so the whole row is highlighted along with the
        /// clicked cell.
        /// </summary>
        private void ugDanhSach_ClickCell(object sender, CellEventArgs e)
        {
            var grid = sender as UltraGrid;
            if (grid != null && grid.ActiveRow != null)
                grid.ActiveRow.Selected = true;
        }

        private void ugDanhSach_DoubleClickCell(object sender, CellEventArgs e)
        {
            if (e.Cell == null)
                return;
            // The column's own Tag takes precedence over its header's Tag. The text is compared
            // ordinally as an exact namespace, so types in sub-namespaces are not picked up.
            var name = Convert.ToString(e.Cell.Column.Tag ?? e.Cell.Column.Header.Tag);
            var actions = GetTypesInNamespace(Assembly.GetExecutingAssembly(), name);
            for (var i = 0; i < actions.Length; i++)
            {
                // A type qualifies only when its direct base is FormDialogBase; a dialog that
                // derives through an intermediate class is skipped. Each match needs a constructor
                // that takes the row object. It is shown modally and then disposed, and the row is
                // refreshed with FireInitializeRow so InitializeRow handlers see any changes the
                // dialog made.
                if (actions[i].BaseType == typeof(FormDialogBase))
                {
                    var detailType = (M01BHSB_595_Model)e.Cell.Row.ListObject;
                    FormDialogBase action = (FormDialogBase)Activator.CreateInstance(actions[i], new object[] { detailType });
                    action.ShowDialog();
                    action.Dispose();
                    e.Cell.Row.Refresh(RefreshRow.FireInitializeRow);
                }
            }
        }

        private Type[] GetTypesInNamespace(Assembly assembly, string nameSpace)
        {
            return assembly.GetTypes().Where(t => String.Equals(t.Namespace, nameSpace, StringComparison.Ordinal)).ToArray();
        }

        /// <summary>
        /// On success the binding source takes the new list. On failure the exception is logged,
        /// the previous data source stays in place, and false is returned to the base class.
        /// </summary>
        protected override bool LoadData()
        {
            try
            {
                bindingSource.DataSource = (List<M01BHSB_595_Model>)model.LoadData("", false);
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
                return false;
            }
        }

        protected override void LoadInfo(object data)
        {
            cfgThongTinChung org = null;
            try
            {
                // Data passed in takes precedence; only a null argument makes the model load the
                // stored info. A null result then becomes an empty object, so the steps below
                // never see null.
                _thongTinKhac = (M01BHSB_ThongTinKhac_595)(data ?? model.LoadInfo());
                _thongTinKhac = _thongTinKhac ?? new M01BHSB_ThongTinKhac_595();
                // MaDonVi is filled from the current context first, so org.DauMaDonVi below fills
                // it only when the context's code is blank as well.
                if (string.IsNullOrWhiteSpace(_thongTinKhac.MaDonVi))
                    _thongTinKhac.MaDonVi = CurrentContext.ThongTinChung.MaDonVi;
                _icfgThongTinChungService = IoC.Resolve<IcfgThongTinChungService>();
                org = _icfgThongTinChungService.GetByIdDonVi(model.dot_ke_khai.to_chuc_id);
                // Each organisation value fills only a blank field; values already stored are
                // kept.
                if (org != null)
                {

                    _thongTinKhac.SoTaiKhoan = string.IsNullOrWhiteSpace(_thongTinKhac.SoTaiKhoan) ? org.SoTaiKhoan : _thongTinKhac.SoTaiKhoan;
                    _thongTinKhac.MoTai = string.IsNullOrWhiteSpace(_thongTinKhac.MoTai) ? org.MoTai : _thongTinKhac.MoTai;
                    _thongTinKhac.ChiNhanh = string.IsNullOrWhiteSpace(_thongTinKhac.ChiNhanh) ? org.ChiNhanh : _thongTinKhac.ChiNhanh;
                    _thongTinKhac.MaDonVi = string.IsNullOrWhiteSpace(_thongTinKhac.MaDonVi) ? org.DauMaDonVi : _thongTinKhac.MaDonVi;
                    _thongTinKhac.ThuTruongDonVi = string.IsNullOrWhiteSpace(_thongTinKhac.ThuTruongDonVi) ? org.NguoiKy : _thongTinKhac.ThuTruongDonVi;
                }
                // Controls are filled only after every default has been applied. KemHoSoGiay is
                // mapped to its checkbox separately, which is checked only for the value 1.
                ControlUtils.DayDuLieuLenControl(this, _thongTinKhac);
                chkKemHoSoGiay.Checked = _thongTinKhac.KemHoSoGiay == 1;
            }
            catch (Exception ex)
            {
                // A failure is only logged; no error reaches the caller, and controls may keep
                // their earlier content.
                LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
            }
        }

        /// <summary>
        /// Returns true when the cell is blank and editable, meaning the check is violated, and
        /// highlights it with the message; otherwise it clears the cell's highlight. Cells that are
        /// not AllowEdit are never flagged, even when blank.
        /// </summary>
        bool CheckRequiredCell(UltraGridCell cell)
        {
            string invalidState = "Không được phép trống!";
            var result = false;
            if (String.IsNullOrWhiteSpace(cell.Value.ToString()) && cell.Activation == Activation.AllowEdit)
            {
                Highlight.HighlightGrid_Cell(UgDanhSach, cell, invalidState);
                result = true;
            }
            else
            {
                Highlight.HighlightGrid_CellClear(UgDanhSach, cell);
            }
            return result;
        }

        /// <summary>
        /// Returns true when the value is acceptable, the opposite sense to CheckRequiredCell. When
        /// isrequire is false, a blank value passes at once without clearing an earlier highlight.
        /// A non-matching editable cell is highlighted and fails, while a non-matching cell that is
        /// not AllowEdit counts as valid. IsMatch finds an unanchored pattern anywhere in the
        /// value: the pattern \d{10} accepts "x0123456789y".
        /// </summary>
        private bool CheckRegexCell(UltraGridCell cell, string reg, bool isrequire = true)
        {
            bool ret = false;
            string invalidState = "Không hợp lệ!";
            if (!isrequire && String.IsNullOrWhiteSpace(cell.Value.ToString()))
            {
                return true;
            }
            if (!System.Text.RegularExpressions.Regex.IsMatch(cell.Value.ToString(), reg) && cell.Activation == Activation.AllowEdit)
            {
                Highlight.HighlightGrid_Cell(UgDanhSach, cell, invalidState);
                ret = false;
            }
            else
            {
                Highlight.HighlightGrid_CellClear(UgDanhSach, cell);
                ret = true;
            }
            return ret;
        }
    }
}
