/*
 * Writes the C70aHD export to an .xlsx workbook built from the "C70aHD_HN" template. ExportExcel
 * loads the batch's records with LoadData and the account details with LoadInfo, and fills the
 * header cells and images of sheet "C70aHD". It then writes two grouped tables on that sheet: rows
 * with LoaiDeNghi "1" in the first and "2" in the second. Grouping follows the header rows
 * returned by GenerateTemplate. The same records are also split by LoaiCheDo onto the BAOOM,
 * THAISAN and DUONGSUC sheets, using column layouts from the three Teamplate_ builders. Each
 * builder numbers its columns from zero in the order they are added.
 */
using JALRERO.Utils;
using JALRERO.Utils.Sign;
using FX.Core;
using NHibernate;
using NHibernate.Criterion;
using System;
using System.Collections.Generic;
using System.Linq;

namespace JALRERO.Service595.Model
{
    public partial class C70aHD_Model_595_HNService : C70aHD_Model_595_Service
    {
        public C70aHD_Model_595_HNService()
        {
        }

        /// <summary>
        /// Forwards the batch to the base constructor. ExportExcel uses the inherited dot_ke_khai
        /// for its ID, ten, thang and nam.
        /// </summary>
        public C70aHD_Model_595_HNService(JALRERO.Core595.Domain.tkDotKeKhai tkDotKeKhai) : base(tkDotKeKhai)
        {
        }

        #region Property
        private Interfaces595.ItkC70aHD_595Service _tkC70aHD_595Service;

        private PropertyDefault<Core595.Domain.C70aHD.C70aHD_ThongTinKhac_595> thongtinkhac = new PropertyDefault<Core595.Domain.C70aHD.C70aHD_ThongTinKhac_595>() { };

        /// <summary>
        /// model is only used for its NameProperty call. The result for each member lambda is
        /// stored as a column's NameProperty, so renaming a model property updates the column
        /// mappings with it.
        /// </summary>
        private PropertyDefault<Core595.Model.C70aHD_595_Model> model = new PropertyDefault<Core595.Model.C70aHD_595_Model>() { };
        #endregion Property
        #region Excel
        public override string ExportExcel(string path, string pathBarCode, string pathChuKy,
        string tenDonVi, string maDonVi, string diaChi, string nguoiKy, string tenTinhThanh)
        {
            var duoiFile = ".xlsx";
            // The output file name is NameToKhai, or "C70aHD" when that is null. For example, path
            // "D:\out" with no NameToKhai gives "D:\out\C70aHD.xlsx".
            var kq = path + "\\" + (NameToKhai ?? "C70aHD") + duoiFile;

            var excelWrite = new Frm.Utils.ExcelWrite();
            // kq is replaced by the path CreateTeamplate returns, and every later write targets
            // that path.
            kq = excelWrite.CreateTeamplate(kq, "C70aHD_HN" + duoiFile, "Teamplate");

            var danh_sach = (List<Core595.Model.C70aHD_595_Model>)LoadData(dot_ke_khai.ID, false);
            // With no records the method returns an empty string instead of a path.
            if (danh_sach == null || danh_sach.Count <= 0)
            {
                return "";
            }
            var sheetName = "C70aHD";
            var thong_tin = (Core595.Domain.C70aHD.C70aHD_ThongTinKhac_595)LoadInfo();

            // Header cells: unit name, code and address in column A rows 2 to 4 (the address
            // wraps), the batch label in row 6, and the account number and branch from LoadInfo at
            // D7 and H7.
            var hoso = new List<DictonaryWriteExcel>();
            hoso.Add(new DictonaryWriteExcel
            {
                CellIndex = CellExcel.A,
                RowIndex = 2,
                Value = tenDonVi,
                LayTeamplate = true
            });
            hoso.Add(new DictonaryWriteExcel
            {
                CellIndex = CellExcel.A,
                RowIndex = 3,
                Value = maDonVi,
                LayTeamplate = true
            });
            hoso.Add(new DictonaryWriteExcel
            {
                CellIndex = CellExcel.A,
                RowIndex = 4,
                Value = diaChi,
                LayTeamplate = true,
                WrapText = true
            });
            // The label joins the batch fields. With ten "A" and thang 3 it reads "KE_KHAI_A tháng
            // 3 năm " followed by nam.
            var dotKeKhai = $"{"KE_KHAI_"}{dot_ke_khai.ten}{" tháng "}{dot_ke_khai.thang}{" năm "}{dot_ke_khai.nam}";
            hoso.Add(new DictonaryWriteExcel
            {
                CellIndex = CellExcel.A,
                RowIndex = 6,
                Value = dotKeKhai
            });
            hoso.Add(new DictonaryWriteExcel
            {
                CellIndex = CellExcel.D,
                RowIndex = 7,
                Value = thong_tin.SoTaiKhoan,
                LayTeamplate = true
            });
            hoso.Add(new DictonaryWriteExcel
            {
                CellIndex = CellExcel.H,
                RowIndex = 7,
                Value = thong_tin.ChiNhanh,
                LayTeamplate = true
            });
            // The place-and-date line at H21 uses the current clock at export time, not any date
            // from the batch.
            hoso.Add(new DictonaryWriteExcel
            {
                CellIndex = CellExcel.H,
                RowIndex = 21,
                Value = $"{tenTinhThanh}{", ngày "}{DateTime.Now.Day}{" tháng "}{DateTime.Now.Month}{" năm "}{DateTime.Now.Year}"
            });
            // Row 29 gets empty strings in B and E and the signer's name in H.
            hoso.Add(new DictonaryWriteExcel
            {
                CellIndex = CellExcel.B,
                RowIndex = 29,
                Value = ""
            });
            hoso.Add(new DictonaryWriteExcel
            {
                CellIndex = CellExcel.E,
                RowIndex = 29,
                Value = ""
            });
            hoso.Add(new DictonaryWriteExcel
            {
                CellIndex = CellExcel.H,
                RowIndex = 29,
                Value = nguoiKy
            });

            var hinhanh = new ImageExcel
            {
                CellIndexStart = CellExcel.E,
                RowIndexStart = 2,
                Name = LoaiImageExcel.Barcode.ToString(),
                PathImage = pathBarCode
            };
            var chuKy = new ImageExcel
            {
                CellIndexStart = CellExcel.A,
                CellIndexEnd = CellExcel.I,
                RowIndexStart = 1,
                Name = LoaiImageExcel.ChuKy.ToString(),
                PathImage = pathChuKy
            };

            excelWrite.WriteHead(kq, sheetName, hoso, hinhanh, chuKy, -1, null, false);

            // List layout for the first table. Its columns carry no letter; position comes from
            // _CellIndex, which the loop below sets 0 to 9 in the order added.
            var tk_danh_sach = new TeamplateExcel();
            tk_danh_sach.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.STT_Str) });
            tk_danh_sach.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.HoTen) });
            tk_danh_sach.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.SoSoJALREROHienCo) });
            tk_danh_sach.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.TinhTrang_DKTinhHuong) });
            tk_danh_sach.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.ThoiDiem_DKTinhHuong) });
            tk_danh_sach.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.TuNgayBacSi) });
            tk_danh_sach.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.DenNgayBacSi) });
            tk_danh_sach.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.SoNgayDonViDeNghi) });
            tk_danh_sach.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.TenHinhThucNhan) });
            tk_danh_sach.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.Ghichu) });

            // Because indexes follow insertion order, adding or removing a column shifts every
            // column after it.
            var sttCell = 0;
            foreach (var item in tk_danh_sach.DanhSachTeamplateExcel)
                item._CellIndex = sttCell++;

            // The second table uses fixed letters A to J instead. E:F and G:H are merged, so the
            // explanation and reason fields each span two cells.
            var tk_chi_tiet = new TeamplateExcel();
            tk_chi_tiet.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { CellIndex = CellExcel.A, NameProperty = model.NameProperty(t => t.STT_Str) });
            tk_chi_tiet.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { CellIndex = CellExcel.B, NameProperty = model.NameProperty(t => t.HoTen) });
            tk_chi_tiet.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { CellIndex = CellExcel.C, NameProperty = model.NameProperty(t => t.SoSoJALREROHienCo) });
            tk_chi_tiet.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { CellIndex = CellExcel.D, NameProperty = model.NameProperty(t => t.DotBoSung) });
            tk_chi_tiet.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { CellIndex = CellExcel.E, NameProperty = model.NameProperty(t => t.DienGiaiNoiDung), ToCellIndex = CellExcel.F, Merge = true });
            tk_chi_tiet.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { CellIndex = CellExcel.G, NameProperty = model.NameProperty(t => t.LyDo), ToCellIndex = CellExcel.H, Merge = true });
            tk_chi_tiet.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { CellIndex = CellExcel.I, NameProperty = model.NameProperty(t => t.TenHinhThucNhan) });
            tk_chi_tiet.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { CellIndex = CellExcel.J, NameProperty = model.NameProperty(t => t.Ghichu) });

            // GenerateTemplate supplies the group header rows. Each one carries a comma-separated
            // LoaiDeNghi list, a comma-separated MaNhomHuong list and one LoaiCheDo.
            var danh_sach_mau = GenerateTemplate();

            var ds_ke_khai = new List<Core595.Model.C70aHD_595_Model>();
            var ds_chi_tiet = new List<Core595.Model.C70aHD_595_Model>();
            var ds_om_dau = new List<Core595.Model.C70aHD_595_Model>();
            var ds_thai_san = new List<Core595.Model.C70aHD_595_Model>();
            var ds_duong_suc = new List<Core595.Model.C70aHD_595_Model>();

            // MaDonVi is filled on every record because it is the first column of the BAOOM,
            // THAISAN and DUONGSUC layouts.
            foreach (var item in danh_sach)
                item.MaDonVi = maDonVi;

            foreach (var mau in danh_sach_mau)
            {
                // Each header row goes into both tables even when no record falls under it, so
                // every group heading appears in the workbook.
                ds_ke_khai.Add(mau);
                ds_chi_tiet.Add(mau);
                // A record belongs to a group when its LoaiDeNghi is in the header's list, its
                // LoaiCheDo is equal, and its MaNhomHuong is in the header's list. For example,
                // header "1,2" / "A,B" takes a record with LoaiDeNghi "2" and MaNhomHuong "B". A
                // record that fits several headers is listed under each one.
                var ds_loc = danh_sach.Where(e => mau.LoaiDeNghi.Split(new char[] { ',' }).Contains(e.LoaiDeNghi)
                    && e.LoaiCheDo == mau.LoaiCheDo
                    && mau.MaNhomHuong.Split(new char[] { ',' }).Contains(e.MaNhomHuong));
                // A group with no records gets only its header row. The blank spacer row is
                // skipped.
                if (System.Utils.IsNullOrEmpty(ds_loc))
                    continue;

                // Within a group, requests of type "1" go to the first table and type "2" to the
                // second. Each group is followed by one empty model used as a blank separator row.
                ds_ke_khai.AddRange(ds_loc.Where(s => s.LoaiDeNghi == "1"));
                ds_ke_khai.Add(new Core595.Model.C70aHD_595_Model());
                ds_chi_tiet.AddRange(ds_loc.Where(s => s.LoaiDeNghi == "2"));
                ds_chi_tiet.Add(new Core595.Model.C70aHD_595_Model());
                // The per-regime lists gather records across all groups, split by LoaiCheDo: "1"
                // for BAOOM, "2" for THAISAN and "3" for DUONGSUC.
                ds_om_dau.AddRange(ds_loc.Where(s => s.LoaiCheDo == "1"));
                ds_thai_san.AddRange(ds_loc.Where(s => s.LoaiCheDo == "2"));
                ds_duong_suc.AddRange(ds_loc.Where(s => s.LoaiCheDo == "3"));
            }

            // The first table starts at row 13.
            kq = excelWrite.WriteList(kq, sheetName, ds_ke_khai, tk_danh_sach.DanhSachTeamplateExcel, 13, null, null);
            // The second table's start row grows with the first table's length, 18 +
            // ds_ke_khai.Count - 1. With 5 rows in ds_ke_khai it starts at row 22.
            kq = excelWrite.WriteList(kq, sheetName, ds_chi_tiet, tk_chi_tiet.DanhSachTeamplateExcel, 18 + ds_ke_khai.Count() - 1, null, null);

            // Kết xuất ốm đau
            if (ds_om_dau.Count > 0)
            {
                var tk_om_dau = Teamplate_Omdau();
                // The sheet's barcode and signature come from the TeamplateExcel that
                // Teamplate_Omdau returns. That builder does not assign them.
                kq = excelWrite.WriteList(kq, "BAOOM", ds_om_dau, tk_om_dau.DanhSachTeamplateExcel, 2, tk_om_dau.Barcode, tk_om_dau.ChuKy);
            }
            // kết xuất Thai sản
            if (ds_thai_san.Count > 0)
            {
                var tk_thai_san = Teamplate_Thaisan();
                kq = excelWrite.WriteList(kq, "THAISAN", ds_thai_san, tk_thai_san.DanhSachTeamplateExcel, 2, tk_thai_san.Barcode, tk_thai_san.ChuKy);
            }
            // kết xuất Dưỡng sức
            if (ds_duong_suc.Count > 0)
            {
                var tk_duong_suc = Teamplate_Duongsuc();
                kq = excelWrite.WriteList(kq, "DUONGSUC", ds_duong_suc, tk_duong_suc.DanhSachTeamplateExcel, 2, tk_duong_suc.Barcode, tk_duong_suc.ChuKy);
            }
            return kq;
        }
        #endregion Excel

        #region Teamplate Ốm đau
        /// <summary>
        /// Column layout for the BAOOM sheet: 22 columns. It opens with unit code, STT, group,
        /// insurance book number, ID number and name, and ends with the same seven payment and
        /// approval columns as the other regime layouts. This layout uses STT and HinhThucNhan,
        /// while the main sheet uses STT_Str and TenHinhThucNhan.
        /// </summary>
        public TeamplateExcel Teamplate_Omdau()
        {
            var tk = new TeamplateExcel();

            var sttCell = 0;
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.MaDonVi) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.STT) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.MaNhomHuong) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.SoSoJALREROHienCo) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.SoCMND) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.HoTen) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.DieuKienLamViec) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.TuyenBenhVien) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.TuNgayBacSi) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.DenNgayBacSi) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.NgaySinhCon) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.SoCon) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.MaBenhDaiNgay) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.SoNgayDonViDeNghi) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.NgayNghiTuan) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.DotBoSung) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.DuyetSai) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.HinhThucNhan) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.SoTaiKhoan) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.TenChuTaiKhoan) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.MaNganHang) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.MaNhanVien) });

            // The zero-based indexes follow insertion order, so the sequence of Add calls above is
            // the column order on the sheet.
            sttCell = 0;
            foreach (var item in tk.DanhSachTeamplateExcel)
                item._CellIndex = sttCell++;
            return tk;
        }
        #endregion Teamplate Ốm đau

        #region Teamplate Dưỡng sức
        /// <summary>
        /// Column layout for the DUONGSUC sheet: 17 columns. Between the shared opening six and
        /// closing seven it adds assessment date, impairment rate, requested days and start date.
        /// </summary>
        public TeamplateExcel Teamplate_Duongsuc()
        {
            var tk = new TeamplateExcel();
            var sttCell = 0;

            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.MaDonVi) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.STT) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.MaNhomHuong) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.SoSoJALREROHienCo) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.SoCMND) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.HoTen) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.NgayGiamDinh) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.TyLeSuyGiam) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.SoNgayDonViDeNghi) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.TuNgayDonViDeNghi) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.DotBoSung) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.DuyetSai) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.HinhThucNhan) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.SoTaiKhoan) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.TenChuTaiKhoan) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.MaNganHang) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.MaNhanVien) });

            sttCell = 0;
            // Indexes are assigned in insertion order, as in the other layouts.
            foreach (var item in tk.DanhSachTeamplateExcel)
                item._CellIndex = sttCell++;
            return tk;
        }
        #endregion Teamplate Dưỡng sức

        #region Teamplate Thai sản
        /// <summary>
        /// Column layout for the THAISAN sheet: 30 columns, the widest of the three. It adds the
        /// birth, pregnancy, adoption and spouse fields between the shared opening and closing
        /// columns.
        /// </summary>
        public TeamplateExcel Teamplate_Thaisan()
        {
            var tk = new TeamplateExcel();
            var sttCell = 0;

            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.MaDonVi) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.STT) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.MaNhomHuong) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.SoSoJALREROHienCo) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.SoCMND) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.HoTen) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.TuNgayBacSi) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.DenNgayBacSi) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.NgaySinhCon) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.SoCon) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.DieuKienKhamThai) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.BienPhapKHHGD) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.TuoiThai) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.DieuKienSinhCon) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.NghiDuongThai) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.ChaNghiChamCon) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.NgayNhanNuoi) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.NgayDiLamThucTe) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.NgayConChet) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.SoBHXHNND) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.PhauThuatThai32) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.SoNgayDonViDeNghi) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.NgayNghiTuan) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.DotBoSung) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.DuyetSai) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.HinhThucNhan) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.SoTaiKhoan) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.TenChuTaiKhoan) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.MaNganHang) });
            tk.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = model.NameProperty(t => t.MaNhanVien) });

            sttCell = 0;
            // The zero-based positions follow the order of the Add calls, so inserting a column
            // moves every column after it on the THAISAN sheet.
            foreach (var item in tk.DanhSachTeamplateExcel)
                item._CellIndex = sttCell++;
            return tk;
        }
        #endregion Teamplate Thai sản
    }
}
