/*
 * Holds one record as a flat set of public get/set auto-properties with no logic, validation or
 * behaviour of its own. Callers fill and read each property directly, and nothing here links one
 * property to another. Any consistency between related values must therefore be kept by the code
 * that writes them.
 */
using System;

namespace SQL_DAL.Entity
{
    public class HosoCnDNG
    {
        /// <summary>
        /// ID is a string, while ID_HSC47 and ID_HOSOCN further down are decimal, so the
        /// identifier-like properties do not share one type and cannot be compared or assigned to
        /// each other without conversion.
        /// </summary>
        public string ID { get; set; }
        public string amnd_state { get; set; }
        /// <summary>
        /// amnd_date is the only DateTime property and is not nullable, so an unset record reads
        /// DateTime.MinValue rather than null; the other date-like values in this class are plain
        /// strings.
        /// </summary>
        public DateTime amnd_date { get; set; }
        public string amnd_officer { get; set; }
        public string amnd_prev { get; set; }
        public int amnd_type { get; set; }
        public string to_chuc_id { get; set; }
        public string ma_don_vi { get; set; }
        public string district_id { get; set; }
        public string KEYSL { get; set; }
        public string KEYP { get; set; }
        public string MAQT { get; set; }
        public string LOAIDT { get; set; }
        public string MA_NTE { get; set; }
        public string SOBHXH { get; set; }
        public string HO { get; set; }
        public string TEN { get; set; }
        /// <summary>
        /// Each _DK-suffixed decimal from here to MLYT_DK has an unsuffixed namesake in the block
        /// that follows (HSL_DK and HSL, PC1_DK and PC1, and so on). This class never copies or
        /// compares them, so each pair is set independently.
        /// </summary>
        public decimal HSL_DK { get; set; }
        public decimal PC1_DK { get; set; }
        public decimal PC2_DK { get; set; }
        public decimal PC3_DK { get; set; }
        public decimal PC4_DK { get; set; }
        public decimal PC5_DK { get; set; }
        public decimal ML_DK { get; set; }
        public decimal MLYT_DK { get; set; }
        public decimal HSL { get; set; }
        public decimal PC1 { get; set; }
        public decimal PC2 { get; set; }
        public decimal PC3 { get; set; }
        public decimal PC4 { get; set; }
        public decimal PC5 { get; set; }
        public decimal ML { get; set; }
        public decimal MLYT { get; set; }
        public decimal MLTT { get; set; }
        public decimal MDBHYT { get; set; }
        public string TUTHANG { get; set; }
        public string DENTHANG { get; set; }
        public decimal TYLE_JALRERO { get; set; }
        public decimal TYLE_DRAROLOR { get; set; }
        public decimal TYLE_TUDV { get; set; }
        public string PA { get; set; }
        public string GHICHU { get; set; }
        public decimal ID_HSC47 { get; set; }
        /// <summary>
        /// These PST_ and PSG_ decimals come in pairs per suffix and default to 0 when unset.
        /// </summary>
        public decimal PST_JALRERO { get; set; }
        public decimal PSG_JALRERO { get; set; }
        public decimal PST_DRAROLOR { get; set; }
        public decimal PSG_DRAROLOR { get; set; }
        public decimal PST_BHTN { get; set; }
        public decimal PSG_BHTN { get; set; }
        public string SOKCB { get; set; }
        public string MACV { get; set; }
        public string NGAYSINH { get; set; }
        /// <summary>
        /// GIOITINH, NAMSINH and SOTHANG are ints, so an unset value reads 0 rather than null.
        /// </summary>
        public int GIOITINH { get; set; }
        public string DANTOC { get; set; }
        public string QUOCTICH { get; set; }
        public string NOIKHAI { get; set; }
        public string DIACHIHK { get; set; }
        public string SOCMND { get; set; }
        public string NOICAP { get; set; }
        public string NGAYCMND { get; set; }
        public string DIACHI { get; set; }
        public string MADT { get; set; }
        public string MA_BV { get; set; }
        public string MA_TINH { get; set; }
        public string MA_HUYEN { get; set; }
        public string MA_XA { get; set; }
        public string MA_THON { get; set; }
        public string NGAYDUYET { get; set; }
        public string LANCAP { get; set; }
        public string NGAYPS { get; set; }
        public string MAVUNG { get; set; }
        public string MAPB { get; set; }
        public int NAMSINH { get; set; }
        public string TUNGAY { get; set; }
        public int SOTHANG { get; set; }
        public decimal ID_HOSOCN { get; set; }
        /// <summary>
        /// These ten add_info string slots carry no constraints and stay null unless assigned.
        /// </summary>
        public string add_info_1 { get; set; }
        public string add_info_2 { get; set; }
        public string add_info_3 { get; set; }
        public string add_info_4 { get; set; }
        public string add_info_5 { get; set; }
        public string add_info_6 { get; set; }
        public string add_info_7 { get; set; }
        public string add_info_8 { get; set; }
        public string add_info_9 { get; set; }
        public string add_info_10 { get; set; }

        /// <summary>
        /// The constructor sets nothing, so every string starts null, every number starts at 0, and
        /// amnd_date starts at DateTime.MinValue.
        /// </summary>
        public HosoCnDNG()
        {

        }
    }
}
