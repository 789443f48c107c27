/*
 * Keeps one GCS_NoiDung_595 record per declaration period through a single resolved service, and
 * writes XML and Word documents from the period's rows. Update saves only the info object inside
 * that service's transaction. LoadData and both exports read the full row list of the period, and
 * ImportExcel returns null. The hospital and ethnic-group services are used only by ExportWord, to
 * turn codes into names. Methods that read dot_ke_khai.ID need the period set first, as the second
 * constructor does.
 */
using JALRERO.Core595.DanhMuc;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.GCS;
using JALRERO.Core595.Model;
using JALRERO.Enum;
using JALRERO.Interfaces595;
using JALRERO.Interfaces595.Model;
using JALRERO.Service595;
using JALRERO.Utils;
using FX.Core;
using LORSANIA.Data;
using System;
using System.Xml;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.CompilerServices;

namespace JALRERO.Interfaces595.Model
{
    [Serializable]
    public class DT03_GCS_Model_595_Service : BaseModel
    {
        public DT03_GCS_Model_595_Service()
        {
            _GCS_NoiDung_595_Service = FX.Core.IoC.Resolve<ItkGCS_NoiDung_595Service>();
            _IdmBenhVienService = FX.Core.IoC.Resolve<IdmBenhVienService>();
            _IdmDanTocService = FX.Core.IoC.Resolve<IdmDanTocService>();
        }

        public DT03_GCS_Model_595_Service(JALRERO.Core595.Domain.tkDotKeKhai tkDotKeKhai) : this()
        {
            dot_ke_khai = tkDotKeKhai;
        }

        private ItkGCS_NoiDung_595Service _GCS_NoiDung_595_Service;
        private IdmBenhVienService _IdmBenhVienService;
        private IdmDanTocService _IdmDanTocService;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Update(Dictionary<int, List<Guid>> deletedId, object lstUpdate, object info, object transaction, out string message,
            Action<int> updateProcess = null)
        {
            var result = ESave.Success;
            var ret = true;
            // Only the info object is saved, upserted as the period's single record inside the
            // service's transaction. Any exception rolls back, is logged, puts the ESave.Error
            // description in message and returns false.
            var trans = _GCS_NoiDung_595_Service.BeginTran();
            try
            {

                var goInfo = ((GCS_NoiDung_595)info).CloneObject();
                var _dotKeKhaiId = new Guid(dot_ke_khai.ID);
                var isNew = false;
                var _object = _GCS_NoiDung_595_Service.GetInfoByDotID(_dotKeKhaiId,0,0);
                if (_object == null)
                {
                    isNew = true;
                    _object = new GCS_NoiDung_595();
                }

                // Copies every property except ID and dot_ke_khai_id. An existing record keeps its
                // keys, and a new one gets a fresh Guid and the current period below.
                goInfo.ConvertOneParent(_object, new string[] { "ID", "dot_ke_khai_id" });
                if (isNew)
                {
                    _object.ID = Guid.NewGuid();
                    _object.dot_ke_khai_id = _dotKeKhaiId;
                    _GCS_NoiDung_595_Service.CreateNew(_object);
                }
                else
                {
                    _GCS_NoiDung_595_Service.Update(_object);
                }
                _GCS_NoiDung_595_Service.CommitTran(trans);
            }
            catch (Exception ex)
            {
                _GCS_NoiDung_595_Service.RolbackTran(trans);
                LogFile.LogExceptionToFile(ex);
                result = ESave.Error;
                ret = false;
            }

            message = EnumHelper.GetDescription(result);
            return ret;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object LoadInfo()
        {
            var _dotKeKhaiId = new Guid(dot_ke_khai.ID);
            // Returns the service's result as is; no default record is built here for a period
            // with nothing stored.
            return _GCS_NoiDung_595_Service.GetInfoByDotID(_dotKeKhaiId,0,0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Delete(Dictionary<int, List<Guid>> dsId, object transaction)
        {
            // Deletes only the IDs queued under key 0. A dictionary without that key deletes
            // nothing and returns true.
            if (dsId.ContainsKey(0))
                return _GCS_NoiDung_595_Service.DeleteByListID(dsId[0]);
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool DeleteAll(string idDonVi, object transaction)
        {
            Guid dotKeKhaiId = new Guid(dot_ke_khai.ID);
            // Opens its own transaction and deletes the period's records for idDonVi. Any
            // exception rolls back, is logged and yields false.
            object trans = _GCS_NoiDung_595_Service.BeginTran();
            try
            {
                _GCS_NoiDung_595_Service.DeleteByDotID(dotKeKhaiId, idDonVi);
                _GCS_NoiDung_595_Service.CommitTran(trans);
                return true;
            }
            catch (Exception ex)
            {
                _GCS_NoiDung_595_Service.RolbackTran(trans);
                LogFile.LogExceptionToFile(ex);
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object ImportExcel(DataTable dataTable, object dataGrid, bool add_new,
            Action<int> updateProcess = null, DataSet dataTable_PhuLuc = null)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ExportXML(string path)
        {
            // Writes GCS.xml under path. ConvertParent maps the period's rows into ChungTu entries
            // of a GCS root whose Cky is empty, and the file path is returned.
            string filePath = path + "\\GCS.xml";
            var listData = (List<GCS_NoiDung_595>)LoadData("");
            var gcs = new GCS();
            gcs.Cky = "";
            gcs.NoiDung = new NoiDung();
            gcs.NoiDung.ChungTu = new List<ChungTu>();
            ConvertProcess.ConvertParent(listData, gcs.NoiDung.ChungTu);
            GenerateXML.WriteFile(gcs, filePath);
            return filePath;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object LoadData(string dotKeKhai_ID, bool loadPhuLuc = false)
        {
            // When StringUtil.IsNull holds for the argument, the current period is used instead.
            var dotKeKhaiId = new Guid(StringUtil.IsNull(dotKeKhai_ID) ? dot_ke_khai.ID : dotKeKhai_ID);
            return _GCS_NoiDung_595_Service.GetDataByDotID(dotKeKhaiId, 0, int.MaxValue, "");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Hasdata(string maQuyTrinh, string maToKhai, string toChucId)
        {
            var dotKeKhaiId = new Guid(dot_ke_khai.ID);
            // Delegates the existence check with the current period and the caller's three codes.
            return _GCS_NoiDung_595_Service.HasData(dotKeKhaiId, maQuyTrinh, maToKhai, toChucId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetXSDFilePath()
        {
            // Uses RelativeSearchPath when it is set, else BaseDirectory. For example, a base of
            // D:\App gives D:\App\xsd\GCS.xsd.
            var curPath = AppDomain.CurrentDomain.RelativeSearchPath ?? AppDomain.CurrentDomain.BaseDirectory;
            return (string.Format("{0}{1}{2}", curPath, "\\xsd\\", "GCS.xsd"));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ExportWord(string path, string pathBarCode, string pathChuKy, string tenCQBHXH)
        {
            // Writes GCS.docx under path with the GCS template, from one view row per stored row.
            string url = path + "\\" + "GCS.docx";
            var listData = (List<GCS_NoiDung_595>)LoadData("");
            var list = new List<GCS_NoiDung_595_View>();
            foreach (var item in listData)
            {
                var model = new GCS_NoiDung_595_View();
                item.ConvertOneParent(model);
                // Looks up the hospital name only when both the province code and the hospital
                // code are present. A lookup with no match gives an empty name, and missing codes
                // leave TenBenhVien untouched.
                if (!string.IsNullOrEmpty(model.MaTinhBenhVien) && !string.IsNullOrEmpty(model.MaBenhVien))
                {
                    dmBenhVien benhVien = _IdmBenhVienService.LayBenhVien(model.MaTinhBenhVien, model.MaBenhVien);
                    model.TenBenhVien = benhVien != null ? benhVien.ten : "";
                }
                if (!string.IsNullOrEmpty(model.MaDanToc))
                {
                    // An unknown ethnic-group code gives an empty TenDanToc. An empty code skips
                    // the lookup.
                    dmDanToc danToc = _IdmDanTocService.GetByMa(model.MaDanToc);
                    model.TenDanToc = danToc != null ? danToc.ten : "";
                }
                // Parses the birth time with ConvertStringToDateVN. On success it is shown as
                // hour, h, minute, then Ngày day/month/year, with no zero padding: for example,
                // hour 9 and minute 5 give 9h5. An unparsable value leaves ThoiGianSinhStr unset.
                var thoiGianSinh = StringUtil.ConvertStringToDateVN(model.ThoiGianSinh);
                if (thoiGianSinh.HasValue)
                {
                    var dateTim = thoiGianSinh.Value;
                    model.ThoiGianSinhStr = String.Format("{0}h{1} Ngày {2}/{3}/{4}",
                        dateTim.Hour, dateTim.Minute, dateTim.Day, dateTim.Month, dateTim.Year);
                }
                if (model.GioiTinhCon.HasValue)
                {
                    // Casts the stored number to the GioiTinh enum and shows its description.
                    model.GioiTinhConStr = EnumHelper.GetDescription((GioiTinh)model.GioiTinhCon.Value);
                }
                list.Add(model);
            }
            OpenXMLGenerateWord exportOpenXMLGenerateWord = new OpenXMLGenerateWord();
            // Stamps today's day, month and year. Signature and barcode files are attached only
            // when their paths are given.
            InforExportWord inforExportExcel = new InforExportWord()
            {
                TenCQBHXH = tenCQBHXH,
                ChuKy = StringUtil.IsNotNull(pathChuKy) ? new FileInfo(pathChuKy) : null,
                BarCode = (StringUtil.IsNotNull(pathBarCode)) ? new FileInfo(pathBarCode) : null,
                Ngay = DateTime.Now.Day.ToString(),
                Thang = DateTime.Now.Month.ToString(),
                Nam = DateTime.Now.Year.ToString()
            };
            exportOpenXMLGenerateWord.ExportWord(url, "GCS", inforExportExcel, list);
            return url;
        }
    }
}
