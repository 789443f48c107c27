/*
 * Turns the rows of an imported Excel DataTable into NsLaoDongModel objects. It optionally
 * attaches a household appendix and its members taken from a second table. Free-text province,
 * district, commune, hospital, nationality and ethnicity values are rewritten as catalog codes.
 * SearchTinhHuyenXa resolves the province, district and commune chain through property
 * expressions, searching each level only when the level above it resolved. A failure in the
 * appendix part is logged and the worker row is kept; any other failure in a row is logged and
 * that row is left out of the result.
 */
using JALRERO.Core595.DanhMuc;
using JALRERO.Core595.Domain.TK1_TS;
using JALRERO.Core595.Model;
using JALRERO.Interfaces595;
using FX.Core;
using System;
using System.Linq;
using System.Data;
using System.Collections.Generic;
using System.Reflection;

namespace JALRERO.Service595.Model
{
    public partial class NsLaoDongModel_Service
    {
        /// <summary>
        /// updateProcess receives a 1-based row count before each row is processed. The result
        /// holds only the rows that converted without an exception.
        /// </summary>
        public List<NsLaoDongModel> ConvertDataTable_toLaoDong(DataTable dataTable, Action<int> updateProcess = null, DataTable dataTable_PhuLuc = null)
        {
            List<NsLaoDongModel> result = new List<NsLaoDongModel>();
            try
            {
                int num = 0;
                foreach (DataRow row in dataTable.Rows)
                {
                    num++;
                    if (updateProcess != null)
                    {
                        updateProcess(num);
                    }
                    try
                    {
                        TK1TS_ThanhVien_595_Model group_vt;
                        PropertyDefault<NsLaoDongModel> propertyLaoDong = new PropertyDefault<NsLaoDongModel>();
                        PropertyDefault<TK1TS_PhuLuc_595_Model> propertyPhuLuc = new PropertyDefault<TK1TS_PhuLuc_595_Model>();
                        PropertyDefault<TK1TS_ThanhVien_595_Model> propertyThanhVien = new PropertyDefault<TK1TS_ThanhVien_595_Model>();
                        NsLaoDongModel nsLaoDongModel = DataTableProcess.CreateEntity(row, propertyLaoDong);
                        // Each imported worker gets a fresh GUID; no ID is read from the sheet.
                        nsLaoDongModel.ID = Guid.NewGuid();
                        try
                        {
                            if (dataTable_PhuLuc != null)
                            {
                                // Appendix rows are matched by STT and by a loaitheyte containing
                                // PH_DIAPHUONG, using LIKE with % wildcards. The row whose
                                // ngon_ts_loaitheyte equals PH_LOAITHEYTE becomes the appendix
                                // header, and the others become household members. Without a
                                // header row, the members are not attached.
                                DataRow[] array = dataTable_PhuLuc.Select("stt=" + nsLaoDongModel.STT + " and loaitheyte like '%PH_DIAPHUONG%'");
                                if (array != null && array.Any())
                                {
                                    DataRow dataRow = array.Where((DataRow x) => x["ngon_ts_loaitheyte"].ToString().Equals("PH_LOAITHEYTE")).FirstOrDefault();
                                    if (dataRow != null)
                                    {
                                        TK1TS_PhuLuc_595_Model tK1TS_PhuLuc_595_Model = DataTableProcess.CreateEntity(dataRow, propertyPhuLuc);
                                        // Four expressions are passed, but SearchTinhHuyenXa reads
                                        // only the first three: province, district and commune.
                                        SearchTinhHuyenXa(tK1TS_PhuLuc_595_Model, (TK1TS_PhuLuc_595_Model d02TSView) => d02TSView.MaTinh, (TK1TS_PhuLuc_595_Model d02TSView) => d02TSView.MaHuyen, (TK1TS_PhuLuc_595_Model d02TSView) => d02TSView.MaXa, (TK1TS_PhuLuc_595_Model d02TSView) => d02TSView.MaThon);
                                        foreach (DataRow item in array.Where((DataRow x) => !x["ngon_ts_loaitheyte"].ToString().Equals("PH_LOAITHEYTE")).ToList())
                                        {
                                            group_vt = DataTableProcess.CreateEntity(item, propertyThanhVien);
                                            if (StringUtil.IsNotNull(group_vt.MoiQuanHe))
                                            {
                                                // Looks up the relationship first by code, then by
                                                // name. If neither lookup finds it, the raw text
                                                // stays in MoiQuanHe.
                                                dmQuanHe dmQuanHe = dmQuanHeService.GetByMa(group_vt.MoiQuanHe);
                                                dmQuanHe = dmQuanHe ?? dmQuanHeService.GetByName(group_vt.MoiQuanHe, true);
                                                if (dmQuanHe != null)
                                                {
                                                    group_vt.MoiQuanHe = dmQuanHe.ma;
                                                    group_vt.TenMoiQuanHe = dmQuanHe.ten;
                                                }
                                            }
                                            SearchTinhHuyenXa(group_vt, (TK1TS_ThanhVien_595_Model d02TSView) => d02TSView.Matinh_KS, (TK1TS_ThanhVien_595_Model d02TSView) => d02TSView.Mahuyen_KS, (TK1TS_ThanhVien_595_Model d02TSView) => d02TSView.Maxa_KS);
                                            tK1TS_PhuLuc_595_Model.ListThanhVien_595.Add(group_vt);
                                        }
                                        nsLaoDongModel.ListTK1TS_PhuLuc_595.Add(tK1TS_PhuLuc_595_Model);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            LogFile.LogExceptionToFile(ex, LogFileType.DoiTuongThamGia, "");
                        }
                        // Only birth dates longer than 4 characters, whose GetNumber result has at
                        // least 8 characters, are reformatted. A bare year such as "1990" is left
                        // as typed, and a value that fails to convert also stays unchanged.
                        if (StringUtil.IsNotNull(nsLaoDongModel.NgaySinh) && StringUtil.GetNumber(nsLaoDongModel.NgaySinh).Length >= 8 && nsLaoDongModel.NgaySinh.Length > 4)
                        {
                            DateTime? dateTime = StringUtil.ConvertStringToDateVN(nsLaoDongModel.NgaySinh);
                            if (dateTime.HasValue)
                            {
                                nsLaoDongModel.NgaySinh = StringUtil.ConvertDateToStringVN(dateTime.Value);
                            }
                        }
                        // The birth-registration address and the current address each go through
                        // the same province, district and commune resolution.
                        SearchTinhHuyenXa(nsLaoDongModel, (NsLaoDongModel d02TSView) => d02TSView.Matinh_KS, (NsLaoDongModel d02TSView) => d02TSView.Mahuyen_KS, (NsLaoDongModel d02TSView) => d02TSView.Maxa_KS, (NsLaoDongModel d02TSView) => d02TSView.DiaChiKS);
                        SearchTinhHuyenXa(nsLaoDongModel, (NsLaoDongModel d02TSView) => d02TSView.Matinh_NN, (NsLaoDongModel d02TSView) => d02TSView.Mahuyen_NN, (NsLaoDongModel d02TSView) => d02TSView.Maxa_NN, (NsLaoDongModel d02TSView) => d02TSView.Diachi_NN);
                        // Values of 2 characters or fewer are left unchanged. The hospital is
                        // searched by name only after the hospital province resolves.
                        if (StringUtil.IsNotNull(nsLaoDongModel.MaTinhBenhVien) && nsLaoDongModel.MaTinhBenhVien.Length > 2)
                        {
                            dmTinh dmTinh = dmTinhService.LayTheoTen(nsLaoDongModel.MaTinhBenhVien, false);
                            if (dmTinh != null)
                            {
                                nsLaoDongModel.MaTinhBenhVien = dmTinh.ma;
                                if (StringUtil.IsNotNull(nsLaoDongModel.MaBenhVien) && nsLaoDongModel.MaBenhVien.Length > 2)
                                {
                                    dmBenhVien byName = dmBenhVienService.GetByName(nsLaoDongModel.MaBenhVien, false);
                                    if (byName != null)
                                    {
                                        nsLaoDongModel.MaBenhVien = byName.ma;
                                    }
                                }
                            }
                        }
                        // Nationality is looked up by its trimmed name when that name is longer
                        // than 2 characters; if nothing is found, the original text stays.
                        if (StringUtil.IsNotNull(nsLaoDongModel.QuocTich) && nsLaoDongModel.QuocTich.Trim().Length > 2)
                        {
                            dmQuocGia byName2 = dmQuocGiaService.GetByName(nsLaoDongModel.QuocTich.Trim(), false);
                            if (byName2 != null)
                            {
                                nsLaoDongModel.QuocTich = byName2.ma;
                            }
                        }
                        if (StringUtil.IsNotNull(nsLaoDongModel.DanToc) && nsLaoDongModel.DanToc.Trim().Length > 2)
                        {
                            // The ethnicity service is resolved from the IoC container for each
                            // row rather than held in a field.
                            dmDanToc byName3 = IoC.Resolve<IdmDanTocService>().GetByName(nsLaoDongModel.DanToc.Trim(), false);
                            if (byName3 != null)
                            {
                                nsLaoDongModel.DanToc = byName3.ma;
                            }
                        }
                        result.Add(nsLaoDongModel);
                    }
                    catch (Exception ex2)
                    {
                        // Logs the 1-based position of the failing row before the exception, then
                        // moves on to the next row.
                        LogFile.LogToFile(LogFileType.DoiTuongThamGia, "lap người lao động tai STT " + num, "");
                        LogFile.LogExceptionToFile(ex2, LogFileType.DoiTuongThamGia, "");
                    }
                }
            }
            catch (Exception ex3)
            {
                LogFile.LogExceptionToFile(ex3, LogFileType.DoiTuongThamGia, "");
            }
            return result;
        }

        /// <summary>
        /// Removes every CRLF pair, then one leading and one trailing semicolon. Example: ";a;b;;"
        /// becomes "a;b;". The input must not be null.
        /// </summary>
        protected string ChuanHoaDiaChi(string str)
        {
            do
            {
                str = str.Replace("\r\n", "");
            }
            while (str.Contains("\r\n"));
            str = str.StartsWith(";") ? str.Substring(1) : str;
            if (str.EndsWith(";"))
            {
                str = str.Substring(0, str.Length - 1);
            }
            return str;
        }

        /// <summary>
        /// Expressions are read in the order province, district, commune. Fewer than three cause an
        /// index error, rethrown as ArgumentException; any extra ones are ignored. Each level is
        /// looked up with the codes resolved above it, and the found code is written back as a
        /// string. If the province is found but the district is not, the commune text is left
        /// untouched.
        /// </summary>
        public void SearchTinhHuyenXa<TData, TProperty>(TData d02TSView, params System.Linq.Expressions.Expression<Func<TData, TProperty>>[] property)
        {
            try
            {
                var tinhExpression = property[0];
                var huyenExpression = property[1];
                var xaExpression = property[2];
                PropertyInfo tinhProperty = GetProperty.Get(tinhExpression);
                object tinhValue = tinhProperty.GetValue(d02TSView, null);
                PropertyInfo propertyInfo = GetProperty.Get(huyenExpression);
                object huyenValue = propertyInfo.GetValue(d02TSView, null);
                PropertyInfo xaProperty = GetProperty.Get(xaExpression);
                object xaValue = xaProperty.GetValue(d02TSView, null);
                string text = "";
                string text2 = "";
                string text3 = "";
                if (tinhExpression != null && tinhValue != null && StringUtil.IsNotNull(tinhValue.ToString()))
                {
                    dmTinh dmTinh = dmTinhService.SearchTinh(tinhValue.ToString());
                    if (dmTinh != null)
                    {
                        text = dmTinh.ma;
                        tinhProperty.SetValue(d02TSView, text, null);
                    }
                }
                // The district is searched only when the province resolved during this call, using
                // the province code just found.
                if (StringUtil.IsNotNull(text) && huyenExpression != null && huyenValue != null && StringUtil.IsNotNull(huyenValue.ToString()))
                {
                    dmHuyen dmHuyen = dmHuyenService.SearchHuyen(text, huyenValue.ToString());
                    if (dmHuyen != null)
                    {
                        text2 = dmHuyen.ma;
                        propertyInfo.SetValue(d02TSView, text2, null);
                    }
                }
                // The commune needs both the province and district codes from this call.
                if (StringUtil.IsNotNull(text) && StringUtil.IsNotNull(text2) && xaExpression != null && xaValue != null && StringUtil.IsNotNull(xaValue.ToString()))
                {
                    dmXa dmXa = dmXaService.SearchXa(text, text2, xaValue.ToString());
                    if (dmXa != null)
                    {
                        text3 = dmXa.ma;
                        xaProperty.SetValue(d02TSView, text3, null);
                    }
                }
            }
            catch (Exception ex)
            {
                // Wraps any failure, including a property that is not of type string, as
                // ArgumentException while keeping the original as the inner exception.
                throw new ArgumentException(ex.Message, ex);
            }
        }

        /// <summary>
        /// A virtual hook that does nothing and always returns true.
        /// </summary>
        public virtual bool UpdateInfo()
        {
            return true;
        }

    }
}
