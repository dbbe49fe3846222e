/*
 * Checks whether a value can serve as an identifier: either a GUID written as 32 hexadecimal
 * digits with optional dashes, or text that parses as a 32-bit integer. IsValidID converts the
 * value to text, tries IsGUID first, then int.TryParse.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace SpelUtilities
{
    public static class General
    {
        /// <summary>
        /// Zwraca informację, czy zadany obiekt reprezentuje prawidłowy identyfikator.
        /// </summary>
        /// <param name="Value">Wartość do kontroli.</param>
        /// <returns>True, jeśli <paramref name="Value"/> jest prawidłowym identyfikatorem, False w przypadku przeciwnym.</returns>
        public static bool IsValidID(object Value)
        {
            // Null and DBNull are rejected before ToString is called.
            if (object.ReferenceEquals(Value, null)) { return false; }
            if (object.ReferenceEquals(Value, DBNull.Value)) { return false; }
            string val = Value.ToString();
            if (IsGUID(val)) { return true; }
            int i;
            // E.g. 42 and "-7" pass, while "1.5" fails as not whole and "3000000000" fails by
            // overflowing int.
            return int.TryParse(val, out i);
        }

        /// <summary>
        /// Zwraca informację, czy zadany napis reprezentuje prawidłowy GUID
        /// </summary>
        /// <param name="strValue">Wartość do kontroli.</param>
        /// <returns>True, jeśli jest prawdziwe, w przeciwnym wypadku - false</returns>
        public static bool IsGUID(string strValue)
        {
            if (string.IsNullOrEmpty(strValue)) { return false; }
            strValue = strValue.Trim();
            // Dashes may appear anywhere and in any number, and surrounding whitespace is trimmed;
            // braces are kept, so a braced form fails the length check.
            strValue = strValue.Replace("-", string.Empty);
            if (strValue.Length != 16 * 2) { return false; }
            // Each UTF-16 character becomes two little-endian bytes; for an ASCII character the
            // first byte is its code and the second is 0. The loop therefore demands a hex digit
            // in every first byte and 0 in every second, e.g. 'a' gives 0x61, 0x00 and passes
            // after ToUpper, while any non-ASCII character fails.
            byte[] rgb = Encoding.Unicode.GetBytes(strValue);
            bool bIsEven = false;
            foreach (byte cChar in rgb)
            {
                char c = (char)cChar;
                c = Char.ToUpper(c);
                if (bIsEven)
                {
                    if (cChar != 0) { return false; }
                }
                else
                {
                    switch (c)
                    {
                        case '0':
                        case '1':
                        case '2':
                        case '3':
                        case '4':
                        case '5':
                        case '6':
                        case '7':
                        case '8':
                        case '9':
                        case 'A':
                        case 'B':
                        case 'C':
                        case 'D':
                        case 'E':
                        case 'F':
                            {
                                break;
                            }
                        default:
                            {
                                return false;
                            }
                    }
                }
                bIsEven = !bIsEven;
            }
            return true;
        }
    }
}
