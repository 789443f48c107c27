/*
 * Sets the status icons on each row of the hồ sơ grid from enum values held in the row's cells.
 * The sign result (loi_da_ky) picks the image shown in loi_da_ky_str. The export result
 * (loi_ket_xuat) picks the image shown in loi_ket_xuat_str. A non-null export folder turns thu_muc
 * into a folder button. Grid_InitializeRow calls these helpers, and they blank the text cells so
 * only the icon shows.
 */
using System;
using System.Drawing;
using System.Security;
using System.Windows.Forms;
using UltilsLog;
using JALRERO.Core595;
using JALRERO.Utils;
using JALRERO.ConstUpdate;
using JALRERO.Service595;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Ionic.Zip;
using JALRERO.Service595.Model;
using JALRERO.Utils.Sign;
using JALRERO.Enum;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace JALRERO.SignOffline.Frm
{
    public partial class FrmSignOffline : UserControl
    {
        #region Hàm hỗ trợ vẽ lưới
        private void DisplayFormatSignGrid(UltraGridRow c)
        {
            // Null means no sign result is recorded, so the icon is removed. Success shows the
            // success image and Failed the error image. Any other value keeps the current image
            // but still clears the text.
            if (c.Cells[_obj_HoSo.NameProperty(cc => cc.loi_da_ky)].Value != null)
            {
                // The cell is cast directly to EErrorSign. A value of another type throws, and
                // Grid_InitializeRow's catch logs it.
                var value = (JALRERO.Service595.Model.CustomErr.EErrorSign)c.Cells[_obj_HoSo.NameProperty(cc => cc.loi_da_ky)].Value;
                if (value == JALRERO.Service595.Model.CustomErr.EErrorSign.Success)
                {
                    c.Cells[_obj_HoSo.NameProperty(cc => cc.loi_da_ky_str)].Appearance.Image = Properties.Resources.success;
                } else if (value == JALRERO.Service595.Model.CustomErr.EErrorSign.Failed)
                {
                    c.Cells[_obj_HoSo.NameProperty(cc => cc.loi_da_ky_str)].Appearance.Image = Properties.Resources.error;
                }
                c.Cells[_obj_HoSo.NameProperty(cc => cc.loi_da_ky_str)].Value = "";
            } else
            {
                c.Cells[_obj_HoSo.NameProperty(cc => cc.loi_da_ky_str)].Appearance.Image = null;
            }
        }

        private void DisplayFormatGrid(UltraGridRow c)
        {
            // With no export result the icon is removed, and the early return leaves the text
            // cell's value as it was.
            if (c.Cells[_obj_HoSo.NameProperty(cc => cc.loi_ket_xuat)].Value == null)
            {
                c.Cells[_obj_HoSo.NameProperty(cc => cc.loi_ket_xuat_str)].Appearance.Image = null;
                return;
            }
            var value = (JALRERO.Enum.EKetXuat)c.Cells[_obj_HoSo.NameProperty(cc => cc.loi_ket_xuat)].Value;
            if (value == JALRERO.Enum.EKetXuat.OK)
            {
                c.Cells[_obj_HoSo.NameProperty(cc => cc.loi_ket_xuat_str)].Appearance.Image = Properties.Resources.success;
            } else if (value == JALRERO.Enum.EKetXuat.FAILED)
            {
                c.Cells[_obj_HoSo.NameProperty(cc => cc.loi_ket_xuat_str)].Appearance.Image = Properties.Resources.error;
            } else if (value == JALRERO.Enum.EKetXuat.CONFIRM)
            {
                // CONFIRM shows the warning image and repaints the row at once.
                c.Cells[_obj_HoSo.NameProperty(cc => cc.loi_ket_xuat_str)].Appearance.Image = Properties.Resources.warning;
                c.Refresh();
            }
            // Runs for every non-null value, including one that matches none of the three cases.
            c.Cells[_obj_HoSo.NameProperty(cc => cc.loi_ket_xuat_str)].Value = "";
        }

        private void DisplayFolderCell(UltraGridRow c)
        {
            // Only rows with an export folder get the button style and the centred folder icon.
            // Other rows are just repainted and keep the column look set in Grid_InitializeLayout.
            if (c.Cells[_obj_HoSo.NameProperty(cc => cc.folder_ket_xuat)].Value != null)
            {
                c.Cells[_obj_HoSo.NameProperty(cc => cc.thu_muc)].Style = ColumnStyle.Button;
                c.Cells[_obj_HoSo.NameProperty(cc => cc.thu_muc)].Appearance.Image = Properties.Resources.folder;
                c.Cells[_obj_HoSo.NameProperty(cc => cc.thu_muc)].Appearance.ImageHAlign = HAlign.Center;
                c.Cells[_obj_HoSo.NameProperty(cc => cc.thu_muc)].Appearance.ImageVAlign = VAlign.Middle;
            } else
            {
                c.Cells[_obj_HoSo.NameProperty(cc => cc.thu_muc)].Refresh();
            }
        }
        #endregion
    }
}
