using System;
using System.Collections.Generic;
using System.IO;

namespace JALRERO.Interfaces595.Model
{
    /// <summary>
    /// What the D05-TS Excel export (.4) calls and no piece holds.
    /// </summary>
    public partial class D05TS_Model_595_Service
    {
        /// <summary>Heading and total lines are written in bold, as D02-TS and D03-TS write theirs.</summary>
        public void AddDinhDangChoDongTeamplate(D05TS_LaoDong_595_HN_ModelExcel hsMau)
        {
            hsMau.style_excel = new List<DictonaryWriteExcel>
            {
                new DictonaryWriteExcel { NameProperty = nameof(hsMau.STT_str), Bold = true },
                new DictonaryWriteExcel { NameProperty = nameof(hsMau.HoTen), Bold = true }
            };
        }

        /// <summary>A file beside the program.</summary>
        private static string GetPathFile(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);
        }
    }
}
