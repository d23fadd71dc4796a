/*
 * Checks strings for a barcode character set or a numeric form, and rewrites numeric text into a
 * plain form. IsNumber and GetExcellNumber work as a pair: IsNumber accepts an optional leading or
 * trailing minus, commas, and '/' or '.', which GetExcellNumber then turns into plain numeric
 * text. The remaining helpers append a control character or join identity-document serial parts.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Formatting;

namespace ValdaLor.Classes
{
    public class StringTools
    {
        public static bool CodeASCII(string str)
        {
            for (int i = 0; i < str.Length; i++)
            {
                // Any character above 127 fails, and an empty string passes.
                if (str[i] > 127) return false;
            }
            return true;
        }

        public static bool Code39(string str)
        {
            for (int i = 0; i < str.Length; i++)
            {
                char c = str[i];
                if (c < '0' || c > '9')
                {
                    if (c < 'A' || c > 'Z')
                    {
                        // Lowercase letters fail. Only digits, uppercase A–Z and "-. $/+%" are
                        // allowed.
                        if (c != '-' && c != '.' && c != ' ' && c != '$' && c != '/' && c != '+' && c != '%')
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        public static bool IsNumber(string str)
        {
            if (string.IsNullOrEmpty(str))
                return false;

            // These lone signs are rejected before trimming, so " - " is caught later by the minus
            // rule only if it falls in the middle.
            if (str == "+" || str == "-" || str == "*")
                return false;

            str = str.Trim();
            // After trimming, the text must be 1 to 20 characters long.
            if (string.IsNullOrEmpty(str) || str.Length > 20) return false;
            int negativeNumber = 0;
            int divCount = 0;
            int dotCount = 0;
            for (int i = 0; i < str.Length; i++)
            {
                char c = str[i];

                if (c == '.')
                {
                    dotCount++;

                    if (dotCount > 1)
                    {
                        return false;
                    }

                    continue;
                }

                if (c == '/')
                {
                    divCount++;
                    if (divCount > 1)
                    {
                        return false;
                    }

                    continue;
                }

                if (c == '-')
                {
                    // A minus is allowed only as the first or last character, so "12-" passes and
                    // "1-2" fails.
                    if (i > 0 && i < str.Length - 1)
                    {
                        return false;
                    }
                    negativeNumber++;
                    if (negativeNumber > 1)
                    {
                        return false;
                    }
                }
                else if ((c < '0' || c > '9') && (c < '\u06f0' || c > '\u06f9') && c != ',')
                {
                    return false;
                }
            }
            return true;
        }

        public static string GetExcellNumber(string str)
        {
            // The maximum capacity is 20, so appending longer text throws
            // ArgumentOutOfRangeException.
            StringBuilder numberStr = new StringBuilder(str.Trim().Length, 20);
            numberStr.Append(PersianCalendarHelper.ToEnglishDigits(str.Trim()));

            // A trailing minus moves to the front. For example, "1,250/5-" becomes "-1250.5" once
            // commas are removed and '/' becomes '.'.
            if (numberStr[numberStr.Length - 1] == '-')
            {
                numberStr.Remove(numberStr.Length - 1, 1);
                numberStr.Insert(0, '-');
            }

            numberStr.Replace(",", "").Replace('/', '.');
            return numberStr.ToString();
        }

        public static string AddHiddenChar()
        {
            // Character 31 is the ASCII unit separator, a non-printing control character.
            return (((char)31)).ToString();
        }

        public static string AddHiddenChar(string str)
        {
            if (string.IsNullOrEmpty(str)) return "";
            // If the second character is NUL, the result is empty.
            if (str.Length > 1 && str[1] == 0) return "";
            return str + AddHiddenChar();
        }

        public static string GetShenasnamehSerial(string serialNumber, string seriNumber, string seriText)
        {
            // For example, "123", "45" and "x" give "123 45,x". An empty serial gives "45 x".
            if (seriNumber == "" && seriText == "") return serialNumber;
            if (serialNumber == "") return (seriNumber + " " + seriText).Trim();
            return (serialNumber + " " + seriNumber + "," + seriText).Trim();
        }
    }
}
