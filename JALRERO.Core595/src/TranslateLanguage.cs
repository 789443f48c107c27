/*
 * Plain record pairing a key and message with a Vietnamese translation and numeric type.
 */
using System;

namespace JALRERO.Core595
{
    public class TranslateLanguage
    {
        public string Key { get; set; }

        public string Message { get; set; }

        public string TranslationToVietnamese { get; set; }

        public int Type { get; set; }
    }
}
