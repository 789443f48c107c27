/*
 * A WinForms control edits a three-level grid: labour rows at the top, appendix rows under each,
 * and member rows under each appendix. Rows and a separate numeric field come from a service
 * resolved per instance and shared with the base class as _model. Before saving, ValidateData
 * walks every data row, adds missing child rows and highlights the rows that fail. SaveData then
 * sends the bound list and the numeric field to the service's Update. Grid copy and paste are
 * intercepted so that selected properties move only between rows of the same band.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Utils;
using AppEnum = JALRERO.Enum;
using JALRERO.Core595;
using JALRERO.Core595.DanhMuc;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.D05_TS;
using JALRERO.Core595.Domain.TK1_TS;
using JALRERO.Core595.Model;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using JALRERO.Interfaces595.Model;
using JALRERO.Service595;

namespace JALRERO.Frm.Module595ToKhai
{
    public class tkD05 : UcBase595
    {
        /// <summary>
        /// The field initializer has already resolved _svrLocal by the time this body runs. The
        /// service receives the declaration batch before it is exposed as _model, and UgDanhSach is
        /// pointed at this grid before LoadEvenGrid is called last.
        /// </summary>
        public tkD05(JALRERO.Core595.Domain.tkDotKeKhai dotKeKhai, JALRERO.Core595.Domain.tkDotKeKhai_ToKhai tkDotKeKhaiToKhai) : base(dotKeKhai, tkDotKeKhaiToKhai)
        {
            InitializeComponent();
            _svrLocal.dot_ke_khai = dotKeKhai;
            _model = _svrLocal;
            UgDanhSach = ugDanhSach;
            LoadEvenGrid();
        }

        /// <summary>
        /// One service instance per control. Because it is also assigned to _model, the base class
        /// and this control work on the same state.
        /// </summary>
        readonly D05TS_Model_595_Service _svrLocal = FX.Core.IoC.Container.Resolve<D05TS_Model_595_Service>();

        #region Design

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraLabel lblTieuDe;
        private Infragistics.Win.Misc.UltraLabel lblTenThamSo;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtSoJALRERO;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.lblTenThamSo = new Infragistics.Win.Misc.UltraLabel();
            this.txtSoJALRERO = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblTieuDe = new Infragistics.Win.Misc.UltraLabel();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoJALRERO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.AutoScroll = true;
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.lblTenThamSo);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtSoJALRERO);
            this.ultraPanel1.ClientArea.Controls.Add(this.lblTieuDe);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(859, 84);
            this.ultraPanel1.TabIndex = 28;
            // 
            // lblTenThamSo
            // 
            this.lblTenThamSo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.BackColor2 = System.Drawing.Color.Transparent;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            appearance1.TextHAlignAsString = "Right";
            appearance1.TextTrimming = Infragistics.Win.TextTrimming.None;
            appearance1.TextVAlignAsString = "Middle";
            this.lblTenThamSo.Appearance = appearance1;
            this.lblTenThamSo.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblTenThamSo.Location = new System.Drawing.Point(300, 46);
            this.lblTenThamSo.Name = "lblTenThamSo";
            this.lblTenThamSo.Size = new System.Drawing.Size(168, 25);
            this.lblTenThamSo.TabIndex = 75;
            this.lblTenThamSo.Text = "Số JALRERO đơn vị";
            // 
            // txtSoJALRERO
            // 
            this.txtSoJALRERO.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.BackColor2 = System.Drawing.Color.Transparent;
            this.txtSoJALRERO.Appearance = appearance2;
            this.txtSoJALRERO.AutoSize = false;
            this.txtSoJALRERO.BackColor = System.Drawing.Color.Transparent;
            this.txtSoJALRERO.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSoJALRERO.Location = new System.Drawing.Point(474, 46);
            this.txtSoJALRERO.MaskInput = "{LOC}{bool:True}";
            this.txtSoJALRERO.Name = "txtSoJALRERO";
            this.txtSoJALRERO.Size = new System.Drawing.Size(40, 25);
            this.txtSoJALRERO.TabIndex = 76;
            // 
            // lblTieuDe
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.BackColor2 = System.Drawing.Color.Transparent;
            appearance3.TextHAlignAsString = "Center";
            appearance3.TextTrimming = Infragistics.Win.TextTrimming.None;
            appearance3.TextVAlignAsString = "Middle";
            this.lblTieuDe.Appearance = appearance3;
            this.lblTieuDe.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTieuDe.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 16.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTieuDe.Location = new System.Drawing.Point(0, 0);
            this.lblTieuDe.Name = "lblTieuDe";
            this.lblTieuDe.Size = new System.Drawing.Size(859, 30);
            this.lblTieuDe.TabIndex = 70;
            this.lblTieuDe.Text = "THÔNG TIN TỔNG HỢP DANH SÁCH NAM GIỚI BỔ SUNG THAM GIA BẢO HIỂM XÃ HỘI BẮT BUỘC";
            // 
            // ugDanhSach
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            this.ugDanhSach.DisplayLayout.Appearance = appearance4;
            this.ugDanhSach.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugDanhSach.DisplayLayout.BorderStyleCaption = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance5.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.ugDanhSach.DisplayLayout.CaptionAppearance = appearance5;
            this.ugDanhSach.DisplayLayout.CellHottrackInvalidationStyle = Infragistics.Win.UltraWinGrid.CellHottrackInvalidationStyle.Never;
            this.ugDanhSach.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.White;
            this.ugDanhSach.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.ugDanhSach.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            appearance6.BackColor = System.Drawing.Color.Blue;
            appearance6.BackColor2 = System.Drawing.Color.Blue;
            this.ugDanhSach.DisplayLayout.Override.HeaderAppearance = appearance6;
            this.ugDanhSach.DisplayLayout.UseFixedHeaders = true;
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F);
            this.ugDanhSach.Location = new System.Drawing.Point(0, 84);
            this.ugDanhSach.Margin = new System.Windows.Forms.Padding(2);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(859, 619);
            this.ugDanhSach.TabIndex = 36;
            this.ugDanhSach.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnCellChangeOrLostFocus;
            // 
            // tkD05
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugDanhSach);
            this.Controls.Add(this.ultraPanel1);
            this.Name = "tkD05";
            this.Size = new System.Drawing.Size(859, 703);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtSoJALRERO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Disposes the designer component container only when disposing managed resources, then
        /// defers to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion


        /// <summary>
        /// Uses the same workbook name as the first entry in GetTeamplate key 0.
        /// </summary>
        public override void FileMau() { FilePathProcess.FileMau("TK1-TS.xlsx", "MẪU THÔNG TIN TỔNG HỢP DANH SÁCH NAM GIỚI BỔ SUNG THAM GIA BẢO HIỂM XÃ HỘI BẮT BUỘC"); }

        /// <summary>
        /// The bound list is cast back to the List&lt;D05TS_LaoDong_595_Model&gt; that LoadData put
        /// there. The error text from Update is discarded, so the caller only sees the boolean
        /// result.
        /// </summary>
        public override bool SaveData()
        {
            D05TS_ThongTinKhac_595 _thongTinKhac = new D05TS_ThongTinKhac_595();
            {
                _thongTinKhac.SoSoJALRERO = (int)txtSoJALRERO.Value;
            };

            var _data = (List<D05TS_LaoDong_595_Model>)bindingSource.DataSource;
            string error = "";
            return _svrLocal.Update(_model.IdDelete, _data, _thongTinKhac, null, out error, null);
        }

        /// <summary>
        /// Returns true when any row fails, so true means errors. An exception also returns true
        /// after showing the message box.
        /// </summary>
        public override bool ValidateData()
        {
            // Commits pending cell edits into the bound objects, so the checks below see what the
            // user typed.
            ugDanhSach.UpdateData();
            bool hasError = false;
            try
            {
                JALRERO.Frm.Properties.Resources.mygov.ToBitmap();
                // Data rows of every band are visited, which lets the branches below handle
                // labour, appendix and member rows.
                foreach (UltraGridRow row in ugDanhSach.Rows.GetRowEnumerator(GridRowType.DataRow, null, null))
                {
                    // Here true means the row failed a rule set, and the row is highlighted below.
                    bool validRow = false;
                    string bandKey = row.Band.Key;

                    if (bandKey == _mapName.NameProperty(p => p.ListTK1TS_PhuLuc_595))
                    {
                        validRow = ValidateToRow<TK1TS_PhuLuc_595, TK1TS_PhuLuc_595_Model>(row);
                        // ChildBands[0] holds the member rows. A failing appendix that already has
                        // members is reported. A passing appendix with members is left alone.
                        bool coThanhVien = row.ChildBands[0].Rows.Count > 0;
                        if (validRow && coThanhVien)
                        {
                            hasError = true;
                            row.ParentRow.ExpandAll();
                        }
                        else if (!coThanhVien)
                        {
                            // Tạo thành viên mặc định từ thông tin người lao động
                            TK1TS_PhuLuc_595_Model p = (TK1TS_PhuLuc_595_Model)row.ListObject;
                            // Any appendix without members gets one member seeded from its parent
                            // labour row: name, birthplace codes, birth date, ID and gender, with
                            // NguoiThamGia set to 1.
                            D05TS_LaoDong_595_Model lD05TS_LD_595 = (D05TS_LaoDong_595_Model)row.ParentRow.ListObject;
                            p.ListThanhVien_595 = new List<TK1TS_ThanhVien_595_Model>
                            {
                                new TK1TS_ThanhVien_595_Model
                                {
                                    HoTen = lD05TS_LD_595.HoTen,
                                    Matinh_KS = lD05TS_LD_595.Matinh_KS,
                                    Mahuyen_KS = lD05TS_LD_595.Mahuyen_KS,
                                    Maxa_KS = lD05TS_LD_595.Maxa_KS,
                                    NguoiThamGia = 1,
                                    NgaySinh = lD05TS_LD_595.NgaySinh,
                                    CMND = lD05TS_LD_595.CMND,
                                    GioiTinh = lD05TS_LD_595.GioiTinh
                                }
                            };
                            // Refreshes the grid so the added member appears. The error flag
                            // blocks the save so the user can review the generated row.
                            bindingSource.ResetBindings(false);
                            hasError = true;
                            row.ParentRow.ExpandAll();
                        }
                    }
                    else if (bandKey == _mapName_TK1TS_PhuLuc_595_Model.NameProperty(p => p.ListThanhVien_595))
                    {
                        // For member rows, a failing row expands from its grandparent labour row
                        // down, so the row is visible.
                        validRow = ValidateToRow<TK1TS_ThanhVien_595, TK1TS_ThanhVien_595_Model>(row);
                        if (validRow)
                        {
                            hasError = true;
                            row.ParentRow.ParentRow.ExpandAll();
                        }
                    }
                    else if (bandKey == typeof(D05TS_LaoDong_595_Model).Name)
                    {
                        // A labour row is checked against two rule sets, and both results are
                        // computed before they are combined.
                        bool validD05 = ValidateToRow<D05TS_LaoDong_595, D05TS_LaoDong_595_Model>(row);
                        bool validTK1 = ValidateToRow<TK1TS_LaoDong_595, D05TS_LaoDong_595_Model>(row);
                        D05TS_LaoDong_595_Model lD05TS_LD_595 = (D05TS_LaoDong_595_Model)row.ListObject;
                        // Example: MasoJALRERO is empty and there are 0 appendices, so thieuPhuLuc
                        // is true. One blank appendix is added, and the next validation pass seeds
                        // its member.
                        bool thieuPhuLuc = StringUtil.IsNull(lD05TS_LD_595.MasoJALRERO) && lD05TS_LD_595.ListTK1TS_PhuLuc_595.Count < 1;
                        if (validD05 | validTK1 | thieuPhuLuc)
                        {
                            validRow = true;
                            hasError = true;
                            if (thieuPhuLuc)
                            {
                                lD05TS_LD_595.ListTK1TS_PhuLuc_595 = new List<TK1TS_PhuLuc_595_Model>() { new TK1TS_PhuLuc_595_Model() };
                                bindingSource.ResetBindings(false);
                            }
                        }
                    }

                    // The highlight is cleared on rows that pass, so marks from an earlier run do
                    // not linger.
                    if (validRow)
                    {
                        Highlight.HighlightGrid_Row(UgDanhSach, row, "");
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
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
                return true;
            }
        }

        #region =========   Mẫu nhập    =========

        /// <summary>
        /// Uses the supplied data when it is not null, otherwise the service's stored info. The
        /// field is filled from the CloneObject result.
        /// </summary>
        protected override void LoadInfo(object data)
        {
            try
            {
                D05TS_ThongTinKhac_595 _thongTin = ((D05TS_ThongTinKhac_595)(data ?? _svrLocal.LoadInfo())).CloneObject();
                if (_thongTin != null)
                {
                    txtSoJALRERO.Value = _thongTin.SoSoJALRERO;
                }

            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }

        /// <summary>
        /// Unlike LoadInfo, failures are only logged to file and reported as false.
        /// </summary>
        protected override bool LoadData()
        {
            try
            {
                bindingSource.DataSource = _svrLocal.LoadData("", false);

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.Log, "");
                return false;
            }
        }

        /// <summary>
        /// A Copy replaces the single entry in uq with the active row's band key and bound object.
        /// </summary>
        protected override void UgDanhSach_BeforePerformAction(object sender, BeforeUltraGridPerformActionEventArgs e)
        {
            UltraGrid grid = (UltraGrid)sender;
            if (e.UltraGridAction == Infragistics.Win.UltraWinGrid.UltraGridAction.Copy)
            {
                uq.Clear();
                uq.Add(grid.ActiveRow.Band.Key, grid.ActiveRow.ListObject);
                return;
            }
            if (e.UltraGridAction != Infragistics.Win.UltraWinGrid.UltraGridAction.Paste) return;

            // The grid's own paste is always cancelled. A paste does nothing unless a copy exists
            // and came from the same band as the active row.
            e.Cancel = true;
            if (uq == null) return;
            if (uq.Count <= 0) return;

            string key = grid.ActiveRow.Band.Key;
            if (key != uq.First().Key) return;

            object target = grid.ActiveRow.ListObject;
            object source = uq.First().Value;
            // For an appendix, listed properties are copied from a clone of the source, and then
            // the target's members are cleared.
            if (key == _mapNameTK1.NameProperty(p => p.ListTK1TS_PhuLuc_595))
            {
                ConvertProcess.ConvertOneParent<TK1TS_PhuLuc_595_Model, TK1TS_PhuLuc_595_Model>((TK1TS_PhuLuc_595_Model)source.CloneObject(), (TK1TS_PhuLuc_595_Model)target,
                    new string[] { "PropertyName_A", "PropertyName_B", "PropertyName_C", "PropertyName_D", "PropertyName_E" });
                ((TK1TS_PhuLuc_595_Model)target).ListThanhVien_595.Clear();
            }
            else if (key == _mapName_TK1TS_PhuLuc_595_Model.NameProperty(p => p.ListThanhVien_595))
            {
                // Member rows copy straight from the source object without cloning.
                ConvertProcess.ConvertOneParent<TK1TS_ThanhVien_595_Model, TK1TS_ThanhVien_595_Model>((TK1TS_ThanhVien_595_Model)source, (TK1TS_ThanhVien_595_Model)target,
                    new string[] { "PropertyName_A", "PropertyName_F", "PropertyName_G", "PropertyName_H", "PropertyName_I", "PropertyName_J", "PropertyName_E" });
            }
            else if (key == typeof(D05TS_LaoDong_595_Model).Name)
            {
                // For labour rows, the copy comes from a clone of the source and the target's
                // appendix list is emptied, so children are not carried over.
                ConvertProcess.ConvertOneParent<D05TS_LaoDong_595_Model, D05TS_LaoDong_595_Model>(((D05TS_LaoDong_595_Model)source).CloneObject(), (D05TS_LaoDong_595_Model)target,
                    new string[] { "PropertyName_A", "PropertyName_F", "PropertyName_K", "PropertyName_H", "PropertyName_L", "PropertyName_E" });
                ((D05TS_LaoDong_595_Model)target).ListTK1TS_PhuLuc_595.Clear();
            }

            // Rebuilds the row's value lists, then commits the row so the pasted values reach the
            // bound object.
            LoadValueListToRow(grid.ActiveRow, null);
            grid.ActiveRow.Update();
        }

        /// <summary>
        /// Left empty, so leaving edit mode triggers nothing in this control.
        /// </summary>
        protected override void AfterExitEditMode(object sender, EventArgs e) { }

        /// <summary>
        /// Maps an index to template paths under the Templates folder beside the executable. Key 0
        /// lists two workbooks, while keys 1 and 2 list one each.
        /// </summary>
        protected override Dictionary<int, List<string>> GetTeamplate()
        {
            return new Dictionary<int, List<string>> {
    {
        0,
        new List<string> { (Application.StartupPath + String.Format(@"\Templates\{0}", "TK1-TS.xlsx")), (Application.StartupPath + String.Format(@"\Templates\{0}", "D03-TS.xlsx")) }
    },
    {
        1,
        new List<string> { (Application.StartupPath + String.Format(@"\Templates\{0}", "TK1-TS_ChiTiet.xlsx")) }
    },
    {
        2,
        new List<string> { (Application.StartupPath + String.Format(@"\Templates\{0}", "TK1-TS_Dong.xlsx")) }
    }
};
        }

        protected override void InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Only the top band gets dropdowns. PA and CCNS come from enums, and Loai comes from
            // the service's list filtered to codes "01", "10", "05" and "42".
            UltraGridBand band = e.Layout.Bands[0];
            var lam = _mapName;
            band.Columns[lam.NameProperty(p => p.PA)].ValueList = UIValueList.CreateValueList(AppEnum.EnumHelper.GetEnumListModels<AppEnum.PhuongAnD03_D05>(), AppEnum.EnumHelper.UnitShortModel_Name, AppEnum.EnumHelper.UnitShortModel_ValueString, false);
            band.Columns[lam.NameProperty(p => p.Loai)].ValueList = UIValueList.CreateValueList(FX.Core.IoC.Resolve<IdmLoaiService>().GetAll().Where(l => l.ma == "01" || l.ma == "10" || l.ma == "05" || l.ma == "42").ToList(), "ma", "ten", false);
            band.Columns[lam.NameProperty(p => p.CCNS)].ValueList = UIValueList.CreateValueList(chi_co_nam_sinh.GetEnums().ToList(), "value", "name", false);
        }

        #endregion
    }
}
