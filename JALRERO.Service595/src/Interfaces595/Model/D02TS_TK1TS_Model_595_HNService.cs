/*
 * Saves and loads a list of labor records in which each record pairs one D02 row with one TK1 row,
 * linked by the TK1 row's reference_id. Update writes the general info and removes deleted rows.
 * For each incoming model it then updates the linked personnel record and either creates a new
 * D02/TK1 pair or updates the stored pair, committing every 100 records. LoadData reads a period's
 * D02 and TK1 rows, joins them on reference_id into models, and either keeps the stored IDs or
 * hands out fresh ones. All transactions go through the D02 labor service, and the inherited
 * dot_ke_khai must be set before Update, DeleteAll, or a LoadData call with a null period.
 */
using JALRERO.Core595;
using JALRERO.Core595.Base;
using JALRERO.Core595.DanhMuc;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.D02_TS;
using JALRERO.Core595.Domain.TK1_TS;
using JALRERO.Core595.Model;
using JALRERO.Enum;
using JALRERO.Interfaces595;
using JALRERO.Interfaces595.Base;
using FX.Core;
using LORSANIA.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace JALRERO.Interfaces595.Model
{
    /// <summary>
    /// Overrides the base D02 model service so that every save, delete and load also covers the
    /// paired TK1 rows and their appendices, and relies on the inherited dot_ke_khai, modelLaoDong
    /// and UpdateInfo.
    /// </summary>
    [Serializable]
    public class D02TS_TK1TS_Model_595_HNService : D02TS_Model_595_HNService
    {
        /// <summary>
        /// Resolves every collaborating service from the FX.Core IoC container, so the class can be
        /// built without arguments.
        /// </summary>
        public D02TS_TK1TS_Model_595_HNService()
        {
            d02LaoDongService = FX.Core.IoC.Resolve<ItkD02TS_LaoDong_595Service>();
            d02ThongTinKhacService = FX.Core.IoC.Resolve<ItkD02TS_ThongTinKhac_595Service>();
            tk1LaoDongService = FX.Core.IoC.Resolve<ItkTK1TS_LaoDong_595Service>();
            tk1PhuLucService = FX.Core.IoC.Resolve<ItkTK1TS_PhuLuc_595Service>();
            tk1ThanhVienService = FX.Core.IoC.Resolve<ItkTK1TS_ThanhVien_595Service>();
            dmLoaiGiayToService = FX.Core.IoC.Resolve<IdmLoaiGiayToService>();
            dmDanTocService = FX.Core.IoC.Resolve<IdmDanTocService>();
            dmTinhService = FX.Core.IoC.Resolve<IdmTinhService>();
            dmHuyenService = FX.Core.IoC.Resolve<IdmHuyenService>();
            dmXaService = FX.Core.IoC.Resolve<IdmXaService>();
            dmQuocGiaService = FX.Core.IoC.Resolve<IdmQuocGiaService>();
            dmQuanHeService = FX.Core.IoC.Resolve<IdmQuanHeService>();
            dmBenhVienService = FX.Core.IoC.Resolve<IdmBenhVienService>();
            dmThonXomService = FX.Core.IoC.Resolve<IdmThonXomService>();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the services exist first, then stores the
        /// period whose ID and to_chuc_id are read by Update, DeleteAll and LoadData.
        /// </summary>
        public D02TS_TK1TS_Model_595_HNService(JALRERO.Core595.Domain.tkDotKeKhai tkDotKeKhai) : this()
        {
            dot_ke_khai = tkDotKeKhai;
        }


        /// <summary>
        /// Besides D02 rows, this service begins, commits and rolls back every transaction used in
        /// this class.
        /// </summary>
        private ItkD02TS_LaoDong_595Service d02LaoDongService;
        private ItkD02TS_ThongTinKhac_595Service d02ThongTinKhacService;
        private ItkTK1TS_LaoDong_595Service tk1LaoDongService;
        private ItkTK1TS_PhuLuc_595Service tk1PhuLucService;
        private ItkTK1TS_ThanhVien_595Service tk1ThanhVienService;

        private IdmLoaiGiayToService dmLoaiGiayToService;
        private IdmDanTocService dmDanTocService;
        private IdmTinhService dmTinhService;
        private IdmHuyenService dmHuyenService;
        private IdmXaService dmXaService;
        private IdmQuocGiaService dmQuocGiaService;
        private IdmQuanHeService dmQuanHeService;
        private IdmBenhVienService dmBenhVienService;
        private IdmThonXomService dmThonXomService;


        /// <summary>
        /// Returns true with the eUpdate description in message on success; on any exception it
        /// logs and returns false with the eError description. lstUpdate must be a
        /// List&lt;D02TS_LaoDong_595_HN_Model&gt;, otherwise the cast throws inside the try and
        /// takes the failure path.
        /// </summary>
        public override bool Update(Dictionary<int, List<Guid>> deletedId, object lstUpdate, object info
    , object transaction, out string message, Action<int> updateProcess = null)
        {
            ESave eSave = ESave.eError;
            bool result = true;
            // UpdateInfo and Delete run inside this first transaction, so they are committed
            // together with the first batch of up to 100 records.
            object TRAN = d02LaoDongService.BeginTran();
            try
            {

                // thông tin chung
                UpdateInfo(info, TRAN);
                //xóa những thằng bị xóa
                Delete(deletedId, TRAN);
                //cập nhật thông tin lao động

                int dem = 0;
                List<D02TS_LaoDong_595_HN_Model> dsLaoDong = ((List<D02TS_LaoDong_595_HN_Model>)lstUpdate).CloneObject();
                foreach (D02TS_LaoDong_595_HN_Model laoDongMod in dsLaoDong)
                {
                    // The two phone fields fill each other. d prefers Dienthoai_LH and falls back
                    // to SoDienThoai, then each empty field takes d. Example: Dienthoai_LH "" and
                    // SoDienThoai "0901" both end up "0901"; if both are empty, both stay empty.
                    string d = laoDongMod.Dienthoai_LH;
                    if (string.IsNullOrEmpty(d))
                    {
                        d = laoDongMod.SoDienThoai;
                    }
                    laoDongMod.Dienthoai_LH = string.IsNullOrEmpty(laoDongMod.Dienthoai_LH) ? d : laoDongMod.Dienthoai_LH;
                    laoDongMod.SoDienThoai = string.IsNullOrEmpty(laoDongMod.SoDienThoai) ? d : laoDongMod.SoDienThoai;
                    bool isCreateD02 = false;
                    // When no D02 row has key IDD02, a new D02/TK1 pair is created. LoadData for
                    // another period hands out fresh IDD02 values, so those records always take
                    // this path.
                    D02TS_LaoDong_595 oldD02 = d02LaoDongService.Getbykey(laoDongMod.IDD02);

                    if (oldD02 == null)
                    {
                        isCreateD02 = true;
                    }

                    // STT is the record's 1-based position in the incoming list. dem is only
                    // incremented at the batch check below, so the first record gets "1".
                    string STT = (dem + 1).ToString();

                    NsLaoDongModel nsLaoDongModel = new NsLaoDongModel();
                    // Copies the model into a personnel model, skipping ID and amnd_state, then
                    // points it at ID_LaoDong_595 and the period's organisation. The resulting
                    // nsLaoDongModel.ID is written into both the D02 and the TK1 rows.
                    ConvertProcess.ConvertOneParent(laoDongMod, nsLaoDongModel,
                        maPropertyDefault.NameProperty((NsLaoDongModel model) => model.ID),
                        maPropertyDefault.NameProperty((NsLaoDongModel model) => model.amnd_state)
                        );
                    nsLaoDongModel.ToChucID = dot_ke_khai.to_chuc_id;
                    nsLaoDongModel.ID = laoDongMod.ID_LaoDong_595;
                    modelLaoDong.UpdateNhanSuAndSearch(nsLaoDongModel);
                    //chuyển mã thành tên ngay khi save, tránh tình trạng tỉnh huyện nào hôm 
                    if (isCreateD02)
                    {
                        // Both rows are filled from the same model, and only the TK1 row gets
                        // codes turned into names. Each row gets a new Guid, and tk1.reference_id
                        // points at d02.ID; LoadData joins on this link and Delete removes by it.
                        D02TS_LaoDong_595 d02 = new D02TS_LaoDong_595();
                        TK1TS_LaoDong_595 tk1 = new TK1TS_LaoDong_595();

                        ConvertProcess.ConvertOneParent(laoDongMod, d02);
                        ConvertProcess.ConvertOneParent(laoDongMod, tk1);
                        TK1TS_Model_595_Service replaceTSService = new TK1TS_Model_595_Service(dot_ke_khai);
                        replaceTSService.ChuyenMaThanhTen(tk1);

                        d02.ID = Guid.NewGuid();
                        d02.dot_ke_khai_id = new Guid(dot_ke_khai.ID);

                        tk1.ID = Guid.NewGuid();
                        tk1.reference_id = d02.ID;
                        tk1.dot_ke_khai_id = new Guid(dot_ke_khai.ID);
                        d02.ID_D02TS_STR = STT;
                        tk1.ID_TK1TS_STR = STT;
                        d02.ID_LaoDong_595 = nsLaoDongModel.ID;
                        tk1.ID_LaoDong_595 = nsLaoDongModel.ID;
                        d02LaoDongService.CreateNew(d02);
                        tk1LaoDongService.CreateNew(tk1);
                        // Only the model's first appendix is saved, with null as the old appendix
                        // because the TK1 row is new.
                        replaceTSService.SavePhuLuc(laoDongMod.ListTK1TS_PhuLuc_595.FirstOrDefault(), null, tk1.ID, nsLaoDongModel);
                    }
                    else
                    {

                        // Copies the model onto the stored D02 row except ID, so the row keeps its
                        // stored key.
                        ConvertProcess.ConvertOneParent(laoDongMod, oldD02, maPropertyDefault.NameProperty((NsLaoDongModel model) => model.ID));
                        oldD02.ID_D02TS_STR = STT;
                        // When no TK1 row has key IDTk1, only the D02 row is updated, and no TK1
                        // row or appendix is written for this record.
                        TK1TS_LaoDong_595 tk1 = tk1LaoDongService.Getbykey(laoDongMod.IDTk1);
                        if (tk1 != null)
                        {
                            // Besides ID, the "ID_LDV_Updating" property is skipped, so the stored
                            // TK1 row keeps its own value.
                            ConvertProcess.ConvertOneParent(laoDongMod, tk1,
                                maPropertyDefault.NameProperty((NsLaoDongModel model) => model.ID),
                                "ID_LDV_Updating"
                            );
                            TK1TS_Model_595_Service replaceTSService = new TK1TS_Model_595_Service(dot_ke_khai);
                            replaceTSService.ChuyenMaThanhTen(tk1);
                            // reference_id is reset to the D02 row's ID on every update, which
                            // keeps the pair joined in LoadData.
                            tk1.reference_id = oldD02.ID; //Mới sửa vì thêm 1 lao động mới, click nút sửa liền thì nó bị trùng lặp thông tin 

                            oldD02.ID_D02TS_STR = STT;
                            tk1.ID_TK1TS_STR = STT;
                            oldD02.ID_LaoDong_595 = nsLaoDongModel.ID;
                            tk1.ID_LaoDong_595 = nsLaoDongModel.ID;
                            tk1LaoDongService.Update(tk1);
                            TK1TS_PhuLuc_595_Model phuLuc = laoDongMod.ListTK1TS_PhuLuc_595.FirstOrDefault();
                            if (phuLuc != null)
                            {
                                // The stored appendix is looked up by the model appendix's ID;
                                // when none is found, SavePhuLuc gets null as the old value.
                                TK1TS_PhuLuc_595 phuLucOld = tk1PhuLucService.Getbykey(phuLuc.ID);
                                replaceTSService.SavePhuLuc(phuLuc, phuLucOld, tk1.ID, nsLaoDongModel);
                            }
                        }

                        d02LaoDongService.Update(oldD02);
                    }

                    // Commits after every 100th record and opens a new transaction only if records
                    // remain. Example with 250 records: commits at 100 and 200, and the last 50
                    // are committed at the check below. With exactly 200 records, no transaction
                    // is opened after 200 and the check below is false, so nothing is committed
                    // twice.
                    if (++dem % 100 == 0)
                    {
                        d02LaoDongService.CommitTran(TRAN);
                        if (dem < dsLaoDong.Count)
                        {
                            TRAN = d02LaoDongService.BeginTran();
                        }

                    }
                }

                // dem == 0 covers an empty list, which still commits the transaction holding
                // UpdateInfo and Delete.
                if (dem == 0 || dem % 100 != 0)
                {
                    d02LaoDongService.CommitTran(TRAN);
                }

                eSave = ESave.eUpdate;
            }
            catch (Exception ex)
            {
                // Only the open batch is rolled back; batches of 100 already committed stay saved.
                d02LaoDongService.RolbackTran(TRAN);
                ex.LogExceptionToFile();
                eSave = ESave.eError;
                result = false;
            }
            message = eSave.GetDescription();
            return result;

        }


        /// <summary>
        /// Keys are ETableName values cast to int. Appendix and member IDs are deleted through
        /// freshly resolved services. For D02 IDs, TK1 rows are removed both by reference and by ID
        /// before the D02 rows, and the result of the D02 deletion is returned. When that key is
        /// absent, the method returns true.
        /// </summary>
        public override bool Delete(Dictionary<int, List<Guid>> dsId, object transaction)
        {
            if (dsId.ContainsKey((int)ETableName.eTK1TS_PhuLuc))
            {
                var objService = FX.Core.IoC.Resolve<ItkTK1TS_PhuLuc_595Service>();
                objService.DeleteByListID(dsId[(int)ETableName.eTK1TS_PhuLuc]);
            }
            if (dsId.ContainsKey((int)ETableName.eTK1TS_ThanhVien))
            {
                var objService = FX.Core.IoC.Resolve<ItkTK1TS_ThanhVien_595Service>();
                objService.DeleteByListID(dsId[(int)ETableName.eTK1TS_ThanhVien]);
            }

            if (dsId.ContainsKey((int)ETableName.eD02TS_LaoDong))
            {

                // TK1 rows whose reference_id is one of these D02 IDs are removed, so no TK1 row
                // is left pointing at a deleted D02 row.
                tk1LaoDongService.DeleteByReference_Id(dsId[(int)ETableName.eD02TS_LaoDong]);
                tk1LaoDongService.DeleteByListID(dsId[(int)ETableName.eD02TS_LaoDong]);
                return d02LaoDongService.DeleteByListID(dsId[(int)ETableName.eD02TS_LaoDong]);
            }
            return true;
        }


        /// <summary>
        /// Xóa dữ liệu trong D02, TK1 theo Đợt kê khai hoặc theo Đợt kê khai và Đơn vị
        /// </summary>
        /// <param name="idDonVi"></param>
        /// <returns></returns>
        public override bool DeleteAll(string idDonVi, object transaction)
        {
            // dot_ke_khai.ID must parse as a Guid; this parse runs before the try, so a bad value
            // throws to the caller instead of returning false.
            Guid dotKeKhai_ID = new Guid(dot_ke_khai.ID);

            // All three deletions for the period, narrowed to idDonVi, share one transaction, and
            // any failure rolls back all of them and returns false.
            var objTran = d02LaoDongService.BeginTran();
            try
            {
                d02LaoDongService.DeleteByDotID(dotKeKhai_ID, idDonVi);
                //xóa tk1 cũng xóa phụ lục
                d02ThongTinKhacService.DeleteByDotID(dotKeKhai_ID, idDonVi);

                tk1LaoDongService.DeleteByDotID(dotKeKhai_ID, idDonVi);

                d02LaoDongService.CommitTran(objTran);
            }
            catch (Exception ex)
            {
                d02LaoDongService.RolbackTran(objTran);
                ex.LogExceptionToFile();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Load dữ liệu của TK1 (nếu TK1.ID = Guid.empty thì chưa kê khai D02), việc tạo mã lao động đã được thực hiện lúc save D02, nên ở đây tránh làm phức tạp mã lao động ko tạo lại mã
        /// </summary>
        /// <param name="dotKeKhai_ID"></param>
        /// <returns></returns>
        public override object LoadData(string dotKeKhai_ID, bool loadPhuLuc = false)
        {
            // Returns an empty list when the period has no D02 rows. A null dotKeKhai_ID loads the
            // current period and keeps the stored IDs; any other ID loads that period as a copy
            // with fresh IDs.
            List<D02TS_LaoDong_595_HN_Model> dSlaoDong595_Model = new List<D02TS_LaoDong_595_HN_Model>();

            Guid dot_kk_id = new Guid(dotKeKhai_ID.IsNull() ? dot_ke_khai.ID : dotKeKhai_ID);
            // Paging from 0 with int.MaxValue reads every row of the period.
            List<D02TS_LaoDong_595> d02TsLaoDong595S = d02LaoDongService.GetDataByDotID(dot_kk_id, 0, int.MaxValue);
            List<TK1TS_LaoDong_595> tk1TsLaoDong595S = tk1LaoDongService.GetDataByDotID(dot_kk_id, 0, int.MaxValue);

            if (d02TsLaoDong595S.Count > 0)
            {
                int dem = 1;
                dSlaoDong595_Model = new List<D02TS_LaoDong_595_HN_Model>();

                foreach (D02TS_LaoDong_595 d02TsLaoDong595 in d02TsLaoDong595S)
                {
                    D02TS_LaoDong_595_HN_Model d02TsLaoDong595HnModel = new D02TS_LaoDong_595_HN_Model();
                    ConvertProcess.ConvertOneParent(d02TsLaoDong595, d02TsLaoDong595HnModel, maPropertyDefault.NameProperty((NsLaoDongModel model) => model.ID));

                    // Each D02 row is joined to the first TK1 row whose reference_id equals its
                    // ID.
                    TK1TS_LaoDong_595 tk1TsLaoDong595 = tk1TsLaoDong595S.FirstOrDefault(c => c.reference_id == d02TsLaoDong595.ID);
                    if (tk1TsLaoDong595 != null)
                    {
                        ConvertProcess.ConvertOneParent(tk1TsLaoDong595, d02TsLaoDong595HnModel, maPropertyDefault.NameProperty((NsLaoDongModel model) => model.ID));
                    }
                    // Called for every D02 row, whether or not a TK1 row matched.
                    Add_NhanSu_Select(d02TsLaoDong595.ID_LaoDong_595);

                    if (tk1TsLaoDong595 != null)
                    {
                        d02TsLaoDong595HnModel.IDTk1 = tk1TsLaoDong595.ID;
                    }

                    // With the current period, IDD02 and IDTk1 keep their stored keys, so a later
                    // Update finds them through Getbykey and updates the rows in place.
                    if (dotKeKhai_ID.IsNull())
                    {
                        #region Data_UseForBHTK
                        //Phân đợt thì dữ liệu ID D02, TK1 lấy thẳng data trong D02, TK1
                        if (tk1TsLaoDong595 != null)
                        {
                            d02TsLaoDong595HnModel.IDTk1 = tk1TsLaoDong595.ID;
                        }

                        d02TsLaoDong595HnModel.IDD02 = d02TsLaoDong595.ID;

                        GetNsLaoDongModelByObject(d02TsLaoDong595HnModel);

                        //Đọc xong gán bằng thằng ban đầu
                        d02TsLaoDong595HnModel.ID = d02TsLaoDong595.ID;
                        #endregion
                    }
                    else
                    {
                        // Loading another period gives the appendix, each of its members, and the
                        // record new IDs. Update then sees no stored D02 row and creates a new
                        // pair, leaving the source period's rows unchanged.
                        if (tk1TsLaoDong595 != null)
                        {

                            TK1TS_PhuLuc_595_Model phuLuc = (TK1TS_PhuLuc_595_Model)modelLaoDong.GetPhuLucLaoDong(tk1TsLaoDong595.ID);
                            if (phuLuc != null)
                            {
                                phuLuc.ID = Guid.NewGuid();
                                foreach (TK1TS_ThanhVien_595_Model itemThanhVien in phuLuc.ListThanhVien_595)
                                {
                                    itemThanhVien.ID = Guid.NewGuid();
                                }
                                d02TsLaoDong595HnModel.ListTK1TS_PhuLuc_595.Add(phuLuc);
                            }

                        }

                        d02TsLaoDong595HnModel.ID = Guid.NewGuid();
                        d02TsLaoDong595HnModel.IDTk1 = Guid.NewGuid();

                        d02TsLaoDong595HnModel.IDD02 = Guid.NewGuid();
                    }

                    // NoiCapCMND gets the name of the province whose code is MaTinh_CMND, or an
                    // empty string when no province has that code.
                    if (d02TsLaoDong595HnModel.MaTinh_CMND.IsNotNull())
                    {
                        d02TsLaoDong595HnModel.NoiCapCMND = FX.Core.IoC.Resolve<IdmTinhService>().GetByMa(d02TsLaoDong595HnModel.MaTinh_CMND) != null ? FX.Core.IoC.Resolve<IdmTinhService>().GetByMa(d02TsLaoDong595HnModel.MaTinh_CMND).ten : "";
                    }

                    //Làm tròn số liệu lấy ra trên web/file xml
                    if (d02TsLaoDong595HnModel.TienLuong != null)
                        d02TsLaoDong595HnModel.TienLuong = Math.Round(d02TsLaoDong595HnModel.TienLuong.Value, 4, MidpointRounding.ToEven);
                    // Each nullable amount is rounded to 4 decimals with midpoint-to-even: a value
                    // exactly halfway such as 2.50005 becomes 2.5000, while 2.50015 becomes
                    // 2.5002. Null amounts stay null.
                    if (d02TsLaoDong595HnModel.TienLuong_DK != null)
                        d02TsLaoDong595HnModel.TienLuong_DK = Math.Round(d02TsLaoDong595HnModel.TienLuong_DK.Value, 4, MidpointRounding.ToEven);
                    if (d02TsLaoDong595HnModel.PhuCapCV != null)
                        d02TsLaoDong595HnModel.PhuCapCV = Math.Round(d02TsLaoDong595HnModel.PhuCapCV.Value, 4, MidpointRounding.ToEven);
                    if (d02TsLaoDong595HnModel.PhuCapCV_DK != null)
                        d02TsLaoDong595HnModel.PhuCapCV_DK = Math.Round(d02TsLaoDong595HnModel.PhuCapCV_DK.Value, 4, MidpointRounding.ToEven);
                    d02TsLaoDong595HnModel.ID_LaoDong_595 = d02TsLaoDong595.ID_LaoDong_595;
                    // STT is 1-based and follows the order in which GetDataByDotID returned the
                    // D02 rows.
                    d02TsLaoDong595HnModel.STT = dem;
                    dSlaoDong595_Model.Add(d02TsLaoDong595HnModel);

                    dem++;
                    try
                    {
                        // Removing the matched TK1 row stops later D02 rows from joining to it and
                        // shortens later lookups. When nothing matched, null is passed, and
                        // List<T>.Remove just returns false.
                        tk1TsLaoDong595S.Remove(tk1TsLaoDong595);
                    }
                    catch (Exception ex)
                    {
                        ex.LogExceptionToFile();
                    }
                }
            }
            return dSlaoDong595_Model;
        }

        /// <summary>
        /// Returns Guid.Empty when the model holds any appendix entries, otherwise its IDTk1. The
        /// argument must be a D02TS_LaoDong_595_HN_Model, otherwise the cast throws.
        /// </summary>
        public override Guid GetID_ByGetPhuLuc(object Object)
        {
            D02TS_LaoDong_595_HN_Model MyObj = (D02TS_LaoDong_595_HN_Model)Object;
            if (MyObj.ListTK1TS_PhuLuc_595.Count > 0)
            {
                return Guid.Empty;
            }
            else { return MyObj.IDTk1; }



        }




    }
}
