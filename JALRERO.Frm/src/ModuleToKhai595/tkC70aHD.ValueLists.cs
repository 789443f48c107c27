/*
 * Keeps a C70a-HD row's dependent lookups and editable cells in step with its codes. Called with a
 * null active cell it processes the whole row; with an active cell, only the parts keyed to that
 * column run. It narrows the group and bank lists by benefit type and province. It enables just
 * the cells belonging to the benefit group formed from LoaiDeNghi and LoaiCheDo, clearing the
 * rest. It undoes a staff-list pick for certain group codes and copies code display text into
 * empty name cells.
 */
using JALRERO.Core595.Domain.C70aHD;
using JALRERO.Core595.Model;
using JALRERO.Enum;
using JALRERO.Frm.Utils;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;

namespace JALRERO.Frm.ModuleToKhai595
{
    public partial class tkC70aHD : UcBase595
    {
        protected override void ValueListToRowByActive(UltraGridRow ultraRow, UltraGridCell activeCell = null)
        {
            if (ultraRow != null)
            {
                // Runs on a full-row pass or after a LoaiCheDo change, and only if UIGrid.CheckRow
                // accepts the row for both columns.
                if ((activeCell == null || activeCell.Column.Key == _property_C70aHD_595_Model.NameProperty(x => x.LoaiCheDo))
                    && UIGrid.CheckRow(ultraRow, new string[]
                    {
                        _property_C70aHD_595_Model.NameProperty(x => x.LoaiCheDo),
                        _property_C70aHD_595_Model.NameProperty(x => x.MaNhomHuong)
                    }))
                {
                    // LoaiCheDo is passed as the source cell and MaNhomHuong as the target, at
                    // level Cap.CheDo.
                    UIValueList.GetVlstAuto(ultraRow.Cells[_property_C70aHD_595_Model.NameProperty(x => x.LoaiCheDo)],
                        ultraRow.Cells[_property_C70aHD_595_Model.NameProperty(x => x.MaNhomHuong)], Cap.CheDo, null, null);
                }

                // Same pattern for province and bank: MaTinh drives MaNganHang at level
                // Cap.NganHang.
                if ((activeCell == null || activeCell.Column.Key == _property_C70aHD_595_Model.NameProperty(x => x.MaTinh))
                    && UIGrid.CheckRow(ultraRow, new string[]
                    {
                        _property_C70aHD_595_Model.NameProperty(x => x.MaTinh),
                        _property_C70aHD_595_Model.NameProperty(x => x.MaNganHang)
                    }))
                {
                    UIValueList.GetVlstAuto(ultraRow.Cells[_property_C70aHD_595_Model.NameProperty(x => x.MaTinh)],
                        ultraRow.Cells[_property_C70aHD_595_Model.NameProperty(x => x.MaNganHang)], Cap.NganHang, null, null);
                }
            }

            // Everything below reads the row's cells, so a null row stops here.
            if (ultraRow == null)
            {
                return;
            }

            // These two cells stay editable for every benefit group, even when the group's class
            // has no such property.
            string[] CheDoDS = new string[]
            {
                _property_C70aHD_595_Model.NameProperty(x => x.TinhTrang_DKTinhHuong),
                _property_C70aHD_595_Model.NameProperty(x => x.ThoiDiem_DKTinhHuong)
            };

            if (activeCell == null
                || activeCell.Column.Key == _property_C70aHD_595_Model.NameProperty(x => x.LoaiCheDo)
                || activeCell.Column.Key == _property_C70aHD_595_Model.NameProperty(x => x.LoaiDeNghi))
            {
                object loaiDeNghi = ultraRow.Cells[_property_C70aHD_595_Model.NameProperty(x => x.LoaiDeNghi)].Value;
                object loaiCheDo = ultraRow.Cells[_property_C70aHD_595_Model.NameProperty(x => x.LoaiCheDo)].Value;
                if (loaiDeNghi != null && loaiCheDo != null)
                {
                    PropertyInfo _objInfo = null;
                    // Both values are cast to string, so the cells must hold text. The group key
                    // is their concatenation: LoaiDeNghi "1" with LoaiCheDo "3" gives "13" and
                    // selects C70aHD_LaoDong_CheDoDuongSuc. LoaiDeNghi "2" with LoaiCheDo "1"
                    // gives "21" and selects C70aHD_LaoDong_CheDoOmDau_DieuChinh.
                    string NhomDeNghi = (string)loaiDeNghi + (string)loaiCheDo;
                    string NhomCheDoDS = "13",
                    NhomCheDoOD = "11",
                    NhomCheDoTS = "12",
                    NhomCheDoDS_DC = "23",
                    NhomCheDoOD_DC = "21",
                    NhomCheDoTS_DC = "22";

                    // A cell is editable when its column key matches a public property of the
                    // selected class, found by reflection. A key outside the six groups leaves
                    // _objInfo null, so only the two cells in CheDoDS stay editable.
                    foreach (UltraGridCell cell in ultraRow.Cells)
                    {
                        _objInfo = null;
                        if (NhomDeNghi == NhomCheDoDS)
                        {
                            _objInfo = typeof(C70aHD_LaoDong_CheDoDuongSuc).GetProperty(cell.Column.Key);
                        }
                        else if (NhomDeNghi == NhomCheDoOD)
                        {
                            _objInfo = typeof(C70aHD_LaoDong_CheDoOmDau).GetProperty(cell.Column.Key);
                        }
                        else if (NhomDeNghi == NhomCheDoTS)
                        {
                            _objInfo = typeof(C70aHD_LaoDong_CheDoThaiSan).GetProperty(cell.Column.Key);
                        }
                        else if (NhomDeNghi == NhomCheDoDS_DC)
                        {
                            _objInfo = typeof(C70aHD_LaoDong_CheDoDuongSuc_DieuChinh).GetProperty(cell.Column.Key);
                        }
                        else if (NhomDeNghi == NhomCheDoOD_DC)
                        {
                            _objInfo = typeof(C70aHD_LaoDong_CheDoOmDau_DieuChinh).GetProperty(cell.Column.Key);
                        }
                        else if (NhomDeNghi == NhomCheDoTS_DC)
                        {
                            _objInfo = typeof(C70aHD_LaoDong_CheDoThaiSan_DieuChinh).GetProperty(cell.Column.Key);
                        }

                        if (_objInfo != null || CheDoDS.Contains(cell.Column.Key))
                        {
                            cell.Activation = Activation.AllowEdit;
                            cell.Appearance.BackColor = Color.White;
                            cell.ActiveAppearance.BackColor = Color.White;
                            cell.ActiveAppearance.ForeColor = Color.Black;
                            cell.Appearance.BorderAlpha = Alpha.Default;
                        }
                        else
                        {
                            // Other cells are locked and greyed. Visible ones that hold a value
                            // are also emptied, so values from a previous group do not stay in the
                            // row.
                            cell.Activation = Activation.Disabled;
                            cell.Appearance.BackColor = Color.LightGray;
                            cell.ActiveAppearance.BackColor = Color.LightGray;
                            try
                            {
                                // Hidden columns keep their values. A failure while clearing is
                                // logged for that cell and the loop carries on.
                                if (!cell.Column.Hidden && cell.Value != null)
                                {
                                    cell.Value = null;
                                    cell.ActiveAppearance.ForeColor = Color.LightGray;
                                    cell.Appearance.BorderAlpha = Alpha.UseAlphaLevel;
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

            // Runs on a full-row pass or after a MaNhomHuong change; the key list given to
            // CheckRow names MaNhomHuong twice.
            if ((activeCell == null || activeCell.Column.Key == _property_C70aHD_595_Model.NameProperty(x => x.MaNhomHuong))
                && UIGrid.CheckRow(ultraRow, new string[]
                {
                    _property_C70aHD_595_Model.NameProperty(x => x.MaNhomHuong),
                    _property_C70aHD_595_Model.NameProperty(x => x.MaNhomHuong)
                }))
            {
                // ChonTuDSNhanSu is unboxed as bool and must hold a value whenever this block
                // runs.
                bool chonTuDSNhanSu = (bool)ultraRow.Cells[_property_C70aHD_595_Model.NameProperty(x => x.ChonTuDSNhanSu)].Value;
                string vMaNhomHD = (string)ultraRow.Cells[_property_C70aHD_595_Model.NameProperty(x => x.MaNhomHuong)].Value;
                string[] dsMaNhomHuong = new string[] { "UNREADABLE_1", "UNREADABLE_2", "UNREADABLE_3", "UNREADABLE_4" };
                // For the listed group codes, a pick from the staff list is undone: the identity
                // number is blanked and the flag cleared.
                if (!string.IsNullOrEmpty(vMaNhomHD) & chonTuDSNhanSu && dsMaNhomHuong.Contains(vMaNhomHD.Trim()))
                {
                    ultraRow.Cells[_property_C70aHD_595_Model.NameProperty(x => x.SoCMND)].Value = "";
                    ultraRow.Cells[_property_C70aHD_595_Model.NameProperty(x => x.ChonTuDSNhanSu)].Value = false;
                }
            }

            // When a receipt method is chosen but its name cell is empty, the code's display text
            // is copied in. After that the name is not empty, so a later change of code leaves the
            // stored name.
            if (ultraRow.Cells[_property_C70aHD_595_Model.NameProperty(x => x.HinhThucNhan)].Value != null
                && string.IsNullOrEmpty(ultraRow.Cells[_property_C70aHD_595_Model.NameProperty(x => x.TenHinhThucNhan)].Text))
            {
                ultraRow.Cells[_property_C70aHD_595_Model.NameProperty(x => x.TenHinhThucNhan)].Value =
                    ultraRow.Cells[_property_C70aHD_595_Model.NameProperty(x => x.HinhThucNhan)].Text;
            }

            // The bank name is filled the same way from the bank code's display text.
            if (ultraRow.Cells[_property_C70aHD_595_Model.NameProperty(x => x.MaNganHang)].Value != null
                && string.IsNullOrEmpty(ultraRow.Cells[_property_C70aHD_595_Model.NameProperty(x => x.TenNganHang)].Text))
            {
                ultraRow.Cells[_property_C70aHD_595_Model.NameProperty(x => x.TenNganHang)].Value =
                    ultraRow.Cells[_property_C70aHD_595_Model.NameProperty(x => x.MaNganHang)].Text;
            }
        }
    }
}
