/*
 * Checks a list of InputParam values one by one: each input is trimmed (null counts as empty) and
 * checked by a rule chosen from its InputType. ValData clears OutPut and Errors, then adds one
 * OutPutParam per input in input order, so OutPut[i] belongs to inputs[i], and copies each failure
 * message into Errors. Check returns null for a valid value and an error message otherwise. Types
 * without a case fall to the default and always pass.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace JALRERO.Data.Validate
{
    /// <summary>Kết quả kiểm tra của một InputParam: Result = false thì MsgError nói vì sao.</summary>
    public class OutPutParam
    {
        public bool Result { get; set; }

        public string MsgError { get; set; }
    }

    /// <summary>
    /// Kiểm tra một danh sách InputParam theo InputType của từng giá trị.
    /// OutPut[i] là kết quả của giá trị thứ i, Errors là các thông báo lỗi.
    /// </summary>
    public class ValidateData
    {
        /// <summary>
        /// Both patterns are tried, so a day and month written with one digit or with two digits
        /// both parse.
        /// </summary>
        private static readonly string[] DateFormats = { "dd/MM/yyyy", "d/M/yyyy" };

        public List<OutPutParam> OutPut { get; } = new List<OutPutParam>();

        public List<string> Errors { get; } = new List<string>();

        public void ValData(IList<InputParam> inputs)
        {
            // Clearing first means results from an earlier call never mix with this call's
            // results.
            OutPut.Clear();
            Errors.Clear();
            foreach (var p in inputs)
            {
                // Trimming makes a value of only spaces count as empty for every rule below.
                var msg = Check((p.Input ?? "").Trim(), p.InputType);
                OutPut.Add(new OutPutParam { Result = msg == null, MsgError = msg });
                if (msg != null)
                {
                    Errors.Add(msg);
                }
            }
        }

        /// <summary>Trả về null nếu giá trị hợp lệ, nếu không thì thông báo lỗi.</summary>
        private static string Check(string s, InputType type)
        {
            const string empty = "Không được để trống";
            switch (type)
            {
                case InputType.NotEmpty:
                case InputType.NotNull:
                case InputType.Required:
                case InputType.RequiredInput:
                case InputType.Mandatory:
                case InputType.IS_REQUIRED:
                case InputType.M:
                case InputType.InputType_Varchar_NOTEmpty:
                case InputType.NotNullKeyInListIndex:
                case InputType.Password_b12:
                case InputType.Nomal_Not_Space:
                    return s.Length == 0 ? empty : null;
                case InputType.InputType_Int_NOTEmpty:
                    if (s.Length == 0) return empty;
                    // Rejects anything long.TryParse refuses, such as "12a", or a number too large
                    // for long.
                    return long.TryParse(s, out _) ? null : "Phải là số nguyên";
                case InputType.Numeric:
                    // An empty string passes, because All is true on no characters; "-5" or "1.5"
                    // fail.
                    return s.All(char.IsDigit) ? null : "Chỉ được nhập số";
                case InputType.Alphabet:
                    return s.All(char.IsLetter) ? null : "Chỉ được nhập chữ cái";
                case InputType.FullName:
                case InputType.HoTen:
                    if (s.Length == 0) return empty;
                    // char.IsLetter accepts accented letters, so Vietnamese names pass; digits or
                    // punctuation fail.
                    return s.All(c => char.IsLetter(c) || c == ' ') ? null : "Họ tên chỉ gồm chữ cái và dấu cách";
                case InputType.Email:
                    return s.Length == 0 || Regex.IsMatch(s, @"^[^@\s]+@[^@\s]+\.[^@\s]+$") ? null : "Email không đúng định dạng";
                case InputType.PhoneNumber:
                case InputType.SoDienThoai:
                case InputType.MobilePhone:
                    var phone = new PhoneNumberValidate(s, true);
                    return phone.IsValid() ? null : phone.Error;
                case InputType.Date:
                case InputType.NotNullDate:
                    // An empty Date passes, but an empty NotNullDate is an error.
                    if (s.Length == 0) return type == InputType.NotNullDate ? empty : null;
                    return DateTime.TryParseExact(s, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out _)
                        ? null : "Ngày không đúng định dạng dd/MM/yyyy";
                case InputType.January_To_Current_Date_Month:
                    if (s.Length == 0) return empty;
                    if (!DateTime.TryParseExact(s, new[] { "MM/yyyy", "M/yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out var month))
                        return "Tháng không đúng định dạng MM/yyyy";
                    var now = DateTime.Today;
                    // Only months of the current year up to the current month pass: if the current
                    // month is 6, month 7 of this year fails, and so does any month of another
                    // year.
                    return month.Year == now.Year && month.Month <= now.Month ? null : "Tháng phải từ tháng 1 đến tháng hiện tại";
                default:
                    // ALL, Text, String, TextBox, Empty, NullOrEmpty, OptionalInput, NotInList, KeyInListIndex0 ...:
                    // không bắt buộc; danh sách chọn được ValidateHighlight.Control kiểm tra trên chính combo.
                    return null;
            }
        }
    }
}
