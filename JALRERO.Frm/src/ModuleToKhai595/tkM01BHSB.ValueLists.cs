/*
 * Refreshes a grid row after a cell changes, or refreshes all of it when no active cell is given.
 * It reloads the dependent drop-down lists for the LoaiCheDo to MaNhomHuong pair and the
 * MaTinhNganHang to MaNganHang pair. It then locks or unlocks each cell by checking whether the
 * cell's column key is a property of the domain type chosen by the LoaiDeNghi and LoaiCheDo
 * values. Finally it resets the staff-list pick for some MaNhomHuong codes and copies display text
 * into empty name cells.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using JALRERO.Core595.Domain.M01BHSB;
using JALRERO.Core595.Model;
using JALRERO.Enum;
using JALRERO.Frm.Utils;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
namespace JALRERO.Frm.ModuleToKhai595
{
    public partial class tkM01BHSB : UcBase595
    {
        /// <summary>
        /// NoInlining keeps this override as its own call, so the JIT never folds it into a caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void ValueListToRowByActive(UltraGridRow ultraRow, UltraGridCell activeCell = null)
        {
            #region ValueList
            if (ultraRow != null)
            {
                // A null activeCell means a full refresh; otherwise each dependent list is rebuilt
                // only when the edited column is its parent column, and only when UIGrid.CheckRow
                // accepts the row for the two keys.
                if ((activeCell == null || activeCell.Column.Key == _property_M01BHSB_595_Model.NameProperty(x => x.LoaiCheDo))
                    && UIGrid.CheckRow(ultraRow, new string[] { _property_M01BHSB_595_Model.NameProperty(x => x.LoaiCheDo), _property_M01BHSB_595_Model.NameProperty(x => x.MaNhomHuong) }))
                {
                    UIValueList.GetVlstAuto(ultraRow.Cells[_property_M01BHSB_595_Model.NameProperty(x => x.LoaiCheDo)], ultraRow.Cells[_property_M01BHSB_595_Model.NameProperty(x => x.MaNhomHuong)], Cap.CheDo, null, null);
                }
                if ((activeCell == null || activeCell.Column.Key == _property_M01BHSB_595_Model.NameProperty(x => x.MaTinhNganHang))
                    && UIGrid.CheckRow(ultraRow, new string[] { _property_M01BHSB_595_Model.NameProperty(x => x.MaTinhNganHang), _property_M01BHSB_595_Model.NameProperty(x => x.MaNganHang) }))
                {
                    UIValueList.GetVlstAuto(ultraRow.Cells[_property_M01BHSB_595_Model.NameProperty(x => x.MaTinhNganHang)], ultraRow.Cells[_property_M01BHSB_595_Model.NameProperty(x => x.MaNganHang)], Cap.NganHang, null, null);
                }
            }
            #endregion

            if (ultraRow == null)
                return;

            string[] arrChanged = new string[] { };
            if (activeCell == null
                || activeCell.Column.Key == _property_M01BHSB_595_Model.NameProperty(x => x.LoaiCheDo)
                || activeCell.Column.Key == _property_M01BHSB_595_Model.NameProperty(x => x.LoaiDeNghi))
            {
                object loaiDeNghi = ultraRow.Cells[_property_M01BHSB_595_Model.NameProperty(x => x.LoaiDeNghi)].Value;
                object loaiCheDo = ultraRow.Cells[_property_M01BHSB_595_Model.NameProperty(x => x.LoaiCheDo)].Value;
                if (loaiDeNghi != null && loaiCheDo != null)
                {
                    // Builds the lookup key by joining the two cell values as text: for example,
                    // LoaiDeNghi "1" and LoaiCheDo "3" give "13", which equals keyDuongSuc built
                    // by string.Concat(1, 3).
                    string loaiCheDoOld = (string)loaiDeNghi + (string)loaiCheDo;
                    string keyDuongSuc = string.Concat(1, 3);
                    string keyOmDau = string.Concat(1, 1);
                    string keyThaiSan = string.Concat(1, 2);
                    string keyDuongSuc_DieuChinh = string.Concat(2, 3);
                    string keyOmDau_DieuChinh = string.Concat(2, 1);
                    string keyThaiSan_DieuChinh = string.Concat(2, 2);
                    // Each cell's column key is looked up as a public property name on the chosen
                    // domain type; when the pair matches none of the six keys, property stays null
                    // for every cell and all cells are locked.
                    foreach (UltraGridCell cell in ultraRow.Cells)
                    {
                        PropertyInfo property = null;
                        if (loaiCheDoOld == keyDuongSuc)
                        {
                            property = typeof(M01BHSB_LaoDong_CheDoDuongSuc).GetProperty(cell.Column.Key);
                        }
                        else if (loaiCheDoOld == keyOmDau)
                        {
                            property = typeof(M01BHSB_LaoDong_CheDoOmDau).GetProperty(cell.Column.Key);
                        }
                        else if (loaiCheDoOld == keyThaiSan)
                        {
                            property = typeof(M01BHSB_LaoDong_CheDoThaiSan).GetProperty(cell.Column.Key);
                        }
                        else if (loaiCheDoOld == keyDuongSuc_DieuChinh)
                        {
                            property = typeof(M01BHSB_LaoDong_CheDoDuongSuc_DieuChinh).GetProperty(cell.Column.Key);
                        }
                        else if (loaiCheDoOld == keyOmDau_DieuChinh)
                        {
                            property = typeof(M01BHSB_LaoDong_CheDoOmDau_DieuChinh).GetProperty(cell.Column.Key);
                        }
                        else if (loaiCheDoOld == keyThaiSan_DieuChinh)
                        {
                            property = typeof(M01BHSB_LaoDong_CheDoThaiSan_DieuChinh).GetProperty(cell.Column.Key);
                        }

                        // Columns that exist on the domain type become editable with a white
                        // background; the rest become read-only and gray.
                        if (property != null || arrChanged.Contains(cell.Column.Key))
                        {
                            cell.Activation = Activation.AllowEdit;
                            cell.Appearance.BackColor = Color.White;
                            cell.ActiveAppearance.BackColor = Color.White;
                            cell.ActiveAppearance.ForeColor = Color.Black;
                            cell.Appearance.BackColorAlpha = Alpha.Default;
                        }
                        else
                        {
                            cell.Activation = Activation.NoEdit;
                            cell.Appearance.BackColor = Color.LightGray;
                            cell.ActiveAppearance.BackColor = Color.LightGray;
                            cell.ActiveAppearance.BackColor = Color.LightGray;
                            try
                            {
                                // Only visible locked cells that hold a value are cleared, so
                                // hidden columns keep their data; a failing assignment is logged
                                // and the loop goes on with the remaining cells.
                                if (!cell.Column.Hidden)
                                {
                                    if (cell.Value != null)
                                    {
                                        cell.Value = null;
                                        cell.ActiveAppearance.ForeColor = Color.LightGray;
                                        cell.Appearance.BackColorAlpha = Alpha.Transparent;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
                            }
                        }
                    }
                }
            }

            // Runs when MaNhomHuong changes or on a full refresh.
            if ((activeCell == null || activeCell.Column.Key == _property_M01BHSB_595_Model.NameProperty(x => x.MaNhomHuong))
                && UIGrid.CheckRow(ultraRow, new string[] { _property_M01BHSB_595_Model.NameProperty(x => x.MaNhomHuong), _property_M01BHSB_595_Model.NameProperty(x => x.MaNhomHuong) }))
            {
                bool chonTuDSNhanSu = (bool)ultraRow.Cells[_property_M01BHSB_595_Model.NameProperty(x => x.ChonTuDSNhanSu)].Value;
                string maNhomHuong = (string)ultraRow.Cells[_property_M01BHSB_595_Model.NameProperty(x => x.MaNhomHuong)].Value;
                string[] arrNhomHuong = new string[] { "CDDSHH", "CDODHH", "CDTSHH", "A" };
                // When a row picked from the staff list switches to one of these four codes, its
                // SoCMND is blanked and the pick flag is reset; a null or empty code makes the
                // left side false, so Trim is never reached on null.
                if ((!string.IsNullOrEmpty(maNhomHuong) & chonTuDSNhanSu) && arrNhomHuong.Contains(maNhomHuong.Trim()))
                {
                    ultraRow.Cells[_property_M01BHSB_595_Model.NameProperty(x => x.SoCMND)].Value = "";
                    ultraRow.Cells[_property_M01BHSB_595_Model.NameProperty(x => x.ChonTuDSNhanSu)].Value = false;
                }
            }

            // Fills each name cell from its code cell's displayed Text only while the name is
            // still empty, so an entered name is never overwritten; these two steps run on every
            // call whatever the active cell.
            if (ultraRow.Cells[_property_M01BHSB_595_Model.NameProperty(x => x.HinhThucNhan)].Value != null
                && string.IsNullOrEmpty(ultraRow.Cells[_property_M01BHSB_595_Model.NameProperty(x => x.TenHinhThucNhan)].Text))
            {
                ultraRow.Cells[_property_M01BHSB_595_Model.NameProperty(x => x.TenHinhThucNhan)].Value =
                    ultraRow.Cells[_property_M01BHSB_595_Model.NameProperty(x => x.HinhThucNhan)].Text;
            }
            if (ultraRow.Cells[_property_M01BHSB_595_Model.NameProperty(x => x.MaNganHang)].Value != null
                && string.IsNullOrEmpty(ultraRow.Cells[_property_M01BHSB_595_Model.NameProperty(x => x.TenNganHang)].Text))
            {
                ultraRow.Cells[_property_M01BHSB_595_Model.NameProperty(x => x.TenNganHang)].Value =
                    ultraRow.Cells[_property_M01BHSB_595_Model.NameProperty(x => x.MaNganHang)].Text;
            }
        }
    }
}
