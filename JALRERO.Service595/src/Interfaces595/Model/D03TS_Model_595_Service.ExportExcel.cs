/*
 * Builds the D03TS Excel export and returns the string produced by excelWrite, or an empty string
 * when there are no rows or any step throws. A fixed list of label and group rows is laid out
 * first. Rows loaded by LoadData are then put in place of the placeholders whose Loai is 1 to 4,
 * filtered by ChiTieu, and the Loai 12 and 34 rows get a summed Tiendong. The main sheet is
 * written with TeamPlate_TNHS columns and header, then an "SMS" sheet with the loaded rows
 * themselves, then a "PhuLucTK1" sheet only when appendix rows are found. Each excelWrite call
 * takes the string returned by the previous one, so CreateTeamplate must run first and the calls
 * keep their order.
 */
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.D03_TS;
using JALRERO.Core595.Model;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using JALRERO.Interfaces595.Model;
using JALRERO.Service595;
using JALRERO.Service595.Model;
using JALRERO.Utils;
using FX.Core;
using LORSANIA.Data;
using Ionic.Zip;
using NHibernate.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace JALRERO.Interfaces595.Model
{
    public partial class D03TS_Model_595_Service:BaseModel
    {
        /// <summary>
        /// Only path and pathBarCode are used directly here. The other arguments go unchanged to
        /// TeamPlate_TNHS, which builds the main sheet header.
        /// </summary>
        public override string ExportExcel(string path, string pathBarCode, string pathChuKy, string tenDonVi, string maDonVi, string diaChi, string nguoiKy, string tenTinhThanh)
        {
            nsPhongBan595 phongban = null;
            try
            {
                // The name starts with a slash because it is joined to path and
                // Constant.PathTemplateBaoCaoGiam595 by plain string concatenation, not
                // Path.Combine.
                string pathFileExcel = "/D03TS_595_Export_HN.xlsx";
                string html = path + Constant.PathTemplateBaoCaoGiam595 + pathFileExcel;
                // Progress messages from excelWrite reach subscribers of this class's Reading
                // event through excelWrite_Reading. The handler is added on every call to
                // ExportExcel.
                excelWrite.Reading += excelWrite_Reading;
                // CreateTeamplate takes the full template path. The string it returns is passed
                // to, and replaced by, every later WriteHead and WriteList call.
                html = excelWrite.CreateTeamplate(html, pathFileExcel, Constant.PathTemplateBaoCaoGiam595);

                // The skeleton of the main sheet, in output order. The switch below treats each
                // entry by its Loai: 1 to 4 are replaced by the rows of one ChiTieu group, 12 and
                // 34 get a computed TiendongHienThi, and every other value is copied as a label
                // row. Reordering these Add calls reorders the sheet.
                List<D03TS_LaoDong_595_HN_ModelExcel> listData = new List<D03TS_LaoDong_595_HN_ModelExcel>();
                listData.Add(new D03TS_LaoDong_595_HN_ModelExcel()
                {
                    STT_str = "I",
                    HoTen = "LAO ĐỘNG THAM GIA JALRERO BẮT BUỘC",
                    Loai = 0
                });
                listData.Add(new D03TS_LaoDong_595_HN_ModelExcel()
                {
                    STT_str = "A",
                    HoTen = "Người LĐ trong DN,CS KCB thuộc QD: ",
                    Loai = 6
                });
                // This placeholder has no HoTen. The switch adds the rows of its group instead of
                // it, or one blank row when the group is empty.
                listData.Add(new D03TS_LaoDong_595_HN_ModelExcel()
                {
                    STT_str = "B",
                    Loai = 1
            });
                listData.Add(new D03TS_LaoDong_595_HN_ModelExcel()
                {
                    STT_str = "1",
                    HoTen = "Tuyển dụng vào làm việc theo HĐLĐ:",
                    Loai = 6
                });
                listData.Add(new D03TS_LaoDong_595_HN_ModelExcel()
                {
                    STT_str = "B",
                    Loai = 2
                });
                // Loai 12 makes this a bold total row. The switch sums Tiendong over three ChiTieu
                // values into it.
                listData.Add(new D03TS_LaoDong_595_HN_ModelExcel()
                {
                    STT_str = "2",
                    HoTen = "Hết hạn HĐLĐ:",
                    Loai = 12
                });
                listData.Add(new D03TS_LaoDong_595_HN_ModelExcel()
                {
                    STT_str = "",
                    HoTen = "Trong đó: ",
                    Loai = 0
                });
                listData.Add(new D03TS_LaoDong_595_HN_ModelExcel()
                {
                    STT_str = "3",
                    HoTen = "Người LĐ trong DN,CS KCB thuộc QD: ",
                    Loai = 6
                });
                listData.Add(new D03TS_LaoDong_595_HN_ModelExcel()
                {
                    STT_str = "B",
                    Loai = 3
                });
                listData.Add(new D03TS_LaoDong_595_HN_ModelExcel()
                {
                    STT_str = "4",
                    HoTen = "Tuyển dụng vào làm việc theo HĐLĐ:",
                    Loai = 6
                });
                listData.Add(new D03TS_LaoDong_595_HN_ModelExcel()
                {
                    STT_str = "B",
                    Loai = 4
                });
                // Loai 34 makes this a bold total row of Tiendong over the NguoiLaoDongNghi_TS
                // rows.
                listData.Add(new D03TS_LaoDong_595_HN_ModelExcel()
                {
                    STT_str = "II",
                    HoTen = "",
                    Loai = 34
                });

                // An empty id makes LoadData read the current dot_ke_khai and keep each row's
                // saved IDs. The cast holds because LoadData builds and returns a
                // List<D03TS_LaoDong_595_Model>.
                List<D03TS_LaoDong_595_Model> listDataSMS = (List<D03TS_LaoDong_595_Model>)LoadData("", false);
                List<D03TS_LaoDong_595_HN_ModelExcel> listExportExcel = new List<D03TS_LaoDong_595_HN_ModelExcel>();

                LogFile.LogToFile(LogFileType.HISTORY, $"Lấy dữ liệu tham gia", "");
                // With no rows no file is written. The method returns "", the same value it
                // returns on failure.
                if (listDataSMS != null && listDataSMS.Count() > 0)
                {
                    // Each row's department key is replaced by the department's name. The same row
                    // objects are later written to the SMS sheet, so that sheet also shows names.
                    // A key with no department is left unchanged.
                    foreach (var item in listDataSMS)
                    {
                        phongban = _nsPhongBan595Service.Getbykey(item.MaPhongBan);
                        if (phongban != null)
                        {
                            item.MaPhongBan = phongban.ten;
                        }
                    }
                    foreach (var item in listData)
                    {
                        // Styles the STT_str and HoTen cells of every skeleton row, including
                        // placeholders that the switch does not output.
                        AddDinhDangChoDongTeamplate(item);
                        switch (item.Loai)
                        {
                            case 1:
                                // When no loaded row has this ChiTieu, one empty Excel row keeps
                                // the section from collapsing. Otherwise each match is copied into
                                // a new Excel row, numbered from 1 within the group. Example:
                                // three matches get STT_str 1, 2 and 3, and the next group starts
                                // again at 1.
                                if (listDataSMS.Where(x => x.ChiTieu == (int)CategotyTS.NguoiLaoDongTrongDonVi_ALDCoKyHanTuyenMoi_TS).ToList().Count() == 0)
                                {
                                    listExportExcel.Add(new D03TS_LaoDong_595_HN_ModelExcel());
                                }
                                else
                                {
                                    int index = 1;
                                    foreach (var data in listDataSMS.Where(x => x.ChiTieu == (int)CategotyTS.NguoiLaoDongTrongDonVi_ALDCoKyHanTuyenMoi_TS).ToList())
                                    {
                                        D03TS_LaoDong_595_HN_ModelExcel Excel = new D03TS_LaoDong_595_HN_ModelExcel();
                                        // STT_str is set on the source row before the copy so that
                                        // ConvertOneParent carries it into the Excel row. The
                                        // loaded row keeps this number when it is written to the
                                        // SMS sheet.
                                        data.STT_str = index.ToString();
                                        ConvertProcess.ConvertOneParent<D03TS_LaoDong_595_Model, D03TS_LaoDong_595_HN_ModelExcel>(data, Excel);
                                        listExportExcel.Add(Excel);
                                        index++;
                                    }
                                }
                                break;
                            case 2:
                                {
                                    // Same pattern as case 1, for ChiTieu
                                    // NguoiLaoDongTrongDonVi_Ky_HDTu_Thangtruoc_TS.
                                    if (listDataSMS.Where(x => x.ChiTieu == (int)CategotyTS.NguoiLaoDongTrongDonVi_Ky_HDTu_Thangtruoc_TS).ToList().Count() == 0)
                                    {
                                        listExportExcel.Add(new D03TS_LaoDong_595_HN_ModelExcel());
                                    }
                                    else
                                    {
                                        int index = 1;
                                        foreach (var data in listDataSMS.Where(x => x.ChiTieu == (int)CategotyTS.NguoiLaoDongTrongDonVi_Ky_HDTu_Thangtruoc_TS).ToList())
                                        {
                                            D03TS_LaoDong_595_HN_ModelExcel Excel = new D03TS_LaoDong_595_HN_ModelExcel();
                                            data.STT_str = index.ToString();
                                            ConvertProcess.ConvertOneParent<D03TS_LaoDong_595_Model, D03TS_LaoDong_595_HN_ModelExcel>(data, Excel);
                                            listExportExcel.Add(Excel);
                                            index++;
                                        }
                                    }
                                }
                                break;
                            case 3:
                                {
                                    // Same pattern as case 1, for ChiTieu
                                    // NguoiLaoDongTrongDonVi_HetHan2.
                                    if (listDataSMS.Where(x => x.ChiTieu == (int)CategotyTS.NguoiLaoDongTrongDonVi_HetHan2).ToList().Count() == 0)
                                    {
                                        listExportExcel.Add(new D03TS_LaoDong_595_HN_ModelExcel());
                                    }
                                    else
                                    {
                                        int index = 1;
                                        foreach (var data in listDataSMS.Where(x => x.ChiTieu == (int)CategotyTS.NguoiLaoDongTrongDonVi_HetHan2).ToList())
                                        {
                                            D03TS_LaoDong_595_HN_ModelExcel Excel = new D03TS_LaoDong_595_HN_ModelExcel();
                                            data.STT_str = index.ToString();
                                            ConvertProcess.ConvertOneParent<D03TS_LaoDong_595_Model, D03TS_LaoDong_595_HN_ModelExcel>(data, Excel);
                                            listExportExcel.Add(Excel);
                                            index++;
                                        }
                                    }
                                }
                                break;
                            case 4:
                                {
                                    // Same pattern as case 1, for ChiTieu
                                    // NguoiLaoDongTrongDonVi_ChuaDungBaoHiem.
                                    if (listDataSMS.Where(x => x.ChiTieu == (int)CategotyTS.NguoiLaoDongTrongDonVi_ChuaDungBaoHiem).ToList().Count() == 0)
                                    {
                                        listExportExcel.Add(new D03TS_LaoDong_595_HN_ModelExcel());
                                    }
                                    else
                                    {
                                        int index = 1;
                                        foreach (var data in listDataSMS.Where(x => x.ChiTieu == (int)CategotyTS.NguoiLaoDongTrongDonVi_ChuaDungBaoHiem).ToList())
                                        {
                                            D03TS_LaoDong_595_HN_ModelExcel Excel = new D03TS_LaoDong_595_HN_ModelExcel();
                                            data.STT_str = index.ToString();
                                            ConvertProcess.ConvertOneParent<D03TS_LaoDong_595_Model, D03TS_LaoDong_595_HN_ModelExcel>(data, Excel);
                                            listExportExcel.Add(Excel);
                                            index++;
                                        }
                                    }
                                }
                                break;
                            case 12:
                                // Tiendong is summed over rows whose ChiTieu matches any of the
                                // three listed values, and the skeleton row itself is output with
                                // that total. Example: matches with 100 and 200 give 300, and no
                                // match gives 0.
                                item.TiendongHienThi = (int?)listDataSMS.Where(x => x.ChiTieu == (int)CategotyTS.NguoiLaoDongTrongDonVi_HetHan2 || x.ChiTieu == (int)CategotyTS.NguoiLaoDongTrongDonVi_ChuaDungBaoHiem || x.ChiTieu == (int)CategotyTS.NguoiLaoDongTrongDonVi_Ke_HDTu_Thangtruoc_TS).Sum(x => x.Tiendong);
                                listExportExcel.Add(item);
                                break;
                            case 34:
                                // Same sum as case 12, but over NguoiLaoDongNghi_TS rows only.
                                item.TiendongHienThi = (int?)listDataSMS.Where(x => x.ChiTieu == (int)CategotyTS.NguoiLaoDongNghi_TS).Sum(x => x.Tiendong);
                                listExportExcel.Add(item);
                                break;
                            default:
                                listExportExcel.Add(item);
                                break;
                        }
                    }
                    // dot_ke_khai is appended to the barcode path, converted to text by the string
                    // concatenation.
                    pathBarCode = pathBarCode + @dot_ke_khai; // ma vach
                    // TeamPlate_TNHS returns the column list and the header values of the main
                    // sheet. Its result is cast to D03Excel.
                    var Teamplate = (D03Excel)this.TeamPlate_TNHS(pathBarCode, pathChuKy, tenDonVi, maDonVi, diaChi, nguoiKy, tenTinhThanh);
                    html = excelWrite.WriteHead(html, Constant.NameTable, Teamplate.GetHeader());

                    // Write all emp
                    LogFile.LogToFile(LogFileType.HISTORY, "Tao data", "");
                    // Writes the assembled rows with the main template's columns. GetImageHeader
                    // is called twice, and its elements 1 and 0 are passed in that order.
                    html = excelWrite.WriteList(html, Constant.NameTable, listExportExcel, Teamplate.DanhSachTeamplateExcel, 12, Teamplate.GetImageHeader(Teamplate)[1], Teamplate.GetImageHeader(Teamplate)[0]);

                    Teamplate = Teamplate_SMS();
                    LogFile.LogToFile(LogFileType.HISTORY, "Tạo sheet SMS", "");
                    // The SMS sheet gets listDataSMS itself. Its rows already carry the department
                    // names and the per-group STT_str values set above.
                    html = excelWrite.WriteList(html, "SMS", listDataSMS, Teamplate.DanhSachTeamplateExcel, 2, Teamplate.GetImageHeader(Teamplate)[1], Teamplate.GetImageHeader(Teamplate)[0]);
                    Dictionary < int, Guid> lstDic;
                    // Keys are STT, with null read as 0. ToDictionary throws on a duplicate key,
                    // which sends the whole export to the catch and an empty result. LoadData
                    // numbers STT 1, 2, 3 … over all rows, so its rows give distinct keys.
                    lstDic = listDataSMS.Where(x => x.ChiTieu == (int)CategotyTS.TiendongDongTheoNgay_TS).ToDictionary(x => x.STT ?? 0, x => x.IDTk1);
                    // A new NsLaoDongModel_Service looks up the appendix rows for the IDTk1 values
                    // in the dictionary.
                    List<PhuLuc_TK1TS_Model> lstPhuLuc = new NsLaoDongModel_Service().GetListPhuLuc(lstDic);
                    // The appendix sheet is written only when at least one appendix row came back.
                    // Otherwise this step is skipped.
                    if(lstPhuLuc != null && lstPhuLuc.Count > 0)
                    {
                        Teamplate = Teamplate_PhuLuc();
                        LogFile.LogToFile(LogFileType.HISTORY, "Tạo sheet Phụ lục", "");
                        html = excelWrite.WriteList(html, "PhuLucTK1", lstPhuLuc, Teamplate.DanhSachTeamplateExcel, 2, Teamplate.GetImageHeader(Teamplate)[1], Teamplate.GetImageHeader(Teamplate)[0]);

                    }
                    return html;
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                // Every failure is logged and reported as "", the same result as having no rows.
                LogFile.LogExceptionToFile(ex, LogFileType.ERROR, "");
                return "";
            }
        }
    }
}
