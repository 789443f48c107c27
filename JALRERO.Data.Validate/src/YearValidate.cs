/*
 * Checks that a string is a four-digit year from 1900 to the current year, with an option to
 * accept empty input.
 */
using System;

namespace JALRERO.Data.Validate
{
    public class YearValidate : DataValidate<string>
    {
        public bool AllowEmpty { get; set; }

        public YearValidate()
            : base()
        {
            AllowEmpty = false; ;
        }
        public YearValidate(string input)
            : base(input)
        {
            AllowEmpty = false;
        }
        public YearValidate(string input, bool allowEmpty)
            : base(input)
        {
            this.AllowEmpty = allowEmpty;
        }

        protected override bool CheckData(string input)
        {
            // Empty input passes only when AllowEmpty is set. Otherwise it throws
            // NullValidateException rather than returning false, so callers of IsValid must catch
            // it.
            if (AllowEmpty && string.IsNullOrEmpty(Input))
            {
                return true;
            }
            else if (string.IsNullOrEmpty(Input))
            {
                throw new NullValidateException();
            }
            else
            {
                bool valid;
                int year;
                // For example, "1985" passes, while "85", "1899" or next year's number fail and
                // set Error to the message below.
                if ((((input.Length != 4) || !int.TryParse(input, out year) || (year < 1900)) || (year > DateTime.Now.Year)))
                {
                    this.Error = "Năm sinh không đúng định dạng";
                    valid = false;
                }
                else
                {
                    valid = true;
                }
                return valid;
            }
        }
    }
}
