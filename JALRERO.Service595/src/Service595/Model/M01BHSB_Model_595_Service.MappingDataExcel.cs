/*
 * Describes how one Excel sheet maps to a row type for import, including where its data starts.
 */
using System;
using JALRERO.Core595.Domain.M01BHSB;
using JALRERO.Core595.DanhMuc;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using JALRERO.Utils;
using DataObject;

namespace JALRERO.Service595.Model
{
    public partial class M01BHSB_Model_595_Service : BaseModel
    {
        public partial class MappingDataExcel
        {
            /// <summary>
            /// Matched against DataSet table names when reading appendix sheets.
            /// </summary>
            public string nameShetExcel { get; set; }
            public Type nameTypeof { get; set; }
            public int indexRowData { get; set; }
        }
    }
}
