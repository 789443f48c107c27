using JALRERO.Core;
using JALRERO.Frm;
using JALRERO.Frm.Utils;
using JALRERO.Service595.Model;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security;
using System.Windows.Forms;

namespace JALRERO.Frm.ModuleKetXuat
{
    public partial class KetXuat595 : UserControl
    {
        private void ugHoSo_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                UltraGridLayout layout = e.Layout;
                layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
                layout.Override.AllowGroupBy = DefaultableBoolean.False;
                UltraGridBand hoSoBand = layout.Bands[0];
                UIGrid.FixGrid((UltraGrid)sender, false, true);
                ugHoSo.DisplayLayout.ViewStyle = ViewStyle.MultiBand;

                string hoSoConfigPath = Path.Combine(Application.StartupPath, string.Concat("", ""));
                if (File.Exists(hoSoConfigPath))
                {
                    List<CauHinhCotGrid> hoSoConfig = JsonUtils.GetFileListObjectJson<CauHinhCotGrid>(hoSoConfigPath);
                    string hoSoMessage;
                    UIGrid.FixGridInTeamplate(ugHoSo, hoSoConfig.ToDictionary(cot => cot.TenCot), out hoSoMessage, false, 0);

                    UltraGridColumn chonColumn = hoSoBand.Columns[_hoSoProperty.NameProperty(x => x.chon)];
                    chonColumn.Header.CheckBoxVisibility = HeaderCheckBoxVisibility.Always;
                    chonColumn.Header.CheckBoxAlignment = HeaderCheckBoxAlignment.Center;
                    chonColumn.Header.CheckBoxSynchronization = HeaderCheckBoxSynchronization.RowsCollection;

                    UltraGridColumn xemKetQuaColumn = hoSoBand.Columns[_hoSoProperty.NameProperty(x => x.xem_ket_qua)];
                    xemKetQuaColumn.Header.Appearance.TextHAlign = HAlign.Center;
                    xemKetQuaColumn.Header.Appearance.TextVAlign = VAlign.Middle;
                    xemKetQuaColumn.Header.Appearance.Image = Properties.Resources.View;
                    xemKetQuaColumn.CellActivation = Activation.NoEdit;

                    UltraGridColumn thuMucHeaderColumn = hoSoBand.Columns[_hoSoProperty.NameProperty(x => x.thu_muc)];
                    thuMucHeaderColumn.Header.Appearance.Image = null;
                    thuMucHeaderColumn.CellActivation = Activation.NoEdit;

                    UltraGridColumn loiDaKyColumn = hoSoBand.Columns[_hoSoProperty.NameProperty(x => x.loi_da_ky)];
                    loiDaKyColumn.CellAppearance.TextHAlign = HAlign.Center;
                    loiDaKyColumn.CellAppearance.TextVAlign = VAlign.Middle;
                    loiDaKyColumn.CellActivation = Activation.NoEdit;

                    UltraGridColumn loiDaGuiColumn = hoSoBand.Columns[_hoSoProperty.NameProperty(x => x.loi_da_gui)];
                    loiDaGuiColumn.CellAppearance.TextHAlign = HAlign.Center;
                    loiDaGuiColumn.CellAppearance.TextVAlign = VAlign.Middle;
                    loiDaGuiColumn.CellActivation = Activation.NoEdit;

                    UltraGridColumn thuMucColumn = hoSoBand.Columns[_hoSoProperty.NameProperty(x => x.thu_muc)];
                    thuMucColumn.CellAppearance.Image = Properties.Resources.Folder;
                    thuMucColumn.CellAppearance.TextHAlign = HAlign.Center;
                    thuMucColumn.CellAppearance.TextVAlign = VAlign.Middle;
                    thuMucColumn.CellActivation = Activation.NoEdit;
                }

                string fileConfigPath = Path.Combine(Application.StartupPath, string.Concat("", ""));
                if (File.Exists(fileConfigPath))
                {
                    List<CauHinhCotGrid> fileConfig = JsonUtils.GetFileListObjectJson<CauHinhCotGrid>(fileConfigPath);
                    string fileMessage;
                    UIGrid.FixGridInTeamplate(ugHoSo, fileConfig.ToDictionary(cot => cot.TenCot), out fileMessage, false, 1);

                    UltraGridBand fileBand = layout.Bands[1];

                    UltraGridColumn fileChonColumn = fileBand.Columns[_toKhaiProperty.NameProperty(x => x.chon)];
                    fileChonColumn.Header.CheckBoxVisibility = HeaderCheckBoxVisibility.Always;
                    fileChonColumn.Header.CheckBoxAlignment = HeaderCheckBoxAlignment.Center;
                    fileChonColumn.Header.CheckBoxSynchronization = HeaderCheckBoxSynchronization.RowsCollection;

                    UltraGridColumn fileLoiDaKyColumn = fileBand.Columns[_toKhaiProperty.NameProperty(x => x.loi_da_ky)];
                    fileLoiDaKyColumn.CellAppearance.TextHAlign = HAlign.Center;
                    fileLoiDaKyColumn.CellAppearance.TextVAlign = VAlign.Middle;
                    fileLoiDaKyColumn.CellActivation = Activation.NoEdit;

                    UltraGridColumn fileLoiDaGuiColumn = fileBand.Columns[_toKhaiProperty.NameProperty(x => x.loi_da_gui)];
                    fileLoiDaGuiColumn.CellAppearance.TextHAlign = HAlign.Center;
                    fileLoiDaGuiColumn.CellAppearance.TextVAlign = VAlign.Middle;
                    fileLoiDaGuiColumn.CellActivation = Activation.NoEdit;
                }

                ugHoSo.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.False;
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }
    }
}
