/*
 * Saves, loads, deletes and exports the single TTMTH_NoiDung_595 record of one declaration batch,
 * held in dot_ke_khai, through a content service taken from the IoC container. Almost every path
 * builds the batch Guid from dot_ke_khai.ID, so that batch must be set, for example through the
 * second constructor, before those calls. Update and DeleteAll run their service calls inside a
 * transaction begun on the same service, committing on success and rolling back and logging on any
 * exception. ExportXML and ExportWord both reload the batch rows through LoadData("") and write a
 * file whose name is appended to the given path.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.TTMTH;
using JALRERO.Core595.Model;
using FX.Core;
// ReSharper disable RedundantUsingDirective
using JALRERO.Enum;
using JALRERO.Core595;
using JALRERO.Interfaces595;
using JALRERO.Service595;
using JALRERO.Utils;
using DataObject;
using System.IO;
using JALRERO.Core.Models;

namespace JALRERO.Interfaces595.Model
{
    [Serializable]
    public class DT10_TTMTH_Model_595_Service : BaseModel
    {
        public DT10_TTMTH_Model_595_Service()
        {
        }

        /// <summary>
        /// Chains to the parameterless constructor, then binds the batch that later Guid lookups
        /// read.
        /// </summary>
        public DT10_TTMTH_Model_595_Service(JALRERO.Core595.Domain.tkDotKeKhai tkDotKeKhai) : this()
        {
            dot_ke_khai = tkDotKeKhai;
        }

        #region Variable
        /// <summary>
        /// Resolved by the field initializer, so it is available before either constructor body
        /// runs; the transaction calls below use this same instance.
        /// </summary>
        private ItkTTMTH_NoiDung_595Service _tkService = FX.Core.IoC.Resolve<ItkTTMTH_NoiDung_595Service>();
        #endregion
        #region internal methods
        public override bool Update(Dictionary<int, List<Guid>> deletedId, object lstUpdate, object info, object transaction,
            out string message, Action<int> updateProcess = null)
        {
            ESave eSave = ESave.Success;
            bool bResult = true;
            // Begun outside the try so the catch can roll back this exact transaction; an
            // exception from BeginTran itself is not caught here.
            var objectTran = _tkService.BeginTran();
            try
            {
                var obj_new = (TTMTH_NoiDung_595)info;
                var obj_model = obj_new.CloneObject();
                var id_dot_ke_khai = new Guid(dot_ke_khai.ID);
                bool isNew = false;
                // Each batch holds at most one content record; a null result means the save
                // becomes an insert.
                var obj = _tkService.GetInfoByDotID(id_dot_ke_khai);
                if (obj == null)
                {
                    isNew = true;
                    obj = new TTMTH_NoiDung_595();
                }
                // Fills obj from the incoming values; the key fields are set explicitly below only
                // for a new record.
                obj_model.ConvertOneParent(obj, "ID", "dot_ke_khai_id");
                if (isNew)
                {
                    // A new record gets a fresh ID and is linked to the current batch before
                    // CreateNew.
                    obj.ID = Guid.NewGuid();
                    obj.dot_ke_khai_id = id_dot_ke_khai;
                    _tkService.CreateNew(obj);
                }
                else
                {
                    _tkService.Update(obj);
                }
                _tkService.CommitTran(objectTran);
            }
            catch (Exception ex)
            {
                // Any failure in lookup, copy or save rolls back, logs, and turns the result into
                // ESave.Error.
                _tkService.RolbackTran(objectTran);
                LogFile.LogExceptionToFile(ex);
                eSave = ESave.Error;
                bResult = false;
            }

            // The message is the description of Success or Error, set on both paths so the out
            // parameter is always assigned.
            message = eSave.GetDescription();
            return bResult;
        }

        public override object LoadInfo()
        {
            var id = new Guid(dot_ke_khai.ID);
            return _tkService.GetInfoByDotID(id);
        }
        public override bool Delete(Dictionary<int, List<Guid>> dsId, object transaction)
        {
            // Only the list under key 0 is deleted; without that key nothing is removed and true
            // is returned, and the transaction argument is not used.
            if (!dsId.ContainsKey(0))
                return true;
            return _tkService.DeleteByListID(dsId[0]);
        }

        public override bool DeleteAll(string idDonVi, object transaction)
        {
            Guid id = new Guid(dot_ke_khai.ID);
            var objectTran = _tkService.BeginTran();
            try
            {
                // Removes the batch's rows limited to the given unit id, inside the transaction
                // begun above.
                _tkService.DeleteByDotID(id, idDonVi);
                _tkService.CommitTran(objectTran);
                return true;
            }
            catch (Exception ex)
            {
                _tkService.RolbackTran(objectTran);
                LogFile.LogExceptionToFile(ex);
                return false;
            }
        }

        public override bool UpdateInfo(object info, object Transation)
        {
            throw new NotImplementedException();
        }

        public override object ImportExcel(DataTable dataTable, object dataGrid, bool add_new, Action<int> updateProcess = null, DataSet dataTable_PhuLuc = null)
        {
            // Import returns null, so callers receive no imported data from this model.
            return null;
        }

        public override object CopyData(string id_dot_sao_chep, object dataGrid, bool add_new)
        {
            throw new NotImplementedException();
        }

        public override string ExportXML(string path)
        {
            var xml = new JALRERO.Core595.Domain.TTMTH.TTMTH();
            string result = null;
            // An empty id makes LoadData fall back to the current batch.
            var obj = (List<TTMTH_NoiDung_595>)LoadData("");
            xml.Cky = "";
            xml.NoiDung = new JALRERO.Core595.Domain.TTMTH.NoiDung();
            xml.NoiDung.ChungTu = new List<ChungTu>();
            // Each loaded row is converted into the ChungTu list under NoiDung, with an empty Cky.
            obj.ConvertParent(xml.NoiDung.ChungTu);
            // Plain concatenation, so path must end with a separator: "C:\out\" gives
            // "C:\out\DT10_TS_TTMTH.xml".
            result = path + "DT10_TS_TTMTH.xml";
            GenerateXML.WriteFile(xml, result);
            return result;
        }

        public override object LoadData(string dotKeKhai_ID, bool loadPhuLuc = false)
        {
            // When the argument counts as null by IsNull, the bound batch ID is used instead.
            var id = new Guid(dotKeKhai_ID.IsNull() ? dot_ke_khai.ID : dotKeKhai_ID);
            return _tkService.GetDataByDotID(id);
        }

        public override List<D01TS_ThongTin_595_Model> GetListItems()
        {
            throw new NotImplementedException();
        }

        public override tkLoadDataModel<itkBase, itkBase> LoadData(string idDotKeKhai, int pageIndex, int pageSize)
        {
            throw new NotImplementedException();
        }

        public override object ConvertNhanSu(List<NsLaoDongModel> list)
        {
            throw new NotImplementedException();
        }

        public override object ConvertNhanSu(NsLaoDongModel nsLaoDongModel, object item)
        {
            throw new NotImplementedException();
        }

        public override object AddPhuLucNhanSu(TK1TS_PhuLuc_595_Model tk1TsPhuLuc595Model, object item)
        {
            throw new NotImplementedException();
        }

        public override bool Hasdata(string maQuyTrinh, string maToKhai, string toChucId)
        {
            var id = new Guid(dot_ke_khai.ID);
            // The check is scoped to the current batch plus the given process, form and
            // organisation codes.
            return _tkService.HasData(id, maQuyTrinh, maToKhai, toChucId);
        }

        public override string GetXSDFilePath()
        {
            var domain = AppDomain.CurrentDomain;
            // RelativeSearchPath is preferred when set, else BaseDirectory; the folder name is
            // appended twice, so base "C:\app\" yields "C:\app\DanhSachXSD\DanhSachXSD".
            return string.Concat(domain.RelativeSearchPath ?? domain.BaseDirectory, string.Format(@"{0}\{0}", "DanhSachXSD"));
        }

        public override Guid GetID_ByGetPhuLuc(object Object)
        {
            throw new NotImplementedException();
        }

        public override object ImportNsLaoDongToGrid(object dataGrid, Dictionary<Guid, NsLaoDongModel> list)
        {
            throw new NotImplementedException();
        }

        public override string ExportExcel(string path, string pathBarCode, string pathChuKy, string tenDonVi, string maDonVi, string diaChi, string nguoiKy, string tenTinhThanh)
        {
            throw new NotImplementedException();
        }

        public override string ExportWord(string path, string pathBarCode, string pathChuKy, string tenCQBHXH)
        {
            string pathResult = null;
            pathResult = path + "D10-TS.doc";
            var obj_model = (List<TTMTH_NoiDung_595>)LoadData("");
            // Day, month and year come from the local clock without padding, e.g. day 5 is "5";
            // signature and barcode files are attached only when their paths are not null.
            InforExportWord infor = new InforExportWord
            {
                TenCQBHXH = tenCQBHXH,
                ChuKy = pathChuKy.IsNotNull() ? new FileInfo(pathChuKy) : null,
                BarCode = pathBarCode.IsNotNull() ? new FileInfo(pathBarCode) : null,
                Ngay = DateTime.Now.Day.ToString(),
                Thang = DateTime.Now.Month.ToString(),
                Nam = DateTime.Now.Year.ToString()
            };
            var path_word_template = "D10-TS";
            // Fills the "D10-TS" Word template with the header info and loaded rows, writing to
            // pathResult.
            new OpenXMLGenerateWord().ExportWord(pathResult, path_word_template, infor, obj_model);
            return pathResult;
        }

        public override List<NsLaoDongModel> ConvertDataByNsLaoDongModel(object dataGrid)
        {
            throw new NotImplementedException();
        }


        #endregion
    }
}
