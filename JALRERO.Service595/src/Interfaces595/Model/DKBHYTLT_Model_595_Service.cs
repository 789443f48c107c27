/*
 * Edits the DKBHYTLT rows and the single header record of one declaration period (dot_ke_khai)
 * through two services resolved from the IoC container. It also builds grid lists for an Excel
 * import, a copy from another period and a staff import. These grid edits stay in memory:
 * ImportExcel, CopyData and ImportNsLaoDongToGrid return new lists and queue the IDs of replaced
 * rows under key 0. Update later saves the header, deletes the queued IDs and upserts every row in
 * one transaction. Many methods turn dot_ke_khai.ID into a Guid, so the period must be set first,
 * as the second constructor does.
 */
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.DKBHYTLT;
using JALRERO.Core595.Model;
using JALRERO.Enum;
using JALRERO.Frm.Utils;
using JALRERO.Utils;
using LORSANIA.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

namespace JALRERO.Interfaces595.Model
{
    [Serializable]
    public class DKBHYTLT_Model_595_Service : Service595.BaseModel
    {
        public DKBHYTLT_Model_595_Service()
        {
            // Both services come from the FX.Core IoC container. This constructor sets no period,
            // so every later dot_ke_khai.ID conversion depends on the other constructor or on a
            // later assignment.
            service = FX.Core.IoC.Resolve<Itk595DKBHYTLTService>();
            infoService = FX.Core.IoC.Resolve<Itk595DKBHYTLT_InfoService>();
        }

        public DKBHYTLT_Model_595_Service(JALRERO.Core595.Domain.tkDotKeKhai tkDotKeKhai) : this()
        {
            dot_ke_khai = tkDotKeKhai;
        }

        Itk595DKBHYTLTService service;
        Itk595DKBHYTLT_InfoService infoService;

        #region [IBaseService]
        public override bool Update(Dictionary<int, List<Guid>> deletedId, object lstUpdate, object info, object transaction, out string message, Action<int> updateProcess = null)
        {
            var result = Enum.ESave.Success;
            var unSuccess = true;
            // One transaction from the row service covers the header save, the queued deletions
            // and every row upsert. A commit returns true. Any exception rolls all of it back,
            // sets the Fail description in message and returns false.
            var tran = service.BeginTran();
            try
            {
                // The header is saved first. Then the IDs queued under key 0 are deleted, before
                // the grid rows are upserted.
                this.UpdateInfo(info, tran);
                this.Delete(deletedId, tran);

                List<tk595_DKBHYTLT> clone = ((List<tk595_DKBHYTLT>)lstUpdate).CloneObject();
                foreach (var item in clone)
                {
                    // Upsert by ID: a row whose ID is not found in the store is inserted,
                    // otherwise the stored entity is overwritten.
                    var entity = service.Getbykey(item.ID);
                    bool isInsert = entity == null;
                    entity = entity ?? new tk595_DKBHYTLT();

                    // Copies the grid row's properties onto the entity but leaves out ID. An
                    // update therefore keeps the stored key, and an insert gets its key below.
                    ConvertProcess.ConvertOneParent(item, entity,
                        new string[] { maPropertyDefault.NameProperty(c => c.ID) });

                    if (isInsert)
                    {
                        // An inserted row gets a fresh Guid instead of the grid's ID and is tied
                        // to the current period. For example, a grid row carrying ID X that is not
                        // in the store is saved under a new Guid Y.
                        entity.ID = Guid.NewGuid();
                        entity.dot_ke_khai_id = new Guid(dot_ke_khai.ID);
                        service.CreateNew(entity);
                    }
                    else service.Update(entity);
                }
                service.CommitTran(tran);
                result = Enum.ESave.Success;
            }
            catch (Exception ex)
            {
                service.RolbackTran(tran);
                ex.LogExceptionToFile(LogFileType.Error, "");
                result = Enum.ESave.Fail;
                unSuccess = false;
            }
            message = result.GetDescription();

            return unSuccess;
        }
        public override bool UpdateInfo(object info, object tran)
        {
            // Only nguoi_lap_bieu, ten_don_vi and ma_don_vi are taken from the incoming header;
            // every other field of the stored record is kept. A new record gets its own Guid and
            // the current period.
            var update = ((tk595_DKBHYTLT_Info)info).CloneObject();
            var dotID = new Guid(dot_ke_khai.ID);
            var item = infoService.GetInfoByDotID(dotID, 0, 0);
            bool isInsert = item == null;
            if (isInsert)
            {
                item = new tk595_DKBHYTLT_Info();
            }
            item.nguoi_lap_bieu = update.nguoi_lap_bieu;
            item.ten_don_vi = update.ten_don_vi;
            item.ma_don_vi = update.ma_don_vi;
            if (isInsert)
            {
                item.ID = Guid.NewGuid();
                item.dot_ke_khai_id = dotID;
                infoService.CreateNew(item);
            }
            else infoService.Update(item);
            // Returns true whenever it finishes. Failures surface only as exceptions, and inside
            // Update these reach Update's rollback.
            return true;
        }
        public override bool DeleteAll(string idDonVi, object transaction)
        {
            Guid dotID = new Guid(dot_ke_khai.ID);
            // Opens its own transaction. The period's rows for idDonVi are deleted before its
            // header record, and a failure in either rolls back both and returns false.
            object tran2 = service.BeginTran();
            try
            {
                service.DeleteByDotID(dotID, idDonVi);
                infoService.DeleteByDotID(dotID, idDonVi);
                service.CommitTran(tran2);
                return true;
            }
            catch (Exception ex)
            {
                service.RolbackTran(tran2);
                ex.LogExceptionToFile(LogFileType.Error, "");
                return false;
            }
        }

        public override bool Delete(Dictionary<int, List<Guid>> dsId, object transaction)
        {
            // An empty dictionary means nothing to delete and returns true without touching the
            // store. A non-empty one must contain key 0, the key the grid helpers queue IDs under,
            // or the indexer throws.
            return dsId.Count <= 0 || service.DeleteByListID(dsId[0]);
        }
        #endregion
        #region [IImportExcel]
        public override object ImportExcel(DataTable dataTable, object dataGrid, bool add_new, Action<int> updateProcess = null, DataSet dataTable_PhuLuc = null)
        {
            // Starts from a new list when there is no grid, otherwise from CloneObject of the grid
            // list.
            var clone = dataGrid == null ? new List<tk595_DKBHYTLT>() : ((List<tk595_DKBHYTLT>)dataGrid).CloneObject();
            // Without add_new, the import replaces the grid: existing IDs are queued for deletion
            // under key 0 and the list is emptied. For example, 3 grid rows and 5 imported rows
            // give 3 queued IDs and a 5-row result. With add_new they give 8 rows and nothing
            // queued.
            if (!add_new)
            {
                AddDictoryDelete(clone.Select(c => c.ID).ToList(), 0);
                clone.Clear();
            }
            clone.AddRange(dataTable.ToList<tk595_DKBHYTLT>());
            return clone;
        }
        #endregion
        #region [BaseModel]

        public override object CopyData(string id_dot_sao_chep, object dataGrid, bool add_new)
        {
            // Loads and clones the rows of the source period id_dot_sao_chep. The grid is then
            // replaced or appended to as in ImportExcel.
            var list_sao_chep = ((List<tk595_DKBHYTLT>)this.LoadData(id_dot_sao_chep)).CloneObject();
            List<tk595_DKBHYTLT> clone;
            if (dataGrid == null)
            {
                clone = new List<tk595_DKBHYTLT>();
            }
            else
            {
                clone = ((List<tk595_DKBHYTLT>)dataGrid).CloneObject();
            }
            if (!add_new)
            {
                AddDictoryDelete(clone.Select(c => c.ID).ToList(), 0);
                clone.Clear();
            }
            // Fresh IDs make Update's key lookup miss. The copies are then inserted for the
            // current period instead of overwriting the source period's rows.
            foreach (var item in list_sao_chep) item.ID = Guid.NewGuid();
            clone.AddRange(list_sao_chep);
            return clone;
        }
        public override object LoadData(string dotKeKhai_ID, bool loadPhuLuc = false)
        {
            // When IsNull holds for the argument, the current period is used instead.
            var id = dotKeKhai_ID.IsNull() ? new Guid(dot_ke_khai.ID) : new Guid(dotKeKhai_ID);
            return service.GetDataByDotID(id, 0, int.MaxValue, "");
        }
        public override object LoadInfo()
        {
            var id = new Guid(dot_ke_khai.ID);

            // Never returns null. When the period has no stored header, a new one already tied to
            // the period is returned, and ExportWord relies on this when it reads the header's
            // fields.
            var item = infoService.GetInfoByDotID(id, 0, 0);
            if (item == null)
            {
                item = new tk595_DKBHYTLT_Info();
                item.dot_ke_khai_id = id;
            }
            return item;
        }
        public override List<D01TS_ThongTin_595_Model> GetListItems()
        {
            throw new NotImplementedException();
        }

        public override bool Hasdata(string maQuyTrinh, string maToKhai, string toChucId)
        {
            Guid id = new Guid(dot_ke_khai.ID);
            // Checks only the current period. Answers true when the service returns a non-null
            // list with at least one row.
            var dataTable = service.GetDataByDotID(id, 0, 15, "");
            if ((dataTable != null) && (dataTable.Count > 0)) return true;
            return false;
        }
        public override Guid GetID_ByGetPhuLuc(Object Object)
        {
            return Guid.Empty;
        }
        public event Action<object, WriteExcelEventArgs> Reading;

        /// <summary>
        /// Re-raises a writer's progress message to this model's Reading subscribers, with this
        /// model as sender. Only the Message is passed on, and only when there is a subscriber and
        /// the message is not null.
        /// </summary>
        public void excelWrite_Reading(object arg1, WriteExcelEventArgs arg2)
        {
            // Đẩy sự kiện thay đổi
            if (Reading != null)
            {
                if (arg2.Message.IsNotNull())
                {
                    Reading(this, new WriteExcelEventArgs { Message = arg2.Message });
                }
            }
        }
        #endregion
        #region [ExportExcel]
        public override string ExportExcel(string path, string pathBarCode, string pathChuKy, string tenDonVi, string maDonVi, string diaChi, string nguoiKy, string tenTinhThanh)
        {
            throw new NotImplementedException();
        }

        #endregion
        #region [ExportWord2]
        public override string ExportWord(string path, string pathBarCode, string pathChuKy, string tenCQBHXH)
        {
            // Writes DS_LTKhongTienLuong.docx under path from the DKBHYTLT.docx template and
            // returns that full path.
            string pathSave = path + @"\DS_LTKhongTienLuong.docx";
            var listItem = (List<tk595_DKBHYTLT>)this.LoadData("");
            // LoadInfo never returns null, so the header fields below can be read even for a
            // period without a saved header. They then hold the defaults of a new record.
            var listInfo = this.LoadInfo() as tk595_DKBHYTLT_Info;
            List<tk595_DKBHYTLT_ExportWord> list = new List<tk595_DKBHYTLT_ExportWord>();
            tk595_DKBHYTLT_ExportWord model = new tk595_DKBHYTLT_ExportWord();
            model.TenDonVi = listInfo.ten_don_vi;
            model.MaDonVi = listInfo.ma_don_vi;
            model.NguoiLapBieu = listInfo.nguoi_lap_bieu;
            // Uses today's date parts, unpadded. The same values also go into InforExportWord.
            model.Ngay = DateTime.Now.Day.ToString();
            model.Thang = DateTime.Now.Month.ToString();
            model.Nam = DateTime.Now.Year.ToString();
            // Numbers STT as 1, 2, 3… in the order LoadData returned the rows. It is set only on
            // the loaded objects, and this method does not save them.
            int i = 1;
            foreach (var item in listItem)
            {
                item.STT = i++;
            }
            model.ListBHYTLT = listItem;
            InforExportWord inforExportWord = new InforExportWord()
            {
                TenCQBHXH = tenCQBHXH.IsNotNull() ? tenCQBHXH : "",
                ChuKy = pathChuKy.IsNotNull() ? new FileInfo(pathChuKy) : null,
                BarCode = pathBarCode.IsNotNull() ? new FileInfo(pathBarCode) : null,
                Ngay = DateTime.Now.Day.ToString(),
                Thang = DateTime.Now.Month.ToString(),
                Nam = DateTime.Now.Year.ToString()
            };
            // All rows travel inside one model, so the list handed to the generator has exactly
            // one element.
            list.Add(model);
            OpenXMLGenerateWord openXMLGenerateWord = new OpenXMLGenerateWord();
            openXMLGenerateWord.ExportWord<tk595_DKBHYTLT_ExportWord>(pathSave, "DKBHYTLT.docx", inforExportWord, list);

            return pathSave;
        }
        #endregion
        #region [ImportNhanSuToGrid]
        public override object ImportNsLaoDongToGrid(object dataGrid, Dictionary<Guid, NsLaoDongModel> list)
        {
            // Drops the last existing grid row, if there is one, before appending. For example, 4
            // grid rows and 2 selected staff give 3 + 2 = 5 rows. Nothing is queued for deletion
            // here.
            var clone = dataGrid == null ? new List<tk595_DKBHYTLT>() : ((List<tk595_DKBHYTLT>)dataGrid).CloneObject();
            if (clone.Count > 0)
            {
                clone.RemoveAt(clone.Count - 1);
            }
            foreach (var item in list)
            {
                tk595_DKBHYTLT BHYTLD = new tk595_DKBHYTLT();
                BHYTLD.ID = Guid.NewGuid();
                BHYTLD.ho_ten = item.Value.HoTen;
                // Each new row gets a fresh Guid, the name, and SoSoJALRERO, falling back to
                // MasoJALRERO when that is null or empty.
                BHYTLD.so_so_jalrero = string.IsNullOrEmpty(item.Value.SoSoJALRERO) ? item.Value.MasoJALRERO : item.Value.SoSoJALRERO;
                clone.Add(BHYTLD);
            }
            return clone;
        }
        #endregion
        public override string ExportXML(string path)
        {
            throw new NotImplementedException();
        }
        public override string GetXSDFilePath()
        {
            throw new NotImplementedException();
        }

        public override object ConvertNhanSu(List<NsLaoDongModel> list)
        {
            throw new NotImplementedException();
        }

        public override object ConvertNhanSu(NsLaoDongModel nsLaoDongModel, object item)
        {
            throw new NotImplementedException();
        }

        public override object AddPhuLucNhanSu(TK1TS_PhuLuc_595_Model tk1TsPhuLuc595Model, object item)
        {
            throw new NotImplementedException();
        }

        public override List<NsLaoDongModel> ConvertDataByNsLaoDongModel(object dataGrid)
        {
            throw new NotImplementedException();
        }
    }
}
