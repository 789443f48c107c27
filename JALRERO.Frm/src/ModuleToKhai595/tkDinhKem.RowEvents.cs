/*
 * Sets or clears each row's view and delete icons as the grid initializes the row, based on the
 * extension of the file path stored in it. Rows in a band without a DuongDanFile or chon column
 * are skipped. Exceptions are shown in a message box.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Core595.Domain;

namespace JALRERO.Frm.ModuleToKhai595 {
    public partial class tkDinhKem : UcBase595 {

        protected override void InitializeRow(object sender, InitializeRowEventArgs e)
        {
            string STTTLHS = null;
            try
            {
                if (e.Row.Band.Columns.Exists(_mapping.NameProperty(x => x.DuongDanFile))
                    && e.Row.Band.Columns.Exists(_mapping.NameProperty(x => x.chon)))
                {
                    // A re-initialized row only loses both icons; the path check below runs only
                    // when the row is first initialized.
                    if (e.ReInitialize)
                    {
                        e.Row.Cells[_mapping.NameProperty(x => x.xem)].Appearance.Image = null;
                        e.Row.Cells[_mapping.NameProperty(x => x.xoa_file)].Appearance.Image = null;
                    }
                    else if (e.Row.Cells[_mapping.NameProperty(x => x.DuongDanFile)].Value != DBNull.Value
                        && e.Row.Cells[_mapping.NameProperty(x => x.DuongDanFile)].Value != null
                        && File.Exists(e.Row.Cells[_mapping.NameProperty(x => x.DuongDanFile)].Value.ToString()))
                    {
                        // Comparisons use the lowered extension, so 'scan.PDF' matches .pdf. For
                        // example, 'a.JPG' lowers to '.jpg', which is not .pdf, .docx or .xlsx but
                        // is in ListFile, so it gets XXem2's image.
                        STTTLHS = Path.GetExtension(e.Row.Cells[_mapping.NameProperty(x => x.DuongDanFile)].Value.ToString());
                        if (STTTLHS.ToLower() == Constant595.TK06)
                        {
                            e.Row.Cells[_mapping.NameProperty(x => x.xem)].Appearance.Image = C6Xem();
                        }
                        else if (STTTLHS.ToLower() == Constant595.TK07)
                        {
                            e.Row.Cells[_mapping.NameProperty(x => x.xem)].Appearance.Image = C7Xem();
                        }
                        else if (STTTLHS.ToLower() == Constant595.BBGNSDHD)
                        {
                            e.Row.Cells[_mapping.NameProperty(x => x.xem)].Appearance.Image = BBGNSDHDXem();
                        }
                        else if (Constant595.ListFile.Split('|').Contains(STTTLHS.ToLower()))
                        {
                            e.Row.Cells[_mapping.NameProperty(x => x.xem)].Appearance.Image = XXem2();
                        }
                        // Any existing file gets the centered delete icon, whatever its extension.
                        e.Row.Cells[_mapping.NameProperty(x => x.xoa_file)].Appearance.Image = C6DeleteX();
                        e.Row.Cells[_mapping.NameProperty(x => x.xoa_file)].Appearance.TextHAlign = HAlign.Center;
                        e.Row.Cells[_mapping.NameProperty(x => x.xoa_file)].Appearance.TextVAlign = VAlign.Middle;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }
        protected override void AfterExitEditMode(object sender, EventArgs e)
        {
        }
    }
}
