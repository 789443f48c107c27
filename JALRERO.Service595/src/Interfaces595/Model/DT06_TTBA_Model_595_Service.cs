/*
 * Keeps one TTBA_NoiDung_595 record per declaration period through a single resolved service, and
 * exports the period's rows to XML and Word. Update upserts only the info object inside that
 * service's transaction. Delete removes queued IDs, DeleteAll removes by period and unit, and
 * ImportExcel returns null. ExportWord resolves the ethnic-group service on each call to add
 * display names before rendering.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml.XPath;
using JALRERO.Core595.Domain.TTBA;
using JALRERO.Enum;
using JALRERO.Utils;
using JALRERO.Core595.Domain;
using JALRERO.Interfaces595;
using JALRERO.Core595;
using JALRERO.Interfaces595.Model;
using JALRERO.Service595;
using System;
using System.Xml;
using JALRERO.Core595.DanhMuc;

namespace JALRERO.Interfaces595.Model
{
    [System.Serializable]
    public class DT06_TTBA_Model_595_Service : BaseModel
    {
        public DT06_TTBA_Model_595_Service()
        {
            itkTTBA_NoiDung_595Service = FX.Core.IoC.Resolve<ItkTTBA_NoiDung_595Service>();
        }

        public DT06_TTBA_Model_595_Service(JALRERO.Core595.Domain.tkDotKeKhai tkDotKeKhai) : this()
        {
            dot_ke_khai = tkDotKeKhai;
        }

        ItkTTBA_NoiDung_595Service itkTTBA_NoiDung_595Service;

        public override bool Update(Dictionary<int, List<System.Guid>> deletedId, object lstUpdate, object info, object transaction, out string message, System.Action<int> updateProcess = null)
        {
            // eSave starts at Error and becomes Success only after the commit, so message reports
            // success only when the transaction went through.
            ESave eSave = ESave.Error;
            bool success = true;


            var trans = itkTTBA_NoiDung_595Service.BeginTran();

            try
            {

                TTBA_NoiDung_595 tTBA_Model = (TTBA_NoiDung_595)info;

                var p = tTBA_Model.CloneObject<TTBA_NoiDung_595>();

                Guid Guid_Ke_Khai = new Guid(this.dot_ke_khai.ID);

                Boolean isCreateNew = false;

                var po = this.itkTTBA_NoiDung_595Service.GetInfoByDotID(Guid_Ke_Khai, 0, 0);
                if (po == null)
                {
                    isCreateNew = true;
                    po = new TTBA_NoiDung_595();
                }
                // Copies every property except ID and dot_ke_khai_id onto the stored or new
                // record. Stored keys therefore survive, and a new record gets a fresh Guid and
                // the current period.
                p.ConvertOneParent(po, "ID", "dot_ke_khai_id");

                if (isCreateNew)
                {
                    po.ID = Guid.NewGuid();
                    po.dot_ke_khai_id = Guid_Ke_Khai;
                    itkTTBA_NoiDung_595Service.CreateNew(po);
                }
                else
                {
                    itkTTBA_NoiDung_595Service.Update(po);
                }

                itkTTBA_NoiDung_595Service.CommitTran(trans);
                eSave = ESave.Success;
            }
            catch (Exception ex)
            {
                itkTTBA_NoiDung_595Service.RolbackTran(trans);
                LogFile.LogExceptionToFile(ex, LogFileType.Error);
                eSave = ESave.Error;
                success = false;
            }

            message = eSave.GetDescription();

            return success;
        }

        public override object LoadInfo()
        {
            System.Guid Guid_Ke_Khai = new System.Guid(dot_ke_khai.ID);

            // Returns the service's result as is; no default record is built for a period with
            // nothing stored.
            return itkTTBA_NoiDung_595Service.GetInfoByDotID(Guid_Ke_Khai, 0, 0);
        }

        public override bool Delete(Dictionary<int, List<Guid>> dsId, object transaction)
        {
            // Deletes the IDs queued under key 0. With no such key, nothing is touched and true is
            // returned.
            return (dsId.ContainsKey(0) ? itkTTBA_NoiDung_595Service.DeleteByListID(dsId[0]) : true);
        }

        public override bool DeleteAll(string idDonVi, object transaction)
        {
            Guid Guid_Ke_Khai = new Guid(dot_ke_khai.ID);
            // Opens its own transaction and deletes the period's records for idDonVi. Any
            // exception rolls back, is logged with the Error type and yields false.
            object obj = itkTTBA_NoiDung_595Service.BeginTran();
            try
            {
                itkTTBA_NoiDung_595Service.DeleteByDotID(Guid_Ke_Khai, idDonVi);
                itkTTBA_NoiDung_595Service.CommitTran(obj);
                return true;
            }
            catch (Exception ex)
            {
                itkTTBA_NoiDung_595Service.RolbackTran(obj);
                LogFile.LogExceptionToFile(ex, LogFileType.Error);
                return false;
            }
        }

        public override object ImportExcel(DataTable dataTable, object dataGrid, bool add_new, System.Action<int> updateProcess = null, DataSet dataTable_PhuLuc = null)
        {
            return null;
        }

        public override string ExportXML(string path)
        {
            var lst = (List<TTBA_NoiDung_595>)LoadData("");
            string file_name = "Tờ khai thông báo hủy thẻ DRAROLOR";
            TTBA a = new TTBA();
            a.Cky = "";

            a.NoiDung = new NoiDung();
            a.NoiDung.ChungTu = new List<ChungTu>();
            // Maps the period's rows into ChungTu entries of a TTBA root with an empty Cky. The
            // file name is joined to path with a forward slash, and the full path is returned.
            lst.ConvertParent(a.NoiDung.ChungTu);
            path += "/" + file_name + ".xml";

            GenerateXML.WriteFile(a, path);

            return path;
        }

        public override object LoadData(string dotKeKhai_ID, bool loadPhuLuc = false)
        {
            // When IsNull holds for the argument, the current period is used instead.
            Guid Guid_Ke_Khai = new Guid(dotKeKhai_ID.IsNull() ? this.dot_ke_khai.ID : dotKeKhai_ID);

            return itkTTBA_NoiDung_595Service.GetDataByDotID(Guid_Ke_Khai, 0, int.MaxValue);
        }

        public override bool Hasdata(string maQuyTrinh, string maToKhai, string toChucId)
        {
            Guid Guid_Ke_Khai = new Guid(this.dot_ke_khai.ID);
            return itkTTBA_NoiDung_595Service.HasData(Guid_Ke_Khai, maQuyTrinh, maToKhai, toChucId);
        }

        public override string GetXSDFilePath()
        {
            var baseDirectory = AppDomain.CurrentDomain.RelativeSearchPath ?? AppDomain.CurrentDomain.BaseDirectory;
            // The format repeats its arguments, giving the base plus \XML\Schema\Schema\XML.xsd.
            // For example, a base of D:\App yields D:\App\XML\Schema\Schema\XML.xsd.
            return baseDirectory + string.Format("{0}{1}{1}{0}.xsd", @"\XML", @"\Schema");
        }

        public override string ExportWord(string path, string pathBarCode, string pathChuKy, string tenCQBHXH)
        {
            string pathExport = null;

            InforExportWord inforExport = new InforExportWord();
            inforExport.TenCQBHXH = tenCQBHXH;
            inforExport.ChuKy = pathChuKy.IsNotNull() ? new FileInfo(pathChuKy) : null;
            inforExport.BarCode = pathBarCode.IsNotNull() ? new FileInfo(pathBarCode) : null;
            inforExport.Ngay = DateTime.Now.Day.ToString();
            inforExport.Thang = DateTime.Now.Month.ToString();
            inforExport.Nam = DateTime.Now.Year.ToString();

            List<TTBA_NoiDung_595> source_data = null;

            // Display fields are set on the loaded rows themselves, and this method does not save
            // them.
            source_data = (List<TTBA_NoiDung_595>)LoadData("");

            var dmDanToc = FX.Core.IoC.Resolve<IdmDanTocService>();
            foreach (var item in source_data)
            {
                // Every row needs a non-null HoTen, or ToUpper throws. A gender value of 1 shows
                // Nam and any other value shows Nữ. No value leaves TenGioiTinh as loaded.
                item.HoTen = item.HoTen.ToUpper();
                if (item.GioiTinh.HasValue)
                {
                    if (item.GioiTinh == 1)
                        item.TenGioiTinh = "Nam";
                    else
                        item.TenGioiTinh = "Nữ";
                }

                // Looks up the ethnic-group name from the code through the resolved service. An
                // unknown code gives an empty name.
                if (item.DanToc.IsNotNull())
                {
                    var danToc = dmDanToc.GetByMa(item.DanToc);

                    item.TenDanToc = danToc != null ? danToc.ten : "";
                }
            }

            pathExport = path + "/Tờ khai thông báo huỷ thẻ DRAROLOR" + ".docx";

            // Renders from the Report_Word/TTBA_Template_Word.docx template into a .docx under
            // path, joined with a forward slash, and returns that path.
            new OpenXMLGenerateWord().ExportWord<TTBA_NoiDung_595>(pathExport, @"Report_Word/TTBA_Template_Word.docx", inforExport, source_data);

            return pathExport;
        }
    }
}
