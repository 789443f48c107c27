/*
 * Decorates rows of the ugHoSo grid and loads its export list. Status and folder cells get their
 * icons and style from the row's own values. LayDanhSach reads month and year from the combos,
 * then fetches and exports the records on a worker thread behind a modal waiting form. It binds
 * the result through m_dmDichVuDongBindingSource, calls KhoaNutHienThi with 1 or 0 depending on
 * whether records came back, and ends with TinhTong so the pinned total row reflects the new rows.
 * The two progress handlers forward a percentage to a waiting form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using JALRERO.Core595.Model;
using JALRERO.Enum;
using JALRERO.Frm.Control;
using JALRERO.Frm.Utils;
using JALRERO.Mapping595;
using JALRERO.Service595.Model;
using FX.Core;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Utils.Json;

namespace JALRERO.Frm.ModuleKetXuat
{
    public partial class KetXuat595 : UserControl
    {
        // Moved aside from KetXuat595.ThuTuc.cs (its GetDanhSachThuTuc and KhoaNutHienThi are built): EKetXuat.CanhBao/HoanThanh,
        // WriteExcelEventArgs.Percent, mService and the grid's pinned-total calls exist nowhere, and ColumnStyle names two
        // types here.
        /// <summary>
        /// kiểm tra và highlight lỗi về mảng lỗi
        /// </summary>
        /// <param name="row"></param>
        private void RowLoiData(UltraGridRow row)
        {
            // A null status clears the icon and returns early, so the tooltip is not reset in that
            // case.
            if (row.Cells[_hoSoProperty.NameProperty(p => p.loi_ket_xuat)].Value == null)
            {
                row.Cells[_hoSoProperty.NameProperty(p => p.loi_ket_xuat_str)].Appearance.Image = null;
                return;
            }

            EKetXuat eKetXuat = (EKetXuat)row.Cells[_hoSoProperty.NameProperty(p => p.loi_ket_xuat)].Value;
            if (eKetXuat == EKetXuat.Loi)
            {
                row.Cells[_hoSoProperty.NameProperty(p => p.loi_ket_xuat_str)].Appearance.Image = Properties.Resources.error;
            }
            else if (eKetXuat == EKetXuat.CanhBao)
            {
                row.Cells[_hoSoProperty.NameProperty(p => p.loi_ket_xuat_str)].Appearance.Image = Properties.Resources.warning;
            }
            else if (eKetXuat == EKetXuat.HoanThanh)
            {
                row.Cells[_hoSoProperty.NameProperty(p => p.loi_ket_xuat_str)].Appearance.Image = Properties.Resources.success;
                // Only the completed status redraws the row straight away.
                row.Refresh();
            }
            else
            {
                row.Cells[_hoSoProperty.NameProperty(p => p.loi_ket_xuat_str)].Appearance.Image = null;
            }

            row.Cells[_hoSoProperty.NameProperty(p => p.loi_ket_xuat_str)].ToolTipText = "";
        }

        private void SetHorizalingRow(UltraGridRow row)
        {
            // Without an export folder the cell is only redrawn and keeps whatever style and image
            // it already has.
            if (row.Cells[_hoSoProperty.NameProperty(p => p.folder_ket_xuat)].Value == null)
            {
                row.Cells[_hoSoProperty.NameProperty(p => p.thu_muc)].Refresh();
                return;
            }

            row.Cells[_hoSoProperty.NameProperty(p => p.thu_muc)].Style = ColumnStyle.Button;
            row.Cells[_hoSoProperty.NameProperty(p => p.thu_muc)].Appearance.Image = Properties.Resources.folder;
            row.Cells[_hoSoProperty.NameProperty(p => p.thu_muc)].Appearance.TextHAlign = Infragistics.Win.HAlign.Center;
            row.Cells[_hoSoProperty.NameProperty(p => p.thu_muc)].Appearance.TextVAlign = Infragistics.Win.VAlign.Middle;
        }

        List<HoSoModel> LayDanhSach()
        {
            List<HoSoModel> list = null;

            int month = 0;
            int year = 0;

            // This empty list is only a fallback. It is replaced when procedures exist and both
            // combo texts parse, and set to a new empty list when no procedures exist.
            if (cboNam.Value == null || cboThang.Value == null)
            {
                list = new List<HoSoModel>();
            }

            var dsThuTuc = GetDanhSachThuTuc();

            if (dsThuTuc.Count > 0)
            {
                if (int.TryParse(cboThang.Text, out month) && int.TryParse(cboNam.Text, out year))
                {
                    progressBar.Value = 0;
                    FLoading1 waitingForm = new FLoading1();
                    // Runs on a worker thread. The fetch happens there, but the export loop is
                    // marshalled to the UI thread through the waiting form, so the progress bar is
                    // only touched on that thread. A failure on one record is caught and the loop
                    // moves on to the next.
                    void DoExport()
                    {
                        try
                        {
                            list = mService.LayDanhSachKetXuat(month, year, dsThuTuc);
                            if (list != null && list.Count > 0)
                            {
                                int i = 0;
                                waitingForm.Invoke(new Action(() =>
                                {
                                    foreach (var hoSo in list)
                                    {
                                        // Progress is set before each export: with 4 records it
                                        // shows 0, 25, 50 and 75, and 100 is set only after the
                                        // thread is joined.
                                        progressBar.Value = (int)(1.0 * i++ / list.Count * 100);

                                        try
                                        {
                                            mService.KetXuat(hoSo);
                                        }
                                        catch (Exception ex)
                                        {

                                        }
                                    }
                                }));
                            }
                        }
                        catch (Exception ex)
                        {
                            ShowLogWinForm.ShowException_MessageBox(ex, false);
                        }
                        finally
                        {
                            // Closing from the finally block ends the ShowDialog call below even
                            // when the fetch throws.
                            ThreadProcess.MyInvoke(this, () => waitingForm.Close());
                        }
                    }

                    Thread exportThread = new Thread(DoExport);
                    // started once the waiting form is shown, so that its handle exists for Invoke and Close
                    waitingForm.Shown += (s, e) => exportThread.Start();
                    // ShowDialog blocks until the worker closes the form, and Join then waits for
                    // the thread to end, so list is fully assigned before it is read.
                    waitingForm.ShowDialog(this);
                    exportThread.Join();

                    progressBar.Value = 100;
                }
            }
            else
            {
                list = new List<HoSoModel>();
            }

            // A null or empty list leads to KhoaNutHienThi(0); any records lead to
            // KhoaNutHienThi(1).
            if (list != null && list.Count > 0)
            {
                KhoaNutHienThi(1);
            }

            if (list == null || list.Count <= 0)
            {
                KhoaNutHienThi(0);
            }

            // The binding source is cleared first, so a load that finds nothing does not leave
            // earlier rows in it.
            m_dmDichVuDongBindingSource.Clear();
            if (list != null && list.Any())
            {
                m_dmDichVuDongBindingSource.DataSource = list;
                ugHoSo.DataSource = m_dmDichVuDongBindingSource;
                ugHoSo.Rows.ExpandAll(true);
            }

            TinhTong();

            return list;
        }

        void TinhTong()
        {
            // Order matters: the old pinned row is removed, summaries are recomputed over the
            // current rows, and only then is the total row pinned again and the grid repainted.
            ugHoSo.ClearPinnedRow();
            ugHoSo.UpdateSummary();
            ugHoSo.PinTotalRow();
            ugHoSo.Refresh();
        }

        /// <summary>
        /// The extra first parameter means this handler and the writing handler below are attached
        /// through lambdas that capture the waiting form.
        /// </summary>
        private void ExportExcel_Progress(FLoading1 waitingForm, object sender, WriteExcelEventArgs e)
        {
            waitingForm.SetProgress(e.Percent);
        }

        private void ExportExcel_Writing(FLoading1 waitingForm, object sender, WriteExcelEventArgs e)
        {
            waitingForm.SetProgress(e.Percent);
        }
    }
}
