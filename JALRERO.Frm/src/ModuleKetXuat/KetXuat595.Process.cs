/*
 * Loads, on a worker thread, the data the export screen needs and records the result in edotKeKhai
 * for the UI thread to report. It first builds baoCao_Model, using the HN variant when DiaBanHN is
 * set, and then fetches the procedure list. With no preset period (dkk null) it fills lst,
 * lstHasdata and data from the unit's declaration periods. With dkk set it loads a single
 * HoSoModel for that period into listHoSoModels. In every case the finally block closes
 * waitingForm on the UI thread.
 */
using ZConstMoi = JALRERO.Enum.ZConstMoi;
using JALRERO.Core595;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Frm.Utils;
using JALRERO.Utils;
using JALRERO.Service595.Model;
using JALRERO.Utils.Sign;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Microsoft.SqlServer.Server;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO.Compression;
using System.Linq;
using System.Security;
using System.Windows.Forms;
using System.Runtime.Remoting.Contexts;
using JALRERO.Enum;
using Infragistics.Win.UltraWinEditors;

namespace JALRERO.Frm.ModuleKetXuat
{
    public partial class KetXuat595
    {
        /// <summary>
        /// Every declaration period GetDotKeKhai returns for the unit and procedure codes; it is
        /// only filled when dkk is null.
        /// </summary>
        private List<tkDotKeKhai> lst;
        /// <summary>
        /// Filled from a separate LayDotKeKhai call rather than from lst; data is matched against
        /// it by ma_quy_trinh.
        /// </summary>
        private List<tkDotKeKhai> lstHasdata; // HSKK có dữ liệu
        /// <summary>
        /// Process sets NoExistData, NotDataHash or Error, and turns a value still at None into
        /// Success at the end.
        /// </summary>
        private ZConstMoi.EDotKeKhai edotKeKhai;
        private List<ThuTuc> data;
        private List<HoSoModel> listHoSoModels;
        /// <summary>
        /// Closed in the finally block of Process without a null check, so it has to be assigned
        /// before Process starts.
        /// </summary>
        private FLoading1 waitingForm;

        private void Process()
        {
            try
            {
                try
                {
                    // When DiaBanHN is set, the model is KetXuatWinformHN, which also receives the
                    // flag; otherwise it is the base KetXuatWinform built from the account and
                    // encrypted password.
                    if (CurrentContext.ThongTinChung.DiaBanHN)
                    {
                        baoCao_Model =
                            new JALRERO.Service595.Model.KetXuatWinform.KetXuatWinformHN(CurrentContext.ThongTinChung.TaiKhoan,
                                CurrentContext.ThongTinChung.MatKhauMaHoa, CurrentContext.ThongTinChung.DiaBanHN);
                    }
                    else
                    {
                        baoCao_Model =
                            new JALRERO.Service595.Model.KetXuatWinform.KetXuatWinform(CurrentContext.ThongTinChung.TaiKhoan, CurrentContext.ThongTinChung.MatKhauMaHoa);
                    }
                }
                catch (Exception ex)
                {
                    // A failed construction is only logged, and baoCao_Model keeps its previous
                    // value. If that value is null, the LayDanhSachThuTuc call below throws into
                    // the catch that sets Error.
                    LogFile.LogExceptionAddMessage(ex, "");
                }
                try
                {
                    List<ThuTuc> lstThuTucModel = baoCao_Model.LayDanhSachThuTuc(CurrentContext.ThongTinChung.DiaBanHN);
                    // With no preset period, all periods are collected; with dkk set, only that
                    // period's dossier is loaded.
                    if (dkk == null)
                    {
                        try
                        {
                            lst = baoCao_Model.GetDotKeKhai(CurrentContext.ThongTinChung.IdDonVi, lstThuTucModel.Select(x => x.maThuTuc).ToArray());
                            // The hasdata flags come from this call, while lst keeps the result of
                            // GetDotKeKhai for the same unit and codes.
                            List<tkDotKeKhai> lstDotKeKhai = baoCao_Model.itkDotKeKhaiService.LayDotKeKhai(CurrentContext.ThongTinChung.IdDonVi, lstThuTucModel.Select(x => x.maThuTuc).ToArray());
                            lstHasdata = lstDotKeKhai.Where(x => x.hasdata).ToList();
                            // Keeps the periods of the current calendar month: run in month 3 of
                            // year Y, it keeps entries with thang 3 and nam Y.
                            List<tkDotKeKhai> lstHienTai = lstDotKeKhai.Where(x => x.thang == DateTime.Now.Month && x.nam == DateTime.Now.Year).ToList();
                            if (lstDotKeKhai.Count == 0)
                            {
                                edotKeKhai = ZConstMoi.EDotKeKhai.NoExistData;
                            }
                            // NotDataHash means a period exists for the current month but no
                            // period has data. It cannot coincide with NoExistData, because an
                            // empty period list leaves lstHienTai empty.
                            if (lstHasdata.Count == 0 && lstHienTai.Count > 0)
                            {
                                edotKeKhai = ZConstMoi.EDotKeKhai.NotDataHash;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Errors here are only logged, and lstHasdata keeps its previous
                            // value. If that value is null, the filter below throws and that error
                            // is only logged too, leaving data unchanged.
                            LogFile.LogExceptionAddMessage(ex, "");
                        }
                        try
                        {
                            // Keeps the procedures whose maHienThi equals the ma_quy_trinh of some
                            // period with data.
                            data = lstThuTucModel.Where(c => lstHasdata.Any(x => x.ma_quy_trinh == c.maHienThi)).ToList();
                        }
                        catch (Exception ex)
                        {
                            LogFile.LogExceptionAddMessage(ex, "");
                        }
                    }
                    else
                    {
                        ThuTuc tt;
                        // tt is null when no procedure's maThuTuc matches dkk.ma_quy_trinh, and it
                        // is passed to LoadThuTucTheoDot as is.
                        tt = lstThuTucModel.FirstOrDefault(c => c.maThuTuc == dkk.ma_quy_trinh);


                        // The cast throws if the result is not a HoSoModel. A null result leaves
                        // listHoSoModels unchanged.
                        HoSoModel hoSoModel = (HoSoModel)baoCao_Model.LoadThuTucTheoDot(dkk, tt);
                        if (hoSoModel != null)
                            listHoSoModels = new List<HoSoModel> { hoSoModel };
                    }
                }
                catch (Exception ex)
                {
                    LogFile.LogExceptionToFile(ex, LogFileType.Error);
                    // Any failure while loading procedures or the preset period marks the run as
                    // Error, so the None-to-Success step below leaves it alone.
                    edotKeKhai = ZConstMoi.EDotKeKhai.Error;
                }
                // Success is set only when no earlier step chose a different outcome.
                if (edotKeKhai == ZConstMoi.EDotKeKhai.None) edotKeKhai = ZConstMoi.EDotKeKhai.Success;
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false);
            }
            finally
            {
                // The form is closed through MyInvoke so the call runs on the UI thread. DoEvents
                // then processes the messages the close queued.
                ThreadProcess.MyInvoke(this, () =>
                {
                    waitingForm.Close();
                    Application.DoEvents();
                });
            }
        }
    }
}
