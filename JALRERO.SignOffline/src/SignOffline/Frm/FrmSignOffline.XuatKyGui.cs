/*
 * Runs on a worker thread: exports, signs and sends the given dossiers through _ketxuat_Model,
 * records any error in _loiKySo, and always closes the waiting form on the UI thread so the
 * caller's modal wait ends.
 */
using JALRERO.Frm;
using JALRERO.Service595.Model;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace JALRERO.SignOffline.Frm
{
  public partial class FrmSignOffline : UserControl
  {
    private void XuatKyVaGuiHoSo(List<HoSoModel> lstHoSoModels, CertUtil certUtil, FLoading waitingForm)
    {
      _loiKySo = null;
      try
      {
        LogFile.LogToFile(LogFileType.Info, StringUtil.ChuanHoaNgayThangNamGioPhutGiay(DateTime.Now) + "Kết xuất & ký HS ...", "");
        KetXuatBaoCao_Model model = (KetXuatBaoCao_Model) this._ketxuat_Model;
        ThongTin thongTin = CurrentContext.ThongTinChung;
        model.XuatBoHoSo(lstHoSoModels, thongTin.TaiKhoan);
        model.KyHoSo(lstHoSoModels, certUtil, thongTin.TaiKhoan, false);
        // Only dossiers whose signing succeeded (loi_da_ky is ThanhCong) are sent; the lazy Where
        // is evaluated inside GuiHoSo, after KyHoSo has set the results.
        model.GuiHoSo(lstHoSoModels.Where<HoSoModel>((Func<HoSoModel, bool>) (x => x.loi_da_ky == EKy.ThanhCong)), thongTin.TaiKhoan, thongTin.MatKhauMaHoa, model.dangkydichvu.Email, model.dangkydichvu.macoquanql, thongTin.currentVersion.ToString(), thongTin.MaSoThue, false);
      }
      catch (Exception ex)
      {
        LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
        _loiKySo = ex.Message;
      }
      finally
      {
        this.InvokeUI(() =>
        {
          waitingForm.Close();
          Application.DoEvents();
        });
      }
    }

    private string LayFileXem(FileToKhaiModel toKhaiKetXuat, FLoading waitingForm)
    {
      try
      {
        // The finally block still closes the waiting form after the value is returned.
        return toKhaiKetXuat.fileXem;
      }
      finally
      {
        this.InvokeUI(() => waitingForm.Close());
      }
    }
  }
}
