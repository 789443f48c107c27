/*
 * Holds one priority-list row of the 09A-HSB form, numbered by stt, with a constructor hook that
 * another part of the partial class can fill in.
 */
using System.Xml.Serialization;
using System.Xml.XPath;

namespace JALRERO.Core.Domain
{
public partial class tk09AHSB_DSachUuTien : tkBase
{

    public virtual int stt { get; set; }

    public virtual string reference_id { get; set; }

    public virtual string ho_ten_nguoi_huong_tro_cap { get; set; }

    public virtual string ho_ten_nguoi_dung_ten_nhan_tro_cap { get; set; }

    public virtual string quan_he { get; set; }

    public virtual string cmnd_so { get; set; }

    public virtual string noi_cap_giay_khai_sinh { get; set; }

    public virtual string dia_chi_cu_tru { get; set; }


    public tk09AHSB_DSachUuTien()
    {

        // Under C# rules a partial method with no body makes this call do nothing.
        InitializePartial();

    }
    partial void InitializePartial();



}

}
