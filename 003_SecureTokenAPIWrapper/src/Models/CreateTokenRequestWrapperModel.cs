/*
 * Body for a token-creation request; HttpProvider serializes it to JSON as it is, so the property
 * names become the JSON field names.
 */
using System;

namespace SecureTokenAPIWrapper.Models
{
    public class CreateTokenRequestWrapperModel : BaseWrapperModel
    {
        public Guid AgencySystemKey { get; set; }
        public string Value { get; set; }
        public string ApplicationID { get; set; }
        public string RequestName { get; set; }
        public string CustomerEmailAddress { get; set; }
    }
}
