/*
 * Runs the send and response-export actions of the KetXuat595 control. btThucHien_Click checks the
 * selected records and the signing certificate, then hands the records to GuiHoSoGiamDinh on a
 * worker thread while a modal FLoading1 blocks the UI. It then refreshes the grid, recolours each
 * row and reports the first match from a fixed sequence of outcome checks. openfiledialog_Click
 * asks for an XML target file, runs XuatPhanHoi the same way and reads its boolean result after
 * the join. Both reload the grid through UpdateHoSoGridData and cast
 * m_dmDichVuDongBindingSource.DataSource to List<HoSoModel>, so that source must hold exactly that
 * list type.
 */
using JALRERO.Frm.Frm;
using JALRERO.Frm.Utils;
using JALRERO.GlobalInfo;
using JALRERO.GlobalInfo.Info;
using JALRERO.GlobalVariable;
using JALRERO.Service595.Model;
using JALRERO.Service595.Model.KetXuatWinform;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace JALRERO.Frm.ModuleKetXuat
{
    public partial class KetXuat595 : UserControl
    {
        /// <summary>
        /// 
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btThucHien_Click(object sender, EventArgs e)
        {
            // When this configuration flag is on, the handler only shows the conversion notice
            // dialog and skips every other step.
            if (((ThongTin)Globals.Config).XemGiaoDienCuHN)
            {
                new FThongBaoChuyenDoiHeThongHN().ShowDialog();
                return;
            }
            if (((JALRERO.Service595.Model.KetXuatBaoCao_Model)baoCao_Model).dangkydichvu == null)
            {
                ZMessageNotify.OkError("Chưa chọn chữ ký số đăng ký dịch vụ.", "Thông báo lỗi");
                return;
            }
            // The grid is flushed into the bound list first, so edits the user has just made are
            // included in the checks below.
            UpdateHoSoGridData();
            var lstHoso = (List<HoSoModel>)m_dmDichVuDongBindingSource.DataSource;
            if (lstHoso.Count <= 0)
            {
                ZMessageNotify.OkError("Dữ liệu cần xuất trống.", "Thông báo");
                return;
            }
            // These two guards stop only when every record lacks a catalogue file or every record
            // lacks files; with a mix, the action continues for all records.
            if (lstHoso.All(x => x.filecatlog == null))
            {
                ZMessageNotify.OkStop("Tất cả hồ sơ chưa đủ file catlog, không thể Gửi dữ liệu.", "Thông báo");
                return;
            }
            if (lstHoso.All(x => x.files == null))
            {
                ZMessageNotify.OkStop("File gửi trống hoặc đã gửi file,", "Thông báo");
                return;
            }
            // Records that already carry a validation message are dropped. If all of them carry
            // one, the list is empty and the worker still runs; the later all-unsent check then
            // fires, because All is true for an empty sequence.
            lstHoso = lstHoso.Where(x => x.message_loi_validate == null).ToList();
            // Builds a two-entry list of accepted serials from TokenModel and TokenModel595;
            // Select(x => x).ToList() only copies it.
            List<string> lstmember = new List<string>()
            {
                TokenModel,
                TokenModel595
            }.Select(x => x).ToList();
            CertUtil certUtil = new CertUtil();
            string cert = "";
            // On failure GetCert fills cert with an error text; when that text is empty, a generic
            // certificate-or-PIN message is shown instead.
            if (!certUtil.GetCert(((ThongTin)Globals.Config).CerHN, ref cert, ((JALRERO.Service595.Model.KetXuatBaoCao_Model)baoCao_Model).dangkydichvu.ToString()))
            {
                ZMessageNotify.OkStop(string.IsNullOrEmpty(cert)
                    ? "Không tìm thấy chứng thư số hiện tại trên máy hoặc mật khẩu token không chính xác !"
                    : cert, "Thông báo");
                return;
            }
            // A certificate is rejected only when it has a serial, that serial differs from the
            // registered one after Trim and ToUpper, and it is not in the accepted list. For
            // example, a registered " ab12" matches a serial "AB12". The accepted-list lookup,
            // however, is exact and case-sensitive.
            if (certUtil.Cert.SerialNumber != null
                && ((JALRERO.Service595.Model.KetXuatBaoCao_Model)baoCao_Model).dangkydichvu.ToString().Trim().ToUpper() != certUtil.Cert.SerialNumber.Trim().ToUpper()
                && !lstmember.Contains(certUtil.Cert.SerialNumber))
            {
                ZMessageNotify.OkError("Chữ ký số chưa được đăng ký, yêu cầu chọn lại chữ ký số.", "Thông báo lỗi");
                return;
            }

            var waitingForm = new FLoading1();
            // The worker runs on its own thread while ShowDialog blocks this handler; Join
            // afterwards guarantees the worker has finished before the grid is read again.
            Thread thread = new Thread(() => GuiHoSoGiamDinh(lstHoso, certUtil, waitingForm));
            thread.Start();
            waitingForm.ShowDialog(this);
            thread.Join();
            UpdateHoSoGridData();

            // Walks data rows of every band, but only restyles rows whose ListObject type is
            // exactly HoSoModel; child-band rows and subclasses fail that comparison.
            IEnumerable rows = ugHoSo.Rows.GetRowEnumerator(GridRowType.DataRow, null, null);
            if (rows == null)
            {
                return;
            }
            foreach (UltraGridRow item in rows)
            {
                if (item.ListObject.GetType() != typeof(HoSoModel))
                {
                    continue;
                }
                // TO2MQAtBbu is reset for each row before that row's first column is highlighted
                // with its validation text or cleared.
                TO2MQAtBbu.Reset();
                if (item.Cells[_hoSoProperty.NameProperty(m => m.message_loi_validate)].Value != null)
                {
                    TO2MQAtBbu.SetHighlightFirstColumn(ugHoSo, item, item.Cells[_hoSoProperty.NameProperty(m => m.message_loi_validate)].Text);
                }
                else
                {
                    TO2MQAtBbu.DesHighlightFirstColumn(ugHoSo, item);
                }
                VrZMu4YlFm(item);
                aHd6z6ubF1(item);
            }

            // The outcome checks run in this order, and the first match decides the single message
            // shown; once one fires, later conditions are not reported.
            if (lstHoso.Any(x => !string.IsNullOrEmpty(x.message_loi_validate)))
            {
                // Every record's message is joined, so records without one add empty entries
                // between the commas.
                List<string> lstLoi = lstHoso.Select(x => x.message_loi_validate).ToList();
                ZMessageNotify.OkStop("Quá trình thực hiện phát sinh lỗi vui lòng kiểm tra :  " + string.Join(", ", lstLoi), "Thông báo");
                return;
            }
            if (lstHoso.Any(x => x.mabn == null))
            {
                ZMessageNotify.OkStop("Mã bệnh nhân trống, không thể Gửi dữ liệu.", "Thông báo");
                return;
            }
            // True only when no record reached giám định and every record is marked guibhxh == 1.
            if (lstHoso.All(x => x.guigiamdinh == null && x.guibhxh == 1))
            {
                ZMessageNotify.OkInformation("Bạn chưa gửi bất kì hồ sơ nào:", "Thông báo");
                return;
            }
            if (lstHoso.Any(x => x.guigiamdinh == null))
            {
                ZMessageNotify.OkError("Lỗi gửi dữ liệu đến giám định", "Thông báo lỗi");
                return;
            }
            if (lstHoso.Any(x => x.option == 2))
            {
                ZMessageNotify.OkHand("Bệnh viện chỉ chuyển tiếp hồ sơ, không thể gửi giám định.", "Thông báo");
                return;
            }
            if (lstHoso.Any(x => x.donvi_chuyendoi == null))
            {
                ZMessageNotify.OkError("Không xác định được đơn vị chuyển đổi.", "Thông báo lỗi");
                return;
            }
            if (lstHoso.Any(x => x.option == 5))
            {
                ZMessageNotify.OkInformation("Hiện tại không có hồ sơ cần phản hồi :", "Thông báo");
                return;
            }
            if (lstHoso.Any(x => x.option == 4))
            {
                ZMessageNotify.OkInformation("Có hồ sơ đang chờ giám định.", "Thông báo");
                return;
            }
            // Unless every record has guibhxh == 1, the handler ends here silently and skips
            // AvUMMEQu1S and the confirmation dialog.
            if (!lstHoso.All(x => x.guibhxh == 1))
            {
                return;
            }
            AvUMMEQu1S(lstHoso);
            KhoaNutHienThi(3);
            FMessageConfirmAfterSendTransaction test = new FMessageConfirmAfterSendTransaction();
            test.Hide = false;
            DialogResult mb = test.ShowDialog(this);

            // Yes clicks N92M9Q1bnn and then opens the lookup view. No only opens the view. Any
            // other result leaves the screen unchanged.
            if (DialogResult.Yes == mb)
            {
                N92M9Q1bnn.PerformClick();
                OpenViewTraCuu();
                return;
            }
            if (mb == DialogResult.No)
            {
                OpenViewTraCuu();
            }
        }

        /// <summary>
        /// 
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenViewTraCuu()
        {
            ((FMainNew)this.FindForm()).OpenView(KjSMPxJijH);
        }

        /// <summary>
        /// 
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void openfiledialog_Click(object sender, EventArgs e)
        {
            // Nothing assigns _hoSoModel here, so XuatPhanHoi always receives null for it.
            HoSoModel _hoSoModel = null;
            bool check;
            UpdateHoSoGridData();
            var lstHosoModel = (List<HoSoModel>)m_dmDichVuDongBindingSource.DataSource;
            if (lstHosoModel.Count <= 0)
            {
                ZMessageNotify.OkError("Dữ liệu cần xuất trống.", "Thông báo");
                return;
            }
            // Unlike the send path, this refuses only when every record is option 2; a single
            // record with another option lets the export proceed.
            if (lstHosoModel.All(x => x.option == 2))
            {
                ZMessageNotify.OkError("Bệnh viện chỉ chuyển tiếp hồ sơ , " +
                                       "không thể thực hiện xuất phản hồi cho bệnh viện.", "Thông báo");
                return;
            }
            if (((JALRERO.Service595.Model.KetXuatBaoCao_Model)baoCao_Model).dangkydichvu == null)
            {
                ZMessageNotify.OkError("Chưa chọn chữ ký số đăng ký dịch vụ.", "Thông báo lỗi");
                return;
            }

            SaveFileDialog openfiledialog = new SaveFileDialog();
            openfiledialog.RestoreDirectory = true;
            openfiledialog.DefaultExt = "xml";
            openfiledialog.Filter = "xml(*.xml)|*.xml";
            openfiledialog.CheckPathExists = true;
            // The default name embeds the configured Ma and the local time as a 14-digit
            // yyyyMMddHHmmss stamp, so repeated exports get distinct names down to the second.
            openfiledialog.FileName = string.Format("Tra_ket_qua_giam_dinh_MSG1_{0}_{1:yyyyMMddHHmmss}.xml", ((ThongTin)Globals.Config).Ma, DateTime.Now);

            if (openfiledialog.ShowDialog(this) == DialogResult.Cancel)
            {
                return;
            }
            if (string.IsNullOrEmpty(openfiledialog.FileName))
            {
                return;
            }
            check = false;
            var waitingForm = new FLoading1();
            // The worker writes check, and it is read only after Join, which guarantees the
            // assignment is complete and visible to this thread.
            Thread thread = new Thread(() => check = XuatPhanHoi(openfiledialog.FileName, _hoSoModel, waitingForm));
            thread.Start();
            waitingForm.ShowDialog(this);
            thread.Join();
            // Both outcomes use an information box; only the text differs.
            if (check)
            {
                ZMessageNotify.OkInformation("Xuất phản hồi thành công.", "Thông báo");
            }
            else
            {
                ZMessageNotify.OkInformation("Xuất phản hồi không thành công.", "Thông báo");
            }
        }
    }
}
