/*
 * Sets up a control that lists transaction records in an Infragistics grid. Its fields hold the
 * current page, the page count and a loading flag for paging. The constructor builds the designer
 * controls, hooks the grid's layout and cell-button events, binds an empty typed list, and then
 * shows one of two tabs depending on a shared context flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Core;
using JALRERO.Utils;
using JALRERO.Utils.View;

namespace JALRERO.Frm.ModuleKetXuat
{
	public partial class FLichSuGiaoDich : UserControl
	{
		private Dictionary<string, CauHinhCotGrid> _cauHinhCotGrid;

		private readonly PropertyDefault<TransactionInfoView> _sessionService = new PropertyDefault<TransactionInfoView>();

		private readonly PropertyDefault<EmailKquaHN_AttachFileView> _sessionServiceEmailAttachFile = new PropertyDefault<EmailKquaHN_AttachFileView>();

		private List<TransactionInfoView> _danhSachGiaoDich = new List<TransactionInfoView>();

		/// <summary>
		/// Starts at 1, not 0, so the first page is page 1.
		/// </summary>
		private int _trangHienTai = 1;

		private int _tongSoTrang;

		private TransactionPaging _transactionPaging;

		private JALRERO.Service595.Model.KetXuatWinform.KetXuatWinform _ketXuatWinform;

		private bool _dangTai;

		private BindingSource _bindingSource = new BindingSource();

		/// <summary>
		/// The constructor sets this to true when the shared context's XemGiaoDienCuHN flag is on;
		/// otherwise it stays false.
		/// </summary>
		public bool XemLichSuHN;

		private IContainer components;

		private Panel pnlMain;

		public UltraGrid ugDanhSach;

		private System.Windows.Forms.Timer timer;

		private Infragistics.Win.Misc.UltraPanel ultraPanel;

		private Panel pnlPhanTrang;

		private Label lblTongSo;

		private Label lblTrang;

		private Label lblSoBanGhi;

		private Button btnDau;

		private Button btnTruoc;

		private Button btnSau;

		private Button btnCuoi;

		private ImageList imageList;

		private Label lblThongBao;

		private Infragistics.Win.Misc.UltraLabel ulblTimKiem;

		private Infragistics.Win.Misc.UltraButton ubtnTimKiem;

		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTimKiem;

		private Infragistics.Win.UltraWinTabControl.UltraTabControl tabMain;

		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage tabSharedControlsPage;

		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPageMoi;

		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPageCu;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public FLichSuGiaoDich()
		{
			InitializeComponent();
			ugDanhSach.InitializeLayout += new InitializeLayoutEventHandler(ugDanhSach_InitializeLayout);
			ugDanhSach.ClickCellButton += new CellEventHandler(ugDanhSach_ClickCellButton);
			// The handlers are attached first so that the layout event raised by this binding
			// reaches them. The empty list still gives the grid the TransactionInfoView columns
			// before any data arrives.
			ugDanhSach.DataSource = new List<TransactionInfoView>();
			if (CurrentContext.ThongTinChung.XemGiaoDienCuHN)
			{
				XemLichSuHN = true;
				tabMain.Tabs[0].Visible = false;
				tabMain.Tabs[1].Visible = true;
			}
			// Tab 0 is selected only while it is visible; when the flag above hid it, the
			// selection is left as the designer set it.
			if (tabMain.Tabs[0].Visible)
			{
				tabMain.SelectedTab = tabMain.Tabs[0];
			}
		}
	}
}
