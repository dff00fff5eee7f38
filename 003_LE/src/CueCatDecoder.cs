/*
 * Turns scanner text into digits. Decode reads the fourth of five dot-separated fields through
 * three rotating lookup tables. Any result of twelve or more digits starting with 978 goes to
 * ConvertUPCtoISBN, which keeps
 * nine digits and appends a check digit. The tables are filled once in the static constructor and
 * are only read after that.
 */
using System;
using System.Collections.Generic;

namespace LE
{
    public class CueCatDecoder
    {
        /// <summary>
        /// Holds one table per step of a three-step cycle, and Decode picks the table from how many
        /// digits it has produced so far.
        /// </summary>
        private static Dictionary<string, int>[] decodingTable;

        static CueCatDecoder()
        {
            decodingTable = new Dictionary<string,int>[3];

            decodingTable[0] = new Dictionary<string,int>();
            decodingTable[1] = new Dictionary<string, int>();
            decodingTable[2] = new Dictionary<string, int>();
            
            decodingTable[0] [ "Z" ] = 0; decodingTable[0] [ "Y" ] = 1;
            decodingTable[0] [ "X" ] = 2; decodingTable[0] [ "W" ] = 3;
            decodingTable[0] [ "3" ] = 4; decodingTable[0] [ "2" ] = 5;
            decodingTable[0] [ "1" ] = 6; decodingTable[0] [ "0" ] = 7;
            decodingTable[0] [ "7" ] = 8; decodingTable[0] [ "6" ] = 9;
        		
            decodingTable[1] [ "C3" ] = 0; decodingTable[1] [ "CN" ] = 1;
            decodingTable[1] [ "Cx" ] = 2; decodingTable[1] [ "Ch" ] = 3;
            decodingTable[1] [ "D3" ] = 4; decodingTable[1] [ "DN" ] = 5;
            decodingTable[1] [ "Dx" ] = 6; decodingTable[1] [ "Dh" ] = 7;
            decodingTable[1] [ "E3" ] = 8; decodingTable[1] [ "EN" ] = 9;
        		
            decodingTable[2] [ "n" ] = 0; decodingTable[2] [ "j" ] = 1;
            decodingTable[2] [ "f" ] = 2; decodingTable[2] [ "b" ] = 3;
            decodingTable[2] [ "D" ] = 4; decodingTable[2] [ "z" ] = 5;
            decodingTable[2] [ "v" ] = 6; decodingTable[2] [ "r" ] = 7;
            decodingTable[2] [ "T" ] = 8; decodingTable[2] [ "P" ] = 9;
        }

        /// <summary>
        /// Returns true for any non-empty text with exactly five dot-separated fields, without
        /// examining what the fields contain.
        /// </summary>
        public static bool IsCueCat(string code)
        {
            string parsed;
            string[] parts;

            if (string.IsNullOrEmpty(code) || code.Length == 0)
                return false;

            parsed = string.Empty;
            parts = code.Split('.');
            if (parts.Length != 5)
                return false;

            return true;
        }

        public static string Decode(string code)
        {
            string parsed;
            string[] parts;
            int position, index, i;
            string lookup, lookup2;

            // Empty input, or a field count other than five, gives an empty string instead of an
            // exception.
            if (string.IsNullOrEmpty(code) || code.Length == 0)
                return string.Empty;

            parsed = string.Empty;
            parts = code.Split('.');
            if (parts.Length != 5)
                return string.Empty;

            code = parts[3];
            position = 0;
            code = code.Replace(".", "");

            for (i = 0; i < code.Length; i++)
            {
                // The table follows the digit count, not the character index: the lookups use
                // table 1, then 2, then 0, and so on. A character that matches nothing is dropped
                // and leaves position unchanged.
                index = (position + 1) % 3;
                lookup = code[i].ToString();

                if ( decodingTable[index].ContainsKey(lookup) )
                {
                    parsed += decodingTable[index][lookup].ToString();
                    position++;
                }
                else
                {
                    // A lone unmatched last character cannot start a pair, so decoding stops
                    // there.
                    if (i + 1 == code.Length)
                        break;

                    lookup2 = lookup + code[i+1].ToString();

                    if (decodingTable[index].ContainsKey(lookup2))
                    {
                        parsed += decodingTable[index][lookup2].ToString();
                        position++;
                        i++;
                    }
                }
            }

            if (parsed.StartsWith("978") && parsed.Length >= 12)
                return ConvertUPCtoISBN(parsed);
            else
                return parsed;
        }

        public static string ConvertUPCtoISBN(string code)
        {
            int sum, i;
            string final;

            // Text without the 978 prefix gives an empty string. Text shorter than twelve
            // characters makes Substring throw, and a non-digit among the nine makes int.Parse
            // throw.
            if (!code.StartsWith("978"))
                return string.Empty;

            // strip off first 3 digits
            code = code.Substring(3, 9);
            sum = 0;

            // The weights run from 10 down to 2. For 978030640615, the digits 030640615 give
            // 0+27+0+42+24+0+24+3+10 = 130, then 130 % 11 = 9 and 11 - 9 = 2, so the result is
            // 0306406152.
            for (i = 0; i < 9; ++i)
                sum += (10 - i) * int.Parse(code[i].ToString());

            sum %= 11;
            sum = 11 - sum;
            final = sum.ToString();

            // A remainder of 1 gives 10, which is written as X, and a remainder of 0 gives 11,
            // which is written as 0.
            switch (sum)
            {
                case 10:
                    final = "X";
                    break;
                case 11:
                    final = "0";
                    break;
            }

            code += final;
            return code;
        }
    }
}
