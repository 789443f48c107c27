/*
 * Checks the required header boxes and every member row of jN1WTirHJl. Each missing value is
 * marked with a highlight, and the method returns true when anything is missing. The header and
 * grid checks both run on every call, so all problems are shown at once. Cells that now hold a
 * value lose their highlight and clean rows have their colour reset, so the marks always match the
 * current data.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Utils;
using JALRERO.Utils.Common;
using FX.Core;
using FX.Utils.ClientControlCommon;
using Infragistics.Win.UltraWinEditors;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.TK1_TS;
using System.Linq.Expressions;
using JALRERO.Frm.Utils;

namespace JALRERO.Frm.ModuleNhanSu
{
    public partial class UcPhuLuc595 : UserControl
    {
        /// <summary>
        /// Returns true on error, not on success, so a caller should proceed only on false. An
        /// exception during the grid pass is shown and also counts as an error.
        /// </summary>
        public bool ValidateData()
        {
            bool hasError = false;

            // The header checks use each box's Text, and all four boxes are required.
            if (string.IsNullOrEmpty(tHeW1yhoqJ.Text))
            {
                Highlight.SetHighlight(tHeW1yhoqJ, tbqWCUXMiN, "Required field");
                hasError = true;
            }

            if (string.IsNullOrEmpty(otcWBPn3kG.Text))
            {
                Highlight.SetHighlight(otcWBPn3kG, tbqWCUXMiN, "Required field");
                hasError = true;
            }

            if (string.IsNullOrEmpty(WFsWY95Rf4.Text))
            {
                Highlight.SetHighlight(WFsWY95Rf4, tbqWCUXMiN, "Required field");
                hasError = true;
            }

            if (string.IsNullOrEmpty(YUeW9cxang.Text))
            {
                Highlight.SetHighlight(YUeW9cxang, tbqWCUXMiN, "Required field");
                hasError = true;
            }

            // This clearing happens only when the header has no error, and it runs before the grid
            // pass, so the highlights the grid pass sets below stay in place.
            if (!hasError)
                Highlight.ClearHighlight();

            Utils.UIGrid.RefreshData(jN1WTirHJl, false);

            try
            {
                //validate grid
                foreach (UltraGridRow row in jN1WTirHJl.Rows)
                {
                    // Each row's bound object must be a TK1TS_ThanhVien_595; any other type throws
                    // and ends up in the catch below.
                    var rel = (TK1TS_ThanhVien_595)row.ListObject;
                    bool rowError = false;

                    // Họ tên
                    if (string.IsNullOrEmpty(rel.HoTen))
                    {
                        // Each required field either sets or removes its own highlight, so a
                        // corrected cell loses its mark on the next call. NguoiThamGia is nullable
                        // and is tested with HasValue instead of as a string.
                        rowError = true;
                        Highlight.SetHighlight(jN1WTirHJl, row.Cells[oZfWG90cxP.NameProperty(p => p.HoTen)], "Required value");
                    }
                    else
                        Highlight.RemoveHighlight(jN1WTirHJl, row.Cells[oZfWG90cxP.NameProperty(p => p.HoTen)]);

                    // Ngay sinh
                    if (string.IsNullOrEmpty(rel.NgaySinh))
                    {
                        rowError = true;
                        Highlight.SetHighlight(jN1WTirHJl, row.Cells[oZfWG90cxP.NameProperty(p => p.NgaySinh)], "Required value");
                    }
                    else
                        Highlight.RemoveHighlight(jN1WTirHJl, row.Cells[oZfWG90cxP.NameProperty(p => p.NgaySinh)]);

                    // Ma tinh
                    if (string.IsNullOrEmpty(rel.Matinh_KS))
                    {
                        rowError = true;
                        Highlight.SetHighlight(jN1WTirHJl, row.Cells[oZfWG90cxP.NameProperty(p => p.Matinh_KS)], "Required value");
                    }
                    else
                        Highlight.RemoveHighlight(jN1WTirHJl, row.Cells[oZfWG90cxP.NameProperty(p => p.Matinh_KS)]);

                    // Ma huyen
                    if (string.IsNullOrEmpty(rel.Mahuyen_KS))
                    {
                        rowError = true;
                        Highlight.SetHighlight(jN1WTirHJl, row.Cells[oZfWG90cxP.NameProperty(p => p.Mahuyen_KS)], "Required value");
                    }
                    else
                        Highlight.RemoveHighlight(jN1WTirHJl, row.Cells[oZfWG90cxP.NameProperty(p => p.Mahuyen_KS)]);

                    // Ma xa
                    if (string.IsNullOrEmpty(rel.Maxa_KS))
                    {
                        rowError = true;
                        Highlight.SetHighlight(jN1WTirHJl, row.Cells[oZfWG90cxP.NameProperty(p => p.Maxa_KS)], "Required value");
                    }
                    else
                        Highlight.RemoveHighlight(jN1WTirHJl, row.Cells[oZfWG90cxP.NameProperty(p => p.Maxa_KS)]);

                    // moi quan hệ với HN
                    if (string.IsNullOrEmpty(rel.MoiQuanHe))
                    {
                        rowError = true;
                        Highlight.SetHighlight(jN1WTirHJl, row.Cells[oZfWG90cxP.NameProperty(p => p.MoiQuanHe)], "Required value");
                    }
                    else
                        Highlight.RemoveHighlight(jN1WTirHJl, row.Cells[oZfWG90cxP.NameProperty(p => p.MoiQuanHe)]);

                    // la nguoi tham gia
                    if (!rel.NguoiThamGia.HasValue)
                    {
                        rowError = true;
                        Highlight.SetHighlight(jN1WTirHJl, row.Cells[oZfWG90cxP.NameProperty(p => p.NguoiThamGia)], "Required value");
                    }
                    else
                        Highlight.RemoveHighlight(jN1WTirHJl, row.Cells[oZfWG90cxP.NameProperty(p => p.NguoiThamGia)]);

                    if (rowError)
                    {
                        hasError = true;
                        // A row with any missing field gets a light orange background (244, 176,
                        // 132). A row with no missing fields has its appearance reset.
                        row.Appearance.BackColor = Color.FromArgb(244, 176, 132);
                    }
                    else
                        row.Appearance.Reset();
                }

                return hasError;
            }
            catch (Exception ew)
            {
                ShowLogWinForm.ShowException_MessageBox(ew, false, "");
                return true;
            }
        }
    }
}
