// Stand-in for the ConvertDB library (the real one can't be had here): converts Vietnamese text
// between Unicode and the TCVN3 (ABC) 8-bit encoding, where each TCVN3 byte is held as the char of that code.
using System.Collections.Generic;
using System.Text;

namespace ConvertDB
{
    public enum FontIndex
    {
        Unicode = 0,
        TCVN3 = 1
    }

    public class ConvertFont
    {
        // TCVN3 code, Unicode letter. TCVN3 has no upper-case accented letters of its own (a capitals font draws the
        // lower-case codes), so upper-case Unicode letters go to the codes of their lower-case forms.
        private static readonly string[] Table =
        {
            "\u00A1Ă", "\u00A2Â", "\u00A3Ê", "\u00A4Ô", "\u00A5Ơ", "\u00A6Ư", "\u00A7Đ",
            "\u00A8ă", "\u00A9â", "\u00AAê", "\u00ABô", "\u00ACơ", "\u00ADư", "\u00AEđ",
            "\u00B5à", "\u00B6ả", "\u00B7ã", "\u00B8á", "\u00B9ạ",
            "\u00BBằ", "\u00BCẳ", "\u00BDẵ", "\u00BEắ", "\u00C6ặ",
            "\u00C7ầ", "\u00C8ẩ", "\u00C9ẫ", "\u00CAấ", "\u00CBậ",
            "\u00CCè", "\u00CEẻ", "\u00CFẽ", "\u00D0é", "\u00D1ẹ",
            "\u00D2ề", "\u00D3ể", "\u00D4ễ", "\u00D5ế", "\u00D6ệ",
            "\u00D7ì", "\u00D8ỉ", "\u00DCĩ", "\u00DDí", "\u00DEị",
            "\u00DFò", "\u00E1ỏ", "\u00E2õ", "\u00E3ó", "\u00E4ọ",
            "\u00E5ồ", "\u00E6ổ", "\u00E7ỗ", "\u00E8ố", "\u00E9ộ",
            "\u00EAờ", "\u00EBở", "\u00ECỡ", "\u00EDớ", "\u00EEợ",
            "\u00EFù", "\u00F1ủ", "\u00F2ũ", "\u00F3ú", "\u00F4ụ",
            "\u00F5ừ", "\u00F6ử", "\u00F7ữ", "\u00F8ứ", "\u00F9ự",
            "\u00FAỳ", "\u00FBỷ", "\u00FCỹ", "\u00FDý", "\u00FEỵ"
        };

        private static readonly Dictionary<char, char> TcvnToUnicode = new Dictionary<char, char>();
        private static readonly Dictionary<char, char> UnicodeToTcvn = new Dictionary<char, char>();

        static ConvertFont()
        {
            foreach (string pair in Table)
            {
                TcvnToUnicode[pair[0]] = pair[1];
                UnicodeToTcvn[pair[1]] = pair[0];
            }
            foreach (string pair in Table)
            {
                char upper = char.ToUpperInvariant(pair[1]);
                if (!UnicodeToTcvn.ContainsKey(upper)) UnicodeToTcvn[upper] = pair[0];
            }
        }

        public void Convert(ref string text, FontIndex from, FontIndex to)
        {
            if (string.IsNullOrEmpty(text) || from == to) return;
            Dictionary<char, char> map = from == FontIndex.TCVN3 ? TcvnToUnicode : UnicodeToTcvn;
            string source = from == FontIndex.Unicode ? text.Normalize(NormalizationForm.FormC) : text;
            StringBuilder sb = new StringBuilder(source.Length);
            foreach (char c in source)
            {
                sb.Append(map.TryGetValue(c, out char mapped) ? mapped : c);
            }
            text = sb.ToString();
        }
    }
}
