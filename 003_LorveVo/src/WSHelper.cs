/*
 * Service helpers that share a SnackBar between them. Post sends form fields and decodes the reply
 * into a Response. DisplayMessage styles the bar for a message kind and opens it through IsOpen,
 * and ClearMessage empties and closes it. The bar's own IsOpen callback runs the open and close
 * animations.
 */
using System.Collections.Specialized;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace LorveVo
{
    public class WSHelper
    {
        public enum EndPoint
        {
            Mock,
            Prod
        }

        public enum MessageType
        {
            Success,
            Warning,
            Error
        }

        internal static void ClearMessage(SnackBar sb)
        {
            // The text is cleared even when the bar is already hidden.
            sb.Message = "";

            if (sb.IsVisible)
                sb.IsOpen = false;
        }

        /// <summary>
        /// Posts the form fields to the account service's operation and reads its JSON answer.
        /// </summary>
        internal static Response Post(string baseUrl, string operation, NameValueCollection fields)
        {
            using (var client = new WebClient())
            {
                // Sends the fields form-encoded and blocks until the reply arrives. The operation
                // name is joined straight onto baseUrl, so baseUrl must end where the operation
                // starts.
                var answer = client.UploadValues(baseUrl + operation, "POST", fields);
                // Reads the reply as UTF-8 JSON, and a field missing from it keeps the Response
                // default.
                return JsonConvert.DeserializeObject<Response>(Encoding.UTF8.GetString(answer));
            }
        }

        internal static void DisplayMessage(SnackBar sb, string message, MessageType messageType)
        {
            Color backgroundColor = Color.White;
            Color foregroundColor = Color.Black;
            string iconName = "icstaticnotification.png";

            switch (messageType)
            {
                case MessageType.Success:
                    backgroundColor = Color.Green;
                    foregroundColor = Color.Black;
                    iconName = "success.png";
                    break;
                case MessageType.Warning:
                    backgroundColor = Color.Orange;
                    foregroundColor = Color.Black;
                    iconName = "warning.png";
                    break;
                case MessageType.Error:
                    backgroundColor = Color.Red;
                    foregroundColor = Color.Black;
                    iconName = "error.png";
                    break;
            }

            // A blank or null message shows "Error!!", whatever the message type.
            if (string.IsNullOrWhiteSpace(message))
                message = "Error!!";

            sb.Message = message;

            sb.BackgroundColor = backgroundColor;
            sb.TextColor = foregroundColor;
            // The file name becomes an ImageSource through the string conversion.
            sb.ImageIcon = iconName;
            // Opens and animates the bar only if it was closed. On a bar that is already open,
            // only the text, colours and icon change.
            sb.IsOpen = true;
        }
    }
}
