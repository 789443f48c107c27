/*
 * Saves, deletes and loads the C70aHD_595 records of a declaration period, along with eleven kinds
 * of attached content stored per record. Update runs UpdateInfo, then Delete, then an
 * insert-or-update of every model, committing in batches of 100. Delete removes each parent's
 * attached content before removing the parents themselves. LoadData reads the parents whose
 * LoaiDeNghi is "2", attaches their content and numbers the rows. The base class's dot_ke_khai
 * period is stamped on new rows by Update and is LoadData's default period.
 */
using JALRERO.Core595.Domain;
using LORSANIA.Data;
using JALRERO.Interfaces595;
using System;
using System.Collections.Generic;
using JALRERO.Enum;
using JALRERO.Core595.Domain.C70aHD;
using JALRERO.Core595.Model;
using System.Linq.Expressions;
using System.Linq;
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

namespace JALRERO.Service595.Model
{
    public class C70aHD_Model_595_TD_Service : C70aHD_Model_595_Service
    {
        /// <summary>
        /// The period is handed to the base class, which exposes it as dot_ke_khai.
        /// </summary>
        public C70aHD_Model_595_TD_Service(tkDotKeKhai tkDotKeKhai)
            : base(tkDotKeKhai)
        {
        }

        public override bool Update(Dictionary<int, List<Guid>> deletedId, object lstUpdate, object info, object transaction, out string message, Action<int> updateProcess = null)
        {
            JALRERO.Enum.ESave eSave = ESave.Error;
            bool saveOk = true;

            // The transaction is committed after every 100 saved items and reopened while items
            // remain, so a failure rolls back only the current batch and earlier batches stay
            // saved.
            object thisTransaction = ItkC70aHD_595Service.BeginTran();
            try
            {
                if (info != null)
                {
                    UpdateInfo(info, thisTransaction);
                }

                // Delete reports its own exceptions as false; throwing here routes that failure
                // into the rollback below.
                if (!Delete(deletedId, thisTransaction))
                {
                    throw new Exception("Không xóa được dữ liệu C70aHD_595");
                }
                int index = 0;
                // If lstUpdate is not a List<C70aHD_595_Model>, lstSave is null, the foreach
                // throws, and the catch turns it into a false return.
                List<C70aHD_595_Model> lstSave = lstUpdate as List<C70aHD_595_Model>;
                foreach (C70aHD_595_Model item in lstSave)
                {
                    var domain = ItkC70aHD_595Service.Getbykey(item.ID);
                    bool isCreateNew = domain == null;
                    domain = domain ?? new C70aHD_595();
                    // ID is excluded from the copy so an existing row keeps its stored key.
                    ConvertProcess.ConvertOneParent<C70aHD_595_Model, C70aHD_595>(item, domain, new string[] { maPropertyDefault.NameProperty(x => x.ID) });
                    // The position in lstSave becomes a zero-padded 20-digit sequence string, so
                    // index 0 gives "00000000000000000001" and index 41 gives
                    // "00000000000000000042". It is written to both the model and the row.
                    domain.ID_C70a_595_Str = item.ID_C70a_595_Str = (index + 1).ToString("D20");

                    if (isCreateNew)
                    {
                        domain.ID = Guid.NewGuid();
                        // Only new rows receive the period key; updated rows keep the one they
                        // have.
                        domain.dot_ke_khai_id = new Guid(dot_ke_khai.ID);
                        ItkC70aHD_595Service.CreateNew(domain);
                    }
                    else
                    {
                        ItkC70aHD_595Service.Update(domain);
                    }
                    // The key and period are copied back so the caller's model and
                    // UpdateCacToKhaiChungTu see the stored values.
                    item.ID = domain.ID;
                    item.dot_ke_khai_id = domain.dot_ke_khai_id;
                    UpdateCacToKhaiChungTu(item);
                    index++;
                    if (index % 100 == 0)
                    {
                        ItkC70aHD_595Service.CommitTran(thisTransaction);
                        if (index < lstSave.Count)
                        {
                            thisTransaction = ItkC70aHD_595Service.BeginTran();
                        }
                    }
                }
                // This commits only when the loop did not just commit. With 250 items, commits
                // fall at 100, 200 and here at 250. With 200 items, the last commit is at 200 and
                // no transaction was reopened, so this is skipped. An empty list commits the info
                // and delete work.
                if (index == 0 || index % 100 != 0)
                {
                    ItkC70aHD_595Service.CommitTran(thisTransaction);
                }
                eSave = ESave.Success;
            }
            catch (Exception ex)
            {
                ItkC70aHD_595Service.RolbackTran(thisTransaction);
                LogFile.LogExceptionToFile(ex);
                eSave = ESave.Error;
                saveOk = false;
            }
            // The message is the ESave description, so callers receive text for Success or Error
            // rather than the exception.
            message = JALRERO.Enum.EnumHelper.GetDescription(eSave);
            return saveOk;
        }

        public override bool Delete(Dictionary<int, List<Guid>> dsId, object transaction)
        {
            bool deleteOk = true;
            try
            {
                // Only the ID list under key 0 is used. A null dictionary or a missing key deletes
                // nothing and returns true.
                if (dsId != null && dsId.ContainsKey(0) && dsId.Count > 0)
                {
                    // Every attached content kind is removed by parent ID before the parent rows
                    // are deleted.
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
                    // The outcome of the parent deletion becomes Delete's result.
                    return ItkC70aHD_595Service.DeleteByListID(dsId[0]);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
                return false;
            }
            return deleteOk;
        }

        public override object LoadData(string dotKeKhai_ID, bool loadPhuLuc = false)
        {
            // A period ID that StringUtil.IsNull treats as empty falls back to the current period.
            Guid tkDotKhai_Id = new Guid(StringUtil.IsNull(dotKeKhai_ID) ? dot_ke_khai.ID : dotKeKhai_ID);
            var lstNhanSu = ItkC70aHD_595Service.GetDataByDotID(tkDotKhai_Id);
            List<C70aHD_595_Model> lst = new List<C70aHD_595_Model>();
            int rowIndex = 1;

            string loaiDeNghi = "";
            string loaiCheDo = "";
            // Only records whose LoaiDeNghi equals "2" are loaded.
            foreach (var item in lstNhanSu.Where(c => c.LoaiDeNghi == 2.ToString()))
            {
                C70aHD_595_Model model = new C70aHD_595_Model();
                ConvertProcess.ConvertOneParent<C70aHD_595, C70aHD_595_Model>(item, model, new string[] { maPropertyDefault.NameProperty(x => x.ID) });

                // Loading the current period keeps the stored key. Loading another period gives
                // each model a fresh Guid so it is not keyed to the source rows, while content
                // below is still read by the source item.ID.
                if (StringUtil.IsNull(dotKeKhai_ID))
                {
                    model.ID = item.ID;
                }
                else
                {
                    model.ID = Guid.NewGuid();
                }

                var gcn2 = ItkGCN2_NoiDung_595Service.GetByIDC70a(item.ID);
                if (gcn2 != null)
                {
                    model.GCN2_NoiDung_595 = gcn2;
                }

                var lstGcs = ItkGCS_NoiDung_595Service.GetListByIDC70a(item.ID);
                if (lstGcs != null)
                {
                    // List-valued content is converted to its view type, while single-valued
                    // content is assigned as fetched. Content that comes back null leaves the
                    // model's property untouched.
                    model.GCS_NoiDung_595 = ConvertProcess.ConvertParent<GCS_NoiDung_595, GCS_NoiDung_595_View>(lstGcs);
                }

                var gdyk = ItkGDYK_NoiDung_595Service.GetByIDC70a(item.ID);
                if (gdyk != null)
                {
                    model.GDYK_NoiDung_595 = gdyk;
                }

                var gksld = ItkGKSTL_NoiDung_595Service.GetListByIDC70a(item.ID);
                if (gksld != null)
                {
                    model.GKSTL_NoiDung_595 = ConvertProcess.ConvertParent<GKSTL_NoiDung_595, GKSTL_NoiDung_595_View>(gksld);
                }

                var gktld = ItkGKTTL_NoiDung_595Service.GetByIDC70a(item.ID);
                if (gktld != null)
                {
                    model.GKTTL_NoiDung_595 = gktld;
                }

                var lstGrv = ItkGRV_NoiDung_595Service.GetListByIDC70a(item.ID);
                if (lstGrv != null)
                {
                    model.GRV_NoiDung_595 = ConvertProcess.ConvertParent<GRV_NoiDung_595, GRV_NoiDung_595_View>(lstGrv);
                }

                var nnc = ItkNNC_NoiDung_595Service.GetByIDC70a(item.ID);
                if (nnc != null)
                {
                    model.NNC_NoiDung_595 = nnc;
                }

                TDGDT_NoiDung_595 tdgdt = ItkTDGDT_NoiDung_595Service.GetByIDC70a(item.ID);
                if (tdgdt != null)
                {
                    model.TDGDT_NoiDung_595 = tdgdt;
                }

                var ttba = ItkTTBA_NoiDung_595Service.GetByIDC70a(item.ID);
                if (ttba != null)
                {
                    model.TTBA_NoiDung_595 = ttba;
                }

                var ttmth = ItkTTMTH_NoiDung_595Service.GetByIDC70a(item.ID);
                if (ttmth != null)
                {
                    model.TTMTH_NoiDung_595 = ttmth;
                }

                var xndt = ItkXNDT_NoiDung_595Service.GetByIDC70a(item.ID);
                if (xndt != null)
                {
                    model.XNDT_NoiDung_595 = xndt;
                }

                // STT restarts at 1 whenever LoaiDeNghi or LoaiCheDo differs from the previous
                // row. For example, LoaiCheDo values A, A, B, B, B number as 1, 2, 1, 2, 3.
                // Grouping therefore depends on the order GetDataByDotID returns.
                if (loaiDeNghi != item.LoaiDeNghi || loaiCheDo != item.LoaiCheDo)
                {
                    rowIndex = 1;
                    loaiDeNghi = item.LoaiDeNghi;
                    loaiCheDo = item.LoaiCheDo;
                }

                model.STT = rowIndex;
                model.STT_Str = "" + rowIndex;

                lst.Add(model);
                rowIndex++;
            }
            return lst;
        }
    }
}
