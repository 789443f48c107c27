/*
 * Holds the PropertyDefault helper for D05TS_LaoDong_595_Model, a field shared by every part of
 * this partial class.
 */
using System;
using System.Web;
using System.Web.UI;
using NHibernate.Linq;

using JALRERO.Core595;
using JALRERO.Core595.Model;
using JALRERO.Service595;
using JALRERO.Utils;
using Ionic.Zip;

namespace JALRERO.Interfaces595.Model
{
    public partial class D05TS_Model_595_Service : BaseModel
    {
        PropertyDefault<D05TS_LaoDong_595_Model> fp = new PropertyDefault<D05TS_LaoDong_595_Model>();
    }
}
