/*
 * A user control that shows staff records in a paged, read-only grid. The constructor resolves its
 * services from the IoC container, restores the saved page size and loads the department combo.
 * LoadGrid runs a loader state object on a worker thread while a modal loading form is shown. It
 * then waits for that thread, refreshes the paging buttons from currentPage, pageSize and
 * totalItem, and binds the collected list. Choosing a page size saves it to user settings and
 * reloads the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Shared;
using JALRERO.Core595.Model;
using JALRERO.Interfaces595;
using System.Threading;
using Infragistics.Win.Misc;
using JALRERO.Core595.Domain;
using JALRERO.Utils;
using UltilsLog;

namespace JALRERO.Frm.ModuleNhanSu
{
	public partial class UcNhanSu595 : UserControl
	{
		private JALRERO.Service595.Model.NsLaoDongModel_Service nsLaoDongModelService;
		private BindingSource bindingSource;
		private PropertyDefault<JALRERO.Core595.Model.NsLaoDongModel> propertyDefault;
		private InsQuaTrinhDong595Service quaTrinhDongService;
		private ItkTK1TS_LaoDong_595Service tk1tsLaoDongService;
		private ItkTK1TS_PhuLuc_595Service tk1tsPhuLucService;
		private ItkTK1TS_ThanhVien_595Service tk1tsThanhVienService;
		private IdmTinhService tinhService;
		private IdmHuyenService huyenService;
		private IdmXaService xaService;
		private InsLaoDongService laoDongService;
		private InsPhongBan595Service phongBanService;
		/// <summary>
		/// Rows per page. It must be nonzero, because TotalPage and SetPaging divide by it; the
		/// page-size code below forces any non-positive value back to 50.
		/// </summary>
		private int pageSize;
		/// <summary>
		/// One-based page number that is passed to SetPaging after each load.
		/// </summary>
		private int currentPage;
		private int totalItem;
		private IContainer components;
		private UltraPanel pagingPanel_Top;
		private UltraButton btnFirstPageTop;
		private UltraButton btnNextPageTop;
		private UltraButton btnPrevPageTop;
		private Panel grvPanel;
		private UltraGrid grvDanhSach;
		private UltraPanel pagingPanel05;
		private UltraButton btnNextPage;
		private UltraButton btnLastPage;
		private UltraButton btnFirstPage;
		private UltraButton btnPrevPage;
		private UltraLabel lblPageCount;
		private LinkLabel lnlThuHoiChungThuSo;
		private UltraTextEditor txtKeyWord;
		private ImageList imageList1;
		private FlowLayoutPanel flpCountItemsPerPage;
		private Label lbDisplay;
		private PictureBox pbDisplay;
		private UltraButton btnSearch;
		private UltraComboEditor cbPhongBan;
		private Label label6;
		private UltraButton btnDelete;
		private UltraLabel lbTitleCount;
		private PictureBox pictureBox1;
		private LinkLabel linkLabel1;
		private Label label2;
		private LinkLabel linkLabel2;
		private PictureBox pictureBox2;
		private ComboBox cbPageSize;
		private Label label7;
		private Label label3;
		private UltraButton ultraButton1;
		private PictureBox pbCauHinh;
		private LinkLabel lnlThongTinPhienBanOffline;
		private ToolTip exceltooltip;
		private TextBox textBox1;
		private TextBox txtPesonalIdenKey;

		/// <summary>
		/// Ceiling division. For example, 101 items at 50 per page gives 2 + 1 = 3 pages. Zero
		/// items gives 0 here, whereas SetPaging shows at least 1.
		/// </summary>
		private int TotalPage
		{
			get
			{
				int extra = totalItem % pageSize == 0 ? 0 : 1;
				return totalItem / pageSize + extra;
			}
		}

		public UcNhanSu595()
		{
			// num is reset to 50 before parsing, but int.TryParse sets it to 0 when parsing fails.
			// The check that follows, not the preset, supplies the default.
			int num = 0;
			this.InitializeComponent();
			this.nsLaoDongModelService = new JALRERO.Service595.Model.NsLaoDongModel_Service();
			this.bindingSource = new BindingSource();
			this.propertyDefault = new PropertyDefault<JALRERO.Core595.Model.NsLaoDongModel>();
			// Each service comes from the FX.Core IoC container, so the control depends on those
			// registrations existing when it is constructed.
			this.quaTrinhDongService = FX.Core.IoC.Resolve<JALRERO.Interfaces595.InsQuaTrinhDong595Service>();
			this.tk1tsLaoDongService = FX.Core.IoC.Resolve<JALRERO.Interfaces595.ItkTK1TS_LaoDong_595Service>();
			this.tk1tsPhuLucService = FX.Core.IoC.Resolve<JALRERO.Interfaces595.ItkTK1TS_PhuLuc_595Service>();
			this.tk1tsThanhVienService = FX.Core.IoC.Resolve<JALRERO.Interfaces595.ItkTK1TS_ThanhVien_595Service>();
			this.tinhService = FX.Core.IoC.Resolve<JALRERO.Interfaces595.IdmTinhService>();
			this.huyenService = FX.Core.IoC.Resolve<JALRERO.Interfaces595.IdmHuyenService>();
			this.xaService = FX.Core.IoC.Resolve<JALRERO.Interfaces595.IdmXaService>();
			this.laoDongService = FX.Core.IoC.Resolve<JALRERO.Interfaces595.InsLaoDongService>();
			this.phongBanService = FX.Core.IoC.Resolve<JALRERO.Interfaces595.InsPhongBan595Service>();
			// Both values are initial only: pageSize is replaced later in this constructor by the
			// saved or default value.
			this.pageSize = 20;
			this.currentPage = 1;
			UiHelper.ApplyTheme(this);
			this.InitControls();
			// The offline-information link and the configuration picture are visible only in
			// offline mode.
			bool isOffline = Global_595.valueAccounts.IS_OFFLINE;
			this.lnlThongTinPhienBanOffline.Visible = isOffline;
			this.pbCauHinh.Visible = isOffline;
			// The grid cannot be edited. A cell click selects the whole row, and only one band is
			// displayed.
			this.grvDanhSach.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
			this.grvDanhSach.DisplayLayout.Bands[0].Override.CellClickAction = CellClickAction.RowSelect;
			this.grvDanhSach.DisplayLayout.ViewStyle = ViewStyle.SingleBand;
			num = 50;
			// A missing setting gives null, which TryParse rejects; num then becomes 0 and the
			// next check turns it into 50.
			int.TryParse((string)UserSettings.Current.GetValue("PageSize", null), out num);
			if (num <= 0)
			{
				num = 50;
			}
			// The handler is attached only after the initial text is set, so restoring the saved
			// size here does not trigger the handler or a grid reload.
			this.cbPageSize.Text = num.ToString();
			this.pageSize = num;
			this.cbPageSize.SelectedIndexChanged += new EventHandler(this.cbPageSize_SelectedIndexChanged);
			this.LoadComboBoxPhongBan();
		}

		/// <summary>
		/// Same parse-and-default rule as the constructor. The chosen size is saved under the
		/// "PageSize" key before the reload, so it is restored next time.
		/// </summary>
		private void cbPageSize_SelectedIndexChanged(object sender, EventArgs e)
		{
			int num = 50;
			int.TryParse((string)this.cbPageSize.SelectedItem, out num);
			if (num <= 0)
			{
				num = 50;
			}
			UserSettings.Current.SetValue("PageSize", num.ToString(), null);
			this.pageSize = num;
			this.LoadGrid();
		}

		/// <summary>
		/// Clears the combo first, then synchronizes departments using the account's unit and
		/// province codes before reading the unit's list. Items are bound with ID as the value and
		/// ten as the displayed text.
		/// </summary>
		public void LoadComboBoxPhongBan()
		{
			List<nsPhongBan595> phongBanList = null;
			this.cbPhongBan.DataSource = null;
			this.cbPhongBan.ResetText();
			this.phongBanService.DongBoPhongBan(Global_595.valueAccounts.CMS_MA_DV, Global_595.valueAccounts.MA_TINH_DN, Global_595.valueAccounts.DM_MA_TINH_DN);
			phongBanList = this.phongBanService.LayDanhSachPhongBan(Global_595.valueAccounts.CMS_MA_DV);
			this.cbPhongBan.DataSource = phongBanList;
			this.cbPhongBan.ValueMember = "ID";
			this.cbPhongBan.DisplayMember = "ten";
			// Pending window messages are processed after binding and before the first item is
			// selected.
			Application.DoEvents();
			this.cbPhongBan.SelectedIndex = 0;
		}

		/// <summary>
		/// Loads one page of staff into the grid.
		/// </summary>
		public void LoadGrid()
		{
			try
			{
				// The state object carries this control, the list that Run fills and the loading
				// form to show.
				UcNhanSu595.LoadGridState state = new UcNhanSu595.LoadGridState();
				state.Owner = this;
				state.lstNhanSu = new List<NsLaoDongModel>();
				state.waitingForm = new FLoading1();
				Thread thread = new Thread(new ThreadStart(state.Run));
				thread.Start();
				// ShowDialog blocks here until the loading form closes, and Join then waits for
				// the worker. As a result, state.lstNhanSu is complete before it is bound.
				state.waitingForm.ShowDialog(this);
				thread.Join();
				// Paging uses the fields, so totalItem must already hold the current count when
				// this runs.
				this.SetPaging(this.currentPage, this.pageSize, this.totalItem);
				this.bindingSource.DataSource = state.lstNhanSu;
				this.grvDanhSach.DataSource = this.bindingSource;
				this.grvDanhSach.Refresh();
			}
			catch (Exception ex)
			{
				// Errors are only logged. The grid keeps whatever data it showed before.
				LogHelper.WriteLog(ex, LogFileType.SYSTEM, "");
			}
		}

		/// <summary>
		/// Shows or hides the four navigation buttons and writes the page and total labels. The
		/// page count is a ceiling division kept at a minimum of 1, and pageSize must be nonzero.
		/// For example, 0 items gives page count 1, so page 1 hides all four buttons and shows
		/// "1/1". With 101 items at 50 per page, page 3 of 3 hides only Next and Last.
		/// </summary>
		public void SetPaging(int page, int pageSize, int totalItem)
		{
			int num = 0;
			int num3 = totalItem % pageSize != 0 ? 1 : 0;
			num = Math.Max(1, totalItem / pageSize + num3);
			this.btnFirstPage.Visible = true;
			this.btnPrevPage.Visible = true;
			this.btnLastPage.Visible = true;
			this.btnNextPage.Visible = true;
			if (page == 1)
			{
				this.btnFirstPage.Visible = false;
				this.btnPrevPage.Visible = false;
			}
			if (page == num)
			{
				this.btnLastPage.Visible = false;
				this.btnNextPage.Visible = false;
			}
			// Label format is current page, a slash, then the page count, for example "2/3".
			this.lblPageCount.Text = page.ToString() + "/" + num;
			this.lbTitleCount.Text = "Tổng số: " + totalItem.ToString();
		}
	}
}
