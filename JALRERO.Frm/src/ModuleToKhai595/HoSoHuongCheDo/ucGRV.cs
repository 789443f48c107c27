/*
 * A grid-based editor for a list of GRV_NoiDung_595_View rows that belong to one C70aHD_595_Model
 * detail record. LoadData binds the record's existing list, or an empty list, to bindingSource.
 * ValidateData commits pending edits and highlights each invalid row. SaveData stamps every row
 * with the record's ID and writes the same list back into the record, so that record must be
 * assigned before any of these run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Frm.Utils;
using JALRERO.Core595.Domain.GRV;
using JALRERO.Core595.DanhMuc;
using JALRERO.Interfaces595;

namespace JALRERO.Frm.ModuleToKhai595.HoSoHuongCheDo
{
    public class ucGRV : UcBase595
    {

        // Chi tiết khai báo tờ khai đi kèm thẻ làm biến toàn cục để cập nhật
        private JALRERO.Core595.Model.C70aHD_595_Model _chiTietKhaiBao_GRV_595 = null;
        /// <summary>
        /// Holds row IDs collected by the grid delete helper, grouped by integer key; this grid
        /// only uses key 0.
        /// </summary>
        Dictionary<int, List<Guid>> _DsID_Delete_GRV = new Dictionary<int, List<Guid>>();
        #region Init

        /// <summary>
        /// Expects bindingSource to hold a List of GRV_NoiDung_595_View; the as-cast gives null for
        /// any other source, and then the loop would fail.
        /// </summary>
        public override bool SaveData()
        {
            var listGRV_595 = bindingSource.DataSource as List<JALRERO.Core595.Domain.GRV.GRV_NoiDung_595_View>;
            foreach (var GRV_View in listGRV_595)
            {
                GRV_View.ID_C70a_595 = _chiTietKhaiBao_GRV_595.ID;
                // Date-time strings are cut to 16 characters; a 19-character value with seconds
                // keeps only its first 16, and shorter or empty values stay unchanged.
                if (!string.IsNullOrEmpty(GRV_View.NgayGioVaoVien) && GRV_View.NgayGioVaoVien.Length > 16)
                {
                    GRV_View.NgayGioVaoVien = GRV_View.NgayGioVaoVien.Substring(0, 16);
                }
                if (!string.IsNullOrEmpty(GRV_View.NgayGioRaVien) && GRV_View.NgayGioRaVien.Length > 16)
                {
                    GRV_View.NgayGioRaVien = GRV_View.NgayGioRaVien.Substring(0, 16);
                }
            }
            // The same list object that the grid edits is stored back, so later grid edits also
            // reach the record.
            _chiTietKhaiBao_GRV_595.GRV_NoiDung_595 = listGRV_595;
            return true;
        }
        /// <summary>
        /// The result is inverted: true means at least one row failed validation, and false means
        /// every row passed.
        /// </summary>
        public override bool ValidateData()
        {
            bool hightLight = false;
            // Commits the cell still being edited, so its value is validated too.
            ugDanhSach.UpdateData();
            try
            {
                //Kiem tra du lieu khong hop le
                foreach (UltraGridRow row in ugDanhSach.Rows)
                {
                    // Skips rows from any band other than the GRV_NoiDung_595_View band.
                    if (row.Band.Key != typeof(GRV_NoiDung_595_View).Name) continue;
                    bool coLoi = this.ValidateToRow<GRV_NoiDung_595, GRV_NoiDung_595_View>(row);
                    if (coLoi)
                    {
                        hightLight = true;
                        Highlight.HighlightGrid_Row(UgDanhSach, row, "");
                    }
                    else
                    {
                        Highlight.HighlightGrid_RowClear(UgDanhSach, row);
                    }
                }
                return hightLight;
            }
            catch (Exception ex)
            {
                ex.LogExceptionToFile();
                // A failure during validation is treated as invalid data, so saving is blocked.
                return true;
            }
        }

        protected override bool LoadData()
        {
            try
            {
                // When the record has no list, a new empty list is bound, so SaveData's cast still
                // finds a List.
                if (_chiTietKhaiBao_GRV_595.GRV_NoiDung_595 != null)
                    bindingSource.DataSource = _chiTietKhaiBao_GRV_595.GRV_NoiDung_595;
                else
                    bindingSource.DataSource = new List<JALRERO.Core595.Domain.GRV.GRV_NoiDung_595_View>();
                return true;
            }
            catch (Exception ex)
            {
                ex.LogExceptionToFile();
                return false;
            }
        }
        public void DeleteAllRowGrid()
        {
            // Replaces the data source with a fresh empty list instead of clearing the old one, so
            // a list already stored in the record keeps its rows until SaveData runs again.
            bindingSource.DataSource = new List<JALRERO.Core595.Domain.GRV.GRV_NoiDung_595_View>();
            UgDanhSach.SetDataBinding(bindingSource, "");
            UIGrid.RefreshData(UgDanhSach, false);
        }
        public override void DeleteRowGrid_Op()
        {
            // Key 0 must exist before the helper is called with the "ID" column, which keys the
            // deleted rows.
            if (!_DsID_Delete_GRV.ContainsKey(0))
            {
                _DsID_Delete_GRV.Add(0, new List<Guid>());
            }
            UIGrid.DeleteRowGrid<Guid>(UgDanhSach, _DsID_Delete_GRV, "", "ID");
        }

        protected override Dictionary<int, List<string>> GetTeamplate()
        {
            Dictionary<int, List<string>> lst = new Dictionary<int, List<string>>();

            List<string> list = new List<string>();
            // Exactly one Excel template path, under the application's startup folder, is returned
            // under key 0.
            list.AddRange(new List<string>() { Application.StartupPath + $@"\PLXML_TemplateExcelBaoHiem\{"NghiDuongSucKhoeSauOm595"}.xlsx" });
            lst.Add(0, list);

            return lst;
        }

        // Thiết lập Grid
        protected override void InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Only the first band gets lookup lists; column names come from the property
            // expressions, so renaming a property keeps them in step.
            UltraGridBand ultraGridBand = e.Layout.Bands[0];
            PropertyDefault<JALRERO.Core595.Domain.GRV.GRV_NoiDung_595_View> property = new PropertyDefault<JALRERO.Core595.Domain.GRV.GRV_NoiDung_595_View>();
            try
            {
                //Cột giới tính
                ultraGridBand.Columns[property.NameProperty<int?>(p => p.GioiTinh)].ValueList = JALRERO.Frm.Utils.UIValueList.GetValueListEnum<JALRERO.Enum.GioiTinh>();
                //Tỉnh
                ultraGridBand.Columns[property.NameProperty<string>(p => p.MaTinhBenhVien)].ValueList = JALRERO.Frm.Utils.UIValueList.CreateValueList(FX.Core.IoC.Resolve<IdmTinhService>().GetAll(), "TenTinh", "MaTinh");
                //Dân tộc
                ultraGridBand.Columns[property.NameProperty<string>(p => p.MaDanToc)].ValueList = JALRERO.Frm.Utils.UIValueList.CreateValueList(FX.Core.IoC.Resolve<IdmDanTocService>().GetAll(), "TenDanToc", "MaDanToc");
            }
            catch (Exception ex)
            {
                // Errors while building the lookup lists are logged, not rethrown, so the grid
                // still shows without those dropdowns.
                ex.LogExceptionToFile();
            }
        }

        // Fill dữ liệu vào control khi sửa
        protected override void ValueListToRowByActive(UltraGridRow ultraRow, UltraGridCell activeCell = null)
        {
        }

        #endregion
        #region Chuẩn Designer
        // Methods
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on explicit disposal, then lets the base class
            // release its own resources.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.ugDanhSach = new UltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            base.SuspendLayout();
            appearance1.BackColor = System.Drawing.Color.White;
            this.ugDanhSach.DisplayLayout.Appearance = appearance1;
            this.ugDanhSach.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugDanhSach.DisplayLayout.BorderStyleCaption = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance2.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.ugDanhSach.DisplayLayout.CaptionAppearance = appearance2;
            this.ugDanhSach.DisplayLayout.CellHottrackInvalidationStyle = Infragistics.Win.UltraWinGrid.CellHottrackInvalidationStyle.Never;
            this.ugDanhSach.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.White;
            this.ugDanhSach.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
            this.ugDanhSach.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            appearance3.BackColor = System.Drawing.Color.Blue;
            appearance3.BackColor2 = System.Drawing.Color.Blue;
            this.ugDanhSach.DisplayLayout.Override.HeaderAppearance = appearance3;
            this.ugDanhSach.DisplayLayout.UseFixedHeaders = true;
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f);
            this.ugDanhSach.Location = new System.Drawing.Point(0, 0);
            this.ugDanhSach.Margin = new System.Windows.Forms.Padding(2);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(670, 507);
            this.ugDanhSach.TabIndex = 37;
            this.ugDanhSach.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnCellChangeOrLostFocus;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.ugDanhSach);
            base.Name = "ucGRV";
            base.Size = new System.Drawing.Size(670, 507);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            base.ResumeLayout(false);
        }

        #endregion

        #region Initialize

        // Instances
        private IContainer components;

        #endregion

        #region Components

        /// <summary>
        /// Exposed to subclasses; ValidateData reads its Rows after committing pending edits.
        /// </summary>
        protected UltraGrid ugDanhSach;

        #endregion
    }


}
