/*
 * Handles button clicks in the attachments grid by the clicked column's key. The pick column
 * copies a chosen file into the attachments folder and fills the row. The detail column only flags
 * the row, the view column opens the stored copy, and the delete column clears the row's path.
 * Column keys come from _mapping.NameProperty, so each branch matches a model property name.
 * Branches that do not return early end in a grid refresh, and any exception is shown in a message
 * box instead of leaving the grid event.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using FX.Core;
using System.Linq;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using JALRERO.Frm.Utils;
using System.IO;
using Newtonsoft.Json;
using JALRERO.Core595.Domain;
using JALRERO.Enum;
using JALRERO.Core595.Domain.D01_TS;
using JALRERO.Utils;
using LORSANIA.Data;
using JALRERO.Mapping595;
using JALRERO.ListOfItems;
using JALRERO.Frm.ModuleToKhai;
using JALRERO.Core;
using NHibernate.Linq;

namespace JALRERO.Frm.ModuleToKhai595
{
    public partial class tkDinhKem : UcBase595
    {
        /// <summary>
        /// The shown wiring attaches this to ugDanhSach.ClickCellButton in InitializeComponent,
        /// which is why sender can be cast to UltraGrid on the first line.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        protected void OnClickCellButton(object sender, CellEventArgs e)
        {

            try
            {
                UltraGrid grid = (UltraGrid)sender;

                // A click that reaches no cell has nothing to act on; returning here also skips
                // the refresh at the end.
                if (e.Cell == null)
                {
                    return;
                }

                var key = e.Cell.Column.Key;
                if (key == _mapping.NameProperty(x => x.chon))
                {
                    // FilterDoc ends in '|', so appending the Office and All Files entries yields
                    // one valid filter string. A file picked under All Files must still pass the
                    // extension check below.
                    using (OpenFileDialog fdl = new OpenFileDialog()
                    {
                        RestoreDirectory = true,
                        InitialDirectory = folderPathSaveFileDinhKem,
                        Filter = FilterDoc + "Office Files (*.doc;*.docx;*.xls;*.xlsx)|*.doc;*.docx;*.xls;*.xlsx|All Files(*.*)|*.*",
                        Multiselect = false,
                        CheckFileExists = true,
                        CheckPathExists = true
                    })
                    if (fdl.ShowDialog() == DialogResult.OK)
                    {
                        string fileGoc = fdl.FileName;

                        // SafeFileName has no folder part, so only the name and extension count: a
                        // 51-character name is refused before anything is copied, however short
                        // its folder is.
                        if (fdl.SafeFileName != null && fdl.SafeFileName.Length > 50)
                        {
                            ZMessageNotify.OkWarning("Tên file đính kèm không được dài quá 50 ký tự", "Thông báo");
                            return;
                        }

                        // The whole path is lowered before matching, so 'SCAN.PDF' passes. A file
                        // whose extension is not listed is not attached, and no message is shown.
                        var liextfile = ".jpg|.jpeg|.png|.jpge|.bmp|.ico|.pdf|.doc|.docx|.xls|.xlsx|.sig".Split(new char[] { '|' }).ToList();
                        if (liextfile.Any() && liextfile.Any(x => fileGoc.ToLower().EndsWith(x)))
                        {
                            // The limit is decimal: 50 * 1000 * 1000 is 50,000,000 bytes, so a
                            // 50,000,001-byte file is stopped and nothing is copied.
                            if ((new FileInfo(fdl.FileName)).Length > 50 * 1000 * 1000) // kích thuoc file 50 MB
                            {
                                ZMessageNotify.OkStop("Kích thước file đính kèm phải nhỏ hơn 50MB", "Thông báo");
                            }
                            else
                            {
                                // The folder is created on first use so the copy below has
                                // somewhere to go.
                                if (!Directory.Exists(folderPathSaveFileDinhKem))
                                {
                                    Directory.CreateDirectory(folderPathSaveFileDinhKem);

                                }

                                string tenFile = "DinhKem_" + Path.GetFileName(fdl.FileName);
                                string DuongDanFileDinhKem = Path.Combine(folderPathSaveFileDinhKem, tenFile);
                                // a file of the same name attached before (from another folder) is kept: this copy takes the next free number
                                for (int so = 1; File.Exists(DuongDanFileDinhKem); so++)
                                {
                                    tenFile = "DinhKem_" + so + "_" + Path.GetFileName(fdl.FileName);
                                    DuongDanFileDinhKem = Path.Combine(folderPathSaveFileDinhKem, tenFile);
                                }

                                // overwrite is true, but the loop above has already picked a name
                                // that no file holds.
                                File.Copy(fileGoc, DuongDanFileDinhKem, true);
                                // The row is changed only if the copy is found on disk; otherwise
                                // it stays as it was and an error is shown.
                                if (File.Exists(DuongDanFileDinhKem))
                                {
                                    var ext = Path.GetExtension(fdl.FileName);
                                    e.Cell.Row.Cells[_mapping.NameProperty(x => x.DuongDanFile)].Value = DuongDanFileDinhKem;
                                    e.Cell.Row.Cells[_mapping.NameProperty(x => x.TenLoaiVanBan)].Value = tenFile.Replace(ext, "");

                                    // The icon is chosen from the lowered extension. .doc, .xls,
                                    // .ico and .sig match no case, so the view cell keeps whatever
                                    // image it had.
                                    var extLower = ext.ToLower();
                                    var cellXem = e.Cell.Row.Cells[_mapping.NameProperty(x => x.xem)];
                                    switch (extLower)
                                    {
                                        case ".jpg":
                                        case ".png":
                                        case ".jpge":
                                        case ".jpeg":
                                        case ".bmp":
                                            cellXem.Appearance.Image = Properties.Resources.image_file;
                                            break;
                                        case ".pdf":
                                            cellXem.Appearance.Image = Properties.Resources.pdf_file;
                                            break;
                                        case ".docx":
                                            cellXem.Appearance.Image = Properties.Resources.word_file;
                                            break;
                                        case ".xlsx":
                                            cellXem.Appearance.Image = Properties.Resources.excel_file;
                                            break;
                                    }

                                    // Every attached file gets the delete icon, and both icons are
                                    // made fully opaque.
                                    var cellXoaFile = e.Cell.Row.Cells[_mapping.NameProperty(x => x.xoa_file)];
                                    cellXoaFile.Appearance.Image = Properties.Resources.delete_file;
                                    cellXem.Appearance.ImageAlpha = Alpha.Opaque;
                                    cellXoaFile.Appearance.ImageAlpha = Alpha.Opaque;
                                    // Sets da_sua to true, the same flag the chon_detail branch
                                    // sets.
                                    e.Cell.Row.Cells[_mapping.NameProperty(x => x.da_sua)].Value = true;
                                    // This value replaces the one written above. For
                                    // C:\docs\report.pdf stored as DinhKem_1_report.pdf, the cell
                                    // ends up as 'report', not 'DinhKem_1_report'.
                                    e.Cell.Row.Cells[_mapping.NameProperty(x => x.TenLoaiVanBan)].Value = Path.GetFileNameWithoutExtension(fdl.FileName);
                                }
                                else
                                {
                                    ZMessageNotify.OkError("Đính kèm file không thành công", "Thông báo");
                                }
                            }
                        }
                    }
                }
                else if (key == _mapping.NameProperty(x => x.chon_detail))
                {
                    e.Cell.Row.Cells[_mapping.NameProperty(x => x.da_sua)].Value = true;
                }
                else if (key == _mapping.NameProperty(x => x.xem))
                {
                    var cellDuongDan = grid.Rows[e.Cell.Row.Index].Cells[_mapping.NameProperty(x => x.DuongDanFile)];
                    if (cellDuongDan.Value != null)
                    {
                        // Process.Start with a file path opens it in the program the shell
                        // associates with its extension. A path whose file no longer exists gets a
                        // notice instead.
                        if (File.Exists(Convert.ToString(cellDuongDan.Value)))
                        {
                            string fileMo = (string)cellDuongDan.Value ?? "";
                            Process.Start(fileMo);
                        }
                        else
                        {
                            ZMessageNotify.OkInformation("File đính kèm không tồn tại", "Thông báo");
                        }
                    }
                    else
                    {
                        ZMessageNotify.OkInformation("Chưa có file đính kèm", "Thông báo");
                    }
                }
                else if (key == _mapping.NameProperty(x => x.xoa_file))
                {
                    // duongDan stays empty when the cell holds null, so a row that never had a
                    // file ends in the 'nothing to delete' notice.
                    string duongDan = string.Empty;
                    if (e.Cell.Row.Cells[_mapping.NameProperty(x => x.DuongDanFile)].Value != null)
                    {
                        duongDan = e.Cell.Row.Cells[_mapping.NameProperty(x => x.DuongDanFile)].Value.ToString();
                    }

                    if (!string.IsNullOrEmpty(duongDan))
                    {
                        // Only the path and the view icon are cleared. The copy in the attachments
                        // folder stays on disk, and the delete cell keeps its image.
                        e.Cell.Row.Cells[_mapping.NameProperty(x => x.DuongDanFile)].Value = string.Empty;
                        e.Cell.Row.Cells[_mapping.NameProperty(x => x.xem)].Appearance.Image = null;
                        new frmShowQuickMessage("Đã xóa file đính kèm").Show(this);
                    }
                    else
                    {
                        ZMessageNotify.OkInformation("Không có file đính kèm để xóa", "Thông báo");
                    }
                }

                // Runs after every branch that did not return early, including a cancelled dialog
                // or a failed check, so the grid redraws the cells set above.
                JALRERO.Frm.Utils.UIGrid.RefreshData(grid, false);
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }

    }
}
