/*
 * Holds one lookup result as settable properties with no logic of its own; GioiTinh and CCNS are
 * nullable ints that can stay unset.
 */
using NHibernate;
using System;

namespace JALRERO
{
    public class TraCuuHoGiaDinhViewModel
    {
        public TraCuuHoGiaDinhViewModel() { }

        /// <summary>
        /// A natural identifier of the entity
        /// </summary>
        public Guid ID { get; set; }

        public bool isSuccess { get; set; }

        public string HoTen { get; set; }

        public string MasoJALRERO { get; set; }

        public int? GioiTinh { get; set; }

        public int? CCNS { get; set; }

        /// <summary>
        /// NgaySinh is kept as text rather than a date, so no parsing or format check happens here.
        /// </summary>
        public string NgaySinh { get; set; }

        public string Matinh_KS { get; set; }

        public string Mahuyen_KS { get; set; }

        // Phòng JALRERO

        public string Maxa_KS { get; set; }
        // Xã

        public string KQTraCuu { get; set; }
    }
}
