using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace LORSANIA.Data
{
    /// <summary>
    /// Deduces the column names in the output of a SQL statement.
    /// This can be used in query forms when the application needs a strongly typed query result.
    /// </summary>
    public class ColumnDeducer
    {
        protected IColumnFormatter CodeFriendlyColumnFormatter
        {
            get;
            set;
        }

        /// <summary>
        /// Constructs an instance of ColumnDeducer object.
        /// </summary>
        /// <param name="codeFriendlyColumnFormatter">A column formatter that translates the original column names to C#-friendly identifiers.</param>
        public ColumnDeducer(IColumnFormatter codeFriendlyColumnFormatter)
        {
            CodeFriendlyColumnFormatter = codeFriendlyColumnFormatter;
        }

        /// <summary>
        /// Constructs an instance of ColumnDeducer object without a column formatter.
        /// </summary>
        public ColumnDeducer()
            : this(null)
        {
        }

        /// <summary>
        /// Deduces the list of columns in a SQL select statement.
        /// </summary>
        /// <remarks>
        /// Any aliases defined by the SQL code are used as column names.
        /// return value is a list of column names in the same order as they are in the SQL statement.
        /// </remarks>
        /// <param name="query">The query.</param>
        /// <returns>A list of column names</returns>
        public List<ColumnName> DeduceColumns(string query)
        {
            Match m = null;
            if (Regex.IsMatch(query.Trim(), "^(IF)\\b", RegexOptions.IgnoreCase))
            {
                m = Regex.Match(query.Trim(), @"^(?:.|[\n|\r])*[^\!<\>]=(?<COLUMNS>.*)$", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            }
            else
            {
                m = Regex.Match(query.Trim(), @"\s*select(?<COLUMNS>.*)\sFROM[\s]*.*", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            }
            if (!m.Groups["COLUMNS"].Success)
            {
                throw new Exception("No column list found");
            }
            string k = m.Groups["COLUMNS"].Value;
            if (k.Trim() == "*")
            {
                throw new NotSupportedException("Select statements with wildcard are not supported. Please explicitly specify column names.");
            }
            string[] l = k.Split(',');
            var z = new List<ColumnName>();
            for (int i = 0; i < l.Length; i++)
            {
                Match m1 = Regex.Match(l[i].Trim(), @"^(.*?)(?:\s(?:AS?)\s|\s)(?<_1>.*)|(?<_1>.*)");
                if (!m1.Groups["_1"].Success)
                {
                    throw new Exception(string.Format("Missing alias in {0} part of the select list", l[i]));
                }
                string originalColumnName = m1.Groups["_1"].Value;
                if (originalColumnName.StartsWith("[") && originalColumnName.EndsWith("]"))
                    originalColumnName = originalColumnName.Substring(1, originalColumnName.Length - 2);
                z.Add(new ColumnName
                {
                    OriginalColumnName = originalColumnName,
                    CodeFriendlyColumnName = CodeFriendlyColumnFormatter != null ? CodeFriendlyColumnFormatter.Format(originalColumnName) : originalColumnName
                });
            }
            return z;
        }
    }
    public class ColumnName
    {
        public string OriginalColumnName
        {
            get;
            set;
        }

        public string CodeFriendlyColumnName
        {
            get;
            set;
        }
    }
    public class SimpleColumnFormatter : IColumnFormatter
    {
        public string Format(string column)
        {
            return System.Text.RegularExpressions.Regex.Replace(column, @"\W", "");
        }
    }
}
