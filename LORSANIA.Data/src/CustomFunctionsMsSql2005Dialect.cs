/*
 * Extends the SQL Server 2005 dialect with one function that NHibernate queries can call by its
 * registered name.
 */
using NHibernate;
using NHibernate.Dialect;
using NHibernate.Dialect.Function;

namespace LORSANIA.Data
{
    public class CustomFunctionsMsSql2005Dialect : MsSql2005Dialect
    {
        string rowNumberFunctionName;

        public CustomFunctionsMsSql2005Dialect():base()
        {
            rowNumberFunctionName = "__row__number__over__";
            // Renders as RowNumber(), parentheses included, and returns Int32.
            this.RegisterFunction(rowNumberFunctionName, new NoArgSQLFunction("RowNumber", NHibernate.NHibernateUtil.Int32, true));
        }
    }
}
