/*
 * Data model for a D03-TS worker row. It inherits the stored D03TS_LaoDong_595 fields and adds
 * CMND data, a text form of GioiTinh, codes and names for the KS and NN places, contribution and
 * method values, links to the matching TK1-TS row, and that row's appendix rows. It also carries
 * flags such as da_sua, Tk1_Save and the LayDiaChiHK ones. Apart from GioiTinh_TST and the ChiTieu
 * alias it holds no logic, so whatever fills or reads it decides when these values are set.
 */
using JALRERO.Core595.Base;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.D03_TS;
using JALRERO.Core595.Domain.TK1_TS;
using JALRERO.Enum;
using JALRERO.Utils;
using System;
using System.Collections.Generic;

namespace JALRERO.Core595.Model
{
    [Serializable]
    public class D03TS_LaoDong_595_Model : D03TS_LaoDong_595, ITK1TS_LaoDong, IBase_HoTen, IBase_BV, IBase_KS, IBase_NN, InterfaceBaseModel, IPhuLuc
    {
        /// <summary>
        /// CMND issue date, place and province are kept in explicit backing fields behind virtual
        /// properties. They are plain strings, so no date or code format is checked here.
        /// </summary>
        private string _NgayCapCMND;
        public virtual string NgayCapCMND
        {
            get { return _NgayCapCMND; }
            set { _NgayCapCMND = value; }
        }

        private string _NoiCapCMND;
        public virtual string NoiCapCMND
        {
            get { return _NoiCapCMND; }
            set { _NoiCapCMND = value; }
        }

        private string _MaTinh_CMND;
        public virtual string MaTinh_CMND
        {
            get { return _MaTinh_CMND; }
            set { _MaTinh_CMND = value; }
        }

        /// <summary>
        /// Maps GioiTinh to text: 1 gives "1" and 2 gives "2". Null, 0 or any other value gives an
        /// empty string.
        /// </summary>
        public virtual string GioiTinh_TST
        {
            get
            {
                if (GioiTinh == 1) return "1";
                if (GioiTinh == 2) return "2";
                if (GioiTinh == null) return "";
                if (GioiTinh == 0) return "";
                return "";
            }
            // The setter discards what it is given, so writing GioiTinh_TST from a grid or a
            // deserializer leaves GioiTinh unchanged; set GioiTinh instead.
            set
            {

            }
        }

        #region "2017"
        public string STT_str { get; set; }
        /// <summary>The row's kind (Loai), under the name the Excel export groups the rows by.</summary>
        [System.ComponentModel.Browsable(false)]
        public int? ChiTieu { get { return Loai; } set { Loai = value; } }
        public string Matinh_NN { get; set; }
        public string Mahuyen_NN { get; set; }
        public string Maxa_NN { get; set; }
        public string QuocTich { get; set; }
        public string DanToc { get; set; }
        public string Diachi_NN { get; set; }
        public string Ten_ChaMe_Giamho { get; set; }
        public string Dienthoai_LH { get; set; }
        public string CMND { get; set; }
        public string Maho_Giadinh { get; set; }
        public int? Mucdong { get; set; }
        public int? Phuongthuc { get; set; }
        public string StrPhuongthuc { get; set; }
        public string Noidung_Thaydoi { get; set; }
        public string HosoKemtheo { get; set; }
        public virtual bool Tk1_Save { get; set; }
        public string ID_TK1TS_STR { get; set; }
        public int? ID_TK1TS_INT { get; set; }
        public bool da_sua { get; set; }
        /// <summary>
        /// These three Guids hold Guid.Empty until something assigns them.
        /// </summary>
        public Guid IDLaoDong { get; set; }
        public Guid IDD03 { get; set; }
        public Guid IDTk1 { get; set; }
        public string Matinh_KS { get; set; }
        public string Mahuyen_KS { get; set; }
        public string Maxa_KS { get; set; }
        /// <summary>
        /// Starts as an empty list, so a new row can take appendix rows without a null check; it is
        /// null only if something assigns null to it.
        /// </summary>
        public List<TK1TS_PhuLuc_595_Model> ListTK1TS_PhuLuc_595 { get; set; } = new List<TK1TS_PhuLuc_595_Model>();
        public string TenQuocTich { get; set; }
        public string TenDanToc { get; set; }
        public string TenTinh_KS { get; set; }
        public string TenHuyen_KS { get; set; }
        public string TenXa_KS { get; set; }
        public string TenTinh_NN { get; set; }
        public string TenHuyen_NN { get; set; }
        public string TenXa_NN { get; set; }
        public string TenTinhBenhVien { get; set; }
        public string TenBenhVien { get; set; }
        /// <summary>The row changes the data of an insurance already issued (its TK1-TS is saved as a change).</summary>
        public bool ThayDoiThongTinBaoHiemDaCap { get; set; }
        /// <summary>Case of unemployment benefit.</summary>
        public int? TruongHopHuongTN_ID { get; set; }

        public virtual bool LaChuHo { get; set; }
        public virtual bool LayDiaChiHKTheoKH { get; set; }
        public virtual bool LayDiaChiHKTheoKH_TV { get; set; }
        public virtual bool LayDiaChiHKTheoNN { get; set; }

        #endregion
    }
}
