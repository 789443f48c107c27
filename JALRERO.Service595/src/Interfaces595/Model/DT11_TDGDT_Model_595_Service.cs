/*
 * Keeps one content record per value of the inherited dot_ke_khai field, reading and writing it
 * through the service stored in the service field. Update copies the incoming record onto the
 * stored record, or onto a new one, and saves it inside the service's own transaction; LoadInfo,
 * LoadData and Hasdata query by the same ID. ExportXML and ExportWord load that data and write it
 * to a file in the given folder, returning the file's path. Nearly every method parses
 * dot_ke_khai.ID as a Guid, so that field must be set first, as the second constructor does.
 */
using JALRERO.Core595;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.TDGDT;
using JALRERO.Core595.Model;
using JALRERO.Enum;
using JALRERO.Interfaces595.Model;
using JALRERO.Service595;
using JALRERO.Utils;
using System;
using System.Xml;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace JALRERO.Interfaces595.Model
{
    [Serializable]
    public class DT11_TDGDT_Model_595_Service : BaseModel
    {
        public DT11_TDGDT_Model_595_Service()
        {
        }

        /// <summary>
        /// The stored object's ID is what the other methods parse as a Guid to scope their queries.
        /// </summary>
        public DT11_TDGDT_Model_595_Service(JALRERO.Core595.Domain.tkDotKeKhai tkDotKeKhai) : this()
        {
            dot_ke_khai = tkDotKeKhai;
        }

        /// <summary>
        /// Field initializers run before constructor bodies, so the service is resolved from the
        /// IoC container once per instance, whichever constructor is used.
        /// </summary>
        private ItkTDGDT_NoiDung_595Service service = FX.Core.IoC.Resolve<ItkTDGDT_NoiDung_595Service>();

        /// <summary>
        /// deletedId, lstUpdate, transaction and updateProcess are not used. It returns true with
        /// the Success description, or false with the Error description after rolling back and
        /// logging.
        /// </summary>
        public override bool Update(Dictionary<int, List<Guid>> deletedId, dynamic lstUpdate, dynamic info, dynamic transaction, out string message, Action<int> updateProcess = null)
        {
            ESave eSave = ESave.Success;
            bool isSuccess = true;
            dynamic tran = service.BeginTran();
            try
            {
                // A failed cast of info lands in the catch below and is reported as an error
                // rather than thrown.
                TDGDT_NoiDung_595 item = ObjectUtil.CloneObject<TDGDT_NoiDung_595>((TDGDT_NoiDung_595)info);
                // A malformed ID throws FormatException here, inside the try, so the caller gets
                // false instead of an exception.
                Guid kkID = new Guid(dot_ke_khai.ID);
                bool isAdd = false;
                // The lookup is by dot_ke_khai ID alone, so each ID has at most one row that is
                // either updated or created.
                TDGDT_NoiDung_595 oldItem = service.GetInfoByDotID(kkID, 0, 0);
                if (oldItem == null)
                {
                    isAdd = true;
                    oldItem = new TDGDT_NoiDung_595();
                }
                // Copies item's values onto oldItem, with "ID" and "dot_ke_khai_id" passed by
                // name; for a new record those two fields are assigned explicitly next.
                ConvertProcess.ConvertOneParent(item, oldItem, "ID", "dot_ke_khai_id");
                if (isAdd)
                {
                    // A new record needs a fresh key and a link to the current ID before it is
                    // inserted.
                    oldItem.ID = Guid.NewGuid();
                    oldItem.dot_ke_khai_id = kkID;
                    service.CreateNew(oldItem);
                }
                else
                {
                    service.Update(oldItem);
                }
                service.CommitTran(tran);
            }
            catch (Exception ex)
            {
                // Undoes the insert or update, so a failure leaves the stored row as it was.
                service.RolbackTran(tran);
                LogFile.LogExceptionToFile(ex);
                eSave = ESave.Error;
                isSuccess = false;
            }
            // The message follows the outcome: the description of ESave.Success or ESave.Error.
            message = eSave.GetDescription();
            return isSuccess;
        }

        public override dynamic LoadInfo()
        {
            Guid kkID = new Guid(dot_ke_khai.ID);
            return service.GetInfoByDotID(kkID, 0, 0);
        }

        public override bool Delete(Dictionary<int, List<Guid>> dsId, dynamic transaction)
        {
            // Only the list under key 0 is deleted; other keys are ignored, and without key 0
            // nothing is deleted and true is returned.
            if (dsId.ContainsKey(0))
            {
                return service.DeleteByListID(dsId[0]);
            }
            return true;
        }

        public override bool DeleteAll(string idDonVi, dynamic transaction)
        {
            // Parsed outside the try, so a malformed ID throws to the caller instead of returning
            // false.
            Guid dotKeKhaiId = new Guid(dot_ke_khai.ID);
            dynamic tran = service.BeginTran();
            try
            {
                // The passed transaction is not used; idDonVi is forwarded to further scope the
                // delete.
                service.DeleteByDotID(dotKeKhaiId, idDonVi);
                service.CommitTran(tran);
                return true;
            }
            catch (Exception ex)
            {
                service.RolbackTran(tran);
                LogFile.LogExceptionToFile(ex);
                return false;
            }
        }

        public override bool UpdateInfo(dynamic info, dynamic Transation)
        {
            throw new NotSupportedException();
        }

        public override dynamic ImportExcel(DataTable dataTable, dynamic dataGrid, bool add_new, Action<int> updateProcess = null, DataSet dataTable_PhuLuc = null)
        {
            // Reads nothing from dataTable, so an import always yields null.
            return null;
        }

        public override dynamic CopyData(string id_dot_sao_chep, dynamic dataGrid, bool add_new)
        {
            throw new NotSupportedException();
        }

        public override string ExportXML(string path)
        {
            // The direct cast needs LoadData to return a List<TDGDT_NoiDung_595>, or it throws
            // InvalidCastException.
            List<TDGDT_NoiDung_595> ds = (List<TDGDT_NoiDung_595>)LoadData("");
            TDGDT doc = new TDGDT();
            doc.Cky = "";
            doc.NoiDung = new NoiDung();
            doc.NoiDung.ChungTu = new List<ChungTu>();
            ConvertProcess.ConvertParent(ds, doc.NoiDung.ChungTu);
            // The name follows the type, so a path of "C:\out" gives "C:\out\TDGDT.xml".
            string filePath = path + $"\\{typeof(TDGDT).Name}.xml";
            GenerateXML.WriteFile(doc, filePath);
            return filePath;
        }

        public override dynamic LoadData(string dotKeKhai_ID, bool loadPhuLuc = false)
        {
            // Falls back to the current dot_ke_khai ID when StringUtil.IsNull holds for the
            // argument; loadPhuLuc is not used.
            Guid kkID = new Guid(StringUtil.IsNull(dotKeKhai_ID) ? dot_ke_khai.ID : dotKeKhai_ID);
            return service.GetDataByDotID(kkID, 0, int.MaxValue, "");
        }

        public override List<D01TS_ThongTin_595_Model> GetListItems()
        {
            throw new NotSupportedException();
        }

        public override tkLoadDataModel<itkBase, itkBase> LoadData(string idDotKeKhai, int pageIndex, int pageSize)
        {
            throw new NotSupportedException();
        }

        public override dynamic ConvertNhanSu(List<NsLaoDongModel> list)
        {
            throw new NotSupportedException();
        }

        public override dynamic ConvertNhanSu(NsLaoDongModel nsLaoDongModel, dynamic item)
        {
            throw new NotSupportedException();
        }

        public override dynamic AddPhuLucNhanSu(TK1TS_PhuLuc_595_Model tk1TsPhuLuc595Model, dynamic item)
        {
            throw new NotSupportedException();
        }

        public override bool Hasdata(string maQuyTrinh, string maToKhai, string toChucId)
        {
            Guid dotKeKhaiId = new Guid(dot_ke_khai.ID);
            return service.HasData(dotKeKhaiId, maQuyTrinh, maToKhai, toChucId);
        }

        public override string GetXSDFilePath()
        {
            // RelativeSearchPath is null unless a private bin path is set, and then BaseDirectory
            // is used. Both the folder and the file take the type's name, giving for example
            // "...\TDGDT\TDGDT.xsd".
            return (AppDomain.CurrentDomain.RelativeSearchPath
                ?? AppDomain.CurrentDomain.BaseDirectory)
                + string.Format("\\{0}\\{0}.xsd", typeof(TDGDT).Name);
        }

        public override Guid GetID_ByGetPhuLuc(dynamic Object)
        {
            throw new NotSupportedException();
        }

        public override dynamic ImportNsLaoDongToGrid(dynamic dataGrid, Dictionary<Guid, NsLaoDongModel> list)
        {
            throw new NotSupportedException();
        }

        public override string ExportExcel(string path, string pathBarCode, string pathChuKy, string tenDonVi, string maDonVi, string diaChi, string nguoiKy, string tenTinhThanh)
        {
            throw new NotSupportedException();
        }

        public override string ExportWord(string path, string pathBarCode, string pathChuKy, string tenCQBHXH)
        {
            string fileName = path + $"\\{exTDGD.FILE_TDDG_96}";
            List<TDGDT_NoiDung_595> list = (List<TDGDT_NoiDung_595>)LoadData("");
            // Day, month and year are unpadded strings, such as "5" rather than "05". The
            // signature and barcode files are attached only when their paths pass
            // StringUtil.IsNotNull, and are null otherwise.
            InforExportWord inforExport = new InforExportWord
            {
                TenCQBHXH = tenCQBHXH,
                ChuKy = StringUtil.IsNotNull(pathChuKy) ? new FileInfo(pathChuKy) : null,
                BarCode = StringUtil.IsNotNull(pathBarCode) ? new FileInfo(pathBarCode) : null,
                Ngay = DateTime.Now.Day.ToString(),
                Thang = DateTime.Now.Month.ToString(),
                Nam = DateTime.Now.Year.ToString()
            };
            OpenXMLGenerateWord oXmlWord = new OpenXMLGenerateWord();
            // The list fills the tkTEMP.FILE_TDDG_96_TCM template, and the output is written to
            // fileName, which is also returned.
            oXmlWord.ExportWord<TDGDT_NoiDung_595>(fileName, tkTEMP.FILE_TDDG_96_TCM, inforExport, list);
            return fileName;
        }

        public override List<NsLaoDongModel> ConvertDataByNsLaoDongModel(dynamic dataGrid)
        {
            throw new NotSupportedException();
        }
    }
}
