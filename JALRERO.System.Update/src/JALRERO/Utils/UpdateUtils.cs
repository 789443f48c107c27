/*
 * Decides whether an update is due and starts the matching updater. UpdateCheckVersion reads a
 * latest and a local version number for two components: the one passed with the AU arguments, and
 * the main application. It turns failed reads into error states, and otherwise combines two
 * ShallIDownloadTheLatest results into one TrangThaiUpdateEnum. UpdateActive takes that state and
 * launches an executable through CreateProcess. The class keeps no state, so the two calls are
 * linked only by the value the caller passes on.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace JALRERO.Utils
{
    public class UpdateUtils
    {
        private const string Const_ERR_READ_VERSION = "Khong doc duoc thong tin phien ban cap nhat";

        /// <summary>
        /// Kiem tra kha nang update
        /// </summary>
        /// <param name="LocalVersionAppAU"></param>
        /// <param name="linkXMLAU"></param>
        /// <param name="LocalVersionApp"></param>
        /// <param name="linkXML"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public static TrangThaiUpdateEnum UpdateCheckVersion(string LocalVersionAppAU, string linkXMLAU, string LocalVersionApp, string linkXML, out string message)
        {
            double LatestVersion, LatestVersionAU, LocalVersion, LocalVersionAU;

            // Assigned first so the out parameter is set on every return; only the two paths where
            // both reads fail put text in it.
            message = "";
            LatestVersion = UpdateConst.GetLatestVersion(linkXML);
            LocalVersion = UpdateConst.GetLocalVersionNumber(LocalVersionApp);
            LatestVersionAU = UpdateConst.GetLatestVersion(linkXMLAU);
            LocalVersionAU = UpdateConst.GetLocalVersionNumber(LocalVersionAppAU);

            // Both latest values must match for these two checks, and mixed results fall through.
            // For example, LatestVersion -2 with LatestVersionAU -1 skips both, and the next check
            // logs linkXML and returns update_khong_doc_duoc_file_xml_update.
            if (LatestVersion == -2 && LatestVersionAU == -2)
            {
                message = Const_ERR_READ_VERSION;
                return TrangThaiUpdateEnum.update_khong_thuc_thi_update_do_loi;
            }
            if (LatestVersion == -1 && LatestVersionAU == -1)
            {
                message = UpdateConst.Const_ERR_CONNECT;
                return TrangThaiUpdateEnum.update_khong_thuc_thi_update_do_loi;
            }
            // A negative value on one side is logged with that side's link; the main link is
            // tested first, so it wins when both are negative but differ.
            if (LatestVersion < 0)
            {
                LogFile.LogToFile(LogFileType.Update, UpdateConst.Const_ERR_UPDATE_UPDATE_RESOURCE + linkXML, "");
                return TrangThaiUpdateEnum.update_khong_doc_duoc_file_xml_update;
            }
            if (LatestVersionAU < 0)
            {
                LogFile.LogToFile(LogFileType.Update, UpdateConst.Const_ERR_UPDATE_UPDATE_RESOURCE + linkXMLAU, "");
                return TrangThaiUpdateEnum.update_khong_doc_duoc_file_xml_updateAU;
            }

            // The AU pair is checked first, and the two results map to four states: both due gives
            // update_ca_hai, only AU gives update_AU_truoc, only main gives update_thong_thuong,
            // and neither gives update_khong_co.
            if (UpdateConst.ShallIDownloadTheLatest(LocalVersionAU, LatestVersionAU))
            {
                if (UpdateConst.ShallIDownloadTheLatest(LocalVersion, LatestVersion))
                {
                    return TrangThaiUpdateEnum.update_ca_hai;
                }
                else
                {
                    return TrangThaiUpdateEnum.update_AU_truoc;
                }
            }
            else
            {
                if (UpdateConst.ShallIDownloadTheLatest(LocalVersion, LatestVersion))
                {
                    return TrangThaiUpdateEnum.update_thong_thuong;
                }
                else
                {
                    return TrangThaiUpdateEnum.update_khong_co;
                }
            }
        }

        /// <summary>
        /// Xem xet lần cập nhật tiếp theo sẽ chạy update hay update_AU
        /// </summary>
        /// <returns></returns>
        public static KhoiChayUpdateEnum UpdateActive(TrangThaiUpdateEnum check)
        {
            switch (check)
            {
                case TrangThaiUpdateEnum.update_ca_hai:
                case TrangThaiUpdateEnum.update_AU_truoc:
                    {
                        LogFile.LogToFile(LogFileType.Update, "Tim thay trang thai update_AU_truoc nen chay update_AU", "");
                        // For update_ca_hai too, only AumApp.exe is started here, as a path
                        // relative to the working directory.
                        if (CreateProcess("AumApp.exe"))
                        {
                            return KhoiChayUpdateEnum.ChayAutoUpdate;
                        }
                        LogFile.LogToFile(LogFileType.Update, "Khong tim thay file AumApp.exe ket thuc update_AU", "");
                        return KhoiChayUpdateEnum.KhongTimThayAutoUpdateAU;
                    }
                case TrangThaiUpdateEnum.update_thong_thuong:
                    {
                        LogFile.LogToFile(LogFileType.Update, "Tim thay trang thai update_thong_thuong nen chay update", "");
                        if (CreateProcess(UpdateConst.PATH_AU_UPDATE))
                        {
                            return KhoiChayUpdateEnum.ChayAutoUpdate;
                        }
                        LogFile.LogToFile(LogFileType.Update, "Khong tim thay AutoUpdate", "");
                        return KhoiChayUpdateEnum.KhongTimThayAutoUpdate;
                    }
                default:
                    return KhoiChayUpdateEnum.NoThing;
            }
        }

        /// <summary>
        /// Returns false without starting anything when File.Exists finds no file; leaving the
        /// using block disposes the Process object but does not stop the started program.
        /// </summary>
        private static bool CreateProcess(string path)
        {
            using (Process proc = new Process())
            {
                proc.StartInfo.FileName = path;
                if (File.Exists(path))
                {
                    proc.Start();
                    return true;
                }
                return false;
            }
        }
    }
}
