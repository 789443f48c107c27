/*
 * Recalculates a D03-TS grid row after an edit: the household contribution by member order, the
 * displayed amount to pay, and the plans the row's type allows. A null activeCell recomputes the
 * whole row; otherwise a section runs only when the edited column is one it depends on. Each
 * section logs its own exceptions and moves on, so a failing cast in one does not stop the next.
 * The outer catch covers the final ValueListToRowByActive_D03 hook.
 */
using JALRERO.Core595.DanhMuc;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Enum;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using JALRERO.Utils;
using FX.Core;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace JALRERO.Frm.Module595ToKhai
{
    public partial class tkD03 : UcBase595
    {
        /// <param name="ultraRow">UltraGridRow</param>
        /// <param name="activeCell">UltraGridCell</param>
        protected override void ValueListToRowByActive(UltraGridRow ultraRow, UltraGridCell activeCell = null)
        {
            try
            {
                #region Tính tiền đóng theo người tham gia thứ

                try
                {
                    if (activeCell == null || activeCell.Column.Key == this._mapName.NameProperty(t => t.NguoiThamGiaDRAROLORSo))
                    {
                        // A per-order amount is set only for the household type with a member
                        // order entered; other types keep whatever Tiendong holds.
                        if (ultraRow.Band.Columns.Exists(this._mapName.NameProperty(t => t.NguoiThamGiaDRAROLORSo))
                            && ultraRow.Cells[this._mapName.NameProperty(t => t.NguoiThamGiaDRAROLORSo)].HasValue()
                            && cbbLoaiDoiTuong.Value != null
                            && KiemTraLoaiDoiTuong(cbbLoaiDoiTuong.Value.ToString()))
                        {
                            if (chkTinhTienTheoNguoiThu.Checked)
                            {
                                double? tienDong = null;
                                // The cell value is unboxed as int?, so the column must hold an
                                // int; any other type throws and is logged by this section's
                                // catch.
                                int? nguoiThu = (int?)ultraRow.Cells[this._mapName.NameProperty(t => t.NguoiThamGiaDRAROLORSo)].Value;
                                if (nguoiThu.HasValue && nguoiThu.Value != 0)
                                {
                                    // Member 1 pays the full selected base amount, 2 pays 70%, 3
                                    // pays 60%, 4 pays 50% and 5 pays 40%; with a base of
                                    // 1,800,000, member 2 gets 1,260,000. An order of 0 or above 5
                                    // leaves tienDong null, so Tiendong keeps its current value.
                                    if (nguoiThu.Value == 1)
                                    {
                                        // The combo value must be a boxed double; any other type
                                        // throws an InvalidCastException that this section logs.
                                        tienDong = (double)cbbLuongCoSo.Value;
                                    }
                                    if (nguoiThu.Value == 2)
                                    {
                                        tienDong = (double)cbbLuongCoSo.Value / 100d * 70d;
                                    }
                                    if (nguoiThu.Value == 3)
                                    {
                                        tienDong = (double)cbbLuongCoSo.Value / 100d * 60d;
                                    }
                                    if (nguoiThu.Value == 4)
                                    {
                                        tienDong = (double)cbbLuongCoSo.Value / 100d * 50d;
                                    }
                                    if (nguoiThu.Value == 5)
                                    {
                                        tienDong = (double)cbbLuongCoSo.Value / 100d * 40d;
                                    }
                                }

                                if (tienDong.HasValue)
                                {
                                    ultraRow.Cells[this._mapName.NameProperty(t => t.Tiendong)].Value = tienDong;
                                }

                                double? tienDongHienTai = (double?)ultraRow.Cells[this._mapName.NameProperty(t => t.Tiendong)].Value;
                                int? soThang = (int?)ultraRow.Cells[this._mapName.NameProperty(t => t.Sothang)].Value;
                                int tyLeNsnn = ((int?)ultraRow.Cells[this._mapName.NameProperty(t => t.TyleNSNN)].Value).GetValueOrDefault();

                                // Shown amount = Tiendong × 4.5 / 100 × months, minus TyleNSNN
                                // percent of that total, truncated to int. For example, 1,260,000
                                // × 4.5 / 100 × 12 = 680,400; with TyleNSNN 30 the support is
                                // 204,120 and 476,280 is shown. A missing month count gives null,
                                // and a missing TyleNSNN counts as 0.
                                float? tongTien = (float?)(tienDongHienTai * 4.5 / 100 * soThang);
                                float? tienNsnnHoTro = tongTien / 100 * tyLeNsnn;
                                ultraRow.Cells[this._mapNameD03.NameProperty(t => t.TiendongHienThi)].Value = (int?)(tongTien - tienNsnnHoTro);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    ShowLog(ex, LogFileType.Error, "");
                }
                #endregion

                #region Tính tiền đóng hiển thị

                try
                {
                    // Reruns when the base amount, state share or months change; on a whole-row
                    // pass it follows the section above and, for a household, recomputes the same
                    // value from the Tiendong just written.
                    if (activeCell == null
                        || activeCell.Column.Key == this._mapName.NameProperty(t => t.Tiendong)
                        || activeCell.Column.Key == this._mapName.NameProperty(t => t.TyleNSNN)
                        || activeCell.Column.Key == this._mapName.NameProperty(t => t.Sothang))
                    {
                        if (ultraRow.Band.Columns.Exists(this._mapName.NameProperty(t => t.Tiendong))
                            && ultraRow.Cells[this._mapName.NameProperty(t => t.Tiendong)].HasValue()
                            && ultraRow.Band.Columns.Exists(this._mapName.NameProperty(t => t.Sothang))
                            && ultraRow.Cells[this._mapName.NameProperty(t => t.Sothang)].HasValue())
                        {
                            double? tienDong = (double?)ultraRow.Cells[this._mapName.NameProperty(t => t.Tiendong)].Value;
                            int? soThang = (int?)ultraRow.Cells[this._mapName.NameProperty(t => t.Sothang)].Value;
                            int tyLeNsnn = ((int?)ultraRow.Cells[this._mapName.NameProperty(t => t.TyleNSNN)].Value).GetValueOrDefault();

                            // The household type uses the 4.5% formula; every other type shows
                            // Tiendong itself, truncated to int, with no months or share applied.
                            if (cbbLoaiDoiTuong.Value != null && KiemTraLoaiDoiTuong(cbbLoaiDoiTuong.Value.ToString()))
                            {
                                if (tienDong.HasValue)
                                {
                                    float? tongTien = (float?)(tienDong * 4.5 / 100 * soThang);
                                    float? tienNsnnHoTro = tongTien / 100 * tyLeNsnn;
                                    ultraRow.Cells[this._mapNameD03.NameProperty(t => t.TiendongHienThi)].Value = (int?)(tongTien - tienNsnnHoTro);
                                }
                            }
                            else if (tienDong.HasValue)
                            {
                                ultraRow.Cells[this._mapNameD03.NameProperty(t => t.TiendongHienThi)].Value = (int?)tienDong;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    ShowLog(ex, LogFileType.Error, "");
                }
                #endregion

                #region Phương án theo loại

                try
                {
                    // Rebuilds the plan choices when the type column changes; the type and plan
                    // catalogues are fetched from their services on every run.
                    if (activeCell == null || activeCell.Column.Key == this._mapName.NameProperty(t => t.Loai))
                    {
                        if (ultraRow.Band.Columns.Exists(this._mapName.NameProperty(t => t.Loai))
                            && ultraRow.Cells[this._mapName.NameProperty(t => t.Loai)].HasValue())
                        {
                            BoLocPhuongAn boLoc = new BoLocPhuongAn();
                            boLoc.value = ultraRow.Cells[this._mapName.NameProperty(t => t.Loai)].Value.ToString();
                            boLoc.dmLoai = IoC.Resolve<IdmLoaiService>().GetAll().FirstOrDefault(boLoc.KhopLoai);
                            List<dmPhuongAnDRAROLOR> dsPhuongAn = IoC.Resolve<IdmPhuongAnDRAROLORService>().GetAll().Where(boLoc.KhopPhuongAn).ToList();
                            // The list is set on this row's PA cell, not the column, so rows of
                            // different types can offer different plans.
                            ultraRow.Cells[this._mapName.NameProperty(t => t.PA)].ValueList = UIValueList.CreateValueList(dsPhuongAn, "ma", "ten", false);
                        }
                    }
                }
                catch (Exception ex)
                {
                    ShowLog(ex, LogFileType.Error, "");
                }
                #endregion

                // Runs after all three sections and inside the outer try, so a derived form's
                // rules see the values set above.
                ValueListToRowByActive_D03(ultraRow, activeCell);
            }
            catch (Exception ex)
            {
                ShowLog(ex, LogFileType.Error, "");
            }
        }
    }
}
