/*
 * Writes the M01B-HSB list of the current period to an Excel file built from a template and
 * returns the file's path. It returns an empty string when the period has no rows. It fills the
 * header cells and images first. It then walks the template's heading rows in order: each heading
 * is followed by its regime's new rows, which are split into fixed sub-groups with heading rows by
 * group code, and the regime's adjustment rows go to a second block. Part 1 and then part 2 are
 * written in that order, each call taking the path returned by the previous one.
 */
using JALRERO.Core595.DanhMuc;
using JALRERO.Core595.Domain.M01BHSB;
using JALRERO.Core595.Model;
using JALRERO.Interfaces595;
using JALRERO.Utils;
using JALRERO.Utils.Sign;
using DataObject;
using FX.Core;
using LORSANIA.Data;
using NHibernate.Transform;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO.Compression;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using NHibernate.Criterion;
using JALRERO.Frm;
using JALRERO.Frm.Utils;
using JALRERO.Enum;
using System.Collections;
using System.Diagnostics.Contracts;


namespace JALRERO.Service595.Model
{
    public partial class M01BHSB_Model_595_Service : BaseModel
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ExportExcel(string path, string pathBarCode, string pathChuKy, string tenDonVi, string maDonVi, string diaChi, string nguoiKy, string tenTinhThanh)
        {
            string str = "[1010]";
            // The file name joins path, a fixed literal, the form name (or the template literal
            // when NameToKhai is null) and the suffix. ExcelWrite.GetPathFileName then gives the
            // path that all later writes use.
            string pathFileName = path + "[1004]" + (NameToKhai ?? "[7102]") + str;
            ExcelWrite excelWrite = new ExcelWrite();
            pathFileName = excelWrite.GetPathFileName(pathFileName, "[7102]" + str, "[1422]");
            // LoadData must return a List<M01BHSB_595_Model>, otherwise the cast throws
            // InvalidCastException.
            IList list2 = (IList)LoadData(dot_ke_khai.ID, false);
            List<M01BHSB_595_Model> list3 = (List<M01BHSB_595_Model>)list2;
            // For each row whose BenhDaiStr is found in the long-term disease catalog, the
            // catalog's day limit is copied onto the row. The catalog is queried twice per such
            // row.
            foreach (M01BHSB_595_Model item in list3)
            {
                if (!string.IsNullOrEmpty(item.BenhDaiStr) && IoC.Resolve<IdmBenhDaiNgayService>().LayTheoMa(item.BenhDaiStr) != null)
                {
                    item.SoNgayDuocQuyDoiLaDaiNgayGioiHan = IoC.Resolve<IdmBenhDaiNgayService>().LayTheoMa(item.BenhDaiStr).SoNgayDuocQuyDoiLaDaiNgayGioiHan;
                }
            }
            // With no rows the method returns before WriteHead, so it writes nothing.
            if (list3 == null || list3.Count <= 0)
            {
                return "";
            }

            string pathTemplate = "[7102]";
            // thongTinKhac supplies the agency, account, bank, phone, preparer and notes for the
            // header. A null result makes the first property read throw.
            M01BHSB_ThongTinKhac_595 thongTinKhac = (M01BHSB_ThongTinKhac_595)LoadInfo();

            // Each header entry is a column letter plus an index: unit name at A 2, unit code at A
            // 3, agency in bold at A 4, period text at A 6, account, bank and phone at B/D/H 7,
            // place and date at H 21, notes at A 19, B and E 29 blanked, and preparer at H 29.
            List<DictonaryWriteExcel> list = new List<DictonaryWriteExcel>();
            DictonaryWriteExcel dictonary;
            dictonary = new DictonaryWriteExcel();
            dictonary.SetCellExcel(CellExcel.A);
            dictonary.SetIndex(2);
            dictonary.SetValueShow(tenDonVi);
            dictonary.SetIsMell(true);
            list.Add(dictonary);
            dictonary = new DictonaryWriteExcel();
            dictonary.SetCellExcel(CellExcel.A);
            dictonary.SetIndex(3);
            dictonary.SetValueShow(maDonVi);
            dictonary.SetIsMell(true);
            list.Add(dictonary);
            dictonary = new DictonaryWriteExcel();
            dictonary.SetCellExcel(CellExcel.A);
            dictonary.SetIndex(4);
            dictonary.SetValueShow(thongTinKhac.CoQuanQuanLy);
            dictonary.SetIsMell(true);
            dictonary.SetIsBold(true);
            list.Add(dictonary);
            // The period text joins literals with the period code, its month and its year.
            string dotKeKhai = string.Concat(new object[] { "[7122]", dot_ke_khai.ma, "[1892]", dot_ke_khai.thang, "[1910]", dot_ke_khai.nam });
            dictonary = new DictonaryWriteExcel();
            dictonary.SetCellExcel(CellExcel.A);
            dictonary.SetIndex(6);
            dictonary.SetValueShow(dotKeKhai);
            list.Add(dictonary);
            dictonary = new DictonaryWriteExcel();
            dictonary.SetCellExcel(CellExcel.B);
            dictonary.SetIndex(7);
            dictonary.SetValueShow(thongTinKhac.SoTaiKhoan);
            dictonary.SetIsMell(true);
            list.Add(dictonary);
            dictonary = new DictonaryWriteExcel();
            dictonary.SetCellExcel(CellExcel.D);
            dictonary.SetIndex(7);
            dictonary.SetValueShow(thongTinKhac.MoTai);
            dictonary.SetIsMell(true);
            list.Add(dictonary);
            dictonary = new DictonaryWriteExcel();
            dictonary.SetCellExcel(CellExcel.H);
            dictonary.SetIndex(7);
            dictonary.SetValueShow(thongTinKhac.SoDienThoai);
            dictonary.SetIsMell(true);
            list.Add(dictonary);
            dictonary = new DictonaryWriteExcel();
            dictonary.SetCellExcel(CellExcel.H);
            dictonary.SetIndex(21);
            // Uses today's day, month and year from DateTime.Now with the province name, so the
            // date is the export date and not a period date.
            dictonary.SetValueShow(string.Concat(new object[] { tenTinhThanh, "[1924]", DateTime.Now.Day, "[1892]", DateTime.Now.Month, "[1910]", DateTime.Now.Year }));
            list.Add(dictonary);
            dictonary = new DictonaryWriteExcel();
            dictonary.SetCellExcel(CellExcel.B);
            dictonary.SetIndex(29);
            dictonary.SetValueShow("");
            list.Add(dictonary);
            dictonary = new DictonaryWriteExcel();
            dictonary.SetCellExcel(CellExcel.E);
            dictonary.SetIndex(29);
            dictonary.SetValueShow("");
            list.Add(dictonary);
            dictonary = new DictonaryWriteExcel();
            dictonary.SetCellExcel(CellExcel.H);
            dictonary.SetIndex(29);
            dictonary.SetValueShow(thongTinKhac.NguoiLapBieu);
            list.Add(dictonary);
            dictonary = new DictonaryWriteExcel();
            dictonary.SetCellExcel(CellExcel.A);
            dictonary.SetIndex(19);
            dictonary.SetValueShow("[7134]" + thongTinKhac.GhiChu);
            list.Add(dictonary);

            ImageExcel imageBarCode = new ImageExcel();
            imageBarCode.SetCellExcel(CellExcel.E);
            imageBarCode.SetIndex(2);
            imageBarCode.SetLoaiImageExcel(LoaiImageExcel.BarCode.ToString());
            imageBarCode.SetPathFileName(pathBarCode);
            ImageExcel imageExcel = new ImageExcel();
            imageExcel.SetCellExcel(CellExcel.A);
            imageExcel.SetCellExcelEnd(CellExcel.I);
            imageExcel.SetIndex(1);
            imageExcel.SetLoaiImageExcel(LoaiImageExcel.ChuKy.ToString());
            imageExcel.SetPathFileName(pathChuKy);
            excelWrite.WriteHead(pathFileName, pathTemplate, list, imageBarCode, imageExcel, -1, null, false);

            // Part 1 columns are the nine properties in the order added. The loop below gives them
            // column indexes 0 to 8 in that order, so inserting a property shifts every column
            // after it.
            TeamplateExcel teamplateExcel = new TeamplateExcel();
            dictonary = new DictonaryWriteExcel();
            dictonary.SetNameProperty(_property_M01BHSB_595_Model.NameProperty(x => x.STT_Str));
            dictonary.SetAlignment(2);
            teamplateExcel.DanhSachTeamplateExcel.Add(dictonary);
            dictonary = new DictonaryWriteExcel();
            dictonary.SetNameProperty(_property_M01BHSB_595_Model.NameProperty(x => x.HoTen));
            teamplateExcel.DanhSachTeamplateExcel.Add(dictonary);
            dictonary = new DictonaryWriteExcel();
            dictonary.SetNameProperty(_property_M01BHSB_595_Model.NameProperty(x => x.SoSoJALREROHienCo));
            teamplateExcel.DanhSachTeamplateExcel.Add(dictonary);
            dictonary = new DictonaryWriteExcel();
            dictonary.SetNameProperty(_property_M01BHSB_595_Model.NameProperty(x => x.TuNgay_TinhHuong));
            teamplateExcel.DanhSachTeamplateExcel.Add(dictonary);
            dictonary = new DictonaryWriteExcel();
            dictonary.SetNameProperty(_property_M01BHSB_595_Model.NameProperty(x => x.DenNgay_TinhHuong));
            teamplateExcel.DanhSachTeamplateExcel.Add(dictonary);
            dictonary = new DictonaryWriteExcel();
            dictonary.SetNameProperty(_property_M01BHSB_595_Model.NameProperty<int?>(x => x.TongSoNgay));
            teamplateExcel.DanhSachTeamplateExcel.Add(dictonary);
            dictonary = new DictonaryWriteExcel();
            dictonary.SetNameProperty(_property_M01BHSB_595_Model.NameProperty(x => x.TenHinhThucNhanStr));
            dictonary.SetIsWrapText(true);
            teamplateExcel.DanhSachTeamplateExcel.Add(dictonary);
            dictonary = new DictonaryWriteExcel();
            dictonary.SetNameProperty(_property_M01BHSB_595_Model.NameProperty(x => x.ChiTieuXacDinh));
            dictonary.SetIsWrapText(true);
            teamplateExcel.DanhSachTeamplateExcel.Add(dictonary);
            dictonary = new DictonaryWriteExcel();
            dictonary.SetNameProperty(_property_M01BHSB_595_Model.NameProperty(x => x.Ghichu));
            teamplateExcel.DanhSachTeamplateExcel.Add(dictonary);
            int index = 0;
            foreach (DictonaryWriteExcel item in teamplateExcel.DanhSachTeamplateExcel)
            {
                item.SetIndexColumn(index++);
            }

            TeamplateExcel teamplateExcelDieuChinh = new TeamplateExcel();
            dictonary = new DictonaryWriteExcel();
            dictonary.SetNameProperty(_property_M01BHSB_595_Model.NameProperty(x => x.STT_Str));
            dictonary.SetCellExcel(CellExcel.A);
            dictonary.SetAlignment(2);
            teamplateExcelDieuChinh.DanhSachTeamplateExcel.Add(dictonary);
            dictonary = new DictonaryWriteExcel();
            dictonary.SetNameProperty(_property_M01BHSB_595_Model.NameProperty(x => x.HoTen));
            dictonary.SetCellExcel(CellExcel.B);
            teamplateExcelDieuChinh.DanhSachTeamplateExcel.Add(dictonary);
            dictonary = new DictonaryWriteExcel();
            dictonary.SetNameProperty(_property_M01BHSB_595_Model.NameProperty(x => x.SoSoJALREROHienCo));
            dictonary.SetCellExcel(CellExcel.C);
            teamplateExcelDieuChinh.DanhSachTeamplateExcel.Add(dictonary);
            dictonary = new DictonaryWriteExcel();
            dictonary.SetNameProperty(_property_M01BHSB_595_Model.NameProperty(x => x.DotDaGiaiQuyetStr));
            dictonary.SetCellExcel(CellExcel.D);
            teamplateExcelDieuChinh.DanhSachTeamplateExcel.Add(dictonary);
            dictonary = new DictonaryWriteExcel();
            dictonary.SetNameProperty(_property_M01BHSB_595_Model.NameProperty(x => x.LyDoDieuChinh));
            dictonary.SetCellExcel(CellExcel.E);
            dictonary.SetCellExcelEnd(CellExcel.G);
            dictonary.SetIsMerge(true);
            teamplateExcelDieuChinh.DanhSachTeamplateExcel.Add(dictonary);
            dictonary = new DictonaryWriteExcel();
            dictonary.SetNameProperty(_property_M01BHSB_595_Model.NameProperty(x => x.TenHinhThucNhanStr));
            dictonary.SetCellExcel(CellExcel.H);
            teamplateExcelDieuChinh.DanhSachTeamplateExcel.Add(dictonary);
            dictonary = new DictonaryWriteExcel();
            dictonary.SetNameProperty(_property_M01BHSB_595_Model.NameProperty(x => x.Ghichu));
            dictonary.SetCellExcel(CellExcel.I);
            teamplateExcelDieuChinh.DanhSachTeamplateExcel.Add(dictonary);

            // Template headings with Phan "1" start part 1 and all others start part 2. Each
            // heading is added before its rows, so the output follows the template's order.
            List<M01BHSB_595_Model> listTemplate = GenerateTemplate();
            List<M01BHSB_595_Model> listPhan1 = new List<M01BHSB_595_Model>();
            List<M01BHSB_595_Model> listPhan2 = new List<M01BHSB_595_Model>();
            IoC.Resolve<IdmNhomHuongService>().GetAll();
            IoC.Resolve<IdmBenhDaiNgayService>().GetAll();
            IoC.Resolve<IdmTuyenBenhVienService>().GetAll();
            IoC.Resolve<IdmDieuKienLamViecService>().GetAll();
            foreach (M01BHSB_595_Model item in listTemplate)
            {
                if (item.Phan == 1.ToString())
                {
                    listPhan1.Add(item);
                }
                else
                {
                    listPhan2.Add(item);
                }
                // listNhom holds the rows of the heading's regime (MaCheDo). listPhatSinh is the
                // new rows among them, those with an empty LyDoDieuChinh. These are lazy queries,
                // run again at each use.
                IEnumerable<M01BHSB_595_Model> listNhom = list3.Where(x => x.MaCheDo == item.MaCheDo);
                IEnumerable<M01BHSB_595_Model> listPhatSinh = listNhom.Where(x => string.IsNullOrEmpty(x.LyDoDieuChinh));
                string phan1 = 1.ToString();

                List<M01BHSB_595_Model> listNhom1 = new List<M01BHSB_595_Model>();
                List<M01BHSB_595_Model> listNhom1_1 = new List<M01BHSB_595_Model>();
                List<M01BHSB_595_Model> listNhom1_2 = new List<M01BHSB_595_Model>();
                List<M01BHSB_595_Model> listNhom1_3 = new List<M01BHSB_595_Model>();
                List<M01BHSB_595_Model> listNhom1_4 = new List<M01BHSB_595_Model>();
                // Group 1 adds four sub-heading rows. It splits new rows by MaDieuKienLamViec
                // converted to an integer: below 5, 5 to 12, 13 to 24, and 25 or more. For
                // example, 7 goes to the second sub-group. A value Convert.ToInt32 can't read
                // throws.
                if (item.Phan != null && item.Phan == phan1 && item.MaNhomHuong != null && item.MaNhomHuong == "[7228]")
                {
                    listNhom1_1.Add(new M01BHSB_595_Model { STT_Str = "[176]", HoTen = "[7236]", Phan = phan1, CapDo = 2.ToString(), MaNhomHuong = "[7228]" });
                    listNhom1_2.Add(new M01BHSB_595_Model { STT_Str = "[176]", HoTen = "[7304]", Phan = phan1, CapDo = 2.ToString(), MaNhomHuong = "[7228]" });
                    listNhom1_3.Add(new M01BHSB_595_Model { STT_Str = "[176]", HoTen = "[7414]", Phan = phan1, CapDo = 2.ToString(), MaNhomHuong = "[7228]" });
                    listNhom1_4.Add(new M01BHSB_595_Model { STT_Str = "[176]", HoTen = "[7524]", Phan = phan1, CapDo = 2.ToString(), MaNhomHuong = "[7228]" });
                    foreach (M01BHSB_595_Model m in listPhatSinh.Where(x => x.MaNhomHuong == "[7228]"))
                    {
                        int dieuKien = Convert.ToInt32(m.MaDieuKienLamViec);
                        if (dieuKien < 5)
                        {
                            listNhom1_1.Add(m);
                        }
                        else if (dieuKien < 13)
                        {
                            listNhom1_2.Add(m);
                        }
                        else if (dieuKien < 25)
                        {
                            listNhom1_3.Add(m);
                        }
                        else
                        {
                            listNhom1_4.Add(m);
                        }
                    }
                    // Each sub-list, with its heading row added first, goes through
                    // SapXepDanhSach(…, true) and is appended in the order 1_1 to 1_4.
                    listNhom1.AddRange(SapXepDanhSach(listNhom1_1, true));
                    listNhom1.AddRange(SapXepDanhSach(listNhom1_2, true));
                    listNhom1.AddRange(SapXepDanhSach(listNhom1_3, true));
                    listNhom1.AddRange(SapXepDanhSach(listNhom1_4, true));
                }

                List<M01BHSB_595_Model> listNhom2 = new List<M01BHSB_595_Model>();
                List<M01BHSB_595_Model> listNhom2_1 = new List<M01BHSB_595_Model>();
                List<M01BHSB_595_Model> listNhom2_2 = new List<M01BHSB_595_Model>();
                List<M01BHSB_595_Model> listNhom2_3 = new List<M01BHSB_595_Model>();
                List<M01BHSB_595_Model> listNhom2_4 = new List<M01BHSB_595_Model>();
                List<M01BHSB_595_Model> listNhom2_5 = new List<M01BHSB_595_Model>();
                List<M01BHSB_595_Model> listNhom2_1_1 = new List<M01BHSB_595_Model>();
                List<M01BHSB_595_Model> listNhom2_1_2 = new List<M01BHSB_595_Model>();
                List<M01BHSB_595_Model> listNhom2_1_3 = new List<M01BHSB_595_Model>();
                List<M01BHSB_595_Model> listNhom2_2_1 = new List<M01BHSB_595_Model>();
                List<M01BHSB_595_Model> listNhom2_2_1_1 = new List<M01BHSB_595_Model>();
                List<M01BHSB_595_Model> listNhom2_2_1_2 = new List<M01BHSB_595_Model>();
                List<M01BHSB_595_Model> listNhom2_2_2 = new List<M01BHSB_595_Model>();
                // Group 2 is built when the heading has any of three codes. It then collects the
                // rows of all three codes for that regime, each code into its own sub-lists.
                if (item.Phan != null && item.Phan == phan1 && item.MaNhomHuong != null)
                {
                    if (item.MaNhomHuong == "[7606]" || item.MaNhomHuong == "[7614]" || item.MaNhomHuong == "[7622]")
                    {
                        listNhom2_1.Add(new M01BHSB_595_Model { STT_Str = "[176]", HoTen = "[7630]", Phan = phan1, CapDo = 2.ToString(), MaNhomHuong = "[7606]" });
                        listNhom2_1_1.Add(new M01BHSB_595_Model { STT_Str = "[7680]", HoTen = "[7686]", Phan = phan1, CapDo = 2.ToString(), MaNhomHuong = "[7606]" });
                        listNhom2_1_2.Add(new M01BHSB_595_Model { STT_Str = "[7680]", HoTen = "[7714]", Phan = phan1, CapDo = 2.ToString(), MaNhomHuong = "[7606]" });
                        listNhom2_1_3.Add(new M01BHSB_595_Model { STT_Str = "[7680]", HoTen = "[7734]", Phan = phan1, CapDo = 2.ToString(), MaNhomHuong = "[7606]" });
                        listNhom2_2.Add(new M01BHSB_595_Model { STT_Str = "[176]", HoTen = "[7782]", Phan = phan1, CapDo = 2.ToString(), MaNhomHuong = "[7614]" });
                        listNhom2_2_1.Add(new M01BHSB_595_Model { STT_Str = "[7680]", HoTen = "[7824]", Phan = phan1, CapDo = 2.ToString(), MaNhomHuong = "[7614]" });
                        listNhom2_2_1_1.Add(new M01BHSB_595_Model { STT_Str = "[8122]", HoTen = "[8128]", Phan = phan1, CapDo = 2.ToString(), MaNhomHuong = "[7614]" });
                        listNhom2_2_1_2.Add(new M01BHSB_595_Model { STT_Str = "[8122]", HoTen = "[8184]", Phan = phan1, CapDo = 2.ToString(), MaNhomHuong = "[7614]" });
                        listNhom2_2_2.Add(new M01BHSB_595_Model { STT_Str = "[7680]", HoTen = "[8254]", Phan = phan1, CapDo = 2.ToString(), MaNhomHuong = "[7614]" });
                        listNhom2_3.Add(new M01BHSB_595_Model { STT_Str = "[176]", HoTen = "[8348]", Phan = phan1, CapDo = 2.ToString() });
                        listNhom2_4.Add(new M01BHSB_595_Model { STT_Str = "[176]", HoTen = "[8450]", Phan = phan1, CapDo = 2.ToString(), MaNhomHuong = "[8584]" });
                        listNhom2_5.Add(new M01BHSB_595_Model { STT_Str = "[176]", HoTen = "[8596]", Phan = phan1, CapDo = 2.ToString(), MaNhomHuong = "[7606]", MaDieuKienHuong = "[1520]" });
                        // Rows of the first code without the condition code are split by SoCon: 1,
                        // 2, or anything else. A SoCon whose text doesn't parse as a byte counts
                        // as 1, so 300 counts as 1, while 0 parses and goes to the third sub-list.
                        foreach (M01BHSB_595_Model m in listPhatSinh.Where(x => x.MaNhomHuong == "[7606]" && x.MaDieuKienHuong != "[1520]"))
                        {
                            byte soCon;
                            if (!byte.TryParse(m.SoCon.ToString(), out soCon))
                            {
                                soCon = 1;
                            }
                            if (soCon == 1)
                            {
                                listNhom2_1_1.Add(m);
                            }
                            else if (soCon == 2)
                            {
                                listNhom2_1_2.Add(m);
                            }
                            else
                            {
                                listNhom2_1_3.Add(m);
                            }
                        }
                        // SoCCHoacThaiCL defaults to 0 when it doesn't parse. When the two counts
                        // match, the span between the claim dates decides the sub-list: 1 Jan to
                        // 15 Mar is 73 days, which is 60 or more, so the row goes to 2_2_1_2.
                        // Unequal counts go to 2_2_2. A date not in the parse format throws.
                        foreach (M01BHSB_595_Model m in listPhatSinh.Where(x => x.MaNhomHuong == "[7614]"))
                        {
                            byte soCon;
                            if (!byte.TryParse(m.SoCon.ToString(), out soCon))
                            {
                                soCon = 1;
                            }
                            byte soCCHoacThaiCL;
                            if (!byte.TryParse(m.SoCCHoacThaiCL.ToString(), out soCCHoacThaiCL))
                            {
                                soCCHoacThaiCL = 0;
                            }
                            if (soCon == soCCHoacThaiCL)
                            {
                                DateTime tuNgay = DateTime.ParseExact(m.TuNgay_TinhHuong, "[8704]", CultureInfo.InvariantCulture);
                                DateTime denNgay = DateTime.ParseExact(m.DenNgay_TinhHuong, "[8704]", CultureInfo.InvariantCulture);
                                TimeSpan soNgay = denNgay.Subtract(tuNgay);
                                if (soNgay.Days >= 60)
                                {
                                    listNhom2_2_1_2.Add(m);
                                }
                                else
                                {
                                    listNhom2_2_1_1.Add(m);
                                }
                            }
                            else
                            {
                                listNhom2_2_2.Add(m);
                            }
                        }
                        foreach (M01BHSB_595_Model m in listPhatSinh.Where(x => x.MaNhomHuong == "[7622]"))
                        {
                            listNhom2_3.Add(m);
                        }
                        foreach (M01BHSB_595_Model m in listPhatSinh.Where(x => x.MaNhomHuong == "[8584]"))
                        {
                            listNhom2_4.Add(m);
                        }
                        foreach (M01BHSB_595_Model m in listPhatSinh.Where(x => x.MaNhomHuong == "[7606]" && x.MaDieuKienHuong == "[1520]"))
                        {
                            listNhom2_5.Add(m);
                        }
                        // Assembly order: heading 2_1 with sorted 2_1_1 to 2_1_3, then heading 2_2
                        // with heading 2_2_1 and sorted 2_2_1_1 and 2_2_1_2, then sorted 2_2_2,
                        // then sorted 2_3, 2_4 and 2_5.
                        listNhom2_1.AddRange(SapXepDanhSach(listNhom2_1_1, true));
                        listNhom2_1.AddRange(SapXepDanhSach(listNhom2_1_2, true));
                        listNhom2_1.AddRange(SapXepDanhSach(listNhom2_1_3, true));
                        listNhom2.AddRange(listNhom2_1);
                        listNhom2_2_1.AddRange(SapXepDanhSach(listNhom2_2_1_1, true));
                        listNhom2_2_1.AddRange(SapXepDanhSach(listNhom2_2_1_2, true));
                        listNhom2_2.AddRange(listNhom2_2_1);
                        listNhom2_2.AddRange(SapXepDanhSach(listNhom2_2_2, true));
                        listNhom2.AddRange(listNhom2_2);
                        listNhom2.AddRange(SapXepDanhSach(listNhom2_3, true));
                        listNhom2.AddRange(SapXepDanhSach(listNhom2_4, true));
                        listNhom2.AddRange(SapXepDanhSach(listNhom2_5, true));
                    }
                }

                List<M01BHSB_595_Model> listNhom3 = new List<M01BHSB_595_Model>();
                List<M01BHSB_595_Model> listNhom3_1 = new List<M01BHSB_595_Model>();
                List<M01BHSB_595_Model> listNhom3_1_1 = new List<M01BHSB_595_Model>();
                List<M01BHSB_595_Model> listNhom3_1_2 = new List<M01BHSB_595_Model>();
                List<M01BHSB_595_Model> listNhom3_2 = new List<M01BHSB_595_Model>();
                // Group 3 splits rows without the condition code into one child and all other
                // counts. Rows with the condition code go under heading 3_2.
                if (item.Phan != null && item.Phan == phan1 && item.MaNhomHuong != null && item.MaNhomHuong == "[8728]")
                {
                    listNhom3_1.Add(new M01BHSB_595_Model { STT_Str = "[176]", HoTen = "[7630]", Phan = phan1, CapDo = 2.ToString(), MaNhomHuong = "[8728]" });
                    listNhom3_1_1.Add(new M01BHSB_595_Model { STT_Str = "[7680]", HoTen = "[8736]", Phan = phan1, CapDo = 2.ToString(), MaNhomHuong = "[8728]" });
                    listNhom3_1_2.Add(new M01BHSB_595_Model { STT_Str = "[7680]", HoTen = "[8770]", Phan = phan1, CapDo = 2.ToString(), MaNhomHuong = "[8728]" });
                    listNhom3_2.Add(new M01BHSB_595_Model { STT_Str = "[176]", HoTen = "[8826]", Phan = phan1, CapDo = 2.ToString(), MaNhomHuong = "[8728]" });
                    foreach (M01BHSB_595_Model m in listPhatSinh.Where(x => x.MaNhomHuong == "[8728]" && x.MaDieuKienHuong != "[1520]"))
                    {
                        byte soCon;
                        if (!byte.TryParse(m.SoCon.ToString(), out soCon))
                        {
                            soCon = 1;
                        }
                        if (soCon == 1)
                        {
                            listNhom3_1_1.Add(m);
                        }
                        else
                        {
                            listNhom3_1_2.Add(m);
                        }
                    }
                    foreach (M01BHSB_595_Model m in listPhatSinh.Where(x => x.MaNhomHuong == "[8728]" && x.MaDieuKienHuong == "[1520]"))
                    {
                        listNhom3_2.Add(m);
                    }
                    listNhom3_1.AddRange(SapXepDanhSach(listNhom3_1_1, true));
                    listNhom3_1.AddRange(SapXepDanhSach(listNhom3_1_2, true));
                    listNhom3.AddRange(listNhom3_1);
                    listNhom3.AddRange(SapXepDanhSach(listNhom3_2, true));
                }

                List<M01BHSB_595_Model> listNhom4 = new List<M01BHSB_595_Model>();
                List<M01BHSB_595_Model> listNhom4_1 = new List<M01BHSB_595_Model>();
                List<M01BHSB_595_Model> listNhom4_1_1 = new List<M01BHSB_595_Model>();
                List<M01BHSB_595_Model> listNhom4_1_2 = new List<M01BHSB_595_Model>();
                List<M01BHSB_595_Model> listNhom4_1_3 = new List<M01BHSB_595_Model>();
                List<M01BHSB_595_Model> listNhom4_2 = new List<M01BHSB_595_Model>();
                List<M01BHSB_595_Model> listNhom4_2_1 = new List<M01BHSB_595_Model>();
                List<M01BHSB_595_Model> listNhom4_2_1_1 = new List<M01BHSB_595_Model>();
                List<M01BHSB_595_Model> listNhom4_2_1_2 = new List<M01BHSB_595_Model>();
                List<M01BHSB_595_Model> listNhom4_2_2 = new List<M01BHSB_595_Model>();
                // Group 4: a count of 0 for SoCCHoacThaiCL sorts by SoCon (1, 2, other). A nonzero
                // count that differs from SoCon goes to 4_2_2. Equal counts split at 60 days.
                // 4_2_2 is appended as collected, without SapXepDanhSach.
                if (item.Phan != null && item.Phan == phan1 && item.MaNhomHuong != null && item.MaNhomHuong == "[8940]")
                {
                    listNhom4_1.Add(new M01BHSB_595_Model { STT_Str = "[176]", HoTen = "[7630]", Phan = phan1, CapDo = 2.ToString(), MaNhomHuong = "[8940]" });
                    listNhom4_1_1.Add(new M01BHSB_595_Model { STT_Str = "[7680]", HoTen = "[7686]", Phan = phan1, CapDo = 2.ToString(), MaNhomHuong = "[8940]" });
                    listNhom4_1_2.Add(new M01BHSB_595_Model { STT_Str = "[7680]", HoTen = "[7714]", Phan = phan1, CapDo = 2.ToString(), MaNhomHuong = "[8940]" });
                    listNhom4_1_3.Add(new M01BHSB_595_Model { STT_Str = "[7680]", HoTen = "[8950]", Phan = phan1, CapDo = 2.ToString(), MaNhomHuong = "[8940]" });
                    listNhom4_2.Add(new M01BHSB_595_Model { STT_Str = "[176]", HoTen = "[8996]", Phan = phan1, CapDo = 2.ToString(), MaNhomHuong = "[8940]" });
                    listNhom4_2_1.Add(new M01BHSB_595_Model { STT_Str = "[7680]", HoTen = "[9046]", Phan = phan1, CapDo = 2.ToString(), MaNhomHuong = "[8940]" });
                    listNhom4_2_1_1.Add(new M01BHSB_595_Model { STT_Str = "[8122]", HoTen = "[9140]", Phan = phan1, CapDo = 2.ToString(), MaNhomHuong = "[8940]" });
                    listNhom4_2_1_2.Add(new M01BHSB_595_Model { STT_Str = "[8122]", HoTen = "[9204]", Phan = phan1, CapDo = 2.ToString(), MaNhomHuong = "[8940]" });
                    listNhom4_2_2.Add(new M01BHSB_595_Model { STT_Str = "[7680]", HoTen = "[9280]", Phan = phan1, CapDo = 2.ToString(), MaNhomHuong = "[8940]" });
                    foreach (M01BHSB_595_Model m in listPhatSinh.Where(x => x.MaNhomHuong == "[8940]"))
                    {
                        byte soCCHoacThaiCL;
                        if (!byte.TryParse(m.SoCCHoacThaiCL.ToString(), out soCCHoacThaiCL))
                        {
                            soCCHoacThaiCL = 0;
                        }
                        byte soCon;
                        if (!byte.TryParse(m.SoCon.ToString(), out soCon))
                        {
                            soCon = 1;
                        }
                        if (soCCHoacThaiCL == 0)
                        {
                            if (soCon == 1)
                            {
                                listNhom4_1_1.Add(m);
                            }
                            else if (soCon == 2)
                            {
                                listNhom4_1_2.Add(m);
                            }
                            else
                            {
                                listNhom4_1_3.Add(m);
                            }
                        }
                        else if (soCon != soCCHoacThaiCL)
                        {
                            listNhom4_2_2.Add(m);
                        }
                        else
                        {
                            DateTime tuNgay = DateTime.ParseExact(m.TuNgay_TinhHuong, "[8704]", CultureInfo.InvariantCulture);
                            DateTime denNgay = DateTime.ParseExact(m.DenNgay_TinhHuong, "[8704]", CultureInfo.InvariantCulture);
                            TimeSpan soNgay = denNgay.Subtract(tuNgay);
                            if (soNgay.Days >= 60)
                            {
                                listNhom4_2_1_2.Add(m);
                            }
                            else
                            {
                                listNhom4_2_1_1.Add(m);
                            }
                        }
                    }
                    listNhom4_1.AddRange(SapXepDanhSach(listNhom4_1_1, true));
                    listNhom4_1.AddRange(SapXepDanhSach(listNhom4_1_2, true));
                    listNhom4_1.AddRange(SapXepDanhSach(listNhom4_1_3, true));
                    listNhom4.AddRange(listNhom4_1);
                    listNhom4_2_1.AddRange(SapXepDanhSach(listNhom4_2_1_1, true));
                    listNhom4_2_1.AddRange(SapXepDanhSach(listNhom4_2_1_2, true));
                    listNhom4_2.AddRange(listNhom4_2_1);
                    listNhom4_2.AddRange(listNhom4_2_2);
                    listNhom4.AddRange(listNhom4_2);
                }

                List<M01BHSB_595_Model> listNhom5 = new List<M01BHSB_595_Model>();
                List<M01BHSB_595_Model> listNhom5_1 = new List<M01BHSB_595_Model>();
                List<M01BHSB_595_Model> listNhom5_1_1 = new List<M01BHSB_595_Model>();
                List<M01BHSB_595_Model> listNhom5_1_2 = new List<M01BHSB_595_Model>();
                List<M01BHSB_595_Model> listNhom5_1_3 = new List<M01BHSB_595_Model>();
                List<M01BHSB_595_Model> listNhom5_2 = new List<M01BHSB_595_Model>();
                List<M01BHSB_595_Model> listNhom5_2_1 = new List<M01BHSB_595_Model>();
                List<M01BHSB_595_Model> listNhom5_2_1_1 = new List<M01BHSB_595_Model>();
                List<M01BHSB_595_Model> listNhom5_2_1_2 = new List<M01BHSB_595_Model>();
                List<M01BHSB_595_Model> listNhom5_2_2 = new List<M01BHSB_595_Model>();
                List<M01BHSB_595_Model> listNhom5_3 = new List<M01BHSB_595_Model>();
                List<M01BHSB_595_Model> listNhom5_4 = new List<M01BHSB_595_Model>();
                // Group 5 keeps the group-4 split only for rows with no assessment fee (null or
                // 0), no hospital and no disease code, and with both a conclusion date and a
                // reduction rate. Rows missing both the date and the rate go to 5_4. Rows with a
                // fee, hospital or disease go to 5_3. Rows with only one of date or rate go to
                // 5_4.
                if (item.Phan != null && item.Phan == phan1 && item.MaNhomHuong != null && item.MaNhomHuong == "[9404]")
                {
                    listNhom5_1.Add(new M01BHSB_595_Model { STT_Str = "[176]", HoTen = "[7630]", Phan = phan1, CapDo = 2.ToString(), MaNhomHuong = "[9404]" });
                    listNhom5_1_1.Add(new M01BHSB_595_Model { STT_Str = "[7680]", HoTen = "[9414]", Phan = phan1, CapDo = 2.ToString(), MaNhomHuong = "[9404]" });
                    listNhom5_1_2.Add(new M01BHSB_595_Model { STT_Str = "[7680]", HoTen = "[9442]", Phan = phan1, CapDo = 2.ToString(), MaNhomHuong = "[9404]" });
                    listNhom5_1_3.Add(new M01BHSB_595_Model { STT_Str = "[7680]", HoTen = "[9466]", Phan = phan1, CapDo = 2.ToString(), MaNhomHuong = "[9404]" });
                    listNhom5_2.Add(new M01BHSB_595_Model { STT_Str = "[176]", HoTen = "[7782]", Phan = phan1, CapDo = 2.ToString(), MaNhomHuong = "[9404]" });
                    listNhom5_2_1.Add(new M01BHSB_595_Model { STT_Str = "[7680]", HoTen = "[9512]", Phan = phan1, CapDo = 2.ToString(), MaNhomHuong = "[9404]" });
                    listNhom5_2_1_1.Add(new M01BHSB_595_Model { STT_Str = "[8122]", HoTen = "[8128]", Phan = phan1, CapDo = 2.ToString(), MaNhomHuong = "[9404]" });
                    listNhom5_2_1_2.Add(new M01BHSB_595_Model { STT_Str = "[8122]", HoTen = "[8184]", Phan = phan1, CapDo = 2.ToString(), MaNhomHuong = "[9404]" });
                    listNhom5_2_2.Add(new M01BHSB_595_Model { STT_Str = "[7680]", HoTen = "[8254]", Phan = phan1, CapDo = 2.ToString(), MaNhomHuong = "[9404]" });
                    listNhom5_3.Add(new M01BHSB_595_Model { STT_Str = "[176]", HoTen = "[9568]", Phan = phan1, CapDo = 2.ToString(), MaNhomHuong = "[9404]" });
                    listNhom5_4.Add(new M01BHSB_595_Model { STT_Str = "[176]", HoTen = "[9740]", Phan = phan1, CapDo = 2.ToString(), MaNhomHuong = "[9404]" });
                    foreach (M01BHSB_595_Model m in listPhatSinh.Where(x => x.MaNhomHuong == "[9404]"))
                    {
                        byte soCCHoacThaiCL;
                        if (!byte.TryParse(m.SoCCHoacThaiCL.ToString(), out soCCHoacThaiCL))
                        {
                            soCCHoacThaiCL = 0;
                        }
                        byte soCon;
                        if (!byte.TryParse(m.SoCon.ToString(), out soCon))
                        {
                            soCon = 1;
                        }
                        if ((!m.PhiGiamDinhYKhoa.HasValue || m.PhiGiamDinhYKhoa == 0d)
                            && string.IsNullOrEmpty(m.MaBenhVien) && string.IsNullOrEmpty(m.MaBenh)
                            && !string.IsNullOrEmpty(m.NgayKetLuan) && m.TyLeSuyGiam.HasValue)
                        {
                            if (soCCHoacThaiCL == 0)
                            {
                                if (soCon == 1)
                                {
                                    listNhom5_1_1.Add(m);
                                }
                                else if (soCon == 2)
                                {
                                    listNhom5_1_2.Add(m);
                                }
                                else
                                {
                                    listNhom5_1_3.Add(m);
                                }
                            }
                            else if (soCon != soCCHoacThaiCL)
                            {
                                listNhom5_2_2.Add(m);
                            }
                            else
                            {
                                DateTime tuNgay = DateTime.ParseExact(m.TuNgay_TinhHuong, "[8704]", CultureInfo.InvariantCulture);
                                DateTime denNgay = DateTime.ParseExact(m.DenNgay_TinhHuong, "[8704]", CultureInfo.InvariantCulture);
                                TimeSpan soNgay = denNgay.Subtract(tuNgay);
                                if (soNgay.Days >= 60)
                                {
                                    listNhom5_2_1_2.Add(m);
                                }
                                else
                                {
                                    listNhom5_2_1_1.Add(m);
                                }
                            }
                        }
                        else if (string.IsNullOrEmpty(m.NgayKetLuan) && !m.TyLeSuyGiam.HasValue)
                        {
                            listNhom5_4.Add(m);
                        }
                        else if (!((!m.PhiGiamDinhYKhoa.HasValue || m.PhiGiamDinhYKhoa == 0d)
                            && string.IsNullOrEmpty(m.MaBenhVien) && string.IsNullOrEmpty(m.MaBenh)))
                        {
                            listNhom5_3.Add(m);
                        }
                        else
                        {
                            listNhom5_4.Add(m);
                        }
                    }
                    listNhom5_1.AddRange(SapXepDanhSach(listNhom5_1_1, true));
                    listNhom5_1.AddRange(SapXepDanhSach(listNhom5_1_2, true));
                    listNhom5_1.AddRange(SapXepDanhSach(listNhom5_1_3, true));
                    listNhom5.AddRange(listNhom5_1);
                    listNhom5_2_1.AddRange(SapXepDanhSach(listNhom5_2_1_1, true));
                    listNhom5_2_1.AddRange(SapXepDanhSach(listNhom5_2_1_2, true));
                    listNhom5_2.AddRange(listNhom5_2_1);
                    listNhom5_2.AddRange(listNhom5_2_2);
                    listNhom5.AddRange(listNhom5_2);
                    listNhom5.AddRange(listNhom5_3);
                    listNhom5.AddRange(listNhom5_4);
                }

                List<M01BHSB_595_Model> listNhom6 = new List<M01BHSB_595_Model>();
                List<M01BHSB_595_Model> listNhom6_1 = new List<M01BHSB_595_Model>();
                List<M01BHSB_595_Model> listNhom6_2 = new List<M01BHSB_595_Model>();
                List<M01BHSB_595_Model> listNhom6_3 = new List<M01BHSB_595_Model>();
                List<M01BHSB_595_Model> listNhom6_4 = new List<M01BHSB_595_Model>();
                List<M01BHSB_595_Model> listNhom6_5 = new List<M01BHSB_595_Model>();
                // Group 6 splits by condition code and SoCon. With the code, 1 goes to 6_2 and 2
                // or more to 6_5. Without it, 1 goes to 6_1, 2 to 6_3, and 3 or more to 6_4. A
                // SoCon that parses as 0 fits no branch, so the row lands in no sub-list and is
                // not written.
                if (item.Phan != null && item.Phan == phan1 && item.MaNhomHuong != null && item.MaNhomHuong == "[9848]")
                {
                    listNhom6_1.Add(new M01BHSB_595_Model { STT_Str = "[176]", HoTen = "[7630]", Phan = phan1, CapDo = 2.ToString(), MaNhomHuong = "[9404]" });
                    listNhom6_2.Add(new M01BHSB_595_Model { STT_Str = "[176]", HoTen = "[9858]", Phan = phan1, CapDo = 2.ToString(), MaNhomHuong = "[9404]" });
                    listNhom6_3.Add(new M01BHSB_595_Model { STT_Str = "[176]", HoTen = "[7714]", Phan = phan1, CapDo = 2.ToString(), MaNhomHuong = "[9404]" });
                    listNhom6_4.Add(new M01BHSB_595_Model { STT_Str = "[176]", HoTen = "[8950]", Phan = phan1, CapDo = 2.ToString(), MaNhomHuong = "[9404]" });
                    listNhom6_5.Add(new M01BHSB_595_Model { STT_Str = "[176]", HoTen = "[9988]", Phan = phan1, CapDo = 2.ToString(), MaNhomHuong = "[9404]" });
                    foreach (M01BHSB_595_Model m in listPhatSinh.Where(x => x.MaNhomHuong == "[9848]"))
                    {
                        byte soCon;
                        if (!byte.TryParse(m.SoCon.ToString(), out soCon))
                        {
                            soCon = 1;
                        }
                        if (m.MaDieuKienHuong == "[1520]")
                        {
                            if (soCon == 1)
                            {
                                listNhom6_2.Add(m);
                            }
                            else if (soCon >= 2)
                            {
                                listNhom6_5.Add(m);
                            }
                        }
                        else
                        {
                            if (soCon == 1)
                            {
                                listNhom6_1.Add(m);
                            }
                            else if (soCon == 2)
                            {
                                listNhom6_3.Add(m);
                            }
                            else if (soCon >= 3)
                            {
                                listNhom6_4.Add(m);
                            }
                        }
                    }
                    listNhom6.AddRange(SapXepDanhSach(listNhom6_1, true));
                    listNhom6.AddRange(SapXepDanhSach(listNhom6_2, true));
                    listNhom6.AddRange(SapXepDanhSach(listNhom6_3, true));
                    listNhom6.AddRange(SapXepDanhSach(listNhom6_4, true));
                    listNhom6.AddRange(SapXepDanhSach(listNhom6_5, true));
                }

                List<M01BHSB_595_Model> listNhom7 = new List<M01BHSB_595_Model>();
                List<M01BHSB_595_Model> listNhom7_1 = new List<M01BHSB_595_Model>();
                List<M01BHSB_595_Model> listNhom7_2 = new List<M01BHSB_595_Model>();
                // Group 7 sorts by MaTuyenBenhVien against two codes. A row with any other value
                // is left out of the sheet.
                if (item.Phan != null && item.Phan == phan1 && item.MaNhomHuong != null && item.MaNhomHuong == "[10056]")
                {
                    listNhom7_1.Add(new M01BHSB_595_Model { STT_Str = "[176]", HoTen = "[10064]", Phan = phan1, CapDo = 2.ToString(), MaNhomHuong = "[10056]" });
                    listNhom7_2.Add(new M01BHSB_595_Model { STT_Str = "[176]", HoTen = "[10106]", Phan = phan1, CapDo = 2.ToString(), MaNhomHuong = "[10056]" });
                    foreach (M01BHSB_595_Model m in listPhatSinh.Where(x => x.MaNhomHuong == "[10056]"))
                    {
                        if (m.MaTuyenBenhVien == "[1520]")
                        {
                            listNhom7_1.Add(m);
                        }
                        else if (m.MaTuyenBenhVien == "[7096]")
                        {
                            listNhom7_2.Add(m);
                        }
                    }
                    listNhom7.AddRange(SapXepDanhSach(listNhom7_1, true));
                    listNhom7.AddRange(SapXepDanhSach(listNhom7_2, true));
                }

                // laNhomKhac stays true for any heading not matched below, including part-2
                // headings. Such a heading's new rows then go straight to part 1 through
                // SapXepDanhSach(…, false), with no sub-headings.
                bool laNhomKhac = true;
                if (item.Phan != null && item.Phan == phan1 && item.MaNhomHuong != null && item.MaNhomHuong == "[7228]")
                {
                    listPhan1.AddRange(listNhom1);
                    laNhomKhac = false;
                }
                if (item.Phan != null && item.Phan == phan1 && item.MaNhomHuong != null)
                {
                    if (item.MaNhomHuong == "[7606]" || item.MaNhomHuong == "[7614]" || item.MaNhomHuong == "[7622]")
                    {
                        listPhan1.AddRange(listNhom2);
                        laNhomKhac = false;
                    }
                }
                if (item.Phan != null && item.Phan == phan1 && item.MaNhomHuong != null && item.MaNhomHuong == "[8728]")
                {
                    listPhan1.AddRange(listNhom3);
                    laNhomKhac = false;
                }
                if (item.Phan != null && item.Phan == phan1 && item.MaNhomHuong != null && item.MaNhomHuong == "[8940]")
                {
                    listPhan1.AddRange(listNhom4);
                    laNhomKhac = false;
                }
                if (item.Phan != null && item.Phan == phan1 && item.MaNhomHuong != null && item.MaNhomHuong == "[9404]")
                {
                    listPhan1.AddRange(listNhom5);
                    laNhomKhac = false;
                }
                if (item.Phan != null && item.Phan == phan1 && item.MaNhomHuong != null && item.MaNhomHuong == "[9848]")
                {
                    listPhan1.AddRange(listNhom6);
                    laNhomKhac = false;
                }
                if (item.Phan != null && item.Phan == phan1 && item.MaNhomHuong != null && item.MaNhomHuong == "[10056]")
                {
                    listPhan1.AddRange(listNhom7);
                    laNhomKhac = false;
                }
                if (!listNhom.IsNullOrEmpty() && laNhomKhac)
                {
                    listPhan1.AddRange(SapXepDanhSach(listPhatSinh.ToList(), false));
                }
                // Adjustment rows, those with a non-empty LyDoDieuChinh, go to part 2 for every
                // heading that has rows, whatever its group.
                if (!listNhom.IsNullOrEmpty())
                {
                    listPhan2.AddRange(SapXepDanhSach(listNhom.Where(x => !string.IsNullOrEmpty(x.LyDoDieuChinh)).ToList(), false));
                }
            }
            // Part 1 is passed through DanhLaiSTT before writing. The part 2 start below depends
            // on the count it returns.
            listPhan1 = DanhLaiSTT(listPhan1);
            // Part 1 starts at index 13. Part 2 starts at 17 + count - 1, so with 10 part-1 rows
            // it starts at 26. Each call returns the path that the next call writes to.
            pathFileName = excelWrite.WriteList<M01BHSB_595_Model>(pathFileName, pathTemplate, listPhan1, teamplateExcel.DanhSachTeamplateExcel, 13, null, null);
            pathFileName = excelWrite.WriteList<M01BHSB_595_Model>(pathFileName, pathTemplate, listPhan2, teamplateExcelDieuChinh.DanhSachTeamplateExcel, 17 + listPhan1.Count() - 1, null, null);
            return pathFileName;
        }
    }
}
