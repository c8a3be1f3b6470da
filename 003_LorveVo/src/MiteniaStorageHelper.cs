/*
 * Removes the saved ticket and two-factor key from secure storage, keeping the username, and
 * writes any exception to the console instead of throwing it.
 */
using System;

using Xamarin.Essentials;

namespace LorveVo
{
    public class MiteniaStorageHelper
    {
        public static void ClearMiteniaSecureStorage()
        {
            try
            {
                SecureStorage.Remove("mitenia_ticket");
                SecureStorage.Remove("mitenia_TwoFactorKey");
            }
            catch (Exception ex)
            {
                Console.WriteLine("ClearMiteniaSecureStorage: " + ex.ToString());
            }
        }
    }
}
