/*
 * Extends the success-and-message result with access, a token, a no-access redirect flag and an
 * application id.
 */
using System;

namespace GenericTrackingSystem.Repository.Model.Response
{
    public class LoginResponse : GenericResponse
    {
        public bool HasAccess { get; set; }

        public string UserToken { get; set; }

        public bool RedirectToNoAccessView { get; set; }

        public int ApplicationId { get; set; }
    }
}
