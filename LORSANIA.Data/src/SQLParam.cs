/*
 * Pairs a parameter name with an arbitrary value, presumably for later binding to a SQL command.
 * The constructor is the only place both are set at once. Afterwards either can be replaced
 * through the ParameName and ParamValue properties. The value is kept as a plain object, so no
 * type conversion or validation happens here.
 */
using System.Data.SqlClient;
using System.Runtime.CompilerServices;

namespace LORSANIA.Data
{
    public class SQLParam
    {
        private string paramName;
        private object paramValue;
        public string ParameName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.paramName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.paramName = value;
            }
        }

        public object ParamValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.paramValue;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.paramValue = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SQLParam(string mParamName, object mParamValue)
        {
            this.ParameName = mParamName;
            // Sets the backing field directly, which has the same effect as going through
            // ParamValue.
            this.paramValue = mParamValue;
        }
    }
}
