/*
 * Thrown by validators when a required value is empty; its message is fixed.
 */
using System;

namespace JALRERO.Data.Validate
{
    public class NullValidateException : Exception
    {
        public NullValidateException()
            : base("Trường dữ liệu bắt buộc nhập")
        {

        }

    }
}
