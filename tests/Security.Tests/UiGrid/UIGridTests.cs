/*
 * Tests the project's grid and combo extension methods on a real UltraGrid bound to three
 * GridRowItem rows. OnForm builds the form on a new STA thread and pumps messages once so the grid
 * lays out. It then runs the test body and rethrows any exception on the test thread after a join
 * of up to 60 seconds. AcceptDialogs answers the save dialog and the message box the export opens.
 * The checks cover column configuration, Excel export read back with NPOI, row deletion with its
 * deleted-ID map, and the combo's default value and display members.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Frm.Utils;
using NPOI.SS.UserModel;
using Xunit;

namespace Security.Tests.UiGrid
{
    /// <summary>
    /// The row type bound to the grid. Its properties become the band's columns ID, Ma, Ten and
    /// Chon, in the order the export header test expects.
    /// </summary>
    public class GridRowItem
    {
        public int ID { get; set; }
        public string Ma { get; set; }
        public string Ten { get; set; }
        public bool Chon { get; set; }
    }

    /// <summary>
    /// Has two string properties and is given no member names, so SetDataSource has to choose Ma as
    /// the value and TenHienThi as the display text.
    /// </summary>
    public class ComboItem
    {
        public string Ma { get; set; }
        public string TenHienThi { get; set; }
    }

    /// <summary>The project's grid and combo helpers (Utils/UIGrid, Utils/UICombo) on a form, run on an STA thread under Xvfb.</summary>
    public class UIGridTests
    {
        private static void OnForm(Action<Form, UltraGrid, BindingList<GridRowItem>> body)
        {
            // The worker thread's exception is stored here and rethrown after the join, because an
            // exception left on that thread would not fail the test.
            Exception error = null;
            var thread = new Thread(() =>
            {
                try
                {
                    var items = new BindingList<GridRowItem>
                    {
                        new GridRowItem { ID = 1, Ma = "A1", Ten = "Nguyễn An", Chon = true },
                        new GridRowItem { ID = 2, Ma = "B2", Ten = "Trần Bình", Chon = false },
                        new GridRowItem { ID = 3, Ma = "C3", Ten = "Lê Cường", Chon = true },
                    };
                    using (var form = new Form { Width = 500, Height = 300 })
                    {
                        var grid = new UltraGrid { Dock = DockStyle.Fill };
                        form.Controls.Add(grid);
                        grid.DataSource = items;
                        form.Show();
                        // A single DoEvents lets the grid create its layout and bands before the
                        // body reads DisplayLayout.
                        Application.DoEvents();
                        body(form, grid, items);
                    }
                }
                catch (Exception e) { error = e; }
            });
            // Windows Forms controls and common dialogs need a single-threaded apartment, which a
            // new thread does not have unless set before Start.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(TimeSpan.FromSeconds(60)), "the form did not finish");
            // The wrapper's message includes the whole inner exception text, so xUnit shows where
            // on the form the failure happened.
            if (error != null) throw new Exception("on the form: " + error, error);
        }

        /// <summary>Accepts each dialog the code opens (the save dialog, then the message box) by its accept button.</summary>
        private static System.Windows.Forms.Timer AcceptDialogs(Form main)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // Every visible form other than the main one is accepted: its AcceptButton is
                // clicked, or, if it has none, it is closed with OK.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => !x.InvokeRequired).ToList())
                    if (f != main && f.Visible)
                    {
                        if (f.AcceptButton != null) f.AcceptButton.PerformClick();
                        else { f.DialogResult = DialogResult.OK; f.Close(); }
                    }
            };
            timer.Start();
            return timer;
        }

        [Fact]
        public void FixGridInTeamplate_SetsCaptionsOrderAndEditingFromTheColumnConfiguration()
        {
            OnForm((form, grid, items) =>
            {
                var config = new Dictionary<string, CauHinhCotGrid>
                {
                    { "Ten", new CauHinhCotGrid { KeyCot = "Ten", TenCot = "Họ tên", ChiDoc = false } },
                    { "Ma", new CauHinhCotGrid { KeyCot = "Ma", TenCot = "Mã", ViTriCot = 1 } },
                    { "KhongCo", new CauHinhCotGrid { KeyCot = "KhongCo", TenCot = "Không có" } },
                };
                // Ma has ViTriCot 1 and Ten has none, giving the captions "Mã - 1" and "Họ tên -
                // 2". KhongCo matches no column. Ma, whose ChiDoc is left at its default, becomes
                // disabled, while Ten, with ChiDoc false, is editable.
                grid.FixGridInTeamplate(config, out string first);
                var cols = grid.DisplayLayout.Bands[0].Columns;
                Assert.Equal("Mã - 1", cols["Ma"].Header.Caption);
                Assert.Equal("Họ tên - 2", cols["Ten"].Header.Caption);
                Assert.Equal(2, cols["Ten"].Header.VisiblePosition);
                Assert.Equal(Activation.Disabled, cols["Ma"].CellActivation);
                Assert.Equal(Activation.AllowEdit, cols["Ten"].CellActivation);
                // ID and the columns the configuration doesn't name are hidden; the first editable column is handed back
                Assert.True(cols["ID"].Hidden && cols["Chon"].Hidden);
                Assert.False(cols["Ma"].Hidden || cols["Ten"].Hidden);
                Assert.Equal("Ten", first);
            });
        }

        [Fact]
        public void ExportDataToExcel_WritesTheGridsRowsToAnXlsThatNpoiReadsBack()
        {
            string path = null;
            OnForm((form, grid, items) =>
            {
                grid.DisplayLayout.Bands[0].Columns["Ten"].Header.Caption = "Họ tên";
                // Disposing the timer through using stops the dialog answering once the export
                // returns the path it wrote.
                using (AcceptDialogs(form)) path = grid.ExportDataToExcel("ds");
            });
            Assert.False(string.IsNullOrEmpty(path));
            try
            {
                using (var stream = File.OpenRead(path))
                {
                    var sheet = WorkbookFactory.Create(stream).GetSheetAt(0);
                    Assert.Equal(new[] { "ID", "Ma", "Họ tên", "Chon" }, Enumerable.Range(0, 4).Select(c => sheet.GetRow(0).GetCell(c).StringCellValue));
                    // Four rows means the header plus the three items. Row 2 is the second item
                    // (ID 2), and column 2 is Ten.
                    Assert.Equal(4, sheet.PhysicalNumberOfRows);
                    Assert.Equal("Trần Bình", sheet.GetRow(2).GetCell(2).StringCellValue);
                    Assert.Equal(3, sheet.GetRow(3).GetCell(0).NumericCellValue);
                    // the project's CellExported handler turns true into "1" and false into an empty cell
                    Assert.Equal("1", sheet.GetRow(1).GetCell(3).StringCellValue);
                    Assert.Equal(string.Empty, sheet.GetRow(2).GetCell(3)?.ToString() ?? string.Empty);
                }
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void DeleteRowGrid_DeletesTheSelectedRowsAndKeepsTheirIds()
        {
            OnForm((form, grid, items) =>
            {
                grid.FixGrid(themDongMoi: true);
                Assert.Equal(3, grid.Rows.Count);
                grid.Rows[1].Selected = true;
                var deleted = new Dictionary<int, List<int>>();
                // deleted is keyed by band index: row index 1, which has ID 2, is removed and its
                // ID recorded under key 0.
                grid.DeleteRowGrid(deleted, "Ten");
                Assert.Equal(new[] { 1, 3 }, items.Select(i => i.ID));
                Assert.Equal(new List<int> { 2 }, deleted[0]);
                Assert.Equal(2, grid.Rows.Count);
                // After the middle row is deleted, the active row is expected at index 1, which is
                // now the item with ID 3.
                Assert.Equal(1, grid.ActiveRow.Index);
            });
        }

        [Fact]
        public void ComboSetDataSource_WithoutMemberNames_TakesTheCodeAsValueAndShowsTheName()
        {
            OnForm((form, grid, items) =>
            {
                var combo = new UltraComboEditor();
                form.Controls.Add(combo);
                // Empty value and display member names leave the choice to SetDataSource; the
                // assertions expect Ma as the value and TenHienThi as the text.
                combo.SetDataSource(new List<ComboItem> { new ComboItem { Ma = "01", TenHienThi = "Thành phố Hà Nội" } }, "", "");
                combo.SelectedIndex = 0;
                Assert.Equal("01", combo.Value);
                Assert.Equal("Thành phố Hà Nội", combo.Text);
            });
        }
    }
}
