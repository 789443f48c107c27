/*
 * Saves, deletes, imports, copies and exports the D05 worker list of one declaration batch,
 * keeping each D05 worker row paired with a TK1 worker row and its appendix. The constructors
 * resolve the five data services from the IoC container. The batch must be given through the
 * second constructor before any method that parses dot_ke_khai.ID. Update saves the info first,
 * then runs Delete on the deletedId dictionary, then writes the grid rows, committing every 100
 * rows. A failure therefore only rolls back the rows since the last commit.
 */
using JALRERO.Core.Domain;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.D05_TS;
using JALRERO.Core595.Domain.TK1_TS;
using JALRERO.Core595.Model;
using JALRERO.Enum;
using JALRERO.Frm.Utils;
using JALRERO.Service595;
using FX.Core;
using LORSANIA.Data;
using System;
using System.Xml;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LaoDong = JALRERO.Core595.Domain.D05_TS.LaoDong;
using NoiDung = JALRERO.Core595.Domain.D05_TS.NoiDung;
using ThongTinKhac = JALRERO.Core595.Domain.D05_TS.ThongTinKhac;

namespace JALRERO.Interfaces595.Model
{
    [Serializable]
    public partial class D05TS_Model_595_Service : BaseModel
    {
        public D05TS_Model_595_Service()
        {
            // Each instance resolves its own service instances. Delete resolves the appendix and
            // member services again rather than using these fields.
            modelD05LaoDong = FX.Core.IoC.Resolve<ItkD05TS_LaoDong_595Service>();
            modelThongTinKhac = FX.Core.IoC.Resolve<ItkD05TS_ThongTinKhac_595Service>();
            serviceLaoDong = FX.Core.IoC.Resolve<ItkTK1TS_LaoDong_595Service>();
            servicePhuLuc = FX.Core.IoC.Resolve<ItkTK1TS_PhuLuc_595Service>();
            serviceThanhVien = FX.Core.IoC.Resolve<ItkTK1TS_ThanhVien_595Service>();
        }

        /// <summary>
        /// Chains to the default constructor, so the services exist before the batch is stored.
        /// </summary>
        public D05TS_Model_595_Service(JALRERO.Core595.Domain.tkDotKeKhai tkDotKeKhai) : this()
        {
            dot_ke_khai = tkDotKeKhai;
        }

        private ItkD05TS_LaoDong_595Service modelD05LaoDong;
        private ItkD05TS_ThongTinKhac_595Service modelThongTinKhac;

        private ItkTK1TS_LaoDong_595Service serviceLaoDong;
        private ItkTK1TS_PhuLuc_595Service servicePhuLuc;
        private ItkTK1TS_ThanhVien_595Service serviceThanhVien;

        /// <summary>
        /// Used by the template builders to turn property lambdas into column names.
        /// </summary>
        private PropertyDefault<D05TS_LaoDong_595_Model> laoDongPropertyDefault = new PropertyDefault<D05TS_LaoDong_595_Model>();
        private PropertyDefault<PhuLuc_TK1TS_Model> phuLucPropertyDefault = new PropertyDefault<PhuLuc_TK1TS_Model>();
        /// <summary>
        /// Backing delegate of the Reading event, invoked by excelWrite_Reading.
        /// </summary>
        private Action<object, WriteExcelEventArgs> writeExcelHandler;

        public override bool Update(Dictionary<int, List<Guid>> deletedId, object lstUpdate, object info, object transaction, out string message, Action<int> updateProcess = null)
        {
            ESave _eSave = ESave.Success;
            bool kq = true;
            // A new transaction is begun here and replaces the value passed in.
            transaction = modelD05LaoDong.BeginTran();
            try
            {
                //Cập nhật thông tin
                UpdateInfo(info, transaction);
                Delete(deletedId, transaction);

                // Cập nhật dữ liệu
                int currentIndex = 0;
                // The rows are written from a clone of the grid list.
                var data = ObjectUtil.CloneObject((List<D05TS_LaoDong_595_Model>)lstUpdate);
                foreach (var item in data)
                {
                    bool addNew = false;
                    // A row counts as new when no stored D05 row has its IDD05. This is the case
                    // for rows copied from another batch, which carry fresh Guids.
                    var lao_dong = modelD05LaoDong.Getbykey(item.IDD05);
                    if (lao_dong == null)
                    {
                        addNew = true;
                    }
                    //Cap nhat bang nhan su truoc khi nap du lieu
                    currentIndex += 1;
                    // The running position becomes a four-digit string stored on both rows; for
                    // example, 7 gives "0007". From 10000 on it simply grows to five digits.
                    string currentIndex_Str = currentIndex.ToString("0000");

                    var ns = new NsLaoDongModel();
                    // The person record is written first. ID and amnd_state are left out of the
                    // copy and ns.ID is set to the row's ID_LaoDong_595, so both worker rows below
                    // can link to ns.ID.
                    ConvertProcess.ConvertOneParent(item, ns, new[]
                        {
                            maPropertyDefault.NameProperty(t => t.ID),
                            maPropertyDefault.NameProperty(t => t.amnd_state)
                        });
                    ns.ToChucID = dot_ke_khai.to_chuc_id;
                    ns.ID = item.ID_LaoDong_595;
                    modelLaoDong.UpdateNhanSuAndSearch(ns);

                    //Cap nhat bang lien quan
                    if (addNew)
                    {
                        var lao_dong_moi = new D05TS_LaoDong_595();
                        var lao_dong_moi_TK1 = new TK1TS_LaoDong_595();

                        ConvertProcess.ConvertOneParent(item, lao_dong_moi);
                        ConvertProcess.ConvertOneParent(item, lao_dong_moi_TK1);

                        var serviceTK1 = new TK1TS_Model_595_Service(dot_ke_khai);
                        serviceTK1.ChuyenMaThanhTen(lao_dong_moi_TK1);

                        lao_dong_moi.ID = Guid.NewGuid();
                        lao_dong_moi.dot_ke_khai_id = new Guid(dot_ke_khai.ID);

                        lao_dong_moi_TK1.ID = Guid.NewGuid();
                        // The TK1 row points back to the new D05 row through reference_id. Both
                        // rows share the batch, the position string and the person ID.
                        lao_dong_moi_TK1.reference_id = lao_dong_moi.ID;
                        lao_dong_moi_TK1.dot_ke_khai_id = new Guid(dot_ke_khai.ID);

                        lao_dong_moi.ID_D05TS_STR = currentIndex_Str;
                        lao_dong_moi_TK1.ID_TK1TS_STR = currentIndex_Str;

                        lao_dong_moi.ID_LaoDong_595 = ns.ID;
                        lao_dong_moi_TK1.ID_LaoDong_595 = ns.ID;

                        modelD05LaoDong.CreateNew(lao_dong_moi);
                        serviceLaoDong.CreateNew(lao_dong_moi_TK1);

                        // Only the first appendix of the row is saved, and it may be null.
                        serviceTK1.SavePhuLuc(item.ListTK1TS_PhuLuc_595.FirstOrDefault(), null, lao_dong_moi_TK1.ID, ns);
                    }
                    else
                    {
                        //cập nhật thông tin người lao động
                        ConvertProcess.ConvertOneParent(item, lao_dong, new[] { maPropertyDefault.NameProperty(t => t.ID) });
                        lao_dong.ID_D05TS_STR = currentIndex_Str;

                        // An existing D05 row whose IDTk1 finds no TK1 row is still updated
                        // itself, but no TK1 row or appendix is written.
                        var bienDong = serviceLaoDong.Getbykey(item.IDTk1);
                        if (bienDong != null)
                        {
                            ConvertProcess.ConvertOneParent(item, bienDong, new[] { maPropertyDefault.NameProperty(t => t.ID) });

                            var serviceTK1 = new TK1TS_Model_595_Service(dot_ke_khai);
                            serviceTK1.ChuyenMaThanhTen(bienDong);

                            lao_dong.ID_D05TS_STR = currentIndex_Str;
                            bienDong.ID_TK1TS_STR = currentIndex_Str;

                            lao_dong.ID_LaoDong_595 = ns.ID;
                            bienDong.ID_LaoDong_595 = ns.ID;

                            serviceLaoDong.Update(bienDong);

                            var pl = item.ListTK1TS_PhuLuc_595.FirstOrDefault();
                            if (pl != null)
                            {
                                // The stored appendix with the same ID is passed alongside the new
                                // one for the save.
                                var plOld = servicePhuLuc.Getbykey(pl.ID);
                                serviceTK1.SavePhuLuc(pl, plOld, bienDong.ID, ns);
                            }
                        }

                        modelD05LaoDong.Update(lao_dong);
                    }
                    // Every 100 rows the work is committed, and a new transaction is opened only
                    // if rows remain. For 250 rows this commits at 100, 200 and, below, at 250;
                    // for 200 rows the commit at 200 is the last one.
                    if (currentIndex % 100 == 0)
                    {
                        modelD05LaoDong.CommitTran(transaction);
                        if (currentIndex < data.Count)
                        {
                            transaction = modelD05LaoDong.BeginTran();
                        }
                    }
                }
                // Commits the remaining rows. It also covers an empty list, where the transaction
                // from the start is still open.
                if (currentIndex == 0 || currentIndex % 100 != 0)
                {
                    modelD05LaoDong.CommitTran(transaction);
                }
                _eSave = ESave.Success;
            }
            catch (Exception ex)
            {
                // Only the transaction still open is rolled back; batches already committed stay
                // saved.
                modelD05LaoDong.RolbackTran(transaction);
                ex.LogExceptionToFile();
                _eSave = ESave.Error;
                kq = false;
            }
            // The message is the description of the ESave value, set to Success or Error above.
            message = EnumHelper.GetDescription(_eSave);
            return kq;
        }

        public override bool UpdateInfo(object info, object tran)
        {
            // Works on a clone, so the caller's info object is not altered by the copy below.
            D05TS_ThongTinKhac_595 newInfo = ObjectUtil.CloneObject((D05TS_ThongTinKhac_595)info);
            Guid dot_id = new Guid(dot_ke_khai.ID);
            bool isUpdate = true;

            D05TS_ThongTinKhac_595 entity = modelThongTinKhac.GetInfoByDotID(dot_id, 0, 0);
            if (entity == null)
            {
                //thong ke khai truong hop chua co info khac
                isUpdate = false;
                entity = new D05TS_ThongTinKhac_595();
            }
            // A stored row keeps its own ID and dot_ke_khai_id; only the other fields come from
            // the new info.
            newInfo.ConvertOneParent(entity, nameof(entity.ID), nameof(entity.dot_ke_khai_id));

            if (isUpdate)
            {
                modelThongTinKhac.Update(entity);
            }
            else
            {
                entity.ID = Guid.NewGuid();
                entity.dot_ke_khai_id = dot_id;
                modelThongTinKhac.CreateNew(entity);
            }

            // Returns true whenever nothing throws; errors reach the caller, and within Update
            // they end in its rollback.
            return true;
        }

        public override bool DeleteAll(string idDonVi, object transaction)
        {
            Guid dotKeKhaiId = new Guid(dot_ke_khai.ID);
            transaction = modelD05LaoDong.BeginTran();
            try
            {
                // D05 rows, info and TK1 rows of the batch for the given unit are removed together
                // in one transaction.
                modelD05LaoDong.DeleteByDotID(dotKeKhaiId, idDonVi);
                modelThongTinKhac.DeleteByDotID(dotKeKhaiId, idDonVi);
                serviceLaoDong.DeleteByDotID(dotKeKhaiId, idDonVi);
                modelD05LaoDong.CommitTran(transaction);

                return true;
            }
            catch (Exception ex)
            {
                modelD05LaoDong.RolbackTran(transaction);
                ex.LogExceptionToFile();
                return false;
            }
        }

        public override bool Delete(Dictionary<int, List<Guid>> dsId, object transaction)
        {
            // Key 1 holds appendix IDs, key 2 member IDs and key 0 D05 worker IDs. The first two
            // are deleted before the workers. Only the workers' result is returned, and the result
            // is true when key 0 is absent.
            if (dsId.ContainsKey(1))
                FX.Core.IoC.Resolve<ItkTK1TS_PhuLuc_595Service>().DeleteByListID(dsId[1]);

            if (dsId.ContainsKey(2))
                FX.Core.IoC.Resolve<ItkTK1TS_ThanhVien_595Service>().DeleteByListID(dsId[2]);

            if (dsId.ContainsKey(0))
                return modelD05LaoDong.DeleteByListID(dsId[0]);

            return true;
        }

        public override object ImportExcel(DataTable dataTable, object dataGrid, bool add_new, Action<int> updateProcess = null, DataSet dataTable_PhuLuc = null)
        {
            var dataList = dataGrid != null ? ObjectUtil.CloneObject((List<D05TS_LaoDong_595_Model>)dataGrid) : new List<D05TS_LaoDong_595_Model>();
            if (!add_new)
            {
                //Danh sach xoa
                AddDictoryDelete(dataList.Select(t => t.IDD05).ToList(), 0);
                dataList.Clear();
            }
            //Nap danh sach mo rong
            var dataImport = (List<D05TS_LaoDong_595_Model>)Import_Convert_NSLaoDong(dataTable, updateProcess, dataTable_PhuLuc);
            // Imported rows follow any rows that were kept.
            dataList.AddRange(dataImport);
            return dataList;
        }

        public override object CopyData(string id_dot_sao_chep, object dataGrid, bool add_new)
        {
            var data = dataGrid != null ? ObjectUtil.CloneObject((List<D05TS_LaoDong_595_Model>)dataGrid) : new List<D05TS_LaoDong_595_Model>();
            if (!add_new)
            {
                //Danh sach xoa
                AddDictoryDelete(data.Select(t => t.IDD05).ToList(), 0);
                data.Clear();
            }
            // LoadData with a source batch ID gives each row fresh Guids, so saving inserts copies
            // into the current batch. An empty ID would instead reload the current batch with its
            // stored keys.
            data.AddRange((List<D05TS_LaoDong_595_Model>)LoadData(id_dot_sao_chep, false));
            return data;
        }

        public override string ExportXML(string path)
        {
            // An empty ID loads the current batch with its stored keys.
            var lstData = (List<D05TS_LaoDong_595_Model>)LoadData("", false);

            var xmlData = new D05TS();
            xmlData.NoiDung = new NoiDung();
            xmlData.ThongTinKhac = new ThongTinKhac();
            xmlData.NoiDung.LaoDong = new List<LaoDong>();
            var thongTinKhac = (D05TS_ThongTinKhac_595)LoadInfo();
            lstData.ConvertParent<D05TS_LaoDong_595_Model, LaoDong>(xmlData.NoiDung.LaoDong);
            // Passing an empty exclusion list copies every matching info field into the XML part.
            ConvertProcess.ConvertOneParent(thongTinKhac, xmlData.ThongTinKhac, new string[0]);

            // The file is named from the batch month and year; for example, month 3 gives
            // "D05_TS_3_" followed by the year. It is written inside the given folder, and the
            // full path is returned.
            string fileName = "D05_TS_" + dot_ke_khai.thang + "_" + dot_ke_khai.nam;
            path = path + "\\" + fileName + ".xml";
            GenerateXML.WriteFile(xmlData, path);

            return path;
        }
    }
}
