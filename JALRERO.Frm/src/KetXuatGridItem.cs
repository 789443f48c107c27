/*
 * Holds one record as seven independently settable properties (four strings, a Guid and two
 * bools), with no validation or behavior, so any value, null strings included, is accepted.
 */
namespace JALRERO.Frm
{
    using System;
    using System.Windows.Forms;
    using JALRERO.Utils;
    using JALRERO.Core;
    using Infragistics.Win.UltraWinGrid;
    using Newtonsoft.Json;
    public class KetXuatGridItem
    {
        public string OpenFolder { get; set; }
        public Guid id { get; set; }
        public bool chon { get; set; }
        public string ten_to_khai { get; set; }
        public string ma_to_khai { get; set; }
        public bool da_ky { get; set; }
        public string thu_muc { get; set; }
    }
}
