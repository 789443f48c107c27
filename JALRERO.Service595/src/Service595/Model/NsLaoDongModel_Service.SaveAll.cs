/*
 * Saves an employee with their appendix and its members, and reads employee data for export or
 * from the gateway. UpdateAll runs inside one transaction: it upserts the employee, deletes and
 * upserts the contribution periods, then hands the appendix to SavePhuLuc, rolling everything back
 * and returning false on any exception. SavePhuLucAndSearch is the variant that mirrors each
 * appendix and member write to the sync services and writes each member's stored ID back into the
 * model. GetListSyncEmployee pages employees, attaches their appendix and returns them as
 * Base64-encoded JSON along with their IDs.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using FX.Core;
using LORSANIA.Data;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Interfaces595;
using JALRERO.Utils;
using JALRERO.Core595.DanhMuc;
using DataObject;
using JALRERO.Utils.Sign;

namespace JALRERO.Service595.Model
{
    public partial class NsLaoDongModel_Service
    {

        #region PhuLuc
        /// <summary>
        /// Saves only the first appendix of the model and its members; the caller supplies the
        /// employee ID they are saved under, and the model's member list is changed in place.
        /// </summary>
        public void SavePhuLucAndSearch(NsLaoDongModel nsLaoDong, Guid ID_LaoDong_595)
        {
            PropertyDefault<TK1TS_ThanhVien_595> propertyDefault = new PropertyDefault<TK1TS_ThanhVien_595>();

            #region Nhan vien phu luc
            if (nsLaoDong != null)
            {
                TK1TS_PhuLuc_595_Model nv_phuluc = nsLaoDong.ListTK1TS_PhuLuc_595.FirstOrDefault();
                // No appendix in the model means nothing is written, not even an empty appendix.
                if (nv_phuluc == null)
                {
                    return;
                }
                // Looks up the stored appendix by employee first and falls back to the model
                // appendix's own ID, so an appendix already stored under that ID is moved onto
                // this employee instead of being created a second time.
                TK1TS_PhuLuc_595 TK1TS_PhuLuc = (TK1TS_PhuLuc_595)tk1ts_phulucService.GetByIDLaoDong(ID_LaoDong_595);
                if (TK1TS_PhuLuc == null)
                {
                    TK1TS_PhuLuc = tk1ts_phulucService.Getbykey(nv_phuluc.ID);
                }
                Guid TK1TS_PhuLucID;
                if (TK1TS_PhuLuc != null)
                {
                    // Copies the model over the stored row while keeping the stored ID; the
                    // employee link is then set and the transfer-file link cleared.
                    ConvertProcess.ConvertOneParent<TK1TS_PhuLuc_595_Model, TK1TS_PhuLuc_595>(nv_phuluc, TK1TS_PhuLuc, false, new string[] { propertyDefault.NameProperty(x => x.ID) });
                    TK1TS_PhuLucID = TK1TS_PhuLuc.ID;
                    TK1TS_PhuLuc.ID_LaoDong_595 = ID_LaoDong_595;
                    TK1TS_PhuLuc.ID_HoSoChuyen = Guid.Empty;
                    tk1ts_phulucService.Update(TK1TS_PhuLuc);
                    // Each local write is mirrored to the sync service with a converted copy:
                    // CapNhat after Update, TaoMoi after CreateNew.
                    ITK1TS_PhuLuc_595SynService.CapNhat(ConvertProcess.ConvertOneParent<TK1TS_PhuLuc_595, TK1TS_PhuLuc_595Syn>(TK1TS_PhuLuc));
                }
                else
                {
                    // A new appendix gets a fresh ID rather than the model's, and takes its file
                    // code from the employee model.
                    TK1TS_PhuLuc_595 phuLucMoi = new TK1TS_PhuLuc_595();
                    ConvertProcess.ConvertOneParent<TK1TS_PhuLuc_595_Model, TK1TS_PhuLuc_595>(nv_phuluc, phuLucMoi, false, new string[] { propertyDefault.NameProperty(x => x.ID) });
                    phuLucMoi.ID = Guid.NewGuid();
                    TK1TS_PhuLucID = phuLucMoi.ID;
                    phuLucMoi.ID_HoSoChuyen = Guid.Empty;
                    phuLucMoi.ID_LaoDong_595 = ID_LaoDong_595;
                    phuLucMoi.MaHoSo = nsLaoDong.so_ho_so;
                    tk1ts_phulucService.CreateNew(phuLucMoi);
                    ITK1TS_PhuLuc_595SynService.TaoMoi(ConvertProcess.ConvertOneParent<TK1TS_PhuLuc_595, TK1TS_PhuLuc_595Syn>(phuLucMoi));
                }
                List<TK1TS_ThanhVien_595_Model> lstTK1_TS_TV595_Model = nv_phuluc.ListThanhVien_595;
                if (lstTK1_TS_TV595_Model != null)
                {
                    // index follows the position in the model's member list, skipped members
                    // included, so the write-back at the end of the loop addresses the same
                    // element as the current foreach item.
                    int index = 0;
                    foreach (var nhanvien in lstTK1_TS_TV595_Model)
                    {
                        TK1TS_ThanhVien_595 nhanVienPhuluc = tk1ts_thanhvienService.Getbykey(nhanvien.ID);
                        // A member stored under this ID but attached to a different appendix is
                        // left untouched and gets no ID written back.
                        if (nhanVienPhuluc != null && nhanVienPhuluc.ID_PhuLuc_595 != TK1TS_PhuLucID) { index++; continue; }
                        if (nhanVienPhuluc == null)
                        {
                            // When the ID is not stored, a member of this appendix whose IDServer
                            // equals the model's ID is reused, so a member first received from the
                            // server is updated rather than added again.
                            nhanVienPhuluc = tk1ts_thanhvienService.GetByIDPhuLuc(TK1TS_PhuLucID).FirstOrDefault(t => t.IDServer == nhanvien.ID.ToString());
                        }
                        bool isNew = nhanVienPhuluc == null;
                        if (nhanVienPhuluc == null)
                        {
                            nhanVienPhuluc = new TK1TS_ThanhVien_595();
                        }
                        // ID and dot_ke_khai_id are kept out of the copy; dot_ke_khai_id is then
                        // cleared, together with the transfer-file link.
                        ConvertProcess.ConvertOneParent<TK1TS_ThanhVien_595_Model, TK1TS_ThanhVien_595>(nhanvien, nhanVienPhuluc, false, new string[] { propertyDefault.NameProperty(x => x.ID), propertyDefault.NameProperty(x => x.dot_ke_khai_id) });
                        nhanVienPhuluc.ID_PhuLuc_595 = TK1TS_PhuLucID;
                        nhanVienPhuluc.ID_LaoDong_595 = ID_LaoDong_595;
                        nhanVienPhuluc.ID_HoSoChuyen = Guid.Empty;
                        nhanVienPhuluc.dot_ke_khai_id = Guid.Empty;
                        if (isNew)
                        {
                            // A new member gets a fresh ID, so the model's ID is never used as the
                            // stored key.
                            nhanVienPhuluc.ID = Guid.NewGuid();
                            tk1ts_thanhvienService.CreateNew(nhanVienPhuluc);
                            tk1ts_ITK1TS_ThanhVien_595SynService.TaoMoi(ConvertProcess.ConvertOneParent<TK1TS_ThanhVien_595, TK1TS_ThanhVien_595Syn>(nhanVienPhuluc));
                        }
                        else
                        {
                            tk1ts_thanhvienService.Update(nhanVienPhuluc);
                            tk1ts_ITK1TS_ThanhVien_595SynService.CapNhat(ConvertProcess.ConvertOneParent<TK1TS_ThanhVien_595, TK1TS_ThanhVien_595Syn>(nhanVienPhuluc));
                        }
                        // Writes the stored member ID into the model's dot_ke_khai_id; for a new
                        // member this is the fresh ID, which lets the caller find the stored row
                        // from the model.
                        nsLaoDong.ListTK1TS_PhuLuc_595.First().ListThanhVien_595[index].dot_ke_khai_id = nhanVienPhuluc.ID;
                        index++;
                    }
                }
            }
            #endregion
        }

        #endregion

        /// <summary>
        /// Reads one page of employees of the organisation and returns them, each with its appendix
        /// when one exists, as Base64 text of a JSON list; the IDs in page order go out through
        /// lstID and the count through total. An empty page returns null with an empty lstID.
        /// </summary>
        public string GetListSyncEmployee(string tochucID, int pageIndex, int pageSize, out int total, out List<Guid> lstID)
        {
            var nhanSuService = IoC.Resolve<InsLaoDongService>();
            NsLaoDongModel_Service _serviceNhanSu = new NsLaoDongModel_Service();
            lstID = new List<Guid>();
            var listData = nhanSuService.GetListSyncEmployee(tochucID, pageIndex, pageSize, out total);
            lstID.Clear();
            List<NsLaoDongModel> lsneModel = new List<NsLaoDongModel>();
            foreach (var item in listData)
            {
                NsLaoDongModel model = new NsLaoDongModel();
                ConvertProcess.ConvertOneParent<nsLaoDong, NsLaoDongModel>(item, model, new string[0]);
                // The appendix is read through a separate instance of this service and added only
                // when it is not null.
                var lstPhuLuc = _serviceNhanSu.GetPhuLucLaoDong(model.ID);
                if (lstPhuLuc != null)
                {
                    model.ListTK1TS_PhuLuc_595.Add(lstPhuLuc);
                }
                lsneModel.Add(model);
                lstID.Add(item.ID);
            }
            if (lsneModel.Count > 0)
            {
                return StringUtil.Base64Encode(JsonUtils.Serialize<List<NsLaoDongModel>>(lsneModel));
            }
            else
            {
                return null;
            }
        }

        #region SaveAll
        /// <summary>
        /// All writes share one transaction opened on the employee service; any exception rolls it
        /// back, is logged and returns false instead of propagating. DaDongBo is set to false on
        /// every save.
        /// </summary>
        public bool UpdateAll(NsLaoDongModel nsLaoDongModel, List<Guid> dsIDThanhVienDelete, List<nsQuaTrinhDong595> listQuaTrinhDongJALRERO, List<Guid> listQuaTrinhDongDeleted)
        {
            object tran = dsInsLaoDongService.BeginTran();
            try
            {
                nsLaoDongModel.DaDongBo = false;
                nsLaoDong nsLaoDong = ConvertProcess.ConvertOneParent<NsLaoDongModel, nsLaoDong>(nsLaoDongModel);
                nsLaoDong nsLaoDongInDb = null;
                // An empty ID and an ID not found in the database both lead to an insert with a
                // fresh ID, which is also written back into the model so the later steps and the
                // caller see it.
                if (nsLaoDong.ID != Guid.Empty)
                {
                    nsLaoDongInDb = dsInsLaoDongService.Getbykey(nsLaoDong.ID);
                }
                if (nsLaoDongInDb == null)
                {
                    nsLaoDongModel.ID = nsLaoDong.ID = Guid.NewGuid();
                    dsInsLaoDongService.CreateNew(nsLaoDong);
                    InsLaoDongSynService.TaoMoi(ConvertProcess.ConvertOneParent<nsLaoDong, nsLaoDongSyn>(nsLaoDong));
                }
                else
                {
                    // An update keeps the stored ID and copies it back into the model.
                    nsLaoDongModel.ID = nsLaoDong.ID = nsLaoDongInDb.ID;
                    ConvertProcess.ConvertOneParent<nsLaoDong, nsLaoDong>(nsLaoDong, nsLaoDongInDb, false, new string[0]);
                    dsInsLaoDongService.Update(nsLaoDong);
                    InsLaoDongSynService.CapNhat(ConvertProcess.ConvertOneParent<nsLaoDong, nsLaoDongSyn>(nsLaoDong));
                }

                // Both period lists must be non-null: a foreach over null throws, which lands in
                // the catch and rolls the whole save back.
                foreach (var idQuaTrinhDong in listQuaTrinhDongDeleted)
                {
                    dsInsQuaTrinhDong595Service.Delete(dsInsQuaTrinhDong595Service.Getbykey(idQuaTrinhDong));
                }
                foreach (var quaTrinhDong in listQuaTrinhDongJALRERO)
                {
                    // Every period is attached to the saved employee, whose ID may have just been
                    // generated above.
                    quaTrinhDong.NhanSuID = nsLaoDongModel.ID;
                    if (dsInsQuaTrinhDong595Service.Getbykey(quaTrinhDong.ID) != null)
                    {
                        // Only for a period already stored: an unset start date
                        // (DateTime.MinValue) becomes one day before the current time, so a save
                        // at 10:00 gives 10:00 of the previous day. New periods keep their date
                        // and get a fresh ID.
                        if (quaTrinhDong.NgayBatDau == DateTime.MinValue)
                            quaTrinhDong.NgayBatDau = DateTime.Now.Subtract(TimeSpan.FromDays(1));
                        dsInsQuaTrinhDong595Service.Update(quaTrinhDong);
                    }
                    else
                    {
                        quaTrinhDong.ID = Guid.NewGuid();
                        dsInsQuaTrinhDong595Service.CreateNew(quaTrinhDong);
                    }
                }
                // The appendix is saved inside the same transaction and without sync mirroring,
                // before the single commit.
                SavePhuLuc(nsLaoDongModel, nsLaoDong.ID, dsIDThanhVienDelete);
                dsInsLaoDongService.CommitTran(tran);
                return true;
            }
            catch (Exception ex)
            {
                dsInsLaoDongService.RolbackTran(tran);
                LogFile.LogExceptionToFile(ex, LogFileType.NET, "");
                return false;
            }
        }
        #endregion

        #region Import From Server 

        /// <summary>
        /// Calls the gateway with the user's credentials and page; on success the Base64 payload is
        /// decoded and parsed into a page object whose employee list is returned, on any other
        /// result null. total comes from the gateway call, and exceptions go on to the caller.
        /// </summary>
        public List<NsLaoDongModel> GetEmployeeFromServer(string username, string matKhauMaHoa, int pageIndex, int pageSize, out int total)
        {
            try
            {
                var lstNsLaoDongModel = new List<NsLaoDongModel>();
                total = 0;
                var result = JALRERO.Utils.ConnectGateway.LayLaoDongTuServer(username, matKhauMaHoa, pageIndex, pageSize, out total, 1);
                if (result.OutEnum == EnumMessageReturn.Success)
                {
                    return JsonUtils.Deserialize<NsLaoDongModePaging>(StringUtil.Base64Decode((string)result.OutObject)).LstNsLaoDongModels;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return null;
        }

        #region 2018

        /// <summary>
        /// Same pattern for the pupil and student list by unit and district code: success returns
        /// the decoded list, any other result null.
        /// </summary>
        public List<HocSinh_SinhVien_HN_2018> GetListHSSV_HN_2018(string maDonVi, string maHuyen, int pageIndex, int pageSize)
        {
            try
            {
                var lstHSSV = new List<HocSinh_SinhVien_HN_2018>();
                var result = JALRERO.Utils.ConnectGateway.GetHSSV_HN_FromServer(maDonVi, maHuyen, pageIndex, pageSize);
                if (result.OutEnum == EnumMessageReturn.Success)
                {
                    return JsonUtils.Deserialize<List<HocSinh_SinhVien_HN_2018>>(StringUtil.Base64Decode((string)result.OutObject));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return null;
        }

        #endregion

        #endregion

        #region Function Private

        /// <summary>
        /// True when the text parses as an int; the lookups below use this to tell a code from a
        /// name.
        /// </summary>
        private bool TryInt(string str)
        {
            int intT = 0;
            if (int.TryParse(str, out intT))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A numeric text is taken as already being a province code and returned as is; otherwise
        /// the province is looked up by name, and an empty or unknown name gives an empty string.
        /// </summary>
        private string GetMaTinh(string tenTinh)
        {
            if (string.IsNullOrEmpty(tenTinh))
            {
                return string.Empty;
            }
            if (TryInt(tenTinh))
            {
                return tenTinh;
            }
            dmTinh tinh = dmTinhService.LayTheoTen(tenTinh, false);
            if (tinh == null)
            {
                return string.Empty;
            }
            return tinh.ma;
        }

        /// <summary>
        /// Same rule for districts, with the name lookup narrowed to the given province code.
        /// </summary>
        private string GetMaHuyen(string maTinh, string tenHuyen)
        {
            if (string.IsNullOrEmpty(tenHuyen))
            {
                return string.Empty;
            }
            if (TryInt(tenHuyen))
            {
                return tenHuyen;
            }
            dmHuyen huyen = dmHuyenService.LayTheoTen(maTinh, tenHuyen, false);
            if (huyen == null)
            {
                return string.Empty;
            }
            return huyen.ma;
        }

        #endregion
    }
}
