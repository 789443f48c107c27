using System;
using System.Collections.Generic;
using System.Linq;
using JALRERO.Core595.Model;

namespace JALRERO.Service595.Model
{
    /// <summary>Helpers of the M01B-HSB Excel list and import that the other pieces call.</summary>
    public partial class M01BHSB_Model_595_Service
    {
        public partial class MappingDataExcel
        {
            /// <summary>Index of the sheet in the input workbook.</summary>
            public int numberSheetExcel { get; set; }
        }

        /// <summary>Hidden string of the first commit, shown as "[id]".</summary>
        private static string GetText(int id)
        {
            return "[" + id + "]";
        }

        /// <summary>
        /// Rows of one group in the order they were entered (STT). With a header (the first row), a group
        /// without rows is left out.
        /// </summary>
        private static List<M01BHSB_595_Model> SapXepDanhSach(List<M01BHSB_595_Model> list, bool coTieuDe)
        {
            var rows = (coTieuDe ? list.Skip(1) : list).OrderBy(x => x.STT).ToList();
            if (coTieuDe && rows.Count == 0)
            {
                return rows;
            }
            return (coTieuDe ? list.Take(1) : Enumerable.Empty<M01BHSB_595_Model>()).Concat(rows).ToList();
        }

        /// <summary>Numbers the rows 1, 2, ... under each group header (rows with a CapDo).</summary>
        private static List<M01BHSB_595_Model> DanhLaiSTT(List<M01BHSB_595_Model> list)
        {
            int stt = 0;
            foreach (var row in list)
            {
                if (!string.IsNullOrEmpty(row.CapDo))
                {
                    stt = 0;
                    continue;
                }
                row.STT_Str = (++stt).ToString();
            }
            return list;
        }
    }
}
