/*
 * Plain data model for one D02TS_LaoDong_595 row, adding the members that the ITK1TS_LaoDong,
 * IBase_HoTen, IBase_BV, IBase_KS, IBase_NN, InterfaceBaseModel and IPhuLuc contracts expose.
 * Almost every member is a field-backed or auto property with no logic, so values pass in and out
 * through the setters unchanged. The only derived members are TinhLai_ and DaCoSo_, which present
 * the inherited integer TinhLai and DaCoSo values as booleans through the LaBienDong enum.
 * Appendix rows travel with the record in ListTK1TS_PhuLuc_595.
 */
using JALRERO.Enum;
using System;
using System.Collections.Generic;

namespace JALRERO.Core595.Model
{
    /// <summary>
    /// Serializable lets runtime serializers copy the object by its fields, so the private backing
    /// fields below, not the properties, are what get written; the base type must also be
    /// serializable for this to succeed.
    /// </summary>
    [Serializable()]
    public class D02TS_LaoDong_595_Model : Domain.D02_TS.D02TS_LaoDong_595, Domain.TK1_TS.ITK1TS_LaoDong, Base.IBase_HoTen, Base.IBase_BV, Base.IBase_KS, Base.IBase_NN, InterfaceBaseModel, Domain.IPhuLuc
    {
        private bool _TinhLai_;
        /// <summary>
        /// The getter maps the inherited integer TinhLai to a bool, and only LaBienDong.Co reads as
        /// true, so Khong or any other stored number reads false. The setter writes Co for true and
        /// Khong for false, e.g. TinhLai_ = true stores (int)LaBienDong.Co and a later read returns
        /// true.
        /// </summary>
        public virtual bool TinhLai_
        {
            get { return (this.TinhLai == (int)LaBienDong.Co) ? true : false; }
            set { _TinhLai_ = value;this.TinhLai = value ? (int)LaBienDong.Co : (int)LaBienDong.Khong; }
        }
        private bool _DaCoSo_;
        /// <summary>
        /// Same mapping as TinhLai_, applied to the inherited DaCoSo value.
        /// </summary>
        public virtual bool DaCoSo_
        {
            get { return (this.DaCoSo == (int)LaBienDong.Co) ? true : false; }
            set { _DaCoSo_ = value; this.DaCoSo = value ? (int)LaBienDong.Co : (int)LaBienDong.Khong; }
        }
        private bool _Tk1_Save;
        public virtual bool Tk1_Save { get { return _Tk1_Save; } set { _Tk1_Save = value; } }


        Guid _IDD02;
        public Guid IDD02 { get { return _IDD02; } set { _IDD02 = value; } }
        Guid _IDTk1;
        public Guid IDTk1 { get { return _IDTk1; } set { _IDTk1 = value; } }
        String _STT_str;
        public String STT_str { get { return _STT_str; } set { _STT_str = value; } }


        string _MaTinhBenhVien;
        public string MaTinhBenhVien { get { return _MaTinhBenhVien; } set { _MaTinhBenhVien = value; } }
        string _MaBenhVien;
        public string MaBenhVien { get { return _MaBenhVien; } set { _MaBenhVien = value; } }
        string _Matinh_KS;
        public string Matinh_KS { get { return _Matinh_KS; } set { _Matinh_KS = value; } }
        string _Mahuyen_KS;
        public string Mahuyen_KS { get { return _Mahuyen_KS; } set { _Mahuyen_KS = value; } }
        string _Maxa_KS;
        public string Maxa_KS { get { return _Maxa_KS; } set { _Maxa_KS = value; } }
        string _Matinh_NN;
        public string Matinh_NN { get { return _Matinh_NN; } set { _Matinh_NN = value; } }
        string _Mahuyen_NN;
        public string Mahuyen_NN { get { return _Mahuyen_NN; } set { _Mahuyen_NN = value; } }
        string _Maxa_NN;
        public string Maxa_NN { get { return _Maxa_NN; } set { _Maxa_NN = value; } }
        /// <summary>
        /// NgaySinh is kept as raw text; this class does no date parsing or validation, so whatever
        /// format is given is stored as is.
        /// </summary>
        string _NgaySinh;
        public string NgaySinh { get { return _NgaySinh; } set { _NgaySinh = value; } }
        int? _GioiTinh;
        public int? GioiTinh { get { return _GioiTinh; } set { _GioiTinh = value; } }
        string _QuocTich;
        public string QuocTich { get { return _QuocTich; } set { _QuocTich = value; } }
        string _DanToc;
        public string DanToc { get { return _DanToc; } set { _DanToc = value; } }
        /// <summary>Ethnic group chosen in the TK1-TS dialog (FTk1_TS), copied into DanToc when the dialog saves.</summary>
        public string MaDanToc { get; set; }
        /// <summary>The TK1-TS dialog's "fill in the appendix" box: the appendix is checked only when it is ticked.</summary>
        public bool DienPhuLuc { get; set; }
        string _Diachi_NN;
        public string Diachi_NN { get { return _Diachi_NN; } set { _Diachi_NN = value; } }
        string _Ten_ChaMe_Giamho;
        public string Ten_ChaMe_Giamho { get { return _Ten_ChaMe_Giamho; } set { _Ten_ChaMe_Giamho = value; } }
        string _Dienthoai_LH;
        public string Dienthoai_LH { get { return _Dienthoai_LH; } set { _Dienthoai_LH = value; } }
        string _CMND;
        public string CMND { get { return _CMND; } set { _CMND = value; } }
        string _Maho_Giadinh;
        public string Maho_Giadinh { get { return _Maho_Giadinh; } set { _Maho_Giadinh = value; } }
        /// <summary>
        /// Mucdong, Phuongthuc and CCNS are nullable ints, so an unset value stays null and is
        /// distinct from 0.
        /// </summary>
        int? _Mucdong;
        public int? Mucdong { get { return _Mucdong; } set { _Mucdong = value; } }
        int? _Phuongthuc;
        public int? Phuongthuc { get { return _Phuongthuc; } set { _Phuongthuc = value; } }
        /// <summary>
        /// StrPhuongthuc is a separate string beside the integer Phuongthuc; nothing in this class
        /// keeps the two in step.
        /// </summary>
        string _StrPhuongthuc;
        public string StrPhuongthuc { get { return _StrPhuongthuc; } set { _StrPhuongthuc = value; } }
        string _Noidung_Thaydoi;
        public string Noidung_Thaydoi { get { return _Noidung_Thaydoi; } set { _Noidung_Thaydoi = value; } }
        string _HosoKemtheo;
        public string HosoKemtheo { get { return _HosoKemtheo; } set { _HosoKemtheo = value; } }
        int? _CCNS;
        public int? CCNS { get { return _CCNS; } set { _CCNS = value; } }
        string _ID_TK1TS_STR;
        public string ID_TK1TS_STR { get { return _ID_TK1TS_STR; } set { _ID_TK1TS_STR = value; } }
        bool _da_sua;
        public bool da_sua { get { return _da_sua; } set { _da_sua = value; } }
        /// <summary>
        /// Starts as an empty list so callers can add appendix rows without a null check; assigning
        /// null through the setter replaces it and removes that guarantee.
        /// </summary>
        List<TK1TS_PhuLuc_595_Model> _ListTK1TS_PhuLuc_595 = new List<TK1TS_PhuLuc_595_Model>();
        public List<TK1TS_PhuLuc_595_Model> ListTK1TS_PhuLuc_595 { get { return _ListTK1TS_PhuLuc_595; } set { _ListTK1TS_PhuLuc_595 = value; } }
        /// <summary>
        /// The Ten* strings are stored independently of the matching code fields such as QuocTich,
        /// DanToc and Matinh_KS; setting a code here does not update its name, nor the other way
        /// round.
        /// </summary>
        string _TenQuocTich;
        public string TenQuocTich { get { return _TenQuocTich; } set { _TenQuocTich = value; } }
        string _TenDanToc;
        public string TenDanToc { get { return _TenDanToc; } set { _TenDanToc = value; } }
        string _TenTinh_KS;
        public string TenTinh_KS { get { return _TenTinh_KS; } set { _TenTinh_KS = value; } }
        string _TenHuyen_KS;
        public string TenHuyen_KS { get { return _TenHuyen_KS; } set { _TenHuyen_KS = value; } }
        string _TenXa_KS;
        public string TenXa_KS { get { return _TenXa_KS; } set { _TenXa_KS = value; } }
        string _TenTinh_NN;
        public string TenTinh_NN { get { return _TenTinh_NN; } set { _TenTinh_NN = value; } }
        string _TenHuyen_NN;
        public string TenHuyen_NN { get { return _TenHuyen_NN; } set { _TenHuyen_NN = value; } }
        string _TenXa_NN;
        public string TenXa_NN { get { return _TenXa_NN; } set { _TenXa_NN = value; } }
        string _TenTinhBenhVien;
        public string TenTinhBenhVien { get { return _TenTinhBenhVien; } set { _TenTinhBenhVien = value; } }
        string _TenBenhVien;
        public string TenBenhVien { get { return _TenBenhVien; } set { _TenBenhVien = value; } }

        /// <summary>
        /// Virtual auto-properties with no logic of their own, so derived types can override them;
        /// unlike TinhLai_ they are not mapped onto any inherited value.
        /// </summary>
        public virtual bool LaChuHo { get; set; }
        public virtual bool LayDiaChiHKTheoKH { get; set; }
        public virtual bool LayDiaChiHKTheoKH_TV { get; set; }
        public virtual bool LayDiaChiHKTheoNN { get; set; }
    }
}
