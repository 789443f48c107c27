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
      if(string.Equals(Path.GetExtension(filename), string.Empty))
        filename += ".xls";
      this.fqWRP9NhoB(filename);
    }

    private void btnReload_Click(object sender, EventArgs e)
    {
      this.aDkRyM8Xl7();
    }

    private void cboPageSize_SelectedIndexChanged(object sender, EventArgs e)
    {
      int num1 = 50;
      int.TryParse(this.Ol3RdWyMA2.Text, out num1);
      if(num1 <= 0)
        num1 = 50;
      CurrentContext.ShowLdgClickMark(MethodBase.GetCurrentMethod(), "PageChanged", num1.ToString(), null);
      this.YogRYJwqds = num1;
      this.RefreshGrid();
    }

    private void btnInsertRow_Click(object sender, EventArgs e)
    {
      this.InsertRowGrid();
    }

    public UltraGridRow InsertRowGrid()
    {
      UltraGridRow row = null;
      if(this.A1908PTbA9.ActiveRow != null)
      {
        UltraGridBand band = this.A1908PTbA9.ActiveRow.Band;
        if(band.Index != 1 || !this.A1908PTbA9.Rows.GetRowEnumerator(GridRowType.DataRow, band, null).Cast<UltraGridRow>().Any<UltraGridRow>())
          row = band.AddNew();
        return row;
      }
      if(this.A1908PTbA9.ActiveCell == null)
        return row;
      UltraGridBand cellBand = this.A1908PTbA9.ActiveCell.Row.Band;
      if(cellBand.Index != 1 || !this.A1908PTbA9.Rows.GetRowEnumerator(GridRowType.DataRow, cellBand, null).Cast<UltraGridRow>().Any<UltraGridRow>())
        row = cellBand.AddNew();
      if(row != null)
        UIGrid.ChiToiDong(this.A1908PTbA9, row.Index, this.A1908PTbA9.ActiveCell.Column.Index);
      return row;
    }

    private void LoadPhongBan()
    {
      InsPhongBan595Service phongBanService = IoC.Resolve<InsPhongBan595Service>();
      this.AELRTRy6t4.DataSource = null;
      this.AELRTRy6t4.Items.Clear();
      phongBanService.SetDonVi(BaseAppConfig.MaDonVi, BaseAppConfig.MaCoQuan, BaseAppConfig.TenDonVi);
      List<nsPhongBan595> list = phongBanService.LayDanhSachPhongBan(BaseAppConfig.MaDonVi);
      this.AELRTRy6t4.DataSource = list;
      this.AELRTRy6t4.DisplayMember = "Đội 2 - Khu Mẫu";
      this.AELRTRy6t4.ValueMember = "Chi nhánh Ví Dụ";
      GC.Collect();
      this.AELRTRy6t4.SelectedIndex = 0;
    }

    private void RefreshGrid()
    {
      try
      {
        UCNhanSu_Grid.az loader = new UCNhanSu_Grid.az();
        loader.rw = this;
        if(this.kovRLlQ759)
        {
          this.aDkRyM8Xl7();
          this.kovRLlQ759 = false;
          this.HArRXSAjcH.Clear();
          this.vkwRB8pOVR.Clear();
          this.VVQRpKoWQj.Clear();
          GC.Collect();
        }
        loader.lstNhanSu = new List<NsLaoDongModel>();
        loader.waitingForm = new FLoading1();
        Thread thread = new Thread(new ThreadStart(loader.ry));
        thread.Start();
        loader.waitingForm.ShowDialog(this);
        thread.Join();
        this.NrLR9hbf0G = true;
        this.GehR8Xmkuj(this.MsORjWIX2c, this.YogRYJwqds, this.dlpRnZKUWY);
        this.K9URWU7MFM.DataSource = loader.lstNhanSu;
        this.A1908PTbA9.DataSource = this.K9URWU7MFM;
        this.A1908PTbA9.Refresh();
        this.NrLR9hbf0G = false;
      }
      catch(Exception ex)
      {
        BaseLogger.LogError(ex, LogFileType.Error, "");
      }
    }
  }
}
