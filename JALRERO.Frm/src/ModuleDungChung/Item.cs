/*
 * Stores a file name with its modified date and MD5 as strings.
 */
namespace JALRERO.Frm.ModuleDungChung
{
    public class Item
    {
        public string FileName { get; set; }
        public string DateModified { get; set; }
        public string MD5 { get; set; }

        public Item()
        {

        }
    }
}
