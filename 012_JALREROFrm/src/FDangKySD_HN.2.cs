using JALRERO.Utils;
using LORSANIA.Data;
using System;
using System.Windows.Forms;
namespace JALRERO.Frm
{
    public partial class FDangKySD_HN : Form
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetExtraFieldsVisible(bool visible)
        {
            nuKVv8xGjP.Visible = visible;
            JvOVPJOyBd.Visible = visible;
            A7yVMpE9gU.Visible = visible;
            xl9V48Ch0L.Visible = visible;
            EriVoEusZS.Visible = visible;
            cjLVyN4ZBL.Visible = visible;
            WvuV8X0mWr.Visible = visible;
            qKdVb0Z4Nl.Visible = visible;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetExtraFieldsEnabled(bool enabled)
        {
            EriVoEusZS.Enabled = enabled;
            cjLVyN4ZBL.Enabled = enabled;
            WvuV8X0mWr.Enabled = enabled;
            qKdVb0Z4Nl.Enabled = enabled;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadCertificateInfo()
        {
            try
            {
                string serial = "";
                CertUtil certUtil = new CertUtil();
                certUtil.GetCert(ref serial, "");
                if (certUtil.getCert() == null)
                {
                    return;
                }
                adBVYKGZab.Value = certUtil.GetRemainDate();
                InFVWtf3bI.Value = certUtil.GetEffectDate();
                WNEVpLlYFO.Text = certUtil.GetCertByNum();
                JffV1pTOUH.Text = certUtil.getIssuer();
                GV7Ve8Ex1R.Text = certUtil.getDisplayCttSigningDate();
                TmbVBojVqi.Text = ThongTin.Instance.MaCoQuan ?? "";
                xgSVGH57sI.Text = ThongTin.Instance.TenCoQuan.Trim();
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnReadCertificateClick(object sender, EventArgs e)
        {
            try
            {
                LoadCertificateInfo();
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnSaveClick(object sender, EventArgs e)
        {
            if (ThongTin.Instance.XemGiaoDienCuHN)
            {
                new FThongBaoChuyenDoiHeThongHN().ShowDialog();
                return;
            }
            try
            {
                if (ValidateData())
                {
                    ValidData = false;
                    return;
                }
                ValidData = true;
                Save();
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnCloseClick(object sender, EventArgs e)
        {
            Close();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnCreateRegistrationClick(object sender, EventArgs e)
        {
            try
            {
                dangky_dichvu registration = new dangky_dichvu();
                registration.MaDonVi = bv9VVdA771.Text;
                registration.TenDonVi = nfyVkfnwg3.Text;
                registration.MaSoThue = xIHVJUuU46.Value.ToString();
                registration.ThongTinChuKy = GV7Ve8Ex1R.Text;
                registration.NhaCungCap = JffV1pTOUH.Text;
                registration.SoSerial = WNEVpLlYFO.Text;
                registration.NgayHieuLuc = (DateTime)InFVWtf3bI.Value;
                registration.NgayHetHan = (DateTime)adBVYKGZab.Value;
                registration.MaCoQuan = TmbVBojVqi.Text;
                registration.TenCoQuan = xgSVGH57sI.Value.ToString().Trim();
                registration.NgayDangKy = DateTime.Now;
                registration.TrangThai = true;
                registration.NgayHetHanDichVu = (DateTime)adBVYKGZab.Value;
                registration.GhiChu = "";
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && iRCVsMsPvF != null)
            {
                iRCVsMsPvF.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
