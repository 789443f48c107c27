/*
 * Builds the Hà Nội D02-TS form. The constructor creates the controls, then the form's service and
 * the grid hookup. The layout docks a header of counts, ID number and links above an editable grid
 * that fills the rest.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Interfaces595.Model;

namespace JALRERO.Frm.Module595ToKhai
{
    /// <summary>
    /// What the Hà Nội D02-TS form (procedure D02_TS_HN) uses and no piece holds: the constructor the batch host calls
    /// and the layout of its header (card count, cover and loose sheets, ID number), links and grid.
    /// </summary>
    public partial class tkD02_HN
    {
        /// <summary>
        /// The service is stored in both model fields, and UgDanhSach is set before LoadEvenGrid
        /// runs.
        /// </summary>
        public tkD02_HN(JALRERO.Core595.Domain.tkDotKeKhai dotKeKhai, JALRERO.Core595.Domain.tkDotKeKhai_ToKhai tkDotKeKhaiToKhai) : base(dotKeKhai, tkDotKeKhaiToKhai)
        {
            InitializeComponent();
            model = new D02TS_Model_595_HNService(dotKeKhai);
            _model = model;
            UgDanhSach = ugDanhSach;
            LoadEvenGrid();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnHeader = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel4 = new Infragistics.Win.Misc.UltraPanel();
            this.lbTit = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtSoTheDRAROLOR = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lbDoiTuongThamGia = new Infragistics.Win.Misc.UltraLabel();
            this.txtSoToBiaSoJALRERO = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lbLuongCoSo = new Infragistics.Win.Misc.UltraLabel();
            this.txtSoToRoiSoJALRERO = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.txtSoCMND = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.linkLabel1 = new LinkLabel();
            this.linkLabel2 = new LinkLabel();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.pnHeader.SuspendLayout();
            this.SuspendLayout();

            this.lbTit.Dock = DockStyle.Top;
            this.lbTit.Size = new System.Drawing.Size(900, 30);
            this.lbTit.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 14F, System.Drawing.FontStyle.Bold);
            this.lbTit.Text = "DANH SÁCH LAO ĐỘNG THAM GIA BHXH, BHYT, BHTN, BHTNLĐ-BNN";
            this.lbTit.Name = "lbTit";

            this.ultraLabel1.Location = new System.Drawing.Point(10, 40);
            this.ultraLabel1.Size = new System.Drawing.Size(90, 22);
            this.ultraLabel1.Text = "Số thẻ BHYT";
            this.txtSoTheDRAROLOR.Location = new System.Drawing.Point(100, 40);
            this.txtSoTheDRAROLOR.Size = new System.Drawing.Size(50, 22);
            this.txtSoTheDRAROLOR.Value = 0;
            this.txtSoTheDRAROLOR.Name = "txtSoTheDRAROLOR";
            this.lbDoiTuongThamGia.Location = new System.Drawing.Point(160, 40);
            this.lbDoiTuongThamGia.Size = new System.Drawing.Size(110, 22);
            this.lbDoiTuongThamGia.Text = "Số tờ bìa sổ BHXH";
            this.txtSoToBiaSoJALRERO.Location = new System.Drawing.Point(270, 40);
            this.txtSoToBiaSoJALRERO.Size = new System.Drawing.Size(50, 22);
            this.txtSoToBiaSoJALRERO.Value = 0;
            this.txtSoToBiaSoJALRERO.Name = "txtSoToBiaSoJALRERO";
            this.lbLuongCoSo.Location = new System.Drawing.Point(330, 40);
            this.lbLuongCoSo.Size = new System.Drawing.Size(110, 22);
            this.lbLuongCoSo.Text = "Số tờ rời sổ BHXH";
            this.txtSoToRoiSoJALRERO.Location = new System.Drawing.Point(440, 40);
            this.txtSoToRoiSoJALRERO.Size = new System.Drawing.Size(50, 22);
            this.txtSoToRoiSoJALRERO.Value = 0;
            this.txtSoToRoiSoJALRERO.Name = "txtSoToRoiSoJALRERO";
            this.ultraLabel2.Location = new System.Drawing.Point(500, 40);
            this.ultraLabel2.Size = new System.Drawing.Size(60, 22);
            this.ultraLabel2.Text = "Số CMND";
            this.txtSoCMND.Location = new System.Drawing.Point(560, 40);
            this.txtSoCMND.Size = new System.Drawing.Size(120, 22);
            this.txtSoCMND.Name = "txtSoCMND";
            this.ultraLabel3.Location = new System.Drawing.Point(10, 68);
            this.ultraLabel3.Size = new System.Drawing.Size(420, 20);
            this.ultraLabel3.Text = "Ctrl+C / Ctrl+V: sao chép dòng đang chọn.";
            this.linkLabel1.Location = new System.Drawing.Point(440, 68);
            this.linkLabel1.Size = new System.Drawing.Size(80, 20);
            this.linkLabel1.Text = "Hỗ trợ";
            this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lb_Support_LinkClicked);
            this.linkLabel2.Location = new System.Drawing.Point(530, 68);
            this.linkLabel2.Size = new System.Drawing.Size(120, 20);
            this.linkLabel2.Text = "Lưu ý Hà Nội";
            this.linkLabel2.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lb_NoteHaNoi_LinkClicked);

            this.pnHeader.ClientArea.Controls.Add(this.linkLabel2);
            this.pnHeader.ClientArea.Controls.Add(this.linkLabel1);
            this.pnHeader.ClientArea.Controls.Add(this.ultraLabel3);
            this.pnHeader.ClientArea.Controls.Add(this.txtSoCMND);
            this.pnHeader.ClientArea.Controls.Add(this.ultraLabel2);
            this.pnHeader.ClientArea.Controls.Add(this.txtSoToRoiSoJALRERO);
            this.pnHeader.ClientArea.Controls.Add(this.lbLuongCoSo);
            this.pnHeader.ClientArea.Controls.Add(this.txtSoToBiaSoJALRERO);
            this.pnHeader.ClientArea.Controls.Add(this.lbDoiTuongThamGia);
            this.pnHeader.ClientArea.Controls.Add(this.txtSoTheDRAROLOR);
            this.pnHeader.ClientArea.Controls.Add(this.ultraLabel1);
            this.pnHeader.ClientArea.Controls.Add(this.lbTit);
            this.pnHeader.Dock = DockStyle.Top;
            this.pnHeader.Size = new System.Drawing.Size(900, 94);
            this.pnHeader.Name = "pnHeader";

            this.ugDanhSach.Dock = DockStyle.Fill;
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.DisplayLayout.Override.AllowAddNew = AllowAddNew.FixedAddRowOnTop;
            this.ugDanhSach.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.UpdateMode = UpdateMode.OnCellChangeOrLostFocus;

            this.Controls.Add(this.ugDanhSach);
            this.Controls.Add(this.pnHeader);
            this.Name = "tkD02_HN";
            this.Size = new System.Drawing.Size(900, 700);
            this.pnHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
