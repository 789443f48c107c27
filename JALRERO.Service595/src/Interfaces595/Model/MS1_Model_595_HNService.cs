/*
 * Loads one declaration batch's D02 records, each combined with its TK1 record and that record's
 * appendix rows, and exports them to an Excel template. LoadData builds a dictionary from each
 * merged D02 row to its appendix list. ExportExcel reads that dictionary and writes it to three
 * sheets, using column mappings from JSON files matched against the template headers. The
 * constructors resolve both data services. dot_ke_khai must be set when LoadData gets an empty id
 * and whenever Hasdata runs.
 */
using JALRERO.Core595.DanhMuc;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.TK1_TS;
using JALRERO.Core595.Model;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using JALRERO.Service595;
using JALRERO.Service595.Model;
using JALRERO.Utils;
using FX.Core;
using LORSANIA.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using static System.JsonUtils;
using static System.LogFile;
using static System.ObjectUtil;
using static System.StringUtil;

namespace JALRERO.Interfaces595.Model
{
    [Serializable]//cái này chỉ định class này có thể lưu trữ được
    public class MS1_Model_595_HNService : BaseModel
    {
        public MS1_Model_595_HNService()
        {
            d02_service = FX.Core.IoC.Resolve<ItkD02TS_LaoDong_595Service>();
            tk1_service = FX.Core.IoC.Resolve<ItkTK1TS_LaoDong_595Service>();
        }

        /// <summary>
        /// Chains to the parameterless constructor, so both services are resolved before the batch
        /// is stored.
        /// </summary>
        public MS1_Model_595_HNService(JALRERO.Core595.Domain.tkDotKeKhai tkDotKeKhai) : this()
        {
            dot_ke_khai = tkDotKeKhai;
        }

        ItkD02TS_LaoDong_595Service d02_service = null;
        ItkTK1TS_LaoDong_595Service tk1_service = null;
        public override object LoadData(string dotKeKhai_ID, bool loadPhuLuc = false)
        {
            // An id that IsNull treats as empty falls back to the stored batch id; text that is
            // not a GUID makes the Guid constructor throw.
            Guid dotKeKhaiGuid = new Guid((StringUtil.IsNull(dotKeKhai_ID) ? dot_ke_khai.ID : dotKeKhai_ID));
            var lstD02 = d02_service.GetDataByDotID(dotKeKhaiGuid, 0, int.MaxValue, "");
            var lstTK1 = tk1_service.GetDataByDotID(dotKeKhaiGuid, 0, int.MaxValue, "");
            // Each value holds the appendix rows for its key row, or an empty list when the D02
            // row has no matching TK1 record.
            var result = new Dictionary<D02TS_LaoDong_595_HN_Model, List<PhuLuc_TK1TS_Model>>();
            int stt = 1;
            foreach (var d02TsLaoDong595 in lstD02) {
                D02TS_LaoDong_595_HN_Model d = new D02TS_LaoDong_595_HN_Model();
                string[] arrProperty = new string[] { maPropertyDefault.NameProperty(c => c.ID) };
                // TK1 values are copied into d after the D02 values, so any property set by both
                // ends with the TK1 value.
                d02TsLaoDong595.ConvertOneParent(d, arrProperty);

                // The link is reference_id equal to the D02 id; if several TK1 records match, only
                // the first is used.
                TK1TS_LaoDong_595 tk1 = lstTK1.FirstOrDefault(c => c.reference_id == d02TsLaoDong595.ID);
                if (tk1 != null) {
                    string[] arrProperty1 = new string[] { maPropertyDefault.NameProperty(c => c.ID) };
                    tk1.ConvertOneParent(d, arrProperty1);
                }
                if (d.MaTinh_CMND.IsNotNull()) {
                    // The place of issue becomes the name of the province whose code matches
                    // MaTinh_CMND, or an empty string when none matches.
                    d.NoiCapCMND = FX.Core.IoC.Resolve<IdmTinhService>().GetByMa(d.MaTinh_CMND) != null ? FX.Core.IoC.Resolve<IdmTinhService>().GetByMa(d.MaTinh_CMND).ten : "";
                }
                // The sequence number starts at 1 and rises once per D02 row. It is also the key
                // handed to GetListPhuLuc.
                d.STT = stt;
                var pl = new List<PhuLuc_TK1TS_Model>();
                if (tk1 != null) {
                    pl = new NsLaoDongModel_Service().GetListPhuLuc(new Dictionary<int, Guid>() { { stt, tk1.ID } });
                    foreach (var nsLaoDongPhuLuc595Model in pl) {
                        // Copies the household code onto every appendix row, so the sheet III rows
                        // carry it.
                        nsLaoDongPhuLuc595Model.Maho_Giadinh = d.Maho_Giadinh;
                    }
                }
                // Household-registration ward, district and province come from the first appendix
                // row only. Without appendix rows they keep whatever the copies set.
                var pll = pl.FirstOrDefault();
                if (pll != null) {
                    d.Maxa_HK = pll.MaXa;
                    d.Mahuyen_HK = pll.MaHuyen;
                    d.Matinh_HK = pll.MaTinh;
                }
                result.Add(d, pl);
                stt++;
            }
            return result;
        }

        public override bool Hasdata(string maQuyTrinh, string maToKhai, string toChucId)
        {
            // Reads dot_ke_khai.ID directly with no fallback, so dot_ke_khai must not be null
            // here.
            Guid dotKeKhaiGuid = new Guid(dot_ke_khai.ID);
            return d02_service.HasData(dotKeKhaiGuid, maQuyTrinh, maToKhai, toChucId);
        }

        public override string ExportExcel(string path, string pathBarCode, string pathChuKy, string tenDonVi, string maDonVi, string diaChi, string nguoiKy, string tenTinhThanh)
        {
            DictonaryWriteExcel modelDirectory;
            DictonaryWriteExcel phulod;
            DictonaryWriteExcel phulocd;
            try {
                var template = "Template_HN.xls";
                var pathTemplate = path + @"\" + template;
                excelWrite.Reading += new Action<object, WriteExcelEventArgs>(Excel_Writing);
                // The returned path replaces pathTemplate. Every later header check and WriteList
                // uses the latest returned path.
                pathTemplate = excelWrite.CreateTeamplate(pathTemplate, @"Template\" + template, Guid.NewGuid().ToString());
                var baseDirectory = AppDomain.CurrentDomain.RelativeSearchPath ?? AppDomain.CurrentDomain.BaseDirectory;
                var mapping = DeserializeFromFile<List<MappingItem>>(Path.Combine(baseDirectory, "Template//TemplateExcelMapping//CheckColumnHN.json"));
                List<DictonaryWriteExcel> ListD02TS = new List<DictonaryWriteExcel>();
                foreach (var item in mapping) {
                    modelDirectory = new DictonaryWriteExcel()
                    {
                        DisplayMember = Regex.Replace(item.source.TrimAll().ToLower(), "[^a-z]", "")
                    };
                    modelDirectory.NameProperty = item.destination;
                    ListD02TS.Add(modelDirectory);
                }
                // The three header checks differ only in the third argument (0, 1, 2) and the
                // mapping list used. Items whose header is not found keep _CellIndex -1.
                ExcelProcess.CheckExcelColumn(pathTemplate, ListD02TS, 0, 0, 0, 0);
                // Keeps only mapped columns whose destination exists on the row model, ordered
                // left to right by column index.
                ListD02TS = ListD02TS.Where(c => c._CellIndex != -1 && (typeof(D02TS_LaoDong_595_HN_Model)).HasProperty(c.NameProperty)).OrderBy(c => c._CellIndex).ToList();

                var mapping1 = DeserializeFromFile<List<MappingItem>>(Path.Combine(baseDirectory, "Template//TemplateExcelMapping//CheckColumnPHAN_II_HN.json"));
                List<DictonaryWriteExcel> ListPhuLucI = new List<DictonaryWriteExcel>();
                foreach (var item in mapping1) {
                    phulod = new DictonaryWriteExcel()
                    {
                        DisplayMember = Regex.Replace(item.source.TrimAll().ToLower(), "[^a-z]", "")
                    };
                    phulod.NameProperty = item.destination;
                    ListPhuLucI.Add(phulod);
                }
                ExcelProcess.CheckExcelColumn(pathTemplate, ListPhuLucI, 1, 0, 0, 0);
                // Sheet II columns are checked against the D02 model because sheet II is written
                // from the same key rows as sheet D02.
                ListPhuLucI = ListPhuLucI.Where(c => c._CellIndex != -1 && (typeof(D02TS_LaoDong_595_HN_Model)).HasProperty(c.NameProperty)).OrderBy(c => c._CellIndex).ToList();

                var d02_Dic = (Dictionary<D02TS_LaoDong_595_HN_Model, List<PhuLuc_TK1TS_Model>>)LoadData("", true);
                LogToFile(LogFileType.Error, "ExportExcelTK1_PLII", "");
                foreach (var nsLaoDongPhuLuc595Model in d02_Dic) {
                    // Stamps the caller's unit code and name on every row before writing.
                    nsLaoDongPhuLuc595Model.Key.MaDonViDC = maDonVi;
                    nsLaoDongPhuLuc595Model.Key.TenDonVi = tenDonVi;
                }
                // Returns an empty string when there are no rows, and also, in the catch block
                // below, after any exception has been logged.
                if (d02_Dic != null && d02_Dic.Any()) {
                    var listData = ListD02TS;
                    pathTemplate = excelWrite.WriteList(pathTemplate, "D02_HN", d02_Dic.Keys.ToList(), listData, 2, null, null);

                    var listPhuLuc595 = ListPhuLucI;
                    pathTemplate = excelWrite.WriteList(pathTemplate, "II_HN", d02_Dic.Keys.ToList(), listPhuLuc595, 2, null, null);

                    // The sheet III mapping is read only when data exists. Its headers are checked
                    // against the appendix model, not the D02 model.
                    var mappingIII = DeserializeFromFile<List<MappingItem>>(Path.Combine(baseDirectory, "Template//TemplateExcelMapping//CheckColumnTK1_595_HN.json"));
                    List<DictonaryWriteExcel> ListphuLucIII = new List<DictonaryWriteExcel>();
                    foreach (var item in mappingIII) {
                        phulocd = new DictonaryWriteExcel()
                        {
                            DisplayMember = Regex.Replace(item.source.TrimAll().ToLower(), "[^a-z]", "")
                        };
                        phulocd.NameProperty = item.destination;
                        ListphuLucIII.Add(phulocd);
                    }

                    ExcelProcess.CheckExcelColumn(pathTemplate, ListphuLucIII, 2, 0, 0, 0);
                    ListphuLucIII = ListphuLucIII.Where(c => c._CellIndex != -1 && (typeof(PhuLuc_TK1TS_Model)).HasProperty(c.NameProperty)).OrderBy(c => c._CellIndex).ToList();

                    LogToFile(LogFileType.Error, "Export_ThongKe_595_17_NV_584_ListTk1TsLaoDong595", "");
                    if (d02_Dic.Values.Count() > 0) {
                        // Flattens the appendix lists of all rows into one list, in the order the
                        // dictionary enumerates them.
                        List<PhuLuc_TK1TS_Model> listTK1 = d02_Dic.SelectMany(c => c.Value).ToList();
                        pathTemplate = excelWrite.WriteList(pathTemplate, "III_HN", listTK1, ListphuLucIII, 2, null, null);
                    }
                    return pathTemplate;
                }
                return "";
            } catch (Exception ex) {
                ex.LogExceptionToFile();
                return "";
            }
        }

        public override List<NsLaoDongModel> ConvertDataByNsLaoDongModel(object dataGrid)
        {
            // The list is cloned before conversion and a null grid yields an empty list. Any other
            // type of grid object makes the cast throw.
            return ((dataGrid != null ? ((List<D02TS_LaoDong_595_HN_Model>)dataGrid).CloneObject() : new List<D02TS_LaoDong_595_HN_Model>())).ConvertParent<D02TS_LaoDong_595_HN_Model, NsLaoDongModel>();
        }
        /// <summary>
        /// The handler is attached to excelWrite.Reading in ExportExcel; its body is empty, so the
        /// event has no effect.
        /// </summary>
        private void Excel_Writing(object sender, WriteExcelEventArgs e)
        {
        }
    }
}
