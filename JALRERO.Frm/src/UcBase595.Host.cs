using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Frm.Utils;

namespace JALRERO.Frm
{
    /// <summary>
    /// Members of the form base that its pieces call and no piece declares.
    /// </summary>
    public partial class UcBase595 : UserControl
    {
        /// <summary>Rows marked for deletion are done with once the form is saved or reloaded.</summary>
        private void Delete(Dictionary<int, List<Guid>> idDelete)
        {
            if (idDelete != null)
            {
                idDelete.Clear();
            }
        }

        /// <summary>Ends the edit of the active cell so that its value reaches the bound row.</summary>
        protected void CommitGridEdit()
        {
            if (UgDanhSach != null)
            {
                UgDanhSach.UpdateData();
            }
            if (bindingSource != null)
            {
                bindingSource.EndEdit();
            }
        }

        /// <summary>Called after rows were added from personnel, a copy or a file.</summary>
        protected virtual void SauKhiNapDuLieu()
        {
        }

        /// <summary>The grid's add button: pick employees.</summary>
        protected virtual void OnBtn_EditorButtonClick(UltraGrid grid)
        {
            LayLaoDong(grid);
        }

        protected virtual void OnAfterCellActivate(object sender, EventArgs e)
        {
        }

        /// <summary>Marks the active cell of a grid whose value was refused.</summary>
        private static void HienThiCellbiLoi(UltraGrid grid)
        {
            if (grid != null && grid.ActiveCell != null)
            {
                grid.ActiveCell.Appearance.BackColor = Color.MistyRose;
            }
        }

        /// <summary>
        /// Creates a screen of another part of the program by its full name: the personnel pickers
        /// (frmChonNhanSu595, FCopyData, FTraCuuHoGiaDinh) are not yet in this build.
        /// </summary>
        protected static dynamic TaoForm(string typeName, params object[] args)
        {
            Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(typeName)).FirstOrDefault(t => t != null);
            if (type == null)
            {
                throw new InvalidOperationException(typeName);
            }
            return Activator.CreateInstance(type, args);
        }
        /// <summary>Hook for the forms once the grid's events are wired.</summary>
        protected virtual void OnLoadEvenGrid()
        {
        }

        /// <summary>Hook for the forms after each cell is exported.</summary>
        protected virtual void Export_Cell_Hook_new(object sender, Infragistics.Win.UltraWinGrid.ExcelExport.CellExportedEventArgs e)
        {
        }

        private static void HighlightActiveRow(UltraGrid grid)
        {
            if (grid != null && grid.ActiveRow != null)
            {
                grid.ActiveRow.Selected = true;
            }
        }

        /// <summary>"Copy chỉ tiêu": the active cell's value goes to the clipboard.</summary>
        private void copyCellValue_Click(object sender, EventArgs e)
        {
            if (UgDanhSach != null && UgDanhSach.ActiveCell != null && UgDanhSach.ActiveCell.Text != null)
            {
                Clipboard.SetText(UgDanhSach.ActiveCell.Text);
            }
        }

        /// <summary>"Copy giá trị": the active cell's value is copied down its column to the rows below.</summary>
        private void copyColValue_Click(object sender, EventArgs e)
        {
            if (UgDanhSach == null || UgDanhSach.ActiveCell == null)
            {
                return;
            }
            UltraGridCell cell = UgDanhSach.ActiveCell;
            foreach (UltraGridRow row in UgDanhSach.Rows.Cast<UltraGridRow>().Where(r => r.Index > cell.Row.Index))
            {
                if (!row.IsAddRow)
                {
                    row.Cells[cell.Column.Key].Value = cell.Value;
                }
            }
        }
        /// <summary>
        /// The grid's layout: each band takes the columns of the form's configuration (LoadCauHinhGrid), then the form
        /// adds its own layout (InitializeLayout).
        /// </summary>
        private void Ug_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                var grid = (UltraGrid)sender;
                var dicCauHinh = LoadCauHinhGrid();
                string keyGridEdit;
                foreach (var item in dicCauHinh)
                {
                    UIGrid.FixGridInTeamplate(grid, item.Value, out keyGridEdit, true, item.Key);
                }
                UIGrid.FixGrid(grid, true, false);
                grid.DisplayLayout.ViewStyle = dicCauHinh.Keys.Count > 1 ? ViewStyle.MultiBand : ViewStyle.SingleBand;
                UIGridColumn.CheckColumn_And_SetData(grid, _mapName_TK1TS_ThanhVien_595_Model.NameProperty(i => i.MoiQuanHe), ResourceFactory.Instance.ValueListDanhMucMoiQuanHeCache, 2);
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
            }
            InitializeLayout(sender, e);
        }
        /// <summary>Called before the host saves the form.</summary>
        public virtual void Print()
        {
            CommitGridEdit();
        }

        /// <summary>The printable (Word) copy of the form, opened with the system's viewer.</summary>
        public virtual void SpecialShow()
        {
            string file = ExportWord(System.IO.Path.GetTempPath(), "", "", CurrentContext.ThongTinChung == null ? "" : CurrentContext.ThongTinChung.TenCQBHXH);
            if (!string.IsNullOrEmpty(file))
            {
                System.Diagnostics.Process.Start(file);
            }
        }

        /// <summary>The form's XML, opened with the system's viewer.</summary>
        public virtual void ShowXML()
        {
            string file = ExportXML(System.IO.Path.GetTempPath());
            if (!string.IsNullOrEmpty(file))
            {
                System.Diagnostics.Process.Start(file);
            }
        }

        /// <summary>Closing a form from the host discards its rows.</summary>
        public virtual bool DanhSachToKhai_RemoveButton()
        {
            return DeleteAll();
        }
    }
}
