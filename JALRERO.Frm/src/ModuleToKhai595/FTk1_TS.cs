/*
 * Holds state and setup for the FTk1_TS form, which edits a D02TS_LaoDong_595_Model together with
 * a grid of TK1TS_ThanhVien_595 member rows. The constructor stores the model, the deleted-id
 * dictionary and the callback, subscribes several combos to the handlers in the RowInput part, and
 * configures the grid. It then loads the grid column settings from a file under the application
 * folder and calls LoadData and SetFormData. New grid rows get their province, district and
 * commune from the form's owner-address combos.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using JALRERO.Frm.Utils;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.Misc;
using System.Data;
using System.Drawing;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;

namespace JALRERO.Frm.ModuleToKhai595
{
    public partial class FTk1_TS : Form
    {
        /// <summary>
        /// Created in the constructor with this form and a null second argument.
        /// </summary>
        private readonly JALRERO.Frm.Utils.ValidateHighlight _validateHighlight;
        /// <summary>
        /// Filled in the constructor from the column-settings file; it is replaced as a whole
        /// rather than added to.
        /// </summary>
        private Dictionary<string, CauHinhCotGrid> listCauHinhCotGrid;
        /// <summary>
        /// Turns property expressions into the grid column keys used for cell lookups, so those
        /// keys follow the model's property names.
        /// </summary>
        private PropertyDefault<TK1TS_ThanhVien_595> _propertyThanhVien = new PropertyDefault<TK1TS_ThanhVien_595>();

        private D02TS_LaoDong_595_Model DataSource { get; set; }
        /// <summary>
        /// Created empty in the constructor.
        /// </summary>
        private BindingSource bdsChuyenSoJALREROModel;
        /// <summary>
        /// Stored from the constructor's callback argument; it may be null if the caller passed
        /// null.
        /// </summary>
        private Action CallbackAction;

        /// <summary>
        /// The dictionary instance comes from the caller, so any changes this form makes to it are
        /// seen by the caller.
        /// </summary>
        private Dictionary<int, List<Guid>> idDeleteDic { get; set; }

        /// <summary>
        /// Both lists start empty in the constructor.
        /// </summary>
        private List<Control> ignoreUnknown { get; set; }
        private List<Control> checkInputValidator { get; set; }

        private bool isLoaded;
        private System.ComponentModel.IContainer components;
        private UltraComboEditor cbxMatinhTH;
        private UltraComboEditor cbNhaMayThuocDien;
        private UltraComboEditor cbxMahuyenTH;
        private UltraComboEditor ultraComboEditor1;
        private UltraComboEditor ultraComboEditor2;
        private UltraLabel ultraLabel1;
        private UltraLabel lblDienThoai;
        private UltraTextEditor txtNguoiLapBieu;
        private UltraLabel lblNgayLapBieu;
        private UltraLabel lblNguoiLapBieu;
        private UltraComboEditor ultraComboEditor3;
        private UltraComboEditor ultraComboEditor4;
        private UltraLabel ultraLabel2;
        private UltraComboEditor cbxMaxaTH;
        private UltraComboEditor ultraComboEditor5;
        private UltraLabel ultraLabel3;
        private UltraTextEditor ultraTextEditor1;
        private UltraLabel ultraLabel4;
        private UltraComboEditor cbTinhTP_ChuDN;
        private UltraComboEditor cbQuanHuyen_ChuDN;
        private UltraComboEditor cbKhucVuc;
        private UltraComboEditor ultraComboEditor6;
        private UltraLabel ultraLabel5;
        private UltraTextEditor ultraTextEditor2;
        private UltraLabel ultraLabel6;
        private UltraTextEditor ultraTextEditor3;
        private UltraLabel ultraLabel7;
        private UltraComboEditor ultraComboEditor7;
        private UltraPanel ultraPanel1;
        private UltraMaskedEdit ultraMaskedEdit1;
        private UltraTextEditor txtFax;
        private UltraLabel lblFax;
        private UltraLabel ultraLabel8;
        private UltraComboEditor ultraComboEditor8;
        private UltraTextEditor txtMaSoThue;
        private UltraLabel ultraLabel9;
        private UltraTextEditor txtMaDonVi;
        private UltraLabel ultraLabel10;
        private UltraTextEditor ultraTextEditor4;
        private UltraLabel ultraLabel11;
        private UltraNumericEditor ultraNumericEditor1;
        private UltraComboEditor ultraComboEditor9;
        private UltraLabel ultraLabel12;
        private UltraLabel ultraLabel13;
        private UltraComboEditor ultraComboEditor10;
        private UltraComboEditor cboXuatKhau;
        private UltraLabel lblXuatKhau;
        private UltraLabel ultraLabel14;
        private UltraTextEditor txtEmail;
        private UltraLabel ultraLabel15;
        private UltraTextEditor ultraTextEditor5;
        private UltraLabel ultraLabel16;
        private UltraTextEditor txtDienThoai;
        private UltraButton ultraButton1;
        private ImageList imageList1;
        private UltraButton btnThemThanhVien;
        private UltraButton btnXoaThanhVien;
        private UltraGrid ultThanhVien;
        private UltraLabel ultraLabel17;
        private UltraLabel ultraLabel18;
        private UltraLabel ultraLabel19;
        private UltraLabel ultraLabel20;
        private UltraLabel ultraLabel21;
        private UltraLabel ultraLabel22;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private LinkLabel linkLabel1;
        private LinkLabel linkLabel2;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private Label pBtnMove;
        private PictureBox pictureBox3;

        public FTk1_TS(D02TS_LaoDong_595_Model nsLaoDongModel, Dictionary<int, List<Guid>> idDelete, Action callback)
        {
            // InitializeComponent must run first because the lines below use the controls it
            // creates.
            InitializeComponent();
            bdsChuyenSoJALREROModel = new BindingSource();
            _validateHighlight = new JALRERO.Frm.Utils.ValidateHighlight(this, null);

            CallbackAction = callback;
            DataSource = nsLaoDongModel;
            idDeleteDic = idDelete;
            ignoreUnknown = new List<Control>();
            checkInputValidator = new List<Control>();
            // Three combos share CboQuocTich_ValueChanged and two share
            // cboHuyenDiaChi_ValueChanged. That handler reacts only to cboMaXaKS and cboMaXaNN and
            // ignores any other sender.
            cbNhaMayThuocDien.ValueChanged += new EventHandler(this.CboQuocTich_ValueChanged);
            cbxMaxaTH.ValueChanged += new EventHandler(this.CboQuocTich_ValueChanged);
            ultraComboEditor10.ValueChanged += new EventHandler(this.CboQuocTich_ValueChanged);
            cbxMahuyenTH.ValueChanged += new EventHandler(this.cboHuyenDiaChi_ValueChanged);
            ultraComboEditor5.ValueChanged += new EventHandler(this.cboHuyenDiaChi_ValueChanged);
            cbxMatinhTH.ValueChanged += new EventHandler(this.cboCOde2ComboCode_ValueTc);
            ultraComboEditor1.ValueChanged += new EventHandler(this.cboCOde2ComboCode_ValueTc);
            // The grid events are wired before LoadData and SetFormData run, so rows created
            // during loading go through the InitializeRow handler.
            InitGridThanhVien();

            // The folder name comes from the description of ENumDanhMuc.CauHinhCotGridDir and is
            // joined to Application.StartupPath with a backslash.
            string filePath = Application.StartupPath + "\\" + JALRERO.Core595.UltilsSupportCore.GetDescription(ENumDanhMuc.CauHinhCotGridDir);
            listCauHinhCotGrid = GetList.LoadCauHinhGrid(filePath);
            LoadData();
            SetFormData();
            // Runs last, once the form's controls and data are in place.
            UIControls.MoveObj(pBtnMove, this);
        }


        void InitGridThanhVien()
        {
            // A missing grid leaves it without handlers, key changes or context menu.
            if (ultThanhVien == null) return;

            ultThanhVien.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.UgDanhSach_InitializeLayout);
            ultThanhVien.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ultThanhVien_InitializeRow);
            ultThanhVien.Error += new Infragistics.Win.UltraWinGrid.ErrorEventHandler(this.UgDanhSach_Error);
            ultThanhVien.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.UgDanhSach_CellDataError);
            ultThanhVien.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ultThanhVien_AfterRowInsert);

            // ToList takes a snapshot of the mappings, so removing entries inside the loop does
            // not change the collection being enumerated.
            foreach (var a in ultThanhVien.KeyActionMappings.Cast<GridKeyActionMapping>().ToList())
            {
                // Drops every built-in mapping whose KeyCode is Space, Shift+D or Backspace. Those
                // keys then no longer trigger any grid key action.
                if ((a.KeyCode == (Keys.Space)) || (a.KeyCode == (Keys.D | Keys.Shift)) || (a.KeyCode == (Keys.Back)))
                {
                    ultThanhVien.KeyActionMappings.Remove(a);
                }
            }

            ContextMenuStrip menu = new ContextMenuStrip();
            var itemAdd = new ToolStripMenuItem();
            var itemDel = new ToolStripMenuItem();
            menu.Items.AddRange(new ToolStripItem[] { itemAdd, itemDel });
            menu.Name = "";
            menu.Size = new Size(137, 48);
            menu.Text = "";

            itemAdd.Image = Properties.Resources.add;
            itemAdd.Name = "";
            itemAdd.Size = new Size(136, 22);
            itemAdd.Text = "Thêm s&ố liệu Thành viên";
            itemAdd.ShortcutKeys = Keys.T | Keys.Control;
            // Ctrl+T adds a row through AddNewRow.
            itemAdd.Click += (s, e) => { AddNewRow(); };

            itemDel.Image = Properties.Resources.delete;
            itemDel.Name = "";
            itemDel.Size = new Size(136, 22);
            itemDel.Text = "&Xóa dòng";
            itemDel.ShortcutKeys = Keys.D | Keys.Control;
            // Ctrl+D and the delete item go through the same btnCopy_Click path as the F11 key.
            itemDel.Click += (s, e) => { btnCopy_Click(null, null); };

            ultThanhVien.ContextMenuStrip = menu;
        }

        /// <summary>
        /// A newly inserted member row is prefilled from the owner's province, district and commune
        /// combos. If a combo is empty, its null value goes into the matching cell. NguoiThamGia
        /// always starts at 0.
        /// </summary>
        private void ultThanhVien_AfterRowInsert(object sender, RowEventArgs e)
        {
            e.Row.Cells[_propertyThanhVien.NameProperty(x => x.Matinh_KS)].Value = cbTinhTP_ChuDN.Value;
            e.Row.Cells[_propertyThanhVien.NameProperty(x => x.Mahuyen_KS)].Value = cbQuanHuyen_ChuDN.Value;
            e.Row.Cells[_propertyThanhVien.NameProperty(x => x.Maxa_KS)].Value = cbKhucVuc.Value;
            e.Row.Cells[_propertyThanhVien.NameProperty(x => x.NguoiThamGia)].Value = 0;
        }
    }
}
