/*
 * Adds string helpers: taking the text between two markers, splitting on a whole separator string,
 * and RSA-decrypting Base64 text with a key from a named key container.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Obsalin
{
    public static class Extensions
    {
        public static string GetBetween(this string text, string start, string end)
        {
            var from = text.IndexOf(start, StringComparison.Ordinal);
            if (from < 0) return "";
            from += start.Length;
            // The search for end begins after the first start match. In "a]b[c]d" the "]" before
            // "[" is skipped, and the result is "c".
            var to = text.IndexOf(end, from, StringComparison.Ordinal);
            if (to < 0) return "";
            return text.Substring(from, to - from);
        }

        public static string[] Split(this string text, string separator)
        {
            // StringSplitOptions.None keeps empty entries, so "a,,b" split on "," gives three
            // items.
            return text.Split(new[] { separator }, StringSplitOptions.None);
        }

        public static string DecryptRSA(this string text, string key)
        {
            // The false argument to Decrypt selects PKCS#1 v1.5 padding rather than OAEP.
            using (var rsa = new RSACryptoServiceProvider(new CspParameters { KeyContainerName = key }))
            {
                return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(text), false));
            }
        }
    }
}
