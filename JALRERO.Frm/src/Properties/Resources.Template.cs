/*
 * Builds an empty business database and returns it as bytes. The embedded bhxh595.sql script is
 * run against a new SQLite file in the temp folder, the file is read back whole, and then it is
 * deleted. Each call repeats every step.
 */
using System;
using System.Data.SQLite;
using System.IO;

namespace JALRERO.Frm.Properties
{
    internal partial class Resources
    {
        /// <summary>
        /// Empty business database: built from the schema bhxh595.sql embedded in this assembly.
        /// </summary>
        internal static byte[] OpwbnX1pIr()
        {
            string schema;
            using (Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("JALRERO.Frm.Properties.bhxh595.sql"))
            using (var reader = new StreamReader(stream))
            {
                schema = reader.ReadToEnd();
            }
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".v6");
            try
            {
                using (var connection = new SQLiteConnection("Data Source=" + file))
                {
                    connection.Open();
                    using (var command = new SQLiteCommand(schema, connection))
                    {
                        command.ExecuteNonQuery();
                    }
                }
                // The file is read only after the using block has disposed the connection, so it
                // is closed and complete. The finally block deletes it even when the script fails.
                return File.ReadAllBytes(file);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
