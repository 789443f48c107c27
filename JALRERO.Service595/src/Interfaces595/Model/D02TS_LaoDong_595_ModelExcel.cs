/*
 * Adds to D02TS_LaoDong_595_Model a list of DictonaryWriteExcel entries, which the constructor
 * starts empty so callers can add to it without a null check.
 */
using JALRERO.Core595.Model;
using System.Collections.Generic;

namespace JALRERO.Interfaces595.Model
{
    [System.Serializable]
    public class D02TS_LaoDong_595_ModelExcel : D02TS_LaoDong_595_Model
    {
        #region Thuộc tính
        private List<System.DictonaryWriteExcel> _style_excel;
        public List<System.DictonaryWriteExcel> style_excel
        {
            get { return _style_excel; }
            // Swaps the whole list reference and stores null as given, so the list may be null
            // after construction.
            set { this._style_excel = value; }
        }
        #endregion
        #region Hàm khởi tạo

        public D02TS_LaoDong_595_ModelExcel()
        {
            style_excel = new List<System.DictonaryWriteExcel>();
        }
        #endregion
    }
}
