/*
 * Grid toolbar handlers for export, page size, and row insertion, plus department loading and the
 * grid refresh. RefreshGrid saves pending changes first, then runs the az worker on a background
 * thread while a modal waiting form blocks the UI. After the worker is joined, it rebinds the list
 * to the grid with isLoading set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System.IO;
using FX.Core;
using System.Reflection;
using JALRERO.Frm.Utils;
using JALRERO.Enum;
using JALRERO.Frm;
using JALRERO.Utils;
using JALRERO.Interfaces595;
using JALRERO.ListOfItems;
using JALRERO.Core595.Model;
using JALRERO.Core595.Domain;
namespace JALRERO.Frm
{
  public partial class UCNhanSu_Grid: UserControl
  {
    private void lnkExport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      SaveFileDialog saveFileDialog = new SaveFileDialog();
      saveFileDialog.Filter = "Excel (97-2003)|*.xls|Excel 2007+ (*.xlsx)|*.xlsx";
      saveFileDialog.Title = "Danh_sach";
      saveFileDialog.FileName = "TSBH_Tang_mau6_400";
      if(saveFileDialog.ShowDialog() != DialogResult.OK)
        return;
      string filename = saveFileDialog.FileName;
      // A name without an extension gets ".xls" appended, so the default output matches the first
      // filter entry.
      if(string.Equals(Path.GetExtension(filename), string.Empty))
        filename += ".xls";
      this.ExportToFile(filename);
    }

    private void btnReload_Click(object sender, EventArgs e)
    {
      this.SaveData();
    }

    private void cboPageSize_SelectedIndexChanged(object sender, EventArgs e)
    {
      int num1 = 50;
      // TryParse writes 0 when it fails, so the 50 above is lost and the check below restores it.
      // For example, "abc" becomes 0 and then 50, "-5" becomes 50, and "100" stays 100.
      int.TryParse(this.cboSoBanGhi.Text, out num1);
      if(num1 <= 0)
        num1 = 50;
      CurrentContext.ShowLdgClickMark(MethodBase.GetCurrentMethod(), "PageChanged", num1.ToString(), null);
      // The page size is stored before RefreshGrid, so SetPageInfo and the reload use the new
      // value.
      this._maxRecord = num1;
      this.RefreshGrid();
    }

    private void btnInsertRow_Click(object sender, EventArgs e)
    {
      this.InsertRowGrid();
    }

    /// <summary>
    /// The active row's band is preferred over the active cell's band. Band index 1 gets a new row
    /// only while it has no data rows anywhere in the grid, and other bands always get one. The
    /// result is null when nothing is active or no row is added, and only the active-cell path
    /// moves focus to the new row.
    /// </summary>
    public UltraGridRow InsertRowGrid()
    {
      UltraGridRow row = null;
      if(this.ultraGrid1.ActiveRow != null)
      {
        UltraGridBand band = this.ultraGrid1.ActiveRow.Band;
        if(band.Index != 1 || !this.ultraGrid1.Rows.GetRowEnumerator(GridRowType.DataRow, band, null).Cast<UltraGridRow>().Any<UltraGridRow>())
          row = band.AddNew();
        return row;
      }
      if(this.ultraGrid1.ActiveCell == null)
        return row;
      UltraGridBand cellBand = this.ultraGrid1.ActiveCell.Row.Band;
      if(cellBand.Index != 1 || !this.ultraGrid1.Rows.GetRowEnumerator(GridRowType.DataRow, cellBand, null).Cast<UltraGridRow>().Any<UltraGridRow>())
        row = cellBand.AddNew();
      if(row != null)
        UIGrid.ChiToiDong(this.ultraGrid1, row.Index, this.ultraGrid1.ActiveCell.Column.Index);
      return row;
    }

    private void LoadPhongBan()
    {
      InsPhongBan595Service phongBanService = IoC.Resolve<InsPhongBan595Service>();
      // The data source is detached and the items are cleared before the default departments are
      // created and the list is fetched and rebound.
      this.ultraComboEditor1.DataSource = null;
      this.ultraComboEditor1.Items.Clear();
      phongBanService.KhoiTaoPhongBanMacDinh(CurrentContext.ThongTinChung.IdDonVi, CurrentContext.ThongTinChung.TenDangNhap, CurrentContext.ThongTinChung.TenDonVi);
      List<nsPhongBan595> list = phongBanService.LayDanhSachPhongBan(CurrentContext.ThongTinChung.IdDonVi);
      this.ultraComboEditor1.DataSource = list;
      this.ultraComboEditor1.DisplayMember = "ten";
      this.ultraComboEditor1.ValueMember = "ID";
      GC.Collect();
      this.ultraComboEditor1.SelectedIndex = 0;
    }

    private void RefreshGrid()
    {
      try
      {
        UCNhanSu_Grid.az loader = new UCNhanSu_Grid.az();
        loader.rw = this;
        // Pending edits and the three deletion lists are saved and then cleared before the grid is
        // rebound, so changes are not dropped when the data source is replaced.
        if(this.isDataChanged)
        {
          this.SaveData();
          this.isDataChanged = false;
          this.lstNsLaoDongXoa.Clear();
          this.lstNsPhuLucXoa.Clear();
          this.lstNsThanhVienXoa.Clear();
          GC.Collect();
        }
        loader.lstNhanSu = new List<NsLaoDongModel>();
        loader.waitingForm = new FLoading1();
        Thread thread = new Thread(new ThreadStart(loader.ry));
        thread.Start();
        // ShowDialog blocks the UI thread while the worker runs, and Join runs only after the
        // waiting form closes, so lstNhanSu is read after the thread finishes.
        loader.waitingForm.ShowDialog(this);
        thread.Join();
        this.isLoading = true;
        this.SetPageInfo(this._thePage, this._maxRecord, this._totalRecord);
        this.bll.DataSource = loader.lstNhanSu;
        this.ultraGrid1.DataSource = this.bll;
        this.ultraGrid1.Refresh();
        this.isLoading = false;
      }
      catch(Exception ex)
      {
        // Failures are only logged, with an empty message, and no message box is shown.
        LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
      }
    }
  }
}
