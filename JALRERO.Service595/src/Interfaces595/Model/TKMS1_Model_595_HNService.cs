/*
 * Exports the worker declarations of one declaration batch to an Excel template. LoadData reads
 * the batch's worker records through the injected service. It turns each record into a row model,
 * numbers it, and pairs it with its appendix rows. ExportExcel builds a column list for each sheet
 * from JSON mapping files and matches it against the template. It then writes the rows to three
 * sheets, passing the returned file name on from one write to the next. Both methods read the
 * batch from the inherited dot_ke_khai when no ID is passed.
 */
using JALRERO.Core595;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.D02_TS;
using JALRERO.Core595.Domain.TK1_TS;
using JALRERO.Core595.Model;
using JALRERO.Core595.DanhMuc;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using System.Runtime.CompilerServices;
using System.Data;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595.Base;
using JALRERO.Service595;
using JALRERO.Service595.Model;
using JALRERO.Utils;
using Ionic.Zip;

namespace JALRERO.Interfaces595.Model
{
    [Serializable]
    public class TKMS1_Model_595_HNService : BaseModel
    {
        public TKMS1_Model_595_HNService()
        {
            // Both constructors end up here, because the other one chains to this one, so the
            // service is always resolved before any load or check runs.
            itkTK1TSLaoDong595Service = FX.Core.IoC.Resolve<ItkTK1TS_LaoDong_595Service>();
        }

        public TKMS1_Model_595_HNService(JALRERO.Core595.Domain.tkDotKeKhai tkDotKeKhai) : this()
        {
            // LoadData and Hasdata read this batch when they are given no ID.
            dot_ke_khai = tkDotKeKhai;
        }

        /// <summary>
        /// Supplies both the worker records for LoadData and the existence check in Hasdata.
        /// </summary>
        private ItkTK1TS_LaoDong_595Service itkTK1TSLaoDong595Service;
        private PropertyDefault<D02TS_LaoDong_595_HN_Model> laoDongPropertyDefault;
        private PropertyDefault<PhuLuc_TK1TS_Model> phuLucPropertyDefault;
        // sheets of the template, as MS1_Model_595_HNService writes them
        private readonly string sheetLaoDongName = "D02_HN";
        private readonly string sheetChiTietLD = "II_HN";
        private readonly string sheetPhuLuc = "III_HN";

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object LoadData(string dotKeKhai_ID, bool loadPhuLuc = false)
        {
            // An empty or null ID falls back to the current batch's ID, which is how ExportExcel
            // loads data by passing an empty string.
            Guid dotKeKhaiId = new Guid(StringUtil.IsNull(dotKeKhai_ID) ? ((tkDotKeKhai)dot_ke_khai).ID : dotKeKhai_ID);
            // Page 0 with int.MaxValue as the size and an empty filter asks for every record of
            // the batch in one call.
            List<TK1TS_LaoDong_595> lst = itkTK1TSLaoDong595Service.GetDataByDotID(dotKeKhaiId, 0, int.MaxValue, "");
            // Keys are the new model instances, so each worker gets its own entry even when two
            // workers have equal field values.
            Dictionary<D02TS_LaoDong_595_HN_Model, List<PhuLuc_TK1TS_Model>> ds = new Dictionary<D02TS_LaoDong_595_HN_Model, List<PhuLuc_TK1TS_Model>>();
            int i = 1;
            foreach (var item in lst)
            {
                var ld = new D02TS_LaoDong_595_HN_Model();
                // The ID property is excluded from the copy, so the row model does not take the
                // record's ID.
                ConvertProcess.ConvertOneParent(item, ld, new string[] { maPropertyDefault.NameProperty(x => x.ID) });

                if (StringUtil.IsNotNull(ld.MaTinh_CMND))
                {
                    // Looks up the province by the ID card's province code and stores its name, or
                    // an empty string when no province matches.
                    ld.NoiCapCMND = FX.Core.IoC.Resolve<IdmTinhService>().GetByMa(ld.MaTinh_CMND) != null ? FX.Core.IoC.Resolve<IdmTinhService>().GetByMa(ld.MaTinh_CMND).ten : "";
                }
                // Row numbers start at 1 and follow the order the service returned, so the third
                // record gets STT 3.
                ld.STT = i;

                var phulucs = new List<PhuLuc_TK1TS_Model>();
                // Appendix rows are fetched per worker, keyed by the worker's row number and
                // record ID.
                phulucs = new NsLaoDongModel_Service().GetListPhuLuc(new Dictionary<int, Guid>() { { i, item.ID} });
                foreach (PhuLuc_TK1TS_Model phu in phulucs)
                {
                    // Each appendix row takes the worker's household code so that it can be
                    // matched to its worker once all rows are flattened into one sheet.
                    phu.Maho_Giadinh = ld.Maho_Giadinh;
                }
                var phuluc = phulucs.FirstOrDefault();
                if (phuluc != null)
                {
                    // Only the first appendix row supplies the registered province, district and
                    // commune codes. A worker with no appendix rows keeps whatever the conversion
                    // set.
                    ld.Matinh_HK = phuluc.MaTinh;
                    ld.Mahuyen_HK = phuluc.MaHuyen;
                    ld.Maxa_HK = phuluc.MaXa;
                }
                ds.Add(ld, phulucs);
                i++;
            }
            return ds;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Hasdata(string maQuyTrinh, string maToKhai, string toChucId)
        {
            // Uses the stored batch rather than a passed ID, so dot_ke_khai must be set before
            // this call.
            var dotKeKhaiId = new Guid(((tkDotKeKhai)dot_ke_khai).ID);

            return itkTK1TSLaoDong595Service.HasData(dotKeKhaiId, maQuyTrinh, maToKhai, toChucId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ExportExcel(string path, string pathBarCode, string pathChuKy,
            string tenDonVi, string maDonVi, string diaChi, string nguoiKy,
            string tenTinhThanh)
        {
            try
            {
                string sourexcel = "";
                // sourexcel is empty, so the template path is just path plus Constanst.file_temp.
                string fileName = path + Constanst.file_temp + sourexcel;
                excelWrite.Reading += new Action<object, WriteExcelEventArgs>(DePhiTaiCho_Reading);
                // The returned name is the working file that every later check and write uses.
                fileName = excelWrite.CreateTeamplate(fileName, Constanst.file_temp + sourexcel, Constanst.sheetName);

                var domainPath = AppDomain.CurrentDomain;
                // RelativeSearchPath is preferred when set, otherwise the application base
                // directory is used to locate the mapping files.
                var baseDirectory = domainPath.RelativeSearchPath ?? domainPath.BaseDirectory;
                var lstMapingDSLaoDong = JsonUtils.DeserializeFromFile<List<MappingItem>>(Path.Combine(baseDirectory, Constanst.Mapping595_MS1));
                var lstColumnsDSLaoDong = new List<DictonaryWriteExcel>();
                foreach (var item in lstMapingDSLaoDong)
                {
                    lstColumnsDSLaoDong.Add(new DictonaryWriteExcel()
                    {
                        DisplayMember = Regex.Replace(StringUtil.TrimAll(item.source).Replace(" ", string.Empty).ToLower(), "(?:_)([a-z])", ""),
                        NameProperty = item.destination
                    });
                }
                ExcelProcess.CheckExcelColumn(fileName,lstColumnsDSLaoDong, 0 ,0,0,0);
                // Keeps only the columns that were found in the template (any index other than -1)
                // and that name a property of the worker model, then sorts them left to right.
                lstColumnsDSLaoDong = lstColumnsDSLaoDong.Where(x => x._CellIndex != -1 && ObjectUtil.HasProperty(typeof(D02TS_LaoDong_595_HN_Model), x.NameProperty)).OrderBy(x => x._CellIndex).ToList();

                var lstMapingDSLaoDong_CT = JsonUtils.DeserializeFromFile<List<MappingItem>>(Path.Combine(baseDirectory, Constanst.Mapping595_MS1_MS3));
                var lstColumnsDSLaoDongCT = new List<DictonaryWriteExcel>();
                foreach (var item in lstMapingDSLaoDong_CT)
                {
                    lstColumnsDSLaoDongCT.Add(new DictonaryWriteExcel()
                    {
                        DisplayMember = Regex.Replace(StringUtil.TrimAll(item.source).Replace(" ", string.Empty).ToLower(), "(?:_)([a-z])", ""),
                        NameProperty = item.destination
                    });
                }
                ExcelProcess.CheckExcelColumn(fileName, lstColumnsDSLaoDongCT, 1, 0,0,0);
                // The detail sheet's columns are also checked against the worker model, because
                // the same worker rows fill that sheet.
                lstColumnsDSLaoDongCT = lstColumnsDSLaoDongCT.Where(x => x._CellIndex != -1 && ObjectUtil.HasProperty(typeof(D02TS_LaoDong_595_HN_Model), x.NameProperty)).OrderBy(x => x._CellIndex).ToList();

                Dictionary<D02TS_LaoDong_595_HN_Model, List<PhuLuc_TK1TS_Model>> ds = (Dictionary<D02TS_LaoDong_595_HN_Model, List<PhuLuc_TK1TS_Model>>)LoadData("", true);
                LogFile.LogToFile(LogFileType.User, "Thông tin mẫu số TK1-TS", "");
                foreach (var item in ds)
                {
                    // Each worker row is stamped with the unit code and name passed by the caller
                    // before writing.
                    item.Key.MaDonViDC = maDonVi;
                    item.Key.TenDonVi = tenDonVi;
                }

                if (ds.Any())
                {
                    var dsLaoDong1 = lstColumnsDSLaoDong;
                    // Each WriteList returns the file name that the next write must use, so the
                    // writes are chained through fileName.
                    fileName = excelWrite.WriteList<D02TS_LaoDong_595_HN_Model>(fileName, sheetLaoDongName, ds.Keys.ToList(), dsLaoDong1, 2, null, null);
                    var dsLaoDong2 = lstColumnsDSLaoDongCT;
                    fileName = excelWrite.WriteList<D02TS_LaoDong_595_HN_Model>(fileName, sheetChiTietLD, ds.Keys.ToList(), dsLaoDong2, 2, null, null);

                    var lstMapingPhuLuc = JsonUtils.DeserializeFromFile<List<MappingItem>>(Path.Combine(baseDirectory, Constanst.Mapping595MS1PhuLuc));
                    var lstColumnsPhuLuc = new List<DictonaryWriteExcel>();
                    foreach (var item in lstMapingPhuLuc)
                    {
                        lstColumnsPhuLuc.Add(new DictonaryWriteExcel()
                        {
                            DisplayMember = Regex.Replace(StringUtil.TrimAll(item.source).Replace(" ", string.Empty).ToLower(), "(?:_)([a-z])", ""),
                            NameProperty = item.destination
                        });
                    }
                    ExcelProcess.CheckExcelColumn(fileName, lstColumnsPhuLuc, 2, 0,0,0);
                    lstColumnsPhuLuc = lstColumnsPhuLuc.Where(x => x._CellIndex != -1 && ObjectUtil.HasProperty(typeof(PhuLuc_TK1TS_Model), x.NameProperty)).OrderBy(x => x._CellIndex).ToList();

                    LogFile.LogToFile(LogFileType.User, "Thông tin sheet Phụ lục", "");
                    if (ds.Values.Count > 0)
                    {
                        // Appendix rows of all workers go into one list, in dictionary order,
                        // which the household code copied in LoadData lets readers tie back to
                        // each worker.
                        var dsPhuLuc1 = ds.SelectMany(x => x.Value).ToList();
                        fileName = excelWrite.WriteList<PhuLuc_TK1TS_Model>(fileName, sheetPhuLuc, dsPhuLuc1, lstColumnsPhuLuc, 2, null, null);
                    }
                    return fileName;
                }
                // An empty string means the batch had no workers. The catch block returns the same
                // value on any failure, after logging it.
                return string.Empty;
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
                return string.Empty;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void DePhiTaiCho_Reading(object a, WriteExcelEventArgs c)
        {

        }

    }
}
