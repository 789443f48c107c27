using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using JALRERO.Frm.Utils;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Service595.Model;

namespace JALRERO.Frm
{
    public partial class FKetXuat595_Dialog : Form
    {
        private void uGrid_DSFileDL_InitializeLayout_Core(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            UltraGridLayout layout = e.Layout;
            layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
#if COT_GRID_TEMPLATE // BIUltilFile and DanhMucDungChung.PATH_CAU_HINH_COT_GRID_FILE_TEMPLATE exist nowhere
            string loadJson = BIUltilFile.ReadFile(Utils.DanhMucDungChung.PATH_CAU_HINH_COT_GRID_FILE_TEMPLATE);
            if (!string.IsNullOrEmpty(loadJson))
            {
                List<CauHinhCotGrid> danhSachCot = loadJson.GetFileListObjectJson<CauHinhCotGrid>();
                string ketQua;
                UIGrid.FixGridInTeamplate(ultragrid, danhSachCot.ToDictionary((CauHinhCotGrid p) => p.Name), out ketQua, false, 0);
                UltraGridBand band = layout.Bands[0];
                var headerChon = band.Columns[PropertyDefault_Khai_Trung_Dieu_Chinh_21a.NameProperty(p => p.chon)];
                headerChon.Header.CheckBoxVisibility = HeaderCheckBoxVisibility.WhenUsingCheckEditor;
                headerChon.Header.CheckBoxAlignment = HeaderCheckBoxAlignment.Center;
                headerChon.Header.CheckBoxSynchronization = Infragistics.Win.UltraWinGrid.HeaderCheckBoxSynchronization.Band;
                var headerDownload = band.Columns[PropertyDefault_Khai_Trung_Dieu_Chinh_21a.NameProperty(p => p.loi_da_ky)];
                headerDownload.CellAppearance.TextHAlign = HAlign.Center;
                headerDownload.CellAppearance.TextVAlign = VAlign.Middle;
                headerDownload.CellActivation = Activation.NoEdit;
                var headerXem = band.Columns[PropertyDefault_Khai_Trung_Dieu_Chinh_21a.NameProperty(p => p.loi_da_gui)];
                headerXem.CellAppearance.TextHAlign = HAlign.Center;
                headerXem.CellAppearance.TextVAlign = VAlign.Middle;
                headerXem.CellActivation = Activation.NoEdit;
            }
#endif
            ultragrid.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
        }

        private void uGrid_DSFileDL_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            try
            {
                if (!e.ReInitialize)
                {
#if LOAI_XEM // cBKhaiBienDong595.Xem_XML and Xem_Webbrowser exist nowhere
                    if (e.Row.Band.Columns.Exists(PropertyDefault_Khai_Trung_Dieu_Chinh_21a.NameProperty(p => p.LoaiXem))
                        && e.Row.Band.Columns.Exists(PropertyDefault_Khai_Trung_Dieu_Chinh_21a.NameProperty(p => p.xem)))
                    {
                        UltraGridCell cellXem = e.Row.Cells[PropertyDefault_Khai_Trung_Dieu_Chinh_21a.NameProperty(p => p.xem)];
                        string loaiXem = (string)e.Row.Cells[PropertyDefault_Khai_Trung_Dieu_Chinh_21a.NameProperty(p => p.LoaiXem)].Value;
                        if (loaiXem == cBKhaiBienDong595.Xem_XML)
                        {
                            cellXem.Appearance.ForeColor = Color.BlueViolet;
                        }
                        else if (loaiXem == "BT")
                        {
                            cellXem.Appearance.ForeColor = Color.Silver;
                        }
                        else if (loaiXem == Xem_Webbrowser)
                        {
                            cellXem.Appearance.ForeColor = Color.Blue;
                        }
                        else
                        {
                            cellXem.Appearance.ForeColor = Color.Black;
                        }
                        cellXem.ToolTipText = "";
                    }
#endif
                    if (e.Row.Band.Columns.Exists(PropertyDefault_Khai_Trung_Dieu_Chinh_21a.NameProperty(p => p.download)))
                    {
                        e.Row.Cells[PropertyDefault_Khai_Trung_Dieu_Chinh_21a.NameProperty(p => p.download)].Appearance.ForeColor = Color.Green;
                    }

                    UltraGridRow row = e.Row;
                    if (row.Band.Index == 0)
                    {
                        ShowExportStatus(row);
                        ShowSignStatus(row);
                        ShowSendStatus(row);
                    }
                    else if (row.Band.Index == 1)
                    {
                        ShowExportStatus(row);
                        ShowSignStatus(row);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }
    }
}
