/*
 * Builds the column layout for the SMS sheet as a D02Excel whose template list gets one entry per
 * column. Most entries bind a D02TS_LaoDong_595_HN_Model member through ColumnName, picked by a
 * lambda. Entries with a null ColumnName carry only a DisplayValue, so they take up a column
 * without a model field. A few entries set both a ColumnName and a DisplayValue. After all the
 * Adds, one loop writes each entry's list position into ColumnIndex, which ties every index to the
 * order of the Add calls.
 */
using System;
using JALRERO.Core595.Model;
using JALRERO.Core595.Domain.D02_TS;
using JALRERO.Service595;
using System.Linq.Expressions;
using FX.Core;

namespace JALRERO.Interfaces595.Model
{
    public partial class D02TS_Model_595_HNService : BaseModel
    {

        /// <summary>
        /// Takes no input and reads no records. Each call adds the same 63 entries in the same
        /// order.
        /// </summary>
        public D02Excel Teamplate_SMS()
        {
            D02Excel model = new D02Excel();
            // Each lambda parameter is typed as D02TS_LaoDong_595_HN_Model, so the selector is
            // checked against that model. A member missing from the model stops compilation
            // instead of producing a wrong ColumnName.
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model m) => m.STT) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model m) => m.HoTen) });
            // This column binds SoSoJALRERO_import, not a member without that suffix. The TNVK and
            // TNNghe columns further down also use their _import members.
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model m) => m.SoSoJALRERO_import) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model m) => m.NgaySinh) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model m) => m.CCNS_) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model m) => m.GioiTinh_) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model m) => m.CMND) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model m) => m.NgayCapCMND) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model m) => m.NoiCapCMND) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model m) => m.MaTinh_CMND) });
            // ColumnName is null, so this column binds no model member. Its text comes only from
            // DisplayValue, which SetObjectDescription produces from an empty string and a numeric
            // argument. With an empty starting list, this entry is ColumnIndex 10.
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { ColumnName = null, DisplayValue = "".SetObjectDescription(3412) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model m) => m.Matinh_KS) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model m) => m.Mahuyen_KS) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model m) => m.Maxa_KS) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model m) => m.DanToc) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model m) => m.QuocTich) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model m) => m.MucHuong) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model m) => m.Diachi_NN) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model m) => m.Matinh_NN) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model m) => m.Mahuyen_NN) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model m) => m.Maxa_NN) });
            // From here through Maxa_HK, and again at NoiLamViec and TraThe, an entry has both a
            // bound member and a DisplayValue. The null-ColumnName entries have only the
            // DisplayValue.
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model m) => m.DiaChiHoKhau), DisplayValue = "".SetObjectDescription(3430) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model m) => m.Matinh_HK), DisplayValue = "".SetObjectDescription(3450) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model m) => m.Mahuyen_HK), DisplayValue = "".SetObjectDescription(3468) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model m) => m.Maxa_HK), DisplayValue = "".SetObjectDescription(3488) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model m) => m.MaTinhBenhVien) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model m) => m.MaBenhVien) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model m) => m.NangNhocDocHai) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model m) => m.ChucVu) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model m) => m.NoiLamViec), DisplayValue = "".SetObjectDescription(3502) });
            // The four _DK members (two of them _DK_import) are followed by three unbound columns.
            // Further down, six members without _DK are followed by three more unbound columns.
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model m) => m.TienLuong_DK) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model m) => m.PhuCapCV_DK) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model m) => m.PhuCapTNVK_DK_import) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model m) => m.PhuCapTNNghe_DK_import) });
            // Three unbound columns in a row. Removing or adding one shifts the ColumnIndex of
            // every later entry.
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { ColumnName = null, DisplayValue = "".SetObjectDescription(3526) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { ColumnName = null, DisplayValue = "".SetObjectDescription(3542) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { ColumnName = null, DisplayValue = "".SetObjectDescription(3558) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model m) => m.TienLuong) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model m) => m.PhuCapLuong) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model m) => m.PhuCapBosung) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model m) => m.PhuCapCV) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model m) => m.PhuCapTNVK_import) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model m) => m.PhuCapTNNghe_import) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { ColumnName = null, DisplayValue = "".SetObjectDescription(3574) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { ColumnName = null, DisplayValue = "".SetObjectDescription(3590) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { ColumnName = null, DisplayValue = "".SetObjectDescription(3606) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model m) => m.TuThang) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model m) => m.DenThang) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model m) => m.PA) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model m) => m.TyleDong) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model m) => m.MavungLTT) });
            // TinhLai_str, and DaCoSo_str below, bind the _str members, not members without that
            // suffix.
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model m) => m.TinhLai_str) });
            // Unlike the other unbound entries, these two call SetObjectDescription on a non-empty
            // string, "STT" and "HN", instead of on an empty one.
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { ColumnName = null, DisplayValue = "STT".SetObjectDescription(3622) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { ColumnName = null, DisplayValue = "HN".SetObjectDescription(3640) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { ColumnName = null, DisplayValue = "".SetObjectDescription(3656) });
            // TraThe is bound to a model member and also carries a DisplayValue, and it sits
            // between unbound columns on either side.
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model m) => m.TraThe), DisplayValue = "".SetObjectDescription(3674) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { ColumnName = null, DisplayValue = "".SetObjectDescription(3690) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { ColumnName = null, DisplayValue = "".SetObjectDescription(3702) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model m) => m.DaCoSo_str) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { ColumnName = null, DisplayValue = "".SetObjectDescription(3718) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model m) => m.MavungSS) });
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model m) => m.Ghichu) });
            // Dienthoai_LH is added last. With an empty starting list, it gets ColumnIndex 62.
            model.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel { ColumnName = d02PropertyDefault.NameProperty((D02TS_LaoDong_595_HN_Model m) => m.Dienthoai_LH) });
            // Numbering is zero-based. The field set here is ColumnIndex, not the Index that the
            // appendix and TNHS layouts in this class assign.
            int index = 0;
            // Every entry is numbered by its list position, bound or unbound alike, so unbound
            // columns still take an index and push later columns along.
            foreach (DictonaryWriteExcel item in model.DanhSachTeamplateExcel)
            {
                item.ColumnIndex = index++;
            }
            return model;
        }
    }
}
