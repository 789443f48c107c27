/*
 * Packs the export files of a list of dossiers into one zip archive and forwards a
 * digital-certificate update to the gateway. ZipListHoSo puts each dossier's files, and those of
 * its forms, into a folder named after the directory that holds the dossier file. The archive can
 * be protected with an AES-256 password, signed copies are added only on request, and an extra
 * data file can go at the root. The static constructor empties the procedure and form lists that
 * the instance methods of this class cache and share.
 */
using JALRERO.Core595;
using JALRERO.Interfaces595;
using JALRERO.Utils;
using DataObject;
using Ionic.Zip;
using NHibernate;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using System.Web;
using System.Runtime.CompilerServices;

namespace JALRERO.Service595.Model
{
    public partial class KetXuatBaoCao_Model
    {
        /// <summary>
        /// Runs once, before the type is first used. It gives the two shared caches empty lists, so
        /// the first call to LayDanhSachThuTuc or LayDanhSachToKhai sees Count == 0 and loads from
        /// XML.
        /// </summary>
        static KetXuatBaoCao_Model()
        {
            dsThuTucGoc = new List<JALRERO.Core595.Model.ThuTuc>();
            dsToKhaiGoc = new List<JALRERO.Core595.Model.ToKhai>();
        }

        /// <summary>
        /// Them file vao zip
        /// </summary>
        /// <param name="fileName">Duong dan file cua goi dong</param>
        /// <param name="zipFileSign">True: Co file xml da ky, False: khong co file xml da ky</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public Boolean ZipListHoSo(List<HoSoModel> lstToKhai, String fileName, Boolean zipFileSign = false, String dataTableInfor = "", String activePass = "")
        {
            // Any exception from adding entries or saving the archive is logged, and the method
            // returns false. The caller gets true only after Save has finished.
            try
            {
                using (ZipFile zip = new ZipFile())
                {
                    // The encryption is set before any AddFile call, so every entry added later
                    // takes it.
                    if (activePass.IsNotNull())
                    {
                        zip.Encryption = EncryptionAlgorithm.WinZipAes256;
                        zip.Password = activePass;
                    }
                    // Entry names that can't be encoded in the default code page are stored in
                    // Unicode, which keeps Vietnamese file names readable.
                    zip.UseUnicodeAsNecessary = true;
                    foreach (var item in lstToKhai)
                    {
                        // The folder inside the zip is the last directory of the dossier's file
                        // path. For example, C:\out\HS001\hoso.xml becomes the entry
                        // HS001/hoso.xml, and all form files of that dossier go into the same
                        // HS001 folder.
                        String newFoler = Path.GetDirectoryName(item.fileExport);
                        String tenThuMuc = "";
                        // GetDirectoryName returns null for a root path. In that case the dossier
                        // file itself is not added, and tenThuMuc stays empty for the form loop
                        // below.
                        if (newFoler != null)
                        {
                            tenThuMuc = Path.GetFileName(newFoler);
                            zip.AddFile(item.fileExport, tenThuMuc);
                            // A signed copy is added only when it was requested and the file
                            // exists on disk. A missing signed file is skipped and does not fail
                            // the archive.
                            if (zipFileSign)
                            {
                                if (item.fileExportSigned.IsNotNull() && File.Exists(item.fileExportSigned))
                                {
                                    zip.AddFile(item.fileExportSigned, tenThuMuc);
                                }
                            }
                        }

                        // Form files take the dossier's folder. When the dossier had no folder
                        // name, only the view files are added, and they sit at the zip root.
                        foreach (var ele in item.ListToKhaiModels)
                        {
                            if (tenThuMuc.IsNotNull())
                            {
                                // DotNetZip rejects a second entry with the same name, so adding
                                // the same file twice would throw and make the method return
                                // false.
                                zip.AddFile(ele.fileExport, tenThuMuc);
                                // the view file is often the form file itself: the zip holds it once
                                if (ele.fileXem.IsNotNull() && File.Exists(ele.fileXem) && ele.fileXem != ele.fileExport)
                                {
                                    zip.AddFile(ele.fileXem, tenThuMuc);
                                }

                                if (zipFileSign)
                                {
                                    if (ele.fileExportSigned.IsNotNull() && File.Exists(ele.fileExportSigned))
                                    {
                                        zip.AddFile(ele.fileExportSigned, tenThuMuc);
                                    }
                                }
                            }

                            else
                            {
                                if (ele.fileXem.IsNotNull() && File.Exists(ele.fileXem))
                                {
                                    zip.AddFile(ele.fileXem, tenThuMuc);
                                }
                            }
                        }
                    }

                    // dataTableInfor is a file path. Its file goes at the root of the archive
                    // because the directory name given is empty.
                    if (dataTableInfor.IsNotNull())
                    {
                        zip.AddFile(dataTableInfor, "");
                    }

                    zip.Save(fileName);
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
                return false;
            }
        }


		/// <summary>
		/// Writes a log line saying the certificate with this serial has expired for the account.
		/// It then sends the serial, the registration ID and the account credentials to the
		/// gateway's UpdateInfo.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateCTS(String taikhoan, String matkhau, String serial, String IDDangKy)
        {
            int errorCode = 0;
            LogFile.LogToFile(LogFileType.Ws, "Đăng ký username: " + taikhoan + " nhưng chữ ký số có seril là: " + serial + " đã hết hạn !. Mã lỗi: " + errorCode, "");
            JALRERO.Utils.ConnectGateway.UpdateInfo(serial, IDDangKy, taikhoan, matkhau);
        }
    }
}
