/*
 * Stores, imports, copies and exports the D02TS worker list and its companion info record for the
 * batch held in dot_ke_khai. Grid data moves as List<D02TS_LaoDong_595_Model>, and methods clone
 * it before changing it. Update saves the info record, runs queued deletions, then upserts each
 * row together with its linked person record, committing every 100 rows. LoadData and LoadInfo
 * read the stored batch, and ExportXML, ExportExcel and CopyData build their output from them.
 * ImportExcel, ImportXML and CopyData return a new grid list and, when replacing, queue the old
 * row IDs through AddDictoryDelete for the next Update.
 */
namespace JALRERO.Interfaces595.Model
{
   using System;
   using System.Xml;
   using System.Collections.Generic;
   using FX.Core;
   using System.Data;
   using System.Linq;
   using System.Linq.Expressions;
   using System.Reflection;
   using JALRERO.Core595.Domain.D02_TS;
   using JALRERO.Core595.Model;
   using JALRERO.Core595.XML;
   using JALRERO.Enum;
   using JALRERO.Frm.Utils;
   using JALRERO.Service595;
   using JALRERO.Service595.Model;

   using LORSANIA.Data;
   using JALRERO.Core595.Domain;

   /// <summary>
   /// Grid-side model service for the D02TS form; nearly every method derives its batch Guid from
   /// dot_ke_khai's string ID, so that field must be set before use.
   /// </summary>
   [Serializable]
   public class D02TS_Model_595_Service : BaseModel
   {
      /// <summary>
      /// Resolves every data service from the IoC container at construction; dot_ke_khai is left
      /// for a caller or the other constructor to set.
      /// </summary>
      public D02TS_Model_595_Service()
      {
          _iTkTK1TS_LaoDong_595Service = FX.Core.IoC.Resolve<ItkTK1TS_LaoDong_595Service>();
          _iService = FX.Core.IoC.Resolve<ItkD02TS_LaoDong_595Service>();
          _iTkD02TS_ThongTinKhac_595Service = FX.Core.IoC.Resolve<ItkD02TS_ThongTinKhac_595Service>();
          _phongBan595Service = FX.Core.IoC.Resolve<InsPhongBan595Service>();
      }

      /// <summary>
      /// Chains to the parameterless constructor first so the services exist, then binds the batch
      /// whose ID the load, save and delete methods use.
      /// </summary>
      public D02TS_Model_595_Service(JALRERO.Core595.Domain.tkDotKeKhai tkDotKeKhai) : this()
      {
          dot_ke_khai = tkDotKeKhai;
      }

      /// <summary>
      /// Row service for the TK1TS worker records; Delete uses it to remove those linked to deleted
      /// D02TS rows before the D02TS rows themselves.
      /// </summary>
      protected ItkTK1TS_LaoDong_595Service _iTkTK1TS_LaoDong_595Service; 
      /// <summary>
      /// Main D02TS row service; it also opens, commits and rolls back the transactions the methods
      /// here use.
      /// </summary>
      private ItkD02TS_LaoDong_595Service _iService;
      private ItkD02TS_ThongTinKhac_595Service _iTkD02TS_ThongTinKhac_595Service;
      private InsPhongBan595Service _phongBan595Service;
      /// <summary>
      /// Turns property lambdas into property-name strings, so Excel styles and column lists follow
      /// a rename of the model's properties.
      /// </summary>
      private PropertyDefault<D02TS_LaoDong_595_Model> _maPropertyDefault = new PropertyDefault<D02TS_LaoDong_595_Model>();
      /// <summary>
      /// Returns true and the Success description on success; on any exception it rolls back, logs,
      /// and returns false with the Error description rather than rethrowing.
      /// </summary>
      public override bool Update(Dictionary<int, List<Guid>> deletedId, object lstUpdate, object info, object transaction, out string message, Action<int> updateProcess = null)
      {
         ESave esave;
         var flag = true;
         var oTran = _iService.BeginTran();
         try 
         {
            // Info record and queued deletions run before any row is written, all within the first
            // transaction's span.
            UpdateInfo(info, oTran);
            Delete(deletedId, oTran);
            var index = 0;
            // Works on a clone so the conversions below never alter the caller's grid list.
            var models = ObjectUtil.CloneObject<List<D02TS_LaoDong_595_Model>>((List<D02TS_LaoDong_595_Model>)lstUpdate);
            foreach (var item in models)
            {
               // IDD02 holds the stored row's key (LoadData sets it for the current batch); a null
               // result means the grid row has never been saved.
               var danhSachLaoDong = _iService.Getbykey(item.IDD02);
               var isNew = (danhSachLaoDong == null);
               danhSachLaoDong = danhSachLaoDong ?? new D02TS_LaoDong_595();
               string ID_D02TS_STR;
               ++index;
               // ID_D02TS_STR is renumbered from the 1-based position in the list on every save,
               // so stored rows are keyed 1, 2, 3 in grid order whatever they held before;
               // ImportXML matches TK1TS data on this key.
               ID_D02TS_STR = index.ToString();
               if (updateProcess != null)
                  updateProcess(index);
               // Copies the grid values onto the entity but keeps the entity's own ID, since the
               // grid's ID can differ from the stored row's.
               item.ConvertOneParent(danhSachLaoDong,new[]{ maPropertyDefault.NameProperty(x => x.ID)});
               var nsLaoDongModel = new NsLaoDongModel();
               // The person record also takes neither ID nor amnd_state from the grid row; its ID
               // is set from ID_LaoDong_595 just below.
               item.ConvertOneParent(nsLaoDongModel,new[]{ maPropertyDefault.NameProperty(x => x.ID) ,maPropertyDefault.NameProperty(x => x.amnd_state)});
               nsLaoDongModel.ToChucID = dot_ke_khai.to_chuc_id;
               nsLaoDongModel.ID = item.ID_LaoDong_595;
               modelLaoDong.UpdateNhanSuAndSearch(nsLaoDongModel);
               // Reads the ID back after UpdateNhanSuAndSearch, so the row links to the person
               // record under the ID that call leaves on the model.
               danhSachLaoDong.ID_LaoDong_595 = nsLaoDongModel.ID;
               if (isNew)
               {
                  danhSachLaoDong.ID = Guid.NewGuid();
                  // dot_ke_khai.ID is a string, hence the Guid parse.
                  danhSachLaoDong.dot_ke_khai_id = new Guid(dot_ke_khai.ID);
                  danhSachLaoDong.ID_D02TS_STR = ID_D02TS_STR;
                  _iService.CreateNew(danhSachLaoDong);
               }
               else
               {
                  danhSachLaoDong.ID_D02TS_STR = ID_D02TS_STR;
                  _iService.Update(danhSachLaoDong);
               }
               // Commits every 100 rows and opens a new transaction only if rows remain. With 250
               // rows it commits at 100 and 200, and the tail of 50 is committed after the loop.
               // With exactly 200 rows no new transaction is opened after the second commit.
               if (index % 100 == 0)
               {
                  _iService.CommitTran(oTran);
                  if (index < models.Count)
                     oTran = _iService.BeginTran();
               }
            }
            // Commits whatever is still open: the untouched first transaction for an empty list,
            // or the last partial batch. When the count is a multiple of 100 the loop already
            // committed.
            if (index == 0 || index % 100 != 0)
               _iService.CommitTran(oTran);
            esave = ESave.Success;
         }
         catch (Exception e)
         {
            // Only the open batch is rolled back; batches committed earlier in the loop stay
            // saved.
            _iService.RolbackTran(oTran);
            LogFile.LogExceptionToFile(e);
            esave = ESave.Error;
            flag = false;
         }
         message = esave.GetDescription();
         return flag;
      }
      
      /// <summary>
      /// Upserts the single info record of the current batch, copying only its three count fields
      /// from the passed object; exceptions go to the caller, and when no exception occurs it
      /// returns true.
      /// </summary>
      public override bool UpdateInfo(object info, object tran)
      {
         var dataCu = ObjectUtil.CloneObject<D02TS_ThongTinKhac_595>((D02TS_ThongTinKhac_595)info);
         // Reads ID by reflection as a string and parses it; a missing or non-Guid ID throws here.
         var id_tokhai = new Guid((string) dot_ke_khai.GetType().GetProperty("ID")
            .GetValue(dot_ke_khai, null));
         var isNew = false;
         // Looks up the existing record for this batch; when none exists a new one is built and
         // keyed to the batch below.
         var data = _iTkD02TS_ThongTinKhac_595Service.GetInfoByDotID(id_tokhai, 0, 0);
         if (data == null)
         {
            isNew = true;
            data = new D02TS_ThongTinKhac_595();
         }
         data.SoTheDRAROLOR = dataCu.SoTheDRAROLOR;
         data.SoToBiaSoJALRERO = dataCu.SoToBiaSoJALRERO;
         data.SoToRoiSoJALRERO = dataCu.SoToRoiSoJALRERO;
         if (isNew)
         {
            data.ID = Guid.NewGuid();
            data.dot_ke_khai_id = id_tokhai;
            _iTkD02TS_ThongTinKhac_595Service.CreateNew(data);
         }
         else
         {
            _iTkD02TS_ThongTinKhac_595Service.Update(data);
         }
         return true;
      }

      /// <summary>
      /// Removes all D02TS rows and the info record of the current batch for the given unit in one
      /// transaction; returns false after rollback and logging if either delete throws.
      /// </summary>
      public override bool DeleteAll(string idDonVi ,object transaction)
      {
         var id_tokhai = new Guid((string) dot_ke_khai.GetType().GetProperty("ID")
            .GetValue(dot_ke_khai, null));
         var tran = _iService.BeginTran();
         try
         {
            _iService.DeleteByDotID(id_tokhai, idDonVi);
            _iTkD02TS_ThongTinKhac_595Service.DeleteByDotID(id_tokhai, idDonVi);
            _iService.CommitTran(tran);
            return true;
         }
         catch (Exception e)
         {
            _iService.RolbackTran(tran);
            LogFile.LogExceptionToFile(e);
            return false;
         }
      }

      /// <summary>
      /// Deletes the IDs queued per table, each keyed by an ETableName value; keys not present are
      /// skipped, and with none present it returns true.
      /// </summary>
      public override bool Delete(Dictionary<int, List<Guid>> dsId, object transaction)
      {
         if (dsId.ContainsKey((int)ETableName.eTK1TS_PhuLuc))
            FX.Core.IoC.Resolve<ItkTK1TS_PhuLuc_595Service>().DeleteByListID(dsId[(int)ETableName.eTK1TS_PhuLuc]);
         if (dsId.ContainsKey((int)ETableName.eTK1TS_ThanhVien))
            FX.Core.IoC.Resolve<ItkTK1TS_ThanhVien_595Service>().DeleteByListID(dsId[(int)ETableName.eTK1TS_ThanhVien]);
         if (dsId.ContainsKey((int)ETableName.eD02TS_LaoDong))
         {
            // TK1TS worker rows that reference the D02TS rows are removed first, then the D02TS
            // rows; the result reported is that of the D02TS deletion.
            _iTkTK1TS_LaoDong_595Service.DeleteByReference_Id(dsId[(int)ETableName.eD02TS_LaoDong]);
            return _iService.DeleteByListID(dsId[(int)ETableName.eD02TS_LaoDong]);
         }
         return true;
      }        
      /// <summary>
      /// Builds a new grid list from an Excel table. With add_new false the existing rows are
      /// queued for deletion and replaced; with true the imported rows are appended after them.
      /// </summary>
      public override object ImportExcel(DataTable dataTable, object dataGrid, bool add_new,
         Action<int> updateProcess = null, DataSet dataTable_PhuLuc = null)
      {
         var dataExit = dataGrid != null
            ? ObjectUtil.CloneObject<List<D02TS_LaoDong_595_Model>>((List<D02TS_LaoDong_595_Model>)dataGrid)
            : new List<D02TS_LaoDong_595_Model>();
         if (add_new == false)
         {
            // Queues the old IDs so the next Update deletes them, since the rows disappear from
            // the returned list.
            AddDictoryDelete(dataExit.Select(c => c.ID).ToList());
            dataExit.Clear();
         }
         var nsLaoDongModels = (List<D02TS_LaoDong_595_Model>)Import_Convert_NSLaoDong(dataTable, updateProcess,dataTable_PhuLuc); 
         foreach (var item in nsLaoDongModels)
         {
            // Prefixes the note with the sheet value PA; PA "2" and note "x" give "Tờ 2; x", and a
            // null note gives "Tờ 2; ".
            item.Ghichu = "Tờ " + item.PA + "; " + item.Ghichu;
         }
         dataExit.AddRange(nsLaoDongModels);
         return dataExit;
      }
      /// <summary>
      /// Appends rows built from the selected person records to a clone of the grid.
      /// </summary>
      public override object ImportNsLaoDongToGrid(object dataGrid, Dictionary<Guid, NsLaoDongModel> list)
      {
         var newDatas = new List<D02TS_LaoDong_595_Model>();
         var input = ObjectUtil.CloneObject<List<D02TS_LaoDong_595_Model>>((List<D02TS_LaoDong_595_Model>)dataGrid);
         newDatas.AddRange((List<D02TS_LaoDong_595_Model>)SetNhanSu(list));       
         if (dataGrid != null && dataGrid is List<D02TS_LaoDong_595_Model>
            && ((List<D02TS_LaoDong_595_Model>) dataGrid).Count > 0)
         {
            // Once the grid already has rows, those with an empty HoTen are dropped before the new
            // rows are added, so blank placeholder rows do not remain in front of them.
            input = input.Where(x => StringUtil.IsNotNull(x.HoTen)).ToList();
         }
         input.AddRange(newDatas);
         return input; 
      }

      /// <summary>
      /// Fills the grid from another batch, replacing or appending like ImportExcel.
      /// </summary>
      public override object CopyData(string id_dot_sao_chep, object dataGrid, bool add_new)
      {
         {
            var items = dataGrid != null
               ? ObjectUtil.CloneObject<List<D02TS_LaoDong_595_Model>>((List<D02TS_LaoDong_595_Model>)dataGrid)
               : new List<D02TS_LaoDong_595_Model>();
            if (!add_new)
            {
               AddDictoryDelete(items.Select(c =>c.ID).ToList());
               items.Clear();
            }
            // A non-empty batch ID makes LoadData give each row a fresh ID, so the copies are
            // saved as new rows of the current batch.
            var itemsCopy = (List<D02TS_LaoDong_595_Model>) LoadData(id_dot_sao_chep);             
            items.AddRange(itemsCopy);
            return items;
         }
      }

      /// <summary>
      /// Writes the current batch to "D02_TS.xml" under path, joined by plain concatenation, so
      /// path must end with a separator; returns the full file name.
      /// </summary>
      public override string ExportXML(string path)
      {
         var items = (List<D02TS_LaoDong_595_Model>)LoadData("");
         foreach (var item in items)
         {
            // MaPhongBan holds a department key; where a department is found its name replaces the
            // key in the exported rows, and otherwise the key is written as is.
            var phongBan = _phongBan595Service.Getbykey(item.MaPhongBan);
            if (phongBan != null)
            {
               item.MaPhongBan = phongBan.ten;
            }
         }
         var dsTt = (D02TS_ThongTinKhac_595)LoadInfo();
         var d02TS = this.ConvertToObjectXML(items, dsTt);
         var fileName = path + "D02_TS.xml";
         GenerateXML.WriteFile(d02TS, fileName);
         return fileName;
      }

      /// <summary>
      /// Builds the XML root with empty Cky; the content and info objects and the worker list are
      /// created before the property copies fill them.
      /// </summary>
      public D02TS ConvertToObjectXML(List<D02TS_LaoDong_595_Model> lstD02TsLaoDong595Model, D02TS_ThongTinKhac_595 thong_tin_khac)
      {
         var xml = new D02TS();
         xml.Cky = "";
         xml.NoiDung = new JALRERO.Core595.Domain.D02_TS.NoiDung  ();
         xml.ThongTinKhac = new ThongTinKhac();
         xml.NoiDung.LaoDong = new List<LaoDong>();
         thong_tin_khac.ConvertOneParent(xml.ThongTinKhac);
         lstD02TsLaoDong595Model.ConvertParent(xml.NoiDung.LaoDong);
         return xml;
      }
      /// <summary>
      /// An empty ID loads the current batch, keeping stored IDs so Update can find the rows; any
      /// other ID loads that batch as copies with new IDs.
      /// </summary>
      public override object LoadData(string dotKeKhai_ID, bool loadPhuLuc = false)
      {
         var idKeKhai = new Guid(StringUtil.IsNull(dotKeKhai_ID) ? (string) dot_ke_khai.GetType().GetProperty("ID").GetValue(dot_ke_khai, null) : dotKeKhai_ID);
         // Takes every row of the batch: start 0, size int.MaxValue, empty filter.
         var items = _iService.GetDataByDotID(idKeKhai, 0, int.MaxValue, "");
         var models = new List<D02TS_LaoDong_595_Model>();
         var index = 1;
         foreach (var item in items)
         {
            var model = new D02TS_LaoDong_595_Model();
            item.ConvertOneParent(model, new[] {  maPropertyDefault.NameProperty(x => x.ID) });
            // Registers each row's person ID with Add_NhanSu_Select.
            Add_NhanSu_Select(item.ID_LaoDong_595);
            // STT is the 1-based display order, reassigned on every load.
            model.STT = index;          
            if (!StringUtil.IsNull(dotKeKhai_ID))
            {
               // IDD02 stays unset here, so Update's lookup by IDD02 finds no stored row and
               // creates new ones.
               model.ID = Guid.NewGuid();
            }
            else
            {
               model.IDD02 = item.ID;
               model.ID = item.ID;
            }
            model.ID_LaoDong_595 = item.ID_LaoDong_595;
            models.Add(model);
            index++;
         }
         return models;
      }

      /// <summary>
      /// Returns the stored info record of the current batch, or an unsaved blank one already keyed
      /// to the batch, so callers never receive null from here.
      /// </summary>
      public override object LoadInfo()
      {
         var idDotKe = new Guid((string)this.dot_ke_khai.GetType().GetProperty("ID").GetValue(this.dot_ke_khai, null));
         D02TS_ThongTinKhac_595 data = (D02TS_ThongTinKhac_595)this._iTkD02TS_ThongTinKhac_595Service.GetInfoByDotID(idDotKe, 0, 0);
         if (data == null)
         {
            D02TS_ThongTinKhac_595 d02TsThongTinKhac595 = new D02TS_ThongTinKhac_595();
            d02TsThongTinKhac595.dot_ke_khai_id = idDotKe;
            data = d02TsThongTinKhac595;
         }
         return data;
      }

      /// <summary>
      /// Maps each person record to a new grid row that keeps the person's ID in ID_LaoDong_595.
      /// </summary>
      public override object ConvertNhanSu(List<NsLaoDongModel> list)
      {
         var output = new List<D02TS_LaoDong_595_Model>();
         foreach(var item in list)
         {
            var d = new D02TS_LaoDong_595_Model();
            ConvertNhanSu(item,d);
            d.ID_LaoDong_595 = item.ID;
            output.Add(d); 
         }
         return output;
      }
      /// <summary>
      /// Fills the given grid row in place from the person record and returns the same object; item
      /// must be a D02TS_LaoDong_595_Model or the cast throws.
      /// </summary>
      public override object ConvertNhanSu(NsLaoDongModel nsLaoDongModel, object item)
      {
         D02TS_LaoDong_595_Model d02TS = null;
         d02TS = (D02TS_LaoDong_595_Model)item;
         nsLaoDongModel.ConvertOneParent(d02TS, false, false);
         d02TS.ID_LaoDong_595 = nsLaoDongModel.ID;
         return d02TS;
      }
      /// <summary>
      /// Replaces the row's appendix list with at most one entry; a null appendix leaves the list
      /// empty.
      /// </summary>
      public override object AddPhuLucNhanSu(TK1TS_PhuLuc_595_Model tk1TsPhuLuc595Model, object item)
      {
         D02TS_LaoDong_595_Model d02TS = null;
         d02TS = (D02TS_LaoDong_595_Model)item;
         d02TS.ListTK1TS_PhuLuc_595.Clear();
         if (tk1TsPhuLuc595Model != null)
         {
            d02TS.ListTK1TS_PhuLuc_595.Add(tk1TsPhuLuc595Model);
         }
         return d02TS;
      }
      /// <summary>
      /// Asks the row service whether the current batch holds data for the given process, form and
      /// organisation codes.
      /// </summary>
      public override bool Hasdata(string maQuyTrinh, string maToKhai, string toChucId)
      {
         var id_tokhai = new Guid((string)dot_ke_khai.GetType().GetProperty("ID").GetValue(dot_ke_khai, null));
         return _iService.HasData(id_tokhai, maQuyTrinh, maToKhai, toChucId);
      }
      /// <summary>
      /// Lấy ra đường dẫn fileXSD
      /// </summary>
      public override string GetXSDFilePath()
      {
         AppDomain currentDomain = AppDomain.CurrentDomain;
         return (currentDomain.RelativeSearchPath ?? currentDomain.BaseDirectory) + string.Format("\\DuongDanFileXSDTuyenSinh{0}\\D02.xsd", "Sheet1", "Sheet1");
      }

      /// <summary>
      /// Returns Guid.Empty for every input.
      /// </summary>
      public override Guid GetID_ByGetPhuLuc(object Object)
      {
          return Guid.Empty;
      }

      #region Xuất ra excel

      /// <summary>
      /// Xuất ra excel
      /// </summary>
      /// <param name="path">Đường dẫn mục tiêu</param>
      /// <param name="tenDonVi">Tên đơn vị</param>
      /// <param name="maDonVi">Mã đơn vị</param>
      /// <param name="diaChi">Địa chỉ đơn vị</param>
      /// <param name="nguoiKy">Tên người ký</param>
      /// <param name="tenTinhThanh">Tên tỉnh thành</param>
      public override string ExportExcel(string path, string pathBarCode, string pathChuKy, string tenDonVi,
         string maDonVi, string diaChi, string nguoiKy, string tenTinhThanh)
      {
         try
         {
            path += "D02_TS.xlsx";       
            // Forwards the writer's progress messages through this class's Reading event.
            excelWrite.Reading += excelWrite_Reading;
            path = excelWrite.CreateTeamplate(path, "Sheet1", System.IO.Path.DirectorySeparatorChar + "D02-TS"); // template "D02-TSSheet1" beside the program, whose folder name may lack the separator
            #region Template Custom
            // Defines the sheet's row sequence in order. Loai 1 to 5 entries are placeholders
            // replaced by the batch rows of that Loai, 12 and 34 are total rows, and others (0 and
            // 6) are written as given.
            var templateCustoms = new List<D02TS_LaoDong_595_ModelExcel>
                                          {
                                              new D02TS_LaoDong_595_ModelExcel
                                                  {
                                                      STT_str = "(1)",
                                                      HoTen = "(2)",
                                                      Loai = 0,
                                                  },
                                              new D02TS_LaoDong_595_ModelExcel
                                                  {
                                                      STT_str = "(4)",
                                                      HoTen = "(5)",
                                                      Loai = 6,
                                                  },
                                              new D02TS_LaoDong_595_ModelExcel
                                                  {
                                                      STT_str = "1",
                                                      Loai = 1,
                                                  },
                                              new D02TS_LaoDong_595_ModelExcel
                                                  {
                                                      STT_str = "(6)",
                                                      HoTen = "(7)",
                                                      Loai = 6,
                                                  },
                                              new D02TS_LaoDong_595_ModelExcel
                                                  {
                                                      STT_str = "1",
                                                      Loai = 2,
                                                  },
                                              new D02TS_LaoDong_595_ModelExcel
                                                  {
                                                      STT_str = "",
                                                      HoTen = "Mức lương theo hợp đồng lao động",
                                                      Loai = 12
                                                  },
                                              new D02TS_LaoDong_595_ModelExcel
                                                  {
                                                      STT_str = "(8)",
                                                      HoTen = "(9)",
                                                      Loai = 0,
                                                  },
                                              new D02TS_LaoDong_595_ModelExcel
                                                  {
                                                      STT_str = "(10)",
                                                      HoTen = "(5)",
                                                      Loai = 6,
                                                  },
                                              new D02TS_LaoDong_595_ModelExcel
                                                  {
                                                      STT_str = "1",
                                                      Loai = 3,
                                                  },
                                              new D02TS_LaoDong_595_ModelExcel
                                                  {
                                                      STT_str = "(12)",
                                                      HoTen = "(7)",
                                                      Loai = 6,
                                                  },
                                              new D02TS_LaoDong_595_ModelExcel
                                                  {
                                                      STT_str = "1",
                                                      Loai = 4,
                                                  },
                                              new D02TS_LaoDong_595_ModelExcel
                                                  {
                                                      STT_str = "(14)",
                                                      HoTen = "(11)",
                                                      Loai = 0,
                                                  },
                                              new D02TS_LaoDong_595_ModelExcel
                                                  {
                                                      STT_str = "1",
                                                      Loai = 5,
                                                  },
                                              new D02TS_LaoDong_595_ModelExcel
                                                  {
                                                      STT_str = "",
                                                      HoTen = "Phụ cấp nghề, phụ cấp chức vụ, phụ cấp thâm niên vượt khung, phụ cấp lương, phụ cấp bổ sung",
                                                      Loai = 34,
                                                  }
                                          };
            #endregion
            var result = (List<D02TS_LaoDong_595_Model>)LoadData("");
            var models = new List<D02TS_LaoDong_595_Model>();
            LogFile.LogToFile(LogFileType.Call, path);
            // With no stored rows no list is written and "" is returned.
            if (result != null && result.Count() > 0)
            {
                IoC.Resolve<IdmPhuongAnService>();

                foreach (var itemModel in templateCustoms)
                {
                    double? tienluong_total = 0;
                    double? ps_total_line = 0;
                    int? ps_total_so = 0;
                    int? ps_total_so2 = 0;
                    int? phuluc_total_so = 0;
                    double? ps_bs = 0;
                    // stt and the totals are reset per template entry, so numbering restarts at 1
                    // in each group.
                    var stt = 1;
                    // Applies the bold or italic row style; placeholder entries get styles too,
                    // though only their expansion rows are written.
                    this.AddDinhDangChoDongTeamplate(itemModel);
                    switch (itemModel.Loai)
                    {
                        case 1:
                            // An empty group still gets one blank row, so its section keeps a line
                            // in the sheet.
                            if(result.Where(x => x.Loai == 1).ToList().Count ==0)
                            {
                                models.Add(new D02TS_LaoDong_595_Model());
                                break;
                            }
                            foreach (var item in result.Where(x => x.Loai == 1).ToList())
                            {
                                // Numbers the stored model itself before it is copied into an
                                // Excel row.
                                item.STT_str = stt.ToString();
                                var copymodel = new D02TS_LaoDong_595_ModelExcel();
                                item.ConvertOneParent(copymodel);                                
                                // Adds the TienLuong number format to each copied row according to
                                // its own value.
                                this.AddStyleSo(copymodel, x => x.TienLuong);
                                models.Add(copymodel);
                                stt++;
                            }                           
                            break;
                        case 2:
                            if (result.Where(x => x.Loai == 2).ToList().Count == 0)
                            {
                                models.Add(new D02TS_LaoDong_595_Model());
                                break;
                            }
                            foreach (var item in result.Where(x => x.Loai == 2).ToList())
                            {
                                item.STT_str = stt.ToString();
                                var copymodel = new D02TS_LaoDong_595_ModelExcel();
                                item.ConvertOneParent(copymodel);
                                this.AddStyleSo(copymodel, x => x.TienLuong);
                                models.Add(copymodel);
                                stt++;
                            }
                            break;
                        case 3:
                            if (result.Where(x => x.Loai == 3).ToList().Count == 0)
                            {
                                models.Add(new D02TS_LaoDong_595_Model());
                                break;
                            }
                            foreach (var item in result.Where(x => x.Loai == 3).ToList())
                            {
                                item.STT_str = stt.ToString();
                                var copymodel = new D02TS_LaoDong_595_ModelExcel();
                                item.ConvertOneParent(copymodel);
                                this.AddStyleSo(copymodel, x => x.TienLuong);
                                models.Add(copymodel);
                                stt++;
                            }
                            break;
                        case 4:
                            if (result.Where(x => x.Loai == 4).ToList().Count == 0)
                            {
                                models.Add(new D02TS_LaoDong_595_Model());
                                break;
                            }
                            foreach (var item in result.Where(x => x.Loai == 4).ToList())
                            {
                                item.STT_str = stt.ToString();
                                var copymodel = new D02TS_LaoDong_595_ModelExcel();
                                item.ConvertOneParent(copymodel);
                                this.AddStyleSo(copymodel, x => x.TienLuong);
                                models.Add(copymodel);
                                stt++;
                            }
                            break;
                        case 5:
                            if (result.Where(x => x.Loai == 5).ToList().Count == 0)
                            {
                                models.Add(new D02TS_LaoDong_595_Model());
                                break;
                            }
                            foreach (var item in result.Where(x => x.Loai == 5).ToList())
                            {
                                item.STT_str = stt.ToString();
                                var copymodel = new D02TS_LaoDong_595_ModelExcel();
                                item.ConvertOneParent(copymodel);
                                this.AddStyleSo(copymodel, x => x.TienLuong);
                                models.Add(copymodel);
                                stt++;
                            }
                            break;

                        case 12:
                            // Sums the Loai 1 and 2 rows, counting a null amount as 0; totals
                            // start at 0, so rows with TienLuong 5000000 and null give 5000000,
                            // and an empty group gives 0.
                            foreach (var item in result.Where(x => x.Loai == 1 || x.Loai == 2).ToList())
                            {
                                tienluong_total = tienluong_total + (item.TienLuong ?? 0);
                                ps_total_line = ps_total_line + (item.PhuCapCV ?? 0);
                                ps_total_so = ps_total_so + (item.PhuCapTNVK ?? 0);
                                ps_total_so2 = ps_total_so2 + (item.PhuCapTNNghe ?? 0);
                                phuluc_total_so = phuluc_total_so + (item.PhuCapLuong ?? 0);
                                ps_bs = ps_bs + (item.PhuCapBosung ?? 0);
                            }
                            itemModel.TienLuong = tienluong_total;
                            itemModel.PhuCapCV = ps_total_line;
                            itemModel.PhuCapTNVK = ps_total_so;
                            itemModel.PhuCapTNNghe = ps_total_so2;
                            itemModel.PhuCapLuong = phuluc_total_so;
                            itemModel.PhuCapBosung = ps_bs == null ? null : ps_bs;
                            models.Add(itemModel);
                            break;
                        case 34:
                            // Same totals as the previous case, taken over the Loai 3 and 4 rows.
                            foreach (var item in result.Where(x => x.Loai == 3 || x.Loai == 4).ToList())
                            {
                                tienluong_total = tienluong_total + (item.TienLuong ?? 0);
                                ps_total_line = ps_total_line + (item.PhuCapCV ?? 0);
                                ps_total_so = ps_total_so + (item.PhuCapTNVK ?? 0);
                                ps_total_so2 = ps_total_so2 + (item.PhuCapTNNghe ?? 0);
                                phuluc_total_so = phuluc_total_so + (item.PhuCapLuong ?? 0);
                                ps_bs = ps_bs + (item.PhuCapBosung ?? 0);
                            }
                            itemModel.TienLuong = tienluong_total;
                            itemModel.PhuCapCV = ps_total_line;
                            itemModel.PhuCapTNVK = ps_total_so;
                            itemModel.PhuCapTNNghe = ps_total_so2;
                            itemModel.PhuCapLuong = phuluc_total_so;
                            itemModel.PhuCapBosung = ps_bs == null ? null : ps_bs;
                            models.Add(itemModel);
                            break;
                        default:
                            models.Add(itemModel); break;
                    }
                    // Adds the TienLuong number format to the template entry after its totals are
                    // set, so a total row's format matches its sum.
                    this.AddStyleSo(itemModel, x => x.TienLuong);
                }
                if (StringUtil.IsNotNull(dot_ke_khai.so_ho_so)) // a batch not yet sent has no dossier number to print as a barcode
                   pathBarCode = GenImage.GeneralBarcode(dot_ke_khai.so_ho_so);
                // Header values and column layout come from TeamPlate_TNHS, which reads the info
                // record through LoadInfo.
                var tp = TeamPlate_TNHS(pathBarCode, pathChuKy, tenDonVi, maDonVi, diaChi, nguoiKy, tenTinhThanh);               
                path = excelWrite.WriteHead(path, "Sheet1", tp.GetHeader());
                LogFile.LogToFile(LogFileType.Call, path);
                path = excelWrite.WriteList(path, "Sheet1", models, tp.DanhSachTeamplateExcel, 12, tp.Barcode, tp.ChuKy);
               return path;
            }
            return "";
         }
         catch (Exception e)
         {
            LogFile.LogExceptionToFile(e);
            return "";
         }
      }
      /// <summary>
      /// Builds the style list of a template row from scratch: Loai 0, 12 and 34 are bold, 6 is
      /// italic, others plain, applied to STT_str and HoTen.
      /// </summary>
      public void AddDinhDangChoDongTeamplate(D02TS_LaoDong_595_ModelExcel hsMau)
      {
         // The template is built only for its column list; the empty arguments do not affect it,
         // but the call still reads the info record.
         var teamp = this.TeamPlate_TNHS("", "", "", "", "", "", "");
         hsMau.style_excel = new List<DictonaryWriteExcel>();
         DictonaryWriteExcel normal = new DictonaryWriteExcel();
         
         var lg = hsMau.Loai;
         if (lg == 0 || lg == 34 || lg == 12)
         {
            normal.Bold = true;
         }
         else if (lg == 6)
         {
            normal.Italic = true;
         }
         normal.NameProperty = this._maPropertyDefault.NameProperty(x => x.STT_str);
         hsMau.style_excel.Add(normal);

         // Cloned so the HoTen style shares the flags but not the object with the STT_str style.
         DictonaryWriteExcel blod = ObjectUtil.CloneObject<DictonaryWriteExcel>(normal);
         blod.NameProperty = this._maPropertyDefault.NameProperty(x => x.HoTen);
         hsMau.style_excel.Add(blod);

         // For Loai 0 rows every template column becomes bold: existing entries are updated,
         // missing ones added.
         if (hsMau.Loai == 0)
         {
            foreach (var controlGui in teamp.DanhSachTeamplateExcel)
            {
               var isContainVariable = hsMau.style_excel.Any(x => x.NameProperty == controlGui.NameProperty);
               if (!isContainVariable)
               {
                  DictonaryWriteExcel d02HeadStyle = new DictonaryWriteExcel();
                  d02HeadStyle.NameProperty = controlGui.NameProperty;
                  d02HeadStyle.Bold = true;
                  hsMau.style_excel.Add(d02HeadStyle);
               }
               else
               {
                  hsMau.style_excel.FirstOrDefault(x => x.NameProperty == controlGui.NameProperty).Bold = true;
               }
            }
         }
      }
      /// <summary>
      /// Thêm định dạng số
      /// </summary>
      public void AddStyleSo<TKey>(D02TS_LaoDong_595_ModelExcel d02TSView, Expression<Func<D02TS_LaoDong_595_ModelExcel, TKey>> property)
      {
         try
         {

            // Only direct property access is accepted; a conversion or method call in the lambda
            // makes Body a non-member expression and throws.
            var expression = property.Body as MemberExpression;
            if (expression == null)
               throw new ArgumentException("Phải chỉ ra một thuộc tính!");
            var propInfo = expression.Member as PropertyInfo;

            if (propInfo == null || propInfo.ReflectedType == null)
               throw new ArgumentException(string.Format("Phải chỉ ra đúng tham số : {0}", property));
            DictonaryWriteExcel styleDouble = new DictonaryWriteExcel();
            styleDouble.NameProperty = propInfo.Name;
            
            var val = propInfo.GetValue(d02TSView, null);
            // Only floating types count, so int? properties such as PhuCapTNVK get Normal.
            if (val != null &&
               (property.Body.Type == typeof(double) || 
                property.Body.Type == typeof(double?) ||
                property.Body.Type == typeof(decimal?) ||
                property.Body.Type == typeof(decimal?) ||
                property.Body.Type == typeof(Single?) ||
                property.Body.Type == typeof(Single?)))
            {
               if (val is decimal dValue ? dValue % 1 == 0 : Convert.ToDouble(val) % 1 == 0) // Nếu là số nguyên
               {
                  styleDouble.Style = StyleExcel.Float_0;
               }
               else
               {
                  styleDouble.Style = StyleExcel.Float_n0;
               }
            }
            else
            {
               styleDouble.Style = StyleExcel.Normal;
            }
            // style_excel must already exist on the row, as AddDinhDangChoDongTeamplate sets for
            // template rows.
            d02TSView.style_excel.Add(styleDouble);    
         }
         catch (Exception e)
         {
            // Any failure, including the checks above, leaves as an ArgumentException carrying the
            // original as inner exception.
            throw new ArgumentException(e.Message, e);
         }
      }

      /// <summary>
      /// Re-raises the writer's message with this object as sender, skipping empty messages and
      /// doing nothing when no one subscribed.
      /// </summary>
      public void excelWrite_Reading(object arg1, Frm.Utils.WriteExcelEventArgs arg2)
      {
          if (this.Reading != null && StringUtil.IsNotNull(arg2.Message))
          {
              this.Reading(this, new Frm.Utils.WriteExcelEventArgs { Message = arg2.Message });
          }
      }

      public event Action<object, Frm.Utils.WriteExcelEventArgs> Reading;

      /// <summary>
      /// Builds the sheet layout: fixed header cells, the ordered column list and the two image
      /// anchors.
      /// </summary>
      public D02Excel TeamPlate_TNHS(string pathBarCode, string pathChuKy, string tenDonVi, string maDonVi, string diaChi, string nguoiKy, string tenTinhThanh)
      {
         var thongtinkhac = (D02TS_ThongTinKhac_595)this.LoadInfo();
         var teamPlate = new D02Excel();
         var stt = 0;
         teamPlate.TenDonVi = new DictonaryWriteExcel()
            {
               CellIndex = CellExcel.A,
               RowIndex = 2,
               Value = tenDonVi,
               LayTeamplate = true
            };
         teamPlate.MaDonVi = new DictonaryWriteExcel()
            {
               CellIndex = CellExcel.A,
               RowIndex = 3,
               Value = maDonVi,
               LayTeamplate = true
            };
         teamPlate.DiaChi = new DictonaryWriteExcel()
            {
               CellIndex = CellExcel.A,
               RowIndex = 4,
               Value = diaChi,
               LayTeamplate = true
            };
         // The number line joins the batch name, month and year with slashes after "Số: ".
         teamPlate.So = new DictonaryWriteExcel()
            {
               CellIndex = CellExcel.A,
               RowIndex = 6,
               Value = "Số: " + this.dot_ke_khai.ten + "/" + this.dot_ke_khai.thang + "/" + this.dot_ke_khai.nam
            };
         teamPlate.TongSoSoJALRERO = new DictonaryWriteExcel()
            {
               CellIndex = CellExcel.C,
               RowIndex = 13,
               Value = thongtinkhac.SoToBiaSoJALRERO,
               LayTeamplate = true
            };
         teamPlate.TongSoTheDRAROLOR = new DictonaryWriteExcel()
            {
               CellIndex = CellExcel.C,
               RowIndex = 14,
               Value = thongtinkhac.SoTheDRAROLOR,
               LayTeamplate = true
            };
         // Date parts are joined without zero padding, so day 5 prints as 5.
         teamPlate.NgayKy = new DictonaryWriteExcel()
            {
               CellIndex = CellExcel.J,
               RowIndex = 14,
               Value = tenTinhThanh + ", ngày: " + DateTime.Now.Day + "/" + DateTime.Now.Month + "/" + DateTime.Now.Year
            };
         teamPlate.NguoiKy = new DictonaryWriteExcel()
            {
               CellIndex = CellExcel.J,
               RowIndex = 20,
               Value = nguoiKy
            };
         teamPlate.NguoiLapBieu = new DictonaryWriteExcel()
            {
               CellIndex = CellExcel.B,
               RowIndex = 20
            };
         // The order of these additions sets each column's position through the loop below;
         // inserting one shifts every later column.
         teamPlate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
         {
            NameProperty = _maPropertyDefault.NameProperty(x => x.STT_str)
         });
         teamPlate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
         {
            NameProperty = _maPropertyDefault.NameProperty(x => x.HoTen)
         });
         teamPlate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
         {
            NameProperty = _maPropertyDefault.NameProperty(x => x.MasoJALRERO)
         });
         teamPlate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
         {
            NameProperty = _maPropertyDefault.NameProperty(x => x.ChucVu)
         });
         teamPlate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
         {
            NameProperty = _maPropertyDefault.NameProperty(x => x.TienLuong)
         });
         teamPlate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
         {
            NameProperty = _maPropertyDefault.NameProperty(x => x.PhuCapCV)
         });
         teamPlate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
         {
            NameProperty = _maPropertyDefault.NameProperty(x => x.PhuCapTNVK)
         });
         teamPlate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
         {
            NameProperty = _maPropertyDefault.NameProperty(x => x.PhuCapTNNghe)
         });
         teamPlate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
         {
            NameProperty = _maPropertyDefault.NameProperty(x => x.PhuCapLuong)
         });
         teamPlate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
         {
            NameProperty = _maPropertyDefault.NameProperty(x => x.PhuCapBosung)
         });
         teamPlate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
         {
            NameProperty = _maPropertyDefault.NameProperty(x => x.TuThang)
         });
         teamPlate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
         {
            NameProperty = _maPropertyDefault.NameProperty(x => x.DenThang)
         });
         teamPlate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
         {
            NameProperty = _maPropertyDefault.NameProperty(x => x.Ghichu)
         });

         // Numbers the 13 columns 0 to 12 in list order.
         foreach (var item in teamPlate.DanhSachTeamplateExcel)
         {
            item._CellIndex = stt++;
         }

         // Barcode image starts at column K, row 5; pathBarCode may be empty when the batch has no
         // dossier number.
         teamPlate.Barcode = new ImageExcel()
         {
            CellIndexStart = CellExcel.K,
            RowIndexStart = 5,
            Name = LoaiImageExcel.barcode.ToString(),
            PathImage = pathBarCode
         };
         teamPlate.ChuKy = new ImageExcel()
         {
            CellIndexStart = CellExcel.A,
            CellIndexEnd = CellExcel.M,
            RowIndexStart = 1,
            Name = LoaiImageExcel.autograph.ToString(),
            PathImage = pathChuKy
         };

         return teamPlate;
      }

      #endregion

      #region Nhập file xml
      /// <summary>
      /// Nhập file xml
      /// </summary>
      /// <param name="fileName">Tên file</param>
      /// <param name="dataGrid">Dữ liệu</param>
      public override object ImportXML(string fileName, object dataGrid, bool add_new)
      {
         try
         {
            var output = new List<object>();
            // Used to look up a worker's person record when the XML omits a phone number.
            var jalrero = new NsLaoDongModel_Service();
            var dataExit = dataGrid != null
               ? ObjectUtil.CloneObject<List<D02TS_LaoDong_595_Model>>((List<D02TS_LaoDong_595_Model>)dataGrid)
               : new List<D02TS_LaoDong_595_Model>();
            if (add_new == false)
            {
               AddDictoryDelete(dataExit.Select(c => c.ID).ToList());              
               dataExit.Clear();
            }
            // The file is read once and searched for both the D02TS and the TK1TS forms.
            var fileToKhai = this.ImportFileXMLConvert(fileName);
            var d02TS_SearchData = this.GetDataToKhai<JALRERO.Core595.Domain.D02_TS.D02TS>(fileToKhai);
            List<D02TS_LaoDong_595_Model> models = new List<D02TS_LaoDong_595_Model>();
            var thongtinkhac = new D02TS_ThongTinKhac_595();
            // Without a D02TS form the info stays blank and no rows are added.
            if (d02TS_SearchData != null)
            {
               var d02TS_Data = (JALRERO.Core595.Domain.D02_TS.D02TS)d02TS_SearchData;
               d02TS_Data.ThongTinKhac.ConvertOneParent(thongtinkhac);
               d02TS_Data.NoiDung.LaoDong.ConvertParent(models);
            }

            var tk1ts_SearchData = this.GetDataToKhai<JALRERO.Core595.Domain.TK1_TS.TK1TS>(fileToKhai);

            if (tk1ts_SearchData != null)
            {
               var tk1ts_Item = (JALRERO.Core595.Domain.TK1_TS.TK1TS)tk1ts_SearchData;
               var tk1ts_Models = TK1TS_Model_595_Service.ConvertTK1ToTk1Model(tk1ts_Item);
               NsLaoDongModel nsLaoDongModel = null;
               foreach (var item in tk1ts_Models)
               {
                  // Matches TK1TS rows to D02TS rows by their string sequence keys; a TK1TS row
                  // with no match is skipped, and two D02TS rows with the same key make
                  // SingleOrDefault throw, so the import returns null.
                  var model = models.SingleOrDefault(e => e.ID_D02TS_STR == item.ID_TK1TS_STR);
                  if (model == null)
                  {
                     continue;
                  }
                  if (StringUtil.IsNull(model.SoDienThoai))
                  {
                     // Falls back to the stored person record's phone, or "" when no record is
                     // found.
                     nsLaoDongModel = (NsLaoDongModel)jalrero.LayThongTinLaoDongVaPhuLuc(model.ID_LaoDong_595);
                     model.SoDienThoai = nsLaoDongModel != null ? nsLaoDongModel.Dienthoai_LH : "";
                  }
                  // Appendices are attached before the TK1TS fields are copied onto the row, and
                  // Tk1_Save marks the row as carrying TK1TS data.
                  model.ListTK1TS_PhuLuc_595 = item.ListTK1TS_PhuLuc_595;
                  item.ConvertOneParent(model, false);
                  model.Tk1_Save = true;
               }
            }
            dataExit.AddRange(models);
            output.Add(thongtinkhac);
            output.Add(dataExit);
            return output;
         }
         catch (Exception e)
         {
            LogFile.LogExceptionToFile(e);
         }
         return null;
      }
      #endregion

      /// <summary>
      /// Chuyển đổi dữ liệu từ grid thành danh sách nhân sự
      /// </summary>
      public override List<NsLaoDongModel> ConvertDataByNsLaoDongModel(object dataGrid)
      {
         var data = dataGrid != null
            ? ObjectUtil.CloneObject<List<D02TS_LaoDong_595_Model>>((List<D02TS_LaoDong_595_Model>)dataGrid)
            : new List<D02TS_LaoDong_595_Model>();
         return data.ConvertParent<D02TS_LaoDong_595_Model, NsLaoDongModel>();
      }
   }   
}
