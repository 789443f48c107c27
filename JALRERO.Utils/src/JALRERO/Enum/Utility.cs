/*
 * Turns lists of objects into DataTable instances, and turns numbers into text assembled from
 * strings fetched by numeric id through GetString. So_chu rounds a double, splits its digits into
 * three-character groups, reads each group with ReadGroup, which uses DigitName, and follows it
 * with a ScaleWord chosen by the group's position. ChuyenSo takes a digit string and builds its
 * text on its own, using local word arrays and its own scale rules rather than the private
 * helpers. The class holds no state, so its methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices; 
namespace JALRERO.Enum
{
    public static class Utility
    { 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataTable ConvertToDataTable<T>(IList<T> data)
        {
            PropertyDescriptorCollection properties =
               TypeDescriptor.GetProperties(typeof(T));
            DataTable table = new DataTable();
            foreach (PropertyDescriptor prop in properties)
                table.Columns.Add(prop.Name, Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);
            foreach (T item in data)
            {
                DataRow row = table.NewRow();
                foreach (PropertyDescriptor prop in properties)
                    row[prop.Name] = prop.GetValue(item) ?? DBNull.Value;
                table.Rows.Add(row);
            }
            return table;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataTable ConvertToDataTable<T>(List<T> data)
        {
            PropertyDescriptorCollection properties =
               TypeDescriptor.GetProperties(typeof(T));
            DataTable table = new DataTable();
            foreach (PropertyDescriptor prop in properties)
                table.Columns.Add(prop.Name, Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);
            foreach (T item in data)
            {
                DataRow row = table.NewRow();
                foreach (PropertyDescriptor prop in properties)
                    row[prop.Name] = prop.GetValue(item) ?? DBNull.Value;
                table.Rows.Add(row);
            }
            return table;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string DigitName(string digit)
        {
            if (digit == null)
                return "";
            if (digit == GetString(3960))
                return GetString(5366);
            if (digit == GetString(3354))
                return GetString(5380);
            if (digit == GetString(5318))
                return GetString(5390);
            if (digit == GetString(5324))
                return GetString(5400);
            if (digit == GetString(5330))
                return GetString(5408);
            if (digit == GetString(5336))
                return GetString(5418);
            if (digit == GetString(5342))
                return GetString(5428);
            if (digit == GetString(5348))
                return GetString(5438);
            if (digit == GetString(5354))
                return GetString(5448);
            if (digit == GetString(5360))
                return GetString(5458);
            return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string ScaleWord(string position)
        {
            string result = "";
            if (position.Equals(GetString(5318)))
                result = GetString(5470);
            if (position.Equals(GetString(5324)))
                result = GetString(5484);
            if (position.Equals(GetString(5330)))
                result = GetString(5498);
            if (position.Equals(GetString(5336)))
                result = GetString(5506);
            if (position.Equals(GetString(5342)))
                result = GetString(5526);
            if (position.Equals(GetString(5348)))
                result = GetString(5546);
            if (position.Equals(GetString(5354)))
                result = GetString(5560);
            if (position.Equals(GetString(5360)))
                result = GetString(5586);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string ReadGroup(string group)
        {
            string result = "";
            if (group.Equals(GetString(4408)))
                return "";
            if (group.Length != 3)
                return result;

            string hundreds = group.Trim().Substring(0, 1).Trim();
            string tens = group.Trim().Substring(1, 1).Trim();
            string units = group.Trim().Substring(2, 1).Trim();

            if (hundreds.Equals(GetString(3960)) && tens.Equals(GetString(3960)))
                result = GetString(5612) + DigitName(units) + GetString(2608);
            if (!hundreds.Equals(GetString(3960)) && tens.Equals(GetString(3960)) && units.Equals(GetString(3960)))
                result = DigitName(hundreds).Trim() + GetString(5646);
            if (!hundreds.Equals(GetString(3960)) && tens.Equals(GetString(3960)) && !units.Equals(GetString(3960)))
                result = DigitName(hundreds).Trim() + GetString(5662) + DigitName(units).Trim() + GetString(2608);
            if (hundreds.Equals(GetString(3960)) && Convert.ToInt32(tens) > 1 && Convert.ToInt32(units) > 0 && !units.Equals(GetString(5336)))
                result = GetString(5684) + DigitName(tens).Trim() + GetString(5712) + DigitName(units).Trim() + GetString(2608);
            if (hundreds.Equals(GetString(3960)) && Convert.ToInt32(tens) > 1 && units.Equals(GetString(3960)))
                result = GetString(5684) + DigitName(tens).Trim() + GetString(5712);
            if (hundreds.Equals(GetString(3960)) && Convert.ToInt32(tens) > 1 && units.Equals(GetString(5336)))
                result = GetString(5684) + DigitName(tens).Trim() + GetString(5728);
            if (hundreds.Equals(GetString(3960)) && tens.Equals(GetString(3354)) && Convert.ToInt32(units) > 0 && !units.Equals(GetString(5336)))
                result = GetString(5752) + DigitName(units).Trim() + GetString(2608);
            if (hundreds.Equals(GetString(3960)) && tens.Equals(GetString(3354)) && units.Equals(GetString(3960)))
                result = GetString(5752);
            if (hundreds.Equals(GetString(3960)) && tens.Equals(GetString(3354)) && units.Equals(GetString(5336)))
                result = GetString(5790);
            // Convert.ToInt32 runs here without a guard, so any group that reaches this line with
            // a non-numeric hundreds character throws FormatException.
            if (Convert.ToInt32(hundreds) > 0 && Convert.ToInt32(tens) > 1 && Convert.ToInt32(units) > 0 && !units.Equals(GetString(5336)))
                result = DigitName(hundreds).Trim() + GetString(5646) + DigitName(tens).Trim() + GetString(5712) + DigitName(units).Trim() + GetString(2608);
            if (Convert.ToInt32(hundreds) > 0 && Convert.ToInt32(tens) > 1 && units.Equals(GetString(3960)))
                result = DigitName(hundreds).Trim() + GetString(5646) + DigitName(tens).Trim() + GetString(5712);
            if (Convert.ToInt32(hundreds) > 0 && Convert.ToInt32(tens) > 1 && units.Equals(GetString(5336)))
                result = DigitName(hundreds).Trim() + GetString(5646) + DigitName(tens).Trim() + GetString(5728);
            if (Convert.ToInt32(hundreds) > 0 && tens.Equals(GetString(3354)) && Convert.ToInt32(units) > 0 && !units.Equals(GetString(5336)))
                result = DigitName(hundreds).Trim() + GetString(5836) + DigitName(units).Trim() + GetString(2608);
            if (Convert.ToInt32(hundreds) > 0 && tens.Equals(GetString(3354)) && units.Equals(GetString(3960)))
                result = DigitName(hundreds).Trim() + GetString(5836);
            if (Convert.ToInt32(hundreds) > 0 && tens.Equals(GetString(3354)) && units.Equals(GetString(5336)))
                result = DigitName(hundreds).Trim() + GetString(5862);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string So_chu(double gNum)
        {
            if (gNum == 0)
                return GetString(5896);

            string result = "";
            string leadingGroup = "";
            string rest = "";
            // Math.Round uses banker's rounding by default, so 2.5 becomes 2 and 3.5 becomes 4.
            double rounded = Math.Round(gNum, 0);
            string digits = rounded.ToString("F0", System.Globalization.CultureInfo.InvariantCulture);
            // For 1234567 the digits are "1234567", so groupCount is 2 and leadingLength is 1: one
            // leading digit followed by two full groups.
            int groupCount = digits.Length / 3;
            int leadingLength = digits.Length - groupCount * 3;

            // ReadGroup returns empty for anything that is not 3 characters long, so the leading
            // digits only produce words when the prefix brings them to that length.
            if (leadingLength == 1)
                leadingGroup = GetString(4376) + digits.Substring(0, 1).Trim();
            if (leadingLength == 2)
                leadingGroup = GetString(3960) + digits.Substring(0, 2).Trim();

            // rest holds exactly groupCount * 3 characters, which the loop below consumes three at
            // a time; inputs of 1 or 2 digits leave it empty and the loop does not run.
            if (digits.Length > 2)
                rest = digits.Substring(leadingLength, digits.Length - leadingLength).Trim();

            // The leading group sits one scale above the full groups: for 1234567 it gets
            // ScaleWord("3").
            int leadingScale = groupCount + 1;
            if (leadingLength > 0)
                result = ReadGroup(leadingGroup).Trim() + GetString(2608) + ScaleWord(leadingScale.ToString().Trim());

            int remaining = groupCount;
            int position = 1;
            while (remaining > 0)
            {
                string group = rest.Trim().Substring(0, 3).Trim();
                result = result.Trim() + GetString(2608) + ReadGroup(group).Trim();
                // Scales count down from groupCount to 1: for 1234567, "234" gets scale 2 and
                // "567" gets scale 1.
                int scale = groupCount + 1 - position;
                // A group matching the string ReadGroup treats as empty gets no scale word.
                if (!group.Equals(GetString(4408)))
                    result = result.Trim() + GetString(2608) + ScaleWord(scale.ToString().Trim()).Trim();
                rest = rest.Trim().Substring(3, rest.Trim().Length - 3);
                remaining--;
                position++;
            }

            // A result starting with the id 5940 string loses its first ten characters, and one
            // starting with the id 5946 string loses its first two.
            if (result.Trim().Substring(0, 1).Equals(GetString(5940)))
                result = result.Trim().Substring(10, result.Trim().Length - 10).Trim();
            if (result.Trim().Substring(0, 1).Equals(GetString(5946)))
                result = result.Trim().Substring(2, result.Trim().Length - 2).Trim();

            // Upper-cases the first character and appends the id 5952 string.
            if (result.Trim().Length > 0)
            {
                string text = result.Trim();
                result = GetString(2608) + text.Substring(0, 1).Trim().ToUpper() + text.Substring(1, text.Length - 1).Trim() + GetString(5952);
            }
            return result.Trim();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ChuyenSo(string number)
        {
            string[] unitNames = new string[] { "", GetString(5978), GetString(5990), GetString(5470), GetString(5484), GetString(5498) };
            string[] digitNames = new string[] { GetString(5366), GetString(5380), GetString(5390), GetString(5400), GetString(5408), GetString(5418), GetString(5428), GetString(5438), GetString(5448), GetString(5458) };
            int length = number.Length;
            // A terminator string is appended after length is taken, so the loop still covers only
            // the original characters.
            number = number + GetString(6002);
            string result = "";
            bool pendingBillion = false;
            int position = 0;

            while (position < length)
            {
                // Makes the first group hold the leftover 1 to 3 digits and every later group hold
                // 3: for length 7, position 0 gives (9 % 3) + 1 = 1, then positions 1 and 4 give 3
                // each.
                int groupSize = (length - position + 2) % 3 + 1;

                bool groupHasDigit = false;
                // A group made only of '0' characters produces no words, and it also gets no scale
                // word unless a pending billion marker applies below.
                for (int index = 0; index < groupSize; index++)
                {
                    if (number[position + index] != '0')
                    {
                        groupHasDigit = true;
                        break;
                    }
                }

                if (groupHasDigit)
                {
                    // Marks that some non-zero group has appeared since the last nine-digit
                    // boundary, so that boundary's id 6058 marker gets written.
                    pendingBillion = true;
                    for (int index = 0; index < groupSize; index++)
                    {
                        bool addUnit = true;
                        char digit = number[position + index];
                        // place is 3 for the first digit of a three-digit group, 2 for the middle
                        // one and 1 for the last, and it selects unitNames[place - 1].
                        int place = groupSize - index;

                        if (digit == '0')
                        {
                            if (place == 3)
                                result = result + digitNames[0] + GetString(2608);
                            if (place == 2)
                            {
                                // A zero in place 2 writes the id 6010 string only when the next
                                // digit is non-zero, and it never adds a unit word.
                                if (number[position + index + 1] != '0')
                                    result = result + GetString(6010);
                                addUnit = false;
                            }
                        }
                        else if (digit == '1')
                        {
                            if (place == 3)
                                result = result + digitNames[1] + GetString(2608);
                            if (place == 2)
                            {
                                result = result + GetString(6020);
                                addUnit = false;
                            }
                            if (place == 1)
                            {
                                // For the very first character, previous points back at that same
                                // character, which is '1', so the digitNames[1] branch is taken.
                                int previous = position + index == 0 ? 0 : position + index - 1;
                                if (number[previous] == '1' || number[previous] == '0')
                                    result = result + digitNames[1] + GetString(2608);
                                else
                                    result = result + GetString(6034);
                            }
                        }
                        else if (digit == '5')
                        {
                            // Only a '5' that is the number's last character uses the id 6046
                            // string; a '5' anywhere else, for example in "50", uses
                            // digitNames[5].
                            if (position + index == length - 1)
                                result = result + GetString(6046);
                            else
                                result = result + digitNames[5] + GetString(2608);
                        }
                        else
                        {
                            // Subtracting 48, the code of '0', turns '2' to '9' into indexes 2 to
                            // 9; any character outside '0' to '9' gives an index outside the array
                            // and throws IndexOutOfRangeException.
                            result = result + digitNames[digit - 48] + GetString(2608);
                        }

                        if (addUnit)
                            result = result + unitNames[place - 1] + GetString(2608);
                    }
                }

                // Later groups are always 3 digits, so remainingDigits is a multiple of 3.
                int remainingDigits = length - position - groupSize;
                if (remainingDigits > 0)
                {
                    // Every ninth remaining digit writes one id 6058 marker per nine, but only
                    // after a non-zero group: for "1000000000" the lone '1' is followed by 9
                    // digits, giving one marker.
                    if (remainingDigits % 9 == 0)
                    {
                        if (pendingBillion)
                        {
                            for (int count = 0; count < remainingDigits / 9; count++)
                                result = result + GetString(6058);
                        }
                        pendingBillion = false;
                    }
                    else if (groupHasDigit)
                    {
                        // For 3 remaining digits the index is (4 % 9) / 3 + 2 = 3, and for 6 it is
                        // (7 % 9) / 3 + 2 = 4; 12 and 15 map to 3 and 4 again.
                        result = result + unitNames[(remainingDigits + 1) % 9 / 3 + 2] + GetString(2608);
                    }
                }

                position += groupSize;
            }

            // The one-character inputs "0" and "5" return their digitNames entry alone, replacing
            // what the loop built. An empty input skips the loop and returns only the id 6068
            // string.
            if (length == 1 && (number[0] == '0' || number[0] == '5'))
                return digitNames[number[0] - 48];

            return result + GetString(6068);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetString(int id)
        {
            return HiddenText.HiddenStrings.Get(id);
        }
    }
}
