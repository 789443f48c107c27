/*
 * Keeps each D02TS labour row paired with a TK1TS row: the TK1 row's reference_id holds the D02
 * row's ID, and the pair is saved, deleted and loaded together. Update first writes the
 * declaration info and applies pending deletions. It then walks the grid rows and, for each,
 * upserts the personnel record, the D02 row, the TK1 row and the row's first appendix, committing
 * in batches of 100. LoadData rebuilds grid models by joining the two tables on reference_id;
 * given another declaration's ID, it gives the rows fresh IDs so they are saved as new ones. Each
 * of these methods parses dot_ke_khai.ID, so the declaration must be set first.
 */
using JALRERO.Core595.Domain.D02_TS;
using JALRERO.Core595.Domain.TK1_TS;
using JALRERO.Core595.Model;
using JALRERO.Enum;
using JALRERO.Interfaces595.Model;
using JALRERO.Service595.Model;
using FX.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace JALRERO.Interfaces595.Model
{
    [Serializable]
    public class D02TS_OptionTK1TS_Model_595_Service : D02TS_Model_595_Service
    {
        /// <summary>
        /// Every service is resolved from the FX.Core IoC container at construction, so the
        /// container must already have them registered.
        /// </summary>
        public D02TS_OptionTK1TS_Model_595_Service()
        {
            _itkD02TSLaoDong595 = FX.Core.IoC.Resolve<ItkD02TS_LaoDong_595Service>();
            _itkD02TSThongTinKhac595 = FX.Core.IoC.Resolve<ItkD02TS_ThongTinKhac_595Service>();
            _itkTK1TSLaoDong595 = FX.Core.IoC.Resolve<ItkTK1TS_LaoDong_595Service>();
            _itkTK1TSPhuLuc595 = FX.Core.IoC.Resolve<ItkTK1TS_PhuLuc_595Service>();
            idmDanTocService = FX.Core.IoC.Resolve<IdmDanTocService>();
            idmTinhService = FX.Core.IoC.Resolve<IdmTinhService>();
            idmHuyenService = FX.Core.IoC.Resolve<IdmHuyenService>();
            idmXaService = FX.Core.IoC.Resolve<IdmXaService>();
            idmQuocGiaService = FX.Core.IoC.Resolve<IdmQuocGiaService>();
            idmBenhVienService = FX.Core.IoC.Resolve<IdmBenhVienService>();
        }

        /// <summary>
        /// Binds the service to one declaration period. Update, DeleteAll and LoadData parse
        /// dot_ke_khai.ID with new Guid, so it must be set and must hold a valid Guid string.
        /// </summary>
        public D02TS_OptionTK1TS_Model_595_Service(JALRERO.Core595.Domain.tkDotKeKhai tkDotKeKhai) : this()
        {
            dot_ke_khai = tkDotKeKhai;
        }

        private ItkD02TS_LaoDong_595Service _itkD02TSLaoDong595;
        private ItkD02TS_ThongTinKhac_595Service _itkD02TSThongTinKhac595;
        private ItkTK1TS_LaoDong_595Service _itkTK1TSLaoDong595;
        private ItkTK1TS_PhuLuc_595Service _itkTK1TSPhuLuc595;
        private IdmDanTocService idmDanTocService;
        private IdmTinhService idmTinhService;
        private IdmHuyenService idmHuyenService;
        private IdmXaService idmXaService;
        private IdmQuocGiaService idmQuocGiaService;
        private IdmBenhVienService idmBenhVienService;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Boolean Update(Dictionary<int, List<Guid>> deletedId, Object lstUpdate, Object info, Object transaction, out string message, Action<int> updateProcess = null)
        {
            // Starts as CantSave and ends as Success or Error. Only its description leaves the
            // method, through message; the bool return value is what reports success.
            ESave flag = ESave.CantSave;
            bool returnValue = true;
            Object tran = _itkD02TSLaoDong595.BeginTran();
            try
            {
                // The info record and the marked deletions are handled before any grid row is
                // written.
                UpdateInfo(info, tran);
                Delete(deletedId, tran);
                int i = 0;
                List<D02TS_LaoDong_595_Model> ListTemp = ((List<D02TS_LaoDong_595_Model>)lstUpdate).CloneObject();
                foreach (D02TS_LaoDong_595_Model item in ListTemp)
                {
                    bool add = false;
                    // A row counts as new when no D02 row exists under its IDD02. LoadData gives
                    // copied rows fresh IDD02 values, so those rows take the insert path.
                    var d02TsLaoDong595 = _itkD02TSLaoDong595.Getbykey(item.IDD02);
                    if (d02TsLaoDong595 == null)
                        add = true;
                    // i is pre-incremented, so sequence strings start at "1" and follow grid
                    // order. The same string goes to the D02 and TK1 rows, and updateProcess
                    // receives the same 1-based count.
                    var id_St = (++i).ToString();
                    if (updateProcess != null)
                        updateProcess(i);
                    // The personnel record is built from the grid row without its ID and
                    // amnd_state, then given the row's ID_LaoDong_595 and the declaration's
                    // organisation. Both domain rows take nslaodong.ID as it reads after
                    // UpdateNhanSuAndSearch.
                    NsLaoDongModel nslaodong = new NsLaoDongModel();
                    ConvertProcess.ConvertOneParent(item, nslaodong,
                        maPropertyDefault.NameProperty(c => c.ID),
                        maPropertyDefault.NameProperty(c => c.amnd_state));
                    nslaodong.ToChucID = dot_ke_khai.to_chuc_id;
                    nslaodong.ID = item.ID_LaoDong_595;
                    modelLaoDong.UpdateNhanSuAndSearch(nslaodong);
                    // Set on the grid row before the conversions below.
                    item.MaToKhai = NameToKhai;
                    if (add)
                    {
                        // Insert path: both domain objects are filled from the same grid row and
                        // each gets a new ID. The TK1 row points back to the new D02 row through
                        // reference_id, which LoadData and Delete use to pair them.
                        D02TS_LaoDong_595 itemDomain = new D02TS_LaoDong_595();
                        TK1TS_LaoDong_595 itemTk1Domain = new TK1TS_LaoDong_595();
                        ConvertProcess.ConvertOneParent(item, itemDomain);
                        ConvertProcess.ConvertOneParent(item, itemTk1Domain);
                        itemDomain.ID = System.Guid.NewGuid();
                        itemDomain.dot_ke_khai_id = new Guid(dot_ke_khai.ID);
                        itemDomain.ID_LaoDong_595 = nslaodong.ID;
                        itemTk1Domain.ID = System.Guid.NewGuid();
                        itemTk1Domain.reference_id = itemDomain.ID;
                        itemTk1Domain.dot_ke_khai_id = new Guid(dot_ke_khai.ID);
                        itemTk1Domain.ID_LaoDong_595 = nslaodong.ID;
                        itemDomain.ID_D02TS_STR = id_St;
                        itemTk1Domain.ID_TK1TS_STR = id_St;
                        _itkD02TSLaoDong595.CreateNew(itemDomain);
                        var servicetk1 = new TK1TS_Model_595_Service(dot_ke_khai);
                        servicetk1.ChuyenMaThanhTen(itemTk1Domain);
                        // amnd_type stores Tk1_Save as ESave.Add when it is set and ESave.Update
                        // otherwise. LoadData turns it back into Tk1_Save by comparing it with
                        // ESave.Add.
                        itemTk1Domain.amnd_type = Convert.ToInt32(item.Tk1_Save ? ESave.Add : ESave.Update);
                        _itkTK1TSLaoDong595.CreateNew(itemTk1Domain);
                        // Only the row's first appendix is saved, against the new TK1 ID, with
                        // null passed for the stored entity.
                        servicetk1.SavePhuLuc(item.ListTK1TS_PhuLuc_595.FirstOrDefault(), null, itemTk1Domain.ID, nslaodong);
                    }
                    else
                    {
                        // Update path: the stored D02 row is overwritten from the grid row except
                        // for its ID, then renumbered with the current sequence string.
                        ConvertProcess.ConvertOneParent(item, d02TsLaoDong595, maPropertyDefault.NameProperty(c => c.ID));
                        d02TsLaoDong595.ID_D02TS_STR = id_St;
                        d02TsLaoDong595.ID_LaoDong_595 = nslaodong.ID;
                        d02TsLaoDong595.dot_ke_khai_id = new Guid(dot_ke_khai.ID);
                        // The TK1 partner is looked up by IDTk1. If none exists, one is created
                        // with a new ID, so every D02 row on this path ends up with a TK1 row.
                        TK1TS_LaoDong_595 itemTk1 = _itkTK1TSLaoDong595.Getbykey(item.IDTk1),
                            itemTk1Domain = null;
                        if (itemTk1 != null)
                            itemTk1Domain = itemTk1;
                        else
                        {
                            itemTk1Domain = new TK1TS_LaoDong_595();
                            itemTk1Domain.ID = Guid.NewGuid();
                        }
                        // ID is left out of the copy, so a found TK1 row keeps its key and a new
                        // one keeps the Guid just assigned.
                        ConvertProcess.ConvertOneParent(item, itemTk1Domain, maPropertyDefault.NameProperty(c => c.ID), "ID");
                        itemTk1Domain.ID_TK1TS_STR = id_St;
                        itemTk1Domain.dot_ke_khai_id = new Guid(dot_ke_khai.ID);
                        itemTk1Domain.ID_LaoDong_595 = nslaodong.ID;
                        itemTk1Domain.amnd_type = Convert.ToInt32(item.Tk1_Save ? ESave.Add : ESave.Update);
                        // reference_id is set to this D02 row's ID on every save, which links a
                        // TK1 row found by IDTk1 to the row being updated.
                        itemTk1Domain.reference_id = d02TsLaoDong595.ID;
                        if (itemTk1 != null)
                        {//update                    
                            _itkTK1TSLaoDong595.Update(itemTk1Domain);
                            // For an existing TK1 row, the appendix's stored entity is fetched by
                            // the appendix ID and handed to SavePhuLuc together with the TK1 ID.
                            // Nothing is saved when the row holds no appendix.
                            var itemTk1PhuLuc = item.ListTK1TS_PhuLuc_595.FirstOrDefault();
                            if (itemTk1PhuLuc != null)
                            {
                                var phuLucEntity = _itkTK1TSPhuLuc595.Getbykey(itemTk1PhuLuc.ID);
                   
                                var inserFile = new TK1TS_Model_595_Service(dot_ke_khai);
                                inserFile.SavePhuLuc(itemTk1PhuLuc, phuLucEntity, itemTk1.ID, nslaodong);
                            }
                        }
                        else
                        {//Add
                            // A TK1 row that was missing is created, and the first appendix is
                            // saved against it with no stored entity.
                            _itkTK1TSLaoDong595.CreateNew(itemTk1Domain);
                            var inserFile = new TK1TS_Model_595_Service(dot_ke_khai);
                            inserFile.SavePhuLuc(item.ListTK1TS_PhuLuc_595.FirstOrDefault(), null, itemTk1Domain.ID, nslaodong);
                        }
                        // The D02 row is written last, after its TK1 row and appendix.
                        _itkD02TSLaoDong595.Update(d02TsLaoDong595);
                    }
                    // Commits every 100 rows and opens a new transaction only if rows remain. With
                    // 250 rows, commits happen at 100 and 200, and the last 50 are committed after
                    // the loop. With exactly 200 rows, the commit at 200 is the last and no new
                    // transaction is opened.
                    if (i % 100 == 0)
                    {
                        _itkD02TSLaoDong595.CommitTran(tran);
                        if (i < ListTemp.Count)
                            tran = _itkD02TSLaoDong595.BeginTran();
                    }
                }
                // Commits the final partial batch, or the only transaction when the list is empty
                // (i == 0). A count that is a multiple of 100 was already committed inside the
                // loop.
                if (i == 0 || i % 100 != 0)
                    _itkD02TSLaoDong595.CommitTran(tran);
                flag = ESave.Success;
            }
            catch (Exception ex)
            {
                // Only the open transaction is rolled back; batches committed earlier in the loop
                // stay saved.
                _itkD02TSLaoDong595.RolbackTran(tran);
                ex.LogExceptionToFile();
                flag = ESave.Error;
                returnValue = false;
            }
            message = flag.GetDescription();
            return returnValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Boolean DeleteAll(string idDonVi, Object transaction)
        {
            // Removes this declaration's D02 rows, info record and TK1 rows for the given unit
            // under one transaction. Any exception rolls it back, is logged, and makes the method
            // return false.
            Guid id_DotKeKhai = new Guid(this.dot_ke_khai.ID);
            Object tran = _itkD02TSLaoDong595.BeginTran();
            try
            {
                _itkD02TSLaoDong595.DeleteByDotID(id_DotKeKhai, idDonVi);
                _itkD02TSThongTinKhac595.DeleteByDotID(id_DotKeKhai, idDonVi);
                _itkTK1TSLaoDong595.DeleteByDotID(id_DotKeKhai, idDonVi);
                _itkD02TSLaoDong595.CommitTran(tran);
                return true;
            }
            catch (Exception ex)
            {
                _itkD02TSLaoDong595.RolbackTran(tran);
                ex.LogExceptionToFile();
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Boolean Delete(Dictionary<int, List<Guid>> dsId, Object transaction)
        {
            // dsId keys are ETableName values cast to int. The ID list under each present key is
            // deleted from its table, and absent keys are skipped.
            if (dsId.ContainsKey((int)ETableName.eTK1TS_PhuLuc))
            {
                var phulucService = FX.Core.IoC.Resolve<ItkTK1TS_PhuLuc_595Service>();
                phulucService.DeleteByListID(dsId[(int)ETableName.eTK1TS_PhuLuc]);
            }
            if (dsId.ContainsKey((int)ETableName.eTK1TS_ThanhVien))
            {
                var thanhvienService = FX.Core.IoC.Resolve<ItkTK1TS_ThanhVien_595Service>();
                thanhvienService.DeleteByListID(dsId[(int)ETableName.eTK1TS_ThanhVien]);
            }
            // The D02 ID list also removes TK1 rows with those IDs and TK1 rows whose reference_id
            // is one of them, before the D02 rows themselves. The method returns the D02
            // deletion's result, or true when no D02 IDs were marked.
            if (dsId.ContainsKey((int)ETableName.eD02TS_LaoDong))
            {
                _iTkTK1TS_LaoDong_595Service.DeleteByListID(dsId[(int)ETableName.eD02TS_LaoDong]);
                _iTkTK1TS_LaoDong_595Service.DeleteByReference_Id(dsId[(int)ETableName.eD02TS_LaoDong]);
                return _itkD02TSLaoDong595.DeleteByListID(dsId[(int)ETableName.eD02TS_LaoDong]);
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Object LoadData(string dotKeKhai_ID, bool loadPhuLuc = false)
        {
            // A null or empty dotKeKhai_ID loads the current declaration for editing. Any other
            // value loads that declaration's rows as copies.
            Guid id_DotKeKhai = new Guid(StringUtil.IsNull(dotKeKhai_ID) ? this.dot_ke_khai.ID : dotKeKhai_ID);
            // All D02 and TK1 rows of the declaration are read, one call each (start 0, count
            // int.MaxValue), and paired in memory.
            List<D02TS_LaoDong_595> threeLists = _itkD02TSLaoDong595.GetDataByDotID(id_DotKeKhai, 0, int.MaxValue, "").ToList();
            List<TK1TS_LaoDong_595> dataTk1 = _itkTK1TSLaoDong595.GetDataByDotID_ByAll(id_DotKeKhai, 0, int.MaxValue);
            var ListD02 = new List<D02TS_LaoDong_595_Model>();
            int i = 1;
            foreach (var d02TsLaoDong595 in threeLists)
            {
                D02TS_LaoDong_595_Model item = new D02TS_LaoDong_595_Model();
                ConvertProcess.ConvertOneParent(d02TsLaoDong595, item,
                    maPropertyDefault.NameProperty(c => c.ID));
                // Rows are paired by reference_id. When a D02 row has no TK1 partner, no TK1
                // fields are copied onto its model.
                var itemTk1 = dataTk1.FirstOrDefault(c => c.reference_id == d02TsLaoDong595.ID);

                Add_NhanSu_Select(d02TsLaoDong595.ID_LaoDong_595);
                if (itemTk1 != null)
                {
                    ConvertProcess.ConvertOneParent(itemTk1, item, maPropertyDefault.NameProperty(c => c.ID));
                    // IDTk1 and Tk1_Save let Update find the same TK1 row again and restore its
                    // amnd_type.
                    item.IDTk1 = itemTk1.ID;
                    item.Tk1_Save = (itemTk1.amnd_type == Convert.ToInt32(ESave.Add));
                }
                if (StringUtil.IsNull(dotKeKhai_ID))
                {
                    // Current declaration: ID and IDD02 keep the stored D02 ID, so Update takes
                    // the update path for this row.
                    item.IDD02 = d02TsLaoDong595.ID;
                    item.ID = d02TsLaoDong595.ID;
                    GetNsLaoDongModelByObject(item);
                }
                else
                {
                    // Copy: the source appendix and each of its members get new IDs, and ID, IDTk1
                    // and IDD02 become new Guids. Update then finds no stored rows and inserts
                    // everything under the target declaration.
                    TK1TS_PhuLuc_595_Model phuLucLaoDong = itemTk1 == null ? null : (TK1TS_PhuLuc_595_Model)modelLaoDong.GetPhuLucLaoDong(itemTk1.ID);
                    if (phuLucLaoDong != null)
                    {
                        phuLucLaoDong.ID = Guid.NewGuid();
                        foreach (var itemTv in phuLucLaoDong.ListThanhVien_595)
                            itemTv.ID = Guid.NewGuid();
                        item.ListTK1TS_PhuLuc_595.Add(phuLucLaoDong);
                    }
                    item.ID = Guid.NewGuid();
                    item.IDTk1 = Guid.NewGuid();
                    item.IDD02 = Guid.NewGuid();
                }
                item.ID_LaoDong_595 = d02TsLaoDong595.ID_LaoDong_595;
                // STT numbers rows from 1 in the order the D02 service returned them.
                item.STT = i;
                ListD02.Add(item);
                i++;
            }
            return ListD02;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Guid GetID_ByGetPhuLuc(Object Object)
        {
            D02TS_LaoDong_595_Model d02 = (D02TS_LaoDong_595_Model)Object;
            // Returns Guid.Empty when the row already holds an appendix; otherwise it returns
            // IDTk1, the TK1 row the appendix belongs to.
            return (d02.ListTK1TS_PhuLuc_595.Count > 0) ? Guid.Empty : d02.IDTk1;
        }
    }
}
