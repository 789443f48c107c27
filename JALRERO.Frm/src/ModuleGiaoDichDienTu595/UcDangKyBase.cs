/*
 * Base user control for an electronic-transaction service registration screen. It loads the unit's
 * current registration from the gateway. On save it builds the declaration XML, signs it with the
 * token certificate, checks it against an XSD schema and sends it with the JSON record. Subclasses
 * supply form behaviour through the virtual hooks. Loading and saving run their network work on a
 * worker thread behind a modal loading form, which the thread closes through an invoke; the caller
 * joins the thread before using the shared _dangkyDichvu record.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using JALRERO.Core595.DanhMuc;
using JALRERO.Core595.Model;
using JALRERO.Enum;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using JALRERO.Service595.Model;
using JALRERO.Utils;
using JALRERO.Utils.Sign;
using JALRERO.SignService;
using DataObject;
using FX.Core;
using LORSANIA.Data;
using System.Diagnostics;
using System.Xml.Schema;
using ZMessageBoxToast = JALRERO.Frm.Utils.ZMessageBoxToast;

namespace JALRERO.Frm.ModuleGiaoDichDienTu595
{
    public class UcDangKyBase : UserControl
    {
        /// <summary>
        /// Highlighter for invalid inputs; it is recreated and cleared on every LoadForm call.
        /// </summary>
        protected ValidateHighlight ValidateHighlight;
        private bool _duLieuHopLe;
        /// <summary>
        /// Registration record shared by LoadData, Save and the subclass hooks; null after loading
        /// means no registration was read, which LoadThongTinDangKy passes to EnabledVN as true.
        /// </summary>
        protected DangKyDichVuBase _dangkyDichvu;
        private IContainer components;

        public UcDangKyBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Entry point for showing or refreshing the screen: it reorders tab indexes, drops any
        /// previous record and highlights, then blocks in LoadThongTinDangKy until the record is
        /// fetched and bound. Ghi calls it again after a successful save so the form shows the
        /// server's copy.
        /// </summary>
        public void LoadForm()
        {
            TabIndexProcess.OderByTabIndexControlInControlContainer(this, true);

            // Reset before loading so that a failed fetch leaves the record null rather than
            // stale.
            _dangkyDichvu = null;
            ValidateHighlight = new ValidateHighlight(this, null);
            if (ValidateHighlight != null)
            {
                ValidateHighlight.ClearAllHighlight();
            }

            this.LoadThongTinDangKy();
        }

        /// <summary>
        /// Lưu dữ liệu
        /// </summary>
        /// <returns></returns>
        protected bool Ghi()
        {
            // Saving goes ahead only when ValidateData returns false; the base version always
            // returns false, so subclasses decide by overriding it. A true result shows the
            // missing-data toast and returns false.
            if (!this.ValidateData())
            {
                _duLieuHopLe = true;
                // Save returns true only when the gateway accepted the registration, and only then
                // is the form reloaded.
                if (this.Save())
                {
                    LoadForm();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            _duLieuHopLe = false;
            ZMessageBoxToast.Show("Vui lòng nhập đủ dữ liệu!", ZMessageBoxToast.FormBaseId.FormMain);
            return false;
        }
        #region load form

        /// <summary>
        /// Runs on the worker thread. It first asks the gateway with the flag set to true and reads
        /// the reply as Base64-encoded JSON. If that parsing throws, it asks again with the flag
        /// false and reads Base64-encoded XML. Exceptions from both attempts are only logged, so a
        /// failure leaves _dangkyDichvu as it was.
        /// </summary>
        void LoadData()
        {
            EnumMessageReturn emr;
            string stringHoSo = ConnectGateway.LayThongTinDangKyDichVu(CurrentContext.ThongTinChung.TaiKhoan,
                CurrentContext.ThongTinChung.MatKhauMaHoa, CurrentContext.ThongTinChung.IdDonVi, out emr, true);

            // A null reply skips both parsers and leaves the record untouched.
            if (stringHoSo != null)
            {
                try
                {
                    _dangkyDichvu =
                        System.JsonUtils.Deserialize<DangKyDichVuBase>(StringUtil.Base64Decode(stringHoSo));
                }
                catch (Exception exx)
                {
                    LogFile.LogExceptionToFile(exx);

                    try
                    {
                        stringHoSo = ConnectGateway.LayThongTinDangKyDichVu(CurrentContext.ThongTinChung.TaiKhoan,
                            CurrentContext.ThongTinChung.MatKhauMaHoa, CurrentContext.ThongTinChung.IdDonVi, out emr, false);
                        // The raw reply picks the XML type: one containing QuyetDinh is read as
                        // DangKyDichVu, any other as DangKyDichVuHist. A null reply here throws,
                        // and the inner catch logs it.
                        if (stringHoSo.Contains("QuyetDinh"))
                        {
                            _dangkyDichvu = System.Xml.GenerateXML.Deserialize<DangKyDichVu>(StringUtil.Base64Decode(stringHoSo));
                        }
                        else
                        {
                            _dangkyDichvu = System.Xml.GenerateXML.Deserialize<DangKyDichVuHist>(StringUtil.Base64Decode(stringHoSo));
                        }
                    }
                    catch (Exception exy)
                    {
                        LogFile.LogExceptionToFile(exy);
                    }
                }
            }

            if (_dangkyDichvu != null)
            {
                // Normalises the unit code to upper case before the form binds it.
                _dangkyDichvu.ma_don_vi = _dangkyDichvu.ma_don_vi.ToUpper();
            }
        }

        /// <summary>
        /// Shows the loading form modally while LoadData runs. ShowDialog returns once the worker's
        /// finally block closes it, and Join then makes sure the record is final before LoadDuLieu
        /// binds it. EnabledVN then enables input only when no registration exists.
        /// </summary>
        private void LoadThongTinDangKy()
        {
            var waitingForm = new FLoading1();
            Thread threadLoad = new Thread(delegate ()
            {
                try
                {
                    LoadData();
                }
                catch (Exception ex)
                {
                    ShowLogWinForm.ShowException_MessageBox(ex, false);
                }
                finally
                {
                    // The close goes through the UI thread that showed the form. It runs even when
                    // LoadData throws, so the modal dialog is released.
                    ThreadProcess.MyInvoke(this, () => { waitingForm.Close(); });
                }
            });

            threadLoad.Start();
            waitingForm.ShowDialog(this);
            threadLoad.Join();
            this.LoadDuLieu();
            EnabledVN(_dangkyDichvu == null);
        }

        /// <summary>
        /// Path of the XSD used by ValidateXML, relative to the application base directory;
        /// subclasses return their schema file.
        /// </summary>
        public virtual string GetFile()
        {
            return "";
        }
        /// <summary>
        /// Validates the XML file at the given path against the schema from GetFile and returns
        /// readable messages, where an empty list means valid. Load or schema exceptions are caught
        /// and returned as a message instead of being thrown.
        /// </summary>
        public List<string> ValidateXML(string stringHoSo)
        {
            var domain = AppDomain.CurrentDomain;
            var path = domain.RelativeSearchPath ?? domain.BaseDirectory;
            string dataFile = Path.Combine(path, GetFile());
            var lstErrors = new List<string>();
            // The missing-file message is added but validation still runs, so a missing file
            // normally also adds the exception message from the catch.
            if (!File.Exists(stringHoSo) && !File.Exists(dataFile))
            {
                lstErrors.Add("Không tìm thấy hồ sơ XML!");
            }
            try
            {
                XmlSchemaSet schemaSet = new XmlSchemaSet();
                schemaSet.Add("", dataFile);

                // Line info is kept because the validation callback only reports senders that
                // carry line information.
                var xDoc = XDocument.Load(stringHoSo, LoadOptions.PreserveWhitespace | LoadOptions.SetBaseUri | LoadOptions.SetLineInfo);

                xDoc.Validate(schemaSet, delegate (object sender, ValidationEventArgs args)
                {

                    if (sender is IXmlLineInfo lineInfo && lineInfo.HasLineInfo())
                    {
                        // Attribute errors are reported against their parent element, so the
                        // hdrRoot filter also covers them. Empty messages, which mark ignored
                        // errors, are dropped.
                        var message = ProcessValidationXSDError(sender as XElement ?? (sender as XAttribute)?.Parent, args);
                        if (StringUtil.IsNotNull(message))
                            lstErrors.Add(message);
                    }
                });
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
                lstErrors.Add("Lỗi xảy ra trong quá trình xác thực hồ sơ: " + ex.Message);
            }

            return lstErrors;
        }

        /// <summary>
        /// Xử lý lỗi Schema XSD
        /// </summary>
        /// <returns></returns>
        public string ProcessValidationXSDError(XElement sender, System.Xml.Schema.ValidationEventArgs args)
        {
            // Returns an empty string for warnings, for a null element and for errors on the
            // hdrRoot element. Other errors become a message with the validator's detail appended.
            var mess = "";
            string nameErr;

            if (sender != null)
            {
                var typeErr = args.Severity;
                if (typeErr == XmlSeverityType.Error)
                {
                    nameErr = sender.Name.LocalName;
                    if (nameErr != null && nameErr == "hdrRoot")
                    {
                        mess = "";
                    }
                    else
                    {
                        mess = "Hồ sơ XML sai định dạng trên của Giao diện Web! Chi tiết: " + args.Message;
                    }
                }
            }
            return mess;
        }

        #endregion

        /// <summary>
        /// Lưu form
        /// </summary>
        /// <returns></returns>
        protected bool Save()
        {
            // Returns true only when the gateway reports IsOK. The base ThongBaoDangKy returns No,
            // so without an override nothing is sent. Everything but the confirm prompt and the
            // final message runs on the worker thread.
            try
            {
                var thongTin = CurrentContext.ThongTinChung.CloneObject();
                if (ThongBaoDangKy() == DialogResult.Yes)
                {
                    FLoading1 waitingForm = new FLoading1();
                    EnumMessageReturn emr = default(EnumMessageReturn);
                    bool check = false;

                    // Any early return in this worker leaves emr at its default and check false,
                    // yet ThongBaoHoanTat(emr) is still called after Join.
                    Thread thuThu = new Thread(delegate ()
                    {

                        try
                        {
                            // A first registration starts from an empty record, so CreateXMLDangKy
                            // always receives an object to fill.
                            if (_dangkyDichvu == null)
                            {
                                _dangkyDichvu = new DangKyDichVuBase();
                            }

                            // Files are grouped by day under FileKetQua, in a folder named by the
                            // yyMMdd date. The file name is a timestamp followed by a new Guid, so
                            // two saves in the same second still get distinct names.
                            var time = DateTime.Now.ToString("yyMMdd");
                            var name = StringUtil.TenFileTheoThoiGian(DateTime.Now) + Guid.NewGuid();
                            var fullFileName = "";
                            var path = Application.StartupPath + @"\FileKetQua\" + time;
                            if (!Directory.Exists(path))
                            {
                                Directory.CreateDirectory(path);
                            }

                            fullFileName = path + "\\" + name + ".xml";

                            DK_IVAN_595 dkIvan = new DK_IVAN_595()
                            {
                                FilePath = fullFileName
                            };

                            // The override writes the XML to dkIvan.FilePath and returns the
                            // record. The next lines dereference the result, so it must not be
                            // null.
                            _dangkyDichvu = CreateXMLDangKy(dkIvan, _dangkyDichvu);

                            CertUtil certUtil = new CertUtil();
                            string pass = "";
                            // Picks the token certificate by tax code and stored serial. On
                            // failure pass holds the error text, and a default message is shown
                            // when pass is empty.
                            if (!certUtil.GetCert(_dangkyDichvu.ma_so_thue, out pass, _dangkyDichvu.so_serial))
                            {
                                ZMessageNotify.OkStop(pass.IsNull() ? "Lấy số serial USB token thất bại" : pass, "Thông báo");
                                return;
                            }

                            // SignAllUtil.SignToKhai names its output file and nodes by hidden strings: SOLDAZO's SignXML signs
                            // the file into the unit's signature node CKy_Dvi (as KetXuatWinform does).
                            String msg = Path.Combine(Path.GetDirectoryName(dkIvan.FilePath), Path.GetFileNameWithoutExtension(dkIvan.FilePath) + "_signed.xml");
                            // A non-zero result from the signing call abandons the send. The
                            // signed copy sits beside the unsigned file, e.g. NAME.xml is signed
                            // into NAME_signed.xml.
                            if (SOLDAZO.SignXML.SimpleSignXML(dkIvan.FilePath, msg, certUtil.certificate, "sigid", "proid", "/Hoso/CKy_Dvi") != 0)
                            {
                                return;
                            }
                            LogFile.LogToFile(LogFileType.Info, "Ky file quyet toan");
                            // Stores the signed file's name without extension, and its extension
                            // with the leading dot, e.g. NAME_signed and .xml.
                            _dangkyDichvu.ten_file_ho_so = Path.GetFileNameWithoutExtension(msg);
                            _dangkyDichvu.loai_file = Path.GetExtension(msg);

                            // The signed file is the one checked, so the signature node must also
                            // fit the schema.
                            if (ValidateXML(msg).Count > 0)
                            {
                                ZMessageNotify.OkError("Hồ sơ không đúng định dạng");
                                return;
                            }

                            // The record is sent as Base64 of its JSON, the same form LoadData
                            // tries first.
                            var strHoSo = System.JsonUtils.Serialize(_dangkyDichvu).Base64Encode();

                            ConnectGateway.GuiDangKyGiaoDichDienTu(CurrentContext.ThongTinChung.TaiKhoan,
                                CurrentContext.ThongTinChung.MatKhauMaHoa, strHoSo, msg, out emr);
                            LogFile.LogToFile(LogFileType.Debug, emr.ToString());

                            if (emr == EnumMessageReturn.IsOK)
                            {
                                check = true;
                                if (CurrentContext.ThongTinChung != null)
                                {
                                    string ma_cq_thuoc = "";
                                    // Chooses the province id for the account update. When
                                    // DiaBanHN is false and MaTinhThanh is 01, the agency code is
                                    // matched against the catalog's current code ma or old code
                                    // ma_cu, and that row's ma_cu is used. For example, a
                                    // ma_co_quan_ql equal to a row's ma yields that row's ma_cu.
                                    // Otherwise, or when no row matches, ma_co_quan_ql is used as
                                    // it is.
                                    if (!CurrentContext.ThongTinChung.DiaBanHN &&
                                        CurrentContext.ThongTinChung.MaTinhThanh == "01")
                                    {
                                        var dmcq = FX.Core.IoC.Resolve<IdmCQBHXHService>().Query
                                            .FirstOrDefault(d => d.ma == _dangkyDichvu.ma_co_quan_ql || d.ma_cu == _dangkyDichvu.ma_co_quan_ql);
                                        if (dmcq != null)
                                        {
                                            ma_cq_thuoc = dmcq.ma_cu;
                                        }
                                        else
                                        {
                                            ma_cq_thuoc = _dangkyDichvu.ma_co_quan_ql;
                                        }
                                    }
                                    else
                                    {
                                        ma_cq_thuoc = _dangkyDichvu.ma_co_quan_ql;
                                    }
                                    var donvi = new OrganizationBase
                                    {
                                        dien_thoai = _dangkyDichvu.so_dien_thoai,
                                        dia_chi = _dangkyDichvu.dia_chi_dang_ky,
                                        mail_lien_lac = _dangkyDichvu.email_nkk,
                                        province_id = ma_cq_thuoc
                                    };
                                    // The local context and the certificate serial are updated
                                    // only when the account update succeeds. A failed update still
                                    // leaves the registration sent and check true.
                                    if (ConnectGateway.CapNhatThongTinTaiKhoan(donvi, CurrentContext.ThongTinChung.TaiKhoan,
                                        CurrentContext.ThongTinChung.MatKhauMaHoa))
                                    {
                                        var tt = CurrentContext.ThongTinChung;
                                        tt.DiaChi = donvi.dia_chi;
                                        tt.Email = donvi.mail_lien_lac;
                                        tt.DiDong = donvi.dien_thoai;
                                        CurrentContext.SetThongTinChung(tt);
                                        new KetXuatBaoCao_Model().UpdateCTS(CurrentContext.ThongTinChung.TaiKhoan, CurrentContext.ThongTinChung.MatKhauMaHoa, _dangkyDichvu.so_serial, _dangkyDichvu.ID);
                                    }

                                    try
                                    {
                                        // Refreshes the record from the gateway; failures are only
                                        // logged because the registration was already accepted.
                                        this.LoadData();
                                    }
                                    catch (Exception ex)
                                    {
                                        LogFile.LogExceptionToFile(ex);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            ShowLogWinForm.ShowException_MessageBox(ex, false);
                        }
                        finally
                        {
                            // Closes the loading form on the UI thread whatever happened, which
                            // lets ShowDialog return.
                            ThreadProcess.MyInvoke(this, () => { waitingForm.Close(); });
                        }
                    });

                    thuThu.Start();
                    waitingForm.ShowDialog(this);
                    thuThu.Join();
                    // Reports the outcome through the subclass hook, then returns whether the
                    // gateway accepted the registration.
                    ThongBaoHoanTat(emr);
                    return check;
                }
            }
            catch (Exception ex)
            {
                // Exceptions on the UI thread, such as from the confirm prompt, are logged and the
                // method returns false.
                LogFile.LogExceptionToFile(ex);
            }
            return false;
        }

        /// <summary>
        /// tạo XML đã ký
        /// </summary>
        /// <param name="dkIvan"></param>
        /// <param name="dangKyDichVuBase"></param>
        /// <returns></returns>
        protected virtual DangKyDichVuBase CreateXMLDangKy(DK_IVAN_595 dkIvan, DangKyDichVuBase dangKyDichVuBase)
        {
            return null;
        }

        /// <summary>
        /// Enable hoặc disable, true là enable
        /// </summary>
        /// <param name="a"></param>
        protected virtual void EnabledVN(bool a) { }
        /// <summary>
        /// Tạo form khi đăng ký cho DN có tokenSerial
        /// </summary>
        /// <param name="certUtil"></param>
        protected virtual void LoadCertToControl(CertUtil certUtil) { }

        /// <summary>
        /// load dữ liệu từ form khi đăng ký
        /// </summary>
        protected virtual void LoadDuLieu()
        {
        }
        /// <summary>
        /// Hiện thông báo hoàn thành
        /// </summary>
        /// <param name="enumMessageReturn"></param>
        protected virtual void ThongBaoHoanTat(EnumMessageReturn enumMessageReturn)
        {
        }
        /// <summary>
        /// Confirm prompt shown before sending; only Yes lets Save continue.
        /// </summary>
        protected virtual DialogResult ThongBaoDangKy()
        {
            return DialogResult.No;
        }

        /// <summary>
        /// Validate Dư liệu
        /// </summary>
        /// <returns></returns>
        protected virtual bool ValidateData()
        {
            // Returning true blocks Ghi with the missing-data message, and false lets it save.
            return false;
        }

        /// <summary>Ngày trên tờ khai đăng ký (dd/MM/yyyy), rỗng khi chưa có.</summary>
        protected static string Ngay(DateTime? ngay)
        {
            // A null date gives an empty string, ready for a text field.
            return ngay.HasValue ? ngay.Value.ToString("dd/MM/yyyy") : "";
        }

        /// <summary>
        /// Bố cục các màn hình đăng ký: đặt các cặp (nhãn, ô nhập) thành hàng trong khung từ dòng top; trả về dòng kế tiếp.
        /// </summary>
        protected static int XepHang(Control khung, int top, params Control[] capNhanO)
        {
            // Walks the controls two at a time as (label, input) pairs; an odd count leaves the
            // last label without an input.
            for (int i = 0; i < capNhanO.Length; i += 2)
            {
                // A label whose input is null or absent spans the full width of 620. Otherwise it
                // is 200 wide and shifted 3 pixels down to line up with the 22-pixel input at x
                // 215.
                capNhanO[i].SetBounds(10, top + 3, i + 1 < capNhanO.Length && capNhanO[i + 1] != null ? 200 : 620, 20);
                khung.Controls.Add(capNhanO[i]);
                if (i + 1 < capNhanO.Length && capNhanO[i + 1] != null)
                {
                    capNhanO[i + 1].SetBounds(215, top, 420, 22);
                    khung.Controls.Add(capNhanO[i + 1]);
                }
                // Each pair takes a 27-pixel row. For example, top 10 with (label, input, label)
                // puts the first label at 13 and the input at 10, then the lone label at 40 at
                // full width, and returns 64.
                top += 27;
            }
            return top;
        }

        /// <summary>
        /// Disposes the designer components container before the base control releases its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "UcDangKyBase";
            this.Size = new Size(675, 480);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
