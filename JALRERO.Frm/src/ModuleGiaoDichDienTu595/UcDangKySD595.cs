/*
 * Declares the control's fields and its button and radio handlers. btChonLaiChungThu_Click selects
 * a certificate through CertUtil for the context tax code and hands any certificate it gets to
 * LoadCertToControl. When a configured app setting matches a resource string, it also runs
 * TokenUtil checks, one before selection and one after. btLuu_Click blocks three resource-string
 * values of ultraTextEditor8 and otherwise calls Ghi. radioButton1_CheckedChanged switches
 * ultraTextEditor7 between editable and a copy of ultraTextEditor4.
 */
namespace JALRERO.Frm.ModuleGiaoDichDienTu595
{
    using JALRERO.Core595.DanhMuc;
    using JALRERO.Enum;
    using JALRERO.Frm.Models;
    using JALRERO.Frm.Utils;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using norvovan.tokenutil;

    public partial class UcDangKySD595 : UcDangKyBase
    {
        private List<dmCQBHXH> listDMCQBHXH;
        private IContainer components;
        private UltraButton btChonLaiChungThu;
        private UltraLabel ultraLabel1;
        private UltraTextEditor ultraTextEditor1;
        private UltraLabel ultraLabel2;
        private UltraTextEditor ultraTextEditor2;
        private UltraLabel ultraLabel3;
        private UltraTextEditor ultraTextEditor3;
        private UltraLabel ultraLabel4;
        private UltraDateTimeEditor ultraDateTimeEditor1;
        private UltraLabel ultraLabel5;
        private UltraDateTimeEditor ultraDateTimeEditor2;
        private UltraLabel ultraLabel6;
        private UltraTextEditor ultraTextEditor4;
        private UltraLabel ultraLabel7;
        private UltraTextEditor ultraTextEditor5;
        private UltraLabel ultraLabel8;
        private UltraLabel ultraLabel9;
        private UltraTextEditor ultraTextEditor6;
        private UltraLabel ultraLabel10;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private UltraLabel ultraLabel11;
        private UltraTextEditor ultraTextEditor7;
        private UltraLabel ultraLabel12;
        private UltraTextEditor ultraTextEditor8;
        private UltraLabel ultraLabel13;
        private UltraTextEditor ultraTextEditor9;
        private UltraLabel ultraLabel14;
        private UltraTextEditor ultraTextEditor10;
        private UltraLabel ultraLabel15;
        private UltraTextEditor ultraTextEditor11;
        private UltraLabel ultraLabel16;
        private UltraTextEditor ultraTextEditor12;
        private UltraLabel ultraLabel17;
        private UltraTextEditor ultraTextEditor13;
        private UltraLabel ultraLabel18;
        private RadioButton radioButton3;
        private RadioButton radioButton4;
        private FlowLayoutPanel flowLayoutPanel1;
        private UltraButton btnHuyDangKy;
        private UltraComboEditor ultraComboEditor1;
        private UltraLabel ultraLabel19;
        private UltraComboEditor ultraComboEditor2;
        private Panel panel1;
        private UltraLabel ultraLabel20;
        private Panel panel2;
        private UltraLabel ultraLabel21;
        private UltraLabel ultraLabel22;
        private PictureBox pictureBox1;
        private UltraLabel ultraLabel23;

        protected void btChonLaiChungThu_Click(object sender, EventArgs e)
        {
            // result starts as TOKEN_VALID so it already holds a passing value when both token
            // checks are skipped.
            MessageResult result = MessageResult.TOKEN_VALID;
            try
            {
                CertUtil util = new CertUtil();
                string errorMessage = "";
                // The token check runs only when the configured app setting equals the expected
                // resource string; the same test guards the certificate check below.
                if (Convert.ToString(System.Configuration.ConfigurationManager.AppSettings[GetResourceString(100938)]) == GetResourceString(101000))
                {
                    result = TokenUtil.CheckToken();
                    if (result != MessageResult.TOKEN_VALID)
                    {
                        ZMessageNotify.OkError(EnumHelper.GetDescription<MessageResult>(result), GetResourceString(101012));
                        return;
                    }
                }
                // GetCert receives the context tax code and ultraTextEditor1's text. On failure,
                // its error message is shown, or a fixed resource message when that text is empty,
                // and nothing is loaded.
                if (!util.GetCert(CurrentContext.ThongTinChung.MaSoThue, out errorMessage, ultraTextEditor1.Text))
                {
                    string message;
                    if (string.IsNullOrEmpty(errorMessage))
                    {
                        message = GetResourceString(101056);
                    }
                    else
                    {
                        message = errorMessage;
                    }
                    ZMessageNotify.OkStop(message, GetResourceString(7760));
                    return;
                }
                if (Convert.ToString(System.Configuration.ConfigurationManager.AppSettings[GetResourceString(100938)]) == GetResourceString(101000))
                {
                    // This second check validates the selected certificate itself and runs only
                    // after GetCert has succeeded.
                    result = TokenUtil.IsValidCertificate(util.Certificate);
                    if (result != MessageResult.TOKEN_VALID)
                    {
                        ZMessageNotify.OkError(EnumHelper.GetDescription<MessageResult>(result), GetResourceString(101012));
                        return;
                    }
                }
                // The controls change only when a certificate was obtained; every earlier failure
                // returns before this point and leaves them as they were.
                if (util.Certificate != null)
                {
                    LoadCertToControl(util);
                }
            }
            catch (Exception ex)
            {
                // Any exception is shown in a message box and not rethrown.
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }

        protected void btLuu_Click(object sender, EventArgs e)
        {
            try
            {
                // Empty text skips the comparison; any of the three resource strings stops the
                // save with a message before Ghi runs.
                if (!string.IsNullOrEmpty(ultraTextEditor8.Text))
                {
                    if (ultraTextEditor8.Text == GetResourceString(92520)
                        || ultraTextEditor8.Text == GetResourceString(219028)
                        || ultraTextEditor8.Text == GetResourceString(172918))
                    {
                        MessageBox.Show(GetResourceString(219034), GetResourceString(7760), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
                Ghi();
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // Checking radioButton1 enables and clears ultraTextEditor7; unchecking disables it
            // and copies ultraTextEditor4's text, the same pattern LoadDuLieu applies to
            // PLpGmKrD0S.
            ultraTextEditor7.Enabled = radioButton1.Checked;
            ultraTextEditor7.Text = radioButton1.Checked ? "" : ultraTextEditor4.Text;
        }
    }
}
