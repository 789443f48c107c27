/*
 * Builds the column layout of the SMS sheet, which ExportExcel fills with the rows returned by
 * LoadData. Each entry is either a row property named through meD03TSLaoDongIndex, or a
 * placeholder with a null NameProperty and a NameComboBox name. The closing loop gives every entry
 * an Index in the order it was added, so placeholders take up positions like property columns do.
 * ExportExcel passes the result to WriteList along with the images from GetImageHeader.
 */
using System;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.D03_TS;
using JALRERO.Core595.Model;
using JALRERO.Utils;
using DataObject;
using System.Xml.Serialization;

namespace JALRERO.Interfaces595.Model
{
    using JALRERO.Service595;

    public partial class D03TS_Model_595_Service : BaseModel
    {
        /// <summary>
        /// Returns a new D03Excel on every call, so changing its entries does not affect later
        /// exports.
        /// </summary>
        public D03Excel Teamplate_SMS()
        {
            D03Excel lst_model = new D03Excel();

            // The first entry is the row number, which LoadData sets to 1, 2, 3 … over all rows.
            lst_model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                NameProperty = meD03TSLaoDongIndex.NameProperty(x => x.STT)
            });
            lst_model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                NameProperty = meD03TSLaoDongIndex.NameProperty(x => x.MasoJALRERO)
            });

            // This entry has no property and is identified only by the CmbQuyenLoi combo box name.
            // It still takes one Index.
            lst_model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = null, NameComboBox = "CmbQuyenLoi" });

            lst_model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                NameProperty = meD03TSLaoDongIndex.NameProperty(x => x.HoTen)
            });
            lst_model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                NameProperty = meD03TSLaoDongIndex.NameProperty(x => x.NgaySinh)
            });
            lst_model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                NameProperty = meD03TSLaoDongIndex.NameProperty(x => x.CCNS_)
            });
            // Gender comes from GioiTinh_TST here, while the appendix template uses GioiTinh_.
            lst_model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                NameProperty = meD03TSLaoDongIndex.NameProperty(x => x.GioiTinh_TST)
            });

            // A placeholder for CmbKhoiKS, between the gender column and the birth-place code
            // columns.
            lst_model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = null, NameComboBox = "CmbKhoiKS" });

            lst_model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                NameProperty = meD03TSLaoDongIndex.NameProperty(x => x.Matinh_KS)
            });
            lst_model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                NameProperty = meD03TSLaoDongIndex.NameProperty(x => x.Mahuyen_KS)
            });
            lst_model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                NameProperty = meD03TSLaoDongIndex.NameProperty(x => x.Maxa_KS)
            });
            lst_model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                NameProperty = meD03TSLaoDongIndex.NameProperty(x => x.CMND)
            });
            lst_model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                NameProperty = meD03TSLaoDongIndex.NameProperty(x => x.NgayCapCMND)
            });
            // In LoadData, NoiCapCMND was set to the province name looked up from MaTinh_CMND,
            // which is listed next.
            lst_model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                NameProperty = meD03TSLaoDongIndex.NameProperty(x => x.NoiCapCMND)
            });
            lst_model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                NameProperty = meD03TSLaoDongIndex.NameProperty(x => x.MaTinh_CMND)
            });
            lst_model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                NameProperty = meD03TSLaoDongIndex.NameProperty(x => x.DanToc)
            });
            lst_model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                NameProperty = meD03TSLaoDongIndex.NameProperty(x => x.QuocTich)
            });
            lst_model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                NameProperty = meD03TSLaoDongIndex.NameProperty(x => x.Diachi_NN)
            });
            lst_model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                NameProperty = meD03TSLaoDongIndex.NameProperty(x => x.Matinh_NN)
            });
            lst_model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                NameProperty = meD03TSLaoDongIndex.NameProperty(x => x.Mahuyen_NN)
            });
            lst_model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                NameProperty = meD03TSLaoDongIndex.NameProperty(x => x.Maxa_NN)
            });

            // Four placeholders in a row, each identified by its combo box name, take four
            // consecutive Index values.
            lst_model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = null, NameComboBox = "CmbTinhCMND" });
            lst_model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = null, NameComboBox = "CmbTinhHT" });
            lst_model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = null, NameComboBox = "CmbHuyenHT" });
            lst_model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = null, NameComboBox = "CmbXaHT" });

            // MaPhongBan holds the department name by the time this sheet is written, because
            // ExportExcel replaces the key before writing.
            lst_model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                NameProperty = meD03TSLaoDongIndex.NameProperty(x => x.MaPhongBan)
            });

            // A placeholder for CmbThongTuyen, between the department column and the date and
            // month columns.
            lst_model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = null, NameComboBox = "CmbThongTuyen" });

            lst_model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                NameProperty = meD03TSLaoDongIndex.NameProperty(x => x.Tungay_)
            });
            lst_model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                NameProperty = meD03TSLaoDongIndex.NameProperty(x => x.Sothang)
            });
            lst_model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                NameProperty = meD03TSLaoDongIndex.NameProperty(x => x.TuThang)
            });
            lst_model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                NameProperty = meD03TSLaoDongIndex.NameProperty(x => x.DenThang)
            });

            // A placeholder for CmbLyDoNNKTNVCSSK, just before the TyleNSNN column.
            lst_model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = null, NameComboBox = "CmbLyDoNNKTNVCSSK" });

            lst_model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                NameProperty = meD03TSLaoDongIndex.NameProperty(x => x.TyleNSNN)
            });

            // Five placeholders in a row, one for each combo box name below.
            lst_model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = null, NameComboBox = "CmbTinhNKTNVCSSKBD" });
            lst_model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = null, NameComboBox = "CmbHuyenNKTNVCSSKBD" });
            lst_model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = null, NameComboBox = "CmbXaNKTNVCSSKBD" });
            lst_model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = null, NameComboBox = "CmbTinhBH" });
            lst_model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = null, NameComboBox = "CmbTinhBV" });

            lst_model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                NameProperty = meD03TSLaoDongIndex.NameProperty(x => x.PA)
            });
            lst_model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                NameProperty = meD03TSLaoDongIndex.NameProperty(x => x.MaTinhBenhVien)
            });
            lst_model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                NameProperty = meD03TSLaoDongIndex.NameProperty(x => x.MaBenhVien)
            });
            lst_model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                NameProperty = meD03TSLaoDongIndex.NameProperty(x => x.MavungSS)
            });

            // A placeholder for CmbBenhVien, just before the receipt columns, which close the
            // layout.
            lst_model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { NameProperty = null, NameComboBox = "CmbBenhVien" });

            lst_model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                NameProperty = meD03TSLaoDongIndex.NameProperty(x => x.SoBienLai)
            });
            lst_model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                NameProperty = meD03TSLaoDongIndex.NameProperty(x => x.NgayBienLai)
            });

            // Example: STT gets Index 0, MasoJALRERO 1 and the CmbQuyenLoi placeholder 2, and the
            // 45 entries end at 44. Inserting an entry shifts every later Index by one.
            int stt = 0;
            foreach (var item in lst_model.DanhSachTeamplateExcel)
            {
                item.Index = stt++;
            }
            return lst_model;
        }
    }
}
