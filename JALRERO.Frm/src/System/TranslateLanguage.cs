/*
 * Plain data holder pairing a key and message with a Vietnamese translation and an integer type.
 */
using System;

namespace System
{
    public class TranslateLanguage
    {
        public string Key { get; set; }
        public string Message { get; set; }
        public string TranslationToVietnamese { get; set; }
        public int Type { get; set; }

        public TranslateLanguage() { }
    }
}
