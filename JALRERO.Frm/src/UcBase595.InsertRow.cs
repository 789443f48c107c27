/*
 * Finds which grid row to focus and builds the grid's column configuration. InsertRowGrid does not
 * add a row; it picks the last row, according to the sort mode and the active row, and moves focus
 * to it. LoadCauHinhGrid reads the JSON column files listed by GetTeamplate for each band once and
 * caches the merged result; Ug_InitializeLayout and ProcessCmdKey read from that cache.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;

namespace JALRERO.Frm
{
    public partial class UcBase595 : System.Windows.Forms.UserControl
    {
        #region Common

        /// <summary>
        /// Returns the row that receives focus, or null when the grid has no rows in the unsorted
        /// case.
        /// </summary>
        public UltraGridRow InsertRowGrid()
        {
            UltraGridRow row = null;

            // When header clicks sort by a single column, the last row of the grid's Rows
            // collection is taken.
            if (UgDanhSach.DisplayLayout.Override.HeaderClickAction == HeaderClickAction.SortSingle)
            {
                List<UltraGridRow> list = UgDanhSach.Rows.Cast<UltraGridRow>().ToList();
                if (list.Count() > 0)
                {
                    row = list[list.Count - 1];
                }
                
            }
            else
            {
                // With no active row, or with the add-row active, the last row of band 0 is used.
                // If band 0 is empty, the last row of Rows is used, and null is returned when that
                // is empty too.
                if (UgDanhSach.ActiveRow == null || (UgDanhSach.ActiveRow != null && UgDanhSach.ActiveRow.IsAddRow))
                {
                    if (UgDanhSach.DisplayLayout.Bands[0].Rows.Count > 0)
                    {
                        row = UgDanhSach.DisplayLayout.Bands[0].Rows[UgDanhSach.DisplayLayout.Bands[0].Rows.Count - 1];
                    }
                    else
                    {
                        List<UltraGridRow> listFilter = UgDanhSach.Rows.Cast<UltraGridRow>().ToList();
                        if (listFilter.Count() > 0)
                        {
                            row = listFilter[listFilter.Count - 1];
                        }
                        else
                        {
                            return null;
                        }
                    }
                }
                else
                {
                    // With any other active row, the last row of band 0 is used.
                    row = UgDanhSach.DisplayLayout.Bands[0].Rows[UgDanhSach.DisplayLayout.Bands[0].Rows.Count - 1];
                }
            }
            
            

            // Focus moves to the chosen row in the active cell's column; with no active cell, the
            // row is returned without moving focus.
            if (row != null && UgDanhSach.ActiveCell != null)
            {
                Utils.UIGrid.ChiToiDong(UgDanhSach, row, UgDanhSach.ActiveCell.Column.Index);
            }
            return row;
        }

        #endregion

        #region Tập kết hợp đặt cấu hình cột cho lưới
        /// <summary>
        /// Load câus hình cột 
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Dictionary<int, Dictionary<string, CauHinhCotGrid>> LoadCauHinhGrid()
        {
            // The configuration is built on the first call and cached; later calls return the same
            // dictionary even if GetTeamplate would now return something else.
            if (_cauHinhCotGrid == null)
            {
                _cauHinhCotGrid = new Dictionary<int, Dictionary<string, CauHinhCotGrid>>();
                // Keys are band indexes and values are configuration file paths;
                // Ug_InitializeLayout applies each band in turn and uses MultiBand when there is
                // more than one key.
                foreach (KeyValuePair<int, List<string>> item in GetTeamplate())
                {
                    Dictionary<string, CauHinhCotGrid> grid = null;
                    if (_cauHinhCotGrid.ContainsKey(item.Key))
                    {
                        grid = _cauHinhCotGrid[item.Key];
                    }
                    else
                    {
                        grid = new Dictionary<string, CauHinhCotGrid>();
                        _cauHinhCotGrid.Add(item.Key, grid);
                    }
                    //load các file cấu hình vào 1 grid
                    foreach (string path in item.Value)
                    {
                        // Missing files are skipped silently. For a duplicate KeyCot, the first
                        // file in list order wins: if files A and B both define "HoTen", A's entry
                        // is kept.
                        if (File.Exists(path))
                        {
                            foreach (CauHinhCotGrid ch in JsonUtils.GetFileListObjectJson<CauHinhCotGrid>(path))
                            {
                                if (!grid.ContainsKey(ch.KeyCot))
                                {
                                    grid.Add(ch.KeyCot, ch);
                                }
                            }
                        }
                    }

                }
            }
            return _cauHinhCotGrid;
        }
        #endregion
    }
}
