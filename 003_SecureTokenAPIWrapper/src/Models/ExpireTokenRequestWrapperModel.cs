/*
 * Body for expiring one token, named by Token, and serialized to JSON with the other fields
 * alongside.
 */
using System;

namespace SecureTokenAPIWrapper.Models
{
    public class ExpireTokenRequestWrapperModel : BaseWrapperModel
    {
        public Guid AgencySystemKey { get; set; }
        public Guid Token { get; set; }
        public string ApplicationID { get; set; }
        public string CustomerEmailAddress { get; set; }
    }
}
