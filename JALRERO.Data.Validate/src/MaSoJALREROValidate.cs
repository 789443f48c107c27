/*
 * Checks a string identifier for a minimum length. Empty input returns AllowEmpty instead of
 * setting Error; otherwise the check fails with a message when fewer than 10 characters remain.
 */
using System;

namespace JALRERO.Data.Validate
{
    class MaSoJALREROValidate : DataValidate<string>
    {
        public bool AllowEmpty { get; set; }

        public MaSoJALREROValidate()
            : base()
        {
            AllowEmpty = false; ;
        }
        public MaSoJALREROValidate(string input)
            : base(input)
        {
            AllowEmpty = false;
        }
        public MaSoJALREROValidate(string input, bool allowEmpty)
            : base(input)
        {
            this.AllowEmpty = allowEmpty;
        }

        protected override bool CheckData(string input)
        {
            if (string.IsNullOrEmpty(Input))
            {
                return AllowEmpty;
            }
            // Spaces and underscores are removed first, and there is no upper limit or digit
            // check. For example, "12 345_678 9" becomes "123456789", which has 9 characters and
            // fails.
            if ((input.Replace(" ", "").Replace("_", "").Length < 10))
            {
                this.Error = "Số định danh phải có độ dài 10 chữ số";
                return false;
            }
            return true;
        }
    }
}
