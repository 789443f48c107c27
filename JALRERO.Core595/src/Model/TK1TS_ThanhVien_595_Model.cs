/*
 * Two serializable models for display and binding. The first extends the TK1TS_ThanhVien_595
 * entity with an edit flag and read-only text properties derived from inherited fields. The second
 * is a flat row of settable fields whose underscore-suffixed properties render numeric codes as
 * text. Of those, only LoaiGiayTo_ also parses assigned text back into LoaiGiayTo; the others
 * ignore writes.
 */
using System;
using JALRERO.Core595.Domain;

using System.Xml.Serialization;


namespace JALRERO.Core595.Model
{
    [Serializable]
    public class TK1TS_ThanhVien_595_Model : TK1TS_ThanhVien_595, InterfaceBaseModel
    {
        public TK1TS_ThanhVien_595_Model():base()
        { }
        public bool da_sua { get; set; }
        public virtual bool LayDiaChiKSTheoKS_TV
        {
            get;
            set;
        }
        /// <summary>
        /// String concatenation turns null parts into empty text, so a missing district gives "A -
        /// - C"; the empty setter discards any assigned value.
        /// </summary>
        public virtual string NoiCapGiayKhaiSinh { get { return TenTinh_KS + " - " + TenHuyen_KS + " - " + TenXa_KS; } set { } }
        public virtual string TenGioiTinh
        {
            get
            {
                // Only 1 yields "Nam"; 0, 2 or any other value yields "Nữ".
                if (GioiTinh != 1)
                {
                    return "Nữ";
                }
                else
                {
                    return "Nam";
                }
            }
            set
            {
            }
        }

    }

    [Serializable]
    public class PhuLuc_TK1TS_Model  {

        public PhuLuc_TK1TS_Model()
        {
            STT = 0;
            // Assigning through LoaiGiayTo_ runs its setter, so this default is stored in
            // LoaiGiayTo after StringToInt parses it.
            LoaiGiayTo_ = "2";
        }

        public virtual int IS_NTG { get; set; }
        public virtual int STT { get; set; }
        public virtual string HoTen { get; set; }
        public virtual string MasoJALRERO { get; set; }
        public virtual string SoSoJALRERO { get; set; }
        public virtual string NgaySinh { get; set; }
        public virtual int GioiTinh { get; set; }
        public virtual string Matinh_KS { get; set; }
        public virtual string Mahuyen_KS { get; set; }
        public virtual string Maxa_KS { get; set; }
        public virtual string MoiQuanHe { get; set; }
        public virtual string CMND { get; set; }
        public virtual string Ghichu { get; set; }

        public virtual int CCNS { get; set; }
        public virtual int? NguoiThamGia { get; set; }
        public virtual string Hoten_Chuho { get; set; }
        public virtual string Maho_Giadinh { get; set; }
        public virtual string DienThoai { get; set; }
        public virtual string SoGiayTo { get; set; }
        public virtual int? LoaiGiayTo { get; set; }

        public virtual string MaTinh { get; set; }
        public virtual string MaHuyen { get; set; }
        public virtual string MaXa { get; set; }
        public virtual string MaThon { get; set; }

        
        /// <summary>
        /// Gives "x" only when CCNS is 2 and empty text otherwise.
        /// </summary>
        public virtual string CCNS_ { get { return CCNS == 2 ? "x" : ""; } set { } }
        /// <summary>
        /// Gives "x" only for 0; 1 and any other value give empty text.
        /// </summary>
        public virtual string GioiTinh_   { get { return GioiTinh == 0 ? "x" : ""; } set { } }
        public virtual string LoaiGiayTo_ { get 
        {
            // A null LoaiGiayTo falls back to the numeric value of eLoaiGiayTo.CMND as text.
            if (LoaiGiayTo == null)
            {
                return ((int)eLoaiGiayTo.CMND).ToString();
            }
            return LoaiGiayTo.Value.ToString();
        } 
            set { LoaiGiayTo = value.StringToInt(); } 
        }
       

    }
}
