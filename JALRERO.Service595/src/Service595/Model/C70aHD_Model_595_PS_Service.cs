/*
 * Saves and reloads C70aHD_595 rows for one declaration period, along with eleven kinds of linked
 * content records that are keyed by the row's ID. Update opens its own transaction and applies the
 * optional info first. It then deletes the removed rows and their linked records, and upserts each
 * model, committing every 100 rows. Before each save, the model's generic condition value
 * (GiaTriLoaiDieuKien) is copied into the model property named by LoaiDieuKien. LoadData reverses
 * that copy, attaches the linked records and numbers the rows. The two LoaiDieuKien helpers use
 * reflection to match a condition name to a property of C70aHD_595_Model.
 */
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.C70aHD;
using JALRERO.Core595.Domain.GCN2;
using JALRERO.Core595.Domain.GCS;
using JALRERO.Core595.Domain.GDYK;
using JALRERO.Core595.Domain.GKSTL;
using JALRERO.Core595.Domain.GKTTL;
using JALRERO.Core595.Domain.GRV;
using JALRERO.Core595.Domain.NNC;
using JALRERO.Core595.Domain.TDGDT;
using JALRERO.Core595.Domain.TTBA;
using JALRERO.Core595.Domain.TTMTH;
using JALRERO.Core595.Domain.XNDT;
using JALRERO.Core595.DanhMuc;
using JALRERO.Core595.Model;
using JALRERO.Enum;
using JALRERO.Interfaces595;
using FX.Core;
using LORSANIA.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace JALRERO.Service595.Model
{
    /// <summary>
    /// Overrides Update, Delete and LoadData of the base 595 service, using the base's item
    /// services and its dot_ke_khai period.
    /// </summary>
    public class C70aHD_Model_595_PS_Service : C70aHD_Model_595_Service
    {

        /// <summary>
        /// Conflict loại nhóm hưởng 4.00 và 4.20
        /// </summary>
        public enum MappingColumn_LoaiNhomHuong
        {
            /// <summary>
            /// LoaiDieuKien is compared with these names through ToString. Apart from
            /// DieuKienSinhCon_PhauThuat, the helpers use the LoaiDieuKien string itself as a
            /// property name on C70aHD_595_Model.
            /// </summary>
            [Description("Điều kiện khi khám thai")]
            DieuKienKhamThai = 0,
            [Description("Tuổi thai (Số tuần)")]
            TuoiThai = 1,
            [Description("Biện pháp tránh thai")]
            BienPhapKHHGD = 2,
            [Description("Điều kiện sinh con")]
            DieuKienSinhCon = 3,
            /// <summary>
            /// No property has this name, so both helpers redirect it to the DieuKienSinhCon
            /// property and first write the string "DieuKienSinhCon" into it.
            /// </summary>
            [Description("Điều kiện sinh con và có phẫu thuật hoặc thai dưới 32 tuần")]
            DieuKienSinhCon_PhauThuat = 4,
            [Description("Ngày con chết")]
            NgayConChet = 5,
            [Description("Mã số JALRERO của người nuôi nhận dưỡng")]
            SoBHXHNND = 6,
            [Description("Ngày nhận nuôi con")]
            NgayNhanNuoi = 7,
            [Description("Cha nghỉ chăm con")]
            ChaNghiChamCon = 8,
        }

        public enum ENhomHuong
        {
            O1 = 0,
            O2 = 1,
            O3 = 2,
            T1 = 3,
            T2 = 4,
            T3 = 5,
            T4 = 6,
            T6 = 7,
            T7 = 8,
            T8 = 9,
            T10 = 10,
            T11 = 11,
            T12 = 12,
            T13 = 13,
            D101 = 14,
            D102 = 15,
            D103 = 16,
            D201 = 17,
            D202 = 18,
            D203 = 19,
            D204 = 20,
            D301 = 21,
            D302 = 22,
            D303 = 23
        }

        /// <summary>
        /// Hình thức nhận chi trả
        /// </summary>
        public enum HinhThucNhanEnum
        {
            [Description("Chi trả qua ATM")]
            ATM = 0,
            [Description("JALRERO thực hiện chi trả")]
            JALRERO = 1,
            [Description("Đại diện chi thực hiện chi trả")]
            DDCHI = 2
        }

        public C70aHD_Model_595_PS_Service(tkDotKeKhai tkDotKeKhai) : base(tkDotKeKhai)
        {
        }

        /// <summary>
        /// Returns false and logs the exception on any failure; message always carries the
        /// description of the resulting ESave value.
        /// </summary>
        public override bool Update(Dictionary<int, List<Guid>> deletedId, dynamic lstUpdate, dynamic info, dynamic transaction, out string message, Action<int> updateProcess = null)
        {
            bool result = true;
            ESave eSave = ESave.Success;
            // This transaction is opened here and replaced after each batch commit, so rollback in
            // the catch targets whichever batch is current.
            dynamic transaction2 = ItkC70aHD_595Service.BeginTran();
            try
            {
                if (info != null)
                {
                    // Info is written inside the same first transaction as the deletions and the
                    // first batch of rows.
                    UpdateInfo(info, transaction2);
                }
                // Throwing here sends control to the catch, which rolls back the info update too.
                if (!Delete(deletedId, transaction2))
                {
                    throw new Exception("Không xóa được dữ liệu C70aHD_595");
                }
                IdmNhomHuongService service = IoC.Resolve<IdmNhomHuongService>();
                List<dmNhomHuong> source = service.GetAll();
                PropertyDefault<dmNhomHuong> propDm = new PropertyDefault<dmNhomHuong>();
                int count = 0;
                // If lstUpdate is not a List<C70aHD_595_Model>, the dynamic conversion throws, and
                // Update returns false.
                List<C70aHD_595_Model> models = lstUpdate;
                foreach (C70aHD_595_Model c70aHD_595_Model in models)
                {
                    // Must run before ConvertOneParent so that the value moved out of
                    // GiaTriLoaiDieuKien is part of what gets copied to the entity.
                    ChangferData_LoaiDieuKien(c70aHD_595_Model);
                    // A model whose ID has no stored row is treated as new; rows that LoadData
                    // returned with fresh IDs land here.
                    C70aHD_595 entity = ItkC70aHD_595Service.Getbykey(c70aHD_595_Model.ID);
                    bool isNew = entity == null;
                    entity = (entity ?? new C70aHD_595());
                    // ID is excluded from the copy so an existing entity keeps its key and a new
                    // one gets the Guid assigned below.
                    string[] propNotcopy = new string[]
                    {
                        maPropertyDefault.NameProperty( nsld => nsld.ID)
                    };
                    c70aHD_595_Model.ConvertOneParent(entity, propNotcopy);
                    C70aHD_595 modelBase = c70aHD_595_Model;

                    // Stores the model's 1-based position in this list on both objects before
                    // saving; the third model, for example, gets "3".
                    modelBase.ID_C70a_595_Str = entity.ID_C70a_595_Str = (count + 1).ToString();
                    if (isNew)
                    {
                        // New rows get a fresh key and are tied to this service's period, not to
                        // any period id carried by the model.
                        entity.ID = Guid.NewGuid();
                        entity.dot_ke_khai_id = new Guid(dot_ke_khai.ID);
                        ItkC70aHD_595Service.CreateNew(entity);
                    }
                    else
                    {
                        ItkC70aHD_595Service.Update(entity);
                    }
                    // The stored key and period are copied back so UpdateCacToKhaiChungTu works
                    // with the saved row's identity.
                    c70aHD_595_Model.ID = entity.ID;
                    c70aHD_595_Model.dot_ke_khai_id = entity.dot_ke_khai_id;
                    UpdateCacToKhaiChungTu(c70aHD_595_Model);
                    count++;
                    // Commits every 100 rows. With 250 models it commits at 100 and 200, opening a
                    // new transaction each time because count is below 250, and the final 50 are
                    // committed after the loop. With exactly 200 models no transaction is opened
                    // after the second commit, and the check after the loop skips the commit.
                    if (count % 100 == 0)
                    {
                        ItkC70aHD_595Service.CommitTran(transaction2);
                        if (count < models.Count)
                        {
                            transaction2 = ItkC70aHD_595Service.BeginTran();
                        }
                    }
                }
                // Also covers an empty list, where only the info and delete work in the first
                // transaction is committed.
                if (count == 0 || count % 100 != 0)
                {
                    ItkC70aHD_595Service.CommitTran(transaction2);
                }
                eSave = ESave.Success;
            }
            catch (Exception ex)
            {
                // Only the current batch is rolled back; batches already committed at each 100
                // rows stay saved.
                ItkC70aHD_595Service.RolbackTran(transaction2);
                LogFile.LogExceptionToFile(ex);
                eSave = ESave.Error;
                result = false;
            }
            message = eSave.GetDescription();
            return result;
        }

        /// <summary>
        /// Conflict loại nhóm hưởng 4.00 và 4.20
        /// </summary>
        /// <param name="c70A_HD_model"></param>
        protected void ChangferData_LoaiDieuKien(C70aHD_595_Model c70A_HD_model)
        {
            PropertyDefault<C70aHD_595_Model> propInfo = new PropertyDefault<C70aHD_595_Model>();
            string value = string.Empty;
            try
            {
                if (c70A_HD_model.LoaiDieuKien.IsNotNull())
                {
                    var giaTri = c70A_HD_model.GiaTriLoaiDieuKien;
                    PropertyInfo type = null;
                    // For DieuKienSinhCon_PhauThuat, DieuKienSinhCon is first set to
                    // "DieuKienSinhCon" and then overwritten by giaTri when giaTri is not null.
                    if (c70A_HD_model.LoaiDieuKien == MappingColumn_LoaiNhomHuong.DieuKienSinhCon_PhauThuat.ToString())
                    {
                        c70A_HD_model.DieuKienSinhCon = MappingColumn_LoaiNhomHuong.DieuKienSinhCon.ToString();
                        type = c70A_HD_model.GetType().GetProperty(MappingColumn_LoaiNhomHuong.DieuKienSinhCon.ToString());
                    }
                    else
                    {
                        type = c70A_HD_model.GetType().GetProperty(c70A_HD_model.LoaiDieuKien);
                    }
                    // A name that matches no property throws into the local catch, which logs it
                    // and leaves the model unchanged.
                    if (type == null)
                    {
                        throw new Exception($"Không tìm thấy maping cột {c70A_HD_model.LoaiDieuKien}");
                    }
                    // A null value leaves the target property as it was. A value of the wrong type
                    // makes SetValue throw, and that error is only logged.
                    if (giaTri != null)
                    {
                        type.SetValue(c70A_HD_model, giaTri, null);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionAddMessage(ex, "Lỗi xử lý loại điều kiện thuộc bảng C70aHD_595");
            }
        }

        /// <summary>
        /// Conflict loại nhóm hưởng 4.00 và 4.20
        /// </summary>
        /// <param name="c70A_HD_model"></param>
        protected void LoadData_LoaiDieuKien(C70aHD_595_Model c70A_HD_model)
        {
            PropertyDefault<C70aHD_595_Model> propInfo = new PropertyDefault<C70aHD_595_Model>();
            string value = string.Empty;
            try
            {
                PropertyInfo type = null;
                if (c70A_HD_model.LoaiDieuKien == MappingColumn_LoaiNhomHuong.DieuKienSinhCon_PhauThuat.ToString())
                {
                    // Because the property is set just before being read, the _PhauThuat case
                    // always yields the string "DieuKienSinhCon" as GiaTriLoaiDieuKien.
                    c70A_HD_model.DieuKienSinhCon = MappingColumn_LoaiNhomHuong.DieuKienSinhCon.ToString();
                    type = c70A_HD_model.GetType().GetProperty(MappingColumn_LoaiNhomHuong.DieuKienSinhCon.ToString());
                }
                else
                {
                    type = c70A_HD_model.GetType().GetProperty(c70A_HD_model.LoaiDieuKien);
                }
                if (type == null)
                {
                    throw new Exception($"Không tìm thấy maping cột {c70A_HD_model.LoaiDieuKien}");
                }
                var t = type.GetValue(c70A_HD_model, null);
                // A null property value keeps whatever GiaTriLoaiDieuKien held before.
                if (t != null)
                {
                    c70A_HD_model.GiaTriLoaiDieuKien = t;
                }

            }
            catch (Exception ex)
            {
                LogFile.LogExceptionAddMessage(ex, "Lỗi xử lý loại điều kiện thuộc bảng C70aHD_595");
            }
        }

        /// <summary>
        /// Only the IDs under key 0 are deleted, and other keys are ignored. A null map or a map
        /// without key 0 counts as success, and an exception returns false after logging.
        /// </summary>
        public override bool Delete(Dictionary<int, List<Guid>> dsId, dynamic transaction)
        {
            try
            {
                if (dsId != null && dsId.ContainsKey(0) && dsId.Count > 0)
                {
                    // Linked records in all eleven content tables are removed for each ID before
                    // the rows themselves.
                    foreach (var idc70A in dsId[0])
                    {
                        ItkGCN2_NoiDung_595Service.DeleteByIDC70a(idc70A);
                        ItkGCS_NoiDung_595Service.DeleteByIDC70a(idc70A);
                        ItkGDYK_NoiDung_595Service.DeleteByIDC70a(idc70A);
                        ItkGKSTL_NoiDung_595Service.DeleteByIDC70a(idc70A);
                        ItkGKTTL_NoiDung_595Service.DeleteByIDC70a(idc70A);
                        ItkNNC_NoiDung_595Service.DeleteByIDC70a(idc70A);
                        ItkTDGDT_NoiDung_595Service.DeleteByIDC70a(idc70A);
                        ItkTTBA_NoiDung_595Service.DeleteByIDC70a(idc70A);
                        ItkTTMTH_NoiDung_595Service.DeleteByIDC70a(idc70A);
                        ItkXNDT_NoiDung_595Service.DeleteByIDC70a(idc70A);
                        ItkGRV_NoiDung_595Service.DeleteByIDC70a(idc70A);
                    }
                    // The method's result is whatever the bulk row delete reports.
                    return ItkC70aHD_595Service.DeleteByListID(dsId[0]);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only rows with LoaiDeNghi "1" are returned. The declaration period to read is taken from
        /// the argument, or from this service's period when the argument IsNull.
        /// </summary>
        public override dynamic LoadData(string dotKeKhai_ID, bool loadPhuLuc = false)
        {
            Guid dotKeKhai_Guid = new Guid(dotKeKhai_ID.IsNull() ? dot_ke_khai.ID : dotKeKhai_ID);
            // Reads every row of the period, from offset 0 up to int.MaxValue rows, in the order
            // the service returns them.
            List<C70aHD_595> listResult = ItkC70aHD_595Service.GetDataByDotID(dotKeKhai_Guid, 0, int.MaxValue);
            var returnListAll = new List<C70aHD_595_Model>();
            int num = 1;
            string loaiDeNghiTruoc = "";
            string loaiCheDoTruoc = "";
            List<dmNhomHuong> list = IoC.Resolve<IdmNhomHuongService>().GetAll();
            foreach (C70aHD_595 item in listResult.Where(c => c.LoaiDeNghi == 1.ToString()))
            {
                var temp = new
                {
                    item = new C70aHD_595_Model()
                };
                string[] propNotcopy = new string[]
                {
                    maPropertyDefault.NameProperty( nsld => nsld.ID)
                };
                item.ConvertOneParent(temp.item, propNotcopy);
                // Rows of this service's own period keep their IDs. Rows read from another period
                // get new IDs, so Update will insert them as new rows.
                if (dotKeKhai_ID.IsNull())
                {
                    temp.item.ID = item.ID;
                }
                else
                {
                    temp.item.ID = Guid.NewGuid();
                }
                // Fills LoaiDieuKien from the benefit-group catalogue only when the row has none.
                // loai_nhom_huong may list several names separated by '|', and the first is taken,
                // so "A|B" gives "A".
                dmNhomHuong dmNhomHuong_Choose = list.FirstOrDefault((dmNhomHuong c) => c.ma == temp.item.MaNhomHuong);
                if ((dmNhomHuong_Choose != null) && (dmNhomHuong_Choose.loai_nhom_huong != null) && temp.item.LoaiDieuKien == null)
                {
                    if (dmNhomHuong_Choose.loai_nhom_huong.Contains("|"))
                    {
                        string[] arrayStr = dmNhomHuong_Choose.loai_nhom_huong.Split('|');
                        temp.item.LoaiDieuKien = arrayStr[0];
                    }
                    else
                    {
                        temp.item.LoaiDieuKien = dmNhomHuong_Choose.loai_nhom_huong;
                    }
                }
                // Runs after the default has been filled, so GiaTriLoaiDieuKien reflects the
                // chosen property.
                LoadData_LoaiDieuKien(temp.item);
                // Linked records are always fetched by the stored row's ID, even when the returned
                // model carries a new ID.
                GCN2_NoiDung_595 gCN2_NoiDung_595 = ItkGCN2_NoiDung_595Service.GetByIDC70a(item.ID);
                if (gCN2_NoiDung_595 != null)
                {
                    temp.item.GCN2_NoiDung_595 = gCN2_NoiDung_595;
                }
                List<GCS_NoiDung_595> listGCS = ItkGCS_NoiDung_595Service.GetListByIDC70a(item.ID);
                if (listGCS != null)
                {
                    // List-type linked records are converted to their view types, while single
                    // records are assigned as they are.
                    temp.item.GCS_NoiDung_595 = listGCS.ConvertParent<GCS_NoiDung_595, GCS_NoiDung_595_View>();
                }
                GDYK_NoiDung_595 gDYK_NoiDung_595 = ItkGDYK_NoiDung_595Service.GetByIDC70a(item.ID);
                if (gDYK_NoiDung_595 != null)
                {
                    temp.item.GDYK_NoiDung_595 = gDYK_NoiDung_595;
                }
                List<GKSTL_NoiDung_595> listGKSTL = ItkGKSTL_NoiDung_595Service.GetListByIDC70a(item.ID);
                if (listGKSTL != null)
                {
                    temp.item.GKSTL_NoiDung_595 = listGKSTL.ConvertParent<GKSTL_NoiDung_595, GKSTL_NoiDung_595_View>();
                }
                GKTTL_NoiDung_595 gKTTL_NoiDung_595 = ItkGKTTL_NoiDung_595Service.GetByIDC70a(item.ID);
                if (gKTTL_NoiDung_595 != null)
                {
                    temp.item.GKTTL_NoiDung_595 = gKTTL_NoiDung_595;
                }
                List<GRV_NoiDung_595> listGRV = ItkGRV_NoiDung_595Service.GetListByIDC70a(item.ID);
                if (listGRV != null)
                {
                    temp.item.GRV_NoiDung_595 = listGRV.ConvertParent<GRV_NoiDung_595, GRV_NoiDung_595_View>();
                }
                NNC_NoiDung_595 nNC_NoiDung_595 = ItkNNC_NoiDung_595Service.GetByIDC70a(item.ID);
                if (nNC_NoiDung_595 != null)
                {
                    temp.item.NNC_NoiDung_595 = nNC_NoiDung_595;
                }
                TDGDT_NoiDung_595 tDGDT_NoiDung_595 = ItkTDGDT_NoiDung_595Service.GetByIDC70a(item.ID);
                if (tDGDT_NoiDung_595 != null)
                {
                    temp.item.TDGDT_NoiDung_595 = tDGDT_NoiDung_595;
                }
                TTBA_NoiDung_595 tTBA_NoiDung_595 = ItkTTBA_NoiDung_595Service.GetByIDC70a(item.ID);
                if (tTBA_NoiDung_595 != null)
                {
                    temp.item.TTBA_NoiDung_595 = tTBA_NoiDung_595;
                }
                TTMTH_NoiDung_595 tTMTH_NoiDung_595 = ItkTTMTH_NoiDung_595Service.GetByIDC70a(item.ID);
                if (tTMTH_NoiDung_595 != null)
                {
                    temp.item.TTMTH_NoiDung_595 = tTMTH_NoiDung_595;
                }
                XNDT_NoiDung_595 xNDT_NoiDung_595 = ItkXNDT_NoiDung_595Service.GetByIDC70a(item.ID);
                if (xNDT_NoiDung_595 != null)
                {
                    temp.item.XNDT_NoiDung_595 = xNDT_NoiDung_595;
                }
                // STT restarts at 1 whenever LoaiDeNghi or LoaiCheDo differs from the previous
                // row. LoaiCheDo values X, X, Y, X, for example, get STT 1, 2, 1, 1. The empty
                // starting values force a reset on the first row.
                if (loaiDeNghiTruoc != item.LoaiDeNghi || loaiCheDoTruoc != item.LoaiCheDo)
                {
                    num = 1;
                    loaiDeNghiTruoc = item.LoaiDeNghi;
                    loaiCheDoTruoc = item.LoaiCheDo;
                }
                temp.item.STT = num;
                temp.item.STT_Str = $"{num}";
                returnListAll.Add(temp.item);
                num++;
            }
            return returnListAll;
        }
    }
}
