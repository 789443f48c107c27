/*
 * Builds an XML request for either a service registration (Generate_DK_IVAN) or a service stop
 * (Generate_NG_IVAN). Each copies fields from a dangky_dichvu record and a ThongTin company record
 * into one shared Content object, then serializes the whole Envelope to path through
 * GenerateXML.CreateObject. Both methods return the serializer's result. Any exception is shown in
 * a message box and turned into false. Content is created once in the constructor and never reset,
 * so a field set by one call stays in the output of a later call on the same Envelope.
 */
using JALRERO.Utils;
using System;
using System.Xml;

namespace JALRERO.Frm.Models
{
    public class Envelope
    {
        /// <summary>
        /// Creates Content up front so the Generate methods can assign its fields without a null
        /// check.
        /// </summary>
        public Envelope()
        {
            Content = new Content();
        }

        public bool Generate_DK_IVAN(dangky_dichvu dangkyDichvu, ThongTin thongtincongty, string loai, string path)
        {
            try
            {
                // new Guid throws when DangKyID is null or not in a GUID format; the catch below
                // then returns false before CreateObject is reached, so nothing is serialized.
                this.Content.RegisterId = new Guid(dangkyDichvu.DangKyID);
                this.Content.UnitType = thongtincongty.MaLoaiHinhKD;
                this.Content.UnitCode = thongtincongty.MaDonVi;
                this.Content.UnitName = thongtincongty.TenDonVi;
                this.Content.OwnerCode = thongtincongty.CQBHXHMaSMSHN;
                this.Content.Address = thongtincongty.DiaChi;
                this.Content.Represendtative = thongtincongty.NguoiKy;
                this.Content.PositionName = thongtincongty.ChucDanhNguoiKy;
                this.Content.Phone = thongtincongty.DienThoai;
                this.Content.Email = thongtincongty.Email;
                this.Content.TaxNumber = thongtincongty.MaSoThue;
                this.Content.IdentityNumber = dangkyDichvu.SoCMND;
                this.Content.IdentityDate = StringUtil.ConvertDateToStringVN(dangkyDichvu.NgayCapCMND);
                this.Content.IdentityPlace = dangkyDichvu.TenTinhCapCMND;
                this.Content.CaProvider = dangkyDichvu.TenToChucCKS;
                this.Content.CaName = dangkyDichvu.TenChuTheCTS;
                this.Content.CaSeria = dangkyDichvu.SoSerialCTS;
                this.Content.CaValidFrom = StringUtil.ChuanJALRERO_HN(dangkyDichvu.ThoiHanTuNgay);
                this.Content.CaValidTo = StringUtil.ChuanJALRERO_HN(dangkyDichvu.ThoiHanDenNgay);
                // bool.ToString yields "True" or "False", so these flags are written as text:
                // Password and Ivan become "True", UseCA becomes "False".
                this.Content.Password = true.ToString();
                this.Content.Ivan = true.ToString();
                this.Content.UseCA = false.ToString();

                // Both signature fields start empty in the registration request.
                this.Content.CKYDTU_DVI = "";

                this.Content.CKYDTU_IVAN = "";

                this.Content.Mobile = thongtincongty.DiDong;
                this.Content.Contact = dangkyDichvu.NguoiGiaoDich;
                return GenerateXML.CreateObject<global::JALRERO.Frm.Models.Envelope>(this, path);
            }
            catch (Exception e)
            {
                ShowLogWinForm.ShowException_MessageBox(e, false, "");
                return false;
            }
        }

        /// <summary>
        /// The stop request puts a new TT_CKYDTU_DVI certificate block in place on each call, and
        /// fills Status and Reason from the same LyDoNgung value.
        /// </summary>
        public bool Generate_NG_IVAN(global::JALRERO.Utils.dangky_dichvu dangkyDichvu, ThongTin thongtincongty, string loai, string path)
        {
            try
            {
                Content content = new Content();
                this.Content.RegisterId = new Guid(dangkyDichvu.DangKyID);
                this.Content.TT_CKYDTU_DVI = new TT_CKYDTU_DVI();
                this.Content.TT_CKYDTU_DVI.serialnumber = dangkyDichvu.SoSerialCTS;
                this.Content.TT_CKYDTU_DVI.validfrom = StringUtil.ChuanJALRERO_HN(dangkyDichvu.ThoiHanTuNgay);
                this.Content.TT_CKYDTU_DVI.validto = StringUtil.ChuanJALRERO_HN(dangkyDichvu.ThoiHanDenNgay);
                this.Content.Status = dangkyDichvu.LyDoNgung;
                this.Content.UnitCode = thongtincongty.MaDonVi;
                this.Content.UnitName = thongtincongty.TenDonVi;
                this.Content.OwnerCode = thongtincongty.CQBHXHMaSMSHN;
                this.Content.Address = thongtincongty.DiaChi;
                this.Content.Represendtative = thongtincongty.NguoiKy;
                this.Content.PositionName = thongtincongty.ChucDanhNguoiKy;
                this.Content.Phone = thongtincongty.DienThoai;
                this.Content.Email = thongtincongty.Email;
                this.Content.TaxNumber = thongtincongty.MaSoThue;
                this.Content.IdentityNumber = dangkyDichvu.SoCMND;
                // The identity date here goes through ChuanHoaNgayThangNamGioPhutGiay, not
                // ConvertDateToStringVN as in the registration request.
                this.Content.IdentityDate = StringUtil.ChuanHoaNgayThangNamGioPhutGiay(dangkyDichvu.NgayCapCMND);
                this.Content.IdentityPlace = dangkyDichvu.TenTinhCapCMND;
                this.Content.Reason = dangkyDichvu.LyDoNgung;
                this.Content.UserName = dangkyDichvu.UserHaNoi;
                this.Content.Mobile = thongtincongty.DiDong;
                // Contact is the company signer here, whereas the registration request takes
                // NguoiGiaoDich from the registration record.
                this.Content.Contact = thongtincongty.NguoiKy;
                this.Content.CKYDTU_DVI = "";
                this.Content.CKYDTU_IVAN = "";
                return GenerateXML.CreateObject<global::JALRERO.Frm.Models.Envelope>(this, path);
            }
            catch (Exception e)
            {
                ShowLogWinForm.ShowException_MessageBox(e, false, "");
                return false;
            }
        }

        /// <summary>
        /// Setting this to null makes both Generate methods throw inside their try blocks and
        /// return false.
        /// </summary>
        public Content Content
        {
            get;
            set;
        }
    }
}
