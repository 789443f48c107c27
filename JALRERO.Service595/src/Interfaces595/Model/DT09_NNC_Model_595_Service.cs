/*
 * Binds one declaration batch (dot_ke_khai) to the NNC_NoiDung_595 content service so that content
 * can be loaded, saved, deleted and exported as XML or Word. Almost every method parses
 * dot_ke_khai.ID into a Guid, so the batch must be set before they are called. Update and
 * DeleteAll run the service calls inside a transaction: they commit on success, and on failure
 * they roll back, log and report false.
 */
using JALRERO.Core595;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.NNC;
using JALRERO.Core595.Model;
using JALRERO.Enum;
using JALRERO.Service595;
using JALRERO.Utils;
using LORSANIA.Data;
using System;
using System.Xml;
using System.Collections.Generic;
using System.Data;
using System.Web.Script.Serialization;

namespace JALRERO.Interfaces595.Model
{
    [Serializable]
    public class DT09_NNC_Model_595_Service : BaseModel
    {
        public DT09_NNC_Model_595_Service()
        {
        }

        /// <summary>
        /// Stores the batch that the other methods read through dot_ke_khai.ID.
        /// </summary>
        public DT09_NNC_Model_595_Service(JALRERO.Core595.Domain.tkDotKeKhai tkDotKeKhai) : this()
        {
            dot_ke_khai = tkDotKeKhai;
        }

        /// <summary>
        /// Resolved from the IoC container when the instance is created; every method uses this one
        /// service, including its BeginTran, CommitTran and RolbackTran calls.
        /// </summary>
        ItkNNC_NoiDung_595Service _service = FX.Core.IoC.Resolve<ItkNNC_NoiDung_595Service>();

        public override bool Update(Dictionary<int, List<Guid>> deletedId, dynamic lstUpdate, dynamic info, dynamic transaction, out string message, Action<int> updateProcess = null)
        {
            ESave nResult = ESave.Success;
            bool status = true;
            var Transation = _service.BeginTran();
            try
            {               
                // info is cast to NNC_NoiDung_595 inside the try block, so a wrong type is caught
                // and reported as an error result.
                var noi_dung = ObjectUtil.CloneObject<NNC_NoiDung_595>((NNC_NoiDung_595)info);
                Guid dot_ke_khai_id = new Guid(dot_ke_khai.ID);
                bool isNew = false;
                // Looks up the batch's stored content record; null means none exists yet, so a new
                // record is built and inserted.
                var noi_dung_modal = _service.GetInfoByDotID(dot_ke_khai_id, 0, 0);
                if (noi_dung_modal == null)
                {
                    isNew = true;
                    noi_dung_modal = new NNC_NoiDung_595();
                }
                noi_dung.ConvertOneParent(noi_dung_modal, "ID", "dot_ke_khai_id");
                // A fresh ID and the batch link are assigned only to a new record; an existing
                // record keeps the values it already has.
                if (isNew)
                {
                    noi_dung_modal.ID = Guid.NewGuid();
                    noi_dung_modal.dot_ke_khai_id = dot_ke_khai_id;
                    _service.CreateNew(noi_dung_modal);
                }
                else
                {
                    _service.Update(noi_dung_modal);
                }
                _service.CommitTran(Transation);
            }
            catch (Exception ex)
            {
                _service.RolbackTran(Transation);
                ex.LogExceptionToFile(LogFileType.Center);
                nResult = ESave.Error;
                status = false;
            }

            // message is filled on both paths from the ESave result description, so callers always
            // receive text.
            message = nResult.GetDescription();
            return status;
        }
        public override dynamic LoadInfo()
        {
            var dotKeKhai_ID = new Guid(dot_ke_khai.ID);
            return _service.GetInfoByDotID(dotKeKhai_ID, 0, 0);
        }

        public override bool Delete(Dictionary<int, List<Guid>> dsId, dynamic transaction)
        {
            // Only the ID list under key 0 is deleted; when that key is absent, the method reports
            // success and removes nothing.
            if (!dsId.ContainsKey(0)) return true;
            return _service.DeleteByListID(dsId[0]);
        }
        public override bool DeleteAll(string idDonVi, dynamic transaction)
        {
            Guid dotKeKhai_ID = default(Guid);
            dynamic Transation = default(dynamic);
            dotKeKhai_ID = new Guid(dot_ke_khai.ID);
            Transation = _service.BeginTran();
            try
            {
                // Removes this batch's content for the given unit; any failure rolls back and
                // returns false instead of throwing.
                _service.DeleteByDotID(dotKeKhai_ID, idDonVi);
                _service.CommitTran(Transation);
                return true;
            }
            catch (Exception ex)
            {
                _service.RolbackTran(Transation);
                ex.LogExceptionToFile(LogFileType.Center);
                return false;
            }
        }
        public override dynamic ImportExcel(DataTable dataTable, dynamic dataGrid, bool add_new, Action<int> updateProcess = null, DataSet dataTable_PhuLuc = null)
        {
            // Excel import is not supported for this form and always returns null.
            return null;
        }
        public override string ExportXML(string path)
        {
            string pathFile;
            NNC nnc;
            // An empty argument leaves the batch choice to LoadData's fallback.
            var ds = (List<NNC_NoiDung_595>)LoadData("");
            nnc = new NNC
            {
                Cky = ""
            };
            nnc.NoiDung = new NoiDung
            {
                ChungTu = new List<ChungTu>()
            };
            ds.ConvertParent(nnc.NoiDung.ChungTu);
            // The file name is appended directly, so path must already end with a separator.
            pathFile = path + "3198.xml";
            GenerateXML.WriteFile(nnc, pathFile);
            return pathFile;
        }

        public override dynamic LoadData(string dotKeKhai_ID, bool loadPhuLuc = false)
        {
            // Uses the argument when IsNull reports it as present, otherwise dot_ke_khai.ID; a
            // string that is not a GUID makes the Guid constructor throw FormatException.
            Guid dotKeKhai = new Guid(dotKeKhai_ID.IsNull() ? dot_ke_khai.ID : dotKeKhai_ID);
            // Starts at 0 and requests int.MaxValue rows, so all of the batch's rows are returned.
            return _service.GetDataByDotID(dotKeKhai, 0, int.MaxValue, "");
        }
        public override bool Hasdata(string maQuyTrinh, string maToKhai, string toChucId)
        {
            Guid dotKeKhai_ID = new Guid(dot_ke_khai.ID);
            return _service.HasData(dotKeKhai_ID, maQuyTrinh, maToKhai, toChucId);
        }
        public override string GetXSDFilePath()
        {
            AppDomain thisDomain = AppDomain.CurrentDomain;
            // The format string has one placeholder, so only the first "\3198.xsd" is used, giving
            // <base>\Resources\XML\3198.xsd; RelativeSearchPath is preferred when it is set.
            return (thisDomain.RelativeSearchPath ?? thisDomain.BaseDirectory) + string.Format(@"\Resources\XML{0}", @"\3198.xsd", @"\3198.xsd");
        }

        public override string ExportWord(string path, string pathBarCode, string pathChuKy, string tenCQBHXH)
        {
            string pathFile = path + "WordNNC.docx";
            List<NNC_NoiDung_595> dsTK = default(List<NNC_NoiDung_595>);
            // Day, month and year come from the local clock at export time; signature and barcode
            // files are attached only when a path is given.
            InforExportWord infoExport = new InforExportWord
            {
                TenCQBHXH = tenCQBHXH,
                ChuKy = pathChuKy.IsNotNull() ? new System.IO.FileInfo(pathChuKy) : null,
                BarCode = pathBarCode.IsNotNull() ? new System.IO.FileInfo(pathBarCode) : null,
                Ngay = DateTime.Now.Day.ToString(),
                Thang = DateTime.Now.Month.ToString(),
                Nam = DateTime.Now.Year.ToString()
            };
            dsTK = (List<NNC_NoiDung_595>)LoadData("");
            new OpenXMLGenerateWord().ExportWord(pathFile, "3198.html", infoExport, dsTK);
            return pathFile;
        }
    }
}
