/*
 * Saves and removes the C70a-HD data of the current declaration batch. UpdateInfo writes the
 * batch's other-information record, inserting it when missing, and then, in a separately guarded
 * step, writes the print-setting record keyed by the batch ID. ConvertNhanSu maps staff rows onto
 * C70a-HD rows. CopyData builds a grid from another batch and can first pass the current rows' IDs
 * under key 0. Delete removes the rows listed under key 0 together with their eleven kinds of
 * attached content. DeleteAll clears every C70a-HD table for the batch and a unit inside one
 * transaction. UpdateInfo and DeleteAll parse dot_ke_khai.ID, so the batch must be set first.
 */
using System.Collections.Generic;
using System.Linq;
using JALRERO.Core595.Domain.C70aHD;
using JALRERO.Core595.Model;
using JALRERO.Interfaces595;
using FX.Core;
using System;

namespace JALRERO.Service595.Model
{
    public partial class C70aHD_Model_595_Service: BaseModel
    {

        /// <summary>
        /// Returns true whenever the first region completes. A failure in the print-setting region
        /// is only logged, while a failure in the first region propagates to the caller.
        /// </summary>
        public override bool UpdateInfo(object info, object transaction)
        {
            #region Thông tin khác

            // The cast throws InvalidCastException when info is of any other type.
            var data = (C70aHD_ThongTinKhac_595)info;

            var id_dot_ke_khai = new Guid(dot_ke_khai.ID);
            // A null result means the batch has no such record yet, which selects the insert path
            // below.
            var item = ItkC70aHD_ThongTinKhac_595Service.GetInfoByDotID(id_dot_ke_khai, 0, 0);
            // The flag records the null case before item is replaced, because afterwards item is
            // never null and could no longer tell insert from update.
            var status = false;
            if (item == null)
            {
                item = new C70aHD_ThongTinKhac_595();
                status = true;
            }

            // Copies the incoming values onto the stored or new record, naming ID and
            // dot_ke_khai_id in the call. For a new record, both are assigned right after, so it
            // always ends with a fresh Guid and this batch's ID.
            ConvertProcess.ConvertOneParent(data, item, _property_C70aHD_ThongTinKhac_595.NameProperty(x => x.ID),
                _property_C70aHD_ThongTinKhac_595.NameProperty(x => x.dot_ke_khai_id));

            if (status)
            {
                item.ID = Guid.NewGuid();
                item.dot_ke_khai_id = id_dot_ke_khai;
                ItkC70aHD_ThongTinKhac_595Service.CreateNew(item);
            }
            else
            {
                ItkC70aHD_ThongTinKhac_595Service.Update(item);
            }

            #endregion

            #region cấu hình in

            try
            {
                // The service is resolved inside the try, so a failure to resolve it lands in the
                // catch below and is only logged.
                var svt = IoC.Resolve<IcfgThongTinChungService>();
                // The print settings use the batch ID as their key: item.dot_ke_khai_id serves for
                // the lookup and, as a string, for a new record's ID.
                var cg = svt.GetEntityById(item.dot_ke_khai_id);

                var isNew = cg == null;
                cg = cg ?? new Core595.Domain.cfgThongTinChung();
                // These three values are set on both paths, so an existing setting record is
                // overwritten with the form's current choices.
                cg.QuanLy_DeNghiHuongCheDoOmDauNgaySinhRang = data.QuanLy_DeNghiHuongCheDoOmDauNgaySinhRang;
                cg.IsSignDigital = data.IsSignDigital;
                cg.IsSignDigitalCCCD = data.IsSignDigitalCCCD;

                if (isNew)
                {
                    cg.ID = item.dot_ke_khai_id.ToString();
                    // A new record gets fixed status and form-code strings and empty note, signer
                    // and title fields.
                    cg.TrangThai = "TRANG_THAI_TAO_MOI";
                    cg.MaToKhai = "MA_TO_KHAI";
                    cg.NgayCapNhat = DateTime.Now;
                    cg.dot_ke_khai_id = item.dot_ke_khai_id;
                    cg.GhiChu = "";
                    cg.NguoiKy = "";
                    cg.ChucVu = "";
                    svt.CreateNew(cg);
                }
                else
                {
                    // An existing record only has its status and update time changed besides the
                    // three copied values.
                    cg.TrangThai = "TRANG_THAI_CAP_NHAT";
                    cg.NgayCapNhat = DateTime.Now;
                    svt.Update(cg);
                }
            }
            catch (Exception ex)
            {
                // Because the exception stops here, the method still returns true when the print
                // settings were not saved.
                LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
            }

            #endregion

            return true;
        }

        /// <summary>
        /// Produces one C70a-HD row per staff row, in the same order. An empty list gives an empty
        /// result.
        /// </summary>
        public override object ConvertNhanSu(List<NsLaoDongModel> list)
        {
            var items = new List<C70aHD_595_Model>();
            foreach (var news in list)
            {
                var c70AhD595Model = new C70aHD_595_Model();
                ConvertNhanSu(news, c70AhD595Model);
                // Only for the regime code produced for TroCapThaiSanNghi does a null
                // PhauThuatThai32 become an empty string. An empty value stays as it is, and other
                // regimes keep null.
                if (string.IsNullOrEmpty(c70AhD595Model.PhauThuatThai32) && c70AhD595Model.LoaiCheDo == CheDoLDEnum.TroCapThaiSanNghi.TKhug(7096))
                {
                    c70AhD595Model.PhauThuatThai32 = "";
                }

                items.Add(c70AhD595Model);
            }
            return items;
        }

        public override object ConvertNhanSu(NsLaoDongModel nsLaoDongModel, object item)
        {
            var c70AhD595Model = (C70aHD_595_Model) item;
            // After the bulk copy, ID is forced to the staff row's ID, while NgaySinh and HoTen
            // take the staff values only where the copy left them null.
            ConvertProcess.ConvertOneParent(nsLaoDongModel, c70AhD595Model);
            c70AhD595Model.ID = nsLaoDongModel.ID;
            c70AhD595Model.NgaySinh = c70AhD595Model.NgaySinh ?? nsLaoDongModel.NgaySinh;
            c70AhD595Model.HoTen = c70AhD595Model.HoTen ?? nsLaoDongModel.HoTen;
            return c70AhD595Model;
        }

        /// <summary>
        /// Example: a grid of 3 rows with add_new false passes those 3 IDs on and returns only the
        /// rows loaded from id_dot_sao_chep. With add_new true, it returns the 3 cloned rows
        /// followed by the loaded ones.
        /// </summary>
        public override object CopyData(string id_dot_sao_chep, object dataGrid, bool add_new)
        {
            List<C70aHD_595_Model> items;
            if (dataGrid == null)
            {
                items = new List<C70aHD_595_Model>();
            }
            else
            {
                items = ObjectUtil.CloneObject((List<C70aHD_595_Model>)dataGrid);
            }

            if (!add_new)
            {
                // Key 0 is the key Delete reads its C70a-HD IDs from.
                AddDictoryDelete(items.Select(x => x.ID).ToList(), 0);
                items.Clear();
            }

            // The result of LoadData is cast to a list of C70a-HD rows, so a result of another
            // type throws here.
            items.AddRange((List<C70aHD_595_Model>)LoadData(id_dot_sao_chep, false));
            return items;
        }

        /// <summary>
        /// Does nothing and returns true when dsId is null or has no entry under key 0. Otherwise
        /// it returns the parent list delete's result, or false after logging when any call throws.
        /// </summary>
        public override bool Delete(Dictionary<int, List<Guid>> dsId, object transaction)
        {
            try
            {
                if (dsId != null && dsId.ContainsKey(0) && dsId.Count > 0)
                {
                    // For each ID, the eleven kinds of attached content are deleted by that
                    // C70a-HD ID before the parent rows are deleted as one list.
                    foreach (Guid id in dsId[0])
                    {
                        ItkGCN2_NoiDung_595Service.DeleteByIDC70a(id);
                        ItkGCS_NoiDung_595Service.DeleteByIDC70a(id);
                        ItkGDYK_NoiDung_595Service.DeleteByIDC70a(id);
                        ItkGKSTL_NoiDung_595Service.DeleteByIDC70a(id);
                        ItkGKTTL_NoiDung_595Service.DeleteByIDC70a(id);
                        ItkNNC_NoiDung_595Service.DeleteByIDC70a(id);
                        ItkTDGDT_NoiDung_595Service.DeleteByIDC70a(id);
                        ItkTTBA_NoiDung_595Service.DeleteByIDC70a(id);
                        ItkTTMTH_NoiDung_595Service.DeleteByIDC70a(id);
                        ItkXNDT_NoiDung_595Service.DeleteByIDC70a(id);
                        ItkGRV_NoiDung_595Service.DeleteByIDC70a(id);
                    }
                    return ItkC70aHD_595Service.DeleteByListID(dsId[0]);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Opens its own transaction on the C70a-HD service. It commits after all thirteen deletes
        /// and returns true, or rolls back and returns false when any of them throws.
        /// </summary>
        public override bool DeleteAll(string idDonVi, object transaction)
        {
            // Parsed before the try, so a malformed batch ID throws to the caller instead of
            // returning false.
            var id_dot_ke_khai = new Guid(dot_ke_khai.ID);
            var tr = ItkC70aHD_595Service.BeginTran();
            try
            {
                ItkC70aHD_595Service.DeleteByDotID(id_dot_ke_khai, idDonVi);
                ItkC70aHD_ThongTinKhac_595Service.DeleteByDotID(id_dot_ke_khai, idDonVi);
                ItkGCN2_NoiDung_595Service.DeleteByDotID(id_dot_ke_khai, idDonVi);
                ItkGCS_NoiDung_595Service.DeleteByDotID(id_dot_ke_khai, idDonVi);
                ItkGDYK_NoiDung_595Service.DeleteByDotID(id_dot_ke_khai, idDonVi);
                ItkGKSTL_NoiDung_595Service.DeleteByDotID(id_dot_ke_khai, idDonVi);
                ItkGKTTL_NoiDung_595Service.DeleteByDotID(id_dot_ke_khai, idDonVi);
                ItkNNC_NoiDung_595Service.DeleteByDotID(id_dot_ke_khai, idDonVi);
                ItkTDGDT_NoiDung_595Service.DeleteByDotID(id_dot_ke_khai, idDonVi);
                ItkTTBA_NoiDung_595Service.DeleteByDotID(id_dot_ke_khai, idDonVi);
                ItkTTMTH_NoiDung_595Service.DeleteByDotID(id_dot_ke_khai, idDonVi);
                ItkXNDT_NoiDung_595Service.DeleteByDotID(id_dot_ke_khai, idDonVi);
                ItkGRV_NoiDung_595Service.DeleteByDotID(id_dot_ke_khai, idDonVi);
                ItkC70aHD_595Service.CommitTran(tr);
                return true;
            }
            catch (Exception ex)
            {
                ItkC70aHD_595Service.RolbackTran(tr);
                LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
                return false;
            }
        }
    }
}
