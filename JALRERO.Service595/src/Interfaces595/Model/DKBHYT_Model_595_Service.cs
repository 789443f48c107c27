/*
 * Loads, edits and saves the tk595_DKBHYT rows and the single tk595_DKBHYT_Info header that belong
 * to one declaration batch, using the batch's ID as the key. Update opens a transaction on the row
 * service, then saves the header, applies queued deletions and upserts each row, and either
 * commits or rolls back and logs. ImportExcel, CopyData and ImportNsLaoDongToGrid work only on a
 * cloned grid list; replaced rows are queued for deletion until Update persists them. ExportWord
 * reads the saved rows and header and splits the rows by loai into the lists of a Word template.
 * Most members parse dot_ke_khai.ID as a Guid, so the batch must be set first.
 */
using JALRERO.Core595.Domain.DKBHYT;
using JALRERO.Core595.Model;
using JALRERO.Enum;
using JALRERO.Frm.Utils;
using JALRERO.Service595;
using JALRERO.Utils;
using LORSANIA.Data;
using Ionic.Zip;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;



namespace JALRERO.Interfaces595.Model
{
    [Serializable]
    public class DKBHYT_Model_595_Service : BaseModel
    {
        /// <summary>
        /// Resolves both services from the IoC container. This constructor does not assign
        /// dot_ke_khai.
        /// </summary>
        public DKBHYT_Model_595_Service()
        {
            _dkbho595Service = FX.Core.IoC.Resolve<ItkDKBHYTService>();
            _dkbhoInfo595Service = FX.Core.IoC.Resolve<ItkDKBHYT_InfoService>();
        }

        /// <summary>
        /// Chains to this() so the services exist before the batch is stored.
        /// </summary>
        public DKBHYT_Model_595_Service(JALRERO.Core595.Domain.tkDotKeKhai tkDotKeKhai) : this()
        {
            dot_ke_khai = tkDotKeKhai;
        }

        /// <summary>
        /// Row service. It also owns the transaction that Update and DeleteAll open, commit and
        /// roll back.
        /// </summary>
        ItkDKBHYTService _dkbho595Service = null;
        ItkDKBHYT_InfoService _dkbhoInfo595Service = null;


        #region DỮ LIỆU
        public override bool Update(Dictionary<int, List<Guid>> deletedId, object lstUpdate, object info, object transaction, out string message, Action<int> updateProcess = null)
        {
            ESave eSave = ESave.Fail;
            bool success = true;
            // The same handle is passed to UpdateInfo and Delete, so the header save and the
            // deletions run before the row loop inside one try block.
            object tran = _dkbho595Service.BeginTran();

            try
            {
                this.UpdateInfo(info, tran);
                this.Delete(deletedId, tran);

                foreach (tk595_DKBHYT model in ((List<tk595_DKBHYT>)lstUpdate).CloneObject())
                {
                    // Looks each incoming row up by ID. A match is updated in place, and a miss
                    // becomes an insert.
                    var obj = _dkbho595Service.Getbykey(model.ID);
                    var isAdd = obj == null;
                    obj = obj ?? new tk595_DKBHYT();
                    // Copies the incoming values onto the stored or new entity, passing the name
                    // of the ID property to the copy.
                    model.ConvertOneParent(obj, new string[] { maPropertyDefault.NameProperty(o => o.ID) });
                    if (isAdd)
                    {
                        // A new row never keeps the incoming ID. For example, an imported row
                        // whose ID X is not found is stored under a fresh Guid and linked to the
                        // current batch.
                        obj.ID = Guid.NewGuid();
                        obj.dot_ke_khai_id = new Guid(dot_ke_khai.ID);
                        _dkbho595Service.CreateNew(obj);
                    }
                    else
                    {
                        _dkbho595Service.Update(obj);
                    }
                }
                // Commits only after every row succeeds. An exception in the header, delete or row
                // step skips this and rolls back everything.
                _dkbho595Service.CommitTran(tran);
                eSave = ESave.Success;
            }
            catch (Exception ex)
            {
                _dkbho595Service.RolbackTran(tran);
                ex.LogExceptionToFile();
                eSave = ESave.Fail;
                success = false;
            }
            // The message is the description of the ESave outcome, even when the call fails.
            message = eSave.GetDescription();
            return success;
        }

        /// <summary>
        /// Upserts the batch's one header, found by batch ID. It copies seven fields from the input
        /// and always returns true. Exceptions reach the caller, which Update catches.
        /// </summary>
        public override bool UpdateInfo(object info, object tran)
        {
            var infoData = ((tk595_DKBHYT_Info)info).CloneObject();
            // Holds the batch ID, not a header ID. A new header gets its own Guid and stores this
            // value in dot_ke_khai_id.
            Guid dkbhytInfo_ID = new Guid(dot_ke_khai.ID);
            bool isAdd = false;
            var dkbhytInfo = _dkbhoInfo595Service.GetInfoByDotID(dkbhytInfo_ID);
            if (dkbhytInfo == null)
            {
                isAdd = true;
                dkbhytInfo = new tk595_DKBHYT_Info();
            }

            dkbhytInfo.tong_so_lao_dong_cong_ty = infoData.tong_so_lao_dong_cong_ty;
            dkbhytInfo.tong_so_lao_dong_de_nghi_cap_the = infoData.tong_so_lao_dong_de_nghi_cap_the;
            dkbhytInfo.gia_tri_su_dung_tu_ngay = infoData.gia_tri_su_dung_tu_ngay;
            dkbhytInfo.gia_tri_su_dung_den_ngay = infoData.gia_tri_su_dung_den_ngay;
            dkbhytInfo.nguoi_lap_bieu = infoData.nguoi_lap_bieu;
            dkbhytInfo.ten_don_vi = infoData.ten_don_vi;
            dkbhytInfo.ma_don_vi = infoData.ma_don_vi;

            if (isAdd)
            {
                dkbhytInfo.ID = Guid.NewGuid();
                dkbhytInfo.dot_ke_khai_id = dkbhytInfo_ID;
                _dkbhoInfo595Service.CreateNew(dkbhytInfo);
            }
            else
            {
                _dkbhoInfo595Service.Update(dkbhytInfo);
            }
            return true;
        }

        /// <summary>
        /// Removes the rows first and then the header for this batch and unit, in one transaction.
        /// Returns false after rollback and logging.
        /// </summary>
        public override bool DeleteAll(string idDonVi, object transaction)
        {
            Guid IDDotKeKhai = new Guid(dot_ke_khai.ID);

            object tran = _dkbho595Service.BeginTran();
            try
            {
                _dkbho595Service.DeleteByDotID(IDDotKeKhai, idDonVi);
                _dkbhoInfo595Service.DeleteByDotID(IDDotKeKhai, idDonVi);
                _dkbho595Service.CommitTran(tran);
                return true;
            }
            catch (Exception ex)
            {
                _dkbho595Service.RolbackTran(tran);
                ex.LogExceptionToFile();
                return false;
            }
        }

        public override bool Delete(Dictionary<int, List<Guid>> dsId, object transaction)
        {
            // Only the list under key 0 is deleted. An empty dictionary returns true without a
            // call, and a non-empty one must contain key 0.
            return dsId.Count > 0 ? _dkbho595Service.DeleteByListID(dsId[0]) : true;
        }

        /// <summary>
        /// When add_new is false, the IDs of the current grid rows are queued for deletion and the
        /// grid is cleared, so the import replaces them. For example, with 3 grid rows and 2 table
        /// rows, false yields 2 rows and 3 queued IDs, while true yields 5 rows.
        /// </summary>
        public override object ImportExcel(DataTable dataTable, object dataGrid, bool add_new, Action<int> updateProcess = null, DataSet dataTable_PhuLuc = null)
        {
            List<tk595_DKBHYT> list_dgrd = dataGrid != null ? (((List<tk595_DKBHYT>)dataGrid).CloneObject()) : new List<tk595_DKBHYT>();
            if (!add_new)
            {
                AddDictoryDelete(list_dgrd.Select(o => o.ID).ToList());
                list_dgrd.Clear();
            }

            list_dgrd.AddRange(dataTable.ToList<tk595_DKBHYT>());
            return list_dgrd;
        }

        public override object CopyData(string id_dot_sao_chep, object dataGrid, bool add_new)
        {
            List<tk595_DKBHYT> list_dgrd;
            List<tk595_DKBHYT> list_dot_sao_chep;

            if (dataGrid != null)
            {
                list_dgrd = ((List<tk595_DKBHYT>)dataGrid).CloneObject();
            }
            else
            {
                list_dgrd = new List<tk595_DKBHYT>();
            }

            if (!add_new)
            {
                AddDictoryDelete(list_dgrd.Select(o => o.ID).ToList());
                list_dgrd.Clear();
            }

            // Loads the source batch's rows through LoadData and appends them after the same
            // replace-or-append step as ImportExcel.
            list_dot_sao_chep = ((List<tk595_DKBHYT>)this.LoadData(id_dot_sao_chep, false)).CloneObject();
            list_dgrd.AddRange(list_dot_sao_chep);

            // The copied objects are the same references that were added to list_dgrd, so the grid
            // sees these new IDs. Update then finds no match and inserts them rather than
            // overwriting the source batch.
            foreach (var model in list_dot_sao_chep)
            {
                model.ID = Guid.NewGuid();
            }
            return list_dgrd;
        }

        public override object LoadData(string dotKeKhai_ID, bool loadPhuLuc = false)
        {
            // When IsNull reports the argument, the current batch's ID is used instead.
            Guid dkbhytInfo_ID = new Guid(dotKeKhai_ID.IsNull() ? this.dot_ke_khai.ID : dotKeKhai_ID);
            return _dkbho595Service.GetDataByDotID(dkbhytInfo_ID);
        }

        /// <summary>
        /// Never returns null. A missing header becomes an unsaved blank linked to the batch, so
        /// callers such as ExportWord can read its fields.
        /// </summary>
        public override object LoadInfo()
        {
            Guid IDDotKeKhai = new Guid(dot_ke_khai.ID);

            var modelInfo = _dkbhoInfo595Service.GetInfoByDotID(IDDotKeKhai);
            if (modelInfo == null)
            {
                tk595_DKBHYT_Info model = new tk595_DKBHYT_Info();
                model.dot_ke_khai_id = IDDotKeKhai;
                modelInfo = model;
            }
            return modelInfo;
        }

        /// <summary>
        /// True only if a header exists and at least one of the four count or date fields is
        /// non-empty. The preparer, unit name and unit code are ignored.
        /// </summary>
        public bool HasDataInfo(string maQuyTrinh, string maToKhai, string toChucId)
        {
            Guid IDDotKeKhai = new Guid(dot_ke_khai.ID);

            var model = _dkbhoInfo595Service.GetInfoByDotID(IDDotKeKhai);
            if (model != null)
            {
                if (!string.IsNullOrEmpty(model.tong_so_lao_dong_cong_ty) ||
                       !string.IsNullOrEmpty(model.tong_so_lao_dong_de_nghi_cap_the) ||
                       !string.IsNullOrEmpty(model.gia_tri_su_dung_tu_ngay) ||
                       !string.IsNullOrEmpty(model.gia_tri_su_dung_den_ngay))
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Header data counts first. Otherwise it queries rows with the arguments 0 and 15 and
        /// reports true if any are returned.
        /// </summary>
        public override bool Hasdata(string maQuyTrinh, string maToKhai, string toChucId)
        {
            Guid IDDotKeKhai = new Guid(dot_ke_khai.ID);

            if (HasDataInfo(maQuyTrinh, maToKhai, toChucId))
            {
                return true;
            }

            var model = _dkbho595Service.GetDataByDotID(IDDotKeKhai, 0, 15);
            if (model != null)
            {
                if (model.Count() > 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// No appendix object exists for this form, so Guid.Empty is returned.
        /// </summary>
        public override Guid GetID_ByGetPhuLuc(dynamic Object) => Guid.Empty;
        #endregion

        #region XUẤT FILE
        public event Action<object, WriteExcelEventArgs> Reading;
        /// <summary>
        /// Re-raises a writer message as a new event with this model as the sender. Calls with no
        /// subscriber or no message are dropped.
        /// </summary>
        public void excelWrite_Reading(object arg1, WriteExcelEventArgs arg2)
        {
            if (Reading != null && arg2.Message.IsNotNull())
            {
                Reading(this, new WriteExcelEventArgs() { Message = arg2.Message });
            }
        }

        /// <summary>
        /// Builds one export item from the saved header and rows. Rows with loai 1, 2 and 3 fill
        /// separate lists, and each list's STT counts from 1. For example, loai values 1,2,1,3 give
        /// STT 1,2 for loai 1, STT 1 for loai 2 and STT 1 for loai 3.
        /// </summary>
        public override string ExportWord(string path, string pathBarCode, string pathChuKy, string tenCQBHXH)
        {
            var OpenXMLGenerateWord = new OpenXMLGenerateWord();
            // The path is concatenated directly, so it must end with a separator. For example,
            // "C:\out\" becomes "C:\out\Temp\".
            string pathTempFile = string.Concat(path, "Temp", "\\");
            var List = (List<tk595_DKBHYT>)this.LoadData("");
            var infomodel = this.LoadInfo() as tk595_DKBHYT_Info;
            List<tk595_DKBHYT_ExportWord> exportData = new List<tk595_DKBHYT_ExportWord>();

            tk595_DKBHYT_ExportWord item = new tk595_DKBHYT_ExportWord();
            item.TenDonVi = infomodel.ten_don_vi;
            item.MaDonVi = infomodel.ma_don_vi;

            item.ThangHienTai = DateTime.Now.Month.ToString();
            item.TuNgay = infomodel.gia_tri_su_dung_tu_ngay;
            item.DenNgay = infomodel.gia_tri_su_dung_den_ngay;
            item.NguoiLapBieu = infomodel.nguoi_lap_bieu;
            item.TongSoLaoDongCuaDonViQuanLy = infomodel.tong_so_lao_dong_cong_ty;
            // The counts for loai 2 and loai 1 come from the rows, while the other totals are
            // copied from the header text.
            item.SoLaoDongKhongCapThe = List.Where(x => x.loai == 2).Count().ToString();
            item.SoLaoDongDeNghiCapThe = infomodel.tong_so_lao_dong_de_nghi_cap_the;
            item.SoLaoDongNghiOmDaiNgay = List.Where(x => x.loai == 1).Count().ToString();

            int i = 0;
            foreach (var t in List.Where(x => x.loai == 1))
            {
                t.STT = ++i;
                item.ListLaoDongNghiOmDaiNgay.Add(t);
            }

            i = 0;
            foreach (var t in List.Where(x => x.loai == 2))
            {
                t.STT = ++i;
                item.ListLaoDongDeNghiKhongCapThe.Add(t);
            }

            i = 0;
            foreach (var t in List.Where(x => x.loai == 3))
            {
                t.STT = ++i;
                item.ListDieuChinhKhac.Add(t);
            }

            // The signature and barcode are attached only when their paths are given. The day,
            // month and year come from the current clock.
            InforExportWord inforExportWord = new InforExportWord()
            {
                TenCQBHXH = tenCQBHXH.IsNotNull() ? tenCQBHXH : "",
                ChuKy = pathChuKy.IsNotNull() ? new System.IO.FileInfo(pathChuKy) : null,
                BarCode = pathBarCode.IsNotNull() ? new System.IO.FileInfo(pathBarCode) : null,
                Ngay = DateTime.Now.Day.ToString(),
                Thang = DateTime.Now.Month.ToString(),
                Nam = DateTime.Now.Year.ToString()
            };

            exportData.Add(item);
            string fileOut = string.Concat(pathTempFile, "TK3TS_DRAROLOR.docx");
            new OpenXMLGenerateWord().ExportWord(fileOut, "TK3TS_DRAROLOR.docx", inforExportWord, exportData);
            return fileOut;
        }

        public override dynamic ImportNsLaoDongToGrid(dynamic dataGrid, Dictionary<Guid, NsLaoDongModel> list)
        {
            // Removes the last row of the cloned grid, if there is one, before appending.
            List<tk595_DKBHYT> list_tk595_DKBHYT = dataGrid != null ? ((List<tk595_DKBHYT>)dataGrid).CloneObject() : new List<tk595_DKBHYT>();
            if (list_tk595_DKBHYT.Count > 0)
            {
                list_tk595_DKBHYT.RemoveAt(list_tk595_DKBHYT.Count - 1);
            }
            // Each dictionary entry becomes a new row with a fresh ID and loai DieuChinhKhac. The
            // book number falls back to MasoJALRERO when SoSoJALRERO is empty, and the dictionary
            // keys are not used.
            foreach(var item in list)
            {
                var dieuChinh = new tk595_DKBHYT();
                dieuChinh.ID = Guid.NewGuid();
                dieuChinh.ho_ten = item.Value.HoTen;                
                dieuChinh.so_so_jalrero = string.IsNullOrEmpty(item.Value.SoSoJALRERO) ? item.Value.MasoJALRERO : item.Value.SoSoJALRERO;
                dieuChinh.loai = (int)DKBHYT_Enum.DieuChinhKhac;
                list_tk595_DKBHYT.Add(dieuChinh);
            }            
            return list_tk595_DKBHYT;
        }
        #endregion
    }
}
