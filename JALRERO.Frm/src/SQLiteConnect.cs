/*
 * Extension methods that open and close a SQLite connection, writing any exception to the log
 * file.
 */
using System;
using System.Data.SQLite;

namespace JALRERO.Frm
{
    public static class SQLiteConnect
    {
        public static void OpenConnection(this SQLiteConnection sqLiteConnection)
        {
            try
            {
                sqLiteConnection.Open();
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
                // Rethrows after logging so callers still see the open failure.
                throw;
            }
        }
        public static void CloseConnection(this SQLiteConnection sqLiteConnection)
        {
            try
            {
                // A null connection is skipped, and close or dispose failures are logged and
                // swallowed, so this method does not throw to its caller.
                if (sqLiteConnection != null)
                {
                    sqLiteConnection.Close();
                    sqLiteConnection.Dispose();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
            }

        }

    }
}
