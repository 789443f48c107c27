using System;
using System.Reflection;

namespace DataObject
{
    /// <summary>
    /// Base of the data objects the gateway sends and returns (each object declares its own id).
    /// </summary>
    [Serializable]
    public class BaseDomain
    {
        /// <summary>
        /// Sets every readable and writable string property of the object that is null to "".
        /// </summary>
        internal static void SetNullToEmpty(object instance)
        {
            foreach (PropertyInfo property in instance.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.PropertyType == typeof(string) && property.CanRead && property.CanWrite
                    && property.GetIndexParameters().Length == 0 && property.GetValue(instance, null) == null)
                {
                    property.SetValue(instance, "", null);
                }
            }
        }
    }

    internal static class DataObjectExtensions
    {
        /// <summary>
        /// The objects of this program are kept by the gateway server, not in a local database:
        /// there is no connection to choose.
        /// </summary>
        internal static void SetConnection(this object instance)
        {
        }
    }

    public partial class IvanRanking
    {
        private static void InitializeDefaults(IvanRanking instance)
        {
            BaseDomain.SetNullToEmpty(instance);
        }
    }

    public partial class IvanStatsTotal
    {
        private static void InitializeDefaults(IvanStatsTotal instance)
        {
            BaseDomain.SetNullToEmpty(instance);
        }
    }

    public partial class MonitorStatus
    {
        private void SetNullToEmpty()
        {
            BaseDomain.SetNullToEmpty(this);
        }
    }
}

// Namespaces that files of the program name in using directives (HosoCn.cs; JALRERO.Frm FMainNew.Helpers, frmChonNhanSu595,
// FDangKySDThayDoi_HN, UcNgungIvanKhac.LoadDataSet); no type of them is known.
namespace CS_Core
{
}

namespace DataObject.Config
{
}

namespace DataObject.DBContext
{
}

namespace DataObject.DAL
{
}

namespace DataObject.Payload
{
}

namespace DataObject.PheDuyet
{
}
