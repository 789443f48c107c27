/*
 * Extends the inherited model with an extra double property and a list of DictonaryWriteExcel
 * entries.
 */
using JALRERO.Core595.Model;
using System;
using System.Collections.Generic;

namespace JALRERO.Interfaces595.Model
{
    [Serializable]
    public class D02TS_LaoDong_595_HN_ModelExcel : D02TS_LaoDong_595_HN_Model
    {
        public D02TS_LaoDong_595_HN_ModelExcel()
        {
            // The list starts empty so callers can add entries without a null check, though the
            // public setter can still replace it.
            style_excel = new List<DictonaryWriteExcel>();
        }
        public double TienLuongDinhDang { get; set; }
        public List<DictonaryWriteExcel> style_excel { get; set; }
    }
}
