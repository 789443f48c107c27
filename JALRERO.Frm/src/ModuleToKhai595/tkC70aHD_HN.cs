/*
 * A data-entry screen for C70aHD_595_Model rows in a grid, with a small header of text fields
 * above it, built on the UcBase595 overrides. LoadData binds the rows from the service, and
 * LoadInfo pushes the header object into the controls. SaveData reads the controls back into that
 * same _thongTinKhac object and sends it with the rows to model.Update. While editing,
 * ValueListToRowByActive enables or disables each cell from the pair LoaiDeNghi and LoaiCheDo, and
 * ValidateData depends on those states because its required-field checks only flag editable cells.
 * InitializeLayout fills the dropdown columns from catalog services, and button cells open a
 * dialog type that is found by name through reflection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using JALRERO.Core595.Domain.C70aHD;
using JALRERO.Core595.Model;
using JALRERO.Frm.ModuleToKhai595.HoSoHuongCheDo;
using JALRERO.Frm.Properties;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using JALRERO.Service595.Model;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Core595.DanhMuc;
using JALRERO.Data.Validate;
using JALRERO.Utils;
using LORSANIA.Data;
using FX.Core;

namespace JALRERO.Frm.ModuleToKhai595
{
    public class tkC70aHD_HN : UcBase595
    {
        /// <summary>
        /// Service that supplies the grid rows and the header object, and receives the save through
        /// Update.
        /// </summary>
        protected C70aHD_Model_595_HNService model;
        /// <summary>
        /// Turns lambdas over C70aHD_595_Model into property names, which serve as the grid column
        /// keys throughout this class.
        /// </summary>
        public PropertyDefault<C70aHD_595_Model> _property_C70aHD_595_Model;
        #region Khoi tao
        /// <summary>
        /// The ClickCellButton handler is attached after InitializeComponent, because ugDanhSach
        /// does not exist until the designer code creates it.
        /// </summary>
        public tkC70aHD_HN()
        {
            InitializeComponent();
            ugDanhSach.ClickCellButton += ugDanhSach_ClickCellButton;
        }

        #region grid
        /// <summary>
        /// Opens a modal dialog for the clicked row. The column's Tag, as a string, is the class
        /// name looked up in this assembly. Only types whose direct base is FormDialogBase qualify,
        /// so a deeper subclass is skipped. The row's bound model is the single constructor
        /// argument, so each such dialog needs a constructor that takes C70aHD_595_Model. If no
        /// type matches, nothing happens; if several match, each is shown in turn.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ugDanhSach_ClickCellButton(object sender, CellEventArgs e)
        {
            // Guard for events that arrive without a cell.
            if (e.Cell == null) return;
            var key = e.Cell.Column.Tag + "";
            var type = GetTypesByName(Assembly.GetExecutingAssembly(), key);
            for (int i = 0; i < type.Length; i++)
            {
                if (type[i].BaseType != typeof(FormDialogBase)) continue;
                var data = (C70aHD_595_Model)e.Cell.Row.ListObject;
                using (var f = (Form)Activator.CreateInstance(type[i], new object[] { data }))
                    f.ShowDialog();
            }
        }

        /// <summary>
        /// Matches on the short Name only, so same-named classes in different namespaces are all
        /// returned; GetTypes scans every type in the assembly on each call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Type[] GetTypesByName(Assembly assembly, string name)
        {
            return assembly.GetTypes().Where(t => t.Name == name).ToArray();
        }
        #endregion

        /// <summary>
        /// Binds the service's rows to the grid's binding source. The result is cast to
        /// List&lt;C70aHD_595_Model&gt;, so any other collection type lands in the catch. Failures
        /// are logged and reported as false instead of thrown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool LoadData()
        {
            try
            {
                bindingSource.DataSource = (List<C70aHD_595_Model>)model.LoadData("", false); ;
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
                return false;
            }
        }

        /// <summary>
        /// Fills the header fields. A non-null argument is used instead of calling
        /// model.LoadInfo(), a null result falls back to an empty object, and an empty phone number
        /// is taken from CurrentContext.ThongTinChung before the object is pushed into the
        /// controls. Errors, including a failed cast of the argument, are only logged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void LoadInfo(object data)
        {
            try
            {
                _thongTinKhac = (C70aHD_ThongTinKhac_595)(data ?? model.LoadInfo());
                _thongTinKhac = _thongTinKhac ?? new C70aHD_ThongTinKhac_595();
                if (StringUtil.IsNull(_thongTinKhac.SoDienThoai))
                    _thongTinKhac.SoDienThoai = CurrentContext.ThongTinChung.DienThoai;
                ControlUtils.DayDuLieuLenControl(this, _thongTinKhac, null);
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
            }
        }
        #endregion

        #region Validate

        /// <summary>
        /// Required-field check where true means an error. A cell is flagged only when its text is
        /// empty and it is editable, so cells disabled by ValueListToRowByActive never count as
        /// missing. Any other cell has its highlight cleared, which also removes a mark left by an
        /// earlier run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool highlightGrid(UltraGridCell cell)
        {
            bool v;
            if (StringUtil.IsNull(cell.Value + "") && cell.Activation == Activation.AllowEdit)
            {
                const string error = "Chưa nhập thông tin";
                Highlight.HighlightGrid_Cell(UgDanhSach, cell, error);
                v = true;
            }
            else
            {
                Highlight.HighlightGrid_CellClear(UgDanhSach, cell);
                v = false;
            }
            return v;
        }

        /// <summary>
        /// Opposite polarity to highlightGrid: this returns true when the cell is acceptable. With
        /// flag set, an empty cell passes at once and its highlight is left as it is. Otherwise the
        /// text must match the pattern str, and a mismatch is flagged only on an editable cell.
        /// Example: flag true with an empty DuyetSai cell returns true, so the caller's negation
        /// adds no error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ValidateDieuKienLamViecByCapHienTai(UltraGridCell cell, string str, bool flag = true)
        {
            bool v;
            if (flag && StringUtil.IsNull(cell.Value + ""))
            {
                v = true;
            }
            else if (!StringUtil.IsMatchByRegex(cell.Value + "", str) && cell.Activation == Activation.AllowEdit)
            {
                const string error = "Chưa nhập thông tin";
                Highlight.HighlightGrid_Cell(UgDanhSach, cell, error);
                v = false;
            }
            else
            {
                Highlight.HighlightGrid_CellClear(UgDanhSach, cell);
                v = true;
            }

            return v;
        }

        /// <summary>
        /// Returns true when a problem was found. UpdateData first commits the cell being edited so
        /// its value is checked too. Any exception is logged and also reported as true, so a
        /// failure counts as invalid rather than passing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool ValidateData()
        {
            ugDanhSach.UpdateData();
            var flag = false;
            var flagRow = false;
            try
            {
                // Only the first three header text boxes are checked, each under
                // January_To_Current_Date_Month; txtThongTin4 has no rule here.
                Dictionary<Control, InputType> ltValidateControlss = new Dictionary<Control, InputType>
                {
                    {txtThongTin1, InputType.January_To_Current_Date_Month},
                    {txtThongTin2, InputType.January_To_Current_Date_Month},
                    {txtThongTin3, InputType.January_To_Current_Date_Month}
                };
                foreach (UltraGridRow row in ugDanhSach.Rows)
                {
                    // Generic per-row rules from the C70aHD_595 domain type, run before the
                    // screen-specific checks below.
                    var flagToRow = this.ValidateToRow<C70aHD_595, C70aHD_595_Model>(row);
                    // LoaiDeNghi is compared as the string "2", and for those rows DotBoSung,
                    // DienGiaiNoiDung and LyDo become required. The non-short-circuit | keeps
                    // calling highlightGrid, so every missing cell is marked, not only the first.
                    if (((C70aHD_595_Model)row.ListObject).LoaiDeNghi == 2 + "")
                    {
                        flagRow = highlightGrid(row.Cells[_property_C70aHD_595_Model.NameProperty(x => x.DotBoSung)]);
                        flagRow = highlightGrid(row.Cells[_property_C70aHD_595_Model.NameProperty(x => x.DienGiaiNoiDung)]) | flagRow;
                        flagRow = highlightGrid(row.Cells[_property_C70aHD_595_Model.NameProperty(x => x.LyDo)]) | flagRow;
                    }
                    // These helpers return true on success, hence the negation before OR-ing into
                    // flagRow; with flag true, empty cells pass.
                    flagRow = !ValidateDieuKienLamViecByCapHienTai(row.Cells[_property_C70aHD_595_Model.NameProperty(x => x.DotBoSung)], "", true) | flagRow;
                    flagRow = !ValidateDieuKienLamViecByCapHienTai(row.Cells[_property_C70aHD_595_Model.NameProperty(x => x.DuyetSai)], "", true) | flagRow;
                    flagRow = !ValidateDieuKienLamViecByCapHienTai(row.Cells[_property_C70aHD_595_Model.NameProperty(x => x.NgayNghiTuan)], "", true) | flagRow;
                    flagRow = !ValidateDieuKienLamViecByCapHienTai(row.Cells[_property_C70aHD_595_Model.NameProperty(x => x.ThoiDiemTinh)], "", true) | flagRow;
                    // One bad row is enough to make the whole result true, but later rows are
                    // still checked so all their cells get highlighted.
                    if (flagToRow | flagRow)
                        flag = true;
                }
                // Header text boxes are validated only when the grid has rows, so an empty list
                // skips them.
                if (ugDanhSach.Rows.Count > 0)
                    flag = Highlight.TextBox(ltValidateControlss, true) | flag;
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
                return true;
            }
            return flag;
        }

        #endregion
        /// <summary>
        /// Builds the header object and sends it with every bound row to model.Update. NotifyEvent
        /// is raised first, and the list comes from bindingSource.DataSource. The controls are read
        /// into _thongTinKhac before the null fallback. MaDonVi and DotXetDuyet are then
        /// overwritten, so those two fields always come from the current context and
        /// _model.dot_ke_khai rather than from the controls. The error text from Update is
        /// discarded; only its boolean is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool SaveData()
        {
            CurrentContext.NotifyEvent(null, 1);
            List<C70aHD_595_Model> ltData = (List<C70aHD_595_Model>)bindingSource.DataSource;
            ControlUtils.LayDuLieuTuControl(this, _thongTinKhac);
            _thongTinKhac = _thongTinKhac ?? new C70aHD_ThongTinKhac_595_Model();
            _thongTinKhac.MaDonVi = CurrentContext.ThongTinChung.MaDonVi;
            // DotXetDuyet ends with the period's thang followed by nam. int.Parse throws if
            // dot_ke_khai.ten is not an integer string, and nothing here catches that.
            _thongTinKhac.DotXetDuyet = string.Format("", int.Parse(_model.dot_ke_khai.ten)) + _model.dot_ke_khai.thang + _model.dot_ke_khai.nam;
            var error = "";
            return model.Update(_model.IdDelete, ltData, _thongTinKhac, null, out error, null);
        }

        /// <summary>
        /// Sheet index 0 maps to the single workbook Template\tkC70aHD_HN.xlsx under the
        /// application's startup folder; the path is built but not checked for existence.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override Dictionary<int, List<string>> GetTeamplate()
        {
            Dictionary<int, List<string>> dicSheet = new Dictionary<int, List<string>>();
            var files = new List<string> { Application.StartupPath + string.Format(@"\{0}\tkC70aHD_HN.xlsx", @"Template") };
            dicSheet.Add(0, files);
            return dicSheet;
        }

        /// <summary>
        /// Attaches a dropdown list to each listed column. Most lists come from catalog services
        /// resolved through FX.Core.IoC and loaded with GetAll on every layout pass, while
        /// LoaiDeNghi and LoaiCheDo are built from enums. The values picked in those two columns
        /// drive which cells ValueListToRowByActive enables.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UIGridColumn.CheckColumn_And_SetData(ugDanhSach, _property_C70aHD_595_Model.NameProperty(x => x.PhauThuatThai32),
                UIValueList.CreateValueList(FX.Core.IoC.Resolve<IdmPhauThuatThai32Service>().GetAll()), 0);
            UIGridColumn.CheckColumn_And_SetData(ugDanhSach, _property_C70aHD_595_Model.NameProperty(x => x.HinhThucNhan),
                UIValueList.CreateValueList(FX.Core.IoC.Resolve<IdmHinhThucNhanService>().GetAll()), 0);
            UIGridColumn.CheckColumn_And_SetData(ugDanhSach, _property_C70aHD_595_Model.NameProperty(x => x.DieuKienKhamThai),
               UIValueList.CreateValueList(FX.Core.IoC.Resolve<IdmDieuKienKhamThaiService>().GetAll()), 0);
            UIGridColumn.CheckColumn_And_SetData(ugDanhSach, _property_C70aHD_595_Model.NameProperty(x => x.LoaiDeNghi),
               UIValueList.GetValueListEnum<JALRERO.Enum.LoaiDeNghi>(0), 0);
            UIGridColumn.CheckColumn_And_SetData(ugDanhSach, _property_C70aHD_595_Model.NameProperty(x => x.TuyenBenhVien),
                UIValueList.CreateValueList(FX.Core.IoC.Resolve<IdmTuyenBenhVienService>().GetAll()), 0);
            UIGridColumn.CheckColumn_And_SetData(ugDanhSach, _property_C70aHD_595_Model.NameProperty(x => x.DieuKienSinhCon),
                UIValueList.CreateValueList(FX.Core.IoC.Resolve<IdmDieuKienSinhConService>().GetAll()), 0);
            UIGridColumn.CheckColumn_And_SetData(ugDanhSach, _property_C70aHD_595_Model.NameProperty(x => x.DieuKienLamViec),
                UIValueList.CreateValueList(FX.Core.IoC.Resolve<IdmDieuKienLamViecService>().GetAll()), 0);
            UIGridColumn.CheckColumn_And_SetData(ugDanhSach, _property_C70aHD_595_Model.NameProperty(x => x.MaTinh),
                UIValueList.CreateValueList(FX.Core.IoC.Resolve<IdmTinhService>().GetAll()), 0);
            UIGridColumn.CheckColumn_And_SetData(ugDanhSach, _property_C70aHD_595_Model.NameProperty(x => x.BienPhapKHHGD),
                UIValueList.CreateValueList(FX.Core.IoC.Resolve<IdmBienPhapKHHGDService>().GetAll()), 0);
            UIGridColumn.CheckColumn_And_SetData(ugDanhSach, _property_C70aHD_595_Model.NameProperty(x => x.MaNhomHuong),
                UIValueList.CreateValueList(FX.Core.IoC.Resolve<IdmNhomHuongService>().GetAll()), 0);
            UIGridColumn.CheckColumn_And_SetData(ugDanhSach, _property_C70aHD_595_Model.NameProperty(x => x.ChaNghiChamCon),
                UIValueList.CreateValueList(FX.Core.IoC.Resolve<IdmChaNghiChamConService>().GetAll()), 0);
            UIGridColumn.CheckColumn_And_SetData(ugDanhSach, _property_C70aHD_595_Model.NameProperty(x => x.MaBenhDaiNgay),
                UIValueList.CreateValueList(FX.Core.IoC.Resolve<IdmBenhDaiNgayService>().GetAll()), 0);
            UIGridColumn.CheckColumn_And_SetData(ugDanhSach, _property_C70aHD_595_Model.NameProperty(x => x.LoaiCheDo),
                UIValueList.GetValueListEnum<JALRERO.Enum.LoaiCheDo>(0), 0);
            UIGridColumn.CheckColumn_And_SetData(ugDanhSach, _property_C70aHD_595_Model.NameProperty(x => x.NghiDuongThai),
                UIValueList.CreateValueList(FX.Core.IoC.Resolve<IdmNghiDuongThaiService>().GetAll()), 0);
        }

        /// <summary>
        /// Keeps dependent dropdowns and cell editability in step with the row. With no active cell
        /// every step runs; with an active cell, only the steps tied to that column run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ValueListToRowByActive(UltraGridRow ultraRow, UltraGridCell activeCell = null)
        {
            if (ultraRow != null)
            {
                // A LoaiCheDo change narrows the MaNhomHuong list at the NhomHuong level, provided
                // UIGrid.CheckRow accepts both columns for this row.
                if (activeCell == null || activeCell.Column.Key == _property_C70aHD_595_Model.NameProperty(x => x.LoaiCheDo))
                {
                    if (UIGrid.CheckRow(ultraRow, new[] { _property_C70aHD_595_Model.NameProperty(x => x.LoaiCheDo), _property_C70aHD_595_Model.NameProperty(x => x.MaNhomHuong) }))
                        UIValueList.GetVlstAuto(ultraRow.Cells[_property_C70aHD_595_Model.NameProperty(x => x.LoaiCheDo)],
                            ultraRow.Cells[_property_C70aHD_595_Model.NameProperty(x => x.MaNhomHuong)], JALRERO.Enum.Cap.NhomHuong, null, null);
                }
                // Same pattern: MaTinh filters the MaNganHang list at the NganHang level.
                if (activeCell == null || activeCell.Column.Key == _property_C70aHD_595_Model.NameProperty(x => x.MaTinh))
                {
                    if (UIGrid.CheckRow(ultraRow, new[] { _property_C70aHD_595_Model.NameProperty(x => x.MaTinh), _property_C70aHD_595_Model.NameProperty(x => x.MaNganHang) }))
                        UIValueList.GetVlstAuto(ultraRow.Cells[_property_C70aHD_595_Model.NameProperty(x => x.MaTinh)],
                            ultraRow.Cells[_property_C70aHD_595_Model.NameProperty(x => x.MaNganHang)], JALRERO.Enum.Cap.NganHang, null, null);
                }
            }

            // These two columns stay editable whatever the combination below resolves to.
            var ltPropertyCanShow1 = new[]
            {
                _property_C70aHD_595_Model.NameProperty(x => x.TinhTrang_DKTinhHuong),
                _property_C70aHD_595_Model.NameProperty(x => x.ThoiDiem_DKTinhHuong)
            };
            // Editability depends only on LoaiDeNghi and LoaiCheDo, so edits in any other column
            // stop here.
            if (activeCell != null
                && activeCell.Column.Key != _property_C70aHD_595_Model.NameProperty(x => x.LoaiCheDo)
                && activeCell.Column.Key != _property_C70aHD_595_Model.NameProperty(x => x.LoaiDeNghi))
                return;

            object loaiDeNghi = ultraRow.Cells[_property_C70aHD_595_Model.NameProperty(x => x.LoaiDeNghi)].Value;
            object loaiCheDo = ultraRow.Cells[_property_C70aHD_595_Model.NameProperty(x => x.LoaiCheDo)].Value;
            // Until both selectors have a value, activation states are left as they were.
            if (loaiDeNghi == null || loaiCheDo == null)
                return;

            // The combination code is LoaiDeNghi followed by LoaiCheDo. For example, "2" and "3"
            // give "23", which selects C70aHD_LaoDong_CheDoDuongSuc_DieuChinh; a LoaiDeNghi of 1
            // picks the plain types and 2 picks the _DieuChinh ones. Both values are cast to
            // string, so a non-string value in either cell throws here.
            var maCheDo = (string)loaiDeNghi + (string)loaiCheDo;
            foreach (UltraGridCell cell in ultraRow.Cells)
            {
                PropertyInfo pi = null;
                // A cell is enabled when the chosen type has a public property named like the
                // column key. For a code outside the six listed, pi stays null and only the
                // columns in ltPropertyCanShow1 remain editable.
                if (maCheDo == "13")
                    pi = typeof(C70aHD_LaoDong_CheDoDuongSuc).GetProperty(cell.Column.Key);
                else if (maCheDo == "11")
                    pi = typeof(C70aHD_LaoDong_CheDoOmDau).GetProperty(cell.Column.Key);
                else if (maCheDo == "12")
                    pi = typeof(C70aHD_LaoDong_CheDoThaiSan).GetProperty(cell.Column.Key);
                else if (maCheDo == "23")
                    pi = typeof(C70aHD_LaoDong_CheDoDuongSuc_DieuChinh).GetProperty(cell.Column.Key);
                else if (maCheDo == "21")
                    pi = typeof(C70aHD_LaoDong_CheDoOmDau_DieuChinh).GetProperty(cell.Column.Key);
                else if (maCheDo == "22")
                    pi = typeof(C70aHD_LaoDong_CheDoThaiSan_DieuChinh).GetProperty(cell.Column.Key);

                // Enabled cells are tinted Azure and disabled ones DimGray, on both the normal and
                // the active appearance; disabled cells are also skipped by the required checks in
                // ValidateData.
                if (pi != null || ltPropertyCanShow1.Contains(cell.Column.Key))
                {
                    cell.Activation = Activation.AllowEdit;
                    cell.ActiveAppearance.BackColor = Color.Azure;
                    cell.Appearance.BackColor = Color.Azure;
                }
                else
                {
                    cell.Activation = Activation.Disabled;
                    cell.ActiveAppearance.BackColor = Color.DimGray;
                    cell.Appearance.BackColor = Color.DimGray;
                }
            }
        }

        /// <summary>
        /// Puts the same resource image on the buttons of eleven columns as each row is
        /// initialised; clicks on these buttons raise ClickCellButton, which is handled by
        /// ugDanhSach_ClickCellButton.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void InitializeRow(object sender, InitializeRowEventArgs e)
        {
            e.Row.Cells[_property_C70aHD_595_Model.NameProperty(x => x.GKTTL)].ButtonAppearance.Image = Resources.MNCbzOoFqD();
            e.Row.Cells[_property_C70aHD_595_Model.NameProperty(x => x.GDYK)].ButtonAppearance.Image = Resources.MNCbzOoFqD();
            e.Row.Cells[_property_C70aHD_595_Model.NameProperty(x => x.TTMTH)].ButtonAppearance.Image = Resources.MNCbzOoFqD();
            e.Row.Cells[_property_C70aHD_595_Model.NameProperty(x => x.TDGDT)].ButtonAppearance.Image = Resources.MNCbzOoFqD();
            e.Row.Cells[_property_C70aHD_595_Model.NameProperty(x => x.GKSTL)].ButtonAppearance.Image = Resources.MNCbzOoFqD();
            e.Row.Cells[_property_C70aHD_595_Model.NameProperty(x => x.GCN2)].ButtonAppearance.Image = Resources.MNCbzOoFqD();
            e.Row.Cells[_property_C70aHD_595_Model.NameProperty(x => x.GCS)].ButtonAppearance.Image = Resources.MNCbzOoFqD();
            e.Row.Cells[_property_C70aHD_595_Model.NameProperty(x => x.TTBA)].ButtonAppearance.Image = Resources.MNCbzOoFqD();
            e.Row.Cells[_property_C70aHD_595_Model.NameProperty(x => x.NNC)].ButtonAppearance.Image = Resources.MNCbzOoFqD();
            e.Row.Cells[_property_C70aHD_595_Model.NameProperty(x => x.GRV)].ButtonAppearance.Image = Resources.MNCbzOoFqD();
            e.Row.Cells[_property_C70aHD_595_Model.NameProperty(x => x.XNDT)].ButtonAppearance.Image = Resources.MNCbzOoFqD();
        }

        /// <summary>
        /// After the base handling, new rows get 1 in both LoaiDeNghi and LoaiCheDo. They therefore
        /// start with a combination for ValueListToRowByActive to resolve, instead of the null case
        /// that leaves activation untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void AfterRowInsert(object sender, RowEventArgs e)
        {
            base.AfterRowInsert(sender, e);
            e.Row.Cells[_property_C70aHD_595_Model.NameProperty(x => x.LoaiDeNghi)].Value = 1;
            e.Row.Cells[_property_C70aHD_595_Model.NameProperty(x => x.LoaiCheDo)].Value = 1;
        }

        /// <summary>
        /// Releases the designer container, when one exists, before the base disposal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// A 64-pixel panel docked at the top holds four label and text box pairs, and ugDanhSach
        /// fills the rest. The grid keeps a fixed add row on top, allows update and delete, and
        /// commits on cell change or focus loss, which ValidateData backs up with UpdateData.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this.pnlThongTin = new System.Windows.Forms.Panel();
            this.lblThongTin3 = new Infragistics.Win.Misc.UltraLabel();
            this.txtThongTin3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblThongTin2 = new Infragistics.Win.Misc.UltraLabel();
            this.txtThongTin2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblThongTin1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtThongTin4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblThongTin4 = new Infragistics.Win.Misc.UltraLabel();
            this.txtThongTin1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.pnlThongTin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtThongTin3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThongTin2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThongTin4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThongTin1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlThongTin
            // 
            this.pnlThongTin.AutoScroll = true;
            this.pnlThongTin.Controls.Add(this.lblThongTin3);
            this.pnlThongTin.Controls.Add(this.txtThongTin3);
            this.pnlThongTin.Controls.Add(this.lblThongTin2);
            this.pnlThongTin.Controls.Add(this.txtThongTin2);
            this.pnlThongTin.Controls.Add(this.lblThongTin1);
            this.pnlThongTin.Controls.Add(this.txtThongTin4);
            this.pnlThongTin.Controls.Add(this.lblThongTin4);
            this.pnlThongTin.Controls.Add(this.txtThongTin1);
            this.pnlThongTin.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlThongTin.Location = new System.Drawing.Point(0, 0);
            this.pnlThongTin.Name = "xITjHD8MH3";
            this.pnlThongTin.Size = new System.Drawing.Size(986, 64);
            this.pnlThongTin.TabIndex = 73;
            // 
            // lblThongTin3
            // 
            appearance1.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            appearance1.TextHAlignAsString = "";
            appearance1.TextVAlignAsString = "";
            this.lblThongTin3.Appearance = appearance1;
            this.lblThongTin3.Font = new System.Drawing.Font("UTM Avo", 9F, System.Drawing.FontStyle.Bold);
            this.lblThongTin3.Location = new System.Drawing.Point(482, 12);
            this.lblThongTin3.Name = "CMEjQuxgBd";
            this.lblThongTin3.Size = new System.Drawing.Size(69, 23);
            this.lblThongTin3.TabIndex = 79;
            this.lblThongTin3.Text = "Tỉnh";
            // 
            // txtThongTin3
            // 
            this.txtThongTin3.AutoSize = false;
            this.txtThongTin3.Location = new System.Drawing.Point(557, 12);
            this.txtThongTin3.Name = "KpujfFie3v";
            this.txtThongTin3.ShowOverflowIndicator = true;
            this.txtThongTin3.Size = new System.Drawing.Size(159, 23);
            this.txtThongTin3.TabIndex = 78;
            // 
            // lblThongTin2
            // 
            appearance2.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            appearance2.TextHAlignAsString = "";
            appearance2.TextVAlignAsString = "";
            this.lblThongTin2.Appearance = appearance2;
            this.lblThongTin2.Font = new System.Drawing.Font("UTM Avo", 9F, System.Drawing.FontStyle.Bold);
            this.lblThongTin2.Location = new System.Drawing.Point(259, 12);
            this.lblThongTin2.Name = "Rv1jeoE4aZ";
            this.lblThongTin2.Size = new System.Drawing.Size(52, 23);
            this.lblThongTin2.TabIndex = 77;
            this.lblThongTin2.Text = "Đến ngày";
            // 
            // txtThongTin2
            // 
            this.txtThongTin2.AutoSize = false;
            this.txtThongTin2.Location = new System.Drawing.Point(317, 12);
            this.txtThongTin2.Name = "iDojUIqy2c";
            this.txtThongTin2.ShowOverflowIndicator = true;
            this.txtThongTin2.Size = new System.Drawing.Size(159, 23);
            this.txtThongTin2.TabIndex = 76;
            // 
            // lblThongTin1
            // 
            appearance3.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            appearance3.TextHAlignAsString = "";
            appearance3.TextVAlignAsString = "";
            this.lblThongTin1.Appearance = appearance3;
            this.lblThongTin1.Font = new System.Drawing.Font("UTM Avo", 9F, System.Drawing.FontStyle.Bold);
            this.lblThongTin1.Location = new System.Drawing.Point(3, 12);
            this.lblThongTin1.Name = "shfjG9mX3e";
            this.lblThongTin1.Size = new System.Drawing.Size(85, 23);
            this.lblThongTin1.TabIndex = 75;
            this.lblThongTin1.Text = "Từ ngày";
            // 
            // txtThongTin4
            // 
            this.txtThongTin4.AutoSize = false;
            this.txtThongTin4.Location = new System.Drawing.Point(813, 12);
            this.txtThongTin4.Name = "AhqjmCe6PR";
            this.txtThongTin4.ShowOverflowIndicator = true;
            this.txtThongTin4.Size = new System.Drawing.Size(159, 23);
            this.txtThongTin4.TabIndex = 74;
            // 
            // lblThongTin4
            // 
            appearance4.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            appearance4.TextHAlignAsString = "";
            appearance4.TextVAlignAsString = "";
            this.lblThongTin4.Appearance = appearance4;
            this.lblThongTin4.Font = new System.Drawing.Font("UTM Avo", 9F, System.Drawing.FontStyle.Bold);
            this.lblThongTin4.Location = new System.Drawing.Point(722, 12);
            this.lblThongTin4.Name = "cL8jCf8e0A";
            this.lblThongTin4.Size = new System.Drawing.Size(85, 23);
            this.lblThongTin4.TabIndex = 73;
            this.lblThongTin4.Text = "Mã nhóm hưởng";
            // 
            // txtThongTin1
            // 
            this.txtThongTin1.AutoSize = false;
            this.txtThongTin1.Location = new System.Drawing.Point(94, 12);
            this.txtThongTin1.Name = "NPOjWBBjI3";
            this.txtThongTin1.ShowOverflowIndicator = true;
            this.txtThongTin1.Size = new System.Drawing.Size(159, 23);
            this.txtThongTin1.TabIndex = 72;
            // 
            // ugDanhSach
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            this.ugDanhSach.DisplayLayout.Appearance = appearance5;
            this.ugDanhSach.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.ugDanhSach.DisplayLayout.BorderStyleCaption = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            appearance6.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.ugDanhSach.DisplayLayout.CaptionAppearance = appearance6;
            this.ugDanhSach.DisplayLayout.CellHottrackInvalidationStyle = Infragistics.Win.UltraWinGrid.CellHottrackInvalidationStyle.Never;
            this.ugDanhSach.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.White;
            this.ugDanhSach.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.ugDanhSach.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            appearance7.BackColor = System.Drawing.Color.Blue;
            appearance7.BackColor2 = System.Drawing.Color.Blue;
            this.ugDanhSach.DisplayLayout.Override.HeaderAppearance = appearance7;
            this.ugDanhSach.DisplayLayout.UseFixedHeaders = true;
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.ugDanhSach.Location = new System.Drawing.Point(0, 64);
            this.ugDanhSach.Margin = new System.Windows.Forms.Padding(2);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(986, 448);
            this.ugDanhSach.TabIndex = 74;
            this.ugDanhSach.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnCellChangeOrLostFocus;
            // 
            // tkC70aHD_HN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugDanhSach);
            this.Controls.Add(this.pnlThongTin);
            this.Name = "tkC70aHD_HN";
            this.Size = new System.Drawing.Size(986, 512);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.pnlThongTin.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtThongTin3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThongTin2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThongTin4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThongTin1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private Panel pnlThongTin;
        protected UltraGrid ugDanhSach;
        private Infragistics.Win.Misc.UltraLabel lblThongTin3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtThongTin3;
        private Infragistics.Win.Misc.UltraLabel lblThongTin2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtThongTin2;
        private Infragistics.Win.Misc.UltraLabel lblThongTin1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtThongTin4;
        private Infragistics.Win.Misc.UltraLabel lblThongTin4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtThongTin1;
        #endregion


        /// <summary>
        /// Header object shared by LoadInfo, which fills the controls from it, and SaveData, which
        /// reads the controls back into it and sends it to the service.
        /// </summary>
        private C70aHD_ThongTinKhac_595 _thongTinKhac;
    }
}
