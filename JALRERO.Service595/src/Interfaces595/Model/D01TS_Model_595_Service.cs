/*
 * Edits, stores and exports one D01-TS declaration batch (dot_ke_khai), which has a single
 * D01TS_NoiDung_595 header holding TenBangKe and KemTheo and a list of D01TS_ThongTin_595 rows.
 * The grid works on D01TS_ThongTin_595_Model copies. ImportExcel, ImportXML, CopyData and
 * ImportNsLaoDongToGrid build new grid lists, and Update writes the header, deletions and rows in
 * batched transactions. LoadData and LoadInfo read back from the two services, and ExportXML and
 * ExportWord build output from them. Most methods read dot_ke_khai.ID, so the batch must be set
 * before they are used.
 */
using Ionic.Zip;
using JALRERO.Utils;
using JALRERO.Utils.Sign;
using LORSANIA.Data;
using JALRERO.Core595;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.D01_TS;
using JALRERO.Core595.Model;
using JALRERO.Enum;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using JALRERO.Service595;
using System;
using System.Xml;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Xml.Serialization;

namespace JALRERO.Interfaces595.Model
{
    [Serializable]
    public class D01TS_Model_595_Service : BaseModel
    {
        /// <summary>Folder and name of the D01-TS schema under Files.</summary>
        protected string FileNameXSD = "D01-TS";

        /// <summary>
        /// Does not set dot_ke_khai, so anything that reads dot_ke_khai.ID needs the batch set some
        /// other way first.
        /// </summary>
        public D01TS_Model_595_Service()
        {
        }

        /// <summary>
        /// Binds the model to one declaration batch; the chained this() runs first.
        /// </summary>
        public D01TS_Model_595_Service(JALRERO.Core595.Domain.tkDotKeKhai tkDotKeKhai) : this()
        {
            dot_ke_khai = tkDotKeKhai;
        }

        /// <summary>
        /// Both services are resolved from FX.Core.IoC whenever an instance is created, whichever
        /// constructor is used.
        /// </summary>
        private ItkD01TS_NoiDung_595Service _srvNoiDung = FX.Core.IoC.Resolve<ItkD01TS_NoiDung_595Service>();
        private ItkD01TS_ThongTin_595Service _srvThongTin = FX.Core.IoC.Resolve<ItkD01TS_ThongTin_595Service>();

        /// <summary>
        /// Saves the header, then deletions, then the grid rows, committing every 100 rows. Example
        /// with 250 rows: commits follow rows 100 and 200, and the check after the loop commits the
        /// last 50. With exactly 200 rows, no new transaction is opened after row 200 and the final
        /// check commits nothing. An exception rolls back only the open transaction, so batches
        /// already committed stay saved; the method then logs and returns false with the
        /// ESave.Error description.
        /// </summary>
        public override bool Update(Dictionary<int, List<Guid>> deletedId, object lstUpdate, object info, object transaction, out string message, Action<int> updateProcess = null)
        {
            var resultType = ESave.SuccessfulUpdate;
            bool success = true;
            var Uow = _srvThongTin.BeginTran();
            try
            {
                if (info != null)
                {
                    UpdateInfo(info, Uow);
                }
                // Delete
                if (deletedId != null)
                {
                    // Delete acts only on the list under key 0.
                    Delete(deletedId, Uow);
                }

                // Cap nhat du lieu trong grid
                int i = 0;
                if (lstUpdate != null)
                {
                    List<D01TS_ThongTin_595_Model> lst = (List<D01TS_ThongTin_595_Model>)lstUpdate;
                    foreach (var updateModel in lst)
                    {
                        // A row whose ID is not found in storage is new, and it gets a fresh Guid
                        // below. updateProcess receives the zero-based row index before the row is
                        // converted.
                        var updateObj = _srvThongTin.Getbykey(updateModel.ID);
                        bool isNew = updateObj == null;
                        updateObj = updateObj ?? new D01TS_ThongTin_595();
                        if (updateProcess != null)
                        {
                            updateProcess.Invoke(i);
                        }
                        // Copies the model onto the entity except the ID property, so an existing
                        // row keeps its stored key; the row is then tied to the current batch.
                        ConvertProcess.ConvertOneParent<D01TS_ThongTin_595_Model, D01TS_ThongTin_595>(updateModel, updateObj, false, new[] { maPropertyDefault.NameProperty(p => p.ID) });
                        updateObj.dot_ke_khai_id = new Guid(dot_ke_khai.ID);

                        if (isNew)
                        {
                            updateObj.ID = Guid.NewGuid();
                            _srvThongTin.CreateNew(updateObj);
                        }
                        else
                        {
                            _srvThongTin.Update(updateObj);
                        }
                        i++;
                        if (i % 100 == 0)
                        {

                            _srvThongTin.CommitTran(Uow);
                            // A transaction is reopened only while rows remain.
                            if (i < lst.Count)
                            {
                                Uow = _srvThongTin.BeginTran();
                            }
                        }
                    }
                }
                // Commits the last partial batch, or the only transaction when no rows were
                // written (i == 0), which still holds the header and deletions.
                if (i == 0 || i % 100 != 0)
                {
                    _srvThongTin.CommitTran(Uow);
                }
                resultType = ESave.SuccessfulUpdate;
            }
            catch (Exception ex)
            {
                _srvThongTin.RolbackTran(Uow);
                LogFile.LogExceptionToFile(ex);
                resultType = ESave.Error;
                success = false;
            }
            // The message is the description of the resulting ESave value.
            message = EnumHelper.GetDescription(resultType);
            return success;
        }

        /// <summary>
        /// Lưu mẫu Nội dung & thông tin đơn vị
        /// </summary>
        /// <returns></returns>
        public override bool UpdateInfo(object info, object tran)
        {
            // Upserts the batch's single header. It looks the header up by batch ID and copies
            // only TenBangKe and KemTheo from a clone of info. When no header exists, it creates
            // one with a new ID and the batch ID. It returns true and lets exceptions reach the
            // caller, which Update catches.
            D01TS_NoiDung_595 resultInfo = ObjectUtil.CloneObject((D01TS_NoiDung_595)info);
            var ID_DotKeKhai = new Guid(dot_ke_khai.ID);
            bool isExists = false;

            D01TS_NoiDung_595 current = _srvNoiDung.GetInfoByDotID(ID_DotKeKhai);
            if (current != null)
                isExists = true;

            current = current ?? new D01TS_NoiDung_595();
            current.TenBangKe = resultInfo.TenBangKe;
            current.KemTheo = resultInfo.KemTheo;

            if (!isExists)
            {
                current.ID = Guid.NewGuid();
                current.dot_ke_khai_id = ID_DotKeKhai;
            }
            if (isExists)
                _srvNoiDung.Update(current);
            else
                _srvNoiDung.CreateNew(current);

            return true;
        }

        public override bool DeleteAll(string idDonVi, object transaction)
        {

            //xoa nhan su
            Guid id = new Guid(dot_ke_khai.ID);

            // Deletes the rows of unit idDonVi first and then the header, both in one transaction.
            // On an exception it rolls back, logs and returns false.
            string _IDDONVI = idDonVi;
            var uow = _srvThongTin.BeginTran();
            try
            {
                _srvThongTin.DeleteByDotID(id, _IDDONVI);

                _srvNoiDung.DeleteByDotID(id, _IDDONVI);

                _srvThongTin.CommitTran(uow);

                return true;
            }
            catch (Exception ex)
            {
                _srvThongTin.RolbackTran(uow);
                LogFile.LogExceptionToFile(ex);
                return false;
            }
        }

        public override bool Delete(Dictionary<int, List<Guid>> dsId, object transaction)
        {
            // Only key 0 holds D01-TS row IDs; with no key 0, nothing is deleted and true is
            // returned. A null dsId throws.
            return dsId.ContainsKey(0) ? _srvThongTin.DeleteByListID(dsId[0]) : true;
        }

        /// <summary>
        /// Excel
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="dataGrid"></param>
        /// <param name="add_new"></param>
        /// <returns></returns>
        public override object ImportExcel(DataTable dataTable, object dataGrid, bool add_new, Action<int> updateProcess = null, DataSet dataTable_PhuLuc = null)
        {
            // Works on a clone, so the caller's grid list is untouched. When add_new is false, the
            // grid's IDs go to AddDictoryDelete and the clone is emptied, so imported rows replace
            // the grid. Otherwise they are appended. Example: with 3 grid rows and 5 imported
            // rows, the result has 8 rows when appending and 5 when replacing.
            List<D01TS_ThongTin_595_Model> list = dataGrid != null ? ObjectUtil.CloneObject((List<D01TS_ThongTin_595_Model>)dataGrid) : new List<D01TS_ThongTin_595_Model>();

            // Neu them moi va thay the
            if (!add_new)
            {
                AddDictoryDelete(list.Select(c => c.ID).ToList());
                list.Clear();
            }
            list.AddRange((List<D01TS_ThongTin_595_Model>)Import_Convert_NSLaoDong(dataTable, updateProcess));

            return list;
        }

        /// <summary>
        /// Copy
        /// </summary>
        /// <param name="dataGrid"></param>
        /// <param name="add_new"></param>
        /// <returns></returns>
        public override object CopyData(string id_dot_sao_chep, object dataGrid, bool add_new)
        {
            // Uses the same replace or append rule as ImportExcel, but the rows come from another
            // batch through LoadData(id_dot_sao_chep). That call gives them fresh IDs, so Update
            // saves them as new rows.
            List<D01TS_ThongTin_595_Model> list = dataGrid != null ? ObjectUtil.CloneObject((List<D01TS_ThongTin_595_Model>)dataGrid) : new List<D01TS_ThongTin_595_Model>();
            if (!add_new)
            {
                AddDictoryDelete(list.Select(c => c.ID).ToList());
                list.Clear();
            }
            list.AddRange((List<D01TS_ThongTin_595_Model>)LoadData(id_dot_sao_chep));
            return list;
        }

        /// <summary>
        /// Xuất file XML
        /// </summary>
        /// <param name="path">Đường dẫn file xuất</param>
        /// <returns></returns>
        public override string ExportXML(string path)
        {
            // Reads the stored rows of the current batch (an empty ID makes LoadData use
            // dot_ke_khai) and its header. It builds the D01TS document with an empty Cky and
            // writes it to path + D01-TS.xml. path is joined without a separator, so it needs a
            // trailing one.
            var lstThongTin = (List<D01TS_ThongTin_595_Model>)LoadData("");
            // Nội dung khung gồm nội dung + thông tin
            D01TS_NoiDung_595 noiDung = (D01TS_NoiDung_595)LoadInfo();
            D01TS xml = new D01TS();
            xml.Cky = "";
            xml.NoiDung = new NoiDung();
            // Nội dung
            ConvertProcess.ConvertOneParent<D01TS_NoiDung_595, NoiDung>(noiDung, xml.NoiDung);
            // Bảng kê = thông tin + danh sách
            xml.NoiDung.BangKe = new BangKe();
            xml.NoiDung.BangKe.ThongTin = new List<ThongTin>();
            // Thông tin
            ConvertProcess.ConvertParent<D01TS_ThongTin_595_Model, ThongTin>(lstThongTin, xml.NoiDung.BangKe.ThongTin);
            return GenerateXML.WriteFile(xml, path + FileNameXSD + ".xml");
        }

        public string ExportExcelDinhKem(string path, string pathBarCode, string pathChuKy, int pageIndex, int pageSize, string soHoSo = "")
        {
            string file;
            try
            {
                // The file name is path + NameToKhai + _KH3TS_595, and it is copied from the
                // TK3TS_595 template. The method returns its path, or "ERROR" if the file does not
                // exist afterwards, or an empty string after logging an exception.
                string fileName = path + NameToKhai + "_" + "KH3TS_595";
                // Tạo file excell dính kèm trả về name file
                fileName = excelWrite.CreateTeamplate(fileName, EnumHelper.GetDescription(FileNameTemplateExcel.TK3TS_595), ".xls");

                if (File.Exists(fileName))
                {
                    file = fileName;
                }
                else
                {
                    file = "ERROR";
                }


            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
                file = "";
            }
            return file;
        }

        public override object LoadData(string dotKeKhai_ID, bool loadPhuLuc = false)
        {
            // An empty ID means the current batch, and its rows keep their stored IDs in both
            // IDD01 and ID. Any other ID is a copy source, so each row gets fresh IDD01 and ID
            // values and is saved as new. STT numbers rows from 1 in service order, and each row's
            // worker is passed to Add_NhanSu_Select.
            Guid id = new Guid(StringUtil.IsNull(dotKeKhai_ID) ? dot_ke_khai.ID : dotKeKhai_ID);
            var dataTool = _srvThongTin.GetDataByDotID(id);
            List<D01TS_ThongTin_595_Model> list = new List<D01TS_ThongTin_595_Model>();
            int index = 1;
            foreach (D01TS_ThongTin_595 item in dataTool)
            {
                D01TS_ThongTin_595_Model model = new D01TS_ThongTin_595_Model();
                // The ID property is skipped here because it is set just below according to the
                // source batch.
                ConvertProcess.ConvertOneParent<D01TS_ThongTin_595, D01TS_ThongTin_595_Model>(item, model, new[] { maPropertyDefault.NameProperty(p => p.ID) });
                Add_NhanSu_Select(item.ID_LaoDong_595);
                if (StringUtil.IsNull(dotKeKhai_ID))
                {
                    model.IDD01 = item.ID;
                    model.ID = item.ID;
                }
                else
                {
                    model.IDD01 = Guid.NewGuid();
                    model.ID = Guid.NewGuid();
                }
                model.ID_LaoDong_595 = item.ID_LaoDong_595;
                model.STT = index;
                list.Add(model);
                index++;
            }
            return list;
        }

        public override object LoadInfo()
        {
            // Returns the stored header. If there is none, it returns an unsaved header for this
            // batch, filled from Files\NoiDungMau.json: the first entry whose MaThuTuc equals the
            // batch's ma_quy_trinh supplies KemTheo and TenBangKe. With no match, both stay unset.
            Guid id = new Guid(dot_ke_khai.ID);
            D01TS_NoiDung_595 item = _srvNoiDung.GetInfoByDotID(id);
            if (item == null)
            {
                // Nếu thông tin chưa lưu thì lấy thông tin mẫu
                item = new D01TS_NoiDung_595();
                item.dot_ke_khai_id = id;
                List<NoiDung_Model> list = new List<NoiDung_Model>();
                // RelativeSearchPath is used when it is set; otherwise the base directory is used.
                string path = AppDomain.CurrentDomain.RelativeSearchPath ?? AppDomain.CurrentDomain.BaseDirectory;
                list = JsonUtils.GetFileListObjectJson<NoiDung_Model>(path + @"\Files\NoiDungMau.json");
                if (list.Any(a => a.MaThuTuc == dot_ke_khai.ma_quy_trinh))
                {
                    NoiDung_Model info = list.FirstOrDefault(a => a.MaThuTuc == dot_ke_khai.ma_quy_trinh);
                    if (info != null)
                    {
                        item.KemTheo = info.KemTheo;
                        item.TenBangKe = info.TenBangKe;
                    }
                }
            }
            return item;
        }

        #region Convert

        /// <summary>
        /// Builds one grid row per worker through the single-item overload, keeping input order.
        /// </summary>
        public override object ConvertNhanSu(List<NsLaoDongModel> list)
        {
            var result = new List<D01TS_ThongTin_595_Model>();
            foreach (var nsLaoDongModel in list)
            {
                D01TS_ThongTin_595_Model item = new D01TS_ThongTin_595_Model();
                this.ConvertNhanSu(nsLaoDongModel, item);
                result.Add(item);
            }
            return result;
        }

        public override object ConvertNhanSu(NsLaoDongModel nsLaoDongModel, object item)
        {
            D01TS_ThongTin_595_Model result = (D01TS_ThongTin_595_Model)item;
            ConvertProcess.ConvertOneParent<NsLaoDongModel, D01TS_ThongTin_595_Model>(nsLaoDongModel, result);
            // Links the row to its worker; ImportNsLaoDongToGrid treats an empty ID_LaoDong_595 as
            // a manually entered row.
            result.ID_LaoDong_595 = nsLaoDongModel.ID;
            return result;
        }

        public override bool Hasdata(string maQuyTrinh, string maToKhai, string toChucId)
        {
            Guid dk_id = new Guid(dot_ke_khai.ID);
            // The check is scoped to the current batch plus the given procedure, declaration and
            // organisation codes.
            return _srvThongTin.HasData(dk_id, maQuyTrinh, maToKhai, toChucId);
        }
        public override string GetXSDFilePath()
        {
            // With FileNameXSD D01-TS, the path ends in Files/D01-TS/D01-TS.xsd under the program
            // folder.
            return string.Format("{0}/Files/{1}/{1}.xsd", AppDomain.CurrentDomain.RelativeSearchPath ?? AppDomain.CurrentDomain.BaseDirectory, FileNameXSD);
        }

        public override object ImportNsLaoDongToGrid(object dataGrid, Dictionary<Guid, NsLaoDongModel> list)
        {
            // Rebuilds the grid from the selected workers through SetNhanSu. It then appends
            // clones of the grid rows that have no linked worker, so manual rows survive. Rows of
            // dataGrid that are linked to a worker are not carried over.
            List<D01TS_ThongTin_595_Model> result = new List<D01TS_ThongTin_595_Model>();

            result.AddRange((List<D01TS_ThongTin_595_Model>)SetNhanSu(list));
            // Add thêm những record thủ công (consol) vào những phòng không tồn tại trong maNoiNhan - do ban phòng tạo ra
            if (dataGrid != null && dataGrid is List<D01TS_ThongTin_595_Model> && ((List<D01TS_ThongTin_595_Model>)dataGrid).Count > 0)
            {
                List<D01TS_ThongTin_595_Model> lstConsol = ObjectUtil.CloneObject((List<D01TS_ThongTin_595_Model>)dataGrid);
                lstConsol = lstConsol.Where(c => c.ID_LaoDong_595 == Guid.Empty).ToList();
                result.AddRange(lstConsol);
            }
            return result;
        }

        #endregion

        public override string ExportWord(string path, string pathBarCode, string pathChuKy, string tenCQBHXH)
        {
            // Writes path + NameToKhai + .doc from Files/Template/TK3TS_595.docx. All stored rows
            // are wrapped in one export object, along with the header's TenBangKe and KemTheo and
            // today's day, month and year. Signature and barcode files are attached only when
            // their paths are given.
            string file = path + NameToKhai + ".doc";
            List<D01TS_ThongTin_595_Model> lstThongTin = null;
            List<D01TS_ThongTin_595_Model_Export> lstThongTinExport = new List<D01TS_ThongTin_595_Model_Export>();
            D01TS_NoiDung_595 noiDung = null;
            lstThongTin = (List<D01TS_ThongTin_595_Model>)LoadData("");
            noiDung = (D01TS_NoiDung_595)LoadInfo();
            lstThongTinExport.Add(new D01TS_ThongTin_595_Model_Export { lstD01TS_ThongTin_595_Model = lstThongTin });
            OpenXMLGenerateWord OpenXMLGenerateWordD01 = new OpenXMLGenerateWord();
            var inforExportWord = new InforExportWord { TenCQBHXH = tenCQBHXH, ChuKy = StringUtil.IsNotNull(pathChuKy) ? new System.IO.FileInfo(pathChuKy) : null, BarCode = StringUtil.IsNotNull(pathBarCode) ? new System.IO.FileInfo(pathBarCode) : null, Ngay = (DateTime.Now).Day.ToString(), Thang = (DateTime.Now).Month.ToString(), Nam = (DateTime.Now).Year.ToString(), TenBangKe = noiDung.TenBangKe, KemTheo = noiDung.KemTheo };
            OpenXMLGenerateWordD01.ExportWord<D01TS_ThongTin_595_Model_Export>(file, string.Format("Files/Template/TK3TS_595.docx"), inforExportWord, lstThongTinExport);
            return file;
        }

        /// <summary>
        /// XML
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="dataGrid"></param>
        /// <param name="add_new"></param>
        /// <returns></returns>
        public override object ImportXML(string fileName, object dataGrid, bool add_new)
        {
            // Returns a two-item list holding the header and then the grid rows, or null after
            // logging any exception. It uses the same replace or append rule as ImportExcel. If
            // the file yields no D01TS, the header is blank and only the kept grid rows are
            // returned.
            try
            {
                var list1 = new List<object>();
                List<D01TS_ThongTin_595_Model> lstZip = dataGrid != null ? ObjectUtil.CloneObject((List<D01TS_ThongTin_595_Model>)dataGrid) : new List<D01TS_ThongTin_595_Model>();

                // Xóa theo id dk
                if (!add_new)
                {
                    AddDictoryDelete(lstZip.Select(c => c.ID).ToList());
                    lstZip.Clear();
                }

                var xml = ImportFileXMLConvert(fileName);

                var noiDung = (D01TS)GetDataToKhai<D01TS>(xml);

                // Thông tin gride
                List<D01TS_ThongTin_595_Model> lst = new List<D01TS_ThongTin_595_Model>();
                // Thông tin lưu
                var info = new D01TS_NoiDung_595();
                if (noiDung != null)
                {
                    ConvertProcess.ConvertOneParent<NoiDung, D01TS_NoiDung_595>(noiDung.NoiDung, info);
                    // The rows come from NoiDung.BangKe.ThongTin of the parsed document.
                    ConvertProcess.ConvertParent<ThongTin, D01TS_ThongTin_595_Model>(noiDung.NoiDung.BangKe.ThongTin, lst);
                }
                lstZip.AddRange(lst);

                list1.Add(info);
                list1.Add(lstZip);
                return list1;
            }
            catch (Exception ex) { LogFile.LogExceptionToFile(ex); }
            return null;
        }

        // Chuyển đổi theo conlumName nhanSuModel
        public override List<NsLaoDongModel> ConvertDataByNsLaoDongModel(object dataGrid)
        {
            // Maps a clone of the grid rows to NsLaoDongModel; a null grid gives an empty list.
            return ConvertProcess.ConvertParent<D01TS_ThongTin_595_Model, NsLaoDongModel>(dataGrid != null ? ObjectUtil.CloneObject((List<D01TS_ThongTin_595_Model>)dataGrid) : new List<D01TS_ThongTin_595_Model>());
        }

        /// <summary>
        /// One entry of NoiDungMau.json, read by LoadInfo: the default TenBangKe and KemTheo for
        /// the procedure code MaThuTuc.
        /// </summary>
        public class NoiDung_Model
        {
            public string MaThuTuc { get; set; }
            public string TenBangKe { get; set; }
            public string KemTheo { get; set; }
        }
    }
}
