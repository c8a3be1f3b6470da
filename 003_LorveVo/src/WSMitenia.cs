/*
 * Sends each Mitenia account operation as one post of named fields to the base URL from
 * IBaseMiteniaUrl, through WSHelper.Post. Each public method fixes the operation and field names
 * and returns the service's Response, except IsMiteniaTicketValid, which reduces the Response to a
 * bool.
 */
using System;
using System.Collections.Specialized;
using Xamarin.Forms;

namespace LorveVo
{
    /// <summary>
    /// Client of the carrier's fibre (Mitenia) account service, at the base URL the platform gives.
    /// </summary>
    public class WSMitenia
    {
        static Response Post(string operation, NameValueCollection fields)
        {
            // The base URL comes from whatever implementation is registered for IBaseMiteniaUrl.
            return WSHelper.Post(DependencyService.Get<IBaseMiteniaUrl>().Get(), operation, fields);
        }

        public static Response LoginMiteniaUser(string username, string password)
        {
            // There is no catch here, unlike in IsMiteniaTicketValid, so failures from Post reach
            // the caller; the same holds for the other Response methods.
            return Post("LoginMiteniaUser", new NameValueCollection { { "Username", username }, { "Password", password } });
        }

        /// <summary>
        /// A ticket that cannot be checked, because the service is out of reach, counts as not valid.
        /// </summary>
        public static bool IsMiteniaTicketValid(string ticket, string username)
        {
            try
            {
                // Only Code 0 counts as valid; any other code, for example 1, gives false.
                return Post("IsMiteniaTicketValid", new NameValueCollection { { "Ticket", ticket }, { "Username", username } }).Code == 0;
            }
            catch (Exception ex)
            {
                // Any exception, not only an unreachable service, is logged with its message and
                // becomes false.
                Console.WriteLine("IsMiteniaTicketValid: " + ex.Message);
                return false;
            }
        }

        public static Response MiteniaTwoFactorAuth(string username, string twoFactorKey, string pin)
        {
            return Post("MiteniaTwoFactorAuth", new NameValueCollection { { "Username", username }, { "TwoFactorKey", twoFactorKey }, { "PIN", pin } });
        }

        public static Response ResendMiteniaTwoFactorAuth(string username, string twoFactorKey)
        {
            return Post("ResendMiteniaTwoFactorAuth", new NameValueCollection { { "Username", username }, { "TwoFactorKey", twoFactorKey } });
        }

        public static Response UpdateMiteniaPassword(string ticket, string username, string newPassword)
        {
            return Post("UpdateMiteniaPassword", new NameValueCollection { { "Ticket", ticket }, { "Username", username }, { "NewPassword", newPassword } });
        }

        public static Response ResetMiteniaPassword(string username)
        {
            return Post("ResetMiteniaPassword", new NameValueCollection { { "Username", username } });
        }
    }
}
