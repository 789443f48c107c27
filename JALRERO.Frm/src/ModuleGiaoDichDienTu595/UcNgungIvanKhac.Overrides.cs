/*
 * Overrides of the base registration hooks for this control. ValidateData checks the listed input
 * controls against their allowed character classes. ThongBaoDangKy and ThongBaoHoanTat show the
 * confirmation and result messages, and GetFile gives the output path. CreateXMLDangKy copies form
 * values both into hoso.THONGTINGUOINEND02SLDK and into the shared _dangkyDichvu record, stamps
 * several dates from DateTime.Now, names the file from the unit code, the date and "D02-TS", and
 * then writes the Hoso XML.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JALRERO.Core595.XML.Ngung;
using JALRERO.Data.Validate;
using JALRERO.Utils;
using JALRERO.Core595.Model;
using JALRERO.Utils.XML;
using DataObject;

namespace JALRERO.Frm.ModuleGiaoDichDienTu595
{
	public partial class UcNgungIvanKhac : UcDangKyBase
	{
		/// <summary>
		/// Returns true only when ValidateHighlight.TextBox accepts the whole dictionary. Any
		/// exception is shown in a message box and counts as a failed validation. Each control is
		/// paired with a flags value, so Alphabet | Numeric allows both classes, while txtQuocTich
		/// allows Numeric only.
		/// </summary>
		protected override bool ValidateData()
		{
			try
			{
				bool result = false;
				IDictionary<Control, InputType> dict = new Dictionary<Control, InputType>()
				{
					{ jXFUdACDqC, InputType.Alphabet | InputType.Numeric },
					{ O86UGTwCPR, InputType.Alphabet | InputType.Numeric },
					{ txtMaQuanHe, InputType.Alphabet | InputType.Numeric },
					{ cboDoiTuong, InputType.Alphabet | InputType.Numeric },
					{ txtMaThe, InputType.Alphabet | InputType.Numeric },
					{ txtHoTen, InputType.Alphabet | InputType.Numeric },
					{ txtSoCMND, InputType.Alphabet | InputType.Numeric },
					{ dtNgayCap, InputType.Alphabet | InputType.Numeric },
					{ dtNgayThang, InputType.Alphabet | InputType.Numeric },
					{ txtMaQuyMo, InputType.Alphabet | InputType.Numeric },
					{ txtMaTinhCap, InputType.Alphabet | InputType.Numeric },
					{ txtMaKhuVuc, InputType.Alphabet | InputType.Numeric },
					{ txtQuocTich, InputType.Numeric },
				};

				if (ValidateHighlight.TextBox(dict, true))
				{
					result = true;
				}
				return result;
			}
			catch (Exception ex)
			{
				ShowLogWinForm.ShowException_MessageBox(ex, false, "");
				return false;
			}
		}

		protected override DialogResult ThongBaoDangKy()
		{
			// The user's Yes/No answer goes back to the caller unchanged.
			return ZMessageNotify.YesNoQuestion("Bạn có muốn tạo tờ khai này ?", "Thông báo");
		}

		protected override void ThongBaoHoanTat(EnumMessageReturn enumMessageReturn)
		{
			// Any value other than OkMessage takes the failure branch, so that message is shown
			// and the success message is not.
			if (enumMessageReturn != EnumMessageReturn.OkMessage)
			{
				ZMessageNotify.OkStop("Tạo tờ khai thất bại! Vui lòng kiểm tra lại", "Thông báo");
				return;
			}
			ZMessageNotify.OkInformation("Tạo tờ khai hoàn tất", "Thông báo");
		}

		public override string GetFile()
		{
			return GetFilePath("D02-TS", "", "xml");
		}

		protected override DangKyDichVuBase CreateXMLDangKy(DK_IVAN_595 dkiIvan, DangKyDichVuBase dangKyDichVuBase)
		{
			Hoso hoso = new Hoso();
			hoso.THONGTINGUOINEND02SLDK.Ten_DTuong = cboDoiTuong.Text;
			// The chained assignment stores one string in both the XML and the record.
			// cboDoiTuong.Value must be set, because ToString on a null Value throws.
			hoso.THONGTINGUOINEND02SLDK.Ma_DTuong = _dangkyDichvu.Ma_DTUONG = cboDoiTuong.Value.ToString();
			// A checked rdoTinhTrangThang gives 0; otherwise the value is 1.
			hoso.THONGTINGUOINEND02SLDK.Tinh_Trang_Thang = rdoTinhTrangThang.Checked ? 0 : 1;
			hoso.THONGTINGUOINEND02SLDK.Ma_Dinh_Danh = _dangkyDichvu.MA_DINHDANH = txtMaDinhDanh.Text;
			// Convert.ToString(DateTime) formats with the current culture, so the text form
			// depends on the machine's regional settings. Each DateTime.Now below is read
			// separately.
			hoso.THONGTINGUOINEND02SLDK.Ngay_Thang = _dangkyDichvu.Ngay_Thang = Convert.ToString(DateTime.Now);
			hoso.THONGTINGUOINEND02SLDK.Ma_Quan_He = _dangkyDichvu.MA_QUANHE = txtMaQuanHe.Text;
			hoso.THONGTINGUOINEND02SLDK.Tinh_Trang_Ngay = Convert.ToString(DateTime.Now);
			hoso.THONGTINGUOINEND02SLDK.Ngay_Lap = Convert.ToString(DateTime.Now);
			hoso.THONGTINGUOINEND02SLDK.Ngay_Ky = Convert.ToString(DateTime.Now);
			hoso.THONGTINGUOINEND02SLDK.Ghi_Chu = _dangkyDichvu.GHI_CHU = "";

			hoso.TEN_KHUVUC = "";
			_dangkyDichvu.Ten_User = "";
			_dangkyDichvu.MA_THE = txtMaThe.Text;
			_dangkyDichvu.Ho_Ten = txtHoTen.Text;
			_dangkyDichvu.SO_CMND = txtSoCMND.Text;
			// The casts need both date editors to hold a DateTime; a null or other value throws
			// before the record is finished.
			_dangkyDichvu.Ngay_Cap = Convert.ToString((DateTime)dtNgayCap.Value);
			_dangkyDichvu.NGAY_THANG = Convert.ToString((DateTime)dtNgayThang.Value);
			_dangkyDichvu.NGAY_LAP = Convert.ToString(DateTime.Now);
			// The editor value goes through text and then Convert.ToInt32, so anything that is not
			// an integer string throws FormatException.
			_dangkyDichvu.MA_QUYMO = Convert.ToInt32(txtMaQuyMo.Value.ToString());
			_dangkyDichvu.QUOC_TICH = _dangkyDichvu.MA_QUOCTICH = txtQuocTich.Text;
			_dangkyDichvu.Ma_KHUVUC = txtMaKhuVuc.Text.Trim();
			_dangkyDichvu.MATINHCAP = txtMaTinhCap.Text.Trim();
			_dangkyDichvu.NguoiLap_Bieu = false;
			_dangkyDichvu.NGAY_CT = DateTime.Now;
			_dangkyDichvu.Loai_Gd = 6;

			// NGAY_CT is set just above, so the file name uses that same timestamp as eight
			// digits. For example, MA_DVIQLY "X01" gives "X01", then yyyyMMdd, then "D02-TS".
			dkiIvan.TEN_FILE = string.Concat(dkiIvan.MA_DVIQLY, _dangkyDichvu.NGAY_CT.ToString("yyyyMMdd"), "D02-TS");
			// The XML is written from hoso only. The _dangkyDichvu fields filled above reach the
			// caller through the return value.
			GenerateXML.CreateObject<Hoso>(hoso, dkiIvan.MA_DVIQLY);
			return _dangkyDichvu;
		}

		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit Dispose, not from a finalizer
			// call.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

	}
}
