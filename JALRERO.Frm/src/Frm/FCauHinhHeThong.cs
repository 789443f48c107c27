/*
 * Shows a fixed dialog where the current unit's settings are edited (a region row, a base amount,
 * two option sets and an industry code), saves them through IcfgThongTinChungService and mirrors
 * them into CurrentContext.ThongTinChung. The constructor builds the controls, binds the combos in
 * LoadAllForm and then fills them from the stored record in GetDonviByID. Once the form is first
 * shown and idle, a worker thread repeats the gateway login to refresh the SMS fields in
 * CurrentContext while a modal waiting form blocks input. btnLuuThay_Click checks the inputs with
 * Validate, inserts or updates the record, pushes the industry to the gateway and copies the saved
 * values back into the shared context.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace JALRERO.Frm.Frm
{
    using JALRERO.Frm.Base;
    using JALRERO.Frm.Utils;
    using JALRERO.Utils;

    /// <summary>
    /// Dialog form derived from FGiaoDienMau; apart from the highlight helper, its state lives in
    /// the controls and in the shared CurrentContext.ThongTinChung.
    /// </summary>
    public class FCauHinhHeThong
  : FGiaoDienMau
    {
        /// <summary>
        /// Marks invalid controls with a message; created after InitializeComponent and before
        /// LoadAllForm, and cleared at the start of each load and each Validate call.
        /// </summary>
        private readonly JALRERO.Frm.Utils.ValidateHighlight validate;
        /// <summary>
        /// Designer container, released in Dispose(bool).
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraButton btnLuuThay;
        private Infragistics.Win.Misc.UltraButton btnHuyThay;
        private Infragistics.Win.Misc.UltraPanel pnlMain;
        private Infragistics.Win.Misc.UltraLabel lblCachTinhLuong;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optCachTinhLuong;
        private Infragistics.Win.Misc.UltraLabel lblPhuongThucNhap;
        private Infragistics.Win.Misc.UltraLabel lblLuongCoSo;
        private Infragistics.Win.Misc.UltraLabel lblMucLuongToiThieuVung;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optPhuongThucNhap;
        private Infragistics.Win.UltraWinGrid.UltraCombo cboMucLuongToiThieuVung;
        private Infragistics.Win.UltraWinGrid.UltraCombo cboLuongCoSo;
        private Infragistics.Win.Misc.UltraLabel lblNganhNghe;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboNganhNghe;

        public object SelectMaDv { get; private set; }
        public bool ValidData { get; private set; }

        /// <summary>
        /// Order matters: the controls must exist before validate wraps the form, and LoadAllForm
        /// binds the data sources before GetDonviByID selects rows in them.
        /// </summary>
        public FCauHinhHeThong()
        {
            InitializeComponent();
            validate = new JALRERO.Frm.Utils.ValidateHighlight(this);
            LoadAllForm();
        }

        /// <summary>
        /// Defers the login refresh to the first Idle event, so it starts only after the form has
        /// been shown and its pending messages handled; exceptions are reported in a message box
        /// instead of propagating.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            try
            {

                base.OnShown(e);
                Application.Idle += HandleIdleEvent;
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex);
            }
        }
        private void HandleIdleEvent(object sender, System.EventArgs e)
        {
            try
            {
                // Unsubscribing first makes the handler run once; Idle fires every time the queue
                // empties, so without this the waiting dialog would open again and again.
                Application.Idle -= HandleIdleEvent;
                Show_Waiting();
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex);
            }
        }

        /// <summary>
        /// Runs CallWaitingClose on a separate thread while the UI thread sits in the modal
        /// waitingForm; the worker closes that form when it finishes, ShowDialog returns, and Join
        /// then waits for the thread to end.
        /// </summary>
        private void Show_Waiting()
        {
            FLoading1 waitingForm = new FLoading1();

            Thread t1 = new Thread(() => CallWaitingClose(waitingForm));
            t1.Start();
            waitingForm.ShowDialog(this);
            t1.Join();
        }
        /// <summary>
        /// Repeats the gateway login with the stored account and encrypted password and, when an
        /// organization comes back, copies its SMS fields into CurrentContext.ThongTinChung; a null
        /// result resets lst_sms_sdt to an empty list. It runs off the UI thread, so exceptions are
        /// caught here and the waiting form is closed in finally on every path.
        /// </summary>
        private void CallWaitingClose(FLoading1 waitingForm)
        {
            try
            {
                JALRERO.Utils.MessageReturn win_messageReturnObj = new JALRERO.Utils.MessageReturn();
                // Preset before the call because the gateway receives it by ref and may overwrite
                // it.
                win_messageReturnObj.OutEnum = JALRERO.Utils.EnumMessageReturn.ketnoithanhcong;

                DataObject.Organization data_win_organization = JALRERO.Utils.ConnectGateway.DangNhap(CurrentContext.ThongTinChung.TaiKhoan, CurrentContext.ThongTinChung.MatKhauMaHoa, ref win_messageReturnObj);
                System.Web.Script.Serialization.JavaScriptSerializer serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                // ConectGateway return Data
                if (data_win_organization != null)
                {
                    CurrentContext.ThongTinChung.sms_so_thang = data_win_organization.sms_so_thang;
                    CurrentContext.ThongTinChung.sms_ngay_bat_dau = data_win_organization.sms_ngay_bat_dau;
                    CurrentContext.ThongTinChung.sms_ngay_ket_thuc = data_win_organization.sms_ngay_ket_thuc;
                    // A null sms_trang_thai becomes the default value of its type.
                    CurrentContext.ThongTinChung.sms_trang_thai = data_win_organization.sms_trang_thai.GetValueOrDefault();
                    // sms_sdt holds a JSON array of strings that becomes lst_sms_sdt; when
                    // IsNotNull rejects it, the previous list is left as it was.
                    if (StringUtil.IsNotNull(data_win_organization.sms_sdt))
                    {
                        CurrentContext.ThongTinChung.lst_sms_sdt = serializer.Deserialize<List<string>>(data_win_organization.sms_sdt);
                    }
                    return;
                }
                CurrentContext.ThongTinChung.lst_sms_sdt = new List<string>();
                return;
            }
            catch (Exception ex) { ShowLogWinForm.ShowException_MessageBox(ex); }
            finally
            { this.MyInvoke(() => { waitingForm.Close(); }); }

        }
        /// <summary>
        /// Binds the three combos to their sources and then calls GetDonviByID to select the stored
        /// values; any failure, such as a missing column key or an empty source, is shown in a
        /// message box and skips the remaining steps.
        /// </summary>
        public void LoadAllForm()
        {
            try
            {
                {
                    // The column keys below must exist on the items of lstLuong; MaVung is hidden
                    // but is still what GetDonviByID compares when finding the stored region.
                    cboMucLuongToiThieuVung.DataSource = JALRERO.Frm.Base.LstMucLuongToiThieuVung.lstLuong;
                    cboMucLuongToiThieuVung.DisplayMember = "TenVung";
                    cboMucLuongToiThieuVung.DisplayLayout.Bands[0].Columns["MaVung"].Hidden = true;
                    cboMucLuongToiThieuVung.DisplayLayout.Bands[0].Columns["MaVung"].Header.Caption = "Mã vùng";
                    cboMucLuongToiThieuVung.DisplayLayout.Bands[0].Columns["MaVung"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    cboMucLuongToiThieuVung.DisplayLayout.Bands[0].Columns["TenVung"].Header.Caption = "Tên Vùng";
                    cboMucLuongToiThieuVung.DisplayLayout.Bands[0].Columns["TenVung"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    cboMucLuongToiThieuVung.DisplayLayout.Bands[0].Columns["SoTien"].Header.Caption = "Số tiền";
                    JALRERO.Frm.Utils.UIGridColumn.FormatTien(cboMucLuongToiThieuVung.DisplayLayout.Bands[0].Columns["SoTien"]);
                    cboMucLuongToiThieuVung.DisplayLayout.Bands[0].Columns["SoTien"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    cboMucLuongToiThieuVung.DisplayLayout.Bands[0].Columns["SoTien"].Width = 250;
                    cboMucLuongToiThieuVung.DisplayLayout.Bands[0].Columns["SoTienHienThi"].Header.Caption = "Số tiền hiển thị";
                    cboMucLuongToiThieuVung.DisplayLayout.Bands[0].Columns["SoTienHienThi"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    cboMucLuongToiThieuVung.DisplayLayout.Bands[0].Columns["GhiChu"].Header.Caption = "Ghi chú";
                    cboMucLuongToiThieuVung.DisplayLayout.Bands[0].Columns["GhiChu"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                }
                {
                    // Display and value both use the SoTien property name, so Value is the amount
                    // itself, which btnLuuThay_Click later unboxes as a double.
                    cboLuongCoSo.DataSource = JALRERO.Service595.Model.LuongCoSoModel.LstTyLeDongModels;
                    cboLuongCoSo.DisplayMember = JALRERO.Service595.Model.LuongCoSoModel.mapTLD.NameProperty(x => x.SoTien);
                    cboLuongCoSo.ValueMember = JALRERO.Service595.Model.LuongCoSoModel.mapTLD.NameProperty(x => x.SoTien);
                    JALRERO.Frm.Utils.UICombo.CreateUltraCombo(cboLuongCoSo,
                        JALRERO.Service595.Model.LuongCoSoModel.mapTLD.NameProperty(x => x.SoTien),
                        JALRERO.Service595.Model.LuongCoSoModel.mapTLD.NameProperty(x => x.SoTien),
                        JALRERO.Frm.Utils.FixColumnCombo.LuongCoSo());
                    // Preselects the first amount as the default; an empty list makes this index
                    // fail and jumps to the catch.
                    cboLuongCoSo.SelectedRow = cboLuongCoSo.Rows[0];
                }
                if (validate != null)
                {
                    validate.ClearAllHighlight();
                }

                // Industry entries come from a JSON file under the application folder; ten_file
                // serves as both text and value, so the saved ma_nghanh_nghe is that string.
                cboNganhNghe.DataSource = JsonUtils.GetFileListObjectJson<JALRERO.Core.Domain.dmBase>(Application.StartupPath + string.Format(@"\Core595Lib\api\HelpDropDown\{0}", "DmFileMau.txt"));
                cboNganhNghe.DisplayMember = "ten_file";
                cboNganhNghe.ValueMember = "ten_file";
                // No industry is preselected; GetDonviByID sets one only when the stored record
                // has it.
                cboNganhNghe.Value = null;
                GetDonviByID();
            }
            catch (Exception ex) { ShowLogWinForm.ShowException_MessageBox(ex); }
        }

        /// <summary>
        /// Loads the unit's stored configuration by IdDonVi, only when a user name is set, and
        /// pushes each non-empty field into its control. Without a stored record, both option sets
        /// are cleared and the region row is taken from CurrentContext.MaVung.
        /// </summary>
        public void GetDonviByID()
        {
            int index = 0;
            try
            {
                // lấy dữ liệu ban đầu
                if (validate != null)
                {
                    validate.ClearAllHighlight();
                }

                if (CurrentContext.ThongTinChung.TenDangNhap != null)
                {
                    var Core595cfgThongTinChung_dll = (JALRERO.Core595.Domain.cfgThongTinChung)FX.Core.IoC.Resolve<JALRERO.Interfaces595.IcfgThongTinChungService>().GetByIdDonVi(CurrentContext.ThongTinChung.IdDonVi);
                    if (Core595cfgThongTinChung_dll != null)
                    {
                        if (Core595cfgThongTinChung_dll.muc_luong_co_so != null)
                        {
                            // Zero or negative amounts leave the first row that LoadAllForm chose.
                            if (Core595cfgThongTinChung_dll.muc_luong_co_so > 0)
                            {
                                cboLuongCoSo.Value = Core595cfgThongTinChung_dll.muc_luong_co_so.Value;
                            }
                        }
                        // Stored cach_tinh_luong drives optPhuongThucNhap and phuong_thuc_nhap
                        // drives optCachTinhLuong; btnLuuThay_Click writes them back with the same
                        // pairing, so both places must change together.
                        int cachTinhLuong;
                        if (!string.IsNullOrEmpty(Core595cfgThongTinChung_dll.cach_tinh_luong) && int.TryParse(Core595cfgThongTinChung_dll.cach_tinh_luong, out cachTinhLuong))
                        {
                            optPhuongThucNhap.CheckedIndex = cachTinhLuong;
                        }

                        int phuongThucNhap;
                        if (!string.IsNullOrEmpty(Core595cfgThongTinChung_dll.phuong_thuc_nhap) && int.TryParse(Core595cfgThongTinChung_dll.phuong_thuc_nhap, out phuongThucNhap))
                        {
                            optCachTinhLuong.CheckedIndex = phuongThucNhap;
                        }

                        if (!string.IsNullOrEmpty(Core595cfgThongTinChung_dll.ma_nghanh_nghe))
                        {
                            cboNganhNghe.Value = Core595cfgThongTinChung_dll.ma_nghanh_nghe;
                        }
                        if (!string.IsNullOrEmpty(Core595cfgThongTinChung_dll.ma_vung))
                        {
                            // Scans every region; index is the 1-based position, so the matching
                            // row is Rows[index - 1]. The loop does not stop at a match, so with
                            // duplicate codes the last one is selected.
                            foreach (JALRERO.Frm.Base.MucLuongToiThieuVung item in JALRERO.Frm.Base.LstMucLuongToiThieuVung.lstLuong)
                            {
                                index = JALRERO.Frm.Base.LstMucLuongToiThieuVung.lstLuong.IndexOf(item) + 1;
                                if (item.MaVung.Equals(Core595cfgThongTinChung_dll.ma_vung))
                                {
                                    cboMucLuongToiThieuVung.Text = item.TenVung;
                                    cboMucLuongToiThieuVung.SelectedRow = cboMucLuongToiThieuVung.Rows[index - 1];
                                }
                            }

                        }
                    }
                    else
                    {
                        optPhuongThucNhap.CheckedIndex = -1;
                        optCachTinhLuong.CheckedIndex = -1;

                        if (CurrentContext.ThongTinChung.MaVung != null)
                        {
                            // MaVung is parsed as a 1-based row number: "02" parses to 2 and
                            // selects Rows[1]; a non-numeric or out-of-range value throws and is
                            // reported by the catch.
                            cboMucLuongToiThieuVung.SelectedRow = cboMucLuongToiThieuVung.Rows[int.Parse(CurrentContext.ThongTinChung.MaVung) - 1];
                        }
                    }
                }

            }
            catch (Exception ex) { ShowLogWinForm.ShowException_MessageBox(ex); }
        }


        /// <summary>
        /// Wired to optPhuongThucNhap.ValueChanged. The base amount and the second option set are
        /// enabled only for the first and third items (index 0 or 2), and disabled for the second
        /// item or when nothing is selected.
        /// </summary>
        private void rbtTaoMau_Enter(object sender, EventArgs e)
        {
            lblLuongCoSo.Enabled = optPhuongThucNhap.CheckedIndex == 0 || optPhuongThucNhap.CheckedIndex == 2;
            cboLuongCoSo.Enabled = optPhuongThucNhap.CheckedIndex == 0 || optPhuongThucNhap.CheckedIndex == 2;
            lblCachTinhLuong.Enabled = optPhuongThucNhap.CheckedIndex == 0 || optPhuongThucNhap.CheckedIndex == 2;
            optCachTinhLuong.Enabled = optPhuongThucNhap.CheckedIndex == 0 || optPhuongThucNhap.CheckedIndex == 2;
        }

        /// <summary>
        /// Returns true when something is invalid, so callers stop on true. Every failing control
        /// is highlighted, except that with no optPhuongThucNhap choice the method returns at once
        /// without checking optCachTinhLuong.
        /// </summary>
        public bool Validate()
        {
            bool returnValue = false;
            validate.ClearAllHighlight();
            if (cboMucLuongToiThieuVung.SelectedRow == null)
            {
                validate.HighlightSet(cboMucLuongToiThieuVung, "Chọn mức lương tối thiểu vùng");
                returnValue = true;
            }
            if (cboNganhNghe.Value == null || StringUtil.IsNull(cboNganhNghe.Value.ToString()))
            {
                validate.HighlightSet(cboNganhNghe, "Chọn mức lương tối thiểu vùng");
                returnValue = true;
            }

            if (optPhuongThucNhap.CheckedIndex < 0)
            {
                validate.HighlightSet(optPhuongThucNhap, "Phương thức nhập mẫu C12do định dạng Excel");
                returnValue = true;
                return returnValue;
            }

            // optCachTinhLuong is required only for index 0 or 2, the same cases in which
            // rbtTaoMau_Enter enables it; with index 1 it may stay at -1.
            if (optPhuongThucNhap.CheckedIndex == 0 || optPhuongThucNhap.CheckedIndex == 2)
            {
                if (optCachTinhLuong.CheckedIndex < 0)
                {
                    validate.HighlightSet(optCachTinhLuong, "Cách tính lương");
                    returnValue = true;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Saves the form. After Validate passes, it loads the unit's record, inserts when none
        /// exists or its ID is empty, and updates otherwise. It then sends the industry to the
        /// gateway and refreshes CurrentContext.ThongTinChung, showing the success message only if
        /// the gateway update did not return false.
        /// </summary>
        private void btnLuuThay_Click(object sender, EventArgs e)
        {
            JALRERO.Core595.Domain.cfgThongTinChung _object = null;
            bool isNew = false;
            string mucLuongCu = "";
            try
            {
                if (Validate())
                {
                    return;
                }

                var Core595cfgThongTinChung_dll = FX.Core.IoC.Resolve<JALRERO.Interfaces595.IcfgThongTinChungService>();
                _object = (JALRERO.Core595.Domain.cfgThongTinChung)Core595cfgThongTinChung_dll.GetByIdDonVi(CurrentContext.ThongTinChung.IdDonVi);
                isNew = true;
                if (_object == null)
                {
                    _object = new JALRERO.Core595.Domain.cfgThongTinChung();
                }
                else
                {
                    // A record without an ID is treated as new; one with an ID is reloaded by key,
                    // and if that reload finds nothing the save is abandoned with a notice.
                    isNew = string.IsNullOrEmpty(_object.ID);
                    if (!isNew)
                    {
                        _object = Core595cfgThongTinChung_dll.Getbykey(_object.ID);
                        if (_object == null)
                        {
                            System.Windows.Forms.ZMessageNotify.OkInformation("Không tìm thấy cấu hình của đơn vị !", "Thông báo");
                            return;
                        }
                    }
                }

                // CheckedIndex values are stored as strings, not the items' DataValues:
                // optCachTinhLuong's items carry "1" and "2" but save as "0" and "1", and an
                // unchecked set saves "-1".
                _object.cach_tinh_luong = optPhuongThucNhap.CheckedIndex.ToString();
                _object.phuong_thuc_nhap = optCachTinhLuong.CheckedIndex.ToString();

                mucLuongCu = "";
                if (cboMucLuongToiThieuVung.SelectedRow != null)
                {
                    var item = (JALRERO.Frm.Base.MucLuongToiThieuVung)cboMucLuongToiThieuVung.SelectedRow.ListObject;
                    _object.ma_vung = item.MaVung;
                    mucLuongCu = item.TenVung;
                }
                if (cboNganhNghe.Value != null)
                {
                    _object.ma_nghanh_nghe = cboNganhNghe.Value.ToString();
                }
                if (cboLuongCoSo.Value != null)
                {
                    // The unboxing cast requires the combo value to be a boxed double; any other
                    // type throws and lands in the catch.
                    _object.muc_luong_co_so = (double)cboLuongCoSo.Value;
                }
                _object.amnd_officer = CurrentContext.ThongTinChung.TenDangNhap;
                _object.amnd_date = DateTime.Now;

                // The insert or update runs inside a transaction that is committed right after the
                // write; the CurrentContext changes below happen only once that commit has
                // returned.
                var tranKey = Core595cfgThongTinChung_dll.BeginTran();
                if (isNew)
                {
                    // New records get a fresh GUID string as ID and are tied to the current unit
                    // through to_chuc_id.
                    _object.ID = Guid.NewGuid().ToString();
                    _object.amnd_type = "I";
                    _object.amnd_state = "Modified";
                    _object.to_chuc_id = CurrentContext.ThongTinChung.IdDonVi;
                    Core595cfgThongTinChung_dll.CreateNew(_object);
                    Core595cfgThongTinChung_dll.CommitTran(tranKey);
                }
                else
                {
                    _object.amnd_type = "U";
                    Core595cfgThongTinChung_dll.Update(_object);
                    Core595cfgThongTinChung_dll.CommitTran(tranKey);
                }

                // Normalises the region code to two characters in the context: "3" becomes "03",
                // while "03" is kept.
                if (_object.ma_vung.Length == 2)
                {
                    CurrentContext.ThongTinChung.MaVung = _object.ma_vung;
                }
                else
                {
                    CurrentContext.ThongTinChung.MaVung = "0" + _object.ma_vung;
                }

                // Stays true when no industry is chosen, so the gateway call is skipped and the
                // success message still shows.
                bool isUpdated = true;
                if (cboNganhNghe.Value != null)
                {
                    CurrentContext.ThongTinChung.ma_nghanh_nghe = (string)cboNganhNghe.Value;

                    var org = new DataObject.Organization();
                    org.ma_nganh_nghe = CurrentContext.ThongTinChung.ma_nghanh_nghe;
                    org.ten_nganh_nghe = cboNganhNghe.Text;
                    org.to_chuc_id = CurrentContext.ThongTinChung.IdDonVi;
                    org.add_info_5 = "LuuTaiCah";

                    // Called after the database commit, so a false result leaves the record saved
                    // but suppresses the success message.
                    isUpdated = JALRERO.Utils.ConnectGateway.CapNhatThongTinTaiKhoan(org, CurrentContext.ThongTinChung.TaiKhoan, CurrentContext.ThongTinChung.MatKhauMaHoa);
                }

                // cập nhật lại tên vùng
                CurrentContext.ThongTinChung.TenVung = mucLuongCu;

                int parsedValue;
                // TryParse guards the enum casts, which keep the crossed pairing from the save
                // above; a stored "-1" parses and is cast as -1.
                if (StringUtil.IsNotNull(_object.cach_tinh_luong) && int.TryParse(_object.cach_tinh_luong, out parsedValue))
                {
                    CurrentContext.ThongTinChung.cach_tinh_luong = (JALRERO.Enum.CachTinhLuong)int.Parse(_object.cach_tinh_luong);
                }
                if (StringUtil.IsNotNull(_object.phuong_thuc_nhap) && int.TryParse(_object.phuong_thuc_nhap, out parsedValue))
                {
                    CurrentContext.ThongTinChung.phuong_thuc_nhap = (JALRERO.Enum.PhuongThucNhap)int.Parse(_object.phuong_thuc_nhap);
                }

                if (isUpdated)
                {
                    if (isNew)
                    {
                        System.Windows.Forms.ZMessageNotify.OkInformation("Lưu thành công !", "Thông báo");
                    }
                    else
                    {
                        System.Windows.Forms.ZMessageNotify.OkInformation("Đã lưu !", "Thông báo");
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading, writing or calling the gateway shows the exception
                // and then a generic notice.
                ShowLogWinForm.ShowException_MessageBox(ex);
                System.Windows.Forms.ZMessageNotify.OkInformation("Có lỗi khi cập nhật !", "Thông báo");
            }
        }

        /// <summary>
        /// Closing is done by disposing the form directly.
        /// </summary>
        private void btnHuyThay_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }

        private void btnXemThu_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Disposes the designer components, then lets the base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the items of both option sets, the appearance of the two UltraCombo
        /// grids, and the Click and ValueChanged handlers that tie the controls to the methods
        /// above. optPhuongThucNhap's items carry DataValues "0" to "2", equal to their indexes.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FCauHinhHeThong));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("Button1");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            this.btnLuuThay = new Infragistics.Win.Misc.UltraButton();
            this.btnHuyThay = new Infragistics.Win.Misc.UltraButton();
            this.pnlMain = new Infragistics.Win.Misc.UltraPanel();
            this.cboNganhNghe = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblNganhNghe = new Infragistics.Win.Misc.UltraLabel();
            this.cboLuongCoSo = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.lblPhuongThucNhap = new Infragistics.Win.Misc.UltraLabel();
            this.lblLuongCoSo = new Infragistics.Win.Misc.UltraLabel();
            this.lblMucLuongToiThieuVung = new Infragistics.Win.Misc.UltraLabel();
            this.optPhuongThucNhap = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.cboMucLuongToiThieuVung = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.lblCachTinhLuong = new Infragistics.Win.Misc.UltraLabel();
            this.optCachTinhLuong = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.pnlMain.ClientArea.SuspendLayout();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboNganhNghe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLuongCoSo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optPhuongThucNhap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMucLuongToiThieuVung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optCachTinhLuong)).BeginInit();
            this.SuspendLayout();
            // 
            // btnLuuThay
            // 
            appearance1.Image = resources.GetObject("appearance1.Image");
            this.btnLuuThay.Appearance = appearance1;
            this.btnLuuThay.ImageSize = new System.Drawing.Size(20, 20);
            this.btnLuuThay.Location = new System.Drawing.Point(216, 188);
            this.btnLuuThay.Name = "btnLuuThay";
            this.btnLuuThay.Size = new System.Drawing.Size(108, 30);
            this.btnLuuThay.TabIndex = 126;
            this.btnLuuThay.Text = "Lưu";
            this.btnLuuThay.Click += new System.EventHandler(this.btnLuuThay_Click);
            // 
            // btnHuyThay
            // 
            appearance2.Image = resources.GetObject("appearance2.Image");
            this.btnHuyThay.Appearance = appearance2;
            this.btnHuyThay.Location = new System.Drawing.Point(330, 188);
            this.btnHuyThay.Name = "btnHuyThay";
            this.btnHuyThay.Size = new System.Drawing.Size(99, 28);
            this.btnHuyThay.TabIndex = 127;
            this.btnHuyThay.Text = "Đóng";
            this.btnHuyThay.Click += new System.EventHandler(this.btnHuyThay_Click);
            // 
            // pnlMain
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.BackColor2 = System.Drawing.Color.Transparent;
            this.pnlMain.Appearance = appearance3;
            // 
            // pnlMain.ClientArea
            // 
            this.pnlMain.ClientArea.Controls.Add(this.cboNganhNghe);
            this.pnlMain.ClientArea.Controls.Add(this.lblNganhNghe);
            this.pnlMain.ClientArea.Controls.Add(this.cboLuongCoSo);
            this.pnlMain.ClientArea.Controls.Add(this.lblPhuongThucNhap);
            this.pnlMain.ClientArea.Controls.Add(this.lblLuongCoSo);
            this.pnlMain.ClientArea.Controls.Add(this.lblMucLuongToiThieuVung);
            this.pnlMain.ClientArea.Controls.Add(this.optPhuongThucNhap);
            this.pnlMain.ClientArea.Controls.Add(this.cboMucLuongToiThieuVung);
            this.pnlMain.ClientArea.Controls.Add(this.lblCachTinhLuong);
            this.pnlMain.ClientArea.Controls.Add(this.optCachTinhLuong);
            this.pnlMain.ClientArea.Controls.Add(this.btnHuyThay);
            this.pnlMain.ClientArea.Controls.Add(this.btnLuuThay);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(532, 227);
            this.pnlMain.TabIndex = 128;
            // 
            // cboNganhNghe
            // 
            this.cboNganhNghe.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cboNganhNghe.Location = new System.Drawing.Point(171, 156);
            this.cboNganhNghe.Name = "cboNganhNghe";
            this.cboNganhNghe.Size = new System.Drawing.Size(258, 26);
            this.cboNganhNghe.TabIndex = 145;
            // 
            // lblNganhNghe
            // 
            appearance4.TextHAlignAsString = "Right";
            appearance4.TextVAlignAsString = "Middle";
            this.lblNganhNghe.Appearance = appearance4;
            this.lblNganhNghe.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblNganhNghe.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNganhNghe.Location = new System.Drawing.Point(24, 144);
            this.lblNganhNghe.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblNganhNghe.Name = "lblNganhNghe";
            this.lblNganhNghe.Size = new System.Drawing.Size(131, 38);
            this.lblNganhNghe.TabIndex = 143;
            this.lblNganhNghe.Text = "Ngành nghề";
            // 
            // cboLuongCoSo
            // 
            appearance5.TextHAlignAsString = "Right";
            appearance5.TextVAlignAsString = "Middle";
            this.cboLuongCoSo.Appearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cboLuongCoSo.DisplayLayout.Appearance = appearance6;
            this.cboLuongCoSo.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cboLuongCoSo.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance7.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance7.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance7.BorderColor = System.Drawing.SystemColors.Window;
            this.cboLuongCoSo.DisplayLayout.GroupByBox.Appearance = appearance7;
            appearance8.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cboLuongCoSo.DisplayLayout.GroupByBox.BandLabelAppearance = appearance8;
            this.cboLuongCoSo.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance9.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance9.BackColor2 = System.Drawing.SystemColors.Control;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cboLuongCoSo.DisplayLayout.GroupByBox.PromptAppearance = appearance9;
            this.cboLuongCoSo.DisplayLayout.MaxColScrollRegions = 1;
            this.cboLuongCoSo.DisplayLayout.MaxRowScrollRegions = 1;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            appearance10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cboLuongCoSo.DisplayLayout.Override.ActiveCellAppearance = appearance10;
            appearance11.BackColor = System.Drawing.SystemColors.Highlight;
            appearance11.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cboLuongCoSo.DisplayLayout.Override.ActiveRowAppearance = appearance11;
            this.cboLuongCoSo.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cboLuongCoSo.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            this.cboLuongCoSo.DisplayLayout.Override.CardAreaAppearance = appearance12;
            appearance13.BorderColor = System.Drawing.Color.Silver;
            appearance13.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cboLuongCoSo.DisplayLayout.Override.CellAppearance = appearance13;
            this.cboLuongCoSo.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cboLuongCoSo.DisplayLayout.Override.CellPadding = 0;
            appearance14.BackColor = System.Drawing.SystemColors.Control;
            appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance14.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance14.BorderColor = System.Drawing.SystemColors.Window;
            this.cboLuongCoSo.DisplayLayout.Override.GroupByRowAppearance = appearance14;
            appearance15.TextHAlignAsString = "Left";
            this.cboLuongCoSo.DisplayLayout.Override.HeaderAppearance = appearance15;
            this.cboLuongCoSo.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cboLuongCoSo.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance16.BackColor = System.Drawing.SystemColors.Window;
            appearance16.BorderColor = System.Drawing.Color.Silver;
            this.cboLuongCoSo.DisplayLayout.Override.RowAppearance = appearance16;
            this.cboLuongCoSo.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance17.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cboLuongCoSo.DisplayLayout.Override.TemplateAddRowAppearance = appearance17;
            this.cboLuongCoSo.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cboLuongCoSo.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cboLuongCoSo.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cboLuongCoSo.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboLuongCoSo.Location = new System.Drawing.Point(171, 107);
            this.cboLuongCoSo.Name = "cboLuongCoSo";
            this.cboLuongCoSo.Size = new System.Drawing.Size(258, 27);
            this.cboLuongCoSo.TabIndex = 142;
            // 
            // lblPhuongThucNhap
            // 
            appearance18.TextHAlignAsString = "Right";
            appearance18.TextVAlignAsString = "Middle";
            this.lblPhuongThucNhap.Appearance = appearance18;
            this.lblPhuongThucNhap.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblPhuongThucNhap.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPhuongThucNhap.Location = new System.Drawing.Point(24, 40);
            this.lblPhuongThucNhap.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblPhuongThucNhap.Name = "lblPhuongThucNhap";
            this.lblPhuongThucNhap.Size = new System.Drawing.Size(131, 27);
            this.lblPhuongThucNhap.TabIndex = 137;
            this.lblPhuongThucNhap.Text = "Phương thức nhập";
            // 
            // lblLuongCoSo
            // 
            appearance19.TextHAlignAsString = "Right";
            appearance19.TextVAlignAsString = "Middle";
            this.lblLuongCoSo.Appearance = appearance19;
            this.lblLuongCoSo.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblLuongCoSo.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLuongCoSo.Location = new System.Drawing.Point(24, 109);
            this.lblLuongCoSo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblLuongCoSo.Name = "lblLuongCoSo";
            this.lblLuongCoSo.Size = new System.Drawing.Size(131, 27);
            this.lblLuongCoSo.TabIndex = 138;
            this.lblLuongCoSo.Text = "Lương cơ sở";
            // 
            // lblMucLuongToiThieuVung
            // 
            appearance20.TextHAlignAsString = "Right";
            appearance20.TextVAlignAsString = "Middle";
            this.lblMucLuongToiThieuVung.Appearance = appearance20;
            this.lblMucLuongToiThieuVung.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblMucLuongToiThieuVung.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMucLuongToiThieuVung.Location = new System.Drawing.Point(24, 6);
            this.lblMucLuongToiThieuVung.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblMucLuongToiThieuVung.Name = "lblMucLuongToiThieuVung";
            this.lblMucLuongToiThieuVung.Size = new System.Drawing.Size(131, 27);
            this.lblMucLuongToiThieuVung.TabIndex = 140;
            this.lblMucLuongToiThieuVung.Text = "Mức lương tối thiểu vùng";
            // 
            // optPhuongThucNhap
            // 
            appearance21.TextHAlignAsString = "Center";
            appearance21.TextVAlignAsString = "Middle";
            this.optPhuongThucNhap.Appearance = appearance21;
            valueListItem1.DataValue = "0";
            valueListItem1.DisplayText = "Phương thức 1";
            valueListItem2.DataValue = "1";
            valueListItem2.DisplayText = "Phương thức 2";
            valueListItem3.DataValue = "2";
            valueListItem3.DisplayText = "Phương thức 3";
            this.optPhuongThucNhap.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.optPhuongThucNhap.ItemSpacingHorizontal = 3;
            this.optPhuongThucNhap.ItemSpacingVertical = 5;
            this.optPhuongThucNhap.Location = new System.Drawing.Point(171, 40);
            this.optPhuongThucNhap.Name = "optPhuongThucNhap";
            this.optPhuongThucNhap.Size = new System.Drawing.Size(258, 27);
            this.optPhuongThucNhap.TabIndex = 136;
            this.optPhuongThucNhap.ValueChanged += new System.EventHandler(this.rbtTaoMau_Enter);
            // 
            // cboMucLuongToiThieuVung
            // 
            editorButton1.Key = "Button1";
            this.cboMucLuongToiThieuVung.ButtonsRight.Add(editorButton1);
            appearance22.BackColor = System.Drawing.SystemColors.Window;
            appearance22.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cboMucLuongToiThieuVung.DisplayLayout.Appearance = appearance22;
            this.cboMucLuongToiThieuVung.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cboMucLuongToiThieuVung.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance23.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance23.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance23.BorderColor = System.Drawing.SystemColors.Window;
            this.cboMucLuongToiThieuVung.DisplayLayout.GroupByBox.Appearance = appearance23;
            appearance24.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cboMucLuongToiThieuVung.DisplayLayout.GroupByBox.BandLabelAppearance = appearance24;
            this.cboMucLuongToiThieuVung.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance25.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance25.BackColor2 = System.Drawing.SystemColors.Control;
            appearance25.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance25.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cboMucLuongToiThieuVung.DisplayLayout.GroupByBox.PromptAppearance = appearance25;
            this.cboMucLuongToiThieuVung.DisplayLayout.MaxColScrollRegions = 1;
            this.cboMucLuongToiThieuVung.DisplayLayout.MaxRowScrollRegions = 1;
            appearance26.BackColor = System.Drawing.SystemColors.Window;
            appearance26.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cboMucLuongToiThieuVung.DisplayLayout.Override.ActiveCellAppearance = appearance26;
            appearance27.BackColor = System.Drawing.SystemColors.Highlight;
            appearance27.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cboMucLuongToiThieuVung.DisplayLayout.Override.ActiveRowAppearance = appearance27;
            this.cboMucLuongToiThieuVung.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cboMucLuongToiThieuVung.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance28.BackColor = System.Drawing.SystemColors.Window;
            this.cboMucLuongToiThieuVung.DisplayLayout.Override.CardAreaAppearance = appearance28;
            appearance29.BorderColor = System.Drawing.Color.Silver;
            appearance29.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cboMucLuongToiThieuVung.DisplayLayout.Override.CellAppearance = appearance29;
            this.cboMucLuongToiThieuVung.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cboMucLuongToiThieuVung.DisplayLayout.Override.CellPadding = 0;
            appearance30.BackColor = System.Drawing.SystemColors.Control;
            appearance30.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance30.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance30.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance30.BorderColor = System.Drawing.SystemColors.Window;
            this.cboMucLuongToiThieuVung.DisplayLayout.Override.GroupByRowAppearance = appearance30;
            appearance31.TextHAlignAsString = "Left";
            this.cboMucLuongToiThieuVung.DisplayLayout.Override.HeaderAppearance = appearance31;
            this.cboMucLuongToiThieuVung.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cboMucLuongToiThieuVung.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance32.BackColor = System.Drawing.SystemColors.Window;
            appearance32.BorderColor = System.Drawing.Color.Silver;
            this.cboMucLuongToiThieuVung.DisplayLayout.Override.RowAppearance = appearance32;
            this.cboMucLuongToiThieuVung.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance33.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cboMucLuongToiThieuVung.DisplayLayout.Override.TemplateAddRowAppearance = appearance33;
            this.cboMucLuongToiThieuVung.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cboMucLuongToiThieuVung.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cboMucLuongToiThieuVung.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cboMucLuongToiThieuVung.Location = new System.Drawing.Point(171, 6);
            this.cboMucLuongToiThieuVung.Name = "cboMucLuongToiThieuVung";
            this.cboMucLuongToiThieuVung.Size = new System.Drawing.Size(258, 27);
            this.cboMucLuongToiThieuVung.TabIndex = 141;
            // 
            // lblCachTinhLuong
            // 
            appearance34.TextHAlignAsString = "Right";
            appearance34.TextVAlignAsString = "Middle";
            this.lblCachTinhLuong.Appearance = appearance34;
            this.lblCachTinhLuong.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblCachTinhLuong.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCachTinhLuong.Location = new System.Drawing.Point(24, 74);
            this.lblCachTinhLuong.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblCachTinhLuong.Name = "lblCachTinhLuong";
            this.lblCachTinhLuong.Size = new System.Drawing.Size(187, 27);
            this.lblCachTinhLuong.TabIndex = 135;
            this.lblCachTinhLuong.Text = "Cách tính lương";
            // 
            // optCachTinhLuong
            // 
            appearance35.TextHAlignAsString = "Center";
            appearance35.TextVAlignAsString = "Middle";
            this.optCachTinhLuong.Appearance = appearance35;
            appearance36.TextHAlignAsString = "Center";
            appearance36.TextVAlignAsString = "Middle";
            valueListItem4.Appearance = appearance36;
            valueListItem4.DataValue = "1";
            valueListItem4.DisplayText = "Cách 1";
            appearance37.TextHAlignAsString = "Center";
            appearance37.TextVAlignAsString = "Middle";
            valueListItem5.Appearance = appearance37;
            valueListItem5.DataValue = "2";
            valueListItem5.DisplayText = "Cách 2";
            this.optCachTinhLuong.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4,
            valueListItem5});
            this.optCachTinhLuong.ItemSpacingHorizontal = 5;
            this.optCachTinhLuong.ItemSpacingVertical = 6;
            this.optCachTinhLuong.Location = new System.Drawing.Point(230, 74);
            this.optCachTinhLuong.Name = "optCachTinhLuong";
            this.optCachTinhLuong.Size = new System.Drawing.Size(199, 27);
            this.optCachTinhLuong.TabIndex = 134;
            // 
            // FCauHinhHeThong
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(532, 227);
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FCauHinhHeThong";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cấu hình hệ thống";
            this.pnlMain.ClientArea.ResumeLayout(false);
            this.pnlMain.ClientArea.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cboNganhNghe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLuongCoSo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optPhuongThucNhap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMucLuongToiThieuVung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optCachTinhLuong)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
