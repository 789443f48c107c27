using System;
using System.Xml.Serialization;

namespace JALRERO.Core595.Model
{
    public partial class C70aHD_595_Model
    {
        /// <summary>
        /// Part of the C70a-HD XML a row goes to: new claims 1 maternity, 2 sickness, 3 convalescence;
        /// adjustments 8 maternity, 5 sickness, 4 convalescence (LoaiDeNghi 1 new / 2 adjustment,
        /// LoaiCheDo 1 sickness / 2 maternity / 3 convalescence, as the enums LoaiDeNghi and LoaiCheDo).
        /// </summary>
        [XmlIgnore]
        public int Type
        {
            get
            {
                bool dieuChinh = LoaiDeNghi == "2";
                switch (LoaiCheDo)
                {
                    case "1": return dieuChinh ? 5 : 2;
                    case "2": return dieuChinh ? 8 : 1;
                    case "3": return dieuChinh ? 4 : 3;
                    default: return 0;
                }
            }
        }

        /// <summary>How the row came into the grid (2: kept when staff are picked again).</summary>
        public int Emp_ChangeType { get; set; }

        /// <summary>Form code of the claim (1B, 2B, ... 11A): decides which cells of the row must be filled.</summary>
        public string Mau { get; set; }

        /// <summary>Department confirmation: rows that carry one go to the adjustment part of the Excel list.</summary>
        public string XacNhanBoPhan { get; set; }
    }
}
