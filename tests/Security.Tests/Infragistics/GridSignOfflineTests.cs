extern alias SignOffline;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using SignOffline::JALRERO.SignOffline;
using Xunit;

namespace Security.Tests.InfragisticsGrid
{
    public class HoSoRow
    {
        public string MaHoSo { get; set; }
        public string TenHoSo { get; set; }
        public int SoTo { get; set; }
        public string GhiChu { get; set; }
    }

    /// <summary>The offline signer's grid helpers (SignOffline/UIGrid) on a grid shown in a form under Xvfb.</summary>
    public class GridSignOfflineTests
    {
        private static void OnForm(int rowCount, Action<UltraGrid, BindingList<HoSoRow>> body)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                try
                {
                    var items = new BindingList<HoSoRow>(Enumerable.Range(1, rowCount)
                        .Select(i => new HoSoRow { MaHoSo = "HS" + i, TenHoSo = "Hồ sơ " + i, SoTo = i % 3, GhiChu = "" }).ToList());
                    using (var form = new Form { Width = 640, Height = 400 })
                    {
                        var grid = new UltraGrid { Dock = DockStyle.Fill };
                        form.Controls.Add(grid);
                        grid.DataSource = items;
                        form.Show();
                        Application.DoEvents();
                        body(grid, items);
                    }
                }
                catch (Exception e) { error = e; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(TimeSpan.FromSeconds(60)), "the form did not finish");
            if (error != null) throw new Exception("on the form: " + error.Message, error);
        }

        private static CauHinhCotGrid Cot(string key, string ten, int viTri, bool chiDoc = false, bool ghim = false) =>
            new CauHinhCotGrid { KeyCot = key, TenCot = ten, ViTriCot = viTri, ChiDoc = chiDoc, GhimCot = ghim, DoDai = 120, DoDaiNhoNhat = -1, DoDaiLonNhat = -1 };

        [Fact]
        public void FixGridInTeamplate_ShowsTheConfiguredColumnsInOrderOverTheRows()
        {
            OnForm(12, (grid, items) =>
            {
                var cauHinh = new[] { Cot("TenHoSo", "Tên hồ sơ", 1), Cot("MaHoSo", "Mã", 2, chiDoc: true, ghim: true), Cot("SoTo", "Số tờ", -1) }
                    .ToDictionary(c => c.KeyCot);
                grid.FixGrid(false, false);
                grid.FixGridInTeamplate(cauHinh, out string first, true, 0);
                Application.DoEvents();

                var band = grid.DisplayLayout.Bands[0];
                Assert.True(band.Columns["GhiChu"].Hidden);
                Assert.Equal(Activation.Disabled, band.Columns["MaHoSo"].CellActivation);
                Assert.Equal("TenHoSo", first);
                Assert.StartsWith("Số tờ", band.Columns["SoTo"].Header.Caption);
                // on screen: the pinned column first, then the configured order, over all the rows
                var view = grid.Controls.OfType<DataGridView>().First();
                Assert.Equal(new[] { "MaHoSo", "TenHoSo", "SoTo" }, view.Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
                Assert.True(view.Columns[0].Frozen);
                Assert.Equal(items.Count, view.RowCount);
                Assert.Equal("Hồ sơ 7", view.Rows[6].Cells[1].FormattedValue);
            });
        }

        [Fact]
        public void ChiToiDong_ActivatesTheCellMovesBelowAndScrollsTheRowIntoView()
        {
            OnForm(60, (grid, items) =>
            {
                grid.FixGrid(false, false);
                grid.Rows[2].Selected = true;
                grid.ChiToiDong(40, 1);
                Application.DoEvents();

                Assert.Empty(grid.Selected.Rows);
                Assert.Equal(41, grid.ActiveCell.Row.Index);
                Assert.Equal("TenHoSo", grid.ActiveCell.Column.Key);
                var view = grid.Controls.OfType<DataGridView>().First();
                Assert.InRange(view.FirstDisplayedScrollingRowIndex, 1, 41);

                // at the last row there is no cell below: the row stays active
                grid.ChiToiDong(59, 1);
                Assert.Equal(59, grid.ActiveRow.Index);
            });
        }
    }
}
