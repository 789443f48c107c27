/*
 * Exports the period's D05-TS data to Excel. A copy of the D05TS.xlsx template is prepared, then a
 * fixed list of heading rows is expanded against the rows returned by LoadData. Placeholder rows
 * become the numbered members of their group, total rows get summed amounts, and other headings
 * pass through unchanged. The result goes to sheet TEMP_MAU with the header from TeamPlate_TNHS,
 * all loaded rows go to sheet Nhom02, and appendix rows go to PhuLuc when any exist. The path from
 * the last write is returned, or an empty string when nothing was loaded or any step throws.
 */
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.D05_TS;
using JALRERO.Core595.Model;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595.Model;
using JALRERO.Service595;
using JALRERO.Service595.Model;
using JALRERO.Utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace JALRERO.Interfaces595.Model
{
    public partial class D05TS_Model_595_Service : BaseModel
    {
        public override string ExportExcel(string path,
            string pathBarCode,
            string pathChuKy,
            string tenDonVi,
            string maDonVi,
            string diaChi,
            string nguoiKy,
            string tenTinhThanh)
        {
            try
            {
                string tenFileMau = "D05TS.xlsx";
                // The starting path is path joined to the template name with a backslash.
                // CreateTeamplate's return value replaces it, and every later write again replaces
                // Range with its own result.
                string Range = path + "\\" + tenFileMau;
                // Attaches excelWrite_Reading to the writer's Reading event before the template
                // and list calls below run.
                excelWrite.Reading += excelWrite_Reading;
                Range = excelWrite.CreateTeamplate(Range, tenFileMau, Constant.PathTemplateBaoCaoGiam595 + System.IO.Path.DirectorySeparatorChar);
                List<D05TS_LaoDong_595_HN_ModelExcel> lstDuLieuExcel = new List<D05TS_LaoDong_595_HN_ModelExcel>();

                lstDuLieuExcel.Add(new D05TS_LaoDong_595_HN_ModelExcel() { SoThuTu1 = "I", Ten_nhom = "Nhóm " + "TQBP", Loai = (int)DanhSachLaoDongDacBiet.TQBP });
                lstDuLieuExcel.Add(new D05TS_LaoDong_595_HN_ModelExcel() { SoThuTu1 = "1", Ten_nhom = "Nhóm " + DanhSachLaoDongDacBiet.NhomLĐThuDungCu, Loai = (int)DanhSachLaoDongDacBiet.ThuTruongCQ });
                lstDuLieuExcel.Add(new D05TS_LaoDong_595_HN_ModelExcel() { SoThuTu1 = "-", Loai = (int)DanhSachLaoDongDacBiet.NhomLĐThuDungCu });
                lstDuLieuExcel.Add(new D05TS_LaoDong_595_HN_ModelExcel() { SoThuTu1 = "2", Ten_nhom = "Nhóm " + DanhSachLaoDongDacBiet.Nhom7, Loai = (int)DanhSachLaoDongDacBiet.ThuTruongCQ });
                lstDuLieuExcel.Add(new D05TS_LaoDong_595_HN_ModelExcel() { SoThuTu1 = "-", Loai = (int)DanhSachLaoDongDacBiet.Nhom7 });
                lstDuLieuExcel.Add(new D05TS_LaoDong_595_HN_ModelExcel() { SoThuTu1 = "", Ten_nhom = "Nhóm " + DanhSachLaoDongDacBiet.NhomTT6, Loai = (int)DanhSachLaoDongDacBiet.TT6 });

                lstDuLieuExcel.Add(new D05TS_LaoDong_595_HN_ModelExcel() { SoThuTu1 = "II", Ten_nhom = "Nhóm " + "R21", Loai = (int)DanhSachLaoDongDacBiet.TQBP });
                lstDuLieuExcel.Add(new D05TS_LaoDong_595_HN_ModelExcel() { SoThuTu1 = "3", Ten_nhom = "Nhóm " + DanhSachLaoDongDacBiet.NhomLĐThuDungCu, Loai = (int)DanhSachLaoDongDacBiet.ThuTruongCQ });
                lstDuLieuExcel.Add(new D05TS_LaoDong_595_HN_ModelExcel() { SoThuTu1 = "-", Loai = (int)DanhSachLaoDongDacBiet.Nhom57 });
                lstDuLieuExcel.Add(new D05TS_LaoDong_595_HN_ModelExcel() { SoThuTu1 = "4", Ten_nhom = "Nhóm " + DanhSachLaoDongDacBiet.Nhom7, Loai = (int)DanhSachLaoDongDacBiet.ThuTruongCQ });
                lstDuLieuExcel.Add(new D05TS_LaoDong_595_HN_ModelExcel() { SoThuTu1 = "-", Loai = (int)DanhSachLaoDongDacBiet.NhomTT6 });
                lstDuLieuExcel.Add(new D05TS_LaoDong_595_HN_ModelExcel() { SoThuTu1 = "", Ten_nhom = "Nhóm " + DanhSachLaoDongDacBiet.NhomNO32, Loai = (int)DanhSachLaoDongDacBiet.NhomNO32 });

                // ds1 supplies the members and totals, the Nhom02 sheet and the appendix lookup.
                var ds1 = (List<D05TS_LaoDong_595_Model>)LoadData("", false);
                var lstHuyen = new List<D05TS_LaoDong_595_Model>();
                LogFile.LogToFile(LogFileType.DEBUG, "Xử lý mẫu excel .tap", "");
                // With no rows, nothing is written and an empty string is returned, even though
                // the template copy has already been created.
                if (ds1 != null && ds1.Count() > 0)
                {
                    foreach (D05TS_LaoDong_595_HN_ModelExcel ob in lstDuLieuExcel)
                    {
                        // The sums restart at 0 for every template row and are used only by the
                        // two total cases. In int? arithmetic a null addend makes the sum null, so
                        // one member with a null amount leaves that total null.
                        int? TongTienTemp = 0;
                        int? TienTuDongTemp = 0;
                        int? TienHoTroTemp = 0;
                        // Every template row gets bold STT_str and HoTen, including placeholders
                        // that are then dropped.
                        AddDinhDangChoDongTeamplate(ob);
                        // Loai holds a DanhSachLaoDongDacBiet value stored as an int. Each case
                        // ends in continue, so only rows that match no case reach the Add after
                        // the switch.
                        switch ((DanhSachLaoDongDacBiet)ob.Loai)
                        {
                            case DanhSachLaoDongDacBiet.NhomLĐThuDungCu:
                                // For a member group with no loaded rows of this Loai, one empty
                                // D05TS_LaoDong_595_Model keeps a blank line in its place.
                                // Otherwise its rows are added in load order and numbered from 1,
                                // e.g. three rows get SoThuTu1 "1", "2", "3".
                                if (ds1.Where(x => x.Loai == (int)DanhSachLaoDongDacBiet.NhomLĐThuDungCu).ToList().Count() == 0)
                                {
                                    lstHuyen.Add(new D05TS_LaoDong_595_Model());
                                }
                                else
                                {
                                    int i = 1;
                                    foreach (var item in ds1.Where(x => x.Loai == (int)DanhSachLaoDongDacBiet.NhomLĐThuDungCu).ToList())
                                    {
                                        if (item != null)
                                        {
                                            // The numbering is written onto the loaded objects
                                            // themselves, so ds1 carries these numbers when it is
                                            // passed to the Nhom02 write below.
                                            item.SoThuTu1 = i.ToString();
                                            i++;

                                        }
                                        lstHuyen.Add(item);
                                    }
                                }

                                continue;

                            // Same rule for Nhom7, the second group of section I.
                            case DanhSachLaoDongDacBiet.Nhom7:
                                if (ds1.Where(x => x.Loai == (int)DanhSachLaoDongDacBiet.Nhom7).ToList().Count() == 0)
                                {
                                    lstHuyen.Add(new D05TS_LaoDong_595_Model());
                                }
                                else
                                {
                                    int i = 1;
                                    foreach (var item in ds1.Where(x => x.Loai == (int)DanhSachLaoDongDacBiet.Nhom7).ToList())
                                    {
                                        if (item != null)
                                        {
                                            item.SoThuTu1 = i.ToString();
                                            i++;
                                        }

                                        lstHuyen.Add(item);
                                    }
                                }

                                continue;

                            // Same rule for Nhom57, the first group of section II.
                            case DanhSachLaoDongDacBiet.Nhom57:
                                if (ds1.Where(x => x.Loai == (int)DanhSachLaoDongDacBiet.Nhom57).ToList().Count() == 0)
                                {
                                    lstHuyen.Add(new D05TS_LaoDong_595_Model());
                                }
                                else
                                {
                                    int i = 1;
                                    foreach (var item in ds1.Where(x => x.Loai == (int)DanhSachLaoDongDacBiet.Nhom57).ToList())
                                    {
                                        if (item != null)
                                        {
                                            item.SoThuTu1 = i.ToString();
                                            i++;

                                        }

                                        lstHuyen.Add(item);
                                    }
                                }

                                continue;

                            // Same rule for NhomTT6, the second group of section II.
                            case DanhSachLaoDongDacBiet.NhomTT6:
                                if (ds1.Where(x => x.Loai == (int)DanhSachLaoDongDacBiet.NhomTT6).ToList().Count() == 0)
                                {
                                    lstHuyen.Add(new D05TS_LaoDong_595_Model());
                                }
                                else
                                {
                                    int i = 1;
                                    foreach (var item in ds1.Where(x => x.Loai == (int)DanhSachLaoDongDacBiet.NhomTT6).ToList())
                                    {
                                        if (item != null)
                                        {
                                            item.SoThuTu1 = i.ToString();
                                            i++;
                                        }
                                        lstHuyen.Add(item);
                                    }
                                }

                                continue;

                            // For a total row, the template row itself is kept, carrying Tongtien,
                            // TienTudong and TienHotro summed over all loaded rows with Loai TT6.
                            // For example, Tongtien values of 100 and 250 give 350; with no such
                            // rows, all three stay 0.
                            case DanhSachLaoDongDacBiet.TT6:
                                foreach (var item in ds1.Where(x => x.Loai == (int)DanhSachLaoDongDacBiet.TT6).ToList())
                                {
                                    TongTienTemp += item.Tongtien;
                                    TienTuDongTemp += item.TienTudong;
                                    TienHoTroTemp += item.TienHotro;
                                }
                                ob.Tongtien = TongTienTemp;
                                ob.TienTudong = TienTuDongTemp;
                                ob.TienHotro = TienHoTroTemp;
                                lstHuyen.Add(ob);
                                continue;

                            // Same totalling for NhomNO32, the section II total row.
                            case DanhSachLaoDongDacBiet.NhomNO32:
                                foreach (var item in ds1.Where(x => x.Loai == (int)DanhSachLaoDongDacBiet.NhomNO32).ToList())
                                {
                                    TongTienTemp += item.Tongtien;
                                    TienTuDongTemp += item.TienTudong;
                                    TienHoTroTemp += item.TienHotro;
                                }
                                ob.Tongtien = TongTienTemp;
                                ob.TienTudong = TienTuDongTemp;
                                ob.TienHotro = TienHoTroTemp;
                                lstHuyen.Add(ob);
                                continue;
                        }

                        // Headings whose Loai matches no case, such as TQBP or ThuTruongCQ, go
                        // into the output unchanged.
                        lstHuyen.Add(ob);
                    }

                    // GetPathFile with an empty name gives the program's base directory. That
                    // value replaces the caller's pathBarCode before the header layout is built.
                    pathBarCode = GetPathFile("");
                    var danhSachTeamplateExcel_NhomNguoiThamGia = TeamPlate_TNHS(pathBarCode, pathChuKy,
                                        tenDonVi, maDonVi, diaChi, nguoiKy, tenTinhThanh);
                    // Header cells go to TEMP_MAU first. Then the expanded list is written with
                    // the column entries, barcode and signature from the same layout.
                    Range = excelWrite.WriteHead(Range, "TEMP_MAU", danhSachTeamplateExcel_NhomNguoiThamGia.GetHeader());
                    LogFile.LogToFile(LogFileType.DEBUG, "Ghi Header", "");
                    Range = excelWrite.WriteList(Range, "TEMP_MAU", lstHuyen, danhSachTeamplateExcel_NhomNguoiThamGia.DanhSachTeamplateExcel, 10,
                        danhSachTeamplateExcel_NhomNguoiThamGia.Barcode, danhSachTeamplateExcel_NhomNguoiThamGia.ChuKy);

                    //Ghi người ủy thác
                    var danhSachTeamplateExcel_NhomUyThac = Teamplate_SMS();
                    LogFile.LogToFile(LogFileType.DEBUG, "Ghi thông tin uỷ thác", "");
                    // Nhom02 gets every loaded row in load order, not the expanded list, laid out
                    // by Teamplate_SMS.
                    Range = excelWrite.WriteList(Range, "Nhom02", ds1, danhSachTeamplateExcel_NhomUyThac.DanhSachTeamplateExcel, 2,
                        danhSachTeamplateExcel_NhomUyThac.Barcode, danhSachTeamplateExcel_NhomUyThac.ChuKy);
                    // Only rows with a non-empty IDTk1 are looked up, keyed by STT with null taken
                    // as 0. ToDictionary throws on a repeated key, e.g. two such rows both with a
                    // null STT, and the catch then returns an empty string.
                    var phuLucs = new NsLaoDongModel_Service().GetListPhuLuc(ds1.Where(p => p.IDTk1 != Guid.Empty).ToDictionary(p => p.STT ?? 0, p => p.IDTk1));
                    // The PhuLuc sheet is written only when the lookup returns rows.
                    if (phuLucs != null && phuLucs.Count() > 0)
                    {
                        var danhSachTeamplateExcel_NhomPL = Teamplate_PhuLuc();
                        LogFile.LogToFile(LogFileType.DEBUG, "Ghi thông tin phụ lục .tap", "");
                        Range = excelWrite.WriteList(Range, "PhuLuc", phuLucs, danhSachTeamplateExcel_NhomPL.DanhSachTeamplateExcel, 2,
                        danhSachTeamplateExcel_NhomPL.Barcode, danhSachTeamplateExcel_NhomPL.ChuKy);
                    }
                    return Range;
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and returns the same empty string as the no-data case.
                LogFile.LogExceptionToFile(ex, LogFileType.ERROR, "");
                return "";
            }

        }
    }
}
