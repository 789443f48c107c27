/*
 * Validates a phone number string in three steps. Empty input passes or throws
 * NullValidateException depending on AllowEmpty. Then the raw length is checked against MinLength
 * and MaxLength. Then a regex requires a leading 0 followed by 9 or 10 digits. With the default
 * MinLength of 0 and MaxLength of 11, the regex is what sets the real limit of 10 or 11
 * characters.
 */
using System.Text.RegularExpressions;
namespace JALRERO.Data.Validate
{
    public class PhoneNumberValidate:DataValidate<string>
    {
        public bool AllowEmpty { get; set; }
        public int MinLength { get; set; }
        public int MaxLength { get; set; }
        public bool AllowSymbol { get; set; }

        public PhoneNumberValidate()
            : base()
        {
            this.AllowEmpty = false;
            this.MinLength = 0;
            this.MaxLength = 11;
        }
        public PhoneNumberValidate(string input)
            : base(input)
        {
            this.AllowEmpty = false;
            this.MinLength = 0;
            this.MaxLength = 11;
        }
        public PhoneNumberValidate(string input, bool allowEmpty)
            : base(input)
        {
            this.AllowEmpty = allowEmpty;
            this.MinLength = 0;
            this.MaxLength = 11;
        }
        public PhoneNumberValidate(string input, bool allowEmpty, bool allowSymbol)
            : base(input)
        {
            this.AllowEmpty = allowEmpty;
            this.AllowSymbol = allowSymbol;
            this.MinLength = 0;
            this.MaxLength = 11;
        }

        protected override bool CheckData(string input)
        {
            if (this.AllowEmpty && string.IsNullOrEmpty(this.Input))
            {
                return true;
            }
            else if (string.IsNullOrEmpty(this.Input))
            {
                throw new NullValidateException();
            }
            else
            {
                // Lengths are taken on the raw input, so spaces and symbols count and will also
                // fail the regex.
                if (input.Length < this.MinLength)
                {
                    // The message shows MinLength - 1 because only lengths below MinLength are
                    // rejected; with MinLength 5, it says longer than 4.
                    this.Error = string.Format("Chuỗi phải có độ dài lớn hơn {0} ký tự", this.MinLength - 1);
                    return false;
                }
                if (input.Length > this.MaxLength)
                {
                    this.Error = string.Format("Chuỗi phải có độ dài nhỏ hơn {0} ký tự", this.MaxLength + 1);
                    return false;
                }


                // \z anchors at the very end, so a trailing newline is rejected, which $ would
                // allow. For example, 0912345678 matches, while 091234567 and 1912345678 fail.
                string patterm = @"^0([0-9]{9,10})\z";
                bool valid = Regex.Match(input, patterm, RegexOptions.IgnoreCase).Success;
                // Error is set before the result is returned, so it holds this message even when
                // valid is true.
                this.Error = "Số điện thoại không đúng định dạng";
                return valid;
            }
        }
    }
}
