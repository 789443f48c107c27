using System;
using System.Xml.Serialization;
using System.Web.Script.Serialization;

namespace DataObject
{
    ///<summary>
    /// class xu ly dang ky dich vu hist
    ///</summary>
    [Serializable()]
    public class DangKyDichVuHist : DangKyDichVuBase
    {
        public DangKyDichVuHist()
        {
        }
    }
}
