/*
 * Wraps single property writes, reads and event hookups for the form's controls, appearances and
 * resources in static methods that take object and cast it to the WinForms or Infragistics type.
 * The nested loader fetches the unit's registration on a worker thread, stores it in the form's
 * _dangKyDichVu, and then passes FillControls and CloseWaitingForm to ThreadProcess.MyInvoke
 * together with the waiting form. FillControls reads only that field and CurrentContext, so the
 * fetch has to run before it.
 */
using JALRERO.Core595.DanhMuc;
using JALRERO.Frm.Models;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using JALRERO.Services.CacheLayer;
using JALRERO.Utils;
using FX.Core;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Windows.Forms;

namespace JALRERO.Frm
{
	public partial class FDangKySD_HN : Form
	{
		/// <summary>
		/// Each proxy here uses a direct cast, so an argument of another type throws
		/// InvalidCastException, and a null argument throws NullReferenceException when the
		/// property is set.
		/// </summary>
		internal static void SetAppearanceForeColor(object appearance, Color color)
		{
			((AppearanceBase)appearance).ForeColor = color;
		}

		internal static void SetControlBaseAppearance(object control, object appearance)
		{
			((ControlBase)control).Appearance = (AppearanceBase)appearance;
		}

		internal static void SetAutoSize(object control, bool autoSize)
		{
			((Control)control).AutoSize = autoSize;
		}

		internal static Color GetActiveCaptionTextColor()
		{
			return SystemColors.ActiveCaptionText;
		}

		internal static void SetControlForeColor(object control, Color color)
		{
			((Control)control).ForeColor = color;
		}

		internal static Color ColorFromRgb(int red, int green, int blue)
		{
			return Color.FromArgb(red, green, blue);
		}

		/// <summary>
		/// Only the first colour is set here; BackColor2 has its own proxy below.
		/// </summary>
		internal static void SetAppearanceBackColor(object appearance, Color color)
		{
			((AppearanceBase)appearance).BackColor = color;
		}

		internal static void SetAppearanceBackColor2(object appearance, Color color)
		{
			((AppearanceBase)appearance).BackColor2 = color;
		}

		internal static void SetAppearanceBackColorDisabled(object appearance, Color color)
		{
			((AppearanceBase)appearance).BackColorDisabled = color;
		}

		internal static void SetAppearanceBackColorDisabled2(object appearance, Color color)
		{
			((AppearanceBase)appearance).BackColorDisabled2 = color;
		}

		internal static void SetAppearanceForeColorDisabled(object appearance, Color color)
		{
			((AppearanceBase)appearance).ForeColorDisabled = color;
		}

		internal static void SetAppearanceImageHAlign(object appearance, HAlign align)
		{
			((AppearanceBase)appearance).ImageHAlign = align;
		}

		internal static void SetAppearanceImageVAlign(object appearance, VAlign align)
		{
			((AppearanceBase)appearance).ImageVAlign = align;
		}

		internal static void SetControlBaseBackColorInternal(object control, Color color)
		{
			((ControlBase)control).BackColorInternal = color;
		}

		/// <summary>
		/// The cast target is UltraControlBase, not the ControlBase used by the other control
		/// proxies.
		/// </summary>
		internal static void SetUseAppStyling(object control, bool useAppStyling)
		{
			((UltraControlBase)control).UseAppStyling = useAppStyling;
		}

		internal static Color GetTransparentColor()
		{
			return Color.Transparent;
		}

		internal static void SetCheckEditorBackColorInternal(object checkEditor, Color color)
		{
			((UltraCheckEditor)checkEditor).BackColorInternal = color;
		}

		internal static void SetChecked(object checkEditor, bool isChecked)
		{
			((UltraCheckEditor)checkEditor).Checked = isChecked;
		}

		internal static void SetCheckState(object checkEditor, CheckState state)
		{
			((UltraCheckEditor)checkEditor).CheckState = state;
		}

		internal static void SetDateFormatProvider(object dateEditor, object formatProvider)
		{
			((UltraDateTimeEditor)dateEditor).FormatProvider = (IFormatProvider)formatProvider;
		}

		internal static object GetResourceImage()
		{
			return Properties.Resources.VI5kbahumA();
		}

		internal static void SetAppearanceImage(object appearance, object image)
		{
			((AppearanceBase)appearance).Image = image;
		}

		/// <summary>
		/// This adds a handler and never replaces one, so passing the same delegate twice makes it
		/// run twice per click.
		/// </summary>
		internal static void AddClickHandler(object control, object handler)
		{
			((Control)control).Click += (EventHandler)handler;
		}

		internal static void SetDateMaskInput(object dateEditor, object maskInput)
		{
			((UltraDateTimeEditor)dateEditor).MaskInput = (string)maskInput;
		}

		internal static void SetAutoScaleDimensions(object container, SizeF dimensions)
		{
			((ContainerControl)container).AutoScaleDimensions = dimensions;
		}

		internal static void SetAutoScaleMode(object container, AutoScaleMode mode)
		{
			((ContainerControl)container).AutoScaleMode = mode;
		}

		internal static void SetClientSize(object form, Size size)
		{
			((Form)form).ClientSize = size;
		}


		/// <summary>
		/// GetObject returns null when no resource has that name, and SetIcon's cast of that null
		/// then assigns no icon.
		/// </summary>
		internal static object GetResourceObject(object resourceManager, object name)
		{
			return ((ResourceManager)resourceManager).GetObject((string)name);
		}

		internal static void SetIcon(object form, object icon)
		{
			((Form)form).Icon = (Icon)icon;
		}


		/// <summary>
		/// With false, pending layout requests wait for PerformControlLayout or a later layout
		/// pass.
		/// </summary>
		internal static void ResumeControlLayout(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		internal static void PerformControlLayout(object control)
		{
			((Control)control).PerformLayout();
		}

		internal static void EndInitialize(object component)
		{
			((ISupportInitialize)component).EndInit();
		}

		internal static void ResumeFormLayout(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		private sealed partial class DangKyDichVuLoader
		{
			/// <summary>
			/// The form whose controls and _dangKyDichVu field the loader reads and writes.
			/// </summary>
			public FDangKySD_HN Owner;

			/// <summary>
			/// The modal dialog shown by LoadData; every MyInvoke call goes through it, and closing
			/// it ends that dialog.
			/// </summary>
			public FLoading1 waitingForm;

			/// <summary>
			/// Cached delegate for FillControls, created on first use and reused by later calls;
			/// closeWaitingAction is cached the same way.
			/// </summary>
			public Action fillControlsAction;

			public Action closeWaitingAction;

			/// <summary>
			/// Runs on the background thread started from the waiting form's Shown event, so the
			/// gateway call runs off the thread that owns the form.
			/// </summary>
			internal void LoadDangKyDichVu()
			{
				try
				{
					ThongTin thongTin = CurrentContext.ThongTinChung;
					// Hà Nội units (DiaBanHN) use the HN gateway call; both calls take the unit
					// id, the account and the MatKhauMaHoa field from the login context.
					dangky_dichvu dangKy = thongTin.DiaBanHN ? ConnectGateway.GetDangKyDichVuInfoHN(thongTin.IdDonVi, thongTin.TaiKhoan, thongTin.MatKhauMaHoa) : ConnectGateway.GetDangKyDichVuInfo(thongTin.IdDonVi, thongTin.TaiKhoan, thongTin.MatKhauMaHoa);
					// Stored on the form before FillControls is queued, because FillControls reads
					// it from Owner rather than taking it as a parameter.
					Owner._dangKyDichVu = dangKy;
					if (fillControlsAction == null)
					{
						fillControlsAction = FillControls;
					}
					ThreadProcess.MyInvoke(waitingForm, fillControlsAction);
				}
				catch (Exception ex)
				{
					// A failure in the fetch is shown here, and FillControls is then skipped.
					ShowLogWinForm.ShowException_MessageBox(ex, false, "");
				}
				finally
				{
					// The finally block closes the waiting form on success or failure, which lets
					// ShowDialog in LoadData return.
					if (closeWaitingAction == null)
					{
						closeWaitingAction = CloseWaitingForm;
					}
					ThreadProcess.MyInvoke(waitingForm, closeWaitingAction);
				}
			}

			internal void FillControls()
			{
				ThongTin thongTin = CurrentContext.ThongTinChung;
				dangky_dichvu dangKy = Owner._dangKyDichVu;
				Owner.txtMaDonVi.Text = "";
				Owner.txtCoQuanQuanLy.Text = "";
				Owner.txtMaDonVi.Text = thongTin.MaDonVi;
				if (dangKy != null)
				{
					Owner.txtTenDonVi.Text = dangKy.TenCongTy;
					// Matches the registration's agency code against both the current code (ma)
					// and the old one (ma_cu), and takes the first hit; with no hit,
					// txtCoQuanQuanLy keeps the empty text set above.
					dmCQBHXH coQuan = IoC.Resolve<IdmCQBHXHService>().Query.Where(d => d.ma == dangKy.macoquanql || d.ma_cu == dangKy.macoquanql).FirstOrDefault();
					if (coQuan != null)
					{
						Owner.txtCoQuanQuanLy.Text = coQuan.ten;
					}
					// The Tag keeps the code even when no name was found, and Save reads this Tag
					// back.
					Owner.txtCoQuanQuanLy.Tag = dangKy.macoquanql;
					Owner.txtTenChuTheCTS.Text = dangKy.TenChuTheCTS;
					Owner.txtTenToChucCKS.Text = dangKy.TenToChucCKS;
					Owner.txtSoSerialCTS.Text = dangKy.SoSerialCTS;
					Owner.dtThoiHanTu.Value = dangKy.ThoiHanTuNgay;
					Owner.dtThoiHanDen.Value = dangKy.ThoiHanDenNgay;
					Owner.txtEmail.Text = dangKy.Email;
					Owner.txtSoDienThoai.Value = ControlUtils.ConvertPhoneNumber(dangKy.SoDienThoai);
					Owner.txtMaSoThue.Text = dangKy.masothue;
					if (thongTin.DiaBanHN)
					{
						Owner.dtNgayCapCMND.Value = dangKy.NgayCapCMND;
						Owner.txtNguoiGiaoDich.Text = dangKy.NguoiGiaoDich;
						Owner.txtSoCMND.Text = dangKy.SoCMND;
						Owner.cboNoiCapCMND.Text = dangKy.TenTinhCapCMND;
					}
				}
				else
				{
					Owner.txtCoQuanQuanLy.Text = thongTin.TenCQBHXH;
					Owner.txtCoQuanQuanLy.Tag = thongTin.MaCQBHXH;
					Owner.txtTenDonVi.Text = thongTin.TenDonVi;
					Owner.txtMaSoThue.Text = thongTin.MaSoThue;
					if (thongTin.DiaBanHN)
					{
						// With no registration, Hà Nội units get the province list bound to the
						// issuing-place combo, displaying ten and keyed by ID, and the first
						// province is preselected when any exist.
						PropertyDefault<dmTinh> property = new PropertyDefault<dmTinh>();
						List<dmTinh> tinhThanh = IoC.Resolve<IdmTinhService>().GetAll();
						Owner.cboNoiCapCMND.DataSource = tinhThanh;
						Owner.cboNoiCapCMND.DisplayMember = property.NameProperty(d => d.ten);
						Owner.cboNoiCapCMND.ValueMember = property.NameProperty(d => d.ID);
						if (tinhThanh.Count > 0)
						{
							Owner.cboNoiCapCMND.SelectedIndex = 0;
						}
						Owner.dtNgayCapCMND.Value = DateTime.Now.AddDays(-1d);
					}
				}
				// The register and read-certificate buttons are enabled only when the gateway
				// returned no registration.
				Owner.btnDangKy.Enabled = dangKy == null;
				Owner.btnDocChungThu.Enabled = dangKy == null;
				Owner.SetExtraFieldsVisible(thongTin.DiaBanHN);
				// The extra fields show for every Hà Nội unit but can be edited only while the
				// unit has no registration.
				Owner.SetExtraFieldsEnabled(thongTin.DiaBanHN && dangKy == null);
			}

			internal void CloseWaitingForm()
			{
				waitingForm.Close();
			}
		}
	}
}
