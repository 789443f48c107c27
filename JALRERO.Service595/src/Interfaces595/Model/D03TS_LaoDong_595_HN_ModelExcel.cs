/*
 * Adds display-only text properties to a D03 labour model for writing to Excel: marks for two
 * coded fields, a gender label, and place and hospital names looked up through catalogue services
 * resolved at construction. Each getter computes its text on every read, and each setter discards
 * the value.
 */
using JALRERO.Core595.DanhMuc;
using JALRERO.Core595.Domain.D03_TS;
using JALRERO.Core595.Model;
using JALRERO.Interfaces595.Base;
using System;
using System.Collections.Generic;

namespace JALRERO.Interfaces595.Model
{
    public class D03TS_LaoDong_595_HN_ModelExcel : D03TS_LaoDong_595_Model
    {
        private IdmTinhService tinh;
        private IdmHuyenService huyen;
        private IdmXaService xa;
        private IdmBenhVienService benhVien;

        public D03TS_LaoDong_595_HN_ModelExcel()
            : base()
        {
            tinh = FX.Core.IoC.Resolve<IdmTinhService>();
            huyen = FX.Core.IoC.Resolve<IdmHuyenService>();
            xa = FX.Core.IoC.Resolve<IdmXaService>();
            benhVien = FX.Core.IoC.Resolve<IdmBenhVienService>();
        }
        /// <summary>
        /// Gives "x" only when CCNS is 2, and an empty string for null or any other value.
        /// </summary>
        public virtual String CCNS_ {
            get
            {
                {
                    if (CCNS == null)
                    {
                        return "";
                    }
                    if (CCNS == 2)
                    {
                        return "x";
                    }
                    else
                    {
                        return "";
                    }
                }
            }
            set { }         
        }
        /// <summary>
        /// Gives "x" only when GioiTinh is 0, and an empty string otherwise.
        /// </summary>
        public virtual String GioiTinh_ {
            get
            {
                {
                    if (GioiTinh == null)
                    {
                        return "";
                    }
                    if (GioiTinh == 0)
                    {
                        return "x";
                    }
                    else
                    {
                        return "";
                    }
                }
            }
            set { }
        }
        public List<DictonaryWriteExcel> style_excel { get; set; }= new List<DictonaryWriteExcel>();
        /// <summary>
        /// Gives Nam for 1, Nữ for any other non-null value (0 included), and an empty string for
        /// null.
        /// </summary>
        public virtual String GioiTinh__ {
            get
            {
                {
                    if (GioiTinh == null)
                    {
                        return "";
                    }
                    else if (GioiTinh == 1)
                    {
                        return "Nam";
                    }
                    else
                    {
                        return "Nữ";
                    }
                }
            }
            set { }
        }

        public virtual String DiaChiKhaiSinh
        {
            get
            {
                {
                    // Only when the province, district and commune codes are all set, joins their
                    // names as "commune, district, province". Each read runs three catalogue
                    // lookups.
                    if (StringUtil.IsNotNull(Matinh_KS) && StringUtil.IsNotNull(Mahuyen_KS) && StringUtil.IsNotNull(Maxa_KS))
                    {
                        return xa.LayTheoMa(Matinh_KS, Mahuyen_KS, Maxa_KS).ten + ", " + huyen.LayTheoMa(Matinh_KS, Mahuyen_KS).ten + ", " + tinh.GetByMa(Matinh_KS).ten;
                    }
                    else
                    {
                        return "";
                    }
                }
            }
            set { }
        }
        public virtual String TenBenhVien
        {
            get
            {
                {
                    // Needs both the hospital's province code and its own code; without them the
                    // result is an empty string.
                    if (StringUtil.IsNotNull(MaTinhBenhVien) && StringUtil.IsNotNull(MaBenhVien))
                    {
                        return benhVien.LayBenhVien(MaTinhBenhVien, MaBenhVien).ten;
                    }
                    else
                    {
                        return "";
                    }
                }
            }
            set { }
        }
    }
}
