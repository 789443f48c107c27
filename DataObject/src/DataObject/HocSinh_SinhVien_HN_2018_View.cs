/*
 * Extends HocSinh_SinhVien_HN_2018 with six virtual string properties and a parameterless
 * constructor, adding data fields but no logic.
 */
namespace DataObject
{
    public class HocSinh_SinhVien_HN_2018_View : HocSinh_SinhVien_HN_2018
    {
        public virtual string QuocTich { get; set; }
        public virtual string DanToc { get; set; }

        public virtual string Matinh_KS { get; set; }
        public virtual string Mahuyen_KS { get; set; }

        public virtual string Maxa_KS { get; set; }
        public virtual string MaTinhBenhVien { get; set; }

        /// <summary>
        /// Empty constructor, so each added property starts as null until set.
        /// </summary>
        public HocSinh_SinhVien_HN_2018_View()
        {
        }
    }
}
