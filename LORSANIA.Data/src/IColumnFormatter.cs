namespace LORSANIA.Data
{
    /// <summary>
    /// Turns a column name of a SQL result into the name used in code (see ColumnDeducer).
    /// </summary>
    public interface IColumnFormatter
    {
        string Format(string column);
    }
}
