/*
 * A user control that loads exported dossiers and signs them, or signs and sends them, with the
 * user's digital certificate. Both button handlers check the list held by _bs_FileToKhai and the
 * service registration in _ketxuat_Model, fetch the certificate and compare its issuer with the
 * configured one. They then show a modal FLoading while a second thread works, join that thread
 * and report the outcome from the dossiers' TinhTrangKx values. Worker errors reach the UI thread
 * through _loiKySo, and the top-level grid rows are reformatted afterward.
 */
using JALRERO.Frm;
using JALRERO.Service595;
using JALRERO.Service595.Model;
using JALRERO.Service595.Model.KetXuatWinform;
using JALRERO.Utils;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinProgressBar;
using Ionic.Zip;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using UltilsLog;
using SOLDAZO;
using LogFileType = System.LogFileType;

namespace JALRERO.SignOffline.Frm
{
  public partial class FrmSignOffline : UserControl
  {
    /// <summary>
    /// _obj_HoSo yields property names used as grid cell keys, such as loi_da_gui.
    /// </summary>
    private readonly PropertyDefault<HoSoModel> _obj_HoSo = new PropertyDefault<HoSoModel>();
    private readonly PropertyDefault<FileToKhaiModel> _obj_FileToKhai = new PropertyDefault<FileToKhaiModel>();
    /// <summary>
    /// Holds the List&lt;HoSoModel&gt; loaded from the zip; both handlers cast DataSource back to
    /// that list.
    /// </summary>
    private readonly BindingSource _bs_FileToKhai = new BindingSource();
    private KetXuatWinform _ketxuat_Model;
    private DataTable _data_FileToKhai = new DataTable();

    private string _Ma_DVi;
    private string _To_Chuc;
    private List<string> _danhSachCKS_Full;
    private Dictionary<Guid, FileSign> _dicDataSigned = new Dictionary<Guid, FileSign>();
    private List<string> lstCakCs_KeyChecked = new List<string>();
    /// <summary>
    /// Set to the exception message by a worker thread and read only after Join, so the read sees
    /// the worker's final value.
    /// </summary>
    private string _loiKySo;

    private IContainer components;
    private UltraPanel pnlMain;
    private UltraPanel pnlButton;
    private UltraButton btnKy;
    private UltraButton btnKyGui;
    private UltraProgressBar prbTienDo;
    private UltraGrid grdHoSo;
    private UltraPanel pnlFile;
    private UltraLabel lblFile;
    private UltraLabel lblTrangThai;
    private UltraTextEditor txtFile;
    private UltraButton btnChonFile;
    private UltraButton btnDocFile;
    private OpenFileDialog ofdFile;

    public FrmSignOffline()
    {
      InitializeComponent();
      // Both buttons start disabled until a file has been read.
      SetStatus(0);
    }

    private void btnKyGui_Click(object sender, EventArgs e)
    {
      try
      {
        RefreshGrid();
        List<HoSoModel> lstHoSoModels = (List<HoSoModel>)_bs_FileToKhai.DataSource;

        if (lstHoSoModels.Count <= 0)
        {
          ZMessageNotify.OkError("Danh sách bộ hồ sơ rỗng", "THÔNG BÁO");
          return;
        }
        // If every dossier is already KetXuatThanhCong there is nothing to do.
        if (lstHoSoModels.All((item) => item.TinhTrangKx == TinhTrangKetXuat.KetXuatThanhCong))
        {
          ZMessageNotify.OkError("Các hồ sơ đã được ký! \n Không cần thực hiện ký lại!", "THÔNG BÁO");
          return;
        }
        if (_ketxuat_Model.dangkydichvu == null)
        {
          ZMessageNotify.OkError("Kiểm tra lại cấu hình dịch vụ.", "THÔNG BÁO");
          return;
        }
        List<string> lstNhaCungCap = (new List<string>()
        {
          "VIETTEL",
          "NORVOVAN-CA"
        }).Select((item) => item).ToList();
        CertUtil certUtil = new CertUtil();
        string message = "";
        if (!certUtil.GetCert(_ketxuat_Model.dangkydichvu.masothue, out message, _ketxuat_Model.dangkydichvu.SoSerialCTS))
        {
          ZMessageNotify.OkStop(string.IsNullOrEmpty(message) ? ("Chứng thư số chưa chính xác!") : (message), "CẢNH BÁO");
          return;
        }
        // Rejects only when the certificate names an issuer, that issuer differs from TenToChucCKS
        // after trimming and upper-casing, and it is not exactly one of the two listed names; e.g.
        // configured ABC and issuer xyz is rejected, while a null issuer passes.
        if (certUtil.ThongTinCKS.NhaCungCap != null && _ketxuat_Model.dangkydichvu.TenToChucCKS.Trim().ToUpper() != certUtil.ThongTinCKS.NhaCungCap.Trim().ToUpper() && !lstNhaCungCap.Contains(certUtil.ThongTinCKS.NhaCungCap))
        {
          ZMessageNotify.OkError("Sử dụng chứng thư số không đúng đơn vị ký gủi" + "\n" + "Cấu hình dịch vụ phải đúng theo cấu hình của Tổ chức phát hành chứng thư số đã có.", "THÔNG BÁO");
          return;
        }
        FLoading waitingForm = new FLoading();
        // This thread only waits 200 ms and then closes the waiting form through Invoke;
        // ShowDialog blocks the UI thread until then, and Join waits for the thread to finish.
        Thread td = new Thread(() =>
            {
              Thread.Sleep(200);
              this.Invoke(new Action(() => waitingForm.Close()));
            });
        td.Start();
        waitingForm.ShowDialog(this);
        td.Join();

        if (lstHoSoModels.Any((item) => item.TinhTrangKx == TinhTrangKetXuat.KySaiDinhDangHoSo))
        {
          ZMessageNotify.OkError("Hồ sơ không thể ký và gửi đi." + "\n" + "Vui lòng kiểm tra cấu trúc hồ sơ!", "THÔNG BÁO");
        }
        else if (lstHoSoModels.All((item) => item.TinhTrangKx == TinhTrangKetXuat.KySaiChungThuSo))
        {
          ZMessageNotify.OkError("Chữ ký số đã tồn tại trong hồ sơ." + "\n" + "Vui lòng kiểm tra lại loại chứng thư số đang sử dụng!", "THÔNG BÁO");
        }
        else
        {
          ZMessageNotify.OkInformation("Ký và gửi hồ sơ hoàn tất!", "THÔNG BÁO");
          SetStatus(2);
        }

        IEnumerable ieGrid = grdHoSo.Rows.GetRowEnumerator(GridRowType.DataRow, null, null);
        if (ieGrid == null) return;
        foreach (UltraGridRow row in ieGrid)
        {
          // A band key equal to the type name picks the top-level dossier rows; their child form
          // rows are formatted through FormatChildRows.
          if (row.Band.Key == typeof(HoSoModel).Name)
          {
            FormatRow(row);
            FormatChildRows(row);
          }
        }
        grdHoSo.Rows.ExpandAll(false);
        RefreshGrid();
      }
      catch (Exception ex)
      {
        LogHelper.ShowError(ex);
        LogHelper.WriteLog(ex, LogFileType.Error, "");
      }
    }

    private void btnKy_Click(object sender, EventArgs e)
    {
      if (_ketxuat_Model.dangkydichvu == null)
      {
        ZMessageNotify.OkError("Kiểm tra lại cấu hình dịch vụ.", "THÔNG BÁO");
        return;
      }
      RefreshGrid();
      List<HoSoModel> lstHoSoModels = (List<HoSoModel>)_bs_FileToKhai.DataSource;
      if (lstHoSoModels.Count <= 0)
      {
        ZMessageNotify.OkError("Danh sách bộ hồ sơ rỗng", "THÔNG BÁO");
        return;
      }
      if (lstHoSoModels.All((item) => item.TinhTrangKx == TinhTrangKetXuat.KetXuatThanhCong))
      {
        ZMessageNotify.OkStop("Các hồ sơ đã được ký! \n Không cần thực hiện ký lại!", "CẢNH BÁO");
        return;
      }
      if (lstHoSoModels.All((item) => item.TinhTrangKx == TinhTrangKetXuat.DangKy))
      {
        ZMessageNotify.OkStop("Các hồ sơ đang xử lý! \n Không thể thực hiện ký hồ sơ!", "CẢNH BÁO");
        return;
      }
      // Only dossiers not yet sent, or whose export or signature check failed, are signed;
      // KetchuyenBangke narrows this further.
      lstHoSoModels = lstHoSoModels.Where((item) => item.TinhTrangKx == TinhTrangKetXuat.ChuaGui || item.TinhTrangKx == TinhTrangKetXuat.KetXuatThatBai || item.TinhTrangKx == TinhTrangKetXuat.CheckKySoThatBai).ToList();
      List<string> lstNhaCungCap = (new List<string>()
          {
            "VIETTEL",
            "NORVOVAN-CA"
          }).Select((item) => item).ToList();
      CertUtil certUtil = new CertUtil();
      string message = "";
      if (!certUtil.GetCert(_ketxuat_Model.dangkydichvu.masothue, out message, _ketxuat_Model.dangkydichvu.SoSerialCTS))
      {
        if (!string.IsNullOrEmpty(message))
        {
          ZMessageNotify.OkStop(message, "CẢNH BÁO");
        }
        else
        {
          ZMessageNotify.OkStop("Chứng thư số chưa chính xác!", "CẢNH BÁO");
        }
        return;
      }
      if (certUtil.ThongTinCKS.NhaCungCap != null && _ketxuat_Model.dangkydichvu.TenToChucCKS.Trim().ToUpper() != certUtil.ThongTinCKS.NhaCungCap.Trim().ToUpper() && !lstNhaCungCap.Contains(certUtil.ThongTinCKS.NhaCungCap))
      {
        ZMessageNotify.OkError("Sử dụng chứng thư số không đúng đơn vị ký gủi" + "\n" + "Cấu hình dịch vụ phải đúng theo cấu hình của Tổ chức phát hành chứng thư số đã có.", "THÔNG BÁO");
        return;
      }
      FLoading waitingForm = new FLoading();
      // The worker signs while ShowDialog keeps the UI thread pumping messages, which lets the
      // worker's Invoke close the form; Join then makes its results and _loiKySo visible here.
      Thread td = new Thread(() =>
          {
            KetchuyenBangke(waitingForm, lstHoSoModels, certUtil);
          });
      td.Start();
      waitingForm.ShowDialog(this);
      td.Join();

      // A thrown error takes precedence over the per-dossier status checks.
      if (_loiKySo != null)
      {
        ZMessageNotify.OkError("Ký số hồ sơ không thành công: " + _loiKySo, "THÔNG BÁO");
      }
      else if (lstHoSoModels.Any((item) => item.TinhTrangKx == TinhTrangKetXuat.KySaiDinhDangHoSo))
      {
        ZMessageNotify.OkError("Hồ sơ không thể ký và gửi đi." + "\n" + "Vui lòng kiểm tra cấu trúc hồ sơ!", "THÔNG BÁO");
      }
      else if (lstHoSoModels.Count > 0 && lstHoSoModels.All((item) => item.TinhTrangKx == TinhTrangKetXuat.KySaiChungThuSo))
      {
        ZMessageNotify.OkError("Chữ ký số đã tồn tại trong hồ sơ." + "\n" + "Vui lòng kiểm tra lại loại chứng thư số đang sử dụng!", "THÔNG BÁO");
      }
      else
      {
        ZMessageNotify.OkInformation("Ký và gửi hồ sơ hoàn tất!", "THÔNG BÁO");
        // Status 3 re-enables Ký and leaves Ký & gửi disabled.
        SetStatus(3);
      }

      RefreshGrid();
      IEnumerable ieGrid = grdHoSo.Rows.GetRowEnumerator(GridRowType.DataRow, null, null);
      if (ieGrid == null) return;
      foreach (UltraGridRow row in ieGrid)
      {
        // Top-level rows get their status icons and folder cell redrawn; child rows are not
        // reformatted here.
        if (row.Band.Key == typeof(HoSoModel).Name)
        {
          FormatRow(row);
          FormatHoSoRow(row);
        }
      }
    }

  }
}
