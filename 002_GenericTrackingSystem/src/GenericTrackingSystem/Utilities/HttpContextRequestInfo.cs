namespace GenericTrackingSystem.Utilities
{
    /// <summary>
    /// Information about the request being served.
    /// </summary>
    public interface ICurrentRequestInfo
    {
    }

    /// <summary>
    /// The request being served, as the current HttpContext holds it.
    /// </summary>
    public class HttpContextRequestInfo : ICurrentRequestInfo
    {
    }
}
