/*
 * Converts strings between the TCVN3 and Unicode encodings through ConvertDB.ConvertFont, and
 * repairs text whose characters hold raw UTF-8 bytes. The two TCVN3 methods differ only in the
 * source and target FontIndex passed to Convert. ShouldConvertUnicodeToTCVN uses a system font's
 * name to decide whether to apply the Unicode-to-TCVN3 direction.
 */
using System;
using System.Drawing;
using System.Text;

namespace System
{
    public class UnicodeConverter
    {        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string TCVN3ToUnicode(string value)
        {
            // Null or empty input is returned as it is, so no converter is created for it.
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            ConvertDB.ConvertFont convertFont = new ConvertDB.ConvertFont();
            ConvertDB.FontIndex f1 = ConvertDB.FontIndex.TCVN3;
            ConvertDB.FontIndex f2 = ConvertDB.FontIndex.Unicode;
            string tempp = value;
            // Convert rewrites the local copy in place through ref, and that copy is what the
            // caller receives.
            convertFont.Convert(ref tempp, f1, f2);
            return tempp;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string UnicodeToTCVN(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            ConvertDB.ConvertFont convertFont = new ConvertDB.ConvertFont();
            ConvertDB.FontIndex f1 = ConvertDB.FontIndex.Unicode;
            ConvertDB.FontIndex f2 = ConvertDB.FontIndex.TCVN3;
            string tempp = value;
                        
            convertFont.Convert(ref tempp, f1, f2);
            return tempp;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string EncodeToUTF8(string source)
        {
            byte[] data;
            int i;
            
            // Encode a string & save its bytes
            data = new byte[source.Length];
            for (i = 0; i < source.Length; i++)
            {
                // Each char keeps only its low 8 bits, so any char above 0xFF loses data. For
                // example, chars 0xC3 then 0xA9 become bytes that decode below to "é".
                data[i] = (byte)source[i];
            }

            return Encoding.UTF8.GetString(data, 0, data.Length);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ShouldConvertUnicodeToTCVN(string source, string systemFontName)
        {
            try
            {
                // Conversion runs only when the font's lower-cased name starts with the hidden
                // prefix; otherwise source is returned unchanged.
                if (SystemFonts.GetFontByName(systemFontName).Name.ToLower().StartsWith(HiddenText.HiddenStrings.Get(4170))) source = UnicodeToTCVN(source);
            }
            catch (Exception ex)
            {
                // A failure in the lookup, the name comparison or the conversion is logged, and
                // the unconverted source is returned.
                LogFile.LogExceptionToFile(ex, LogFileType.ERROR, "");
            }
            return source;
        }
    }

}
