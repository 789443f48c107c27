using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Core595.Domain.M01BHSB;
using JALRERO.Core595.Model;
using Infragistics.Win.UltraWinTabControl;
using JALRERO.Core595.Domain;
using System.Drawing.Printing;
using System.Collections.Generic;
using Infragistics.Win.UltraWinEditors;
using JALRERO.Core595;
using System.Linq;
using System.Runtime.CompilerServices;
namespace JALRERO.Frm.ModuleToKhai595
{
    public partial class tkM01BHSB : UcBase595
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (e.Row.Band.Index != 0)
            {
                return;
            }
            M01BHSB_595_Model gridModel = (M01BHSB_595_Model)e.Row.ListObject;
        }
        //XXX:event
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void AfterRowInsert(object sender, RowEventArgs e)
        {
            base.AfterRowInsert(sender, e);
            e.Row.Cells[_property_M01BHSB_595_Model.NameProperty(x => x.LoaiDeNghi)].Value = 1;
            e.Row.Cells[_property_M01BHSB_595_Model.NameProperty(x => x.LoaiCheDo)].Value = 1;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void AfterExitEditMode(object sender, EventArgs e)
        {
            // gọi event mặc định ở base
            base.AfterExitEditMode(sender, e);
            UltraGridCell aCell = null;
            UltraGridRow aRow = null;
            aCell = ((UltraGrid)sender).ActiveCell;
            if (aCell != null)
            {
                aRow = ugDanhSach.ActiveCell.Row;
                try
                {
                    string aColKey = aCell.Column.Key;
                    if (aColKey == "HinhThucNhan")
                    {
                        aRow.Cells[_property_M01BHSB_595_Model.NameProperty(x => x.TenHinhThucNhan)].Value = aRow.Cells[_property_M01BHSB_595_Model.NameProperty(x => x.HinhThucNhan)].Text;
                    }
                    else if (aColKey == null)
                    {
                        // không xử lí
                    }
                    else if (aColKey == "MaNganHang")
                    {
                        aRow.Cells[_property_M01BHSB_595_Model.NameProperty(x => x.TenNganHang)].Value = aRow.Cells[_property_M01BHSB_595_Model.NameProperty(x => x.MaNganHang)].Text;
                    }
                    else if (aColKey == _property_M01BHSB_595_Model.NameProperty(x => x.TuNgay) || aColKey == _property_M01BHSB_595_Model.NameProperty(x => x.DenNgay) || aColKey == _property_M01BHSB_595_Model.NameProperty(x => x.NgayNghiTuan))
                    {
                        // Leave days of the row: its dates less the weekly rest days.
                        aRow.Cells[_property_M01BHSB_595_Model.NameProperty(x => x.TongSoNgay)].Value = (int?)TinhSoNgayNghi(aRow.Cells[_property_M01BHSB_595_Model.NameProperty(x => x.TuNgay)].Text, aRow.Cells[_property_M01BHSB_595_Model.NameProperty(x => x.DenNgay)].Text, aRow.Cells[_property_M01BHSB_595_Model.NameProperty(x => x.NgayNghiTuan)].Text, null);
                    }
                }
                catch (Exception ex)
                {
                    LogFile.LogExceptionToFile(ex, LogFileType.Error, string.Empty);
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void LayLaoDong(UltraGrid ultraGrid)
        {
            base.LayLaoDong(ultraGrid);
            foreach (M01BHSB_595_Model data in (List<M01BHSB_595_Model>)bindingSource.DataSource)
            {
                data.Chon = true;
            }
            bindingSource.ResetBindings(true);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Byte? TinhSoNgayNghi(string cellTuNgay, string cellDenNgay, string cellNgayNghiTuan, string cellTongSoNgay)
        {
            // tính tổng số ngay nghỉ theo cột ngày nghỉ
            try
            {
                string tuNgay = (cellTuNgay + string.Empty).Trim();
                string denNgay = (cellDenNgay + string.Empty).Trim();
                string ngayNghiTuan = (cellNgayNghiTuan + string.Empty).ToUpper().Trim();
                if (string.IsNullOrEmpty(ngayNghiTuan))
                {
                    ngayNghiTuan = M01BHSBStrings.Get(243522);
                }
                DateTime? ngayTu = StringUtil.ConvertStringToDateVN(tuNgay);
                DateTime? ngayDen = StringUtil.ConvertStringToDateVN(denNgay);
                if (ngayTu == null || ngayDen == null)
                {
                    return null;
                }
                //tách chuỗi ngày nghỉ trong tuần
                List<DayOfWeek> ngayTrongTuan = new List<DayOfWeek>();
                int temp_Integer;
                if (!string.IsNullOrEmpty(ngayNghiTuan))
                {
                    Boolean isConvertSuccess = false;
                    char aDelimitedNgayNghiTrongTuan = ';';
                    if (ngayNghiTuan.Contains(aDelimitedNgayNghiTrongTuan))
                    {
                        foreach (var aNgayNghi in ngayNghiTuan.Split(aDelimitedNgayNghiTrongTuan))
                        {
                            DayOfWeek aDayOfWeek = ConvertNgayNghi(aNgayNghi, out isConvertSuccess);
                            if (isConvertSuccess)
                            {
                                ngayTrongTuan.Add(aDayOfWeek);
                            }
                        }
                    }
                    else
                    {
                        DayOfWeek aDayOfWeek = ConvertNgayNghi(ngayNghiTuan, out isConvertSuccess);
                        if (isConvertSuccess)
                        {
                            ngayTrongTuan.Add(aDayOfWeek);
                        }
                    }
                }
                if (ngayTu <= ngayDen)
                {
                    int? ngayNghi = 0;
                    for (int index = 0; index < Int32.MaxValue; index++)
                    {
                        DateTime aNgay = ngayTu.Value.AddDays(index);
                        if ((ngayTrongTuan != null) && (!ngayTrongTuan.Contains(aNgay.DayOfWeek)))
                        {
                            ngayNghi = ngayNghi + 1;
                        }
                        if (aNgay == ngayDen)
                        {
                            break;
                        }
                    }
                    if (ngayNghi.Value == 0)
                    {
                        return null;
                    }
                    temp_Integer = Byte.MaxValue;
                    if (ngayNghi > temp_Integer)
                    {

                        return null;
                    }
                    else
                    {
                        return (byte)ngayNghi.Value;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.Error, string.Empty);
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected DayOfWeek ConvertNgayNghi(string ngayNghi, out bool isConvertSuccess)
        {
            ngayNghi = ngayNghi.Trim().ToUpper();
            isConvertSuccess = true;
            switch (ngayNghi)
            {
                case var case4 when case4 == M01BHSBStrings.Get(243328):
                    {
                        return DayOfWeek.Monday;
                    }

                case var case5 when case5 == M01BHSBStrings.Get(243336):
                    {
                        return DayOfWeek.Tuesday;
                    }

                case var case6 when case6 == M01BHSBStrings.Get(243344):
                    {
                        return DayOfWeek.Wednesday;
                    }

                case var case7 when case7 == M01BHSBStrings.Get(243536):
                    {
                        return DayOfWeek.Thursday;
                    }

                case var case8 when case8 == M01BHSBStrings.Get(243352):
                    {
                        return DayOfWeek.Friday;
                    }

                case var case9 when case9 == M01BHSBStrings.Get(243360):
                    {
                        return DayOfWeek.Saturday;
                    }

                case var case10 when case10 == M01BHSBStrings.Get(243544):
                    {
                        return DayOfWeek.Sunday;
                    }

                default:
                    {
                        isConvertSuccess = false;
                        break;
                    }
            }

            return DayOfWeek.Sunday;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private String LayThongTinDong(UltraGridRow p)
        {
            String thongTinDong = "";
            try
            {
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
                throw;
            }
            return thongTinDong;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lnkHuongDan_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs e)
        {
            MessageBox.Show(M01BHSBStrings.Get(243552));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnLichSu_Click(Object sender, EventArgs e)
        {
            // The notice-history form and the check box this reads exist nowhere, and no control calls this handler.
#if FRM_LICHSU_PHATSINH
            frmLichSuPhatSinhTBao.Instance.LoadDanhSachLichSuChuaDoc(M01BHSBStrings.Get(243054), Convert.ToBoolean(UWXnJJgnyV.Checked.ToString()), null);
#endif
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void tkM01BHSB_Load(Object sender, EventArgs e)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ugDanhSach_CellChange(Object sender, CellEventArgs e)
        {
        }
    }
}
