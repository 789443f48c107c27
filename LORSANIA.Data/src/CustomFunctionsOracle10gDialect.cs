/*
 * Extends the Oracle 10g dialect with the same custom function, so queries that use its registered
 * name work on either database.
 */
using System;
using NHibernate;
using NHibernate.Dialect;
using NHibernate.Dialect.Function;

namespace LORSANIA.Data
{
    public class CustomFunctionsOracle10gDialect : Oracle10gDialect
    {
        string rowNumberFunctionName;

        public CustomFunctionsOracle10gDialect()
            : base()
        {
            rowNumberFunctionName = "__row__number__over__";
            // Maps that name to RowNumber() returning Int32.
            this.RegisterFunction(rowNumberFunctionName, new NoArgSQLFunction("RowNumber", NHibernate.NHibernateUtil.Int32, true));
        }
    }
}
