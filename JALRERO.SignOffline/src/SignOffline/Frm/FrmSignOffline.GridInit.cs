/*
 * Sets up the two-band hồ sơ grid when its layout is initialised, and decorates each row when it
 * is first created. Column settings for band 0 (hồ sơ) and band 1 (declaration files) are read
 * from two JSON files under the startup folder and applied with UIGrid.FixGridInTeamplate. The
 * extra per-column settings are applied only when the matching file exists. Grid_InitializeRow
 * then sets the view icon and calls the GridFormat helpers for each band. Both handlers log errors
 * and do not throw them.
 */
using JALRERO.ConnectGateway;
using JALRERO.Enum;
using JALRERO.Service595;
using JALRERO.Service595.Model;
using Ionic.Zip;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace JALRERO.SignOffline.Frm
{
    public partial class FrmSignOffline : UserControl
    {
        private void Grid_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            try
            {
                var layout = e.Layout;

                //Resize columns
                layout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;

                // Switches off row filtering for every band through the grid-wide Override.
                layout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;

                var bandHoSo = layout.Bands[0];
                UIGrid.FixGrid((Infragistics.Win.UltraWinGrid.UltraGrid)sender, false, true);
                // MultiBand shows the declaration rows nested under their hồ sơ row; the
                // band-index checks in the event handlers depend on this.
                grdHoSo.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.MultiBand;

                // Settings file for band 0 under the application folder. If the file is absent,
                // the band keeps its default columns and none of the settings below are applied.
                var fileCauHinhHoSo = Path.Combine(Application.StartupPath, Path.Combine("UNREADABLE_DIR", "UNREADABLE_FILE_1"));
                if (File.Exists(fileCauHinhHoSo))
                {
                    var cauHinhHoSo = JsonUtils.GetFileListObjectJson<CauHinhCotGrid>(fileCauHinhHoSo);
                    string thongBaoHoSo;
                    // Columns are keyed by TenCot, and ToDictionary throws on a repeated TenCot.
                    // The catch logs that error, and the rest of the layout is then left unset.
                    // The last argument, 0, selects band 0; the message returned through the out
                    // parameter is not used.
                    UIGrid.FixGridInTeamplate(grdHoSo, cauHinhHoSo.ToDictionary(x => x.TenCot), out thongBaoHoSo, false, 0);

                    // The header check box sets or clears chon on every row in the band's row
                    // collection. It appears only when the column uses a check editor.
                    bandHoSo.Columns[_obj_HoSo.NameProperty(x => x.chon)].Header.CheckBoxVisibility = Infragistics.Win.UltraWinGrid.HeaderCheckBoxVisibility.WhenUsingCheckEditor;
                    bandHoSo.Columns[_obj_HoSo.NameProperty(x => x.chon)].Header.CheckBoxAlignment = Infragistics.Win.UltraWinGrid.HeaderCheckBoxAlignment.Center;
                    bandHoSo.Columns[_obj_HoSo.NameProperty(x => x.chon)].Header.CheckBoxSynchronization = Infragistics.Win.UltraWinGrid.HeaderCheckBoxSynchronization.RowsCollection;

                    // The result and status columns are centred and read-only (NoEdit), so
                    // clicking them acts as a button or a display, not an edit.
                    var colXemKetQua = bandHoSo.Columns[_obj_HoSo.NameProperty(x => x.xem_ket_qua)];
                    colXemKetQua.CellButtonAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                    colXemKetQua.CellButtonAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                    colXemKetQua.CellButtonAppearance.Image = Properties.Resources.xem_ket_qua;
                    colXemKetQua.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

                    // The button image is cleared here while the cell image is set below. Rows
                    // with an export folder get their own icon from DisplayFolderCell.
                    var colThuMucNut = bandHoSo.Columns[_obj_HoSo.NameProperty(x => x.thu_muc)];
                    colThuMucNut.CellButtonAppearance.Image = null;
                    colThuMucNut.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

                    var colLoiDaKy = bandHoSo.Columns[_obj_HoSo.NameProperty(x => x.loi_da_ky)];
                    colLoiDaKy.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                    colLoiDaKy.CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                    colLoiDaKy.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

                    var colLoiDaGui = bandHoSo.Columns[_obj_HoSo.NameProperty(x => x.loi_da_gui)];
                    colLoiDaGui.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                    colLoiDaGui.CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                    colLoiDaGui.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

                    var colThuMuc = bandHoSo.Columns[_obj_HoSo.NameProperty(x => x.thu_muc)];
                    colThuMuc.CellAppearance.Image = Properties.Resources.thu_muc;
                    colThuMuc.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                    colThuMuc.CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                    colThuMuc.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                }

                // Same steps for band 1, using the second settings file and band index 1.
                var fileCauHinhToKhai = Path.Combine(Application.StartupPath, Path.Combine("UNREADABLE_DIR", "UNREADABLE_FILE_2"));
                if (File.Exists(fileCauHinhToKhai))
                {
                    var cauHinhToKhai = JsonUtils.GetFileListObjectJson<CauHinhCotGrid>(fileCauHinhToKhai);
                    string thongBaoToKhai;
                    UIGrid.FixGridInTeamplate(grdHoSo, cauHinhToKhai.ToDictionary(x => x.TenCot), out thongBaoToKhai, false, 1);

                    // Indexing Bands[1] throws when the bound data has no child band, and the
                    // catch logs it.
                    var candidateChildBand = layout.Bands[1];
                    candidateChildBand.Columns[_obj_FileToKhai.NameProperty(x => x.chon)].Header.CheckBoxVisibility = Infragistics.Win.UltraWinGrid.HeaderCheckBoxVisibility.WhenUsingCheckEditor;
                    candidateChildBand.Columns[_obj_FileToKhai.NameProperty(x => x.chon)].Header.CheckBoxAlignment = Infragistics.Win.UltraWinGrid.HeaderCheckBoxAlignment.Center;
                    candidateChildBand.Columns[_obj_FileToKhai.NameProperty(x => x.chon)].Header.CheckBoxSynchronization = Infragistics.Win.UltraWinGrid.HeaderCheckBoxSynchronization.RowsCollection;

                    candidateChildBand.Columns[_obj_FileToKhai.NameProperty(x => x.loi_da_ky)].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                    candidateChildBand.Columns[_obj_FileToKhai.NameProperty(x => x.loi_da_ky)].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                    candidateChildBand.Columns[_obj_FileToKhai.NameProperty(x => x.loi_da_ky)].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

                    candidateChildBand.Columns[_obj_FileToKhai.NameProperty(x => x.loi_da_gui)].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                    candidateChildBand.Columns[_obj_FileToKhai.NameProperty(x => x.loi_da_gui)].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                    candidateChildBand.Columns[_obj_FileToKhai.NameProperty(x => x.loi_da_gui)].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                }

                // Row deletion is turned off for the whole grid, whether or not the settings files
                // exist.
                grdHoSo.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            }
            catch (Exception ex)
            {
                ex.DebugLog();
            }
        }

        #region FormatGrid
        private void Grid_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            try
            {
                // Runs only the first time a row is set up. Calls with ReInitialize set skip it,
                // so the icons show the values the row had when it was created.
                if (!e.ReInitialize)
                {
                    var columns = e.Row.Band.Columns;
                    // The view cell gets its icon only in bands that have both the LoaiXem and xem
                    // columns. Its text is blanked so only the image shows.
                    if (columns.Exists(_obj_FileToKhai.NameProperty(x => x.LoaiXem)) && columns.Exists(_obj_FileToKhai.NameProperty(x => x.xem)))
                    {
                        e.Row.Cells[_obj_FileToKhai.NameProperty(x => x.xem)].Appearance.Image = Properties.Resources.xem;
                        e.Row.Cells[_obj_FileToKhai.NameProperty(x => x.xem)].Value = "";
                    }

                    var row = (Infragistics.Win.UltraWinGrid.UltraGridRow)(e.Row);
                    // Band 0 also gets the folder button; band 1 gets only the status icons.
                    // DisplayFormatSignGrid and DisplayFormatGrid look up cells by HoSoModel
                    // property names, so band-1 rows need columns with those same names.
                    if (e.Row.Band.Index == 0)
                    {
                        DisplayFormatSignGrid(row);
                        DisplayFormatGrid(row);
                        DisplayFolderCell(row);
                    }
                    else if (e.Row.Band.Index == 1)
                    {
                        DisplayFormatSignGrid(row);
                        DisplayFormatGrid(row);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged through DebugLog, and the row is left as it is.
                ex.DebugLog();
            }
        }
        #endregion
    }
}
