/*
 * Extends the base model with a list of Excel style entries and a property that reads and writes
 * the inherited HoTen value.
 */
using JALRERO.Core595.Model;
using System;
using System.Collections.Generic;

namespace JALRERO.Interfaces595.Model
{
    [Serializable]
    public class D05TS_LaoDong_595_HN_ModelExcel : D05TS_LaoDong_595_Model
    {
        public D05TS_LaoDong_595_HN_ModelExcel()
            : base()
        {
            // Starts empty so callers can add entries without a null check.
            style_excel = new List<DictonaryWriteExcel>();
        }

        public List<DictonaryWriteExcel> style_excel { get; set; }

        /// <summary>Name of a group line, written in the name column.</summary>
        public string Ten_nhom { get { return HoTen; } set { HoTen = value; } }
    }
}
