using JALRERO.Core595.Converter;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Core595.Share;
using JALRERO.Core595.Share.Extension;
using JALRERO.Enum;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595.Model;
using JALRERO.Service.Fundamental.LuuHoSo;
using JALRERO.Service595;
using JALRERO.Service595.Services;
using JALRERO.Service595.Services.API_ThuNgan;
using JALRERO.Utils;
using DataObject;
using LORSANIA.Data;
using FX.Utils.Extensions;
using System.Collections.Generic;
using System.ServiceModel;
using JALRERO.Core595.Domain.OtherModel;
using JALRERO.Core595.Domain.D03_TS;
using JALRERO.Core595.DanhMuc;

namespace JALRERO.Interfaces595.Model
{
    public partial class D03TS_Model_595_Service : BaseModel
    {
        public override List<NsLaoDongModel> ConvertDataByNsLaoDongModel(object dataGrid)
        {
            var listNew = (dataGrid != null ? ((List<D03TS_LaoDong_595_Model>)dataGrid).CloneObject() : new List<D03TS_LaoDong_595_Model>());
            return listNew.ConvertParent<D03TS_LaoDong_595_Model, NsLaoDongModel>();
        }
    }
}
