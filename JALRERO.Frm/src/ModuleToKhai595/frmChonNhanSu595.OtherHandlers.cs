/*
 * Event handlers for the alternate layout of the same dialog. Double-clicking the first column
 * either adds a person from the list grid to _danhSachChon or removes one from it. Search and
 * filter changes rerun QUHnCDpNh0, and the first activation loads data on a background thread
 * behind a modal waiting form.
 */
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
			if (ZGridview.GetRowsSelected(dgvDsChon).Count != 0 && e.RowIndex >= 0 && e.ColumnIndex == 0)
			{
				NhanSu nhanSu = _danhSachNhanSu[e.RowIndex];
				// Duplicates are matched by MaNV. Only when gvTLvXyTTF is checked is the user
				// asked, and answering No skips the add; when it is unchecked, a repeat is added
				// without asking.
				if (gvTLvXyTTF.Checked && _danhSachChon.Exists((NhanSu t) => nhanSu.MaNV.Equals(t.MaNV)) && ZMessageNotify.YesNoQuestion(VSCompatible.Properties.Resources.frmChonNhanSu595_err0, Text) == DialogResult.No)
				{
					return;
				}
				_danhSachChon.Add(nhanSu);
				woYnWhBDcc();
			}
		}

		private void dgvCbc_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (ZGridview.GetRowsSelected(dgvCbc).Count != 0 && e.RowIndex >= 0 && e.ColumnIndex == 0)
			{
				NhanSu nhanSu = _danhSachChon[e.RowIndex];
				if (!_danhSachChon.Exists((NhanSu t) => nhanSu.MaNV.Equals(t.MaNV)))
				{
					return;
				}
				_danhSachChon.Remove(nhanSu);
				woYnWhBDcc();
			}
		}

		private void frmChonNhanSu_Activated(object sender, EventArgs e)
		{
			// Unsubscribing makes the load happen on the first activation only.
			Activated -= frmChonNhanSu_Activated;
			FLoading1 waitingForm = new FLoading1();
			Thread val = new Thread(() =>
			{
				LoadData();
				waitingForm.Invoke(new Action(waitingForm.Close));
			});
			// Starting the worker from Shown means the waiting form exists before the worker's
			// Invoke closes it.
			waitingForm.Shown += (s, a) => val.Start();
			waitingForm.ShowDialog(this);
			val.Abort();
		}

		private void cboAll_CheckedChanged(object sender, EventArgs e)
		{
			_pageIndex = 1;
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
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
