/*
 * Session ticket sent inside a Response. A new one has an empty Value and the status "Expired"
 * until the JSON fills it in.
 */
namespace LorveVo
{
    public class Ticket
    {
        public Ticket()
        {
            Value = string.Empty;
            TicketStatus = "Expired";
        }

        public string Value { get; set; }
        public string TicketStatus { get; set; }
        public string LoginStatus { get; set; }
        public int AgentID { get; set; }
        public int AccountID { get; set; }
    }
}
