using JALRERO;
using JALRERO.Utils;
using DataObject;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace JALRERO.Frm.ModuleToKhai595
{
	public partial class frmChonNhanSu595 : Form
	{
		private void dgvDsChon_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (ZGridview.GetRowsSelected(N1vLPQOtZw).Count != 0 && e.RowIndex >= 0 && e.ColumnIndex == 0)
			{
				NhanSu nhanSu = ICPnF2bHwh[e.RowIndex];
				if (gvTLvXyTTF.Checked && JdkngLjRJ7.Exists((NhanSu t) => nhanSu.MaNV.Equals(t.MaNV)) && ZMessageNotify.YesNoQuestion(VSCompatible.Properties.Resources.frmChonNhanSu595_err0, Text) == DialogResult.No)
				{
					return;
				}
				JdkngLjRJ7.Add(nhanSu);
				woYnWhBDcc();
			}
		}

		private void dgvCbc_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (ZGridview.GetRowsSelected(LVbLJgAHSo).Count != 0 && e.RowIndex >= 0 && e.ColumnIndex == 0)
			{
				NhanSu nhanSu = JdkngLjRJ7[e.RowIndex];
				if (!JdkngLjRJ7.Exists((NhanSu t) => nhanSu.MaNV.Equals(t.MaNV)))
				{
					return;
				}
				JdkngLjRJ7.Remove(nhanSu);
				woYnWhBDcc();
			}
		}

		private void frmChonNhanSu_Activated(object sender, EventArgs e)
		{
			Activated -= frmChonNhanSu_Activated;
			FLoading1 waitingForm = new FLoading1();
			Thread val = new Thread(() =>
			{
				LoadData();
				waitingForm.Invoke(new Action(waitingForm.Close));
			});
			waitingForm.Shown += (s, a) => val.Start();
			waitingForm.ShowDialog(this);
			val.Abort();
		}

		private void cboAll_CheckedChanged(object sender, EventArgs e)
		{
			WFqnEIxfTu = 1;
			QUHnCDpNh0();
		}

		private void txtTimKiem_ValueChanged(object sender, EventArgs e)
		{
			ZUltraTextbox.ClearText(XOrL8mhoqY);
			QUHnCDpNh0();
		}

		private void cbtn_btnNhap_Click(object sender, EventArgs e)
		{
			QUHnCDpNh0();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && VSDnz0D9nZ != null)
			{
				VSDnz0D9nZ.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
