/*
 * Extends ThongTinKhac with a single extra settable string, NguoiLapBieu, and keeps every
 * inherited member as the base class defines it.
 */
using System;

namespace JALRERO.Core595.Domain.D02_TS
{
    [Serializable()]
    public class D02TS_ThongTinKhac_595 : ThongTinKhac
    {
        #region XML2
        /// <summary>
        /// 30-613
        /// </summary>
        public virtual string NguoiLapBieu { get; set; }
        #endregion
        public D02TS_ThongTinKhac_595()
            : base()
        {
        }
    }
}
