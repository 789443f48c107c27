/*
 * Rebuilds the cascading drop-down lists and display names for the address and hospital columns of
 * one row. It also normalises the birth date according to its precision code, locks the opposite
 * box when one of the two "household address from" checkboxes is set, and finally calls
 * ValueListToRowByActive. With no active cell every cascade is rebuilt; otherwise only the cascade
 * whose parent column is active is rebuilt. Each section has its own try block, so a failure is
 * logged and the later sections still run.
 */
using Infragistics.Win.UltraWinGrid;
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using JALRERO.Core595.Domain.TK1_TS;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using System.Linq.Expressions;
using JALRERO.Enum;
using JALRERO.Frm.Utils;

namespace JALRERO.Frm
{
    public partial class UcBase595 : UserControl
    {

        /// <summary>
        /// The JIT never inlines this method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void LoadValueListToRow(UltraGridRow ultraRow, UltraGridCell activeCell = null)
        {
            try
            {
                if (ultraRow != null)
                {
                    try
                    {
                        // Code columns come from the worker model through _mapName; the matching
                        // name columns come from the TK1TS worker model.
                        string maTinhKS = _mapName.NameProperty(p => p.Matinh_KS);
                        string tenTinhKS = _mapName_TK1TS_LaoDong_595_Model.NameProperty(p => p.TenTinh_KS);
                        string maHuyenKS = _mapName.NameProperty(p => p.Mahuyen_KS);
                        string tenHuyenKS = _mapName_TK1TS_LaoDong_595_Model.NameProperty(p => p.TenHuyen_KS);
                        string maXaKS = _mapName.NameProperty(p => p.Maxa_KS);
                        string tenXaKS = _mapName_TK1TS_LaoDong_595_Model.NameProperty(p => p.TenXa_KS);

                        // Activating the province column rebuilds the district list (Cap.Three),
                        // and activating the district column rebuilds the commune list (Cap.Five).
                        // Each rebuild happens only when Utils.UIGrid.CheckRow accepts the row for
                        // the named columns.
                        if (activeCell == null || activeCell.Column.Key == maTinhKS)
                            if (Utils.UIGrid.CheckRow(ultraRow, new string[] { maTinhKS, maHuyenKS }))
                            {
                                Utils.UIValueList.GetVlstAuto(ultraRow.Cells[maTinhKS], ultraRow.Cells[maHuyenKS], Cap.Three);
                            }

                        if (activeCell == null || activeCell.Column.Key == maHuyenKS)
                            if (Utils.UIGrid.CheckRow(ultraRow, new string[] { maTinhKS, maHuyenKS, maXaKS }))
                            {
                                Utils.UIValueList.GetVlstAuto(ultraRow.Cells[maTinhKS], ultraRow.Cells[maHuyenKS], Cap.Five, ultraRow.Cells[maXaKS], null);
                            }

                        // Name columns are refreshed from the combos every time, even when no list
                        // was rebuilt.
                        Utils.UIGrid.GetTextToComboRow(ultraRow, maTinhKS, tenTinhKS);
                        Utils.UIGrid.GetTextToComboRow(ultraRow, maHuyenKS, tenHuyenKS);
                        Utils.UIGrid.GetTextToComboRow(ultraRow, maXaKS, tenXaKS);

                        string maTinhNN = _mapName.NameProperty(p => p.Matinh_NN);
                        string tenTinhNN = _mapName_TK1TS_LaoDong_595_Model.NameProperty(p => p.TenTinh_NN);
                        string maHuyenNN = _mapName.NameProperty(p => p.Mahuyen_NN);
                        string tenHuyenNN = _mapName_TK1TS_LaoDong_595_Model.NameProperty(p => p.TenHuyen_NN);
                        string maXaNN = _mapName.NameProperty(p => p.Maxa_NN);
                        string tenXaNN = _mapName_TK1TS_LaoDong_595_Model.NameProperty(p => p.TenXa_NN);

                        if (activeCell == null || activeCell.Column.Key == maTinhNN)
                            if (Utils.UIGrid.CheckRow(ultraRow, new string[] { maTinhNN, maHuyenNN }))
                            {
                                Utils.UIValueList.GetVlstAuto(ultraRow.Cells[maTinhNN], ultraRow.Cells[maHuyenNN], Cap.Three);
                            }

                        if (activeCell == null || activeCell.Column.Key == maHuyenNN)
                            if (Utils.UIGrid.CheckRow(ultraRow, new string[] { maTinhNN, maHuyenNN, maXaNN }))
                            {
                                Utils.UIValueList.GetVlstAuto(ultraRow.Cells[maTinhNN], ultraRow.Cells[maHuyenNN], Cap.Five, ultraRow.Cells[maXaNN], null);
                            }

                        Utils.UIGrid.GetTextToComboRow(ultraRow, maTinhNN, tenTinhNN);
                        Utils.UIGrid.GetTextToComboRow(ultraRow, maHuyenNN, tenHuyenNN);
                        Utils.UIGrid.GetTextToComboRow(ultraRow, maXaNN, tenXaNN);

                        // This household address chain has list rebuilds only, with no name
                        // columns to refresh.
                        string maTinhHK = _mapName.NameProperty(p => p.Matinh_HK);
                        string maHuyenHK = _mapName.NameProperty(p => p.Mahuyen_HK);
                        string maXaHK = _mapName.NameProperty(p => p.Maxa_HK);

                        if (activeCell == null || activeCell.Column.Key == maTinhHK)
                            if (Utils.UIGrid.CheckRow(ultraRow, new string[] { maTinhHK, maHuyenHK }))
                            {
                                Utils.UIValueList.GetVlstAuto(ultraRow.Cells[maTinhHK], ultraRow.Cells[maHuyenHK], Cap.Three);
                            }

                        if (activeCell == null || activeCell.Column.Key == maHuyenHK)
                            if (Utils.UIGrid.CheckRow(ultraRow, new string[] { maTinhHK, maHuyenHK, maXaHK }))
                            {
                                Utils.UIValueList.GetVlstAuto(ultraRow.Cells[maTinhHK], ultraRow.Cells[maHuyenHK], Cap.Five, ultraRow.Cells[maXaHK], null);
                            }

                        string maTinhBenhVien = _mapName.NameProperty(p => p.MaTinhBenhVien);
                        string tenTinhBenhVien = _mapName_TK1TS_LaoDong_595_Model.NameProperty(p => p.TenTinhBenhVien);
                        string maBenhVien = _mapName.NameProperty(p => p.MaBenhVien);
                        string tenBenhVien = _mapName_TK1TS_LaoDong_595_Model.NameProperty(p => p.TenBenhVien);

                        // The province column drives the hospital list (Cap.Seven) rather than an
                        // address level.
                        if (activeCell == null || activeCell.Column.Key == maTinhBenhVien)
                            if (Utils.UIGrid.CheckRow(ultraRow, new string[] { maTinhBenhVien, maBenhVien }))
                            {
                                Utils.UIValueList.GetVlstAuto(ultraRow.Cells[maTinhBenhVien], ultraRow.Cells[maBenhVien], Cap.Seven);
                            }

                        Utils.UIGrid.GetTextToComboRow(ultraRow, maTinhBenhVien, tenTinhBenhVien);
                        Utils.UIGrid.GetTextToComboRow(ultraRow, maBenhVien, tenBenhVien);

                        // Appendix-model columns form a four-level chain: province, district,
                        // commune and hamlet.
                        string maTinh = _mapName_TK1TS_PhuLuc_595_Model.NameProperty(p => p.MaTinh);
                        string tenTinh = _mapName_TK1TS_PhuLuc_595_Model.NameProperty(p => p.TenTinh);
                        string maHuyen = _mapName_TK1TS_PhuLuc_595_Model.NameProperty(p => p.MaHuyen);
                        string tenHuyen = _mapName_TK1TS_PhuLuc_595_Model.NameProperty(p => p.TenHuyen);
                        string maXa = _mapName_TK1TS_PhuLuc_595_Model.NameProperty(p => p.MaXa);
                        string tenXa = _mapName_TK1TS_PhuLuc_595_Model.NameProperty(p => p.TenXa);
                        string maThon = _mapName_TK1TS_PhuLuc_595_Model.NameProperty(p => p.MaThon);
                        string tenThon = _mapName_TK1TS_PhuLuc_595_Model.NameProperty(p => p.TenThon);

                        if (activeCell == null || activeCell.Column.Key == maTinh)
                            if (Utils.UIGrid.CheckRow(ultraRow, new string[] { maTinh, maHuyen }))
                            {
                                Utils.UIValueList.GetVlstAuto(ultraRow.Cells[maTinh], ultraRow.Cells[maHuyen], Cap.Three);
                            }

                        if (activeCell == null || activeCell.Column.Key == maHuyen)
                            if (Utils.UIGrid.CheckRow(ultraRow, new string[] { maTinh, maHuyen, maXa }))
                            {
                                Utils.UIValueList.GetVlstAuto(ultraRow.Cells[maTinh], ultraRow.Cells[maHuyen], Cap.Five, ultraRow.Cells[maXa], null);
                            }

                        // Activating the commune column rebuilds the hamlet list (Cap.Eight),
                        // passing both the commune and hamlet cells.
                        if (activeCell == null || activeCell.Column.Key == maXa)
                            if (Utils.UIGrid.CheckRow(ultraRow, new string[] { maTinh, maHuyen, maXa, maThon }))
                            {
                                Utils.UIValueList.GetVlstAuto(ultraRow.Cells[maTinh], ultraRow.Cells[maHuyen], Cap.Eight, ultraRow.Cells[maXa], ultraRow.Cells[maThon]);
                            }

                        Utils.UIGrid.GetTextToComboRow(ultraRow, maTinh, tenTinh);

                        Utils.UIGrid.GetTextToComboRow(ultraRow, maHuyen, tenHuyen);

                        Utils.UIGrid.GetTextToComboRow(ultraRow, maXa, tenXa);

                        Utils.UIGrid.GetTextToComboRow(ultraRow, maThon, tenThon);
                    }
                    catch (Exception ex)
                    {
                        LogFile.LogExceptionToFile(ex);
                    }

                    try
                    {
                        // The birth date is normalised only when the precision column is active or
                        // no cell is given; editing the date itself does not trigger it. A
                        // non-numeric precision value throws in Convert.ToInt32 and is logged.
                        if (activeCell == null || activeCell.Column.Key == _mapName.NameProperty(p => p.CCNS))
                        {
                            if (ultraRow.Cells.Exists(_mapName.NameProperty(p => p.CCNS)) && ultraRow.Cells[_mapName.NameProperty(p => p.CCNS)].Value != null && ultraRow.Cells[_mapName.NameProperty(p => p.CCNS)].Value.ToString() != "")
                            {
                                ECCNS cap_thap = (ECCNS)Convert.ToInt32(ultraRow.Cells[_mapName.NameProperty(p => p.CCNS)].Value);

                                if (ultraRow.Cells.Exists(_mapName.NameProperty(p => p.NgaySinh)))
                                {
                                    switch (cap_thap)
                                    {
                                        // Month-year precision keeps year and month and sets the
                                        // day to 1, so 15 Aug 1990 becomes 1 Aug 1990.
                                        case ECCNS.ThangNam:
                                            if (ultraRow.Cells[_mapName.NameProperty(p => p.NgaySinh)].Value != null && ultraRow.Cells[_mapName.NameProperty(p => p.NgaySinh)].Value.ToString() != "")
                                            {
                                                // If the string does not parse, DateTime.MinValue is
                                                // used and the cell becomes 1 January of year 1.
                                                DateTime toDate4 = (System.StringUtil.ConvertStringToDateVN(Convert.ToString(ultraRow.Cells[_mapName.NameProperty(p => p.NgaySinh)].Value)) ?? DateTime.MinValue);
                                                ultraRow.Cells[_mapName.NameProperty(p => p.NgaySinh)].Value = new DateTime(toDate4.Year, toDate4.Month, 1);
                                            }
                                            break;
                                        // Year-only precision turns 15 Aug 1990 into 1 Jan 1990.
                                        // Any other precision value leaves the date as it is.
                                        case ECCNS.Nam:
                                            if (ultraRow.Cells[_mapName.NameProperty(p => p.NgaySinh)].Value != null && ultraRow.Cells[_mapName.NameProperty(p => p.NgaySinh)].Value.ToString() != "")
                                            {
                                                DateTime toDate5 = (System.StringUtil.ConvertStringToDateVN(Convert.ToString(ultraRow.Cells[_mapName.NameProperty(p => p.NgaySinh)].Value)) ?? DateTime.MinValue);
                                                ultraRow.Cells[_mapName.NameProperty(p => p.NgaySinh)].Value = new DateTime(toDate5.Year, 1, 1);
                                            }
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogFile.LogExceptionToFile(ex);
                    }

                    try
                    {
                        string theoKS = _mapName_TK1TS_PhuLuc_595_Model.NameProperty(p => p.LayDiaChiHKTheoKS);
                        string theoNN = _mapName_TK1TS_PhuLuc_595_Model.NameProperty(p => p.LayDiaChiHKTheoNN);

                        // When one address-source box is active and has a value, the other box is
                        // disabled if the active box is true and made editable if it is false.
                        if (activeCell != null && activeCell.Column.Key == theoKS && ultraRow.Cells[theoKS].Value != null && ultraRow.Cells[theoKS].Value.ToString() != "")
                        {
                            activeCell.Row.Cells[theoNN].Activation = (bool)activeCell.Value ? Activation.Disabled : Activation.AllowEdit;
                        }
                        else if (activeCell != null && activeCell.Column.Key == theoNN && ultraRow.Cells[theoNN].Value != null && ultraRow.Cells[theoNN].Value.ToString() != "")
                        {
                            activeCell.Row.Cells[theoKS].Activation = (bool)activeCell.Value ? Activation.Disabled : Activation.AllowEdit;
                        }
                    }
                    catch (Exception ex)
                    {
                        LogFile.LogExceptionToFile(ex);
                    }

                    try
                    {
                        // Runs last with the same arguments, after all the built-in sections.
                        ValueListToRowByActive(ultraRow, activeCell);
                    }
                    catch (Exception ex)
                    {
                        LogFile.LogExceptionToFile(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches anything outside the section blocks and only logs it.
                LogFile.LogExceptionToFile(ex);
            }
        }


    }
}
