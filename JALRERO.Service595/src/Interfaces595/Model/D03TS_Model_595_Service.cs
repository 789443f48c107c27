/*
 * Persists and prepares the D03-TS worker list of one declaration period, held in dot_ke_khai.
 * Update saves the period's other info and applies queued deletions. It then writes each grid row
 * to the D03 store and the worker record, and for new rows when AllowSaveTK1 is set, a linked TK1
 * record with its first appendix, committing every 100 rows. DeleteAll clears a period for one
 * unit, Delete removes by category key, and ImportExcel and CopyData build a new grid list,
 * queuing the current row IDs for deletion when replacing. The period must be set through the
 * second constructor before the methods that read it run.
 */
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.D03_TS;
using JALRERO.Core595.Domain.TK1_TS;
using JALRERO.Enum;
using JALRERO.Interfaces595;
using JALRERO.Service595;
using JALRERO.Utils.Sign;
using FX.Core;
using LORSANIA.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using JALRERO.Core595.Model;
using JALRERO.Frm.Utils;

namespace JALRERO.Interfaces595.Model
{
    [Serializable]
    public partial class D03TS_Model_595_Service : BaseModel
    {
        /// <summary>
        /// Resolves each repository and lookup service once per instance, so all methods share the
        /// same objects.
        /// </summary>
        public D03TS_Model_595_Service()
        {
            _itkD03Ts = FX.Core.IoC.Resolve<ItkD03TS_LaoDong_595Service>();
            _itkD03Ts1 = FX.Core.IoC.Resolve<ItkD03TS_ThongTinKhac_595Service>();
            _itkD03Lt1 = FX.Core.IoC.Resolve<ItkTK1TS_LaoDong_595Service>();
            _itkD03Lt1Pl = FX.Core.IoC.Resolve<ItkTK1TS_PhuLuc_595Service>();
            iTk1TsThanhVienTk1595Service = FX.Core.IoC.Resolve<ItkTK1TS_ThanhVien_595Service>();
            _idmLoaiGiayToService = FX.Core.IoC.Resolve<IdmLoaiGiayToService>();
            _idmDanTocService = FX.Core.IoC.Resolve<IdmDanTocService>();
            _idmTinhService = FX.Core.IoC.Resolve<IdmTinhService>();
            _idmHuyenService = FX.Core.IoC.Resolve<IdmHuyenService>();
            _idmXaService = FX.Core.IoC.Resolve<IdmXaService>();
            _idmQuocGiaService = FX.Core.IoC.Resolve<IdmQuocGiaService>();
            _idmQuanHeService = FX.Core.IoC.Resolve<IdmQuanHeService>();
            _idmBenhVienService = FX.Core.IoC.Resolve<IdmBenhVienService>();
            _idmThonXomService = FX.Core.IoC.Resolve<IdmThonXomService>();
            _nsPhongBan595Service = FX.Core.IoC.Resolve<InsPhongBan595Service>();
        }

        /// <summary>
        /// Chains to the parameterless constructor first, then sets the period that Update,
        /// UpdateInfo and DeleteAll read for its ID and organisation.
        /// </summary>
        public D03TS_Model_595_Service(JALRERO.Core595.Domain.tkDotKeKhai tkDotKeKhai) : this()
        {
            dot_ke_khai = tkDotKeKhai;
        }

        private ItkD03TS_LaoDong_595Service _itkD03Ts;
        private ItkD03TS_ThongTinKhac_595Service _itkD03Ts1;
        private ItkTK1TS_LaoDong_595Service _itkD03Lt1;
        private ItkTK1TS_PhuLuc_595Service _itkD03Lt1Pl;
        private ItkTK1TS_ThanhVien_595Service iTk1TsThanhVienTk1595Service;


        /// <summary>
        /// Used by TeamPlate_TNHS to get the column keys for D03TS_LaoDong_595_HN_ModelExcel.
        /// </summary>
        private PropertyDefault<D03TS_LaoDong_595_HN_ModelExcel> meD03TSLaoDongIndex =
            new PropertyDefault<D03TS_LaoDong_595_HN_ModelExcel>();

        private PropertyDefault<PhuLuc_TK1TS_Model> _PhuLuc_TK1TS_ModelIndex = new PropertyDefault<PhuLuc_TK1TS_Model>();

        /// <summary>
        /// When true, Update also creates a TK1TS record for each new row. Rows that already exist
        /// get their TK1 record updated whether or not this is set.
        /// </summary>
        public bool AllowSaveTK1
        {
            get;
            set;
        }

        #region method

        private IdmLoaiGiayToService _idmLoaiGiayToService;

        private IdmDanTocService _idmDanTocService;
        private IdmTinhService _idmTinhService;
        private IdmHuyenService _idmHuyenService;
        private IdmXaService _idmXaService;
        private IdmQuocGiaService _idmQuocGiaService;
        private IdmQuanHeService _idmQuanHeService;
        private IdmBenhVienService _idmBenhVienService;
        private IdmThonXomService _idmThonXomService;


        protected InsPhongBan595Service _nsPhongBan595Service;

        private Action<object, WriteExcelEventArgs> _writeExcelHandler;

        /// <summary>
        /// Runs the whole save in transactions begun on _itkD03Ts: the other info and queued
        /// deletions come first, then each row in grid order. It returns true with the
        /// ESave.Success description. On failure it rolls back the open transaction, logs, and
        /// returns false with the ESave.Error description; batches committed before the failure
        /// stay saved.
        /// </summary>
        public override bool Update(Dictionary<int, List<Guid>> deletedId, object lstUpdate, object Info,
            object Transaction, out string message, Action<int> updateProcess = null)
        {

            ESave result = ESave.Update;
            bool _success = true;
            object _Transaction = _itkD03Ts.BeginTran();
            try
            {
                UpdateInfo(Info, _Transaction);
                Delete(deletedId, _Transaction);
                var updateCount = 0;
                // The loop reads this result of CloneObject, not lstUpdate itself. lstUpdate must
                // be a List<D03TS_LaoDong_595_Model>, or the cast throws.
                var lstD03Ts595 =
                    (List<D03TS_LaoDong_595_Model>)
                        lstUpdate.CloneObject(); // object nay chứa toàn bộ dữ liệu khi sửa chưa nhấn lưu. dữ liệu ảo
                foreach (D03TS_LaoDong_595_Model model in lstD03Ts595)
                {
                    bool isNew = false;
                    //kiểm tra xem mode cần lưu là thêm mới hay sửa , nếu là sửa thì lấy ở trong dbcross ra; 
                    var modelD03 = _itkD03Ts.Getbykey(model.IDD03);
                    // A row counts as new when Getbykey finds nothing for its IDD03, so a Guid
                    // that matches no stored D03 row is treated as new.
                    if (null == modelD03)
                    {
                        isNew = true;
                    }

                    // This is the 1-based position in grid order as an invariant string, e.g. the
                    // third row gives "3". It becomes ID_D03TS_STR and ID_TK1TS_STR, so the stored
                    // order follows this save, and updateProcess receives the same count.
                    var stt = (++updateCount).ToString(CultureInfo.InvariantCulture);
                    if (updateProcess != null)
                    {
                        updateProcess(updateCount);
                    }

                    // The worker record is built and saved through modelLaoDong before the D03
                    // row. Its ID is set from ID_LaoDong_595 and its organisation from the period.
                    var CotLaoDongNS = new NsLaoDongModel();
                    model.ConvertOneParent(CotLaoDongNS, maPropertyDefault.NameProperty(x => x.ID),
                        maPropertyDefault.NameProperty(x => x.amnd_state));
                    CotLaoDongNS.ToChucID = dot_ke_khai.to_chuc_id;
                    CotLaoDongNS.ID = model.ID_LaoDong_595;
                    modelLaoDong.UpdateNhanSuAndSearch(CotLaoDongNS);
                    if (isNew)
                    {

                        var newD03 = new D03TS_LaoDong_595();
                        model.ConvertOneParent(newD03);
                        newD03.ID = Guid.NewGuid();
                        // new Guid throws FormatException when the period ID string is not a GUID,
                        // and the catch turns that into a failed save.
                        newD03.dot_ke_khai_id = new Guid(dot_ke_khai.ID);
                        newD03.ID_D03TS_STR = stt;
                        // Read after UpdateNhanSuAndSearch, so whatever ID that call leaves on
                        // CotLaoDongNS is the one linked here.
                        newD03.ID_LaoDong_595 = CotLaoDongNS.ID;
                        _itkD03Ts.CreateNew(newD03);

                        if (AllowSaveTK1)
                        {
                            var newTK1 = new TK1TS_LaoDong_595();
                            model.ConvertOneParent(newTK1);
                            newTK1.ID = Guid.NewGuid();
                            // reference_id ties the TK1 record to its D03 row, and Delete later
                            // finds TK1 records through this link.
                            newTK1.reference_id = newD03.ID;
                            newTK1.dot_ke_khai_id = new Guid(dot_ke_khai.ID);
                            newTK1.ID_TK1TS_STR = stt;
                            newTK1.ID_LaoDong_595 = CotLaoDongNS.ID;
                            // Tk1_Save chooses the amnd_type: ESave.Add when set, otherwise
                            // ESave.Update.
                            newTK1.amnd_type = model.Tk1_Save //kiểu cập nhật
                                ? (int?)ESave.Add
                                : (int?)ESave.Update; //thì EKieuCapNhat.Insert ngược lại EKieuCapNhat.Normal
                            var sv = new TK1TS_Model_595_Service(dot_ke_khai);
                            sv.ChuyenMaThanhTen(newTK1);
                            _itkD03Lt1.CreateNew(newTK1);
                            // Passes the row's first appendix (or null when the list is empty), no
                            // existing appendix, the new TK1 ID and the worker record.
                            sv.SavePhuLuc(model.ListTK1TS_PhuLuc_595.FirstOrDefault(), null, newTK1.ID, CotLaoDongNS);

                        }
                    }
                    else
                    {
                        //trường hợp sửa luôn sửa tk1 nếu tìm thấy
                        model.ConvertOneParent(modelD03, maPropertyDefault.NameProperty(x => x.ID));
                        modelD03.ID_D03TS_STR = stt;

                        //Trường hợp dữ liệu import chưa đúng hoặc
                        var modelTK1 = _itkD03Lt1.Getbykey(model.IDTk1);
                        // When no TK1 record matches IDTk1, only the D03 row is updated and no
                        // appendix is saved.
                        if (modelTK1 != null)
                        {
                            model.ConvertOneParent(modelTK1, maPropertyDefault.NameProperty(x => x.ID));


                            var sv = new TK1TS_Model_595_Service(dot_ke_khai);
                            sv.ChuyenMaThanhTen(modelTK1);

                            modelD03.ID_D03TS_STR = stt;
                            modelTK1.ID_TK1TS_STR = stt;
                            modelTK1.amnd_type = model.Tk1_Save //kiểu cập nhật
                                ? (int?)ESave.Add
                                : (int?)ESave.Update; //thì EKieuCapNhat.Insert ngược lại EKieuCapNhat.Normal

                            _itkD03Lt1.Update(modelTK1);
                            // The appendix is saved only when the row has one. The stored appendix
                            // with the same ID, if found, is passed along with it.
                            if (model.ListTK1TS_PhuLuc_595.FirstOrDefault() != null)
                            {
                                var p = _itkD03Lt1Pl.Getbykey(model.ListTK1TS_PhuLuc_595.FirstOrDefault().ID);
                                sv.SavePhuLuc(model.ListTK1TS_PhuLuc_595.FirstOrDefault(), p, modelTK1.ID, CotLaoDongNS);
                            }
                        }

                        // The D03 row is written after its TK1 record and appendix.
                        _itkD03Ts.Update(modelD03);

                    }

                    // Commits every 100 rows and opens a new transaction only when rows remain.
                    // With 250 rows, commits fall at 100, 200 and, after the loop, 250. With 200
                    // rows, the second commit ends the work and the check after the loop is
                    // skipped, since 200 % 100 is 0.
                    if (updateCount % 100 == 0)
                    {
                        _itkD03Ts.CommitTran(_Transaction);
                        if (updateCount < lstD03Ts595.Count)
                        {
                            _Transaction = _itkD03Ts.BeginTran();
                        }
                    }
                }
                // Commits the last partial batch, or, when the list is empty, the transaction
                // holding UpdateInfo and the deletions.
                if (updateCount == 0 || updateCount % 100 != 0)
                {
                    _itkD03Ts.CommitTran(_Transaction);
                }
                result = ESave.Success;
            }
            catch (Exception ex)
            {
                _itkD03Ts.RolbackTran(_Transaction);
                LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
                result = ESave.Error;
                _success = false;
            }
            message = result.GetDescription(); // trả về tin nhắn nếu cần
            return _success;
        }

        /// <summary>
        /// Writes the period's other info. The record GetInfoByDotID returns for the period is
        /// overwritten, or a new one is created when none exists. Always returns true; failures
        /// throw to the caller, which for Update means a rollback.
        /// </summary>
        public override bool UpdateInfo(object info, object tran)
        {
            var newModel = ((D03TS_ThongTinKhac_595)info).CloneObject();
            // The period ID is read by reflection as a string property named ID. A period without
            // that property, or a value that is not a GUID, throws here.
            var ID = new Guid((string)dot_ke_khai.GetType().GetProperty("ID").GetValue(dot_ke_khai, null));
            var isNew = false;
            D03TS_ThongTinKhac_595 _Model = _itkD03Ts1.GetInfoByDotID(ID, 0, 0);// lấy lịch sử update hoặc thêm mới gần nhất
            if (_Model == null)
            {
                isNew = true;
            }

            if (isNew)
            {
                _Model = new D03TS_ThongTinKhac_595();
                // After copying, the new record gets a fresh ID and this period's ID.
                newModel.ConvertOneParent(_Model, false, maPropertyDefault.NameProperty(x => x.ID));
                _Model.ID = Guid.NewGuid();
                _Model.dot_ke_khai_id = ID;
                _itkD03Ts1.CreateNew(_Model);
            }
            else
            {
                newModel.ConvertOneParent(_Model, false, maPropertyDefault.NameProperty(x => x.ID), nameof(D03TS_ThongTinKhac_595.dot_ke_khai_id));
                _itkD03Ts1.Update(_Model);
            }
            return true;
        }

        /// <summary>
        /// Deletes the period's D03 rows, other info and TK1 rows for the given unit inside one
        /// transaction of its own. On any exception it rolls back, logs and returns false.
        /// </summary>
        public override bool DeleteAll(string idDonVi, object transaction)
        {
            var id = new Guid((string)dot_ke_khai.GetType().GetProperty("ID").GetValue(dot_ke_khai, null));
            var _Transaction = _itkD03Ts.BeginTran();
            try
            {
                _itkD03Ts.DeleteByDotID(id, idDonVi);
                _itkD03Ts1.DeleteByDotID(id, idDonVi);
                _itkD03Lt1.DeleteByDotID(id, idDonVi);
                _itkD03Ts.CommitTran(_Transaction);
                return true;
            }
            catch (Exception ex)
            {
                _itkD03Ts.RolbackTran(_Transaction);
                LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
                return false;
            }
        }

        /// <summary>
        /// Category keys are 1 for appendix IDs, 2 for appendix member IDs and 0 for D03 row IDs.
        /// For key 0, TK1 records whose reference_id is in the list are deleted first, then the D03
        /// rows, and the result of that last delete is returned. A null dsId throws.
        /// </summary>
        public override bool Delete(Dictionary<int, List<Guid>> dsId, object transaction)
        {
            //xóa phụ lục tk1
            if (dsId.ContainsKey(1))
                FX.Core.IoC.Resolve<ItkTK1TS_PhuLuc_595Service>().DeleteByListID(dsId[1]);

            //xóa thành viên của phụ lục
            if (dsId.ContainsKey(2))
                FX.Core.IoC.Resolve<ItkTK1TS_ThanhVien_595Service>().DeleteByListID(dsId[2]);

            //xóa tờ khai 1
            if (dsId.ContainsKey(0))
            {
                //xóa danh sách tk1
                _itkD03Lt1.DeleteByReference_Id(dsId[0]);

                //xóa danh sách d03
                return _itkD03Ts.DeleteByListID(dsId[0]);
            }
            // Reached only when key 0 is absent.
            return true;
        }

        #region Import Excel

        /// <summary>
        /// Builds the new grid list, starting from dataGrid or an empty list. When add_new is
        /// false, every current row ID is queued for deletion and the list is cleared, so imported
        /// rows replace it. Otherwise imported rows are appended after the existing ones.
        /// </summary>
        public override object ImportExcel(DataTable dataTable, object dataGrid, bool add_new,
            Action<int> updateProcess = null, DataSet dataTable_PhuLuc = null)
        {
            var lstD03TsModel =
                (dataGrid != null ? ((List<D03TS_LaoDong_595_Model>)dataGrid).CloneObject() : new List<D03TS_LaoDong_595_Model>());
            if (!add_new)
            {
                AddDictoryDelete(lstD03TsModel.Select(x => x.ID).ToList());
                lstD03TsModel.Clear();
            }
            lstD03TsModel.AddRange((List<D03TS_LaoDong_595_Model>)Import_Convert_NSLaoDong(dataTable, updateProcess, dataTable_PhuLuc));
            return lstD03TsModel;
        }

        #endregion
        #endregion

        #region copy data

        /// <summary>
        /// Follows the same replace-or-append rule as ImportExcel, with rows taken from LoadData
        /// for the period named by id_dot_sao_chep.
        /// </summary>
        public override object CopyData(string id_dot_sao_chep, object dataGrid, bool add_new)
        {
            List<D03TS_LaoDong_595_Model> LaoDongModelCopyList = dataGrid != null ? ((List<D03TS_LaoDong_595_Model>)dataGrid).CloneObject() : new List<D03TS_LaoDong_595_Model>();
            if (!add_new)
            {
                AddDictoryDelete(LaoDongModelCopyList.Select(x => x.ID).ToList());
                LaoDongModelCopyList.Clear();
            }

            LaoDongModelCopyList.AddRange((List<D03TS_LaoDong_595_Model>)LoadData(id_dot_sao_chep, false));
            return LaoDongModelCopyList;
        }




        #endregion
    }
}
