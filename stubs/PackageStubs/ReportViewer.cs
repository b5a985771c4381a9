// Replacement for the one ReportViewer (Microsoft.Reporting.WebForms, not served) type the code implements.
using System.Net;
using System.Security.Principal;

namespace Microsoft.Reporting.WebForms
{
    public interface IReportServerCredentials
    {
        WindowsIdentity ImpersonationUser { get; }

        ICredentials NetworkCredentials { get; }

        bool GetFormsCredentials(out Cookie authCookie, out string userName, out string password, out string authority);
    }
}
