/*
 * Exports the bound records to a user-chosen file through baoCao_Model.DoTaoXML595NopHoSo and maps
 * sign and send status codes to icons in the grid. The export runs on a worker thread that closes
 * the modal waiting form itself. Any exception it raises is carried back and rethrown on the UI
 * thread, so the outer catch logs it and shows the failure message. After a successful export the
 * grid is reloaded and the signing icon of each HoSo-band row is refreshed.
 */
using JALRERO.ConstUpdate;
using JALRERO.Enum;
using JALRERO.Frm.ModuleKetXuat595;
using JALRERO.Frm.Others;
using JALRERO.ListOfItems;
using JALRERO.Service595.Model;
using JALRERO.Service595.Model.KetXuatWinform;
using JALRERO.Service595.Model.KetXuatWinform.D02;
using JALRERO.Utils;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security;
using System.Threading;
using System.Windows.Forms;
namespace JALRERO.Frm.ModuleKetXuat
{
  public partial class KetXuat595 : UserControl
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    void btnKetXuat_Click(object obj, EventArgs eventArgs)
    {
      try
      {
        // KhoaNutHienThi(4) runs before any validation, so it takes effect even when a check below
        // returns early.
        KhoaNutHienThi(4);
        UpdateHoSoGridData();
        List<HoSoModel> hoSoData = (List<HoSoModel>)m_dmDichVuDongBindingSource.DataSource;
        if (hoSoData.Count <= 0)
        {
          ZMessageNotify.OkError("Danh sách Hồ sơ cần kết xuất trống", "Thông báo");
          return;
        }

        // Stops only when every record has TTChuyen 0; records with 0 mixed among others are still
        // passed to the export.
        if (hoSoData.All(x => x.TTChuyen == 0))
        {
          ZMessageNotify.OkError("Hồ sơ cần kết xuất chưa gửi hoặc chưa ký. Kiểm tra lại!", "Thông báo");
          return;
        }
        if (baoCao_Model.dangkydichvu == null)
        {
          ZMessageNotify.OkError(Resource.KetXuat_DangKyDichVu, "Thông báo");
          return;
        }

        SaveFileDialog openfiledialog = new SaveFileDialog
        {
          RestoreDirectory = true,
          FileName = Resource.Zip_FileName,
          Filter = Resource.Zip_FilterText,
          AddExtension = true,
          Title = string.Format("{0} {1:dd-MM-yyyy}", Environment.UserName, DateTime.Now)
        };
        // Cancel or an empty file name ends the handler without exporting.
        if (openfiledialog.ShowDialog(this) == DialogResult.Cancel || string.IsNullOrEmpty(openfiledialog.FileName))
          return;

        string check = "";
        var waitingForm = new FLoading1();
        Exception loiXuat = null;
        // The worker catches its own exception instead of letting it escape, because an unhandled
        // exception on a worker thread ends the process. The close is marshalled through Invoke
        // because the form belongs to the UI thread.
        Thread th = new Thread(() => {
          try
          {
            baoCao_Model.DoTaoXML595NopHoSo(hoSoData, openfiledialog.FileName);
          }
          catch (Exception exThread)
          {
            loiXuat = exThread;
          }
          waitingForm.Invoke(new MethodInvoker(() => {
            waitingForm.Close();
          }));
        });
        // Starting the worker from Shown guarantees the form's handle exists before the worker
        // calls Invoke on it, so the close cannot run before the dialog is up.
        waitingForm.Shown += (s, e) => th.Start();
        waitingForm.ShowDialog(this);
        th.Join();
        if (loiXuat != null)
          throw loiXuat;
        UpdateHoSoGridData();

        var rows = ugHoSo.Rows.GetRowEnumerator(GridRowType.DataRow, null, null);
        if (rows == null)
          return;
        foreach (UltraGridRow row in rows)
        {
          // Only rows of the band keyed "HoSo" are updated; child rows are skipped.
          if (row.Band.Key != "HoSo")
            continue;
          CapNhatTrangThaiKy(row);
          lMAMweYL0t(row);
        }
        if (string.IsNullOrEmpty(check))

          ZMessageNotify.OkInformation("Kết xuất hồ sơ ra file thành công.", "Thông báo");
        else
        {
          new FLoi(check).ShowDialog(this);
          ZMessageNotify.OkError("Kết xuất hồ sơ ra file có lỗi, vui lòng kiểm tra.", "Lỗi");
        }
      }
      catch (Exception ex)
      {
        UltilsLog.AddLogException(ex);
        ZMessageNotify.OkError("Kết xuất hồ sơ ra file có lỗi, vui lòng kiểm tra.", "Lỗi");
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    void CapNhatTrangThaiGui(UltraGridRow row)
    {
      // loi_da_gui is converted with Convert.ToInt32 and cast to EGui. DaGui shows the success
      // icon, GuiLoi the error icon, and any other value shows none. A value that cannot be
      // converted to an int throws.
      object giaTri = row.Cells[_hoSoProperty.NameProperty(hoso => hoso.loi_da_gui)].Value;
      if (giaTri == null)
      {
        row.Cells[_hoSoProperty.NameProperty(hoso => hoso.loi_da_gui_str)].Appearance.Image = null;
        return;
      }
      EGui trangThai = (EGui)Convert.ToInt32(giaTri);
      if (trangThai == EGui.DaGui)
        row.Cells[_hoSoProperty.NameProperty(hoso => hoso.loi_da_gui_str)].Appearance.Image = Resource.Icon_ThanhCong;
      else if (trangThai == EGui.GuiLoi)
        row.Cells[_hoSoProperty.NameProperty(hoso => hoso.loi_da_gui_str)].Appearance.Image = Resource.Icon_Loi;
      else
        row.Cells[_hoSoProperty.NameProperty(hoso => hoso.loi_da_gui_str)].Appearance.Image = null;
      // The text is blanked so the cell shows only the icon; on a null status the method returns
      // earlier and leaves the text unchanged.
      row.Cells[_hoSoProperty.NameProperty(hoso => hoso.loi_da_gui_str)].Value = "";
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    void CapNhatTrangThaiKy(UltraGridRow row)
    {
      // Uses the same mapping as the send status, reading loi_da_ky through EKy: DaKy shows the
      // success icon, KyLoi the error icon, anything else none; null returns early with the icon
      // cleared.
      object giaTri = row.Cells[_hoSoProperty.NameProperty(hoso => hoso.loi_da_ky)].Value;
      if (giaTri == null)
      {
        row.Cells[_hoSoProperty.NameProperty(hoso => hoso.loi_da_ky_str)].Appearance.Image = null;
        return;
      }
      EKy trangThai = (EKy)Convert.ToInt32(giaTri);
      if (trangThai == EKy.DaKy)
        row.Cells[_hoSoProperty.NameProperty(hoso => hoso.loi_da_ky_str)].Appearance.Image = Resource.Icon_ThanhCong;
      else if (trangThai == EKy.KyLoi)
        row.Cells[_hoSoProperty.NameProperty(hoso => hoso.loi_da_ky_str)].Appearance.Image = Resource.Icon_Loi;
      else
        row.Cells[_hoSoProperty.NameProperty(hoso => hoso.loi_da_ky_str)].Appearance.Image = null;
      row.Cells[_hoSoProperty.NameProperty(hoso => hoso.loi_da_ky_str)].Value = "";
    }
  }
}
