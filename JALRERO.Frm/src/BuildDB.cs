using System;
using System.Data.SQLite;

namespace JALRERO.Frm
{
    /// <summary>
    /// Base for schema scripts: a subclass sets TableName and implements ExcuteScript to change the
    /// schema over an open connection, while the two helpers below log failures instead of
    /// throwing.
    /// </summary>
    public abstract class ScriptPatern
    {
        /// <summary>
        /// Table the script targets; TableScript may hold several names separated by pipes here and
        /// overwrites the field with each single name as it loops.
        /// </summary>
        public string TableName = string.Empty;

        public abstract void ExcuteScript(SQLiteConnection conn);

        //check table exist or not 
        public bool CheckTableExist(SQLiteConnection conn)
        {
            // Looks for a table row of exactly this name in sqlite_master. No row gives null and
            // so false, and an empty or "0" result is also false. If the query throws, the
            // exception is logged and the method falls through to true, so callers then skip
            // creating the table.
            try
            {
                var command = new SQLiteCommand("SELECT name FROM sqlite_master WHERE type='table' and name = @name", conn);
                command.Parameters.AddWithValue("@name", this.TableName);
                var check = command.ExecuteScalar();
                if (check == null)
                {
                    return false;
                }
                else
                {
                    if (check.ToString() == string.Empty)
                    {
                        return false;
                    }
                    else if (check.ToString() == "0")
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
            }
            return true;
        }

        public void ExecuteNonQuery(SQLiteConnection conn,string query) 
        {
            try
            {
                // The query text is logged at Info level before it runs. A failure is logged and
                // swallowed, so the caller cannot tell success from failure.
                LogFile.LogToFile(LogFileType.Info, query, "");
                (new SQLiteCommand(query,conn)).ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
            }
        }
    }

    public class TableScript : ScriptPatern
    {
        /// <summary>
        /// One statement, or several separated by semicolons and matched by position to the
        /// pipe-separated names in TableName.
        /// </summary>
        public string ScriptCreateTable;
        public override void ExcuteScript(SQLiteConnection conn)
        {
            try
            {
                var query = ScriptCreateTable;

                // Batch mode needs both a pipe in TableName and a semicolon in the script. For
                // example, "A|B" with "CREATE TABLE A(x);CREATE TABLE B(y)" splits into two names
                // and two statements, and each statement runs only if its table is missing. A
                // trailing semicolon adds an empty third element, so the counts differ and nothing
                // runs.
                if (TableName.IndexOf("|", StringComparison.Ordinal) > -1 && query.IndexOf(";", StringComparison.Ordinal) > -1)
                {
                    string[] table = TableName.Split('|');
                    string[] index = query.Split(';');
                    if (table.Length == index.Length)
                    {
                        for (int i = 0; i < table.Length; i++)
                        {
                            // After the loop TableName holds only the last name, so a later call
                            // on the same object takes the single-table path.
                            TableName = table[i];
                            if (!CheckTableExist(conn))
                            {
                                ExecuteNonQuery(conn, index[i]);
                            }
                        }
                    }
                    else
                    {
                        // When the counts differ, the mismatch is logged and no table is created.
                        LogFile.LogToFile(LogFileType.Info, "Table không trùng khớp index: " + TableName, "");
                    }
                }
                else if (!CheckTableExist(conn))
                {
                    ExecuteNonQuery(conn, query);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
            }
        }
    }

    public class ColumnScript : ScriptPatern
    {
        public enum ColumnType { None = 0, INT = 1, DOUBLE = 2, FLOAT = 3, CHAR = 4, VARCHAR = 5, NVARCHAR = 6, BOOL = 7, DATETIME = 8, Guid = 9 };

        public string ColumnName;

        public ColumnType Type;

        /// <summary>
        /// Used only by VARCHAR and NVARCHAR, where it must be positive.
        /// </summary>
        public int Length = 0;

        public override void ExcuteScript(SQLiteConnection conn)
        {
            string query = string.Empty;
            // Nothing is added when the table is missing or the column already exists.
            if (!CheckTableExist(conn))
                return;
            if (CheckColumnExist(conn))
                return;

            query = "ALTER TABLE " + TableName + " ADD COLUMN " + ColumnName + " ";
            switch (Type)
            {
                case ColumnType.None:
                    query += "ALTER TABLE ";
                    break;
                case ColumnType.INT:
                    query += "INT";
                    break;
                case ColumnType.DOUBLE:
                    query += "DOUBLE";
                   break;
                case ColumnType.FLOAT:
                    query += "FLOAT";
                    break;
                case ColumnType.CHAR:
                    query += "CHAR";
                    break;
                case ColumnType.VARCHAR:
                    // A Length of 50 gives "VARCHAR(50)". Zero or a negative value throws out of
                    // ExcuteScript, because this switch sits outside the try block.
                    if (Length <= 0)
                        throw new Exception("Chiều dài của VARCHAR phải >0");
                    query += "VARCHAR(" + Length + ")";
                    break;
                case ColumnType.NVARCHAR:
                    if (Length <= 0)
                        throw new Exception("Chiều dài của VARCHAR phải >0");
                    query += "NVARCHAR(" + Length + ")";
                    break;
                case ColumnType.BOOL:
                    query += "BOOL";
                    break;
                case ColumnType.DATETIME:
                    query += "DATETIME";
                    break;
                case ColumnType.Guid:
                    query += "GUID";
                    break;
                // Any value outside the named members of the enum becomes TEXT.
                default:
                    query += "TEXT";
                    break;
            }
            //execute query
            try
            {
                (new SQLiteCommand(query, conn)).ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
            }
        }

        /// <summary>
        /// Probes for the column by selecting it from the table. If the statement runs, the column
        /// exists; any exception, a missing table included, is read as absent.
        /// </summary>
        internal bool CheckColumnExist(SQLiteConnection dt)
        {
            try
            {
                (new SQLiteCommand("SELECT " + ColumnName + " FROM " + TableName, dt)).ExecuteNonQuery();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
