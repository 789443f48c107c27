/*
 * Builds the header cells, list columns and images for the TNHS Excel report of the current batch.
 * Header values sit at fixed cells and rows. The insurance office address comes from the batch's
 * info row via LoadInfo. List columns are indexed from zero in the order they are added.
 */
using JALRERO.Core595.Domain.D05_TS;
using JALRERO.Core595.Model;
using JALRERO.Service595;
using DataObject;
using System;

namespace JALRERO.Interfaces595.Model
{
    public partial class D05TS_Model_595_Service : BaseModel
    {
        /// <summary>
        /// Turns property lambdas of D05TS_LaoDong_595_Model into the names the list columns bind
        /// to.
        /// </summary>
        private PropertyDefault<D05TS_LaoDong_595_Model> dinhDanhLaoDong = new PropertyDefault<D05TS_LaoDong_595_Model>();

        public D05Excel TeamPlate_TNHS(string pathBarCode, string pathChuKy, string tenDonVi, string maDonVi, string diaChi, string nguoiKy, string tenTinhThanh)
        {
            // Reads the stored info of the batch, or a blank one, so dot_ke_khai must be set
            // before this call.
            D05TS_ThongTinKhac_595 dinhDanhChung = (D05TS_ThongTinKhac_595)LoadInfo();
            D05Excel d05Excel = new D05Excel();

            {
                //các đơn vị
                d05Excel.TenDonVi = new DictonaryWriteExcel { Cell = CellExcel.A, Row = 2, Value = tenDonVi, Merge = true };
                // Unit name, code and address fill column A of rows 2 to 4, each as a merged cell.
                d05Excel.MaDonVi = new DictonaryWriteExcel { Cell = CellExcel.A, Row = 3, Value = maDonVi, Merge = true };
                d05Excel.DiaChi = new DictonaryWriteExcel { Cell = CellExcel.A, Row = 4, Value = diaChi, Merge = true };
            }
            {
                d05Excel.DiaChiCQBHXH = new DictonaryWriteExcel { Cell = CellExcel.B, Row = 12, Value = dinhDanhChung.DiaChiCuaCQBHXH(), Merge = true };
                // The date text is built from the local clock at call time, with no zero padding.
                // For example, day 5 of month 3 gives "ngày 5 tháng 3" after the province name.
                d05Excel.NgayThang = new DictonaryWriteExcel { Cell = CellExcel.H, Row = 12, Value = tenTinhThanh + ", ngày " + DateTime.Now.Day + " tháng " + DateTime.Now.Month + " năm " + DateTime.Now.Year };
                d05Excel.NguoiKy = new DictonaryWriteExcel { Cell = CellExcel.H, Row = 18, Value = nguoiKy };
                // The signing line gets a position but no value.
                d05Excel.DongKy = new DictonaryWriteExcel { Cell = CellExcel.B, Row = 19 };
            }

            d05Excel.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = dinhDanhLaoDong.NameProperty(p => p.STT_str) });
            d05Excel.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = dinhDanhLaoDong.NameProperty(p => p.HoTen) });
            d05Excel.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = dinhDanhLaoDong.NameProperty(p => p.MasoJALRERO) });
            d05Excel.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = dinhDanhLaoDong.NameProperty(p => p.MucTien) });
            d05Excel.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = dinhDanhLaoDong.NameProperty(p => p.Sothang) });
            d05Excel.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = dinhDanhLaoDong.NameProperty(p => p.TuThang) });
            d05Excel.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = dinhDanhLaoDong.NameProperty(p => p.Tongtien) });
            d05Excel.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = dinhDanhLaoDong.NameProperty(p => p.TienTudong) });
            d05Excel.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = dinhDanhLaoDong.NameProperty(p => p.TienHotro) });
            d05Excel.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = dinhDanhLaoDong.NameProperty(p => p.Ghichu) });

            // Indexes run 0 to 9, so STT_str is column 0 and Ghichu is column 9.
            var stt = 0;
            foreach (var item in d05Excel.DanhSachTeamplateExcel)
            {
                item.Index = stt++;
            }

            // The barcode image is placed at H5, beside the unit header block.
            d05Excel.Barcode = new ImageExcel { Cell = CellExcel.H, Row = 5, Type = LoaiImageExcel.BarCode.ToString(), Path = pathBarCode };
            // The signature image spans columns A to M on row 1.
            d05Excel.ChuKy = new ImageExcel { Cell = CellExcel.A, ToCell = CellExcel.M, Row = 1, Type = LoaiImageExcel.ChuKy.ToString(), Path = pathChuKy };
            return d05Excel;
        }
    }
}
