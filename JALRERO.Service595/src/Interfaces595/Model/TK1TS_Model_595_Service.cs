/*
 * Saves, loads, imports and exports TK1-TS declaration rows for the batch held in dot_ke_khai.
 * Each row is a worker record with at most one appendix, and the appendix has a list of members.
 * Rows reach the grid list from XML files, Excel tables, another batch or staff records. Update
 * then writes that list through the worker, appendix and member services, committing every 100
 * rows. Catalog services turn codes into names before appendices are saved and before Word export.
 * Most save, load and delete paths read dot_ke_khai.ID, so the batch must be set before they are
 * called.
 */
using JALRERO.Core595;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.TK1_TS;
using JALRERO.Core595.DanhMuc;
using JALRERO.Core595.Model;
using JALRERO.Core595.XML;
using JALRERO.Enum;
using JALRERO.Interfaces595.Model;
using JALRERO.Service595;
using JALRERO.Service595.Model;
using JALRERO.Utils;
using LORSANIA.Data;
using System;
using System.Xml;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace JALRERO.Interfaces595.Model
{
    [Serializable]
    public class TK1TS_Model_595_Service : BaseModel
    {
        /// <summary>Folder and name of the TK1-TS schema under SchemaXSD.</summary>
        public string XSD_Path { get; set; } = "TK1-TS";

        /// <summary>Word template of the TK1-TS form.</summary>
        public string Path_Template_Word { get; set; } = "TK1.docx";

        /// <summary>
        /// Resolves every service once from the IoC container; all later methods use these fields
        /// and never resolve services again.
        /// </summary>
        public TK1TS_Model_595_Service()
        {
            _tk1 = FX.Core.IoC.Resolve<ItkTK1TS_LaoDong_595Service>();
            plSvc = FX.Core.IoC.Resolve<ItkTK1TS_PhuLuc_595Service>();
            jqSvc = FX.Core.IoC.Resolve<ItkTK1TS_ThanhVien_595Service>();
            modelLoaiGiayTo = FX.Core.IoC.Resolve<IdmLoaiGiayToService>();
            ePcDanTocService = FX.Core.IoC.Resolve<IdmDanTocService>();
            modelTinh = FX.Core.IoC.Resolve<IdmTinhService>();
            modelHuyen = FX.Core.IoC.Resolve<IdmHuyenService>();
            modelXa = FX.Core.IoC.Resolve<IdmXaService>();
            eDmQuocGiaService = FX.Core.IoC.Resolve<IdmQuocGiaService>();
            eDmQuanHeService = FX.Core.IoC.Resolve<IdmQuanHeService>();
            modelBenhVien = FX.Core.IoC.Resolve<IdmBenhVienService>();
            modelThonXom = FX.Core.IoC.Resolve<IdmThonXomService>();
        }

        /// <summary>
        /// Runs this() first so the services exist, then stores the batch whose ID (and, for new
        /// appendices, to_chuc_id) is stamped on saved rows.
        /// </summary>
        public TK1TS_Model_595_Service(JALRERO.Core595.Domain.tkDotKeKhai tkDotKeKhai) : this()
        {
            dot_ke_khai = tkDotKeKhai;
        }

        /// <summary>
        /// Worker-row service; it also opens, commits and rolls back the transactions used by
        /// Update and DeleteAll.
        /// </summary>
        private ItkTK1TS_LaoDong_595Service _tk1;
        private ItkTK1TS_PhuLuc_595Service plSvc;
        private ItkTK1TS_ThanhVien_595Service jqSvc;
        private IdmLoaiGiayToService modelLoaiGiayTo;
        private IdmDanTocService ePcDanTocService;
        private IdmTinhService modelTinh;
        private IdmHuyenService modelHuyen;
        private IdmXaService modelXa;
        private IdmQuocGiaService eDmQuocGiaService;
        private IdmQuanHeService eDmQuanHeService;
        private IdmBenhVienService modelBenhVien;
        private IdmThonXomService modelThonXom;

        /// <summary>
        /// Applies deletions, then upserts each grid row. For each row it updates the linked staff
        /// record through modelLaoDong, reads the stored TK1 row by the row ID, and hands both to
        /// SaveTK1. On any exception only the open transaction is rolled back and the method
        /// returns false with the failure description. Earlier 100-row batches were already
        /// committed and stay saved.
        /// </summary>
        public override bool Update(Dictionary<int, List<Guid>> deletedId, object lstUpdate, object info, object transaction, out string message, Action<int> updateProcess = null)
        {
            var enumkey = ESave.Success;
            bool isSuccess = true;
            NsLaoDongModel nhanSuBase;
            var tranTK1 = this._tk1.BeginTran();
            try
            {
                // UpdateInfo in this class does nothing and returns true.
                this.UpdateInfo(info, tranTK1);

                // xóa
                this.Delete(deletedId, tranTK1);

                var index = 0;
                // With an "as" cast, any other type gives null; the foreach then throws into the
                // catch and the call reports failure.
                var lstTk1 = lstUpdate as List<JALRERO.Core595.Model.TK1TS_LaoDong_595_Model>;
                foreach (var itemTk1 in lstTk1)
                {
                    // The callback gets the zero-based position before the counter moves, so the
                    // first row reports 0.
                    updateProcess?.Invoke(index);
                    index++;

                    nhanSuBase = new JALRERO.Core595.Model.NsLaoDongModel();
                    // ID and amnd_state are left out of the copy; the next lines set the staff ID
                    // to ID_LaoDong_595 and the organisation to the batch's to_chuc_id.
                    itemTk1.ConvertOneParent(nhanSuBase, new string[]
                    {
                        maPropertyDefault.NameProperty(re => re.ID),
                        maPropertyDefault.NameProperty(re => re.amnd_state),
                    });

                    nhanSuBase.ToChucID = dot_ke_khai.to_chuc_id; // gán cứng
                    nhanSuBase.ID = itemTk1.ID_LaoDong_595;
                    modelLaoDong.UpdateNhanSuAndSearch(nhanSuBase);

                    var ITkLaoDong595 = this._tk1.Getbykey(itemTk1.ID);

                    // index - 1 is the zero-based position. SaveTK1 adds one before storing it, so
                    // the first row gets ID_TK1TS_STR "1".
                    this.SaveTK1(itemTk1, ITkLaoDong595, index - 1, nhanSuBase);

                    // commit và begin tran mới
                    if (index % 100 == 0)
                    {
                        this._tk1.CommitTran(tranTK1);

                        // nếu vẫn còn tk1 thì thực hiện tạo phiên làm việc mới
                        if (index < lstTk1.Count)
                        {
                            tranTK1 = this._tk1.BeginTran();
                        }
                    }
                }

                // Commits the still-open transaction: the one opened for an empty list (index 0),
                // or the last partial batch. When the count is an exact multiple of 100, that
                // transaction was already committed inside the loop.
                if (index == 0 || index % 100 != 0)
                {
                    this._tk1.CommitTran(tranTK1);
                }

                enumkey = ESave.Success;
            }
            catch (Exception ex)
            {
                this._tk1.RolbackTran(tranTK1);
                LogFile.LogExceptionToFile(ex, LogFileType.LogImportError);
                enumkey = ESave.Fail;

                isSuccess = false;
            }
            // The message text comes from the description of the ESave value, whether it is
            // Success or Fail.
            message = EnumHelper.GetDescription(enumkey);

            return isSuccess;
        }

        /// <summary>
        /// Upserts one appendix and its named members. An appendix that is null or has no
        /// household-head name is skipped entirely. nsLaoDongModel is non-null only when SaveTK1
        /// creates a new worker row, and then member links to stored staff members are copied from
        /// it.
        /// </summary>
        public void SavePhuLuc(TK1TS_PhuLuc_595_Model phuLuc, TK1TS_PhuLuc_595 phuLucInDB, Guid IDtk1TsLaoDong595,
            NsLaoDongModel nsLaoDongModel = null)
        {
            if (phuLuc == null) return;
            if (StringUtil.IsNull(phuLuc.Hoten_Chuho)) return;
            try
            {
                if (StringUtil.IsNotNull(phuLuc.MaTinh))
                {
                    var tinh = modelTinh.GetByMa(phuLuc.MaTinh);
                    phuLuc.TenTinh = tinh != null ? tinh.ten : "";
                }
                // Each lower level is looked up only when all higher codes are present, because
                // district, commune and hamlet are found by the full code chain. A lookup that
                // finds nothing stores an empty name.
                if (StringUtil.IsNotNull(phuLuc.MaTinh) && StringUtil.IsNotNull(phuLuc.MaHuyen))
                {
                    var huyen = modelHuyen.LayTheoMa(phuLuc.MaTinh, phuLuc.MaHuyen);
                    phuLuc.TenHuyen = huyen != null ? huyen.ten : "";
                }
                if (StringUtil.IsNotNull(phuLuc.MaTinh) && StringUtil.IsNotNull(phuLuc.MaHuyen) && StringUtil.IsNotNull(phuLuc.MaXa))
                {
                    var xa = modelXa.LayTheoMa(phuLuc.MaTinh, phuLuc.MaHuyen, phuLuc.MaXa);
                    phuLuc.TenXa = xa != null ? xa.ten : "";
                }
                if (StringUtil.IsNotNull(phuLuc.MaTinh) && StringUtil.IsNotNull(phuLuc.MaHuyen) && StringUtil.IsNotNull(phuLuc.MaXa) && StringUtil.IsNotNull(phuLuc.MaThon))
                {
                    var thonXom = modelThonXom.LayTheoMa(phuLuc.MaTinh, phuLuc.MaHuyen, phuLuc.MaXa, phuLuc.MaThon, true);
                    phuLuc.TenThon = thonXom != null ? thonXom.ten : "";
                }
            }
            catch (Exception ex)
            {
                // A failed name lookup is only logged; the appendix is still saved, with any names
                // not yet filled.
                LogFile.LogExceptionToFile(ex, LogFileType.LogImportError);
            }

            TK1TS_PhuLuc_595 phuLucIn = null;
            // The existing row keeps its key because only ID is excluded from the copy. Only the
            // batch is restamped; the worker link and organisation are set only in the create
            // branch.
            if (phuLucInDB != null)
            {
                phuLuc.ConvertOneParent(phuLucInDB, new string[]
                {
                    maPropertyDefault.NameProperty(re => re.ID),
                });
                phuLucIn = phuLucInDB;
                phuLucIn.dot_ke_khai_id = new Guid(dot_ke_khai.ID);
                this.plSvc.Update(phuLucIn);
            }
            else
            {
                // A new appendix gets a fresh key, the worker-row ID passed in, and the batch's ID
                // and organisation.
                phuLucIn = new TK1TS_PhuLuc_595();
                phuLuc.ConvertOneParent(phuLucIn, new string[]
                {
                    maPropertyDefault.NameProperty(re => re.ID),
                });
                phuLucIn.ID = Guid.NewGuid();
                phuLucIn.ID_LaoDong_595 = IDtk1TsLaoDong595;
                phuLucIn.dot_ke_khai_id = new Guid(dot_ke_khai.ID);
                phuLucIn.to_chuc_id = dot_ke_khai.to_chuc_id;
                this.plSvc.CreateNew(phuLucIn);
            }

            // Cập nhâu lại dữ liệu
            var STT_ThanhVien = 0;
            if (phuLuc.ListThanhVien_595 != null)
                foreach (var thanhVien in phuLuc.ListThanhVien_595)
                {
                    // Members without a name are neither saved nor counted.
                    if (StringUtil.IsNotNull(thanhVien.HoTen))
                    {
                        try
                        {
                            if (StringUtil.IsNotNull(thanhVien.Matinh_KS))
                            {
                                var tinhKS = modelTinh.GetByMa(thanhVien.Matinh_KS);
                                thanhVien.TenTinh_KS = tinhKS != null ? tinhKS.ten : "";
                            }

                            if (StringUtil.IsNotNull(thanhVien.Matinh_KS) && StringUtil.IsNotNull(thanhVien.Mahuyen_KS))
                            {
                                var huyenKS = modelHuyen.LayTheoMa(thanhVien.Matinh_KS, thanhVien.Mahuyen_KS);
                                thanhVien.TenHuyen_KS = huyenKS != null ? huyenKS.ten : "";
                            }

                            if (StringUtil.IsNotNull(thanhVien.Matinh_KS) && StringUtil.IsNotNull(thanhVien.Mahuyen_KS) && StringUtil.IsNotNull(thanhVien.Maxa_KS))
                            {
                                var xaKS = modelXa.LayTheoMa(thanhVien.Matinh_KS, thanhVien.Mahuyen_KS, thanhVien.Maxa_KS);
                                thanhVien.TenXa_KS = xaKS != null ? xaKS.ten : "";
                            }

                            if (StringUtil.IsNotNull(thanhVien.MoiQuanHe))
                            {
                                var ln = eDmQuanHeService.GetByMa(thanhVien.MoiQuanHe);
                                thanhVien.TenMoiQuanHe = ln != null ? ln.ten : "";
                            }
                        }
                        catch (Exception ex)
                        {
                            LogFile.LogExceptionToFile(ex, LogFileType.LogImportError);
                        }

                        var thanhVienIndb = this.jqSvc.Getbykey(thanhVien.ID);
                        // A stored member that belongs to a different appendix is not reused. The
                        // member is created as a new row, so the other appendix's row stays
                        // unchanged.
                        if (thanhVienIndb != null && thanhVienIndb.ID_PhuLuc_595 != phuLucIn.ID) thanhVienIndb = null;
                        var isCreate = thanhVienIndb == null;
                        thanhVienIndb = thanhVienIndb ?? new TK1TS_ThanhVien_595();
                        thanhVien.ConvertOneParent(thanhVienIndb, new string[]
                        {
                            maPropertyDefault.NameProperty(re => re.ID),
                        });
                        thanhVienIndb.ID_PhuLuc_595 = phuLucIn.ID;
                        thanhVienIndb.ID_LaoDong_595 = IDtk1TsLaoDong595;
                        thanhVienIndb.dot_ke_khai_id = new Guid(dot_ke_khai.ID);

                        if (nsLaoDongModel != null)
                        {
                            // Requires the staff model's first appendix to have at least as many
                            // members as the named members processed so far. An empty appendix
                            // list or a short member list throws here, outside the lookup try. The
                            // exception then reaches Update's catch and rolls back the open
                            // transaction.
                            thanhVienIndb.ID_ThanhVien_In_DB = nsLaoDongModel.ListTK1TS_PhuLuc_595.First().ListThanhVien_595[STT_ThanhVien].ID_ThanhVien_In_DB;
                        }

                        if (!isCreate)
                        {
                            this.jqSvc.Update(thanhVienIndb);
                        }
                        else
                        {
                            // A created member always gets a new key; the ID that came with the
                            // incoming member is not kept.
                            thanhVienIndb.ID = Guid.NewGuid();
                            this.jqSvc.CreateNew(thanhVienIndb);
                        }

                        STT_ThanhVien++;
                    }
                }
        }

        /// <summary>
        /// Upserts one worker row and then its first appendix. index is zero-based and is stored as
        /// a one-based string.
        /// </summary>
        public void SaveTK1(JALRERO.Core595.Model.TK1TS_LaoDong_595_Model item,
            JALRERO.Core595.Domain.TK1_TS.TK1TS_LaoDong_595 tk1TSInDB,
            int index, NsLaoDongModel nsLaoDongModel = null)
        {
            if (item == null) return;
            JALRERO.Core595.Domain.TK1_TS.TK1TS_LaoDong_595 tK1TS_LaoDong_595;
            if (tk1TSInDB != null)
            {
                // ID and MucDong are excluded, so an update keeps the stored key and MucDong
                // value.
                item.ConvertOneParent(tk1TSInDB, new string[]
                {
                    maPropertyDefault.NameProperty(re => re.ID),
                    "MucDong"
                });
                // Pre-increment turns position 0 into "1", position 99 into "100".
                tk1TSInDB.ID_TK1TS_STR = (++index).ToString();
                this._tk1.Update(tk1TSInDB);

                // lưu phụ lục và thành viên
                var tkPhuLucInDb = item.ListTK1TS_PhuLuc_595.FirstOrDefault();
                // Without an appendix in the model, nothing more is saved; stored appendix rows
                // are left as they are.
                if (tkPhuLucInDb == null) return;
                var phulucInDb = this.plSvc.Getbykey(tkPhuLucInDb.ID);
                // The appendix is looked up by the model's ID, so an unknown ID makes SavePhuLuc
                // create a new one. Passing null skips copying member links from the staff model.
                SavePhuLuc(tkPhuLucInDb, phulucInDb, tk1TSInDB.ID, null);
            }
            else
            {
                tK1TS_LaoDong_595 = new JALRERO.Core595.Domain.TK1_TS.TK1TS_LaoDong_595();
                // Unlike the update branch, nothing is excluded here, so MucDong is copied. ID is
                // then replaced by a new key.
                item.ConvertOneParent(tK1TS_LaoDong_595);
                tK1TS_LaoDong_595.ID = Guid.NewGuid();
                tK1TS_LaoDong_595.dot_ke_khai_id = new Guid(dot_ke_khai.ID);
                tK1TS_LaoDong_595.ID_TK1TS_STR = (++index).ToString();
                this._tk1.CreateNew(tK1TS_LaoDong_595);

                // lưu phụ lục và thành viên
                var tkPhuLuc = item.ListTK1TS_PhuLuc_595.FirstOrDefault();
                // No stored appendix is passed, so SavePhuLuc always creates a new appendix for a
                // new worker row.
                SavePhuLuc(tkPhuLuc, null, tK1TS_LaoDong_595.ID, nsLaoDongModel);
            }
        }

        public override bool UpdateInfo(object info, object Transation)
        {
            return true;
        }

        /// <summary>
        /// Key 0 holds worker IDs, 1 appendix IDs and 2 member IDs. Only the first present key in
        /// that order is processed: {0:[a], 2:[b]} deletes only a. False is returned when none of
        /// the three keys exists.
        /// </summary>
        public override bool Delete(Dictionary<int, List<Guid>> dsId, object transaction)
        {
            if (dsId.ContainsKey(0))
            {
                return this._tk1.DeleteByListID(dsId[0]);
            }
            else if (dsId.ContainsKey(1))
            {
                return this.plSvc.DeleteByListID(dsId[1]);
            }
            else if (dsId.ContainsKey(2))
            {
                return this.jqSvc.DeleteByListID(dsId[2]);
            }
            return false;
        }

        public override object ImportXML(string fileName, object dataGrid, bool add_new)
        {
            // Builds on the result of CloneObject rather than on the grid list passed in.
            var lstTk1TsLaoDong595Models = dataGrid == null
                ? new List<TK1TS_LaoDong_595_Model>()
                : ObjectUtil.CloneObject((List<TK1TS_LaoDong_595_Model>)dataGrid);
            // In replace mode, every current row ID is queued for deletion under key 0 and the
            // list is emptied, so the file's rows replace the grid. Otherwise they are appended.
            if (add_new == false)
            {
                AddDictoryDelete(lstTk1TsLaoDong595Models.Select(p => p.ID).ToList(), 0);
                lstTk1TsLaoDong595Models.Clear();
            }

            var tk1TSFileContent = base.ImportFileXMLConvert(fileName);
            var tk1TS = (JALRERO.Core595.Domain.TK1_TS.TK1TS)this.GetDataToKhai<JALRERO.Core595.Domain.TK1_TS.TK1TS>(tk1TSFileContent);
            // If the file content does not yield a TK1TS object, the list is returned as it
            // stands, which is empty in replace mode.
            if (tk1TS == null)
                return lstTk1TsLaoDong595Models;

            lstTk1TsLaoDong595Models.AddRange(ConvertTK1ToTk1Model(tk1TS));

            return lstTk1TsLaoDong595Models;
        }

        /// <summary>
        /// Maps the parsed XML tree to grid models. The loop relies on ConvertParent producing
        /// model i from LaoDong[i]. Each worker gets at most one appendix; members are added only
        /// when DSThanhVien exists and has at least one entry.
        /// </summary>
        public static List<TK1TS_LaoDong_595_Model> ConvertTK1ToTk1Model(JALRERO.Core595.Domain.TK1_TS.TK1TS tk1TS)
        {
            List<TK1TS_LaoDong_595_Model> tk1TsLaoDong595Models = new List<TK1TS_LaoDong_595_Model>();
            tk1TS.NoiDung.LaoDong.ConvertParent(tk1TsLaoDong595Models);
            // Thêm danh sách phụ lục
            for (int index = 0; index < tk1TS.NoiDung.LaoDong.Count; index++)
            {
                var laodongItem = tk1TS.NoiDung.LaoDong[index];
                if (laodongItem.PhuLuc != null)
                {
                    // thêm phụ lục
                    var tkPhuLuc = new TK1TS_PhuLuc_595_Model();
                    tk1TS.NoiDung.LaoDong[index].PhuLuc.ConvertOneParent(tkPhuLuc);
                    // thêm thành viên
                    if (laodongItem.PhuLuc.DSThanhVien != null && laodongItem.PhuLuc.DSThanhVien.ThanhVien.Count > 0)
                    {
                        List<TK1TS_ThanhVien_595_Model> thanhVien_595 = new List<TK1TS_ThanhVien_595_Model>();
                        tk1TS.NoiDung.LaoDong[index].PhuLuc.DSThanhVien.ThanhVien.ConvertParent(thanhVien_595);
                        tkPhuLuc.ListThanhVien_595.AddRange(thanhVien_595);
                    }

                    tk1TsLaoDong595Models[index].ListTK1TS_PhuLuc_595.Add(tkPhuLuc);

                }

            }


            return tk1TsLaoDong595Models;
        }

        /// <summary>
        /// Writes the stored rows of the current batch as TK1TS XML and returns the file path, or
        /// an empty string when the batch has no rows. Only the first appendix of each row is
        /// exported.
        /// </summary>
        public override string ExportXML(string path)
        {
            List<TK1TS_LaoDong_595_Model> tk1TSInfo =
                (List<TK1TS_LaoDong_595_Model>)this.LoadDataAndDuLieuBangKhac("");
            if (tk1TSInfo.Count == 0)
                return ("");
            var tk1TS = new JALRERO.Core595.Domain.TK1_TS.TK1TS();
            tk1TS.Cky = "";
            tk1TSInfo.ConvertParent(tk1TS.NoiDung.LaoDong);
            for (int index = 0; index < tk1TSInfo.Count; index++)
            {
                var item = tk1TSInfo[index];

                // A missing Mucdong is written as 0.
                tk1TS.NoiDung.LaoDong[index].Mucdong = tk1TS.NoiDung.LaoDong[index].Mucdong ?? 0;
                if (item.ListTK1TS_PhuLuc_595 != null && item.ListTK1TS_PhuLuc_595.Count > 0)
                {
                    tk1TS.NoiDung.LaoDong[index].PhuLuc = new JALRERO.Core595.Domain.TK1_TS.PhuLuc();
                    var tkPhuLuc = item.ListTK1TS_PhuLuc_595.FirstOrDefault();
                    tkPhuLuc.ConvertOneParent(tk1TS.NoiDung.LaoDong[index].PhuLuc);
                    if (tkPhuLuc != null)
                    {
                        tk1TS.NoiDung.LaoDong[index].PhuLuc.DSThanhVien = new JALRERO.Core595.Domain.TK1_TS.DSThanhVien();
                        tk1TS.NoiDung.LaoDong[index].PhuLuc.DSThanhVien.ThanhVien =
                            new List<JALRERO.Core595.Domain.TK1_TS.ThanhVien>();
                        tkPhuLuc.ListThanhVien_595.ToList()
                            .ConvertParent(tk1TS.NoiDung.LaoDong[index].PhuLuc.DSThanhVien.ThanhVien);

                    }

                }
            }
            // The file is always named after XSD_Path: "C:\out" becomes "C:\out\TK1-TS.xml",
            // overwriting any earlier export in that folder if WriteFile replaces files.
            path = path + @"\";
            var filePath = path + XSD_Path + ".xml";
            GenerateXML.WriteFile(tk1TS, filePath);

            return filePath;
        }

        public override object LoadInfo()
        {
            return null;
        }

        /// <summary>
        /// Builds one grid row per staff record and sets IDLaoDong to the staff ID after the field
        /// copy.
        /// </summary>
        public override object ConvertNhanSu(List<NsLaoDongModel> list)
        {
            List<TK1TS_LaoDong_595_Model> tienLuongt3 = new List<TK1TS_LaoDong_595_Model>();
            foreach (var item in list)
            {
                var tienLuong = new TK1TS_LaoDong_595_Model();
                ConvertNhanSu(item, tienLuong);
                tienLuong.IDLaoDong = item.ID;
                tienLuongt3.Add(tienLuong);
            }
            return tienLuongt3;
        }

        public override object ConvertNhanSu(NsLaoDongModel nsLaoDongModel, object item)
        {
            var it = (TK1TS_LaoDong_595_Model)item;
            nsLaoDongModel.ConvertOneParent(it);
            return it;
        }

        /// <summary>
        /// Replaces the row's appendices with the one given, or leaves none when it is null.
        /// </summary>
        public override object AddPhuLucNhanSu(TK1TS_PhuLuc_595_Model tk1TsPhuLuc595Model, object item)
        {
            var it = (TK1TS_LaoDong_595_Model)item;
            it.ListTK1TS_PhuLuc_595.Clear();
            if (tk1TsPhuLuc595Model != null)
            {
                it.ListTK1TS_PhuLuc_595.Add(tk1TsPhuLuc595Model);
            }
            return it;
        }

        public override bool Hasdata(string maQuyTrinh, string maToKhai, string toChucId)
        {
            // Checks for stored data in the current batch only.
            var dotGuid = new Guid(dot_ke_khai.ID);
            return this._tk1.HasData(dotGuid, maQuyTrinh, maToKhai, toChucId);
        }

        /// <summary>
        /// Returns Guid.Empty for a row that already has an appendix, and the row's own ID
        /// otherwise.
        /// </summary>
        public override Guid GetID_ByGetPhuLuc(object Object)
        {
            var objectInput = (TK1TS_LaoDong_595_Model)Object;
            if (objectInput.ListTK1TS_PhuLuc_595.Count > 0)
            {
                return Guid.Empty;
            }

            return objectInput.ID;
        }

        /// <summary>
        /// Deletes worker, appendix and member rows of the current batch for one unit. All three
        /// calls run between BeginTran and CommitTran on the worker service. On an exception it
        /// rolls back, logs and returns false.
        /// </summary>
        public override bool DeleteAll(string idDonVi, object transaction)
        {
            var dotKeKhaiId = new Guid(dot_ke_khai.ID);

            var tranTk1Hs = this._tk1.BeginTran();
            try
            {
                _tk1.DeleteByDotID(dotKeKhaiId, idDonVi);
                this.plSvc.DeleteByDotID(dotKeKhaiId, idDonVi);
                this.jqSvc.DeleteByDotID(dotKeKhaiId, idDonVi);

                _tk1.CommitTran(tranTk1Hs);
                return true;
            }
            catch (Exception ex)
            {
                this._tk1.RolbackTran(tranTk1Hs);
                LogFile.LogExceptionToFile(ex, LogFileType.LogImportError);
                return false;
            }
        }

        #region Import ExCel

        /// <summary>
        /// Uses the same replace-or-append rule as ImportXML. The converted Excel rows, with any
        /// appendix sheets from dataTable_PhuLuc, are added after the kept rows.
        /// </summary>
        public override object ImportExcel(System.Data.DataTable dataTable, object dataGrid, bool add_new,
            Action<int> updateProcess = null, System.Data.DataSet dataTable_PhuLuc = null)
        {
            var tkLaoDongs = dataGrid == null
                     ? new List<TK1TS_LaoDong_595_Model>()
                     : ObjectUtil.CloneObject((List<TK1TS_LaoDong_595_Model>)dataGrid);
            if (add_new == false)
            {
                AddDictoryDelete(tkLaoDongs.Select(p => p.ID).ToList(), 0);
                tkLaoDongs.Clear();
            }

            tkLaoDongs.AddRange((List<TK1TS_LaoDong_595_Model>)this.Import_Convert_NSLaoDong(dataTable, updateProcess,
                dataTable_PhuLuc));
            return tkLaoDongs;
        }

        #endregion Import ExCel

        #region Copy Dot Ke Khai

        /// <summary>
        /// Rows from the source batch come back from LoadData with fresh IDs. Saving them therefore
        /// creates new records in the current batch and leaves the source batch unchanged.
        /// </summary>
        public override object CopyData(string id_dot_sao_chep, object dataGrid, bool add_new)
        {
            var tkLaoDongs = dataGrid == null
                     ? new List<TK1TS_LaoDong_595_Model>()
                     : ObjectUtil.CloneObject((List<TK1TS_LaoDong_595_Model>)dataGrid);
            if (add_new == false)
            {
                AddDictoryDelete(tkLaoDongs.Select(p => p.ID).ToList(), 0);
                tkLaoDongs.Clear();
            }

            var tkLaoDongs1 = (List<TK1TS_LaoDong_595_Model>)this.LoadData(id_dot_sao_chep, false);
            tkLaoDongs.AddRange(tkLaoDongs1);
            return tkLaoDongs;
        }

        #endregion Copy Dot Ke Khai

        /// <summary>
        /// An empty ID means the current batch. Stored IDs are kept, and rows are filled through
        /// GetNsLaoDongModelByObject without appendices. Any other ID is copy mode: the appendix is
        /// fetched from the staff data, and row, appendix and members get new keys, so Update later
        /// creates them instead of updating.
        /// </summary>
        public override object LoadData(string dotKeKhai_ID, bool loadPhuLuc = false)
        {
            Guid dotKeKhaiId = new Guid(!StringUtil.IsNull(dotKeKhai_ID) ? dotKeKhai_ID : dot_ke_khai.ID);
            var listTk1TsLaoDong595 = this._tk1.GetDataByDotID(dotKeKhaiId, 0, int.MaxValue, "");
            var tkLaoDongs = new List<TK1TS_LaoDong_595_Model>();
            foreach (var item in listTk1TsLaoDong595)
            {
                var item1 = new TK1TS_LaoDong_595_Model();
                item.ConvertOneParent(item1);
                // Set explicitly after the copy so the staff link is the stored value.
                item1.ID_LaoDong_595 = item.ID_LaoDong_595;
                //thế dữ liệu vào trong NSLaoDung
                this.Add_NhanSu_Select(item.ID_LaoDong_595);
                // When StrPhuongthuc is null, it falls back to the text form of Phuongthuc, or to
                // an empty string when that is also null.
                item1.StrPhuongthuc = item1.StrPhuongthuc ?? string.Concat(item1.Phuongthuc);
                if (StringUtil.IsNull(dotKeKhai_ID))
                {
                    item1.ID = item.ID;
                    this.GetNsLaoDongModelByObject(item1);
                }
                else
                {
                    //thêm phụ lục trong này
                    var tk1phuluc =
                        (TK1TS_PhuLuc_595_Model)this.modelLaoDong.GetPhuLucLaoDong(item.ID);

                    if (tk1phuluc != null)
                    {

                        tk1phuluc.ID = Guid.NewGuid();
                        foreach (var thanhVien in tk1phuluc.ListThanhVien_595)
                        {
                            thanhVien.ID = Guid.NewGuid();
                        }
                        item1.ListTK1TS_PhuLuc_595.Add(tk1phuluc);
                    }

                    item1.ID = Guid.NewGuid();
                }

                tkLaoDongs.Add(item1);
            }

            return tkLaoDongs;
        }

        /// <summary>
        /// Loads a batch with appendices for export. Rows are numbered 1..n in STT and names are
        /// upper-cased. Members are numbered 1..m in the order the member service returns them,
        /// before conversion, so the numbers carry into the models.
        /// </summary>
        public object LoadDataAndDuLieuBangKhac(string dotKeKhai_ID)
        {
            TK1TS_LaoDong_595_Model item1 = null;
            TK1TS_PhuLuc_595 phuLuc = null;
            List<TK1TS_ThanhVien_595> lstThanhVien = null;
            TK1TS_PhuLuc_595_Model tk1PhuLuc = null;
            Guid dotKeKhaiId = new Guid(!StringUtil.IsNull(dotKeKhai_ID) ? dotKeKhai_ID : dot_ke_khai.ID);
            var listTk1TsLaoDong595 = this._tk1.GetDataByDotID(dotKeKhaiId, 0, int.MaxValue, "");
            var tkLaoDongs = new List<TK1TS_LaoDong_595_Model>();
            int STT_Row = 0;
            foreach (var item in listTk1TsLaoDong595)
            {
                item1 = new TK1TS_LaoDong_595_Model();
                item.ConvertOneParent(item1);
                item1.STT = ++STT_Row;
                item1.HoTen = item1.HoTen.ToUpper();
                item1.StrPhuongthuc = item1.StrPhuongthuc ?? string.Concat(item1.Phuongthuc);
                phuLuc = (TK1TS_PhuLuc_595)this.plSvc.GetByIDLaoDong(item.ID);

                // The appendix model is added only inside this branch, so a row without a stored
                // appendix gets none, even though the variables outlive the loop.
                if (phuLuc != null)
                {
                    lstThanhVien = this.jqSvc.GetByIDPhuLuc(phuLuc.ID);
                    tk1PhuLuc = new TK1TS_PhuLuc_595_Model();
                    phuLuc.ConvertOneParent(tk1PhuLuc);
                    if (lstThanhVien != null && lstThanhVien.Count > 0)
                    {
                        var iN = 0;
                        lstThanhVien.ForEach(delegate(TK1TS_ThanhVien_595 thanhVien)
                        {
                            thanhVien.STT = ++iN;
                        });
                        tk1PhuLuc.ListThanhVien_595.AddRange(
                            lstThanhVien.ConvertParent<TK1TS_ThanhVien_595, TK1TS_ThanhVien_595_Model>());
                    }
                    item1.ListTK1TS_PhuLuc_595.Add(tk1PhuLuc);
                }

                tkLaoDongs.Add(item1);
            }
            return tkLaoDongs;
        }

        /// <summary>
        /// Joins the app base path and the schema pattern without adding a separator, so the base
        /// path must end with one. With base "C:\App\" the result is
        /// "C:\App\SchemaXSD\TK1-TS\TK1-TS.XSD".
        /// </summary>
        public override string GetXSDFilePath()
        {
            string[] xmlLocationPaths =
            {
                (AppDomain.CurrentDomain.RelativeSearchPath ??
                 AppDomain.CurrentDomain.BaseDirectory),
                "SchemaXSD\\{0}\\{1}.XSD"
            };
            return xmlLocationPaths[0] + string.Format(xmlLocationPaths[1], this.XSD_Path, this.XSD_Path);
        }

        public override string ExportWord(string path, string pathBarCode, string pathChuKy, string tenCQBHXH)
        {
            // The extension test is case-sensitive. "C:\out\" becomes "C:\out\TK1.docx",
            // "C:\out\report" becomes "C:\out\report.docx", and "a.DOCX" becomes "a.DOCX.docx".
            if (Path.GetExtension(path) != ".docx")
            {
                path += (Path.GetFileNameWithoutExtension(path) == "" ? "TK1" : "") + ".docx";
            }

            var data = (List<TK1TS_LaoDong_595_Model>)this.LoadDataAndDuLieuBangKhac("");
            // Chuyển mã sang tên
            foreach (var modelPh in data)
            {
                // Codes are turned into names before the rows are handed to the Word template.
                this.ChuyenMaThanhTen(modelPh);
            }

            // Day, month and year come from the local clock when the export runs. Signature and
            // barcode files are attached only when their paths are given.
            InforExportWord inforExportWord = new InforExportWord()
            {
                TenCQBHXH = StringUtil.IsNotNull(tenCQBHXH) ? tenCQBHXH : "",
                ChuKy = StringUtil.IsNotNull(pathChuKy) ? new FileInfo(pathChuKy) : null,
                BarCode = StringUtil.IsNotNull(pathBarCode) ? new FileInfo(pathBarCode) : null,
                Ngay = DateTime.Now.Day.ToString(),
                Thang = DateTime.Now.Month.ToString(),
                Nam = DateTime.Now.Year.ToString(),
            };
            new OpenXMLGenerateWord().ExportWord(path, this.Path_Template_Word, inforExportWord, data);

            return path;
        }

        /// <summary>
        /// Keeps existing grid rows that have a name, then appends rows built from the given staff
        /// records by SetNhanSu.
        /// </summary>
        public override object ImportNsLaoDongToGrid(object dataGrid, Dictionary<Guid, JALRERO.Core595.Model.NsLaoDongModel> list)
        {
            List<TK1TS_LaoDong_595_Model> models = new List<TK1TS_LaoDong_595_Model>();
            var lstTk1 = (List<TK1TS_LaoDong_595_Model>)dataGrid;
            if (dataGrid != null && dataGrid is List<TK1TS_LaoDong_595_Model> && ((List<TK1TS_LaoDong_595_Model>)dataGrid).Count > 0)
            {
                lstTk1 = lstTk1.Where(it => StringUtil.IsNotNull(it.HoTen)).ToList();
                models.AddRange(lstTk1);
            }

            models.AddRange((List<TK1TS_LaoDong_595_Model>)this.SetNhanSu(list));
            return models;
        }

        /// <summary>
        /// Fills name fields from codes for the hospital, birth-registration address, temporary
        /// address, ethnicity and nationality. All lookups share one try, so the first failing
        /// lookup skips the rest for this row and is only logged.
        /// </summary>
        public void ChuyenMaThanhTen(TK1TS_LaoDong_595 tk1TsLaoDong595)
        {
            try
            {
                // BV đến
                if (StringUtil.IsNotNull(tk1TsLaoDong595.MaTinhBenhVien))
                {
                    var tinhbv = modelTinh.GetByMa(tk1TsLaoDong595.MaTinhBenhVien);
                    tk1TsLaoDong595.TenTinhBenhVien = tinhbv != null ? tinhbv.ten : "";
                }

                if (StringUtil.IsNotNull(tk1TsLaoDong595.MaTinhBenhVien) && StringUtil.IsNotNull(tk1TsLaoDong595.MaBenhVien))
                {
                    var bv = modelBenhVien.LayBenhVien(tk1TsLaoDong595.MaTinhBenhVien,
                        tk1TsLaoDong595.MaBenhVien);
                    tk1TsLaoDong595.TenBenhVien = bv != null ? bv.ten : "";
                }

                // Người lao động
                if (StringUtil.IsNotNull(tk1TsLaoDong595.Matinh_KS))
                {
                    var tinh = modelTinh.GetByMa(tk1TsLaoDong595.Matinh_KS);
                    tk1TsLaoDong595.TenTinh_KS = tinh != null ? tinh.ten : "";
                }

                if (StringUtil.IsNotNull(tk1TsLaoDong595.Matinh_KS) && StringUtil.IsNotNull(tk1TsLaoDong595.Mahuyen_KS))
                {
                    var huyen = modelHuyen.LayTheoMa(tk1TsLaoDong595.Matinh_KS, tk1TsLaoDong595.Mahuyen_KS);
                    tk1TsLaoDong595.TenHuyen_KS = huyen != null ? huyen.ten : "";
                }

                if (StringUtil.IsNotNull(tk1TsLaoDong595.Matinh_KS) && StringUtil.IsNotNull(tk1TsLaoDong595.Mahuyen_KS) && StringUtil.IsNotNull(tk1TsLaoDong595.Maxa_KS))
                {
                    var xa = modelXa.LayTheoMa(tk1TsLaoDong595.Matinh_KS, tk1TsLaoDong595.Mahuyen_KS,
                        tk1TsLaoDong595.Maxa_KS);
                    tk1TsLaoDong595.TenXa_KS = xa != null ? xa.ten : "";
                }

                // Nơi tạm trú
                if (StringUtil.IsNotNull(tk1TsLaoDong595.Matinh_NN))
                {
                    var tinh = modelTinh.GetByMa(tk1TsLaoDong595.Matinh_NN);
                    tk1TsLaoDong595.TenTinh_NN = tinh != null ? tinh.ten : "";
                }

                if (StringUtil.IsNotNull(tk1TsLaoDong595.Matinh_NN) && StringUtil.IsNotNull(tk1TsLaoDong595.Mahuyen_NN))
                {
                    var huyen = modelHuyen.LayTheoMa(tk1TsLaoDong595.Matinh_NN, tk1TsLaoDong595.Mahuyen_NN);
                    tk1TsLaoDong595.TenHuyen_NN = huyen != null ? huyen.ten : "";
                }

                if (StringUtil.IsNotNull(tk1TsLaoDong595.Matinh_NN) && StringUtil.IsNotNull(tk1TsLaoDong595.Mahuyen_NN) && StringUtil.IsNotNull(tk1TsLaoDong595.Maxa_NN))
                {
                    var xa = modelXa.LayTheoMa(tk1TsLaoDong595.Matinh_NN, tk1TsLaoDong595.Mahuyen_NN,
                        tk1TsLaoDong595.Maxa_NN);
                    tk1TsLaoDong595.TenXa_NN = xa != null ? xa.ten : "";
                }

                // Dân tộc
                if (StringUtil.IsNotNull(tk1TsLaoDong595.DanToc))
                {
                    var dmDanToc = ePcDanTocService.GetByMa(tk1TsLaoDong595.DanToc);

                    tk1TsLaoDong595.TenDanToc = dmDanToc != null ? dmDanToc.ten : "";
                }

                // Quốc tịch
                if (StringUtil.IsNotNull(tk1TsLaoDong595.QuocTich))
                {
                    var dmQuocGia = eDmQuocGiaService.GetByMa(tk1TsLaoDong595.QuocTich);
                    tk1TsLaoDong595.TenQuocTich = dmQuocGia != null ? dmQuocGia.ten : "";
                }
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.LogImportError);
            }
        }

        /// <summary>
        /// Builds the same TK1TS tree as ExportXML, but from the given list and without writing a
        /// file. Missing Mucdong values become 0, and only each row's first appendix is used.
        /// </summary>
        public JALRERO.Core595.Domain.TK1_TS.TK1TS ConvertToObjectXML(List<TK1TS_LaoDong_595_Model> lstTk1TsLaoDong595Models)
        {
            JALRERO.Core595.Domain.TK1_TS.TK1TS tk1TS = new JALRERO.Core595.Domain.TK1_TS.TK1TS();
            tk1TS.Cky = "";
            lstTk1TsLaoDong595Models.ConvertParent(tk1TS.NoiDung.LaoDong);
            for (int index = 0; index < lstTk1TsLaoDong595Models.Count; index++)
            {
                var item = lstTk1TsLaoDong595Models[index];
                tk1TS.NoiDung.LaoDong[index].Mucdong = (tk1TS.NoiDung.LaoDong[index].Mucdong ?? 0);
                if (item.ListTK1TS_PhuLuc_595 != null && item.ListTK1TS_PhuLuc_595.Count > 0)
                {
                    tk1TS.NoiDung.LaoDong[index].PhuLuc = new JALRERO.Core595.Domain.TK1_TS.PhuLuc();
                    var tkPhuLuc = item.ListTK1TS_PhuLuc_595.FirstOrDefault();
                    tkPhuLuc.ConvertOneParent(tk1TS.NoiDung.LaoDong[index].PhuLuc);
                    if (tkPhuLuc != null)
                    {
                        tk1TS.NoiDung.LaoDong[index].PhuLuc.DSThanhVien = new JALRERO.Core595.Domain.TK1_TS.DSThanhVien();
                        tk1TS.NoiDung.LaoDong[index].PhuLuc.DSThanhVien.ThanhVien =
                            new List<JALRERO.Core595.Domain.TK1_TS.ThanhVien>();
                        tkPhuLuc.ListThanhVien_595.ToList()
                            .ConvertParent(tk1TS.NoiDung.LaoDong[index].PhuLuc.DSThanhVien.ThanhVien);
                    }
                }
            }
            return tk1TS;
        }

        /// <summary>
        /// Maps the grid rows to staff models after cloning; a null grid yields an empty list.
        /// </summary>
        public override List<NsLaoDongModel> ConvertDataByNsLaoDongModel(object dataGrid)
        {
            return (dataGrid != null ? ObjectUtil.CloneObject((List<TK1TS_LaoDong_595_Model>)dataGrid) : new List<TK1TS_LaoDong_595_Model>()).ConvertParent<TK1TS_LaoDong_595_Model, NsLaoDongModel>();
        }
    }
}
