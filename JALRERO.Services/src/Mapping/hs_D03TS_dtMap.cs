/*
 * Tells NHibernate, through a FluentNHibernate class map, how hs_D03TS_dt objects are stored: one
 * table, one identifier and one column per listed property. The constructor builds the whole
 * mapping. No line here sets a column name, type or length, so each column takes the property's
 * name and type.
 */
using FluentNHibernate.Mapping;
using JALRERO.Core.Domain;

namespace JALRERO.Services.Mapping
{
	public class hs_D03TS_dtMap : ClassMap<hs_D03TS_dt>
	{
		public hs_D03TS_dtMap()
		{
			// The table name comes from the entity's class name, so renaming hs_D03TS_dt also
			// changes the table it reads and writes.
			Table(typeof(hs_D03TS_dt).Name);
			// ID is the identifier NHibernate uses to load, update and delete a single row.
			Id(e => e.ID);
			Map(e => e.amnd_date);
			Map(e => e.amnd_state);
			Map(e => e.amnd_officer);
			Map(e => e.amnd_prev);
			Map(e => e.amnd_type);
			Map(e => e.to_chuc_id);
			Map(e => e.dot_ke_khai_id);
			Map(e => e.ma_quy_trinh);
			Map(e => e.IdRef);
			Map(e => e.CT02);
			Map(e => e.CT03);
			Map(e => e.CT04);
			Map(e => e.CT05);
			Map(e => e.CT06);
			Map(e => e.CT07);
			Map(e => e.CT08);
			Map(e => e.CT09);
			Map(e => e.CT10);
			Map(e => e.CT11);
			Map(e => e.CT12);
			Map(e => e.Loai);
			Map(e => e.DK);
			Map(e => e.BQLDAHT);
			Map(e => e.DT);
			Map(e => e.HoSoId);
			Map(e => e.IdMas);
			Map(e => e.LoaiHoSo);
			Map(e => e.TenTinhNoiKhai);
			Map(e => e.TenQuanNoiKhai);
			Map(e => e.TenPhuongNoiKhai);
			Map(e => e.TenTinhLienHe);
			Map(e => e.TenQuanLienHe);
			Map(e => e.TenPhuongLienHe);
			Map(e => e.TenTinhHoKhau);
			Map(e => e.TenQuanHoKhau);
			Map(e => e.TenPhuongHoKhau);
			Map(e => e.IdCongTy);
			Map(e => e.ModifiedDate);
			Map(e => e.ModifiedBy);
			Map(e => e.Ngaysinh);
			Map(e => e.Gioitinh);
			Map(e => e.Diachi);
			Map(e => e.Tinhbv);
			Map(e => e.Mabv);
			Map(e => e.Quyenloi);
			Map(e => e.CMND);
			Map(e => e.ThoiHanSDDenNgay);
			Map(e => e.HoTenNguoiGiamHo);
			Map(e => e.NOIKHAI);
			Map(e => e.TINH_NK);
			Map(e => e.HUYEN_NK);
			Map(e => e.XA_NK);
			Map(e => e.NGAYCMND);
			Map(e => e.NOICAP);
			Map(e => e.MA_TINHCMT);
			Map(e => e.DANTOC);
			Map(e => e.QUOCTICH);
			Map(e => e.TINH_LH);
			Map(e => e.HUYEN_LH);
			Map(e => e.XA_LH);
			Map(e => e.DIACHIHK);
			Map(e => e.TINH_HK);
			Map(e => e.HUYEN_HK);
			Map(e => e.XA_HK);
			Map(e => e.MAPB);
			Map(e => e.MADT);
			Map(e => e.TUTHANG);
			Map(e => e.DENTHANG);
			Map(e => e.SOTHANG);
			Map(e => e.TYLE);
			Map(e => e.TYLE_NSNN);
			Map(e => e.TYLEDONG);
			Map(e => e.ML_DK);
			Map(e => e.HSL_DK);
			Map(e => e.ML);
			Map(e => e.HSL);
			Map(e => e.PA);
			Map(e => e.MAVUNGSS);
			Map(e => e.TAMTRU);
			Map(e => e.SOBL);
			Map(e => e.NGAYBL);
			Map(e => e.SOKCB);
			// NHibernate neither reads nor writes an entity property that has no Map line here, so
			// a new property needs one added to this list.
			Map(e => e.NAMSINH);
		}
	}
}
