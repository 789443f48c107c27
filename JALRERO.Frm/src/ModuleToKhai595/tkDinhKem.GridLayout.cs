/*
 * Sets up the attachments grid's look and behaviour when its layout is built, and fills defaults
 * into each newly inserted row. Layout setup centers the view, pick and delete columns and removes
 * the grid's Space-key actions. It also gives the HoTen column a text editor with a right-hand
 * button. Row insertion writes CoQuanBanHanh, an empty HoTen, SoVanBan, today's date in
 * NgayBanHanh and NgayHieuLuc, and default(LoaiToKhai) to Loai, then commits the row. Both
 * handlers show exceptions in a message box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Enum;
using FX.Core;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
namespace JALRERO.Frm.ModuleToKhai595
{
    public partial class tkDinhKem : UcBase595
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
		protected override void InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			try
			{
				UltraGrid grid = (UltraGrid)sender;
				this.ugDanhSach.DisplayLayout.TabNavigation = TabNavigation.NextCell;
				// Only copying and pasting several cells is allowed; every other multi-cell action
				// stays off, because only these two flags are set.
				grid.DisplayLayout.Override.AllowMultiCellOperations = AllowMultiCellOperation.Copy | AllowMultiCellOperation.Paste;
				grid.DisplayLayout.Override.CellClickAction = CellClickAction.CellSelect;
				UltraGridBand band = e.Layout.Bands[0];
				UltraGridOverride ultraGridOverride = e.Layout.Override;
				ultraGridOverride.WrapHeaderText = DefaultableBoolean.True;
				ultraGridOverride.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
				ultraGridOverride.RowSizing = RowSizing.Free;
				e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
				UltraGridColumn colXem = band.Columns[_mapping.NameProperty((D01TS_ThongTin_595_Model x) => x.xem)];
				colXem.CellAppearance.TextHAlign = HAlign.Center;
				colXem.CellAppearance.TextVAlign = VAlign.Middle;
				UltraGridColumn colChon = band.Columns[_mapping.NameProperty((D01TS_ThongTin_595_Model x) => x.chon)];
				colChon.CellAppearance.Image = GetChonImage();
				colChon.CellAppearance.TextHAlign = HAlign.Center;
				colChon.CellAppearance.TextVAlign = VAlign.Middle;
				UltraGridColumn colXoaFile = band.Columns[_mapping.NameProperty((D01TS_ThongTin_595_Model x) => x.xoa_file)];
				colXoaFile.CellAppearance.TextHAlign = HAlign.Center;
				colXoaFile.CellAppearance.TextVAlign = VAlign.Middle;
				// The matching mappings are copied to a list first, because removing items from
				// KeyActionMappings while enumerating it would break the enumeration. After this
				// loop, Space triggers none of the grid's mapped actions.
				foreach (GridKeyActionMapping item in (from GridKeyActionMapping x in grid.KeyActionMappings.Cast<GridKeyActionMapping>()
				where x.KeyCode == Keys.Space
				select x).ToList())
				{
					grid.KeyActionMappings.Remove(item);
				}
				// Columns are sized to the rows currently visible, so rows scrolled out of view do
				// not widen them.
				e.Layout.PerformAutoResizeColumns(true, PerformAutoSizeType.VisibleRows);
				UltraTextEditor ultraTextEditor = new UltraTextEditor();
				EditorButton item2 = new EditorButton();
				item2.Appearance.Image = GetEditorButtonImage();
				ultraTextEditor.ButtonsRight.Add(item2);
				// This column key comes from _mapName over NsLaoDongModel, not from _mapping like
				// the other columns.
				band.Columns[_mapName.NameProperty((NsLaoDongModel x) => x.HoTen)].EditorComponent = ultraTextEditor;
			}
			catch (Exception ex)
			{
				ShowLogWinForm.ShowException_MessageBox(ex, false, "");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void AfterRowInsert(object sender, RowEventArgs e)
		{
			try
			{
				e.Row.Cells[_mapName.NameProperty((NsLaoDongModel x) => x.CoQuanBanHanh)].Value = "Cơ quan JALRERO";
				e.Row.Cells[_mapName.NameProperty((NsLaoDongModel x) => x.HoTen)].Value = string.Empty;
				e.Row.Cells[_mapName.NameProperty((NsLaoDongModel x) => x.SoVanBan)].Value = "NORVOVAN-VNP-VN/CV-HTHN-19786";
				// Dates are stored as text in the NgayHienThi pattern: two-digit day, two-digit
				// month and four-digit year, taken from the local clock.
				e.Row.Cells[_mapName.NameProperty((NsLaoDongModel x) => x.NgayBanHanh)].Value = DateTime.Now.ToString(NgayHienThi);
				e.Row.Cells[_mapping.NameProperty((D01TS_ThongTin_595_Model x) => x.NgayHieuLuc)].Value = DateTime.Now.ToString(NgayHienThi);
				e.Row.Cells[_mapping.NameProperty((D01TS_ThongTin_595_Model x) => x.Loai)].Value = default(LoaiToKhai);
				// Update commits the active row's edited values to the grid's data source.
				UgDanhSach.ActiveRow.Update();
			}
			catch (Exception exception)
			{
				ShowLogWinForm.ShowException_MessageBox(exception);
			}
		}
    }
}
