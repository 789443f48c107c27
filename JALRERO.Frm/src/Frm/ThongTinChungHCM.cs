/*
 * A WinForms user control shows and edits a unit's general information through text fields and
 * combo boxes for financial year, business type, province and social insurance agency. LoadAllForm
 * clears any validation highlighting, fills the combo boxes and then loads the unit record by its
 * ID. Load_cbbThanhPho binds the province and agency lists, attaches their change handlers and
 * preselects the current unit's province, which it reads from GlobalVariable. Choosing an agency
 * fills the insurance software text box, either from the agency's looked-up name or from the
 * selected value itself.
 */
using JALRERO;
using JALRERO.Core;
using JALRERO.Core.Domain;
using JALRERO.Frm.ModuleHeThong;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces;
using JALRERO.Services.CacheLayer;
using JALRERO.Utils;
using LORSANIA.Data;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace JALRERO.Frm.Frm
{
	public partial class ThongTinChungHCM : UcBaseThongTin
	{
		/// <summary>
		/// Backing field for SelectMaDv; outside code can read it but only this class can set it.
		/// </summary>
		private object _madv;
		private readonly ValidateHighlight _showErr;
		/// <summary>
		/// Backing field for ValidData, which is likewise read-only to outside code.
		/// </summary>
		private bool _valid;
		private ErrorProvider errPro;
		private IContainer components;
		private UltraTextEditor txtMa;
		private UltraLabel lbTenKN;
		private UltraTextEditor txtNguoiLap;
		private UltraTextEditor txtDienThoai;
		private UltraLabel label5;
		private UltraTextEditor txtFax;
		private UltraTextEditor txtEmail;
		private UltraLabel label7;
		private UltraLabel lbThanhPho;
		private UltraTextEditor txtMaSoThue;
		private UltraLabel lbMaSoThue;
		private UltraTextEditor txtDiaChi;
		private UltraTextEditor txtMaQuanHuyen;
		private UltraLabel lbDienThoai;
		private UltraLabel lbFax;
		private UltraLabel lbEmail;
		private UltraLabel lbNguoiLap;
		private UltraLabel lbMaQuanHuyen;
		private UltraLabel lbCQBHXH;
		private UltraLabel lbDiaChi;
		private UltraLabel lbMaSoBHXHKCB;
		private UltraLabel label12;
		private UltraLabel label13;
		private UltraLabel label14;
		private UltraLabel lbHanMucHuongHMT5NamLienTuc;
		private UltraTextEditor txtHanMucHuongHMT5NamLienTuc;
		private UltraLabel ultraLabel2;
		private UltraTextEditor txtMaSoBHXHKCB;
		private UltraLabel ultraLabel3;
		private UltraTextEditor txtTenDonVi;
		private UltraLabel lbHTQuanLyDRAROLOR;
		private UltraTextEditor txtGhiChu;
		private UltraComboEditor cbbCQBHXH;
		private UltraComboEditor cbbHTQuanLyDRAROLOR;
		private UltraComboEditor cbbThanhPho;
		private UltraComboEditor cbxQuanLyNguonTiepNhan;
		private FlowLayoutPanel flowLayoutPanel1;
		private UltraLabel lbPhanmemQLTHBHYT;
		private UltraTextEditor txtPhanmemQLTHBHYT;
		private UltraLabel ultraLabel1;
		private UltraComboEditor cbbLoaiHinhKinhDoanh;
		private UltraButton btnThuchienUpdateTuGiam;
		private UltraMaskedEdit mskTuNgay;
		private UltraMaskedEdit mskDenNgay;
		private UltraLabel lbThuocCQBHXH;
		private UltraComboEditor cbbThuocCQBHXH;
		private UltraLabel lbNamTaiChinh;
		private UltraComboEditor cbbNamTaiChinh;
		private UltraLabel ultraLabel7;
		private UltraComboEditor ultraComboEditor1;

		public object SelectMaDv
		{
			get
			{
				return _madv;
			}
			private set
			{
				_madv = value;
			}
		}

		public bool ValidData
		{
			get
			{
				return _valid;
			}
			private set
			{
				_valid = value;
			}
		}

		public void LoadAllForm()
		{
			// All loaders share one try block, so an exception in any of them skips the ones after
			// it. The exception is shown through ShowLogWinForm and is not rethrown to the caller.
			try
			{
				// _showErr is readonly and may never have been assigned, so the clear is guarded.
				if (_showErr != null)
				{
					_showErr.Clear();
				}
				Load_cbbNamTaiChinh();
				Load_cbbLoaiHinhKD();
				Load_cbbThanhPho();
				GetDonviByID();
			}
			catch (Exception ex)
			{
				ShowLogWinForm.ShowException_MessageBox(ex, false, "");
			}
		}

		public void Load_cbbThanhPho()
		{
			try
			{
				cbbThanhPho.DataSource = TinhThanhCL.LayDmTinhThanh();
				cbbThanhPho.ValueMember = "";
				cbbThanhPho.DisplayMember = "17E0330E9871CF220D3D56A064F4EF30C43ADF14C79AE847CF";
				cbbCQBHXH.ValueChanged += new EventHandler(cbbCQBHXH_ValueChanged);
				cbbThanhPho.ValueChanged += new EventHandler(cbbThanhPho_ValueChanged);
				// The province is preselected only when the current unit has both a unit code and
				// a province code. Otherwise the combo is left without a selection.
				if (!string.IsNullOrEmpty(GlobalVariable.DonVi.MaDonVi) && !string.IsNullOrEmpty(GlobalVariable.DonVi.MaTinh))
				{
					cbbThanhPho.Value = GlobalVariable.DonVi.MaTinh;
				}
				cbbCQBHXH.DataSource = CQBHXHCL.LayDmCQBHXH();
				cbbCQBHXH.ValueMember = "";
				cbbCQBHXH.DisplayMember = "";
			}
			catch (Exception ex)
			{
				ShowLogWinForm.ShowException_MessageBox(ex, false, "");
			}
		}

		private void cbbCQBHXH_ValueChanged(object sender, EventArgs e)
		{
			// A null or empty agency value returns early and leaves the software text box as it
			// is.
			if (cbbCQBHXH.Value == null || string.IsNullOrEmpty(cbbCQBHXH.Value.ToString()))
			{
				return;
			}
			if (GlobalVariable.DonVi.LoaiDonVi == "" || GlobalVariable.DonVi.LoaiDonVi == "")
			{
				// The lookup result is cast to dmCQBHXH. If the lookup finds nothing, the text box
				// keeps its current text.
				dmCQBHXH cqJALRERO = (dmCQBHXH)CQBHXHCL.LayCQBHXHTheoMa(cbbCQBHXH.Value.ToString());
				if (cqJALRERO != null)
				{
					txtPhanmemQLTHBHYT.Text = cqJALRERO.TenCQBHXH;
				}
			}
			else
			{
				// In this branch the selected value itself is cast to string and shown, with no
				// lookup.
				txtPhanmemQLTHBHYT.Text = (string)cbbCQBHXH.Value;
			}
		}

		private void cbbThanhPho_ValueChanged(object sender, EventArgs e)
		{
		}
	}
}
