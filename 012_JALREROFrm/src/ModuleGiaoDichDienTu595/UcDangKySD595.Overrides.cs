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
            try
            {
                SetEnable(aAdGAbCrjM, true);
                KLsGyM081k.Text = "";
                cTBG5anO8H = IoC.Resolve<IdmCQBHXHService>().GetAll().OrderBy(x => x.MaCoQuanJALRERO).ToList();
                List<dmTinh> lstTinh = IoC.Resolve<IdmTinhService>().GetAll().OrderBy(x => x.Ten).ToList();

                //Fill combobox Tinh
                aAdGAbCrjM.DataSource = lstTinh;
                aAdGAbCrjM.DisplayMember = "Ten";

                //Thông tin đơn vị
                KLsGyM081k.Text = CMT.MaDonVi;
                h2IGpw8iIM.Text = CMT.TenDonVi;
                SWEGnCQlvG.Text = (CMT.DiDong ?? "").Trim();
                PLpGmKrD0S.Text = KLsGyM081k.Text;

                if (_dangkyDichvu != null)
                {
                    //Đã đăng ký: khóa các control
                    UouGDsGu8e.Enabled = false;
                    aW7GdLROuK.Enabled = false;
                    deSGZ9TWhU.Enabled = false;
                    h2IGpw8iIM.Enabled = false;
                    SWEGnCQlvG.Enabled = false;
                    wPRGW9kXgI.Enabled = false;
                    q1UGXuLlh6.Enabled = false;
                    iNiGYydEQx.Enabled = false;
                    aAdGAbCrjM.Enabled = false;
                    GvfGEqYe9O.Enabled = false;

                    CWWGQOP1yy.Text = _dangkyDichvu.MasoThue;
                    dmCQBHXH coquanBH = cTBG5anO8H.FirstOrDefault(g6uG3IkfNA);
                    if (coquanBH != null)
                    {
                        dmTinh tinh = lstTinh.FirstOrDefault(x => x.Ma == coquanBH.TinhID);
                        for (int i = 0; i < lstTinh.Count; i++)
                        {
                            if (coquanBH.TinhID == lstTinh[i].Ma)
                            {
                                aAdGAbCrjM.SelectedIndex = i;
                                break;
                            }
                        }
                        if (tinh != null)
                        {
                            //Fill combobox Đơn vị kê khai
                            cTBG5anO8H = cTBG5anO8H.Where(x => x.TinhID == tinh.Ma).ToList();
                            GvfGEqYe9O.DataSource = cTBG5anO8H;
                            GvfGEqYe9O.DisplayMember = "Ten";
                            for (int i = 0; i < cTBG5anO8H.Count; i++)
                            {
                                if (cTBG5anO8H[i].Ma == _dangkyDichvu.CoQuanJALRERO
                                    || cTBG5anO8H[i].MaCoQuanJALRERO == _dangkyDichvu.CoQuanJALRERO)
                                {
                                    GvfGEqYe9O.SelectedIndex = i;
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
                    PSwG4EYMdJ.Text = _dangkyDichvu.DiaDiem;
                    deSGZ9TWhU.Text = (_dangkyDichvu.DienThoai ?? "").Trim();
                    q1UGXuLlh6.Text = _dangkyDichvu.NguoiLienHe;
                    iNiGYydEQx.Text = _dangkyDichvu.NguoiDaiDien;
                    h2IGpw8iIM.Text = CMT.TenDonVi ?? "";
                    SWEGnCQlvG.Text = (CMT.DienThoai ?? "").Trim();

                    if (_dangkyDichvu.MuaTheDRAROLOR == GlobalConstants.LYDOCAPLAI)
                        ABwG9wKvlH.Checked = true;
                    else
                        opAGlg2G73.Checked = true;

                    new frmShowQuickMessage("Vui lòng kiểm tra thông tin đăng ký.").Show();
                }
                else
                {
                    dmCQBHXH coquanBH = cTBG5anO8H.FirstOrDefault(x => x.MaCoQuanJALRERO == CMT.MaCQBHXH);
                    if (coquanBH != null)
                    {
                        dmTinh tinh = lstTinh.FirstOrDefault(x => x.Ma == coquanBH.TinhID);
                        for (int i = 0; i < lstTinh.Count; i++)
                        {
                            if (coquanBH.TinhID == lstTinh[i].Ma)
                            {
                                aAdGAbCrjM.SelectedIndex = i;
                                break;
                            }
                        }
                        if (tinh != null)
                        {
                            //Fill combobox Đơn vị kê khai
                            cTBG5anO8H = cTBG5anO8H.Where(x => x.TinhID == tinh.Ma).ToList();
                            GvfGEqYe9O.DataSource = cTBG5anO8H;
                            GvfGEqYe9O.DisplayMember = "Ten";
                            for (int i = 0; i < cTBG5anO8H.Count; i++)
                            {
                                if (cTBG5anO8H[i].Ma == CMT.MaCQBHXH
                                    || cTBG5anO8H[i].MaCoQuanJALRERO == CMT.MaCQBHXH)
                                {
                                    GvfGEqYe9O.SelectedIndex = i;
                                    break;
                                }
                            }
                        }
                    }

                    CWWGQOP1yy.Text = CMT.MaSoThue;
                    PSwG4EYMdJ.Text = CMT.DiaChi;
                    q1UGXuLlh6.Text = CMT.NguoiDaiDien;
                    iNiGYydEQx.Text = CMT.NguoiDaiDien;
                    wPRGW9kXgI.Text = CMT.Email ?? "";
                    deSGZ9TWhU.Text = (CMT.DienThoai ?? "").Trim();
                    V8pGUYnoVr.Checked = true;
                    PLpGmKrD0S.Enabled = e2TGefArWT.Checked;
                    PLpGmKrD0S.Text = e2TGefArWT.Checked ? "" : KLsGyM081k.Text;
                    h2IGpw8iIM.Text = CMT.TenDonVi;
                    SWEGnCQlvG.Text = (CMT.DienThoai ?? "").Trim();
                }
            }
            catch (Exception ex)
            {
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
                bool b = false;
                System.Collections.Generic.IDictionary<System.Windows.Forms.Control, JALRERO.Data.Validate.InputType> dic = new System.Collections.Generic.Dictionary<System.Windows.Forms.Control, JALRERO.Data.Validate.InputType>()
                {
                    {h2IGpw8iIM, InputType.Empty},
                    {KLsGyM081k, InputType.Empty},
                    {CWWGQOP1yy, InputType.Empty},
                    {PSwG4EYMdJ, InputType.Empty},
                    {GvfGEqYe9O, InputType.Empty},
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
            return ZMessageNotify.YesNoQuestion("Dữ liệu đã hợp lệ! Bạn có muốn đăng ký tham gia sử dụng hóa đơn điện tử với cơ quan JALRERO không?",
                "HỆ THỐNG BẢO HIỂM XÃ HỘI VIỆT NAM");
        }

        /// <summary>
        /// Thiết lập thông báo khi hoàn tất gửi thông điệp đăng ký
        /// </summary>
        protected override void ThongBaoHoanTat(EnumMessageReturn enumMessageReturn)
        {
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
            return string.Format(GlobalConstants.DSIGNDKSD895, CWWGQOP1yy.Text, System.DateTime.Now.ToString("yyyyMMdd-HHmmss"));
        }


    }
}
