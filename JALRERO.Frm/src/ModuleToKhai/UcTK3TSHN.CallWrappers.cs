/*
 * Thin static forwarders for the UcTK3TSHN control. Each one takes its target object as a
 * parameter and does exactly one thing: sets a property, reads a property, or forwards to a
 * framework or library call, returning whatever that call returns. None of them keeps state or
 * checks its arguments, so null targets and out-of-range values reach the wrapped member
 * unchanged. Regions group them by use: general info, the declaration period record, combo and
 * text editors, saving, file paths, certificate data, and the nested Envelope, Content, AttackItem
 * and Item registration message.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using JALRERO.Core595.Domain;
using JALRERO.Core.DangKyLayMaDonVi;
using JALRERO.Frm.Utils;
using JALRERO.Services.CacheLayer;
using LORSANIA.Data;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace JALRERO.Frm.ModuleToKhai
{
    public partial class UcTK3TSHN : UcBase
    {
        #region Xử lý chính
        /// <summary>
        /// Always returns true; it ignores any user action.
        /// </summary>
        internal static bool IsUserClickedSave()
        {
            return true;
        }

        /// <summary>
        /// Always returns false, the opposite constant to IsUserClickedSave.
        /// </summary>
        internal static bool IsUserClickedClose()
        {
            return false;
        }
        #endregion

        #region CreateParams
        internal static int GetExStyle(CreateParams createParams)
        {
            return createParams.ExStyle;
        }

        /// <summary>
        /// CreateParams is a class, so this assignment changes the caller's instance. It is usually
        /// paired with GetExStyle to read the flags, OR in new bits, and write them back.
        /// </summary>
        internal static void SetExStyle(CreateParams createParams, int exStyle)
        {
            createParams.ExStyle = exStyle;
        }
        #endregion

        #region Thông tin chung
        /// <summary>
        /// This and the next two setters fill a ThongTin. SetThongTinChung then passes the filled
        /// object on.
        /// </summary>
        internal static void SetTenTinhThanh(ThongTin thongTin, string tenTinhThanh)
        {
            thongTin.TenTinhThanh = tenTinhThanh;
        }

        internal static void SetMaTinhThanh(ThongTin thongTin, string maTinhThanh)
        {
            thongTin.MaTinhThanh = maTinhThanh;
        }

        internal static void SetIdDonVi(ThongTin thongTin, string idDonVi)
        {
            thongTin.IdDonVi = idDonVi;
        }

        /// <summary>
        /// Hands the ThongTin object to CurrentContext. Fields set afterwards on the same object
        /// are not re-sent by this method.
        /// </summary>
        internal static void SetThongTinChung(ThongTin thongTin)
        {
            CurrentContext.SetThongTinChung(thongTin);
        }

        /// <summary>
        /// Each call gives a new random Guid. Its type matches the parameter of SetRegisterId.
        /// </summary>
        internal static Guid NewGuid()
        {
            return Guid.NewGuid();
        }

        /// <summary>
        /// Lookup goes through the TinhThanhCL cache layer. The result is what GetMaCqJalrero
        /// reads.
        /// </summary>
        internal static JALRERO.Core.Domain.dmTinhThanh LayTinhThanhTheoMa(string ma)
        {
            return TinhThanhCL.LayTheoMa(ma);
        }

        /// <summary>
        /// Dereferences tinhThanh directly, so a null lookup result throws NullReferenceException
        /// here.
        /// </summary>
        internal static string GetMaCqJalrero(JALRERO.Core.Domain.dmTinhThanh tinhThanh)
        {
            return tinhThanh.ma_cq_jalrero;
        }
        #endregion

        #region [KeKhai0] Dot ke khai
        /// <summary>
        /// Plain field writes on tkDotKeKhai. No values are trimmed, defaulted or checked.
        /// </summary>
        internal static void SetDotKeKhaiId(tkDotKeKhai dotKeKhai, string id)
        {
            dotKeKhai.ID = id;
        }

        internal static void SetDotKeKhaiMa(tkDotKeKhai dotKeKhai, string ma)
        {
            dotKeKhai.ma = ma;
        }

        internal static void SetDotKeKhaiToChucId(tkDotKeKhai dotKeKhai, string toChucId)
        {
            dotKeKhai.to_chuc_id = toChucId;
        }

        internal static void SetDotKeKhaiMaQuyTrinh(tkDotKeKhai dotKeKhai, string maQuyTrinh)
        {
            dotKeKhai.ma_quy_trinh = maQuyTrinh;
        }

        internal static void SetDotKeKhaiTen(tkDotKeKhai dotKeKhai, string ten)
        {
            dotKeKhai.ten = ten;
        }

        /// <summary>
        /// No range check: any int is stored, for example 13 or -1.
        /// </summary>
        internal static void SetDotKeKhaiThang(tkDotKeKhai dotKeKhai, int thang)
        {
            dotKeKhai.thang = thang;
        }

        internal static void SetDotKeKhaiNam(tkDotKeKhai dotKeKhai, int nam)
        {
            dotKeKhai.nam = nam;
        }

        /// <summary>
        /// Local time, not UTC. It suits the DateTime parameter of SetDotKeKhaiAmndDate.
        /// </summary>
        internal static DateTime GetNow()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// The four amnd_* setters each write a single field. Setting one does not update the
        /// others.
        /// </summary>
        internal static void SetDotKeKhaiAmndDate(tkDotKeKhai dotKeKhai, DateTime amndDate)
        {
            dotKeKhai.amnd_date = amndDate;
        }

        internal static void SetDotKeKhaiAmndState(tkDotKeKhai dotKeKhai, string amndState)
        {
            dotKeKhai.amnd_state = amndState;
        }

        internal static void SetDotKeKhaiAmndOfficer(tkDotKeKhai dotKeKhai, string amndOfficer)
        {
            dotKeKhai.amnd_officer = amndOfficer;
        }

        internal static void SetDotKeKhaiAmndType(tkDotKeKhai dotKeKhai, string amndType)
        {
            dotKeKhai.amnd_type = amndType;
        }

        /// <summary>
        /// The returned object is an opaque transaction handle. It must be passed unchanged to
        /// CommitTran or RolbackTran on the same service.
        /// </summary>
        internal static object BeginTran(IBaseService<tkDotKeKhai, string> service)
        {
            return service.BeginTran();
        }

        /// <summary>
        /// Needs the handle from BeginTran. Without it, the commit cannot be tied to the same
        /// transaction.
        /// </summary>
        internal static void CommitTran(IBaseService<tkDotKeKhai, string> service, object tran)
        {
            service.CommitTran(tran);
        }

        /// <summary>
        /// Forwards to the service method of the same spelling. It is the alternative to CommitTran
        /// for a handle from BeginTran.
        /// </summary>
        internal static void RolbackTran(IBaseService<tkDotKeKhai, string> service, object tran)
        {
            service.RolbackTran(tran);
        }

        /// <summary>
        /// Attaches the period record to the view model by reference. Later changes to dotKeKhai
        /// are visible through model.dot_ke_khai.
        /// </summary>
        internal static void SetDotKeKhai(Models.View.BaseModel model, tkDotKeKhai dotKeKhai)
        {
            model.dot_ke_khai = dotKeKhai;
        }

        internal static void SetNameToKhai(Models.View.BaseModel model, string nameToKhai)
        {
            model.NameToKhai = nameToKhai;
        }
        #endregion

        #region SetComBo
        /// <summary>
        /// SetValueList and SetDataSource are two separate ways to give the combo its items.
        /// </summary>
        internal static void SetValueList(UltraComboEditor combo, ValueList valueList)
        {
            combo.ValueList = valueList;
        }

        /// <summary>
        /// The index refers to the items loaded when this runs, so items are bound first. For
        /// example, index 2 picks the third entry.
        /// </summary>
        internal static void SetSelectedIndex(UltraComboEditor combo, int index)
        {
            combo.SelectedIndex = index;
        }

        /// <summary>
        /// Binding takes effect with SetValueMember and SetDisplayMember. Those name the data
        /// source columns used for the stored value and the visible text.
        /// </summary>
        internal static void SetDataSource(UltraComboEditor combo, object dataSource)
        {
            combo.DataSource = dataSource;
        }

        internal static void SetValueMember(UltraComboEditor combo, string valueMember)
        {
            combo.ValueMember = valueMember;
        }

        internal static void SetDisplayMember(UltraComboEditor combo, string displayMember)
        {
            combo.DisplayMember = displayMember;
        }

        /// <summary>
        /// Empties the editor. A following SetSelectedText then writes into blank content.
        /// </summary>
        internal static void ClearEditor(TextEditorControlBase editor)
        {
            editor.Clear();
        }

        /// <summary>
        /// Assigns SelectedText instead of Text, so only the current selection is replaced.
        /// </summary>
        internal static void SetSelectedText(TextEditorControlBase editor, string text)
        {
            editor.SelectedText = text;
        }

        /// <summary>
        /// Returns object, so callers must cast or convert it themselves.
        /// </summary>
        internal static object GetEditorValue(TextEditorControlBase editor)
        {
            return editor.Value;
        }

        internal static string GetText(Control control)
        {
            return control.Text;
        }

        /// <summary>
        /// Calls an instance method, so a null value throws NullReferenceException.
        /// </summary>
        internal static string Trim(string value)
        {
            return value.Trim();
        }
        #endregion

        #region Lưu
        /// <summary>
        /// Accepts any UcBase, not just this control. The validation logic is whatever that
        /// instance's ValidateData implements.
        /// </summary>
        internal static bool RunValidateData(UcBase control)
        {
            return control.ValidateData();
        }

        /// <summary>
        /// Processes pending window messages before returning. Event handlers can run during this
        /// call, which lets the UI repaint between save steps.
        /// </summary>
        internal static void DoEvents()
        {
            Application.DoEvents();
        }

        /// <summary>
        /// The result comes straight from SaveData on the passed control.
        /// </summary>
        internal static bool RunSaveData(UcBase control)
        {
            return control.SaveData();
        }

        internal static string GetStartupPath()
        {
            return Application.StartupPath;
        }

        internal static string Concat(string first, string second)
        {
            return string.Concat(first, second);
        }

        /// <summary>
        /// Null entries in the array count as empty strings. A null array throws
        /// ArgumentNullException.
        /// </summary>
        internal static string ConcatStrings(string[] values)
        {
            return string.Concat(values);
        }

        /// <summary>
        /// Each non-null element is converted with ToString and joined. For example, {"TK", 3,
        /// null} gives "TK3".
        /// </summary>
        internal static string ConcatObjects(object[] values)
        {
            return string.Concat(values);
        }

        internal static object LogException(Exception ex, LogFileType type, string message)
        {
            return LogFile.LogExceptionToFile(ex, type, message);
        }

        internal static object LogToFile(LogFileType type, string title, string message)
        {
            return LogFile.LogToFile(type, title, message);
        }

        internal static void CloseLoadingForm()
        {
            ZThreadLoadingFrm.CloseForm();
        }

        internal static bool IsNotNull(string value)
        {
            return StringUtil.IsNotNull(value);
        }

        internal static void OpenFile(string path)
        {
            FilePathProcess.OpenFile(path);
        }

        /// <summary>
        /// Thread.Start throws ThreadStateException if the thread was already started.
        /// </summary>
        internal static void StartThread(Thread thread)
        {
            thread.Start();
        }

        /// <summary>
        /// Blocks until the form closes and returns its DialogResult. The owner keeps the dialog
        /// above the owning window.
        /// </summary>
        internal static DialogResult ShowDialog(Form form, IWin32Window owner)
        {
            return form.ShowDialog(owner);
        }

        /// <summary>
        /// Blocks the caller until the thread ends. On the UI thread this freezes the window for
        /// that time.
        /// </summary>
        internal static void JoinThread(Thread thread)
        {
            thread.Join();
        }

        /// <summary>
        /// A single OK button, so the result is DialogResult.OK once dismissed.
        /// </summary>
        internal static DialogResult ShowMessage(string message)
        {
            return MessageBox.Show(message);
        }
        #endregion

        #region Files
        /// <summary>
        /// Returns null for a root path such as "C:\" or for null input.
        /// </summary>
        internal static string GetDirectoryName(string path)
        {
            return Path.GetDirectoryName(path);
        }

        internal static string GetFileNameWithoutExtension(string path)
        {
            return Path.GetFileNameWithoutExtension(path);
        }

        /// <summary>
        /// The result keeps the leading dot, for example "a.xml" gives ".xml".
        /// </summary>
        internal static string GetExtension(string path)
        {
            return Path.GetExtension(path);
        }

        internal static string GetFileName(string path)
        {
            return Path.GetFileName(path);
        }

        /// <summary>
        /// Loads the whole file into memory at once, so memory use grows with file size.
        /// </summary>
        internal static byte[] ReadAllBytes(string path)
        {
            return File.ReadAllBytes(path);
        }

        /// <summary>
        /// Output is 4 characters per 3 input bytes, rounded up with padding. For example, 300
        /// bytes give 400 characters, which is the string form SetFileData takes.
        /// </summary>
        internal static string ToBase64(byte[] data)
        {
            return Convert.ToBase64String(data);
        }

        internal static string TenFileTheoThoiGian(DateTime time)
        {
            return StringUtil.TenFileTheoThoiGian(time);
        }
        #endregion

        #region Chứng thư số
        /// <summary>
        /// X509Certificate2.SerialNumber is the serial as a hexadecimal string.
        /// </summary>
        internal static string GetSerialNumber(X509Certificate2 certificate)
        {
            return certificate.SerialNumber;
        }

        internal static DateTime GetDenNgay(CertUtil cert)
        {
            return cert.DenNgay;
        }

        internal static DateTime GetTuNgay(CertUtil cert)
        {
            return cert.TuNgay;
        }

        internal static string GetSoSerialCTS(CertUtil cert)
        {
            return cert.SoSerialCTS;
        }

        internal static string GetTenToChucCapCKS(CertUtil cert)
        {
            return cert.TenToChucCapCKS;
        }

        internal static string GetTenChuTheCTS(CertUtil cert)
        {
            return cert.TenChuTheCTS;
        }

        /// <summary>
        /// Turns a DateTime into a string. This matches the string parameters of SetCaValidFrom and
        /// SetCaValidTo, while GetTuNgay and GetDenNgay return DateTime.
        /// </summary>
        internal static string ConvertDateTimeBHXHHN(DateTime time)
        {
            return StringUtil.ConvertDateTimeBHXHHN(time);
        }
        #endregion

        #region Đăng ký lấy mã đơn vị
        /// <summary>
        /// Together these setters nest Item inside AttackItem inside Content inside Envelope. The
        /// getters walk the same chain back out.
        /// </summary>
        internal static void SetContent(Envelope envelope, Content content)
        {
            envelope.Content = content;
        }

        internal static Content GetContent(Envelope envelope)
        {
            return envelope.Content;
        }

        /// <summary>
        /// Stores the reference. An Item set later through SetAttachItem is still seen through this
        /// Content.
        /// </summary>
        internal static void SetAttachFile(Content content, AttackItem attachFile)
        {
            content.AttachFile = attachFile;
        }

        internal static AttackItem GetAttachFile(Content content)
        {
            return content.AttachFile;
        }

        internal static void SetAttachItem(AttackItem attachFile, Item item)
        {
            attachFile.Item = item;
        }

        internal static Item GetAttachItem(AttackItem attachFile)
        {
            return attachFile.Item;
        }

        /// <summary>
        /// Takes a Guid rather than a string, for example one from NewGuid.
        /// </summary>
        internal static void SetRegisterId(Content content, Guid registerId)
        {
            content.RegisterId = registerId;
        }

        internal static void SetOwnerCode(Content content, string ownerCode)
        {
            content.OwnerCode = ownerCode;
        }

        internal static void SetUnitType(Content content, string unitType)
        {
            content.UnitType = unitType;
        }

        internal static void SetTaxNumber(Content content, string taxNumber)
        {
            content.TaxNumber = taxNumber;
        }

        internal static void SetUnitName(Content content, string unitName)
        {
            content.UnitName = unitName;
        }

        internal static void SetTransitionAddress(Content content, string address)
        {
            content.TransitionAddress = address;
        }

        internal static void SetContentType(Content content, string type)
        {
            content.Type = type;
        }

        /// <summary>
        /// Writes the property spelled Represendtative on Content.
        /// </summary>
        internal static void SetRepresentative(Content content, string representative)
        {
            content.Represendtative = representative;
        }

        internal static void SetPositionName(Content content, string positionName)
        {
            content.PositionName = positionName;
        }

        internal static void SetIdentityNumber(Content content, string identityNumber)
        {
            content.IdentityNumber = identityNumber;
        }

        internal static string ConvertPhoneNumber(string phone)
        {
            return ControlUtils.ConvertPhoneNumber(phone);
        }

        internal static void SetPhone(Content content, string phone)
        {
            content.Phone = phone;
        }

        internal static void SetContact(Content content, string contact)
        {
            content.Contact = contact;
        }

        internal static void SetMobile(Content content, string mobile)
        {
            content.Mobile = mobile;
        }

        internal static void SetContactEmail(Content content, string email)
        {
            content.ContactEmail = email;
        }

        internal static void SetCaValidFrom(Content content, string validFrom)
        {
            content.CaValidFrom = validFrom;
        }

        internal static void SetCaValidTo(Content content, string validTo)
        {
            content.CaValidTo = validTo;
        }

        internal static void SetCaSeria(Content content, string serial)
        {
            content.CaSeria = serial;
        }

        internal static void SetCaProvider(Content content, string provider)
        {
            content.CaProvider = provider;
        }

        internal static void SetCaName(Content content, string name)
        {
            content.CaName = name;
        }

        internal static void SetPassword(Content content, string password)
        {
            content.Password = password;
        }

        internal static void SetIvan(Content content, string ivan)
        {
            content.Ivan = ivan;
        }

        /// <summary>
        /// Takes an int, unlike the string-typed setters around it.
        /// </summary>
        internal static void SetUseCA(Content content, int useCa)
        {
            content.UseCA = useCa;
        }

        internal static void SetMaThuTuc(Content content, string maThuTuc)
        {
            content.MaThuTuc = maThuTuc;
        }

        internal static void SetAttachName(Item item, string attachName)
        {
            item.AttachName = attachName;
        }

        internal static void SetItemFileName(Item item, string fileName)
        {
            item.FileName = fileName;
        }

        internal static void SetFileData(Item item, string fileData)
        {
            item.FileData = fileData;
        }

        /// <summary>
        /// These two setters write separate fields, CKYDTU_DVI and CKYDTU_IVAN. They are set
        /// independently of each other.
        /// </summary>
        internal static void SetChuKyDonVi(Content content, string signature)
        {
            content.CKYDTU_DVI = signature;
        }

        internal static void SetChuKyIvan(Content content, string signature)
        {
            content.CKYDTU_IVAN = signature;
        }
        #endregion
    }
}
