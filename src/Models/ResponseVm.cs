/*
 * Pairs an HTTP status code with a message text.
 */
using System.Net;

namespace Coins.Web.Models
{
    public class ResponseVm
    {
        public HttpStatusCode HttpStatusCode { get; set; }
        public string Message { get; set; }
    }
}
