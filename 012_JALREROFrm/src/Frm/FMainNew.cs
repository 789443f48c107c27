using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LORSANIA.Data.WinForm;
using JALRERO.Core595;
using JALRERO.Core595.Model;
using JALRERO.Core595.Config;
using JALRERO.Core.Interfaces;
using JALRERO.Frm.Utils;
using JALRERO.Frm.ModuleHeThong;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinExplorerBar;
using JALRERO.Services595;
using MyControls.ButtonHighLight;
using FX.Core;
using JALRERO.Core595.Config.Handler;

namespace JALRERO.Frm.Frm
{
    public partial class FMainNew : FormContainerBase
    {
        public event EventHandler OnLogout;

        public FMainNew()
        {
            this.InitializeComponent();
            try
            {
                this.Init_Event();
                this.insService = FX.Core.IoC.Resolve<InsNhanSuService>();
                string title = base.Text;
                if (Environment.OSVersion.Version.Major <= 6)
                {
                    base.Text = Utility.ArrangeText("THƯ VIỆN HƯỚNG DẪN QUY TRÌNH NGHIỆP VỤ", UserCommon.ctl_MaDonVi_Full);
                }
                else
                {
                    base.Text = Utility.ArrangeText(title, UserCommon.ctl_MaDonVi_Full);
                }
                this.ultraExplorerBar1.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
                this.ultraExplorerBar1.ItemSettings.AllowDragCopy = ItemDragStyle.None;
                this.ultraExplorerBar1.ItemSettings.AllowDragMove = ItemDragStyle.None;
                this.ultraExplorerBar1.GroupSettings.AllowDrag = Infragistics.Win.DefaultableBoolean.False;
                this.ultraExplorerBar1.GroupSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
                this.ultraExplorerBar1.GroupSettings.AllowItemDrop = Infragistics.Win.DefaultableBoolean.False;
                string scriptsGroup103;
                string localScriptsFileName;
                if (ThongTinChung.ThongTin.KhoiTaoDaNhanDuTuyen)
                {
                    scriptsGroup103 = (string)Properties.Resources.ResourceManager.GetObject(Files.ThuMucQuyTrinh + Files.QuyTrinhGiamDinh103Group1);
                    localScriptsFileName = (string)Properties.Resources.ResourceManager.GetObject(Files.ThuMucQuyTrinh + Files.QuyTrinhGiamDinh103Group2);
                    LogHelper.WriteLog(LogFileType.Info, "Khởi tạo nhóm thủ tục đúng tuyến", "");
                }
                else
                {
                    scriptsGroup103 = (string)Properties.Resources.ResourceManager.GetObject(Files.ThuMucQuyTrinh + Files.QuyTrinhGiamDinh103Group1TaiBan2);
                    localScriptsFileName = (string)Properties.Resources.ResourceManager.GetObject(Files.ThuMucQuyTrinh + Files.QuyTrinhGiamDinh103Group2TaiBan2);
                }
                this.listThuTucBanDau = new ThuTucModel().LayDanhSachThuTuc(scriptsGroup103);
                this.listThuTucBanDau2 = new ThuTucModel().LayDanhSachThuTuc(localScriptsFileName);
                this.listThuTucAll.AddRange(this.listThuTucBanDau);
                this.listThuTucAll.AddRange(this.listThuTucBanDau2);
                foreach (ThuTuc thuTuc in this.listThuTucBanDau)
                {
                    UltraExplorerBarItem item = new UltraExplorerBarItem();
                    item.Text = ((!string.IsNullOrEmpty(thuTuc.TenThuTucVals)) ? thuTuc.TenThuTucVals : thuTuc.MaThuTuc);
                    item.ToolTipText = thuTuc.MoTa;
                    item.Key = thuTuc.MaThuTuc;
                    item.Settings.MinWidth = 50;
                    item.Settings.MaxWidth = 100;
                    item.Settings.AppearancesSmall.Appearance.Image = this.GetImageThuTuc(thuTuc.IDForm);
                    this.ultraExplorerBar1.Groups["ultraExplorerBarGroup1"].Items.Add(item);
                }
                foreach (ThuTuc thuTuc2 in this.listThuTucBanDau2)
                {
                    UltraExplorerBarItem item2 = new UltraExplorerBarItem();
                    item2.Text = ((!string.IsNullOrEmpty(thuTuc2.TenThuTucVals)) ? thuTuc2.TenThuTucVals : thuTuc2.MaThuTuc);
                    item2.ToolTipText = thuTuc2.MoTa;
                    item2.Key = thuTuc2.MaThuTuc;
                    item2.Settings.MinWidth = 50;
                    item2.Settings.MaxWidth = 100;
                    item2.Settings.AppearancesSmall.Appearance.Image = this.GetImageThuTuc(thuTuc2.IDForm);
                    if (thuTuc2.IDForm != "UCMockForm" && !((ThongTin)ThongTinChung.ThongTin).XemGiaoDienCuHN && thuTuc2.IDForm == "99")
                    {
                        this.ultraExplorerBar1.Groups["ultraExplorerBarGroup3"].Items.Add(item2);
                    }
                    else
                    {
                        this.ultraExplorerBar1.Groups["ultraExplorerBarGroup2"].Items.Add(item2);
                    }
                }
                if (((ThongTin)ThongTinChung.ThongTin).XemGiaoDienCuHN)
                {
                    this.ultraExplorerBar1.Groups["ultraExplorerBarGroup2"].Expanded = false;
                }
                if (ThongTinChung.ThongTin.KhoiTaoDaNhanDuTuyen)
                {
                    this.ultraExplorerBar1.Groups["ultraExplorerBarGroup4"].Expanded = false;
                    this.ultraExplorerBar1.Groups["ultraExplorerBarGroup5"].Items[CoreKeys.KeyThuTucTiepNhan_TiepNhanThamGia].Visible = false;
                    this.ultraExplorerBar1.Groups["ultraExplorerBarGroup3"].Expanded = false;
                    foreach (UltraExplorerBarGroup group in this.ultraExplorerBar1.Groups)
                    {
                        if (group.Key == "ultraExplorerBarGroup7")
                        {
                            group.Expanded = false;
                        }
                    }
                }
                else
                {
                    if (ThongTinChung.ThongTin.HienThiTiepNhanThamGia == "Hidden")
                    {
                        this.ultraExplorerBar1.Groups["ultraExplorerBarGroup3"].Expanded = false;
                    }
                    this.ultraExplorerBar1.Groups["ultraExplorerBarGroup5"].Expanded = false;
                    foreach (UltraExplorerBarGroup group2 in this.ultraExplorerBar1.Groups)
                    {
                        if (group2.Key == "ultraExplorerBarGroup6")
                        {
                            group2.Expanded = false;
                        }
                    }
                }
                UCWellComeScreen ucwellComeScreen = new UCWellComeScreen();
                Utils.UIControls.AddControlToPanel(this.splitContainer2, ucwellComeScreen, "", "");
                if (ConfigHandler.Instance.GetConfigValue("ViewFriendMenuItem", null).ToString() == "true")
                {
                    this.hiểnThịNgườiQuenToolStripMenuItem.Checked = true;
                }
                else
                {
                    this.hiểnThịNgườiQuenToolStripMenuItem.Checked = false;
                }
                if (ThongTinChung.ThongTin.NhomQuanLy.Ma.ToUpper() == CoreKeys.MaNhomQuanLy.Trim())
                {
                    this.btnExit.Visible = false;
                }
                else
                {
                    this.btnExit.Visible = true;
                }
            }
            catch (Exception exception)
            {
                ShowLogWinForm.ShowException_MessageBox(exception, false, "");
            }
            this.EnableControl(false);
        }

        public void SetTextStatus(string str)
        {
            this.lblSnapShotStatus.Text = str;
            Application.DoEvents();
        }

        private readonly InsNhanSuService insService;

        private List<ThuTuc> listThuTucBanDau = new List<ThuTuc>();

        private List<ThuTuc> listThuTucBanDau2 = new List<ThuTuc>();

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
    }
}
