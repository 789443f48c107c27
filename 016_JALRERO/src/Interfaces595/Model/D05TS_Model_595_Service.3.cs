using System;
using System.Web;
using System.Web.UI;
using NHibernate.Linq;

using JALRERO.Core595;
using JALRERO.Core595.Enum;
using JALRERO.Core595.Model;
using JALRERO.Interfaces595.DAL;
using JALRERO.Interfaces595.Validation;
using JALRERO.Service595;
using JALRERO.Utils;
using DataObject.Linq;
using Ionic.Zip;
using FX.Utils;

namespace JALRERO.Interfaces595.Model
{
    [Serializable]
    public class D05TS_Model_595_Service : BaseModel
    {
        PropertyDefault<D05TS_LaoDong_595_Model> fp = new PropertyDefault<D05TS_LaoDong_595_Model>();
    }
}
