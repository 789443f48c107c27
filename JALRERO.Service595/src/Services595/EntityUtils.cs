using System;
using System.Linq;
using FluentNHibernate;

namespace JALRERO.Services595
{
    /// <summary>
    /// Câu lệnh SQL dùng chung của các dịch vụ tờ khai
    /// </summary>
    public static class EntityUtils
    {
        /// <summary>
        /// Xóa các dòng của bảng có cột field thuộc danh sách tham số @IdList
        /// </summary>
        public static string GenerateDeleteQueryByIDList(string tableName, string fieldName)
        {
            return "DELETE FROM [" + tableName + "] WHERE [" + fieldName + "] IN (@IdList)";
        }
    }

    /// <summary>
    /// Tên cột dùng chung của các bảng tờ khai
    /// </summary>
    public static class tkTKKhaiJALREROBase
    {
        public const string FIELD_REFERENCE_ID = "reference_id";
    }
}

namespace Ultilities
{
    public static class Utils
    {
        /// <summary>
        /// Tên bảng của T theo ánh xạ (ClassMap) nạp trong chương trình; không có ánh xạ thì là tên lớp
        /// </summary>
        public static string GetTableName<T>()
        {
            Type mapType = AppDomain.CurrentDomain.GetAssemblies()
                .SelectMany(a => { try { return a.GetTypes(); } catch (System.Reflection.ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } })
                .FirstOrDefault(t => !t.IsAbstract && typeof(FluentNHibernate.Mapping.ClassMap<T>).IsAssignableFrom(t));
            if (mapType == null)
                return typeof(T).Name;
            var mapping = ((IMappingProvider)Activator.CreateInstance(mapType)).GetClassMapping();
            return string.IsNullOrEmpty(mapping.TableName) ? typeof(T).Name : mapping.TableName.Trim('`', '[', ']');
        }
    }
}
