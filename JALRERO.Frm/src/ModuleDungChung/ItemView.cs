/*
 * Holds a file name, a status string and a plain integer Code field.
 */
using JALRERO.Frm.Properties;

namespace JALRERO.Frm.ModuleDungChung
{
    public class ItemView
    {
        public string FileName { get; set; }
        public int Code;
        public string Status { get; set; }

        public ItemView()
        {

        }
    }
}
