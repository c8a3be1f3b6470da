/*
 * Holds one decoded service reply. The constructor's defaults stay for any field the JSON leaves
 * out.
 */
namespace LorveVo
{
    public class Response
    {
        public Response()
        {
            ticket = new Ticket();
            Message = string.Empty;
            // Stays -99999 when the reply carries no code.
            Code = -99999;
            Server = "";
            Data = "";
        }

        public Ticket ticket { get; set; }
        public string Message { get; set; }
        public int Code { get; set; }

        public string Server { get; set; }
        public string Data { get; set; }
    }
}
