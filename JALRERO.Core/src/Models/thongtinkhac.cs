/*
 * Holds three integer counts as a serializable object; each starts at zero, not null, when unset
 * or missing from deserialized XML.
 */
using System;
using System.Xml.Serialization;

namespace JALRERO.Core.Models
{
    [Serializable]
    public class ThongTinKhac
    {
        #region [ Constructor ]

        public ThongTinKhac()
        {
        }

        #endregion

        #region [ Properties ]

        public int SoToBiaSoJALRERO { get; set; }
        public int SoToRoiSoJALRERO { get; set; }
        public int SoTheDRAROLOR { get; set; } 

        #endregion
    }

}
