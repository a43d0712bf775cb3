/*
 * String helpers that force a value to a fixed width by left-padding with zeros or truncating, and
 * swap the two sides of a slash-separated pair.
 */
using System;

namespace RALTEVIO.NORTEZO.DAL
{
    public static class StringExtensions
    {
        public static string LimitLength(this string source, int maxLength)
        {

            int sourceLength = source.Length;
            // 0 when the length is at most maxLength, so "42" with maxLength 5 becomes "00042",
            // while "123456" with maxLength 4 becomes "1234".
            int length = (sourceLength - 1) / maxLength;
            string retString = "";
            switch (length)
            {
                case 0:
                    retString = source.PadLeft(maxLength, '0');
                    break;
                case 1:
                    retString = source.Substring(0, maxLength);
                    break;
                default:
                    retString = source.Substring(0, maxLength);
                    break;

            }
            return retString;

        }
        public static string Reverse(this string source)
        {
            // "a/b" becomes "b/a"; any parts after a second slash are dropped.
            string[] split = source.Split('/');
            return split[1] + '/' + split[0];
        }
    }
}
