/*
 * Manages the attachment-type declaration data for one declaration period (`dot_ke_khai`): a
 * header record (`D01TS_NoiDung_595`) and a list of row records (`D01TS_ThongTin_595`), plus an
 * attached file at `PathDinhKem`. Grid rows flow in through `ImportExcel` or `CopyData`, are
 * persisted by `Update` (header via `UpdateInfo`, then removals via `Delete`, then upserts), and
 * flow back out through `LoadData` and `LoadInfo`. `ExportXML` combines both into a `D01TS`
 * document. The print and export methods copy or convert the attached file into an output folder.
 * Every period-based method reads `dot_ke_khai.ID`, so the period must be set before any of them
 * is called.
 */
using JALRERO.Core595;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.D01_TS;
using JALRERO.Core595.Model;
using JALRERO.Enum;
using LORSANIA.Data;
using JALRERO.Frm.Utils;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using FX.Core;
using System;
using System.Xml;

namespace JALRERO.Interfaces595.Model
{
    [Serializable]
    public partial class D01TS_DinhKem_Model_595_Service : JALRERO.Service595.BaseModel
    {
        /// <summary>
        /// Resolves both data services from the IoC container; all persistence in this class goes
        /// through these two fields.
        /// </summary>
        public D01TS_DinhKem_Model_595_Service()
        {
            _noiDungService = FX.Core.IoC.Resolve<ItkD01TS_NoiDung_595Service>();
            _thongTinService = FX.Core.IoC.Resolve<ItkD01TS_ThongTin_595Service>();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the services are resolved before the period
        /// is stored.
        /// </summary>
        public D01TS_DinhKem_Model_595_Service(JALRERO.Core595.Domain.tkDotKeKhai tkDotKeKhai) : this()
        {
            dot_ke_khai = tkDotKeKhai;
        }

        private ItkD01TS_NoiDung_595Service _noiDungService;
        private ItkD01TS_ThongTin_595Service _thongTinService;

        public event Action<object, WriteExcelEventArgs> Reading;

        /// <summary>
        /// Relays workbook progress messages to subscribers of `Reading`, dropping empty messages
        /// and reporting this instance as the sender.
        /// </summary>
        private void OnExcelReading(object sender, WriteExcelEventArgs e)
        {
            if (Reading != null && StringUtil.IsNotNull(e.Message))
            {
                Reading(this, new WriteExcelEventArgs() { Message = e.Message });
            }
        }

        #region properties
        public Guid ID
        {
            get;
            set;
        }

        public String PathDinhKem { get; set; }
        #endregion
        /// <summary>
        /// Saves the header and the grid rows in batches. Each row whose key is not found is
        /// inserted with a new Guid, so its grid ID is not kept; a found row is overwritten, except
        /// for its ID. The transaction is committed every 100 rows and a new one is opened only if
        /// rows remain. For example, 250 rows commit at 100, 200 and finally 250; 200 rows commit
        /// at 100 and 200, and the final commit is skipped. On an exception only the open batch is
        /// rolled back, so batches already committed remain saved.
        /// </summary>
        public override bool Update(Dictionary<int, List<Guid>> deletedId, object lstUpdate, object info, object transaction, out string message, Action<int> updateProcess = null)
        {
            ESave eSave = ESave.Add;
            bool result = true;
            var tran = _thongTinService.BeginTran();
            try
            {
                if (info != null)
                {
                    UpdateInfo(info, tran);
                }
                Delete(deletedId, tran);
                var count = 0;
                var dataGrid = (List<D01TS_ThongTin_595_Model>)lstUpdate;
                foreach (var item in dataGrid)
                {
                    D01TS_ThongTin_595 data = new D01TS_ThongTin_595();
                    bool IsNew = false;

                    var id = (Guid)item.ID;
                    D01TS_ThongTin_595 model = _thongTinService.Getbykey(id);

                    if (model == null)
                    {
                        IsNew = true;
                    }

                    if (IsNew)
                    {
                        item.ConvertOneParent(data);
                        data.ID = Guid.NewGuid();
                        data.dot_ke_khai_id = new Guid(dot_ke_khai.ID);
                        _thongTinService.CreateNew(data);
                    }
                    else
                    {
                        item.ConvertOneParent(model, maPropertyDefault.NameProperty(x => x.ID));
                        _thongTinService.Update(model);
                    }
                    count++;
                    if (count % 100 == 0)
                    {
                        _thongTinService.CommitTran(tran);
                        if (count < dataGrid.Count)
                        {
                            tran = _thongTinService.BeginTran();
                        }
                    }
                }
                // Commits the last partial batch; when count is 0 this commits the transaction
                // opened at the start.
                if (count == 0 || count % 100 != 0)
                {
                    _thongTinService.CommitTran(tran);
                }
                eSave = ESave.Success;
            }
            catch (Exception ex)
            {
                _thongTinService.RolbackTran(tran);
                ex.LogExceptionToFile();
                eSave = ESave.Error;
                result = false;
            }
            message = EnumHelper.GetDescription(eSave);

            return result;
        }

        /// <summary>
        /// Upserts the single header record of the current period, copying only `TenBangKe` and
        /// `KemTheo` from the supplied object.
        /// </summary>
        public override bool UpdateInfo(object info, object tran)
        {
            var objectInfo = ((JALRERO.Core595.Domain.D01_TS.D01TS_NoiDung_595)info).CloneObject();
            var id = new Guid(dot_ke_khai.ID);
            bool IsNew = false;

            var models = _noiDungService.GetInfoByDotID(id, 0, 0);

            if (models == null)
            {
                IsNew = true;
            }
            if (IsNew)
            {
                models = new JALRERO.Core595.Domain.D01_TS.D01TS_NoiDung_595();
                models.TenBangKe = objectInfo.TenBangKe;
                models.KemTheo = objectInfo.KemTheo;
                models.ID = Guid.NewGuid();
                models.dot_ke_khai_id = id;
                _noiDungService.CreateNew(models);

            }
            else
            {
                models.TenBangKe = objectInfo.TenBangKe;
                models.KemTheo = objectInfo.KemTheo;
                _noiDungService.Update(models);
            }

            return true;
        }

        /// <summary>
        /// Removes the period's rows, then its header, for the given unit, inside one transaction
        /// opened on the row service.
        /// </summary>
        public override bool DeleteAll(string idDonVi, object transaction)
        {
            Guid id = new Guid(dot_ke_khai.ID);
            var tran = _thongTinService.BeginTran();
            try
            {
                _thongTinService.DeleteByDotID(id, idDonVi);
                _noiDungService.DeleteByDotID(id, idDonVi);
                _thongTinService.CommitTran(tran);
                return true;
            }
            catch (Exception ex)
            {
                _thongTinService.RolbackTran(tran);
                ex.LogExceptionToFile();
                return false;
            }
        }

        /// <summary>
        /// Only key 0 of the dictionary is read here; it is the same key that `ImportExcel` and
        /// `CopyData` pass to `AddDictoryDelete`. When the key is missing, nothing is deleted and
        /// the method returns true.
        /// </summary>
        public override bool Delete(Dictionary<int, List<Guid>> dsId, object transaction)
        {
            if (dsId.ContainsKey(0))
            {
                return _thongTinService.DeleteByListID(dsId[0]);
            }
            return true;
        }

        /// <summary>
        /// With `add_new` false, the current grid IDs go to key 0 for deletion on the next
        /// `Update`, and the list is emptied before the imported rows are appended. Otherwise the
        /// imported rows are appended after the existing ones.
        /// </summary>
        public override object ImportExcel(System.Data.DataTable dataTable, object dataGrid, bool add_new, Action<int> updateProcess = null, System.Data.DataSet dataTable_PhuLuc = null)
        {
            var data = dataGrid != null ? ((List<D01TS_ThongTin_595_Model>)dataGrid).CloneObject() : new List<D01TS_ThongTin_595_Model>();
            if (!add_new)
            {
                AddDictoryDelete(data.Select(c => c.ID).ToList(), 0);
                data.Clear();
            }
            data.AddRange((List<D01TS_ThongTin_595_Model>)Import_Convert_NSLaoDong(dataTable, updateProcess));

            return data;
        }

        /// <summary>
        /// Same replace-or-append rule as `ImportExcel`. The source rows come from `LoadData` with
        /// a non-empty period ID, which gives them fresh IDs, so `Update` inserts them as new
        /// records instead of overwriting the source period.
        /// </summary>
        public override object CopyData(string id_dot_sao_chep, object dataGrid, bool add_new)
        {
            List<D01TS_ThongTin_595_Model> lst = dataGrid != null ? ((List<D01TS_ThongTin_595_Model>)dataGrid).CloneObject() : new List<D01TS_ThongTin_595_Model>();
            if (!add_new)
            {
                AddDictoryDelete(lst.Select(c => c.ID).ToList(), 0);
                lst.Clear();
            }
            lst.AddRange((List<D01TS_ThongTin_595_Model>)LoadData(id_dot_sao_chep, false));

            return lst;
        }

        /// <summary>
        /// Builds the XML document from the current period's saved rows and header (not from the
        /// unsaved grid) and writes it to `path` combined with `NameToKhai`. The resulting path is
        /// returned.
        /// </summary>
        public override string ExportXML(string path)
        {
            JALRERO.Core595.Domain.D01_TS.D01TS model;
            List<D01TS_ThongTin_595_Model> lst = (List<D01TS_ThongTin_595_Model>)LoadData("");
            D01TS_NoiDung_595 noiDung = (D01TS_NoiDung_595)LoadInfo();
            model = new JALRERO.Core595.Domain.D01_TS.D01TS();
            model.Cky = "";
            // The header is mapped onto `model.NoiDung` before `BangKe` is created, so the row
            // list is attached to an existing `NoiDung`.
            noiDung.ConvertOneParent(model.NoiDung);
            model.NoiDung.BangKe = new JALRERO.Core595.Domain.D01_TS.BangKe();
            model.NoiDung.BangKe.ThongTin = new List<ThongTin>();
            lst.ConvertParent(model.NoiDung.BangKe.ThongTin);
            string file_name = Path.Combine(path, NameToKhai);
            GenerateXML.WriteFile(model, file_name);

            return file_name;
        }

        /// <summary>
        /// Creates a workbook from a template and returns its path. It returns an empty string if
        /// the file does not exist afterwards or if any exception is raised; the exception is
        /// logged.
        /// </summary>
        public string ExportExcelDinhKem(string path, string pathBarCode, string pathChuKy, int pageIndex, int pageSize, string soHoSo = "")
        {
            string result;
            try
            {
                string fileInput = Path.Combine(path, NameToKhai + ".xlsx");

                // Workbook progress messages are forwarded through `OnExcelReading` to this
                // object's `Reading` subscribers.
                excelWrite.Reading += OnExcelReading;
                fileInput = excelWrite.CreateTeamplate(fileInput, EnumHelper.GetDescription(FileNameTemplateExcel.error), "");
                if (File.Exists(fileInput))
                {
                    result = fileInput;
                }
                else
                {
                    result = "";
                }
            }
            catch (Exception ex)
            {
                ex.LogExceptionToFile();
                result = "";
            }

            return result;

        }

        /// <summary>
        /// An empty `dotKeKhai_ID` loads the current period and keeps the stored IDs so that edits
        /// update those records. Any other period ID loads that period with new IDs, for copying.
        /// `STT` numbers the rows from 1 in the order returned by `GetDinhKem`.
        /// </summary>
        public override object LoadData(string dotKeKhai_ID, bool loadPhuLuc = false)
        {
            List<JALRERO.Core595.Domain.D01TS_ThongTin_595_Model> models;


            Guid id = new Guid(StringUtil.IsNull(dotKeKhai_ID) ? dot_ke_khai.ID : dotKeKhai_ID);

            var model = _thongTinService.GetDinhKem(id, 0, Int32.MaxValue);
            models = new List<JALRERO.Core595.Domain.D01TS_ThongTin_595_Model>();
            int STT = 1;
            foreach (var item in model)
            {
                JALRERO.Core595.Domain.D01TS_ThongTin_595_Model modeltkBase = new JALRERO.Core595.Domain.D01TS_ThongTin_595_Model();

                item.ConvertOneParent(modeltkBase, maPropertyDefault.NameProperty(x => x.ID));
                // Called once per row with the row's worker ID, including repeated IDs.
                Add_NhanSu_Select(item.ID_LaoDong_595);
                if (StringUtil.IsNull(dotKeKhai_ID))
                {
                    modeltkBase.IDD01 = item.ID;
                    modeltkBase.ID = item.ID;
                }
                else
                {
                    modeltkBase.IDD01 = Guid.NewGuid();
                    modeltkBase.ID = Guid.NewGuid();
                }
                modeltkBase.ID_LaoDong_595 = item.ID_LaoDong_595;
                modeltkBase.STT = STT;
                models.Add(modeltkBase);
                STT++;
            }
            return models;
        }

        /// <summary>
        /// When the period has no header yet, returns a blank, unsaved header that carries the
        /// period ID instead of null.
        /// </summary>
        public override object LoadInfo()
        {
            Guid id = new Guid(dot_ke_khai.ID);
            D01TS_NoiDung_595 model = _noiDungService.GetInfoByDotID(id, 0, 0);
            if (model == null)
            {
                model = new D01TS_NoiDung_595();
                model.dot_ke_khai_id = id;
            }
            return model;
        }

        /// <summary>
        /// Converts the current period ID to a Guid and delegates the check to the row service.
        /// </summary>
        public override bool Hasdata(string maQuyTrinh, string maToKhai, string toChucId)
        {
            Guid dotKeKhai_ID = new Guid(dot_ke_khai.ID);
            return _thongTinService.HasData(dotKeKhai_ID, maQuyTrinh, maToKhai, toChucId);
        }

        /// <summary>
        /// Returns a viewable copy of the attached file in `path`. Files ending in .jpeg, .jpg or
        /// .png (compared case-insensitively) are copied as is. Any other existing file is passed
        /// to `GenImage.ConvertImagetoPdf` and written out as a .pdf. If the attachment does not
        /// exist, or no output file results, the method returns an empty string.
        /// </summary>
        public string ViewPrint(string path, string pathBarCode, string pathChuKy)
        {
            string outputPath = path;
            List<string> list = new List<string>
            {
                ".jpeg",
                ".jpg",
                ".png",
            };

            if (File.Exists(PathDinhKem))
            {
                if (list.Any(a =>
                {
                    string ex = Path.GetExtension(PathDinhKem);
                    return ex != null && a.ToLower() == ex.ToLower();
                }))
                {
                    // The random prefix gives each copy a distinct name in the output folder;
                    // `File.Copy` overwrites any file that already has that name.
                    outputPath = Path.Combine(path, Path.GetRandomFileName() + Path.GetFileName(PathDinhKem));
                    File.Copy(PathDinhKem, outputPath, true);
                    LogFile.LogToFile(LogFileType.Error, "view print" + outputPath, "");
                }
                else
                {
                    outputPath = Path.Combine(path, Path.GetRandomFileName() + Path.GetFileNameWithoutExtension(PathDinhKem) + ".pdf");
                    GenImage.ConvertImagetoPdf(PathDinhKem, outputPath);
                    LogFile.LogToFile(LogFileType.Error, "view print" + outputPath, "");
                }
            }

            // When `PathDinhKem` does not exist, `outputPath` is still the folder itself, and
            // `File.Exists` is false for a directory, so the method returns an empty string.
            if (!File.Exists(outputPath))
            {
                outputPath = "";
            }
            return outputPath;
        }

        /// <summary>
        /// Ignores every argument except `path`. It copies the attached file under a
        /// random-prefixed name and returns the path of the copy.
        /// </summary>
        public override string ExportExcel(string path, string pathBarCode, string pathChuKy, string tenDonVi, string maDonVi, string diaChi, string nguoiKy, string tenTinhThanh)
        {
            string result;
            string outputPath = Path.Combine(path, Path.GetRandomFileName() + Path.GetFileName(PathDinhKem));

            result = outputPath;

            File.Copy(PathDinhKem, outputPath, true);
            LogFile.LogToFile(LogFileType.Error, "view print" + result, "");
            return result;
        }

        /// <summary>
        /// Same behaviour as `ExportExcel`: only the attached file is copied, and the other
        /// arguments are not read.
        /// </summary>
        public override string ExportWord(string path, string pathBarCode, string pathChuKy, string tenCQBHXH)
        {
            string result;
            string outputPath = Path.Combine(path, Path.GetRandomFileName() + Path.GetFileName(PathDinhKem));

            result = outputPath;

            File.Copy(PathDinhKem, outputPath, true);
            LogFile.LogToFile(LogFileType.Error, "view print" + result, "");
            return result;
        }
        /// <summary>
        /// A null grid yields an empty list; otherwise the rows are mapped to `NsLaoDongModel`
        /// through `ConvertParent`.
        /// </summary>
        public override List<NsLaoDongModel> ConvertDataByNsLaoDongModel(object dataGrid)
        {
            return ((dataGrid != null) ? ((List<D01TS_ThongTin_595_Model>)dataGrid).CloneObject() : new List<D01TS_ThongTin_595_Model>()).ConvertParent<D01TS_ThongTin_595_Model, NsLaoDongModel>();
        }
    }
}
