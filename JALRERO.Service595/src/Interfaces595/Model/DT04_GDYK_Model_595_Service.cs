/*
 * Saves, loads, deletes and exports the single GDYK content record tied to the filing batch in
 * dot_ke_khai, implementing the BaseModel operations. Most members turn dot_ke_khai.ID into a Guid
 * and pass the work to a service taken from the IoC container. Update and DeleteAll open their own
 * service transaction, commit on success, and on failure roll back, log the exception and return
 * false. The XML and Word exports both read the batch's records through LoadData.
 */
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.GDYK;
using JALRERO.Core595.Model;
using JALRERO.Enum;
using JALRERO.Utils;
using DataObject;
using LORSANIA.Data;
using NHibernate;
using NHibernate.Linq;
using System;
using System.Xml;
using System.Collections.Generic;
using System.Data;
using System.IO;
using BaseModel = JALRERO.Service595.BaseModel;

namespace JALRERO.Interfaces595.Model
{
    [Serializable]
    public class DT04_GDYK_Model_595_Service : BaseModel
    {
        public DT04_GDYK_Model_595_Service()
        {
        }

        public DT04_GDYK_Model_595_Service(JALRERO.Core595.Domain.tkDotKeKhai tkDotKeKhai) : this()
        {
            dot_ke_khai = tkDotKeKhai;
        }

        /// <summary>
        /// Resolved once per instance as the field initializes, so the container must already have
        /// this service registered when a model is constructed.
        /// </summary>
        ItkGDYK_NoiDung_595Service _service = FX.Core.IoC.Resolve<ItkGDYK_NoiDung_595Service>();

        public override bool Update(Dictionary<int, List<Guid>> deletedId, object lstUpdate, object info, object transaction, out string message,
            Action<int> updateProcess = null)
        {
            ESave save = ESave.Success;
            bool result = true;
            object _transaction = _service.BeginTran();
            try
            {
                // The cast sits inside the try, so an info object of another type ends in
                // rollback, an Error message and false.
                var infoD04 = ((GDYK_NoiDung_595) info).CloneObject<GDYK_NoiDung_595>();
                var dotKeKhaiid = new Guid(dot_ke_khai.ID);

                var isAdd = false;
                // Looks for the record already stored for the batch; when there is none, a fresh
                // object is filled instead, so saving a batch again updates its record rather than
                // adding another.
                var infoDelete = _service.GetInfoByDotID(dotKeKhaiid, 0, 0);
                if (infoDelete == null)
                {
                    isAdd = true;
                    infoDelete = new GDYK_NoiDung_595();
                }
                
                infoD04.ConvertOneParent(infoDelete, "ID", "dot_ke_khai_id", "DotKeKhaiId", "LanDieuChinh");
                if (isAdd)
                {
                    // The new ID and batch id are set after ConvertOneParent, so these are the
                    // values that get stored for a new record.
                    infoDelete.ID = Guid.NewGuid();
                    infoDelete.dot_ke_khai_id = dotKeKhaiid;
                    _service.CreateNew(infoDelete);
                }
                else
                {
                    _service.Update(infoDelete);
                }
                _service.CommitTran(_transaction);
                save = ESave.Success;

            }
            catch (Exception ex)
            {
                _service.RolbackTran(_transaction);
                LogFile.LogExceptionToFile(ex);
                save = ESave.Error;
                result = false;
            }
            // The message is the description of Success or Error, whichever path ran.
            message = save.GetDescription();

            return result;
        }

        public override object LoadInfo()
        {
            var id = new Guid(dot_ke_khai.ID);
            return _service.GetInfoByDotID(id, 0, 0);
        }

        public override bool Delete(Dictionary<int, List<Guid>> dsId, object transaction)
        {
            // Only the ids under key 0 are deleted; a dictionary without key 0, such as one
            // holding only key 1, returns true without calling the service.
            return !dsId.ContainsKey(0) || _service.DeleteByListID(dsId[0]);
        }

        public override bool DeleteAll(string idDonVi, object transaction)
        {
            var id = new Guid(dot_ke_khai.ID);
            object _transaction = _service.BeginTran();
            try
            {
                // idDonVi is handed to the service together with the batch id, and the service
                // decides how it applies.
                _service.DeleteByDotID(id, idDonVi);
                _service.CommitTran(_transaction);
                return true;
            }
            catch (Exception ex)
            {
                _service.RolbackTran(_transaction);
                LogFile.LogExceptionToFile(ex);
                return false;
            }
        }

        public override object ImportExcel(DataTable dataTable, object dataGrid, bool add_new, Action<int> updateProcess = null,
            DataSet dataTable_PhuLuc = null)
        {
            return null;
        }

        public override string ExportXML(string path)
        {
            path = path + XMLFileName.GDYK;
            // An empty id makes LoadData fall back to the current batch; the cast expects the
            // service to return a List of GDYK_NoiDung_595.
            var data = (List<GDYK_NoiDung_595>) LoadData("");
            var d04Model = new GDYK()
            {
                Cky = ""
            };
            d04Model.NoiDung = new NoiDung();
            d04Model.NoiDung.ChungTu = new List<ChungTu>();
            // The loaded records are mapped into the ChungTu list that makes up the content of the
            // written document.
            data.ConvertParent(d04Model.NoiDung.ChungTu);
            GenerateXML.WriteFile(d04Model, path);
            return path;
        }

        public override object LoadData(string dotKeKhai_ID, bool loadPhuLuc = false)
        {
            // Either id must be valid Guid text, or the Guid constructor throws.
            var dotKeKhaiid = new Guid(dotKeKhai_ID.IsNull() ? dot_ke_khai.ID : dotKeKhai_ID);
            // Passes 0 and int.MaxValue, the largest value an int argument can carry.
            return _service.GetDataByDotID(dotKeKhaiid, 0, int.MaxValue);
        }

        public override bool Hasdata(string maQuyTrinh, string maToKhai, string toChucId)
        {
            var id = new Guid(dot_ke_khai.ID);
            return _service.HasData(id, maQuyTrinh, maToKhai, toChucId);
        }

        public override string GetXSDFilePath()
        {
            var currentPath = AppDomain.CurrentDomain;
            // RelativeSearchPath is used when it is set, otherwise BaseDirectory; D04 fills both
            // placeholders of the DT04 format.
            return (currentPath.RelativeSearchPath ?? currentPath.BaseDirectory) + string.Format(XSDFileName.DT04, XSDFileName.D04, XSDFileName.D04);
        }

        public override string ExportWord(string path, string pathBarCode, string pathChuKy, string tenCQBHXH)
        {
            var data = (List<GDYK_NoiDung_595>) LoadData("");
            var information = new InforExportWord()
            {
                TenCQBHXH = tenCQBHXH,
                ChuKy = pathChuKy.IsNotNull() ? new FileInfo(pathChuKy) : null,
                BarCode = pathBarCode.IsNotNull() ? new FileInfo(pathBarCode) : null,
                Ngay = DateTime.Now.Day.ToString(),
                Thang = DateTime.Now.Month.ToString(),
                Nam = DateTime.Now.Year.ToString()
            };
            path = path + XMLFileName.DT04_WORD;


            // The generator receives the D04 name, the header values above and the same records
            // that the XML export writes.
            new OpenXMLGenerateWord().ExportWord(path, XSDFileName.D04, information, data);

            return path;
        }
    }
}
