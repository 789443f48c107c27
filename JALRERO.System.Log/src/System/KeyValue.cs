/*
 * Mutable pair of a string name and an untyped object value, used as the entry type of the code
 * table in ExceptionMessage.
 */
using System.Runtime.CompilerServices;

namespace System
{
    public class KeyValue
    {
        private string _name;
        private object _value;

        public string name
        {

            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._name;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._name = value;
            }
        }

        public object value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._value;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._value = value;
            }
        }

        /// <summary>
        /// Leaves both name and value null until they are set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public KeyValue()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public KeyValue(string name, object value)
        {
            // Values pass through the property setters, which store them unchanged; value takes
            // any object, with value types boxed.
            this.name = name;
            this.value = value;
        }
    }
}
