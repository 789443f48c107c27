/*
 * Loads, saves, copies and converts the M01BHSB rows of one declaration batch (dot_ke_khai), along
 * with that batch's single "other info" record. Update opens a transaction and saves the info
 * record through UpdateInfo. It then deletes the ids queued under key 0 through Delete, and
 * inserts or updates each grid row, committing every 100 rows. LoadInfo, UpdateInfo and Update all
 * key their records by the batch id, so dot_ke_khai must be set, through the second constructor,
 * before they run. The ConvertNhanSu overloads map personnel models into grid models, and CopyData
 * merges rows loaded from another batch into the current grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.M01BHSB;
using JALRERO.Core595.Model;
using JALRERO.Enum;
using JALRERO.Interfaces595;
using FX.Core;

namespace JALRERO.Service595.Model
{
    public partial class M01BHSB_Model_595_Service : BaseModel
    {
        /// <summary>
        /// Resolves the two data services from the IoC container; the methods below make all their
        /// reads and writes through these fields.
        /// </summary>
        public M01BHSB_Model_595_Service()
        {
            ItkM01BHSB_595Service = FX.Core.IoC.Resolve<ItkM01BHSB_595Service>();
            ItkM01BHSB_ThongTinKhac_595Service = FX.Core.IoC.Resolve<ItkM01BHSB_ThongTinKhac_595Service>();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the services exist, then stores the batch.
        /// Its ID is later parsed with new Guid, which throws if it is not GUID text.
        /// </summary>
        public M01BHSB_Model_595_Service(JALRERO.Core595.Domain.tkDotKeKhai tkDotKeKhai) : this()
        {
            dot_ke_khai = tkDotKeKhai;
        }

        protected ItkM01BHSB_595Service ItkM01BHSB_595Service;
        protected PropertyDefault<M01BHSB_ThongTinKhac_595> _property_M01BHSB_ThongTinKhac_595 = new PropertyDefault<M01BHSB_ThongTinKhac_595>();
        protected PropertyDefault<M01BHSB_595_Model> _property_M01BHSB_595_Model = new PropertyDefault<M01BHSB_595_Model>();
        protected ItkM01BHSB_ThongTinKhac_595Service ItkM01BHSB_ThongTinKhac_595Service;

        public event EventHandler OnImportExcelProgress;

        /// <summary>
        /// Looks up the info record by the current batch id and returns whatever GetInfoByDotID
        /// yields, including nothing when the batch has no record yet.
        /// </summary>
        public override object LoadInfo()
        {
            var tk = new Guid(dot_ke_khai.ID);
            return ItkM01BHSB_ThongTinKhac_595Service.GetInfoByDotID(tk);
        }

        /// <summary>
        /// Returns false, with the error description in message, when any step throws. Only the
        /// transaction that is open at that moment is rolled back, so chunks of 100 rows committed
        /// earlier stay saved.
        /// </summary>
        public override bool Update(Dictionary<int, List<Guid>> deletedId, object lstUpdate, object info, object transaction,
            out string message, Action<int> updateProcess = null)
        {
            var Flag = ESave.Success;
            var bResult = true;

            var t = ItkM01BHSB_595Service.BeginTran();

            try
            {
                if (info != null)
                    UpdateInfo(info, t);
                // Delete reports a logged failure as false; throwing here sends control to the
                // catch, which rolls back the info write and any rows saved in this chunk.
                if (!Delete(deletedId, t))
                    throw new InvalidOperationException("Delete failed.");
                var stt = 0;

                // lstUpdate must be a List<M01BHSB_595_Model>; any other type throws
                // InvalidCastException, which the catch below turns into a failed save.
                var list_create = (List<M01BHSB_595_Model>)lstUpdate;
                foreach (var item_m01B in list_create)
                {
                    // Upsert by key: a grid row whose ID is not found in storage is saved as a new
                    // entity.
                    var current = ItkM01BHSB_595Service.Getbykey(item_m01B.ID);
                    var isNew = current == null;
                    current = current ?? new M01BHSB_595();
                    // Grid values are copied before the new-row check, so for a new row the ID and
                    // batch id assigned below are the values that get stored.
                    ConvertProcess.ConvertOneParent(item_m01B, current, nameof(NsLaoDongModel.ID));
                    // The number is rebuilt from the loop position on both the model and the
                    // entity, so after a save the rows read 1, 2, 3 in list order, whatever
                    // numbers they had before.
                    item_m01B.ID_M01B_595_Str = (stt + 1).ToString();
                    current.ID_M01B_595_Str = (stt + 1).ToString();
                    // The progress callback receives the zero-based position of the row being
                    // saved.
                    updateProcess?.Invoke(stt);
                    if (isNew)
                    {
                        current.ID = Guid.NewGuid();
                        current.dot_ke_khai_id = new Guid(dot_ke_khai.ID);
                        ItkM01BHSB_595Service.CreateNew(current);
                    }
                    else
                        ItkM01BHSB_595Service.Update(current);

                    // Writes the stored key and batch id back onto the grid model, so saving the
                    // same list again finds these rows and updates them instead of inserting
                    // duplicates.
                    item_m01B.ID = current.ID;
                    item_m01B.dot_ke_khai_id = current.dot_ke_khai_id;
                    UpdateCacToKhaiChungTu(item_m01B);

                    stt++;
                    // Commits every 100 rows and starts a new transaction; the stt < Count guard
                    // skips a reopen after the last row. Example: with 250 rows, commits happen
                    // after rows 100 and 200, and the last 50 are committed after the loop. With
                    // exactly 200 rows, only the commit at 100 happens inside the loop.
                    if (stt % 100 == 0 && stt < list_create.Count)
                    {
                        ItkM01BHSB_595Service.CommitTran(t);
                        t = ItkM01BHSB_595Service.BeginTran();
                    }
                }

                ItkM01BHSB_595Service.CommitTran(t);
                Flag = ESave.Success;
            }
            catch (Exception ex)
            {
                // Rolls back only the rows written since the last chunk commit.
                ItkM01BHSB_595Service.RolbackTran(t);
                LogFile.LogExceptionToFile(ex);
                Flag = ESave.Error;
                bResult = false;
            }

            message = Flag.GetDescription();
            return bResult;
        }

        public void UpdateCacToKhaiChungTu(M01BHSB_595_Model M01BHSB_595_Model)
        {
        }

        /// <summary>
        /// Inserts or updates the single info record keyed by the batch id, then copies three
        /// transfer fields into the cfgThongTinChung record whose ID is that batch id as text.
        /// Failures in the second step are logged and swallowed, so the method returns true
        /// whenever the first write does not throw.
        /// </summary>
        public override bool UpdateInfo(object info, object transaction)
        {
            M01BHSB_ThongTinKhac_595 item = (M01BHSB_ThongTinKhac_595)info;
            Guid dot_ke_khaic = new Guid(dot_ke_khai.ID);
            M01BHSB_ThongTinKhac_595 M01BHSB_ThongTinKhac_595;
            var isNew = false;
            M01BHSB_ThongTinKhac_595 = ItkM01BHSB_ThongTinKhac_595Service.GetInfoByDotID(dot_ke_khaic);
            if (M01BHSB_ThongTinKhac_595 == null)
            {
                M01BHSB_ThongTinKhac_595 = new M01BHSB_ThongTinKhac_595();
                isNew = true;
            }

            // Source values are copied before the new-record check, so a new record's ID and batch
            // id are the ones assigned just below.
            ConvertProcess.ConvertOneParent(item, M01BHSB_ThongTinKhac_595,nameof(M01BHSB_ThongTinKhac_595.ID),
                nameof(M01BHSB_ThongTinKhac_595.dot_ke_khai_id));
            if (isNew)
            {
                M01BHSB_ThongTinKhac_595.ID = Guid.NewGuid();
                M01BHSB_ThongTinKhac_595.dot_ke_khai_id = dot_ke_khaic;
                ItkM01BHSB_ThongTinKhac_595Service.CreateNew(M01BHSB_ThongTinKhac_595);
            }
            else
            {
                ItkM01BHSB_ThongTinKhac_595Service.Update(M01BHSB_ThongTinKhac_595);
            }

            try
            {
                var service = IoC.Resolve<IcfgThongTinChungService>();
                // Looks up the configuration record by the batch id, converted to text and back to
                // a Guid.
                var thongtinchung = service.GetEntityById(new Guid(M01BHSB_ThongTinKhac_595.dot_ke_khai_id.ToString()));
                bool them_moi = thongtinchung == null;
                thongtinchung = thongtinchung ?? new cfgThongTinChung();
                thongtinchung.DauMaDonVi = item.MaJalreroDieuChuyen;
                thongtinchung.TenDonVi = item.TenJalreroDieuChuyen;
                thongtinchung.TinhID = item.TinhJalreroDieuChuyen;
                // A new configuration record gets the batch id as its ID and empty notes and
                // codes. An existing one gets the batch id written to MaJALRERO before it is
                // updated.
                if (them_moi)
                {
                    thongtinchung.ID = M01BHSB_ThongTinKhac_595.dot_ke_khai_id.ToString();
                    thongtinchung.GhiChu = "";
                    thongtinchung.MaCSKCB = "";
                    thongtinchung.MaDaiLy = "";
                    service.CreateNew(thongtinchung);
                }
                else
                {
                    thongtinchung.MaJALRERO = M01BHSB_ThongTinKhac_595.dot_ke_khai_id.ToString();
                    service.Update(thongtinchung);
                }
            }
            catch (Exception ex)
            {
                ex.LogExceptionToFile();
            }

            return true;
        }

        /// <summary>
        /// Builds one grid model per personnel entry. When LoaiCheDo is "31", a null or empty
        /// PhauThuatThai32 is set to an empty string; other entries keep whatever the copy
        /// produced. An empty input list gives an empty result.
        /// </summary>
        public override object ConvertNhanSu(List<NsLaoDongModel> list)
        {
            var result = new List<M01BHSB_595_Model>();
            foreach (var item in list)
            {
                M01BHSB_595_Model model = new M01BHSB_595_Model();
                ConvertNhanSu(item, model);
                if (string.IsNullOrEmpty(model.PhauThuatThai32) && model.LoaiCheDo == "31")
                    model.PhauThuatThai32 = "";
                result.Add(model);
            }

            return result;
        }

        public override object ConvertNhanSu(NsLaoDongModel nsLaoDongModel, object item)
        {
            M01BHSB_595_Model M01BHSB_595_Model;
            M01BHSB_595_Model = (M01BHSB_595_Model)item;
            ConvertProcess.ConvertOneParent(nsLaoDongModel, M01BHSB_595_Model);
            // Keeps so_jalrero if the copy filled it, and otherwise takes SoSoJALRERO from the
            // source.
            M01BHSB_595_Model.so_jalrero = M01BHSB_595_Model.so_jalrero ?? nsLaoDongModel.SoSoJALRERO;
            return M01BHSB_595_Model;
        }

        /// <summary>
        /// Same mapping as the NsLaoDongModel overload, for NsLaoDongModel_M01bHSB sources.
        /// </summary>
        public object ConvertNhanSu_M01B(List<NsLaoDongModel_M01bHSB> list)
        {
            var result = new List<M01BHSB_595_Model>();
            foreach (var item in list)
            {
                M01BHSB_595_Model model = new M01BHSB_595_Model();
                ConvertNhanSu_M01B(item, model);
                if (string.IsNullOrEmpty(model.PhauThuatThai32) && model.LoaiCheDo == "31")
                    model.PhauThuatThai32 = "";
                result.Add(model);
            }

            return result;
        }

        public object ConvertNhanSu_M01B(NsLaoDongModel_M01bHSB nsLaoDongModel, object item)
        {
            M01BHSB_595_Model M01BHSB_595_Model;
            M01BHSB_595_Model = (M01BHSB_595_Model)item;
            ConvertProcess.ConvertOneParent(nsLaoDongModel, M01BHSB_595_Model);
            M01BHSB_595_Model.so_jalrero = M01BHSB_595_Model.so_jalrero ?? nsLaoDongModel.SoSoJALRERO;
            return M01BHSB_595_Model;
        }

        /// <summary>
        /// With add_new set, the current grid rows are kept and the loaded rows are appended.
        /// Without it, every current ID is queued for deletion under key 0, the key Delete reads
        /// during Update, and the list is cleared first. A null grid starts from an empty list.
        /// </summary>
        public override object CopyData(string id_dot_sao_chep, object dataGrid, bool add_new)
        {
            var lstUpdate = new List<M01BHSB_595_Model>();
            lstUpdate = dataGrid != null ? ObjectUtil.CloneObject((List<M01BHSB_595_Model>)dataGrid) : new List<M01BHSB_595_Model>();
            if (!add_new)
            {
                AddDictoryDelete(lstUpdate.Select(x => x.ID).ToList(), 0);
                lstUpdate.Clear();
            }
            lstUpdate.AddRange((List<M01BHSB_595_Model>)LoadData(id_dot_sao_chep, false));
            return lstUpdate;
        }

        /// <summary>
        /// Deletes only the id list stored under key 0; other keys are ignored. A null dictionary,
        /// or one without key 0, returns true without touching storage. Exceptions are logged and
        /// return false.
        /// </summary>
        public override bool Delete(Dictionary<int, List<Guid>> dsId, object transaction)
        {
            try
            {
                if (dsId != null && dsId.ContainsKey(0) && dsId.Count > 0)
                {
                    var id_dot_ke_khai = dsId[0].FirstOrDefault();
                    return ItkM01BHSB_595Service.DeleteByListID(dsId[0]);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
                return false;
            }

            return true;
        }
    }
}
