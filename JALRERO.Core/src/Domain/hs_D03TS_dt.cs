/*
 * Carries one flat record whose values are almost all strings, with no validation, parsing or
 * behaviour beyond storage. Seven readable names, SoDinhDanh through HoVaTen, are aliases that
 * read and write the coded properties CT02 to CT08, so writing either name changes the same value.
 * Every other property is an independent auto-property. All members are virtual, so a subclass can
 * override any of them.
 */
using System;using System.Collections.Generic;using System.Linq;using System.Text;namespace JALRERO.Core.Domain{public class hs_D03TS_dt:tkBase{public hs_D03TS_dt(){}public virtual int IdRef{get;set;}public virtual string CT02{get;set;}public virtual string SoDinhDanh{get{return CT02;}set{CT02=value;}}
/// <summary>
/// MucTien and MucGiam keep no storage of their own but pass through to CT03 and CT04, so setting
/// MucTien to "100" makes CT03 return "100" as well.
/// </summary>
public virtual string CT03{get;set;}public virtual string MucTien{get{return CT03;}set{CT03=value;}}public virtual string CT04{get;set;}public virtual string MucGiam{get{return CT04;}set{CT04=value;}}
/// <summary>
/// ThoiHanSDTuNgay is backed by CT05 and kept as a string, whereas ThoiHanSDDenNgay at the end of
/// the class is a separate auto-property tied to no CT field.
/// </summary>
public virtual string CT05{get;set;}public virtual string ThoiHanSDTuNgay{get{return CT05;}set{CT05=value;}}public virtual string CT06{get;set;}
/// <summary>
/// SoTienDong stores through CT06 and GhiChu through CT07, so both are strings with no numeric or
/// length check.
/// </summary>
public virtual string SoTienDong{get{return CT06;}set{CT06=value;}}public virtual string CT07{get;set;}public virtual string GhiChu{get{return CT07;}set{CT07=value;}}
/// <summary>
/// HoVaTen aliases CT08; CT09 to CT12 have no alias and are reachable only by their coded names.
/// </summary>
public virtual string CT08{get;set;}public virtual string HoVaTen{get{return CT08;}set{CT08=value;}}public virtual string CT09{get;set;}
public virtual string CT10{get;set;}public virtual string CT11{get;set;}public virtual string CT12{get;set;}
public virtual string Loai{get;set;}public virtual string DK{get;set;}public virtual string BQLDAHT{get;set;}public virtual string DT{get;set;}
/// <summary>
/// HoSoId, like IdRef and EnumD02, is an int that reads 0 until something assigns it.
/// </summary>
public virtual int HoSoId{get;set;}public virtual string IdMas{get;set;}public virtual string LoaiHoSo{get;set;}
/// <summary>
/// ModifiedDate is a non-nullable DateTime, so an unset record reports DateTime.MinValue rather
/// than null.
/// </summary>
public virtual string STT{get;set;}public virtual int EnumD02{get;set;}public virtual System.DateTime ModifiedDate{get;set;}public virtual string ModifiedBy{get;set;}
public virtual string IdCongTy{get;set;}public virtual string TenTinhNoiKhai{get;set;}public virtual string TenQuanNoiKhai{get;set;}
public virtual string TenPhuongNoiKhai{get;set;}public virtual string TenTinhLienHe{get;set;}public virtual string TenQuanLienHe{get;set;}
public virtual string TenPhuongLienHe{get;set;}public virtual string TenTinhHoKhau{get;set;}public virtual string TenQuanHoKhau{get;set;}
public virtual string TenPhuongHoKhau{get;set;}public virtual string TenNoiKhaiSinhAll{get;set;}public virtual string TenDiaChiAll{get;set;}
public virtual string TenHoKhauAll{get;set;}public virtual string SOKCB{get;set;}public virtual string NAMSINH{get;set;}
public virtual string NOIKHAI{get;set;}public virtual string TINH_NK{get;set;}public virtual string HUYEN_NK{get;set;}
public virtual string XA_NK{get;set;}public virtual string NGAYCMND{get;set;}public virtual string NOICAP{get;set;}
public virtual string MA_TINHCMT{get;set;}public virtual string DANTOC{get;set;}public virtual string QUOCTICH{get;set;}
public virtual string TINH_LH{get;set;}public virtual string HUYEN_LH{get;set;}public virtual string XA_LH{get;set;}
public virtual string DIACHIHK{get;set;}public virtual string TINH_HK{get;set;}public virtual string HUYEN_HK{get;set;}
public virtual string XA_HK{get;set;}public virtual string MAPB{get;set;}public virtual string MADT{get;set;}
public virtual string TUTHANG{get;set;}public virtual string DENTHANG{get;set;}public virtual string SOTHANG{get;set;}
public virtual string TYLE{get;set;}public virtual string TYLE_NSNN{get;set;}public virtual string TYLEDONG{get;set;}
public virtual string ML_DK{get;set;}public virtual string HSL_DK{get;set;}public virtual string ML{get;set;}
public virtual string HSL{get;set;}public virtual string PA{get;set;}public virtual string MAVUNGSS{get;set;}
public virtual string TAMTRU{get;set;}public virtual string SOBL{get;set;}public virtual string NGAYBL{get;set;}
/// <summary>
/// Ngaysinh holds its value as plain text, so any date format the caller supplies is kept
/// unchanged.
/// </summary>
public virtual string HoTenNguoiGiamHo{get;set;}public virtual string Ngaysinh{get;set;}public virtual string Gioitinh{get;set;}
/// <summary>
/// Gioitinh_ is a distinct property from Gioitinh; setting one leaves the other unchanged.
/// </summary>
public virtual string Gioitinh_{get;set;}public virtual string Diachi{get;set;}public virtual string Tinhbv{get;set;}
public virtual string Mabv{get;set;}public virtual string Tenbv{get;set;}public virtual string Quyenloi{get;set;}
public virtual string CMND{get;set;}public virtual string ThoiHanSDDenNgay{get;set;}}}
