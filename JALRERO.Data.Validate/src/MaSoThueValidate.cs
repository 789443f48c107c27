/*
 * Accepts a string that has 10 to 13 characters once spaces are removed. Empty input is not
 * reported through Error: it passes when AllowEmpty is set and otherwise throws
 * NullValidateException.
 */
using System;

namespace JALRERO.Data.Validate
{
    internal class MaSoThueValidate : DataValidate<string>
    {
        public bool AllowEmpty { get; set; }

        public MaSoThueValidate()
            : base()
        {
            AllowEmpty = false; ;
        }
        public MaSoThueValidate(string input)
            : base(input)
        {
            AllowEmpty = false;
        }
        public MaSoThueValidate(string input, bool allowEmpty)
            : base(input)
        {
            this.AllowEmpty = allowEmpty;
        }

        protected override bool CheckData(string input)
        {
            if (AllowEmpty && string.IsNullOrEmpty(Input))
            {
                return true;
            }
            else if (string.IsNullOrEmpty(Input))
            {
                // Callers must handle this exception, because a required value that is missing
                // does not produce a false result.
                throw new NullValidateException();
            }
            else
            {
                // Both bounds are inclusive, so 10 or 13 characters pass and 9 or 14 fail. Only
                // spaces are removed, so hyphens or other separators count toward the length.
                if ((((input.Replace(" ", "").Length < 10) 
                    || (input.Replace(" ", "").Length > 13))))
                {
                    this.Error = "Mã số thuế phải lớn hơn 10 số và nhỏ hơn 13 số";
                    return false;
                }

                return true;
            }
        }

    }
}
