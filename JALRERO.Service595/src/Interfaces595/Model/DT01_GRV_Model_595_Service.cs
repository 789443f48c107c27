/*
 * Handles one declaration period's GRV content for a form model by passing each operation to the
 * GRV content service, which is resolved from the IoC container along with the ethnicity service.
 * Update, LoadInfo, DeleteAll, LoadData and Hasdata all build a Guid from dot_ke_khai.ID, so a
 * period must be assigned before they are called. Update adds or edits a single record per period
 * inside a transaction. ExportXML and ExportWord both read the period's list through LoadData and
 * write a D01-GRV file under the given path prefix. ExportWord also formats dates, ethnicity names
 * and gender text.
 */
using JALRERO.Core595.DanhMuc;
using JALRERO.Core595.Domain.GRV;
using JALRERO.Core595;
using JALRERO.Enum;
using JALRERO.Interfaces595.Model;
using JALRERO.Service595;
using JALRERO.Utils;
using FX.Core;
using System;
using System.Xml;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Data.OleDb;
using JALRERO.Core595;
using JALRERO.Core595.Domain;
using System.Security.Cryptography.X509Certificates;
using JALRERO.Core595.Model;

namespace JALRERO.Interfaces595.Model
{
    [Serializable()]
    public class DT01_GRV_Model_595_Service : BaseModel
    {
        public DT01_GRV_Model_595_Service()
        {
            // Both services are resolved on every construction, so each interface needs a
            // registration in the container before the model is created.
            _iTkService = FX.Core.IoC.Resolve<ItkGRV_NoiDung_595Service>();
            _iDmDanToc = FX.Core.IoC.Resolve<IdmDanTocService>();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the services are resolved before the period
        /// is stored.
        /// </summary>
        public DT01_GRV_Model_595_Service(JALRERO.Core595.Domain.tkDotKeKhai tkDotKeKhai) : this()
        {
            dot_ke_khai = tkDotKeKhai;
        }

        #region Property
        private ItkGRV_NoiDung_595Service _iTkService;
        private IdmDanTocService _iDmDanToc;
        #endregion Property

        #region Constructor
        #endregion Constructor

        #region Method

        /// <summary>
        /// Update thông tin
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public override bool Update(Dictionary<int, List<Guid>> deletedId, object lstUpdate, object info, object transaction, out string message, Action<int> updateProcess = null)
        {
            // Both results start as success and change only in the catch block; message is always
            // taken from save's description.
            var save = ESave.Success;
            bool flagResult = true;
            // The transaction is opened on the same service that performs the writes, and that
            // service commits it or rolls it back.
            var _transaction = _iTkService.BeginTran();
            try
            {
                var infoUpdate = ((GRV_NoiDung_595)info).CloneObject<GRV_NoiDung_595>();

                #region Update tk_NghiPhep_595

                // A period ID that is not a valid Guid throws here, inside the try block, so the
                // transaction is rolled back and Update returns false.
                var dot_Ke_Khai_Id = new Guid(dot_ke_khai.ID);

                var isAddnew = false;
                // The record is looked up by period, so each period holds at most one record: an
                // existing one is edited and a missing one is created.
                var tkData = _iTkService.GetInfoByDotID(dot_Ke_Khai_Id);
                if (tkData == null)
                {
                    isAddnew = true;
                    tkData = new GRV_NoiDung_595();
                }

                #region map row

                ConvertProcess.ConvertOneParent<GRV_NoiDung_595, GRV_NoiDung_595>(
                    infoUpdate,
                    tkData,
                    new[] { "ID", "dot_ke_khai_id" }
                );

                #endregion

                // A new record gets a fresh ID and its link to the period only after mapping, so
                // those two values never come from the caller's object.
                if (isAddnew)
                {
                    tkData.ID = Guid.NewGuid();
                    tkData.dot_ke_khai_id = dot_Ke_Khai_Id;
                    _iTkService.CreateNew(tkData);
                }
                else
                {
                    _iTkService.Update(tkData);
                }

                #endregion
                _iTkService.CommitTran(_transaction);

            }

            catch (Exception ex)
            {
                // Any exception from the lookup, the mapping, the write or the commit ends here:
                // it is rolled back, logged, and turns the result false with the Error
                // description.
                _iTkService.RolbackTran(_transaction);
                LogFile.LogExceptionToFile(ex);
                save = ESave.Error;
                flagResult = false;
            }

            message = save.GetDescription();
            return flagResult;
        }

        /// <summary>
        /// Load thông tin
        /// </summary>
        /// <returns></returns>
        public override object LoadInfo()
        {
            var tkid = new Guid(dot_ke_khai.ID);
            // Returns null when the period has no record yet, which is the same case Update treats
            // as an add.
            return _iTkService.GetInfoByDotID(tkid);
        }

        /// <summary>
        /// Xóa thông tin
        /// </summary>
        /// <returns></returns>
        public override bool Delete(Dictionary<int, List<Guid>> dsId, object transaction)
        {
            // Only the ids under key 0 are deleted; other keys are ignored, and a dictionary
            // without key 0 counts as success.
            if (dsId.ContainsKey(0))
            {
                return _iTkService.DeleteByListID(dsId[0]);
            }
            return true;
        }
        public override bool DeleteAll(string idDonVi, object transaction)
        {
            // The Guid is parsed outside the try block, so a malformed period ID throws to the
            // caller instead of returning false.
            var tId = new Guid(dot_ke_khai.ID);

            // Deletion by period and unit runs in its own transaction; a failure is logged and
            // reported as false rather than rethrown.
            var _transaction = _iTkService.BeginTran();
            try
            {
                _iTkService.DeleteByDotID(tId, idDonVi);

                _iTkService.CommitTran(_transaction);
                return true;
            }
            catch (Exception ex)
            {
                _iTkService.RolbackTran(_transaction);
                LogFile.LogExceptionToFile(ex);
                return false;
            }

        }

        /// <summary>
        /// Import file excel
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="dataGrid"></param>
        /// <param name="add_new"></param>
        /// <returns></returns>
        public override object ImportExcel(DataTable dataTable, object dataGrid, bool add_new, Action<int> updateProcess = null, DataSet dataTable_PhuLuc = null)
        {
            return null;
        }

        /// <summary>
        /// Export X? xml
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public override string ExportXML(string path)
        {
            string path_file = string.Empty;

            // An empty string makes LoadData fall back to this model's period.
            var listNoiDung595 = (List<GRV_NoiDung_595>)LoadData("");

            var data = new GRV() { Cky = "" };
            // map
            ConvertProcess.ConvertParent<GRV_NoiDung_595, ChungTu>(listNoiDung595, data.NoiDung.ChungTu);

            // The file name is appended directly, so path must already end with a separator;
            // "export/" gives "export/D01-GRV.xml".
            path_file = path + "D01-GRV.xml";
            GenerateXML.WriteFile(data, path_file);
            return path_file;
        }

        /// <summary>
        /// Load d? li?u
        /// </summary>
        /// <param name="dotKeKhai_ID"></param>
        /// <returns></returns>
        public override object LoadData(string dotKeKhai_ID, bool loadPhuLuc = false)
        {
            // A null or empty id selects the model's own period; any other value must parse as a
            // Guid or the constructor throws.
            var tkid = new Guid(StringUtil.IsNull(dotKeKhai_ID) ? dot_ke_khai.ID : dotKeKhai_ID);
            return _iTkService.GetDataByDotID(tkid);
        }

        /// <summary>
        /// Check d? li?u ?ã t?n t?i
        /// </summary>
        /// <param name="maQuyTrinh"></param>
        /// <param name="maToKhai"></param>
        /// <param name="toChucId"></param>
        /// <returns></returns>
        public override bool Hasdata(string maQuyTrinh, string maToKhai, string toChucId)
        {
            var id = new Guid(dot_ke_khai.ID);
            return _iTkService.HasData(id, maQuyTrinh, maToKhai, toChucId);
        }

        /// <summary>
        /// L?y ???ng d?n schema
        /// </summary>
        /// <returns></returns>
        public override string GetXSDFilePath()
        {
            var assem = AppDomain.CurrentDomain;
            // RelativeSearchPath is null unless private probing paths are set, in which case the
            // base directory is used, and the formatted XSD path is appended to it.
            return (assem.RelativeSearchPath ?? assem.BaseDirectory) + string.Format(SoChuyenDoi.DF_PATH_XSD, "D01-GRV", "D01-GRV");
        }

        public override string ExportWord(string path, string pathBarCode, string pathChuKy, string tenCQBHXH)
        {
            // Like the XML export, the name is concatenated onto path, so path needs a trailing
            // separator.
            var file = path + "D01-GRV.doc";

            // Fill dữ liệu các đối tượng
            var cQBaoHiem = new InforExportWord();
            cQBaoHiem.TenCQBHXH = tenCQBHXH;
            // Signature and barcode files are attached only when their paths are non-empty;
            // otherwise they stay null.
            cQBaoHiem.ChuKy = StringUtil.IsNotNull(pathChuKy) ? new FileInfo(pathChuKy) : null;
            cQBaoHiem.BarCode = StringUtil.IsNotNull(pathBarCode) ? new FileInfo(pathBarCode) : null;
            // Day, month and year come from the local clock at the moment of export.
            cQBaoHiem.Ngay = DateTime.Now.Day.ToString();
            cQBaoHiem.Thang = DateTime.Now.Month.ToString();
            cQBaoHiem.Nam = DateTime.Now.Year.ToString();

            var listPhuLuc = (List<GRV_NoiDung_595>)LoadData("");
            var listData = new List<GRV_NoiDung_595_View>();

            // convert dtata
            foreach (var item in listPhuLuc)
            {
                GRV_NoiDung_595_View itemView = new GRV_NoiDung_595_View();
                ConvertProcess.ConvertOneParent<GRV_NoiDung_595, GRV_NoiDung_595_View>(item, itemView);

                // A parse that fails leaves the value null, and NgayGioVaoVienStr is then left
                // unset below.
                DateTime? ngaygio_vaovien = StringUtil.ConvertStringToDateVN(itemView.NgayGioVaoVien);

                //Convert Danh mục
                if (!string.IsNullOrEmpty(itemView.MaDanToc))
                {
                    dmDanToc dmDanToc = _iDmDanToc.GetByMa(itemView.MaDanToc);
                    // An unknown ethnicity code yields an empty name rather than null.
                    itemView.TenDanToc = dmDanToc != null ? dmDanToc.ten : "";
                }


                DateTime? ngaygio_rravien = StringUtil.ConvertStringToDateVN(itemView.NgayGioRaVien);
                if (ngaygio_rravien.HasValue)
                {
                    var tt = ngaygio_rravien.Value;
                    // The numbers are not padded, so 9:05 gives "9 giờ 5 phút" followed by the
                    // day, month and year.
                    itemView.NgayGioRaVienStr = string.Format("{0} giờ {1} phút, ngày {2} tháng {3} năm {4}", tt.Hour, tt.Minute, tt.Day, tt.Month, tt.Year);
                }

                if (ngaygio_vaovien.HasValue)
                {
                    var tt = ngaygio_vaovien.Value;
                    itemView.NgayGioVaoVienStr = string.Format("{0} giờ {1} phút, ngày {2} tháng {3} năm {4}", tt.Hour, tt.Minute, tt.Day, tt.Month, tt.Year);
                }
                if (itemView.GioiTinh.HasValue)
                {
                    // The stored number is cast to GioiTinh, and that value's description becomes
                    // the text shown.
                    itemView.GioiTinhStr = EnumHelper.GetDescription<GioiTinh>((GioiTinh)itemView.GioiTinh.Value);
                }
                listData.Add(itemView);
            }

            // Create gen file word
            var word = new OpenXMLGenerateWord();
            // Fills the "D01-GRV" template with the header values and one row per converted
            // record.
            word.ExportWord(file, "D01-GRV", cQBaoHiem, listData);  

            return file;
        }
        #endregion Method
    }
}
