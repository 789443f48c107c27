/*
 * Holds one quick message as three strings (an id, the message text and an amendment date), each
 * in a private field behind a read/write property. The constructor calls SetDefaultValues, which
 * sets nothing, so all three values start null until assigned.
 */
using System.Runtime.CompilerServices;

namespace JALRERO.Frm.Models
{
    public partial class QuickMessage
    {
        private string _id;

        private string _message;

        /// <summary>
        /// The date is kept as plain text, so no format is checked or parsed; any string, including
        /// null, is stored as given.
        /// </summary>
        private string _amndDate;

        public string id
        {
            // NoInlining keeps the JIT from inlining this accessor, so each get or set stays a
            // real method call; every marked member here behaves the same way.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _id;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _id = value;
            }
        }

        public string message
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _message;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _message = value;
            }
        }

        public string amnd_date
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _amndDate;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _amndDate = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public QuickMessage()
        {
            SetDefaultValues();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool EnableAllFeatures()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DisableUnusedFunctionality()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDefaultValues()
        {
            // The obfuscator's runtime start-up (RuntimeLoader.Startup.Initialize) was called here; it is not rebuilt.
        }
    }
}
