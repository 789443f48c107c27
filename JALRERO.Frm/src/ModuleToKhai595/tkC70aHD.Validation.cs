/*
 * Checks the C70a-HD grid and header fields before saving and returns true when anything is
 * invalid. It first commits pending grid edits. For each row it then combines the configured row
 * check, cells required by the row's form code (Mau) and benefit type (LoaiCheDo), required cells
 * the user can still edit, and validation by the detail dialogs attached to columns. Failing rows
 * are highlighted and passing rows cleared. The three header text boxes are checked only when the
 * grid has rows, and any exception is logged and counted as an error.
 */
using JALRERO.Core595;
using JALRERO.Core595.Domain.C70aHD;
using JALRERO.Core595.Model;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;
using JALRERO.Frm;
using Infragistics.Win.UltraWinEditors;
using JALRERO.Data;
using JALRERO.Data.Validate;
using JALRERO.Utils;
using JALRERO.Enum;
using System.Reflection;
using System.Linq.Expressions;
using System.Windows.Forms;
using NHibernate.SqlCommand;
using System.Runtime.CompilerServices;
using JALRERO.Frm.ModuleToKhai595.HoSoHuongCheDo;
using System.Data.SQLite;

namespace JALRERO.Frm.ModuleToKhai595
{
    public partial class tkC70aHD : UcBase595
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool ValidateData()
        {
            // Commits the cell being edited to its bound object first, so the checks below see the
            // latest values.
            ugDanhSach.UpdateData();

            var hasError = false;
            try
            {
                // Header boxes paired with their input kind; they are checked after the row loop,
                // and only when the grid has rows.
                var inputTypeValidates = new Dictionary<System.Windows.Forms.Control, InputType>
                {
                    {txtThongTin1, InputType.SOSTOKGIAMDINH},
                    {txtThongTin2, InputType.SOSTOKGIAMDINH},
                    {txtThongTin3, InputType.SOSTOKGIAMDINH},
                };

                foreach (UltraGridRow uRow in ugDanhSach.Rows)
                {
                    var rowError = false;
                    // A true result marks the row as failing its configured checks; it is combined
                    // with the other error flags at the end of the row.
                    var validConfig = ValidateToRow<C70aHD_595, C70aHD_595_Model>(uRow);
                    var coreEntity = uRow.GetCoreEntity<C70aHD_595_Model>();

                    // Forms 4, 9B and 9C, and forms 10C, 10D and 11A, all require the doctor's
                    // from and to dates. Using |= keeps every check running, so every empty cell
                    // gets marked, not just the first.
                    switch (coreEntity.Mau)
                    {
                        case "4":
                        case "9B":
                        case "9C":
                            rowError |= CheckCellError(uRow.Cells[_property_C70aHD_595_Model.NameProperty(p => p.TuNgayBacSi)]);
                            rowError |= CheckCellError(uRow.Cells[_property_C70aHD_595_Model.NameProperty(p => p.DenNgayBacSi)]);
                            break;
                        case "10C":
                        case "10D":
                        case "11A":
                            rowError |= CheckCellError(uRow.Cells[_property_C70aHD_595_Model.NameProperty(p => p.TuNgayBacSi)]);
                            rowError |= CheckCellError(uRow.Cells[_property_C70aHD_595_Model.NameProperty(p => p.DenNgayBacSi)]);
                            break;
                    }

                    // LoaiCheDo is held as text, so the comparison is against "2". That type
                    // requires the supplementary round, the explanation and the reason.
                    if (coreEntity.LoaiCheDo == 2.ToString())
                    {
                        rowError |= CheckCellError(uRow.Cells[_property_C70aHD_595_Model.NameProperty(p => p.DotBoSung)]);
                        rowError |= CheckCellError(uRow.Cells[_property_C70aHD_595_Model.NameProperty(p => p.DienGiaiNoiDung)]);
                        rowError |= CheckCellError(uRow.Cells[_property_C70aHD_595_Model.NameProperty(p => p.LyDo)]);
                    }

                    // Under type "1", only forms 1B, 2B, 3B and 7B require the unit's proposed day
                    // count and date range.
                    if (coreEntity.LoaiCheDo == 1.ToString())
                    {
                        switch (coreEntity.Mau)
                        {
                            case "1B":
                            case "2B":
                            case "3B":
                            case "7B":
                                rowError |= CheckCellError(uRow.Cells[_property_C70aHD_595_Model.NameProperty(p => p.SoNgayDonViDeNghi)]);
                                rowError |= CheckCellError(uRow.Cells[_property_C70aHD_595_Model.NameProperty(p => p.TuNgayDonViDeNghi)]);
                                rowError |= CheckCellError(uRow.Cells[_property_C70aHD_595_Model.NameProperty(p => p.DenNgayDonViDeNghi)]);
                                break;
                        }
                    }

                    // These four cells count as required only while editable. ValidateCell passes
                    // disabled cells, such as those ValueListToRowByActive locks for the row's
                    // benefit group. When LoaiCheDo is "2", DotBoSung can be marked by both
                    // checks.
                    rowError |= !ValidateCell(uRow.Cells[_property_C70aHD_595_Model.NameProperty(p => p.DotBoSung)], "Đợt bổ sung", required: true);
                    rowError |= !ValidateCell(uRow.Cells[_property_C70aHD_595_Model.NameProperty(p => p.DuyetSai)], "Duyệt sai", required: true);
                    rowError |= !ValidateCell(uRow.Cells[_property_C70aHD_595_Model.NameProperty(p => p.NgayNghiTuan)], "Ngày nghỉ tuần", required: true);
                    rowError |= !ValidateCell(uRow.Cells[_property_C70aHD_595_Model.NameProperty(p => p.ThoiDiemTinh)], "Thời điểm tính", required: true);

                    var coreEntity2 = uRow.GetCoreEntity<C70aHD_595_Model>();
                    var dialogError = false;
                    // Only the named dialog columns can set hasDialog, and only when the row
                    // already holds content for them. The GCS, GKSTL and GRV lists count as
                    // content only when non-empty.
                    foreach (UltraGridCell cell in uRow.Cells)
                    {
                        var hasDialog = false;
                        var key = cell.Column.Key;

                        if (coreEntity2.GCN2 != null && key == _property_C70aHD_595_Model.NameProperty(p => p.GCN2))
                        {
                            hasDialog = true;
                        }
                        if (coreEntity2.GCS_NoiDung_595 != null && coreEntity2.GCS_NoiDung_595.Count > 0 && key == _property_C70aHD_595_Model.NameProperty(p => p.GCS))
                        {
                            hasDialog = true;
                        }
                        if (coreEntity2.GDYK != null && key == _property_C70aHD_595_Model.NameProperty(p => p.GDYK))
                        {
                            hasDialog = true;
                        }
                        if (coreEntity2.GKSTL_NoiDung_595 != null && coreEntity2.GKSTL_NoiDung_595.Count > 0 && key == _property_C70aHD_595_Model.NameProperty(p => p.GKSTL))
                        {
                            hasDialog = true;
                        }
                        if (coreEntity2.TDGDT != null && key == _property_C70aHD_595_Model.NameProperty(p => p.TDGDT))
                        {
                            hasDialog = true;
                        }
                        if (coreEntity2.NNC != null && key == _property_C70aHD_595_Model.NameProperty(p => p.NNC))
                        {
                            hasDialog = true;
                        }
                        if (coreEntity2.TTBA != null && key == _property_C70aHD_595_Model.NameProperty(p => p.TTBA))
                        {
                            hasDialog = true;
                        }
                        if (coreEntity2.TTMTH != null && key == _property_C70aHD_595_Model.NameProperty(p => p.TTMTH))
                        {
                            hasDialog = true;
                        }
                        if (coreEntity2.XNDT != null && key == _property_C70aHD_595_Model.NameProperty(p => p.XNDT))
                        {
                            hasDialog = true;
                        }
                        if (coreEntity2.GRV_NoiDung_595 != null && coreEntity2.GRV_NoiDung_595.Count > 0 && key == _property_C70aHD_595_Model.NameProperty(p => p.GRV))
                        {
                            hasDialog = true;
                        }
                        if (coreEntity2.GKTTL != null && key == _property_C70aHD_595_Model.NameProperty(p => p.GKTTL))
                        {
                            hasDialog = true;
                        }

                        // The column Tag names the namespace of the dialog classes. Each type
                        // there whose direct base is FormDialogBase is built with the row object
                        // and asked to validate. A true result turns the cell red and fails the
                        // row; false turns it white.
                        if (cell.Column.Tag != null & hasDialog)
                        {
                            var dialogNamespace = cell.Column.Tag.ToString();
                            var types = GetTypesInNamespace(Assembly.GetExecutingAssembly(), dialogNamespace);
                            for (var i = 0; i < types.Length; i++)
                            {
                                if (types[i].BaseType != typeof(FormDialogBase))
                                {
                                    continue;
                                }

                                // The dialog type needs a constructor taking the row model; here
                                // it is never shown, only checked and then disposed.
                                var dialog = (FormDialogBase)Activator.CreateInstance(types[i], new object[] { coreEntity2 });
                                if (dialog.ValidateData())
                                {
                                    dialogError = true;
                                    cell.Appearance.BackColor = Color.Red;
                                }
                                else
                                {
                                    cell.Appearance.BackColor = Color.White;
                                }
                                dialog.Dispose();
                            }
                        }

                        // This runs once per cell. All three flags only ever turn true within a
                        // row, so the state left after the last cell reflects the whole row.
                        if (validConfig | rowError | dialogError)
                        {
                            hasError = true;
                            Highlight.HighlightGrid_Row(UgDanhSach, uRow, "Dữ liệu dòng không hợp lệ");
                        }
                        else
                        {
                            Highlight.HighlightGrid_RowClear(UgDanhSach, uRow);
                        }
                    }
                }

                if (ugDanhSach.Rows.Count > 0)
                {
                    // The non-short-circuit | makes Highlight.TextBox always run and mark its
                    // fields, even when rows already failed.
                    hasError = Highlight.TextBox(inputTypeValidates, true) | hasError;
                }
            }
            catch (Exception ex)
            {
                // An exception is logged and reported as invalid by returning true.
                LogFile.LogExceptionToFile(ex, LogFileType.Error, string.Empty);
                return true;
            }

            return hasError;
        }
    }
}
