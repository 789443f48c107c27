/*
 * Holds one validation failure as the property name, an index string and a message.
 */
namespace JALRERO.Service595
{
    public class DataError
    {
        public DataError()
        { }

        public string PropertyName { get; set; }
        public string IndexData { get; set; }
        public string Message { get; set; }
    }
}
