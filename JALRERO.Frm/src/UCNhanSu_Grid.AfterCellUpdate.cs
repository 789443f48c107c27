/*
 * Keeps the dependent lookups of one grid row in step after an edit. For each address group
 * (birth, residence, household, hospital, appendix) and for the bank, a change to a parent code
 * rebuilds the next level's value list through Utils.UIValueList.GetVlstAuto.
 * UpdateGridToValueList then refreshes the name column paired with each code column. The handler
 * also sets the birth-date column format from the CCNS value and makes the two appendix
 * address-copy flags exclude each other. A null cell runs every branch keyed to a column, while an
 * edited cell runs only the branches for its own column.
 */
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Enum;
using JALRERO.Frm;
using JALRERO.Frm.Forms;

namespace JALRERO.Frm
{
    public partial class UCNhanSu_Grid : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// With cell left null, every column-key test below is true, so all cascades and the CCNS
        /// format are redone for the row. The two flag checks at the end are the exception, because
        /// they require a real cell.
        /// </summary>
        private void UltraGrid_AfterCellUpdate(Infragistics.Win.UltraWinGrid.UltraGridRow row, Infragistics.Win.UltraWinGrid.UltraGridCell cell = null)
        {
            try
            {
                // A null row does nothing. The body has three separate try blocks, so an error in
                // the address cascades does not stop the bank, birth-date and flag handling that
                // follow.
                if (row != null)
                {
                    try
                    {
                        #region KS
                        // Keys come from nsLaoDongProperty for the employee columns and, further
                        // down, from phuLucProperty for the appendix columns. Both sets are looked
                        // up in the same row.
                        var master_MaTinhKhaiSinh = nsLaoDongProperty.NameProperty(x => x.Matinh_KS);
                        var master_TenTinhKhaiSinh = nsLaoDongProperty.NameProperty(x => x.TenTinh_KS);
                        var master_MaHuyenKhaiSinh = nsLaoDongProperty.NameProperty(x => x.Mahuyen_KS);
                        var master_TenHuyenKhaiSinh = nsLaoDongProperty.NameProperty(x => x.TenHuyen_KS);
                        var master_XaKhaiSinh = nsLaoDongProperty.NameProperty(x => x.Maxa_KS);
                        var master_TenXaKhaiSinh = nsLaoDongProperty.NameProperty(x => x.TenXa_KS);

                        //Valuelist Khai sinh: 1. Tỉnh  
                        if (cell == null || cell.Column.Key == master_MaTinhKhaiSinh)
                        {
                            // On a province edit, CheckRow first checks the province and district
                            // keys, then GetVlstAuto gets the province cell, the district cell and
                            // Cap.Huyen. For example, editing Matinh_KS runs this block and skips
                            // the district block below, because the column key differs.
                            if (Utils.UIGrid.CheckRow(row, master_MaTinhKhaiSinh, master_MaHuyenKhaiSinh))
                                Utils.UIValueList.GetVlstAuto(row.Cells[master_MaTinhKhaiSinh], row.Cells[master_MaHuyenKhaiSinh], Cap.Huyen);
                        }

                        //Valuelist Khai sinh: 2. Huyen
                        if (cell == null || cell.Column.Key == master_MaHuyenKhaiSinh)
                        {
                            // On a district edit, the call gets the province and district cells
                            // with Cap.Xa plus the commune cell. CheckRow here also covers the
                            // commune key.
                            if (Utils.UIGrid.CheckRow(row, master_MaTinhKhaiSinh, master_MaHuyenKhaiSinh, master_XaKhaiSinh))
                                Utils.UIValueList.GetVlstAuto(row.Cells[master_MaTinhKhaiSinh], row.Cells[master_MaHuyenKhaiSinh], Cap.Xa, row.Cells[master_XaKhaiSinh]);
                        }

                        // Name refresh runs on every call, whatever column was edited, and always
                        // after the cascade blocks above it.
                        UpdateGridToValueList(row, master_MaTinhKhaiSinh, master_TenTinhKhaiSinh);
                        UpdateGridToValueList(row, master_MaHuyenKhaiSinh, master_TenHuyenKhaiSinh);
                        UpdateGridToValueList(row, master_XaKhaiSinh, master_TenXaKhaiSinh);
                        #endregion

                        // The residence (Nơi ở) group repeats the birth group's two-level cascade
                        // and name refresh on the _NN columns.
                        var master_MaTinh = nsLaoDongProperty.NameProperty(x => x.Matinh_NN);
                        var master_TenTinh = nsLaoDongProperty.NameProperty(x => x.TenTinh_NN);
                        var master_MaHuyen = nsLaoDongProperty.NameProperty(x => x.Mahuyen_NN);
                        var master_TenHuyen = nsLaoDongProperty.NameProperty(x => x.TenHuyen_NN);
                        var master_MaXa = nsLaoDongProperty.NameProperty(x => x.Maxa_NN);
                        var master_TenXa = nsLaoDongProperty.NameProperty(x => x.TenXa_NN);

                        //Valuelist Nơi ở: 1. Tỉnh  
                        if (cell == null || cell.Column.Key == master_MaTinh)
                        {
                            if (Utils.UIGrid.CheckRow(row, master_MaTinh, master_MaHuyen))
                                Utils.UIValueList.GetVlstAuto(row.Cells[master_MaTinh], row.Cells[master_MaHuyen], Cap.Huyen);
                        }

                        //Valuelist Nơi ở: 2. Huyen
                        if (cell == null || cell.Column.Key == master_MaHuyen)
                        {
                            if (Utils.UIGrid.CheckRow(row, master_MaTinh, master_MaHuyen, master_MaXa))
                                Utils.UIValueList.GetVlstAuto(row.Cells[master_MaTinh], row.Cells[master_MaHuyen], Cap.Xa, row.Cells[master_MaXa]);
                        }

                        UpdateGridToValueList(row, master_MaTinh, master_TenTinh);
                        UpdateGridToValueList(row, master_MaHuyen, master_TenHuyen);
                        UpdateGridToValueList(row, master_MaXa, master_TenXa);

                        // The household (Hộ khẩu) group uses only code columns, with the same
                        // province-to-district and district-to-commune cascade.
                        var master_MaTinhHuyet = nsLaoDongProperty.NameProperty(x => x.Matinh_HK);
                        var master_MaHuyenHuyet = nsLaoDongProperty.NameProperty(x => x.Mahuyen_HK);
                        var master_MaXaHuyet = nsLaoDongProperty.NameProperty(x => x.Maxa_HK);

                        //Valuelist Hộ khẩu: 1. Tỉnh  
                        if (cell == null || cell.Column.Key == master_MaTinhHuyet)
                        {
                            if (Utils.UIGrid.CheckRow(row, master_MaTinhHuyet, master_MaHuyenHuyet))
                                Utils.UIValueList.GetVlstAuto(row.Cells[master_MaTinhHuyet], row.Cells[master_MaHuyenHuyet], Cap.Huyen);
                        }

                        //Valuelist Hộ khẩu: 2. Huyen
                        if (cell == null || cell.Column.Key == master_MaHuyenHuyet)
                        {
                            if (Utils.UIGrid.CheckRow(row, master_MaTinhHuyet, master_MaHuyenHuyet, master_MaXaHuyet))
                                Utils.UIValueList.GetVlstAuto(row.Cells[master_MaTinhHuyet], row.Cells[master_MaHuyenHuyet], Cap.Xa, row.Cells[master_MaXaHuyet]);
                        }

                        // The hospital (BV) group has a single level: the province code drives the
                        // hospital list through Cap.BenhVien.
                        var master_MaTinhBenhVien = nsLaoDongProperty.NameProperty(x => x.MaTinhBenhVien);
                        var master_TenTinhBenhVien = nsLaoDongProperty.NameProperty(x => x.TenTinhBenhVien);
                        var master_MaBenhVien = nsLaoDongProperty.NameProperty(x => x.MaBenhVien);
                        var master_TenBenhVien = nsLaoDongProperty.NameProperty(x => x.TenBenhVien);

                        //Valuelist BV: 1. Tỉnh  
                        if (cell == null || cell.Column.Key == master_MaTinhBenhVien)
                        {
                            if (Utils.UIGrid.CheckRow(row, master_MaTinhBenhVien, master_MaBenhVien))
                                Utils.UIValueList.GetVlstAuto(row.Cells[master_MaTinhBenhVien], row.Cells[master_MaBenhVien], Cap.BenhVien);
                        }

                        UpdateGridToValueList(row, master_MaTinhBenhVien, master_TenTinhBenhVien);
                        UpdateGridToValueList(row, master_MaBenhVien, master_TenBenhVien);

                        // The appendix (Phụ lục) group goes one level deeper, down to Thon, so it
                        // has three cascade steps and four name refreshes.
                        var phuLuc_MaTinh = phuLucProperty.NameProperty(x => x.MaTinh);
                        var phuLuc_TenTinh = phuLucProperty.NameProperty(x => x.TenTinh);
                        var phuLuc_MaHuyen = phuLucProperty.NameProperty(x => x.MaHuyen);
                        var phuLuc_TenHuyen = phuLucProperty.NameProperty(x => x.TenHuyen);
                        var phuLuc_MaXa = phuLucProperty.NameProperty(x => x.MaXa);
                        var phuLuc_TenXa = phuLucProperty.NameProperty(x => x.TenXa);
                        var phuLuc_MaThon = phuLucProperty.NameProperty(x => x.MaThon);
                        var phuLuc_TenThon = phuLucProperty.NameProperty(x => x.TenThon);

                        //Valuelist Phụ lục: 1. Tỉnh  
                        if (cell == null || cell.Column.Key == phuLuc_MaTinh)
                        {
                            if (Utils.UIGrid.CheckRow(row, phuLuc_MaTinh, phuLuc_MaHuyen))
                                Utils.UIValueList.GetVlstAuto(row.Cells[phuLuc_MaTinh], row.Cells[phuLuc_MaHuyen], Cap.Huyen);
                        }

                        //Valuelist Phụ lục: 2. Huyen
                        if (cell == null || cell.Column.Key == phuLuc_MaHuyen)
                        {
                            if (Utils.UIGrid.CheckRow(row, phuLuc_MaTinh, phuLuc_MaHuyen, phuLuc_MaXa))
                                Utils.UIValueList.GetVlstAuto(row.Cells[phuLuc_MaTinh], row.Cells[phuLuc_MaHuyen], Cap.Xa, row.Cells[phuLuc_MaXa]);
                        }

                        //Valuelist Phụ lục: 3.Xa
                        if (cell == null || cell.Column.Key == phuLuc_MaXa)
                        {
                            // On a commune edit, the village list is asked for with the province,
                            // district and commune cells plus the village cell. CheckRow checks
                            // all four keys first.
                            if (Utils.UIGrid.CheckRow(row, phuLuc_MaTinh, phuLuc_MaHuyen, phuLuc_MaXa, phuLuc_MaThon))
                                Utils.UIValueList.GetVlstAuto(row.Cells[phuLuc_MaTinh], row.Cells[phuLuc_MaHuyen], Cap.Thon, row.Cells[phuLuc_MaXa], row.Cells[phuLuc_MaThon]);
                        }

                        UpdateGridToValueList(row, phuLuc_MaTinh, phuLuc_TenTinh);
                        UpdateGridToValueList(row, phuLuc_MaHuyen, phuLuc_TenHuyen);
                        UpdateGridToValueList(row, phuLuc_MaXa, phuLuc_TenXa);
                        UpdateGridToValueList(row, phuLuc_MaThon, phuLuc_TenThon);
                    }
                    catch (System.Exception exx)
                    {
                        // An error in any address group lands here and skips the rest of this
                        // block but not the later blocks. It is logged under
                        // LogFileType.NhanThanService2.
                        UltilsLog.UtilsLog.LogFileType(exx, System.LogFileType.NhanThanService2, "");
                    }
                    try
                    {
                        // Bank and birth-date handling sits in its own block, so its failures are
                        // caught separately.
                        var master_MaTinhNganHang = nsLaoDongProperty.NameProperty(x => x.MaTinhNganHang);
                        var master_MaNganHang = nsLaoDongProperty.NameProperty(x => x.MaNganHang);
                        var master_CCNS = nsLaoDongProperty.NameProperty(x => x.CCNS);
                        var master_NgaySinh = nsLaoDongProperty.NameProperty(x => x.NgaySinh);

                        //Valuelist Ngân hàng
                        if (cell == null || cell.Column.Key == master_MaTinhNganHang)
                        {
                            // The bank province code drives the bank branch list through
                            // Cap.NganHang_ChiNhanh.
                            if (Utils.UIGrid.CheckRow(row, master_MaTinhNganHang, master_MaNganHang))
                                Utils.UIValueList.GetVlstAuto(row.Cells[master_MaTinhNganHang], row.Cells[master_MaNganHang], Cap.NganHang_ChiNhanh);
                        }

                        //Định dạng ngày sinh theo CCNS
                        if (cell == null || cell.Column.Key == master_CCNS)
                        {
                            // This runs only when the CCNS column exists and CheckCell accepts its
                            // cell.
                            if (row.Cells.Exists(master_CCNS) && Utils.UIGrid.CheckCell(row.Cells[master_CCNS]))
                            {
                                // The value is unboxed to ECCNS. A value of an incompatible boxed
                                // type throws InvalidCastException, which this block's catch logs.
                                // A value matching no case changes nothing.
                                switch ((ECCNS)row.Cells[master_CCNS].Value)
                                {
                                    case ECCNS.NgayThangNam:
                                        if (row.Cells.Exists(master_NgaySinh))
                                        {
                                            // The format is set on the NgaySinh column rather than
                                            // on the one cell. The full-date case changes only the
                                            // format and leaves the value as it is.
                                            Utils.UIGrid.SetFormatNgayThangNam(row.Cells[master_NgaySinh].Column);
                                        }
                                        break;
                                    case ECCNS.ThangNam:
                                        if (row.Cells.Exists(master_NgaySinh))
                                        {
                                            Utils.UIGrid.SetFormatThangNam(row.Cells[master_NgaySinh].Column);
                                            // For month-year, and for year-only below, the format
                                            // is set first. Then, if CheckCell accepts the cell,
                                            // its text is converted and written back as the value.
                                            if (Utils.UIGrid.CheckCell(row.Cells[master_NgaySinh]))
                                                row.Cells[master_NgaySinh].Value = Utils.UIGrid.ConvertThangNam(row.Cells[master_NgaySinh].Text);
                                        }
                                        break;
                                    case ECCNS.Nam:
                                        if (row.Cells.Exists(master_NgaySinh))
                                        {
                                            Utils.UIGrid.SetFormatNam(row.Cells[master_NgaySinh].Column);
                                            if (Utils.UIGrid.CheckCell(row.Cells[master_NgaySinh]))
                                                row.Cells[master_NgaySinh].Value = Utils.UIGrid.ConvertNam(row.Cells[master_NgaySinh].Text);
                                        }
                                        break;
                                }
                            }
                        }
                    }
                    catch (System.Exception exx)
                    {
                        UltilsLog.UtilsLog.LogFileType(exx, "", "");
                    }
                    try
                    {
                        // This block makes the two address-copy flags exclude each other.
                        var phuLuc_LayDiaChiHKTheoKS = phuLucProperty.NameProperty(x => x.LayDiaChiHKTheoKS);
                        var phuLuc_LayDiaChiHKTheoNN = phuLucProperty.NameProperty(x => x.LayDiaChiHKTheoNN);

                        // This needs a real edited cell, so a whole-row refresh never changes
                        // Activation. For example, ticking LayDiaChiHKTheoKS to true disables
                        // LayDiaChiHKTheoNN, and clearing it sets AllowEdit again.
                        if (cell != null && cell.Column.Key == phuLuc_LayDiaChiHKTheoKS)
                        {
                            if (Utils.UIGrid.CheckCell(row.Cells[phuLuc_LayDiaChiHKTheoKS]))
                                cell.Row.Cells[phuLuc_LayDiaChiHKTheoNN].Activation = (bool)cell.Value
                                    ? Infragistics.Win.UltraWinGrid.Activation.Disabled
                                    : Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                        }

                        // This is the mirror rule for the other flag. The (bool) cast throws if
                        // the value is not a boxed bool, and the catch below logs it.
                        if (cell != null && cell.Column.Key == phuLuc_LayDiaChiHKTheoNN)
                        {
                            if (Utils.UIGrid.CheckCell(row.Cells[phuLuc_LayDiaChiHKTheoNN]))
                                cell.Row.Cells[phuLuc_LayDiaChiHKTheoKS].Activation = (bool)cell.Value
                                    ? Infragistics.Win.UltraWinGrid.Activation.Disabled
                                    : Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                        }
                    }
                    catch (System.Exception exx)
                    {
                        UltilsLog.UtilsLog.LogFileType(exx, "", "");
                    }
                }
            }
            catch (System.Exception exx)
            {
                UltilsLog.UtilsLog.LogFileType(exx, System.LogFileType.NhanThanService2, "");
            }
        }
    }
}
