/*
 * Builds a D03Excel layout for a D03-TS style report, made of header cells, an ordered list of
 * column keys and two image placements. Header cells are added only when LoadInfo returns a value.
 * They take the unit name, code and address from the arguments, the phone and tax code from that
 * stored info, a declaration date from dot_ke_khai, the current date with the province name, the
 * signer, and an object-type name looked up from master data. Column keys are indexed in insertion
 * order, and the images carry the barcode and signature paths as given.
 */
using FX.Core;
using JALRERO.Core595.DanhMuc;
using JALRERO.Core595.Domain.D03_TS;
using JALRERO.Service595;
using JALRERO.Utils;
using System.Runtime.CompilerServices;
using System;
using JALRERO.Core595.Model;
using JALRERO.Utils.Sign;

namespace JALRERO.Interfaces595.Model
{
	public partial class D03TS_Model_595_Service : BaseModel
	{
		/// <summary>
		/// NoInlining keeps this virtual method as its own call frame. The result is built fresh on
		/// every call, and nothing is stored on the instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual D03Excel TeamPlate_TNHS(string pathBarCode, string pathChuKy, string tenDonVi, string maDonVi, string diaChi, string nguoiKy, string tenTinhThanh)
		{
			D03TS_ThongTinKhac_595 d03TS_ThongTinKhac_ = null;
			// LoadInfo's result decides whether any header cell is written. A null result leaves
			// HeaDictonaryWriteExcels empty, while the column and image lists below are still
			// filled.
			object thongTinKhac = LoadInfo();
			D03Excel d03Excel = new D03Excel();
			if (thongTinKhac != null)
			{
				// This is a direct cast, so a non-null result of any other type throws
				// InvalidCastException here.
				d03TS_ThongTinKhac_ = (D03TS_ThongTinKhac_595)thongTinKhac;
				string textReplace = "";
				IdmLoaiDoiTuongService service = IoC.Resolve<IdmLoaiDoiTuongService>();
				// The lookup uses the LoaiDoiTuong code. When no record matches, textReplace stays
				// empty and the cell at column 1, row 8 is written as an empty string.
				dmLoaiDoiTuong masterData = service.GetByMa(d03TS_ThongTinKhac_.LoaiDoiTuong);
				if (masterData != null)
				{
					textReplace = masterData.ten;
				}
				d03Excel.HeaDictonaryWriteExcels.Add(new DictonaryWriteExcel
				{
					X = (CellExcel)0,
					Y = 2,
					Value = tenDonVi,
					ContainFormat = true,
				});
				d03Excel.HeaDictonaryWriteExcels.Add(new DictonaryWriteExcel
				{
					X = (CellExcel)0,
					Y = 3,
					Value = maDonVi,
					ContainFormat = true,
				});
				d03Excel.HeaDictonaryWriteExcels.Add(new DictonaryWriteExcel
				{
					X = (CellExcel)0,
					Y = 4,
					Value = (diaChi),
					ContainFormat = true,
				});
				// The day comes from the period's amnd_date, while the month and year come from
				// its thang and nam fields, so the line mixes two sources.
				d03Excel.HeaDictonaryWriteExcels.Add(new DictonaryWriteExcel
				{
					X = (CellExcel)3,
					Y = 6,
					Value = string.Format(" Kê khai ngày {0} tháng {1} năm {2}", dot_ke_khai.amnd_date.Day, dot_ke_khai.thang, dot_ke_khai.nam),
				});
				d03Excel.HeaDictonaryWriteExcels.Add(new DictonaryWriteExcel
				{
					X = (CellExcel)4,
					Y = 8,
					Value = d03TS_ThongTinKhac_.DienThoai,
					ContainFormat = true,
				});
				d03Excel.HeaDictonaryWriteExcels.Add(new DictonaryWriteExcel
				{
					X = (CellExcel)1,
					Y = 14,
					Value = d03TS_ThongTinKhac_.MaSoThueNguoiLaoDong,
					ContainFormat = true,
				});
				// Uses the machine clock at the time of the call, not any period date.
				d03Excel.HeaDictonaryWriteExcels.Add(new DictonaryWriteExcel
				{
					X = (CellExcel)10,
					Y = 15,
					Value = (string.Format("{0}, ngày {1} tháng {2} năm {3}", tenTinhThanh, DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year)),
				});
				d03Excel.HeaDictonaryWriteExcels.Add(new DictonaryWriteExcel
				{
					X = (CellExcel)10,
					Y = 21,
					Value = nguoiKy,
				});
				d03Excel.HeaDictonaryWriteExcels.Add(new DictonaryWriteExcel
				{
					X = (CellExcel)1,
					Y = 8,
					Value = (textReplace),
					ContainFormat = true,
				});
				d03Excel.HeaDictonaryWriteExcels.Add(new DictonaryWriteExcel
				{
					X = (CellExcel)1,
					Y = 23,
				});
			}

			// Each key comes from meD03TSLaoDongIndex.NameProperty applied to a property of
			// D03TS_LaoDong_595_HN_ModelExcel. The order of these fourteen Adds sets the Index
			// each entry gets below.
			d03Excel.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
			{
				Key = meD03TSLaoDongIndex.NameProperty((D03TS_LaoDong_595_HN_ModelExcel k) => k.STT_str)
			});
			d03Excel.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
			{
				Key = meD03TSLaoDongIndex.NameProperty((D03TS_LaoDong_595_HN_ModelExcel k) => k.HoTen)
			});
			d03Excel.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
			{
				Key = meD03TSLaoDongIndex.NameProperty((D03TS_LaoDong_595_HN_ModelExcel k) => k.MasoJALRERO)
			});
			d03Excel.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
			{
				Key = meD03TSLaoDongIndex.NameProperty((D03TS_LaoDong_595_HN_ModelExcel k) => k.NgaySinh)
			});
			d03Excel.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
			{
				Key = meD03TSLaoDongIndex.NameProperty((D03TS_LaoDong_595_HN_ModelExcel k) => k.GioiTinh__)
			});
			d03Excel.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
			{
				Key = meD03TSLaoDongIndex.NameProperty((D03TS_LaoDong_595_HN_ModelExcel k) => k.DiaChiKhaiSinh)
			});
			d03Excel.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
			{
				Key = meD03TSLaoDongIndex.NameProperty((D03TS_LaoDong_595_HN_ModelExcel k) => k.TenBenhVien)
			});
			d03Excel.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
			{
				Key = meD03TSLaoDongIndex.NameProperty((D03TS_LaoDong_595_HN_ModelExcel k) => k.SoBienLai)
			});
			d03Excel.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
			{
				Key = meD03TSLaoDongIndex.NameProperty((D03TS_LaoDong_595_HN_ModelExcel k) => k.NgayBienLai_)
			});
			d03Excel.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
			{
				Key = meD03TSLaoDongIndex.NameProperty((D03TS_LaoDong_595_HN_ModelExcel k) => k.TiendongHienThi)
			});
			d03Excel.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
			{
				Key = meD03TSLaoDongIndex.NameProperty((D03TS_LaoDong_595_HN_ModelExcel k) => k.TyleNSNN)
			});
			d03Excel.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
			{
				Key = meD03TSLaoDongIndex.NameProperty((D03TS_LaoDong_595_HN_ModelExcel k) => k.Sothang)
			});
			d03Excel.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
			{
				Key = meD03TSLaoDongIndex.NameProperty((D03TS_LaoDong_595_HN_ModelExcel k) => k.Tungay_)
			});
			d03Excel.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
			{
				Key = meD03TSLaoDongIndex.NameProperty((D03TS_LaoDong_595_HN_ModelExcel k) => k.Ghichu)
			});

			// Numbers the fourteen column entries 0 to 13 in the order they were added, e.g.
			// STT_str gets 0, HoTen 1 and Ghichu 13. Inserting a key in the middle shifts the
			// Index of every later entry.
			int inc = 0;
			foreach (var item in d03Excel.DanhSachTeamplateExcel)
			{
				item.Index = inc++;
			}

			// The barcode image is placed at column 9 with InRow 5 and no Y set, taking
			// pathBarCode unchanged.
			d03Excel.ImageExcel.Add(new ImageExcel()
			{
				X = (CellExcel)9,
				InRow = 5,
				TypeImage = LoaiImageExcel.BarCode.ToString(),
				Value = pathBarCode
			});
			// The signature image goes at column 0, with Y given as CellExcel 12 and InRow 1. This
			// entry and the barcode entry are added whether or not header info was found.
			d03Excel.ImageExcel.Add(new ImageExcel()
			{
				X = (CellExcel)0,
				Y = (CellExcel)12,

				InRow = 1,
				TypeImage = LoaiImageExcel.ChukyFake.ToString(),
				Value = pathChuKy
			});
			return d03Excel;
		}
	}
}
