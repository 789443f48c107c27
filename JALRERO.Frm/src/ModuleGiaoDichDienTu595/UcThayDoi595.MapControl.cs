/*
 * Sets up the change-of-registration control and pairs its controls with declaration fields. The
 * constructor builds the controls, resets the option radios, registers the radio list and maps,
 * and attaches an ErrorProvider. It then checks the token and the certificate: any failure sets
 * flag to false and returns early, before the search button handler is attached. MapControl adds
 * one field-access expression per control to maphoso or mapNoiDung. MapControlToForm puts the
 * agency code in front of short unit codes before handing the record to the base mapping.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using JALRERO.Core595.DanhMuc;
using JALRERO.Core595.ListOfItem;
using JALRERO.Core595.XML.ThayDoi;
using JALRERO.Frm.Utils;
using JALRERO.TraCuuC12HN;
using DataObject;
using Infragistics.Win.UltraWinEditors;
using norvovan.tokenutil;

namespace JALRERO.Frm.ModuleGiaoDichDienTu595
{
    public partial class UcThayDoi595 : UcDangKyBase
    {
        public UcThayDoi595(string _ma_nv = "")
            : base()
        {
            InitializeComponent();
            var iniFile = IniFile.Instance;
            // Called directly with placeholder sender and arguments, to reset the option radios
            // before they are listed below.
            RadioButtonOption_UnCheckedChanged(new object(),new EventArgs());
            // Registers the eight option radio buttons as CheckedChangedRadioList on the base
            // class.
            this.CheckedChangedRadioList = new List<object>
            {
                this.rdThayDoiThongTin
                , this.rdNgungHoatDong
                , this.rdChuyenCoQuanQL
                , this.rdDangKyThayThe
                ,this.rdDangKyPheDuyet
                ,this.rdDangKyKyThay
                ,this.rdDangKyDaiDien
                ,this.rdDangKyThayDoi
                
            };
            // Must run after InitializeComponent, because every map entry is keyed by a control
            // instance that exists only from then on.
            MapControl();
            ErrorProvider_Error = new System.Windows.Forms.ErrorProvider();
            // The error icon shows to the right of cbTinhTrangDangKy and does not blink.
            ErrorProvider_Error.SetIconAlignment(this.cbTinhTrangDangKy, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            ErrorProvider_Error.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            ErrorProvider_Error.ContainerControl = this;

            // flag stays true only if the token check, the expiry check and the revocation check
            // below all pass.
            flag = true;
            // A token error returns at once, so certInfo, the parent-agency field, the certificate
            // controls and the search handler are all left unset.
            var result = TokenUtil.CheckToken();
            if (result.HasError)
            {
                flag = false;
                return;
            }
            // certInfo is kept for MapControlToForm, which compares the length of its tax code.
            certInfo = CurrentContext.ThongTinChung;
            tenDonVi = certInfo.MaSoThue;
            if (!StringUtil.IsNull(tenDonVi))
            {
                // A 10-character tax code reads the ("ma_so_thue", "co_quan_cha") entry from the
                // ini file, and a 13-character code reads ("co_quan_cha", "don_vi_cha"). Any other
                // length leaves txtCoQuanChuQuan as it is.
                if (tenDonVi.Length == 10)
                {
                    txtCoQuanChuQuan.Text = iniFile.Read("ma_so_thue", "co_quan_cha");
                }
                else if (tenDonVi.Length == 13)
                {
                    var maSoThueCha = iniFile.Read("co_quan_cha", "don_vi_cha");
                    txtCoQuanChuQuan.Text = maSoThueCha;
                }
            }



            #region Load Cert
            var cert = TokenUtil.certificate;
            LoadCertToControl(cert);
            // The certificate counts as expired once DenNgay is earlier than the current time.
            if (cert.DenNgay < DateTime.Now)
            {
                // Hien thi cai don vi chu chot = den ngay cua chung thu cts
                if (UltraGirdView.GetSelected() == null || UltraGirdView.GetSelected().Cells[1].Text.ToUpper() != Infragistics.Win.DefaultableBoolean.True.ToString().ToUpper())
                {
                    txtDonVichutri.Text = cert.DenNgay.ToString("dd/MM/yyyy");
                }
                // cert het han
                flag = false;
                // The warning ends the constructor, so btnSearchData never gets the handler
                // attached at the end.
                MessageBox.Show("Chứng thư số của bạn đã hết hạn, vui lòng mua chứng thư số mới!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Errors whose message contains the CRL-unreachable text are tolerated. For any other
            // error, check.Data is cast to ReasonRevocation and its Reason is shown in the
            // warning.
            var check = TokenUtil.IsValidCertificate(cert.certificate);
            if (check.HasError)
            {
                // khong xet den trang thai lay CRL
                if (!check.Message.Contains("Không kiểm tra được thu hồi (CRL)."))
                {
                    // cert die
                    flag = false;
                    MessageBox.Show("Chứng thư số của bạn hiện đang " + ((ReasonRevocation)check.Data).Reason + ", vui lòng sử dụng chứng thư số khác", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            #endregion

            // Reached only when every check passes, so the search button responds only for a
            // usable certificate.
            this.btnSearchData.Click += new System.EventHandler(this.btnSearchData_Click);
        }
        #region Mapping Control
        /// <summary>
        /// Tạo map liên kết giữa object có kiểu dữ liệu Infragistics
        /// và truờng dữ liệu trong object Hoso595
        /// </summary>
        public override void MapControl()
        {
            // Base entries are added first, and the entries for this control are added after them.
            base.MapControl();
            #region Don vi chu chot - Ngay ky
            {
                // Each block builds a parameterless-bodied lambda that reads one named field from
                // a throwaway instance and boxes it to object, then stores it under its control.
                // Only txtDonVichutri goes into maphoso, paired with Hoso.CKy_Dvi. Every other
                // control goes into mapNoiDung.
                var expression = Expression.Lambda<Func<Hoso, object>>(Expression.Convert(Expression.Field(Expression.Constant(new Hoso()), typeof(Hoso).GetField("CKy_Dvi")), typeof(object)), new ParameterExpression[0]);
                this.maphoso.Add(txtDonVichutri, expression);
            }

            #endregion

            #region Don vi chu quan

            {
                // txtCoQuanChuQuan, filled from the ini file in the constructor, is paired with
                // NoiDung.TenCoQuan.
                var expression = Expression.Lambda<Func<NoiDung, object>>(Expression.Convert(Expression.Field(Expression.Constant(new NoiDung()), typeof(NoiDung).GetField("TenCoQuan")), typeof(object)), new ParameterExpression[0]);
                this.mapNoiDung.Add(txtCoQuanChuQuan, expression);
            }
            #endregion
            #region HCM - Sửa đổi đăng ký, thay đổi thông tin, chuyển cơ quan(ok)
            {
                var expression = Expression.Lambda<Func<NoiDung, object>>(Expression.Convert(Expression.Field(Expression.Constant(new NoiDung()), typeof(NoiDung).GetField("MaSoThue")), typeof(object)), new ParameterExpression[0]);
                this.mapNoiDung.Add(txtMaSoThue, expression);
            }

            {
                var expression = Expression.Lambda<Func<NoiDung, object>>(Expression.Convert(Expression.Field(Expression.Constant(new NoiDung()), typeof(NoiDung).GetField("TenDoiTuong")), typeof(object)), new ParameterExpression[0]);
                // The unit name box is paired with TenDoiTuong, not with a field named for the
                // unit.
                this.mapNoiDung.Add(txtTenDonVi, expression);
            }

            {
                var expression = Expression.Lambda<Func<NoiDung, object>>(Expression.Convert(Expression.Field(Expression.Constant(new NoiDung()), typeof(NoiDung).GetField("MaCoQuan")), typeof(object)), new ParameterExpression[0]);
                this.mapNoiDung.Add(txtMaCoQuanJALRERO, expression);
            }

            {
                var expression = Expression.Lambda<Func<NoiDung, object>>(Expression.Convert(Expression.Field(Expression.Constant(new NoiDung()), typeof(NoiDung).GetField("MaSoJALRERO")), typeof(object)), new ParameterExpression[0]);
                this.mapNoiDung.Add(txtMaSoJALRERO, expression);
            }

            {
                var expression = Expression.Lambda<Func<NoiDung, object>>(Expression.Convert(Expression.Field(Expression.Constant(new NoiDung()), typeof(NoiDung).GetField("SoDienThoai")), typeof(object)), new ParameterExpression[0]);
                this.mapNoiDung.Add(txtDienThoai, expression);
            }

            {
                var expression = Expression.Lambda<Func<NoiDung, object>>(Expression.Convert(Expression.Field(Expression.Constant(new NoiDung()), typeof(NoiDung).GetField("Email")), typeof(object)), new ParameterExpression[0]);
                this.mapNoiDung.Add(txtEmail, expression);
            }

            {
                var expression = Expression.Lambda<Func<NoiDung, object>>(Expression.Convert(Expression.Field(Expression.Constant(new NoiDung()), typeof(NoiDung).GetField("NguoiLienHe")), typeof(object)), new ParameterExpression[0]);
                this.mapNoiDung.Add(txtNguoiLienHe, expression);
            }

            {
                var expression = Expression.Lambda<Func<NoiDung, object>>(Expression.Convert(Expression.Field(Expression.Constant(new NoiDung()), typeof(NoiDung).GetField("DiaChiLienHe")), typeof(object)), new ParameterExpression[0]);
                this.mapNoiDung.Add(txtDiaChiLienHe, expression);
            }

            {
                var expression = Expression.Lambda<Func<NoiDung, object>>(Expression.Convert(Expression.Field(Expression.Constant(new NoiDung()), typeof(NoiDung).GetField("DienThoaiLienHe")), typeof(object)), new ParameterExpression[0]);
                this.mapNoiDung.Add(txtDienThoaiLienHe, expression);
            }

            {
                var expression = Expression.Lambda<Func<NoiDung, object>>(Expression.Convert(Expression.Field(Expression.Constant(new NoiDung()), typeof(NoiDung).GetField("DiaChi")), typeof(object)), new ParameterExpression[0]);
                this.mapNoiDung.Add(txtDiaChiTruSoChinh, expression);
            }

            {
                var expression = Expression.Lambda<Func<NoiDung, object>>(Expression.Convert(Expression.Field(Expression.Constant(new NoiDung()), typeof(NoiDung).GetField("NgayLap")), typeof(object)), new ParameterExpression[0]);
                this.mapNoiDung.Add(txtNgayLap, expression);
            }

            {
                var expression = Expression.Lambda<Func<NoiDung, object>>(Expression.Convert(Expression.Field(Expression.Constant(new NoiDung()), typeof(NoiDung).GetField("NgayDangKy")), typeof(object)), new ParameterExpression[0]);
                this.mapNoiDung.Add(txtNgayDangKy, expression);
            }

            {
                var expression = Expression.Lambda<Func<NoiDung, object>>(Expression.Convert(Expression.Field(Expression.Constant(new NoiDung()), typeof(NoiDung).GetField("PTNhanKetQua")), typeof(object)), new ParameterExpression[0]);
                // cbTinhTrangDangKy is paired with PTNhanKetQua, while cbTinhTrangDangKy1 further
                // down is paired with TinhTrangDangKy.
                this.mapNoiDung.Add(cbTinhTrangDangKy, expression);
            }

            {
                var expression = Expression.Lambda<Func<NoiDung, object>>(Expression.Convert(Expression.Field(Expression.Constant(new NoiDung()), typeof(NoiDung).GetField("NgayThayDoi")), typeof(object)), new ParameterExpression[0]);
                this.mapNoiDung.Add(txtNgayThayDoi, expression);
            }

            {
                var expression = Expression.Lambda<Func<NoiDung, object>>(Expression.Convert(Expression.Field(Expression.Constant(new NoiDung()), typeof(NoiDung).GetField("LoaiDoiTuong")), typeof(object)), new ParameterExpression[0]);
                // The drop-down named for the transaction type is paired with LoaiDoiTuong.
                this.mapNoiDung.Add(ultDropDownListLoaiGiaoDich, expression);
            }

            #endregion
            #region HCM - Sua doi dang ky cung nha cung cap

            {
                var expression = Expression.Lambda<Func<NoiDung, object>>(Expression.Convert(Expression.Field(Expression.Constant(new NoiDung()), typeof(NoiDung).GetField("TenCTS")), typeof(object)), new ParameterExpression[0]);
                this.mapNoiDung.Add(txtChuChungThuSo, expression);
            }

            {
                var expression = Expression.Lambda<Func<NoiDung, object>>(Expression.Convert(Expression.Field(Expression.Constant(new NoiDung()), typeof(NoiDung).GetField("NhaCungCapCTS")), typeof(object)), new ParameterExpression[0]);
                this.mapNoiDung.Add(txtNhaCungCap, expression);
            }

            {
                var expression = Expression.Lambda<Func<NoiDung, object>>(Expression.Convert(Expression.Field(Expression.Constant(new NoiDung()), typeof(NoiDung).GetField("SoSerialCTS")), typeof(object)), new ParameterExpression[0]);
                this.mapNoiDung.Add(txtSerialNumber, expression);
            }

            {
                var expression = Expression.Lambda<Func<NoiDung, object>>(Expression.Convert(Expression.Field(Expression.Constant(new NoiDung()), typeof(NoiDung).GetField("HieuLucCTS_TuNgay")), typeof(object)), new ParameterExpression[0]);
                this.mapNoiDung.Add(dtThoiHanSuDungTuNgay, expression);
            }

            {
                var expression = Expression.Lambda<Func<NoiDung, object>>(Expression.Convert(Expression.Field(Expression.Constant(new NoiDung()), typeof(NoiDung).GetField("NgungHieuLucCTS_Ngay")), typeof(object)), new ParameterExpression[0]);
                // The certificate "to" box is paired with NgungHieuLucCTS_Ngay, while the "from"
                // editor above is paired with HieuLucCTS_TuNgay.
                this.mapNoiDung.Add(txtHieuLucCTS_Den_Ngay, expression);
            }

            {
                var expression = Expression.Lambda<Func<NoiDung, object>>(Expression.Convert(Expression.Field(Expression.Constant(new NoiDung()), typeof(NoiDung).GetField("TinhTrangHoatDongCTS")), typeof(object)), new ParameterExpression[0]);
                // A radio button is paired with TinhTrangHoatDongCTS.
                this.mapNoiDung.Add(rdHoatDong, expression);
            }
            #endregion
            #region HCM - Phe duyet, ky thay

            {
                var expression = Expression.Lambda<Func<NoiDung, object>>(Expression.Convert(Expression.Field(Expression.Constant(new NoiDung()), typeof(NoiDung).GetField("Ho")), typeof(object)), new ParameterExpression[0]);
                this.mapNoiDung.Add(txtHoDangKy, expression);
            }

            {
                var expression = Expression.Lambda<Func<NoiDung, object>>(Expression.Convert(Expression.Field(Expression.Constant(new NoiDung()), typeof(NoiDung).GetField("Ten")), typeof(object)), new ParameterExpression[0]);
                this.mapNoiDung.Add(txtTenDangKy, expression);
            }

            {
                var expression = Expression.Lambda<Func<NoiDung, object>>(Expression.Convert(Expression.Field(Expression.Constant(new NoiDung()), typeof(NoiDung).GetField("ThoiHanChungThu_TuNgay")), typeof(object)), new ParameterExpression[0]);
                // These two date editors are paired with ThoiHanChungThu_TuNgay and
                // ThoiHanChungThu_DenNgay, which are separate from the HieuLucCTS fields above.
                this.mapNoiDung.Add(dtThoiHanSuDungTuNgay1, expression);
            }

            {
                var expression = Expression.Lambda<Func<NoiDung, object>>(Expression.Convert(Expression.Field(Expression.Constant(new NoiDung()), typeof(NoiDung).GetField("ThoiHanChungThu_DenNgay")), typeof(object)), new ParameterExpression[0]);
                this.mapNoiDung.Add(dtThoiHanChungThu_DenNgay, expression);
            }

            {
                var expression = Expression.Lambda<Func<NoiDung, object>>(Expression.Convert(Expression.Field(Expression.Constant(new NoiDung()), typeof(NoiDung).GetField("TinhTrangDangKy")), typeof(object)), new ParameterExpression[0]);
                this.mapNoiDung.Add(cbTinhTrangDangKy1, expression);
            }
            #endregion

        }
        /// <summary>
        /// Tạo mối liên hệ giữa dữ liệu -> control (Json)
        /// </summary>
        public override void MapControlToForm(DangKyDichVuBase donViDangKyDichVu)
        {
            // A null record skips the base mapping entirely.
            if (donViDangKyDichVu == null)
                return;
            // Only codes shorter than 15 characters can get a prefix. A 13-character tax code
            // accepts unit codes of 13 or 8 characters, and a 10-character tax code accepts 10 or
            // 3. For example, a prefix "XY" with an 8-character code gives a 10-character
            // ma_don_vi.
            if (donViDangKyDichVu.ma_don_vi.Length < 15)
            {
                if (certInfo.MaSoThue.Length == 13
                      && (donViDangKyDichVu.ma_don_vi.Length == 13 || donViDangKyDichVu.ma_don_vi.Length == 8))
                {
                    donViDangKyDichVu.ten_to_chuc = certInfo.TenDonVi;
                    // IdDonVi must be saved before the next line overwrites ma_don_vi, so it keeps
                    // the code without the prefix.
                    certInfo.IdDonVi = donViDangKyDichVu.ma_don_vi;
                    // The record passed in is changed in place. Calling this again adds the prefix
                    // again if the new length still passes the checks above.
                    donViDangKyDichVu.ma_don_vi = txtMaCoQuanJALRERO.Text + donViDangKyDichVu.ma_don_vi;
                    donViDangKyDichVu.ma_so_thue = txtMaSoThue.Text;
                }
                else if (certInfo.MaSoThue.Length == 10 &&
                      (donViDangKyDichVu.ma_don_vi.Length == 10
                     || donViDangKyDichVu.ma_don_vi.Length == 3))
                {
                    donViDangKyDichVu.ten_to_chuc = certInfo.TenDonVi;
                    certInfo.IdDonVi = donViDangKyDichVu.ma_don_vi;
                    donViDangKyDichVu.ma_don_vi = txtMaCoQuanJALRERO.Text + donViDangKyDichVu.ma_don_vi;
                    donViDangKyDichVu.ma_so_thue = txtMaSoThue.Text;
                }
            }
            // Every non-null record reaches the base mapping, whether or not it was prefixed.
            base.MapControlToForm(donViDangKyDichVu);
        }

        #endregion

    }
}
