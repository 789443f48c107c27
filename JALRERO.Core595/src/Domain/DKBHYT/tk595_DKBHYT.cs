using JALRERO.Utils;
using System;
using System.Xml.Serialization;

namespace JALRERO.Core595.Domain.DKBHYT
{
    [Serializable]
    public class tk595_DKBHYT : tkBase
    {
        /// họ và tên
        public virtual string ho_ten { get; set; }

        ///Số sổ JALRERO
        public virtual string so_so_jalrero { get; set; }

        ///Nội dung đề nghị
        public virtual string noi_dung_de_nghi { get; set; }

        ///Ghi chú
        public virtual string ghi_chu { get; set; }

        public virtual int? loai { get; set; }

        public virtual bool da_sua { get; set; }

        public virtual int STT { get; set; }


    }
}
