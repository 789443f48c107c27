/*
 * Defines two JavaScriptSerializer converters that represent a DateTime as a one-entry JSON object
 * whose key is "__edatetime__" and whose value is the time as dd/MM/yyyy HH:mm:ss text. Once a
 * converter is registered, the serializer calls Serialize for each value of a supported type, and
 * calls Deserialize when it turns a dictionary into a supported type. The first converter also
 * accepts a tick count on the way in, and gives an empty object or null for anything that is not a
 * DateTime.
 */
using System.Collections.Generic;
using System.Web.Script.Serialization;
using System;


namespace System
{
    public  class DataObjectJavaScriptConverter : JavaScriptConverter{

        /// <summary>
        /// Values of these types are routed to this converter, but only a DateTime gets a non-empty
        /// result from Serialize.
        /// </summary>
        private static readonly Type[] _supportedTypes = new Type[]
        {
            typeof(System.Windows.Forms.DataObject),
            typeof(DateTime),
            typeof(DateTime?),
        };

        public override IEnumerable<Type> SupportedTypes
        {
            get { return _supportedTypes; }
        }

        public override IDictionary<string, object> Serialize(object obj, JavaScriptSerializer serializer)
        {
            var dict = new Dictionary<string, object>();
            // Any supported value that is not a DateTime, such as a DataObject, becomes an empty
            // JSON object.
            if (!(obj is DateTime)) return dict;

            dict["__edatetime__"] = ((DateTime)obj).ToString("dd/MM/yyyy HH:mm:ss");

            return dict;
        }

        public override object Deserialize(IDictionary<string, object> dictionary, Type type,
            JavaScriptSerializer serializer)
        {
            if (dictionary.ContainsKey(@"__edatetime__"))
            {
                string value = dictionary[@"__edatetime__"].ToString();
                long ticks;
                // A purely numeric value is taken as a tick count, so "0" gives DateTime.MinValue;
                // any other text must match the pattern exactly or ParseExact throws.
                if (long.TryParse(value, out ticks))
                {
                    return new DateTime(ticks, DateTimeKind.Unspecified);
                }
                return DateTime.ParseExact(value, "dd/MM/yyyy HH:mm:ss", null);
            }

            // A dictionary without the key deserializes to null.
            return null;
        }
    }


    /// <summary>
    /// Chuyển đổi DateTime sang chuỗi dạng dd/MM/yyyy HH:mm:ss và ngược lại.
    /// </summary>
    public class DateStringJSONConverter : JavaScriptConverter
    {
        private List<Type> _supportedTypes = null;

        public DateStringJSONConverter()
        {
            _supportedTypes = new List<Type>(1);
            _supportedTypes.Add(typeof(DateTime));
        }

        public override object Deserialize(IDictionary<string, object> dictionary, Type type, JavaScriptSerializer serializer)
        {
            // Throws KeyNotFoundException if the dictionary lacks "__edatetime__", and unlike the
            // converter above it has no tick-count fallback.
            return DateTime.ParseExact(dictionary["__edatetime__"].ToString(), "dd/MM/yyyy HH:mm:ss", null);
        }

        public override IDictionary<string, object> Serialize(object obj, JavaScriptSerializer serializer)
        {
            DateTime time = Convert.ToDateTime(obj);
            var result = new Dictionary<string, object>(1);
            result["__edatetime__"] = time.ToString("dd/MM/yyyy HH:mm:ss");
            return result;
        }

        public override IEnumerable<Type> SupportedTypes
        {
            get
            {
                return _supportedTypes;
            }
        }
    }

}
