/*
 * Signs exported declaration files and whole dossiers with a user certificate, then marks the
 * declaration batch as signed. KySoToKhai signs each selected declaration of each dossier and sets
 * a dossier-wide result. KyHoSo then signs only dossiers whose result is ky_ok, so it depends on
 * KySoToKhai having run first. Both may update the batch record inside a transaction, rolling back
 * and logging on failure rather than throwing.
 */
using JALRERO.Core595.Domain;
using JALRERO.Enum;
using LORSANIA.Data;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using JALRERO.Interfaces595;
using System.Security;
using JALRERO.Service595;
using System.Web.Script.Serialization;

namespace JALRERO.Service595.Model.KetXuatWinform
{
    public class KetXuatWinform : KetXuatBaoCao_Model
    {
        /// <summary>
        /// Signs an XML file with the user's certificate into "name_signed.xml" beside it (under signNode, or the root).
        /// SignAllUtil.SignToKhai names its nodes and output by hidden strings, so SOLDAZO's SignXML does the signing.
        /// </summary>
        protected static System.Security.EKy SignXml(string file, System.CertUtil certUtil, string signNode, out string fileSigned)
        {
            // Cleared first, so a missing input file leaves the caller with an empty path.
            fileSigned = "";
            if (!File.Exists(file))
                return System.Security.EKy.ky_loi;
            // For example, C:\out\tk.xml becomes C:\out\tk_signed.xml, so an existing signed copy
            // is overwritten.
            fileSigned = Path.Combine(Path.GetDirectoryName(file), Path.GetFileNameWithoutExtension(file) + "_signed" + Path.GetExtension(file));
            try
            {
                // A return code of zero means success; any other code falls through to the failure
                // path.
                if (SOLDAZO.SignXML.SimpleSignXML(file, fileSigned, certUtil.certificate, "sigid", "proid", signNode) == 0)
                    return System.Security.EKy.ky_ok;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so callers see only ky_loi.
                LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
            }
            // Reset so that a failed call never reports the path of a partial or stale file.
            fileSigned = "";
            return System.Security.EKy.ky_loi;
        }

        public KetXuatWinform(string taikhoan, string matkhau, bool isHaNoi) : base(taikhoan,matkhau,isHaNoi)
        {
        }
        public KetXuatWinform(string taikhoan, string matkhau) : base(taikhoan, matkhau)
        {
        }
        /// <summary>
        /// ky PDF lứa tờ khai trong một hồ sơ
        /// </summary>
        public override void KySoToKhai(List<HoSoModel> dsHoSoKetXuat, System.CertUtil certUtil, string taikhoan, bool updateDot = true)
        {
            foreach (var _hs in dsHoSoKetXuat)
            {
                string fileSigned = "";
                // Stays true when no declaration is selected or none is XML or PDF, so such a
                // dossier counts as fully signed.
                bool allTKSigned = true;
                foreach (var _tk in _hs.ListToKhaiModels.Where(o => o.chon))
                {
                    switch (_tk.LoaiKetXuat)
                    {

                        case "XML":
                            // A null signNode places the signature under the XML root.
                            _tk.loi_da_ky = SignXml(_tk.fileExport, certUtil, null, out fileSigned);
                            break;
                        case "PDF":
                            fileSigned = certUtil.SignPdf(_tk.fileExport);
                            // PDF success is judged only by whether the returned signed file
                            // exists.
                            _tk.loi_da_ky = File.Exists(fileSigned) ? System.Security.EKy.ky_ok : System.Security.EKy.ky_loi;
                            break;
                        default:
                            // Other types skip the rest of the loop body, leaving their signed
                            // path and status untouched and not affecting allTKSigned.
                            continue;

                    }
                    // Empty after a failed XML signing, because SignXml clears it.
                    _tk.fileExportSigned = fileSigned;
                    if (_tk.loi_da_ky != System.Security.EKy.ky_ok)
                        allTKSigned = false;
                }
                if (allTKSigned)
                {
                    _hs.loi_da_ky_all_tokhai = System.Security.EKy.ky_ok;
                    if (updateDot)
                    {
                        // The batch is loaded before the transaction starts, and only the update
                        // and commit are protected.
                        JALRERO.Core595.Domain.tkDotKeKhai d = itkDotKeKhaiService.Getbykey(_hs.dot_ke_khai_id.ToString());
                        object _tran = itkDotKeKhaiService.BeginTran();
                        try
                        {
                            d.so_ho_so = _hs.so_ho_so;
                            d.da_ky = true;
                            d.amnd_date = DateTime.Now;
                            d.amnd_officer = taikhoan;
                            d.amnd_type = "D04";
                            itkDotKeKhaiService.Update(d);
                            itkDotKeKhaiService.CommitTran(_tran);
                        }
                        catch (Exception ex)
                        {
                            // On failure the dossier stays marked ky_ok and only the batch update
                            // is lost.
                            itkDotKeKhaiService.RolbackTran(_tran);
                            LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
                        }
                    }
                }
                else
                {
                    _hs.loi_da_ky_all_tokhai = System.Security.EKy.ky_loi;
                }
            }
        }

        public override void KyHoSo(List<HoSoModel> dsHoSoKetXuat, CertUtil certUtil, string taikhoan, bool updateDot = true)
        {
            // Dossiers with any failed declaration or no dossier export file are skipped and keep
            // their previous state.
            foreach (var d in dsHoSoKetXuat.Where(x => x.loi_da_ky_all_tokhai == System.Security.EKy.ky_ok && File.Exists(x.fileExport)))
            {
                string fileSigned = "";
                // The dossier signature goes under the /Hoso/CKy_Dvi node rather than the root.
                d.loi_da_ky = SignXml(d.fileExport, certUtil, "/Hoso/CKy_Dvi", out fileSigned);
                d.fileExportSigned = fileSigned;
                d.da_ky = d.loi_da_ky == System.Security.EKy.ky_ok;
                // The send-error value is reset to 0 whether or not signing succeeded.
                d.loi_da_gui = 0;
                if (!d.da_ky)
                    continue;
                if (updateDot)
                {
                    JALRERO.Core595.Domain.tkDotKeKhai t = itkDotKeKhaiService.Getbykey(d.dot_ke_khai_id.ToString());
                    object _tran = itkDotKeKhaiService.BeginTran();
                    try
                    {
                        t.so_ho_so = d.so_ho_so;
                        t.da_ky = true;
                        // Unlike KySoToKhai's update, this one also clears da_gui along with
                        // setting da_ky.
                        t.da_gui = false;
                        t.amnd_date = DateTime.Now;
                        t.amnd_officer = taikhoan;
                        t.amnd_type = "D04";
                        itkDotKeKhaiService.Update(t);
                        itkDotKeKhaiService.CommitTran(_tran);
                    }
                    catch (Exception ex)
                    {
                        itkDotKeKhaiService.RolbackTran(_tran);
                        LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
                    }
                }

            }
        }
    }
}
