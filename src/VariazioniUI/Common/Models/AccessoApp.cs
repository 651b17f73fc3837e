/*
 * Accepts a six-character code when the characters at indexes 1 and 4 equal the last two
 * characters of (n - 4321)^2 + 99, where n is the integer formed by the other four characters.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace VariazioniUI.Common.Models
{
    public class AccessoApp
    {
        public const int MaxCodiceLength = 6;

        public static bool IsValid(string codice)
        {
            bool outcome = false;

            if (!string.IsNullOrEmpty(codice) && codice.Length == AccessoApp.MaxCodiceLength)
            {
                string current = codice.Remove(4, 1).Remove(1, 1);
                string reversed = codice[1].ToString() + codice[4].ToString();
                int currentValue;

                if (Int32.TryParse(current, out currentValue))
                {
                    // For example, n = 4325 gives 16 + 99 = 115, so indexes 1 and 4 must hold 1
                    // and 5. The sum is never below 99, so Substring always has two characters to
                    // take.
                    string result = (Math.Pow(currentValue - 4321, 2) + 99).ToString(CultureInfo.InvariantCulture);
                    outcome = result.Substring(result.Length - 2) == reversed;
                }
            }

            return outcome;
        }
    }
}
