using System;
using System.Linq;

namespace LorveVoCommon
{
    public class Common
    {
        /// <summary>
        /// Keeps only characters for which char.IsDigit is true, in their original order, so "(555)
        /// 123-4567" yields "5551234567".
        /// </summary>
        public static String GetNumbers(string input)
        {
            return new string(input.Where(c => char.IsDigit(c)).ToArray());
        }

        /// <summary>
        /// Reduces a phone number to digits and normalizes it to ten digits, or returns an empty
        /// string when the digit count is not 7, 10 or 11.
        /// </summary>
        public static String CleanPhoneNumber(String InputPhoneNumber)
        {
            string CleanedPhoneNumber = InputPhoneNumber;

            // Null, empty or whitespace-only input is returned unchanged, not as an empty string.
            if (!String.IsNullOrWhiteSpace(CleanedPhoneNumber))
            {
                try
                {
                    CleanedPhoneNumber = InputPhoneNumber.Trim();
                    CleanedPhoneNumber = GetNumbers(CleanedPhoneNumber);

                    if (CleanedPhoneNumber.Length != 10)
                    {
                        if (CleanedPhoneNumber.Length == 7)
                        {
                            // A seven-digit number such as "123-4567" becomes "2421234567".
                            CleanedPhoneNumber = "242" + CleanedPhoneNumber;
                        }
                        else if (CleanedPhoneNumber.Length == 11)
                        {
                            // Eleven digits lose their first digit, so "15551234567" becomes
                            // "5551234567".
                            CleanedPhoneNumber = CleanedPhoneNumber.Substring(1);
                        }
                        else
                        {
                            CleanedPhoneNumber = "";
                        }
                    }
                }
                catch (Exception)
                {                    
                }
            }

            return CleanedPhoneNumber;
        }

        public static bool UseProductionAirShip = true;
    }
}
