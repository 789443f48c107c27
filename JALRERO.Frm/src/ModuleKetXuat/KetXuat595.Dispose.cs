using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using FX.Core;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.D02_TS;
using JALRERO.Service595.Model;
using JALRERO.Interfaces595;
using UltilsLog;

namespace JALRERO.Frm.ModuleKetXuat
{
    public partial class KetXuat595 : UserControl
    {
#if KETXUAT_CAPNHATLAODONG // copies members D02TS_LaoDong_595/nsLaoDong do not have (fromLD_ID, ViTriCongViec, LoaiHDLD)
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cmdSave_Click(FileToKhaiModel fileToKhai, Guid dotId)
        {
            var EmLaoDongService = IoC.Resolve<ItkD02TS_LaoDong_595Service>();
            var _LaoDongService = IoC.Resolve<InsLaoDongService>();
            var Data = EmLaoDongService.GetDataByDotID(dotId, 0, 15, "");
            var transaction = _LaoDongService.BeginTransaction();
            nsLaoDong nsLaoDong = null;
            try
            {
                foreach (var i in Data)
                {
                    nsLaoDong = _LaoDongService.Getbykey(i.fromLD_ID);
                    if (nsLaoDong == null)
                    {
                        continue;
                    }
                    nsLaoDong.TienLuong = i.TienLuong;
                    nsLaoDong.PhuCapCV = i.PhuCapCV;
                    nsLaoDong.PhuCapTNVK = i.PhuCapTNVK;
                    nsLaoDong.PhuCapTNNghe = i.PhuCapTNNghe;
                    nsLaoDong.PhuCapLuong = i.PhuCapLuong;
                    nsLaoDong.PhuCapBosung = i.PhuCapBosung;
                    nsLaoDong.ChucVu = i.ChucVu;
                    nsLaoDong.ViTriCongViec = i.ViTriCongViec;
                    nsLaoDong.LoaiHDLD = i.LoaiHDLD;
                    _LaoDongService.Update(nsLaoDong);
                }
                _LaoDongService.CommitTransaction(transaction);
            }
            catch (Exception ex)
            {
                _LaoDongService.RollbackTransaction(transaction);
                Logger.LogMessage(LogFileType.Error, "KetNoiGateway_DANGKY_LAODONG_595: " + ex.ToString(), "");
                throw;
            }
        }

#endif
        [MethodImpl(MethodImplOptions.NoInlining)]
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
