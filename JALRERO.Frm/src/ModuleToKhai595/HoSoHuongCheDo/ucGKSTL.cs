/*
 * Shows and edits a grid of GKSTL_NoiDung_595_View rows that belong to a C70aHD_595_Model, using
 * the base class's bindingSource. LoadData binds the model's list, or a new empty list, to the
 * grid. ValidateData checks each row and highlights it. SaveData stamps every row with the model's
 * ID and writes the bound list back to the model. InitializeLayout fills the dropdown columns from
 * the lookup services and from the model itself, and grid edits reach the model only when SaveData
 * runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using JALRERO.Core595.Domain;
using JALRERO.Interfaces595;
using FX.Core;
using System.Linq.Expressions;
using JALRERO.Frm.Utils;
using JALRERO.Utils;
using JALRERO.Core595.DanhMuc;
using JALRERO.Core595.Model;
using JALRERO.Core595.Domain.GKSTL;
using Infragistics.Win.UltraWinGrid;

namespace JALRERO.Frm.ModuleToKhai595.HoSoHuongCheDo
{
    public class ucGKSTL : UcBase595
    {
        /// <summary>
        /// Row-id lists grouped by key and passed to UIGrid.DeleteRowGrid; DeleteRowGrid_Op adds
        /// key 0 first if it is missing.
        /// </summary>
        Dictionary<int, List<Guid>> m_rows = new Dictionary<int, List<Guid>>();
        private C70aHD_595_Model model;
        private System.ComponentModel.IContainer components;
        protected Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;
        public override bool SaveData()
        {

            // The cast expects the List<GKSTL_NoiDung_595_View> bound by LoadData or
            // DeleteAllRowGrid; any other data source type throws here.
            var list = (List<GKSTL_NoiDung_595_View>)bindingSource.DataSource;
            // Copying model.ID into every row gives rows added in the grid the same parent ID as
            // the rows that were loaded.
            foreach (var item in list)
            {
                item.ID_C70a_595 = model.ID;
            }
            model.GKSTL_NoiDung_595 = list;
            return true;
        }
        /// <summary>
        /// Returns true when at least one row failed, whatever the local's name suggests: a row for
        /// which ValidateToRow returns true sets the flag and is highlighted with an error message,
        /// while a passing row has any earlier highlight cleared.
        /// </summary>
        public override bool ValidateData()
        {
            bool valid = false;
            // Commits the cell being edited to its bound object so that edit is included in the
            // checks.
            ugDanhSach.UpdateData();
            try
            {
                Properties.Resources.save_error.ToBitmap().Dispose();
                var roww = ugDanhSach.Rows.GetEnumerator();
                while (roww.MoveNext())
                {
                    var currentrow = (UltraGridRow)roww.Current;
                    // Only rows whose band key equals the view type's name are validated; all
                    // other rows are skipped.
                    if (currentrow.Band.Key != typeof(GKSTL_NoiDung_595_View).Name)
                    {
                        continue;
                    }
                    if (this.ValidateToRow<GKSTL_NoiDung_595, GKSTL_NoiDung_595_View>((UltraGridRow)currentrow))
                    {
                        valid = true;
                        Highlight.HighlightGrid_Row(UgDanhSach, currentrow, "Đã xảy ra lỗi trong dòng này!");
                        continue;
                    }
                    Highlight.HighlightGrid_RowClear(UgDanhSach, currentrow);
                }
                return valid;
            }
            catch (Exception ex)
            {
                // An exception is logged and the method returns true, the same result as a failed
                // row.
                LogFile.LogExceptionToFile(ex);
                return true;
            }
        }
        protected override bool LoadData()
        {
            try
            {
                // A null model list is replaced by a new empty list, so the grid still binds and
                // the cast in SaveData succeeds.
                if (model.GKSTL_NoiDung_595 == null)
                {
                    bindingSource.DataSource = new List<GKSTL_NoiDung_595_View>();
                }
                else
                {
                    bindingSource.DataSource = model.GKSTL_NoiDung_595;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
                return false;
            }
        }
        /// <summary>
        /// Empties the grid by binding a new list; the model keeps its old list until SaveData
        /// copies the new one across.
        /// </summary>
        public void DeleteAllRowGrid()
        {
            bindingSource.DataSource = new List<GKSTL_NoiDung_595_View>();
            UgDanhSach.SetDataBinding(bindingSource, "");
            UIGrid.RefreshData(UgDanhSach, false);

        }
        public override void DeleteRowGrid_Op()
        {
            if (!m_rows.ContainsKey(0))
            {
                m_rows.Add(0, new List<Guid>());
            }
            UIGrid.DeleteRowGrid<Guid>(UgDanhSach, m_rows, "", "Bạn có chắc muốn xóa thông tin này không?");
        }
        protected override Dictionary<int, List<string>> GetTeamplate()
        {
            Dictionary<int, List<string>> list = new Dictionary<int, List<string>>();
            // Example: with a startup path of C:\App, the one entry under key 0 is
            // C:\App\HoSoHuongCheDo\Templates\BH_C70a.JPG.
            var file = new List<string> { Application.StartupPath + string.Format(@"\HoSoHuongCheDo\Templates\{0}", "BH_C70a.JPG") };
            list.Add(0, file);
            return list;
        }
        protected override void InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            var band = e.Layout.Bands[0];

            var PropertyDefault = new PropertyDefault<GKSTL_NoiDung_595_View>();

            try
            {
                // Gender uses the enum's values; the ethnicity and nationality columns, for the
                // person and for both parents, store Ma and display Ten.
                band.Columns[PropertyDefault.NameProperty(x => x.GioiTinh)].ValueList = UIValueList.GetValueListEnum<JALRERO.Enum.GioiTinh>(0);
                band.Columns[PropertyDefault.NameProperty(x => x.DanToc)].ValueList = UIValueList.CreateValueList(FX.Core.IoC.Resolve<IdmDanTocService>().GetAll(), "Ma", "Ten", false);
                band.Columns[PropertyDefault.NameProperty(x => x.QuocTich)].ValueList = UIValueList.CreateValueList(FX.Core.IoC.Resolve<IdmQuocGiaService>().GetAll(), "Ma", "Ten", false);
                band.Columns[PropertyDefault.NameProperty(x => x.DanTocCha)].ValueList = UIValueList.CreateValueList(FX.Core.IoC.Resolve<IdmDanTocService>().GetAll(), "Ma", "Ten", false);
                band.Columns[PropertyDefault.NameProperty(x => x.QuocTichCha)].ValueList = UIValueList.CreateValueList(FX.Core.IoC.Resolve<IdmQuocGiaService>().GetAll(), "Ma", "Ten", false);
                band.Columns[PropertyDefault.NameProperty(x => x.DanTocMe)].ValueList = UIValueList.CreateValueList(FX.Core.IoC.Resolve<IdmDanTocService>().GetAll(), "Ma", "Ten", false);
                band.Columns[PropertyDefault.NameProperty(x => x.QuocTichMe)].ValueList = UIValueList.CreateValueList(FX.Core.IoC.Resolve<IdmQuocGiaService>().GetAll(), "Ma", "Ten", false);
                // The parent-name columns offer a single choice, the model's MaSoJALRERO, as both
                // the stored value and the display text.
                band.Columns[PropertyDefault.NameProperty(x => x.HoTenCha)].ValueList = UIValueList.CreateValueList(new List<C70aHD_595_Model> { model }, "MaSoJALRERO", "MaSoJALRERO", false);
                band.Columns[PropertyDefault.NameProperty(x => x.HoTenMe)].ValueList = UIValueList.CreateValueList(new List<C70aHD_595_Model> { model }, "MaSoJALRERO", "MaSoJALRERO", false);
            }
            catch (Exception ex)
            {
                // A failure is only logged; columns set before it keep their lists and the
                // remaining columns get none.
                LogFile.LogExceptionToFile(ex);
            }
        }
        /// <summary>
        /// Left empty, so activating a row or cell triggers no lookup here.
        /// </summary>
        protected override void ValueListToRowByActive(UltraGridRow ultraRow, UltraGridCell activeCell = null)
        {
        }

        #region code do generate tu dong
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: the grid fills the control, shows an add-new row at the bottom, allows
        /// updates and deletes, and commits edits when a cell changes or loses focus.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ((System.ComponentModel.ISupportInitialize)(bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ugDanhSach)).BeginInit();
            SuspendLayout();
            // 
            // ugDanhSach
            // 
            appearance3.BackColor = Color.White;
            ugDanhSach.DisplayLayout.Appearance = appearance3;
            ugDanhSach.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            ugDanhSach.DisplayLayout.BorderStyleCaption = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            appearance1.BackColor = Color.FromArgb(192, 255, 255);
            ugDanhSach.DisplayLayout.CaptionAppearance = appearance1;
            ugDanhSach.DisplayLayout.CellHottrackInvalidationStyle = Infragistics.Win.UltraWinGrid.CellHottrackInvalidationStyle.Never;
            ugDanhSach.DisplayLayout.DefaultSelectedForeColor = Color.White;
            ugDanhSach.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
            ugDanhSach.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            ugDanhSach.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            appearance6.BackColor = Color.Blue;
            appearance6.BackColor2 = Color.Blue;
            ugDanhSach.DisplayLayout.Override.HeaderAppearance = appearance6;
            ugDanhSach.DisplayLayout.UseFixedHeaders = true;
            ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            ugDanhSach.Font = new System.Drawing.Font("Times New Roman", 9F);
            ugDanhSach.Location = new System.Drawing.Point(0, 0);
            ugDanhSach.Margin = new System.Windows.Forms.Padding(2);
            ugDanhSach.Name = "ugDanhSach";
            ugDanhSach.Size = new System.Drawing.Size(670, 507);
            ugDanhSach.TabIndex = 37;
            ugDanhSach.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnCellChangeOrLostFocus;
            // 
            // ucGKSTL
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(ugDanhSach);
            Name = "ucGKSTL";
            Size = new System.Drawing.Size(670, 507);
            ((System.ComponentModel.ISupportInitialize)(bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ugDanhSach)).EndInit();
            ResumeLayout(false);

        }


        #endregion

    }
}
