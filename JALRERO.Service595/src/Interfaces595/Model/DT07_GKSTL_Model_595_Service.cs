/*
 * Stores, loads, deletes and exports the GKSTL content rows of one declaration period. Every
 * method reads the period ID from dot_ke_khai, so that field must be set before any call, usually
 * through the second constructor. Update and DeleteAll each open, commit or roll back a
 * transaction on the resolved content service. Both exports first read all rows through LoadData.
 * They then either map the rows into a GKSTL XML document, or fill in catalogue names (ethnicity,
 * nationality, gender) and pass the rows to the Word generator with the GKSTL_595 template.
 */
using System;
using System.Xml;
using System.Data;
using FX.Core;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.GKSTL;
using System.Collections.Generic;
using JALRERO.Core595;
using System.IO;
using JALRERO.Interfaces595.Base;
using JALRERO.Utils;
using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595.Model;
using JALRERO.Core595.Model;
using JALRERO.Enum;
using JALRERO.Core;
using JALRERO.Service595;


namespace JALRERO.Interfaces595.Model
{
    [Serializable]
    public class DT07_GKSTL_Model_595_Service : BaseModel
    {
        public DT07_GKSTL_Model_595_Service()
        {
        }

        /// <summary>
        /// Chains to the parameterless constructor and through it to BaseModel's, so the form-name
        /// lookup runs before dot_ke_khai is assigned.
        /// </summary>
        public DT07_GKSTL_Model_595_Service(JALRERO.Core595.Domain.tkDotKeKhai tkDotKeKhai) : this()
        {
            dot_ke_khai = tkDotKeKhai;
        }

        /// <summary>
        /// Resolved from the IoC container when the object is built, because field initializers run
        /// before any constructor body.
        /// </summary>
        private ItkGKSTL_NoiDung_595Service gKSTLService = FX.Core.IoC.Resolve<ItkGKSTL_NoiDung_595Service>();

        /// <summary>
        /// Upserts the single content record of the period: it looks the record up by period ID,
        /// creates it when absent and otherwise overwrites it, using only info and the current
        /// period. Any exception rolls back, is logged, and returns false with the ESave.Error
        /// description in message.
        /// </summary>
        public override bool Update(Dictionary<int, List<Guid>> deletedId, object lstUpdate, object info, object transaction, out string message, Action<int> updateProcess = null)
        {
            ESave result = ESave.SaveSuccess;
            bool isUpdate = true;
            var _transaction = gKSTLService.BeginTran();
            try
            {
                GKSTL_NoiDung_595 value = ((GKSTL_NoiDung_595)info).CloneObject();
                Guid mainRowID = new Guid(dot_ke_khai.ID);
                bool isAddNew = false;
                // A null result means the period has no content record yet, which switches the
                // method to insert mode.
                var item = gKSTLService.GetInfoByDotID(mainRowID, 0, 0);
                if (item == null)
                {
                    isAddNew = true;
                    item = new GKSTL_NoiDung_595();
                }

                // The key fields are saved before the property copy so they can be put back
                // afterwards.
                var oldId = item.ID;
                var oldDotId = item.dot_ke_khai_id;
                ConvertProcess.ConvertOneParent(value, item, "NoiDung", "DotKeKhai");
                if (isAddNew)
                {
                    // A new record gets a fresh Guid and is tied to the current period.
                    item.ID = Guid.NewGuid();
                    item.dot_ke_khai_id = mainRowID;
                    gKSTLService.CreateNew(item);
                }
                else
                {
                    // Restoring the saved keys keeps the update aimed at the existing row,
                    // whatever ConvertOneParent wrote into ID and dot_ke_khai_id.
                    item.ID = oldId;
                    item.dot_ke_khai_id = oldDotId;
                    gKSTLService.Update(item);
                }

                gKSTLService.CommitTran(_transaction);
                result = ESave.SaveSuccess;
            }
            catch (Exception ex)
            {
                gKSTLService.RolbackTran(_transaction);
                LogFile.LogExceptionToFile(ex, LogFileType.ExceptionService);
                result = ESave.Error;
                isUpdate = false;
            }
            // message is set on both paths, to the description of either SaveSuccess or Error.
            message = EnumHelper.GetDescription(result);
            return isUpdate;
        }

        public override object LoadInfo()
        {
            Guid dotKeKhai_ID = new Guid(dot_ke_khai.ID);
            return gKSTLService.GetInfoByDotID(dotKeKhai_ID, 0, 0);
        }
        /// <summary>
        /// Deletes only the list stored under key 0; a dictionary without key 0 counts as success
        /// and nothing is removed. No transaction is opened here.
        /// </summary>
        public override bool Delete(Dictionary<int, List<Guid>> dsId, object transaction)
        {
            if (dsId.ContainsKey(0))
            {
                return gKSTLService.DeleteByListID(dsId[0]);
            }
            else
                return true;
        }

        /// <summary>
        /// Removes every content row of the current period for the given unit inside its own
        /// transaction; failures are logged and returned as false.
        /// </summary>
        public override bool DeleteAll(string idDonVi, object transaction)
        {
            Guid dsId = new Guid(dot_ke_khai.ID);
            object _tranSaction = gKSTLService.BeginTran();

            try
            {
                gKSTLService.DeleteByDotID(dsId, idDonVi);
                gKSTLService.CommitTran(_tranSaction);
                return true;
            }
            catch (Exception ex)
            {
                gKSTLService.RolbackTran(_tranSaction);
                LogFile.LogExceptionToFile(ex, LogFileType.ExceptionService);
                return false;
            }
        }

        public override object ImportExcel(DataTable dataTable, object dataGrid, bool add_new, Action<int> updateProcess = null, DataSet dataTable_PhuLuc = null)
        {
            return null;
        }

        public override string ExportXML(string path)
        {
            // The file name is fixed, and a slash is inserted between path and name, so path needs
            // no trailing separator.
            string xmlFile = path + "/TT01_TH_595.xml";
            GKSTL _xmlData = new GKSTL();
            // Passing an empty string makes LoadData fall back to the current period.
            List<GKSTL_NoiDung_595> item = (List<GKSTL_NoiDung_595>)LoadData("");
            _xmlData.Cky = "";
            _xmlData.NoiDung = new NoiDung();
            _xmlData.NoiDung.ChungTu = new List<ChungTu>();
            // Each loaded row becomes one ChungTu entry under NoiDung; the Cky signature field is
            // left empty.
            ConvertProcess.ConvertParent(item, _xmlData.NoiDung.ChungTu);

            GenerateXML.WriteFile(_xmlData, xmlFile);
            return xmlFile;
        }

        public override object LoadData(string dotKeKhai_ID, bool loadPhuLuc = false)
        {
            // A null or empty argument falls back to the current period's ID; a string that is not
            // a Guid makes the Guid constructor throw.
            Guid dotKeKhaiId = new Guid(StringUtil.IsNull(dotKeKhai_ID) ? dot_ke_khai.ID : dotKeKhai_ID);

            // Page 0 with size int.MaxValue asks for all rows in a single page.
            return gKSTLService.GetDataByDotID(dotKeKhaiId, 0, int.MaxValue, "");
        }

        public override bool Hasdata(string maQuyTrinh, string maToKhai, string toChucId)
        {
            Guid dotKeKhaiId = new Guid(dot_ke_khai.ID);
            return gKSTLService.HasData(dotKeKhaiId, maQuyTrinh, maToKhai, toChucId);
        }

        /// <summary>Folder, XSD and Word template name of the DT07 paper.</summary>
        private const string TKGKSTLDT07_GKSTL595 = "GKSTL_595";

        public override string GetXSDFilePath()
        {
            AppDomain curDomain = AppDomain.CurrentDomain;
            // The result is the app folder (RelativeSearchPath when the domain has one, else
            // BaseDirectory) followed by GKSTL_595 as both folder and XSD file name.
            string path = (curDomain.RelativeSearchPath ?? curDomain.BaseDirectory)
                + string.Format(@"{0}\{1}.xsd", TKGKSTLDT07_GKSTL595, TKGKSTLDT07_GKSTL595);
            return path;
        }

        /// <summary>
        /// Before the Word file is built, each row gets display names for its ethnicity and
        /// nationality codes. A code with no catalogue entry yields an empty name, and an empty
        /// code leaves the name as it was.
        /// </summary>
        public override string ExportWord(string path, string pathBarCode,string pathChuKy,string tenCQBHXH)
        {
            string filePath = null;
            var dt = (List<GKSTL_NoiDung_595>)LoadData("");
            IdmDanTocService danTocService = FX.Core.IoC.Resolve<IdmDanTocService>();
            IdmQuocGiaService quocGiaService = FX.Core.IoC.Resolve<IdmQuocGiaService>();

            filePath = path + "/GKSTL_595.docx";
            OpenXMLGenerateWord Word = new OpenXMLGenerateWord();
            InforExportWord inforExportWord = new InforExportWord();
            foreach (GKSTL_NoiDung_595 item in dt)
            {
                if (StringUtil.IsNotNull(item.DanToc))
                {
                    var dantoc = danTocService.GetByMa(item.DanToc);
                    item.TenDanToc = dantoc != null ? dantoc.ten : "";
                }
                if (StringUtil.IsNotNull(item.QuocTichMe))
                {
                    var quocgiaMe = quocGiaService.GetByMa(item.QuocTichMe);
                    item.TenQuocGiaMe = quocgiaMe != null ? quocgiaMe.ten : "";
                }
                if (StringUtil.IsNotNull(item.QuocTichCha))
                {
                    var quocgiaCha = quocGiaService.GetByMa(item.QuocTichCha);
                    item.TenQuocGiaCha = quocgiaCha != null ? quocgiaCha.ten : "";
                }
                if (StringUtil.IsNotNull(item.QuocTich))
                {
                    var quocgia = quocGiaService.GetByMa(item.QuocTich);
                    item.TenQuocGia = quocgia != null ? quocgia.ten : "";
                }
                if (StringUtil.IsNotNull(item.DanTocMe))
                {
                    var danTocMe = danTocService.GetByMa(item.DanTocMe);
                    item.TenDanTocMe = danTocMe != null ? danTocMe.ten : "";
                }
                if (StringUtil.IsNotNull(item.DanTocCha))
                {
                    var danTocCha = danTocService.GetByMa(item.DanTocCha);
                    item.TenDanTocCha = danTocCha != null ? danTocCha.ten : "";
                }
                // GioiTinh 1 maps to Nam; every other value, including 0 and unset, maps to Nu.
                item.TenGioiTinh = item.GioiTinh == 1 ? GioiTinh.Nam.GetDescription() : GioiTinh.Nu.GetDescription();
            }

            inforExportWord.TenCQBHXH = tenCQBHXH;
            // The signature and barcode images are optional; an empty path leaves the image null.
            inforExportWord.ChuKy = StringUtil.IsNotNull(pathChuKy) ? new FileInfo(pathChuKy) : null;
            inforExportWord.BarCode = StringUtil.IsNotNull(pathBarCode) ? new FileInfo(pathBarCode) : null;
            // Day, month and year come from three separate DateTime.Now reads.
            inforExportWord.Ngay = DateTime.Now.Day.ToString();
            inforExportWord.Thang = DateTime.Now.Month.ToString();
            inforExportWord.Nam = DateTime.Now.Year.ToString();
            // The constant serves as the Word template name, the same name used for the XSD folder
            // and file.
            Word.ExportWord(filePath, TKGKSTLDT07_GKSTL595, inforExportWord, dt);

            return filePath;

        }
    }

}
