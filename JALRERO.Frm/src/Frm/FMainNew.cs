/*
 * Builds the program's main window: a top bar of system buttons, a left explorer-bar menu, a
 * status strip and a content panel that starts with the welcome screen. The constructor wires
 * handlers through Init_Event. It then fills the menu with one filing group read from procedure
 * XML files under the startup folder, choosing the Hanoi list when the login context has DiaBanHN
 * set, and adds the fixed groups from MenuChucNang after it. Menu keys are function codes of the
 * same kind the context menu passes to ChonChucNang, such as "11186". Any exception during setup
 * goes to ShowLogWinForm.ShowException_MessageBox, and EnableControl(false) runs afterwards either
 * way.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LORSANIA.Data.WinForm;
using JALRERO.Core595;
using JALRERO.Core595.Model;
using JALRERO.Core.Interfaces;
using JALRERO.Frm.Utils;
using JALRERO.Frm.ModuleHeThong;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinExplorerBar;
using JALRERO.Services595;
using FX.Core;

namespace JALRERO.Frm.Frm
{
    public partial class FMainNew : FormContainerBase
    {
        public event EventHandler OnLogout;

        public FMainNew()
        {
            // InitializeComponent has to run first because it creates the explorer bar and panels
            // used below and sets the base title that is read into title.
            this.InitializeComponent();
            try
            {
                this.Init_Event();
                this.insService = FX.Core.IoC.Resolve<InsNhanSuService>();
                string title = base.Text;
                ThongTin thongTin = CurrentContext.ThongTinChung;
                if (thongTin != null)
                {
                    // With MaDonVi "X01" and TenDonVi "ABC" the caption becomes the base title
                    // followed by " - X01 - ABC"; without login info the plain title stays.
                    base.Text = title + " - " + thongTin.MaDonVi + " - " + thongTin.TenDonVi;
                }
                // Items and groups cannot be edited, dragged or dropped, so users cannot rename or
                // reorder the menu built below.
                this.ultraExplorerBar1.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
                this.ultraExplorerBar1.ItemSettings.AllowDragCopy = ItemDragStyle.None;
                this.ultraExplorerBar1.ItemSettings.AllowDragMove = ItemDragStyle.None;
                this.ultraExplorerBar1.GroupSettings.AllowDrag = Infragistics.Win.DefaultableBoolean.False;
                this.ultraExplorerBar1.GroupSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
                this.ultraExplorerBar1.GroupSettings.AllowItemDrop = Infragistics.Win.DefaultableBoolean.False;
                // Thủ tục kê khai: danh sách toàn quốc và danh sách Hà Nội (xml\KetXuatHoSo, xml\KetXuatHoSoHaNoi)
                string scriptsGroup103 = Path.Combine(Application.StartupPath, @"xml\KetXuatHoSo\ThuTuc.xml");
                string localScriptsFileName = Path.Combine(Application.StartupPath, @"xml\KetXuatHoSoHaNoi\ThuTuc.xml");
                // The national list is ThuTuc.xml followed by ThuTucDV.xml, each read by its own
                // ThuTucModel call.
                this.listThuTucBanDau = new ThuTucModel().LayDanhSachThuTuc(scriptsGroup103);
                this.listThuTucBanDau.AddRange(new ThuTucModel().LayDanhSachThuTuc(Path.Combine(Application.StartupPath, @"xml\KetXuatHoSo\ThuTucDV.xml")));
                this.listThuTucBanDau2 = new ThuTucModel().LayDanhSachThuTuc(localScriptsFileName);
                this.listThuTucAll.AddRange(this.listThuTucBanDau);
                // listThuTucAll keeps every national procedure and adds only Hanoi procedures
                // whose maThuTuc is not already present, so the national entry wins on a shared
                // code: national A,B plus Hanoi B,C gives A,B,C, with B taken from the national
                // list.
                this.listThuTucAll.AddRange(this.listThuTucBanDau2.Where(x => !this.listThuTucBanDau.Any(y => y.maThuTuc == x.maThuTuc)));
                // The menu shows only one list: the Hanoi list when DiaBanHN is set, otherwise the
                // national list, including when there is no login info.
                List<ThuTuc> listThuTucMenu = thongTin != null && thongTin.DiaBanHN ? this.listThuTucBanDau2 : this.listThuTucBanDau;
                UltraExplorerBarGroup groupKeKhai = this.ultraExplorerBar1.Groups.Add("ultraExplorerBarGroup1", "KÊ KHAI HỒ SƠ");
                foreach (ThuTuc thuTuc in listThuTucMenu)
                {
                    UltraExplorerBarItem item = new UltraExplorerBarItem();
                    item.Text = thuTuc.tenThuTucChon;
                    item.ToolTipText = thuTuc.tenThuTuc;
                    // Each item is keyed by its procedure code and shows the short chosen name,
                    // with the full name as tooltip.
                    item.Key = thuTuc.maThuTuc;
                    item.Settings.AppearancesSmall.Appearance.Image = this.GetImageThuTuc(thuTuc.loai);
                    groupKeKhai.Items.Add(item);
                }
                // Chức năng của ChonChucNang (FMainNew595), mỗi mã một mục
                foreach (string[] nhom in MenuChucNang)
                {
                    UltraExplorerBarGroup group = this.ultraExplorerBar1.Groups.Add(nhom[0], nhom[1]);
                    // After the key and caption, elements are read as code/text pairs, and the i +
                    // 1 < Length test drops an unpaired trailing element; the NHÂN SỰ row has 8
                    // elements, so i runs 2, 4, 6 and adds three items.
                    for (int i = 2; i + 1 < nhom.Length; i += 2)
                    {
                        group.Items.Add(nhom[i], nhom[i + 1]);
                    }
                }
                UCWellComeScreen ucwellComeScreen = new UCWellComeScreen();
                Utils.UIControls.AddControlToPanel(this.splitContainer2, ucwellComeScreen, "", "");
            }
            catch (Exception exception)
            {
                // The exception is caught here, so the form still opens with whatever groups were
                // built before the failure.
                ShowLogWinForm.ShowException_MessageBox(exception, false, "");
            }
            // EnableControl(false) sits outside the try, so it runs whether setup succeeded or
            // failed.
            this.EnableControl(false);
        }

        /// <summary>
        /// Nhóm menu: khóa nhóm, tên nhóm, rồi từng cặp mã chức năng - tên mục
        /// </summary>
        internal static readonly string[][] MenuChucNang =
        {
            new[] { "ultraExplorerBarGroup2", "NHÂN SỰ", "UcNhanSu595", "Quản lý lao động", "7287", "Lao động nghỉ việc", "KetXuat595", "Kết xuất hồ sơ" },
            new[] { "ultraExplorerBarGroup3", "GIAO DỊCH ĐIỆN TỬ", "918", "Đăng ký sử dụng dịch vụ", "10186", "Thay đổi thông tin đăng ký",
                "1138", "Ngừng sử dụng dịch vụ", "818", "Đăng ký sử dụng (Hà Nội)", "10187", "Thay đổi đăng ký (Hà Nội)",
                "718", "Lịch sử giao dịch", "728736567", "Lịch sử đăng ký", "9187", "Gia hạn dịch vụ IVAN",
                "FDangKyNgung_HN", "Ngừng sử dụng (Hà Nội)", "FDangKyLanDauHN_595", "Đăng ký lần đầu (Hà Nội)",
                "UcNgungIvanKhac", "Ngừng IVAN khác" },
            new[] { "ultraExplorerBarGroup4", "TRA CỨU", "528719747", "Thông báo C12", "11182", "Tra cứu giấy chứng nhận nghỉ việc",
                "121", "Tra cứu hộ gia đình", "FTraCuuMa", "Tra cứu mã" },
            new[] { "ultraExplorerBarGroup5", "HỆ THỐNG", "1118", "Thông tin đơn vị", "ThongTinTaiKhoan", "Thông tin tài khoản",
                "FCauHinhHeThong", "Cấu hình hệ thống", "11187", "Sao lưu dữ liệu", "FRestore", "Phục hồi dữ liệu", "FProxyConfig", "Cấu hình proxy",
                "528736567", "Nhập file XML", "11186", "Cập nhật phiên bản", "11185", "Nhật ký thay đổi",
                "FTroGiup", "Trợ giúp", "FFeedBack_New", "Góp ý" },
        };

        public void SetTextStatus(string str)
        {
            this.lblSnapShotStatus.Text = str;
            // Application.DoEvents pumps pending window messages so the new text paints even while
            // the caller keeps the UI thread busy; other queued events, such as clicks, can also
            // run inside this call.
            Application.DoEvents();
        }

        /// <summary>
        /// Resolved from the FX.Core IoC container in the constructor and fixed for the form's
        /// lifetime.
        /// </summary>
        private readonly InsNhanSuService insService;

        /// <summary>
        /// National procedures: ThuTuc.xml then ThuTucDV.xml from xml\KetXuatHoSo.
        /// </summary>
        private List<ThuTuc> listThuTucBanDau = new List<ThuTuc>();

        /// <summary>
        /// Hanoi procedures from xml\KetXuatHoSoHaNoi\ThuTuc.xml.
        /// </summary>
        private List<ThuTuc> listThuTucBanDau2 = new List<ThuTuc>();

        /// <summary>
        /// Union of both lists without repeated codes; the menu itself is built from only one of
        /// the two source lists.
        /// </summary>
        private List<ThuTuc> listThuTucAll = new List<ThuTuc>();

        private FLoading1 flashScreen;

        public bool AllowAutoBackupWhenExit = true;

        private bool isShowToolTip;

        private int countToolTipLoader;

        public bool activeDongBoUser;

        private IContainer components;

        private Panel panel1;

        private UltraPanel pnlNavigation;

        private UltraPanel pnlScroll;

        private UltraPanel splitContainer2;

        private UltraSplitter splitterHelp;

        private Button btnCallCenter;

        private Panel pnlStatus;

        private Label lblSnapShotStatus;

        private Timer timerSYS;

        private UltraExplorerBar ultraExplorerBar1;

        private ContextMenuStrip mnuContext1;

        private ToolStripMenuItem bỏGhimTrangToolStripMenuItem;

        private ToolStripSeparator toolStripSeparator1;

        private ToolStripMenuItem cậpNhậtPhiênBảnToolStripMenuItem;

        private ToolStripSeparator toolStripSeparator2;

        private ToolStripMenuItem hướngDẫnCơBảnToolStripMenuItem;

        private Button btnBack;

        private ToolStripSeparator toolStripSeparator3;

        private ToolStripMenuItem thiếtLậpTrangChủToolStripMenuItem;

        private Button btnLogout;

        private ToolStripSeparator toolStripSeparator4;

        private ToolStripMenuItem hiểnThịNgườiQuenToolStripMenuItem;

        private Button btnExit;

        private Panel paneluw;

        private ToolTip toolTip1;

        private CustomButtonHighLight lbtnTrangChuBaoHiem;

        private Panel panel15;

        private ToolStripSeparator toolStripSeparator5;

        private ToolStripMenuItem themNhomMenuItem;

        private ToolStripSeparator toolStripSeparator6;

        private ToolStripMenuItem phienBanTestMenuItem;

        /// <summary>
        /// Đang xử lý một lần chọn chức năng (chặn bấm chồng)
        /// </summary>
        private bool dangChonChucNang;

        /// <summary>
        /// Số giây đếm của timer: đồng bộ lao động mỗi 15 giây, thông báo nhanh các lần còn lại
        /// </summary>
        private int demThoiGian;

        private LinkLabel customLinkLamMoiTinNhan;

        /// <summary>
        /// The form's controls are added with the Fill panel first and the top bar last, and
        /// WinForms docks the last-added control first, so the top bar, status strip, navigation
        /// column and splitter take their edges and splitContainer2 fills the rest; the timer gets
        /// a 5000 ms interval here but is only switched on from a Shown handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new Panel();
            this.pnlNavigation = new UltraPanel();
            this.pnlScroll = new UltraPanel();
            this.splitContainer2 = new UltraPanel();
            this.splitterHelp = new UltraSplitter();
            this.ultraExplorerBar1 = new UltraExplorerBar();
            this.pnlStatus = new Panel();
            this.lblSnapShotStatus = new Label();
            this.btnCallCenter = new Button();
            this.btnBack = new Button();
            this.btnLogout = new Button();
            this.btnExit = new Button();
            this.paneluw = new Panel();
            this.panel15 = new Panel();
            this.lbtnTrangChuBaoHiem = new CustomButtonHighLight();
            this.customLinkLamMoiTinNhan = new LinkLabel();
            this.toolTip1 = new ToolTip(this.components);
            this.timerSYS = new Timer(this.components);
            this.mnuContext1 = new ContextMenuStrip(this.components);
            this.bỏGhimTrangToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.cậpNhậtPhiênBảnToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.hướngDẫnCơBảnToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.thiếtLậpTrangChủToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.hiểnThịNgườiQuenToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.themNhomMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.phienBanTestMenuItem = new ToolStripMenuItem();
            SuspendControlLayout(this);
            SuspendPanelLayout(this.panel1);
            BeginInitialize(this.ultraExplorerBar1);
            // panel1: thanh trên cùng với các nút hệ thống
            SetDock(this.panel1, DockStyle.Top);
            SetBackColor(this.panel1, ColorFromRgb(0, 84, 147));
            SetControlName(this.panel1, "panel1");
            this.panel1.Height = 40;
            SetupButton(this.btnBack, "btnBack", "Trang chủ", 0);
            SetupButton(this.btnCallCenter, "btnCallCenter", "Hỗ trợ", 1);
            SetupButton(this.btnLogout, "btnLogout", "Đăng xuất", 2);
            SetupButton(this.btnExit, "btnExit", "Thoát", 3);
            SetDock(this.btnExit, DockStyle.Right);
            SetDock(this.btnLogout, DockStyle.Right);
            SetDock(this.btnCallCenter, DockStyle.Right);
            SetDock(this.btnBack, DockStyle.Left);
            SetControlToolTip(this.toolTip1, this.btnBack, "Màn hình chào (trang chủ)");
            SetControlToolTip(this.toolTip1, this.btnCallCenter, "Hỗ trợ từ xa");
            SetControlToolTip(this.toolTip1, this.btnLogout, "Đăng xuất, quay lại màn hình đăng nhập");
            SetControlToolTip(this.toolTip1, this.btnExit, "Sao lưu dữ liệu và thoát chương trình");
            // lbtnTrangChuBaoHiem: đồng bộ lao động lên CSDLQGBH
            SetControlName(this.lbtnTrangChuBaoHiem, "lbtnTrangChuBaoHiem");
            this.lbtnTrangChuBaoHiem.Text = "Đồng bộ lao động";
            this.lbtnTrangChuBaoHiem.Width = 130;
            SetDock(this.lbtnTrangChuBaoHiem, DockStyle.Left);
            SetFlatStyle(this.lbtnTrangChuBaoHiem, FlatStyle.Flat);
            SetControlForeColor(this.lbtnTrangChuBaoHiem, GetWhiteColor());
            SetControlToolTip(this.toolTip1, this.lbtnTrangChuBaoHiem, "Đồng bộ dữ liệu lao động lên CSDLQGBH");
            // customLinkLamMoiTinNhan: báo có thông báo nhanh mới
            SetControlName(this.customLinkLamMoiTinNhan, "customLinkLamMoiTinNhan");
            this.customLinkLamMoiTinNhan.Text = "Có thông báo mới";
            this.customLinkLamMoiTinNhan.LinkColor = GetWhiteColor();
            this.customLinkLamMoiTinNhan.AutoSize = true;
            SetDock(this.customLinkLamMoiTinNhan, DockStyle.Left);
            this.customLinkLamMoiTinNhan.Visible = false;
            AddControl(GetControlCollection(this.panel1), this.customLinkLamMoiTinNhan);
            AddControl(GetControlCollection(this.panel1), this.lbtnTrangChuBaoHiem);
            AddControl(GetControlCollection(this.panel1), this.btnBack);
            AddControl(GetControlCollection(this.panel1), this.btnCallCenter);
            AddControl(GetControlCollection(this.panel1), this.btnLogout);
            AddControl(GetControlCollection(this.panel1), this.btnExit);
            // pnlStatus: thanh trạng thái dưới cùng
            SetDock(this.pnlStatus, DockStyle.Bottom);
            SetControlName(this.pnlStatus, "pnlStatus");
            SetPanelBorderStyle(this.pnlStatus, BorderStyle.FixedSingle);
            this.pnlStatus.Height = 24;
            SetDock(this.lblSnapShotStatus, DockStyle.Fill);
            SetControlName(this.lblSnapShotStatus, "lblSnapShotStatus");
            SetControlForeColor(this.lblSnapShotStatus, GetNavyColor());
            SetLabelTextAlign(this.lblSnapShotStatus, ContentAlignment.MiddleLeft);
            AddControl(GetControlCollection(this.pnlStatus), this.lblSnapShotStatus);
            // ultraExplorerBar1: menu chức năng
            SetDock(this.ultraExplorerBar1, DockStyle.Fill);
            SetControlName(this.ultraExplorerBar1, "ultraExplorerBar1");
            SetExplorerBarViewStyle(this.ultraExplorerBar1, UltraExplorerBarViewStyle.Office2007);
            SetGroupSpacing(this.ultraExplorerBar1, 4);
            SetExplorerBarScrollbars(this.ultraExplorerBar1, ScrollbarStyle.Automatic);
            // pnlNavigation: cột menu bên trái
            SetDock(this.pnlNavigation, DockStyle.Left);
            SetControlName(this.pnlNavigation, "pnlNavigation");
            this.pnlNavigation.Width = 260;
            AddControl(GetControlCollection(GetPanelClientArea(this.pnlNavigation)), this.ultraExplorerBar1);
            // splitterHelp
            SetDock(this.splitterHelp, DockStyle.Left);
            SetControlName(this.splitterHelp, "splitterHelp");
            SetSplitterRestoreExtent(this.splitterHelp, 260);
            // splitContainer2: vùng hiện màn hình chức năng
            SetDock(this.splitContainer2, DockStyle.Fill);
            SetControlName(this.splitContainer2, "splitContainer2");
            SetBackColor(this.splitContainer2, GetWindowColor());
            // mnuContext1
            SetToolStripItemText(this.bỏGhimTrangToolStripMenuItem, "Bỏ ghim trang");
            SetToolStripItemText(this.cậpNhậtPhiênBảnToolStripMenuItem, "Cập nhật phiên bản");
            SetToolStripItemText(this.hướngDẫnCơBảnToolStripMenuItem, "Hướng dẫn cơ bản");
            SetToolStripItemText(this.thiếtLậpTrangChủToolStripMenuItem, "Trang chủ");
            SetToolStripItemText(this.hiểnThịNgườiQuenToolStripMenuItem, "Tùy chọn");
            SetToolStripItemText(this.themNhomMenuItem, "Góp ý");
            SetToolStripItemText(this.phienBanTestMenuItem, "Nhật ký thay đổi");
            AddToolStripItems(GetToolStripItems(this.mnuContext1), new ToolStripItem[]
            {
                this.bỏGhimTrangToolStripMenuItem, this.toolStripSeparator1, this.cậpNhậtPhiênBảnToolStripMenuItem,
                this.toolStripSeparator2, this.hướngDẫnCơBảnToolStripMenuItem, this.toolStripSeparator3,
                this.thiếtLậpTrangChủToolStripMenuItem, this.toolStripSeparator4, this.hiểnThịNgườiQuenToolStripMenuItem,
                this.toolStripSeparator5, this.themNhomMenuItem, this.toolStripSeparator6, this.phienBanTestMenuItem
            });
            SetControlContextMenuStrip(this.splitContainer2, this.mnuContext1);
            // timerSYS: thông báo nhanh và đồng bộ lao động, mỗi 5 giây
            SetTimerInterval(this.timerSYS, 5000);
            // FMainNew
            SetAutoScaleDimensions(this, new SizeF(6F, 13F));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetFormClientSize(this, new Size(1100, 680));
            AddControl(GetControlCollection(this), this.splitContainer2);
            AddControl(GetControlCollection(this), this.splitterHelp);
            AddControl(GetControlCollection(this), this.pnlNavigation);
            AddControl(GetControlCollection(this), this.pnlStatus);
            AddControl(GetControlCollection(this), this.panel1);
            SetControlName(this, "FMainNew");
            this.Text = "PHẦN MỀM KÊ KHAI BẢO HIỂM XÃ HỘI";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.WindowState = FormWindowState.Maximized;
            this.KeyPreview = true;
            ((System.ComponentModel.ISupportInitialize)this.ultraExplorerBar1).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Gives each top-bar button the same flat white look, a 100-pixel width and a hover
        /// colour; the tab indexes run from 0 for Trang chủ to 3 for Thoát.
        /// </summary>
        private void SetupButton(Button button, string name, string text, int tabIndex)
        {
            SetControlName(button, name);
            SetTabIndex(button, tabIndex);
            SetFlatStyle(button, FlatStyle.Flat);
            SetFlatBorderSize(GetFlatAppearance(button), 0);
            SetFlatMouseOverBackColor(GetFlatAppearance(button), ColorFromRgb(0, 110, 190));
            SetControlForeColor(button, GetWhiteColor());
            SetUseVisualStyleBackColor(button, false);
            button.Text = text;
            button.Width = 100;
            button.Cursor = (Cursor)GetHandCursor();
        }

        /// <summary>
        /// Gắn các sự kiện của màn hình chính
        /// </summary>
        private void Init_Event()
        {
            AddExplorerBarItemClick(this.ultraExplorerBar1, new ItemClickEventHandler(ExplorerBar_ItemClick));
            AddGroupExpanded(this.ultraExplorerBar1, new GroupExpandedEventHandler(ExplorerBar_GroupExpanded));
            AddControlClick(this.btnBack, new EventHandler(OnShowWelcomeScreen));
            AddControlClick(this.btnCallCenter, new EventHandler(OnRunCommand));
            // Đăng xuất goes to OnExitClick, while Thoát only calls Close, which raises
            // FormClosing and so reaches FMainNew_FormClosing.
            AddControlClick(this.btnLogout, new EventHandler(OnExitClick));
            AddControlClick(this.btnExit, (EventHandler)((s, e) => Close()));
            AddControlClick(this.lbtnTrangChuBaoHiem, new EventHandler(CustomButtonHighLight_Click));
            this.customLinkLamMoiTinNhan.LinkClicked += (s, e) => customLinkLamMoiTinNhan_Click(s, e);
            // The update and change-log entries call ChonChucNang directly with "11186" and
            // "11185", the same codes as the matching items in the HỆ THỐNG group.
            AddToolStripItemClick(this.cậpNhậtPhiênBảnToolStripMenuItem, (EventHandler)((s, e) => ChonChucNang("11186")));
            AddToolStripItemClick(this.hướngDẫnCơBảnToolStripMenuItem, new EventHandler(OnHelpClick));
            AddToolStripItemClick(this.thiếtLậpTrangChủToolStripMenuItem, new EventHandler(OnShowWelcomeScreen));
            AddToolStripItemClick(this.hiểnThịNgườiQuenToolStripMenuItem, new EventHandler(OnShowOptions));
            AddToolStripItemClick(this.themNhomMenuItem, new EventHandler(OnShowFeedback));
            AddToolStripItemClick(this.phienBanTestMenuItem, (EventHandler)((s, e) => ChonChucNang("11185")));
            AddTimerTick(this.timerSYS, new EventHandler(timer1_Tick));
            this.FormClosing += FMainNew_FormClosing;
            // Shown handlers run in subscription order: the change-log check runs first, then the
            // timer is switched on, so no tick fires before the form is on screen.
            this.Shown += OnCheckChangeLog;
            this.Shown += (s, e) => SetTimerEnabled(this.timerSYS, true);
        }

        /// <summary>
        /// Vẽ lại trạng thái các control sau khi bật/tắt
        /// </summary>
        private void RefreshControlState()
        {
            // Call this after changing the explorer bar's Enabled state: the logout button copies
            // that state, so logout is unavailable whenever the menu is disabled.
            this.ultraExplorerBar1.Refresh();
            this.btnLogout.Enabled = this.ultraExplorerBar1.Enabled;
        }

        /// <summary>
        /// Ảnh của một mục menu thủ tục
        /// </summary>
        private Image GetImageThuTuc(string loai)
        {
            return (Image)GetFinancialReportImage();
        }
    }
}
