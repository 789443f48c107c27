/*
 * Runs a form that gathers the details of a request to stop using a service and sends it. LoadData
 * fills the certificate fields through HookValidate while a modal wait form is shown. ValidateData
 * checks the required inputs. Save copies the inputs into _currentObject and then takes one of two
 * paths. For Hanoi units it hands off to SendRegHaNoi, which builds a file with TaoFileXMLHN and
 * passes it to KyGuiFileXMLHN. Otherwise Save writes the XML itself, signs it with the
 * certificate, compresses it and sends it through the services client. Both paths need
 * _currentObject set beforehand, or nothing is sent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using JALRERO.Core.Domain;
using JALRERO.Data.Validate;
using JALRERO.Frm.Models;
using JALRERO.Services;
using JALRERO.SignXML;
using JALRERO.Utils;
using DataObject;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using TokenUtil;

namespace JALRERO.Frm.Frm
{
    public partial class FDangKyNgung_HN : FControl
    {
        private ErrorProvider errorProvider1;
        /// <summary>
        /// Record that Save fills from the inputs and sends. When it is null, Save reports the file
        /// as not sent and stops.
        /// </summary>
        dangky_dichvu _currentObject;
        private IContainer components;
        private UltraPanel ultraPanel1;
        private UltraLabel ultraLabel1;
        private UltraTextEditor txtMaSoThue;
        private UltraButton btnTimMST;
        private UltraLabel ultraLabel2;
        private UltraTextEditor txtTenDaiDienPhapLuat;
        private UltraLabel ultraLabel3;
        private UltraTextEditor txtChucDanh;
        private UltraLabel ultraLabel4;
        private UltraLabel ultraLabel43;
        private UltraDateTimeEditor dNgayPheDuyetNgungCUNG;
        private UltraLabel ultraLabel5;
        private UltraDateTimeEditor dTuNgayPheDuyetNgungCUNG;
        private UltraLabel ultraLabel30;
        private UltraTextEditor txtMaJALRERO;
        private UltraLabel ultraLabel34;
        private UltraLabel ultraLabel35;
        private UltraTextEditor txtDienThoaiLienHe;
        private UltraLabel ultraLabel6;
        private UltraTextEditor ultraTextEditor1;
        private UltraLabel ultraLabel14;
        private UltraTextEditor ultraTextEditor2;
        private UltraLabel ultraLabel15;
        private UltraLabel ultraLabel7;
        private UltraDateTimeEditor dNgayNopHoSo;
        private UltraLabel ultraLabel8;
        private UltraDateTimeEditor dDenNgayPheDuyetNgungCUNG;
        private UltraLabel ultraLabel16;
        private UltraDateTimeEditor ultraDateTimeEditor1;
        private UltraLabel ultraLabel42;
        private UltraTextEditor txtNguoiLapBieu;
        private UltraLabel ultraLabel26;
        private UltraLabel ultraLabel24;
        private UltraTextEditor txtGhiChu;
        private UltraLabel ultraLabel9;
        private UltraLabel ultraLabel10;
        private UltraTextEditor txtThongBaoSai;
        private UltraLabel ultraLabel17;
        private UltraTextEditor ultraTextEditor3;
        private UltraButton UItxtMaSoThue;
        private UltraTextEditor txtMobile;
        private UltraTextEditor txtEmail;
        private UltraTextEditor txtfax;
        private UltraLabel ultraLabel11;
        private UltraComboEditor txtTinhThanh;
        private UltraLabel lblTinhThanh;
        private UltraTextEditor txtTenDangKy;
        private System.Windows.Forms.Panel ultraPanel2;
        private UltraLabel ultraLabel12;
        private System.Windows.Forms.Panel ultraPanel3;
        private UltraLabel ultraLabel13;
        private System.Windows.Forms.Panel ultraPanel4;
        private UltraLabel ultraLabel23;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void LoadData()
        {
            // The wait form is created on the UI thread so that the UI thread owns it. The worker
            // closes it through Invoke on this form.
            FLoading1 waitingForm = new FLoading1();
            var thread = new Thread(delegate()
            {
                try
                {
                    // HookValidate writes to controls, so it is marshalled back to the UI thread.
                    // The worker thread only waits for that call to finish.
                    Invoke((MethodInvoker) HookValidate);
                }
                catch (Exception ex)
                {
                    ShowLogWinForm.ShowException_MessageBox(ex, false, "");
                }
                finally
                {
                    // The close is in finally so the modal wait form also ends when HookValidate
                    // throws. Otherwise ShowDialog below would never return.
                    Invoke((MethodInvoker) delegate { waitingForm.Close(); });
                }
            });
            thread.Start();
            // ShowDialog blocks here but keeps pumping messages. That is what lets the worker's
            // Invoke calls run on this thread.
            waitingForm.ShowDialog(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HookValidate()
        {
            try
            {
                // The first GetCert call loads a certificate and ignores its result. The
                // parameterless GetCert() is then null-checked, so with no certificate every field
                // keeps its current value.
                string certHash = "";
                CertUtil kySo = new CertUtil();
                kySo.GetCert(ref certHash, "");
                if (kySo.GetCert() != null)
                {
                    dNgayPheDuyetNgungCUNG.Value = kySo.GetExpiredResult();
                    dTuNgayPheDuyetNgungCUNG.Value = kySo.GetEffectiveResult();
                    txtChucDanh.Text = kySo.GetTitle();
                    txtTenDaiDienPhapLuat.Text = kySo.GetContractObj();
                    txtMaSoThue.Text = kySo.GetTaxCode();
                    // The null-coalescing operator keeps a null unit code or email out of the Text
                    // properties. The email is also trimmed of surrounding whitespace.
                    txtMaJALRERO.Text = PhienLamViec.ThongTinDonVi.MaJALRERO ?? "";
                    txtEmail.Text = (PhienLamViec.ThongTinDonVi.Email ?? "").Trim();
                }
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool ValidateData()
        {
            try
            {
                bool flag = false;
                // Nine controls are all marked Required. The dictionary is handed to
                // ValidateHighlight.TextBox, and its result decides validity.
                IDictionary<Control, InputType> dicValidateArgs = new Dictionary<Control, InputType>
                {
                    {txtGhiChu, InputType.Required},
                    {txtfax, InputType.Required},
                    {ultraTextEditor3, InputType.Required},
                    {txtMaSoThue, InputType.Required},
                    {txtTenDaiDienPhapLuat, InputType.Required},
                    {txtChucDanh, InputType.Required},
                    {dNgayPheDuyetNgungCUNG, InputType.Required},
                    {dTuNgayPheDuyetNgungCUNG, InputType.Required},
                    {txtTinhThanh, InputType.Required}
                };
                if (ValidateHighlight.TextBox(dicValidateArgs, true))
                {
                    flag = true;
                }
                // The data counts as valid only when TextBox returns true. An exception is shown
                // and treated as invalid.
                return flag;
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool Save()
        {
            try
            {
                // Later steps write to the result of CloneObject, not to
                // PhienLamViec.ThongTinDonVi itself.
                ThongTin thongker = ObjectUtil.CloneObject<ThongTin>(PhienLamViec.ThongTinDonVi);
                // Short-circuit: with no record the prompt is never shown. A missing record and a
                // declined prompt end the same way, with a "not sent" notice and true returned.
                if (_currentObject == null || ZMessageNotify.YesNoInformation("Bạn có muốn gửi đăng ký ngừng sử dụng dịch vụ không?", "Xác nhận") != DialogResult.Yes)
                {
                    ZMessageNotify.OkStop("Hồ sơ đăng ký chưa được gửi!", "Thông báo");
                    return true;
                }
                _currentObject.GhiChu = txtGhiChu.Text;
                _currentObject.DaGui = false;
                // Builds the address from the province and the registered-name text. For example,
                // province "P" and text "D" give "P, D". When the text is empty, only "P" is used.
                _currentObject.DiaChi = txtTenDangKy.Text == "" ? txtTinhThanh.Text : txtTinhThanh.Text + ", " + txtTenDangKy.Text;
                _currentObject.NgayTao = DateTime.Now;
                // TenFile is cleared first. It is set to the signed file name only after signing
                // and the file checks succeed.
                _currentObject.TenFile = "";
                _currentObject.Fax = txtfax.Text;
                // MaTinh is updated only when the province lookup finds a match. Otherwise it
                // keeps its previous value.
                dmTinhThanh tinhThanh = DanhMucHelper.GetTinhThanh(_currentObject.TinhId);
                if (tinhThanh != null)
                {
                    _currentObject.MaTinh = tinhThanh.MaTinh;
                }
                // Hanoi units finish in SendRegHaNoi and report success to the caller. The steps
                // below apply only to other units.
                if (PhienLamViec.ThongTinDonVi.IsHaNoi)
                {
                    SendRegHaNoi(thongker);
                    return true;
                }
                DateTime now = DateTime.Now;
                // A two-digit year, month and day string names a per-day subfolder, so every file
                // made on the same day lands together.
                string time = now.ToString("yy-MM-dd");
                string timeStamp = DateTimeHelper.ToTimestamp(DateTime.Now);
                Guid fileId = Guid.NewGuid();
                // Both names share the same timestamp and GUID, so the signed file pairs with its
                // unsigned source through the "-signed" suffix.
                string fileName = string.Concat(timeStamp, fileId, ".xml");
                string signedFileName = string.Concat(timeStamp, fileId, "-signed.xml");
                string directoryHN = string.Concat(Application.StartupPath, "\\DataFile\\QuanLyHoSo_NORVOVAN\\DKTK595\\Loai\\", time);
                if (!Directory.Exists(directoryHN))
                {
                    Directory.CreateDirectory(directoryHN);
                }
                DK_IVAN toKhai = new DK_IVAN();
                toKhai.FilePath = string.Concat(directoryHN, "\\", fileName);
                // TaoFileXML writes the file at FilePath, which is read back on the next line.
                // Both run on the same thread, so the read sees the finished file.
                toKhai.TaoFileXML(_currentObject, thongker, "NGUNG");
                string xmlContent = File.ReadAllText(toKhai.FilePath);
                XmlDocument myXML = new XmlDocument();
                // Whitespace nodes from the file are kept, so the document that is signed and
                // written out keeps the file's layout.
                myXML.PreserveWhitespace = true;
                myXML.LoadXml(xmlContent);
                // Two nodes are removed and an identified signing node is appended before signing.
                // The signature is computed over the document in that shape.
                myXML.XDoc_RemoveNode("NodeXoa1", null);
                myXML.XDoc_RemoveNode("NodeXoa2", null);
                var nodeKy = myXML.XDoc_AppendChild("NodeKy", null, null);
                nodeKy.XNode_SetId("IdKy");
                nodeKy.XNode_SetText("NoiDungKy");
                var kySo = new CertUtil();
                string certHash = "";
                // When no certificate is obtained, the text returned in certHash is shown if there
                // is any, else a generic message. Returning false keeps the user on the form.
                if (!kySo.GetCert(ref certHash, ""))
                {
                    ZMessageNotify.OkStop(string.IsNullOrEmpty(certHash) ? "Không lấy được chứng thư số!" : certHash, "Review");
                    return false;
                }
                // A null result from SignXml means signing failed. Nothing is written or sent in
                // that case.
                string bddt_data = XmlSignHelper.SignXml(myXML, kySo.GetCert(), "SignId", "SignTag");
                if (bddt_data == null)
                {
                    ZMessageNotify.OkStop("Không khởi tạo được file xml để gửi thông tin hồ sơ!", "Không khởi tạo được file xml để gửi thông tin hồ sơ!");
                    return false;
                }
                var path_sign = Path.GetDirectoryName(toKhai.FilePath) + "\\" + signedFileName;
                // The signed XML string is stored as UTF-8 bytes beside the unsigned file.
                File.WriteAllBytes(path_sign, Encoding.UTF8.GetBytes(bddt_data));
                // These checks follow the write. signedFileName always ends in "-signed.xml", so
                // the extension test passes whenever the file exists. A failure returns false
                // without a message.
                if (!Directory.Exists(Path.GetDirectoryName(path_sign)) || !File.Exists(path_sign) || Path.GetExtension(path_sign) != ".xml")
                {
                    return false;
                }
                _currentObject.TenFile = signedFileName;
                // TaoDuLieuGui is called only after TenFile holds the signed file name.
                string duLieuGui = _currentObject.TaoDuLieuGui("NGUNG");
                // The signed file's bytes are compressed before they go to SendRequest.
                byte[] bytesSigned = ZipHelper.Compress(FileHelper.ReadAllBytes(new FileInfo(path_sign)));
                object[] Hanoiparams = null;
                PhienLamViec.GetServicesClient().SendRequest("DangKySuDungTinhThanh595", PhienLamViec.ThongTinDonVi.UserName, PhienLamViec.ThongTinDonVi.Password, "DK_TK_TH_595", "NgungSuDung", duLieuGui, bytesSigned, ref Hanoiparams);
                // A null reply, or a first element without "OK", counts as a connection failure. A
                // null first element throws inside ToString and is handled by the catch. Either
                // way the method returns true.
                if (Hanoiparams == null || Hanoiparams[0].ToString().IndexOf("OK") == -1)
                {
                    ZMessageNotify.OkStop("Không kết nối được tới hệ thống một cửa hà nội, hãy thử lại sau.!", "Review");
                }
                else
                {
                    ZMessageNotify.OkInformation("Bạn đã gửi hồ sơ lên cổng một cửa thành công!", "Review");
                }
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions are shown to the user, and Save still returns true.
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SendRegHaNoi(ThongTin thongtincongty)
        {
            // Uses the same per-day folder format as Save. The variable named directory actually
            // holds a timestamp, which TaoFileXMLHN uses as a file-name prefix.
            string time = DateTime.Now.ToString("yy-MM-dd");
            string directory = DateTimeHelper.ToTimestamp(DateTime.Now);
            string loaiToKhai = "NGUNG";
            string path = string.Concat(Application.StartupPath, "\\DataFile\\QuanLyHoSo_NORVOVAN\\DKTK595\\Loai\\", time);
            // TaoFileXMLHN returns null when it throws. The result is passed on to KyGuiFileXMLHN
            // unchanged.
            var file = TaoFileXMLHN(path, directory, loaiToKhai, thongtincongty);
            KyGuiFileXMLHN(file, directory, loaiToKhai);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FileInfo TaoFileXMLHN(string path, string directoryHistory, string loaiToKhai, ThongTin thongtincongty)
        {
            try
            {
                //Tạo thư mục
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                // The name is prefix, a new GUID, "-Chua_gui", the declaration type, then ".xml".
                // For example, prefix "T", GUID "G" and type "NGUNG" give "TG-Chua_guiNGUNG.xml".
                string fileName = string.Concat(new object[] { directoryHistory, Guid.NewGuid(), "-Chua_gui", loaiToKhai, ".xml" });
                string filePath = string.Concat(path, "\\", fileName);
                // Envelope.TaoFileXML writes _currentObject and the company information to
                // filePath. A FileInfo for that path is returned. After any exception the error is
                // shown and null is returned.
                new Envelope().TaoFileXML(_currentObject, thongtincongty, loaiToKhai, filePath);
                return new FileInfo(filePath);
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
                return null;
            }
        }
    }
}
