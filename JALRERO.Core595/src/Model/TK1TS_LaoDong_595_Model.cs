using JALRERO.Core595.Domain.TK1_TS;
using JALRERO.Core595.Domain;
using System;
using System.Collections.Generic;

namespace JALRERO.Core595.Model
{
    [Serializable]
    public class TK1TS_LaoDong_595_Model: TK1TS_LaoDong_595, InterfaceBaseModel, IPhuLuc
    {
        public bool da_sua { get; set; }
        /// <summary>Day and month of a one-time payment (TK1_TS_LoaiPhuongThuc_MotLanTruocNgay).</summary>
        public virtual string NgayTraMotLan { get; set; }
        public virtual string ThangTraMotLan { get; set; }
        public Guid IDLaoDong { get; set; }
        public List<TK1TS_PhuLuc_595_Model> ListTK1TS_PhuLuc_595 { get; set; } = new List<TK1TS_PhuLuc_595_Model>();

        #region Model Property
        public virtual string TenGioiTinh
        {
            get
            {
                if (GioiTinh == (int)Enum.GioiTinh.Nam)
                    return ("Nam");
                else
                    return ("Nữ");
            }
            set { }
        }
        public virtual string StrTenPhuongThuc
        {
            get
            {
                string strTen = "";
                if (this.StrPhuongthuc == "TK1_TS_LoaiPhuongThuc_ThangCu")
                    strTen = " Hàng tháng ";
                else if (this.StrPhuongthuc == "TK1_TS_LoaiPhuongThuc_MotLanTruocNgay")
                    strTen = "Trước " + this.NgayTraMotLan + "/" + this.ThangTraMotLan;
                else
                    strTen = this.StrPhuongthuc;
                return strTen;
            }
        }
        #endregion
    }
}
