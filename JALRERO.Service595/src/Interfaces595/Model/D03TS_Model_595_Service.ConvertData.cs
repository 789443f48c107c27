/*
 * Turns D03 grid rows into personnel models.
 */
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Enum;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595.Model;
using JALRERO.Service595;
using JALRERO.Utils;
using DataObject;
using LORSANIA.Data;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using JALRERO.Core595.Domain.D03_TS;
using JALRERO.Core595.DanhMuc;

namespace JALRERO.Interfaces595.Model
{
    public partial class D03TS_Model_595_Service : BaseModel
    {
        public override List<NsLaoDongModel> ConvertDataByNsLaoDongModel(object dataGrid)
        {
            // A null grid gives an empty list. Otherwise a CloneObject copy of the rows is
            // converted, one NsLaoDongModel per row.
            var listNew = (dataGrid != null ? ((List<D03TS_LaoDong_595_Model>)dataGrid).CloneObject() : new List<D03TS_LaoDong_595_Model>());
            return listNew.ConvertParent<D03TS_LaoDong_595_Model, NsLaoDongModel>();
        }
    }
}
