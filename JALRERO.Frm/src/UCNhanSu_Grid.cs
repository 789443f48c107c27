/*
 * Shows a paged staff grid. The page size comes from the DUAN_SO_BAN_GHI_TREN_TRANG setting, and
 * the page count is derived from _totalRecord. The constructor reads that setting, shows or hides
 * the gateway link based on the connection state, builds the grid through KhoiTaoGrid, and only
 * then attaches the grid and page-size handlers. ProcessCmdKey maps function keys to toolbar
 * buttons and maps arrow and Enter keys to cell navigation. AddGridData handles a cell event on
 * the NSNghiViec column: after a confirmation it passes the row's ID to CapNhatNghiViec, which
 * runs the update on a worker thread behind a modal waiting form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Threading;
using System.Windows.Forms;
using JALRERO.Core595.Model;
using JALRERO.Core595.Domain;
using JALRERO.Utils;
using DataObject;
using FX.Core;
using JALRERO.Enum;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Interfaces595;
using JALRERO.Service595;
// ReSharper disable RedundantIfElseBlock

namespace JALRERO.Frm
{
    public partial class UCNhanSu_Grid : UserControl
    {
        #region Properties

        private List<NsLaoDongModel> lstNsLaoDong = new List<NsLaoDongModel>();
        private List<TK1TS_PhuLuc_595_Model> lstNsPhuLuc = new List<TK1TS_PhuLuc_595_Model>();

        private List<TK1TS_ThanhVien_595_Model> lstNsThanhVien = new List<TK1TS_ThanhVien_595_Model>();



        private readonly BindingSource bll = new BindingSource();
        /// <summary>
        /// Turns lambdas into property names, which are then compared with grid column keys and
        /// used as cell keys. Grid columns must therefore be keyed by the NsLaoDongModel property
        /// names.
        /// </summary>
        private readonly PropertyDefault<NsLaoDongModel> Property = new PropertyDefault<NsLaoDongModel>();

        private readonly PropertyDefault<TK1TS_PhuLuc_595_Model> PropertyTK1 =
                    new PropertyDefault<TK1TS_PhuLuc_595_Model>();

        private readonly PropertyDefault<TK1TS_ThanhVien_595_Model> PropertyTK1TSThanhVien =
            new PropertyDefault<TK1TS_ThanhVien_595_Model>();
        private Dictionary<int, Dictionary<string, CauHinhCotGrid>> _dicCauHinhTruong;
        /// <summary>
        /// The initial 20 is always replaced in the constructor. TryParse writes 0 when the setting
        /// is missing or not a number, and 0 then becomes 50.
        /// </summary>
        int _maxRecord = 20; //Số bản ghi trên 1 trang, mặc định 20
        int _thePage = 1; //Trang hiện tại
        int _totalRecord = 0; //Tổng số bản ghi
        bool LoadChonTatCaSap = false;
        bool LoadChonTatCa = false;

        //Tổng số trang
        private int TotalPage
        {
            get
            {
                // Ceiling division: 45 records at 20 per page gives 45 / 20 = 2, plus 1 for the
                // remainder of 5, so 3 pages. 40 records gives exactly 2. The constructor leaves
                // _maxRecord above zero, so this division starts out valid.
                int du = _totalRecord % _maxRecord == 0 ? 0 : 1;
                return _totalRecord / _maxRecord + du;
            }
        }

        #endregion

        #region Controls

        private IContainer components;
        private Panel panel1;
        private ComboBox cboSoBanGhi;
        private Label label1;
        private Label label2;
        private UltraButton ultraButton1;
        private Label label3;
        private UltraComboEditor ultraComboEditor1;
        private UltraTextEditor ultraTextEditor1;
        private Label label4;
        private UltraPanel ultraPanel1;
        private PictureBox pictureBox1;
        private LinkLabel linkLabel1;
        private UltraButton btnTimKiem;
        private LinkLabel linkLabel2;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private LinkLabel linkLabel3;
        private UltraLabel ultraLabel1;
        private UltraButton cmdChonTatCa;
        private PictureBox pictureBox4;
        private FlowLayoutPanel flowLayoutPanel1;
        private UltraButton ultraButton2;
        private UltraButton ultraButton3;
        private UltraLabel ultraLabel2;
        private UltraButton ultraButton4;
        private UltraButton ultraButton5;
        private UltraButton btnChuyenSapNhap;
        private UltraButton ButtonDSPL;
        private LinkLabel linkLabel4;
        private TextBox textBox1;
        private TextBox textBox2;
        private UltraButton ReSet;
        private UltraGrid ultraGrid1;
        private UltraButton ButtonUpload;
        private LinkLabel linkLabel5;
        private ImageList imageList1;

        #endregion

        #region Constructor
        public UCNhanSu_Grid()
        {
            InitializeComponent();

            // The gateway link and its icon are visible only when ConnectGateWay reports a
            // connection at the moment the control is constructed.
            if (!ConnectGateWay.IsConnected)
            {
                linkLabel1.Visible = false;
                pictureBox1.Visible = false;
            }
            else
            {
                linkLabel1.Visible = true;
                pictureBox1.Visible = true;
            }

            // The out parameter is overwritten even when parsing fails. A bad or missing value
            // therefore becomes 0 and falls into the check below.
            int.TryParse(CauHinh.GetParam("DUAN_SO_BAN_GHI_TREN_TRANG", null), out _maxRecord);
            if (_maxRecord <= 0)
            {
                _maxRecord = 50;
            }
            // The text is set before SelectedIndexChanged is hooked below, so this initial value
            // does not run cboPageSize_SelectedIndexChanged.
            cboSoBanGhi.Text = _maxRecord.ToString();

            // The grid is built before the handlers below are attached, so grid events raised
            // while KhoiTaoGrid runs do not reach these handlers.
            KhoiTaoGrid();

            ultraGrid1.AfterCellUpdate += new CellEventHandler(ultraGrid1_AfterCellUpdate);
            ultraGrid1.AfterRowActivate += new EventHandler(ultraGrid1_AfterRowActivate);
            ultraGrid1.AfterCellActivate += new EventHandler(ultraGrid1_AfterCellActivate);
            ultraGrid1.AfterRowUpdate += new RowEventHandler(ultraGrid1_AfterRowUpdate);
            cboSoBanGhi.SelectedIndexChanged += new EventHandler(cboPageSize_SelectedIndexChanged);

            ultraGrid1.DisplayLayout.Override.ActiveRowAppearance.BackColor = Color.LightBlue;
            // Single row selection allows at most one selected row at a time.
            ultraGrid1.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
        }

        #endregion

        #region Override Methods
        /// <summary>
        /// Function keys trigger the matching buttons through PerformClick, so they run the same
        /// Click handlers as a mouse click. Afterwards the key is still passed to
        /// base.ProcessCmdKey, which is called on every path.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F3:
                    this.btnTimKiem.PerformClick();
                    break;
                case Keys.F5:
                    this.ReSet.PerformClick();
                    break;
                case Keys.F9:
                    this.btnChuyenSapNhap.PerformClick();
                    break;
                case Keys.F11:
                    this.cmdChonTatCa.PerformClick();
                    break;
                case Keys.F8:
                    this.ButtonDSPL.PerformClick();
                    break;
                case Keys.F2:
                    this.ButtonUpload.PerformClick();
                    break;
                default:
                    break;
            }

            // With an active cell, Enter opens the editor and its dropdown. In edit mode, Left and
            // Right move in tab order and Prior/Next (PageUp/PageDown) move one cell up or down;
            // each move leaves edit mode first and re-enters it on the new cell.
            if (this.ultraGrid1.ActiveCell != null)
            {
                if (keyData == Keys.Enter)
                {
                    this.ultraGrid1.PerformAction(UltraGridAction.EnterEditMode, false, false);
                    this.ultraGrid1.PerformAction(UltraGridAction.ToggleDropdown, false, false);
                }

                if (this.ultraGrid1.ActiveCell.IsInEditMode)
                {
                    switch (keyData)
                    {
                        case Keys.Right:
                            this.ultraGrid1.PerformAction(UltraGridAction.ExitEditMode, false, false);
                            this.ultraGrid1.PerformAction(UltraGridAction.NextCellByTab, false, false);
                            this.ultraGrid1.PerformAction(UltraGridAction.EnterEditMode, false, false);
                            break;
                        case Keys.Prior:
                            this.ultraGrid1.PerformAction(UltraGridAction.ExitEditMode, false, false);
                            this.ultraGrid1.PerformAction(UltraGridAction.AboveCell, false, false);
                            this.ultraGrid1.PerformAction(UltraGridAction.EnterEditMode, false, false);
                            break;
                        case Keys.Next:
                            this.ultraGrid1.PerformAction(UltraGridAction.ExitEditMode, false, false);
                            this.ultraGrid1.PerformAction(UltraGridAction.BelowCell, false, false);
                            this.ultraGrid1.PerformAction(UltraGridAction.EnterEditMode, false, false);
                            break;
                        case Keys.Left:
                            this.ultraGrid1.PerformAction(UltraGridAction.ExitEditMode, false, false);
                            this.ultraGrid1.PerformAction(UltraGridAction.PrevCellByTab, false, false);
                            this.ultraGrid1.PerformAction(UltraGridAction.EnterEditMode, false, false);
                            break;
                        case Keys.Up:
                        case Keys.Down:
                            // Up and Down open the cell's value list only when the cell has one
                            // and it is still closed.
                            if (this.ultraGrid1.ActiveCell.ValueListResolved != null && !this.ultraGrid1.ActiveCell.DroppedDown)
                            {
                                this.ultraGrid1.ActiveCell.DroppedDown = true;
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            else if (this.ultraGrid1.ActiveRow != null && keyData == Keys.Enter)
            {
                this.ultraGrid1.PerformAction(UltraGridAction.FirstCellInRow, false, false);
                this.ultraGrid1.PerformAction(UltraGridAction.EnterEditMode, false, false);
                this.ultraGrid1.PerformAction(UltraGridAction.ToggleDropdown, false, false);
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
        private void AddGridData(object sender, CellEventArgs e)
        {
            // Reacts only to rows with a non-negative index whose NSNghiViec cell changed and
            // whose HoTen is filled. Anything else returns without a prompt.
            if (e.Cell == null) return;
            if (e.Cell.Row.Index < 0) return;
            if (e.Cell.Column.Key != Property.NameProperty(x => x.NSNghiViec)) return;

            object hoTenValue = e.Cell.Row.Cells[Property.NameProperty(x => x.HoTen)].Value;
            string hoTen = hoTenValue == null ? "" : hoTenValue.ToString();
            if (string.IsNullOrEmpty(hoTen)) return;

            if (ZMessageNotify.YesNoQuestion("Xác nhận cập nhật nghỉ việc cho nhân sự: " + hoTen + "?", "Xác nhận") != DialogResult.Yes)
                return;

            // The ID cell must hold a Guid, otherwise this cast throws.
            Guid nsLaoDongID = (Guid)e.Cell.Row.Cells[Property.NameProperty(x => x.ID)].Value;
            CapNhatNghiViec(nsLaoDongID);
        }

        private void CapNhatNghiViec(Guid LaoDong_ID)
        {
            // Leaving edit mode commits the pending cell value before the update runs. DoEvents
            // lets the grid repaint before the modal form appears.
            ultraGrid1.PerformAction(UltraGridAction.ExitEditMode, false, false);
            Application.DoEvents();
            FLoading1 frmWaiting = new FLoading1();
            InsLaoDongService nsLaoDongService = IoC.Resolve<InsLaoDongService>();
            bool updateSuccess = false;
            // LuuNghiViec runs off the UI thread and receives the waiting form. ShowDialog blocks
            // here until that form is closed, and Join then waits for the worker to finish before
            // the form is disposed.
            Thread thread = new Thread(() =>
            {
                updateSuccess = LuuNghiViec(LaoDong_ID, nsLaoDongService, frmWaiting);
            });
            thread.Start();
            frmWaiting.ShowDialog(this);
            thread.Join();
            frmWaiting.Dispose();
        }
        #endregion
    }
}
