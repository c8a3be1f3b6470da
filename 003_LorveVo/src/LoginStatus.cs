/*
 * Holds one account's stored login and ticket, and whether the ticket passed validation.
 */
namespace LorveVo
{
    public class LoginStatus
    {
        public LoginStatus()
        {
            IsLoggedIn = false;
        }
        public bool IsLoggedIn { get; set; }
        public string Login { get; set; }
        public string Ticket { get; set; }

    }
}
