/*
 * Saves every visible declaration tab, shows the validation errors, and maps keyboard shortcuts to
 * this control's buttons. BtnXuLy_Click wraps the per-tab saves in two ProcessGhi calls. The
 * first, made before any tab is saved, sets the status to "XLPHIEUMAGV". The second runs only
 * after a fully successful run with no warnings; it sets hasdata and the status
 * "XML_NOT_VALIDATE". Errors from the single XML generation pass fill listViewErrorList and
 * panelError. ProcessCmdKey returns true for keys it handles and passes the rest to the base
 * class.
 */
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Frm.ModuleDungChung;
using JALRERO.Frm.Properties;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using JALRERO.Service595;
using LORSANIA.Data.SessionManagement;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace JALRERO.Frm.ModuleToKhai
{
	public partial class UcDanhSachToKhai595 : UserControl, IFxContainer
	{
		/// <summary>
		/// Runs behind a loading form. flag tracks whether every save succeeded, and flag4 whether
		/// any tab's ValidateData returned true; together they pick the closing message. The
		/// loading form is closed in finally, so it is gone before either message box appears, even
		/// after an exception.
		/// </summary>
		private void BtnXuLy_Click(object sender, EventArgs e)
		{
			bool flag = true;
			bool flag4 = false;
			ListViewItem listViewItem = null;
			try
			{
				ZThreadLoadingFrm.ShowForm("DangGhiDuLieu", null);
				Application.DoEvents();
				this.SetLogText("Saving");
				// Marks the record before any tab is saved. A failure inside ProcessGhi is shown
				// and swallowed, so saving still goes on.
				this.ProcessGhi(false, "XLPHIEUMAGV");
				List<DataError> list = new List<DataError>();
				bool flag3 = false;
				// num counts only tabs that pass the visible-control check, so it reaches the
				// number of visible tabs on the last one processed.
				int num = 1;
				foreach (UCcontrolToKhai uccontrolToKhai in this._thuTuc.danhSachToKhaiGiaoDien)
				{
					UltraTab ultraTab = this.GetUltraTabByKey(uccontrolToKhai.NameUC);
					if (ultraTab != null)
					{
						UltraPanel ucControlFromPanel = JALRERO.Frm.Utils.UIControls.GetUcControlFromPanel<UltraPanel>(ultraTab.TabPage);
						if (ucControlFromPanel != null)
						{
							this.ucBase = JALRERO.Frm.Utils.UIControls.GetUcControlFromPanel<UcBase595>(ucControlFromPanel);
							if (this.ucBase != null && ultraTab.Visible)
							{
								this.SetLogText("Saving:" + uccontrolToKhai.MaToKhai);
								try
								{
									// A false return or an exception marks the whole run as
									// failed, but the loop still saves the remaining tabs.
									if (!this.ucBase.Save(this._pathImportXML))
									{
										flag = false;
									}
									else
									{
										// A true result sets flag4 and puts the warning icon on
										// this tab; a false result clears the icon.
										bool safeCheckedValue = this.ucBase.ValidateData();
										if (safeCheckedValue)
										{
											flag4 = true;
										}
										if (!safeCheckedValue)
										{
											ultraTab.TabPage.Tab.Appearance.Image = null;
										}
										else
										{
											ultraTab.TabPage.Tab.Appearance.Image = Resources.warning.ToBitmap();
										}
									}
								}
								catch (Exception ex2)
								{
									ShowLogWinForm.ShowException_MessageBox(ex2);
									flag = false;
								}
								// XML generation runs at most once (flag3), on the last visible
								// tab. It runs only if all saves so far succeeded, no tab raised a
								// warning, the setting under KhyaKichVN contains GiaTriKhyaKichVN,
								// and BoQuaKiemTra is off. With three visible tabs, num goes 1, 2,
								// 3, so the test can pass only on the third.
								if (flag && num == this._thuTuc.danhSachToKhaiGiaoDien.Count<UCcontrolToKhai>(x => this.GetUltraTabByKey(x.NameUC)?.Visible == true) && !flag4 && AppSettingUtils.Instance.GetValue(ConstantManagement.KhyaKichVN, null).Contains(ConstantManagement.GiaTriKhyaKichVN) && !flag3 && !KetXuatSetting.Current.BoQuaKiemTra)
								{
									JALRERO.Service595.Model.KetXuatBaoCao_Model ketXuatBaoCao_Model = new JALRERO.Service595.Model.KetXuatBaoCao_Model();
									ketXuatBaoCao_Model = new JALRERO.Service595.Model.KetXuatWinform.KetXuatWinform(KetXuatSetting.Current.FileName, KetXuatSetting.Current.Folder);
									list.AddRange(this.ucBase.GenerateAndValidateXML(this._thuTuc, ketXuatBaoCao_Model));
									flag3 = true;
								}
								num++;
							}
						}
					}
				}
				// Errors are listed only when checking is not skipped. Otherwise, or when there
				// are no errors, the list is emptied and the panel hidden.
				if (!KetXuatSetting.Current.BoQuaKiemTra && list.Count<DataError>() > 0)
				{
					this.listViewErrorList.Items.Clear();
					// Sorting by IndexData, then PropertyName, keeps the errors of one row
					// together in a stable order.
					foreach (DataError dataError in from et in list
					orderby et.IndexData, et.PropertyName
					select et)
					{
						listViewItem = new ListViewItem(new string[]
						{
							dataError.Message
						});
						// The item Name carries the property name; it is left empty for missing
						// names and for names containing "_Logic".
						listViewItem.Name = (string.IsNullOrEmpty(dataError.PropertyName) || dataError.PropertyName.Contains("_Logic")) ? "" : dataError.PropertyName;
						listViewItem.ToolTipText = string.Concat("ToKhai", " / ", listViewItem.Text.Replace(Environment.NewLine, ""));
						this.listViewErrorList.Items.Add(listViewItem);
						this.listViewErrorList.Visible = true;
					}
					this.panelError.Visible = true;
				}
				else
				{
					this.listViewErrorList.Items.Clear();
					this.panelError.Visible = false;
				}
				Application.DoEvents();
			}
			catch (Exception ex3)
			{
				ShowLogWinForm.ShowException_MessageBox(ex3);
				flag = false;
			}
			finally
			{
				ZThreadLoadingFrm.CloseForm();
				Application.DoEvents();
			}
			// A failed run shows only the error message and returns, so the final ProcessGhi call
			// is skipped and hasdata is not set to true.
			if (!flag)
			{
				MessageBox.Show("LoiGhiDuLieu", "ThongBao", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			// Any warning also skips the final ProcessGhi call, so hasdata keeps the false value
			// set by the first call.
			if (flag4)
			{
				MessageBox.Show("CanhBaoKiemTraToKhai", "ThongBao", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			else
			{
				this.ProcessGhi(true, "XML_NOT_VALIDATE");
				new frmShowQuickMessage("GhiDuLieuThanhCong").ShowDialog(this);
			}
		}

		/// <summary>
		/// Reloads the record by ID inside a transaction, so the update is applied to the stored
		/// copy rather than a stale one. It always sets hasdata from isExistDaGhi and clears da_ky,
		/// and changes trang_thai only when phieuMaGv is not empty. On failure it rolls back and
		/// shows the exception without rethrowing, so callers cannot tell that it failed.
		/// </summary>
		private void ProcessGhi(bool isExistDaGhi, string phieuMaGv)
		{
			object trans = this._tkDotKeKhai.BeginTran();
			try
			{
				this._tkDotKeKhaiXML = this._tkDotKeKhai.Getbykey(this._tkDotKeKhaiXML.ID);
				this._tkDotKeKhaiXML.hasdata = isExistDaGhi;
				this._tkDotKeKhaiXML.da_ky = false;
				if (!string.IsNullOrEmpty(phieuMaGv))
				{
					this._tkDotKeKhaiXML.trang_thai = phieuMaGv;
				}
				this._tkDotKeKhai.Update(this._tkDotKeKhaiXML);
				this._tkDotKeKhai.CommitTran(trans);
			}
			catch (Exception ex)
			{
				this._tkDotKeKhai.RolbackTran(trans);
				ShowLogWinForm.ShowException_MessageBox(ex);
			}
		}

		/// <summary>
		/// Handles shortcuts before child controls see them and returns true when it consumes the
		/// key.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			bool result;
			try
			{
				// The bound is Ctrl+Tab. F2 through F12 have smaller values, so they all reach the
				// switch; Ctrl+G and Ctrl+F6 are larger and are tested below.
				if (keyData <= (Keys.LButton | Keys.Back | Keys.Control))
				{
					switch (keyData)
					{
					// F2, F3, F6 to F9 and F11 act only when their button is visible and enabled
					// and ultraPanel2 is enabled and visible.
					case Keys.F2:
						if (this.btnF2ReadFile.Visible && this.btnF2ReadFile.Enabled && this.ultraPanel2.Enabled && this.ultraPanel2.Visible)
						{
							this.ClickF2();
						}
						break;
					case Keys.F3:
						if (this.btnXemMauHoSo.Visible && this.btnXemMauHoSo.Enabled && this.ultraPanel2.Enabled && this.ultraPanel2.Visible)
						{
							this.btnXemMauHoSo.PerformClick();
						}
						break;
					case Keys.F4:
					// F4 and F10 are left to the base handling.
					case Keys.F10:
						return base.ProcessCmdKey(ref msg, keyData);
					case Keys.F5:
						// F5 clicks the rollback button without the visibility and enabled checks
						// used for the other keys.
						this.btnRollBack.PerformClick();
						break;
					case Keys.F6:
						if (this.btntothanhphan.Visible && this.btntothanhphan.Enabled && this.ultraPanel2.Enabled && this.ultraPanel2.Visible)
						{
							this.btntothanhphan.PerformClick();
						}
						break;
					case Keys.F7:
						if (this.btnThemToKhai.Visible && this.btnThemToKhai.Enabled && this.ultraPanel2.Enabled && this.ultraPanel2.Visible)
						{
							this.btnThemToKhai.PerformClick();
						}
						break;
					case Keys.F8:
						if (this.btnGuiHoSo.Visible && this.btnGuiHoSo.Enabled && this.ultraPanel2.Enabled && this.ultraPanel2.Visible)
						{
							this.btnGuiHoSo.PerformClick();
						}
						break;
					case Keys.F9:
						if (this.btnbosung.Visible && this.btnbosung.Enabled && this.ultraPanel2.Enabled && this.ultraPanel2.Visible)
						{
							this.btnbosung.PerformClick();
						}
						break;
					case Keys.F11:
						if (this.lblDeleteRow.Visible && this.lblDeleteRow.Enabled && this.ultraPanel2.Enabled && this.ultraPanel2.Visible)
						{
							this.ClickDelete();
						}
						break;
					case Keys.F12:
						TaoForm("JALRERO.Frm.ModuleDungChung.FTraCuuMa").ShowDialog(this);
						break;
					default:
						// Inside the switch only Ctrl+Tab remains. It moves to the next tab,
						// wrapping to the first after the last, then selects that tab.
						if (keyData != (Keys.LButton | Keys.Back | Keys.Control))
						{
							return base.ProcessCmdKey(ref msg, keyData);
						}
						if (this.tabsKhaiXML.SelectedTab != null && this.tabsKhaiXML.ActiveTab != null)
						{
							if (this.tabsKhaiXML.ActiveTab.Index + 1 >= this.tabsKhaiXML.Tabs.Count)
							{
								this.tabsKhaiXML.PerformAction(UltraTabControlAction.ActivateFirstTab);
							}
							else
							{
								this.tabsKhaiXML.PerformAction(UltraTabControlAction.ActivateNextTab);
							}
							this.tabsKhaiXML.PerformAction(UltraTabControlAction.SelectActiveTab);
						}
						break;
					}
				}
				else if (keyData == (Keys.G | Keys.Control))
				{
					// Ctrl+G focuses the active tab's grid and puts its first cell of the first
					// row into edit mode.
					UltraPanel ucControlFromPanel = JALRERO.Frm.Utils.UIControls.GetUcControlFromPanel<UltraPanel>(this.tabsKhaiXML.SelectedTab.TabPage);
					if (ucControlFromPanel != null)
					{
						this.ucBase = JALRERO.Frm.Utils.UIControls.GetUcControlFromPanel<UcBase595>(ucControlFromPanel);
						if (this.ucBase != null && this.ucBase.UgDanhSach != null)
						{
							this.ucBase.UgDanhSach.Focus();
							this.ucBase.UgDanhSach.PerformAction(UltraGridAction.FirstRowInGrid, false, false);
							this.ucBase.UgDanhSach.PerformAction(UltraGridAction.FirstCellInRow, false, false);
							this.ucBase.UgDanhSach.PerformAction(UltraGridAction.EnterEditMode, false, false);
						}
					}
				}
				else if (keyData == (Keys.F6 | Keys.Control))
				{
					// Ctrl+F6 clicks btntothanhphan without checking its state.
					this.btntothanhphan.PerformClick();
				}
				else
				{
					return base.ProcessCmdKey(ref msg, keyData);
				}
				result = true;
			}
			catch (Exception ex)
			{
				// An exception is shown, and the key then falls back to the base handling.
				ShowLogWinForm.ShowException_MessageBox(ex, false, "");
				result = base.ProcessCmdKey(ref msg, keyData);
			}
			return result;
		}
	}
}
