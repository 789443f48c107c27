/*
 * Grid-based editor for one declaration form: a header of three numeric fields plus a list of
 * worker rows bound through bindingSource to a D02TS_Model_595_Service. The constructor builds the
 * controls, creates the model, stores it in both model and _model, and then calls LoadEvenGrid.
 * LoadData and LoadInfo fill the grid and header, ValidateData checks worker rows, and SaveData
 * resolves department codes before handing rows and header values to the model's Update. Copy and
 * paste in the grid are intercepted so a copied row object is merged into the active row of the
 * same band, skipping key and link fields. InitializeLayout_D02 and ValueListToRowByActive_D02 are
 * empty virtual hooks that subclasses can use to extend layout and cell logic.
 */
using JALRERO.Core;
using JALRERO.Core595.DanhMuc;
using JALRERO.Core595.Domain.D02_TS;
using JALRERO.Core595.Model;
using JALRERO.Frm.Properties;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using JALRERO.Interfaces595.Model;
using JALRERO.Service595;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace JALRERO.Frm.Module595ToKhai
{
    public class tkD02 : UcBase595
    {
        /// <summary>
        /// InitializeComponent must come first: it creates ugDanhSach, which UgDanhSach then
        /// references, and LoadEvenGrid runs only after that reference is set.
        /// </summary>
        public tkD02(JALRERO.Core595.Domain.tkDotKeKhai dotKeKhai, JALRERO.Core595.Domain.tkDotKeKhai_ToKhai tkDotKeKhaiToKhai) : base(dotKeKhai, tkDotKeKhaiToKhai)
        {
            InitializeComponent();
            model = new D02TS_Model_595_Service(dotKeKhai);
            // _model and model point to the same service object, so base-class code using _model
            // and this class act on one instance.
            _model = model;
            UgDanhSach = ugDanhSach;
            LoadEvenGrid();
        }

        protected D02TS_Model_595_Service model;
        /// <summary>The row copied (Ctrl+C) by band key, pasted (Ctrl+V) onto the active row.</summary>
        private readonly System.Collections.Generic.Dictionary<string, object> dicSyncValue = new System.Collections.Generic.Dictionary<string, object>();
        private System.ComponentModel.IContainer components;
        protected Infragistics.Win.Misc.UltraLabel ultraLabel1;
        protected Infragistics.Win.UltraWinEditors.UltraNumericEditor txtSoTheDRAROLOR;
        protected Infragistics.Win.Misc.UltraLabel lbDoiTuongThamGia;
        protected Infragistics.Win.UltraWinEditors.UltraNumericEditor txtSoToBiaSoJALRERO;
        protected Infragistics.Win.Misc.UltraLabel lbLuongCoSo;
        protected Infragistics.Win.UltraWinEditors.UltraNumericEditor txtSoToRoiSoJALRERO;
        protected Infragistics.Win.Misc.UltraPanel pnHeader;
        private Infragistics.Win.Misc.UltraPanel pnGhiChu;
        private Infragistics.Win.Misc.UltraPanel pnDanhSach;
        protected Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;
        protected Infragistics.Win.Misc.UltraLabel lb_ghichu;

        /// <summary>
        /// Uses the same template file name that GetTeamplate resolves under the startup folder.
        /// </summary>
        public override void FileMau()
        {
            FilePathProcess.FileMau("D02TS_2022_Mau2.xlsx", "Files\\MauTK");
        }

        /// <summary>
        /// Returns a fresh header object on each call. An empty editor leaves its property at the
        /// type default. A filled one is unboxed as int, so Value must hold an int; the masks allow
        /// at most four digits.
        /// </summary>
        public virtual object GetInfo()
        {
            var info = new D02TS_ThongTinKhac_595();

            if (txtSoTheDRAROLOR.Value != null)
            {
                info.SoTheDRAROLOR = (int)txtSoTheDRAROLOR.Value;
            }
            if (txtSoToBiaSoJALRERO.Value != null)
            {
                info.SoToBiaSoJALRERO = (int)txtSoToBiaSoJALRERO.Value;
            }
            if (txtSoToRoiSoJALRERO.Value != null)
            {
                info.SoToRoiSoJALRERO = (int)txtSoToRoiSoJALRERO.Value;
            }
            return info;
        }

        /// <summary>
        /// Runs the department lookup on every row before saving. It then passes the deleted ids,
        /// the rows, the header values and a progress callback to the model's Update, and returns
        /// its result.
        /// </summary>
        public override bool SaveData()
        {
            var data = new { list = (List<D02TS_LaoDong_595_Model>)bindingSource.DataSource };
            string mess = "";

            var InsPhongBanService = FX.Core.IoC.Resolve<InsPhongBan595Service>();
            foreach (var item in data.list)
            {
                var maPhongBan = InsPhongBanService.TaoPhongBanTheoTen(CurrentContext.ThongTinChung.IdDonVi, CurrentContext.ThongTinChung.TenDangNhap, item.MaPhongBan);
                // An empty answer from the service leaves the row's MaPhongBan as it was instead
                // of blanking it.
                if (string.IsNullOrEmpty(maPhongBan))
                {
                    continue;
                }
                item.MaPhongBan = maPhongBan;
            }
            return ((BaseModel)model).Update(_model.IdDelete, data.list, GetInfo(),
                null, out mess, (index) =>
                {
                    // Progress uses integer division: with 3 rows, index 2 gives 200 / 3 = 66,
                    // shown as "Đã Lưu 66%".
                    int amount = data.list.Count;
                    var progress = (index * 100) / amount;
                    ZThreadLoadingFrm.UpdateLoading("Đã Lưu " + progress + "%");
                });
        }

        public override bool ValidateData()
        {
            // Commits the pending cell edit first; with UpdateMode OnRowChangeOrLostFocus, the row
            // object would otherwise miss the last typed value.
            ugDanhSach.UpdateData();
            var hasError = false;
            try
            {
                foreach (UltraGridRow row in ugDanhSach.Rows)
                {
                    // Only top-level rows of the worker band are checked; that band's key equals
                    // the model type name.
                    if (row.Band.Key != typeof(D02TS_LaoDong_595_Model).Name)
                    {
                        continue;
                    }
                    var isRowError = this.ValidateToRow<D02TS_LaoDong_595, D02TS_LaoDong_595_Model>(row);
                    var item = (D02TS_LaoDong_595_Model)row.ListObject;
                    // When PA is one of the GiamHan plans of type TangGiam, SoDienThoai becomes
                    // required. The PA cell highlight is reset first so that a corrected phone
                    // number clears an old mark.
                    if (item != null && StringUtil.IsNotNull(item.PA)
                        && ListPhuongAn.GiamHan.Where(c => c.Loai == LoaiPhuongAn.TangGiam).Any(c => c.ma == item.PA))
                    {
                        Highlight.HighlightGrid_CellClear(ugDanhSach, row.Cells["PA"]);
                        if (StringUtil.IsNull(item.SoDienThoai))
                        {
                            Highlight.HighlightGrid_Cell(ugDanhSach, row.Cells["PA"], "Số điện thoại không được để trống");
                            // The row-level phone message is set only if ValidateToRow had not
                            // already flagged the row.
                            if (!isRowError)
                            {
                                isRowError = true;
                                Highlight.HighlightGrid_Row(ugDanhSach, row, "Số điện thoại không được để trống");
                            }
                        }
                    }
                    // Every flagged row ends with this row highlight, whichever rule failed; a
                    // clean row has its highlight removed so earlier marks disappear.
                    if (isRowError)
                    {
                        hasError = true;
                        Highlight.HighlightGrid_Row(UgDanhSach, row, "Phương án sai đối tượng tham gia bảo hiểm");
                    }
                    else
                    {
                        Highlight.HighlightGrid_RowClear(UgDanhSach, row);
                    }
                }
                return hasError;
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
                // Any exception is logged and reported as a validation error (true).
                return true;
            }
        }

        protected override void LoadInfo(object data)
        {
            try
            {
                // Explicit data wins; only when it is null does the model's LoadInfo supply the
                // header. A null result leaves the editors untouched.
                var info = ObjectUtil.CloneObject<D02TS_ThongTinKhac_595>((D02TS_ThongTinKhac_595)(data ?? ((BaseModel)model).LoadInfo()));
                if (info != null)
                {
                    txtSoTheDRAROLOR.Value = info.SoTheDRAROLOR;
                    txtSoToBiaSoJALRERO.Value = info.SoToBiaSoJALRERO;
                    txtSoToRoiSoJALRERO.Value = info.SoToRoiSoJALRERO;
                }
            }
            catch (Exception ex)
            {
                // Unlike the other handlers here, this one shows a failure to the user in a
                // message box instead of only logging it.
                ShowLogWinForm.ShowException_MessageBox(ex, false);
            }
        }

        protected override bool LoadData()
        {
            try
            {
                // A failed load is logged and reported as false, and the previous DataSource stays
                // in place.
                this.bindingSource.DataSource = ((BaseModel)model).LoadData("", false);
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
                return false;
            }
        }

        protected override Dictionary<int, List<string>> GetTeamplate()
        {
            // One template under key 0: the startup folder, a backslash, then the file name used
            // by FileMau.
            var result = new Dictionary<int, List<string>>();
            var templates = new List<string>()
            {
                Application.StartupPath + String.Format(@"\{0}", "D02TS_2022_Mau2.xlsx"),
            };
            result.Add(0, templates);
            return result;
        }

        protected override void InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // band1 and band0 are both Bands[0], so both dropdowns go on the worker band.
            var band1 = e.Layout.Bands[0];
            var propertyName = new PropertyDefault<D02TS_LaoDong_595_Model>();
            // Loai offers only dmLoai entries that have a ma_phuong_an list, storing ma and
            // showing ten; ValueListToRowByActive later calls Any on that list.
            band1.Columns[propertyName.NameProperty(i => i.Loai)].ValueList = JALRERO.Frm.Utils.UIValueList.CreateValueList(FX.Core.IoC.Resolve<IdmLoaiService>().GetAll().Where(l => l.ma_phuong_an != null).ToList(), "ma", "ten");

            var band0 = e.Layout.Bands[0];
            band0.Columns[propertyName.NameProperty(i => i.MaPhongBan)].ValueList = JALRERO.Frm.Utils.UIValueList.CreateValueList(FX.Core.IoC.Resolve<InsPhongBan595Service>().LayDanhSachPhongBan(CurrentContext.ThongTinChung.IdDonVi), "ma", "ten");
            InitializeLayout_D02(sender, e);
        }

        protected virtual void InitializeLayout_D02(object sender, InitializeLayoutEventArgs e)
        {
        }

        private void btnGhiChuTuDong_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            try
            {
                if (ugDanhSach.ActiveCell != null)
                {
                    var cellTuDong = ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(i => i.GhiChuTuDong)];
                    // Unboxes the cell as bool, so a null value throws and is only logged.
                    var ghiChuTuDong = !(bool)cellTuDong.Value;
                    cellTuDong.Value = ghiChuTuDong;
                    // Row numbers are shown 1-based: Index 0 appears as "dòng 1".
                    new frmShowQuickMessage((ghiChuTuDong ? "Đã bật ghi chú tự động" : "Đã tắt ghi chú tự động") + " cho dòng " + (ugDanhSach.ActiveCell.Row.Index + 1)).Show(this);
                    Application.DoEvents();
                    // The image is NoActive while automatic notes are on and Active while they are
                    // off.
                    e.Button.Appearance.Image = ghiChuTuDong ? Resources.NoActive : Resources.Active;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
            }
        }

        protected override void ValueListToRowByActive(UltraGridRow ultraRow, UltraGridCell activeCell = null)
        {
            var loaiKey = _mapName.NameProperty(i => i.Loai);
            var paKey = _mapName.NameProperty(i => i.PA);
            // Rebuilds the PA dropdown when the whole row is refreshed (activeCell null) or Loai
            // itself changed, provided Loai exists and has a value. For example, a Loai whose
            // ma_phuong_an is {A, B} limits PA to plans A and B, while an unknown Loai leaves
            // every plan available.
            if ((activeCell == null || activeCell.Column.Key == loaiKey)
                && ultraRow.Band.Columns.Exists(loaiKey)
                && UIGrid.CheckValueCell(ultraRow.Cells[loaiKey]))
            {
                var oldLoai = ultraRow.Cells[loaiKey].Value.ToString();
                var dmLoai = FX.Core.IoC.Resolve<IdmLoaiService>().GetAll().FirstOrDefault(c => c.ma == oldLoai);
                var citySelectList = FX.Core.IoC.Resolve<IdmPhuongAnService>().GetAll()
                    .Where(c => dmLoai == null || dmLoai.ma_phuong_an.Any(d => d == c.ma)).ToList();
                ultraRow.Cells[paKey].ValueList = JALRERO.Frm.Utils.UIValueList.CreateValueList(citySelectList, "ma", "ten");
            }

            // When PA is edited on a row with GhiChuTuDong true, Ghichu is overwritten: PA "A"
            // yields "Phương án A.".
            if (activeCell != null
                && activeCell.Column.Key == paKey
                && UIGrid.CheckValueCell(activeCell))
            {
                var cellTuDong = activeCell.Row.Cells[_mapName.NameProperty(i => i.GhiChuTuDong)];
                if (UIGrid.CheckValueCell(cellTuDong) && (bool)cellTuDong.Value)
                {
                    activeCell.Row.Cells[_mapName.NameProperty(i => i.Ghichu)].Value =
                        "Phương án " + activeCell.Row.Cells[paKey].Value.ToString() + ".";
                }
            }
            // The subclass hook runs after both base rules, so it can override their results.
            ValueListToRowByActive_D02(ultraRow, activeCell);
        }

        protected virtual void ValueListToRowByActive_D02(UltraGridRow ultraRow, UltraGridCell activeCell = null)
        {
        }

        protected override void UgDanhSach_BeforePerformAction(object sender, BeforeUltraGridPerformActionEventArgs e)
        {
            var gModel = (UltraGrid)sender;
            if (e.UltraGridAction == UltraGridAction.Copy)
            {
                // Only the latest copy is kept: the dictionary is cleared, then stores the active
                // row's band key and its list object by reference, so edits made to that row
                // before pasting are carried over. An active row is required.
                dicSyncValue.Clear();
                dicSyncValue.Add(gModel.ActiveRow.Band.Key, gModel.ActiveRow.ListObject);
                return;
            }
            if (e.UltraGridAction != UltraGridAction.Paste)
            {
                return;
            }
            // Every paste is cancelled so the grid's own cell paste never runs; the object merge
            // below takes its place.
            e.Cancel = true;
            if (dicSyncValue == null || dicSyncValue.Count <= 0)
            {
                return;
            }
            var bandKey = gModel.ActiveRow.Band.Key;
            // Nothing happens when the target row lies in a different band from the copied one.
            if (bandKey != dicSyncValue.First().Key)
            {
                return;
            }
            var itemObject = gModel.ActiveRow.ListObject;
            var careOf = dicSyncValue.First().Value;
            // Each branch copies every property except the listed IDs and links onto the target.
            // The two parent bands then empty the target's child list, so a paste never brings
            // children along. The member band copies straight from the stored object without a
            // clone.
            if (bandKey == _mapNameTK1.NameProperty(i => i.ListTK1TS_PhuLuc_595))
            {
                System.ConvertProcess.ConvertOneParent((TK1TS_PhuLuc_595_Model)ObjectUtil.CloneObject<object>(careOf), (TK1TS_PhuLuc_595_Model)itemObject,
                    new string[] { "ID", "TypeId", "PA", "ListTK1TS_ThanhVien_595_Model", "" });
                ((TK1TS_PhuLuc_595_Model)itemObject).ListThanhVien_595.Clear();
            }
            else if (bandKey == _mapName_TK1TS_PhuLuc_595_Model.NameProperty(i => i.ListThanhVien_595))
            {
                System.ConvertProcess.ConvertOneParent((TK1TS_ThanhVien_595_Model)careOf, (TK1TS_ThanhVien_595_Model)itemObject,
                    new string[] { "ID", "MaPhongBan", "Stt", "LyDoDieuChinh", "IdPhuLuc", "IdLaoDong", "" });
            }
            else if (bandKey == typeof(D02TS_LaoDong_595_Model).Name)
            {
                System.ConvertProcess.ConvertOneParent(ObjectUtil.CloneObject<D02TS_LaoDong_595_Model>((D02TS_LaoDong_595_Model)careOf), (D02TS_LaoDong_595_Model)itemObject,
                    new string[] { "ID", "IDD02", "IDTk1", "MaPhongBan", "PhongBan", "LyDoDieuChinh", "ListTK1TS_PhuLuc_595_Model", "" });
                ((D02TS_LaoDong_595_Model)itemObject).ListTK1TS_PhuLuc_595.Clear();
            }
            // Refreshes the dropdowns for the whole row, since activeCell is null here, then
            // commits the changed row to its data source.
            LoadValueListToRow(gModel.ActiveRow, null);
            gModel.ActiveRow.Update();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a header panel of three labeled numeric editors docked at the top, a
        /// note panel below it, and the grid filling the rest. The grid adds rows from a fixed row
        /// on top and commits on row change or lost focus.
        /// </summary>
        protected void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            pnHeader = new Infragistics.Win.Misc.UltraPanel();
            lbDoiTuongThamGia = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            txtSoToRoiSoJALRERO = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            txtSoTheDRAROLOR = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            txtSoToBiaSoJALRERO = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            lbLuongCoSo = new Infragistics.Win.Misc.UltraLabel();
            pnGhiChu = new Infragistics.Win.Misc.UltraPanel();
            lb_ghichu = new Infragistics.Win.Misc.UltraLabel();
            pnDanhSach = new Infragistics.Win.Misc.UltraPanel();
            ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ((System.ComponentModel.ISupportInitialize)(bindingSource)).BeginInit();
            pnHeader.ClientArea.SuspendLayout();
            pnHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(txtSoToRoiSoJALRERO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtSoTheDRAROLOR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtSoToBiaSoJALRERO)).BeginInit();
            pnGhiChu.ClientArea.SuspendLayout();
            pnGhiChu.SuspendLayout();
            pnDanhSach.ClientArea.SuspendLayout();
            pnDanhSach.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ugDanhSach)).BeginInit();
            this.SuspendLayout();
            // 
            // pnHeader
            // 
            pnHeader.AutoScroll = true;
            //
            // pnHeader.ClientArea
            //
            pnHeader.ClientArea.Controls.Add(lbDoiTuongThamGia);
            pnHeader.ClientArea.Controls.Add(ultraLabel1);
            pnHeader.ClientArea.Controls.Add(txtSoToRoiSoJALRERO);
            pnHeader.ClientArea.Controls.Add(txtSoTheDRAROLOR);
            pnHeader.ClientArea.Controls.Add(txtSoToBiaSoJALRERO);
            pnHeader.ClientArea.Controls.Add(lbLuongCoSo);
            pnHeader.Dock = System.Windows.Forms.DockStyle.Top;
            pnHeader.Location = new System.Drawing.Point(0, 0);
            pnHeader.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            pnHeader.Name = "pnHeader";
            pnHeader.Size = new System.Drawing.Size(793, 45);
            pnHeader.TabIndex = 28;
            // 
            // lbDoiTuongThamGia
            // 
            appearance1.ForeColor = System.Drawing.Color.Black;
            appearance1.TextHAlignAsString = "Left";
            appearance1.TextTrimming = Infragistics.Win.TextTrimming.Character;
            appearance1.TextVAlignAsString = "Middle";
            lbDoiTuongThamGia.Appearance = appearance1;
            lbDoiTuongThamGia.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            lbDoiTuongThamGia.Location = new System.Drawing.Point(7, 11);
            lbDoiTuongThamGia.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            lbDoiTuongThamGia.Name = "lbDoiTuongThamGia";
            lbDoiTuongThamGia.Size = new System.Drawing.Size(219, 25);
            lbDoiTuongThamGia.TabIndex = 71;
            lbDoiTuongThamGia.Text = "Số sổ bảo hiểm xã hội của chủ hộ chi trả";
            // 
            // ultraLabel1
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.BackColor2 = System.Drawing.Color.Transparent;
            appearance2.ForeColor = System.Drawing.Color.Black;
            appearance2.TextHAlignAsString = "Left";
            appearance2.TextTrimming = Infragistics.Win.TextTrimming.Character;
            appearance2.TextVAlignAsString = "Middle";
            ultraLabel1.Appearance = appearance2;
            ultraLabel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            ultraLabel1.Location = new System.Drawing.Point(275, 11);
            ultraLabel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            ultraLabel1.Name = "ultraLabel1";
            ultraLabel1.Size = new System.Drawing.Size(191, 25);
            ultraLabel1.TabIndex = 75;
            ultraLabel1.Text = "Số thẻ bảo hiểm y tế của chủ hộ chi trả";
            // 
            // txtSoToRoiSoJALRERO
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.BackColor2 = System.Drawing.Color.Transparent;
            txtSoToRoiSoJALRERO.Appearance = appearance3;
            txtSoToRoiSoJALRERO.AutoSize = false;
            txtSoToRoiSoJALRERO.BackColor = System.Drawing.Color.Transparent;
            txtSoToRoiSoJALRERO.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtSoToRoiSoJALRERO.Location = new System.Drawing.Point(738, 12);
            txtSoToRoiSoJALRERO.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            txtSoToRoiSoJALRERO.MaskInput = "{LOC}dddd";
            txtSoToRoiSoJALRERO.Name = "txtSoToRoiSoJALRERO";
            txtSoToRoiSoJALRERO.Size = new System.Drawing.Size(40, 25);
            txtSoToRoiSoJALRERO.TabIndex = 74;
            // 
            // txtSoTheDRAROLOR
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.BackColor2 = System.Drawing.Color.Transparent;
            txtSoTheDRAROLOR.Appearance = appearance4;
            txtSoTheDRAROLOR.AutoSize = false;
            txtSoTheDRAROLOR.BackColor = System.Drawing.Color.Transparent;
            txtSoTheDRAROLOR.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtSoTheDRAROLOR.Location = new System.Drawing.Point(471, 12);
            txtSoTheDRAROLOR.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            txtSoTheDRAROLOR.MaskInput = "{LOC}dddd";
            txtSoTheDRAROLOR.Name = "txtSoTheDRAROLOR";
            txtSoTheDRAROLOR.Size = new System.Drawing.Size(40, 25);
            txtSoTheDRAROLOR.TabIndex = 76;
            // 
            // txtSoToBiaSoJALRERO
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            appearance5.BackColor2 = System.Drawing.Color.Transparent;
            appearance5.TextHAlignAsString = "Left";
            appearance5.TextTrimming = Infragistics.Win.TextTrimming.Character;
            appearance5.TextVAlignAsString = "Middle";
            txtSoToBiaSoJALRERO.Appearance = appearance5;
            txtSoToBiaSoJALRERO.AutoSize = false;
            txtSoToBiaSoJALRERO.BackColor = System.Drawing.Color.Transparent;
            txtSoToBiaSoJALRERO.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtSoToBiaSoJALRERO.Location = new System.Drawing.Point(231, 11);
            txtSoToBiaSoJALRERO.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            txtSoToBiaSoJALRERO.MaskInput = "{LOC}dddd";
            txtSoToBiaSoJALRERO.Name = "txtSoToBiaSoJALRERO";
            txtSoToBiaSoJALRERO.Size = new System.Drawing.Size(40, 25);
            txtSoToBiaSoJALRERO.TabIndex = 73;
            // 
            // lbLuongCoSo
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            appearance6.BackColor2 = System.Drawing.Color.Transparent;
            appearance6.ForeColor = System.Drawing.Color.Black;
            appearance6.TextHAlignAsString = "Left";
            appearance6.TextTrimming = Infragistics.Win.TextTrimming.Character;
            appearance6.TextVAlignAsString = "Middle";
            lbLuongCoSo.Appearance = appearance6;
            lbLuongCoSo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            lbLuongCoSo.Location = new System.Drawing.Point(515, 11);
            lbLuongCoSo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            lbLuongCoSo.Name = "lbLuongCoSo";
            lbLuongCoSo.Size = new System.Drawing.Size(217, 25);
            lbLuongCoSo.TabIndex = 72;
            lbLuongCoSo.Text = "Số tờ rời sổ bảo hiểm xã hội lĩnh hộ";
            // 
            // pnGhiChu
            // 
            //
            // pnGhiChu.ClientArea
            //
            pnGhiChu.ClientArea.Controls.Add(lb_ghichu);
            pnGhiChu.Dock = System.Windows.Forms.DockStyle.Top;
            pnGhiChu.Font = new System.Drawing.Font("Times New Roman", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            pnGhiChu.ForeColor = System.Drawing.Color.DarkRed;
            pnGhiChu.Location = new System.Drawing.Point(0, 45);
            pnGhiChu.Name = "pnGhiChu";
            pnGhiChu.Size = new System.Drawing.Size(793, 83);
            pnGhiChu.TabIndex = 36;
            // 
            // lb_ghichu
            // 
            lb_ghichu.AutoSize = true;
            lb_ghichu.Dock = System.Windows.Forms.DockStyle.Fill;
            lb_ghichu.Location = new System.Drawing.Point(0, 0);
            lb_ghichu.Name = "lb_ghichu";
            lb_ghichu.Size = new System.Drawing.Size(793, 83);
            lb_ghichu.TabIndex = 1;
            lb_ghichu.Text = "ultraLabel1";
            // 
            // pnDanhSach
            // 
            //
            // pnDanhSach.ClientArea
            //
            pnDanhSach.ClientArea.Controls.Add(ugDanhSach);
            pnDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            pnDanhSach.Location = new System.Drawing.Point(0, 128);
            pnDanhSach.Name = "pnDanhSach";
            pnDanhSach.Size = new System.Drawing.Size(793, 472);
            pnDanhSach.TabIndex = 37;
            // 
            // ugDanhSach
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            ugDanhSach.DisplayLayout.Appearance = appearance7;
            ugDanhSach.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            ugDanhSach.DisplayLayout.BorderStyleCaption = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            appearance8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            ugDanhSach.DisplayLayout.CaptionAppearance = appearance8;
            ugDanhSach.DisplayLayout.CellHottrackInvalidationStyle = Infragistics.Win.UltraWinGrid.CellHottrackInvalidationStyle.Never;
            ugDanhSach.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.White;
            ugDanhSach.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            ugDanhSach.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            ugDanhSach.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            appearance9.BackColor = System.Drawing.Color.Blue;
            appearance9.BackColor2 = System.Drawing.Color.Blue;
            ugDanhSach.DisplayLayout.Override.HeaderAppearance = appearance9;
            ugDanhSach.DisplayLayout.UseFixedHeaders = true;
            ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            ugDanhSach.Font = new System.Drawing.Font("Segoe UI", 9F);
            ugDanhSach.Location = new System.Drawing.Point(0, 0);
            ugDanhSach.Margin = new System.Windows.Forms.Padding(2);
            ugDanhSach.Name = "ugDanhSach";
            ugDanhSach.Size = new System.Drawing.Size(793, 472);
            ugDanhSach.TabIndex = 36;
            ugDanhSach.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnRowChangeOrLostFocus;
            //
            // tkD02
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(pnDanhSach);
            Controls.Add(pnGhiChu);
            Controls.Add(pnHeader);
            Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            Name = "tkD02";
            Size = new System.Drawing.Size(793, 600);
            ((System.ComponentModel.ISupportInitialize)(bindingSource)).EndInit();
            pnHeader.ClientArea.ResumeLayout(false);
            pnHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(txtSoToRoiSoJALRERO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtSoTheDRAROLOR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtSoToBiaSoJALRERO)).EndInit();
            pnGhiChu.ClientArea.ResumeLayout(false);
            pnGhiChu.ClientArea.PerformLayout();
            pnGhiChu.ResumeLayout(false);
            pnDanhSach.ClientArea.ResumeLayout(false);
            pnDanhSach.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(ugDanhSach)).EndInit();
            ResumeLayout(false);
        }
    }
}
