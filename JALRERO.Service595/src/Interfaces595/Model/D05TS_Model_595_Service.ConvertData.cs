/*
 * Converts the D05-TS grid rows into NsLaoDongModel objects through ConvertProcess.ConvertParent,
 * working on the result of CloneObject. A null grid converts an empty list, and a grid of any
 * other type fails the cast.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

using JALRERO.Core595.Model;
using JALRERO.Interfaces595.Model;
using JALRERO.Core595.Domain.D05_TS;
using LORSANIA.Data;
using JALRERO.Core595.Domain;
using FX.Core;
using JALRERO.Service595;
using JALRERO.Frm.Utils;
using Ionic.Zip;

namespace JALRERO.Interfaces595.Model
{
    public partial class D05TS_Model_595_Service : BaseModel
    {
        public override List<NsLaoDongModel> ConvertDataByNsLaoDongModel(object dataGrid)
        {
            return ConvertProcess.ConvertParent<D05TS_LaoDong_595_Model, NsLaoDongModel>(dataGrid != null ? ((List<D05TS_LaoDong_595_Model>)dataGrid).CloneObject<List<D05TS_LaoDong_595_Model>>() : new List<D05TS_LaoDong_595_Model>());
        }
    }
}
