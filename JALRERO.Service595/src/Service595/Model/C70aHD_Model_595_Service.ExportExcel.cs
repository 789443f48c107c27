/*
 * Fills the 70A-HD Excel template for the current declaration period and returns the path of the
 * written workbook, or an empty string when there are no rows. SaveAsAndRelease turns the template
 * path and the output name into the target path. Then the rows from LoadData get their
 * TenBenhDaiNgay filled from the lookup service. WriteHead writes the header cells, a barcode and
 * a signature image, and two WriteList calls write two row blocks into the same sheet. Both blocks
 * come from one pass over the group rows of GenerateTemplate. The second block's start row depends
 * on the first block's length, so the two WriteList calls must stay in this order.
 */
using JALRERO.Core595.Domain.C70aHD;
using JALRERO.Core595.Model;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using FX.Core;
using System;
using System.Collections.Generic;
using System.Linq;

namespace JALRERO.Service595.Model
{
    public partial class C70aHD_Model_595_Service: BaseModel
    {
        /// <summary>
        /// Reads dot_ke_khai for both the data load and the period label, so it must be set before
        /// the call. path is placed directly in front of the file name, so it needs its own
        /// trailing separator.
        /// </summary>
        public override string ExportExcel(string path, string pathBarCode,string pathChuKy, string tenDonVi, string maDonVi, string diaChi, string nguoiKy, string tenTinhThanh)
        {
            string fileSuffix = "";
            string pathTemplate = @"Template\595\70a.HD\70A-HD.xls";
            string nameSheet = "70A-HD"; // the template's sheet: a sheet name holds no backslash
            // The output name is NameToKhai when that is set, otherwise the template's relative
            // path, appended straight to path. The value returned at the next step becomes the
            // target for every later write.
            string result = string.Concat(path, "", NameToKhai ?? pathTemplate, fileSuffix);
            ExcelWrite excelWrite = new ExcelWrite();
            result = excelWrite.SaveAsAndRelease(result, string.Concat(pathTemplate, fileSuffix), "xls");
            // Because a non-empty ID is passed, LoadData gives each row a new Guid instead of its
            // stored ID. The rows here are only written out, so the stored IDs are not needed.
            List<C70aHD_595_Model> models = (List<C70aHD_595_Model>)LoadData(dot_ke_khai.ID, false);

            foreach (C70aHD_595_Model model in models)
            {
                // Rows without a code are left alone. A code with no match in the lookup service
                // is skipped, so TenBenhDaiNgay keeps whatever value it already had.
                if (!string.IsNullOrEmpty(model.MaBenhDaiNgay))
                {
                    if (IoC.Resolve<IdmBenhDaiNgayService>().LayTheoMa(model.MaBenhDaiNgay) == null)
                    {
                        continue;
                    }
                    model.TenBenhDaiNgay = IoC.Resolve<IdmBenhDaiNgayService>().LayTheoMa(model.MaBenhDaiNgay).ten;
                }
            }

            // With no rows the method stops before WriteHead or WriteList is called.
            if (models == null || models.Count <= 0)
            {
                return "";
            }

            #region ----------Ghi thông tin khác-------

            C70aHD_ThongTinKhac_595 thongTinKhacModels = (C70aHD_ThongTinKhac_595)LoadInfo();
            // Header cells use fixed template coordinates. Unit name, code and address go in
            // column A rows 2 to 4, and only the address wraps. The period label goes in A6, and
            // three filing details go across row 7 in columns B, D and H.
            List<DictonaryWriteExcel> listThongTinKhac = new List<DictonaryWriteExcel>();
            listThongTinKhac.Add(new DictonaryWriteExcel
            {
                Cell = CellExcel.A,
                Row = 2,
                Value = tenDonVi,
                Bold = true
            });
            listThongTinKhac.Add(new DictonaryWriteExcel
            {
                Cell = CellExcel.A,
                Row = 3,
                Value = maDonVi,
                Bold = true
            });
            listThongTinKhac.Add(new DictonaryWriteExcel
            {
                Cell = CellExcel.A,
                Row = 4,
                Value = thongTinKhacModels.DiaChi,
                Bold = true,
                WrapText = true
            });
            // The period label joins ma, thang and nam of dot_ke_khai in that order.
            string dotKeKhai = string.Concat(new object[] { "", dot_ke_khai.ma, "", dot_ke_khai.thang, "", dot_ke_khai.nam });
            listThongTinKhac.Add(new DictonaryWriteExcel
            {
                Cell = CellExcel.A,
                Row = 6,
                Value = dotKeKhai
            });
            listThongTinKhac.Add(new DictonaryWriteExcel
            {
                Cell = CellExcel.B,
                Row = 7,
                Value = thongTinKhacModels.MaHoSo_595,
                Bold = true
            });
            listThongTinKhac.Add(new DictonaryWriteExcel
            {
                Cell = CellExcel.D,
                Row = 7,
                Value = thongTinKhacModels.NgayNopHoSo,
                Bold = true
            });
            listThongTinKhac.Add(new DictonaryWriteExcel
            {
                Cell = CellExcel.H,
                Row = 7,
                Value = thongTinKhacModels.SoBienNhan,
                Bold = true
            });
            // H21 takes the province name followed by the day, month and year read from the clock
            // at export time.
            listThongTinKhac.Add(new DictonaryWriteExcel
            {
                Cell = CellExcel.H,
                Row = 21,
                Value = string.Concat(new object[] { tenTinhThanh, "", DateTime.Now.Day, "", DateTime.Now.Month, "", DateTime.Now.Year })
            });
            // Row 29 writes empty values into B and E and puts the signer's name in H.
            listThongTinKhac.Add(new DictonaryWriteExcel
            {
                Cell = CellExcel.B,
                Row = 29,
                Value = ""
            });
            listThongTinKhac.Add(new DictonaryWriteExcel
            {
                Cell = CellExcel.E,
                Row = 29,
                Value = ""
            });
            listThongTinKhac.Add(new DictonaryWriteExcel
            {
                Cell = CellExcel.H,
                Row = 29,
                Value = nguoiKy
            });
            #endregion

            // The barcode is anchored at E2. The signature image starts at A1 and spans to column
            // I.
            ImageExcel barCode = new ImageExcel
            {
                Cell = CellExcel.E,
                Row = 2,
                Type = LoaiImageExcel.BarCode.ToString(),
                Path = pathBarCode
            };
            ImageExcel chuKy = new ImageExcel
            {
                Cell = CellExcel.A,
                ToCell = CellExcel.I,
                Row = 1,
                Type = LoaiImageExcel.ChuKySo.ToString(),
                Path = pathChuKy
            };
            excelWrite.WriteHead(result, nameSheet, listThongTinKhac, barCode, chuKy, -1, null, false);

            TeamplateExcel templateChiTiet = new TeamplateExcel();
            // Detail columns carry no cell letter, only a key and the Index set in the loop below
            // from list order. For example, STT_Str gets 0 and GhichuStr gets 9, so inserting or
            // moving a key changes every later index.
            templateChiTiet.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { Key = _property_C70aHD_595_Model.NameProperty(x => x.STT_Str) });
            templateChiTiet.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { Key = _property_C70aHD_595_Model.NameProperty(x => x.HoTen) });
            templateChiTiet.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { Key = _property_C70aHD_595_Model.NameProperty(x => x.SoSoJALREROHienCo) });
            templateChiTiet.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { Key = _property_C70aHD_595_Model.NameProperty(x => x.TinhTrang_DKTinhHuong_Excel) });
            templateChiTiet.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { Key = _property_C70aHD_595_Model.NameProperty(x => x.ThoiDiem_DKTinhHuong) });
            templateChiTiet.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { Key = _property_C70aHD_595_Model.NameProperty(x => x.TuNgay_TinhHuong) });
            templateChiTiet.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { Key = _property_C70aHD_595_Model.NameProperty(x => x.DenNgay_TinhHuong) });
            templateChiTiet.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { Key = _property_C70aHD_595_Model.NameProperty(x => x.SoNgayDonViDeNghi) });
            templateChiTiet.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { Key = _property_C70aHD_595_Model.NameProperty(x => x.TenHinhThucNhanStr) });
            templateChiTiet.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { Key = _property_C70aHD_595_Model.NameProperty(x => x.GhichuStr) });

            int index = 0;
            foreach (DictonaryWriteExcel column in templateChiTiet.DanhSachTeamplateExcel)
            {
                column.Index = index++;
            }

            TeamplateExcel templateDieuChinh = new TeamplateExcel();
            templateDieuChinh.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
            {
                Key = _property_C70aHD_595_Model.NameProperty(x => x.STT_Str),
                Cell = CellExcel.A
            });
            templateDieuChinh.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
            {
                Key = _property_C70aHD_595_Model.NameProperty(x => x.HoTen),
                Cell = CellExcel.B
            });
            templateDieuChinh.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
            {
                Key = _property_C70aHD_595_Model.NameProperty(x => x.SoSoJALREROHienCo),
                Cell = CellExcel.C
            });
            templateDieuChinh.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
            {
                Key = _property_C70aHD_595_Model.NameProperty(x => x.DotBoSung),
                Cell = CellExcel.D
            });
            templateDieuChinh.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
            {
                Key = _property_C70aHD_595_Model.NameProperty(x => x.DienGiaiNoiDung),
                Cell = CellExcel.E,
                ToCell = CellExcel.F,
                Merge = true
            });
            templateDieuChinh.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
            {
                Key = _property_C70aHD_595_Model.NameProperty(x => x.LyDo),
                Cell = CellExcel.G,
                ToCell = CellExcel.H,
                Merge = true
            });
            templateDieuChinh.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
            {
                Key = _property_C70aHD_595_Model.NameProperty(x => x.TenHinhThucNhanStr),
                Cell = CellExcel.I
            });
            templateDieuChinh.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
            {
                Key = _property_C70aHD_595_Model.NameProperty(x => x.GhichuStr),
                Cell = CellExcel.J
            });

            // Each row from GenerateTemplate starts a group and is added to both blocks, even when
            // no data row matches it.
            List<C70aHD_595_Model> TongCongList = GenerateTemplate();
            List<C70aHD_595_Model> listChiTiet = new List<C70aHD_595_Model>();
            List<C70aHD_595_Model> listDieuChinh = new List<C70aHD_595_Model>();
            IoC.Resolve<IdmNhomHuongService>().GetAll();
            IoC.Resolve<IdmBenhDaiNgayService>().GetAll();
            IoC.Resolve<IdmTuyenBenhVienService>().GetAll();
            IoC.Resolve<IdmDieuKienLamViecService>().GetAll();

            foreach (var item in TongCongList)
            {
                listChiTiet.Add(item);
                listDieuChinh.Add(item);
                // A data row joins a group only when IdChucDanh, IdLoaiNguoiLaoDong and
                // IdNhomNguyenNhanHuongSS all match.
                IEnumerable<C70aHD_595_Model> itemdines = models.Where(x => x.IdChucDanh == item.IdChucDanh
                    && x.IdLoaiNguoiLaoDong == item.IdLoaiNguoiLaoDong
                    && x.IdNhomNguyenNhanHuongSS == item.IdNhomNguyenNhanHuongSS);
                if (System.Utils.IsNullOrEmpty(itemdines))
                {
                    continue;
                }
                // Rows with a null XacNhanBoPhan go to the detail block and the rest to the
                // adjustment block, and each block gets an empty spacer model after the group.
                // Example: a group with three matches, two of them without XacNhanBoPhan, adds
                // header, 2 rows and spacer (4) to the detail block and header, 1 row and spacer
                // (3) to the other block.
                listChiTiet.AddRange(itemdines.Where(x => x.XacNhanBoPhan == null));
                listChiTiet.Add(new C70aHD_595_Model());
                listDieuChinh.AddRange(itemdines.Where(x => x.XacNhanBoPhan != null));
                listDieuChinh.Add(new C70aHD_595_Model());
            }

            // Detail rows start at sheet row 13.
            result = excelWrite.WriteList(result, nameSheet, listChiTiet, templateChiTiet.DanhSachTeamplateExcel, 13, null, null);
            // The adjustment block starts at 18 plus the detail count minus one, so 6 detail rows
            // put it at row 23. Each WriteList result is the path used afterwards.
            result = excelWrite.WriteList(result, nameSheet, listDieuChinh, templateDieuChinh.DanhSachTeamplateExcel, 18 + listChiTiet.Count() - 1, null, null);
            return result;
        }
    }
}
