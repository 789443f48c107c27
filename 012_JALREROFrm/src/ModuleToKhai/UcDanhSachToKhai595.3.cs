using JALRERO.Core595.Domain;
using JALRERO.Core595.Enum;
using JALRERO.Core595.Model;
using JALRERO.Frm.AttachedUtils;
using JALRERO.Frm.ModuleDungChung;
using JALRERO.Frm.ModuleToKhai.ToKhaiD01TS;
using JALRERO.Frm.ModuleToKhai.ToKhaiD02TS;
using JALRERO.Frm.ModuleToKhai.ToKhaiD03TS_TK02TS;
using JALRERO.Frm.ModuleToKhai.ToKhaiD04TS;
using JALRERO.Frm.ModuleToKhai.ToKhaiD05TS;
using JALRERO.Frm.ModuleToKhai.ToKhaiD06TS;
using JALRERO.Frm.ModuleToKhai.ToKhaiD07TS;
using JALRERO.Frm.ModuleToKhai.ToKhaiD08;
using JALRERO.Frm.ModuleToKhai.ToKhaiD08_THEO_THANG;
using JALRERO.Frm.ModuleToKhai.ToKhaiD09TS;
using JALRERO.Frm.ModuleToKhai.ToKhaiD10;
using JALRERO.Frm.ModuleToKhai.ToKhaiD11;
using JALRERO.Frm.ModuleToKhai.ToKhaiD14TS;
using JALRERO.Frm.ModuleToKhai.ToKhaiD15TS;
using JALRERO.Frm.ModuleToKhai.ToKhaiD18TS;
using JALRERO.Frm.ModuleToKhai.ToKhaiD19TS;
using JALRERO.Frm.ModuleToKhai.ToKhaiD20TS;
using JALRERO.Frm.ModuleToKhai.ToKhaiD21TS;
using JALRERO.Frm.ModuleToKhai.ToKhaiD22TS;
using JALRERO.Frm.ModuleToKhai.ToKhaiD23TS;
using JALRERO.Frm.ModuleToKhai.ToKhaiD26TS;
using JALRERO.Frm.ModuleToKhai.ToKhaiD30TS;
using JALRERO.Frm.ModuleToKhai.ToKhaiD31TS;
using JALRERO.Frm.ModuleToKhai.ToKhaiD32TS;
using JALRERO.Frm.ModuleToKhai.ToKhaiD33TS;
using JALRERO.Frm.ModuleToKhai.ToKhaiD34TS;
using JALRERO.Frm.ModuleToKhai.ToKhaiD35TS;
using JALRERO.Frm.ModuleToKhai.ToKhaiD41TS;
using JALRERO.Frm.ModuleToKhai.ToKhaiD42TS;
using JALRERO.Frm.ModuleToKhai.ToKhaiD43TS_ND72;
using JALRERO.Frm.ModuleToKhai.ToKhaiD49TS;
using JALRERO.Frm.ModuleToKhai.ToKhaiD56TS;
using JALRERO.Frm.ModuleToKhai.ToKhaiD87_HD01;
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
				this.ProcessGhi(false, "XLPHIEUMAGV");
				List<DataError> list = new List<DataError>();
				bool flag3 = false;
				int num = 1;
				foreach (UCcontrolToKhai uccontrolToKhai in this.mkF11lUOWM.danhSachToKhaiGiaoDien)
				{
					UltraTab ultraTab = this.GetUltraTabByKey(uccontrolToKhai.MaToKhai);
					if (ultraTab != null)
					{
						UltraPanel ucControlFromPanel = JALRERO.Frm.Utils.UIControls.GetUcControlFromPanel<UltraPanel>(ultraTab.TabPage);
						if (ucControlFromPanel != null)
						{
							this.pEV1Y3HtyE = JALRERO.Frm.Utils.UIControls.GetUcControlFromPanel<UcBase595>(ucControlFromPanel);
							if (this.pEV1Y3HtyE != null && ultraTab.Visible)
							{
								this.SetLogText("Saving:" + uccontrolToKhai.MaToKhai);
								try
								{
									if (!this.pEV1Y3HtyE.Save(this.vZ11jMVWkM))
									{
										flag = false;
									}
									else
									{
										bool safeCheckedValue = this.pEV1Y3HtyE.GetSafeCheckedValue<bool>();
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
									ShowLogWinForm.ShowException_SQLite_ShowLog(ex2);
									flag = false;
								}
								if (flag && num == this.mkF11lUOWM.danhSachToKhaiGiaoDien.Count<UCcontrolToKhai>() && !flag4 && AppSettingUtils.Instance.GetValue(ConstantManagement.KhyaKichVN, null).Contains(ConstantManagement.GiaTriKhyaKichVN) && !flag3 && !KetXuatSetting.Current.BoQuaKiemTra)
								{
									JALRERO.Service595.Model.KetXuatBaoCao_Model ketXuatBaoCao_Model = new JALRERO.Service595.Model.KetXuatBaoCao_Model();
									ketXuatBaoCao_Model = new JALRERO.Service595.Model.KetXuatWinform.KetXuatWinform(KetXuatSetting.Current.FileName, KetXuatSetting.Current.Folder);
									list.AddRange(this.pEV1Y3HtyE.GenerateAndValidateXML(this.mkF11lUOWM, ketXuatBaoCao_Model));
									flag3 = true;
								}
								num++;
							}
						}
					}
				}
				if (!KetXuatSetting.Current.BoQuaKiemTra && list.Count<DataError>() > 0)
				{
					this.listViewErrorList.Items.Clear();
					foreach (DataError dataError in from et in list
					orderby et.ToKhai, et.MaChuoi
					select et)
					{
						listViewItem = new ListViewItem(new string[]
						{
							dataError.Description
						});
						listViewItem.Name = (string.IsNullOrEmpty(dataError.FieldName) || dataError.FieldName.Contains("_Logic")) ? "" : dataError.FieldName;
						listViewItem.ToolTipText = string.Concat("ToKhai", " / ", listViewItem.Text.Replace(Environment.NewLine, ""));
						this.listViewErrorList.Items.Add(listViewItem);
						this.listViewErrorList.Visible = true;
					}
					this.AAkYkRULcU.Visible = true;
				}
				else
				{
					this.listViewErrorList.Items.Clear();
					this.AAkYkRULcU.Visible = false;
				}
				Application.DoEvents();
			}
			catch (Exception ex3)
			{
				ShowLogWinForm.ShowException_SQLite_ShowLog(ex3);
				flag = false;
			}
			finally
			{
				ZThreadLoadingFrm.CloseForm();
				Application.DoEvents();
			}
			if (!flag)
			{
				MessageBox.Show("LoiGhiDuLieu", "ThongBao", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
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

		private void ProcessGhi(bool isExistDaGhi, string phieuMaGv)
		{
			object trans = this.zkc1Z33vDu.GetTransaction();
			try
			{
				this.KgW1XAmKSN = this.zkc1Z33vDu.Getbykey(this.KgW1XAmKSN.MadotKK);
				this.KgW1XAmKSN.IsExistDaGhi = isExistDaGhi;
				this.KgW1XAmKSN.IsNotValidate = false;
				this.KgW1XAmKSN.IsDaKy = false;
				this.KgW1XAmKSN.MaLoi = "";
				this.KgW1XAmKSN.MoTaLoi = "";
				if (!string.IsNullOrEmpty(phieuMaGv))
				{
					this.KgW1XAmKSN.PhieuMaGv = phieuMaGv;
				}
				this.zkc1Z33vDu.Update(this.KgW1XAmKSN);
				this.zkc1Z33vDu.Commit(trans);
			}
			catch (Exception ex)
			{
				this.zkc1Z33vDu.Rollback(trans);
				ShowLogWinForm.ShowException_SQLite_ShowLog(ex);
			}
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			bool result;
			try
			{
				if (keyData <= (Keys.LButton | Keys.Back | Keys.Control))
				{
					switch (keyData)
					{
					case Keys.F2:
						if (this.hlc1AXnybR.Visible && this.hlc1AXnybR.Enabled && this.AeU1zPFdTU.Enabled && this.AeU1zPFdTU.Visible)
						{
							this.ClickF2();
						}
						break;
					case Keys.F3:
						if (this.NLR1d1youX.Visible && this.NLR1d1youX.Enabled && this.AeU1zPFdTU.Enabled && this.AeU1zPFdTU.Visible)
						{
							this.NLR1d1youX.PerformClick();
						}
						break;
					case Keys.F4:
					case Keys.F10:
						return base.ProcessCmdKey(ref msg, keyData);
					case Keys.F5:
						this.Lq41lRZuIg.PerformClick();
						break;
					case Keys.F6:
						if (this.ssIY3PErvX.Visible && this.ssIY3PErvX.Enabled && this.AeU1zPFdTU.Enabled && this.AeU1zPFdTU.Visible)
						{
							this.ssIY3PErvX.PerformClick();
						}
						break;
					case Keys.F7:
						if (this.xKC1hgor6v.Visible && this.xKC1hgor6v.Enabled && this.AeU1zPFdTU.Enabled && this.AeU1zPFdTU.Visible)
						{
							this.xKC1hgor6v.PerformClick();
						}
						break;
					case Keys.F8:
						if (this.dGO1TAs7Vl.Visible && this.dGO1TAs7Vl.Enabled && this.AeU1zPFdTU.Enabled && this.AeU1zPFdTU.Visible)
						{
							this.dGO1TAs7Vl.PerformClick();
						}
						break;
					case Keys.F9:
						if (this.dKg1EQc3dE.Visible && this.dKg1EQc3dE.Enabled && this.AeU1zPFdTU.Enabled && this.AeU1zPFdTU.Visible)
						{
							this.dKg1EQc3dE.PerformClick();
						}
						break;
					case Keys.F11:
						if (this.MLu1rbaADE.Visible && this.MLu1rbaADE.Enabled && this.AeU1zPFdTU.Enabled && this.AeU1zPFdTU.Visible)
						{
							this.ClickDelete();
						}
						break;
					case Keys.F12:
						new FTraCuuMa().ShowDialog(this);
						break;
					default:
						if (keyData != (Keys.LButton | Keys.Back | Keys.Control))
						{
							return base.ProcessCmdKey(ref msg, keyData);
						}
						if (this.AsGYwlgt3s.SelectedTab != null && this.AsGYwlgt3s.ActiveTab != null)
						{
							if (this.AsGYwlgt3s.ActiveTab.Index + 1 >= this.AsGYwlgt3s.Tabs.Count)
							{
								this.AsGYwlgt3s.PerformAction(UltraTabControlAction.ActivateFirstTab);
							}
							else
							{
								this.AsGYwlgt3s.PerformAction(UltraTabControlAction.ActivateNextTab);
							}
							this.AsGYwlgt3s.PerformAction(UltraTabControlAction.SelectActiveTab);
						}
						break;
					}
				}
				else if (keyData == (Keys.G | Keys.Control))
				{
					UltraPanel ucControlFromPanel = JALRERO.Frm.Utils.UIControls.GetUcControlFromPanel<UltraPanel>(this.AsGYwlgt3s.SelectedTab.TabPage);
					if (ucControlFromPanel != null)
					{
						this.pEV1Y3HtyE = JALRERO.Frm.Utils.UIControls.GetUcControlFromPanel<UcBase595>(ucControlFromPanel);
						if (this.pEV1Y3HtyE != null && this.pEV1Y3HtyE.GridData != null)
						{
							this.pEV1Y3HtyE.GridData.Focus();
							this.pEV1Y3HtyE.GridData.PerformAction(UltraGridAction.FirstRowInGrid, false, false);
							this.pEV1Y3HtyE.GridData.PerformAction(UltraGridAction.FirstCellInRow, false, false);
							this.pEV1Y3HtyE.GridData.PerformAction(UltraGridAction.EnterEditMode, false, false);
						}
					}
				}
				else if (keyData == (Keys.F6 | Keys.Control))
				{
					this.ssIY3PErvX.PerformClick();
				}
				else
				{
					return base.ProcessCmdKey(ref msg, keyData);
				}
				result = true;
			}
			catch (Exception ex)
			{
				ShowLogWinForm.ShowException_MessageBox(ex, false, "");
				result = base.ProcessCmdKey(ref msg, keyData);
			}
			return result;
		}
	}
}
