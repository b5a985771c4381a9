/*
 * Response parsed from the service JSON; on any failure the wrapper instead sets IsValid false and
 * fills ErrorCode and ErrorMessage.
 */
using System.Net.Http;

namespace SecureTokenAPIWrapper.Models
{
    public class TokenResponseWrapperModel : HttpResponseMessage
    {
        public string Result { get; set; }
        public string ErrorMessage { get; set; }
        public string ErrorCode { get; set; }
        public bool IsValid { get; set; }
    }
}
