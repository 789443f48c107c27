/*
 * Exports a report to an Excel workbook copied from a template, and writes up to three sheets.
 * ExportExcel loads the worker records and replaces each department key with the department name.
 * It then walks a fixed list of row descriptors whose Loai code decides what each becomes: a
 * heading copied as is, the numbered detail rows of one group, or a Tiendong total over two
 * groups. TeamPlate_TNHS supplies the header cells, column order and image placements for the main
 * sheet. The same records then fill the SMS sheet, and appendix rows from NsLaoDongModel_Service
 * fill PhuLuc when any come back.
 */
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.D03_TS;
using JALRERO.Core595.Model;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using DataObject;
using FX.Core;
using LORSANIA.Data;
using NHibernate;
using NHibernate.Criterion;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using JALRERO.Utils.Sign;
using JALRERO.Service595.Model;
using JALRERO.Enum;
using JALRERO.Core595.DanhMuc;
using JALRERO.Core595;
namespace JALRERO.Interfaces595.Model
{
    /// <summary>
    /// Overrides the export and main-sheet layout of D03TS_Model_595_Service, using its excelWrite,
    /// LoadData, LoadInfo and dot_ke_khai members.
    /// </summary>
    [Serializable]
    public class D03TS_Model_595_HNService : D03TS_Model_595_Service
    {
        public D03TS_Model_595_HNService()
        {
        }

        public D03TS_Model_595_HNService(JALRERO.Core595.Domain.tkDotKeKhai tkDotKeKhai) : base(tkDotKeKhai)
        {
        }

        /// <summary>
        /// Turns property lambdas into property names for the column list, so a renamed property
        /// stays in step with its column.
        /// </summary>
        PropertyDefault<D03TS_LaoDong_595_HN_ModelExcel> propertyDefault = new PropertyDefault<D03TS_LaoDong_595_HN_ModelExcel>();
        /// <summary>
        /// Returns the path of the written workbook, or an empty string when no records load or any
        /// step throws.
        /// </summary>
        public override string ExportExcel(string path, string pathBarCode,
        string pathChuKy, string tenDonVi, string maDonVi, string diaChi,
        string nguoiKy,
        string tenTinhThanh)
        {
            try
            {
                string fileName = "d03.3TS_2018.xls";
                // The template path is joined with a backslash, so path is expected without a
                // trailing separator.
                var templatePath = path + "\\" + fileName;
                // The Reading handler is attached before the template is created and written, so
                // it is in place for every excelWrite call below.
                excelWrite.Reading += new Action<object, Frm.Utils.WriteExcelEventArgs>(excelWrite_Reading);
                // CreateTeamplate returns the path used from here on, and each later write returns
                // the path handed to the next one.
                templatePath = excelWrite.CreateTeamplate(templatePath, "Template\\" + fileName, "d03.3");


                // The order of this list is the order of sections in the sheet. Loai 0 and 6 rows
                // are headings, 1 to 4 are placeholders for detail groups, and 12 and 34 are total
                // rows.
                List<D03TS_LaoDong_595_HN_ModelExcel> lstTeamplate = new List<D03TS_LaoDong_595_HN_ModelExcel>();
                lstTeamplate.Add(new D03TS_LaoDong_595_HN_ModelExcel
                {
                    STT_str = "A",
                    HoTen = "Tăng",
                    Loai = 0
                });
                // nhom noi tru
                lstTeamplate.Add(new D03TS_LaoDong_595_HN_ModelExcel
                {
                    STT_str = "B",
                    HoTen = "Nội trú",
                    Loai = 6
                });

                // Placeholder only: it is replaced by the Loai 1 records and is never written
                // itself.
                lstTeamplate.Add(new D03TS_LaoDong_595_HN_ModelExcel
                {
                    STT_str = "1",
                    Loai = 1
                });

                // Second subgroup of the increase section, followed by the Loai 2 placeholder.
                lstTeamplate.Add(new D03TS_LaoDong_595_HN_ModelExcel
                {
                    STT_str = "B",
                    HoTen = "Tham gia trong năm",
                    Loai = 6
                });
                lstTeamplate.Add(new D03TS_LaoDong_595_HN_ModelExcel
                {
                    STT_str = "1",
                    Loai = 2
                });
                // Loai 12 marks the row that totals groups 1 and 2.
                lstTeamplate.Add(new D03TS_LaoDong_595_HN_ModelExcel
                {
                    STT_str = "",
                    HoTen = "Tăng trong tháng",
                    Loai = 12
                });
                // The decrease section mirrors the increase section, with groups 3 and 4 and the
                // total coded 34.
                lstTeamplate.Add(new D03TS_LaoDong_595_HN_ModelExcel
                {
                    STT_str = "A",
                    HoTen = "Giảm",
                    Loai = 0
                });
                // noi tru
                lstTeamplate.Add(new D03TS_LaoDong_595_HN_ModelExcel
                {
                    STT_str = "B",
                    HoTen = "Nội trú",
                    Loai = 6
                });
                lstTeamplate.Add(new D03TS_LaoDong_595_HN_ModelExcel
                {
                    STT_str = "1",
                    Loai = 3
                });
                lstTeamplate.Add(new D03TS_LaoDong_595_HN_ModelExcel
                {
                    STT_str = "B",
                    HoTen = "Tham gia trong năm",
                    Loai = 6
                });
                lstTeamplate.Add(new D03TS_LaoDong_595_HN_ModelExcel
                {
                    STT_str = "1",
                    Loai = 4
                });
                lstTeamplate.Add(new D03TS_LaoDong_595_HN_ModelExcel
                {
                    STT_str = "",
                    HoTen = "Giảm trong tháng",
                    Loai = 34
                });
                // If LoadData returns anything other than this list type, the cast throws and the
                // catch returns an empty string.
                List<JALRERO.Core595.Model.D03TS_LaoDong_595_Model> lao_dong = ((List<JALRERO.Core595.Model.D03TS_LaoDong_595_Model>)LoadData("", false));
                var lstData = new List<D03TS_LaoDong_595_HN_ModelExcel>();
                LogFile.LogToFile(LogFileType.BigData, "d03.3TS_HN_LoadData", "");

                // With no records nothing is written past the template copy, and the method
                // returns an empty string.
                if (lao_dong != null && lao_dong.Count() > 0)
                {

                    foreach (var ld in lao_dong)
                    {
                        nsPhongBan595 ph_Ban = null;
                        // A record whose department key is not found keeps its key. Because the
                        // loaded records are changed in place, the SMS sheet also shows department
                        // names.
                        ph_Ban = _nsPhongBan595Service.Getbykey(ld.MaPhongBan);
                        if (ph_Ban == null)
                            continue;
                        ld.MaPhongBan = ph_Ban.ten;
                    }
                    foreach (var item in lstTeamplate)
                    {
                        // The total restarts at zero for each descriptor, so each total row sums
                        // only its own two groups.
                        double? tong = 0;
                        // Every descriptor goes through AddDinhDangChoDongTeamplate before its
                        // Loai is checked, including placeholders that are then dropped.
                        AddDinhDangChoDongTeamplate(item);
                        switch (item.Loai)
                        {
                            case 1:
                                // An empty group still gets one blank row, so its section keeps a
                                // line under the heading.
                                if (lao_dong.ToList().Where(p => p.Loai == 1).ToList().Count == 0)
                                { lstData.Add(new D03TS_LaoDong_595_HN_ModelExcel()); continue; }
                                // Numbering restarts at 1 for each group: three Loai 1 records
                                // become 1, 2, 3, and the first Loai 2 record is 1 again.
                                int stt1 = 1;

                                foreach (var ld in lao_dong.ToList().Where(p => p.Loai == 1))
                                {
                                    var dk = new D03TS_LaoDong_595_HN_ModelExcel();
                                    // STT_str is set on the source record before ConvertOneParent,
                                    // so the copied row carries the number. The source keeps it
                                    // too, so it reaches the SMS sheet.
                                    ld.STT_str = stt1.ToString();
                                    ConvertProcess.ConvertOneParent(ld, dk);
                                    lstData.Add(dk);
                                    stt1++;
                                }
                                continue;
                            case 2:
                                if (lao_dong.ToList().Where(p => p.Loai == 2).ToList().Count == 0)
                                { lstData.Add(new D03TS_LaoDong_595_HN_ModelExcel()); continue; }
                                int stt2 = 1;

                                foreach (var ld in lao_dong.ToList().Where(p => p.Loai == 2))
                                {
                                    var dk = new D03TS_LaoDong_595_HN_ModelExcel();
                                    ld.STT_str = stt2.ToString();
                                    ConvertProcess.ConvertOneParent(ld, dk);
                                    lstData.Add(dk);
                                    stt2++;
                                }
                                continue;
                            case 3:
                                if (lao_dong.ToList().Where(p => p.Loai == 3).ToList().Count == 0)
                                { lstData.Add(new D03TS_LaoDong_595_HN_ModelExcel()); continue; }
                                int stt3 = 1;

                                foreach (var ld in lao_dong.ToList().Where(p => p.Loai == 3))
                                {
                                    var dk = new D03TS_LaoDong_595_HN_ModelExcel();
                                    ld.STT_str = stt3.ToString();
                                    ConvertProcess.ConvertOneParent(ld, dk);
                                    lstData.Add(dk);
                                    stt3++;
                                }
                                continue;
                            case 4:
                                if (lao_dong.ToList().Where(p => p.Loai == 4).ToList().Count == 0)
                                { lstData.Add(new D03TS_LaoDong_595_HN_ModelExcel()); continue; }
                                int stt4 = 1;

                                foreach (var ld in lao_dong.ToList().Where(p => p.Loai == 4))
                                {
                                    var dk = new D03TS_LaoDong_595_HN_ModelExcel();
                                    ld.STT_str = stt4.ToString();
                                    ConvertProcess.ConvertOneParent(ld, dk);
                                    lstData.Add(dk);
                                    stt4++;
                                }
                                continue;
                            // tong tang
                            case 12:
                                // Sums Tiendong over groups 1 and 2. For example, 100 and 250 give
                                // 350, but a single null Tiendong turns the total to null, and it
                                // stays null for the rest of the loop.
                                foreach (var ld in lao_dong.ToList().Where(p => p.Loai == 1 || p.Loai == 2))
                                {
                                    double? tien1 = tong;
                                    double? tien2 = ld.Tiendong;
                                    tong = tien1.HasValue && tien2.HasValue
                                        ? tien1.Value + tien2.Value
                                        : (double?)null;
                                }
                                // The descriptor object itself is filled and added, so its
                                // Tiendong is the written total.
                                item.Tiendong = tong;
                                lstData.Add(item);
                                continue;
                            // tong giam
                            case 34:
                                // Same null-propagating sum, over groups 3 and 4.
                                foreach (var ld in lao_dong.ToList().Where(p => p.Loai == 3 || p.Loai == 4))
                                {
                                    double? tien1 = tong;
                                    double? tien2 = ld.Tiendong;
                                    tong = tien1.HasValue && tien2.HasValue
                                        ? tien1.Value + tien2.Value
                                        : (double?)null;
                                }
                                item.Tiendong = tong;
                                lstData.Add(item);
                                continue;
                            // Loai 0 and 6 headings are added unchanged.
                            default:
                                lstData.Add(item);
                                break;
                        }
                    }
                    // Header values, column list and image placements for the main sheet all come
                    // from TeamPlate_TNHS.
                    var templateHead = TeamPlate_TNHS(pathBarCode,
                    pathChuKy, tenDonVi, maDonVi, diaChi,
                    nguoiKy,
                    tenTinhThanh);
                    templatePath = excelWrite.WriteHead(templatePath, "D03-TS", templateHead.GetHeader());

                    LogFile.LogToFile(LogFileType.BigData, "d03.3TS_HN_TT", "");
                    // The main sheet gets the expanded rows in lstData, laid out by the column
                    // list, with the barcode and signature images.
                    templatePath = excelWrite.WriteList(templatePath, "D03-TS", lstData, templateHead.DanhSachTeamplateExcel, 12,
                templateHead.Barcode, templateHead.ChuKy);


                    // phu luc
                    templateHead = Teamplate_SMS();
                    LogFile.LogToFile(LogFileType.BigData, "Teamplate_SMS", "");
                    // The SMS sheet gets the loaded records themselves, not lstData, so no
                    // headings or totals appear there.
                    templatePath = excelWrite.WriteList(templatePath, "SMS", lao_dong, templateHead.DanhSachTeamplateExcel, 2,
                templateHead.Barcode, templateHead.ChuKy);

                    #region phu luc hossk
                    // Only records with an STT are mapped to their IDTk1. Two records with the
                    // same STT make ToDictionary throw, which ends the export with an empty
                    // string.
                    var dict_ds_laodong_id_pl_hn = lao_dong.Where(p => p.STT.HasValue).ToDictionary(
                          item => item.STT.Value,
                          item => item.IDTk1);

                    var dk_hssk_hn = new NsLaoDongModel_Service().GetListPhuLuc(dict_ds_laodong_id_pl_hn);

                    // The PhuLuc sheet is written only when the appendix call returns rows.
                    if (dk_hssk_hn != null && dk_hssk_hn.Count() > 0)
                    {
                        templateHead = Teamplate_PhuLuc();
                        LogFile.LogToFile(LogFileType.BigData, "phuluctonghop", "");
                        templatePath = excelWrite.WriteList(templatePath, "PhuLuc", dk_hssk_hn, templateHead.DanhSachTeamplateExcel, 2,
                    templateHead.Barcode, templateHead.ChuKy);
                    }
                    #endregion
                    return templatePath;
                }
                return "";
            }
            catch (Exception ex)
            {
                // Any failure is logged and the caller gets an empty string, not the partly
                // written path.
                LogFile.LogExceptionToFile(ex, LogFileType.Error);
                return "";
            }
        }

        /// <summary>
        /// Builds the main-sheet layout: header cells placed by column letter and row, the ordered
        /// column list, and the barcode and signature image positions.
        /// </summary>
        public override D03Excel TeamPlate_TNHS(string pathBarCode,
        string pathChuKy, string tenDonVi, string maDonVi, string diaChi,
        string nguoiKy,
        string tenTinhThanh)
        {
            // When LoadInfo returns null, no header cell is set, but the column list and images
            // are still filled.
            object item = LoadInfo();

            D03Excel lstTeamplate = new D03Excel();

            if (item != null)
            {
                // The cast throws if LoadInfo returns another type, and ExportExcel's catch
                // handles that.
                D03TS_ThongTinKhac_595 model_khac = (D03TS_ThongTinKhac_595)item;
                string loaiDTSinh = "";
                // The LoaiDoiTuong code is looked up in the category service. When no entry
                // matches, the cell gets an empty string.
                var dmobj = FX.Core.IoC.Resolve<IdmLoaiDoiTuongService>().GetByMa(model_khac.LoaiDoiTuong);
                if (dmobj != null)
                    loaiDTSinh = dmobj.ten;
                #region tennddv
                lstTeamplate.TenDonVi = (new DictonaryWriteExcel()
                {
                    CellIndex = CellExcel.A,
                    RowIndex = 2,
                    Value = (tenDonVi),
                    LayTeamplate = true
                }); // tendv
                lstTeamplate.MaDonVi = (new DictonaryWriteExcel()
                {
                    CellIndex = CellExcel.A,
                    RowIndex = 3,
                    Value = (maDonVi),
                    LayTeamplate = true
                });
                lstTeamplate.DiaChi = (new DictonaryWriteExcel()
                {
                    CellIndex = CellExcel.A,
                    RowIndex = 4,
                    Value = (diaChi),
                    LayTeamplate = true
                });// diachi
                // Built from the dot_ke_khai fields ten, thang and nam, and written without
                // LayTeamplate.
                lstTeamplate.So = (new DictonaryWriteExcel
                {
                    CellIndex = CellExcel.D,
                    RowIndex = 6,
                    Value = "Đợt " + dot_ke_khai.ten + " tháng " + dot_ke_khai.thang + " năm " + dot_ke_khai.nam
                }); // so
                lstTeamplate.LuongCoSo = (new DictonaryWriteExcel()
                {
                    CellIndex = CellExcel.E,
                    RowIndex = 8,
                    Value = (model_khac.LuongCoSo),
                    LayTeamplate = true
                }); // Luong
                lstTeamplate.TongSoSoJALRERO = (new DictonaryWriteExcel()
                {
                    CellIndex = CellExcel.B,
                    RowIndex = 14,
                    Value = (model_khac.SoTheDRAROLOR),
                    LayTeamplate = true
                });// tong so sobhxh
                // The signing line uses the current date at the time of export, not the period's
                // month and year, with tenTinhThanh in front.
                lstTeamplate.NgayKy = (new DictonaryWriteExcel()
                {
                    CellIndex = CellExcel.K,
                    RowIndex = 15,
                    Value = (tenTinhThanh) + ", ngày " + System.DateTime.Now.Day
                    + " tháng " + System.DateTime.Now.Month + " năm " + System.DateTime.Now.Year
                });
                // nguoi ky
                lstTeamplate.NguoiKy = (new DictonaryWriteExcel()
                {
                    CellIndex = CellExcel.K,
                    RowIndex = 21,
                    Value = nguoiKy
                });
                lstTeamplate.LoaiDoiTuong = (new DictonaryWriteExcel()
                {
                    CellIndex = CellExcel.B,
                    RowIndex = 8,
                    Value = loaiDTSinh,
                    LayTeamplate = true
                });// loaidoituong
                // Only a position is given here, with no value.
                lstTeamplate.NguoiLapBieu = (new DictonaryWriteExcel()
                {
                    CellIndex = CellExcel.B,
                    RowIndex = 20
                });
                #endregion
            }

            // The order of these additions is the order of columns in the sheet, because of the
            // numbering below.
            lstTeamplate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = propertyDefault.NameProperty(p => p.STT_str) });
            lstTeamplate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = propertyDefault.NameProperty(p => p.HoTen) });
            lstTeamplate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = propertyDefault.NameProperty(p => p.MasoJALRERO) });
            lstTeamplate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = propertyDefault.NameProperty(p => p.NgaySinh) });
            lstTeamplate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = propertyDefault.NameProperty(p => p.GioiTinh__) });
            lstTeamplate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = propertyDefault.NameProperty(p => p.DiaChiKhaiSinh) });
            lstTeamplate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = propertyDefault.NameProperty(p => p.TenBenhVien) });
            lstTeamplate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = propertyDefault.NameProperty(p => p.SoBienLai) });
            lstTeamplate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = propertyDefault.NameProperty(p => p.NgayBienLai_) });
            lstTeamplate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = propertyDefault.NameProperty(p => p.Tiendong) });
            lstTeamplate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = propertyDefault.NameProperty(p => p.TyleNSNN) });
            lstTeamplate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = propertyDefault.NameProperty(p => p.Sothang) });
            lstTeamplate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = propertyDefault.NameProperty(p => p.Tungay_) });
            lstTeamplate.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { NameProperty = propertyDefault.NameProperty(p => p.Ghichu) });

            // Assigns _CellIndex 0 to 13 by list position, so inserting a column shifts every
            // column after it.
            int STT = 0;
            foreach (var cot in lstTeamplate.DanhSachTeamplateExcel)
                cot._CellIndex = STT++;

            // barcode
            lstTeamplate.Barcode = (new ImageExcel()
            {
                CellIndexStart = CellExcel.J,
                RowIndexStart = 5,
                Name = LoaiImageExcel.barcode.ToString(),
                PathImage = pathBarCode
            });
            // chu ky
            lstTeamplate.ChuKy = (new ImageExcel()
            {
                CellIndexStart = CellExcel.A,
                CellIndexEnd = CellExcel.M,
                RowIndexStart = 1,
                Name = LoaiImageExcel.ChuKy.ToString(),
                PathImage = pathChuKy
            });

            // The same object carries the header, the columns and both images to WriteHead and
            // WriteList.
            return lstTeamplate;
        }
    }
}
