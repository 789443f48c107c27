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
using System.Linq;
using System.Resources;
using System.Windows.Forms;

namespace JALRERO.Frm
{
	public partial class FDangKySD_HN : Form
	{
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


		internal static object GetResourceObject(object resourceManager, object name)
		{
			return ((ResourceManager)resourceManager).GetObject((string)name);
		}

		internal static void SetIcon(object form, object icon)
		{
			((Form)form).Icon = (Icon)icon;
		}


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
			public FDangKySD_HN Owner;

			public FLoading1 waitingForm;

			public Action fillControlsAction;

			public Action closeWaitingAction;

			internal void LoadDangKyDichVu()
			{
				try
				{
					dangky_dichvu dangKy = CurrentContext.ThongTinChung.DiaBanHN ? IVan.GetDangKyDichVuInfoHN(CurrentContext.ThongTinChung.IdDonVi.ToString()) : IVan.GetDangKyDichVuInfo(CurrentContext.ThongTinChung.IdDonVi.ToString());
					Owner.MxKVRMe38q = dangKy;
					if (fillControlsAction == null)
					{
						fillControlsAction = FillControls;
					}
					ThreadProcess.MyInvoke(Owner, fillControlsAction);
				}
				catch (Exception ex)
				{
					ShowLogWinForm.ShowException_MessageBox(ex, false, "");
				}
				finally
				{
					if (closeWaitingAction == null)
					{
						closeWaitingAction = CloseWaitingForm;
					}
					ThreadProcess.MyInvoke(Owner, closeWaitingAction);
				}
			}

			internal void FillControls()
			{
				Owner.bv9VVdA771.Text = "";
				Owner.xIHVJUuU46.Text = "";
				Owner.bv9VVdA771.Text = hWDf59mLctWiDMphqbMQ(CurrentContext.ThongTinChung);
				if (Owner.MxKVRMe38q != null)
				{
					Owner.nfyVkfnwg3.Text = LD4k2FmLteHSXE0VmUBO(Owner.MxKVRMe38q);
					dmCQBHXH coQuan = IoC.Resolve<IdmCQBHXHService>().Query.Where(d => d.ma == Owner.MxKVRMe38q.macoquanql || d.ma_cu == Owner.MxKVRMe38q.macoquanql).FirstOrDefault();
					if (coQuan != null)
					{
						Owner.xIHVJUuU46.Text = zYVVa3mLwsJAUSA01X6w(coQuan);
					}
					w8ZaKRmLnM2gB5nx8P2w(Owner.xIHVJUuU46, rn8RaumLAsmRqtrfIj0R(Owner.MxKVRMe38q));
					Owner.GV7Ve8Ex1R.Text = Ej1E1SmLLcBupXlmjWnJ(Owner.MxKVRMe38q);
					Owner.JffV1pTOUH.Text = vIwAY9mLWHxQEAHUGYcm(Owner.MxKVRMe38q);
					Owner.WNEVpLlYFO.Text = D5C5cZmLTtLAhAeLAewj(Owner.MxKVRMe38q);
					o1kxmhmLhcJ7OVbHsXO7(Owner.InFVWtf3bI, EJJHdsmLpC5i4XvIEWwx(Owner.MxKVRMe38q));
					o1kxmhmLhcJ7OVbHsXO7(Owner.adBVYKGZab, SHMjXGmLs8K7uZUwLaNB(Owner.MxKVRMe38q));
					Owner.TmbVBojVqi.Text = fAcW7QmLORA4VStcftM0(Owner.MxKVRMe38q);
					MEaXjKmL8RKrwQXwr5q1(Owner.xgSVGH57sI, eYjL6JmL1idsNYZ3L4Rs(qAib4imLMmVofx9xF6xq(Owner.MxKVRMe38q)));
					Owner.RLsViHIOxM.Text = EywIofmL53WMT77m5vNm(Owner.MxKVRMe38q);
					if (CurrentContext.ThongTinChung.DiaBanHN)
					{
						o1kxmhmLhcJ7OVbHsXO7(Owner.WvuV8X0mWr, J6BSOMmLjgyy2VXhi1Uf(Owner.MxKVRMe38q));
						Owner.EriVoEusZS.Text = u0efgumL2qVY6dJ3rQ86(Owner.MxKVRMe38q);
						Owner.cjLVyN4ZBL.Text = MuJTj3mLbp2eucAiJkOR(Owner.MxKVRMe38q);
						Owner.qKdVb0Z4Nl.Text = hL2BqmmLDVHrJj5NAELj(Owner.MxKVRMe38q);
					}
				}
				else
				{
					Owner.xIHVJUuU46.Text = n3UttQmLR4kNdUwT9b9e(CurrentContext.ThongTinChung);
					w8ZaKRmLnM2gB5nx8P2w(Owner.xIHVJUuU46, CIPJWamL94UxEH7KhMfZ(CurrentContext.ThongTinChung));
					Owner.nfyVkfnwg3.Text = E13mFEmLVnk7X8gq1ajo(CurrentContext.ThongTinChung);
					Owner.RLsViHIOxM.Text = jTjWqBmLij5D0iXii0On(CurrentContext.ThongTinChung);
					if (CurrentContext.ThongTinChung.DiaBanHN)
					{
						PropertyDefault<JALRERO.Core.Domain.dmTinhThanh> property = new PropertyDefault<JALRERO.Core.Domain.dmTinhThanh>();
						DKA3NSmLrpiwdYyyiYRn(Owner.qKdVb0Z4Nl, TinhThanhCL.LayDmTinhThanh());
						yciHwUmLEylB7THa0exd(Owner.qKdVb0Z4Nl, property.NameProperty(d => d.ten));
						jIZCs0mL6y3Fy61K8Otw(Owner.qKdVb0Z4Nl, property.NameProperty(d => d.ID));
						if (MCach1mLHb6i6bgkEviD(TinhThanhCL.LayDmTinhThanh()) > 0)
						{
							yNJJZ9mLohwUsZNAj1kQ(Owner.qKdVb0Z4Nl, 0);
						}
						J85kgEmLzIhlShOftUgV(Owner.WvuV8X0mWr, aReTAUmLICLbdBoPs6Pu().AddDays(-1d));
					}
				}
				q4o9QZmWXg1GOIMHwExg(Owner.M2YVQiDAPo, Owner.MxKVRMe38q == null);
				q4o9QZmWXg1GOIMHwExg(Owner.uYKVC8n797, Owner.MxKVRMe38q == null);
				Owner.OtA5gtiCE9(CurrentContext.ThongTinChung.DiaBanHN);
				Owner.wpR5OVnXL8(CurrentContext.ThongTinChung.DiaBanHN && Owner.MxKVRMe38q == null);
			}

			internal void CloseWaitingForm()
			{
				uBpjWYmW4RuK4fVGlXIV(waitingForm);
			}
		}
	}
}
