/*
 * Builds the export screen's controls and runs its send. The month filter and the procedure grid
 * decide which dossiers HienThiDanhSachHoSo loads into ugHoSo through m_dmDichVuDongBindingSource.
 * The send button later reads the ticked dossiers back from that same binding source.
 * btnGuiHoSo_Click checks the registration and the certificate, then runs two background steps in
 * order, each behind a modal FLoading1 that the step must close itself. The first step exports and
 * signs each form; the second packs, signs and sends only the dossiers whose forms all signed.
 * BatchLoader shares state with the control by copying its fields in and out around Process.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Frm.Utils;
using JALRERO.Service595.Model;
using ZConstMoi = JALRERO.Enum.ZConstMoi;

namespace JALRERO.Frm.ModuleKetXuat
{
    /// <summary>
    /// The layout and wiring of the export screen that no piece holds: the designer code for the fields the pieces declare,
    /// the batch loader <see cref="BatchLoader"/> that KetXuat595_Load starts, the dossier list of the chosen month, and the send
    /// button that runs the pieces' export, signing and sending (_threadCheckXML) with the certificate of the registration.
    /// </summary>
    public partial class KetXuat595
    {
        /// <summary>Filter (year, month, procedures), the dossier grid and the buttons: send, history, refresh, open folder.</summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panelFilter = new UltraPanel();
            ultraPanel2 = new UltraPanel();
            ultraPanel3 = new UltraPanel();
            ultraPanel4 = new UltraPanel();
            lblNam = new UltraLabel();
            cboNam = new UltraComboEditor();
            lblThang = new UltraLabel();
            cboThang = new UltraComboEditor();
            lblCoQuanJALRERO = new UltraLabel();
            txtCoQuanJALRERO = new UltraTextEditor();
            ultraButton1 = new UltraButton();
            ultraButton2 = new UltraButton();
            ultraButton3 = new UltraButton();
            ultraButton4 = new UltraButton();
            progressBar = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            ugThuTuc = new UltraGrid();
            ugHoSo = new UltraGrid();
            imageList1 = new ImageList(components);
            flowLayoutPanel1 = new FlowLayoutPanel();
            flowLayoutPanel2 = new FlowLayoutPanel();
            SuspendLayout();

            lblNam.Text = "Năm";
            lblNam.AutoSize = true;
            cboNam.Name = "cboNam";
            cboNam.Width = 80;
            lblThang.Text = "Tháng";
            lblThang.AutoSize = true;
            cboThang.Name = "cboThang";
            cboThang.Width = 60;
            lblCoQuanJALRERO.Text = "Cơ quan quản lý";
            lblCoQuanJALRERO.AutoSize = true;
            txtCoQuanJALRERO.Name = "txtCoQuanJALRERO";
            txtCoQuanJALRERO.ReadOnly = true;
            txtCoQuanJALRERO.Width = 260;
            flowLayoutPanel1.Dock = DockStyle.Fill;
            flowLayoutPanel1.Controls.AddRange(new Control[] { lblNam, cboNam, lblThang, cboThang, lblCoQuanJALRERO, txtCoQuanJALRERO });
            panelFilter.Name = "panelFilter";
            panelFilter.Dock = DockStyle.Top;
            panelFilter.Height = 34;
            panelFilter.ClientArea.Controls.Add(flowLayoutPanel1);

            ugThuTuc.Name = "ugThuTuc";
            ugThuTuc.Dock = DockStyle.Fill;
            ugThuTuc.InitializeLayout += ugridDSDVChup_InitializeLayout;
            ugThuTuc.ClickCell += ugridDSDVChup_ClickCell;
            ugThuTuc.KeyPress += ugridDSDVChup_KeyPress;
            ultraPanel2.Name = "ultraPanel2";
            ultraPanel2.Dock = DockStyle.Left;
            ultraPanel2.Width = 280;
            ultraPanel2.ClientArea.Controls.Add(ugThuTuc);

            ugHoSo.Name = "ugHoSo";
            ugHoSo.Dock = DockStyle.Fill;
            ultraPanel3.Name = "ultraPanel3";
            ultraPanel3.Dock = DockStyle.Fill;
            ultraPanel3.ClientArea.Controls.Add(ugHoSo);

            ultraButton1.Name = "btnGuiHoSo";
            ultraButton1.Text = "Kết xuất, ký và gửi";
            ultraButton1.AutoSize = true;
            ultraButton1.Click += btnGuiHoSo_Click;
            ultraButton2.Name = "btnLichSuGiaoDich";
            ultraButton2.Text = "Lịch sử giao dịch";
            ultraButton2.AutoSize = true;
            ultraButton2.Click += (s, e) => ShowLichSuGiaoDich(FindForm(), null);
            ultraButton3.Name = "btnNapLai";
            ultraButton3.Text = "Nạp lại";
            ultraButton3.AutoSize = true;
            ultraButton3.Click += (s, e) => HienThiDanhSachHoSo();
            ultraButton4.Name = "btnThuMuc";
            ultraButton4.Text = "Thư mục kết xuất";
            ultraButton4.AutoSize = true;
            ultraButton4.Click += btnThuMuc_Click;
            progressBar.Name = "progressBar";
            progressBar.Width = 200;
            flowLayoutPanel2.Dock = DockStyle.Fill;
            flowLayoutPanel2.FlowDirection = FlowDirection.RightToLeft;
            flowLayoutPanel2.Controls.AddRange(new Control[] { ultraButton1, ultraButton2, ultraButton3, ultraButton4, progressBar });
            ultraPanel4.Name = "ultraPanel4";
            ultraPanel4.Dock = DockStyle.Bottom;
            ultraPanel4.Height = 40;
            ultraPanel4.ClientArea.Controls.Add(flowLayoutPanel2);

            imageList1.ColorDepth = ColorDepth.Depth32Bit;
            imageList1.ImageSize = new Size(16, 16);

            Controls.Add(ultraPanel3);
            Controls.Add(ultraPanel2);
            Controls.Add(ultraPanel4);
            Controls.Add(panelFilter);
            Name = "KetXuat595";
            Size = new Size(1000, 600);
            cboThang.SelectionChanged += (s, e) => HienThiDanhSachHoSo();
            ResumeLayout(false);
        }

        /// <summary>Loads the batches and procedures of the unit on a worker thread (KetXuat595_Load starts it behind FLoading1).</summary>
        private class BatchLoader
        {
            /// <summary>
            /// Run writes every field below into this control before Process and reads them back
            /// after, because Process works on the control's fields, not on the loader's.
            /// </summary>
            public KetXuat595 owner;
            public List<ThuTuc> data;
            public List<tkDotKeKhai> lstHasdata;
            public List<tkDotKeKhai> lst;
            public List<HoSoModel> listHoSoModels;
            public ZConstMoi.EDotKeKhai edotKeKhai;
            public FLoading1 waitingForm;

            /// <summary>
            /// When Process leaves data, lst or lstHasdata null, they come back as empty lists;
            /// listHoSoModels may still come back null.
            /// </summary>
            public void Run()
            {
                owner.waitingForm = waitingForm;
                owner.edotKeKhai = edotKeKhai;
                owner.data = data;
                owner.lst = lst;
                owner.lstHasdata = lstHasdata;
                owner.listHoSoModels = listHoSoModels;
                // The copies above must come first, since Process reads the owner's fields; the
                // copies below read what it left there.
                owner.Process();
                data = owner.data ?? new List<ThuTuc>();
                lst = owner.lst ?? new List<tkDotKeKhai>();
                lstHasdata = owner.lstHasdata ?? new List<tkDotKeKhai>();
                listHoSoModels = owner.listHoSoModels;
                edotKeKhai = owner.edotKeKhai;
            }
        }

        /// <summary>
        /// UpdateData commits the tick just clicked in the procedure grid, so GetDanhSachThuTuc
        /// inside HienThiDanhSachHoSo sees it.
        /// </summary>
        private void RefreshDataGridDanhSachThuTuc()
        {
            ugThuTuc.UpdateData();
            ugThuTuc.Refresh();
            HienThiDanhSachHoSo();
        }

        /// <summary>The dossiers (one per batch) of the ticked procedures in the chosen month.</summary>
        private void HienThiDanhSachHoSo()
        {
            // While dkk is set, or before baoCao_Model exists, nothing is reloaded and ugHoSo
            // keeps its old list.
            if (dkk != null || baoCao_Model == null)
            {
                return;
            }
            int thang, nam;
            List<ThuTuc> dsThuTuc = GetDanhSachThuTuc();
            List<HoSoModel> list = new List<HoSoModel>();
            // With no ticked procedure, or a year or month that is unset or not an integer, list
            // stays empty: the grid is cleared and KhoaNutHienThi gets 0.
            if (dsThuTuc.Count > 0 && cboThang.Value != null && cboNam.Value != null
                && int.TryParse(cboThang.Value.ToString(), out thang) && int.TryParse(cboNam.Value.ToString(), out nam))
            {
                // The callback writes each reported progress value straight into progressBar.
                list = baoCao_Model.LayToKhaiKetXuat(dsThuTuc, CurrentContext.ThongTinChung.IdDonVi, thang, nam, p => progressBar.Value = p);
            }
            // DanhSachHoSoGui reads this DataSource back as a List<HoSoModel>; any other type
            // would make it treat the grid as empty.
            m_dmDichVuDongBindingSource.DataSource = list;
            ugHoSo.DataSource = m_dmDichVuDongBindingSource;
            ugHoSo.Rows.ExpandAll(true);
            // Passes 1 when at least one dossier was found, otherwise 0.
            KhoaNutHienThi(list.Count > 0 ? 1 : 0);
        }

        /// <summary>Writes the grid's edits (ticks) back to the dossiers.</summary>
        private void UpdateHoSoGridData()
        {
            ugHoSo.UpdateData();
        }

        private void ugHoSo_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Only rows bound to a HoSoModel are touched; the folder icon in thu_muc appears once
            // folder_ket_xuat is set and is cleared otherwise.
            if (e.Row.ListObject is HoSoModel hoSo)
            {
                e.Row.Cells[_hoSoProperty.NameProperty(x => x.thu_muc)].Appearance.Image =
                    string.IsNullOrEmpty(hoSo.folder_ket_xuat) ? null : Properties.Resources.Folder;
            }
        }

        private void btnThuMuc_Click(object sender, EventArgs e)
        {
            HoSoModel hoSo = ugHoSo.ActiveRow != null ? ugHoSo.ActiveRow.ListObject as HoSoModel : null;
            // Nothing happens without an active row, when that row is not a dossier, or when its
            // folder is not on disk.
            if (hoSo != null && Directory.Exists(hoSo.folder_ket_xuat))
            {
                System.Diagnostics.Process.Start(hoSo.folder_ket_xuat);
            }
        }

        private void loadDanhSachHoSo()
        {
            HienThiDanhSachHoSo();
        }

        /// <summary>Exports one form of a dossier to look at, returns its file.</summary>
        private string XuatFileXem(HoSoModel hoSo, FileToKhaiModel toKhai, FLoading1 waitingForm)
        {
            try
            {
                bool thatBai;
                long dungLuong = 0;
                // a dossier not yet exported has no folder: it gets the one its export would make, the send then uses it
                KetXuatBaoCao_Model.GanThuMucKetXuat(hoSo, CurrentContext.ThongTinChung.TaiKhoan);
                baoCao_Model.KetXuatToKhai(toKhai, hoSo.folder_ket_xuat, out thatBai, ref dungLuong, 1);
                // Returns fileXem when the export set it, otherwise fileExport, which may itself
                // be null.
                return toKhai.fileXem ?? toKhai.fileExport;
            }
            finally
            {
                // The finally block closes the waiting form through the control's thread even when
                // the export throws, so a dialog shown for it can return.
                ThreadProcess.MyInvoke(this, () => waitingForm.Close());
            }
        }

        internal static void ShowControl(object control)
        {
            ((Control)control).Show();
        }

        /// <summary>Exports, signs with the certificate of the unit's registration and sends the ticked dossiers.</summary>
        private void btnGuiHoSo_Click(object sender, EventArgs e)
        {
            // Returns null only together with a reason, which is shown as the error.
            List<HoSoModel> dsHoSo = DanhSachHoSoGui(out string thongBao);
            if (dsHoSo == null)
            {
                ZMessageNotify.OkError(thongBao, "Thông báo");
                return;
            }
            var certUtil = new CertUtil();
            // The certificate is looked up by the serial of the registration; DanhSachHoSoGui has
            // already refused a missing registration. An empty failure message is replaced with a
            // default one.
            if (!certUtil.GetCert(out thongBao, baoCao_Model.dangkydichvu.SoSerialCTS))
            {
                ZMessageNotify.OkStop(string.IsNullOrEmpty(thongBao) ? "Không tìm thấy chứng thư số." : thongBao, "Thông báo");
                return;
            }
            // each form exported, checked and signed; then the dossiers whose forms all signed are packed, signed and sent
            ChayNen(waitingForm => KetXuatVaKySoHoSo(dsHoSo, certUtil, waitingForm));
            // Only dossiers the first step marked DaKy go on to be sent. When there are none, the
            // second step is skipped, but the result still lists every dossier.
            List<HoSoModel> dsDaKy = dsHoSo.Where(h => h.loi_da_ky_all_tokhai == EKy.DaKy).ToList();
            if (dsDaKy.Count > 0)
            {
                ChayNen(waitingForm => _threadCheckXML(dsDaKy, certUtil, waitingForm));
            }
            // Redraws the grid so it shows the statuses the steps set.
            ugHoSo.Refresh();
            ZMessageNotify.OkInformation(KetQuaGui(dsHoSo), "Thông báo");
        }

        /// <summary>Runs a step on a worker thread behind FLoading1 (the step closes it).</summary>
        private void ChayNen(Action<FLoading1> buoc)
        {
            var waitingForm = new FLoading1();
            // The thread starts before ShowDialog, which blocks until the step closes the form;
            // Join then waits for the step to finish. A step that never closes the form leaves the
            // dialog open.
            Thread thread = new Thread(() => buoc(waitingForm));
            thread.Start();
            waitingForm.ShowDialog(this);
            thread.Join();
        }

        /// <summary>A dossier goes on to signing when one of its ticked forms was exported.</summary>
        private static bool HoSoCanKySo(HoSoModel hoSo)
        {
            // For example, with two ticked forms where only one has a fileExport, the dossier
            // still goes on.
            return hoSo.ListToKhaiModels.Any(t => t.chon && !string.IsNullOrEmpty(t.fileExport));
        }

        /// <summary>The ticked dossiers that hold forms, or null with the reason.</summary>
        internal List<HoSoModel> DanhSachHoSoGui(out string thongBao)
        {
            UpdateHoSoGridData();
            thongBao = null;
            // A dossier is kept when it is ticked, has a form list, and at least one form in that
            // list is ticked.
            var dsHoSo = (m_dmDichVuDongBindingSource.DataSource as List<HoSoModel> ?? new List<HoSoModel>())
                .Where(h => h.chon && h.ListToKhaiModels != null && h.ListToKhaiModels.Any(t => t.chon)).ToList();
            // The missing-registration message takes priority over the empty-selection one.
            if (baoCao_Model == null || baoCao_Model.dangkydichvu == null)
                thongBao = "Chưa đăng ký dịch vụ giao dịch điện tử.";
            else if (dsHoSo.Count == 0)
                thongBao = "Chưa chọn hồ sơ cần gửi.";
            return thongBao == null ? dsHoSo : null;
        }

        /// <summary>Per dossier: sent with its number, or the forms' export/signing errors.</summary>
        internal static string KetQuaGui(List<HoSoModel> dsHoSo)
        {
            // Gives one line per dossier. A failed dossier joins all validation errors of its
            // forms; for example, errors ["a"] and ["b","c"] give "Chưa gửi được: a; b; c". With
            // no errors, it falls back to "lỗi gửi" when loi_da_ky is DaKy, otherwise "lỗi kết
            // xuất hoặc ký số".
            return string.Join(Environment.NewLine, dsHoSo.Select(h => h.loi_da_gui == JALRERO.Enum.EGui.ThanhCong
                ? "Đã gửi hồ sơ " + h.so_ho_so
                : "Chưa gửi được: " + string.Join("; ", h.ListToKhaiModels.Where(t => t.loi_validate_xml != null)
                    .SelectMany(t => t.loi_validate_xml).DefaultIfEmpty(h.loi_da_ky == EKy.DaKy ? "lỗi gửi" : "lỗi kết xuất hoặc ký số"))));
        }
    }
}
