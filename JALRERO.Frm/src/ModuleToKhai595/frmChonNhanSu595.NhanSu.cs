/*
 * Nested data holder inside frmChonNhanSu595 with a Guid identifier and four text properties,
 * filled through its empty constructor and property setters.
 */
using Infragistics.Win.UltraWinEditors;
using System;
using System.Windows.Forms;

namespace JALRERO.Frm.ModuleToKhai595
{
    public partial class frmChonNhanSu595 : Form
    {
        public class NhanSu
        {
            public Guid ID;
            public string HoTen { get; set; }
            public string MaSoJALRERO { get; set; }
            public string CMND { get; set; }
            /// <summary>
            /// NgaySinh is held as a plain string, so no date parsing or validation happens here.
            /// </summary>
            public string NgaySinh { get; set; }

            public NhanSu()
            {
            }
        }
    }
}
