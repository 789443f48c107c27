/*
 * Extension methods that turn text into Base64 of its UTF-8 bytes and back, so Base64Decode
 * reverses Base64Encode.
 */
using System;
using System.Text;

using System.Runtime.CompilerServices;

namespace JALRERO.SignService
{
    public static class StringUltils
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Base64Decode(this string base64EncodedData)
        {
            // Input that is not valid Base64 throws FormatException here, before any text
            // decoding.
            var base64EncodedBytes = Convert.FromBase64String(base64EncodedData);
            // Bytes that are not valid UTF-8 become replacement characters instead of throwing.
            return System.Text.Encoding.UTF8.GetString(base64EncodedBytes);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Base64Encode(this string text)
        {
            // For example, "hi" gives bytes 0x68 0x69, which encode to "aGk=".
            return Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(text));
        }
    }
}
