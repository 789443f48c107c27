/*
 * Sets up the columns of the transaction history grid ugDanhSach each time the grid raises
 * InitializeLayout. Band 0 is first built from a stored column template keyed by Config.UG_ID plus
 * "_Band0", then adjusted per user. Admins, and non-admins with an empty
 * ThongTin.GlobalInfo.MaTinh who are not on the old HN view, get a child band 1 of attached files
 * with a download button. Some of them also get a send button on chi_tiet. Every user then gets a
 * text editor with two buttons on the ky_ke_khai column and an export button in xuat_file, and all
 * columns are finally auto-fitted.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Frm;
using Library;
using JALRERO.Utils.Core;
using JALRERO.Utils.Security;
using JALRERO.Frm.ModuleCapCaoC12;
using JALRERO.Utils.View;
using JALRERO.Utils.Xls;
using JALRERO.Utils.Sign;
using JALRERO.Utils.Core.ExcelInterop;
using JALRERO.Utils.XML;
using NPOI.SS.UserModel;
using JALRERO.Utils.Crypt;
using JALRERO.Utils.KetNoiHaNoi;

namespace JALRERO.Frm.ModuleKetXuat
{
    public partial class FLichSuGiaoDich : UserControl
    {
        /// <summary>
        /// Handler for the grid's InitializeLayout event; every column it touches is looked up by
        /// the property name returned from NameProperty, so those names must match the bound data.
        /// </summary>
        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            string ketQua;
            JALRERO.Frm.Utils.UIGrid.FixGrid(ugDanhSach, false, false);

            // cau hinh cot cho grid
            this.dicBand0 = GetList.LoadCauHinhGrid(Config.UG_ID + "_Band0");
            UltraGridBand band = e.Layout.Bands[0];
            // Applies the band 0 template kept in dicBand0; the last argument picks the band,
            // matching the 1 passed later for the child band.
            JALRERO.Frm.Utils.UIGrid.FixGridInTeamplate(ugDanhSach, this.dicBand0, out ketQua, true, 0);

            // The row number column sizes to the widest value among all rows in the band and can
            // be filtered.
            UltraGridColumn colStt = band.Columns[this.propGiaoDich.NameProperty(x => x.stt)];
            colStt.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            colStt.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;

            // The admin check runs first, so an admin never reaches the MaTinh branch even when
            // MaTinh is empty.
            if (ThongTin.GlobalInfo.IsAdmin)
            {
                ColumnsCollection columns = band.Columns;
                // chi_tiet becomes an always-shown, non-editable send button; width, MinWidth and
                // MaxWidth are all 60, which pins it at 60 pixels.
                UltraGridColumn column3 = columns[this.propGiaoDich.NameProperty(x => x.chi_tiet)];
                column3.Style = ColumnStyle.Button;
                column3.CellAppearance.Image = null;
                column3.ButtonDisplayStyle = ButtonDisplayStyle.Always;
                column3.CellActivation = Activation.NoEdit;
                column3.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                column3.CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                column3.CellAppearance.Image = global::JALRERO.Frm.Properties.Resources.send;
                column3.Header.Caption = mdm_NgonNgu.NgonNgu("JALRERO.Frm.ModuleKetXuat.FLichSuGiaoDich.GuiQD3176", 0);
                column3.Width = 60;
                column3.MinWidth = 60;
                column3.MaxWidth = 60;
                column3.Hidden = false;

                // For admins the overall status and file number columns are hidden.
                UltraGridColumn uCol = columns[this.propGiaoDich.NameProperty(x => x.tinh_trang_chung)];
                uCol.Hidden = true;
                columns[this.propGiaoDich.NameProperty(x => x.so_ho_so)].Hidden = true;
                // Lets long error text in ten_loi wrap over several lines inside the cell.
                columns[this.propGiaoDich.NameProperty(x => x.ten_loi)].CellMultiLine = Infragistics.Win.DefaultableBoolean.True;

                // MultiBand view shows child rows under each transaction; the band 1 setup below
                // relies on it.
                this.ugDanhSach.DisplayLayout.ViewStyle = ViewStyle.MultiBand;

                // download xml
                Dictionary<string, CauHinhCotGrid> dicBand1 = new Dictionary<string, CauHinhCotGrid>();
                // Template for band 1: the download column is pinned at 200 pixels, and ten_File
                // is given an empty header text.
                dicBand1.Add(this.propFileDinhKem.NameProperty(x => x.download), new CauHinhCotGrid()
                {
                    TieuDe = mdm_NgonNgu.NgonNgu("JALRERO.Frm.ModuleKetXuat.FLichSuGiaoDich.TaiQD3176", 0),
                    TenCotGrid = this.propFileDinhKem.NameProperty(x => x.download),
                    DoRong = 200,
                    DoRongToiThieu = 200,
                    DoRongToiDa = 200
                });
                dicBand1.Add(this.propFileDinhKem.NameProperty(x => x.ten_File), new CauHinhCotGrid()
                {
                    TieuDe = "",
                    TenCotGrid = this.propFileDinhKem.NameProperty(x => x.ten_File)
                });
                // Same template helper as for band 0, but the last argument 1 applies it to the
                // child band.
                JALRERO.Frm.Utils.UIGrid.FixGridInTeamplate(ugDanhSach, dicBand1, out ketQua, true, 1);

                // Turns band 1's download column into an always-shown button with the download
                // icon; its caption uses the same localized key as the template's TieuDe.
                UltraGridColumn column4 = e.Layout.Bands[1].Columns[this.propFileDinhKem.NameProperty(x => x.download)];
                column4.Style = ColumnStyle.Button;
                column4.CellAppearance.Image = null;
                column4.ButtonDisplayStyle = ButtonDisplayStyle.Always;
                column4.CellActivation = Activation.NoEdit;
                column4.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                column4.CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                column4.CellAppearance.Image = global::JALRERO.Frm.Properties.Resources.download;
                column4.Header.Caption = mdm_NgonNgu.NgonNgu("JALRERO.Frm.ModuleKetXuat.FLichSuGiaoDich.TaiQD3176", 0);
                column4.Hidden = false;
            }
            else if (ThongTin.GlobalInfo.MaTinh == "")
            {
                // When XemGiaoDienCuHN is true nothing inside runs, so band 0 stays as the
                // template left it and no child band setup happens.
                if (!ThongTin.GlobalInfo.XemGiaoDienCuHN)
                {
                    // Makes the second tab visible only for this group of users.
                    this.tabControl.Tabs[1].Visible = true;
                    band.Columns[this.propGiaoDich.NameProperty(x => x.ten_loi)].CellMultiLine = Infragistics.Win.DefaultableBoolean.True;

                    this.ugDanhSach.DisplayLayout.ViewStyle = ViewStyle.MultiBand;

                    // download xml
                    var dicBand2 = new Dictionary<string, CauHinhCotGrid>();
                    // Builds the same band 1 template as the admin branch: a 200 pixel download
                    // column and ten_File.
                    dicBand2.Add(this.propFileDinhKem.NameProperty(x => x.download), new CauHinhCotGrid()
                    {
                        TieuDe = mdm_NgonNgu.NgonNgu("JALRERO.Frm.ModuleKetXuat.FLichSuGiaoDich.TaiQD3176", 0),
                        TenCotGrid = this.propFileDinhKem.NameProperty(x => x.download),
                        DoRong = 200,
                        DoRongToiThieu = 200,
                        DoRongToiDa = 200
                    });
                    dicBand2.Add(this.propFileDinhKem.NameProperty(x => x.ten_File), new CauHinhCotGrid()
                    {
                        TieuDe = "",
                        TenCotGrid = this.propFileDinhKem.NameProperty(x => x.ten_File)
                    });
                    JALRERO.Frm.Utils.UIGrid.FixGridInTeamplate(ugDanhSach, dicBand2, out ketQua, true, 1);

                    UltraGridColumn column6 = e.Layout.Bands[1].Columns[this.propFileDinhKem.NameProperty(x => x.download)];
                    column6.Style = ColumnStyle.Button;
                    column6.CellAppearance.Image = null;
                    column6.ButtonDisplayStyle = ButtonDisplayStyle.Always;
                    column6.CellActivation = Activation.NoEdit;
                    column6.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                    column6.CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                    column6.CellAppearance.Image = global::JALRERO.Frm.Properties.Resources.download;
                    column6.Header.Caption = mdm_NgonNgu.NgonNgu("JALRERO.Frm.ModuleKetXuat.FLichSuGiaoDich.TaiQD3176", 0);
                    column6.Hidden = false;

                    // Only users with XemLichSuHN get the send button; unlike the admin branch,
                    // tinh_trang_chung and so_ho_so are not hidden here.
                    if (this.XemLichSuHN)
                    {
                        UltraGridColumn column7 = band.Columns[this.propGiaoDich.NameProperty(x => x.chi_tiet)];
                        column7.Style = ColumnStyle.Button;
                        column7.CellAppearance.Image = null;
                        column7.ButtonDisplayStyle = ButtonDisplayStyle.Always;
                        column7.CellActivation = Activation.NoEdit;
                        column7.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                        column7.CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                        column7.CellAppearance.Image = global::JALRERO.Frm.Properties.Resources.send;
                        column7.Header.Caption = mdm_NgonNgu.NgonNgu("JALRERO.Frm.ModuleKetXuat.FLichSuGiaoDich.GuiQD3176", 0);
                        column7.Width = 60;
                        column7.MinWidth = 60;
                        column7.MaxWidth = 60;
                        column7.Hidden = false;
                    }
                }
            }

            // A new editor is built on every layout initialization and shared by all ky_ke_khai
            // cells through EditorComponent.
            UltraTextEditor txtKyKeKhai = new UltraTextEditor();
            EditorButton btnXem = new EditorButton();
            btnXem.Appearance.Image = global::JALRERO.Frm.Properties.Resources.view;
            btnXem.Key = "";
            txtKyKeKhai.ButtonsRight.Add(btnXem);
            EditorButton btnLichSu = new EditorButton();
            btnLichSu.Appearance.Image = global::JALRERO.Frm.Properties.Resources.history;
            btnLichSu.Key = "";
            txtKyKeKhai.ButtonsRight.Add(btnLichSu);
            // Removing the handler before adding it keeps it attached just once to this editor.
            txtKyKeKhai.EditorButtonClick -= new EditorButtonEventHandler(this.txtKyKeKhai_EditorButtonClick);
            txtKyKeKhai.EditorButtonClick += new EditorButtonEventHandler(this.txtKyKeKhai_EditorButtonClick);

            // ActivateOnly lets the cell be selected and its buttons clicked while the text itself
            // cannot be edited; Always shows the buttons on every row, not only the active one.
            UltraGridColumn colKyKeKhai = band.Columns[this.propGiaoDich.NameProperty(x => x.ky_ke_khai)];
            colKyKeKhai.EditorComponent = txtKyKeKhai;
            colKyKeKhai.CellActivation = Activation.ActivateOnly;
            colKyKeKhai.ButtonDisplayStyle = ButtonDisplayStyle.Always;

            // The export button column is set up for every user, fixed at 50 pixels, with the xlsx
            // icon.
            UltraGridColumn column2 = band.Columns[this.propGiaoDich.NameProperty(x => x.xuat_file)];
            column2.Style = ColumnStyle.Button;
            column2.CellAppearance.Image = null;
            column2.ButtonDisplayStyle = ButtonDisplayStyle.Always;
            column2.CellActivation = Activation.NoEdit;
            column2.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            column2.CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            column2.CellAppearance.Image = global::JALRERO.Frm.Properties.Resources.xlsx;
            column2.Header.Caption = mdm_NgonNgu.NgonNgu("JALRERO.Frm.ModuleKetXuat.FLichSuGiaoDich.CaoGiaoDienGuiQD90", 0);
            column2.Width = 50;
            column2.MinWidth = 50;
            column2.MaxWidth = 50;
            column2.Hidden = false;

            // Set last, after all column widths above, so the grid stretches its columns to fill
            // the available width.
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
        }
    }
}
