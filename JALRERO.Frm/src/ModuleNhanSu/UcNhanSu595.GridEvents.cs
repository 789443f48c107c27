/*
 * Sets up the employee grid and handles its search, paging, add and Excel-import actions. The
 * layout handler applies the stored column configuration. It turns the "chon" column into a pinned
 * checkbox column whose header box is tied to the rows. It binds code columns to lookup lists, so
 * each cell keeps its code but shows a name. The search and paging handlers change currentPage and
 * then call LoadGrid, which reads it. The row handler fills each row's hospital values as the grid
 * creates the row.
 */
using JALRERO.Core595.Model;
using JALRERO.Enum;
using JALRERO.Frm.ModuleNhanSu595;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using FX.Core;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JALRERO.Core595.Domain;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace JALRERO.Frm.ModuleNhanSu
{
    public partial class UcNhanSu595 : UserControl
    {
        #region GRID EVENT
        private void grvDanhSach_InitializeLayout(object a, InitializeLayoutEventArgs b)
        {
            Dictionary<string, CauHinhCotGrid> cauHinhCot;
            // The generic grid settings are applied first, and the stored column configuration
            // below is applied on top of them.
            UIGrid.FixGrid(grvDanhSach, false, false);

            // The configuration is a dictionary keyed by string and loaded under a fixed key.
            cauHinhCot = GetList.LoadCauHinhGrid("hmmmdLvJ6WsFecfpgb9");
            UltraGridBand band = b.Layout.Bands[0];

            UIGrid.FixGridInTeamplate(grvDanhSach, cauHinhCot, out _, true);

            // The column key comes from the model property through an expression, so it follows
            // the property's name instead of a literal string.
            UltraGridColumn colChon = band.Columns[propertyDefault.NameProperty(x => x.chon)];

            colChon.Header.CheckBoxVisibility = HeaderCheckBoxVisibility.WhenUsingCheckEditor;
            colChon.Header.CheckBoxAlignment = HeaderCheckBoxAlignment.Center;
            // With RowsCollection synchronization, the header box ticks or clears "chon" on every
            // row of the collection and shows their combined state.
            colChon.Header.CheckBoxSynchronization = HeaderCheckBoxSynchronization.RowsCollection;

            // Fixed headers with a button indicator let the user pin columns; "chon" is pinned
            // below, so it stays in view during horizontal scrolling.
            b.Layout.UseFixedHeaders = true;
            b.Layout.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
            colChon.Style = ColumnStyle.CheckBox;
            // Width, MinWidth and MaxWidth are all 40, so the user cannot resize the column.
            colChon.Width = 40;
            colChon.MinWidth = 40;
            colChon.MaxWidth = 40;
            colChon.Hidden = false;
            colChon.CellActivation = Activation.AllowEdit;
            // Edit activation together with the Edit click action makes a single click toggle the
            // box.
            colChon.CellClickAction = CellClickAction.Edit;
            colChon.AllowRowFiltering = DefaultableBoolean.True;
            colChon.Header.Fixed = true;

            // Each list maps "ma" to "ten", so the cell keeps the code and displays the name. The
            // services are resolved and queried again every time the layout is initialized.
            band.Columns[propertyDefault.NameProperty(x => x.QuocTich)].ValueList = UIValueList.CreateValueList(IoC.Resolve<IdmQuocGiaService>().GetAll(), "ma", "ten", false);
            // Gender takes its list from the GioiTinh enum instead of a service.
            band.Columns[propertyDefault.NameProperty(x => x.GioiTinh)].ValueList = UIValueList.GetValueListEnum<GioiTinh>();
            band.Columns[propertyDefault.NameProperty(x => x.DanToc)].ValueList = UIValueList.CreateValueList(IoC.Resolve<IdmDanTocService>().GetAll(), "ma", "ten", false);
            band.Columns[propertyDefault.NameProperty(x => x.Matinh_KS)].ValueList = UIValueList.CreateValueList(IoC.Resolve<IdmTinhService>().GetAll(), "ma", "ten", false);
            // The _KS and _NN columns read the same service, but each gets its own list built from
            // a separate GetAll call.
            band.Columns[propertyDefault.NameProperty(x => x.Matinh_NN)].ValueList = UIValueList.CreateValueList(IoC.Resolve<IdmTinhService>().GetAll(), "ma", "ten", false);
            band.Columns[propertyDefault.NameProperty(x => x.Mahuyen_KS)].ValueList = UIValueList.CreateValueList(IoC.Resolve<IdmHuyenService>().GetAll(), "ma", "ten", false);
            band.Columns[propertyDefault.NameProperty(x => x.Mahuyen_NN)].ValueList = UIValueList.CreateValueList(IoC.Resolve<IdmHuyenService>().GetAll(), "ma", "ten", false);
            band.Columns[propertyDefault.NameProperty(x => x.Maxa_KS)].ValueList = UIValueList.CreateValueList(IoC.Resolve<IdmXaService>().GetAll(), "ma", "ten", false);
            band.Columns[propertyDefault.NameProperty(x => x.Maxa_NN)].ValueList = UIValueList.CreateValueList(IoC.Resolve<IdmXaService>().GetAll(), "ma", "ten", false);
            band.Columns[propertyDefault.NameProperty(x => x.MaTinhBenhVien)]
                .ValueList = UIValueList.CreateValueList(IoC.Resolve<IdmTinhService>().GetAll(), "ma", "ten", false);
            band.Columns[propertyDefault.NameProperty(x => x.MaBenhVien)].ValueList = UIValueList.CreateValueList(IoC.Resolve<IdmBenhVienService>().GetAll(), "ma", "ten", false);
        }
        private void txtKeyWord_KeyDown(object a, KeyEventArgs b)
        {

            // Enter goes back to page 1 because a new keyword changes the result set.
            if (b.KeyCode == Keys.Return)
            {
                currentPage = 1;
                LoadGrid();
            }
        }
        private void txtKeyWord_EditorButtonClick(object a, EditorButtonEventArgs b)
        {
            // Unlike Enter, the editor button reloads without resetting the page.
            LoadGrid();
        }
        private void ThemMoi_Click(object a, EventArgs b)
        {
            // A null argument opens the detail form for a new employee. The list reloads only when
            // that form returns OK.
            if (new FNhanSuChiTiet595(null).ShowDialog() == System.Windows.Forms.DialogResult.OK)
                LoadGrid();
        }
        private void btnFirstPage_Click(object a, EventArgs b)
        {
            currentPage = 1;
            LoadGrid();
        }
        private void btnPrevPage_Click(object a, EventArgs b)
        {
            // LoadGrid reads currentPage, so the page changes before the reload.
            currentPage--;
            LoadGrid();
        }
        private void btnNextPage_Click(object a, EventArgs b)
        {
            currentPage++;
            LoadGrid();
        }
        private void btnLastPage_Click(object a, EventArgs b)
        {
            // TotalPage holds the page count from the last load.
            currentPage = TotalPage;
            LoadGrid();
        }

        private void NhapTuExcel_LinkClicked(object a, EventArgs b)
        {
            FChonFileImportNhanSu chonFile = new FChonFileImportNhanSu();

            if (chonFile.ShowDialog(this) == DialogResult.OK)
            {
                // Two dialogs must both return OK: first the one that picks the file and the SQL
                // configuration, then the import form that receives them.
                if (new FImportExcel595(chonFile.FileImportNhanSu, chonFile.m_SqlConfig).ShowDialog() == DialogResult.OK)
                {
                    // After an import, the page resets to 1 and the department combo is refilled;
                    // the grid itself is not reloaded directly here.
                    currentPage = 1;
                    LoadComboBoxPhongBan();
                }
            }
        }
        #endregion buttons

        #region UI EVENT
        private void grvDanhSach_InitializeRow(object a, InitializeRowEventArgs b)
        {
            // Runs once for each row the grid initializes, so the hospital values are filled row
            // by row.
            LoadValueKCB(b.Row);

        }
        #endregion
    }
}
