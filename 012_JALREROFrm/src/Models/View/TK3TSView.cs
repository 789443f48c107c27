using JALRERO.Core.Domain;
using JALRERO.Frm.Utils;

namespace JALRERO.Frm.Models.View
{
    public class TK3TSView : tkTK3TS
    {
        public TK3TSView()
        {
            UpdateFormatPropertyValue();
        }

        public string vn_excel_gioi_tinh
        {
            get
            {
                if (gioi_tinh == null)
                    return "";
                gioi_tinh = gioi_tinh == "Nữ" ? "Nam" : "Nữ";
                return gioi_tinh;
            }
        }
    }
}
