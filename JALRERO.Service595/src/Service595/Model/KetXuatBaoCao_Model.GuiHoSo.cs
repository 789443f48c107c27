/*
 * Prepares tax-declaration dossiers for sending and sends them, producing either an online send
 * through the gateway or a zip for offline signing. ConvertToObjectHoso packs a dossier's chosen
 * form files, as base64, into a Hoso object together with unit and contact data. GuiHoSo sends
 * each signed dossier through ConnectGateway and, on success, writes send-history rows and updates
 * the declaration period record in one transaction. ExportToKhaiSignOffline and ExportToKhai run
 * KetXuatToKhai over every form and then hand the dossiers to ZipListHoSo. ValidateXML checks each
 * dossier's signed file against the XSD that matches its file name and marks the dossiers that
 * fail.
 */
using JALRERO.Core595;
using JALRERO.Core595.Domain;
using JALRERO.Core595.XML;
using JALRERO.Enum;
using JALRERO.Frm;
using JALRERO.Interfaces595;
using JALRERO.Utils;
using DataObject;
using LORSANIA.Data;
using Ionic.Zip;
using System.Data;
using System.Linq;
using System.IO;
using System.Security;
using System.Text;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;
using System;
using System.Xml;

namespace JALRERO.Service595.Model
{
    public partial class KetXuatBaoCao_Model
    {
        #region kết xuất tờ khai đơn lẻ

        /// <summary>
        /// Builds the dossier object that gets serialized for sending. It reads every chosen form
        /// file from disk, so those files must already exist.
        /// </summary>
        private Hoso ConvertToObjectHoso(HoSoModel hoSo)
        {
            Hoso hs = new Hoso();
            // The object ConvertOneParent returns replaces hs, so every assignment below goes to
            // that returned object.
            hs = ConvertProcess.ConvertOneParent(hoSo, hs);

            hs.ThongTinHoSo = new ThongTinHoSo
            {
                TenThuTuc = hoSo.tenThuTuc,
                MaThuTuc = hoSo.maThuTuc,
                KyKeKhai = hoSo.dot_so,
                NgayLap = DateTime.Now.ToString("dd/MM/yyyy"),
                MaGiaoDich = hoSo.so_ho_so_ao,
                MaHoSo = hoSo.so_ho_so,
                MaTiepNhan = "",
            };

            hs.ThongTinHoSo.ToKhais = new ToKhais();
            hs.ThongTinHoSo.ToKhais.FileToKhai = new System.Collections.Generic.List<FileToKhai>();
            // Only forms with chon set become files. Unchosen forms are left out of both the list
            // and SoLuongFile.
            foreach (FileToKhaiModel item in hoSo.ListToKhaiModels.Where(x => x.chon))
            {
                FileToKhai itemFile = new FileToKhai();
                // the signed file of the form, as it was signed
                string file = string.IsNullOrEmpty(item.fileExportSigned) ? item.fileExport : item.fileExportSigned;
                // The whole file is read into memory once, and those same bytes give both the
                // length fields and the base64 content.
                byte[] content = File.ReadAllBytes(file);
                itemFile.MoTaToKhai = item.MoTaToKhai;
                itemFile.TenFile = Path.GetFileName(file);
                // Path.GetExtension keeps the leading dot, so LoaiFile holds a value like ".xml"
                // and not "xml".
                itemFile.LoaiFile = Path.GetExtension(file);
                // DoDaiFile and size both hold the raw byte count, not the base64 length. A
                // 300-byte file gives 300 here, but NoiDungFile holds 400 characters.
                itemFile.DoDaiFile = content.Length;
                itemFile.KyHieuMauHoSo = item.KyHieuMauHoSo;
                itemFile.KyHieuThongTinHoSo = item.KyHieuThongTinHoSo;
                itemFile.MaHoSoThue = item.MaHoSoThue;
                itemFile.MaToKhai = item.MaToKhai;
                itemFile.Loai = item.Loai;
                itemFile.TenLoaiHoSo = item.TenLoaiHoSo;
                itemFile.NoiDungFile = Convert.ToBase64String(content);
                itemFile.size = content.Length;
                itemFile.isPDF = item.isPDF;
                itemFile.MaChungThucDienTu = item.MaChungThucDienTu;
                hs.ThongTinHoSo.ToKhais.FileToKhai.Add(itemFile);
            }
            // Counts only the chosen forms added above, so it is 0 when no form is chosen.
            hs.ThongTinHoSo.SoLuongFile = hs.ThongTinHoSo.ToKhais.FileToKhai.Count;

            hs.ThongTinHoSo.ThongTinDonVi = new ThongTinDonVi();
            hs.ThongTinHoSo.ThongTinDonVi.MaDonViTraCuu = dangkydichvu.madonvi;
            hs.ThongTinHoSo.ThongTinDonVi.MaDonVi = _organization.ma_don_vi;
            hs.ThongTinHoSo.ThongTinDonVi.MaSoThue = _organization.tax_code;
            hs.ThongTinHoSo.ThongTinDonVi.TenDoiTuong = _organization.ten_to_chuc;

            hs.ThongTinHoSo.ThongTinIVAN = new ThongTinIVAN { SoHoSo = "" };
            hs.ThongTinHoSo.ThongTinIVAN.CongDan = new CongDan();
            // Uses the registered phone number first, then the organization's phone, and an empty
            // string when both are missing, so SoDienThoai is never null.
            hs.ThongTinHoSo.ThongTinIVAN.CongDan.SoDienThoai = string.IsNullOrEmpty(dangkydichvu.SoDienThoai) ? (_organization.dien_thoai ?? "") : dangkydichvu.SoDienThoai;

            return hs;
        }

        #endregion kết xuất tờ khai đơn lẻ
        #region kết xuất xml tờ khai cả hồ sơ
        /// <summary>
        /// Returns one more than the largest number found between "_" and ".xml" in the text. For
        /// "BC_3.xml BC_12.xml" the matches are 3 and 12, so the result is 13.
        /// </summary>
        private int GenNumer(string resolve)
        {
            return (from Match item in Regex.Matches(resolve, "(?<=_)[0-9]+(?=.xml)").Cast<Match>().DefaultIfEmpty() select Convert.ToInt32(item.Value)).Max() + 1;
        }

        /// <summary>
        /// Turns one schema validation event into a message, where an empty string means the event
        /// is ignored. Events with no element, all warnings, and errors whose element content
        /// contains "not expected" give "". Any other error gives "Error: " followed by the
        /// exception text.
        /// </summary>
        public string ProcessValidationXSDError(XElement sender, ValidationEventArgs args)
        {
            var errorMessages = "";
            var value = "";
            if (sender == null)
            {
                return errorMessages; //do nothing
            }

            // value is the element's first child node as text (usually its content), not the
            // exception message, so the "not expected" test below looks at the data.
            value = sender.FirstNode == null ? "" : sender.FirstNode.ToString();
            var severity = args.Severity; // = error, warning
            string exMsg = args.Exception.Message;
            switch (severity)
            {
                case XmlSeverityType.Warning:
                    {
                        errorMessages = "";
                        break;
                    }
                default:
                    {
                        if (value.Contains("not expected"))
                        {
                            errorMessages = "";
                        }
                        else
                            errorMessages = $"Error: {exMsg}";
                        break;
                    }
            }
            return errorMessages;
        }

        #endregion kết xuất xml tờ khai cả hồ sơ

        #region gửi hồ sơ theo nhóm
        /// <summary>
        /// Sends each dossier in the list to the gateway and records the result on the dossier
        /// (so_ho_so and loi_da_gui). With updateDotKeKhai set, it also records the result in the
        /// database. A failure on one dossier does not stop the dossiers after it.
        /// </summary>
        public virtual void GuiHoSo(IEnumerable<HoSoModel> lstHoSoModels, string taiKhoan, string matKhauMaHoa, string email_nkk,
            string ma_co_quan_ql, string system_version, string ma_so_thue, bool updateDotKeKhai = true)
        {
            foreach (HoSoModel h in lstHoSoModels)
            {
                // If registration or organization data is missing, the dossier is skipped with no
                // status change and no error.
                if (dangkydichvu != null && _organization != null)
                {
                    // Every send attempt gets a new GUID, so sending again gives a new transaction
                    // id. The same value goes into the gateway payload and the history rows.
                    h.so_ho_so_ao = Guid.NewGuid().ToString();
                    // The transaction info is serialized to JSON, encoded as UTF-8 bytes and then
                    // as base64, and sent next to the signed file.
                    string thongTinDLDT = Convert.ToBase64String(Encoding.UTF8.GetBytes(JsonUtils.Serialize(new JALRERO.Utils.Core.TransactionInfo
                    {
                        ten_file_ho_so = Path.GetFileNameWithoutExtension(h.fileExportSigned),
                        loai_file = Path.GetExtension(h.fileExportSigned),
                        ma_don_vi = dangkydichvu.madonvi,
                        ma_quy_trinh = h.maThuTuc,
                        ten_quy_trinh = h.tenThuTuc,
                        ky_ke_khai = h.dot_so,
                        user_name = taiKhoan,
                        ma_co_quan_ql = ma_co_quan_ql,
                        to_chuc_id = _organization.to_chuc_id,
                        ten_to_chuc = _organization.ten_to_chuc,
                        email_nkk = email_nkk,
                        system_version = system_version,
                        ma_so_thue = ma_so_thue,
                        so_ho_so_bs = StringUtil.IsNull(h.so_ho_so_ao) ? h.dot_ke_khai_id.ToString() : h.so_ho_so_ao
                    })));
                    EnumMessageReturn hidden = default(EnumMessageReturn);
                    // the gateway answers the dossier number of the transaction
                    string soHoSo = JALRERO.Utils.ConnectGateway.GuiHoSoGiaoDichDienTu(
                        taiKhoan, matKhauMaHoa, thongTinDLDT, h.fileExportSigned, out hidden
                    );
                    // Only Success counts as sent. Every other return value falls through to the
                    // error branch below.
                    if (hidden == EnumMessageReturn.Success)
                    {
                        h.so_ho_so = soHoSo;
                        h.loi_da_gui = EGui.ThanhCong;
                        //cap nhat trang thai da gui trong csdl
                        if (updateDotKeKhai)
                        {
                            // The period record is loaded before the transaction starts, using the
                            // dossier's dot_ke_khai_id.
                            tkDotKeKhai item = itkDotKeKhaiService.Getbykey(h.dot_ke_khai_id.ToString());
                            // One transaction covers the parent history row, the per-form rows and
                            // the period update, so either all of them are committed or all are
                            // rolled back.
                            var tranDot = itkDotKeKhaiService.BeginTran();
                            try
                            {
                                var lichSu = new LichSuGuiGiaoDich
                                {
                                    ID = Guid.NewGuid(),
                                    amnd_date = DateTime.Now,
                                    amnd_officer = taiKhoan,
                                    to_chuc_id = h.to_chuc_id,
                                    so_ho_so_ao = h.so_ho_so_ao,
                                    so_ho_so = h.so_ho_so,
                                    dot_ke_khai_id = h.dot_ke_khai_id,
                                    folder_ket_xuat = h.folder_ket_xuat,
                                    file_export_signed = h.fileExportSigned
                                };
                                iLichSuGuiGiaoDichService.CreateNew(lichSu);
                                // One child row is written per form in the dossier, chosen or not.
                                // Each child points to the parent through LichSuGuiGiaoDich_ID and
                                // has no so_ho_so of its own.
                                foreach (var t in h.ListToKhaiModels)
                                {
                                    iLichSuGuiGiaoDichService.CreateNew(new LichSuGuiGiaoDich
                                    {
                                        ID = Guid.NewGuid(),
                                        amnd_date = DateTime.Now,
                                        amnd_officer = taiKhoan,
                                        to_chuc_id = h.to_chuc_id,
                                        so_ho_so_ao = h.so_ho_so_ao,
                                        dot_ke_khai_id = h.dot_ke_khai_id,
                                        folder_ket_xuat = t.folder_ket_xuat,
                                        file_export_signed = t.fileExportSigned,
                                        LichSuGuiGiaoDich_ID = lichSu.ID.ToString(),
                                        ma_to_khai = t.MaToKhai
                                    });
                                }
                                item.da_ky = true;
                                item.da_gui = true;
                                item.amnd_type = "U";
                                item.trang_thai = "Gửi hồ sơ thành công";
                                item.folder_ket_xuat = h.folder_ket_xuat;
                                item.so_ho_so_ao = h.so_ho_so_ao;
                                item.so_ho_so = h.so_ho_so;
                                itkDotKeKhaiService.Update(item);
                                itkDotKeKhaiService.CommitTran(tranDot);
                            }
                            catch (Exception ex)
                            {
                                // The exception is logged and not rethrown. The dossier keeps
                                // ThanhCong and its so_ho_so in memory even though the database
                                // was rolled back.
                                itkDotKeKhaiService.RolbackTran(tranDot);
                                LogFile.LogExceptionToFile(ex);
                            }
                        }
                    }
                    else
                    {
                        // A failed send changes only the in-memory status. Nothing is written to
                        // the database.
                        h.loi_da_gui = EGui.Loi;
                    }
                }
            }
        }



        #endregion gửi hồ sơ theo nhóm

        #region kết xuất nhiều hồ sơ
        /// <summary>
        /// Exports every chosen dossier for offline signing and zips all the dossiers, with a
        /// login-info file, into filename. It returns "" on success or a message describing the
        /// failure.
        /// </summary>
        public string ExportToKhaiSignOffline(List<HoSoModel> lstToKhai, string filename, string pathChuKy, ThongTin thongTin, string activePass = "")
        {
            string alert = "";
            try
            {
                // The working folder is dirCenter\Export\<user_name>\ and is created when it is
                // missing. The temporary login-info file is written there.
                var thumuc = StringUtil.GetConfig("dirCenter") + "\\Export\\" + _organization.user_name + "\\";
                if (!Directory.Exists(thumuc)) //tao thu muc de ket xuat tranh loi
                {
                    Directory.CreateDirectory(thumuc);
                }
                List<HoSoModel> ltsHoSoModel2 = new List<HoSoModel>();
                foreach (HoSoModel item in lstToKhai)
                {
                    // The suffix is removed on the caller's own objects: the new list holds the
                    // same references, so the changes stay after the call.
                    item.maThuTuc = item.maThuTuc.Replace("_DBDT", "");
                    item.ma_quy_trinh = item.ma_quy_trinh.Replace("_DBDT", "");
                    ltsHoSoModel2.Add(item);
                }
                lstToKhai = ltsHoSoModel2;
                foreach (HoSoModel model in lstToKhai)
                {
                    if (model.chon == true)
                    {

                        bool isValidated = false;
                        long size = 0;
                        // Every form of the dossier is exported, not only the chosen ones. The
                        // view pass (1) runs first so fileXem is set, then the send pass (0) sets
                        // fileExport.
                        foreach (FileToKhaiModel fileModel in model.ListToKhaiModels)
                        {
                            KetXuatToKhai(fileModel, model.folder_ket_xuat, out isValidated, ref size, 1);
                            KetXuatToKhai(fileModel, model.folder_ket_xuat, out isValidated, ref size, 0);
                            // No signing happens here, so the unsigned export is treated as the
                            // signed file for the steps that follow.
                            fileModel.fileExportSigned = fileModel.fileExport;
                            // the offline signer (JALRERO.SignOffline) finds the form's copy and view file in the zip by these
                            fileModel.FilePath_BanSao = fileModel.fileExport;
                            fileModel.FilePath_LuuTru = fileModel.fileXem;
                        }


                        // The dossier-level XML is written only when every form exported cleanly.
                        if (model.ListToKhaiModels.All(x => x.loi_ket_xuat == EKetXuat.Ketxuatthanhcong))
                        {
                            model.loi_ket_xuat_all_tokhai = EKetXuat.Ketxuatthanhcong;
                            Hoso hs = ConvertToObjectHoso(model);

                            // An example name is "DV01--2024--5--TS_D02--<random>.xml". D2 only
                            // pads to two digits, so a four-digit year stays as it is. "##" does
                            // not pad, so month 5 gives "5".
                            model.fileExport = model.folder_ket_xuat + "\\" + thongTin.MaDonVi + "--" + model.nam.ToString("D2") + "--" + model.thang.ToString("##") + "--" + model.maThuTuc + "--" + Path.GetRandomFileName() + "." + "xml";
                            model.FilePath = Path.GetDirectoryName(model.fileExport);
                            model.FilePath_BanSao = model.fileExport;
                            // This writes the HoSoModel itself to fileExport, not the Hoso object
                            // built just above.
                            GenerateXML.CreateObject(model, model.fileExport);
                        }
                        else
                        {
                            // The method returns at the first failing chosen dossier with each
                            // form's validation messages, formatted as "MaToKhai_message". No zip
                            // is made, and the state reset at the end does not run.
                            alert += "Không thể kết xuất được vì có tờ khai bị lỗi \n";
                            if (lstToKhai != null)
                            {
                                foreach (HoSoModel hoSo in lstToKhai)
                                {
                                    if (model.ListToKhaiModels != null)
                                    {
                                        foreach (FileToKhaiModel fileModel in hoSo.ListToKhaiModels)
                                        {
                                            if (fileModel.loi_validate_xml != null && fileModel.loi_validate_xml.Count > 0)
                                            {
                                                foreach (var item in fileModel.loi_validate_xml)
                                                {
                                                    alert = alert + fileModel.MaToKhai + "_" + item + "\n";
                                                }
                                            }
                                        }
                                    }
                                }

                            }
                            return alert;
                        }
                    }
                }

                DataTable table = DataTableProcess.ToDataTable(new List<ThongTin> { thongTin });
                // The timestamp uses "hh", which is a 12-hour hour, so an export at 3 AM and one
                // at 3 PM give the same time part.
                var fileThongTinDangNhap = thumuc + $"ThongTinDangNhap-{thongTin.TaiKhoan}-{DateTime.Now.ToString("dd-MM-yyyy-hh-mm-ss")}.xml";
                DataTable dt = table.Copy();
                dt.TableName = "ThongTinDangNhap";
                // WriteSchema puts the table schema in the file with the data, so the file can be
                // read back into a DataTable with the same column types.
                dt.WriteXml(fileThongTinDangNhap, XmlWriteMode.WriteSchema);
                // A failed zip replaces alert with a generic message.
                if (!ZipListHoSo(lstToKhai, filename, false, fileThongTinDangNhap, activePass))
                {
                    alert = "Có lỗi xảy ra khi kết xuất hồ sơ. Vui lòng liên hệ với nhà cung cấp phần mềm để được hỗ trợ";
                }
                // The temporary login-info file is deleted whether or not the zip succeeded.
                if (File.Exists(fileThongTinDangNhap))
                {
                    File.Delete(fileThongTinDangNhap);
                }
                //sau khi kết xuất xong, phải reset trạng thái ký về
                foreach (HoSoModel h in lstToKhai)
                {
                    h.loi_da_ky_all_tokhai = System.Security.EKy.Khongky;
                    h.loi_ket_xuat_all_tokhai = EKetXuat.Khongketxuat;
                    foreach (FileToKhaiModel f in h.ListToKhaiModels)
                    {
                        f.loi_ket_xuat = EKetXuat.Khongketxuat;
                        f.loi_da_ky = System.Security.EKy.Khongky;
                    }
                }
                return alert;
            }
            catch (Exception ex)
            {
                // Any exception, including a missing folder setting or a file error, is logged and
                // turned into the generic message instead of being thrown.
                LogFile.LogExceptionToFile(ex);
                return "Có lỗi xảy ra khi kết xuất hồ sơ. Vui lòng liên hệ với nhà cung cấp phần mềm để được hỗ trợ";
            }
        }

        /// <summary>
        /// Exports only the view file (loai 1) of every form in every dossier, with no check of
        /// chon or of results. It then zips the dossiers and returns the zip result, or false on
        /// any exception.
        /// </summary>
        public bool ExportToKhai(List<HoSoModel> lstToKhai, string filename)
        {
            try
            {
                var thumuc = StringUtil.GetConfig("dirCenter") + "\\Export\\" + _organization.user_name + "\\";
                if (!Directory.Exists(thumuc)) //tao thu muc de ket xuat tranh loi
                {
                    Directory.CreateDirectory(thumuc);
                }

                foreach (HoSoModel hoSo in lstToKhai)
                {
                    // The size total restarts for each dossier, so the size limit inside
                    // KetXuatToKhai applies per dossier.
                    long size = 0;
                    foreach (FileToKhaiModel fileModel in hoSo.ListToKhaiModels)
                    {
                        bool isValidated = false;
                        KetXuatToKhai(fileModel, hoSo.folder_ket_xuat, out isValidated, ref size, 1);
                    }
                }

                return ZipListHoSo(lstToKhai, filename, true);
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
                return false;
            }
        }
        #endregion kết xuất nhiều hồ sơ

        /// <summary>
        /// Checks each dossier's signed XML against the XSD found in dirCenter\BoMaXML. When
        /// anything is reported, it writes the messages to the XML log and marks the dossier as an
        /// export error and unsigned.
        /// </summary>
        public void ValidateXML(List<HoSoModel> lstHoSoModels)
        {
            var dirCenter = StringUtil.GetConfig("dirCenter");
            // When the dirCenter setting is empty, the application base folder is used, with any
            // trailing slash removed.
            if (dirCenter.Length == 0)
                dirCenter = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
            var dirBoMaXSD = dirCenter + "\\BoMaXML";
            var dirLocalizationXSD = dirBoMaXSD + "\\language_vi.json";
            // If the localization file is missing, translateResource becomes an empty list instead
            // of null.
            translateResource = File.Exists(dirLocalizationXSD) ? JsonUtils.DeserializeFromFile<List<TranslateLanguage>>(dirLocalizationXSD) : new List<TranslateLanguage>();
            elementReplaceToLocalName = new[] { "GiaTriDRAROLOR", "ThongTinBaoHiemYTe" };
            foreach (var hosmodel in lstHoSoModels.Where(x => true))
            {
                // The XSD is picked by the dossier's FileName: "TS_D02.xml" looks for
                // BoMaXML\TS_D02.xsd.
                var curPath = Path.Combine(dirBoMaXSD, hosmodel.FileName.Replace(".xml", ".xsd"));
                regex = new Regex("(?<=<PropertyGroup>)[^<]+");
                // When both files are missing, the dossier is marked here and processing goes on.
                // The load below then fails, and the catch adds an error entry.
                if (!File.Exists(hosmodel.fileExportSigned) && (!File.Exists(curPath)))
                {
                    hosmodel.loi_ket_xuat = EKetXuat.Loiketxuat;
                    hosmodel.loi_da_ky = EKy.Khongky;
                }
                // The list is reset for each dossier, so the messages never mix between dossiers.
                lstErrors = new List<string>();
                try
                {
                    XmlSchemaSet schemaSet = new XmlSchemaSet();
                    schemaSet.Add("", curPath);
                    // Line info is kept so that schema errors can report where they occurred in
                    // the file.
                    XDocument xml = XDocument.Load(hosmodel.fileExportSigned,
                        LoadOptions.SetBaseUri | LoadOptions.SetLineInfo | LoadOptions.PreserveWhitespace);
                    xml.Validate(schemaSet, ValidationCallBack);
                    foreach (string error in lstErrors)
                    {
                        LogFile.LogToFile(LogFileType.XML, error);
                    }
                    // message_loi_validate is set only when loading and validation finish without
                    // an exception.
                    hosmodel.message_loi_validate = "Chứng từ " + hosmodel.maThuTuc + " đã kiểm tra các lỗi sau: \n" + string.Join("\n", lstErrors.ToArray());
                }
                catch (Exception ex)
                {
                    // A load or schema-set exception becomes a single error entry. Because of that
                    // entry, the dossier is marked failed below.
                    lstErrors.Add("Xuất hiện lỗi khi đang ký ban đầu: " + ex.Message);
                }
                if (lstErrors.Count > 0)
                {
                    LogFile.LogToFile(LogFileType.XML, string.Join("\n", lstErrors.ToArray()));
                    hosmodel.loi_ket_xuat = EKetXuat.Loiketxuat;
                    hosmodel.loi_da_ky = EKy.Khongky;
                }
            }
        }

    }
}
