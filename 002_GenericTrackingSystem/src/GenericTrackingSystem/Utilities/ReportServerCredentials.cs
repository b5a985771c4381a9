/*
 * Supplies a fixed Windows user name, password and domain to the report viewer as network
 * credentials, with no impersonation and no forms login. The values are stored as given and are
 * checked only when NetworkCredentials is read.
 */
using System;
using System.Net;
using System.Security.Principal;
using Microsoft.Reporting.WebForms;

namespace GenericTrackingSystem.Utilities
{
    class ReportServerCredentials : IReportServerCredentials
    {
        private string _userName;
        private string _password;
        private string _domainName;

        public ReportServerCredentials(string UserName, string Password, string DomainName)
        {
            _userName = UserName;
            _password = Password;
            _domainName = DomainName;
        }

        public WindowsIdentity ImpersonationUser
        {
            get
            {
                // Returning null tells the viewer not to impersonate a Windows user.
                return null;
            }
        }

        public ICredentials NetworkCredentials
        {
            get
            {
                // Each of the three parts must be non-empty; a missing one throws when the
                // property is read, not in the constructor.
                if (string.IsNullOrEmpty(_userName))
                {
                    throw new Exception("User name is missing");
                }

                if (string.IsNullOrEmpty(_password))
                {
                    throw new Exception("Password is missing");
                }

                if (string.IsNullOrEmpty(_domainName))
                {
                    throw new Exception("Domain name is missing");
                }

                return new NetworkCredential(_userName, _password, _domainName);
            }
        }

        public bool GetFormsCredentials(out Cookie authCookie, out string userName, out string password, out string authority)
        {
            authCookie = null;
            userName = null;
            password = null;
            authority = null;
            // Returning false means forms credentials are not used; the out values are simply set
            // to null.
            return false;
        }
    }
}
