/*
 * Fills, checks and describes the registration form. LoadDuLieu loads the dmCQBHXH and dmTinh
 * lists through IoC and copies unit details from CMT. It then takes one of two paths: when
 * _dangkyDichvu is set, it shows the stored registration and locks the inputs; otherwise it
 * preselects the office matching CMT.MaCQBHXH and prefills editable fields. LoadCertToControl
 * writes certificate details into controls that ValidateData later requires to be non-empty.
 * ThongBaoDangKy and ThongBaoHoanTat supply the confirmation and result messages, and GetFile
 * builds the signed file name from CWWGQOP1yy's text and the current time.
 */
using JALRERO.Core;
using JALRERO.Core595;
using JALRERO.Core595.DanhMuc;
using JALRERO.Data;
using JALRERO.Data.Validate;
using JALRERO.Interfaces595;
using JALRERO.Interfaces595.Base;
using JALRERO.Utils;
using FX.Core;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace JALRERO.Frm.ModuleGiaoDichDienTu595
{
    public partial class UcDangKySD595 : UcDangKyBase
    {
        /// <summary>
        /// Load dữ liệu khi khởi tạo
        /// </summary>
        protected override void LoadDuLieu()
        {
            // Any exception while loading is only written to the log, so the form can stay partly
            // filled and the user sees no message.
            try
            {
                // cboTinh is enabled here first; the registered branch below disables it again.
                SetEnable(cboTinh, true);
                txtMaDonVi.Text = "";
                // The full office list is kept sorted by MaCoQuanJALRERO. Both branches below may
                // replace it with one province's subset, and cboNgheKD_ValueChanged later filters
                // whatever this field then holds.
                _dsCoQuanBHXH = IoC.Resolve<IdmCQBHXHService>().GetAll().OrderBy(x => x.MaCoQuanJALRERO).ToList();
                List<dmTinh> lstTinh = IoC.Resolve<IdmTinhService>().GetAll().OrderBy(x => x.Ten).ToList();

                //Fill combobox Tinh
                cboTinh.DataSource = lstTinh;
                // DisplayMember only picks the dmTinh property shown as text; each item stays the
                // whole dmTinh object.
                cboTinh.DisplayMember = "Ten";

                //Thông tin đơn vị
                txtMaDonVi.Text = CMT.MaDonVi;
                txtTenDonVi.Text = CMT.TenDonVi;
                txtDienThoai.Text = (CMT.DiDong ?? "").Trim();
                // PLpGmKrD0S starts with the unit code; the unregistered branch may clear it again
                // depending on e2TGefArWT.
                PLpGmKrD0S.Text = txtMaDonVi.Text;

                // A non-null _dangkyDichvu means a stored registration exists; its values
                // overwrite the defaults taken from CMT above, and most inputs are disabled so
                // they cannot be edited.
                if (_dangkyDichvu != null)
                {
                    //Đã đăng ký: khóa các control
                    UouGDsGu8e.Enabled = false;
                    aW7GdLROuK.Enabled = false;
                    deSGZ9TWhU.Enabled = false;
                    txtTenDonVi.Enabled = false;
                    txtDienThoai.Enabled = false;
                    wPRGW9kXgI.Enabled = false;
                    q1UGXuLlh6.Enabled = false;
                    iNiGYydEQx.Enabled = false;
                    cboTinh.Enabled = false;
                    cboCoQuanBHXH.Enabled = false;

                    CWWGQOP1yy.Text = _dangkyDichvu.MasoThue;
                    // Which office is found depends entirely on the g6uG3IkfNA predicate; if it
                    // matches nothing, neither combo gets a selection here.
                    dmCQBHXH coquanBH = _dsCoQuanBHXH.FirstOrDefault(g6uG3IkfNA);
                    if (coquanBH != null)
                    {
                        // tinh and the loop both match on coquanBH.TinhID; the loop is needed
                        // because SelectedIndex takes a position in lstTinh, not the object.
                        dmTinh tinh = lstTinh.FirstOrDefault(x => x.Ma == coquanBH.TinhID);
                        for (int i = 0; i < lstTinh.Count; i++)
                        {
                            if (coquanBH.TinhID == lstTinh[i].Ma)
                            {
                                cboTinh.SelectedIndex = i;
                                break;
                            }
                        }
                        // If no province has that TinhID, cboCoQuanBHXH is not filled here at all.
                        if (tinh != null)
                        {
                            //Fill combobox Đơn vị kê khai
                            _dsCoQuanBHXH = _dsCoQuanBHXH.Where(x => x.TinhID == tinh.Ma).ToList();
                            cboCoQuanBHXH.DataSource = _dsCoQuanBHXH;
                            cboCoQuanBHXH.DisplayMember = "Ten";
                            for (int i = 0; i < _dsCoQuanBHXH.Count; i++)
                            {
                                // The stored CoQuanJALRERO may equal either an office's Ma or its
                                // MaCoQuanJALRERO, so both are compared; the first office in list
                                // order that matches is selected.
                                if (_dsCoQuanBHXH[i].Ma == _dangkyDichvu.CoQuanJALRERO
                                    || _dsCoQuanBHXH[i].MaCoQuanJALRERO == _dangkyDichvu.CoQuanJALRERO)
                                {
                                    cboCoQuanBHXH.SelectedIndex = i;
                                    break;
                                }
                            }
                        }
                    }

                    //Thông tin chứng thư số
                    T38GaAQyJn.Text = _dangkyDichvu.SoSerial;
                    y6gGbhdKC7.Text = _dangkyDichvu.NhaCungCap;
                    H4kGMLC22J.Text = _dangkyDichvu.TenChuSoHuu;
                    B6oG8hOT4Q.Value = _dangkyDichvu.TuNgayThamGiaDRAROLOR;
                    gsnGPIVhyb.Value = _dangkyDichvu.DenNgayThamGiaDRAROLOR;

                    wPRGW9kXgI.Text = _dangkyDichvu.Email;
                    txtDiaChi.Text = _dangkyDichvu.DiaDiem;
                    deSGZ9TWhU.Text = (_dangkyDichvu.DienThoai ?? "").Trim();
                    q1UGXuLlh6.Text = _dangkyDichvu.NguoiLienHe;
                    iNiGYydEQx.Text = _dangkyDichvu.NguoiDaiDien;
                    // The unit name and phone are set again from CMT; txtDienThoai now shows
                    // CMT.DienThoai in place of the CMT.DiDong value set earlier.
                    txtTenDonVi.Text = CMT.TenDonVi ?? "";
                    txtDienThoai.Text = (CMT.DienThoai ?? "").Trim();

                    // Only a value exactly equal to GlobalConstants.LYDOCAPLAI checks ABwG9wKvlH;
                    // any other value, null included, checks opAGlg2G73.
                    if (_dangkyDichvu.MuaTheDRAROLOR == GlobalConstants.LYDOCAPLAI)
                        ABwG9wKvlH.Checked = true;
                    else
                        opAGlg2G73.Checked = true;

                    new frmShowQuickMessage("Vui lòng kiểm tra thông tin đăng ký.").Show();
                }
                else
                {
                    // Here the office is found only by MaCoQuanJALRERO, while the selection loop
                    // below also accepts a match on Ma.
                    dmCQBHXH coquanBH = _dsCoQuanBHXH.FirstOrDefault(x => x.MaCoQuanJALRERO == CMT.MaCQBHXH);
                    if (coquanBH != null)
                    {
                        dmTinh tinh = lstTinh.FirstOrDefault(x => x.Ma == coquanBH.TinhID);
                        for (int i = 0; i < lstTinh.Count; i++)
                        {
                            if (coquanBH.TinhID == lstTinh[i].Ma)
                            {
                                cboTinh.SelectedIndex = i;
                                break;
                            }
                        }
                        if (tinh != null)
                        {
                            //Fill combobox Đơn vị kê khai
                            _dsCoQuanBHXH = _dsCoQuanBHXH.Where(x => x.TinhID == tinh.Ma).ToList();
                            cboCoQuanBHXH.DataSource = _dsCoQuanBHXH;
                            cboCoQuanBHXH.DisplayMember = "Ten";
                            for (int i = 0; i < _dsCoQuanBHXH.Count; i++)
                            {
                                if (_dsCoQuanBHXH[i].Ma == CMT.MaCQBHXH
                                    || _dsCoQuanBHXH[i].MaCoQuanJALRERO == CMT.MaCQBHXH)
                                {
                                    cboCoQuanBHXH.SelectedIndex = i;
                                    break;
                                }
                            }
                        }
                    }

                    CWWGQOP1yy.Text = CMT.MaSoThue;
                    txtDiaChi.Text = CMT.DiaChi;
                    q1UGXuLlh6.Text = CMT.NguoiDaiDien;
                    // q1UGXuLlh6 and iNiGYydEQx both start with CMT.NguoiDaiDien.
                    iNiGYydEQx.Text = CMT.NguoiDaiDien;
                    wPRGW9kXgI.Text = CMT.Email ?? "";
                    deSGZ9TWhU.Text = (CMT.DienThoai ?? "").Trim();
                    // After V8pGUYnoVr is checked, e2TGefArWT decides PLpGmKrD0S: if checked, the
                    // field is enabled and emptied; otherwise it is disabled and keeps the unit
                    // code.
                    V8pGUYnoVr.Checked = true;
                    PLpGmKrD0S.Enabled = e2TGefArWT.Checked;
                    PLpGmKrD0S.Text = e2TGefArWT.Checked ? "" : txtMaDonVi.Text;
                    txtTenDonVi.Text = CMT.TenDonVi;
                    txtDienThoai.Text = (CMT.DienThoai ?? "").Trim();
                }
            }
            catch (Exception ex)
            {
                // The error is logged and swallowed, so callers cannot tell that loading failed.
                LogFile.AppendErrorLog(ex);
            }
        }

        /// <summary>
        /// Công việc cần làm khi chọn, bỏ chọn cơ sở KCB 
        /// </summary>
        /// <param name="a"></param>
        protected override void EnabledVN(bool a)
        {
        }

        /// <summary>
        /// Load CertUtil ra control
        /// </summary>
        /// <param name="certUtil"></param>
        protected override void LoadCertToControl(CertUtil certUtil)
        {
            // The expiry date goes to gsnGPIVhyb and the effective date to B6oG8hOT4Q, the same
            // controls LoadDuLieu fills from DenNgayThamGiaDRAROLOR and TuNgayThamGiaDRAROLOR.
            gsnGPIVhyb.Value = certUtil.GetExpireDate();
            B6oG8hOT4Q.Value = certUtil.GetEffectiveDate();
            H4kGMLC22J.Text = certUtil.GetOwnerName();
            y6gGbhdKC7.Text = certUtil.GetIssuer();
            T38GaAQyJn.Text = certUtil.GetSerial();
        }

        /// <summary>
        /// Validate dữ liệu trước khi lưu dữ liệu vào database
        /// </summary>
        /// <returns></returns>
        protected override bool ValidateData()
        {
            try
            {
                // Every listed control must be non-empty, and wPRGW9kXgI must also pass the Email
                // check; the method returns exactly what ValidateHighlight.TextBox returns.
                bool b = false;
                System.Collections.Generic.IDictionary<System.Windows.Forms.Control, JALRERO.Data.Validate.InputType> dic = new System.Collections.Generic.Dictionary<System.Windows.Forms.Control, JALRERO.Data.Validate.InputType>()
                {
                    {txtTenDonVi, InputType.Empty},
                    {txtMaDonVi, InputType.Empty},
                    {CWWGQOP1yy, InputType.Empty},
                    {txtDiaChi, InputType.Empty},
                    {cboCoQuanBHXH, InputType.Empty},
                    {T38GaAQyJn, InputType.Empty},
                    {y6gGbhdKC7, InputType.Empty},
                    {H4kGMLC22J, InputType.Empty},
                    {B6oG8hOT4Q, InputType.Empty},
                    {gsnGPIVhyb, InputType.Empty},
                    {deSGZ9TWhU, InputType.Empty},
                    {q1UGXuLlh6, InputType.Empty},
                    {iNiGYydEQx, InputType.Empty},
                    {wPRGW9kXgI, InputType.Email}
                };


                if (ValidateHighlight.TextBox(dic, true))
                    b = true;
                return b;
            }
            catch (Exception ex)
            {
                // An exception is shown to the user and treated as invalid data by returning
                // false.
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
                return false;
            }

        }

        /// <summary>
        /// Thiết lập thông báo khi đăng ký
        /// </summary>
        /// <returns></returns>
        protected override DialogResult ThongBaoDangKy()
        {
            // The user's Yes/No answer is returned as the DialogResult.
            return ZMessageNotify.YesNoQuestion("Dữ liệu đã hợp lệ! Bạn có muốn đăng ký tham gia sử dụng hóa đơn điện tử với cơ quan JALRERO không?",
                "HỆ THỐNG BẢO HIỂM XÃ HỘI VIỆT NAM");
        }

        /// <summary>
        /// Thiết lập thông báo khi hoàn tất gửi thông điệp đăng ký
        /// </summary>
        protected override void ThongBaoHoanTat(EnumMessageReturn enumMessageReturn)
        {
            // Only EnumMessageReturn.OK shows the success message; every other value shows the
            // failure message.
            if (enumMessageReturn == EnumMessageReturn.OK)
            {
                ZMessageNotify.OkInformation("Gửi tờ khai đăng ký tham gia sử dụng hóa đơn điện tử với cơ quan JALRERO thành công!",
                    "HỆ THỐNG BẢO HIỂM XÃ HỘI VIỆT NAM");
            }
            else
                ZMessageNotify.OkStop("Gửi tờ khai đăng ký tham gia sử dụng hóa đơn điện tử với cơ quan JALRERO không thành công",
                    "HỆ THỐNG BẢO HIỂM XÃ HỘI VIỆT NAM");
        }

        /// <summary>
        /// Thông tin tệp tin ký
        /// </summary>
        /// <returns></returns>
        public override string GetFile()
        {
            // The timestamp has one-second precision, so two calls within the same second with the
            // same CWWGQOP1yy text give the same name.
            return string.Format(GlobalConstants.DSIGNDKSD895, CWWGQOP1yy.Text, System.DateTime.Now.ToString("yyyyMMdd-HHmmss"));
        }


    }
}
