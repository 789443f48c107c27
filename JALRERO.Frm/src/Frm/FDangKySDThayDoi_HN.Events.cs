/*
 * Handles the change-registration form: checks inputs, fills the record held in tO2N6c4dWH and
 * submits it signed. btnDangKy_Click first diverts to FThongBaoChuyenDoiHeThongHN when
 * XemGiaoDienCuHN is set. It then runs ValidateData, stores the outcome in ValidData and decides
 * whether to call Save. Save copies the controls and session fields into the record, writes and
 * formats an XML file, reloads it, signs it with a certificate, saves the signed copy and sends
 * its bytes through ServicesClient. It returns true after a declined prompt, a null record or
 * KyDienTu being off. It returns false when certificate, signing or file checks fail.
 */
using JALRERO.Data.Validate;
using JALRERO.Frm.Models;
using JALRERO.Frm.Utils;
using JALRERO.Utils;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace JALRERO.Frm.Frm
{
    public sealed partial class FDangKySDThayDoi_HN : Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected bool ValidateData()
        {
            try
            {
                bool valid = false;

                // Ten controls must be non-empty, and A8qNAdQbPr is checked as text.
                // ValidateHighlight.TextBox applies these rules.
                IDictionary<Control, InputType> mappings = new Dictionary<Control, InputType>
                {
                    {M1YNPVWwas, InputType.NotEmpty},
                    {GMnN4xp1DM, InputType.NotEmpty},
                    {qxyNJgqWU2, InputType.NotEmpty},
                    {gVrPxBukXp, InputType.NotEmpty},
                    {T6yP3RO3iL, InputType.NotEmpty},
                    {GX9PkBI6OK, InputType.NotEmpty},
                    {tadPiVlIjP, InputType.NotEmpty},
                    {pXFPDvtNBF, InputType.NotEmpty},
                    {PbAPsFgesP, InputType.NotEmpty},
                    {A0KNzGOwy3, InputType.NotEmpty},
                    {A8qNAdQbPr, InputType.Text}
                };
                // The method returns true only when TextBox succeeds. An exception is shown and
                // counts as invalid.
                if (!ValidateHighlight.TextBox(mappings, true)) return valid;

                valid = true;

                return valid;
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex);
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected bool Save()
        {
            try
            {
                // Two objects come from the session data. thongTin is the result of CloneObject;
                // only its NguoiKy is changed and it is passed to Envelope. thongTinDuLieu is the
                // session object itself and supplies unit fields and credentials.
                ThongTin thongTin = ObjectUtil.CloneObject<ThongTin>((ThongTin) ThongDiep.ThongTinDuLieu);
                // Declining the prompt, or having no record, leaves everything unchanged and
                // returns true.
                if (ZMessageNotify.YesNoQuestion("", "") != DialogResult.Yes) return true;
                if (tO2N6c4dWH == null) return true;

                ThongTin thongTinDuLieu = (ThongTin) ThongDiep.ThongTinDuLieu;
                tO2N6c4dWH.solt = M1YNPVWwas.Text;
                tO2N6c4dWH.sobienlai = GMnN4xp1DM.Text;
                // Casting Value to string gives null when the control is empty. Unboxing a null
                // Value to DateTime throws NullReferenceException, which the catch shows before
                // Save returns true.
                tO2N6c4dWH.lydobiendong = (string)qxyNJgqWU2.Value;
                tO2N6c4dWH.sothe = FZ9NO3skRO.Text;
                tO2N6c4dWH.hoten = gVrPxBukXp.Text;
                tO2N6c4dWH.cccd = T6yP3RO3iL.Text;
                tO2N6c4dWH.ngaysinh = (DateTime)GX9PkBI6OK.Value;
                tO2N6c4dWH.gioitinh = (DateTime)tadPiVlIjP.Value;
                tO2N6c4dWH.mabhxh = MPJP8F9YUB.Text;
                // Commas are stripped before conversion. For example, "1,250,000" becomes
                // "1250000", which is 1250000m. A null Value throws.
                tO2N6c4dWH.sotien = Convert.ToDecimal(S5xPbUo4Zt.Value.ToString().Replace(",", ""));
                tO2N6c4dWH.ngaythaydoi = (DateTime)GlDNGBM3FJ.Value;
                tO2N6c4dWH.lydokhongcothe = true;
                tO2N6c4dWH.tenfile = "";
                // mabienlai and sobienlai both come from GMnN4xp1DM.
                tO2N6c4dWH.mabienlai = GMnN4xp1DM.Text;
                tO2N6c4dWH.macoquan = thongTinDuLieu.MaCoQuan;
                tO2N6c4dWH.madonvi = thongTinDuLieu.MaDonVi;
                tO2N6c4dWH.tendonvi = thongTinDuLieu.TenDonVi;
                tO2N6c4dWH.masothue = thongTinDuLieu.MaSoThue;
                // When KyDienTu is off, the fields above are already set on the record, but no
                // file is written and nothing is sent.
                if (!thongTinDuLieu.KyDienTu) return true;

                tO2N6c4dWH.mathecu = pXFPDvtNBF.Text;
                tO2N6c4dWH.manoidk = PbAPsFgesP.Text;
                tO2N6c4dWH.ngaydangky = (DateTime)jSZPK6Bgpi.Value;
                tO2N6c4dWH.tenlydo = A0KNzGOwy3.Text;
                tO2N6c4dWH.hotennguoidk = tO2N6c4dWH.hoten;
                // NguoiKy is trimmed and upper-cased on the cloned object only. A null NguoiKy
                // throws and is handled by the catch.
                thongTin.NguoiKy = thongTin.NguoiKy.Trim().ToUpper();

                DateTime now = DateTime.Now;
                string ngay = now.ToString("");
                string timeStamp = DateTimeUtil.ToTimeStamp(DateTime.Now);
                Guid guid = Guid.NewGuid();
                // The folder and both file names are built from the same timestamp and GUID, so
                // the signed file is tied to its source.
                string folder = string.Concat(Application.StartupPath, "", ngay);
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                string fileName = string.Concat(timeStamp, guid, "");
                string xmlPath = string.Concat(folder, "", fileName);
                new Envelope().CreateXml(tO2N6c4dWH, thongTin, "", xmlPath);
                // The written file is reformatted before it is loaded for signing.
                XmlUtil.FormatFile(xmlPath);

                XmlDocument xmlDocument = new XmlDocument { PreserveWhitespace = false };
                // DtdProcessing.Prohibit makes loading throw on a DOCTYPE. A null XmlResolver
                // keeps external resources from being fetched while the file is read.
                using (XmlTextReader reader = new XmlTextReader(xmlPath) { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null })
                {
                    xmlDocument.Load(reader);
                }
                XmlDeclaration declaration = xmlDocument.CreateXmlDeclaration("1.0", null, null);
                declaration.Encoding = "";
                declaration.Standalone = "";

                CertUtil certUtil = new CertUtil();
                string message = "";
                // The certificate lookup is given the unit code. On failure, any message it
                // returns is shown and Save returns false.
                if (!certUtil.GetCert(ref message, tO2N6c4dWH.madonvi))
                {
                    ZMessageNotify.OkStop(string.IsNullOrEmpty(message) ? "" : message, "");
                    return false;
                }
                // A null result from XmlSigner.Sign means signing failed, so Save stops and
                // returns false.
                if (XmlSigner.Sign(xmlDocument, certUtil.Certificate, "", "") == null)
                {
                    ZMessageNotify.OkStop("", "");
                    return false;
                }

                string signedName = string.Concat(timeStamp, guid, "");
                string signedPath = string.Concat(Path.GetDirectoryName(xmlPath), "", signedName);
                // UTF8Encoding(false) writes the signed document without a byte-order mark.
                XmlTextWriter writer = new XmlTextWriter(signedPath, new UTF8Encoding(false));
                xmlDocument.Save(writer);
                writer.Close();
                // Each of these checks returns false without a message.
                if (!Directory.Exists(Path.GetDirectoryName(signedPath))) return false;
                if (!File.Exists(signedPath)) return false;
                if (Path.GetExtension(signedPath) != "") return false;

                // tenfile is set to the unsigned file name before GetMaGiaoDich reads the record.
                tO2N6c4dWH.tenfile = fileName;
                string maGiaoDich = XmlUtil.GetMaGiaoDich(tO2N6c4dWH, "");
                byte[] data = File.ReadAllBytes(new FileInfo(signedPath).FullName);
                object[] result = null;
                // The reply is returned through result. The branches below test its first element
                // in order, and a null reply falls through to the last branch.
                ServicesClient.Instance.SendRequest("", thongTinDuLieu.UserName, thongTinDuLieu.Password, "", "", maGiaoDich, data, ref result);
                if (result != null && result[0].ToString().IndexOf("") != -1)
                {
                    ZMessageNotify.OkInformation("", "");
                }
                else if (result != null && result[0].ToString().IndexOf("") != -1)
                {
                    ZMessageNotify.OkError("", "");
                }
                else
                {
                    ZMessageNotify.OkError("", "");
                }
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex);
            }
            // Success, failed sends and handled exceptions all return true.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnNhapLai_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception thrown by ExuNsIoO6b is shown rather than ending the handler.
                ExuNsIoO6b();
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnDangKy_Click(object sender, EventArgs e)
        {
            // The session cast runs outside the try, so a failure there leaves the handler
            // unhandled. When the flag is set, the notice form opens non-modally and no validation
            // runs.
            if (((ThongTin) ThongDiep.ThongTinDuLieu).XemGiaoDienCuHN)
            {
                new FThongBaoChuyenDoiHeThongHN().Show();
                return;
            }
            try
            {
                // A true result from ValidateData sets ValidData to false and returns. Otherwise
                // ValidData is set to true and Save runs, and Save's return value is ignored.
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
                ShowLogWinForm.ShowException_MessageBox(ex);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Form_Shown(object sender, EventArgs e)
        {
            try
            {
                // Column headers are resized only once the form is on screen, when the layout has
                // final sizes.
                FormUtil.ResizeColumnHeader(this);
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnDongY_Click(object sender, EventArgs e)
        {
            try
            {
                // Reads the controls with the same casts as Save, so empty date controls throw
                // here too. Unlike Save, the amount is converted without removing commas.
                dangky_dichvu entity = new dangky_dichvu
                {
                    solt = M1YNPVWwas.Text, 
                    sobienlai = GMnN4xp1DM.Text,
                    lydobiendong = (string)qxyNJgqWU2.Value, 
                    sothe = FZ9NO3skRO.Text,
                    hoten = gVrPxBukXp.Text, 
                    cccd = T6yP3RO3iL.Text,
                    ngaysinh = (DateTime)GX9PkBI6OK.Value, 
                    gioitinh = (DateTime)tadPiVlIjP.Value,
                    mabhxh = MPJP8F9YUB.Text, 
                    sotien = Convert.ToDecimal(S5xPbUo4Zt.Value.ToString()),
                    ngaythaydoi = (DateTime)GlDNGBM3FJ.Value, 
                    lydokhongcothe = true
                };
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Disposes the container that owns the form's components before the base class
            // releases the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
