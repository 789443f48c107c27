/*
 * Saves, deletes and loads the D02TS labour rows of one declaration period together with their
 * linked TK1TS rows and TK1TS appendix records. Update walks the edited list, first pushing each
 * person's staff record through modelLaoDong, then creating or updating a D02TS row and, when
 * Tk1_Save is set, a TK1TS row whose reference_id points at that D02TS row. Every TK1TS write goes
 * through TK1TS_Model_595_Service for the appendix. Writes run in transactions opened on the D02TS
 * service and committed every 100 rows. LoadData reverses the link by matching TK1TS rows to D02TS
 * rows on reference_id.
 */
using JALRERO.Core595.Base;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.D02_TS;
using JALRERO.Core595.Domain.TK1_TS;
using JALRERO.Core595.Model;
using JALRERO.Enum;
using JALRERO.Interfaces595;
using JALRERO.Interfaces595.Model;
using FX.Core;
using LORSANIA.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace JALRERO.Interfaces595.Model
{
    [Serializable]
    public class D02TS_SetTK1TS_Model_595_Service : D02TS_Model_595_Service
    {
        /// <summary>
        /// Resolves every collaborator from the IoC container at construction, so an instance is
        /// ready for Update, Delete and LoadData without further setup.
        /// </summary>
        public D02TS_SetTK1TS_Model_595_Service()
        {
            _iTkD02TS_LaoDong_595Service = FX.Core.IoC.Resolve<ItkD02TS_LaoDong_595Service>();
            _iTkD02TS_ThongTinKhac_595Service = FX.Core.IoC.Resolve<ItkD02TS_ThongTinKhac_595Service>();
            _iTkTK1TS_LaoDong_595Service = FX.Core.IoC.Resolve<ItkTK1TS_LaoDong_595Service>();
            _iTkTK1TS_PhuLuc_595Service = FX.Core.IoC.Resolve<ItkTK1TS_PhuLuc_595Service>();
            _iDmDanTocService = FX.Core.IoC.Resolve<IdmDanTocService>();
            _iDmTinhService = FX.Core.IoC.Resolve<IdmTinhService>();
            _iDmHuyenService = FX.Core.IoC.Resolve<IdmHuyenService>();
            _iDmXaService = FX.Core.IoC.Resolve<IdmXaService>();
            _iDmQuocGiaService = FX.Core.IoC.Resolve<IdmQuocGiaService>();
            _iDmBenhVienService = FX.Core.IoC.Resolve<IdmBenhVienService>();
        }

        /// <summary>
        /// Most methods read dot_ke_khai.ID as a Guid string, so instances that save or delete need
        /// this constructor.
        /// </summary>
        public D02TS_SetTK1TS_Model_595_Service(JALRERO.Core595.Domain.tkDotKeKhai tkDotKeKhai) : this()
        {
            dot_ke_khai = tkDotKeKhai;
        }

        /// <summary>
        /// These private fields hide same-named base-class fields; Delete uses
        /// base._iTkTK1TS_LaoDong_595Service explicitly, the others use these.
        /// </summary>
        private ItkD02TS_LaoDong_595Service _iTkD02TS_LaoDong_595Service;
        private ItkD02TS_ThongTinKhac_595Service _iTkD02TS_ThongTinKhac_595Service;
        private ItkTK1TS_LaoDong_595Service _iTkTK1TS_LaoDong_595Service;
        private ItkTK1TS_PhuLuc_595Service _iTkTK1TS_PhuLuc_595Service;
        private IdmDanTocService _iDmDanTocService;
        private IdmTinhService _iDmTinhService;
        private IdmHuyenService _iDmHuyenService;
        private IdmXaService _iDmXaService;
        private IdmQuocGiaService _iDmQuocGiaService;
        private IdmBenhVienService _iDmBenhVienService;

        /// <summary>
        /// Returns false and logs the exception on any failure, with message set from the ESave
        /// description; the transaction argument is not used, a new one is opened here.
        /// </summary>
        public override bool Update(Dictionary<int, List<Guid>> deletedId, object lstUpdate, object info, object transaction, out string message, Action<int> updateProcess = null)
        {
            ESave status = ESave.Success;
            bool resurt = true;
            var tran = _iTkD02TS_LaoDong_595Service.BeginTran();
            try
            {
                // Info update and deletions run before the row loop so they join the first batch's
                // transaction.
                UpdateInfo(info, tran);
                Delete(deletedId, tran);
                int i = 0;
                // Works on a clone, so the MaToKhai assignment and other changes below do not
                // touch the caller's list.
                List<D02TS_LaoDong_595_Model> lstTemp = ObjectUtil.CloneObject((List<D02TS_LaoDong_595_Model>)lstUpdate);
                foreach (var item in lstTemp)
                {
                    bool isNew = false;
                    // A D02TS row missing under IDD02 marks the item as new; this drives the
                    // create-versus-update branch.
                    var dt = _iTkD02TS_LaoDong_595Service.Getbykey(item.IDD02);
                    if (dt == null)
                    {
                        isNew = true;
                    }
                    // The row's display number is its 1-based position in this save, e.g. the
                    // third item gets "3"; D02TS and TK1TS rows share it.
                    string iD_D02TS_STR = (++i).ToString();
                    NsLaoDongModel nsLaoDongModel = new NsLaoDongModel();
                    // ID and amnd_state are excluded so the staff model keeps the identity
                    // assigned below instead of the item's own ID.
                    ConvertProcess.ConvertOneParent(item, nsLaoDongModel, new string[] {
                        maPropertyDefault.NameProperty((NsLaoDongModel x) => x.ID),
                        maPropertyDefault.NameProperty((NsLaoDongModel x) => x.amnd_state) });
                    nsLaoDongModel.ToChucID = dot_ke_khai.to_chuc_id;
                    nsLaoDongModel.ID = item.ID_LaoDong_595;
                    // Runs before the D02TS/TK1TS rows are built because both take ID_LaoDong_595
                    // from nsLaoDongModel.ID after this call.
                    modelLaoDong.UpdateNhanSuAndSearch(nsLaoDongModel);
                    item.MaToKhai = NameToKhai;
                    if (isNew)
                    {
                        var d02 = new D02TS_LaoDong_595();
                        var tk1 = new TK1TS_LaoDong_595();
                        ConvertProcess.ConvertOneParent(item, d02);
                        ConvertProcess.ConvertOneParent(item, tk1);
                        d02.ID = Guid.NewGuid();
                        d02.dot_ke_khai_id = new Guid(dot_ke_khai.ID);
                        d02.ID_LaoDong_595 = nsLaoDongModel.ID;
                        tk1.ID = Guid.NewGuid();
                        // reference_id ties the TK1TS row to its D02TS row; LoadData and Delete
                        // both rely on this link.
                        tk1.reference_id = d02.ID;
                        tk1.dot_ke_khai_id = new Guid(dot_ke_khai.ID);
                        tk1.ID_LaoDong_595 = nsLaoDongModel.ID;

                        d02.ID_D02TS_STR = iD_D02TS_STR;
                        tk1.ID_TK1TS_STR = iD_D02TS_STR;

                        _iTkD02TS_LaoDong_595Service.CreateNew(d02);
                        // The TK1TS row is only stored when Tk1_Save is set; otherwise the tk1
                        // object built above is discarded.
                        if (item.Tk1_Save)
                        {
                            TK1TS_Model_595_Service TK1TS_Model_595_Service = new TK1TS_Model_595_Service(dot_ke_khai);
                            TK1TS_Model_595_Service.ChuyenMaThanhTen(tk1);
                            _iTkTK1TS_LaoDong_595Service.CreateNew(tk1);
                            // Only the first appendix entry is saved, with null as the existing
                            // record, since a new TK1TS row has none yet.
                            TK1TS_Model_595_Service.SavePhuLuc(item.ListTK1TS_PhuLuc_595.FirstOrDefault(), null, tk1.ID, nsLaoDongModel);
                        }
                    }
                    else
                    {
                        // Copies the edited values onto the loaded entity while keeping its stored
                        // ID.
                        ConvertProcess.ConvertOneParent(item, dt, new string[] { maPropertyDefault.NameProperty((NsLaoDongModel x) => x.ID) });
                        dt.ID_D02TS_STR = iD_D02TS_STR;
                        dt.ID_LaoDong_595 = nsLaoDongModel.ID;
                        dt.dot_ke_khai_id = new Guid(dot_ke_khai.ID);
                        // Looked up by IDTk1 whether or not Tk1_Save is set, but only used inside
                        // the branch below.
                        var tk1ts_exis = _iTkTK1TS_LaoDong_595Service.Getbykey(item.IDTk1);
                        if (item.Tk1_Save)
                        {
                            TK1TS_LaoDong_595 tk1ts = null;
                            if (tk1ts_exis == null)
                            {
                                tk1ts = new TK1TS_LaoDong_595();
                                tk1ts.ID = Guid.NewGuid();
                            }
                            else tk1ts = tk1ts_exis;
                            // "Formatted" is excluded from the copy in addition to ID.
                            ConvertProcess.ConvertOneParent(item, tk1ts, new string[] { maPropertyDefault.NameProperty((NsLaoDongModel x) => x.ID), "Formatted" });

                            tk1ts.ID_TK1TS_STR = iD_D02TS_STR;
                            tk1ts.dot_ke_khai_id = new Guid(dot_ke_khai.ID);
                            tk1ts.ID_LaoDong_595 = nsLaoDongModel.ID;
                            // Re-links the TK1TS row to the existing D02TS row, also repairing the
                            // link for a newly created TK1TS row.
                            tk1ts.reference_id = dt.ID;
                            if (tk1ts_exis != null)
                            {
                                _iTkTK1TS_LaoDong_595Service.Update(tk1ts);
                                TK1TS_PhuLuc_595_Model model_pl = item.ListTK1TS_PhuLuc_595.FirstOrDefault();
                                if (model_pl != null)
                                {
                                    var phuluc = _iTkTK1TS_PhuLuc_595Service.Getbykey(model_pl.ID);
                                    // Passes the stored appendix record, so SavePhuLuc gets the
                                    // existing entity to update instead of creating one.
                                    new TK1TS_Model_595_Service(dot_ke_khai).SavePhuLuc(model_pl, phuluc, tk1ts_exis.ID, nsLaoDongModel);
                                }
                            }
                            else
                            {
                                _iTkTK1TS_LaoDong_595Service.CreateNew(tk1ts);
                                new TK1TS_Model_595_Service(dot_ke_khai).SavePhuLuc(item.ListTK1TS_PhuLuc_595.FirstOrDefault(), null, tk1ts.ID, nsLaoDongModel);
                            }
                        }

                        // The D02TS update happens after the TK1TS work for this item, inside the
                        // same transaction.
                        _iTkD02TS_LaoDong_595Service.Update(dt);
                    }
                    // Commits every 100 rows and opens a new transaction only if rows remain; e.g.
                    // with 250 rows commits happen at 100 and 200, and the last 50 are committed
                    // after the loop.
                    if (i % 100 == 0)
                    {
                        _iTkD02TS_LaoDong_595Service.CommitTran(tran);
                        if (i < lstTemp.Count)
                        {
                            tran = _iTkD02TS_LaoDong_595Service.BeginTran();
                        }
                    }

                }
                // Commits the open transaction unless the last loop step already did; with exactly
                // 200 rows the commit at 200 closed it and no new one was opened, so nothing is
                // committed here.
                if (i == 0 || i % 100 != 0)
                {
                    _iTkD02TS_LaoDong_595Service.CommitTran(tran);
                }
                status = ESave.Success;
            }
            catch (Exception ex)
            {
                // Only the current batch is rolled back; batches committed earlier in the loop
                // stay saved.
                _iTkD02TS_LaoDong_595Service.RolbackTran(tran);
                LogFile.LogExceptionToFile(ex);
                status = ESave.Error;
                resurt = false;
            }
            message = status.GetDescription();
            return resurt;
        }

        /// <summary>
        /// Removes D02TS labour, D02TS other-info and TK1TS labour rows for this period and unit in
        /// one transaction; returns false and logs on failure. The transaction argument is unused.
        /// </summary>
        public override bool DeleteAll(string idDonVi, object transaction)
        {
            Guid dt_id = new Guid(dot_ke_khai.ID);
            var tran = _iTkD02TS_LaoDong_595Service.BeginTran();
            try
            {
                _iTkD02TS_LaoDong_595Service.DeleteByDotID(dt_id, idDonVi);
                _iTkD02TS_ThongTinKhac_595Service.DeleteByDotID(dt_id, idDonVi);
                _iTkTK1TS_LaoDong_595Service.DeleteByDotID(dt_id, idDonVi);
                _iTkD02TS_LaoDong_595Service.CommitTran(tran);
                return true;
            }
            catch (Exception ex)
            {
                _iTkD02TS_LaoDong_595Service.RolbackTran(tran);
                LogFile.LogExceptionToFile(ex);
                return false;
            }

        }
        /// <summary>
        /// Keys of dsId are ETableName values cast to int; a missing key means nothing of that
        /// table is deleted. The transaction argument is unused.
        /// </summary>
        public override bool Delete(Dictionary<int, List<Guid>> dsId, object transaction)
        {
            if (dsId.ContainsKey((int)ETableName.eTK1TS_PhuLuc))
            {
                FX.Core.IoC.Resolve<ItkTK1TS_PhuLuc_595Service>().DeleteByListID(dsId[(int)ETableName.eTK1TS_PhuLuc]);
            }
            if (dsId.ContainsKey((int)ETableName.eTK1TS_ThanhVien))
            {
                FX.Core.IoC.Resolve<ItkTK1TS_ThanhVien_595Service>().DeleteByListID(dsId[(int)ETableName.eTK1TS_ThanhVien]);
            }
            // D02TS IDs are used to delete TK1TS rows by ID and by reference_id, clearing rows
            // linked through reference_id before the D02TS rows themselves.
            if (dsId.ContainsKey((int)ETableName.eD02TS_LaoDong))
            {
                base._iTkTK1TS_LaoDong_595Service.DeleteByListID(dsId[(int)ETableName.eD02TS_LaoDong]);
                base._iTkTK1TS_LaoDong_595Service.DeleteByReference_Id(dsId[(int)ETableName.eD02TS_LaoDong]);
                // The result reflects only the D02TS deletion; with no D02TS key the method
                // returns true.
                return _iTkD02TS_LaoDong_595Service.DeleteByListID(dsId[(int)ETableName.eD02TS_LaoDong]);
            }

            return true;
        }
        /// <summary>
        /// Builds one display model per D02TS row of the period, merged with its linked TK1TS row;
        /// loadPhuLuc is not read here.
        /// </summary>
        public override object LoadData(string dotKeKhai_ID, bool loadPhuLuc = false)
        {
            D02TS_LaoDong_595_Model item = null;
            TK1TS_LaoDong_595 itemTk1 = null;
            // When IsNull reports dotKeKhai_ID as missing, the instance's own period is loaded;
            // otherwise the given period is.
            Guid dotKeKhaiGuid = new Guid(StringUtil.IsNull(dotKeKhai_ID) ? dot_ke_khai.ID : dotKeKhai_ID);
            List<D02TS_LaoDong_595> lstD02 = _iTkD02TS_LaoDong_595Service.GetDataByDotID(dotKeKhaiGuid).ToList();
            List<TK1TS_LaoDong_595> lstTk1 = _iTkTK1TS_LaoDong_595Service.GetDataByDotID(dotKeKhaiGuid);
            List<D02TS_LaoDong_595_Model> lstShow = new List<D02TS_LaoDong_595_Model>();
            int i = 1;
            foreach (D02TS_LaoDong_595 temp in lstD02)
            {
                item = new D02TS_LaoDong_595_Model();
                ConvertProcess.ConvertOneParent(temp, item, new string[] { maPropertyDefault.NameProperty((NsLaoDongModel x) => x.ID) });
                // Picks the first TK1TS row whose reference_id equals this D02TS row's ID; rows
                // without a match leave Tk1_Save unset.
                itemTk1 = lstTk1.FirstOrDefault(lm => lm.reference_id == temp.ID);
                Add_NhanSu_Select(temp.ID_LaoDong_595);
                if (itemTk1 != null)
                {
                    // TK1TS values are copied after the D02TS values, onto the same model, with ID
                    // again excluded.
                    ConvertProcess.ConvertOneParent(itemTk1, item, new string[] { maPropertyDefault.NameProperty((NsLaoDongModel x) => x.ID) });
                    item.IDTk1 = itemTk1.ID;
                    item.Tk1_Save = true;
                }
                // D02TS identifiers and the staff lookup are filled in only when loading the
                // instance's own period; for another period IDD02 and ID are not assigned here.
                if (StringUtil.IsNull(dotKeKhai_ID))
                {
                    item.IDD02 = temp.ID;
                    item.ID = temp.ID;
                    GetNsLaoDongModelByObject(item);
                }
                item.ID_LaoDong_595 = temp.ID_LaoDong_595;
                // STT numbers the rows from 1 in the order GetDataByDotID returned them.
                item.STT = i++;
                lstShow.Add(item);
            }
            return lstShow;
        }
        /// <summary>
        /// Returns Guid.Empty when the model already carries appendix entries, otherwise the ID of
        /// its linked TK1TS row.
        /// </summary>
        public override Guid GetID_ByGetPhuLuc(object Object)
        {
            D02TS_LaoDong_595_Model item = (D02TS_LaoDong_595_Model)Object;
            if (item.ListTK1TS_PhuLuc_595.Count > 0)
                return Guid.Empty;
            return item.IDTk1;
        }
    }
}
