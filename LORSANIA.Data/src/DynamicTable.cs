/*
 * Describes one table column as plain strings: its name, its data type text and an optional
 * length.
 */
namespace LORSANIA.Data
{
    public class DynamicTable
    {
        public string ColumnName { get; set; }
        public string TypeData { get; set; }
        public string Length { get; set; }
        public DynamicTable(string _ColumnName, string _TypeData, string _Length)
        {
            ColumnName = _ColumnName;
            TypeData = _TypeData;
            Length = _Length;
        }
        /// <summary>
        /// Leaves Length null, for column types written without a length.
        /// </summary>
        public DynamicTable(string _ColumnName, string _TypeData)
        {
            ColumnName = _ColumnName;
            TypeData = _TypeData;
        }
    }
}
