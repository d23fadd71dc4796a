/*
 * Builds barcode glyph strings and check digits, and checks that a barcode's text suits a given
 * barcode type. EAN13 and GetCheckSum use the same weighting: digits at odd indexes count three
 * times. Code128 and Code39 wrap the data with start and stop characters. ToNumberStringDouble
 * parses the output of Utils.ToNumberStringList back into a double.
 */
using System;
using System.Text.RegularExpressions;

using ValdaLor.Code;

namespace ValdaLor.Classes
{
    public class Numeral
    {
        public static string EAN13(string chaine)
        {
            // Brings the input to 12 data digits. Lengths 13 and 12 drop their last character, 8
            // keeps its first seven, shorter input is left-padded with zeros, and other lengths
            // are left as they are.
            if (chaine.Length == 13)
                chaine = chaine.Substring(0, 12);
            else if (chaine.Length == 12)
                chaine = "0" + chaine.Substring(0, 11);
            else if (chaine.Length == 8)
                chaine = "00000" + chaine.Substring(0, 7);
            else if (chaine.Length < 12)
            {
                int zero = 12 - chaine.Length;
                for (int j = 0; j < zero; j++)
                    chaine = "0" + chaine;
            }

            int CheckSum = 0, i;
            string EAN13 = "";

            // Digits at indexes 1, 3, and so on up to 11 get weight 3, and even indexes get weight
            // 1. For "000000000001" the sum is 3 and the check digit is (10-3)%10 = 7.
            for (i = 1; i < 12; i += 2)
                CheckSum += Convert.ToInt32(chaine.Substring(i, 1));

            CheckSum *= 3;

            for (i = 0; i < 12; i += 2)
                CheckSum += Convert.ToInt32(chaine.Substring(i, 1));

            chaine += (((10 - (CheckSum % 10))%10)).ToString();

            // The first digit is kept as text. The second digit maps to 'A' to 'J'.
            EAN13 = chaine.Substring(0, 1) + ((char)(65 + Convert.ToInt32(chaine.Substring(1, 1)))).ToString();

            int FirstVal = System.Convert.ToInt32(chaine.Substring(0, 1));

            // Digits 2 to 6 each use set A ('A'–'J') or set B ('K'–'T'). The first digit chooses
            // which, as in the standard EAN-13 parity pattern. A first digit of 0 gives all set A.
            for (i = 2; i <= 6; i++)
            {
                bool test = false;
                switch (i)
                {
                    case 2: // 2 => 0 à 3

                        if (FirstVal >= 0 && FirstVal <= 3)
                            test = true;

                        break;
                    case 3: // 3 => 0 - 4 - 7 - 8

                        if (FirstVal == 0 || FirstVal == 4 || FirstVal == 7 || FirstVal == 8)
                            test = true;
                        break;

                    case 4: // 4 => 0 - 1 - 4 - 5 - 9
                        if (FirstVal == 0 || FirstVal == 1 || FirstVal == 4 || FirstVal == 5 || FirstVal == 9)
                            test = true;
                        break;

                    case 5: // 5 => 0 - 2 - 5 - 6 - 7

                        if (FirstVal == 0 || FirstVal == 2 || FirstVal == 5 || FirstVal == 6 || FirstVal == 7)
                            test = true;
                        break;

                    case 6: // 6 => 0 - 3 - 6 - 8 - 9

                        if (FirstVal == 0 || FirstVal == 3 || FirstVal == 6 || FirstVal == 8 || FirstVal == 9)
                            test = true;
                        break;

                }

                if (test == true)
                {
                    EAN13 += ((char)(65 + Convert.ToInt32(chaine.Substring(i, 1)))).ToString();
                }
                else
                {
                    EAN13 += ((char)(75 + Convert.ToInt32(chaine.Substring(i, 1)))).ToString();
                }
            }
            // '*' separates the two halves. Digits 7 to 12, the last being the check digit, map to
            // 'a' to 'j', and '+' closes the string.
            EAN13 += "*";
            for (i = 7; i <= 12; i++)
            {
                EAN13 += ((char)(97 + Convert.ToInt32(chaine.Substring(i, 1)))).ToString();
            }
            EAN13 += "+";

            return EAN13;
        }

        public static bool BarcodeValid(int barcodeType, string barcode)
        {
            bool result = false;
            // Types 0 and 1 need 1 to 13 ASCII digits. Types 2 and 3 need ASCII text. Types 4 and
            // 5 need Code 39 characters. Any other type is invalid.
            switch (barcodeType)
            {
                case 0:
                case 1:
                    if (Regex.IsMatch(barcode, "^[0-9]+$") && barcode.Length < 14)
                    {
                        result = true;
                    }
                    break;
                case 2:
                case 3:
                    if (StringTools.CodeASCII(barcode))
                    {
                        result = true;
                    }
                    break;
                case 4:
                case 5:
                    if (StringTools.Code39(barcode))
                    {
                        result = true;
                    }
                    break;
            }
            return result;
        }

        public static int GetCheckSum(string eanCode)
        {
            // Any length other than 12 gives 0, which is also a valid check digit.
            if (eanCode.Length != 12)
                return 0;

            double sum = 0;

            for (int i = 0; i < eanCode.Length; i++)
            {
                int n = Convert.ToInt32(eanCode[i].ToString());
                sum += (i % 2 == 0) ? (n) : (3 * n);
            }

            // This rounds the sum up to the next multiple of ten and subtracts. A sum of 3 gives
            // 10-3 = 7, and a sum of 30 gives 0.
            return (int)(Math.Ceiling(sum / 10) * 10 - sum);
        }

        public static string Code128(string x)
        {
            int sum = 0;
            char[] extended = { 'Ã', 'Ä', 'Å', 'Æ', 'Ç', 'È', 'É', 'Ê' };
            int[] codes = new int[x.Length + 3];
            int nd = x.Length;

            // 104 is the Code 128 Start B value and has weight 1. Each character's value is its
            // code minus 32, weighted by its 1-based position.
            codes[0] = 104;
            sum = 104;

            for (int i = 0; i < nd; i++)
            {
                codes[i + 1] = x[i] - 32;
                int j = i + 1;
                sum += j * codes[i + 1];
            }

            codes[(x.Length + 1)] = sum % 103;
            codes[(x.Length + 2)] = 106;
            char end;
            char ch = (char)(codes[x.Length + 1]);
            if (ch > '^')
            {
                // Values 95 to 102 take a character from the extended table, and lower values map
                // to value plus 32. For "A", the sum is 104+33 = 137, and 137%103 = 34, which maps
                // to 'B', giving "ÒABÓ".
                end = extended[ch - 95];
            }
            else
            {
                end = (char)((codes[x.Length + 1]) + 32);
            }
            return "Ò" + x + end + "Ó";
        }

        public static string Code39(string barcode)
        {
            // '*' is the Code 39 start and stop character.
            return "*" + barcode + "*";
        }

        public static double ToNumberStringDouble(double value, bool money)
        {
            if (value >= 0)
                return double.Parse(ValdaLor.Code.Utils.ToNumberStringList(value, money).Replace(" ", ""));

            else
            {
                // The magnitude is formatted and parsed, and the sign is put back after parsing.
                value *= -1;
                return double.Parse(ValdaLor.Code.Utils.ToNumberStringList(value, money).Replace(" ", "")) * -1;
            }
        }
    }
}
