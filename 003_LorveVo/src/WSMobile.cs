/*
 * Sends each mobile account operation as one post of named fields to the base URL from
 * IBaseMobileUrl, through WSHelper.Post. The sign-in, two-factor and password methods return the
 * service's Response and let failures reach the caller. IsMobileTicketValid turns the response
 * into a bool, and the two AirShip methods discard it and only log failures. MobileMainPage calls
 * ClearAirShip when the portal signs the user out.
 */
using System;
using System.Collections.Specialized;
using Xamarin.Forms;

namespace LorveVo
{
    /// <summary>
    /// Client of the carrier's mobile account service, at the base URL the platform gives.
    /// </summary>
    public class WSMobile
    {
        static Response Post(string operation, NameValueCollection fields)
        {
            // The base URL comes from whatever implementation is registered for IBaseMobileUrl.
            return WSHelper.Post(DependencyService.Get<IBaseMobileUrl>().Get(), operation, fields);
        }

        public static Response LoginMobileUser(string phoneNumber, string password)
        {
            return Post("LoginMobileUser", new NameValueCollection { { "PhoneNumber", phoneNumber }, { "Password", password } });
        }

        /// <summary>
        /// A ticket that cannot be checked, because the service is out of reach, counts as not valid.
        /// </summary>
        public static bool IsMobileTicketValid(string ticket, string phoneNumber)
        {
            try
            {
                // Code 0 is the only valid answer; for example, Code 2 gives false.
                return Post("IsMobileTicketValid", new NameValueCollection { { "Ticket", ticket }, { "PhoneNumber", phoneNumber } }).Code == 0;
            }
            catch (Exception ex)
            {
                // Any exception becomes false after its message is logged.
                Console.WriteLine("IsMobileTicketValid: " + ex.Message);
                return false;
            }
        }

        public static Response MobileTwoFactorAuth(string phoneNumber, string twoFactorKey, string pin)
        {
            return Post("MobileTwoFactorAuth", new NameValueCollection { { "PhoneNumber", phoneNumber }, { "TwoFactorKey", twoFactorKey }, { "PIN", pin } });
        }

        public static Response ResendMobileTwoFactorAuth(string phoneNumber, string twoFactorKey)
        {
            return Post("ResendMobileTwoFactorAuth", new NameValueCollection { { "PhoneNumber", phoneNumber }, { "TwoFactorKey", twoFactorKey } });
        }

        public static Response UpdateMobilePassword(string ticket, string phoneNumber, string newPassword)
        {
            return Post("UpdateMobilePassword", new NameValueCollection { { "Ticket", ticket }, { "PhoneNumber", phoneNumber }, { "NewPassword", newPassword } });
        }

        public static Response ResetMobilePassword(string phoneNumber)
        {
            return Post("ResetMobilePassword", new NameValueCollection { { "PhoneNumber", phoneNumber } });
        }

        /// <summary>
        /// Registers the number for push; a failure is only logged, as sign-in goes on without it.
        /// </summary>
        public static void SetAirShip(string phoneNumber)
        {
            PostAirShip("SetAirShip", phoneNumber);
        }

        /// <summary>
        /// Called on sign-out. As with SetAirShip, a failure is only logged, so the sign-out still
        /// completes.
        /// </summary>
        public static void ClearAirShip(string phoneNumber)
        {
            PostAirShip("ClearAirShip", phoneNumber);
        }

        /// <summary>
        /// Shared by both AirShip operations. The number is cleaned before it is sent, and the
        /// production flag is sent in its string form.
        /// </summary>
        static void PostAirShip(string operation, string phoneNumber)
        {
            try
            {
                Post(operation, new NameValueCollection
                {
                    { "PhoneNumber", LorveVoCommon.Common.CleanPhoneNumber(phoneNumber) },
                    { "Production", LorveVoCommon.Common.UseProductionAirShip.ToString() }
                });
            }
            catch (Exception ex)
            {
                // Logged with the operation name so that the two callers can be told apart.
                Console.WriteLine(operation + ": " + ex.Message);
            }
        }
    }
}
