/*
 * Builds, signs, packages and sends social-insurance declaration dossiers through a Hanoi-specific
 * gateway, overriding the generic export workflow of its base class. Data moves through the
 * members in order. KetXuatHoSo makes a fresh output folder per dossier and runs the base export.
 * KySoToKhai signs each declaration file and records the signed path. XuatBoHoSo embeds the signed
 * files as base64 in an XML envelope written by TaoFileXmlToKhai. GuiHoSo compresses that envelope
 * and posts it with a JSON transaction description from TaoGiaoDichService. Each step persists
 * progress on the tkDotKeKhai row through itkDotKeKhaiService in its own begin/commit/rollback
 * transaction, and it logs failures instead of rethrowing, so one dossier's database error does
 * not stop the loop.
 */
using JALRERO.Core.Models.HN;
using JALRERO.Core595.DanhMuc;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Enum;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using JALRERO.Interfaces595.Model;
using JALRERO.Utils;
using JALRERO.Utils.Core;
using JALRERO.Utils.Sign;
using System;
using System.Xml;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using System.Web.Script.Serialization;

namespace JALRERO.Service595.Model.KetXuatWinform
{
    public class KetXuatWinformHN : KetXuatWinform
    {
        public KetXuatWinformHN(string taikhoan, string matkhau, bool isHaNoi)
            : base(taikhoan, matkhau, isHaNoi)
        {
        }
        public KetXuatWinformHN(string taikhoan, string matkhau)
            : base(taikhoan, matkhau)
        {
        }
        protected override dangky_dichvu GetDangKy()
        {
            // Lazily caches the gateway's registration record in dangkydichvu, so only the first
            // call goes to the gateway; if the gateway returns null, the next call asks again.
            return dangkydichvu ?? (dangkydichvu = JALRERO.Utils.ConnectGateway.GetDangKyDichVuInfoHN(_organization.to_chuc_id, _organization.user_name, _organization.password));
        }
        protected override void AddToKhaiDinhKhac(tkDotKeKhai dotKeKhai, ThuTuc thutuc, List<FileToKhaiModel> listToKhaiModels)
        {
            try
            {
                if (listToKhaiModels == null) return;
                // Matches on the exact runtime type with GetType(), so subclasses of the two model
                // types are not picked up; only the first match is used.
                FileToKhaiModel toKhaiModel = listToKhaiModels.FirstOrDefault(e => e.BaseModel.GetType() == typeof(D02TS_TK1TS_Model_595_HNService) || e.BaseModel.GetType() == typeof(D02TS_Model_595_HNService));
                if (toKhaiModel != null)
                {
                    // The plain D02TS model adds the extra form only when HasCamKetTraThe confirms
                    // a commitment for this period; the D02TS_TK1TS model always gets it.
                    if (toKhaiModel.BaseModel != null && toKhaiModel.BaseModel is D02TS_Model_595_HNService &&
                        (!((D02TS_Model_595_HNService)toKhaiModel.BaseModel).HasCamKetTraThe(dotKeKhai.ID)))
                        return;
                    // The new entry shares the matched model's BaseModel and is flagged
                    // ToKhaiDinhKhac, so XuatBoHoSo's attachment/document filters do not pick it
                    // up; its content starts empty until ConvertOneParent fills it.
                    FileToKhaiModel _fileToKhaiModel_D02TSLT_TT = new FileToKhaiModel()
                    {
                        MaToKhai = "",
                        MoTaToKhai = "Tờ khai điều chỉnh thông tin đăng ký",
                        TenFile = "TT",
                        LoaiFile = "XML",
                        DoDaiFile = 0,
                        NoiDungFile = "",
                        ID = Guid.NewGuid(),
                        chon = true,
                        BaseModel = toKhaiModel.BaseModel,
                        isAttach = LoaiToKhai595.ToKhaiDinhKhac,
                        LoaiKetXuat = "XML",
                        LoaiXem = "XML"
                    };
                    ConvertProcess.ConvertOneParent(dotKeKhai, _fileToKhaiModel_D02TSLT_TT, new string[0]);
                    listToKhaiModels.Add(_fileToKhaiModel_D02TSLT_TT);
                }
            }
            catch (Exception ex)
            {
                // Any failure here is only logged, so the caller continues with the list unchanged
                // or with the entry already added.
                LogFile.LogExceptionToFile(ex, LogFileType.DataService);
            }
        }
        public override void KetXuatHoSo(List<HoSoModel> dsHoSoKetXuat, string sessionID, string taikhoan, Action<string> updateProcess = null)
        {
            foreach (HoSoModel item in dsHoSoKetXuat.Where(x => x.chon))
            {
                // Falls back to <app base>/TKHAI_NOIKY/<taikhoan> when no folder was chosen for
                // this dossier.
                if (string.IsNullOrEmpty(item.folder_ket_xuat))
                    item.folder_ket_xuat = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TKHAI_NOIKY", taikhoan);
                // Appends the procedure code and a normalized new GUID to whatever folder_ket_xuat
                // already holds, plus a trailing separator, giving each run its own folder, e.g.
                // .../TKHAI_NOIKY/user1/<maThuTuc>/<guid>/.
                item.folder_ket_xuat = Path.Combine(item.folder_ket_xuat, item.maThuTuc, StringUtil.ChuanHoaSoHoSo(Guid.NewGuid().ToString())) + Path.DirectorySeparatorChar;
                // Cleared before the base export so that whatever value so_ho_so has after
                // KetXuat_TheoHoSoKetXuat is what gets saved below.
                item.so_ho_so = "";
                KetXuat_TheoHoSoKetXuat(item, sessionID);
                var dot_ke_khai = itkDotKeKhaiService.Getbykey(item.dot_ke_khai_id.ToString());
                var _transactionHandle = itkDotKeKhaiService.BeginTran();
                try
                {
                    dot_ke_khai.so_ho_so = item.so_ho_so;
                    // Exporting again invalidates any earlier signature, so the period is marked
                    // unsigned until KySoToKhai succeeds.
                    dot_ke_khai.da_ky = false;
                    dot_ke_khai.amnd_date = DateTime.Now;
                    dot_ke_khai.amnd_officer = taikhoan;
                    dot_ke_khai.amnd_type = "S";
                    itkDotKeKhaiService.Update(dot_ke_khai);
                    itkDotKeKhaiService.CommitTran(_transactionHandle);
                }
                catch (Exception ex)
                {
                    // A failed update is rolled back and logged; the exported files on disk stay
                    // and the loop moves on to the next dossier.
                    itkDotKeKhaiService.RolbackTran(_transactionHandle);
                    LogFile.LogExceptionToFile(ex, LogFileType.DataService);
                }
            }
        }
        public override void XuatBoHoSo(List<HoSoModel> dsHoSoKetXuat, string taikhoan)
        {
            foreach (HoSoModel item in dsHoSoKetXuat.Where(x => x.chon))
            {
                // Dossiers are silently skipped when no organization is loaded; nothing is set on
                // them in that case.
                if (_organization != null)
                {
                    var dot_ke_khai = itkDotKeKhaiService.Getbykey(item.dot_ke_khai_id.ToString());
                    string pathSave = item.folder_ket_xuat;
                    var attachs = new List<AttachItem>();
                    var documents = new List<DocumentItem>();
                    // This zip-style name is overwritten by TaoFileXmlToKhai, which stores the
                    // path of the XML envelope it writes in item.fileExport.
                    item.fileExport = item.folder_ket_xuat + "\\" + taikhoan + "_" + item.nam.ToString("D4") + "_" + item.thang.ToString("D2") + "_" + item.maThuTuc + "_" + System.IO.Path.GetRandomFileName() + ".zip";
                    foreach (var file in item.ListToKhaiModels)
                    {
                        if (file.chon)
                        {
                            // Builds the name given to a declaration inside the envelope, e.g.
                            // TenFile "D02" with procedure "ABC" becomes
                            // "D02_ABC_<timestamp>.xml", keeping the signed file's extension.
                            var SOHS = file.TenFile + "_" + item.maThuTuc + "_" + StringUtil.TenFileTheoThoiGianHN(DateTime.Now) + System.IO.Path.GetExtension(file.fileExportSigned);
                            // Reads fileExportSigned, so KySoToKhai must already have run for
                            // every chosen file; attachments keep their on-disk file name while
                            // declarations use the generated name above.
                            if (file.isAttach == LoaiToKhai595.DinhKem)
                            {
                                var base64 = Convert.ToBase64String(System.IO.File.ReadAllBytes(file.fileExportSigned));
                                var attach = new AttachItem { AttachName = file.MoTaToKhai, FileName = Path.GetFileName(file.fileExportSigned), FileData = base64 };
                                attachs.Add(attach);
                            }
                            else if (file.isAttach == LoaiToKhai595.To_khai)
                            {
                                var base64 = Convert.ToBase64String(System.IO.File.ReadAllBytes(file.fileExportSigned));
                                var document = new DocumentItem { DocumentCode = file.TenFile, DocumentName = file.MoTaToKhai, FileName = SOHS, FileData = base64 };
                                documents.Add(document);
                            }
                        }
                    }
                    // Exceptions from building the envelope propagate out of this method, ending
                    // the loop for the remaining dossiers.
                    string pathFileSigned = TaoFileXmlToKhai(attachs, documents, item, dot_ke_khai, pathSave);
                    FileInfo dc = new FileInfo(pathFileSigned);
                    if (!System.IO.File.Exists(pathFileSigned))
                    {
                        item.fileExportSigned = pathFileSigned;
                        item.loi_ket_xuat = EKetXuat.LOI_KHONG_XUAT_DUOC_FILE;
                    }
                    else if (dc.Length > Convert.ToInt64("10485760"))
                    {
                        item.loi_ket_xuat = EKetXuat.SIZE_FILE_QUA_10M;
                    }
                }
            }
        }
        private string TaoFileXmlToKhai(List<AttachItem> attachItems, List<DocumentItem> documentItems, HoSoModel item, tkDotKeKhai dot_ke_khai, string pathSave)
        {
            try
            {
                var objEnvelope = new Envelope();
                objEnvelope.Content = new JALRERO.Core.Models.HN.Content()
                {
                    SVAN = new JALRERO.Core.Models.HN.IVAN(),
                    From = new JALRERO.Core.Models.HN.From(),
                    To = new JALRERO.Core.Models.HN.To(),
                    Reference = new JALRERO.Core.Models.HN.Reference(),
                    Subject = new JALRERO.Core.Models.HN.Subject(),
                    Declaration = new JALRERO.Core.Models.HN.Declaration()
                };
                //IVAN
                objEnvelope.Content.SVAN.TaxCode = "0100109106";
                // Sender block: the From identity below comes from the cached dangkydichvu record
                // that GetDangKy fills, read here directly as a field.
                objEnvelope.Content.SVAN.Name = "IVAN";
                //From
                objEnvelope.Content.From.UserName = this.dangkydichvu.UserHaNoi;
                objEnvelope.Content.From.IdentityCode = this.dangkydichvu.MaDonVi;
                //To
                var dmCQBHXH = FX.Core.IoC.Resolve<IdmCQBHXHService>().GetAll().FirstOrDefault(a => a.ma_cu == _organization.province_id);
                // When no authority row has ma_cu equal to the organization's province_id,
                // To.Scode stays at its default value.
                if (dmCQBHXH != null)
                {
                    objEnvelope.Content.To.Scode = dmCQBHXH.ma_sms;
                }
                //Reference
                objEnvelope.Content.Reference.MessageID = Guid.NewGuid().ToString();
                // The new MessageID becomes the period's so_ho_so in its own transaction; a
                // failure there is logged and the envelope is still written with that MessageID.
                var _transactionHandle = itkDotKeKhaiService.BeginTran();
                try
                {
                    dot_ke_khai.so_ho_so = objEnvelope.Content.Reference.MessageID;
                    itkDotKeKhaiService.Update(dot_ke_khai);
                    itkDotKeKhaiService.CommitTran(_transactionHandle);
                }
                catch (Exception ex)
                {
                    itkDotKeKhaiService.RolbackTran(_transactionHandle);
                    LogFile.LogExceptionToFile(ex, LogFileType.DataService);
                }
                // SendDate and the version fields are set after the database step, so SendDate
                // reflects the time after that update.
                objEnvelope.Content.Reference.SendDate = StringUtil.ConvertDateTimeBHXHHN(DateTime.Now);
                objEnvelope.Content.Reference.Version = "";
                //Subject
                objEnvelope.Content.Subject.FunctionCode = item.maThuTuc + "_V26";
                objEnvelope.Content.Subject.FunctionName = item.tenThuTuc;
                //Declaration
                objEnvelope.Content.Declaration.AttachFile = attachItems;
                objEnvelope.Content.Declaration.DocumentList = documentItems;

                // The envelope's signature element is written empty; the inner declarations carry
                // their own signatures from KySoToKhai.
                objEnvelope.CKyDTu = "";
                // File name is <user>_<procedure>_<year>_<month>_<random>.xml inside pathSave; the
                // random segment keeps repeated exports of the same period from colliding.
                item.fileExport = Path.Combine(pathSave, String.Format("{0}_{1}_{2}_{3}_{4}.xml", _organization.user_name, item.maThuTuc, dot_ke_khai.nam, dot_ke_khai.thang, Path.GetRandomFileName()));
                GenerateXML.CreateObject(objEnvelope, item.fileExport);
                return item.fileExport;
            }
            catch (Exception ex)
            {
                // Wraps any failure with a Vietnamese prefix and keeps the original as
                // InnerException for callers and logs.
                throw new Exception("Lỗi tạo file xml tờ khai:" + ex.Message, ex);
            }
        }
        public override void KySoToKhai(List<HoSoModel> dsHoSoKetXuat, CertUtil certUtil, string taikhoan, bool updateDot = true)
        {
            // Unlike the other steps this loop processes every dossier, not only those with chon
            // set.
            foreach (var item in dsHoSoKetXuat)
            {
                bool signSuccess = true;
                foreach (var file in item.ListToKhaiModels)
                {
                    string output = "";
                    // SignXml returns the status and reports the signed file path through output;
                    // every file is attempted even after an earlier one fails.
                    file.loi_da_ky = SignXml(file.fileExport, certUtil, null, out output);
                    file.fileExportSigned = output;
                    if (file.loi_da_ky != EKy.DA_KY)
                    {
                        signSuccess = false;
                    }
                }
                // A dossier with an empty ListToKhaiModels keeps signSuccess true and is marked
                // fully signed.
                if (signSuccess)
                {
                    item.loi_da_ky_all_tokhai = EKy.DA_KY;
                    var dot_ke_khai = itkDotKeKhaiService.Getbykey(item.dot_ke_khai_id.ToString());
                    var _transactionHandle = itkDotKeKhaiService.BeginTran();
                    try
                    {
                        dot_ke_khai.so_ho_so = item.so_ho_so;
                        // Marks the period signed only when all files signed; a partial failure
                        // leaves the database untouched and just sets CO_LOI on the dossier.
                        dot_ke_khai.da_ky = true;
                        dot_ke_khai.amnd_date = DateTime.Now;
                        dot_ke_khai.amnd_officer = taikhoan;
                        dot_ke_khai.amnd_type = "S";
                        itkDotKeKhaiService.Update(dot_ke_khai);
                        itkDotKeKhaiService.CommitTran(_transactionHandle);
                    }
                    catch (Exception ex)
                    {
                        itkDotKeKhaiService.RolbackTran(_transactionHandle);
                        LogFile.LogExceptionToFile(ex, LogFileType.DataService);
                    }
                }
                else
                {
                    item.loi_da_ky_all_tokhai = EKy.CO_LOI;
                }
            }
        }
        public override void GuiHoSo(IEnumerable<HoSoModel> lstHoSoModels, string TaiKhoan, string MatKhauMaHoa, string email_nkk, string ma_co_quan_ql, string system_version, string ma_so_thue, bool updateDotKeKhai = true)
        {
            foreach (var item in lstHoSoModels)
            {
                if (_organization != null)
                {
                    EnumMessageReturn check = default(EnumMessageReturn);
                    // Compresses the envelope XML that XuatBoHoSo wrote into item.fileExport; a
                    // null result marks the dossier and skips sending it.
                    byte[] bytesBlob = CompressMultiFile.CompressZlib(new FileInfo(item.fileExport));
                    if (bytesBlob == null)
                    {
                        item.loi_ket_xuat = EKetXuat.LOI_KHONG_NEN_DUOC_FILE;
                        continue;
                    }
                    // A fresh GUID per send attempt; because it is now set, TaoGiaoDichService
                    // uses it as so_ho_so_bs instead of the period id.
                    item.so_ho_so_ao = Guid.NewGuid().ToString();
                    var ketqua = TaoGiaoDichService(item.fileExport, item, itkDotKeKhaiService.Getbykey(item.dot_ke_khai_id.ToString()), item.ListToKhaiModels.Count, system_version);
                    // The gateway returns the dossier number and reports the outcome through
                    // check; only GuiHoSoSuccess counts as sent, any other value is a failure.
                    item.so_ho_so = JALRERO.Utils.ConnectGateway.GuiHoSoGiaoDichDienTuHN(TaiKhoan, MatKhauMaHoa, ketqua, bytesBlob, out check);
                    if (check == EnumMessageReturn.GuiHoSoSuccess)
                    {
                        item.loi_da_gui = EGui.GUI_THANH_CONG;
                        // With updateDotKeKhai false the dossier is marked sent in memory only,
                        // with no history rows and no period update.
                        if (updateDotKeKhai)
                        {
                            var dot_ke_khai = itkDotKeKhaiService.Getbykey(item.dot_ke_khai_id.ToString());

                            var _transactionHandle = itkDotKeKhaiService.BeginTran();
                            try
                            {
                                // Parent history row for the whole dossier; each declaration below
                                // gets a child row pointing to it through LichSuGuiGiaoDich_ID.
                                LichSuGuiGiaoDich lichSuGuiGiaoDich = new LichSuGuiGiaoDich()
                                {
                                    ID = Guid.NewGuid(),
                                    amnd_date = DateTime.Now,
                                    amnd_officer = TaiKhoan,
                                    dot_ke_khai_id = item.dot_ke_khai_id,
                                    so_ho_so_ao = item.so_ho_so_ao,
                                    so_ho_so = item.so_ho_so,
                                    to_chuc_id = item.to_chuc_id,
                                    folder_ket_xuat = item.folder_ket_xuat,
                                    file_export_signed = item.fileExportSigned
                                };
                                iLichSuGuiGiaoDichService.CreateNew(lichSuGuiGiaoDich);
                                foreach (var toKhai in item.ListToKhaiModels)
                                {
                                    var lichSuGuiGiaoDich_Child = new LichSuGuiGiaoDich()
                                    {
                                        ID = Guid.NewGuid(),
                                        amnd_date = DateTime.Now,
                                        amnd_officer = TaiKhoan,
                                        dot_ke_khai_id = item.dot_ke_khai_id,
                                        so_ho_so_ao = item.so_ho_so_ao,
                                        to_chuc_id = item.to_chuc_id,
                                        folder_ket_xuat = toKhai.folder_ket_xuat,
                                        file_export_signed = toKhai.fileExportSigned,
                                        LichSuGuiGiaoDich_ID = lichSuGuiGiaoDich.ID.ToString(),
                                        ma_to_khai = toKhai.ma_to_khai
                                    };
                                    var lichSuGuiGiaoDich_Childs = iLichSuGuiGiaoDichService.CreateNew(lichSuGuiGiaoDich_Child);
                                    iLichSuGuiGiaoDichService.CreateNew(lichSuGuiGiaoDich_Childs);
                                }
                                // History inserts and the period update share one transaction, so
                                // a failure rolls all of them back, while item.loi_da_gui still
                                // says the send succeeded.
                                dot_ke_khai.da_gui = true;
                                dot_ke_khai.so_ho_so_ao = item.so_ho_so_ao;
                                dot_ke_khai.so_ho_so = item.so_ho_so;
                                itkDotKeKhaiService.Update(dot_ke_khai);
                                itkDotKeKhaiService.CommitTran(_transactionHandle);
                            }
                            catch (Exception ex)
                            {
                                itkDotKeKhaiService.RolbackTran(_transactionHandle);
                                LogFile.LogExceptionToFile(ex, LogFileType.DataService);
                            }
                        }
                    }
                    else
                    {
                        item.loi_da_gui = EGui.GUI_THAT_BAI;
                    }
                }
            }
        }
        public string TaoGiaoDichService(string pathFileAll, HoSoModel hoSoModel, tkDotKeKhai tkDotKeKhai, int so_luong_file, string version)
        {
            string json = String.Empty;
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            TransactionInfo transactionInfo = new TransactionInfo();
            transactionInfo.id = Guid.NewGuid().ToString();
            transactionInfo.so_ho_so = "";
            // Uses so_ho_so_ao when set, otherwise the period id as text, so the gateway always
            // receives some identifier.
            transactionInfo.so_ho_so_bs = StringUtil.IsNull(hoSoModel.so_ho_so_ao) ? hoSoModel.dot_ke_khai_id.ToString() : hoSoModel.so_ho_so_ao;
            transactionInfo.ma_quy_trinh = hoSoModel.ma_quy_trinh;
            transactionInfo.ten_quy_trinh = hoSoModel.tenThuTuc;
            transactionInfo.ky_ke_khai = hoSoModel.dot_so;
            transactionInfo.phuong_an = D02TS_34Resource.HaNoi;
            transactionInfo.so_luong_file = so_luong_file;
            transactionInfo.ten_file_ho_so = Path.GetFileName(pathFileAll);
            transactionInfo.user_name = _organization.user_name;
            transactionInfo.to_chuc_id = _organization.to_chuc_id;
            transactionInfo.ten_to_chuc = _organization.ten_to_chuc;
            // Path.GetExtension keeps the leading dot, e.g. ".xml" for the envelope written by
            // TaoFileXmlToKhai.
            transactionInfo.loai_file = Path.GetExtension(pathFileAll);
            transactionInfo.ma_don_vi = _organization.ma_don_vi;
            transactionInfo.ma_so_thue = _organization.tax_code;
            transactionInfo.ma_co_quan_ql = _organization.province_id;
            transactionInfo.email_nkk = _organization.mail_lien_lac;
            transactionInfo.system_version = version;
            // Raises the serializer's length limit to the largest int so large transaction
            // descriptions do not make Serialize throw for exceeding MaxJsonLength.
            serializer.MaxJsonLength = Int32.MaxValue;
            json = serializer.Serialize(transactionInfo);
            return json;
        }
    }
}
