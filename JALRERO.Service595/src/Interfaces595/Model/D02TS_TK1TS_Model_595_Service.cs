/*
 * Saves, deletes, loads and checks the labour rows of one declaration period as paired D02-TS and
 * TK1-TS records, with each TK1 row pointing to its D02 row through reference_id. The period comes
 * from dot_ke_khai, which the second constructor sets, while the parameterless one resolves every
 * repository from the IoC container. Update writes both tables plus the personnel record and
 * appendix inside batched transactions opened on laoDongService. DeleteAll clears three tables for
 * a period and unit, LoadData rebuilds editing models from stored pairs, and AutoFixData cleans
 * birth dates and validates each row against two XML schemas.
 */
using JALRERO.Core.Domain;
using JALRERO.Core595.Model;
using JALRERO.Core595.Domain;
using JALRERO.Enum;
using LORSANIA.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace JALRERO.Interfaces595.Model
{
    [Serializable]
    public class D02TS_TK1TS_Model_595_Service : D02TS_Model_595_Service
    {
        /// <summary>
        /// Log category passed to LogFile when Update or DeleteAll catch an exception.
        /// </summary>
        private const LogFileType FileType_SERVICE = LogFileType.Service;
        /// <summary>
        /// Leaves dot_ke_khai untouched; Update and DeleteAll read dot_ke_khai.ID, so a period must
        /// be assigned before they run.
        /// </summary>
        public D02TS_TK1TS_Model_595_Service()
        {
            laoDongService = FX.Core.IoC.Resolve<ItkD02TS_LaoDong_595Service>();
            thongTinKhacService = FX.Core.IoC.Resolve<ItkD02TS_ThongTinKhac_595Service>();
            tk1LaoDongService = FX.Core.IoC.Resolve<ItkTK1TS_LaoDong_595Service>();
            tk1PhuLucService = FX.Core.IoC.Resolve<ItkTK1TS_PhuLuc_595Service>();
            tk1ThanhVienService = FX.Core.IoC.Resolve<ItkTK1TS_ThanhVien_595Service>();
            loaiGiayToService = FX.Core.IoC.Resolve<IdmLoaiGiayToService>();
            danTocService = FX.Core.IoC.Resolve<IdmDanTocService>();
            tinhService = FX.Core.IoC.Resolve<IdmTinhService>();
            huyenService = FX.Core.IoC.Resolve<IdmHuyenService>();
            xaService = FX.Core.IoC.Resolve<IdmXaService>();
            quocGiaService = FX.Core.IoC.Resolve<IdmQuocGiaService>();
            quanHeService = FX.Core.IoC.Resolve<IdmQuanHeService>();
            benhVienService = FX.Core.IoC.Resolve<IdmBenhVienService>();
            thonXomService = FX.Core.IoC.Resolve<IdmThonXomService>();
        }

        /// <summary>
        /// Binds the service to one declaration period, whose string ID is parsed as a Guid
        /// wherever rows are stamped or filtered.
        /// </summary>
        public D02TS_TK1TS_Model_595_Service(JALRERO.Core595.Domain.tkDotKeKhai tkDotKeKhai) : this()
        {
            dot_ke_khai = tkDotKeKhai;
        }

        /// <summary>
        /// The transaction this repository opens brackets the other repositories' writes in Update
        /// and DeleteAll.
        /// </summary>
        private ItkD02TS_LaoDong_595Service laoDongService;
        private ItkD02TS_ThongTinKhac_595Service thongTinKhacService;

        /// <summary>
        /// TK1-TS rows, each linked back to a D02 row through reference_id.
        /// </summary>
        private ItkTK1TS_LaoDong_595Service tk1LaoDongService;
        private ItkTK1TS_PhuLuc_595Service tk1PhuLucService;
        private ItkTK1TS_ThanhVien_595Service tk1ThanhVienService;
        private IdmLoaiGiayToService loaiGiayToService;
        private IdmDanTocService danTocService;
        private IdmTinhService tinhService;
        private IdmHuyenService huyenService;
        private IdmXaService xaService;
        private IdmQuocGiaService quocGiaService;
        private IdmQuanHeService quanHeService;
        private IdmBenhVienService benhVienService;
        private IdmThonXomService thonXomService;

        /// <summary>
        /// Applies header info and deletions first. Each model is then numbered, pushed into the
        /// personnel record, and inserted or updated as a D02/TK1 pair with its first appendix.
        /// Returns false with the ERR_INSERT description in message on any exception, otherwise
        /// true with SUCCESS.
        /// </summary>
        public override bool Update(Dictionary<int, List<Guid>> deletedId, object lstUpdate, object info, object transaction, out string message, Action<int> updateProcess = null)
        {
            JALRERO.Enum.ESave eSaveresult = Enum.ESave.ERR_INSERT;
            bool result = true;
            // Work is committed every 100 rows, so a rollback in the catch only undoes the batch
            // still open; rows from batches already committed stay saved.
            var transactionCase = laoDongService.BeginTran();
            try
            {
                UpdateInfo(info, transactionCase);
                TK1TS_Model_595_Service busTk = new TK1TS_Model_595_Service(dot_ke_khai);
                Delete(deletedId, transactionCase);
                int index = 0;
                List<JALRERO.Core595.Domain.D02_TS.D02TS_LaoDong_595> lstUpdate2 = new List<JALRERO.Core595.Domain.D02_TS.D02TS_LaoDong_595>();
                // lstUpdate must be a List<D02TS_LaoDong_595_Model>, otherwise the cast throws and
                // the call takes the rollback path.
                var models = ObjectUtil.CloneObject((List<D02TS_LaoDong_595_Model>)lstUpdate);
                foreach (D02TS_LaoDong_595_Model be in models)
                {
                    bool IsAdd = false;
                    // A model whose IDD02 matches no stored D02 row is inserted as new, as happens
                    // with models that LoadData built from another period with fresh Guids.
                    var check = laoDongService.Getbykey(be.IDD02);
                    if (check == null)
                    {
                        IsAdd = true;
                    }
                    index++;

                    // Rows are renumbered from 1 in list order, so the third model gets STT 3 and
                    // "003" for both record IDs, whatever numbering it carried.
                    var id = (index).ToString("000");
                    be.STT = index;
                    be.ID_D02TS_STR = id;
                    be.ID_TK1TS_STR = id;

                    // Personnel data is copied from the model except ID and amnd_state, then keyed
                    // by ID_LaoDong_595, so new and existing D02/TK1 rows point at the same
                    // person.
                    var lstItemppdm = new NsLaoDongModel();
                    ConvertProcess.ConvertOneParent(be, lstItemppdm,
                        nameof(lstItemppdm.ID), nameof(lstItemppdm.amnd_state));
                    lstItemppdm.ToChucID = dot_ke_khai.to_chuc_id;
                    lstItemppdm.ID = be.ID_LaoDong_595;
                    modelLaoDong.UpdateNhanSuAndSearch(lstItemppdm);

                    be.MaToKhai = NameToKhai;

                    JALRERO.Core595.Domain.D02_TS.D02TS_LaoDong_595 D02 = null;
                    JALRERO.Core595.Domain.TK1_TS.TK1TS_LaoDong_595 TK1 = null;
                    if (IsAdd)
                    {
                        D02 = new JALRERO.Core595.Domain.D02_TS.D02TS_LaoDong_595();
                        TK1 = new JALRERO.Core595.Domain.TK1_TS.TK1TS_LaoDong_595();
                        ConvertProcess.ConvertOneParent(be, D02);
                        ConvertProcess.ConvertOneParent(be, TK1);
                        busTk.ChuyenMaThanhTen(TK1);

                        // Keys are assigned after copying so that model values cannot overwrite
                        // them. TK1.reference_id ties the pair together, and LoadData relies on it
                        // to match them again.
                        D02.ID = Guid.NewGuid();
                        D02.dot_ke_khai_id = new Guid(dot_ke_khai.ID);
                        D02.ID_LaoDong_595 = (lstItemppdm.ID);
                        TK1.ID = (Guid.NewGuid());
                        TK1.reference_id = D02.ID;
                        TK1.dot_ke_khai_id = new Guid(dot_ke_khai.ID);
                        TK1.ID_LaoDong_595 = lstItemppdm.ID;

                        laoDongService.CreateNew(D02);
                        tk1LaoDongService.CreateNew(TK1);

                        // With no stored appendix, SavePhuLuc gets null as the existing record.
                        // Only the first appendix in the list is saved, and FirstOrDefault passes
                        // null when the list is empty.
                        busTk.SavePhuLuc(be.ListTK1TS_PhuLuc_595.FirstOrDefault(), null, TK1.ID, lstItemppdm);
                    }
                    else
                    {
                        // ID is excluded from the copy so the stored row keeps its primary key.
                        ConvertProcess.ConvertOneParent(be, check, nameof(lstItemppdm.ID));
                        // If the TK1 row named by IDTk1 is missing, only the D02 row is updated
                        // and the appendix is left alone.
                        var itemHe = tk1LaoDongService.Getbykey(be.IDTk1);
                        if (itemHe != null)
                        {
                            // dot_ke_khai_id is excluded from the copy and reset below to the
                            // current period, together with the person link and reference_id.
                            ConvertProcess.ConvertOneParent(be, itemHe,
                                nameof(lstItemppdm.ID), nameof(itemHe.dot_ke_khai_id));
                            busTk.ChuyenMaThanhTen(itemHe);
                            check.ID_LaoDong_595 = lstItemppdm.ID;
                            check.dot_ke_khai_id = new Guid(dot_ke_khai.ID);
                            itemHe.reference_id = check.ID;
                            itemHe.ID_LaoDong_595 = lstItemppdm.ID;
                            itemHe.dot_ke_khai_id = new Guid(dot_ke_khai.ID);

                            tk1LaoDongService.Update(itemHe);
                            TK1 = itemHe;

                            var phuluc = be.ListTK1TS_PhuLuc_595.FirstOrDefault();
                            if (phuluc != null)
                            {
                                var objPhuluc = tk1PhuLucService.Getbykey(phuluc.ID);
                                busTk.SavePhuLuc(phuluc, objPhuluc, itemHe.ID, lstItemppdm);
                            }
                        }
                        laoDongService.Update(check);
                        D02 = check;
                    }
                    lstUpdate2.Add(D02);
                    // With 250 models, commits happen at 100 and 200 and the last 50 are committed
                    // after the loop. With exactly 200, the commit at 200 opens no new transaction
                    // because index equals models.Count.
                    if (index % 100 == 0)
                    {
                        laoDongService.CommitTran(transactionCase);
                        if (index < models.Count)
                            transactionCase = laoDongService.BeginTran();
                    }
                }

                // Commits the final partial batch, or, for an empty list, the transaction holding
                // only header and deletion work. A count that is a multiple of 100 was already
                // committed inside the loop.
                if (index == 0 || index % 100 != 0)
                    laoDongService.CommitTran(transactionCase);
                eSaveresult = Enum.ESave.SUCCESS;
            }
            catch (Exception ex)
            {
                laoDongService.RolbackTran(transactionCase);
                LogFile.LogExceptionToFile(ex, FileType_SERVICE, "");
                eSaveresult = Enum.ESave.ERR_INSERT;
                result = false;
            }
            // Every failure yields the same text, since the exception itself goes only to the log.
            message = EnumHelper.GetDescription(eSaveresult);
            return result;
        }
        /// <summary>
        /// Removes D02 rows, other-info rows and TK1 rows for the current period and the given unit
        /// in one transaction. On failure it rolls back, logs and returns false.
        /// </summary>
        public override bool DeleteAll(string idDonVi, object transaction)
        {
            Guid idDotKeKhai = new Guid(dot_ke_khai.ID);
            object transactionCase = laoDongService.BeginTran();
            try
            {
                laoDongService.DeleteByDotID(idDotKeKhai, idDonVi);
                thongTinKhacService.DeleteByDotID(idDotKeKhai, idDonVi);
                tk1LaoDongService.DeleteByDotID(idDotKeKhai, idDonVi);
                laoDongService.CommitTran(transactionCase);
                return true;
            }
            catch (Exception ex)
            {
                laoDongService.RolbackTran(transactionCase);
                LogFile.LogExceptionToFile(ex, FileType_SERVICE, "");
            }
            return false;
        }
        /// <summary>
        /// An empty dotKeKhai_ID loads the current period and keeps the stored keys. A non-empty
        /// one loads that period as a copy, giving models, appendices and members fresh Guids so
        /// that Update inserts them as new rows.
        /// </summary>
        public override object LoadData(string dotKeKhai_ID, bool loadPhuLuc = false)
        {
            var dotKeKhai = new Guid((StringUtil.IsNull(dotKeKhai_ID) ? dot_ke_khai.ID : dotKeKhai_ID));
            var _lstD02_595 = laoDongService.GetDataByDotID(dotKeKhai).ToList();
            var lstTK1TS_LaoDong_595 = tk1LaoDongService.GetDataByDotID(dotKeKhai);

            List<D02TS_LaoDong_595_Model> lst = new List<D02TS_LaoDong_595_Model>();
            int index = 1;
            foreach (JALRERO.Core595.Domain.D02_TS.D02TS_LaoDong_595 item in _lstD02_595)
            {
                var model = new D02TS_LaoDong_595_Model();
                ConvertProcess.ConvertOneParent(item, model, nameof(model.ID));
                // SingleOrDefault throws if two TK1 rows reference the same D02 row. TK1 values
                // are copied over the D02 values, so fields present in both take the TK1 value.
                var itemTK1 = lstTK1TS_LaoDong_595.SingleOrDefault(c => c.reference_id == item.ID);
                ConvertProcess.ConvertOneParent(itemTK1, model, nameof(model.ID));
                Add_NhanSu_Select(item.ID_LaoDong_595);
                if (itemTK1 != null)
                {
                    model.IDTk1 = (itemTK1.ID);
                }
                if (StringUtil.IsNull(dotKeKhai_ID))
                {
                    model.IDD02 = (item.ID);
                    model.ID = (item.ID);
                    GetNsLaoDongModelByObject(model);
                }
                else
                {
                    // Only the copy path loads the appendix here. The current-period path leaves
                    // ListTK1TS_PhuLuc_595 empty, so GetID_ByGetPhuLuc returns IDTk1 for it.
                    var itemPL = itemTK1 == null ? null : (TK1TS_PhuLuc_595_Model)modelLaoDong.GetPhuLucLaoDong(itemTK1.ID);
                    if (itemPL != null)
                    {
                        itemPL.ID = Guid.NewGuid();
                        foreach (var pl in itemPL.ListThanhVien_595)
                            pl.ID = Guid.NewGuid();
                        model.ListTK1TS_PhuLuc_595.Add(itemPL);
                    }
                    // This also overwrites the IDTk1 set above, so the copy keeps no D02 or TK1
                    // key from the source period.
                    model.ID = Guid.NewGuid();
                    model.IDD02 = Guid.NewGuid();
                    model.IDTk1 = Guid.NewGuid();
                }
                model.ID_LaoDong_595 = (item.ID_LaoDong_595);
                // STT counts from 1 in the order GetDataByDotID returns the rows.
                model.STT = index;
                lst.Add(model);
                index++;
            }
            return lst;
        }
        /// <summary>
        /// Returns Guid.Empty when the model already holds an appendix in memory, and otherwise the
        /// TK1 key under which one is stored.
        /// </summary>
        public override Guid GetID_ByGetPhuLuc(object Object)
        {
            var obj = (D02TS_LaoDong_595_Model)Object;
            if (obj.ListTK1TS_PhuLuc_595.Count > 0)
                return Guid.Empty;
            return obj.IDTk1;
        }

        /// <summary>
        /// Returns a map from zero-based row index to errors keyed by property name. Rows without
        /// errors are left out, and a null list gives null.
        /// </summary>
        public override Dictionary<int, Dictionary<string, Service595.DataError>> AutoFixData(object list, object info)
        {
            if (list == null)
                return null;
            Dictionary<int, Dictionary<string, Service595.DataError>> dicAllRecord = new Dictionary<int, Dictionary<string, Service595.DataError>>();
            TK1TS_Model_595_Service busTK1 = new TK1TS_Model_595_Service(dot_ke_khai);
            var models = (List<D02TS_LaoDong_595_Model>)list;
            string error = "";
            AppDomain domain = AppDomain.CurrentDomain;
            // Base folder for the schema files; RelativeSearchPath is used when the domain sets
            // one.
            string s = domain.RelativeSearchPath ?? domain.BaseDirectory;
            for (int index = 0; index < models.Count; index++)
            {
                var item = models[index];
                var id = (index + 1).ToString("000");
                item.STT = index + 1;
                item.ID_D02TS_STR = id;
                item.ID_TK1TS_STR = id;
                // The date is trimmed and line breaks are removed. If it is longer than 10
                // characters, angle-bracket tags are stripped and only the text before the first
                // space is kept: "01/02/1990 00:00:00" becomes "01/02/1990".
                if (StringUtil.IsNotNull(item.NgaySinh))
                {
                    item.NgaySinh = item.NgaySinh.Trim();
                    item.NgaySinh = item.NgaySinh.Replace("\n", "");
                    if (item.NgaySinh.Length > 10)
                    {
                        var reg = new System.Text.RegularExpressions.Regex(@"\<[^\<\>]*\>");
                        item.NgaySinh = reg.Replace(item.NgaySinh, string.Empty);
                        if (item.NgaySinh.Trim().Contains(" "))
                        {
                            var arrng = item.NgaySinh.Trim().Split(new char[] { ' ' });
                            if (arrng.Length > 0)
                                item.NgaySinh = arrng[0];
                        }
                    }
                }
                // Each row is wrapped in a one-item list so its XML is built and checked on its
                // own: once as D02-TS with the header info, and once converted to TK1-TS.
                List<D02TS_LaoDong_595_Model> lstUpdate2 = new List<D02TS_LaoDong_595_Model>() { item };
                var ccx = ConvertToObjectXML(lstUpdate2, (JALRERO.Core595.Domain.D02_TS.D02TS_ThongTinKhac_595)info);
                var lstUpdate2a = ConvertProcess.ConvertParent<JALRERO.Core595.Model.D02TS_LaoDong_595_Model,
                    JALRERO.Core595.Model.TK1TS_LaoDong_595_Model>(lstUpdate2);
                var cctest = busTK1.ConvertToObjectXML(lstUpdate2a);

                // Schema paths are relative to the base folder, for example
                // Xml\D02TS_TK1TS_Model_595\D02TS_TK1TS_Model_595.xml for the D02 check.
                Dictionary<string, string> dicError_D02TS = ValidateXML<JALRERO.Core595.Domain.D02_TS.D02TS, D02TS_LaoDong_595_Model>(ccx,
                    s + string.Format("Xml\\{0}\\{1}.xml", "D02TS_TK1TS_Model_595", "D02TS_TK1TS_Model_595"), out error);
                Dictionary<string, string> dicError_BangTKTS = ValidateXML<JALRERO.Core595.Domain.TK1_TS.TK1TS, D02TS_LaoDong_595_Model>(cctest,
                    s + string.Format("Xml\\{0}\\{1}.xml", "TK1TS_D02TS_Model_595", "TK1TS_D02TS_Model_595"), out error);

                if (!dicAllRecord.ContainsKey(index))
                {
                    Dictionary<string, Service595.DataError> dicError = new Dictionary<string, Service595.DataError>();
                    foreach (var row in dicError_D02TS)
                    {
                        if (!dicError.ContainsKey(row.Key))
                        {
                            Service595.DataError eroorRow = new Service595.DataError();
                            // IndexData is the zero-based position, one less than the STT set
                            // above.
                            eroorRow.IndexData = index.ToString();
                            eroorRow.Message = row.Value;
                            eroorRow.PropertyName = row.Key;
                            dicError.Add(row.Key, eroorRow);
                        }
                    }
                    // TK1 errors are added only for properties the D02 check did not report, so on
                    // a clash the D02 message is kept.
                    foreach (var row in dicError_BangTKTS)
                    {
                        if (!dicError.ContainsKey(row.Key))
                        {
                            Service595.DataError eroorRow = new Service595.DataError();
                            eroorRow.IndexData = index.ToString();
                            eroorRow.Message = row.Value;
                            eroorRow.PropertyName = row.Key;
                            dicError.Add(row.Key, eroorRow);
                        }
                    }
                    if (dicError.Count > 0)
                        dicAllRecord.Add(index, dicError);
                }
            }
            return dicAllRecord;
        }
    }
}
