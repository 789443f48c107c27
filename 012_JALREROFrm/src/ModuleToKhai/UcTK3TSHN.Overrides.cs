namespace JALRERO.Frm.ModuleToKhai
{
    using JALRERO.Core;
    using JALRERO.Core.Domain;
    using JALRERO.Data.Validate;
    using JALRERO.Frm.Models;
    using JALRERO.Frm.Models.View;
    using JALRERO.SignXML;
    using JALRERO.Utils.Sign;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinMaskedEdit;
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    public partial class UcTK3TSHN : UcBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string CreateXmlFileSend(CertUtil certUtil, string type, SignServiceParam param, out FirstRegisterHN outObj)
        {
            outObj = new FirstRegisterHN();
            string fileName = string.Concat(new object[] { type, "<text-1>", DateTime.Now.Ticks, GetMaDonVi(), "<text-2>" });
            DangKyLayMaDonVi.Envelope obj2 = new DangKyLayMaDonVi.Envelope();
            obj2.Content = new DangKyLayMaDonVi.Content();
            obj2.Content.AttackItem = new DangKyLayMaDonVi.AttackItem();
            obj2.Content.AttackItem.Item = new DangKyLayMaDonVi.Item();
            obj2.Content.MaDonVi = GetMaDonVi();
            obj2.Content.MaCQBHXH = this.Csjjuu9EDy.Value.ToString();
            obj2.Content.MaTinh = this.IpHjiIckQC.Value.ToString();
            obj2.Content.MaSoThue = this.kYuY9BBK81.Text.Trim();
            obj2.Content.TenDonVi = this.hG1YlJ7T2X.Text;
            obj2.Content.DiaChi = this.w9SjwOStJ9.Text;
            obj2.Content.GhiChu = "";
            obj2.Content.DienThoai = this.NF9YZDLbLv.Text;
            obj2.Content.Email = this.Ab3jxxROYT.Text;
            obj2.Content.NguoiLienHe = this.HXZYpfbSCh.Text;
            obj2.Content.SoGiayTo = this.DoNjDQ2id9.Text.Trim();
            obj2.Content.DiaChiLienHe = this.QSUj0Gyxhw.Text;
            obj2.Content.DienThoaiLienHe = this.diQjsVpOeY.Text;
            obj2.Content.EmailLienHe = this.zKoYmGJZLg.Text;
            obj2.Content.TuNgay = certUtil.NotBefore.ToString();
            obj2.Content.DenNgay = certUtil.NotAfter.ToString();
            obj2.Content.SerialNumber = certUtil.SerialNumber;
            obj2.Content.Subject = certUtil.Subject;
            obj2.Content.Issuer = certUtil.Issuer;
            obj2.Content.MaThuTuc = "<text-3>";
            obj2.Content.LoaiHoSo = "<text-3>";
            obj2.Content.SoLan = 1;
            obj2.Content.PhienBan = "<text-4>";
            obj2.Content.AttackItem.Item.Subject = param.des.Subject;
            obj2.Content.AttackItem.Item.SerialNumber = param.des.SerialNumber;
            string certData = Convert.ToBase64String(param.des.GetRawCertData());
            obj2.Content.AttackItem.Item.CertData = certData;
            obj2.Content.MaGiaoDich = "";
            obj2.Content.NgayGui = "";
            GenerateXML.CreateObject<DangKyLayMaDonVi.Envelope>(obj2, fileName);
            outObj.so_lan = obj2.Content.SoLan.ToString();
            outObj.ma_dv = obj2.Content.MaDonVi;
            outObj.ma_cqbhxh = obj2.Content.MaCQBHXH;
            outObj.ma_tinh = obj2.Content.MaTinh;
            outObj.ma_so_thue = obj2.Content.MaSoThue;
            outObj.ten_dv = obj2.Content.TenDonVi;
            outObj.dia_chi = obj2.Content.DiaChi;
            outObj.dien_thoai = obj2.Content.DienThoai;
            outObj.dc_email = obj2.Content.Email;
            outObj.nguoi_lh = obj2.Content.NguoiLienHe;
            outObj.so_giay_to = obj2.Content.SoGiayTo;
            outObj.dia_chi_lh = obj2.Content.DiaChiLienHe;
            outObj.dt_lh = obj2.Content.DienThoaiLienHe;
            outObj.email_lh = obj2.Content.EmailLienHe;
            outObj.serial = obj2.Content.SerialNumber;
            outObj.subject = obj2.Content.Subject;
            outObj.tu_ngay = certUtil.NotBefore.ToShortDateString();
            outObj.den_ngay = certUtil.NotAfter.ToShortDateString();
            outObj.issuer = obj2.Content.Issuer;
            outObj.ma_pb = ((dmCQBHXH) this.Csjjuu9EDy.SelectedItem.DataValue).Code;
            outObj.ma_cqbhxh_ql = obj2.Content.MaCQBHXH;
            outObj.ma_tinh_ql = outObj.ma_tinh;
            return fileName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.B9GYQd1VIW != null))
            {
                this.B9GYQd1VIW.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void LoadData()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void LoadInfo()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool SaveData()
        {
            string ErrorMsg = "";
            if (this.UboYHWoVXy.TK3TS == null)
            {
                this.UboYHWoVXy.TK3TS = new tkTK3TS();
            }
            this.UboYHWoVXy.TK3TS.CoQuanJALRERO = this.Csjjuu9EDy.Text;
            this.UboYHWoVXy.TK3TS.TenDonVi = this.hG1YlJ7T2X.Text;
            this.UboYHWoVXy.TK3TS.TenGiaoDich = this.RTNYLZ2xAK.Text;
            this.UboYHWoVXy.TK3TS.MaSoThue = this.kYuY9BBK81.Text.Trim();
            this.UboYHWoVXy.TK3TS.DiaChi = this.w9SjwOStJ9.Text;
            this.UboYHWoVXy.TK3TS.DiaChiGiaoDich = this.sOrYEwRHEy.Text;
            this.UboYHWoVXy.TK3TS.Tinh = this.IpHjiIckQC.Text;
            this.UboYHWoVXy.TK3TS.SoGiayTo = this.DoNjDQ2id9.Text.Trim();
            this.UboYHWoVXy.TK3TS.EmailLienHe = this.zKoYmGJZLg.Text;
            this.UboYHWoVXy.TK3TS.LoaiHinh = this.lnRY1r5I9c.Text;
            this.UboYHWoVXy.TK3TS.NganhNghe = this.HrQYYkQBVd.Text;
            this.UboYHWoVXy.TK3TS.DienThoai = this.NF9YZDLbLv.Text;
            this.UboYHWoVXy.TK3TS.NgayCap = this.d9LjaaTUGa.Text;
            this.UboYHWoVXy.TK3TS.NguoiLienHe = this.HXZYpfbSCh.Text;
            this.UboYHWoVXy.TK3TS.ChucVu = this.JQFYhguVSO.Text;
            this.UboYHWoVXy.TK3TS.GhiChu = "";
            this.UboYHWoVXy.TK3TS.Huyen = this.HRdjt9MxFm.Text;
            this.UboYHWoVXy.TK3TS.MaHuyen = (string) this.w7hYFDFWE9.Value;
            this.UboYHWoVXy.TK3TS.MaXa = this.rKUYWOB0PG.Value.ToString();
            return this.UboYHWoVXy.Update(_model.IdDelete.ToArray(), out ErrorMsg, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool ValidateData()
        {
            bool flag;
            try
            {
                System.Collections.Generic.IDictionary<Control, InputType> dictionary = new System.Collections.Generic.Dictionary<Control, InputType>();
                dictionary.Add(this.Csjjuu9EDy, InputType.NullOrEmpty);
                dictionary.Add(this.IpHjiIckQC, InputType.NullOrEmpty);
                dictionary.Add(this.kYuY9BBK81, InputType.NullOrEmpty);
                dictionary.Add(this.hG1YlJ7T2X, InputType.NullOrEmpty);
                dictionary.Add(this.w9SjwOStJ9, InputType.NullOrEmpty);
                dictionary.Add(this.sOrYEwRHEy, InputType.NullOrEmpty);
                dictionary.Add(this.lnRY1r5I9c, InputType.NullOrEmpty);
                dictionary.Add(this.HrQYYkQBVd, InputType.NullOrEmpty);
                dictionary.Add(this.Ab3jxxROYT, InputType.NullOrEmpty);
                dictionary.Add(this.NF9YZDLbLv, InputType.NullOrEmpty);
                dictionary.Add(this.QSUj0Gyxhw, InputType.NullOrEmpty);
                dictionary.Add(this.diQjsVpOeY, InputType.NullOrEmpty);
                dictionary.Add(this.zKoYmGJZLg, InputType.NullOrEmpty);
                dictionary.Add(this.rKUYWOB0PG, InputType.NullOrEmpty);
                flag = _Highlight.TextBox(dictionary, true);
            }
            catch (Exception exception)
            {
                ShowLogWinForm.ShowException_MessageBox(exception, false, "");
                flag = false;
            }
            return flag;
        }
    }
}
