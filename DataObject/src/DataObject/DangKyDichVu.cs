using System;
using System.Xml.Serialization;
using System.Web.Script.Serialization;

namespace DataObject
{
    ///<summary>
    /// class xu ly dang ky dich vu
    ///</summary>
    [Serializable()]
    public class DangKyDichVu : DangKyDichVuBase
    {
        public DangKyDichVu()
        {
        }
    }
}
