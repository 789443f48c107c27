/*
 * Keeps the GKTTL_NoiDung_595 data of one declaration batch (dot_ke_khai) and exports it. Update
 * inserts or overwrites that batch's record inside a service transaction. LoadData, ExportXML and
 * ExportWord read the batch's rows through the same business service. ExportXML wraps the rows in
 * a GKTTL document, and ExportWord adds display text from the ethnicity and country catalogues
 * before generating a Word file. Most methods parse dot_ke_khai.ID as a Guid, so the batch must be
 * set, as the second constructor does, before they are called.
 */
using JALRERO.Core595;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.GKTTL;
using JALRERO.Core595.Domain.TK1_TS;
using JALRERO.Core595.Model;
using JALRERO.Enum;
using JALRERO.Service595;
using JALRERO.Utils;
using LORSANIA.Data;
using System;
using System.Xml;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Web;

namespace JALRERO.Interfaces595.Model {
    [Serializable]
    public class DT08_GKTTL_Model_595_Service : BaseModel {
        public DT08_GKTTL_Model_595_Service()
        {
        }

        /// <summary>
        /// Stores the batch that every ID-based lookup, save and delete below is scoped to.
        /// </summary>
        public DT08_GKTTL_Model_595_Service(JALRERO.Core595.Domain.tkDotKeKhai tkDotKeKhai) : this()
        {
            dot_ke_khai = tkDotKeKhai;
        }

        /// <summary>
        /// The services are resolved from the IoC container when each instance is created, before
        /// any constructor body runs.
        /// </summary>
        private ItkGKTTL_NoiDung_595Service _BusinessService = FX.Core.IoC.Resolve<ItkGKTTL_NoiDung_595Service>();
        private IdmBenhVienService _dmBenhVienService = FX.Core.IoC.Resolve<IdmBenhVienService>();
        private IdmDanTocService _dmDanTocService = FX.Core.IoC.Resolve<IdmDanTocService>();
        private IdmQuocGiaService _dmQuocGiaService = FX.Core.IoC.Resolve<IdmQuocGiaService>();
        /// <summary>
        /// Saves only the object passed as info, as an upsert keyed by the current batch ID; the
        /// message is always filled from the resulting ESave value.
        /// </summary>
        public override bool Update(Dictionary<int, List<Guid>> deletedId, object lstUpdate, object info, object transaction, out string message, Action<int> updateProcess = null) {
            var msg = ESave.ThanhCong;
            var result = true;
            var tran = _BusinessService.BeginTran();
            try {
                var data = ObjectUtil.CloneObject<GKTTL_NoiDung_595>((GKTTL_NoiDung_595)info);
                var dotKeKhaiID = new Guid(dot_ke_khai.ID);
                var isInsert = false;
                // A null result means the batch has no record yet, so a new one is built and
                // inserted instead of updated.
                var dataDb = _BusinessService.GetInfoByDotID(dotKeKhaiID);
                if (dataDb == null) {
                    isInsert = true;
                    dataDb = new GKTTL_NoiDung_595();
                }
                // ID and dot_ke_khai_id are excluded from the copy so an existing record keeps its
                // own key and batch link.
                ConvertProcess.ConvertOneParent<GKTTL_NoiDung_595, GKTTL_NoiDung_595>(data, dataDb, new string[] { "ID", "dot_ke_khai_id" });
                if (isInsert) {
                    // A new record gets its keys only here, because the copy above skipped them.
                    dataDb.ID = Guid.NewGuid();
                    dataDb.dot_ke_khai_id = dotKeKhaiID;
                    _BusinessService.CreateNew(dataDb);

                } else {
                    _BusinessService.Update(dataDb);
                }
                _BusinessService.CommitTran(tran);
            }
            catch (Exception ex) {
                // Any failure rolls back the transaction, is logged, and turns the outcome into
                // ESave.Error with a false return.
                _BusinessService.RolbackTran(tran);
                LogFile.LogExceptionToFile(ex);
                msg = ESave.Error;
                result = false;
            }
            message = EnumHelper.GetDescription(msg);
            return result;
        }

        public override object LoadInfo() {
            var dotKeKhaiID = new Guid(dot_ke_khai.ID);
            return _BusinessService.GetInfoByDotID(dotKeKhaiID);
        }

        public override bool Delete(Dictionary<int, List<Guid>> dsId, object transaction) {
            var result = true;
            // Only the list under key 0 is deleted; without that key nothing is removed and the
            // method still returns true.
            if (dsId.ContainsKey(0)) {
                result = _BusinessService.DeleteByListID(dsId[0]);
            }
            return result;
        }

        public override bool DeleteAll(string idDonVi, object transaction) {
            var dotKeKhaiID = new Guid(dot_ke_khai.ID);
            var tran = _BusinessService.BeginTran();
            try {
                // The batch delete runs in its own transaction; an exception rolls it back and
                // returns false instead of propagating.
                _BusinessService.DeleteByDotID(dotKeKhaiID, idDonVi);
                _BusinessService.CommitTran(tran);
                return true;
            }
            catch (Exception ex) {
                _BusinessService.RolbackTran(tran);
                ex.LogExceptionToFile();
                return false;
            }
        }

        //import từ excel
        public override object ImportExcel(DataTable dataTable,
                                           object dataGrid,
                                           bool add_new,
                                           Action<int> updateProcess = null,
                                           DataSet dataTable_PhuLuc = null) {
            return null;
        }

        //xuất XML
        public override string ExportXML(string path) {
            //Xem cấu trúc xml
            var data = new GKTTL();
            var fileName = "";
            // Passing an empty ID makes LoadData fall back to the current batch.
            var dataDB = (List<GKTTL_NoiDung_595>)this.LoadData("");
            data = new GKTTL();
            data.Cky = "";
            data.NoiDung = new JALRERO.Core595.Domain.GKTTL.NoiDung();
            data.NoiDung.ChungTu = new List<ChungTu>();
            // Every loaded record is copied into a ChungTu entry with no fields excluded.
            ConvertProcess.ConvertParent(dataDB, data.NoiDung.ChungTu, new string[] { });

            // The XML file name is fixed and joined to the given folder with a backslash.
            fileName = path + "\\Thong_bao_mat_tich.xml"; ;
            GenerateXML.WriteFile(data, fileName);
            return fileName;
        }

        //lay du lieu
        public override object LoadData(string dotKeKhai_ID, bool loadPhuLuc = false) {
            // When StringUtil.IsNull accepts the argument, the current batch ID is used; paging
            // from 0 with int.MaxValue rows fetches all rows in one call.
            var dotKeKhaiID = new Guid(StringUtil.IsNull(dotKeKhai_ID) ? dot_ke_khai.ID : dotKeKhai_ID);
            return _BusinessService.GetDataByDotID(dotKeKhaiID, 0, int.MaxValue, "");
        }

        public override bool Hasdata(String maQuyTrinh, String maToKhai, String toChucId) {
            var dot_ke_khai_id = new Guid(dot_ke_khai.ID);
            return _BusinessService.HasData(dot_ke_khai_id, maQuyTrinh, maToKhai, toChucId);
        }

        /// <summary>
        /// lấy đường dẫn xsd fil
        /// </summary>
        public override string GetXSDFilePath() {
            var domain = AppDomain.CurrentDomain;
            // RelativeSearchPath is used when the domain has one, otherwise BaseDirectory.
            var basePath = domain.RelativeSearchPath ?? domain.BaseDirectory;
            // The format fills {0} with a backslash and {1} with "xsd" twice, so a basePath of
            // C:\app yields C:\app\xsdxsd.
            return $"{basePath}{string.Format("{0}{1}{1}", @"\", "xsd")}";
        }

        /// <summary>
        /// Xuất Word
        /// </summary>
        public override string ExportWord(string path, string pathBarCode, string pathChuKy, string tenCQBHXH) {
            var pathFile = "";
            var dataDB = (List<GKTTL_NoiDung_595>)this.LoadData("");
            var listData = new List<GKTTL_NoiDung_595_View>();
            // Each stored row becomes a view row that carries readable text next to its codes.
            foreach (var item in dataDB) {
                var temp = new GKTTL_NoiDung_595_View();
                ConvertProcess.ConvertOneParent(item, temp);
                if (!string.IsNullOrEmpty(temp.MaDanToc))
                    temp.MaDanTocStr = _dmDanTocService.GetByMa(temp.MaDanToc)?.ten;
                if (!string.IsNullOrEmpty(temp.MaQuocTich))
                    temp.MaQuocTichStr = _dmQuocGiaService.GetByMa(temp.MaQuocTich)?.ten;
                // If the death time cannot be parsed, ThoiGianChetStr stays unset; hour 7 and
                // minute 5 are shown as "07h05" followed by the day, month and year.
                var time = StringUtil.ConvertStringToDateVN(temp.ThoiGianChet);
                if (time.HasValue) {
                    temp.ThoiGianChetStr = string.Format($"{time.Value.Hour:00}h{time.Value.Minute:00} Ngày {time.Value.Day} tháng {time.Value.Month} năm {time.Value.Year}");
                }
                if (temp.GioiTinh != null) {
                    // The stored value is cast to the GioiTinh enum, and the enum's description is
                    // used as the text.
                    temp.GioiTinhStr = ((GioiTinh)temp.GioiTinh).GetDescription();
                }
                listData.Add(temp);
            }

            var inforExportWord = new InforExportWord();
            inforExportWord.TenCQBHXH = tenCQBHXH;
            // The signature and barcode images are attached only when a path is supplied.
            inforExportWord.ChuKy = StringUtil.IsNotNull(pathChuKy) ? new FileInfo(pathChuKy) : null;
            inforExportWord.BarCode = StringUtil.IsNotNull(pathBarCode) ? new FileInfo(pathBarCode) : null;
            // Day, month and year come from separate DateTime.Now reads and are written without
            // zero padding.
            inforExportWord.Ngay = DateTime.Now.Day.ToString();
            inforExportWord.Thang = DateTime.Now.Month.ToString();
            inforExportWord.Nam = DateTime.Now.Year.ToString();
            var gKTTL = inforExportWord;
            // The returned path is the given folder plus DT08-GKTTL.doc, and the fixed name
            // Thong_bao_mat_tich.doc is passed with it to the generator.
            pathFile = path + "\\DT08-GKTTL.doc";

            var fileName = "Thong_bao_mat_tich.doc";

            var generateWord = new OpenXMLGenerateWord();
            generateWord.ExportWord<GKTTL_NoiDung_595_View>(pathFile, fileName, gKTTL, listData);

            return pathFile;
        }
    }
}
