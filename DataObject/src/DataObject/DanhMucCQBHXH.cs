/*
 * A serializable record of seven virtual string properties, with an empty public constructor that
 * lets serializers or mapping libraries create instances before filling values.
 */
using System;

namespace DataObject
{
    [Serializable]
    public class DanhMucCQBHXH
    {
        public virtual string ID { get; set; }
        public virtual string ThanhPhoId { get; set; }
        public virtual string ThanhPhoCode { get; set; }
        public virtual string Ten { get; set; }
        public virtual string Ma { get; set; }
        public virtual string MaVungHN { get; set; }
        public virtual string MaSMS { get; set; }
        public DanhMucCQBHXH() 
        {

        }
    }
}
