/*
 * Groups the header strings and a list of tk595_DKBHYTLT rows for a Word export.
 */
using System.Collections.Generic;

namespace JALRERO.Core595.Domain.DKBHYTLT
{
    public class tk595_DKBHYTLT_ExportWord
    {
        public string TenDonVi { get; set; }
        public string MaDonVi { get; set; }
        public string NguoiLapBieu { get; set; }
        public string Ngay { get; set; }
        public string Thang { get; set; }
        public string Nam { get; set; }

        public List<tk595_DKBHYTLT> ListBHYTLT { get; set; }

        /// <summary>
        /// Here base() calls object. The constructor's real work is starting ListBHYTLT empty.
        /// </summary>
        public tk595_DKBHYTLT_ExportWord()
            : base()
        {
            ListBHYTLT = new List<tk595_DKBHYTLT>();
        }
    }
}
